/*
 * Looks up workers (Radnik) by code or by id through stored procedures, passing the active
 * language and the active company as extra arguments. Both lookups share UcitajPodatkeRadnika,
 * which builds a Radnik from the first row of the first table. The UcitajVrstuUObjekatKonkretna
 * override here maps no column of its own.
 */
using System;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.Systems.Brokeri.Interfejsi;
using System.Data;
using Albeno.Systems;
using Albeno.Init;

namespace Albeno.Brokeri
{
    /// <summary>
    /// Summary description for RadnikBroker.
    /// </summary>
    public class RadnikBroker : OsobaBroker
    {
        private RadnikBroker()
        { }

        private static RadnikBroker instance = null;

        public static RadnikBroker Instance()
        {
            if (instance == null)
                instance = new RadnikBroker();
            return instance;
        }
        protected override string NazivTabele
        {
            get { return "m_Radnik"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {

        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new Radnik();
        }

        /// <summary>
        /// The worker code is taken from prms[0] and converted to Int64. An empty prms array, or a
        /// value that cannot be converted, throws.
        /// </summary>
        public object NadjiRadnikaPoSifri(IBroker br, params object[] prms)
        {
            try
            {
                Int64 radnikSifra = Convert.ToInt64(prms[0]);
                // Arguments go in this order: language id, worker code, company code. The by-id
                // lookup below uses the same order, with the id in the middle.
                DataSet ds = this.IzvrsiStoredProceduru("GALROMEX", "sp_GetRadnikBySifra", 
                    AktivanJezik.ID,
                    radnikSifra, AktivnoPreduzece.Sifra) as DataSet;
                return UcitajPodatkeRadnika(ds);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public object NadjiPoID(IBroker br, params object[] prms)
        {
            try
            {
                Int64 radnikID = Convert.ToInt64(prms[0]);
                DataSet ds = this.IzvrsiStoredProceduru("GALROMEX", "sp_GetRadnikByRadnikID", 
                    AktivanJezik.ID, radnikID, 
                    AktivnoPreduzece.Sifra) as DataSet;
                return UcitajPodatkeRadnika(ds);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null when the DataSet has no tables and also when the first table is empty.
        /// Otherwise only the first row is used.
        /// </summary>
        private Radnik UcitajPodatkeRadnika(DataSet ds)
        {
            try
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count == 0)
                        return null;
                    DataRow drRadnik = BrokerOpsta.GetPrvuVrstu(ds.Tables[0]);
                    Radnik radnik = new Radnik();
                    // Radnik.UcitajPodatke fills the object directly from the row, without going
                    // through this broker's row mapping.
                    radnik.UcitajPodatke(drRadnik);
                    return radnik;
                }
                else
                    return null;
            }
            catch
            {
                throw;
            }
        }

    }
}
