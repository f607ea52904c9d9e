/*
 * Loads business partners from the database into PoslovniPartner objects: the firm data, address,
 * contacts, bank accounts and sales conditions, along with the card holder of an internal card,
 * the company record and a yearly analytic balance. Most lookups run a stored procedure and pass
 * the resulting DataSet to UcitajPodatkeOPartneru, which maps its result tables by position. The
 * public methods with the (IBroker, params object[]) signature ignore the broker argument and read
 * their inputs from the array. The class is a singleton, so every caller shares the one instance
 * returned by Instance().
 */
using System;
using System.Collections;
using Albeno.Systems;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel.Systems;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.DomenskiModel.Interfejsi;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.PoslovnaLogika.Ogranicenja;
using Albeno.Systems.ErrorHandling;
using System.Data;
using Albeno.Systems.Exceptions;
using Albeno.PoslovneKlase.Collections;
using Albeno.Systems.Enums;
using System.Diagnostics;
using Albeno.PoslovneKlase.Finansije;

namespace Albeno.Brokeri
{
    public class PoslovniPartnerBroker : BrokerApstraktna
    {
        /// <summary>
        /// Column name used in the filter built by UcitajZiroRacune to select a partner's bank
        /// accounts.
        /// </summary>
        private const string FK_PARTNER = "Fk_Partner";

        /// <summary>
        /// The single shared instance, created lazily by Instance() on its first call.
        /// </summary>
        private static PoslovniPartnerBroker _instance = null;

        //Konstruktor je privatni da bi se implementirao Singleton
        private PoslovniPartnerBroker()
        {
            // Sets the inherited S_NEAKTIVAN_AKTUELNO_POLJE field to the inherited S_NEAKTIVAN
            // value when the singleton is built.
            S_NEAKTIVAN_AKTUELNO_POLJE = S_NEAKTIVAN;        
        }
         
        /// <summary>
        /// Creates the broker on the first call and returns that same object on every later call.
        /// </summary>
        public static PoslovniPartnerBroker Instance()
        {
            if (_instance == null)
                _instance = new PoslovniPartnerBroker();
            return _instance;
        }
      
        /// <summary>
        /// Table name the base class uses for the generic operations it runs for this broker.
        /// </summary>
        protected override string NazivTabele
        {
            get { return "m_Partner"; }
        }

        //ovu metodu ne treba implementirati za ovaj broker,
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {

            // This broker builds partners through UcitajPodatkeOPartneru, so a row found by the
            // generic loader is loaded again by its id.
            domObj = NadjiPartneraPoID(this, ((IVrednosniObjekat)domObj).Id) as IDomenskiObjekat;
            
        }

        #region Ucitavanje i cuvanje povezanih objekata

        /// <summary>
        /// Builds a filter such as "Fk_Partner = 42 AND s_neaktivan=0" for partner id 42. It
        /// fetches the matching accounts through ZiroRacuniPPBroker and adds each one to the
        /// partner in the order the accounts were returned.
        /// </summary>
        private void UcitajZiroRacune(PoslovniPartner pp)
        {
            string uslov = string.Format("{0} = {1} AND s_neaktivan=0", FK_PARTNER, pp.Id);
            ArrayList racuni = ZiroRacuniPPBroker.Instance().GetZiroRacune(pp, uslov);
            if (racuni.Count > 0)
            {
                for (int i = 0; i < racuni.Count; i++)
                {
                    ZiroRacun racun = (ZiroRacun)racuni[i];
                    pp.UbaciZiroRacun(racun);
                }
            }
        }

        /// <summary>
        /// Loads the article, partner and goods-group conditions in that order, and each call
        /// replaces the matching property on the partner. An exception from any step propagates
        /// unchanged, so the later steps are skipped.
        /// </summary>
        private void UcitajUsloveProdaje(PoslovniPartner pp)
        {
            try
            {
                UcitajUsloveProdajeArtikal(pp);
                UcitajUsloveProdajePartner(pp);
                UcitajUsloveProdajeRobnaGrupa(pp);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the active goods-group conditions for the partner straight from
        /// pcp_PartnerProdUslovRobnaGrupa. It builds one UslovProdajeRobnaGrupa per row, with its
        /// payment terms in a Valutacija, and stores the new collection on the partner.
        /// </summary>
        private void UcitajUsloveProdajeRobnaGrupa(PoslovniPartner pp)
        {
            try
            {
                // Today's date is embedded in year-month-day form, so only conditions whose
                // Datum_OD is today or earlier are returned. The partner id is filled in by
                // string.Format.
                string sql = string.Format("SELECT * FROM pcp_PartnerProdUslovRobnaGrupa WHERE fk_partner = {0} AND S_NEAKTIVAN=0 AND Datum_OD<='" + DateTime.Now.ToString("yyyy-MM-dd") + "'", pp.Id);
                DataSet ds = IzvrsiOpstiUpit(sql);
                DataTable dt = ds.Tables[0];
                UslovProdajeRobnaGrupaCollection usloviProdajeRobnaGrupa = new UslovProdajeRobnaGrupaCollection();
                foreach (DataRow row in dt.Rows)
                {
                    UslovProdajeRobnaGrupa uslov = new UslovProdajeRobnaGrupa();

                    // When fk_RobnaGrupa is null the condition has no goods group. Otherwise the
                    // group is loaded by id through RobnaGrupaArtikalBroker.
                    if (!(row.IsNull("fk_RobnaGrupa")))
                        uslov.RobnaGrupa = RobnaGrupaArtikalBroker.Instance().NadjiPoID(Convert.ToInt32(row["fk_RobnaGrupa"]));

                    Valutacija val = new Valutacija();

                    if (!(row.IsNull("datum_od")))
                        val.DatumOd = Convert.ToDateTime(row["datum_od"]);
                    if (!(row.IsNull("DaniDodatneValutacije")))
                        val.DaniDodatneValutacije = Convert.ToInt16(row["DaniDodatneValutacije"]);
                    if (!(row.IsNull("DaniFiksneValutacije")))
                        val.DaniFiksneValutacije = Convert.ToInt16(row["DaniFiksneValutacije"]);
                    if (!(row.IsNull("ProcenatPopusta")))
                        uslov.ProcenatPopusta = Convert.ToInt16(row["ProcenatPopusta"]);

                    uslov.Valutacija = val;
                    usloviProdajeRobnaGrupa.Add(uslov);
                }



                // Assigns a fresh collection, so any goods-group conditions already on the partner
                // are replaced rather than merged.
                pp.UslovProdajeRobnaGrupa = usloviProdajeRobnaGrupa;

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Delegates to PartnerProdajaUslovBroker and stores whatever object it returns as the
        /// partner-level condition.
        /// </summary>
        private void UcitajUsloveProdajePartner(PoslovniPartner pp)
        {
            try
            {
                UslovProdajePartner uslovProdajePartner = PartnerProdajaUslovBroker.Instance().GetSveUsloveProdaje(pp);
                pp.UslovProdajePartner = uslovProdajePartner;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Delegates to PartnerProdUslovArtikalBroker and stores its result as the partner's
        /// article conditions.
        /// </summary>
        private void UcitajUsloveProdajeArtikal(PoslovniPartner pp)
        {
            try
            {              
                pp.UslovProdajeArtikal = PartnerProdUslovArtikalBroker.Instance().GetUsloveProdajeArtikala(pp);       
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches the phones for the partner's id through KontaktTelefoniBroker and adds each one
        /// to the partner.
        /// </summary>
        private void UcitajKontaktTelefone(PoslovniPartner pp)
        {
            ArrayList ktArray = KontaktTelefoniBroker.Instance().FindAllKontaktTelefone(pp.Id);
            foreach (KontaktTelefon kt in ktArray)
                pp.UbaciKontaktTelefon(kt);
        }

        #endregion

        /// <summary>
        /// Gives the base class an empty PoslovniPartner to fill when it builds objects
        /// generically.
        /// </summary>
        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new PoslovniPartner();
        }


        /// <summary>
        /// Adapter with the broker signature. prms[0] is converted with ToString and passed to the
        /// typed overload, so an empty array raises IndexOutOfRangeException and a null first
        /// element raises NullReferenceException.
        /// </summary>
        public object NadjiPoBrojuInterneKartice(IBroker br, params object[] prms)
        {
            try
            {

                return NadjiPoBrojuInterneKartice(prms[0].ToString());

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs sp_GetNosiocKarticePoBrojuKartice with parameters built by ParametarFactory. The
        /// first parameter carries a status code that is read only after the call. The result must
        /// contain exactly one row. That row supplies the partner id, the card holder's name and
        /// id, and the card id, and the full partner is then loaded and given that card holder.
        /// </summary>
        public PoslovniPartner NadjiPoBrojuInterneKartice(string brojInterneKartice)
        {
            IDbDataParameter[] parametri = ParametarFactory
                                        .KreirajGetNosiocKarticePoBrojuKartice(this, brojInterneKartice);

            DataSet ds = IzvrsiStoredProceduru("sp_GetNosiocKarticePoBrojuKartice", parametri);

            try
            {

                // The status checks come before the table checks, so an empty-table or
                // unprocessed-request status from the procedure is reported with the text returned
                // by LastError.GetOpisGreske.
                if ((int)parametri[0].Value == (int)BrojeviGresaka.PRAZNA_TABELA)
                    throw new GalromexException(LastError.GetOpisGreske(BrojeviGresaka.PRAZNA_TABELA));

                if ((int)parametri[0].Value == (int)BrojeviGresaka.ZAHTEV_NIJE_OBRADJEN)
                    throw new GalromexException(LastError.GetOpisGreske(BrojeviGresaka.ZAHTEV_NIJE_OBRADJEN));


                if (ds.Tables.Count == 0)
                    throw new GalromexException("Interna kartica ne postoji");

                if (ds.Tables[0].Rows.Count == 0)
                    throw new GalromexException("Interna kartica ne postojisp_GetNosiocKarticePoBrojuKartice");


                // A card number linked to more than one client is an error, not a choice of the
                // first row.
                if (ds.Tables[0].Rows.Count > 1)
                    throw new GalromexException("Za dati broj kartice vezano je više komitenata što nije dozvoljeno");


                if (ds.Tables[0].Rows.Count != 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    // fk_partner must be present: Convert.ToInt64 on DBNull throws
                    // InvalidCastException.
                    Int64 sifraPartnera = Convert.ToInt64(row["fk_partner"]);


                    // The holder is a KontaktOsoba whose name and id are filled only when their
                    // columns are non-null.
                    IKontaktOsoba os = new KontaktOsoba();
                    if (!row.IsNull("prezimeIIme"))
                        os.Ime = row["prezimeIIme"].ToString();
                    if (!row.IsNull("fk_id"))
                        os.Id = Convert.ToInt64(row["fk_id"]);

                    InternaKartica ic = new InternaKartica();
                    if (!row.IsNull("pk_id"))
                        ic.Id = Convert.ToInt64(row["pk_id"]);


                    os.InternaKartica = ic;

                    // Loads the partner through NadjiPartneraPoID with its default arguments, so
                    // sales conditions are included and the active company's code is used. A null
                    // result becomes PodatakNijeNadjenException naming the card number.
                    PoslovniPartner pp = NadjiPartneraPoID(this, sifraPartnera)
                                            as PoslovniPartner;
                    if (pp != null)
                        pp.NosiocKartice = os;
                    else
                        throw new PodatakNijeNadjenException("Poslovni partner nije definisan za internu karticu broj:" + brojInterneKartice);

                    return pp;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return null;
            
        }

    
        /// <summary>
        /// Typed lookup that relies on the inherited NadjiPoIDOpstaSveAktivne and casts its result
        /// to PoslovniPartner. A result of another type raises InvalidCastException.
        /// </summary>
        public PoslovniPartner NadjiPoID(long partnerID)
        {
            try
            {
                return (PoslovniPartner)NadjiPoIDOpstaSveAktivne(partnerID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs sp_RptAnalitickaKartica for the whole active year: for year Y the range is
        /// "Y-01-01" to "Y-12-31". The value of static item 772, read as a string through
        /// BrokerOpsta, and the customer's Sifra are passed with it, and the raw DataSet is
        /// returned.
        /// </summary>
        public object GetSpecifikacijuAnalitikeDomacegKupca(IBroker br, params object[] prms)
        {
            try
            {
                PoslovniPartner kupac = prms[0] as PoslovniPartner;
                // Debug.Assert only fires in debug builds. In a release build a null or
                // non-partner argument fails later, with a NullReferenceException at the cast that
                // reads Sifra.
                Debug.Assert(kupac != null, "Poslovni partner nije prosleđen");

                string datumOd = Albeno.Init.AktivnaGodina.BrojGodine.ToString() + "-01-01";
                string datumDo = Albeno.Init.AktivnaGodina.BrojGodine.ToString() + "-12-31";

                object vrUplNaDrzRacun = new BrokerOpsta().GetVrednostStaticneStavke(772, TipPovratneVrednostiStaticneStavke.String);
                IDbDataParameter[] parametri = ParametarFactory.KreirajRptAnalitickaKartica(this, datumOd, datumDo, vrUplNaDrzRacun.ToString(), ((DomenskiModel.DomenskiObjekat)kupac).Sifra.ToString());

                return IzvrsiStoredProceduru("sp_RptAnalitickaKartica", parametri);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Totals the year's analytic card for one customer into a new Konto with separate domestic
        /// and foreign TKonto sides. The Konto is attached to the partner before the row check, so
        /// with zero rows the partner's AnalitikaKupca is still replaced while the method returns
        /// null.
        /// </summary>
        public object UcitajAnalitikuDomacegKupca(IBroker br, params object[] prms)
        {
            PoslovniPartner p;
            DataSet ds = null;
            DataTable dt;
            Konto k;
            DataRow dr;
            Int64 sifraAnalitike;

            try
            {
                p = prms[0] as PoslovniPartner;
                ds = GetSpecifikacijuAnalitikeDomacegKupca(this, prms) as DataSet;
                dt = ds.Tables[0];
                k = new Konto();
                k.KontoDomaci = new TKonto();
                k.KontoStrani = new TKonto();
                p.AnalitikaKupca = k;

                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                else
                {
                    // Only rows whose fk_sifraAnalitike equals the partner's Sifra are summed, and
                    // rows with a null key are passed over. For example, two matching rows with
                    // duguje_GVal 100 and 50 add 150 to KontoDomaci.Duguje. The _GVal columns feed
                    // the domestic side and the _SVal columns feed the foreign side.
                    foreach (DataRow item in dt.Rows)
                    {
                        try
                        {
                            if (!item.IsNull("fk_sifraAnalitike"))
                            {
                                sifraAnalitike = Convert.ToInt32(item["fk_sifraAnalitike"]);
                                if (sifraAnalitike != p.Sifra)
                                    continue;

                                if (!item.IsNull("duguje_GVal"))
                                    k.KontoDomaci.Duguje += Convert.ToDecimal(item["duguje_GVal"]);
                                if (!item.IsNull("potrazuje_GVal"))
                                    k.KontoDomaci.Potrazuje += Convert.ToDecimal(item["potrazuje_GVal"]);

                                if (!item.IsNull("potrazuje_SVal"))
                                    k.KontoStrani.Potrazuje += Convert.ToDecimal(item["potrazuje_SVal"]);
                                if (!item.IsNull("duguje_SVal"))
                                    k.KontoStrani.Duguje += Convert.ToDecimal(item["duguje_SVal"]);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception in one row is written to debug output and the loop
                            // continues with the next row.
                            Debug.WriteLine(ex.Message);
                        }                        
                    }

                    return k;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }


        /// <summary>
        /// Loads the company record through sp_GetPreduzeceParam and returns the partner linked to
        /// it, with a Preduzece built from that record. parametri[0] must be a boxed Int64, because
        /// the direct unboxing cast throws InvalidCastException for any other type.
        /// </summary>
        public object NadjiPoSifriPreduzeca(IBroker br, params object[] parametri)
        {
            Int64 sifraPreduzeca = (Int64)parametri[0];

            // The parameter set is fetched for the procedure by name. Slot 1 takes the company
            // code and slot 2 takes the active language id.
            IDbDataParameter[] prms = this.GetSpParametreSet(BrokerOpsta.konekcija, "sp_GetPreduzeceParam");

            prms[1].Value = parametri[0];

            // Throws when the active user's language is not set, before the procedure runs.
            if (Albeno.Init.AktivanKorisnik.AktivanJezik == null)
            {
                throw new GalromexException("Aktivan jezik nepoznat");
            }
            prms[2].Value = Albeno.Init.AktivanJezik.ID;
            DataSet ds = this.IzvrsiStoredProceduru("sp_GetPreduzeceParam", prms);


            
            // Only the first row is used. With no rows the method returns null, and a result with
            // no tables fails at Tables[0].
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];


                Int64 partnerId = -1;
                PoslovniPartner poslovniPartner = null;
                if (!dr.IsNull("fk_Partner"))
                {
                    partnerId = Convert.ToInt64(dr["fk_Partner"]);
                    // Loads the partner with sales conditions for this company's code rather than
                    // for the active company.
                    poslovniPartner = NadjiPartneraPoID(this, partnerId, true, sifraPreduzeca) 
                                            as PoslovniPartner;
                }
                else
                {
                    // A company record without fk_Partner is logged to the event log and yields
                    // null, not an exception.
                    LastError.LogErrorUEventLog("Preduzeće nije povezano sa firmom.\nDodati ispravan id u fk_partner, tabela s_PreduzeceParam");
                    return null;
                }
                // If the partner lookup finds nothing, an empty PoslovniPartner still carries the
                // company data.
                if (poslovniPartner == null)
                    poslovniPartner = new PoslovniPartner();


                string nazivPreduzeca = String.Empty;
                string skraceniNazivPreduzeca = String.Empty;
                string adresa = String.Empty;
                Int64 broj = -1;

                int sifraGrada = 0;
                int sifraOpstine = 0;


                string lokalniBrojTelefona = "";




                if (!dr.IsNull("nazivPreduzeca"))
                    nazivPreduzeca = dr["nazivPreduzeca"].ToString();

                if (!dr.IsNull("skraceniNaziv"))
                    skraceniNazivPreduzeca = dr["skraceniNaziv"].ToString();

                if (!dr.IsNull("id_preduzece"))
                    broj = Convert.ToInt64(dr["id_preduzece"]);

                if (!dr.IsNull("adresa"))
                    adresa = dr["adresa"].ToString();

                try
                {
                    // The optional arguments are city code [1], local phone [3] and municipality
                    // [2], read in that order, and any failure is swallowed. For parametri {5L,
                    // 11}, sifraGrada becomes 11 and reading [3] throws, so the phone stays "" and
                    // sifraOpstine stays 0.
                    sifraGrada = Convert.ToInt32(parametri[1]);
                    lokalniBrojTelefona = parametri[3].ToString();
                    sifraOpstine = Convert.ToInt32(parametri[2]);
                }
                catch { }


                poslovniPartner.Preduzece = new Preduzece(nazivPreduzeca, skraceniNazivPreduzeca, broj,
                    adresa, sifraGrada, sifraOpstine, lokalniBrojTelefona);
                

                return poslovniPartner;

            }
            else
                return null;


        }

        #region Helper Methods

        /// <summary>
        /// Maps a partner result set by table position. Table 0 is the partner row, 1 goods-group
        /// conditions, 2 article conditions, 3 phones, 4 faxes, 5 emails, 6 web pages, 7 bank
        /// accounts, 8 promotional group conditions and 9 promotional article conditions. Tables
        /// beyond the returned count stay null and their sections are skipped. The method returns
        /// null when there are no tables or when table 0 has no rows.
        /// </summary>
        private PoslovniPartner
            UcitajPodatkeOPartneru(DataSet ds, bool ucitajUsloveProdaje)
        {
            try
            {
                DataTable podaciPartner = null;
                DataTable kontaktTelefoni = null;
                DataTable kontaktFaxovi = null;
                DataTable kontaktEmails = null;
                DataTable kontaktWebStranice = null;
                DataTable kontaktZiroRacuni = null;
                DataTable prodajaArtikla = null;
                DataTable prodajaRobnihGrupa = null;
                DataTable prodajaArtikalAkcijski = null;
                DataTable prodajaRobnihGrupaAkcijski = null;


                if (ds.Tables.Count == 0)
                    return null;

                if (ds.Tables.Count > 0)
                    podaciPartner = ds.Tables[0];
                if (ds.Tables.Count > 1)
                    prodajaRobnihGrupa = ds.Tables[1];
                if (ds.Tables.Count > 2)
                    prodajaArtikla = ds.Tables[2];
                if (ds.Tables.Count > 3)
                    kontaktTelefoni = ds.Tables[3];
                if (ds.Tables.Count > 4)
                    kontaktFaxovi = ds.Tables[4];
                if (ds.Tables.Count > 5)
                    kontaktEmails = ds.Tables[5];
                if (ds.Tables.Count > 6)
                    kontaktWebStranice = ds.Tables[6];
                if (ds.Tables.Count > 7)
                    kontaktZiroRacuni = ds.Tables[7];
                if (ds.Tables.Count > 8)
                    prodajaRobnihGrupaAkcijski = ds.Tables[8];
                if (ds.Tables.Count > 9)
                    prodajaArtikalAkcijski = ds.Tables[9];


                // Only the first partner row is read, and any further rows are ignored.
                if (podaciPartner.Rows.Count > 0)
                {
                    DataRow red = podaciPartner.Rows[0];
                    PoslovniPartner pp = new PoslovniPartner();

                    // partnerID is required: a DBNull value makes Convert.ToInt64 throw.
                    pp.Id = Convert.ToInt64(red["partnerID"]);

                    if (!red.IsNull("sifraPartner"))
                        pp.Sifra = Convert.ToInt64(red["sifraPartner"]);

                    Naziv naziv = new Naziv();
                    if (!red.IsNull("nazivSkrPartner"))
                        naziv.Skraceni = red["nazivSkrPartner"].ToString();
                    if (!red.IsNull("nazivPartner"))
                        naziv.Originalni = red["nazivPartner"].ToString();

                    pp.Naziv = naziv;
                    if (!red.IsNull("opisPartner"))
                        pp.Opis = red["opisPartner"].ToString();
                    // The partner kind is created by VrstaPartneraFactory from the fk_st_8 code
                    // and is left unset when that column is null.
                    if (!red.IsNull("fk_st_8"))
                    {
                        pp.VrstaPartnera = VrstaPartneraFactory
                            .KreirajVrstuPartnera(Convert.ToInt64(red["fk_st_8"]));
                    }

                    // DataRow column lookup is not case-sensitive here, so the Ulica_i_Broj check
                    // and the Ulica_I_Broj read reach the same column. The municipality is
                    // attached to the city, and the city to the address.
                    Adresa adresa = new Adresa(String.Empty, (Grad)null);

                    if (!red.IsNull("Ulica_i_Broj"))
                        adresa.UlicaIBroj = red["Ulica_I_Broj"].ToString();
                    Grad grad = new Grad();
                    if (!red.IsNull("sifraMesta"))
                        grad.Sifra = Convert.ToInt64(red["sifraMesta"]);
                    if (!red.IsNull("nazivMesta"))
                        grad.Naziv = new Naziv(red["nazivMesta"].ToString());
                    adresa.Grad = grad;

                    Opstina opstina = new Opstina();
                    if (!red.IsNull("sifraOpstina"))
                        opstina.Sifra = Convert.ToInt64(red["sifraOpstina"]);
                    if (!red.IsNull("nazivOpstina"))
                        opstina.Naziv = new Naziv(red["nazivOpstina"].ToString());

                    adresa.Grad.Opstina = opstina;


                    pp.Adresa = adresa;

                    if (!red.IsNull("Maticni_Broj"))
                        pp.MaticniBroj = red["Maticni_Broj"].ToString();

                    if (!red.IsNull("Sifra_Delatnosti"))
                        pp.SifraDelatnosti = red["Sifra_Delatnosti"].ToString();

                    if (!red.IsNull("Registarski_Broj"))
                        pp.RegistarskiBroj = red["Registarski_Broj"].ToString();

                    if (!red.IsNull("Poreski_Broj"))
                        pp.PoreskiBroj = red["Poreski_Broj"].ToString();


                    //Ovde vršimo učitavanje uslova prodaje

                    if (!red.IsNull("ProcenatPopustaDokument_Partner")
                        && !red.IsNull("kreditniLimit_Partner")
                        && !red.IsNull("procenatTolerancijeKL")
                        && !red.IsNull("zabranaProdaje")
                        && !red.IsNull("DaLiProsecnaValutacija_Partner")
                        && !red.IsNull("DaniFiksneValutacije_Partner")
                        && !red.IsNull("DaniDodatneValutacijePartner"))
                    {
                        // This block is entered only when all seven partner-level condition
                        // columns are non-null. If any one is null, UslovProdajePartner is left as
                        // the new partner object holds it.
                        Valutacija v = new Valutacija();
                        if (!red.IsNull("DaniDodatneValutacijePartner"))
                            v.DaniDodatneValutacije = Convert.ToInt32(red["DaniDodatneValutacijePartner"]);
                        if (!red.IsNull("DaniFiksneValutacije_Partner"))
                            v.DaniFiksneValutacije = Convert.ToInt16(red["DaniFiksneValutacije_Partner"]);
                        if (!red.IsNull("DaLiProsecnaValutacija_Partner"))
                            v.JeProsecnaValutacija = Convert.ToInt16(red["DaLiProsecnaValutacija_Partner"]) == 1 ? true : false;                            
                        UslovProdajePartner upp = new UslovProdajePartner();
                        if (!red.IsNull("ProcenatPopustaDokument_Partner"))
                            upp.ProcenatPopusta = Convert.ToDecimal(red["ProcenatPopustaDokument_Partner"]);
                        if (!red.IsNull("kreditniLimit_Partner"))
                            upp.KreditniLimit = Convert.ToDecimal(red["kreditniLimit_Partner"]);
                        if (!red.IsNull("procenatTolerancijeKL"))
                            upp.ProcenatTolerancijeKl = Convert.ToDecimal(red["procenatTolerancijeKL"]);
                        if (!red.IsNull("zabranaProdaje"))
                            upp.ZabranaProdaje = Convert.ToInt16(red["zabranaProdaje"]);

                        // The payment days are copied from the Valutacija onto the condition
                        // itself. Convert.ToInt16 throws OverflowException if the extra-days value
                        // exceeds 32767.
                        pp.UslovProdajePartner = upp;
                        pp.UslovProdajePartner.Valutacija = v;
                        pp.UslovProdajePartner.DaniDodatneValutacije = Convert.ToInt16(v.DaniDodatneValutacije);
                        pp.UslovProdajePartner.DaniFiksneValutacije = v.DaniFiksneValutacije;
                        upp.Valutacija = v;
                    }


                    // Ovde je kraj učitavanja uslova prodaje

                    if (kontaktTelefoni != null)
                    {
                        // Each contact row adds one entry even when its value column is null, so a
                        // row with a null number still yields a phone with no number. The fax,
                        // email, web page and bank account loops below follow the same rule.
                        foreach (DataRow red3 in kontaktTelefoni.Rows)
                        {
                            KontaktTelefon kt = new KontaktTelefon();
                            if (!red3.IsNull("telefon"))
                                kt.BrojTelefona = red3["telefon"].ToString();
                            pp.UbaciKontaktTelefon(kt);
                        }
                    }
                    if (kontaktFaxovi != null)
                    {
                        foreach (DataRow row in kontaktFaxovi.Rows)
                        {
                            Fax fax = new Fax();
                            if (!row.IsNull("brojFaxa"))
                                fax.Podatak = row["brojFaxa"].ToString();
                            pp.UbaciFax(fax);
                        }
                    }
                    if (kontaktEmails != null)
                    {
                        foreach (DataRow row in kontaktEmails.Rows)
                        {
                            EMail email = new EMail();
                            if (!row.IsNull("email"))
                                email.Podatak = row["email"].ToString();
                            pp.UbaciEmail(email);
                        }
                    }
                    if (kontaktWebStranice != null)
                    {
                        foreach (DataRow row in kontaktWebStranice.Rows)
                        {
                            HomePage hp = new HomePage();
                            if (!row.IsNull("adresaStrane"))
                                hp.Podatak = row["adresaStrane"].ToString();
                            pp.UbaciHomePage(hp);
                        }
                    }
                    if (kontaktZiroRacuni != null)
                    {
                        foreach (DataRow row in kontaktZiroRacuni.Rows)
                        {
                            ZiroRacun zr = new ZiroRacun();
                            if (!row.IsNull("ziroRacun"))
                                zr.BrojZr = row["ziroRacun"].ToString();
                            pp.UbaciZiroRacun(zr);
                        }
                    }

                    // The condition tables 1, 2, 8 and 9 are read only when ucitajUsloveProdaje is
                    // true. The partner-level conditions above are read either way.
                    if (ucitajUsloveProdaje)
                    {
                        //pravljenje liste UsloviProdajeArtikal
                        if (prodajaArtikla != null)
                        {
                            if (prodajaArtikla.Rows.Count > 0)
                            {
                                // Each row appends to the partner's existing article-condition
                                // collection. The article holds only the id, codes and name taken
                                // from the row, not a full load.
                                foreach (DataRow row in prodajaArtikla.Rows)
                                {
                                    UslovProdajeArtikal upArtikal = new UslovProdajeArtikal();

                                    Valutacija v = new Valutacija();
                                    if (!row.IsNull("daniDodatneValutacije"))
                                        v.DaniDodatneValutacije = Convert.ToInt16(row["daniDodatneValutacije"]);
                                    if (!row.IsNull("daniFiksneValutacije"))
                                        v.DaniFiksneValutacije = Convert.ToInt16(row["daniFiksneValutacije"]);
                                    if (!row.IsNull("datumOD"))
                                        v.DatumOd = Convert.ToDateTime(row["datumOD"]);
                                    Artikal a = new Artikal();
                                    if (!row.IsNull("fk_Artikal"))
                                        a.Id = Convert.ToInt64(row["fk_Artikal"]);
                                    if (!row.IsNull("sifraArt"))
                                        a.Sifra = Convert.ToInt64(row["sifraArt"]);
                                    if (!row.IsNull("alfaSifraArt"))
                                        a.DopunskaSifra = new DopunskaSifra(row["alfaSifraArt"].ToString());
                                    if (!row.IsNull("nazivArt"))
                                        a.Naziv = new Naziv(row["nazivArt"].ToString());
                                    upArtikal.Artikal = a;
                                    upArtikal.Valutacija = v;
                                    if (!row.IsNull("procenatPopusta"))
                                        upArtikal.ProcenatPopusta = Convert.ToDecimal(row["procenatPopusta"]);

                                    pp.UslovProdajeArtikal.Add(upArtikal);

                                }
                            }
                        }

                        if (prodajaRobnihGrupa != null)
                        {
                            if (prodajaRobnihGrupa.Rows.Count > 0)
                            {
                                // Goods-group rows append to the partner's existing collection.
                                // The group carries only its id and name from the row.
                                foreach (DataRow row in prodajaRobnihGrupa.Rows)
                                {
                                    UslovProdajeRobnaGrupa upArtikal = new UslovProdajeRobnaGrupa();

                                    Valutacija v = new Valutacija();

                                    if (!row.IsNull("daniDodatneValutacije"))
                                        v.DaniDodatneValutacije = Convert.ToInt16(row["daniDodatneValutacije"]);
                                    if (!row.IsNull("daniFiksneValutacije"))
                                        v.DaniFiksneValutacije = Convert.ToInt16(row["daniFiksneValutacije"]);
                                    if (!row.IsNull("datumOD"))
                                        v.DatumOd = Convert.ToDateTime(row["datumOD"]);

                                    RobnaGrupa rg = new RobnaGrupa();
                                    if (!row.IsNull("nazivRG"))
                                        rg.Naziv = new Naziv(row["nazivRG"].ToString());
                                    if (!row.IsNull("fk_RobnaGrupa"))
                                        rg.Id = Convert.ToInt64(row["fk_RobnaGrupa"]);

                                    upArtikal.Valutacija = v;
                                    upArtikal.RobnaGrupa = rg;
                                    if (!row.IsNull("procenatPopusta"))
                                        upArtikal.ProcenatPopusta = Convert.ToDecimal(row["procenatPopusta"]);


                                    pp.UslovProdajeRobnaGrupa.Add(upArtikal);

                                }
                            }
                        }

                        if (prodajaArtikalAkcijski != null)
                        {
                            if (prodajaArtikalAkcijski.Rows.Count > 0)
                            {
                                foreach (DataRow row in prodajaArtikalAkcijski.Rows)
                                {
                                    UslovProdajeArtikalAkcijski upArtikal = new UslovProdajeArtikalAkcijski();

                                    // Promotional conditions get zero extra and fixed payment
                                    // days. Only the start date is taken from the row.
                                    Valutacija v = new Valutacija();
                                    v.DaniDodatneValutacije = 0;
                                    v.DaniFiksneValutacije = 0;
                                    if (!row.IsNull("datumOD"))
                                        v.DatumOd = Convert.ToDateTime(row["datumOD"]);

                                    Artikal a = new Artikal();
                                    if (!row.IsNull("fk_Artikal"))
                                        a.Id = Convert.ToInt64(row["fk_Artikal"]);
                                    if (!row.IsNull("sifraArt"))
                                        a.Sifra = Convert.ToInt64(row["sifraArt"]);
                                    if (!row.IsNull("alfaSifraArt"))
                                        a.DopunskaSifra = new DopunskaSifra(row["alfaSifraArt"].ToString());
                                    if (!row.IsNull("nazivArt"))
                                        a.Naziv = new Naziv(row["nazivArt"].ToString());
                                    upArtikal.Artikal = a;
                                    upArtikal.Valutacija = v;
                                    // The promotional discount is stored in
                                    // ProcenatPopustaAkcijski, not in ProcenatPopusta.
                                    if (!row.IsNull("procenatPopusta"))
                                        upArtikal.ProcenatPopustaAkcijski = Convert.ToDecimal(row["procenatPopusta"]);

                                    pp.UslovProdajeArtikalAkcijski.Add(upArtikal); 
                                }
                            }
                        }

                        if (prodajaRobnihGrupaAkcijski != null)
                        {
                            if (prodajaRobnihGrupaAkcijski.Rows.Count > 0)
                            {
                                foreach (DataRow row in prodajaRobnihGrupaAkcijski.Rows)
                                {
                                    // Promotional goods-group rows carry only the start date and
                                    // the group's id and name; no discount is read for them.
                                    UslovProdajeRobnaGrupaAkcijski upArtikal = new UslovProdajeRobnaGrupaAkcijski();

                                    Valutacija v = new Valutacija();
                                    v.DaniDodatneValutacije = 0;
                                    v.DaniFiksneValutacije = 0;

                                    if (!row.IsNull("datumOD"))
                                        v.DatumOd = Convert.ToDateTime(row["datumOD"]);

                                    RobnaGrupa rg = new RobnaGrupa();
                                    if (!row.IsNull("nazivRG"))
                                        rg.Naziv = new Naziv(row["nazivRG"].ToString());
                                    if (!row.IsNull("fk_RobnaGrupa"))
                                        rg.Id = Convert.ToInt64(row["fk_RobnaGrupa"]);

                                    upArtikal.Valutacija = v;
                                    upArtikal.RobnaGrupa = rg;
                                



                                    pp.UslovProdajeRobnaGrupaAkcijski.Add(upArtikal);
                                }
                            }
                        }
                    }





                    return pp;
                }
                else
                    return null;
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region Dodato za analitiku

        /// <summary>
        /// Looks a partner up by tax number through sp_GetPoslovniPartnerByPIB, with sales
        /// conditions. prms[0] is converted to a string first.
        /// </summary>
        public object NadjiPartneraPoPIB(IBroker br, params object[] prms)
        {
            try
            {
                string pibPartnera = prms[0].ToString();
                return NadjiPoKriterijumu(pibPartnera, "sp_GetPoslovniPartnerByPIB", true);
                
            }
            catch { throw; }
        }

        /// <summary>
        /// Looks a partner up by code through sp_GetPoslovniPartnerBySifra. prms[0] is passed to
        /// the procedure as it is, without conversion.
        /// </summary>
        public object NadjiPodatakPoSifriPartnera(IBroker br, params object[] prms)
        {
            try
            {
                return NadjiPoKriterijumu(prms[0], "sp_GetPoslovniPartnerBySifra", true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes only the first parameter to NadjiPodatakPoSifri and returns its result.
        /// </summary>
        public object NadjiPodatakPoNazivu(IBroker br, params object[] prms)
        {
            try
            {
                return NadjiPodatakPoSifri(prms[0]);
                
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// prms[0] is the partner id. The optional prms[1] is the load-conditions flag, which
        /// defaults to true. The optional prms[2] is the company code, which defaults to the active
        /// company's Sifra. For example, (this, 42L) loads partner 42 with conditions for the
        /// active company, while NadjiPoSifriPreduzeca passes (id, true, company code).
        /// </summary>
        public object NadjiPartneraPoID(IBroker br, params object[] prms)
        {
            try
            {
                Int64 poslovniPartnerId = Convert.ToInt64(prms[0]);
                bool ucitajUsloveProdaje = true;
                Int64 sifraPreduzeca = -1;

                if (prms.Length > 1)
                {
                    ucitajUsloveProdaje = Convert.ToBoolean(prms[1]);
                }
                if (prms.Length > 2)
                {
                    sifraPreduzeca = Convert.ToInt64(prms[2]);
                }
                else
                {
                    sifraPreduzeca = Albeno.Init.AktivnoPreduzece.Sifra;
                }


                // The procedure receives the id, the company code, the active language id and
                // today's date as a short date string, whose format follows the current culture.
                DataSet ds = IzvrsiStoredProceduru("Galromex",
                                                    "sp_GetPoslovniPartnerByID",
                                                    poslovniPartnerId,
                                                    sifraPreduzeca,
                                                    Albeno.Init.AktivanJezik.ID,
                                                    DateTime.Now.ToShortDateString()) as DataSet;

                return UcitajPodatkeOPartneru(ds, ucitajUsloveProdaje);

               


            }
            catch (Exception)
            {
                throw;
            }
        }

        public object NadjiPartneraPoNazivu(IBroker br, params object[] prms)
        {
            try
            {
                string podatakPoug = prms[0].ToString();
                return NadjiPoKriterijumu(podatakPoug, "sp_GetPoslovniPartnerByNaziv", true);
                    
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Shared path for the tax-number, code and name lookups. Each runs the named procedure
        /// with the search value, the active company's code, the active language id and today's
        /// short date, then maps the result with UcitajPodatkeOPartneru.
        /// </summary>
        private object NadjiPoKriterijumu(object kriterijumPretrage, string nazivUskladisteneProcedure, bool ucitajUsloveProdaje)
        {
            try
            {
                DataSet ds = IzvrsiStoredProceduru("Galromex",
                                                    nazivUskladisteneProcedure,
                                                    kriterijumPretrage,
                                                    Albeno.Init.AktivnoPreduzece.Sifra,
                                                    Albeno.Init.AktivanJezik.ID,
                                                    DateTime.Now.ToShortDateString()) as DataSet;
                return UcitajPodatkeOPartneru(ds, ucitajUsloveProdaje);
            }
            catch
            {
                throw;
            }
        }
        #endregion


    }

}
