/*
 * Declares a payment-term group: a PTab key and a short day count.
 */
namespace Albeno.DomenskiModel.Interfejsi
{
    public interface IGrupaValutacija
    {
        long PTab { get; set; }
        short DaniValutacije { get; set; }
    }
}
