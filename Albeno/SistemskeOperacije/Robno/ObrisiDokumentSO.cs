/*
 * Deletes a document by calling a stored procedure in the GALROMEX database with the company code,
 * user ID and document ID. Every overload ends in the three-argument one. On success, LastError
 * records the success code and that value is returned; any failure propagates as an exception.
 */
using Albeno.Brokeri;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Systems.ErrorHandling;
using System.Data.SqlClient;



namespace Albeno.SistemskeOperacije.Robno
{
    public class ObrisiDokumentSO:BrokerSO
    {
        private ObrisiDokumentSO() { }


        /// <summary>
        /// Company and user default to the active session.
        /// </summary>
        public static int Execute(long dokumentID)
        {
            try
            {
                return ObrisiDokumentSO.Execute(dokumentID, Albeno.Init.AktivnoPreduzece.Sifra, Albeno.Init.AktivanKorisnik.ID);
            }
            catch
            {
                throw;
            }
        }

        public static int Execute(long dokumentID, long sifraPreduzeca)
        {
            try
            {
                return ObrisiDokumentSO.Execute(dokumentID, sifraPreduzeca, Albeno.Init.AktivanKorisnik.ID);
            }
            catch
            {
                throw;
            }
        }


        public static int Execute(long dokumentID, long sifraPreduzeca, long korisnikID)
        {
            int odgovor;
            try
            {

                const string database = "GALROMEX";
                const string storedProc = "sp_DeleteRt_Dokument_2";
                // The values are passed by position: company, then user, then document.
                object[] parameters = { sifraPreduzeca, korisnikID, dokumentID};

                // The returned DataSet is discarded; getting through without an exception is what
                // counts as success.
                BrokerPomocnaSO.IzvrsiStoredProceduruEx(database, storedProc, parameters);

                odgovor = LastError.SetLastError(BrojeviGresaka.iProcess_Is_Sucessfully );
            }
            catch
            {
                throw;
            }

            return odgovor;
        }

    }
}
