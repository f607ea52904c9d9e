using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using _Word = Microsoft.Office.Interop.Word;

namespace BibliotekaKlasa.StandardComponentsSupport
{
    public partial class ListViewDodatniTaskovi
    {
        /// <summary>
        /// Otvara dokument taska oznacenog u listi: noviDokument = sablon TASK.dot popunjen
        /// podacima taska (modul nazivModulaTaska), inace oznaceni dodatak taska iz baze. Word
        /// dokument se otvara u Word-u; kada ga korisnik zatvori, presretanjeVorda pita za datum i
        /// opis i cuva ga u bazu (novi ili izmena dodatka). Ostale vrste dokumenata (PDF, Excel,
        /// slika) otvara program sistema.
        /// </summary>
        private void podigniDokTaska(bool noviDokument, string nazivModulaTaska)
        {
            int indexOznacen = lvTaskovi.SelectedIndices.Count > 0 ? lvTaskovi.SelectedIndices[0] : -1;
            if (indexOznacen < 0)
            {
                return;
            }
            object unmissing = System.Reflection.Missing.Value;
            string privremeni = Path.Combine(Application.StartupPath, putanjaTempTaskDoc);

            if (!noviDokument && oznacenTask.getFk_St_431() != 2335)
            {
                string ekstenzija = oznacenTask.getFk_St_431() == 2333 ? ".pdf" : oznacenTask.getFk_St_431() == 2334 ? ".xlsx" : ".jpg";
                string datoteka = Path.Combine(Path.GetTempPath(), "EpTask" + oznacenTask.getIdOpisTaska() + ekstenzija);
                File.WriteAllBytes(datoteka, oznacenTask.getDokument());
                Process.Start(datoteka);
                return;
            }

            trebaInsertVordDoka = noviDokument;
            idTaskDodatak = (int)podaciTaskovipoRadniku.getIdTask()[indexOznacen];
            idPrijaveDodatak = (int)podaciTaskovipoRadniku.getIdPrijave()[indexOznacen];
            vordAplikacija = new _Word.Application();
            if (noviDokument)
            {
                object sablon = Path.Combine(Application.StartupPath, putanjaTaskDoc.Replace('\\', Path.DirectorySeparatorChar));
                vordTaskDok = vordAplikacija.Documents.Add(ref sablon, ref unmissing, ref unmissing, ref unmissing);
                popuniSablonTaska(indexOznacen, nazivModulaTaska);
                datumTaskaDodatak = DateTime.Now;
                opisTaskaDodatak = string.Empty;
            }
            else
            {
                File.WriteAllBytes(privremeni, oznacenTask.getDokument());
                object fileName = privremeni;
                vordTaskDok = vordAplikacija.Documents.Open(ref fileName, ref unmissing, ref unmissing, ref unmissing, ref unmissing,
                    ref unmissing, ref unmissing, ref unmissing, ref unmissing, ref unmissing, ref unmissing, ref unmissing,
                    ref unmissing, ref unmissing, ref unmissing, ref unmissing);
                datumTaskaDodatak = oznacenTask.getDatum() ?? DateTime.Now;
                opisTaskaDodatak = oznacenTask.getOpis();
            }
            ((_Word.ApplicationEvents4_Event)vordAplikacija).DocumentBeforeClose += vordDokumentSeZatvara;
            vordAplikacija.Visible = true;
        }

        /// <summary>Korisnik zatvara dokument u Word-u: zatvaranje preuzima presretanjeVorda.</summary>
        private void vordDokumentSeZatvara(_Word.Document dokument, ref bool odustani)
        {
            ((_Word.ApplicationEvents4_Event)vordAplikacija).DocumentBeforeClose -= vordDokumentSeZatvara;
            odustani = true;
            presretanjeVorda();
        }
    }
}
