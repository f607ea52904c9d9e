/*
 * Declares a document type as a domain object with a read-only Naziv and read-only required-data
 * and edit-allowed flags.
 */
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.Systems.Interfaces
{
    public interface ITipDokumenta : IDomenskiObjekat
    {
        bool JeObavezanPodataka { get;}
        bool JeDozvoljenaIzmena { get; }
        string Naziv { get; }
    }
}
