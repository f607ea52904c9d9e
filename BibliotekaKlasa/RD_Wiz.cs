/*
 * Two plain data holders: one serializable, pairing an ID and name with an ElementiProcedure_Dto,
 * and one holding a name with nullable 64-bit and 32-bit IDs.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Albeno.PoslovneKlase;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Formatter-based serialization also needs the held ElementiProcedure_Dto to be serializable.
    /// </summary>
    [Serializable]
    public class KorakOperacije_Wizard_Dto
    {
        private int id;
        private string naziv;
        private ElementiProcedure_Dto elementiSP;
        public int ID { get => id; set => id = value; }
        public string Naziv { get => naziv; set => naziv = value; }
        public ElementiProcedure_Dto ElementiSP { get => elementiSP; set => elementiSP = value; }

        public KorakOperacije_Wizard_Dto()
        {
        }
    }

    public class IR_RetVal_Dto
    {
        /// <summary>
        /// Null means the ID was never set; either width, both or neither may hold a value.
        /// </summary>
        private Nullable<Int64> id64;
        private Nullable<int> id32;
        private string name;
        /// <summary>
        /// ID iz Baze
        /// </summary>
        public Nullable<Int64> ID_64 { get => id64; set => id64 = value; }
        public Nullable<int> ID_32 { get => id32; set => id32 = value; }
        public string Name { get => name; set => name = value; }
    }
}
