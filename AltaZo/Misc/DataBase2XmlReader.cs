using System.Text;
using System.Data.SqlClient;
using Albeno.Init;
using AltaZo.Data;

namespace AltaZo.Misc
{
    /// <summary>
    /// Thin wrapper around the data layer's XML export.
    /// </summary>
    public class DataBase2XmlReader : IDataBase2Xml
    {
        /// <summary>
        /// Poziva SP i snima rezultat kao .xml u zadatom kodiranju
        /// </summary>
        /// <param name="sp"> ime SP-ja koji se poziva</param>
        /// <param name="objs">parametri SP-ja, u svakom redu naziv parametra i njegova vrednost</param>
        /// <param name="encoding">kodiranje .xml fajla</param>
        /// <returns>rezultat izvrsavanja u obliku Errors objekta</returns>
        public Errors SaveXml(string sp, object[,] objs, Encoding encoding)
        {
            // The result and any errors come straight from the data layer.
            return epDataObjects.SaveXmlEncoding(sp,objs,encoding);
        }
    }
}
