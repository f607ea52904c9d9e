using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Albeno.Forme;
using Albeno.Windows.Controls.GalromexDialogs;
using BibliotekaKlasa;

namespace epKontroleNew
{
    /// <summary>
    /// Pop-up filtera i sortiranja jedne kolone grida (otvara ga ZenlaRix_DGV_Sort_Filter_Component
    /// desnim klikom na zaglavlje): sortiranje, tekst, opseg i lista vrednosti kolone.
    /// Primena upisuje stanje filtera kolone i javlja komponenti da primeni sve filtere grida.
    /// </summary>
    public class ZenlaRix_DGV_Sort_Filter_Form : BaznaFormaApstract, IZenlaRix_DGV_Sort_Filter
    {
        private const string PRAZNO = "(prazno)";
        private readonly DataGridView dgv;
        private readonly DataTable dt;
        private readonly ZenlaRix_GridFilterState filterState;
        private readonly ZenlaRix_DGV_State gridState;
        private readonly string kolona;

        private Button btnSortAsc = new Button { Name = "btnSortAsc", Text = "A → Z", Dock = DockStyle.Top };
        private Button btnSortDesc = new Button { Name = "btnSortDesc", Text = "Z → A", Dock = DockStyle.Top };
        private ComboBox cmbTipFiltriranja = new ComboBox { Name = "cmbTipFiltriranja", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox txtTekst = new TextBox { Name = "txtTekst", Dock = DockStyle.Top };
        private CheckBox chkOpseg = new CheckBox { Name = "chkOpseg", Text = "Od - do", Dock = DockStyle.Top };
        private TextBox txtOd = new TextBox { Name = "txtOd", Dock = DockStyle.Top };
        private TextBox txtDo = new TextBox { Name = "txtDo", Dock = DockStyle.Top };
        private CheckedListBox lstVrednosti = new CheckedListBox { Name = "lstVrednosti", Dock = DockStyle.Fill, CheckOnClick = true };
        private Button btnPrimeni = new Button { Name = "btnPrimeni", Text = "OK", Dock = DockStyle.Bottom };
        private Button btnPonisti = new Button { Name = "btnPonisti", Text = "Poništi filter", Dock = DockStyle.Bottom };

        public ZenlaRix_DGV_Sort_Filter_Form(DataGridView dgv, DataGridViewColumn col, DataTable dt, ZenlaRix_GridFilterState filterState,
            ZenlaRix_DGV_State gridState, ZenlaRix_DGV_Sort_Filter_Component komponenta)
        {
            this.dgv = dgv;
            this.dt = dt;
            this.filterState = filterState;
            this.gridState = gridState;
            // The filter reads dt rows by DataPropertyName, so the grid column must be bound to a
            // dt column of that name.
            this.kolona = col.DataPropertyName;

            this.Text = col.HeaderText;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Size = new Size(230, 360);

            cmbTipFiltriranja.DataSource = Enum.GetValues(typeof(ZenlaRix_Sort_FilterComponentTipFiltriranja));
            // Controls are added in reverse screen order. Docking lays out the last-added control
            // first, so btnSortAsc sits at the top, btnPrimeni at the bottom, and the Fill list
            // takes the space left over.
            this.Controls.Add(lstVrednosti);
            this.Controls.Add(txtDo);
            this.Controls.Add(txtOd);
            this.Controls.Add(chkOpseg);
            this.Controls.Add(txtTekst);
            this.Controls.Add(cmbTipFiltriranja);
            this.Controls.Add(btnSortDesc);
            this.Controls.Add(btnSortAsc);
            this.Controls.Add(btnPonisti);
            this.Controls.Add(btnPrimeni);
            this.AcceptButton = btnPrimeni;

            btnSortAsc.Click += (s, e) => Sortiraj(true);
            btnSortDesc.Click += (s, e) => Sortiraj(false);
            btnPrimeni.Click += (s, e) => Primeni();
            btnPonisti.Click += (s, e) => Ponisti();
            // The filter mode is selected on Load, after the data-bound list has items. A
            // selection made earlier might not stick.
            this.Load += (s, e) => cmbTipFiltriranja.SelectedItem = filterState.TextMode;
            PopuniVrednosti();
        }

        public bool IsPopupOpen
        {
            get { return cmbTipFiltriranja.DroppedDown; }
        }

        /// <summary>
        /// Razlicite vrednosti kolone (sortirane), cekirane one koje filter vec propusta.
        /// </summary>
        private void PopuniVrednosti()
        {
            txtTekst.Text = filterState.HasTextFilter ? filterState.TextValue : string.Empty;
            chkOpseg.Checked = filterState.IsRangeActive;
            // The last range entered is shown even when the range is off, so it can be switched on
            // again without retyping it. A null bound gives an empty box.
            txtOd.Text = Convert.ToString(filterState.LastRangeFrom, CultureInfo.CurrentCulture);
            txtDo.Text = Convert.ToString(filterState.LastRangeTo, CultureInfo.CurrentCulture);

            // The set drops duplicates and sorts through IComparable. Values of one column share a
            // type, and DBNull never reaches it. For dates only the day counts, so 10:00 and 14:30
            // on the same day give one entry.
            SortedSet<object> vrednosti = new SortedSet<object>(Comparer<object>.Create((a, b) => ((IComparable)a).CompareTo(b)));
            bool imaPraznih = false;
            foreach (DataRow r in dt.Rows)
            {
                // Reading a field of a deleted row throws, so deleted rows are skipped.
                if (r.RowState == DataRowState.Deleted) continue;
                object v = r[kolona];
                if (v == DBNull.Value) imaPraznih = true;
                else vrednosti.Add(filterState.ValueType == EpDataTypes.Date ? ((DateTime)v).Date : v);
            }
            // No checked values and no null allowed means the list filter is off, so every entry
            // shows checked. The "nothing passes" state holds only DBNull.Value, which matches no
            // entry, so all entries show unchecked.
            bool sve = filterState.CheckedValues.Count == 0 && !filterState.AllowNull;
            foreach (object v in vrednosti)
                lstVrednosti.Items.Add(new Vrednost(v, filterState.ValueType), sve || filterState.CheckedValues.Contains(v));
            // The empty entry always comes last, after the sorted values.
            if (imaPraznih)
                lstVrednosti.Items.Add(new Vrednost(null, filterState.ValueType), sve || filterState.AllowNull);
        }

        private void Sortiraj(bool rastuce)
        {
            List<ZenlaRix_GridFilterState> filteri = ZenlaRix_DGV_Sort_Filter_Component.GetFiltersForGrid(dgv);
            foreach (ZenlaRix_GridFilterState f in filteri)
            {
                // Only one column of the grid sorts at a time.
                f.SortAsc = false;
                f.SortDesc = false;
            }
            filterState.SortAsc = rastuce;
            filterState.SortDesc = !rastuce;
            Javi();
        }

        private void Primeni()
        {
            filterState.CheckedValues.Clear();
            filterState.AllowNull = false;
            // With every entry checked the list filter stays off, so values added to the table
            // later are not hidden. With an empty list, 0 < 0 also leaves it off.
            if (lstVrednosti.CheckedItems.Count < lstVrednosti.Items.Count)
            {
                foreach (Vrednost v in lstVrednosti.CheckedItems)
                {
                    if (v.Podatak == null) filterState.AllowNull = true;
                    else filterState.CheckedValues.Add(v.Podatak);
                }
                // nista cekirano: ne prolazi nijedan red
                if (filterState.CheckedValues.Count == 0 && !filterState.AllowNull) filterState.CheckedValues.Add(DBNull.Value);
            }

            // Whitespace-only text still turns the text filter on.
            filterState.HasTextFilter = txtTekst.Text.Length > 0;
            filterState.TextValue = txtTekst.Text;
            filterState.TextMode = (ZenlaRix_Sort_FilterComponentTipFiltriranja)cmbTipFiltriranja.SelectedItem;

            // On a parse or range error the method returns before Javi, so the form stays open.
            // The list and text settings are already stored, and the range stays off.
            filterState.IsRangeActive = false;
            if (chkOpseg.Checked)
            {
                object od, doV;
                try
                {
                    od = Procitaj(txtOd.Text);
                    doV = Procitaj(txtDo.Text);
                }
                catch (Exception ex)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                    return;
                }
                ZenlaRix_RangeHelper.ZenlaRix_RangeCheckResult provera = ZenlaRix_RangeHelper.IsRangeValid(od, doV);
                if (!provera.IsValid)
                {
                    PorukaDlg.PrikaziGresku(provera.Error);
                    return;
                }
                filterState.IsRangeActive = true;
                // LastRange* keeps the bounds for the next opening, even after the range is turned
                // off.
                filterState.RangeFrom = filterState.LastRangeFrom = od;
                filterState.RangeTo = filterState.LastRangeTo = doV;
            }
            filterState.HasFilter = filterState.CheckedValues.Count > 0 || filterState.AllowNull || filterState.HasTextFilter || filterState.IsRangeActive;
            Javi();
        }

        private void Ponisti()
        {
            // Sort order, text mode and the last range are kept. Only the filtering is cleared.
            filterState.CheckedValues.Clear();
            filterState.AllowNull = false;
            filterState.HasTextFilter = false;
            filterState.IsRangeActive = false;
            filterState.HasFilter = false;
            Javi();
        }

        /// <summary>
        /// Vrednost opsega u tipu kolone; prazan tekst je bez granice.
        /// </summary>
        private object Procitaj(string tekst)
        {
            // A blank bound means that side of the range is open.
            if (string.IsNullOrWhiteSpace(tekst)) return null;
            // Parsing follows the current culture, e.g. "1,5" is 1.5 where the comma is the
            // decimal sign. Bad text throws, and Primeni shows the message.
            return Convert.ChangeType(tekst, dt.Columns[kolona].DataType, CultureInfo.CurrentCulture);
        }

        private void Javi()
        {
            gridState.PokrenuoSamFilterForm = true;
            ZenlaRix_DGV_Sort_Filter_Component.OnStaticRowFilterChanged(dgv);
            // Row index -1 repaints only the header cell, where the filter and sort mark is drawn.
            dgv.InvalidateCell(filterState.Column.Index, -1);
            this.Close();
        }

        private class Vrednost
        {
            public readonly object Podatak;
            private readonly EpDataTypes tip;
            public Vrednost(object podatak, EpDataTypes tip) { Podatak = podatak; this.tip = tip; }
            public override string ToString()
            {
                // null stands for DBNull rows. Primeni turns it into AllowNull.
                if (Podatak == null) return PRAZNO;
                return tip == EpDataTypes.Date ? ((DateTime)Podatak).ToShortDateString() : Convert.ToString(Podatak, CultureInfo.CurrentCulture);
            }
        }
    }
}
