using System;
using System.Data;
using Albeno.Windows.Controls;

namespace AltaZo.Util
{
    /// <summary>
    /// ovde se izbacuje downcasting potreban na klasi EpComboFill
    /// </summary>
    public class ComboFillPodatak
    {
        //Ovde se samo setuju teksti ne vadi nista iz SQL baze
        public EpConvert ec = new EpConvert();

        #region Konstruktor

        public ComboFillPodatak()
        {

        }

        #endregion

        #region Privatne Promenljive 
        /// <summary>
        /// A new Guid for each instance, so two items with the same data still have different
        /// ItemIDs.
        /// </summary>
        private Guid xItemID = Guid.NewGuid();
        #endregion
        
        #region Metode
        public virtual void SetComboFillPodatak(DataRow dr)
        {
        }

        #endregion

        #region Get Metode

        /// <summary>
        /// System.Guid ineritance
        /// </summary>
        public Guid ItemID
        {
            get
            {
                return xItemID;
            }
        }

        /// <summary>
        /// Funkcija koja vraca pkid podatak
        /// </summary>
        public virtual int ID
        {
            get
            {
                return 0;
            }
        }

        public virtual String Naziv
        {
            get
            {
                return "";
            }
        }
        #endregion
    }
}
