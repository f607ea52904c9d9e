/*
 * Pairs a date with integer synced_IN and synced_OUT values and a subscribe_key string.
 */
using System;

namespace BibliotekaKlasa
{
    public class DayForSync
    {
        public DateTime day { get; set; }
        public int synced_IN { get; set; }
        public int synced_OUT { get; set; }
        public string subscribe_key { get; set; }
    }

}
