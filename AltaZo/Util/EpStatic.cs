namespace AltaZo.Util.EpStatic
{
    /// <summary>
    /// Akcija reda cenovnika o kojoj kontrola za unos reda javlja domacinu.
    /// </summary>
    public enum AkcijeCenovnikRedUnos
    {
        PojedinacniUnos,
        MasovniUnos,
        CheckBoxMasovniUnos,
        OznaciSve,
        KorekcijaIznosProcenat,
        PrimeniTBRNaSve,
        PrimeniTnc_DI,
        PrimeniTnc_IP
    }
}
