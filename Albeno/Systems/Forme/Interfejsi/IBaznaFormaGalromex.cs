/*
 * Extends the base form with settable names for its select, insert, update, delete and report
 * stored procedures. It adds mePopuniDataset, which takes a dataset index and returns a string.
 */
using Albeno.Forme.Interfejsi;

namespace Albeno.Systems.Forme.Interfejsi
{
    public interface IBaznaFormaGalromex : IBaznaForma
    {
        string mePopuniDataset(int indexDataSetaZaPopunjavanje);
        string pKojaSpSelect { get; set; }
        string pKojaSpInsert { get; set; }
        string pKojaSpUpdate { get; set; }
        string pKojaSpDelete { get; set; }
        string pKojaSpRpt { get; set; }
    }
}
