/*
 * Declares the long Id that IDomenskiObjekat inherits, and with it every domain object.
 */
namespace Albeno.PoslovneKlase
{
    public interface IVrednosniObjekat
    {
        long Id { get; set; }
    }
}
