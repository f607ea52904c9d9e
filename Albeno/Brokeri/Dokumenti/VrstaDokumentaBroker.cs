/*
 * Loads document types (VrstaDokumenta) from the s_VrstaDokument table through the shared broker
 * base. All callers share one lazily created instance. Lookups by alphanumeric code and by id run
 * a stored procedure and pass the DataSet to UcitajPodatke. UcitajPodatke builds the object from
 * the first row of the first table, or logs a warning and returns null. Lookup by document id runs
 * a generated query instead, fills the object through this broker's own row mapping, and then
 * copies the id column.
 */
using System;
using System.Data;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.Systems;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.Systems.ErrorHandling;
using Albeno.Brokeri;
using Albeno.Brokeri.Helper;
using Albeno.DomenskiModel.Systems;

namespace Albeno.Brokeri.Dokumenti
{
    /// <summary>
    /// Summary description for VrstaDokumenta.
    /// </summary>
    public class VrstaDokumentaBroker : BrokerApstraktna
    {
        /// <summary>
        /// The private constructor makes callers go through Instance, so every caller shares the
        /// same broker.
        /// </summary>
        private VrstaDokumentaBroker()
        {}

        private static VrstaDokumentaBroker instance = null;

        public static VrstaDokumentaBroker Instance()
        {
            // The instance is created on the first call and reused after that; nothing here resets
            // it.
            if (instance == null)
                instance = new VrstaDokumentaBroker();
            return instance;
        }

        protected override string NazivTabele
        {
            get { return "s_VrstaDokument"; }
        }

        /// <summary>
        /// Only the sifra_alfa column is mapped here. A DopunskaSifra is always attached, and its
        /// SifraAlfa stays unset when the column is null.
        /// </summary>
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            VrstaDokumenta vrstaDokumenta = (VrstaDokumenta)domObj;
            DopunskaSifra ds = new DopunskaSifra();
            if (!dr.IsNull("sifra_alfa"))
                ds.SifraAlfa = dr["sifra_alfa"].ToString();
            vrstaDokumenta.DopunskaSifra = ds;
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new VrstaDokumenta();
        }

        public VrstaDokumenta NadjiPodatakPoAlfaSifri(string alfaSifra, long sifraPreduzeca)
        {

            // Arguments go in this order: the company code, then the alphanumeric code.
            DataSet dsKonfiguracija = this.IzvrsiStoredProceduru("GALROMEX", "sp_GetKonfiguracijuVrsteDokumentaPoAlfaSifri",
                                sifraPreduzeca,
                                alfaSifra) as DataSet;
            return UcitajPodatke(dsKonfiguracija, alfaSifra);
        }

        /// <summary>
        /// kriterijumPretrage is used only in the warning text, so it can be a string code or a
        /// numeric id.
        /// </summary>
        private VrstaDokumenta UcitajPodatke(DataSet ds, Object kriterijumPretrage)
        {
            try
            {
                DataRow drVrstaDokumenatKonfiguracije = BrokerOpsta.GetPrvuVrstu(ds.Tables[0]);
                // A missing row is logged as a warning rather than thrown, and the caller gets
                // null.
                if (drVrstaDokumenatKonfiguracije == null)
                {
                    LastError.LogWarningUEventLog(
                        "Podatak nije pronađen.\nTraženi podatak je :" + kriterijumPretrage);
                    return null;
                }
                VrstaDokumenta vrstaDokumenta = new VrstaDokumenta();
                vrstaDokumenta.UcitajPodatke(drVrstaDokumenatKonfiguracije);
                return vrstaDokumenta;
            }
            catch
            {
                // The bare throw rethrows the exception unchanged and keeps its original stack
                // trace.
                throw;
            }
        }

        public IVrstaDokumenta NadjiPoDokumentID(long dokumentID)
        {
            try
            {
                string upit = QueryHelper.KreirajGetVrstaDokumentaPoDokumentID(dokumentID);
                DataRow drVrstaDokumenta = BrokerOpsta.GetPrvuVrstu(this.IzvrsiOpstiUpit(upit).Tables[0]);
                // If the query returns no row, drVrstaDokumenta is null and null is returned.
                if (drVrstaDokumenta == null)
                    return null;
                // The object comes from CreateDomainObject and is filled by
                // UcitajVrstuUObjekatKonkretna. Only sifra_alfa and the id are set here, unlike
                // the procedure-based lookups, which call VrstaDokumenta.UcitajPodatke.
                IDomenskiObjekat vd = this.CreateDomainObject();
                this.UcitajVrstuUObjekatKonkretna(drVrstaDokumenta, ref vd);
                // The id is assigned through the IVrednosniObjekat cast. A null idvrstedokumenta
                // leaves Id at whatever the new object holds.
                if (!drVrstaDokumenta.IsNull("idvrstedokumenta"))
                    ((IVrednosniObjekat)vd).Id = Convert.ToInt64(drVrstaDokumenta["idvrstedokumenta"]);
                return vd as IVrstaDokumenta;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IVrstaDokumenta NadjiPodatakPoID(long vrstaDokumentaID)
        {
            try
            {

                DataSet ds = this.IzvrsiStoredProceduru("GALROMEX", "sp_GetKonfiguracijuVrsteDokumentaPoID",
                                    vrstaDokumentaID) as DataSet;
                // The numeric id also serves as the search criterion shown in the not-found
                // warning.
                return UcitajPodatke(ds, vrstaDokumentaID);
            }
            catch
            {
                throw;
            }
        }
    }
}
