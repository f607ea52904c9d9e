using System.Data.SqlClient;
using System.Drawing;
using Albeno.Init;
using Albeno.Systems.Configurations;

namespace BazneKlase
{
    /// <summary>
    /// Globalna podesavanja aplikacije: rezim razvoja, korisnik, jezici preduzeca, fontovi i boje baznih kontrola.
    /// </summary>
    public static class Setuj
    {
        /// <summary>
        /// Rezim razvoja (dizajn ekrana): kontrole tada ne proveravaju unos i ne pisu u parametre komandi.
        /// </summary>
        public static bool pRazvoj = false;

        /// <summary>Korisnicko ime aktivnog korisnika sesije (Albeno.Init).</summary>
        public static string pImeUsera { get { return AktivanKorisnik.GetAktivniKorisnik == null ? string.Empty : AktivanKorisnik.GetAktivniKorisnik.KorisnickoIme; } }
        public static int pNivoUsera = 0;
        public static int pDefaultJezikFirme = 1;
        /// <summary>
        /// Jezici preduzeca redosledom unosa: [i, 0] je ID jezika.
        /// </summary>
        public static int[,] aJeziciPreduzeca = new int[,] { { 1 } };

        public static Font pFontLabele = new Font("Microsoft Sans Serif", 8.25F);
        public static Color pForeColorLabele = Color.Black;
        public static Color pForeColorLabeleMlS = Color.Navy;
        public static Color pForeColorLabeleAkoJeObaveznoPolje = Color.Maroon;
        public static Color pBackColorLabele = Color.Transparent;

        public static Font pFontCombo = new Font("Microsoft Sans Serif", 8.25F);
        public static Color pBackColorCombo = Color.White;
        public static Color pForeColorCombo = Color.Black;

        public static Font pFontDugmeta = new Font("Microsoft Sans Serif", 8.25F);
        public static Font pFontDugmetaOB = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
        public static Color pBackColorDugmeta = SystemColors.Control;
        public static Color pForeColorDugmeta = Color.Black;
        public static Color pBackColorDugmetaOB = Color.LightSteelBlue;
        public static Color pForeColorDugmetaOB = Color.Black;
        public static Color pBackColorDugmetaMouE = Color.LightYellow;
        public static Color pBackColorDugmetaMouEOB = Color.Khaki;
        public static Color pBackColorDugmetaMouH = Color.LightYellow;
        public static Color pBackColorDugmetaMouHOB = Color.Khaki;

        /// <summary>
        /// Sesija (Albeno.Init): sifra aktivnog preduzeca, glavni jezik i korisnik aplikacije.
        /// </summary>
        public static int pAktivnoPreduzece { get { return (int)AktivnoPreduzece.Sifra; } }
        public static int pGlavniJezik { get { return (int)AktivanJezik.ID; } }
        public static int pSifraUsera { get { return (int)AktivanKorisnik.ID; } }

        /// <summary>
        /// Konekcioni string baze Galromex za korisnika baze iz konfiguracije.
        /// </summary>
        public static string pConnectionString { get { return AppSettingsHelper.FormirajKonekcioniStringZaBazu("Galromex"); } }

        private static SqlConnection fEpConn;
        /// <summary>
        /// Zajednicka konekcija na bazu Galromex; ko je otvori, zatvara je.
        /// </summary>
        public static SqlConnection epConn
        {
            get { return fEpConn ?? (fEpConn = new SqlConnection(pConnectionString)); }
        }

        /// <summary>
        /// Vrednost koju forma dobija pri otvaranju (npr. sifra staticke tabele), i sifra koju je izabrala pri zatvaranju.
        /// </summary>
        public static string pPomocnaPromenljiva = string.Empty;
        public static string pGlavniVratioSam = string.Empty;

        /// <summary>Forma (sa svojim skladistenim procedurama) koja se sledeca otvara.</summary>
        public static Albeno.PoslovneKlase.FormaGalromex pUskladiteneProcedure = null;

        public static void SetUskladiteneProcedure(Albeno.PoslovneKlase.FormaGalromex forma)
        {
            pUskladiteneProcedure = forma;
        }

        /// <summary>
        /// Naziv, adresa (ulica i broj) i mesto aktivnog preduzeca iz sesije (Albeno.Init), za zaglavlja izvestaja.
        /// </summary>
        public static string pNazivAktivnogPreduzeca { get { return AktivnoPreduzece.Partner.Naziv.Originalni; } }
        public static string pAdresaAktivnogPreduzeca { get { return AktivnoPreduzece.Partner.Adresa.UlicaIBroj; } }
        public static string pMestoAktivnogPreduzeca
        {
            get { return AktivnoPreduzece.Partner.Adresa.Grad == null ? string.Empty : AktivnoPreduzece.Partner.Adresa.Grad.Naziv.Originalni; }
        }
    }
}
