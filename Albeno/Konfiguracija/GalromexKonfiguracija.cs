/*
 * Reads configuration values stored as numbered static items and exposes them as static
 * properties. Some values come through BrokerOpsta and others through KontrolerHelper. Several
 * properties cache their value in a static field, where a marker value (-2 or an empty string)
 * means not yet read. The database is then queried on first access, and the value is kept for the
 * rest of the process. IzrazZaEan and KontoDomacegKupca have no cache and query on every access.
 * GetVCLKonfiguracijuDokumenta instead runs a stored procedure and turns each returned row into a
 * configuration object.
 */
using System;
using Albeno.Brokeri;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase.Collections;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.Systems;
using Albeno.Systems.Configurations;
using Albeno.Systems.Enums;
using Albeno.Systems.Exceptions;

namespace Albeno.Konfiguracija
{
    /// <summary>
    /// Klasa koja sadrzi konstantne atribute aplikacije
    /// </summary>
    public sealed class GalromexKonfiguracija
    {
        /// <summary>
        /// A private constructor keeps instances from being created outside the class.
        /// </summary>
        private GalromexKonfiguracija()
        {
            
        }

        /// <summary>
        /// Izraz za EAN iz stavke 823
        /// </summary>
        public static string IzrazZaEan
        {
            get
            {
                // Item 823 is read on every access, even when the app setting below replaces it.
                string izraz = new BrokerOpsta().GetVrednostStaticneStavke(823, TipPovratneVrednostiStaticneStavke.CHARACTER) as string;
                // A non-empty IzrazZaVagu setting takes precedence over the stored value. A null
                // or empty setting leaves the value of item 823 in place.
                if (AppSettingsHelper.IzrazZaVagu != null && AppSettingsHelper.IzrazZaVagu != String.Empty)
                {
                    izraz = AppSettingsHelper.IzrazZaVagu;
                }
                return izraz;
                
            }
        }
        public static VCLKonfiguracijaDokumentaCollection GetVCLKonfiguracijuDokumenta(string alfaSifraVrsteDokumenta)
        {
            try
            {
                var vrstaDokumenta = KontrolerNadji.NadjiVrstuDokumentaPoAlfaSifri(alfaSifraVrsteDokumenta);

                VCLKonfiguracijaDokumentaCollection vclKonfiguracijeDokumenta = new VCLKonfiguracijaDokumentaCollection();
                // Runs on the GALROMEX connection with the document type ID. If the alpha code finds
                // no type, vrstaDokumenta is null and this line throws.
                System.Data.DataSet ds = SistemskeOperacije.BrokerPomocnaSO.IzvrsiStoredProceduruEx("GALROMEX", "sp_GetKonfiguracijuVrsteDokumenta", vrstaDokumenta.Id);
                // Only the first table is read. If the procedure returns no table, the empty
                // collection is returned.
                if (ds.Tables.Count > 0)
                {
                    System.Data.DataTable table = ds.Tables[0];
                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        VCLKonfiguracijaDokumenta konfiguracijaDokumenta = new VCLKonfiguracijaDokumenta();
                        // Each row fills one object through UcitajPodatak, and the collection
                        // keeps the row order.
                        konfiguracijaDokumenta.UcitajPodatak(row);
                        vclKonfiguracijeDokumenta.Add(konfiguracijaDokumenta);
                    }
                }
                return vclKonfiguracijeDokumenta;
            }
            catch 
            {
                throw;
            }
        }
        /// <summary>
        /// The value -2 marks the item as not yet loaded. If item 1175 itself holds -2, it is read
        /// again on every access.
        /// </summary>
        private static int proveriBonitet = -2;
        public static bool JeDozvoljenaProdajaUsledPrekoracenjaBonitetKupca
        {
            get
            {
                if (proveriBonitet == -2)
                {
                    proveriBonitet =Convert.ToInt32(KontrolerHelper.GetVrednostStaticneStavke(1175, TipPovratneVrednostiStaticneStavke.INTEGER));
                }
                // Any non-zero value turns the check on and the property returns false. Only 0
                // allows the sale. Example: a stored 1 gives false, a stored 0 gives true.
                if (proveriBonitet != 0) //da se proverava
                    return false;
                 
                return true;
            }
        }
        private static short vrstaMaticnePretrage = -2;
        public static short PretragaMaticnihPodataka
        {
            get
            {
                if (vrstaMaticnePretrage == -2)
                {
                    // Uses the same -2 marker as proveriBonitet. Item 864 is converted to short
                    // once and then served from the field.
                    vrstaMaticnePretrage = Convert.ToInt16(KontrolerHelper.GetVrednostStaticneStavke(864, TipPovratneVrednostiStaticneStavke.INTEGER));
                }
                
                return vrstaMaticnePretrage;
            }
        }

        private static string podrazumevajuciDokVPPos = String.Empty;
        public static string PodrazumevajuciDokumentVPPos
        {
            get
            {
               // An empty string means not loaded, so an item whose value is itself empty is read
               // again on every access.
               if (podrazumevajuciDokVPPos.Length == 0)
                {
                    podrazumevajuciDokVPPos = KontrolerHelper.GetVrednostStaticneStavke(923, TipPovratneVrednostiStaticneStavke.CHARACTER).ToString();
                }
                return podrazumevajuciDokVPPos;
            }
        }

        private static string podrazumevajuciDokShowRoom = String.Empty;
        public static string PodrazumevajuciDokumentShowRoom
        {
            get
            {
                if (podrazumevajuciDokShowRoom.Length == 0)
                {
                    // Uses the same empty-string caching as the VP POS default, reading item 1125.
                    podrazumevajuciDokShowRoom = KontrolerHelper.GetVrednostStaticneStavke(1125, TipPovratneVrednostiStaticneStavke.CHARACTER).ToString();
                }
                return podrazumevajuciDokShowRoom;
            }
        }
        public string KontoDomacegKupca
        {
            get
            {
                object value = new BrokerOpsta().GetVrednostStaticneStavke(772, TipPovratneVrednostiStaticneStavke.INTEGER);
                // The value -1 is treated as not configured and raises a
                // GalromexKonfiguracijaException. Any other value is returned as text.
                if (value.ToString().Equals("-1"))
                {
                    throw new GalromexKonfiguracijaException("Konfiguracija statične stavke:772 nije podešena");
                }
                return value.ToString();
            }
        }
    }
}
