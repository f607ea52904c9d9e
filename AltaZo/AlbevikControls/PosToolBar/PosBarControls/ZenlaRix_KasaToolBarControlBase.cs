using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AltaZo.Base;
using BibliotekaKlasa;

namespace AltaZo.AlbevikControls.PosToolBar.PosBarControls
{
    /// <summary>
    /// Osnova POS traka (kasa): drzi stavke trake (EpBarItems, svaka u svom sloju) i prikazuje u
    /// TOOL_BAR jedan sloj; dugmad za listanje prelaze na sledeci/prethodni sloj koji ima stavki,
    /// a povratak na roditelja javlja dogadjajem EpReturnToParent (npr. nadredjena kategorija).
    /// </summary>
    public class ZenlaRix_KasaToolBarControlBase : UserControl
    {
        private EpBasePosToolBar xToolBar = null;
        private readonly List<IEpPosToolBarItem> xBarItems = new List<IEpPosToolBarItem>();

        [Category("AlbeNo toolbar properties")]
        public event EventHandler EpReturnToParent;

        [Browsable(false)]
        public EpBasePosToolBar TOOL_BAR
        {
            get { return xToolBar; }
            set { xToolBar = value; }
        }

        /// <summary>Sve stavke trake, u svim slojevima.</summary>
        [Browsable(false)]
        public List<IEpPosToolBarItem> EpBarItems
        {
            get { return xBarItems; }
        }

        /// <summary>Prikazuje sloj layer: stavke tog sloja koje su rasporedjene.</summary>
        public void EpFillLayer(int layer)
        {
            TOOL_BAR.EpOnFillToolBarLayer(layer, xBarItems.FindAll(i => i.TB_LayerIndex == layer && !i.TB_Unassigned));
        }

        public void EpMoveButtonsAction(EpToolBarMoveButtonsAction akcija)
        {
            if (TOOL_BAR == null) return;
            int layer = TOOL_BAR.EpLayerIndex;
            switch (akcija)
            {
                case EpToolBarMoveButtonsAction.GetNextLayer:
                    if (!xBarItems.Exists(i => i.TB_LayerIndex > layer && !i.TB_Unassigned)) return;
                    layer++;
                    while (!xBarItems.Exists(i => i.TB_LayerIndex == layer && !i.TB_Unassigned)) layer++;
                    break;
                case EpToolBarMoveButtonsAction.GetPreviousLayer:
                    if (!xBarItems.Exists(i => i.TB_LayerIndex >= 0 && i.TB_LayerIndex < layer && !i.TB_Unassigned)) return;
                    layer--;
                    while (!xBarItems.Exists(i => i.TB_LayerIndex == layer && !i.TB_Unassigned)) layer--;
                    break;
                case EpToolBarMoveButtonsAction.LayOutReturnToParent:
                    if (EpReturnToParent != null) EpReturnToParent(this, EventArgs.Empty);
                    return;
            }
            EpFillLayer(layer);
        }

        /// <summary>Prazni traku: nema stavki ni prikazanog sloja.</summary>
        public void EpBarItemsClear()
        {
            xBarItems.Clear();
            if (TOOL_BAR == null) return;
            TOOL_BAR.Controls.Clear();
            TOOL_BAR.EpLayerIndex = -1;
        }
    }

    /// <summary>Dugme za listanje slojeva POS trake; EpMoveButtonType kaze u kom pravcu.</summary>
    public class ZenlaRix_KasaToolBarMoveButton : EpDugmeBase
    {
        [Category("AlbeNo toolbar properties")]
        public EpToolBarMoveButtonsAction EpMoveButtonType { get; set; }
    }

    /// <summary>Traka stavki menija izabrane kategorije: slojevi se listaju kao na traci akcija.</summary>
    public class ZenlaRix_KasaMenuItemBar : ZenlaRix_KasaPosActionsBar
    {
        public ZenlaRix_KasaMenuItemBar()
        {
            Name = "ZenlaRix_KasaMenuItemBar";
        }
    }
}
