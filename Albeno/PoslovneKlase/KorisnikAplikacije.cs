using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// An application user with languages, companies, subsystems, rights and banned forms.
    /// </summary>
    public class KorisnikAplikacije : Osoba
    {
        private ArrayList jezici = new ArrayList();
        private ArrayList poslovniPartneri = new ArrayList();
        private ArrayList podsistemi = new ArrayList();
        /// <summary>
        /// Exposed only through ImaPravo; no getter returns the list.
        /// </summary>
        private ArrayList pravaKorisnika = new ArrayList();
        private ArrayList zabranjeneForme = new ArrayList();

        public KorisnikAplikacije()
        {
            // Starts at -1, so a new user has no showroom role rather than the short default 0.
            ShowRoomUloga = -1;
        }
        public string KorisnickoIme { get; set; }
        public string KorisnickaSifra { get; set; }
        public object KriptovanaKorisnickaSifra { get; set; }
        public string CertificateSerial { get; set; }
        public string WindowsUser { get; set; }
        public short NivoPristupa { get; set; }
        public Radnik Radnik { get; set; }
        public OrganizacionaJedinica PodrazumevajucaOrgJedinica { get; set; }
        public PoslovniPartner PodrazumevaniPartnerZaFakturisanje { get; set; }
        /// <summary>
        /// The user's role in the showroom; -1 when the user has none.
        /// </summary>
        public short ShowRoomUloga { get; set; }

        public ArrayList Jezici
        {
            // The getters return read-only wrappers over the live lists. Changes go only through
            // the Ubaci methods, and the wrappers still show later additions.
            get { return ArrayList.ReadOnly(jezici); }
        }
        /// <summary>
        /// The business partners of the companies the user may work in.
        /// </summary>
        public ArrayList PoslovniPartneri
        {
            get { return ArrayList.ReadOnly(poslovniPartneri); }
        }
        public ArrayList Podsistemi
        {
            get { return ArrayList.ReadOnly(podsistemi); }
        }
        public ArrayList ZabranjeneForme
        {
            get { return ArrayList.ReadOnly(zabranjeneForme); }
        }
        public void UbaciJezik(Jezik jezik)
        {
            // Not checked for duplicates or null, unlike rights and banned forms.
            jezici.Add(jezik);
        }
        public Jezik GetJezik(int jezikID)
        {
            // Linear search: the first language with a matching Id wins, and null means none
            // matches.
            foreach (Jezik j in jezici)
                if (j.Id == jezikID)
                    return j;
            return null;
        }
        public void UbaciPodsistem(PodsistemKorisnika podsistem)
        {
            podsistemi.Add(podsistem);
        }
        public void UbaciPoslovnogPartnera(PoslovniPartner partner)
        {
            poslovniPartneri.Add(partner);
        }
        public void UbaciPravoKorisnika(int pravoID)
        {
            // Each right is stored once. Contains compares the boxed ints by value.
            if (!pravaKorisnika.Contains(pravoID))
                pravaKorisnika.Add(pravoID);
        }
        public bool ImaPravo(int pravoID)
        {
            return pravaKorisnika.Contains(pravoID);
        }
        public void UbaciUListuZabranjenihFormi(FormaGalromex forma)
        {
            // Null forms are ignored. Duplicates are detected through the form's Equals.
            if (forma != null && !zabranjeneForme.Contains(forma))
                zabranjeneForme.Add(forma);
        }
    }
}
