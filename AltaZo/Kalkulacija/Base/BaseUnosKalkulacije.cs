using System.ComponentModel;
using System.Windows.Forms;
using AltaZo.Kalkulacija.Events;

namespace AltaZo.Kalkulacija.Base
{
    /// <summary>
    /// Osnova kontrola za unos kalkulacije: podaci kalkulacije (EpProperties, dc, elementi i
    /// polja, EpJava) i dogadjaji koje domacin obradjuje (ucitavanje, parametri procedure,
    /// cuvanje). Izvedena kontrola gradi polja i racuna.
    /// </summary>
    public class BaseUnosKalkulacije : UserControl
    {
        public EpKalElCollection EpKalkulativniElementi = null;
        public EpObjectCollection EpPoljaKalkulacije = null;
        public EpKalkProperties EpProperties = null;

        public DataClient dc = null;
        public EpJava EpJavaVS = null;

        public delegate void EpKalkulacijaEventHandler(object sender, EpKalkulacijaEventArgs e);
        public delegate void EpKalkulacijaLoadEventHandler(object sender, EpKalkulacijaLoadEventArgs e);
        public delegate void EpSacuvajKalkEventHandler(object sender, EpSacuvajKalkEventArgs skea);

        [Category("AlbeNo Events"), Description("Da li je dozvoljeno sacuvati kalkulaciju")]
        public event EpSacuvajKalkEventHandler EpSacuvajKalkulaciju;

        [Category("AlbeNo Events"), Description("Derive parameters za Sp")]
        public event EpKalkulacijaEventHandler EpKalkulacijaDeriveParameters;

        [Category("AlbeNo Events"), Description("Parametri kalkulacije")]
        public event EpKalkulacijaLoadEventHandler EpKalkulacijaLoad;

        protected virtual void OnEpSacuvajKalkulaciju(EpSacuvajKalkEventArgs skea)
        {
            // With no handler attached, saving or cancelling raises nothing and has no other
            // effect.
            if (EpSacuvajKalkulaciju != null) EpSacuvajKalkulaciju(this, skea);
        }

        protected virtual void OnEpKalkulacijaDeriveParameters(EpKalkulacijaEventArgs e)
        {
            if (EpKalkulacijaDeriveParameters != null) EpKalkulacijaDeriveParameters(this, e);
        }

        protected virtual void OnEpKalkulacijaLoad(EpKalkulacijaLoadEventArgs e)
        {
            if (EpKalkulacijaLoad != null) EpKalkulacijaLoad(this, e);
        }

        /// <summary>Spremi sve elemente kontrole za rad.</summary>
        public virtual void meStartujKalkulaciju()
        {
        }

        /// <summary>Poslednje ucitani kalkulativni elementi.</summary>
        public virtual EpKalElCollection DajPoslednjuKalkulaciju()
        {
            // This returns the collection itself, so changes the caller makes are seen by the
            // control.
            return EpKalkulativniElementi;
        }

        public virtual void meSacuvajKalkulacija()
        {
            // True marks saving, and mePonistiKalkulacija sends false through the same event, so
            // one handler serves both.
            OnEpSacuvajKalkulaciju(new EpSacuvajKalkEventArgs(this, true));
        }

        public virtual void mePonistiKalkulacija()
        {
            OnEpSacuvajKalkulaciju(new EpSacuvajKalkEventArgs(this, false));
        }

        /// <summary>Redja vidljiva polja jedno ispod drugog, redom elemenata.</summary>
        public virtual void PoredjajKontrole(int tipKalkulacije)
        {
            // There is nothing to lay out before the fields are built.
            if (EpPoljaKalkulacije == null) return;
            // Example: fields 20, 18 and 20 high get Top 2, 22 and 40.
            int top = 2;
            foreach (KalElementObject polje in EpPoljaKalkulacije)
            {
                // PoljeKontraRacun fields keep their position and take no vertical space.
                if (polje is PoljeKontraRacun) continue;
                polje.Top = top;
                top += polje.Height;
            }
        }
    }
}
