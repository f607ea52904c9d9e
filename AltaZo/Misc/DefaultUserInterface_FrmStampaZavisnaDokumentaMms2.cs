/*
 * Reads one printer-selection flag from the first row of a table for the dependent-documents print
 * form. It defaults to false when the table, row or column is missing or the conversion throws.
 */
using System.Data;

namespace AltaZo.Misc
{
  public class DefaultUserInterface_FrmStampaZavisnaDokumentaMms2
  {
    private bool izborPrintera = false;
    public bool IzborPrintera
    {
      get { return this.izborPrintera; }
    }

    public DefaultUserInterface_FrmStampaZavisnaDokumentaMms2(DataTable dt)
    {
      try
      {
        this.izborPrintera = Konverter.KonvertujObjekatBool(dt.Rows[0]["FrmStampaZavisnaDokumentaMms2_IzborPrintera"]);
      }
      catch
      {
        this.izborPrintera = false;
      }
    }

    public DefaultUserInterfaceForm UserInterfaceForm
    {
      get { return DefaultUserInterfaceForm.FrmStampaZavisnaDokumentaMms2; }
    }
  }
}
