/*
 * Picks the discount-policy implementation for a sector. The constructor loads the sector codes
 * listed under the ID_RabatnaPolitika configuration once. Create returns the rabatne-klase
 * variant, bound to the owner window, for a listed sector, and the default variant for any other.
 * CreateByFkId first turns an organisational-unit key into its code with a text query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ListaClass;
using System.Windows.Forms;
using AltaZo.Data;

namespace AltaZo.Misc
{
    public class RabatnaPolitikaPOTrebovanjeFactory
    {

        IWin32Window owner;
        IList<int> RabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJ = new List<int>();
        public RabatnaPolitikaPOTrebovanjeFactory(IWin32Window owner)
        {
            this.owner = owner;
            GetRabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJFactory rPOfactory = new GetRabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJFactory();
            // If the load fails, the list is empty, and Create then always returns the default
            // variant.
            this.RabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJ = rPOfactory.GetListaOJ(ListaType.Sifra, ConfigurationType.ID_RabatnaPolitika, DataType.Sector);
        }

        public IRabatnaPolitikaPOTrebovanje Create(int sector)
        {
            // The sector is matched against codes read from the Sifra column, not against primary
            // keys.
            if (RabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJ.Contains(sector))
                return new RabatnaPolitikaPOTrebovanjeRabatneKlase(owner);
            return new RabatnaPolitikaPOTrebovanjeDefault();
        }

        public IRabatnaPolitikaPOTrebovanje CreateByFkId(int Fk_OrgJedinica)
        {
            // An inactive or missing unit, or a query error, gives 0, which selects the default
            // unless 0 is in the configured list.
            int sector = VratiSifruOrgJedinice(Fk_OrgJedinica);
            return Create(sector);
        }

        private int VratiSifruOrgJedinice(int Fk_OrgJedinica)
        {
            // Only units with S_Neaktivan = 0 are found; the key is formatted into the query text.
            string s = string.Format(@"SELECT Sifra FROM galromex.dbo.m_OrgJedinica where S_Neaktivan = 0 and Pk_Id = {0}", Fk_OrgJedinica);
            int retVal = 0;
            try
            {
                Object obj = epDataObjects.VratiPodatakExecuteText(s);
                retVal=Konverter.KonvertujObjekatInt(obj);
            }
            catch
            {
                retVal = 0;
            }
            return retVal;
        }
    }
}
