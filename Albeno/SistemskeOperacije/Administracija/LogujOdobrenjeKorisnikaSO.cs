using Albeno.Brokeri;
using Albeno.DomenskiModel.IO;
using Albeno.Init;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.ErrorHandling.Poruke;
using System;
using System.Windows.Forms;

namespace Albeno.SistemskeOperacije.Administracija
{
    public class LogujOdobrenjeKorisnikaSO : BrokerSO
    {
        private LogujOdobrenjeKorisnikaSO()
        {
        }

        /// <summary>
        /// Vrsi odobrenje pojedinog prava, na zahtev drugog korisnika.
        /// Upisuje u log sve detalje.
        /// </summary>
        public static int Izvrsi(long idKorisnikAutorizovao, long pravoID, long korisnikAplikacijeID, string nazivRacunara)
        {
            try
            {
                new LogujOdobrenjeKorisnikaSO();
                // The approval row goes to the log database named here, not the main one.
                string dbEuroLog = "GALROMEX";
                string nazivProcedure = "sp_InsertKorisnikOdoboravanje";
                // Argument order must match the stored procedure's parameters: approver, right,
                // computer, then the user who asked.
                int uspesno = Convert.ToInt32(BrokerPomocnaSO.UpisiPodatakUBazu(dbEuroLog, nazivProcedure, idKorisnikAutorizovao, pravoID, nazivRacunara, korisnikAplikacijeID));
                // Zero or a negative count from the insert is reported as a failed operation, not
                // thrown.
                if (uspesno > 0)
                {
                    return LastError.SetLastError(BrojeviGresaka.UspesnoIzvrsenaOperacija);
                }
                else 
                {
                    return LastError.SetLastError(BrojeviGresaka.NeuspesnoIzvrsenaOperacija);
                }                
            }
            catch  { throw; }
        }


        /// <summary>
        /// Vrsi odobrenje pojedinog prava, na zahtev drugog korisnika.
        /// Upisuje u log sve detalje.
        /// </summary>
        public static int Izvrsi(long idKorisnikAutorizovao, long pravoID, long korisnikAplikacijeID)
        {
            try
            {                
                // Logs the name of the machine running this code.
                return Izvrsi(idKorisnikAutorizovao, pravoID, korisnikAplikacijeID, SystemInformation.ComputerName);
            }
            catch { throw; }
        }


        /// <summary>
        /// Vrsi odobrenje pojedinog prava, na zahtev drugog korisnika.
        /// Upisuje u log sve detalje.
        /// </summary>
        public static int Izvrsi(long idKorisnikAutorizovao, long pravoID)
        {
            try
            {
                // The requesting user defaults to the currently signed-in user.
                return Izvrsi(idKorisnikAutorizovao, pravoID, AktivanKorisnik.ID, SystemInformation.ComputerName);
            }
            catch { throw; }
        }
    }
}
