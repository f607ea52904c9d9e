/*
 * Observer contract: OsveziPrikazOrgJed receives whether the organizational unit is loaded.
 */
namespace Albeno.Systems
{
    public interface IOrganizacionaJedinicaObserver
    {
        void OsveziPrikazOrgJed(bool jeUcitana);
    }
}
