/*
 * Looks up a message text in GALROMEX_SYS for the active company by message ID and language ID;
 * the one-argument form uses the active language. Only the first row of the first table is read.
 */
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;
using System.Data;

namespace Albeno.SistemskeOperacije
{
    public class PorukaSO : Albeno.Brokeri.BrokerSO
    {
        private PorukaSO() { }

        public static Poruka NadjiTekstPoruke(long porukaID, long jezikID)
        {
            DataSet _ds;
            const string database = "GALROMEX_SYS";
            const string storedProc = "sp_VratiPoruka";
            object[] parameters = { Albeno.Init.AktivnoPreduzece.Sifra, jezikID, porukaID };
            try
            {
                _ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery(database, storedProc, parameters);
                if (_ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
                {
                    return Poruka.UcitajPodatak(_ds.Tables[0].Rows[0]);
                }
                else
                {
                    // Callers always get an object back; an empty Naziv marks a message that was
                    // not found.
                    return new Poruka() { Naziv = new Albeno.Systems.Naziv(string.Empty) };
                }
            }
            catch
            {

                throw;
            }
        }


        public static Poruka NadjiTekstPoruke(long porukaID)
        {
            try
            {
                return NadjiTekstPoruke(porukaID, Albeno.Init.AktivanJezik.ID);
            }
            catch
            {

                throw;
            }
        }
    }
}
