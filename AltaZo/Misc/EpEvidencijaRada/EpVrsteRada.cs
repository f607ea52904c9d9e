using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Albeno.Init;
using Albeno.SistemskeOperacije;
using BazneKlase;

namespace AltaZo.Misc.EpEvidencijaRada
{
    /// <summary>Poziva se pre brisanja i upisa rasporeda; e.IsOk = false zaustavlja akciju.</summary>
    public delegate void EpRadniSatiInsUpdEventHandler(object sender, EpRadniSatiEventArgs e);

    /// <summary>Podaci jedne vrste rada (sp_VratiVrsteRada: Pk_Id, Naziv, Boja).</summary>
    public class EpVrstaRadaPodaci
    {
        public int IdVrstaRada;
        public string NazivVrstaRada = string.Empty;
        public Color Boja = Color.Ivory;
    }

    /// <summary>Jedna vrsta rada u traci EpVrsteRada: dugme u boji vrste rada.</summary>
    public class EpVrstaRada : Label
    {
        private EpVrstaRadaPodaci xPodaci;

        public EpVrstaRada(EpVrstaRadaPodaci podaci)
        {
            xPodaci = podaci;
            this.Text = podaci.NazivVrstaRada;
            this.BackColor = podaci.Boja;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Font = new Font("Tahoma", 6.75F);
            this.Size = new Size(80, 20);
        }

        public EpVrstaRadaPodaci Podaci
        {
            get { return xPodaci; }
        }
    }

    /// <summary>
    /// Traka vrsta rada. SetVrsteRada ucitava vrste rada iz baze i bira onu ciji je Pk_Id
    /// PkIdDefaultSelectedItem, inace prvu; klik na vrstu rada je bira.
    /// </summary>
    public class EpVrsteRada : UserControl
    {
        private int xPkIdDefaultSelectedItem = 0;
        private int xSelectedIndex = -1;

        public int PkIdDefaultSelectedItem
        {
            get { return xPkIdDefaultSelectedItem; }
            set { xPkIdDefaultSelectedItem = value; }
        }

        public int SelectedIndex
        {
            get { return xSelectedIndex; }
            set { Izaberi(value); }
        }

        public EpVrstaRada SelectedVrstaRada
        {
            // The cast assumes every child is an EpVrstaRada. SetVrsteRada clears Controls and
            // adds only that type.
            get { return xSelectedIndex >= 0 ? (EpVrstaRada)this.Controls[xSelectedIndex] : null; }
        }

        public void SetVrsteRada()
        {
            // In the designer, or with Setuj.pRazvoj set, nothing is loaded and any buttons
            // already present stay.
            if (this.DesignMode || Setuj.pRazvoj)
            {
                return;
            }
            this.Controls.Clear();
            xSelectedIndex = -1;
            DataSet ds = new BrokerPomocnaSO().IzvrsiStoredProceduru("GALROMEX", "sp_VratiVrsteRada", new object[] { AktivanJezik.ID });
            int left = 0;
            int izabrana = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                EpVrstaRadaPodaci p = new EpVrstaRadaPodaci();
                p.IdVrstaRada = Convert.ToInt32(dr["Pk_Id"]);
                p.NazivVrstaRada = dr["Naziv"].ToString();
                // Boja holds a packed ARGB integer; for example -1 is 0xFFFFFFFF, which is opaque
                // white.
                p.Boja = Color.FromArgb(Convert.ToInt32(dr["Boja"]));
                EpVrstaRada vr = new EpVrstaRada(p);
                vr.Location = new Point(left, 1);
                vr.Click += new EventHandler(VrstaRadaClick);
                if (p.IdVrstaRada == xPkIdDefaultSelectedItem)
                {
                    // Controls.Count taken before Add is the index the new button will get. With
                    // no match the first button is chosen, and with several matches the last one
                    // wins.
                    izabrana = this.Controls.Count;
                }
                this.Controls.Add(vr);
                // Buttons are 80 pixels wide with a 2-pixel gap, so they start at x = 0, 82, 164
                // and so on.
                left += vr.Width + 2;
            }
            // With no rows Izaberi(0) is out of range and does nothing. SelectedIndex then stays
            // -1 and SelectedVrstaRada is null.
            Izaberi(izabrana);
        }

        private void VrstaRadaClick(object sender, EventArgs e)
        {
            Izaberi(this.Controls.IndexOf((Control)sender));
        }

        private void Izaberi(int index)
        {
            // An out-of-range index leaves the current selection unchanged. This includes -1
            // passed to the SelectedIndex setter.
            if (index < 0 || index >= this.Controls.Count)
            {
                return;
            }
            if (xSelectedIndex >= 0)
            {
                ((EpVrstaRada)this.Controls[xSelectedIndex]).BorderStyle = BorderStyle.FixedSingle;
            }
            xSelectedIndex = index;
            ((EpVrstaRada)this.Controls[index]).BorderStyle = BorderStyle.Fixed3D;
        }
    }

    /// <summary>Izbor smene za jedan radni dan; stavke su smene u redu kolekcije EpSmene.</summary>
    public class EpComboSmena : ComboBox
    {
        private DateTime xRadniDan = DateTime.MinValue;

        /// <summary>
        /// Items follow the order of EpSmene, so an item's index is its position in that
        /// collection. Nothing is preselected.
        /// </summary>
        public EpComboSmena(EpSatiUtil.EpSmene smene)
        {
            foreach (EpSatiUtil.EpSmena s in smene)
            {
                this.Items.Add(s.NazivSmene);
            }
        }

        public DateTime RadniDan
        {
            get { return xRadniDan; }
            set { xRadniDan = value; }
        }
    }

    /// <summary>Zaglavlje satnice: natpis radnog dana/sati, natpis smene i izbor smene za sve dane.</summary>
    public class EpSatiCaption : UserControl
    {
        public Label TekstLabeleRadniDanSat = new Label();
        public Label TekstLabeleSmena = new Label();
        public ComboBox CboSmenaZaSve = new ComboBox();

        public EpSatiCaption()
        {
            TekstLabeleRadniDanSat.Location = new Point(0, 2);
            TekstLabeleRadniDanSat.Size = new Size(130, 14);
            CboSmenaZaSve.Location = new Point(132, 0);
            CboSmenaZaSve.Size = new Size(20, 18);
            CboSmenaZaSve.DropDownStyle = ComboBoxStyle.DropDownList;
            TekstLabeleSmena.Location = new Point(156, 2);
            TekstLabeleSmena.Size = new Size(476, 14);
            this.Controls.AddRange(new Control[] { TekstLabeleRadniDanSat, CboSmenaZaSve, TekstLabeleSmena });
        }

        public void AddComboItems(EpSatiUtil.EpSmene smene)
        {
            CboSmenaZaSve.Items.Clear();
            foreach (EpSatiUtil.EpSmena s in smene)
            {
                CboSmenaZaSve.Items.Add(s.NazivSmene);
            }
            // An empty collection leaves the combo with no selection, so SelectedIndex stays -1.
            if (CboSmenaZaSve.Items.Count > 0)
            {
                CboSmenaZaSve.SelectedIndex = 0;
            }
        }
    }

    /// <summary>Kontejner redova satnice (dani sa smenama i satima).</summary>
    public class EpSatiContainer : Panel
    {
    }

    /// <summary>Minut radnog sata u dijalogu EpSetTimeRadniSat.</summary>
    public class EpRadniMinut : EpRadniSat
    {
        private EpRadniSat xRadniSatParent;
        private int xMinutUSatu;
        private int xFkSt60;

        /// <summary>
        /// Day, date, hour and the color flag are taken from the parent here, and a null parent
        /// throws. MinutUSatu and FkSt60 start at 0 until they are set.
        /// </summary>
        public EpRadniMinut(EpRadniSat parent)
        {
            xRadniSatParent = parent;
            this.RadniDan = parent.RadniDan;
            this.Datum = parent.Datum;
            this.RadniSat = parent.RadniSat;
            this.ObeleziMeBojom = parent.ObeleziMeBojom;
        }

        public EpRadniSat RadniSatParent
        {
            get { return xRadniSatParent; }
        }

        public int MinutUSatu
        {
            get { return xMinutUSatu; }
            set { xMinutUSatu = value; }
        }

        public int FkSt60
        {
            get { return xFkSt60; }
            set { xFkSt60 = value; }
        }
    }
}
