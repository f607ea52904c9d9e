/*
 * Builds the list of printers with their print locations from the sp_GetSveLokacijeStampe
 * procedure on the GALROMEX connection. Each result row becomes one Stampac carrying its own
 * LokacijaStampe. A null column leaves the matching property unset.
 */
using System;
using Albeno.Brokeri;
using Albeno.PoslovneKlase.Collections;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;

namespace Albeno.SistemskeOperacije.Pretraga
{
    /// <summary>
    /// Operacija koja vraća sve lokacije štampe u sistemu i sve štampače na svim lokacijama
    /// </summary>
    public sealed class GetSveStampaceNaSvimLokacijamaSO : BrokerSO
    {
        private GetSveStampaceNaSvimLokacijamaSO()
        {
        }

        public static StampacCollection Execute()
        {
            try
            {
                GetSveStampaceNaSvimLokacijamaSO so = new GetSveStampaceNaSvimLokacijamaSO();
                System.Data.DataSet ds = Albeno.SistemskeOperacije.BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX", "sp_GetSveLokacijeStampe");
                StampacCollection stampaci = new StampacCollection();
                // The blank printer is added first, and only when the procedure returns a table.
                // Example: one table with 3 rows gives 4 entries with the blank one first, and no
                // table gives an empty collection.
                if (ds.Tables.Count > 0)
                {
                    Stampac prazan = new Stampac();
                    prazan.Naziv = new Naziv(string.Empty);
                    stampaci.Add(prazan);

                    foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                    {
                        Stampac stampac = new Stampac();
                        if (!row.IsNull("sifraStampaca"))
                        {
                            // The printer code is stored as Putanja.
                            stampac.Putanja = Convert.ToString(row["sifraStampaca"]);
                        }
                        if (!row.IsNull("nazivStampaca"))
                        {
                            Naziv naziv = new Naziv(row["nazivStampaca"].ToString());
                            stampac.Naziv = naziv;
                        }


                        // A new location object is created for every row, so printers at the same
                        // location do not share one.
                        LokacijaStampe stampe = new LokacijaStampe();
                        if (!row.IsNull("sifraLokacije"))
                        {
                            DopunskaSifra dopunska = new DopunskaSifra();
                            // The location code goes into the alpha code of a new DopunskaSifra.
                            dopunska.SifraAlfa = row["sifraLokacije"].ToString();
                            stampe.DopunskaSifra = dopunska;
                        }
                        if (!row.IsNull("opisLokacija"))
                        {
                            stampe.OpisDopunski = row["opisLokacija"].ToString();
                        }
                        stampac.LokacijaStampe = stampe;

                        stampaci.Add(stampac);
                    }
                }
                return stampaci;
            }
            catch
            {
                throw;
            }
        }
    }
}
