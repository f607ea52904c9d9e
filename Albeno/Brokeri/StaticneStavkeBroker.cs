using System;
using Albeno.Systems.Brokeri;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.DomenskiModel.Interfejsi;
using System.Data;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Collections;

namespace Albeno.Brokeri {
    /// <summary>
    /// Broker klasa koja vrsi operacije nad tabelom statičnih stavki
    /// </summary>
    public class StaticneStavkeBroker : BrokerApstraktna {

        #region Constants

        /// <summary>
        /// Column names in s_StaticneStavke; renaming a column in the database requires changing
        /// the matching constant.
        /// </summary>
        private const string OPIS = "Opis_stavke";
        private const string PARAMETAR_STAVKE = "Parametar_Stavke";
        private const string PARAMETAR_STAVKE1 = "Parametar_Stavke1";
        private const string PARAMETAR_STAVKE2 = "Parametar_Stavke2";
        private const string PARAMETAR_STAVKE3 = "Parametar_Stavke3";
        private const string PARAMETAR_STAVKE4 = "Parametar_Stavke4";
        private const string ZABRANA_MENJANJA = "Zabrana_Menjanja";
        private const string OBAVEZAN_PODATAK = "ObavezanPodatak";
        #endregion
        #region Fields
        /// <summary>
        /// Member koji cuva vrednost objekta u Singleton kolekcije
        /// </summary>
        private static StaticneStavkeBroker instance = null;
        /// <summary>
        /// Shared by all callers for the lifetime of the process because it is static.
        /// </summary>
        private static StaticnaStavkaCollection listaUcitanihStavki = new StaticnaStavkaCollection();
        #endregion

        private StaticneStavkeBroker() {
        }

        /// <summary>
        /// Vraca naziv tabele u bazi podataka u kojoj se nalaze slogovi statičnih stavki.
        /// </summary>
        protected override string NazivTabele {
            get { return "s_StaticneStavke"; }
        }
        #region Methods
        /// <summary>
        /// Metoda koja služi za kreiranje instance klase StaticneStavkeBroker.
        /// </summary>
        /// <returns>instance instanca klase StaticneStavkeBroker.</returns>
        public static StaticneStavkeBroker Instance() {
            if (instance == null)
                instance = new StaticneStavkeBroker();
            return instance;
        }

        /// <summary>
        /// Metoda ucitava vrednosti prosledjenog reda u prosledjen domenski objekat. 
        /// </summary>
        /// <param name="dr">Red koji se ucitava u domenski objekat.</param>
        /// <param name="domObj">Domenski objekat koji predstavlja reprezentaciju reda u bazi podataka.</param>
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref Albeno.DomenskiModel.Interfejsi.IDomenskiObjekat domObj) {
            try {
                Albeno.PoslovneKlase.StaticnaStavka ss = (Albeno.PoslovneKlase.StaticnaStavka)domObj;
                // ToString turns DBNull text columns into empty strings, so text properties are
                // never null.
                ss.Naziv = new Albeno.Systems.Naziv(dr["Naziv_stavke"].ToString());
                ss.Opis = dr[OPIS].ToString();
                ss.Parametar = dr[PARAMETAR_STAVKE].ToString();
                ss.Parametar1 = dr[PARAMETAR_STAVKE1].ToString();
                ss.Parametar2 = dr[PARAMETAR_STAVKE2].ToString();
                ss.Parametar3 = dr[PARAMETAR_STAVKE3].ToString();
                ss.Parametar4 = dr[PARAMETAR_STAVKE4].ToString();
                // Convert.ToInt32 throws on DBNull, so both flag columns must always have a value.
                ss.ObavezanPodatak = Convert.ToInt32(dr[OBAVEZAN_PODATAK]);
                // The forbid-change column is inverted into DozvoljenaIzmena.
                ss.DozvoljenaIzmena = Convert.ToInt32(dr[ZABRANA_MENJANJA]) == 0 ? 1 : 0;
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Metoda koja kreira instancu klase za dati broker.
        /// </summary>
        /// <returns>Domenski objekat</returns>
        protected override IDomenskiObjekat CreateDomainObject() {
            return new Albeno.PoslovneKlase.StaticnaStavka();
        }

        /// <summary>
        /// Metoda koja cita iz baze podataka slog za prosledjeni ID.
        /// </summary>
        /// <param name="objekatID">ID objekta koji se nalazi u bazi.</param>
        /// <returns>Objekat ciji je id prosledjen,null ukoliko u bazi ne postoji slog sa prosledjenim ID-jem.</returns>
        public Albeno.PoslovneKlase.StaticnaStavka NadjiPoID(Int32 objekatID) {
            try {
                // Looks up only active records; an inactive or missing Id gives null as the
                // documentation states.
                return (Albeno.PoslovneKlase.StaticnaStavka)NadjiPoIDOpstaSveAktivne(objekatID);
            }

            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Metoda koja vraca sve statične stavke date statične tabele
        /// </summary>
        /// <param name="br">klasa IBroker</param>
        /// <param name="prms">parametri: ID statične tabele</param>
        /// <returns></returns>
        public object GetNaziveStavki(IBroker br, params object[] prms) {
            try {
                StaticnaStavkaCollection listaStavki = new StaticnaStavkaCollection();

                // The id is converted to long before it is joined into the query, so only a number
                // can reach the SQL text; a non-numeric argument throws here.
                string upit = "SELECT * FROM " + NazivTabele + " where fk_stat_tab = " + Convert.ToInt64(prms[0]);
                DataTable rezultat = GetTabeluIzDataSeta(IzvrsiOpstiUpit(upit));
                // A null result gives an empty collection, never null.
                if (rezultat == null) return listaStavki;
                foreach (DataRow row in rezultat.Rows)
                {
                    // Rows are loaded through the base class, which calls
                    // UcitajVrstuUObjekatKonkretna for the column mapping.
                    StaticnaStavka ss = LoadRowIntoObject(row) as StaticnaStavka;
                    listaStavki.Add(ss);
                }
                return listaStavki;
            }
            catch {
                throw;
            }
        }

        #endregion

    }
}
