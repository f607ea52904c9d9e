/*
 * Declares the base form contract: language and report settings, modal display, a help provider
 * and a start precondition. SetDopunskePodatke takes a params object array of extra data and
 * reports success as a bool, and RETURN_VALUE is an untyped result slot.
 */
using System.Windows.Forms;


namespace Albeno.Forme.Interfejsi
{
    public interface IBaznaForma
    {
        bool JeStartovanaIzDrugeForme{get;set;}
        int TrenutniJezik { get; set; }
        int DefaultJezik { get; set; }
        bool JeFormaPozvanaIzDrugeForme { get; set; }
        int RptModel { get; set; }
        bool UserImaRWOgranicenje { get; set; }
        void PrikaziModalnuFormu();
        HelpProvider EpHelpProvider { get; }
        bool IspunjenPreduslovZaStartovanje { get;}

        bool SetDopunskePodatke(params object[]parametriZaFormu);
        object RETURN_VALUE { get; set; }
        bool KoristimLayoutDGV_Helper { get; set; }
        
    }
    
}
