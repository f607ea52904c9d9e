/*
 * Builds the dialog button, setting its flat look first and then, outside the XP style, letting
 * its own renderer paint it.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using Microsoft.Win32;
using BibliotekaKlasa;
using Albeno.Systems.Configurations;
using Albeno.Windows.Controls;

namespace Albeno.Windows.Controls.GalromexDialogs
{
	public partial class PorukaDlgButton: System.Windows.Forms.Button, BibliotekaKlasa.AlbevikUtil.IZenlaRix_ControlRenderer
  {

    public PorukaDlgButton()
    {
      InitializeComponent();

      // XP keeps stock button painting plus the border drawn in OnPaint; every other style needs
      // UserPaint set for the gradient renderers.
      if(AppSettingsHelper.ApplicationVisualStyle!=Albeno.Systems.Enums.EpColorStyle.ColorStyleXp )
        this.XZenlaRix_SetControlStyle();
     
    }

  }

}
