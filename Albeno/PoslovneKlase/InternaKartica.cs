/*
 * A domain object that implements IInternaKartica and has no members except a public parameterless
 * constructor.
 */
using Albeno.Systems.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel;

namespace Albeno.PoslovneKlase
{   
    public class InternaKartica:DomenskiObjekat,IInternaKartica
    {

        public InternaKartica()
        {
        }
    }
}
