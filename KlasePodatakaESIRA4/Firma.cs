/*
 * Holds five string values as plain get/set properties, each backed by its own private field.
 * There is no validation, conversion or logic between them, so the class only carries data.
 */
using System.Xml.Serialization;

namespace KlasePodatakaESIRA4
{
   public class Firma
   {
       
        /// <summary>
        /// Every field starts as null until it is set. The setters store any string unchanged,
        /// including null or empty.
        /// </summary>
        string _PIB;

        public string PIB
        {
            get { return _PIB; }
            set { _PIB = value; }
        }
        string _Naziv;

        public string Naziv
        {
            get { return _Naziv; }
            set { _Naziv = value; }
        }
        string _OJ;

        public string OJ
        {
            get { return _OJ; }
            set { _OJ = value; }
        }
        string _Adresa;

        public string Adresa
        {
            get { return _Adresa; }
            set { _Adresa = value; }
        }
        string _Opstina;

        public string Opstina
        {
            get { return _Opstina; }
            set { _Opstina = value; }
        }
    }
}
