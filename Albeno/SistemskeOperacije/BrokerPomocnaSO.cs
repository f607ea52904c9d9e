/*
 * Helper broker operations that run stored procedures, single-value procedures, SQL functions and
 * raw query text against a named database through BrokerOpsta. Many of them go through the
 * OpsteIzvrsenjeSO or OpsteIzvrsenjeNadjiSO wrappers inherited from BrokerSO. The procedure
 * helpers put the database name and the procedure name ahead of the caller's values in one object
 * array, and that array is handed to the broker delegate. Each call creates a new BrokerPomocnaSO
 * and BrokerOpsta, so calls here share no state. GetLokacijeStampe uses the query path to turn a
 * result of one or two tables into print locations, each holding its printers.
 */
using System;
using Albeno.Brokeri;
using Albeno.Systems.Brokeri.Interfejsi;
using System.Data;
using Albeno.PoslovneKlase;
using Albeno.Systems.Enums;

namespace Albeno.SistemskeOperacije
{
    public class BrokerPomocnaSO:BrokerSO
    {
        public BrokerPomocnaSO()
        {
        }


        /// <summary>
        /// Instance form that forwards to the static IzvrsiStoredProceduruEx; this instance is not
        /// used for the call.
        /// </summary>
        public DataSet IzvrsiStoredProceduru(string nazivBazePodataka, string nazivStoredProcedure,params object[] vrednostiParametara)
        {
            try
            {
                return  IzvrsiStoredProceduruEx( nazivBazePodataka, nazivStoredProcedure, vrednostiParametara);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static DataSet IzvrsiStoredProceduruEx(string nazivBazePodataka, string nazivStoredProcedure, params object[] vrednostiParametara)
        {
            try
            {
                BrokerPomocnaSO brkrPomocna =new BrokerPomocnaSO();

                // Length is read directly, so the values array must not be null. With no extra
                // values, the array holds only the two names.
                int duzina=vrednostiParametara.Length;

                // For example, values (5, "x") give a four-slot array [database, procedure, 5,
                // "x"]; the loop copies value j into slot j+2.
                object[] parametri =new object[duzina+2];


                parametri[0]=nazivBazePodataka;
                parametri[1]=nazivStoredProcedure;
                int j=0;
                for (int i = 2; i < parametri.Length; i++)
                {
                    parametri[i] = vrednostiParametara[j++];
                }

                IBroker broker = new BrokerOpsta();

                // The packed array runs through OpsteIzvrsenjeSO. The hard cast throws
                // InvalidCastException if the result is not a DataSet.
                return (DataSet)brkrPomocna.OpsteIzvrsenjeSO(broker, brkrPomocna.IzvrsiStoredProceduru, parametri);

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Packs the values the same way as IzvrsiStoredProceduruEx, but runs through
        /// OpsteIzvrsenjeNadjiSO, the path the read lookups in this document use.
        /// </summary>
        public static DataSet IzvrsiStoredProceduruQuery(string nazivBazePodataka, string nazivStoredProcedure, params object[] vrednostiParametara)
        {
            try
            {
                // Writes a trace marker to the debug output only in builds with DEBUG defined; it
                // does not affect the result.
                System.Diagnostics.Debug.Write("IzvrsiStoredProceduruQuery");
                BrokerPomocnaSO brkrPomocna = new BrokerPomocnaSO();

                int duzina = vrednostiParametara.Length;

                object[] parametri = new object[duzina + 2];


                parametri[0] = nazivBazePodataka;
                parametri[1] = nazivStoredProcedure;
                int j = 0;
                for (int i = 2; i < parametri.Length; i++)
                {
                    parametri[i] = vrednostiParametara[j++];
                }

                IBroker broker = new BrokerOpsta();

                // This is also a hard cast, so a result of another type throws rather than giving
                // null.
                return (DataSet)brkrPomocna.OpsteIzvrsenjeNadjiSO(broker, brkrPomocna.IzvrsiStoredProceduru, parametri);

            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Packs the values the same way, but the delegate is IzvrsiProceduruSingleValue and the
        /// result comes back uncast, as whatever single value the broker gives.
        /// </summary>
        public static object UpisiPodatakUBazu(string nazivBazePodataka, string nazivStoredProcedure, params object[] vrednostiParametara)
        {
            try
            {
                BrokerPomocnaSO brkrPomocna = new BrokerPomocnaSO();

                int duzina = vrednostiParametara.Length;

                object[] parametri = new object[duzina + 2];


                parametri[0] = nazivBazePodataka;
                parametri[1] = nazivStoredProcedure;
                int j = 0;
                for (int i = 2; i < parametri.Length; i++)
                {
                    parametri[i] = vrednostiParametara[j++];
                }

                return brkrPomocna.OpsteIzvrsenjeSO(new BrokerOpsta(), brkrPomocna.IzvrsiProceduruSingleValue, parametri);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public string VerzijaBaze
        { 
            get
            {
                BrokerOpsta broker = new BrokerOpsta();
                // ToString is called on the result directly, so the broker call must return a
                // non-null value.
                return OpsteIzvrsenjeSO(broker, broker.VerzijaBaze).ToString();
            }
        }

        /// <summary>
        /// Unlike the procedure helpers, the static-item lookups call BrokerOpsta directly, without
        /// the OpsteIzvrsenje wrappers.
        /// </summary>
        internal object GetVrednostStaticneStavke(int stavkaID, TipPovratneVrednostiStaticneStavke tipVrednosti)
        {
            try
            {
                BrokerOpsta broker = new BrokerOpsta();
                return broker.GetVrednostStaticneStavke(stavkaID, tipVrednosti);

            }
            catch (Exception)
            {
                
                throw;
            }
        }



        /// <summary>
        /// Lookup by name instead of by ID, with the same direct broker call.
        /// </summary>
        internal object GetVrednostStaticneStavke(string nazivStaticneStavke, TipPovratneVrednostiStaticneStavke tipVrednosti)
        {
            try
            {
                BrokerOpsta broker = new BrokerOpsta();
                return broker.GetVrednostStaticneStavke(nazivStaticneStavke, tipVrednosti);

            }
            catch (Exception)
            {
                
                throw;
            }
        }

        internal StaticnaStavka NadjiStaticnuStavkuKonfiguarije(Int64 idStatinceStavke)
        {
            try
            {
                BrokerOpsta broker = new BrokerOpsta();
                return broker.NadjiStaticnuStavkuKonfiguarije(idStatinceStavke);
            }
            catch (Exception)
            {
                
                throw;
            }
        }


        /// <summary>
        /// The instance and static forms forward to BrokerOpsta's IzvrsiSqlFunkcija and
        /// IzvrsiSqlFunkcijuEx; tipPovratneVrednosti chooses what kind of value comes back.
        /// </summary>
        public object IzvrsiSqlFunkciju(string nazivBaze, string nazivFunkcije, object[] parametriFunkcije, TipPovratneVrednostiFunkcije tipPovratneVrednosti)
        {
            try
            {
                BrokerOpsta broker = new BrokerOpsta();
                return broker.IzvrsiSqlFunkciju(nazivBaze, nazivFunkcije, parametriFunkcije, tipPovratneVrednosti);
            }
            catch (Exception)
            {
                
                throw;
            }
        }

        public static object IzvrsiSqlFunkcijuEx(string nazivBaze, string nazivFunkcije, object[] parametriFunkcije, TipPovratneVrednostiFunkcije tipPovratneVrednosti)
        {
            try
            {
                BrokerOpsta broker = new BrokerOpsta();
                return broker.IzvrsiSqlFunkcijuEx(nazivBaze, nazivFunkcije, parametriFunkcije, tipPovratneVrednosti);
            }
            catch (Exception)
            {
                
                throw;
            }
        }

        /// <summary>
        /// Runs SQL text supplied by the caller through the read wrapper. The 'as' cast gives null
        /// instead of throwing when the result is not a DataSet.
        /// </summary>
        public static DataSet IzvrsiOpstiUpit(string tekstSqlUpita)
        {
            try
            {
                BrokerOpsta broker = new BrokerOpsta();
                BrokerPomocnaSO brkr = new BrokerPomocnaSO();
                return brkr.OpsteIzvrsenjeNadjiSO(broker,  broker.IzvrsiOpstiUpit, tekstSqlUpita) as DataSet;
            }
            catch
            {
                
                throw;
            }
        }

        public IDbDataParameter[] KreirajInsertRtDokument2(Albeno.DomenskiModel.Interfejsi.IDocument dokument)
        {
            return new Albeno.Brokeri.BrokerOpsta().KreirajInsertRtDokument2(dokument);
        }

        /// <summary>
        /// Metoda GetLokacijeStampe() vraca sve lokacije stampe za odredjenu vrstu dokumenta.
        /// </summary>
        /// <param name="dokumentaRazdvojenaZarezom"></param>
        /// <returns>LokacijeStampeCollection - kolekcija sa dostupnim lokacijama</returns>
        public static Albeno.PoslovneKlase.Collections.LokacijaStampeCollection GetLokacijeStampe(string dokumentaRazdvojenaZarezom)
        {
            try
            {
                // ParamHelper turns the comma-separated list of documents into the parameter
                // string passed to the procedure.
                String sifraDokumenata = Albeno.Systems.Util.ParamHelper.KreirajGalromexParametarStringZaVrstu(dokumentaRazdvojenaZarezom);

                const String database = "GALROMEX";

                const String storedProc = "sp_GetLokacijeZaStampuByDokumentID";

                // The values are passed by position in this order: company code, language ID, the
                // org unit ID of the active user's worker, then the document string. The active
                // user must have Radnik and OrgJedinica set, or this line throws.
                object[] parameters = { Albeno.Init.AktivnoPreduzece.Sifra, Albeno.Init.AktivanJezik.ID, Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Id, sifraDokumenata };

                System.Data.DataSet ds = IzvrsiStoredProceduruQuery(database, storedProc, parameters);

                Albeno.PoslovneKlase.Collections.LokacijaStampeCollection kolekcijaLokacija = new Albeno.PoslovneKlase.Collections.LokacijaStampeCollection();

                // A result with no tables gives an empty collection, not null.
                if (ds.Tables.Count > 0)
                {
                    System.Data.DataTable t = ds.Tables[0];

                    System.Data.DataTable t2 = null;

                    // Printer rows are read from a second table only when exactly two tables come
                    // back; with one table, locations are built without printers.
                    if (ds.Tables.Count == 2)
                    {
                        t2 = ds.Tables[1];
                    }


                    foreach (System.Data.DataRow dr in t.Rows)
                    {
                        Albeno.PoslovneKlase.LokacijaStampe ls = new Albeno.PoslovneKlase.LokacijaStampe();
                        // Rows with no fk_lokacijeStampe are skipped and add no location.
                        if (!dr.IsNull("fk_lokacijeStampe"))//ovo je ID iz staticne
                        {
                            ls.Id = Convert.ToInt64(dr["fk_lokacijeStampe"]);

                            Albeno.DomenskiModel.Systems.DopunskaSifra ds2 = new Albeno.DomenskiModel.Systems.DopunskaSifra();
                            if (!dr.IsNull("sifra"))
                            {
                                ds2.SifraAlfa = dr["sifra"].ToString();
                            }
                             
                            if (!dr.IsNull("opis"))
                            {
                                Albeno.Systems.Naziv n = new Albeno.Systems.Naziv(dr["opis"].ToString());
                                ls.OpisDopunski = dr["opis"].ToString();
                                
                            }
                            ls.DopunskaSifra = ds2;
                            if (t2 != null)
                            {
                                // Filters the second table down to this location's printers. Id is
                                // a long, so the filter is numeric; for example, ID 7 gives
                                // "fk_LokacijeStampe = 7".
                                DataRow[] drc = t2.Select("fk_LokacijeStampe = " + ls.Id);

                                foreach (System.Data.DataRow dr2 in drc)
                                {
                                    Albeno.PoslovneKlase.Stampac s = new Albeno.PoslovneKlase.Stampac();
                                    if (!dr2.IsNull("sifra"))
                                    {
                                        // The printer path comes from the second table's sifra
                                        // column.
                                        s.Putanja = dr2["sifra"].ToString();
                                    }

                                    if (!dr2.IsNull("prioritet"))
                                    {
                                        // prioritet is converted to Int16, so a value outside that
                                        // range throws OverflowException.
                                        s.Prioritet = Convert.ToInt16(dr2["prioritet"]);
                                    }

                                    ls.UbaciStampac(s);

                                }
                            }
                            // Only rows that carry an ID reach the collection, and their printers
                            // are attached before the location is added.
                            kolekcijaLokacija.Add(ls);

                        }



                    }
                }
                return kolekcijaLokacija;
            }
            catch (Exception)
            {
                
                throw;
            }
        }
    }


}
