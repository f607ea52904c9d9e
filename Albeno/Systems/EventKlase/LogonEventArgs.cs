using System;

namespace Albeno.Systems.EventKlase
{
    /// <summary>
    /// Carries the logon form's user name and password to the handler, and its answer back.
    /// </summary>
    public class LogonEventArgs : EventArgs
    {
        /// <summary>
        /// User name and password are set only by the constructor and are read-only afterwards.
        /// </summary>
        private string korisnickoIme;
        private string korisnickaSifra;
        /// <summary>
        /// Stays false unless a handler sets it, so an unhandled logon counts as failed.
        /// </summary>
        private bool jeUspesnoLogovan;
        /// <summary>
        /// Starts empty, not null, so the answer can be shown without a null check.
        /// </summary>
        private string poruka = string.Empty;

        public LogonEventArgs(string korisnickoIme, string korisnickaSifra)
        {
            this.korisnickoIme = korisnickoIme;
            this.korisnickaSifra = korisnickaSifra;
        }
        public string KorisnickoIme
        {
            get { return korisnickoIme; }
        }
        public string KorisnickaSifra
        {
            get { return korisnickaSifra; }
        }
        public bool JeUspesnoLogovan
        {
            get { return jeUspesnoLogovan; }
            set { jeUspesnoLogovan = value; }
        }
        public string Poruka
        {
            get { return poruka; }
            set { poruka = value; }
        }
    }
}
