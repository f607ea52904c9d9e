/*
 * Loads form definitions from the Forma table of the database named by NazivBaze into
 * FormaGalromex objects, one per row. A single broker instance is created on first request and
 * reused. Its table and database overrides point base operations at that table. UcitajSvePodatke
 * reads every row, builds each object through CreateDomainObject and the row mapper, and collects
 * the results.
 */
using System;
using Albeno.PoslovneKlase;
using System.Data;
using Albeno.PoslovneKlase.Collections;
using Albeno.DomenskiModel;
using Albeno.Systems.Brokeri.Interfejsi;
using System.Data.SqlClient;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovnaLogika.PomocnePoslovneKlase;
using System.Diagnostics;

namespace Albeno.Brokeri
{
    /// <summary>
    /// Maps rows of the Forma table in the Galromex_sys database to FormaGalromex objects.
    /// </summary>
    public class FormaGalromexBroker : BrokerApstraktna
    {
        private FormaGalromexBroker(){}

        /// <summary>
        /// Holds the shared instance: it is set on the first GetInstance call and kept afterwards.
        /// </summary>
        private static FormaGalromexBroker _instance = null;

        /// <summary>
        /// Creates the broker lazily; every later call returns the same object.
        /// </summary>
        public static FormaGalromexBroker GetInstance()
        {
            if (_instance == null)
                _instance = new FormaGalromexBroker();
            return _instance;
        }

        protected override string NazivTabele
        {
            get { return "Forma"; }
        }

        /// <summary>
        /// Copies each non-null column onto the FormaGalromex. A DBNull column leaves the property as
        /// CreateDomainObject set it. domObj must be a FormaGalromex or the cast throws
        /// InvalidCastException. A column absent from the result set makes IsNull throw
        /// ArgumentException.
        /// </summary>
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref Albeno.DomenskiModel.Interfejsi.IDomenskiObjekat domObj)
        {
            try
            {
                FormaGalromex f = (FormaGalromex)domObj;
                if (!dr.IsNull("forma_id"))
                    f.Id = Convert.ToInt32(dr["forma_id"]);
                if (!dr.IsNull("FormaHelpTopic"))
                    f.HelpTopicForme = dr["FormaHelpTopic"].ToString();
                if (!dr.IsNull("FormaNamespace"))
                    f.NamespaceForme = dr["FormaNamespace"].ToString();
                if (!dr.IsNull("forma_naziv"))
                    f.Naziv = dr["forma_naziv"].ToString();
                if (!dr.IsNull("sp_insert"))
                    f.NazivInsertSP = dr["sp_insert"].ToString();
                if (!dr.IsNull("sp_delete"))
                    f.NazivDeleteSP = dr["sp_delete"].ToString();
                if (!dr.IsNull("sp_global"))
                    f.NazivGlobalSP = dr["sp_global"].ToString();
                if (!dr.IsNull("sp_report"))
                    f.NazivReportSP = dr["sp_report"].ToString();
                if (!dr.IsNull("nazivglavnetabele"))
                    f.NazivGlavneTabele = dr["nazivglavnetabele"].ToString();
                if (!dr.IsNull("sp_update"))
                    f.NazivUpdateSP = dr["sp_update"].ToString();
                if (!dr.IsNull("imebaze"))
                    f.NazivBaze = dr["imebaze"].ToString();
                // The access level is narrowed to Int16, so a value outside -32768 to 32767 throws
                // OverflowException.
                if (!dr.IsNull("nivoPristupaZaIzmenu"))
                    f.NivoPristupa = Convert.ToInt16(dr["nivoPristupaZaIzmenu"]);
                // The check names sp_Select while the read uses sp_select. DataRow column lookup
                // falls back to a case-insensitive match, so both reach the same column unless two
                // columns differ only by case.
                if (!dr.IsNull("sp_Select"))
                    f.NazivSelectSP = dr["sp_select"].ToString();
                if (!dr.IsNull("rptmodel"))
                    f.RptModel = Convert.ToInt32(dr["rptmodel"]);              
            }
            catch (Exception)
            {
                
                throw;
            }
        }

        /// <summary>
        /// Gives each row a new FormaGalromex with default values, which the mapper then overwrites
        /// column by column.
        /// </summary>
        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new FormaGalromex();
        }

        

        /// <summary>
        /// Reads every Forma row with no filter. Any exception is written to debug output and
        /// rethrown to the caller.
        /// </summary>
        public object UcitajSvePodatke(IBroker br, params object[] prms)
        {
            // The query names the database in full, so the result does not depend on the
            // connection's default database.
            string upit = "SELECT * FROM [Galromex_sys].[dbo].[Forma]";
            FormaGalromexCollection forme = new FormaGalromexCollection();
            try
            {
                DataSet ds = this.IzvrsiOpstiUpit(upit);
                // With no table or no rows, the empty collection is returned rather than null.
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {                        
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            IDomenskiObjekat obj = CreateDomainObject();
                            UcitajVrstuUObjekatKonkretna(dr, ref obj);
                            // CreateDomainObject returns a FormaGalromex, so the as cast succeeds
                            // and every row is added.
                            FormaGalromex f = (obj as FormaGalromex);
                            if (f != null)
                                forme.Add(f);
                        }
                        
                    }
                }            
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                throw;
            }
            return forme;
        }

        /// <summary>
        /// Sends operations that use NazivBaze to the database that holds Forma.
        /// </summary>
        protected override string NazivBaze
        {
            get
            {
                return "Galromex_Sys";
            }
        }
    }
}
