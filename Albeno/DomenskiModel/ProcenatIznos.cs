/*
 * Abstract base that stores a price amount (ICena) and a decimal percentage behind virtual
 * properties that derived types may override. The amount is set either through the two-argument
 * constructor or through the Iznos setter, and it must be set before Iznos is read.
 */
using System;
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.DomenskiModel
{
    public abstract class ProcenatIznos : IProcenatIznos, IProcenat
    {
        protected ICena iznos;
        protected decimal procenat;
        private const string IZNOS_NIJE_POSTAVLJEN = "Iznos nije postavljen";

        #region Konstruktori
        public ProcenatIznos()
        {
        }

        public ProcenatIznos(ICena iznos, decimal procenat)
        {
            this.iznos = iznos;
            this.procenat = procenat;
        }
        #endregion Konstruktori

        #region IProcenatIznos Members

        public virtual decimal Procenat
        {
            get { return procenat; }
            set { procenat = value; }
        }

        public virtual ICena Iznos
        {
            get
            {
                // Reading Iznos after the parameterless constructor, or after assigning null,
                // throws InvalidOperationException instead of returning null.
                if (iznos == null)
                    throw new InvalidOperationException(IZNOS_NIJE_POSTAVLJEN);
                return iznos;
            }
            set { iznos = value; }
        }

        #endregion
    }
}
