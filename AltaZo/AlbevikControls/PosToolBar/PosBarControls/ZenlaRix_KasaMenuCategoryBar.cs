/*
 * Sets up double-buffered user painting and builds the designer layout, whose three move buttons
 * (up, next layer, previous layer) share one click handler that empties the linked menu-item bar
 * and then hands the clicked button's move action to EpMoveButtonsAction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AltaZo.AlbevikControls.PosToolBar.PosBarControls
{
    public partial class ZenlaRix_KasaMenuCategoryBar : ZenlaRix_KasaToolBarControlBase
    {
        public ZenlaRix_KasaMenuCategoryBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            TOOL_BAR = toolBar;
        }

        private void MoveButtons_Click(object sender, System.EventArgs e)
        {
            if (sender is ZenlaRix_KasaToolBarMoveButton)
            {
                // When TOOL_BAR_MI is unset, its items stay and only the move runs.
                if (TOOL_BAR_MI != null) TOOL_BAR_MI.EpBarItemsClear();
                this.EpMoveButtonsAction(((ZenlaRix_KasaToolBarMoveButton)sender).EpMoveButtonType);
            }
        }
    }
}
