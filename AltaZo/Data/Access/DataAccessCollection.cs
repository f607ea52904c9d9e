/*
 * Keeps one DataSet of tables, each named by the decimal text of the KojaStaticnaStavka value that
 * was current when it was loaded, and returns the table for the current value through Podaci.
 * Callers set KojaStaticnaStavka first, then read Podaci. A value not yet recorded in
 * xKolekcijaFkSt triggers MetodZaPodatke, which records the key, runs either the text query or the
 * stored procedure, and adds a copy of the first result table under that name.
 */
using System;
using System.Data;
using BazneKlase;

namespace AltaZo.Data.Access
{
    public sealed class DataAccessCollection
    {
        /// <summary>
        /// Keys already loaded, filled from index 0 in load order; slots not yet used hold 0.
        /// </summary>
        private int[] xKolekcijaFkSt;

        private DataSet xDataAccessCollection = new DataSet();
        private bool BwsSamoUseroveRG = false;
        private string SpZaDrvo = string.Empty;
        private string xSqlUpit = string.Empty;
        /// <summary>
        /// Index of the last filled slot in xKolekcijaFkSt; -1 means none yet, so the first load
        /// writes slot 0.
        /// </summary>
        private int KojiPoRedu = -1;
        /// <summary>
        /// Database passed to KreirajDatasetPodaci_Konekcija unless the four-argument constructor
        /// replaces it.
        /// </summary>
        private string xBaza = "Galromex";
        private int xKojaStaticnaStavka = 0;

        public DataAccessCollection(bool _BwsSamoUseroveRG, string _SpZaDrvo, int _KolikoFkSt)
        {
            BwsSamoUseroveRG = _BwsSamoUseroveRG;
            SpZaDrvo = _SpZaDrvo;
            xKolekcijaFkSt = new int[_KolikoFkSt];
        }

        public DataAccessCollection(bool _BwsSamoUseroveRG, string _SpZaDrvo, int _KolikoFkSt, string _Baza)
        {
            BwsSamoUseroveRG = _BwsSamoUseroveRG;
            SpZaDrvo = _SpZaDrvo;
            xKolekcijaFkSt = new int[_KolikoFkSt];
            xBaza = _Baza;
        }

        public DataAccessCollection(string SqlUpit, int _KolikoFkSt)
        {
            xSqlUpit = SqlUpit;
            xKolekcijaFkSt = new int[_KolikoFkSt];
        }

        public int KojaStaticnaStavka
        {
            get { return xKojaStaticnaStavka; }
            set { xKojaStaticnaStavka = value; }
        }

        public DataTable Podaci
        {
            get { return DataAccess_RobnaGrupaTreeView_Tabela(); }
        }

        private DataTable DataAccess_RobnaGrupaTreeView_Tabela()
        {
            // An empty DataSet means nothing has been loaded yet, so the scan of recorded keys is
            // skipped.
            if (xDataAccessCollection.Tables.Count == 0)
            {
                MetodZaPodatke();
            }
            else
            {
                bool xDaLiJeVratiRanije = false;
                // Linear search over every slot of the key array; a match is taken to mean the
                // table for this key is already in the DataSet.
                foreach (int item in xKolekcijaFkSt)
                {
                    if (item == KojaStaticnaStavka)
                    {
                        xDaLiJeVratiRanije = true;
                        break;
                    }
                }

                if (!xDaLiJeVratiRanije)
                    MetodZaPodatke();
            }
            // Looks the table up by name; for example, KojaStaticnaStavka 5 reads the table named
            // "5".
            return xDataAccessCollection.Tables[KojaStaticnaStavka.ToString()];
        }

        private void MetodZaPodatke()
        {
            object[,] xParam;
            DataSet datasetRobnaGrupaTreeview;
            DataTable tabelaRobnaGrupaTreeView;

            if (BwsSamoUseroveRG)
            {

                xParam = new object[9, 2] {
					{"@sifra_preduzeca",Setuj.pAktivnoPreduzece},
					{"@jezik_id",Setuj.pGlavniJezik},
					{"@id",0},
					{"@naziv",string.Empty},
					{"@smer","D"},
					{"@broj",0},
					{"@Fk_St_22",Setuj.pPomocnaPromenljiva},
					{"@SviPodredjeni",Convert.DBNull},
					{"@kor_id",Setuj.pSifraUsera}
				};
            }
            else
            {
                xParam = new object[7, 2] {
					{"@sifra_preduzeca",Setuj.pAktivnoPreduzece},
					{"@jezik_id",Setuj.pGlavniJezik},
					{"@id",0},
					{"@naziv",string.Empty},
					{"@smer","D"},
					{"@broj",0},
					{"@Fk_St_22",Setuj.pPomocnaPromenljiva}
				};
            }

            // The key is recorded before the query runs, so if the load throws, the key stays
            // recorded with no table under its name.
            KojiPoRedu++;
            xKolekcijaFkSt[KojiPoRedu] = KojaStaticnaStavka;
            // A collection made with a query reads its rows with that query.
            if (xSqlUpit != string.Empty)
            {
                datasetRobnaGrupaTreeview = new DataSet();
                datasetRobnaGrupaTreeview.Tables.Add(epDataObjects.VratiTableExecuteText_Kolone(xSqlUpit));
            }
            else
                datasetRobnaGrupaTreeview = epDataObjects.KreirajDatasetPodaci_Konekcija(SpZaDrvo, xParam, xBaza);
            // Renaming before copying gives the copy the key as its name, and copying detaches it
            // from its source DataSet, because a DataTable can belong to only one DataSet.
            datasetRobnaGrupaTreeview.Tables[0].TableName = KojaStaticnaStavka.ToString();
            tabelaRobnaGrupaTreeView = datasetRobnaGrupaTreeview.Tables[0].Copy();
            xDataAccessCollection.Tables.Add(tabelaRobnaGrupaTreeView);
        }
    }
}
