using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// The document kind the program works with.
    /// </summary>
    public class AktivnaVrstaDokumenta
    {
        /// <summary>
        /// This static is shared by the whole process. The kind stays the same for every caller
        /// until Instance is called again.
        /// </summary>
        private static VrstaDokumenta aktivnaVrsta;

        private AktivnaVrstaDokumenta()
        {
        }
        public static void Instance(VrstaDokumenta vrstaDokumenta)
        {
            aktivnaVrsta = vrstaDokumenta;
        }
        public static VrstaDokumenta AktivnaVrsta
        {
            get { return aktivnaVrsta; }
        }
        public static long ID
        {
            get
            {
                // ID throws until a non-null kind has been set, while AktivnaVrsta just returns
                // null.
                if (aktivnaVrsta == null)
                    throw new InvalidOperationException("Aktivna vrsta dokumenta nije postavljena");
                return aktivnaVrsta.Id;
            }
        }
    }
}
