using System;
using System.Windows.Forms;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;
using BazneKontroleNew;

namespace AltaZo.Kontrole
{
    /// <summary>
    /// Polje za potvrdu (BazniCheckNew) sa natpisom Caption, stanjem DaLiTrue, opisom ToolTipText i
    /// dogadjajem EpCheckBoxCheckedChange pri svakoj promeni stanja.
    /// </summary>
    public class EpCheckBox : BazniCheckNew
    {
        private ToolTip toolTip;
        private string toolTipText;

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public bool DaLiTrue
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                // The ToolTip is created only once a non-null text is set. Setting null before
                // that creates nothing; setting null afterwards clears the tip on the existing
                // ToolTip.
                if (toolTip == null && value != null)
                    toolTip = new ToolTip();
                if (toolTip != null)
                    toolTip.SetToolTip(this, value);
            }
        }

        public event EpCheckBoxEventHandler EpCheckBoxCheckedChange;

        protected override void OnCheckedChanged(EventArgs e)
        {
            // Base first, so CheckedChanged handlers run before EpCheckBoxCheckedChange. The event
            // args carry the new state.
            base.OnCheckedChanged(e);
            if (EpCheckBoxCheckedChange != null)
                EpCheckBoxCheckedChange(this, new EpCheckBoxEventArgs(Checked));
        }

        protected override void Dispose(bool disposing)
        {
            // Only the ToolTip created by this class is disposed here.
            if (disposing && toolTip != null)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
