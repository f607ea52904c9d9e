using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Albeno.Forme;
using Albeno.SistemskeOperacije;
using Albeno.Windows.Controls.GalromexDialogs;
using BibliotekaKlasa;

namespace epKontroleNew
{
    /// <summary>
    /// Pregled loga aktivnosti: izvrsava proceduru loga komponente (XLogProcedureName u XImeBaze, podrazumevano
    /// sp_PrikazLogAktivnosti) i prikazuje rezultat u gridu. Komponenta kroz svoje dogadjaje podesava formu,
    /// grid, kolone i (u custom rezimu) proceduru i njene parametre.
    /// </summary>
    public class ZenlaRix_LogFilePreview : BaznaFormaApstract
    {
        private readonly ZenlaRix_LogHelperComponent logHelper;
        private readonly bool custom;
        private bool ucitano;
        private DataGridView dgvLog = new DataGridView { Name = "dgvLog", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        /// <summary>
        /// Opened from the form catalogue: the log with the component's default procedure and period.
        /// </summary>
        public ZenlaRix_LogFilePreview() : this(new ZenlaRix_LogHelperComponent())
        {
        }

        public ZenlaRix_LogFilePreview(ZenlaRix_LogHelperComponent logHelper) : this(logHelper, false)
        {
        }

        public ZenlaRix_LogFilePreview(ZenlaRix_LogHelperComponent logHelper, bool custom)
        {
            this.logHelper = logHelper;
            this.custom = custom;
            this.Text = "Log";
            this.Size = new Size(800, 450);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(dgvLog);

            dgvLog.CellDoubleClick += (s, e) => logHelper.OnZenlaRix_LogFilePreview_CustomCellDoubleClick(dgvLog, e);
            dgvLog.CellPainting += (s, e) => logHelper.OnZenlaRix_LogFilePreview_CustomCellPainting(dgvLog, e);

            ZenlaRix_LogFilePreview_SetFormObjectsEventArgs formArgs = new ZenlaRix_LogFilePreview_SetFormObjectsEventArgs { XForma = this, XNaslov = this.Text };
            logHelper.OnZenlaRix_LogFilePreview_SetFormObjects(this, formArgs);
            // The component's handler may change the title through XNaslov, so it is read back
            // after the event.
            this.Text = formArgs.XNaslov;
            // The log loads in the constructor, so failures show before the form would be
            // displayed.
            ucitano = UcitajLog();
        }

        /// <summary>
        /// Forma se prikazuje samo ako je log ucitan.
        /// </summary>
        public override bool IspunjenPreduslovZaStartovanje
        {
            get { return ucitano; }
        }

        public DataGridView DGV_LOG
        {
            get { return dgvLog; }
        }

        private bool UcitajLog()
        {
            ZenlaRix_LogFileProcedureDefaulteParameters p = logHelper.XParametriProcedure;
            ZenlaRix_LogFilePreview_CustomProcedureEventArgs procArgs = new ZenlaRix_LogFilePreview_CustomProcedureEventArgs
            {
                ProceduraZaLog = logHelper.XLogProcedureName,
                ParametriProcedureZaLog = new object[] { p.DatumOd, p.DatumDo, string.IsNullOrEmpty(p.NazivForme) && logHelper.XOwner != null ? logHelper.XOwner.Name : p.NazivForme }
            };
            // The defaults are filled first, so a custom handler can change or replace them.
            // Without custom they are used as they are.
            if (custom)
            {
                logHelper.OnZenlaRix_LogFilePreview_CustomProcedure(this, procArgs);
            }
            try
            {
                DataSet ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery(logHelper.XImeBaze, procArgs.ProceduraZaLog, procArgs.ParametriProcedureZaLog);
                // An empty result returns false without a message.
                if (ds == null || ds.Tables.Count == 0) return false;
                DataTable dt = ds.Tables[0];
                // The filter goes on DefaultView, which the grid displays. An invalid filter
                // expression throws and is reported below.
                dt.DefaultView.RowFilter = logHelper.XDefaultRowFilter;
                dgvLog.DataSource = dt;
            }
            catch (Exception ex)
            {
                PorukaDlg.PrikaziGresku(ex.Message);
                return false;
            }

            ZenlaRix_LayoutAlternateColumnsListEventArgs koloneArgs = new ZenlaRix_LayoutAlternateColumnsListEventArgs();
            logHelper.OnZenlaRix_LogFilePreview_EpAlternateLayoutColumnsList(this, koloneArgs);
            // An empty list leaves every column visible. Otherwise only the listed
            // DataPropertyNames stay visible.
            if (koloneArgs.XAlternateColumns.Count > 0)
            {
                foreach (DataGridViewColumn c in dgvLog.Columns)
                    c.Visible = koloneArgs.XAlternateColumns.Contains(c.DataPropertyName);
            }
            logHelper.OnZenlaRix_LogFilePreview_FormatDgv(this, new ZenlaRix_LogFilePreview_FormatDgvEventArgs { XDGV = dgvLog });
            return true;
        }
    }
}
