using System;
using System.Windows.Forms;
using AltaZo.Base;

namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Dugme kalkulacije: Sacuvaj (pIdLexeme 22) ili Ponisti (pIdLexeme 21); klikom poziva
    /// meSacuvajKalkulacija ili mePonistiKalkulacija kontrole kalkulacije u kojoj stoji.
    /// </summary>
    public class EpDugmeKalkAll : EpDugmeBase
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Any other lexeme, an unset one included, means cancel unless the button is named
            // epDugmeSacuvaj.
            bool sacuvaj = pIdLexeme == 22 || Name == "epDugmeSacuvaj";
            // This acts on the nearest calculation control above the button. With none above, only
            // the base click runs.
            for (Control c = Parent; c != null; c = c.Parent)
            {
                if (c is UnosKalkulacije)
                {
                    if (sacuvaj) ((UnosKalkulacije)c).meSacuvajKalkulacija(); else ((UnosKalkulacije)c).mePonistiKalkulacija();
                    return;
                }
                if (c is UnosKalkulacijeNew)
                {
                    if (sacuvaj) ((UnosKalkulacijeNew)c).meSacuvajKalkulacija(); else ((UnosKalkulacijeNew)c).mePonistiKalkulacija();
                    return;
                }
                // Any other control derived from BaseUnosKalkulacije reaches this branch.
                if (c is Base.BaseUnosKalkulacije)
                {
                    if (sacuvaj) ((Base.BaseUnosKalkulacije)c).meSacuvajKalkulacija(); else ((Base.BaseUnosKalkulacije)c).mePonistiKalkulacija();
                    return;
                }
            }
        }
    }
}
