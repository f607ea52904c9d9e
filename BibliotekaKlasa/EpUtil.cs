using System;
using System.Data;
using System.Reflection;

namespace BibliotekaKlasa
{
    public class EpUtil
    {
        /// <summary>
        /// Kopira vrednosti kolona reda u istoimene property-je objekta (DBNull preskace).
        /// </summary>
        public static void EpPopuniPropertijeKlase(Type tip, DataRow dr, object objekat)
        {
            foreach (PropertyInfo pi in tip.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!pi.CanWrite || !dr.Table.Columns.Contains(pi.Name) || dr[pi.Name] == DBNull.Value)
                    continue;
                Type ciljni = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                pi.SetValue(objekat, Convert.ChangeType(dr[pi.Name], ciljni), null);
            }
        }
    }
}
