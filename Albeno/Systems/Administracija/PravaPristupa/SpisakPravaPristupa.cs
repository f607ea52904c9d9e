/*
 * Non-instantiable holder of numeric access-right identifiers, exposed as public static int
 * fields.
 */
namespace Albeno.Systems.Administracija.PravaPristupa
{
    public class SpisakPravaPristupa
    {
        /// <summary>
        /// The private constructor blocks instances, so the values are read through the class name.
        /// </summary>
        private SpisakPravaPristupa()
        {
        }

        /// <summary>
        /// These are static fields rather than const, so callers read the current value at run time
        /// instead of having it compiled in, and any code may assign a new value.
        /// </summary>
        public static int PravoAzuriranjaUPrethodnojGodini = 32;
        public static int PravoPretragaPoPrezimenu = 46;
        public static int PravoPromeneDatumaDokumenta = 59;

        public static int Fakturisanje = 64;
        public static int Izdavanje = 65;
        public static int IzmenaDokumentaDrugihOperatera = 66;
        public static int HladnjacaShowRoom = 68;
        public static int FormiranjeFakture = 69;
        public static int UnosForsiraneValutacije = 72;
        public static int UnosForsiranogPopusta = 73;        
        public static int UnosForsiranogTroska = 74;
        public static int PrikazAnalitickeKarticeDomacegKupca = 75;
        public static int PravoAutorizacijeUnosaValutacijeIPopusta = 76;
        public static int StampanjaNalogaZaOtpremuShowRoom = 77;
        public static int StampanjeZbirnogNalogaShowRoom = 78;
        public static int StorniranjeDokumenta = 84;
    }
}
