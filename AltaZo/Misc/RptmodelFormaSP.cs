/*
 * Lists the print models set up for a form and loads Crystal Reports documents, either through
 * ExternalReportsHelper or from a report class compiled into a DLL beside the executable.
 * RptmodelFormaFactory.Create fills a static list that the factory's GetList property exposes.
 * Each call therefore replaces the list seen through every factory instance. Every loader returns
 * null on failure instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AltaZo.Data;
using Albeno.Init;
using System.Windows.Forms;
using BibliotekaKlasa;
using BazneKlase;
using StampeDokumenata;

namespace AltaZo.Misc
{
    public class RptModelForma
    {
        public int Pk_Id { set; get; }
        public string NazivLista { set; get; }
        public string NazivRpt { set; get; }
    }
    
    public class RptmodelFormaList : IRptmodelForma
    {
        private List<RptModelForma> getlist;
        /// <summary>
        /// Keeps the given list reference as is; GetList returns that same reference.
        /// </summary>
        public RptmodelFormaList(List<RptModelForma> getlist) { this.getlist = getlist; }
        public List<RptModelForma> GetList { get { return getlist; } }
    }

    public class RptmodelFormaFactory : IRptmodelForma
    {
        /// <summary>
        /// Static and shared by all callers. It stays null until a Create call succeeds, and it
        /// keeps its previous value if a later Create throws before assigning it.
        /// </summary>
        private static List<RptModelForma> getList = null;
        private static readonly string nazivSP = "sp_VratiModeliStampeForma";
        private static readonly string rptFilePath = Application.StartupPath.ToString() + "\\ExternalReports\\";

        public static RptmodelFormaList Create(string form) 
        {
            return RptmodelFormaFactory.Create(form, RptmodelFormaSort.KolonaId, RptmodelFormaOrder.Rastuce);
        }
	
        public static RptmodelFormaList Create(string form, RptmodelFormaSort sort, RptmodelFormaOrder order)
        {
            try
            {
                // Five name/value rows: the active company code, the active language ID, the form
                // name, and the sort and order enums as ints.
                object[,] parametri = new object[5, 2];
                parametri[0, 0] = "@sifra_preduzeca";
                parametri[0, 1] = AktivnoPreduzece.Sifra;
                parametri[1, 0] = "@jezik_id";
                parametri[1, 1] = AktivanJezik.ID;
                parametri[2, 0] = "@NazivForme";
                parametri[2, 1] = form;
                parametri[3, 0] = "@sort";
                parametri[3, 1] = (int)sort;
                parametri[4, 0] = "@order";
                parametri[4, 1] = (int)order;
                DataTable dt = epDataObjects.KreirajDatasetPodaci(nazivSP, parametri).Tables[0];
                // Field<int> throws on a DBNull Pk_Id, and the catch then makes Create return
                // null.
                getList = dt.AsEnumerable().Select(m => new RptModelForma()
                {
                    Pk_Id = m.Field<int>("Pk_Id"),
                    NazivLista = m.Field<string>("NazivLista"),
                    NazivRpt = m.Field<string>("NazivRpt"),
                }).ToList();
                return new RptmodelFormaList(getList);
            }
            catch { return null; }
        }

        public static CrystalDecisions.CrystalReports.Engine.ReportDocument FromExternalReports(string naziv)
        {
            try
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Both ".rpt" and ".Rpt" are stripped, so "X.Rpt" becomes "X", while other casings
                // such as ".RPT" remain. The second argument is true unless configuration item
                // 7508 equals 1.
                report = ExternalReportsHelper.KreirajReportRobniDokument(naziv.Replace(".rpt", "").Replace(".Rpt", ""), BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakInt(7508) != 1, ErrorHandling.MessageBoxShow);
                return report;
            }
            catch { return null; }
        }

        public static CrystalDecisions.CrystalReports.Engine.ReportDocument FromAssembly(string nazivRpt, string nazivDll)
        {
            try
            {
                // For nazivDll "A" and nazivRpt "B", this resolves the type "A.RptForme.Reports.B"
                // from "A.dll" in the startup folder. CreateInstance returns null when no such
                // type exists.
                string imeReport = string.Format("{0}.RptForme.Reports.{1}", nazivDll, nazivRpt);
                System.Reflection.Assembly dllReport = System.Reflection.Assembly.LoadFrom(string.Format(Application.StartupPath.ToString() + "\\{0}.dll", nazivDll));
                CrystalDecisions.CrystalReports.Engine.ReportDocument report = (CrystalDecisions.CrystalReports.Engine.ReportDocument)dllReport.CreateInstance(imeReport);

                return report;
            }
            catch { return null; }
        }

        public static CrystalDecisions.CrystalReports.Engine.ReportDocument Combine(string nazivRpt, string nazivDll)
        {
            // Appends ".Rpt", which FromExternalReports strips again. The DLL is tried only when
            // that path returns null.
            CrystalDecisions.CrystalReports.Engine.ReportDocument report = RptmodelFormaFactory.FromExternalReports(nazivRpt + ".Rpt");
            if (report == null)
                report = RptmodelFormaFactory.FromAssembly(nazivRpt, nazivDll);

            return report;
        }

        public List<RptModelForma> GetList
        {
            get 
            {
                return getList;
            }
        }
    }
}
