/*
 * Loads PoreskaStopa records. Each m_PoreskaStopa row supplies the fiscal code. The percentage and
 * start date are then taken from the newest active m_PoreskaStopaDatum entry that is already in
 * force. NadjiPoID returns one record through the base lookup for active records.
 */
using System;
using System.Data;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;

namespace Albeno.Brokeri
{
    public class PoreskaStopaBroker : BrokerApstraktna
    {

        private PoreskaStopaBroker() { }



        private const string FISKALNA_SIFRA = "FiskalnaSifra";
        private const string PORESKA_STOPA = "poreska_stopa";
        private const string PRERACUNATA_STOPA = "preracunata_stopa";
        private const string DATUM_OD = "Datum_Vaznosti_OD";


        private static PoreskaStopaBroker instance = null;

        public static PoreskaStopaBroker Instance()
        {
            if (instance == null)
                instance = new PoreskaStopaBroker();
            return instance;
        }

        protected override string NazivTabele
        {
            get { return "m_PoreskaStopa"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                PoreskaStopa ps = (PoreskaStopa)domObj;
                // FiskalnaSifra has no null check, so a DBNull value throws InvalidCastException.
                ps.FiskalnaSifra = Convert.ToInt16(dr[FISKALNA_SIFRA]);
                UcitajAktuelnuPoreskuStopu(ps);                


            }
            catch (Exception)
            {
                
                throw;
            }
        }

        /// <summary>
        /// Relies on ps.Id already holding the record's key, since this method does not set it.
        /// Dated rows are filtered to active ones starting on or before today and sorted newest
        /// first, and TOP 1 keeps the first. For entries starting a month ago and next month, the
        /// one from a month ago is chosen. With no match, Procenat and DatumOd stay unchanged.
        /// </summary>
        private void UcitajAktuelnuPoreskuStopu(PoreskaStopa ps)
        {
            string upit = String.Format("SELECT TOP 1 * FROM {0} WHERE s_neaktivan=0 AND datum_vaznosti_od <= '{1}' AND fk_poreskaStopa = {2} ORDER BY datum_vaznosti_od desc", 
                "m_PoreskaStopaDatum", DateTime.Now.ToString("yyyy-MM-dd"), ps.Id);
            try
            {
                DataSet ds = this.IzvrsiOpstiUpit(upit);
                if (DataSetImaPodataka(ds))
                {
                    DataTable dt = ds.Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        ps.Procenat = Convert.ToDecimal(dr[PORESKA_STOPA]);
                        ps.DatumOd = Convert.ToDateTime(dr[DATUM_OD]);
                        
                    }

                }
            }
            catch (Exception)
            {
                
                throw;
            }
        }
        

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new PoreskaStopa();
        }

        public Albeno.PoslovneKlase.PoreskaStopa NadjiPoID(long idObjekta)
        {
            try
            {
                return (PoreskaStopa)NadjiPoIDOpstaSveAktivne(idObjekta);
            }
            catch (Exception)
            {
                
                throw;
            }
        }



    }
}
