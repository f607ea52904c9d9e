using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Forme.Interfejsi;
using Albeno.Init;
using Albeno.Kontroleri;
using Albeno.Kontroleri.Init;
using Albeno.PoslovneKlase;
using Albeno.SistemskeOperacije;
using Albeno.Systems;
using Albeno.Systems.Kontroleri.Interfejsi;
using Albeno.Windows.Controls.GalromexDialogs;

namespace AlbenoKlijent
{
    /// <summary>
    /// Main window: shows the session (user, company, business year, org unit), switches company, year,
    /// subsystem, org unit and language through the init controller, logs off, and lists the form
    /// catalogue; an entry opens its form from the library its namespace names. The org unit is chosen by
    /// its code, which is what the controller looks it up by.
    /// </summary>
    public class GlavnaForma : Form, IAktivanKorisnikObserver, IOrganizacionaJedinicaObserver
    {
        private readonly IInitAplikacijeGalromex init;
        private readonly Label lblSesija = new Label();
        private readonly ComboBox cbPreduzece = new ComboBox();
        private readonly ComboBox cbGodina = new ComboBox();
        private readonly ComboBox cbPodsistem = new ComboBox();
        private readonly ComboBox cbOrgJedinica = new ComboBox();
        private readonly ComboBox cbJezik = new ComboBox();
        private readonly ListBox lbForme = new ListBox();
        /// <summary>
        /// Set while the combo boxes are being refilled, so that Promena ignores the
        /// SelectedIndexChanged events that the refill raises.
        /// </summary>
        private bool puniSe;

        public bool Odjavljen { get; private set; }

        public GlavnaForma(IInitAplikacijeGalromex init)
        {
            this.init = init;
            Text = "Albeno";
            ClientSize = new Size(560, 420);
            lblSesija.Name = "lblSesija";
            lblSesija.SetBounds(10, 10, 540, 40);
            int y = 55;
            foreach (var (natpis, cb) in new[] { ("Preduzeće", cbPreduzece), ("Poslovna godina", cbGodina), ("Podsistem", cbPodsistem),
                                                 ("Organizaciona jedinica", cbOrgJedinica), ("Jezik", cbJezik) })
            {
                Controls.Add(new Label { Text = natpis, Bounds = new Rectangle(10, y + 3, 150, 20) });
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.DisplayMember = "Value";
                cb.ValueMember = "Key";
                cb.SetBounds(165, y, 385, 21);
                cb.SelectedIndexChanged += new EventHandler(Promena);
                Controls.Add(cb);
                // After five rows y is 55 + 5 * 28 = 195, so the list box starts at 200 with
                // height 185 and ends at 385, just above the buttons at 390.
                y += 28;
            }
            lbForme.Name = "lbForme";
            lbForme.SetBounds(10, y + 5, 540, 380 - y);
            lbForme.DoubleClick += delegate { OtvoriFormu(lbForme.SelectedItem as FormaGalromex); };
            Button btnOtvori = new Button { Text = "Otvori", Bounds = new Rectangle(370, 390, 85, 25) };
            btnOtvori.Click += delegate { OtvoriFormu(lbForme.SelectedItem as FormaGalromex); };
            Button btnOdjava = new Button { Name = "btnOdjava", Text = "Odjava", Bounds = new Rectangle(465, 390, 85, 25) };
            btnOdjava.Click += delegate { Odjavi(); };
            Controls.AddRange(new Control[] { lblSesija, lbForme, btnOtvori, btnOdjava });

            UcitajForme();
            // These registrations are undone in OnFormClosed so that a closed window is no longer
            // notified.
            InitAplikacijeGalromex.RegistrujObservera(this);
            InitAplikacijeGalromex.RegistrujOrgObservera(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            InitAplikacijeGalromex.OdjaviAktivanKorisnikObserver(this);
            InitAplikacijeGalromex.OdjaviOrgObservera(this);
            base.OnFormClosed(e);
        }

        public void OsveziPrikaz(bool jeLogovan)
        {
            if (!jeLogovan)
            {
                lblSesija.Text = "Korisnik nije prijavljen.";
                return;
            }
            KorisnikAplikacije korisnik = AktivanKorisnik.GetAktivniKorisnik;
            puniSe = true;
            // Each list is keyed by id, and the item whose key equals the active id is
            // preselected.
            Napuni(cbPreduzece, korisnik.PoslovniPartneri, o => ((PoslovniPartner)o).Preduzece.Id, o => ((PoslovniPartner)o).Preduzece.ToString(), AktivnoPreduzece.ID);
            Napuni(cbGodina, AktivanKorisnik.PoslovniPartner.PoslovneGodine, o => ((PoslovnaGodina)o).Id, o => ((PoslovnaGodina)o).Godina.ToString(), AktivnaGodina.ID);
            Napuni(cbPodsistem, korisnik.Podsistemi, o => ((PodsistemKorisnika)o).Id, o => ((PodsistemKorisnika)o).NazivPodistema.ToString(),
                AktivanKorisnik.AktivanPodsistem == null ? -1 : AktivanKorisnik.AktivanPodsistem.Id);
            Napuni(cbJezik, korisnik.Jezici, o => ((Jezik)o).Id, o => ((Jezik)o).NazivKulture, AktivanJezik.ID);
            puniSe = false;
            // Ends with the org unit pass, which rebuilds the org unit list and the session label.
            OsveziPrikazOrgJed(AktivnoPreduzece.OrganizacionaJedinica != null);
        }

        public void OsveziPrikazOrgJed(bool jeUcitana)
        {
            if (AktivanKorisnik.GetAktivniKorisnik == null)
                return;
            puniSe = true;
            OrganizacionaJedinica aktivna = jeUcitana ? AktivnoPreduzece.OrganizacionaJedinica : null;
            // The org unit list is keyed by Sifra, so the value handed to the controller is the
            // code and not an id.
            Napuni(cbOrgJedinica, KontrolerHelper.GetListuOrganizacionihJedinicaZaKorisnika(AktivanKorisnik.ID),
                o => ((OrganizacionaJedinica)o).Sifra, o => ((OrganizacionaJedinica)o).ToString(), aktivna == null ? -1 : aktivna.Sifra);
            puniSe = false;
            lblSesija.Text = string.Format("Korisnik: {0}    Preduzeće: {1}    Godina: {2}\nOrganizaciona jedinica: {3}",
                AktivanKorisnik.Ime, AktivanKorisnik.GetAktivnoPreduzece(), AktivnaGodina.BrojGodine, aktivna == null ? "-" : aktivna.ToString());
        }

        /// <summary>
        /// Null items give an empty list. When no key matches izabrana, FindIndex returns -1 and
        /// the box shows no selection.
        /// </summary>
        private static void Napuni(ComboBox cb, IEnumerable stavke, Func<object, long> kljuc, Func<object, string> naziv, long izabrana)
        {
            List<KeyValuePair<long, string>> lista = new List<KeyValuePair<long, string>>();
            if (stavke != null)
                foreach (object o in stavke)
                    lista.Add(new KeyValuePair<long, string>(kljuc(o), naziv(o)));
            cb.DataSource = lista;
            cb.SelectedIndex = lista.FindIndex(p => p.Key == izabrana);
        }

        private void Promena(object sender, EventArgs e)
        {
            // SelectedValue is null when nothing is selected, for example after a refill found no
            // match.
            if (puniSe || ((ComboBox)sender).SelectedValue == null)
                return;
            long id = (long)((ComboBox)sender).SelectedValue;
            // The org unit and language setters are reached through the concrete class rather than
            // the interface.
            InitAplikacijeGalromex kontroler = (InitAplikacijeGalromex)init;
            try
            {
                if (sender == cbPreduzece) init.SetAktivnoPreduzece(id);
                else if (sender == cbGodina) init.SetAktivnuPoslovnuGodinu(id);
                else if (sender == cbPodsistem) init.SetAktivniPodsistem(id);
                else if (sender == cbOrgJedinica) kontroler.SetAktivnuOrganizacionuJedinicu(id);
                else kontroler.SetAktivniJezik((int)id);
            }
            catch (Exception ex)
            {
                PorukaDlg.PrikaziDialog(ex);
            }
            // The display is always rebuilt, even after a failed change, so the boxes go back to
            // the values that are actually active.
            OsveziPrikaz(AktivanKorisnik.GetAktivniKorisnik != null);
        }

        private void UcitajForme()
        {
            // This needs a logged-in user when the window is built; forms whose Id matches a
            // forbidden entry are left out.
            ArrayList zabranjene = AktivanKorisnik.GetAktivniKorisnik.ZabranjeneForme;
            foreach (FormaGalromex forma in new NadjiSO().UcitajSveForme())
            {
                bool zabranjena = false;
                foreach (FormaGalromex z in zabranjene)
                    zabranjena |= z.Id == forma.Id;
                if (!zabranjena)
                    lbForme.Items.Add(forma);
            }
            // Items are FormaGalromex objects, and this setting makes the list show their Naziv.
            lbForme.DisplayMember = "Naziv";
        }

        private void OtvoriFormu(FormaGalromex forma)
        {
            if (forma == null)
                return;
            try
            {
                // The namespace is used both as the library to load from and as the prefix of the
                // type name.
                IBaznaForma f = FormFactory.KreirajFormu(forma.NamespaceForme, forma.NamespaceForme + "." + forma.Naziv);
                if (f == null)
                    PorukaDlg.PrikaziGresku("Forma " + forma.Naziv + " nije pronađena.");
                else if (f.IspunjenPreduslovZaStartovanje)
                    ((Form)f).Show(this);
            }
            catch (Exception ex)
            {
                PorukaDlg.PrikaziDialog(ex);
            }
        }

        private void Odjavi()
        {
            init.OdjaviKorisnika();
            // Set before Close so the caller can tell a logoff apart from simply closing the
            // window.
            Odjavljen = true;
            Close();
        }
    }
}
