// Stand-in for the albeno.wpos.server SOAP service (the partner credit server behind AltaZo's proxy
// AltaZo.WebReference1.Service): each operation runs a procedure of its database (WposConnectionString)
// through SqlClient. Ticket/TicketV2: the partner's credit data (sp_VratiBonitetPartnera); Hold: reserves
// an amount for a document (sp_RezervisiSredstvaPartnera); Reset: releases it (sp_OslobodiSredstvaPartnera);
// UniverzalnaProcedura: runs the procedure named by Task. A database error comes back in Error.
// The Service and the Errors/Holds types use one XML namespace, the ticket types another (as the proxy has).
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.Linq;

namespace ServicesStandIn
{
    public class WposServer
    {
        static readonly XNamespace Ns = "http://albeno.co.yu/albeno.wpos.server/";
        static readonly XNamespace Tipovi = "http://posvendor.example/pos.server/";
        readonly string connectionString;

        public WposServer(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public XElement Answer(XElement request)
        {
            string op = request.Name.LocalName;
            if (request.Name.Namespace != Ns) throw new InvalidOperationException("Unknown operation " + request.Name);
            XElement result = new XElement(Ns + op + "Result");
            try
            {
                switch (op)
                {
                    case "Ticket":
                    case "TicketV2":
                        DataRow r = Prvi(Izvrsi("sp_VratiBonitetPartnera", ("Sifra_preduzeca", Int(request, "unit")), ("Fk_Partner", Int(request, "partner"))));
                        if (r == null) throw new InvalidOperationException("Nema podataka o bonitetu partnera " + Int(request, "partner"));
                        XElement ticket = new XElement(Tipovi + "Ticket",
                            Polje("Date", r["Datum"]), Polje("Block", Convert.ToBoolean(r["Blokada"])), Polje("Credit", r["Kredit"]),
                            Polje("Debit", r["Dug"]), Polje("Limit", r["Limit"]), Polje("Percent", r["Procenat"]));
                        if (op == "TicketV2")
                            ticket.Add(Polje("BlockType", r["TipBlokade"]), Polje("BlockDescription", r["OpisBlokade"]),
                                Polje("AuxilaryData_1", r["DodatniPodatak1"]), Polje("AuxilaryData_2", r["DodatniPodatak2"]),
                                Polje("AuxilaryData_3", r["DodatniPodatak3"]));
                        result.Add(ticket);
                        break;
                    case "Hold":
                        result.Add(Hold(Izvrsi("sp_RezervisiSredstvaPartnera", ("Sifra_preduzeca", Int(request, "unit")),
                            ("Fk_OrgJed", Int(request, "sector")), ("Fk_Partner", Int(request, "partner")),
                            ("Fk_Dokument", XmlConvert.ToInt64(Text(request, "ptr"))), ("Broj_Dokumenta", XmlConvert.ToInt64(Text(request, "number"))),
                            ("Datum_Dokumenta", XmlConvert.ToDateTime(Text(request, "date"), XmlDateTimeSerializationMode.RoundtripKind)),
                            ("Fk_VrstaDokument", Int(request, "document")), ("Iznos", XmlConvert.ToDecimal(Text(request, "hold"))))));
                        break;
                    case "Reset":
                        result.Add(Hold(Izvrsi("sp_OslobodiSredstvaPartnera", ("Sifra_preduzeca", Int(request, "unit")),
                            ("Fk_OrgJed", Int(request, "sector")), ("Fk_Partner", Int(request, "partner")),
                            ("Fk_Dokument", XmlConvert.ToInt64(Text(request, "ptr"))))));
                        break;
                    case "UniverzalnaProcedura":
                        DataSet set = Procedura.DataSetIz(request.Element(Ns + "SetPodataka"));
                        result.Add(Hold(Izvrsi(Text(request, "Task"), ("Sifra_preduzeca", Int(request, "sifra_preduzeca")),
                            ("DodatniPodatak", Text(request, "DodatniPodatak")), ("DodatniPodatak1", Text(request, "DodatniPodatak1")),
                            ("SetPodataka", set == null ? null : set.GetXml()))));
                        break;
                    default:
                        throw new NotSupportedException("Operacija " + op + " nije podržana");
                }
            }
            catch (Exception e) when (!(e is NotSupportedException) && !(e is FormatException))
            {
                result.AddFirst(new XElement(Ns + "Error", e.Message));
            }
            return new XElement(Ns + op + "Response", result);
        }

        DataSet Izvrsi(string procedura, params (string, object)[] parametri)
        {
            var lista = new List<KeyValuePair<string, object>>();
            foreach (var (naziv, vrednost) in parametri) lista.Add(new KeyValuePair<string, object>(naziv, vrednost));
            return Procedura.Izvrsi(connectionString, procedura, 30, lista);
        }

        static DataRow Prvi(DataSet ds)
        {
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;
        }

        // Holds.Hold: the first value the procedure returns (the reservation's id, or how many were released).
        static XElement Hold(DataSet ds)
        {
            DataRow r = Prvi(ds);
            return new XElement(Ns + "Hold", r == null || r[0] is DBNull ? 0 : Convert.ToInt64(r[0]));
        }

        // A ticket field; a NULL string is left out, as XmlSerializer leaves out a null member.
        static XElement Polje(string naziv, object vrednost)
        {
            if (vrednost is DBNull || vrednost == null) return null;
            string s = vrednost is DateTime d ? XmlConvert.ToString(d, XmlDateTimeSerializationMode.RoundtripKind)
                : vrednost is bool b ? XmlConvert.ToString(b)
                : vrednost is decimal m ? XmlConvert.ToString(m)
                : Convert.ToString(vrednost, System.Globalization.CultureInfo.InvariantCulture);
            return new XElement(Tipovi + naziv, s);
        }

        static string Text(XElement request, string name)
        {
            XElement e = request.Element(Ns + name);
            return e == null || (string)e.Attribute(Procedura.Xsi + "nil") == "true" ? null : e.Value;
        }

        static int Int(XElement request, string name)
        {
            return XmlConvert.ToInt32(Text(request, name));
        }
    }
}
