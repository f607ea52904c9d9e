using System;
using System.Data;

namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Keeps a parameter's name, SQL type and value, with the value held as a string; the setters
    /// store whatever they are given without checks.
    /// </summary>
    public class EpSqlParam
    {
        string xName;
        SqlDbType xType;
        string xValue;

        // Konstruktori
        public EpSqlParam()
        {
            // By default the name and value are empty strings and the type is NVarChar, so a new
            // instance has no null fields.
            xName = String.Empty;
            xType = SqlDbType.NVarChar;
            xValue = String.Empty;
        }

        /// <summary>
        /// Stores the arguments as given, so a null name or value is kept unchanged.
        /// </summary>
        public EpSqlParam(string name, SqlDbType type, string value)
        {
            xName = name;
            xType = type;
            xValue = value;
        }

        // Properties
        public string Name
        {
            set { xName = value; }
            get { return xName; }
        }

        public SqlDbType Type
        {
            set { xType = value; }
            get { return xType; }
        }

        public string Value
        {
            set { xValue = value; }
            get { return xValue; }
        }
    }
}
