// Part of the outside-server stand-ins (see Program.cs): runs a stored procedure through SqlClient, as the
// real services do on SQL Server, and turns it into the XML the clients' proxies read and write.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace ServicesStandIn
{
    public static class Procedura
    {
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        // Runs the procedure with the named parameters; every result set becomes a table (Table, Table1, ...).
        public static DataSet Izvrsi(string connectionString, string procedura, int timeout, IEnumerable<KeyValuePair<string, object>> parametri)
        {
            using (SqlConnection con = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(procedura, con) { CommandType = CommandType.StoredProcedure, CommandTimeout = timeout })
            {
                foreach (KeyValuePair<string, object> p in parametri)
                    cmd.Parameters.AddWithValue(p.Key.StartsWith("@") ? p.Key : "@" + p.Key, p.Value ?? DBNull.Value);
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }

        // An xsi-typed value (an element of object[] as XmlSerializer writes it) as its CLR value.
        public static object Vrednost(XElement e)
        {
            if ((string)e.Attribute(Xsi + "nil") == "true") return null;
            string tip = (string)e.Attribute(Xsi + "type") ?? "string";
            string s = e.Value;
            switch (tip.Substring(tip.IndexOf(':') + 1))
            {
                case "int": return XmlConvert.ToInt32(s);
                case "long": return XmlConvert.ToInt64(s);
                case "short": return XmlConvert.ToInt16(s);
                case "unsignedByte": return XmlConvert.ToByte(s);
                case "byte": return XmlConvert.ToSByte(s);
                case "boolean": return XmlConvert.ToBoolean(s);
                case "decimal": return XmlConvert.ToDecimal(s);
                case "double": return XmlConvert.ToDouble(s);
                case "float": return XmlConvert.ToSingle(s);
                case "dateTime": return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.RoundtripKind);
                case "base64Binary": return Convert.FromBase64String(s);
                case "guid": return XmlConvert.ToGuid(s);
                default: return s;
            }
        }

        // A DataSet as XmlSerializer writes it inside an element: its schema, then the data as a diffgram.
        public static IEnumerable<XElement> DataSetXml(DataSet ds)
        {
            StringWriter schema = new StringWriter();
            ds.WriteXmlSchema(schema);
            StringWriter data = new StringWriter();
            ds.WriteXml(data, XmlWriteMode.DiffGram);
            return new[] { XDocument.Parse(schema.ToString()).Root, XDocument.Parse(data.ToString()).Root };
        }

        // A DataSet sent inside an element (schema and diffgram), or null when none was sent.
        public static DataSet DataSetIz(XElement e)
        {
            if (e == null || !e.HasElements) return null;
            DataSet ds = new DataSet();
            foreach (XElement deo in e.Elements())
            {
                if (deo.Name.LocalName == "schema") ds.ReadXmlSchema(deo.CreateReader());
                else ds.ReadXml(deo.CreateReader(), XmlReadMode.DiffGram);
            }
            return ds;
        }
    }
}
