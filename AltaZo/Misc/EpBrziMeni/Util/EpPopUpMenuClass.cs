/*
 * Holds the event-argument types that carry a quick-menu item to its handlers, along with mouse or
 * action details. EpBMItem builds EpBMItemMouseEventArgs in each of its mouse overrides. These
 * classes only store what their constructors are given, and every property also has a public
 * setter.
 */
using System;
using System.Windows.Forms;

using BibliotekaKlasa;
using BazneKlase;

namespace AltaZo.Misc.EpBrziMeni.Util
{
    /// <summary>
    /// Has no members beyond an empty constructor.
    /// </summary>
    public class EpBrziMenuUtil
    {
        public EpBrziMenuUtil()
        {
        }
    }

    #region EventArgs

    public class EpBMItemClickEventArgs : EventArgs
    {
        private EpBMItem xBMeniItem = null;
        private MouseButtons xKojiMouseButton = MouseButtons.None;
        bool xDaLiPraviClick = false;
        int xKolikoClick = 0;

        // znaci od pozicije [-1] do [n]
        int xRightClickIndex = -1;

        /// <summary>
        /// Stores the five values exactly as given, with no checks, so a null item or a negative
        /// count is kept as is.
        /// </summary>
        public EpBMItemClickEventArgs(EpBMItem BMitem, MouseButtons kojiMouseButton, bool daLiPraviClick, int kolikoClick, int rightClickIndex)
        {
            xBMeniItem = BMitem;
            xKojiMouseButton = kojiMouseButton;
            xDaLiPraviClick = daLiPraviClick;
            xKolikoClick = kolikoClick;
            xRightClickIndex = rightClickIndex;
        }

        public int RightClickIndex
        {
            get { return this.xRightClickIndex; }
            set { this.xRightClickIndex = value; }
        }

        public int KolikoClick
        {
            get { return this.xKolikoClick; }
            set { this.xKolikoClick = value; }
        }

        public bool DaLiPraviClick
        {
            get { return xDaLiPraviClick; }
            set { xDaLiPraviClick = value; }
        }

        public MouseButtons KojiMouseButton
        {
            get { return xKojiMouseButton; }
            set { xKojiMouseButton = value; }
        }

        public EpBMItem BMeniItem
        {
            get { return xBMeniItem; }
            set { xBMeniItem = value; }
        }
    }

    public class EpBMItemMouseEventArgs : EventArgs
    {
        private EpBMItem xBMeniItem = null;
        /// <summary>
        /// The framework's mouse arguments are kept as one object, so handlers read button, clicks
        /// and location from EpMouseEventArgs. When EpBMItem forwards an event from a child
        /// control, the location is relative to that child.
        /// </summary>
        System.Windows.Forms.MouseEventArgs xMEvArgs = null;

        public EpBMItemMouseEventArgs(MouseEventArgs mea, EpBMItem BMitem)
        {
            xMEvArgs = mea;
            xBMeniItem = BMitem;
        }

        public System.Windows.Forms.MouseEventArgs EpMouseEventArgs
        {
            get { return xMEvArgs; }
            set { xMEvArgs = value; }
        }

        public EpBMItem BMeniItem
        {
            get { return xBMeniItem; }
            set { xBMeniItem = value; }
        }
    }

    public class EpPropertyGridActionEventArgs : EventArgs
    {
        private EpBMItem xBMeniItem = null;
        /// <summary>
        /// Nista is the value only until the constructor overwrites it with the given action.
        /// </summary>
        private EpPropertyGridAction xAction = EpPropertyGridAction.Nista;

        public EpPropertyGridActionEventArgs(EpBMItem BMitem, EpPropertyGridAction action)
        {
            xBMeniItem = BMitem;
            xAction = action;
        }

        public EpBMItem BMeniItem
        {
            get { return xBMeniItem; }
            set { xBMeniItem = value; }
        }

        public EpPropertyGridAction Action
        {
            get { return xAction; }
            set { xAction = value; }
        }
    }

    #endregion 

}
