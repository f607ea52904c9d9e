using System.Data;

namespace Albeno.Systems.Kontroleri.Interfejsi
{
    /// <summary>
    ///     <para>Konfiguracija aplikacije, tj. postavljanje inicijalnih vrednosti aktuelne organizacione jedinice,
    ///     poslovne godine i podsistema.</para> 
    /// </summary>
    public interface IInitAplikacijeGalromex
    {
        bool UcitajInicijalnePodatkeAplikacije(string korisnickoIme, string korisnickaSifra, params object[] parametri);
        /// <summary>
        /// Each setter takes an id and returns an int result.
        /// </summary>
        int SetAktivnoPreduzece(long preduzeceID);
        int SetAktivnuPoslovnuGodinu(long poslovnaGodinaID);
        int SetAktivniPodsistem(long podsistemID);
        void OdjaviKorisnika();
        /// <summary>
        /// Loads the initial state from a DataSet together with the user's credentials.
        /// </summary>
        void SetInicijalniPodaci(DataSet dsInitPodaci, string korisnickoIme, string korisnickaSifra);

    }
}
