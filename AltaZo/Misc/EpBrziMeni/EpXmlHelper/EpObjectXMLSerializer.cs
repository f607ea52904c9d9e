using System;
using System.IO;
using System.Xml.Serialization;

namespace AltaZo.Misc.EpBrziMeni.EpXmlHelper
{
    /// <summary>Cuva objekat u XML datoteku i ucitava ga iz nje (XmlSerializer sa dodatnim tipovima).</summary>
    public static class EpObjectXMLSerializer
    {
        /// <summary>Ucitava objekat tipa obj iz datoteke; kad datoteke nema vraca obj kakav jeste.</summary>
        public static object Load(object obj, string fileName, Type[] extraTypes)
        {
            if (!File.Exists(fileName))
            {
                return obj;
            }
            XmlSerializer xs = new XmlSerializer(obj.GetType(), extraTypes);
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return xs.Deserialize(fs);
            }
        }

        public static void Save(object obj, string fileName, Type[] extraTypes)
        {
            XmlSerializer xs = new XmlSerializer(obj.GetType(), extraTypes);
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                xs.Serialize(fs, obj);
            }
        }
    }
}
