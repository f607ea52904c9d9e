/*
 * Gives the user interface static entry points into system operations: static-item lookups, the
 * database version, an active-year check, stored procedure and SQL function calls,
 * organizational-unit lists and fixed criteria lists. Login is the one instance-based path.
 * ValidirajKorisnikaAplikacije shows a modal logon form whose callback, OnUserLoging, checks the
 * credentials and sets the static flag and current user that the method reads back after the form
 * closes. Both fields are static, so every instance sees the result of the latest attempt. Calling
 * JeKorisnikAplikacijeValidan directly also replaces the current user.
 */
using System;
using Albeno.SistemskeOperacije;
using Albeno.PoslovneKlase;
using System.Data.SqlClient;
using System.Collections;
using System.Data;
using Albeno.PoslovneKlase.Collections;
using Albeno.Systems;
using Albeno.Init;
using Albeno.DomenskiModel;
using Albeno.Brokeri;
using Albeno.Brokeri.Dokumenti;
using Albeno.Systems.Exceptions;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Windows.Controls.LogonForm;
using Albeno.Windows.Controls.GalromexDialogs;
using VPL = Albeno.Systems.EventKlase;
using Albeno.Systems.Enums;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Windows.Controls;
using System.Windows.Forms;

namespace Albeno.Kontroleri
{
    /// <summary>
    /// Pomoćna klasa kontrolera 
    /// Operacije se izvršavaju pozvom SO iz UserInterface
    /// </summary>
    public class KontrolerHelper
    {
        /// <summary>
        /// Written by OnUserLoging while the modal logon form is open and read by
        /// ValidirajKorisnikaAplikacije after it closes. Being static, it is shared by all
        /// instances.
        /// </summary>
        private static bool jeKorisnikValidan;
        private string prosledjenoKorisnickoIme = string.Empty;
        private string prosledjenaKorisnickaSifra = string.Empty;
        /// <summary>
        /// Holds the last user returned by the credential lookup; OnUserLoging treats a null value
        /// as a failed login. Being static, PoslednjiValidiraniKorisnik returns it from any
        /// instance.
        /// </summary>
        private static Albeno.PoslovneKlase.KorisnikAplikacije tekuciKorisnik;
        /// <summary>
        /// Implementira SO koji vraća vrednost staticne stavke na osnovu ID
        /// </summary>
        /// <param name="stavkaID"></param>
        /// <param name="tipVrednosti"></param>
        /// <returns></returns>
        public static object GetVrednostStaticneStavke(int stavkaID, TipPovratneVrednostiStaticneStavke tipVrednosti)
        {
            // Each call creates a fresh broker, so nothing is cached between lookups.
            BrokerPomocnaSO soPomocna = new BrokerPomocnaSO();
            return soPomocna.GetVrednostStaticneStavke(stavkaID, tipVrednosti);
        }
        /// <summary>
        /// Implementira SO koji vraća vrednost staticne stavke na osnovu naziva
        /// </summary>
        /// <param name="nazivStaticneStavke"></param>
        /// <param name="tipVrednosti"></param>
        /// <returns></returns>
        public static object GetVrednostStaticneStavke(string nazivStaticneStavke, TipPovratneVrednostiStaticneStavke tipVrednosti)
        {
            // Same as the ID overload, except that the static item is looked up by its name.
            BrokerPomocnaSO soPomocna = new BrokerPomocnaSO();
            return soPomocna.GetVrednostStaticneStavke(nazivStaticneStavke, tipVrednosti);

        }

        /// <summary>
        /// Vraca verziju baze kao kompozitan string (npr. 1.1.0)
        /// </summary>
        public static String VerzijaBaze
        {
            get
            {
                // A new broker is created on every read of the property, so each read asks the
                // broker again.
                BrokerPomocnaSO broker = new BrokerPomocnaSO();
                return broker.VerzijaBaze;
            }
        }

        /// <summary>
        /// Vraca odredjivanje da li je prosledjeni datum u okviru aktivne godine
        /// </summary>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static Boolean JeAktivnaPoslovnaGodina(string datum)
        {
            try
            {
                // Convert.ToDateTime parses with the current culture. A null string gives
                // DateTime.MinValue, so the result is false unless the active year is 1, and
                // unparsable text throws a FormatException.
                DateTime pdatum = Convert.ToDateTime(datum);
                // Only the year is compared; any day of year N counts as active when BrojGodine is
                // N.
                return pdatum.Year == Albeno.Init.AktivnaGodina.BrojGodine;
            }
            catch (Exception ex)
            {
                // Any failure, including a parse error, records the "business year not set" error
                // code before the exception is rethrown.
                LastError.SetLastError(BrojeviGresaka.NijeSetovanaPoslovnaGodina);
                throw ex;
            }
        }

        #region LogonForm

        /// <summary>
        /// Ova metoda vrši verifikaciju korisnika aplikacije
        /// </summary>
        /// <param name="korisnickoIme"></param>
        /// <param name="korisnickaSifra"></param>
        /// <returns>Korisnik aplikacije</returns>
        public static KorisnikAplikacije JeKorisnikAplikacijeValidan(string korisnickoIme, string korisnickaSifra)
        {

            try
            {
                // Overwrites the shared current user even when called from outside the logon
                // dialog.
                tekuciKorisnik = new NadjiSO().NadjiKorisnikaAplikacijePoImenuISifri(korisnickoIme, korisnickaSifra);

                return tekuciKorisnik;
            }
            catch (Exception)
            {
                throw;
            }


        }

        /// <summary>
        /// An instance property that reads the static field, so it returns the user from the latest
        /// lookup on any call path, not only from this instance's dialog.
        /// </summary>
        public KorisnikAplikacije PoslednjiValidiraniKorisnik
        {
            get { return tekuciKorisnik; }
        }

        /// <summary>
        /// Ova metoda otvara logon prozor za verifikaciju korisnika
        /// </summary>
        /// <returns> validnost korisnika</returns>
        public bool ValidirajKorisnikaAplikacije()
        {
            // Reset before the form opens so that an earlier success isn't reported when the form
            // is closed without a successful attempt.
            jeKorisnikValidan = false;
            // The form calls OnUserLoging for each attempt, and that handler is where the flag is
            // set.
            VPLogon logonForm = new VPLogon(new VPLogon.LogonMetodaHandler(this.OnUserLoging));
            logonForm.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the form closes, so the flag returned below reflects the
            // last attempt made in the form.
            logonForm.ShowDialog();

            return jeKorisnikValidan;
        }

        /// <summary>
        /// Obradjivanje dogadjaja za verifikaciju korisnika
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        private void OnUserLoging(object sender, VPL.LogonEventArgs arg)
        {
            try
            {
                // Cleared first so that an exception thrown by the lookup leaves the flag false.
                jeKorisnikValidan = false;
                string korisnickoIme = arg.KorisnickoIme;
                string korisnickaSifra = arg.KorisnickaSifra;
                tekuciKorisnik = JeKorisnikAplikacijeValidan(korisnickoIme, korisnickaSifra);
                // A null user from the lookup counts as a failed login.
                jeKorisnikValidan = (tekuciKorisnik != null);
                arg.JeUspesnoLogovan = jeKorisnikValidan;//nema provere da li ga ima vec prijavljenih
                // The message sent back to the form is the description of the last recorded error,
                // and it is set whether or not the login succeeded.
                arg.Poruka = LastError.GetOpisPoslednjeGreske();

            }
            catch (GalromexException ex)
            {
                // The message of a GalromexException is shown to the user unchanged.
                arg.JeUspesnoLogovan = false;
                PorukaDlg.PrikaziGresku(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped in a generic verification error before it is
                // shown.
                arg.JeUspesnoLogovan = false;
                PorukaDlg.PrikaziDialog(new Exception("Greška pri verifikaciji korisnika aplikacije!", ex));
            }
        }
        #endregion

        /// <summary>
        /// Passes all arguments through to BrokerPomocnaSO; any exception propagates unchanged.
        /// </summary>
        public static object IzvrsiSqlFunkciju(string nazivBaze, string nazivFunkcije, object[] parametriFunkcije, TipPovratneVrednostiFunkcije tipPovratneVrednosti)
        {
            try
            {
                BrokerPomocnaSO broker = new BrokerPomocnaSO();
                return broker.IzvrsiSqlFunkciju(nazivBaze, nazivFunkcije, parametriFunkcije, tipPovratneVrednosti);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the parameter array that the broker builds for the given document; any exception
        /// propagates unchanged.
        /// </summary>
        public static IDbDataParameter[] KreirajPrmRtDokument2BezInterneKartice(IDocument dokument)
        {
            try
            {
                BrokerPomocnaSO broker = new BrokerPomocnaSO();
                return broker.KreirajInsertRtDokument2(dokument);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Izvrsava storno stavke dokumenta
        /// </summary>
        /// <param name="idStavka">Id storniraj stavke</param>
        /// <param name="sifraPreduzeca">Sifra Preduzeca</param>
        /// <param name="korisnikID">ID Korisnika</param>
        /// <returns>rs koji je vracen</returns>
        public static int StornirajStavkuDokumenta(long idStavka, long sifraPreduzeca, long korisnikID)
        {
            DataSet ds;
            int retVal;

            try
            {
                string strbaza = "GALROMEX";
                string storedprozedura = "sp_InsertZalihaStavkaDokStorno";
                // The parameters are positional, so this order (company code, user ID, item ID)
                // must match the procedure's signature.
                object[] pars = new object[3];
                pars[0] = sifraPreduzeca;
                pars[1] = korisnikID;
                pars[2] = idStavka;

                ds = BrokerPomocnaSO.IzvrsiStoredProceduruEx(strbaza, storedprozedura, pars);

                // If the procedure returns a row, the first column of the first row is the result;
                // for example, a single row holding 0 returns 0. With no table or no rows, the
                // last recorded error code is returned instead.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    retVal = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
                else
                {
                    retVal = LastError.GetLastError();
                }
            }
            catch
            {
                throw;
            }

            return retVal;
        }

        public static ArrayList GetListuOrganizacionihJedinicaZaKorisnika(long korisnikID)
        {
            ArrayList retVal;
            DataSet ds;
            DataTable dt;
            OrganizacionaJedinica orgJ;
            ArrayList orgJArray;

            try
            {
                retVal = new System.Collections.ArrayList();

                string strbaza = "GALROMEX";
                string storedprozedura = "sp_PageOrgJedinica";
                // The procedure takes nine positional parameters. Only the company, the active
                // language and the user vary; the rest are fixed values (0, an empty string, 'D').
                object[] pars = new object[9];
                pars[0] = Albeno.Init.AktivnoPreduzece.Sifra;
                pars[1] = Albeno.Init.AktivanJezik.ID;
                pars[2] = 0;
                pars[3] = string.Empty;
                pars[4] = 'D';
                pars[5] = 0;
                pars[6] = 0;
                pars[7] = korisnikID;
                pars[8] = 0;

                ds = BrokerPomocnaSO.IzvrsiStoredProceduruEx(strbaza, storedprozedura, pars);

                // When no table comes back, the result holds only the user's default unit, or
                // nothing if the user has no default.
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                    foreach (DataRow row in dt.Rows)
                    {
                        orgJ = new OrganizacionaJedinica();
                        // A null column leaves that property at the default of the newly created
                        // object.
                        if (!row.IsNull("id"))
                        {
                            orgJ.Id = Convert.ToInt64(row["id"]);
                        }

                        if (!row.IsNull("Naziv"))
                        {
                            orgJ.Naziv = new Systems.Naziv(row["Naziv"].ToString());
                        }

                        if (!row.IsNull("Sifra"))
                        {
                            orgJ.Sifra = Convert.ToInt64(row["Sifra"]);
                        }

                        // The user's default unit is skipped here and inserted at index 0 below,
                        // so it appears first and exactly once. For example, if the procedure
                        // returns units 5, 7 and 9 and the default is 7, the result is 7, 5, 9.
                        if (Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.PodrazumevajucaOrgJedinica == null ||
                            ((OrganizacionaJedinica)Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.PodrazumevajucaOrgJedinica).Id != orgJ.Id)
                        {
                            retVal.Add(orgJ);
                        }
                    }
                }

                if (Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.PodrazumevajucaOrgJedinica != null)
                {
                    // Inserts the user's own default-unit object, not the one built from the row,
                    // even when the procedure didn't return that unit.
                    retVal.Insert(0, Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.PodrazumevajucaOrgJedinica);
                }

                orgJArray = retVal;
            }
            catch
            {
                throw;
            }

            return orgJArray;
        }


        /// <summary>
        /// Thin pass-through to the search operation; any exception propagates unchanged.
        /// </summary>
        public static StampacCollection GetSveStampaceNaSvimLokacijama()
        {
            try
            {
                return global::Albeno.SistemskeOperacije.Pretraga.GetSveStampaceNaSvimLokacijamaSO.Execute();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vraca listu dogadjaja za evidenciju prisustva
        /// </summary>
        public static StaticnaStavkaCollection GetListuDogadjajaZaEvidencijuPrisustva()
        {
            try
            {
                // Builds four fixed events (entry, exit, entry attempt, exit attempt) with IDs 0
                // to 3 assigned here. Their names come from the original text of the active
                // lexemes.
                StaticnaStavkaCollection retVal = new StaticnaStavkaCollection();

                StaticnaStavka ulaz = new StaticnaStavka();
                ulaz.Id = 0;
                ulaz.Naziv = new Systems.Naziv(Albeno.Init.AktivniLeksemi.GetLeksemu((long)LeksemeIDs.Ulaz).Naziv.Originalni);
                retVal.Add(ulaz);
                StaticnaStavka izlaz = new StaticnaStavka();
                izlaz.Id = 1;
                izlaz.Naziv = new Systems.Naziv(Albeno.Init.AktivniLeksemi.GetLeksemu((long)LeksemeIDs.Izlaz).Naziv.Originalni);
                retVal.Add(izlaz);
                StaticnaStavka pokUlaza = new StaticnaStavka();
                pokUlaza.Id = 2;
                pokUlaza.Naziv = new Systems.Naziv(Albeno.Init.AktivniLeksemi.GetLeksemu((long)LeksemeIDs.PokusajUlaza).Naziv.Originalni);
                retVal.Add(pokUlaza);
                StaticnaStavka pokIzlaza = new StaticnaStavka();
                pokIzlaza.Id = 3;
                pokIzlaza.Naziv = new Systems.Naziv(Albeno.Init.AktivniLeksemi.GetLeksemu((long)LeksemeIDs.PokusajIzlaza).Naziv.Originalni);
                retVal.Add(pokIzlaza);

                return retVal;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Generise listu stavki klase Albeno.PoslovneKlase.Collections.StaticnaStavkaCollection samo sa statickim dodeljenim  Id vrednostima i Nazivima iz liste koja je prosledjena nekoj sendoj metodi u parametru listaKriterijuma
        /// </summary>
        /// <param name="listaKriterijuma"></param>
        /// <returns></returns>
        public static StaticnaStavkaCollection KreirajKriterijum(string[] listaKriterijuma)
        {
            // Each item's ID is its array index; for example, {"A", "B"} becomes (0, "A") and (1,
            // "B"). An empty array gives an empty collection, and a null array throws when Length
            // is read.
            StaticnaStavkaCollection retVal = new StaticnaStavkaCollection();

            for (int i = 0; i < listaKriterijuma.Length; i++)
            {
                StaticnaStavka stavka = new StaticnaStavka();
                stavka.Id = i;
                stavka.Naziv = new Systems.Naziv(listaKriterijuma[i]);
                retVal.Add(stavka);
            }

            return retVal;
        }
    }
}
