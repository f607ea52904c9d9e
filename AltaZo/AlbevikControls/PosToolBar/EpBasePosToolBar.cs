/*
 * A TableLayoutPanel that shows the POS toolbar items of one layer at a time on a grid and keeps
 * the checked state of its check-box and radio-style buttons consistent. EpOnFillToolBarLayer
 * clears the panel and adds each item at its column and row with its spans. Each add passes
 * through OnControlAdded, which wires checkable buttons to AkcijaChecked and stamps their position
 * index. AkcijaChecked first raises EpAkcijaCheckedCustom so a subscriber can take over, and
 * otherwise runs the radio logic and raises EpAkcijaChecked. The last accepted button is kept in
 * SelektovaniButton across calls.
 */
using BazneKlase;
using BibliotekaKlasa;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AltaZo.AlbevikControls.PosToolBar
{
    public class EpBasePosToolBar : TableLayoutPanel
    {
        /// <summary>
        /// Raised by AkcijaChecked only when the custom pre-check did not claim the action;
        /// ValidacijaProsla and ErrorMessage are read back from the args after the handlers return.
        /// </summary>
        public event ZenlaRix_AkcijaCheckedEventHandler EpAkcijaChecked;
        [Category("Custom Events"), Description("Obradjuje status Checked bilo kog dugmeta akcija kase")]
        protected virtual void OnEpAkcijaChecked(ZenlaRix_AkcijaCheckedEventArgs e)
        {
            if (EpAkcijaChecked != null)
            {
                EpAkcijaChecked(this, e);
            }
        }

        /// <summary>
        /// Raised first in AkcijaChecked; if a handler sets CustomValidation on the args, the radio
        /// handling and EpAkcijaChecked are skipped entirely.
        /// </summary>
        public event ZenlaRix_AkcijaCheckedCustomEventHandler EpAkcijaCheckedCustom;
        [Category("Custom Events"), Description("Obradjuje status Checked bilo kog dugmeta akcija kase")]
        protected virtual void OnEpAkcijaCheckedCustom(ZenlaRix_AkcijaCheckedCustomEventArgs e)
        {
            if (EpAkcijaCheckedCustom != null)
            {
                EpAkcijaCheckedCustom(this, e);
            }
        }

        #region Variables

        /// <summary>
        /// Max broj indexa kolona, 
        /// </summary>
        private int xMaxColumnIndex = 0;
        /// <summary>
        /// Max broj indexa linija, 
        /// </summary>
        private int xMaxRowIndex = 0;
        /// <summary>
        /// index layera STUB 0,
        /// </summary>
        private int xLayerIndex = -1;

        #endregion

        /// <summary>
        /// The button last accepted by AkcijaChecked; the next radio-style button that changes
        /// unchecks and repaints this one. Controls.Clear in EpOnFillToolBarLayer does not reset
        /// it.
        /// </summary>
        EpPosToolBarControl SelektovaniButton = null;

        public EpBasePosToolBar()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.DoubleBuffer |
                     ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        #region Public Properties

        public int EpMaxColumnIndex
        {
            get
            {
                return xMaxColumnIndex;
            }
            set
            {
                xMaxColumnIndex = value;
            }
        }
        public int EpMaxRowIndex
        {
            get
            {
                return xMaxRowIndex;
            }
            set
            {
                xMaxRowIndex = value;
            }
        }
        /// <summary>
        /// Set by EpOnFillToolBarLayer to the layer currently shown; it stays -1 until the first
        /// fill.
        /// </summary>
        public int EpLayerIndex
        {
            get
            {
                return xLayerIndex;
            }
            set
            {
                xLayerIndex = value;
            }
        }

        #endregion

        #region Fns

        /// <summary>
        /// Handler for EpCheckedChange of every checkable button added to the panel. A sender that
        /// is not an EpPosToolBarControl leaves temi null, so both event args carry a null button.
        /// </summary>
        public void AkcijaChecked(object sender, ZenlaRix_CheckedChangeEventArgs e)
        {
            EpPosToolBarControl temi = null;
            if (sender is EpPosToolBarControl)
            {
                temi = ((EpPosToolBarControl)sender);
            }
            ZenlaRix_AkcijaCheckedCustomEventArgs epcust = new ZenlaRix_AkcijaCheckedCustomEventArgs(true, temi, "", false);
            // POZIVAM PRE AKCIJE DA LI JE OVA AKCIJA CUSTOM
            OnEpAkcijaCheckedCustom(epcust);
            // When a custom handler claims the action, nothing below runs and SelektovaniButton
            // keeps its old value.
            if (!epcust.CustomValidation)
            {

                /*Ukoliko je akcija checked, znaci da je otpusten neki od RADIO BUTTON-A ,
                 onda odradi kako treba */
                if (temi != null)
                {
                    // Only radio-style buttons clear the previous selection; a check-box still
                    // goes through validation and can become SelektovaniButton without unchecking
                    // anything. The previous button is unchecked before validation runs and stays
                    // unchecked even if validation fails.
                    if (temi.EpDaLiJeRadioButton)
                    {
                        if (SelektovaniButton != null)
                        {
                            SelektovaniButton.EpChecked = false;
                            SelektovaniButton.Invalidate();
                        }
                    }
                    ZenlaRix_AkcijaCheckedEventArgs xxxx = new ZenlaRix_AkcijaCheckedEventArgs(true, temi, "");
                    OnEpAkcijaChecked(xxxx);
                    // On success the sender becomes the remembered selection; on failure a
                    // non-empty ErrorMessage is shown and the field is left pointing at the
                    // earlier button.
                    if (xxxx.ValidacijaProsla)
                    {
                        SelektovaniButton = temi;
                    }
                    else
                    {
                        if (xxxx.ErrorMessage.Length > 0)
                        {
                            MessageBox.Show(xxxx.ErrorMessage);
                        }
                    }
                }
                else
                {
                    // With no button sender the remembered selection is cleared to null.
                    SelektovaniButton = temi;
                }
            }
        }

        /// <summary>
        /// Runs for every control added, including each one added by EpOnFillToolBarLayer. The base
        /// call adds the control to Controls before this event fires, so Count - 1 is the new
        /// control's position: the third item added gets EpButtonBarIndex 2.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs cea)
        {
            base.OnControlAdded(cea);
            // Ubacujem Handler za event Checked
            if (cea.Control is EpPosToolBarControl)
            {
                if ((((EpPosToolBarControl)cea.Control).EpDaLiJeCheckBox) || ((((EpPosToolBarControl)cea.Control).EpDaLiJeRadioButton)))
                {
                    // A layer is filled again on every page change: the handler is attached once.
                    ((EpPosToolBarControl)cea.Control).EpCheckedChange -= AkcijaChecked;
                    ((EpPosToolBarControl)cea.Control).EpCheckedChange +=
                        new ZenlaRix_CheckedChangeEventHandler(AkcijaChecked);
                }
                ((EpPosToolBarControl)cea.Control).EpButtonBarIndex = this.Controls.Count - 1;
            }
        }

        /// <summary>
        /// Fills Toolbar  with content
        /// </summary>
        /// <param name="layer">Current switchable VIEW</param>
        /// <param name="toolBarItems">Collection of ToolBarButton item</param>
        public void EpOnFillToolBarLayer(int layer, List<IEpPosToolBarItem> toolBarItems)
        {
            // Any exception is swallowed, so items added before a failure stay on the panel and
            // the rest of the list is dropped.
            try
            {
                // Removes the previous layer's controls without disposing them, so the same item
                // objects can be added again on a later fill.
                Controls.Clear();
                EpLayerIndex = layer;
                foreach (IEpPosToolBarItem epPosTbb in toolBarItems)
                {
                    epPosTbb.InLayer = true;
                    // An item that is not a Control becomes null through the cast, which makes Add
                    // throw; the catch below then ends the fill at that item.
                    Controls.Add(epPosTbb as Control, epPosTbb.TB_Column, epPosTbb.TB_Row);
                    SetColumnSpan(epPosTbb as Control, epPosTbb.TB_ColumnSpan);
                    SetRowSpan(epPosTbb as Control, epPosTbb.TB_RowSpan);
                }
                // Repaints once after all items are placed, not once per item.
                Invalidate();
            }
            catch { }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components only holds what InitializeComponent created; the hosted toolbar items are
            // released through the base Controls disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
