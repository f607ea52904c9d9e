using Albeno.SistemskeOperacije.Pretraga;

namespace Albeno.Kontroleri
{
    public sealed class StaticnaStavkaPretraga
    {
        private StaticnaStavkaPretraga()
        {
        }

        /// <summary>
        /// Metoda GetStaticneStavke() vraca sve staticne stavke za odredjenu staticnu tabelu
        /// </summary>
        /// <param name="sifraStaticneTabele"></param>
        /// <returns>StaticnaStavkaCollection - kolekcija sa pronadjenim staticnim stavkama</returns>
        public static Albeno.PoslovneKlase.Collections.StaticnaStavkaCollection GetStaticneStavke(int sifraStaticneTabele)
        {
            try
            {
                return StaticnaStavkePretragaSO.GetStaticneStavke(sifraStaticneTabele);
            }
            catch
            {
                throw;
            }
        }
    }
}
