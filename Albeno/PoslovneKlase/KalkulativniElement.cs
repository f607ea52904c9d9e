using System;
using System.Data;
using System.Reflection;
using Albeno.Systems.Atributi;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// The calculation elements of a document line, each marked with its element number.
    /// </summary>
    public class KalkulativniElement
    {
        private const string ELEMENT = "fk_st_43";
        private const string VREDNOST = "vrednost";

        [ElementKalkulacije("FAC", 216)]
        public decimal FakturnaCena { get; set; }
        [ElementKalkulacije("PRK", 217)]
        public decimal ProcenatRabatKupca { get; set; }
        [ElementKalkulacije("NFC", 218)]
        public decimal NetoFakturnaCena { get; set; }
        [ElementKalkulacije("VPBAP", 219)]
        public decimal VPCenaBezAkcizaIPoreza { get; set; }
        [ElementKalkulacije("NFCP", 223)]
        public decimal NetoFakturnaSaPorezom { get; set; }
        [ElementKalkulacije("IZT", 226)]
        public decimal IznosZavisnogTroska { get; set; }
        [ElementKalkulacije("PZT", 227)]
        public decimal ProcenatZavisnogTroska { get; set; }
        [ElementKalkulacije("IRUCVP", 232)]
        public decimal IznosRazlikaUCeniVP { get; set; }
        [ElementKalkulacije("PRUCVP", 233)]
        public decimal ProcenatRazlikaUCeniVP { get; set; }
        [ElementKalkulacije("NAC", 274)]
        public decimal NabavnaCena { get; set; }
        [ElementKalkulacije("TBP", 281)]
        public decimal TarifniBrojProdaje { get; set; }
        [ElementKalkulacije("TBN", 282)]
        public decimal TarifniBrojNabavke { get; set; }
        [ElementKalkulacije("PPORN", 283)]
        public decimal ProcenatPorezaUNabavci { get; set; }
        [ElementKalkulacije("PRPORN", 284)]
        public decimal PreracunataStopaPorezaUNabavci { get; set; }
        [ElementKalkulacije("IPORN", 285)]
        public decimal IznosPorezaUNabavci { get; set; }

        /// <summary>
        /// Takes the values from the rows of a document kind's calculation: each row holds an
        /// element number (fk_st_43) and its value (vrednost). Elements without a property are
        /// left out.
        /// </summary>
        public void SetKalkulativneElemente(DataTable tabela)
        {
            // A null table, or one without either column, leaves every element as it was.
            if (tabela == null || !tabela.Columns.Contains(ELEMENT) || !tabela.Columns.Contains(VREDNOST))
                return;
            foreach (DataRow dr in tabela.Rows)
            {
                // A null element or value skips the row, so that property keeps its earlier value
                // instead of becoming zero.
                if (dr.IsNull(ELEMENT) || dr.IsNull(VREDNOST))
                    continue;
                // Convert.ToInt64 throws on a non-numeric element number. The same happens in
                // Convert.ToDecimal below for a non-numeric value.
                long element = Convert.ToInt64(dr[ELEMENT]);
                // The element numbers live only in the attributes, so a new element needs just a
                // new property with one. Each row scans every property.
                foreach (PropertyInfo pi in GetType().GetProperties())
                {
                    ElementKalkulacijeAttribute atribut = (ElementKalkulacijeAttribute)
                        Attribute.GetCustomAttribute(pi, typeof(ElementKalkulacijeAttribute));
                    // Only one property is set per row. If two properties share a number, which
                    // one wins is unspecified, because GetProperties returns them in no guaranteed
                    // order.
                    if (atribut != null && atribut.Id == element)
                    {
                        // A later row with the same element number overwrites the earlier value.
                        pi.SetValue(this, Convert.ToDecimal(dr[VREDNOST]), null);
                        break;
                    }
                }
            }
        }
    }
}
