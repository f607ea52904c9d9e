/*
 * Describes a contract record with its partners, organizational unit, validity dates, services
 * list and readonly display labels. It also has two static helpers. InsertFakturaUgovorZakupacVeza
 * links an invoice to a lessee contract through a stored procedure. DostupneVrsteFakturaZaImport
 * uses an invoice type code to decide whether to return an empty string or a message listing the
 * supported invoice types.
 */
using System;
using System.Collections.Generic;
using Albeno.PoslovneKlase;
using System.Windows.Forms;
using Albeno.Init;
using AltaZo.Data;

namespace AltaZo.Misc
{
    /// <summary>
    /// Under binary serialization, the referenced partner, unit and service types must also be
    /// serializable.
    /// </summary>
    [Serializable]
    public class UgovorEvidencija
    {
        #region Properties

        public int Pk_Id { set; get; }

        public int BrojEvidencije { set; get; }
        public DateTime DatumEvidencije { set; get; }
        public PoslovniPartner Poslovni_Partner { set; get; }
        public OrganizacionaJedinica Organizaciona_Jedinica { set; get; }
        public string BrojUgovora { set; get; }
        public DateTime DatumUgovoraOd { set; get; }
        public DateTime DatumUgovoraDo { set; get; }
        public int DaniValute { set; get; }
        public string Opis { set; get; }
        public PoslovniPartner Fakturisao { set; get; }
        public PoslovniPartner Odgovorno_Lice { set; get; }
        public PoslovniPartner MestoPrometa { set; get; }

        public IList<UgovorEvidencijaUsluge> Ugovor_Evidencija_Usluge_List { set; get; }
        #endregion

        #region Tecxt
        /// <summary>
        /// These are readonly instance fields rather than constants, so they are read through an
        /// object, not through the class.
        /// </summary>
        public readonly string BROJ_EVIDENCIJE = "Broj evidencije";
        public readonly string DATUM_EVIDENCIJE = "Datum evidencije";
        public readonly string BROJ_UGOVORA = "Broj ugovora";
        public readonly string DATUM_UGOVORA_OD = "Datum važenja ugovora od";
        public readonly string DATUM_UGOVORA_DO = "Datum važenja ugovora do";
        public readonly string POSLOVNI_PARTNER = "Poslovni partner";
        public readonly string ORGANIZACIONA_JEDINICA = "Organizaciona jedinica";
        public readonly string DANI_VALUTE = "Broj dana valute";
        public readonly string OPIS = "Opis";
        public readonly string FAKTURISAO = "fakturisao";
        public readonly string ODGOVORNO_LICE = "Odgovorno lice";
        public readonly string MESTO_PROMETA = "Mesto prometa";
        #endregion
        #region Metode
        /// <summary>
        /// Returns null on success. An Errors object with the procedure's message is returned only
        /// when the procedure reports one.
        /// </summary>
        public static Errors InsertFakturaUgovorZakupacVeza(long Fk_Faktura, int Fk_FakturaUgovorZakupac)
        {
            string sp = "sp_InsertFakturaUgovorZakupacVeza";
            object[,] parametri = new object[2, 2];
            parametri[0, 0] = "@Fk_Faktura";
            parametri[0, 1] = Fk_Faktura;
            parametri[1, 0] = "@Fk_FakturaUgovorZakupac";
            parametri[1, 1] = Fk_FakturaUgovorZakupac;
            // The check below reads er.Length, so this call must return a string, which is empty
            // when the procedure raised nothing. A message is wrapped in Errors with 0 for both
            // numbers.
            string er = epDataObjects.AzurirajPodatakRaisError(sp, parametri);

            if (er.Length > 0)
                return new Errors(er, 0, 0);
            return null;
        }

        public static string DostupneVrsteFakturaZaImport(string fkSt217)
        {
            // Each comparison converts the code again with Konverter, which turns unparseable text
            // into 0, so "abc" is compared as 0. A match with any of the four listed
            // PodsistemFakturaVrsta values returns an empty string.
            if (Konverter.KonvertujObjekatInt(fkSt217) == Convert.ToInt32(PodsistemFakturaVrsta.AndroidProdaja)
                || Konverter.KonvertujObjekatInt(fkSt217) == Convert.ToInt32(PodsistemFakturaVrsta.AndroidProdajaSelvemex)
                || Konverter.KonvertujObjekatInt(fkSt217) == Convert.ToInt32(PodsistemFakturaVrsta.WebProdaja)
                || Konverter.KonvertujObjekatInt(fkSt217) == Convert.ToInt32(PodsistemFakturaVrsta.RensavanProdaja))
                return string.Empty;


            // A code that matches none of the four values gets this fixed message.
            string poruka = "Opcija je dostupna za sledeće vrste faktura:" + Environment.NewLine + Environment.NewLine
                + "- Račun" + Environment.NewLine
                + "- Račun - Marketing" + Environment.NewLine
                +"- Račun - Tradeing" + Environment.NewLine
                + "- Račun - Prodaja" + Environment.NewLine;
            return poruka;
        }
        #endregion
    }
}
