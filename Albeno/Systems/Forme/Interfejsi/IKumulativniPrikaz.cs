/*
 * Declares cumulative displays for an article or a document. The article method takes an int
 * fk_artikal, the document method a string fk_Dokument, and each takes an alfaSifra string.
 */
namespace Albeno.Systems.Forme.Interfejsi
{
    public interface IKumulativniPrikaz
    {
        string FkDokumenta { get; set; }
        string KojiDokument { get; set; }
        void PrikaziKumulativneVrednostiArtikla(int fk_artikal,string alfaSifraVrsteDokumenta);
        
        void PrikaziKumulativneVrednostiDokumenta(string fk_Dokument, string alfaSifraDokumenta);
    }
}
