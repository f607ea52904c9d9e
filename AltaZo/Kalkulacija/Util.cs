using System;
using System.Drawing;
using AltaZo.Util;

namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Pretvaranje teksta polja i kolona u brojeve, datume i logicke vrednosti; neispravan ili
    /// prazan tekst (DBNull) daje 0, DateTime.MinValue ili false, kao EpConvert.
    /// </summary>
    public static class Util
    {
        private static readonly EpConvert ec = new EpConvert();

        public static Int32 meConvert2Int32(string podatak)
        {
            return ec.Convert2Int32(podatak);
        }

        public static Int16 meConvert2Int16(string podatak)
        {
            return ec.Convert2Int16(podatak);
        }

        public static Decimal meConvert2Decimal(string podatak)
        {
            return ec.Convert2Decimal(podatak);
        }

        public static DateTime meConvert2DateTime(string podatak)
        {
            return ec.Convert2DateTime(podatak);
        }

        /// <summary>"1" je tacno, kao "True"; "0" i ostalo netacno.</summary>
        public static bool meConvert2Bool(string podatak)
        {
            return podatak == "1" || ec.Convert2Boolean(podatak);
        }

        /// <summary>Font natpisa polja kalkulacije.</summary>
        public static Font LabelFont = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));

        /// <summary>Font polja za unos kalkulacije.</summary>
        public static Font TextBoxFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));

        /// <summary>Boje polja koje se ne unosi (samo citanje).</summary>
        public static Color EpReadOnlyBackColorTextBox = Color.Gainsboro;
        public static Color EpReadOnlyForeColorTextBox = Color.DimGray;

        /// <summary>Boje polja za unos.</summary>
        public static Color EpDef1BackColorTextBox = Color.White;
        public static Color EpDef1ForeColorTextBox = Color.Black;

        /// <summary>Maske polja (AltaZo.Util.TbMask) pod imenom Util.TbMask.</summary>
        public static class TbMask
        {
            public const global::AltaZo.Util.TbMask Tekst = global::AltaZo.Util.TbMask.Tekst;
            public const global::AltaZo.Util.TbMask Decimal = global::AltaZo.Util.TbMask.Decimal;
            public const global::AltaZo.Util.TbMask NumerikInt = global::AltaZo.Util.TbMask.NumerikInt;
            public const global::AltaZo.Util.TbMask NumerikInt16 = global::AltaZo.Util.TbMask.NumerikInt16;
            public const global::AltaZo.Util.TbMask NumerikInt32 = global::AltaZo.Util.TbMask.NumerikInt32;
            public const global::AltaZo.Util.TbMask NumerikInt64 = global::AltaZo.Util.TbMask.NumerikInt64;
            public const global::AltaZo.Util.TbMask Datum = global::AltaZo.Util.TbMask.Datum;
            public const global::AltaZo.Util.TbMask DateTime = global::AltaZo.Util.TbMask.DateTime;
            public const global::AltaZo.Util.TbMask Vreme = global::AltaZo.Util.TbMask.Vreme;
        }
    }
}
