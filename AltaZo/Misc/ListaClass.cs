namespace ListaClass
{
    /// <summary>Kolona liste konfiguracije koja se cita (naziv clana je naziv kolone).</summary>
    public enum ListaType
    {
        Sifra
    }

    /// <summary>Staticna stavka konfiguracije koja drzi listu (vrednost je id stavke).</summary>
    public enum ConfigurationType
    {
        ID_RabatnaPolitika = 3140
    }

    /// <summary>Vrsta podataka u listi.</summary>
    public enum DataType
    {
        Sector
    }
}
