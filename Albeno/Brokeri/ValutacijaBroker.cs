/*
 * Abstract row mapper shared by Valutacija brokers. It fills a new Valutacija with its start date
 * and, through GrupaValutacijaBroker, its group, while subclasses supply the table.
 */
using System;
using Albeno.DomenskiModel.Interfejsi;
using System.Data;
using Albeno.PoslovneKlase;


namespace Albeno.Brokeri
{
    public abstract class ValutacijaBroker:BrokerApstraktna
    {
        public const string FK_GRUPA_VALUTACIJE = "Fk_GrupaValutacije";
        /// <summary>
        /// Not a constant, so a subclass can point the start date at a different column name.
        /// </summary>
        protected String DATUM_OD = "datum_OD";

        public ValutacijaBroker() : base() { }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                Valutacija vir = (Valutacija)domObj;
                if (!dr.IsNull(DATUM_OD))
                    vir.DatumOd = Convert.ToDateTime(dr[DATUM_OD]);
                // The group id is narrowed to Int32 before the lookup.
                if (!dr.IsNull(FK_GRUPA_VALUTACIJE))
                    vir.GrupaValutacija = (IGrupaValutacija)GrupaValutacijaBroker.Instance().NadjiPoID(Convert.ToInt32(dr[FK_GRUPA_VALUTACIJE]));
            }
            catch (Exception)
            {
                
                throw;
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new Valutacija();
        }
    }
}
