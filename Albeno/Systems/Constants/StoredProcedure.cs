/*
 * Holds the names of SQL Server stored procedures as string constants, so callers pass a constant
 * instead of a literal when they run a command by name. Each value must match the database
 * object's name exactly, or the call fails at run time rather than at compile time. The class has
 * no state and no instances; its members are read only through the type name.
 */
namespace Albeno.Systems.Constants
{
	/// <summary>
	/// Description of StoredProcedure.
	/// </summary>
    public sealed class StoredProcedure
    {
        /// <summary>
        ///  Procedura za stanje artikla
        /// </summary>
        public const string RptStanjeArtikla = "sp_RptStanjeArtikla";

        /// <summary>
		/// SP -> InsertZalihaStavkaDok1.
		/// </summary>
		public const string InsertZalihaStavkaDok1 = "sp_insertZalihaStavkaDok1";

		/// <summary>
		/// SP -> InsertRtDokument2.
		/// </summary>
		public const string InsertRtDokument2 = "sp_InsertRtDokument2";

		/// <summary>
		/// SP -> VratiVrstaDokumentKalElementSet1.
		/// </summary>
		public const string VratiVrstaDokumentKalElemSet1 = "sp_VratiVrstaDokumentKalElementSet1";

        /// <summary>
		/// SP -> VratiVrstaDokumentKalElementSet.
		/// </summary>
		public const string VratiVrstaDokumentKalElemSet = "sp_VratiVrstaDokumentKalElementSet";

		/// <summary>
		/// SP -> UpdateZalihaStavkaDok.
		/// </summary>
		public const string UpdateZalihaStavkaDok = "sp_UpdateZalihaStavkaDok";

		/// <summary>
		/// SP -> PageZalihaStavkaDok1.
		/// </summary>
		public const string PageZalihaStavkaDok1 = "sp_PageZalihaStavkaDok1";

        /// <summary>
        /// SP -> PageRT_Dokument.
        /// </summary>
        public const string PageRT_Dokument = "sp_PageRT_Dokument";

        /// <summary>
        /// SP -> PageRT_DokumentKonkretan.
        /// </summary>
        public const string PageRT_DokumentKonkretan = "sp_PageRT_DokumentKonkretan";

		/// <summary>
		/// Unlike most entries here, this value has no sp_ prefix, so it names a different database
		/// object than the sp_ procedures around it.
		/// </summary>
		public const string RtZalihaStavkaDok = "rt_ZalihaStavkaDok";

		/// <summary>
		/// SP -> GetStaticneStavkeKonfiguracija.
		/// </summary>
		public const string GetStaticneStavkeKonfiguracija = "sp_GetStaticneStavkeKonfiguracija";
		/// <summary>
		/// SP -> VratiPredlogTrebovanje.
		/// </summary>
		public const string VratiPredlogTrebovanje = "sp_VratiPredlogTrebovanje";

		/// <summary>
		/// SP -> InsertPorudzbinaZaglavlje.
		/// </summary>
		public const string InsertPorudzbinaZaglavlje = "sp_InsertPorudzbinaZaglavlje";
		/// <summary>
		/// SP -> InsertPorudzbinaStavke.
		/// </summary>
		public const string InsertPorudzbinaStavke = "sp_InsertPorudzbinaStavke";

        /// <summary>
        /// SP -> PageVrstaDokument1.
        /// </summary>
        public const string PageVrstaDokument1 = "sp_PageVrstaDokument1";

		/// <summary>
		/// Both export constants share one base name; this one carries the _Job suffix in both its
		/// name and its value, so the two are never interchangeable.
		/// </summary>
		public const string ExportNalogaZaKnjizenje_Job="sp_ExportNalogaZaKnjizenje_Job";

		public const string ExportNalogaZaKnjizenje="sp_ExportNalogaZaKnjizenje";
		
		public const string GetDokumentaPregled="sp_GetDokumentaPregled";

		public const string GetPreduzeceParam="sp_GetPreduzeceParam";

		/// <summary>
		/// The value begins with a lowercase letter while the constant's name does not; callers
		/// always get the value exactly as written here.
		/// </summary>
		public const string InicijalniPodaciLogon="sp_inicijalniPodaciLogon";

		public const string RptAnalitickaKartica="sp_RptAnalitickaKartica";

		/// <summary>
		/// SP -> InsertZalihaStavkaDokPovracaj.
		/// </summary>
		public const string InsertZalihaStavkaDokPovracaj = "sp_InsertZalihaStavkaDokPovracaj";


		/// <summary>
		/// SP -> ObradaDokumenata.
		/// </summary>
		public const string ObradaDokumenta = "sp_ObradaDokumenata";


		/// <summary>
		/// SP -> Uslovi prodaje
		/// </summary>
		public const string PagePartnerProdajaUslovArtikal = "sp_PagePartnerProdajaUslovArtikal";


		public const string GetNosiocKarticePoBrojuKartice="sp_GetNosiocKarticePoBrojuKartice";


        #region Ceo Uslovi Prodaje

        /// <summary>
        /// The procedure name is the one for uslovi prodaje without the Artikal suffix, unlike
        /// PagePartnerProdajaUslovArtikal above.
        /// </summary>
        public const string PagePartnerProdajaUslov = "sp_PagePartnerProdajaUslov";

        #endregion

        #region Stavke Dokumenta

        public const string DeleteRT_ZalihaStavkaDok = "sp_DeleteRT_ZalihaStavkaDok";

        /// <summary>
        /// The trailing n in both the name and the value keeps this apart from
        /// UpdateZalihaStavkaDok; the constant a caller picks decides which procedure runs.
        /// </summary>
        public const string UpdateZalihaStavkaDokn = "sp_UpdateZalihaStavkaDokn";

        public const string GetNosiocKarticePoPrezimenu = "sp_GetNosiocKarticePoPrezimenu";


        public const string UpdateZalihaStavkaDokValutacijaSve = "sp_UpdateZalihaStavkaDokValutacijaSve";

        public const string UpdateRtDokument2n = "sp_UpdateRtDokument2n";

        /// <summary>
        /// Also an n variant, paired with InsertZalihaStavkaDok1 by the same suffix rule.
        /// </summary>
        public const string InsertZalihaStavkaDok1n = "sp_insertZalihaStavkaDok1n";

        #endregion

        #region Artikal

        public const string GetArtikalEan = "sp_GetArtikalEan";

        public const string GetArtikalByID = "sp_GetArtikalByID";

        public const string PageArtikalSt22 = "sp_pageArtikalSt22";

        #endregion

        #region Dokumenti


        /// <summary>
        /// Per-user variant of PageRT_Dokument, with _ZaKorisnika appended to the same base name.
        /// </summary>
        public const string PageRT_Dokument_ZaKorisnika = "sp_PageRT_Dokument_ZaKorisnika";



        #endregion

        /// <summary>
        /// The constant's name and its value differ: storniranje a stavka runs an insert procedure,
        /// so a storno is written as a new stavka row.
        /// </summary>
        public const string StornirajStavkuDokumenta = "sp_InsertZalihaStavkaDokStorno";

        #region ShowRoom

        /// <summary>
        /// The spelling in the value has to stay as it is, because it must equal the database
        /// object's name.
        /// </summary>
        public const string InsertStatusStavkeByDokumetnIDShowRoom = "sp_InsertStatusStavkeByDokumetnIDShowRoom";

        #endregion

        /// <summary>
        /// The private constructor stops the class from being created with new.
        /// </summary>
        private StoredProcedure()
        {
        }
    }
}
