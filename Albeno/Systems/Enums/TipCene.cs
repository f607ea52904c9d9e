/*
 * Two price kinds with implicit values: Maloprodajna is 0 and Veleprodajna is 1.
 */
namespace Albeno.Systems.Enums
{
    public enum TipCene
    {
        Maloprodajna,
        Veleprodajna
    }
}
