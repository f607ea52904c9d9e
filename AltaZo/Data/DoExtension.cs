/*
 * Converts a list of objects into a DataTable named after the element type, with one column per
 * public instance property and one row per item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace AltaZo.Data
{
    public class DoExtension
    {
        public static DataTable ToDataTable<T>(List<T> items)
        {
            DataTable tb = new DataTable(typeof(T).Name);
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            
            foreach (var prop in props)
            {
                // An int? property gets a column typed int, because a DataColumn cannot take a
                // Nullable<T> type.
                Type t = (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>)) ? Nullable.GetUnderlyingType(prop.PropertyType) : prop.PropertyType;
              

                tb.Columns.Add(prop.Name, t);
           
            }

            

            foreach (var item in items)
            {
                object[] values = new object[props.Length];
                for (int i = 0; i < props.Length; i++) 
                {
                    // Values are read in props order, so each one lands in the column that was
                    // added for its property.
                    values[i] = props[i].GetValue(item, null);
                }

                tb.Rows.Add(values);
            }

            return tb;
        }
    }
}
