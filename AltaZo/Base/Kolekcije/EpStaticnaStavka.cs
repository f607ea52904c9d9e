namespace AltaZo.Base.Kolekcije
{
    /// <summary>
    /// Jedna stavka staticke tabele (red koji vracaju sp_VratiStaticneStavkeJezik*).
    /// </summary>
    public class EpStaticnaStavka
    {
        public int Fk_stat_tab { get; set; }
        public int Fk_stat_Stavke { get; set; }
        public int Pk_id { get; set; }
        public int Sifra_stat_Stav { get; set; }
        public string Naziv_Staticne_tabele { get; set; } = string.Empty;
        public string Naziv_Stavke { get; set; } = string.Empty;
        public string Opis_Stavke { get; set; } = string.Empty;
        public string Parametar_Stavke { get; set; } = string.Empty;
        public string Parametar_Stavke1 { get; set; } = string.Empty;
        public string Parametar_Stavke2 { get; set; } = string.Empty;
        public string Parametar_Stavke3 { get; set; } = string.Empty;
        public string Parametar_Stavke4 { get; set; } = string.Empty;
        public string Sifra_stat_Stav_alfa { get; set; } = string.Empty;
        public int SelektovanaStavka { get; set; }
    }
}
