/*
 * Observer contract: OnKonekcijaStatusPromenjen receives whether the connection is open.
 */
namespace Albeno.Systems
{
    public interface IKonekcijaKreiranaObserver
    {
        void OnKonekcijaStatusPromenjen(bool jeOtvorena);
    }
}
