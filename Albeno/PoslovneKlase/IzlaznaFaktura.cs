using System;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.Enums;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// An outgoing invoice (or order).
    /// </summary>
    public class IzlaznaFaktura : Dokument
    {
        public override long GetTipDokumenta
        {
            get { return TipDokumenta.Izlazni; }
        }

        public override IVrstaDokumenta VrstaDokumenta
        {
            get { return vrstaDok; }
            set { vrstaDok = value; }
        }

        /// <summary>
        /// Payment days of the lines averaged by the lines' absolute values (0 without lines).
        /// </summary>
        public int ProsecnaValutacijaShowRoom
        {
            get
            {
                decimal suma = 0;
                decimal ukupno = 0;
                foreach (StavkaDokumenta stavka in this.Stavke)
                {
                    suma += stavka.BrojDanaValutacije * Math.Abs(stavka.ProdajnaVrednost);
                    ukupno += Math.Abs(stavka.ProdajnaVrednost);
                }
                if (ukupno == 0)
                    return 0;
                return Convert.ToInt32(Math.Round(suma / ukupno, 0));
            }
        }
    }
}
