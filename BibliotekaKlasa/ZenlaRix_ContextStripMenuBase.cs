using System.Drawing;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Podatak stavke menija: ID (leksema/akcija), sifra i naziv.
    /// </summary>
    public class ZenlaRix_CustomPodatak
    {
        public int ID { get; set; }
        public string Sifra { get; set; }
        public string Naziv { get; set; }
    }

    /// <summary>
    /// Context meni u stilu aplikacije.
    /// </summary>
    public class ZenlaRix_ContextStripMenuBase : ContextMenuStrip
    {
        public ZenlaRix_ContextStripMenuBase()
        {
            this.ShowImageMargin = false;
        }
    }

    /// <summary>
    /// Naslov grupe stavki (ne moze se kliknuti); tekst je leksema.
    /// </summary>
    public class ZenlaRix_ContextStripMenuHeaderBase : ToolStripLabel
    {
        public ZenlaRix_ContextStripMenuHeaderBase(int idLexeme)
        {
            this.Text = BazneKlase.BazneFunkcije.bfMojCaption(idLexeme.ToString());
            this.Font = new Font(SystemFonts.MenuFont, FontStyle.Bold);
            this.ForeColor = EpAplUtilities.ASP_COLORTABLE.Border;
        }
    }

    /// <summary>
    /// Stavka menija koja nosi svoj podatak (po ID-u se bira akcija).
    /// </summary>
    public class ZenlaRix_ContextStripMenuItemBase : ToolStripMenuItem
    {
        private ZenlaRix_CustomPodatak cUSTOM_PODATAK;

        public ZenlaRix_ContextStripMenuItemBase(ZenlaRix_CustomPodatak podatak)
        {
            cUSTOM_PODATAK = podatak;
            this.Text = podatak.Naziv;
            this.Name = "cmi" + podatak.ID;
        }

        public ZenlaRix_CustomPodatak CUSTOM_PODATAK
        {
            get { return cUSTOM_PODATAK; }
        }
    }
}
