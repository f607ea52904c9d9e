using System;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase;
using Albeno.Systems.Kontroleri.Interfejsi;
using Albeno.Windows.Controls.GalromexDialogs;

namespace AlbenoKlijent
{
    /// <summary>
    /// Start of the ERP client: the logon form, the session from the database, then the main window.
    /// Logging off in the main window returns to the logon form.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            IInitAplikacijeGalromex init = InitFactory.KreirajKontroler();
            KontrolerHelper helper = new KontrolerHelper();
            while (helper.ValidirajKorisnikaAplikacije())
            {
                KorisnikAplikacije korisnik = helper.PoslednjiValidiraniKorisnik;
                try
                {
                    if (!init.UcitajInicijalnePodatkeAplikacije(korisnik.KorisnickoIme, korisnik.KorisnickaSifra))
                        return;
                }
                catch (Exception ex)
                {
                    PorukaDlg.PrikaziDialog(ex);
                    return;
                }
                GlavnaForma glavna = new GlavnaForma(init);
                Application.Run(glavna);
                if (!glavna.Odjavljen)
                    return;
            }
        }
    }
}
