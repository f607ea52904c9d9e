namespace Albeno.PR
{
    /// <summary>
    /// Kinds of the organizational categories; the value is the static item the procedures take
    /// for the category (139 = organizational unit).
    /// </summary>
    public enum OrganizacioneKategorije
    {
        Orgjed = 139
    }
}
