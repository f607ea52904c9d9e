/*
 * Supplies an image list cut from an embedded bitmap strip, and a generic wrapper that pairs each
 * value of an enum with a display caption so enum values can be put into lists. Captions come from
 * BazneKlase.BazneFunkcije.bfMojCaption, looked up by string id, and only the two enums declared
 * here have captions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AltaZo.Util;

namespace AltaZo.AlbevikControls
{
    public static class Util
    {
        /// <summary>
        /// Each read calls the loader again; this class keeps no copy of the list.
        /// </summary>
        public static ImageList XImageList
        {
            get { return GetImageListFromResource(); }
        }

        private static ImageList GetImageListFromResource()
        {
              // Type.GetType returns null when the named type cannot be resolved from this
              // assembly's context, and the helper then receives null.
              return ResourceHelper.LoadBitmapStrip(Type.GetType("AltaZo.Kalkulacija.ButtHide"), "AltaZo.Resources.ScrollCaptions.bmp", new Size(10, 10), new Point(0, 0));
        }


        public class EpEnumSaImenom<T>
        {
            public string Name { get; set; }
            public T Value { get; set; }

            /// <summary>
            /// Builds one entry per value that Enum.GetValues returns for T, in the order it
            /// returns them. T must be an enum type or GetValues throws ArgumentException.
            /// </summary>
            public static EpEnumSaImenom<T>[] ParseEnum()
            {
                List<EpEnumSaImenom<T>> liest = new List<EpEnumSaImenom<T>>();

                foreach (var item in Enum.GetValues(typeof(T)))
                {
                    EpEnumSaImenom<T> Em = new EpEnumSaImenom<T>();
                    Em.Name = Util.EpEnumSaImenom<T>.GetEnumName(Enum.ToObject(typeof(T),item));
                    Em.Value = (T)item;
                    liest.Add(Em);
                }
                return liest.ToArray();
            }
            /// <summary>
            /// Chooses the caption by the simple name of the runtime type; any other type, or a
            /// value with no case, returns an empty string. Example: EpOblikStola.Okrugli looks up
            /// id "13431". A null argument throws at GetType.
            /// </summary>
            public static string GetEnumName(object o)
            {
                string Name = "";
                if (o.GetType().UnderlyingSystemType.Name == "EpOrijentacija")
                {
                    switch ((EpOrijentacija)o)
                    {
                        case EpOrijentacija.Horizontalno:
                            Name = BazneKlase.BazneFunkcije.bfMojCaption("13433");
                            break;
                        case EpOrijentacija.Verikalno:
                            Name = BazneKlase.BazneFunkcije.bfMojCaption("13434");
                            break;
                    }
                }
                else if (o.GetType().UnderlyingSystemType.Name == "EpOblikStola")
                {
                    switch ((EpOblikStola)o)
                    {
                        case EpOblikStola.Cetvrtasti:
                            Name = BazneKlase.BazneFunkcije.bfMojCaption("13432");
                            break;
                        case EpOblikStola.Okrugli:
                            Name = BazneKlase.BazneFunkcije.bfMojCaption("13431");
                            break;
                    }
                }
                return Name;
            }
            /// <summary>
            /// Returning Name lets list controls show the caption instead of the type name.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        public enum ButtonRendererType
        {
            TextOnly,
            ImageOnly,
            ImageCenterTextOver,
            ImageLeft,
        }

        /// <summary>
        /// Members start at 1, so the default value 0 matches no case in GetEnumName and gets an
        /// empty caption.
        /// </summary>
        public enum EpOblikStola
        {
            Okrugli = 1,
            Cetvrtasti = 2
        }

        public enum EpOrijentacija
        {
            Horizontalno = 1,
            Verikalno = 2
        }
    }
}
