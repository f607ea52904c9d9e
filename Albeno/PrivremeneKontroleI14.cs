// TEMPORARY (branch i14): placeholders until branch `kontrole` (the owner of these controls) is merged;
// delete this file and its line in Albeno.csproj then.
using System.Drawing;
namespace AltaZo.Base
{
    public class EpTextBoxBase : System.Windows.Forms.TextBox
    {
        public event AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler EpTextBoxBaseValidating;
        public object Value { get { int i; return int.TryParse(Text, out i) ? (object)i : Text; } }
        public object SetValue { set { Text = System.Convert.ToString(value); if (EpTextBoxBaseValidating == null) { } } }
        public AltaZo.Util.TbMask zMask { get; set; }
        public int DecimZaokruzenjeNa { get; set; }
        public bool InputOk { get; set; }
        public bool SelektujemCeoText { get; set; }
        public bool DelBriseCeoText { get; set; }
        public object pKojaDelKomanda { get; set; }
        public object pKojaInsKomanda { get; set; }
        public object pKojaMiJeSelect { get; set; }
        public object pKojaUpdKomanda { get; set; }
        public int pKojiSamRedniBrojIUParametra { get; set; }
        public bool pKoristimProveruPerioda { get; set; }
        public string pTabelaSpSifraNext { get; set; }
        public bool pUnosObavezan { get; set; }
        public bool pZabraniPristup { get; set; }
        public bool pZakObrPer { get; set; }
    }
}
namespace AltaZo.Kontrole
{
    public class EpDugme : System.Windows.Forms.Button
    {
        public bool DefColor { get; set; }
        public Color mojDefColor { get; set; }
        public Color mojDefForeColor { get; set; }
        public Color pBojaOkvira { get; set; }
        public int pIdLexeme { get; set; }
        public object pKojiRpt { get; set; }
        public bool pKoristimFlatStyle { get; set; }
    }
    public class EpImageButton : System.Windows.Forms.Button
    {
        public Color DefBackColor { get; set; }
        public Color DefHoverColor { get; set; }
    }
}
