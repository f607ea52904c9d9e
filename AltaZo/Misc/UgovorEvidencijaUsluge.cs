/*
 * Holds one service line of a contract invoice and writes it with sp_InsertFakturisanjeUsluge. The
 * price fields build on each other: the net price times the exchange rate gives the converted net,
 * which yields the VAT amount, the gross price and the line value. InsertUsluga sends the
 * converted net, VAT and gross to the procedure. It returns an Errors object when the procedure
 * returns a positive code and null otherwise. Usluga must be set before the insert, because its
 * code and name are read there.
 */
using System;
using AltaZo.Data;
using Albeno.Init;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel;
using BazneKlase;

namespace AltaZo.Misc
{
    [Serializable]
    public class UgovorEvidencijaUsluge
    {
        #region Strings
        /// <summary>
        /// Display labels for the service fields; they are readonly instance fields, so each
        /// serialized instance carries them.
        /// </summary>
        public readonly string SIFRA_USLUGE = "Šifra usluge";
        public readonly string NAZIV_USLUGE = "Naziv usluge";
        public readonly string SIFRA_VALUTE = "Šifra valute";
        public readonly string NAZIV_VALUTE = "Naziv valute";
        public readonly string KURS_VALUTE = "Kurs valute";
        public readonly string CENA = "Cena usluge";
        public readonly string KOLICINA = "Količina";
        public readonly string OPIS = "Opis usluge";
        #endregion

        #region Isporuke Usluge
        #region Fields
        readonly string sp_InsertFakturisanjeUsluge = "sp_InsertFakturisanjeUsluge";
        #endregion
        /// <summary>
        /// Links the line to invoice fkfaktura. A positive return value is taken as an error code:
        /// its message text from BazneFunkcije.dajTextPoruke is prefixed with the service code and
        /// original name, and the code is also stored in Errors. Zero or a negative value returns
        /// null.
        /// </summary>
        public Errors InsertUsluga(long fkfaktura)
        {

            string SP_AzurirajPodatak = sp_InsertFakturisanjeUsluge;
            object[,] o_ObjectProcParams = new object[16, 2] {
                    {"@Sifra_Preduzeca", AktivnoPreduzece.Sifra},
                    {"@kor_id", AktivanKorisnik.ID},
                    {"@jezik_id", AktivanJezik.ID},
                    {"@Fk_Faktura", fkfaktura},
                    {"@Sifra_Usluga", Usluga.Sifra},
                    {"@Kolicina", Kolicina},
                    {"@CenaBezPDV", this.Cena_Bez_PDV_Kurs},
                    {"@StopaPDV", Poreska_Stopa},
                    {"@PDV", Iznos_PDV},
                    {"@CenaSaPDV", Cena_Sa_PDV},
                    {"@Opis", Opis},
                    {"@FkSt138",  FkSt138},
                    {"@CenaSaPDVCenovnik",  Cena_Bez_PDV_Cenovnik},
                    {"@PravoOdbitkaPredhodnogPDV",  0},
                    {"@fk_st_248",  0},
                    {"@params", DBNull.Value}
            };


            long ret = epDataObjects.AzurirajPodatakReturn_Value(SP_AzurirajPodatak, o_ObjectProcParams);
            if (ret > 0)
            {
                return new Errors("[" + Usluga.Sifra + "] " + Usluga.Naziv.Originalni + ", " + BazneFunkcije.dajTextPoruke(ret.ToString()),
                    (int)ret,
                    0);
            }
            return null;
        }
        #endregion

        #region Properties
        #region ID
        public int Pk_Id { get; set; }
        #endregion

        #region Usluga
        public PoslovniPartner Usluga { get; set; }
        #endregion

        #region Valuta
        /// <summary>
        /// InsertUsluga does not read Valuta.
        /// </summary>
        public PoslovniPartner Valuta { get; set; }
        #endregion

        #region Cena
        public decimal Cena_Bez_PDV { get; set; }
        public decimal Poreska_Stopa { get; set; }
        public decimal Kurs { get; set; }
        /// <summary>
        /// Worked example: Cena_Bez_PDV 100 at Kurs 1.5 gives a converted net of 150, and a
        /// Poreska_Stopa of 20 then gives a VAT amount of 150 * 20 / 100 = 30.
        /// </summary>
        public decimal Iznos_PDV
        {
            get
            {
                return Cena_Bez_PDV_Kurs * Poreska_Stopa / 100;
            }
        }
        /// <summary>
        /// Continuing the example, 150 + 30 = 180. Decimal arithmetic is used, so no rounding is
        /// applied here.
        /// </summary>
        public decimal Cena_Sa_PDV
        {
            get
            {
                return Cena_Bez_PDV_Kurs + Cena_Bez_PDV_Kurs * Poreska_Stopa / 100; //Bez pdv * (udeo pdv + 100)/ 100
            }
        }
        /// <summary>
        /// Quantity times gross, for example 2 * 180 = 360; this value is not sent by InsertUsluga.
        /// </summary>
        public decimal Vrednost
        {
            get
            {
                return Kolicina * Cena_Sa_PDV;
            }
        }
        #endregion
        #region Kolicina
        public decimal Kolicina { get; set; }
        #endregion
        public bool Da_Li_Ima_JM { get; set; }
        #region Opis
        public string Opis { get; set; }
        #endregion
        #region FkSt138
        public int FkSt138
        {
            get
            {
                return 595;
            }
        }
        #endregion

        #region Cena_Bez_PDV_Cenovnik
        public decimal Cena_Bez_PDV_Cenovnik { get; set; }
        #endregion
        #region Cena_Bez_PDV_Kurs
        /// <summary>
        /// Every derived amount above starts from this product, so a Kurs of 0 makes all of them 0.
        /// </summary>
        public decimal Cena_Bez_PDV_Kurs
        {
            get
            {
                return Cena_Bez_PDV * Kurs;
            }
        }
        #endregion
        #endregion
    }
}
