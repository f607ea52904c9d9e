/*
 * Loads the items of a document and today's list of documents for the active document type. It
 * does this by passing a partly filled IzlaznaFaktura to DokumentSO. The invoice object only
 * carries the type, ID and number the query needs.
 */
using Albeno.SistemskeOperacije;
using System.Data;
using Albeno.PoslovneKlase;

namespace Albeno.Kontroleri
{
    public class DokumentKontroler
    {
        DokumentSO dokumentSO;

        
        public DokumentKontroler()
        {
            dokumentSO = new DokumentSO();
        }

        public DataTable UcitajStavkeDokumenta(int idDokumenta, long brojDokumenta)
        {
            IzlaznaFaktura dokument = new IzlaznaFaktura();
            // The type is taken from AktivnaVrstaDokumenta at each call, not fixed when the
            // controller is created.
            dokument.VrstaDokumenta = AktivnaVrstaDokumenta.AktivnaVrsta;

            dokument.Id = idDokumenta;
            dokument.Sifra = brojDokumenta;
            return dokumentSO.GetStavkeDokumenta(dokument);
        }

        public System.Data.DataTable GetSpisakDokumenataZaKorisnikaNaDanasnjiDan()
        {
            IzlaznaFaktura dokument = new IzlaznaFaktura();
            dokument.VrstaDokumenta = AktivnaVrstaDokumenta.AktivnaVrsta;
            return dokumentSO.GetSkupDokumenataNaDanasnjiDan(dokument, 0);
        }
    }
}
