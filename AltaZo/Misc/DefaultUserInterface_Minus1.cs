/*
 * Reads three print settings from the first row of a table: whether a print service is used, the
 * laser print model name and the copy count. The field initializers and the catch block hold the
 * same defaults, so any failed read leaves true, "RegionV3_Laser" and 1, whichever read failed.
 */
using System.Data;

namespace AltaZo.Misc
{
  public class DefaultUserInterface_Minus1
  {

    private bool koristimServisZaStampuNaloga = true;
    public bool KoristimServisZaStampuNaloga
    {
      get { return this.koristimServisZaStampuNaloga; }
    }

    private string modelStampeLaser = "RegionV3_Laser";
    public string ModelStampeLaser
    {
      get { return this.modelStampeLaser; }
    }

    private int brojKopijaNalogaKomisioniranje = 1;
    public int BrojKopijaNalogaKomisioniranje
    {
      get { return this.brojKopijaNalogaKomisioniranje; }
    }

    public DefaultUserInterface_Minus1(DataTable dt)
    {
      try
      {
        this.koristimServisZaStampuNaloga = Konverter.KonvertujObjekatBool(dt.Rows[0]["koristimServisZaStampuNaloga"]);
        // A DBNull value becomes an empty string here, not the default model.
        this.modelStampeLaser = dt.Rows[0]["modelStampeLaser"].ToString();
        this.brojKopijaNalogaKomisioniranje = Konverter.KonvertujObjekatInt(dt.Rows[0]["brojKopijaNalogaKomisioniranje"]);

      }
      catch 
      {
        this.koristimServisZaStampuNaloga = true;
        this.modelStampeLaser = "RegionV3_Laser"; 
        this.brojKopijaNalogaKomisioniranje = 1; 
      }
    }

    public DefaultUserInterfaceForm UserInterfaceForm
    {
      get { return DefaultUserInterfaceForm.stampaNalogaDodatnaKonfiguracija; }
    }   
  }
}
