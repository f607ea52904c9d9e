namespace Albeno.Systems.Constants
{
	/// <summary>
	/// Provides constants for static elements.
	/// </summary>
	public sealed class StaticneStavke
	{
		/// <summary>
		/// Artikli.
		/// </summary>
		public const int GotoviProizvodi = 104;
		/// <summary>
		/// Organizaciona Jedinica.
		/// </summary>
		public const int OrganizacionaJedinica = 139;
        /// <summary>
        /// Poslovni Partner.
        /// </summary>
        public const int PoslovniPartner = 141;
		/// <summary>
		/// Komercijalno pakovanje.
		/// </summary>
		public const int KomercijalnoPakovanje = 157;
		/// <summary>
		/// Transportno pakovanje.
		/// </summary>
		public const int TransportnoPakovanje = 158;
        /// <summary>
        /// Petraga Maticnih Parametara
        /// </summary>
        public const int PetragaMaticnihPodataka = 864;

		/// <summary>
		/// Kupac Domaci.
		/// </summary>
		public const int KupacDomaci = 15;
		/// <summary>
		/// Kupac Strani.
		/// </summary>
		public const int KupacStrani = 16;
		/// <summary>
		/// Dobavljac Domaci.
		/// </summary>
		public const int DobavljacDomaci= 17;
		/// <summary>
		/// Dobavljac Strani.
		/// </summary>
		public const int DobavljacStrani = 73;
		/// <summary>
		/// Kupac dobavljac.
		/// </summary>
		public const int KupacDobavljac = 653;
		/// <summary>
		/// Banke.
		/// </summary>
		public const int Banke = 74;
		/// <summary>
		/// Advokati.
		/// </summary>
		public const int Advokati = 75;
		/// <summary>
		/// Oditori.
		/// </summary>
		public const int Oditori = 76;
		/// <summary>
		/// Savezne ustanove.
		/// </summary>
		public const int SavezneUstanove = 77;
		/// <summary>
		/// Proizvodjac.
		/// </summary>
		public const int Proizvodjac = 531;
		/// <summary>
		/// Vojna posta. 
		/// </summary>
		public const int VojnaPosta = 634;
		/// <summary>
		/// Radnik u firmi.
		/// </summary>
		public const int RadnikUFirmi = 142;
		/// <summary>
		/// Fizicko lice van firme.
		/// </summary>
		public const int FizickoLiceVanFirme = 143;
        /// <summary>
        /// Organizacione celine.
        /// </summary>
        public const int OrganizacionaCelina = 228;
        /// <summary>
        /// Osnovna sredstva.
        /// </summary>
        public const int OsnovnoSredstvo = 414;
        /// <summary>
        /// Interno trebovanje
        /// </summary>
        public const int TrebovanjeInterno = 873;
        /// <summary>
        /// Preferirani dobavljac
        /// </summary>
        public const int TrebovanjePreferiraniDobavljac = 874;
        /// <summary>
        /// Storno vrste dokumenta
        /// </summary>
        public const int StornoDokumentVrsteDokumenta = 1230;
        /// <summary>
        /// This ID is not in sequence with the packaging IDs KomercijalnoPakovanje (157) and
        /// TransportnoPakovanje (158).
        /// </summary>
        public const int KomercijalnoPakovanje_Proveri_Kolicinu = 900;

        /// <summary>
        /// Podrazumevajuce konta
        /// </summary>
        public const int KontoDomacegDobavljaca = 771;
        /// <summary>
        /// The default account IDs are not contiguous: 771, 772 and 773, then 784 for foreign
        /// suppliers.
        /// </summary>
        public const int KontoDomacegKupca = 772;
        public const int KontoKupacInostrani = 773;
        public const int KontoDobavljacInostrani = 784;

        /// <summary>
        /// Podrazumevajuci dokumenti
        /// </summary>
        public const int PodrazumevajuciDokumentVPKase = 923;

        

        /// <summary>
        /// Analitika - partner
        /// </summary>
        public const int VrstaAnalitike_Partner = 41+1;
        /// <summary>
        /// Evaluated at compile time, so this equals 215.
        /// </summary>
        public const int IzlazniDokument = 214+1;
        /// <summary>
        /// Evaluated at compile time, so this equals 214. Note that it is one less than
        /// IzlazniDokument.
        /// </summary>
        public const int UlaznaDokumenta = 213+1;

        public const int RegularniIzrazZaProveruEanSaVage = 823;

        #region StavkeShowRoomVrstaDokumenta
        public const int ShowRoomVrstaDokumenta = 1125;

        #endregion



        #region NoviArtikal

        /// <summary>
        /// Artikal.StatusArtikla
        /// </summary>
        public const int ArtikalStatusNeaktivan = 849;
        /// <summary>
        /// The article status IDs run 849 to 851, then jump to 982 and 983.
        /// </summary>
        public const int ArtikalStatusBlokiranoIzdavanje = 850;
        public const int ArtikalStatusAktivan = 851;
        public const int ArtikalStatusBlokiranaNabavka = 982;
        public const int ArtikalStatusPotpunoBlokiran = 983;

        /// <summary>
        /// Artikal.Namena
        /// </summary>
        public const int NamenaArtiklaVP = 112;
        /// <summary>
        /// The purpose IDs run 112 to 115, then 118, with Neodredjeno at 889.
        /// </summary>
        public const int NamenaArtiklaMP = 113;
        public const int NamenaArtiklaMpVp = 114;
        public const int NamenaArtiklaProizvodnju = 115;
        public const int NamenaArtiklaOsnovnoSredstvo = 118;
        public const int NamenaArtiklaNeodredjeno = 889;

        /// <summary>
        /// Artikal.nacinNabavke
        /// </summary>
        public const int NacinNabavkeArtiklaOdDobavljaca = TrebovanjePreferiraniDobavljac; //  874;
        /// <summary>
        /// This is an alias that always equals TrebovanjeInterno, so changing one changes the
        /// other.
        /// </summary>
        public const int NacinNabavkeArtiklaInterno = TrebovanjeInterno; // 873;

        public const int DozvoljenoIzdavanjeFaktureUsledPrekoracenjaBoniteta = 1175;

        

        #endregion

        /// <summary>
        /// The private constructor prevents instances; the class only holds constants.
        /// </summary>
        private StaticneStavke()
        {
        }
	}
}
