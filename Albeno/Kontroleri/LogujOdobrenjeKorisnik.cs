using System;
using Albeno.Systems.Utility;
using System.Windows.Forms;
using Albeno.SistemskeOperacije.Administracija;


namespace Albeno.Kontroleri
{
    /// <summary>
    /// Ova klasa se koristi za logovanje odobrenja za koriscenje zasticenog prava od strane Supervizora ili Administratora.
    /// </summary>
    public sealed  class LogujOdobrenjeKorisnik
    {
        private LogujOdobrenjeKorisnik()
        {
        }

        /// <summary>
        /// Metoda Izvrsi() unosi podatke u bazu o korisniku koji je autorizovao upotrebu zasticenog prava,
        /// korisniku koji je koristio zasticeno pravo, pravu koje je koriseno i racunaru na kojoj se upotreba zasticenog prava odvijala.
        /// </summary>
        /// <param name="idKorisnikAutorizovao">ID Korisnika koji je autorizovao upotrebu zasticenog prava</param>
        /// <param name="pravoID">ID zasticenog prava koji je koriscen</param>
        /// <param name="korisnikAplikacijeID">ID Korisnika aplikacije koji je koristio upotrebio zasticeno pravo</param>
        /// <returns>int - Odgovor da li je akcija uspesno izvrsena</returns>
        public static int Izvrsi(long idKorisnikAutorizovao, long pravoID, long korisnikAplikacijeID)
        {
            try
            {
                return LogujOdobrenjeKorisnikaSO.Izvrsi(idKorisnikAutorizovao, pravoID, korisnikAplikacijeID);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Metoda Izvrsi() unosi podatke u bazu o korisniku koji je autorizovao upotrebu zasticenog prava,
        /// korisniku koji je koristio zasticeno pravo, pravu koje je koriseno i racunaru na kojoj se upotreba zasticenog prava odvijala.
        /// </summary>
        /// <param name="idKorisnikAutorizovao">ID Korisnika koji je autorizovao upotrebu zasticenog prava</param>
        /// <param name="pravoID">ID zasticenog prava koji je koriscen</param>
        /// <param name="korisnikAplikacijeID">ID Korisnika aplikacije koji je koristio upotrebio zasticeno pravo</param>
        ///<param name="nazivRacunara">Naziv racunara na kojem se zasticeno pravo upotrebljava</param>
        /// <returns>int - Odgovor da li je akcija uspesno izvrsena</returns>
        public static int Izvrsi(long idKorisnikAutorizovao, long pravoID, long korisnikAplikacijeID, String nazivRacunara)
        {
            try
            {
                return LogujOdobrenjeKorisnikaSO.Izvrsi(idKorisnikAutorizovao, pravoID, korisnikAplikacijeID, nazivRacunara);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Metoda Izvrsi unosi podatke u bazu o korisniku koji je autorizovao upotrebu zasticenog prava,
        /// korisniku koji je koristio zasticeno pravo, pravu koje je koriseno i racunaru na kojoj se upotreba zasticenog prava odvijala.
        /// </summary>
        /// <param name="idKorisnikAutorizovao">ID Korisnika koji je autorizovao upotrebu zasticenog prava</param>
        /// <param name="pravoID">ID zasticenog prava koji je koriscen</param>
        /// <returns>int - Odgovor da li je akcija uspesno izvrsena</returns>
        public static int Izvrsi(long idKorisnikAutorizovao, long pravoID)
        {
            try
            {
                return LogujOdobrenjeKorisnikaSO.Izvrsi(idKorisnikAutorizovao, pravoID, global::Albeno.Init.AktivanKorisnik.ID, SystemInformation.ComputerName);
            }
            catch
            {
                throw;
            }
        }
    }
}
