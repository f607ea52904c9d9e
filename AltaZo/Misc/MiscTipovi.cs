using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AltaZo.Data;

namespace AltaZo.Misc
{
    /// <summary>
    /// Forme cije se podrazumevane vrednosti ekrana citaju iz baze (sp_VratiFormaUserInterfaceDefaultParametri,
    /// @kojaFormaID je vrednost clana).
    /// </summary>
    public enum DefaultUserInterfaceForm
    {
        stampaNalogaDodatnaKonfiguracija = -1,
        frmKomisioniranje = 1760,
        frmPregledNaloga_Komisioniranje = 1821,
        frmKreiranjeIzlaznihDokumentaNaOsnovuTrebovanja = 2016,
        FrmStampaZavisnaDokumentaMms2 = 2017,
        frmTrebovanjaPO_SingleConfig = 2018
    }

    /// <summary>
    /// Kako procedura javlja prekid: nikako, tabelom (SELECT), porukom (RAISERROR) ili povratnom vrednoscu (RETURN).
    /// </summary>
    public enum TipGreskeSqlPrekidProcedure
    {
        /// <summary>
        /// NONE is 0, the value an unset field of this type holds.
        /// </summary>
        NONE,
        SELECT,
        RAISERROR,
        RETURN
    }

    /// <summary>
    /// Vrste stavki POPDV analitike (FK_ST_645).
    /// </summary>
    public enum POPDVAnalitikaType
    {
        /// <summary>
        /// Each value is 645 followed by one digit, matching FK_ST_645 in the summary.
        /// </summary>
        Robno = 6451,
        LikvidaturaDokumenataRobno = 6452,
        Fakturisanje_Robe_Usluga = 6453,
        LikvidaturaDokumenataFakturisanjeRobeIUsluga = 6454,
        LikvidaturaRacun = 6455,
        Likvidatura = 6456
    }

    /// <summary>Staticna tabela statusa trebovanja (Fk_Stat_tab u logu statusa dokumenta).</summary>
    public enum TrebovanjaStatusType
    {
        StatusTrebovanja = 445
    }

    /// <summary>Konkretan status trebovanja (Fk_Stat_stavka u logu statusa dokumenta).</summary>
    public enum TrebovanjaKonkretanStatus
    {
        /// <summary>
        /// Both are items of table StatusTrebovanja (445) and are stored together with it in the
        /// same status log row.
        /// </summary>
        Komisionirano = 2432,
        Fakturisano = 2449
    }

    /// <summary>Kolona po kojoj sp_VratiModeliStampeForma redja modele stampe (@sort).</summary>
    public enum RptmodelFormaSort
    {
        KolonaId = 1
    }

    /// <summary>Smer redjanja modela stampe (@order).</summary>
    public enum RptmodelFormaOrder
    {
        Rastuce = 1
    }

    /// <summary>Vrste faktura podsistema (FK_ST_217) iz kojih se faktura moze uvesti.</summary>
    public enum PodsistemFakturaVrsta
    {
        /// <summary>
        /// Each value is 217 followed by one digit, matching FK_ST_217 in the summary.
        /// </summary>
        AndroidProdaja = 2171,
        AndroidProdajaSelvemex = 2172,
        WebProdaja = 2173,
        RensavanProdaja = 2174
    }

    public interface IPOPDVAnalitika
    {
    }

    public interface IPOPDVRobno
    {
        int Fk_st_28_1 { get; set; }
        int Fk_Id_fk_st_28_1 { get; set; }
        int FK_ST_42 { get; set; }
        int Fk_VrstaDokument { get; set; }
        long Broj_Dokumenta { get; set; }
        long ID { get; set; }
    }

    public interface IPOPDVFaru
    {
        int Fk_St_217 { get; set; }
        long BrojFakture { get; set; }
    }

    public interface IPOPDVOstalo
    {
        long ID { get; set; }
    }

    public interface IDataBase2Xml
    {
        Errors SaveXml(string sp, object[,] objs, Encoding encoding);
    }

    public interface IDokumentStatus445
    {
        string VratiPodatakRadnik();
        TrebovanjaPodatakOrgJedinica GetTrebovanjaPodatakOrgJedinica { get; }
    }

    public interface IPlanPopisaInterniPrebacajOrgJedinica
    {
        /// <summary>
        /// The overloads without TipGreskeSqlPrekidProcedure or RadimKontrolu leave those choices
        /// to the implementation.
        /// </summary>
        ErrorTipGreskeSqlPrekidProcedure VratiProveru(int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum, TipGreskeSqlPrekidProcedure TipGreskeSqlPrekidProcedure);
        ErrorTipGreskeSqlPrekidProcedure VratiProveru(int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum);
        bool VratiProveruImaZabranu(IWin32Window owner, int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum, bool RadimKontrolu);
        bool VratiProveruImaZabranu(IWin32Window owner, int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum);
        bool VratiProveruImaZabranu(IWin32Window owner, long Fk_Dokument);
    }

    public interface IBonitetPartnerBlokiranDialog
    {
        void SetMessagePrefix(string message);
        /// <summary>
        /// BONITET_KUPAC_BLOKIRAN_PRVIPUT is passed by ref, so the implementation can change the
        /// caller's flag between calls.
        /// </summary>
        bool PartnerBlokiranDialog(bool blokiran, bool autorizacija, bool skipAuthorization, ref bool BONITET_KUPAC_BLOKIRAN_PRVIPUT, string partner);
    }

    /// <summary>
    /// Rabatna politika trebovanja: nazivi procedura (IKalkulativniElementiTrebovanjeRabatneKlase) i
    /// ponasanje forme (IFormaOprema).
    /// </summary>
    public interface IRabatnaPolitikaPOTrebovanje
    {
        /// <summary>
        /// These values are stored procedure names, so each implementation decides which procedures
        /// the trebovanje form calls.
        /// </summary>
        string sp_VratiArtikalPO_Trebovanje_WMS { get; }
        string sp_VratiArtikalDetaljiPO_WMS { get; }
        string sp_UpdateKalkulativniElementiTrebovanje_WMS { get; }
        /// <summary>
        /// This has the same shape as IBonitetPartnerBlokiranDialog.PartnerBlokiranDialog, minus
        /// the autorizacija argument.
        /// </summary>
        bool PartnerBlokiranDialog(bool blokiran, bool skipAuthorization, ref bool BONITET_KUPAC_BLOKIRAN_PRVIPUT, string partner);
        bool GroupByArtikalBarkodSumKolicina { get; }
        bool DaLiObjedinjenDokumentPrikazKopiranjeStavkiIzPO1 { get; }
        bool KontrolaMestoIsporukeUnos { get; }
        string KoristimParametarStaticneStavkeKonfiguracija_3141 { get; }
        bool FokusMestoIsporukeUnosT5 { get; }
        bool OmoguciAnalitikuBwsHelperForm { get; }
        bool sp_UpdateKalkulativniElementiTrebovanje_WMS_PetljaOneByOne { get; }
        bool SporneStavkeKopiranje_UracunajRabatTretirajKaoValidne { get; }
    }

    public interface IRptmodelForma
    {
        List<RptModelForma> GetList { get; }
    }

    public interface IExternalFileConfigurationParser
    {
        string Extension { get; }
        string StringFormatBarCode { get; }
        bool ImaSetovanje { get; }
    }

    public interface IExternalFilePositions
    {
        int PositionBarCode { get; }
        int PositionQuantity { get; }
        bool ConfigurationOk { get; }
    }

    public interface IItemScalesInfo
    {
        string BarCode { get; }
        decimal Weight { get; }
    }

    public interface IExternalFileImportStructure
    {
        IItemScalesInfo ItemScalesInfo { get; set; }
    }

    public interface IBarCodeQuantity
    {
    }

    public interface IFolderHandler
    {
        void ImportPripremiFoldere(string SS4061);
        void Arhiviranje(string SS4061, string FileSamIzabrao);
    }
}
