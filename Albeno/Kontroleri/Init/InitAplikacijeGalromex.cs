/*
 * Drives application start-up and keeps the session's active user, company, year, language and
 * organizational unit in step with the database connection. Instance() hands out one shared
 * controller, and its constructor registers it with BrokerOpsta as a connection observer;
 * OdjaviKorisnika closes the connection and removes it again. UcitajInicijalnePodatkeAplikacije
 * runs the load steps in order, and the virtual steps let a subclass add its own work. Two static
 * observer lists, shared by every instance, are told of user and unit changes, both when an
 * observer registers and whenever this code changes that state.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Albeno.Brokeri;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Init;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Finansije;
using Albeno.SistemskeOperacije;
using Albeno.Systems;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Systems.Configurations;
using Albeno.Systems.Enums;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Exceptions;
using Albeno.Systems.Kontroleri.Interfejsi;
using Albeno.SistemskeOperacije.Finansije;

namespace Albeno.Kontroleri.Init
{
    public class InitAplikacijeGalromex : IInitAplikacijeGalromex, IKonekcijaKreiranaObserver
    {
        /// <summary>
        /// The constructor is protected, so objects come only through Instance() or a subclass. The
        /// config-file check is taken once here and cached in configFajlPostoji, so a config file
        /// added later is not seen by this object.
        /// </summary>
        protected InitAplikacijeGalromex()
        {
            //ukoliko dodje do izuzetka na konstruktoru on moze da se propagira dalje
            this.nadjiOpsta = new NadjiSO();
            configFajlPostoji = Albeno.Systems.Configurations.AppSettingsHelper.KonfigFajlPostoji();

            // Because registration happens in the constructor, every object built, including one
            // of a subclass, stays registered with BrokerOpsta until OdjaviKorisnika removes it.
            BrokerOpsta.UbaciObservera(this);
        }

        /// <summary>
        /// Creates the shared controller on the first call. Later calls return the same object, or
        /// one that a subclass has stored in the protected instance field.
        /// </summary>
        public static InitAplikacijeGalromex Instance()
        {
            if (instance == null)
                instance = new InitAplikacijeGalromex();
            return instance;
        }

        /// <summary>
        /// Runs the start-up steps in a fixed order and stops at the first step that returns false.
        /// The order matters because the language, company and year checks read the user set by
        /// UcitajAktivnogKorisnika, and that step needs the database user set before it. Steps
        /// report fatal configuration problems by throwing GalromexException rather than returning
        /// false.
        /// </summary>
        public bool UcitajInicijalnePodatkeAplikacije(string korisnickoIme,  string korisnickaSifra,params object[] parametri)

        {
            // Each result is ANDed into rezultat and checked at once. For example, if
            // UcitajAktivnogKorisnika finds no user, then the language, company and year are never
            // checked. An early return leaves jeInicijalizovanaAplikacija at its previous value.
            bool rezultat = true;
            try
            {
                rezultat &= PreInit();

                if (!rezultat) return false;

                // Without a config file this step records KonfigDatotekaNijePostavljena in
                // LastError and returns false, so start-up ends here.
                rezultat &= UcitajAktivnogKorisnikaBaze();

                if (!rezultat) return false;

                // Returns false after logging when no user matches the name and password. Any
                // exception from the lookup comes back as a GalromexException instead.
                rezultat &= UcitajAktivnogKorisnika(korisnickoIme,korisnickaSifra);

                if (!rezultat) return false;

                rezultat &= UcitajAktivanJezika();

                if (!rezultat) return false;

                rezultat &= UcitajAktivnoPreduzece();

                if (!rezultat) return false;

                rezultat &= UcitajAktivnuPoslovnuGodinu();
                if (!rezultat) return false;
                
                rezultat &= UcitajSveLekseme();

                if (!rezultat) return false;

                rezultat &= UcitajOrganizacionuJedinicu();

                if (!rezultat) return false;

                rezultat &= UcitajPodsisteme();
                if (!rezultat) return false;

                rezultat &= PosleInit();

                if (!rezultat) return false;

                rezultat &= UcitajPodrazumevajuciDokument();
                if (!rezultat)
                    return false;

                rezultat &= UcitajForme();

                // This is reached only after every earlier step returned true, so the flag ends up
                // holding UcitajForme's result.
                jeInicijalizovanaAplikacija = rezultat;
            }
            catch (Exception e)
            {
                rezultat = false;
                throw e;
            }

            return rezultat;
        }


        /// <summary>
        /// Like PreInit, PosleInit, UcitajPodsisteme, UcitajSveLekseme and
        /// UcitajPodrazumevajuciDokument, this is a virtual step that subclasses can override.
        /// Those other five simply return true.
        /// </summary>
        protected virtual bool UcitajForme()
        {

            return Albeno.Kontroleri.Administracija.UcitajSveForme();
        }

        protected virtual bool UcitajPodrazumevajuciDokument()
        {
            return true;
        }
        /// <summary>
        /// Starts the session from a DataSet that is already loaded. It sets the database user and
        /// the organizational unit, then lets KorisnikAplikacijeSO fill in the application user
        /// from ds. The bool results of both steps and the returned user are ignored, so a missing
        /// config file does not stop this call.
        /// </summary>
        public void SetInicijalniPodaci(DataSet ds, string korisnickIme, string korisnickaSifra)
        {
            try
            {
                this.UcitajAktivnogKorisnikaBaze();
                this.UcitajOrganizacionuJedinicu();
                KorisnikAplikacijeSO.SetInicijalnePodatke(ds, korisnickIme, korisnickaSifra);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the partner of the user loaded earlier. It throws rather than returning false, so
        /// a missing default year ends start-up with a message for the user.
        /// </summary>
        private bool UcitajAktivnuPoslovnuGodinu()
        {
            if (AktivanKorisnik.PoslovniPartner.PodrazumevajucaGodina == null)
                throw new GalromexException("Nije postavljena podrazumevajuća godina.\nKontaktirajte svog administratora aplikacije");
            return true;

        }

        protected virtual bool UcitajPodsisteme()
        {
            return true;
        }

        /// <summary>
        /// Ucitava aktivnog korisnika baze ukoliko config fajl postoji.
        /// </summary>
        /// <returns> True ukoliko postoji config file </returns>
        protected virtual bool UcitajAktivnogKorisnikaBaze()
        {
            if (configFajlPostoji)
            {
                string korisnickoImeDba = AppSettingsHelper.KorisnickoIme;
                string sifraKorisnickaDba = AppSettingsHelper.SifraAktivnogKorisnikaBaze;

                // An empty user name in the config throws AktivanKorisnikBazeException. The
                // password is not checked.
                if (korisnickoImeDba.Length == 0)
                    throw new AktivanKorisnikBazeException();

                AktivanKorisnikBaze.SetInstance(korisnickoImeDba, sifraKorisnickaDba);
                return true;
            }
            else
            {
                LastError.SetLastError(BrojeviGresaka.KonfigDatotekaNijePostavljena);
            }
            return false;
        }

        /// <summary>
        /// Returns false only when there is no config file. A configured value of -1 skips the
        /// lookup and still returns true.
        /// </summary>
        protected virtual bool UcitajOrganizacionuJedinicu()
        {
            bool retVal = false;

            try
            {
                if (configFajlPostoji)
                {
                    long sifraOrgJed = AppSettingsHelper.IDOrganizacioneJedinice;
                    if (sifraOrgJed != -1)
                    {
                        OrganizacionaJedinica aktivnaOrgJed = nadjiOpsta.NadjiOrgJedinicu(sifraOrgJed);

                        // A configured unit that is missing from the database is logged and
                        // thrown, not returned as false, so start-up stops here.
                        if (aktivnaOrgJed == null)
                        {
                            Albeno.Systems.ErrorHandling.LastError.UbaciNoviLog
                                (BrojeviGresaka.PodrazumevajucaOrgJedNijeUBazi, TipLogEventa.GreskaPriKonfiguracijiJezika);
                            throw new GalromexException("U konfiguracionom fajlu je postavljena podrazumevajuća organizaciona jedinica koja ne postoji u bazi. \nIzbrišite ključ SifraOrganizacioneJedinice za organizacionu jedinicu ili upišite novi broj");
                        }
                        AktivnoPreduzece.SetOrganizacionaJedinica(aktivnaOrgJed);
                        retVal = true;
                    }
                    retVal = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            //Ovde bi trebalo da se ne poziva, ali ne postoji drugi nacin
            //buduci da je objekat ObavestiOrgJedObservere u jednom startu aplikacije se nece ni jedanput pokrenuti
            ObavestiOrgJedObservere();
            return retVal;
        }

        protected virtual bool PosleInit()
        {
            return true;
        }

        protected virtual bool PreInit()
        {
            return true;
        }

        protected virtual bool UcitajAktivnogKorisnika(string korisnickoIme, string korisnickaSifra)
        {
           bool rez = false;

            try
            {
           
                KorisnikAplikacije korisnikAplikacije = nadjiOpsta.NadjiKorisnikaAplikacije(korisnickoIme, korisnickaSifra);
                if (korisnikAplikacije == null)
                {
                    Albeno.Systems.ErrorHandling.LastError.UbaciNoviLog
                        (BrojeviGresaka.NijePostavljenAktivanKorisnikAplikacije, TipLogEventa.GreskaPriLogovanjuKorisnika);
                }
                else
                {
                    AktivanKorisnik.SetPodatke(korisnikAplikacije, korisnickoIme, korisnickaSifra);
                    rez = true;
                }
            }
            catch (Exception ex)
            {
                Albeno.Systems.ErrorHandling.LastError.LogErrorUEventLog("Neuspesno logovanje korisnika " + ex.Message);                
                throw new GalromexException(ex.Message, ex);
            }
            // Observers are notified whether or not login succeeded. Each one gets true only if
            // AktivanKorisnik now holds a user.
            OnAktivanKorisnikLogonChanged();
            return rez;
        }

        private void OnAktivanKorisnikLogonChanged()
        {
            for (int i = 0; i < listaObservera.Count; i++)
            {
                IAktivanKorisnikObserver observer = (IAktivanKorisnikObserver)listaObservera[i];

                observer.OsveziPrikaz(AktivanKorisnik.GetAktivniKorisnik != null);
            }
        }

        /// <summary>
        /// Both checks throw, so this step never returns false. No companies at all and no default
        /// company give different messages.
        /// </summary>
        protected virtual bool UcitajAktivnoPreduzece()
        {
            try
            {
                if (AktivanKorisnik.GetSpisakPreduzeca() == 0)
                {
                    throw new GalromexException
                            ("Aktivan korisnik : " +
                            AktivanKorisnik.GetAktivniKorisnik.KorisnickoIme +
                            " nema definisano preduzeće" +
                            "\nKontaktirajte svog administratora aplikacije");
                }

                if (AktivanKorisnik.GetAktivnoPreduzece() == null)
                {
                    throw new GalromexException
                        ("Aktivan korisnik:" 
                        + AktivanKorisnik.GetAktivniKorisnik.KorisnickoIme 
                        + " nema postavljeno podrazumevajuce preduzece");
                }

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// A missing language throws rather than returning false, so this step too either passes or
        /// stops start-up.
        /// </summary>
        protected virtual bool UcitajAktivanJezika()
        {
            try
            {
                if (AktivanKorisnik.AktivanJezik == null)
                {
                    throw new GalromexException("Korisniku nije dodeljen aktivan jezik" +
                        "\nKontaktirajte svog administratora aplikacije");
                }

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        protected virtual bool UcitajSveLekseme()
        {
            return true;
        }

        /// <summary>
        /// Returns 0 on success; failures come back as exceptions, not as codes.
        /// </summary>
        public int SetAktivnoPreduzece(long preduzeceID)
        {
            try
            {
                AktivanKorisnik.SetAktivnoPreduzece(preduzeceID);
                return 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Passes on whatever code AktivnaGodina.SetAktivnaGodina returns.
        /// </summary>
        public int SetAktivnuPoslovnuGodinu(long poslovnaGodinaID)
        {
            try
            {
                return AktivnaGodina.SetAktivnaGodina(poslovnaGodinaID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Passes on whatever code AktivanKorisnik.SetAktivanPodsistem returns.
        /// </summary>
        public int SetAktivniPodsistem(long podsistemID)
        {
            try
            {
                return AktivanKorisnik.SetAktivanPodsistem(podsistemID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns -1 when the ID is not found and leaves the current unit in place. Otherwise it
        /// sets the unit, notifies unit observers and returns 0.
        /// </summary>
        public int SetAktivnuOrganizacionuJedinicu(long orgJedID)
        {
            try
            {
                OrganizacionaJedinica orgJed = nadjiOpsta.NadjiOrgJedinicu(orgJedID);
                if (orgJed == null)
                    return -1;

                AktivnoPreduzece.SetOrganizacionaJedinica(orgJed);
                ObavestiOrgJedObservere();
                return 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Errors are logged under NijeUcitanJezik and turned into return code 15 instead of being
        /// thrown.
        /// </summary>
        public int SetAktivniJezik(int jezikID)
        {
            try
            {
                Jezik jezik = nadjiOpsta.NadjiJezikPoID(jezikID);
                AktivanKorisnik.SetAktivanJezik(jezik);
                return 0;
            }
            catch (Exception e)
            {
                LastError.UbaciNoviLog(BrojeviGresaka.NijeUcitanJezik, TipLogEventa.GreskaPriLogovanjuKorisnika, e.Message);
                return 15;
            }
        }

        /// <summary>
        /// The new observer and all earlier ones are told the current login state at once, so a
        /// screen registered after login still shows it.
        /// </summary>
        public static void RegistrujObservera(IAktivanKorisnikObserver obs)
        {
            listaObservera.Add(obs);
            ObavestiAktivanKorisnikObserver();
        }

        private static void ObavestiAktivanKorisnikObserver()
        {
            for (int i = 0; i < listaObservera.Count; i++)
            {
                IAktivanKorisnikObserver observer = (IAktivanKorisnikObserver)listaObservera[i];

                observer.OsveziPrikaz(AktivanKorisnik.GetAktivniKorisnik != null);
            }
        }

        /// <summary>
        /// As with user observers, every registered unit observer is notified immediately, the new
        /// one included.
        /// </summary>
        public static void RegistrujOrgObservera(IOrganizacionaJedinicaObserver observer)
        {
            listaOrgJedObservera.Add(observer);
            ObavestiOrgJedObservere();
        }

        public static void OdjaviOrgObservera(IOrganizacionaJedinicaObserver observer)
        {
            listaOrgJedObservera.Remove(observer);
        }

        public static void OdjaviAktivanKorisnikObserver(IAktivanKorisnikObserver observer)
        {
            listaObservera.Remove(observer);
        }

        /// <summary>
        /// Each observer gets true when SifraOrgJedinice is not -1. If reading it throws
        /// OrganizacionaJedinicaNijePostavljenaException, that observer gets false instead. Any
        /// other exception propagates and skips the remaining observers.
        /// </summary>
        private static void ObavestiOrgJedObservere()
        {
            for (int i = 0; i < listaOrgJedObservera.Count; i++)
            {
                IOrganizacionaJedinicaObserver observer = (IOrganizacionaJedinicaObserver)listaOrgJedObservera[i];
                try
                {
                    observer.OsveziPrikazOrgJed(!(AktivnoPreduzece.SifraOrgJedinice == -1));

                }
                catch (OrganizacionaJedinicaNijePostavljenaException)
                {
                    observer.OsveziPrikazOrgJed(false);
                }
            }
        }

        /// <summary>
        /// Only a closed connection has an effect. It marks the application uninitialized, disposes
        /// the active user, clears the unit and notifies both observer lists. An open connection
        /// changes nothing.
        /// </summary>
        public void OnKonekcijaStatusPromenjen(bool jeOtvorena)
        {
            if (!jeOtvorena)
            {
                jeInicijalizovanaAplikacija = jeOtvorena;
                AktivanKorisnik.Dispose();
                AktivnoPreduzece.SetOrganizacionaJedinica(null);
                ObavestiAktivanKorisnikObserver();
                ObavestiOrgJedObservere();
            }
        }

        /// <summary>
        /// Closes the connection while this object is still registered, then removes it from
        /// BrokerOpsta's observers.
        /// </summary>
        public void OdjaviKorisnika()
        {
            BrokerOpsta.ZatvoriKonekciju();
            BrokerOpsta.IzbaciObservera(this);
        }

        #region Podaci o aplikaciji

        private bool configFajlPostoji;
        private NadjiSO nadjiOpsta;
        /// <summary>
        /// Static, so the flag is shared by every instance and subclass; OnKonekcijaStatusPromenjen
        /// resets it to false.
        /// </summary>
        protected static bool jeInicijalizovanaAplikacija = false;
        /// <summary>
        /// These untyped lists hold IAktivanKorisnikObserver and IOrganizacionaJedinicaObserver
        /// entries, cast back on each notification. They are static, so observers outlive any
        /// single controller object.
        /// </summary>
        private static ArrayList listaObservera = new ArrayList();
        private static ArrayList listaOrgJedObservera = new ArrayList();
        protected static InitAplikacijeGalromex instance = null;

        #endregion Podaci o aplikaciji

    }
}
