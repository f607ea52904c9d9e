/*
 * Wraps two lazily cached reads through epDataObjects: a text query whose result table is kept,
 * and a stored procedure, named in the constructor, whose DataSet is kept. The constructor used
 * decides which read has the inputs it needs: the two-argument form sets the procedure name and
 * parameter choice, and the string form sets only the query. Each read keeps its first non-null
 * result for the life of the object, so later changes to the data or to Setuj values are not seen.
 */
using System;
using System.Data;
using BazneKlase;

namespace AltaZo.Data.Access
{
    public sealed class DataAccess
    {
        private DataSet xDataAccess_RobnaGrupaTreeView = null;
        private DataTable xDataAccess_DataTable = null;
        private bool BwsSamoUseroveRG = false;
        private string SpZaDrvo = string.Empty;
        private string xSqlUpit = string.Empty;

        public DataAccess(bool _BwsSamoUseroveRG, string _SpZaDrvo)
        {
            BwsSamoUseroveRG = _BwsSamoUseroveRG;
            SpZaDrvo = _SpZaDrvo;
        }

        public DataAccess(string SqlUpit)
        {
            xSqlUpit = SqlUpit;
        }

        /// <summary>
        /// The first read runs the query; later reads return the same cached table.
        /// </summary>
        private DataTable TabelaSqlUpit()
        {
            if (xDataAccess_DataTable == null)
            {
                DataTable dataTable = epDataObjects.VratiTableExecuteText(xSqlUpit);
                xDataAccess_DataTable = dataTable;
            }
            return xDataAccess_DataTable;
        }

        public DataTable TabelaSqlUpita
        {
            get { return TabelaSqlUpit(); }
        }

        public DataSet Podaci
        {
            get { return DataAccess_RobnaGrupaTreeView(); }
        }

        private DataSet DataAccess_RobnaGrupaTreeView()
        {
            // The Setuj values are read only on this first call, and the cached DataSet keeps
            // whatever they were then.
            if (xDataAccess_RobnaGrupaTreeView == null)
            {
                object[,] xParam;
                DataSet dataSet;
                // The nine-entry parameter list adds @SviPodredjeni as DBNull and @kor_id from
                // Setuj.pSifraUsera; the other six names and values match the seven-entry list.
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
                // Each parameter is one row of the array, with its name in column 0 and its value
                // in column 1.
                dataSet = epDataObjects.KreirajDatasetPodaci(SpZaDrvo, xParam);
                xDataAccess_RobnaGrupaTreeView = dataSet;
            }
            return xDataAccess_RobnaGrupaTreeView;
        }
    }
}
