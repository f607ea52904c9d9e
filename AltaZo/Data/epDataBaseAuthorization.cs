/*
 * Asks the database whether fk_orgjedinica is blocked for AktivnoPreduzece.Sifra. Each check
 * builds a SELECT on a scalar SQL function from the company code, the unit id, the server's
 * current date and a DaliRobno flag, then runs it through epDataObjects.VratiPodatakExecuteText.
 * The Status overloads only return the answer. The other overloads also show an info dialog when
 * the unit is blocked. A null or unconvertible result counts as blocked.
 */
using System;
using BazneKlase;
using Albeno.Windows.Controls.GalromexDialogs;
using Albeno.Init;

namespace AltaZo.Data
{
    public class epDataBaseAuthorization
 {

    public epDataBaseAuthorization( )
     {
     }
      /// <summary>
      /// Passes an empty message and DaliRobno 1, so a blocked unit shows the default captioned
      /// text.
      /// </summary>
      public static Boolean DaLiOrganizacionaJedinicaBlokirana(int fk_orgjedinica)
      {
          return DaLiOrganizacionaJedinicaBlokirana(fk_orgjedinica, string.Empty);
      }

      public static Boolean DaLiOrganizacionaJedinicaBlokiranaStatus(int fk_orgjedinica, short DaliRobno)
      {
          Boolean Status=false;
          System.Object Result=null;

          string Upit = string.Empty;

          // The numbers are concatenated into the SQL text. For example, a DaliRobno of 1
          // formatted with "0" ends the call with ", GETDATE(),1)".
          Upit = "SELECT [dbo].[fn_GetOrganizacionaJedinicaBlokirana] ("
              + AktivnoPreduzece.Sifra.ToString()+","+ fk_orgjedinica.ToString() + ", GETDATE()," + DaliRobno.ToString("0") + ")";
       
          Result = AltaZo.Data.epDataObjects.VratiPodatakExecuteText(Upit);
          
          if (Result == null)
              Status=true;
          else
          {
              try
              {
                  Status = Convert.ToBoolean(Result);
              }
              catch
              {
                  // A value that Convert.ToBoolean cannot read, such as a string other than True
                  // or False, is also treated as blocked.
                  Status = true;
              }
          }

          return Status;
      }

      public static Boolean DaLiOrganizacionaJedinicaBlokiranaStatus(int fk_orgjedinica)
      {
          return DaLiOrganizacionaJedinicaBlokiranaStatus(fk_orgjedinica, 1);
      }

      public static Boolean DaLiOrganizacionaJedinicaBlokirana(int fk_orgjedinica,string MessText)
      {
          // Turns a null MessText into an empty string, so the Length check below does not throw
          // and the default text is used instead.
          return DaLiOrganizacionaJedinicaBlokirana(fk_orgjedinica, MessText ?? string.Empty, 1);
      }

      public static Boolean DaLiOrganizacionaJedinicaBlokirana(int fk_orgjedinica, string MessText, short DaliRobno)
      {
          Boolean Status = false;
          System.Object Result = null;

          string Upit = string.Empty;

          Upit = "SELECT [dbo].[fn_GetOrganizacionaJedinicaBlokirana] ("
              + AktivnoPreduzece.Sifra.ToString() + "," + fk_orgjedinica.ToString() 
              + ", GETDATE()," + DaliRobno.ToString("0") + ")";

          Result = AltaZo.Data.epDataObjects.VratiPodatakExecuteText(Upit);

          if (Result == null)
              Status = true;
          else
          {
              try
              {
                  Status = Convert.ToBoolean(Result);
              }
              catch
              {
                  Status = true;
              }
          }

          if (Status)
          {
              // Empty text is replaced by captions 142 and 2822 joined with ": ".
              if (MessText.Length == 0)
                  MessText = BazneKlase.BazneFunkcije.bfMojCaption("142") + ": " + BazneKlase.BazneFunkcije.bfMojCaption("2822");

              PorukaDlg.PrikaziInfoPoruku(MessText);
          }

          return Status;
      }

        
    }

     
}
