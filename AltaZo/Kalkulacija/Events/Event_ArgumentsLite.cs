/*
 * Event argument types for the calculation module. One carries a DataClient, one carries a flag
 * fixed at construction, and one carries an EpKalkProperties instance. EpEvents only has an empty
 * constructor. The two wrapper types have settable properties, so a handler can replace the
 * payload before later handlers read it.
 */
using System;
using BazneKlase;

namespace AltaZo.Kalkulacija.Events
{
    public class EpEvents
    {
        public EpEvents()
        {
            
        }
    }

    public class EpKalkulacijaEventArgs : EventArgs
    {
        /// <summary>
        /// Holds whatever the constructor or the setter last assigned; null stays null.
        /// </summary>
        private DataClient xDataClient = null;

        public EpKalkulacijaEventArgs(DataClient EpDataClient)
        {
            xDataClient = EpDataClient;
        }

        public DataClient EpDataClient
        {
            set
            {
                xDataClient = value;
            }
            get
            {
                return xDataClient;
            }
        }
    }

    public class EpSacuvajKalkEventArgs : EventArgs
    {
        private Boolean xMozeSacuvaj = false;

        /// <summary>
        /// The sender argument is not stored. Only the flag is kept, and it cannot change
        /// afterwards because MozeSacuvaj has no setter.
        /// </summary>
        public EpSacuvajKalkEventArgs(object sender, Boolean MozeSacuvaj)
        {
            xMozeSacuvaj = MozeSacuvaj;
        }

        public Boolean MozeSacuvaj
        {
            get{return xMozeSacuvaj;}
        }

    }

    public class EpKalkulacijaLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Holds whatever the constructor or the setter last assigned; null is accepted as is.
        /// </summary>
        private EpKalkProperties xKalkProp = null;

        public EpKalkulacijaLoadEventArgs(EpKalkProperties EpKalkProp)
        {
            xKalkProp = EpKalkProp;
        }

        public EpKalkProperties EpKalkProp
        {
            set
            {
                xKalkProp = value;
            }
            get
            {
                return xKalkProp;
            }
        }

          
    }
}
