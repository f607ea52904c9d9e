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
    /// A company the user works for, with its organizational units.
    /// </summary>
    public class Preduzece : DomenskiObjekatNaziv
    {
        private ArrayList orgJedinice = new ArrayList();

        /// <summary>
        /// The only constructor, so every company needs its name, Id, address and all ASP values at
        /// creation.
        /// </summary>
        public Preduzece(string naziv, string skraceniNaziv, long id, string adresa,
            int aspIdCustomer, int aspSifraCustomer, string aspNazivAlbevikBaze)
        {
            Naziv = new Naziv(naziv, skraceniNaziv);
            Id = id;
            // The single address string becomes an Adresa with null as its second part.
            Adresa = new Adresa(adresa, null);
            ASP_ID_Customer = aspIdCustomer;
            ASP_Sifra_Customer = aspSifraCustomer;
            ASP_NazivAlbevikBaze = aspNazivAlbevikBaze;
        }
        public Adresa Adresa { get; set; }
        public bool JePodrazumevajuce { get; set; }
        public bool ZabranaInsUpdDel { get; set; }
        public DateTime DatumKrajObracunskogPerioda { get; set; }
        public bool JeDozvoljenRetroaktivniUnosDokumenta { get; set; }
        public int ASP_ID_Customer { get; set; }
        public int ASP_Sifra_Customer { get; set; }
        public string ASP_NazivAlbevikBaze { get; set; }
        /// <summary>
        /// Naziv Albevik baze u uglastim zagradama, za trodelno ime procedure ([baza].dbo.sp).
        /// </summary>
        public string ASP_NazivAlbevikBazeSaZagradama
        {
            // Example: "Baza1" gives "[Baza1]". A null name yields "[]".
            get { return "[" + ASP_NazivAlbevikBaze + "]"; }
        }
        public ArrayList OrganizacioneJedinice
        {
            get { return ArrayList.ReadOnly(orgJedinice); }
        }
        public void UbaciOrgJedinicu(OrganizacionaJedinica orgJedinica)
        {
            // No check for null or duplicate units.
            orgJedinice.Add(orgJedinica);
        }
    }
}
