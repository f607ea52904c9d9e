/*
 * Loads documents from rt_Dokument. When the inherited ucitajStavkeDokumenta flag is set, it also
 * fills each document with its items from rt_ZalihaStavkaDok. Each item row becomes a
 * StavkaDokumenta built around the article found by its ID; rows whose article is not found are
 * skipped. The optional holder, row ID, outgoing quantity and business year are copied only when
 * their columns are not null. Each item then gets its calculative elements with values, and the
 * show-room variant follows the same steps with a different article lookup.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Robno;
using Albeno.Systems.Exceptions;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.PoslovneKlase.Doc;


namespace Albeno.Brokeri.Dokumenti
{    
    public abstract class DokumentRTBroker : DokumentRTApstraktna
    {
		#region constructor
		public DokumentRTBroker()
		{
            // Sets the inherited inactivity field name to NEAKTIVNOST for this broker and every
            // subclass.
            S_NEAKTIVAN_AKTUELNO_POLJE = NEAKTIVNOST;
		}
		#endregion
		#region constants
		/// <summary>
		/// Column names in rt_ZalihaStavkaDok. fk_st_28 holds the code used to pick the broker for
		/// the item's holder.
		/// </summary>
		private const string FK_ST_28 = "fk_st_28";
		private const string KOLICINA_IZLAZ = "kolicina_izlaz";
		private const string FK_PK_ID_NOSIOCA = "fk_pk_id_nosioca";
		private const string FK_DOKUMENT = "fk_dokument";
		private const string FK_ARTIKAL = "fk_artikal";
		private string FK_POSLOVNA_GODINA = "fk_poslovnagodina";
		#endregion
        protected override string NazivTabele
        {
            get { return "rt_Dokument"; }
        }
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            // Only IDocument objects are accepted. The base fills the header first, and items are
            // loaded only when the flag is true.
            if (domObj is IDocument)
            {
                base.UcitajVrstuUObjekatKonkretna(dr, ref domObj);
                if (ucitajStavkeDokumenta == true)
                    UcitajStavke((IDocument)domObj);
            }
            else
                throw new ArgumentException("Tip argumenta nije odgovarajućeg tipa");

        }
        protected void UcitajStavke(IDocument dok)
        {
            try
            {
				// The document's Id is formatted straight into the filter, so every row whose
				// fk_dokument equals it counts as an item of this document.
				string sqlVratiSveStavkeDok = string.Format("select * from {0} WHERE {1} = {2}", "rt_ZalihaStavkaDok", FK_DOKUMENT, ((IVrednosniObjekat)dok).Id);
                DataTable dtZalihaStavke = GetTabeluIzDataSeta(IzvrsiOpstiUpit(sqlVratiSveStavkeDok));
                if (dtZalihaStavke != null)
                {
                    foreach (DataRow dr in dtZalihaStavke.Rows)
                    {
                        // A null result means the article was not found; that row is left out of
                        // the document instead of failing the whole load.
                        Artikal robno = ArtikalBroker.Instance().NadjiPoIDEx(Convert.ToInt64(dr[FK_ARTIKAL]), true);
                        if (robno==null)
                            continue;
                        StavkaDokumenta stavka = new StavkaDokumenta(robno, dok);
                        stavka.JeMaterijalizovan = true;
                        if (!dr.IsNull(FK_ST_28))
                        {
                            long sifraNosioca = Convert.ToInt64(dr[FK_ST_28]);
                            // The holder's broker is chosen through BrokerFactory by the fk_st_28
                            // code. The holder itself is looked up only when fk_pk_id_nosioca is
                            // also present.
                            IBroker b = BrokerFactory.GetBroker(sifraNosioca);                                              //Sifra broker-a za nosioca,
                            if (!dr.IsNull(FK_PK_ID_NOSIOCA))
                                stavka.Nosioc = b.NadjiPodatakPoID(Convert.ToInt64(dr[FK_PK_ID_NOSIOCA]));  //a onda idemo po nosioc ako postoji
                        }
                        if (!dr.IsNull("pk_id"))
                            stavka.Id = Convert.ToInt64(dr["pk_id"]);
                        if (!dr.IsNull(KOLICINA_IZLAZ))
                            stavka.Kolicina = Convert.ToDecimal(dr[KOLICINA_IZLAZ]);
						if (!dr.IsNull(FK_POSLOVNA_GODINA))
							stavka.PoslovnaGodina = (IPoslovnaGodina)PreduzeceGodinaBroker.Instance().NadjiPoID(Convert.ToInt64(dr[FK_POSLOVNA_GODINA]));
                        dok.UbaciStavku(stavka);
                        // Calculative elements are read for each item after it has been inserted
                        // into the document.
                        UcitajKalkulativneElementeStavke(ref stavka);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        protected void UcitajStavkeShowRoom(IDocument dok)
        {
            try
            {
				string sqlVratiSveStavkeDok = string.Format("select * from {0} WHERE {1} = {2}", "rt_ZalihaStavkaDok", FK_DOKUMENT, ((IVrednosniObjekat)dok).Id);
                DataTable dtZalihaStavke = GetTabeluIzDataSeta(IzvrsiOpstiUpit(sqlVratiSveStavkeDok));
                if (dtZalihaStavke != null)
                {
                    foreach (DataRow dr in dtZalihaStavke.Rows)
                    {
                        // Only the article lookup differs from UcitajStavke; every other field is
                        // read the same way.
                        Artikal robno = ArtikalBroker.Instance().NadjiPoIDExShowRoom(Convert.ToInt64(dr[FK_ARTIKAL]), true);
                        if (robno == null)
                            continue;
                        StavkaDokumenta stavka = new StavkaDokumenta(robno, dok);
                        stavka.JeMaterijalizovan = true;
                        if (!dr.IsNull(FK_ST_28))
                        {
                            long sifraNosioca = Convert.ToInt64(dr[FK_ST_28]);
                            IBroker b = BrokerFactory.GetBroker(sifraNosioca);                                              //Sifra broker-a za nosioca,
                            if (!dr.IsNull(FK_PK_ID_NOSIOCA))
                                stavka.Nosioc = b.NadjiPodatakPoID(Convert.ToInt64(dr[FK_PK_ID_NOSIOCA]));  //a onda idemo po nosioc ako postoji
                        }
                        if (!dr.IsNull("pk_id"))
                            stavka.Id = Convert.ToInt64(dr["pk_id"]);
                        if (!dr.IsNull(KOLICINA_IZLAZ))
                            stavka.Kolicina = Convert.ToDecimal(dr[KOLICINA_IZLAZ]);
						if (!dr.IsNull(FK_POSLOVNA_GODINA))
							stavka.PoslovnaGodina = (IPoslovnaGodina)PreduzeceGodinaBroker.Instance().NadjiPoID(Convert.ToInt64(dr[FK_POSLOVNA_GODINA]));
                        dok.UbaciStavku(stavka);
                        UcitajKalkulativneElementeStavke(ref stavka);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        void UcitajKalkulativneElementeStavke(ref StavkaDokumenta stavka)
        {
            // If the result is null or not a DataTable, the item's calculative elements are left
            // unchanged.
            DataTable temp = GetKalkulativneElementeSaVrednostima(this, stavka) as DataTable;
            if (temp != null)
            {
                KalkulativniElement kalkulativneELementiStavke = new KalkulativniElement();
                kalkulativneELementiStavke.SetKalkulativneElemente(temp);
                stavka.KalkulativniElementi = kalkulativneELementiStavke;
            }
        }
    }
}
