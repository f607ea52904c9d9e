using System;
using System.Collections;

namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Kalkulativni elementi jedne kalkulacije redom iz procedure, sa slogom kalkulacije (druga
    /// tabela procedure) kome pripadaju.
    /// </summary>
    public class EpKalElCollection : CollectionBase
    {
        private int xFkSlogaKalkulacije = 0;
        private DateTime xDatumSlogaKalkulacije = DateTime.MinValue;

        public int FkSlogaKalkulacije { get { return xFkSlogaKalkulacije; } set { xFkSlogaKalkulacije = value; } }
        public DateTime DatumSlogaKalkulacije { get { return xDatumSlogaKalkulacije; } set { xDatumSlogaKalkulacije = value; } }

        public KalElement this[int index]
        {
            get { return (KalElement)List[index]; }
        }

        public int Add(KalElement kalEl)
        {
            return List.Add(kalEl);
        }
    }

    /// <summary>
    /// Polja kalkulacije (po jedno za svaki kalkulativni element, istim redom).
    /// </summary>
    public class EpObjectCollection : CollectionBase
    {
        public KalElementObject this[int index]
        {
            get { return (KalElementObject)List[index]; }
        }

        public int Add(KalElementObject polje)
        {
            return List.Add(polje);
        }
    }
}
