/*
 * Holds the fixed ID, short code and display name of one document kind; the private constructor
 * blocks instances.
 */
namespace Albeno.Systems.Constants
{
    public class VrstaDokumentaKonst
    {
        public const int OTPREMNICA_RACUN_ID = 147;
        public const string OTPREMNICA_RACUN_ALFA_SIFRA = "OTRK";
        public const string OTPREMNICA_RACUN_NAZIV = "Otpremnica - racun kupcu";

        private VrstaDokumentaKonst()
        {
        }
    }
}
