/*
 * Reads one row of settings for a form from a DataTable into read-only flags and a list of
 * document-type ids. Any column that is missing or fails to convert falls back to false or an
 * empty list. The constructor does all the parsing once, and the members below only read the
 * stored values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AltaZo.Misc
{
    public class DefaultUserInterface_frmTrebovanjaPO_SingleConfig
    {
        bool rezervacijaBonitetaVanPrintServisa = false;
        /// <summary>
        /// The true initializer never survives construction, because the constructor assigns either
        /// the converted value or false.
        /// </summary>
        bool mozeZbirnoKomisioniranjefrmTrebovanjaPO = true;
        bool osveziBonitetRealTimefrmTrebovanjaPO = false;
        IList<int> fkDokAvansReadOnly = new List<int>();
        bool avansDefaultParams = false;

        public DefaultUserInterface_frmTrebovanjaPO_SingleConfig(DataTable dt)
        {
            // Only the first row is read, so an empty table throws here and each setting takes its
            // fallback.
            try { rezervacijaBonitetaVanPrintServisa = Konverter.KonvertujObjekatBool(dt.Rows[0]["RezervacijaBonitetaVanPrintServisa"]); }
            catch { rezervacijaBonitetaVanPrintServisa = false;}
            try { mozeZbirnoKomisioniranjefrmTrebovanjaPO = Konverter.KonvertujObjekatBool(dt.Rows[0]["MozeZbirnoKomisioniranjefrmTrebovanjaPO"]); }
            catch { mozeZbirnoKomisioniranjefrmTrebovanjaPO = false;}
            try { osveziBonitetRealTimefrmTrebovanjaPO = Konverter.KonvertujObjekatBool(dt.Rows[0]["OsveziBonitetRealTimefrmTrebovanjaPO"]); }
            catch { osveziBonitetRealTimefrmTrebovanjaPO = false;}
            try
            {
                // The column holds comma-separated ids; entries that convert to zero or less are
                // skipped, so "3,0,7" yields [3, 7].
                string ids = dt.Rows[0]["FkVrstaDokumenataAvansReadOnly"].ToString();
                string[] idsArray = ids.Split(',');
                int id = 0;
                foreach (string item in idsArray)
                {
                    id = Konverter.KonvertujObjekatInt(item);
                    if (id > 0){fkDokAvansReadOnly.Add(id);}
                }
            }
            catch { fkDokAvansReadOnly = new List<int>();}
            try { avansDefaultParams = Konverter.KonvertujObjekatBool(dt.Rows[0]["avansDefaultParams"]);}
            catch { avansDefaultParams = false;}
        }

        public DefaultUserInterfaceForm UserInterfaceForm {get { return DefaultUserInterfaceForm.frmTrebovanjaPO_SingleConfig; }}
        public bool RezervacijaBonitetaVanPrintServisa {get { return rezervacijaBonitetaVanPrintServisa; }}
        public bool MozeZbirnoKomisioniranjefrmTrebovanjaPO { get { return mozeZbirnoKomisioniranjefrmTrebovanjaPO; } }
        public bool OsveziBonitetRealTimefrmTrebovanjaPO { get { return osveziBonitetRealTimefrmTrebovanjaPO; } }

        public bool DaLiFkVrstaDokumenataAvansReadOnly( int Fk_VrstaDokumenta)
        {
            // This is a linear search, and duplicate ids in the list do not change the result.
            try { return fkDokAvansReadOnly.IndexOf(Fk_VrstaDokumenta) != -1; }
            catch { return false; }
        }

        public bool ImaDokumenataAvansReadOnly
        {
            get {
                try { return fkDokAvansReadOnly.Count > 0; }
                catch { return false; }
            }
        }

        public bool AvansDefaultParams { get { return avansDefaultParams; } }
    }

}
