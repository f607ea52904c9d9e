/*
 * Keeps every FormaGalromex in a static list that is loaded once through NadjiSO.UcitajSveForme
 * and then answers lookups by ID or by name from that list. Each public method loads the list
 * itself when it is still null, so callers need no set order of calls; UcitajSveForme can be
 * called early to fill it ahead of time. Nothing here clears or refreshes the list once it is set.
 */
using Albeno.SistemskeOperacije;
using Albeno.PoslovneKlase.Collections;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;

namespace Albeno.Kontroleri
{
    public  class Administracija
    {
        private Administracija()
        {
        }

        static Administracija()
        {

        }

        /// <summary>
        /// Shared by all three methods. Null means not loaded yet; once assigned, this code keeps
        /// it for the rest of the process.
        /// </summary>
        static FormaGalromexCollection _listaFormi;
 
        /// <summary>
        /// Metoda NadjiFormuPoID() vraca formuGalromex prema prosledjenom ID-u.
        /// </summary>
        /// <param name="formaID"></param>
        /// <returns>FormaGalromex - pronadjena forma</returns>
        public static Albeno.PoslovneKlase.FormaGalromex NadjiFormuPoID(int formaID)
        {
            if (_listaFormi == null)
            {
                _listaFormi = new NadjiSO().UcitajSveForme(); 
            }

            // An empty list returns null before indexing.
            if (_listaFormi.Count == 0) return null;

            // How formaID maps to an element, and what a missing key does, is decided by the
            // FormaGalromexCollection indexer.
            return _listaFormi[formaID];
        }

        /// <summary>
        /// Metoda NadjiFormuPoNazivu() vraca formuGalromex prema prosledjenom nazivu.
        /// </summary>
        /// <param name="nazivForme"></param>
        /// <returns>FormaGalromex - pronadjena forma</returns>
        public static Albeno.PoslovneKlase.FormaGalromex NadjiFormuPoNazivu(string nazivForme)
        {
            if (_listaFormi == null)
            {
                _listaFormi = new NadjiSO().UcitajSveForme();
            }

            Albeno.PoslovneKlase.FormaGalromex forma = _listaFormi.NadjiPoNazivu(nazivForme);
            
            // The requested name is written to the event log, but null is still returned, so
            // callers must check for it.
            if (forma == null) LastError.LogErrorUEventLog("Forma nije nađena u tabeli Forma. Proverite postojanje forme " + nazivForme);

            return forma;
        }

        internal static bool UcitajSveForme()
        {
            if (_listaFormi == null)
            {
                _listaFormi = new NadjiSO().UcitajSveForme();
            }

            // Returns true whenever it returns at all; a failure inside the load propagates as an
            // exception.
            return true;
        }

    }
}
