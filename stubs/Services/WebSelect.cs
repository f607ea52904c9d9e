// Stand-in for the albeno.web.select SOAP service (the server behind BrideVan's proxy
// AlbenoWebSelect/Reference.cs): Select runs the named stored procedure with the given parameters on the
// database named by host, catalog, hostUser and hostPassword, through SqlClient, and answers with the
// result sets as a DataSet, or with the error text in Error.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;

namespace ServicesStandIn
{
    public static class WebSelect
    {
        static readonly XNamespace Ns = "http://albeno.co.rs/albeno.web.select/";

        public static XElement Answer(XElement request)
        {
            if (request.Name != Ns + "Select")
                throw new InvalidOperationException("Unknown operation " + request.Name);
            XElement result = new XElement(Ns + "SelectResult");
            try
            {
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder { DataSource = Text(request, "host"), InitialCatalog = Text(request, "catalog") };
                csb.UserID = Text(request, "hostUser") ?? ""; csb.Password = Text(request, "hostPassword") ?? "";
                // vrednost: one ArrayOfAnyType per parameter, holding its name and its value.
                var parametri = new List<KeyValuePair<string, object>>();
                XElement vrednost = request.Element(Ns + "vrednost");
                if (vrednost != null)
                    foreach (XElement par in vrednost.Elements(Ns + "ArrayOfAnyType"))
                    {
                        XElement[] delovi = par.Elements(Ns + "anyType").ToArray();
                        parametri.Add(new KeyValuePair<string, object>(delovi[0].Value, delovi.Length > 1 ? Procedura.Vrednost(delovi[1]) : null));
                    }
                DataSet ds = Procedura.Izvrsi(csb.ConnectionString, Text(request, "storedProcedure"),
                    int.Parse(Text(request, "commandTimeout") ?? "30"), parametri);
                result.Add(new XElement(Ns + "Result", Procedura.DataSetXml(ds)));
            }
            catch (Exception e)
            {
                result.Add(new XElement(Ns + "Error", e.Message));
            }
            return new XElement(Ns + "SelectResponse", result);
        }

        static string Text(XElement request, string name)
        {
            XElement e = request.Element(Ns + name);
            return e == null || (string)e.Attribute(Procedura.Xsi + "nil") == "true" ? null : e.Value;
        }
    }
}
