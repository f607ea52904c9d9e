/*
 * Observer contract: OsveziPrikaz receives whether a user is logged in.
 */
namespace Albeno.Systems
{
    public interface IAktivanKorisnikObserver
    {
        
        
        void OsveziPrikaz(bool jeLogovan);

    }
}
