// Plain stand-in for ESIR_API, the fiscal host (ESIR agent / local fiscal processor) that ZaldaNor (011) talks to.
// Only what ZaldaNor calls: the tax labels and rates (read from taxes.xml beside the program), the configuration
// objects it hands on, and fiscalizing, which records the request in the processor's folder and answers with
// the invoice's number there.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using ESIR_API.Configurator;

namespace ESIR_API
{
    public class Tax
    {
        [XmlAttribute] public string FiscalLabel { get; set; }
        [XmlAttribute] public decimal Rate { get; set; }
    }

    public class TaxGroup
    {
        [XmlAttribute] public string Name { get; set; }
        public List<Tax> Taxes { get; set; } = new List<Tax>();
    }

    public class TaxType
    {
        [XmlAttribute] public bool Current { get; set; }
        public List<TaxGroup> TaxGroups { get; set; } = new List<TaxGroup>();
    }

    public static class Configuration
    {
        /// <summary>All tax setups the host knows, from taxes.xml beside the program.</summary>
        public static List<TaxType> GetAllTaxes
        {
            get
            {
                using (var stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "taxes.xml")))
                    return (List<TaxType>)new XmlSerializer(typeof(List<TaxType>), new XmlRootAttribute("Taxes")).Deserialize(stream);
            }
        }
    }

    public static class Fiscalization
    {
        /// <summary>Records the request (JSON) in the processor's folder; returns the number it got there.</summary>
        public static string Fiscalize(IEsirConfiguration configuration, string requestJson)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configuration.LpfrPath);
            Directory.CreateDirectory(folder);
            int number = Directory.GetFiles(folder, "*.json").Length + 1;
            File.WriteAllText(Path.Combine(folder, number + ".json"), requestJson);
            return number.ToString();
        }
    }
}

namespace ESIR_API.Configurator
{
    public interface IEsirConfiguration
    {
        string LpfrPath { get; }
    }

    public class DatabaseSystemConfigurationManager
    {
        class EsirConfiguration : IEsirConfiguration
        {
            public string LpfrPath { get; set; }
        }

        /// <summary>The configuration from the program's settings (lpfrPath).</summary>
        public IEsirConfiguration GetConfiguration()
        {
            return new EsirConfiguration { LpfrPath = ConfigurationManager.AppSettings["lpfrPath"] ?? "lpfr" };
        }
    }
}
