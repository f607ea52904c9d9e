/*
 * Holds PIB, Naziv, CCentar, Adresa and Mesto as string properties, each a direct pass-through to
 * a private field with no validation.
 */
using System.Xml.Serialization;

namespace KlasePodatakaESIRA4
{
  public class Kupac
  {
        /// <summary>
        /// Defaults to null, and no field is required, so any subset may be left unset.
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
      
        string _CCentar;

        public string CCentar
        {
            get { return _CCentar; }
            set { _CCentar = value; }
        }
        string _Adresa;

        public string Adresa
        {
            get { return _Adresa; }
            set { _Adresa = value; }
        }
        string _Mesto;

        public string Mesto
        {
            get { return _Mesto; }
            set { _Mesto = value; }
        }
    }
}
