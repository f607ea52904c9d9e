/*
 * Loads a list of integer codes from the static-configuration procedure for the active company and
 * language. The configuration type and the table name are passed as parameters, and the column to
 * read from each row is chosen by a ListaType value. The loaded list is kept in a field, and HasID
 * and HasCOnfiguration answer from it. Those two give meaningful answers only after GetListaOJ has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using AltaZo.Data;
using Albeno.Init;
using ListaClass;

namespace AltaZo.Misc
{
    public class GetRabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJFactory
    {
        string sp_VratiKonfiguracju = "sp_VratiStaticnaStavkaKonfiguracijaPodatak";
        /// <summary>
        /// Shared by every call on this instance, and GetListaOJ appends to it without clearing
        /// first, so a second call adds the same codes again.
        /// </summary>
        IList<int> RabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJ = new List<int>();
        public IList<int> GetListaOJ(ListaType listaType, ConfigurationType configType, DataType dataType)
        {
            try
            {
                string SP_KreirajDataset = sp_VratiKonfiguracju;
                DataTable dt = epDataObjects.KreirajDatasetPodaci(SP_KreirajDataset,
                        new object[,] {
                                          { "@Sifra_Preduzeca", AktivnoPreduzece.Sifra },
                                          { "@jezik_id", AktivanJezik.ID },
                                          { "@fk_st", (int)configType},
                                          { "@tabela", GetTableName(dataType)}
                                      }
                    ).Tables[0];

                foreach (DataRow item in dt.Rows)
                {
                    // The column name is the enum member's name, so ListaType.Sifra reads the
                    // "Sifra" column of each row. A missing column throws, and the catch below
                    // then empties the list.
                    RabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJ.Add(Konverter.KonvertujObjekatInt(item[((ListaType)listaType).ToString()]));
                }
            }
            catch
            {
                // Any failure, such as a procedure error or a missing column, leaves an empty
                // list, so HasCOnfiguration reports false.
                RabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJ = new List<int>();
            }
            return RabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJ;
        }

        public bool HasID(int id)
        {
            if (RabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJ.Contains(id))
                return true;
            return false;
        }


        /// <summary>
        /// Returns true once at least one code is loaded.
        /// </summary>
        public bool HasCOnfiguration()
        {
            try
            {
                if (RabatnaPolitikaPOTrebovanjeRabatneKlaseListaOJ.Count > 0)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        private string GetTableName(DataType dataType)
        {
            string retVal = "m_orgjedinica";

            return retVal;
        }
    }
}
