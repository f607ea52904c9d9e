using System;
using Albeno.Brokeri;
using Albeno.Init;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Collections;
using Albeno.PoslovneKlase.Finansije;
using Albeno.Systems;
using System.Data;
using Albeno.Systems.Utils;

namespace Albeno.SistemskeOperacije.Pretraga
{
    /// <summary>
    /// Dobavlja spisak svih stavki sa datim id-em tabele , a ukoliko je za id unet nula vraca 
    /// spisak stavki svih statickih tabela .
    /// Resenje :  ako je za id stat. table uneta nula vraca se spisak svih staticnih tabela . U svim ostalim 
    /// slucajevima kada je id staticne tabele razlicit od nule vraca se spisak stavki te tabele .
    /// </summary>
    public sealed class StaticnaStavkePretragaSO : BrokerSO
    {

		private StaticnaStavkePretragaSO()
        {
        }

		/// <summary>
		/// <param name="sifraStaticneTabele"> int koji predstavlja id staticne tabele cije stavke se dobavljaju , ilo nula za vracanje svih staticnih tabela u Backend </param>
		/// </summary>
        public static StaticnaStavkaCollection GetStaticneStavke(int sifraStaticneTabele)
        {
            try
            {
                // The instance is created and then discarded, and nothing below uses it.
                new StaticnaStavkePretragaSO();


                StaticnaStavkaCollection retVal = new StaticnaStavkaCollection();

                // Parameters are sent in the order the procedure expects: active company, active
                // language, then the table id. A table id of zero asks for the items of all static
                // tables.
                DataSet ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX",
                    "sp_VratiStaticneStavkeJezik",
                    AktivnoPreduzece.Sifra,
                    AktivanJezik.ID,
                    sifraStaticneTabele);

                StaticnaTabela staticnaTabela = null;
                // The second result set is read only when exactly two come back and it has at
                // least one row. Otherwise every item keeps a null StaticnaTabela.
                if (ds.Tables.Count == 2 && ds.Tables[1].Rows.Count > 0)
                {
                    DataRow staticnaTabelaRow = ds.Tables[1].Rows[0];
                    staticnaTabela = new StaticnaTabela();
                    if (!staticnaTabelaRow.IsNull("fk_sifra_stat_tab"))
                        staticnaTabela.Sifra = Convert.ToInt64(staticnaTabelaRow["fk_sifra_stat_tab"]);
                    if (!staticnaTabelaRow.IsNull("naziv_stat_tab"))
                        staticnaTabela.Naziv = new Naziv(staticnaTabelaRow["naziv_stat_tab"].ToString());
                }
                if (ds.Tables.Count > 0)
                {
                    DataTable dtStavke = ds.Tables[0];

                    // All items share the same StaticnaTabela object taken from the first row of
                    // the second result set. When the request covers all tables, that one object
                    // may not describe every item.
                    foreach (DataRow row in dtStavke.Rows)
                    {
                        StaticnaStavka staticnaStavka = new StaticnaStavka();
                        // The null check uses "fk_stat_Stavke" and the read uses "fk_stat_stavke".
                        // DataRow looks up columns without regard to case, so both refer to the
                        // same column.
                        if (!row.IsNull("fk_stat_Stavke"))
                            staticnaStavka.Id = Convert.ToInt64(row["fk_stat_stavke"]);
                        if (!row.IsNull("naziv_stavke"))
                            staticnaStavka.Naziv = new Naziv(row["naziv_stavke"].ToString());
                        staticnaStavka.StaticnaTabela = staticnaTabela;

                        retVal.Add(staticnaStavka);
                    }
                }
                // When no result set comes back, an empty collection is returned rather than null.
                return retVal;
            }
            catch
            {
                throw;
            }
        }
    }
}
