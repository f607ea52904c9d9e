/*
 * Static helpers with no shared state: a message-box wrapper chosen by a flag, the GALROMEX
 * connection string, QR encoding of text to BMP bytes, a mapping from a value's runtime type to a
 * SqlDbType, and a Stream extension that reads all bytes. The methods do not call each other, so
 * they can be used in any order.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Data;
using System.Data.SqlClient;

using Albeno.Windows.Controls.GalromexDialogs;
using Albeno.Systems.Configurations;

using Albeno.QR.Codec;

namespace StampeDokumenata
{
    public static class Opste
    {
        /// <summary>
        /// Passes the text to PorukaDlg.PrikaziGresku when daLiGreska is true and to
        /// PorukaDlg.PrikaziInfoPoruku otherwise.
        /// </summary>
        public static void GalromexMsgBox(bool daLiGreska, string tekst)
        {
            if (daLiGreska)
                PorukaDlg.PrikaziGresku(tekst);
            else
                PorukaDlg.PrikaziInfoPoruku(tekst);
        }

        public static string GetGalromexConnectionString()
        {
            // Nothing is cached here, so every call asks AppSettingsHelper again for the GALROMEX
            // entry.
            return AppSettingsHelper.FormirajKonekcioniStringZaBazu("GALROMEX");
        }

        public static byte[] vratiQR(string QR_text)
        {
            byte[] rez;
            QRCodeEncoder QR_encoder = new QRCodeEncoder();
            // The result is the encoded QR image serialized in BMP format.
            rez = QR_encoder.Encode(QR_text, ImageFormat.Bmp);

            return rez;
        }

        /// <summary>
        /// Compares exact runtime types, so derived types and unlisted ones such as double or float
        /// fall to the final NVarChar, and a null argument throws NullReferenceException at the
        /// first GetType call.
        /// </summary>
        public static SqlDbType vratiVrednostParametra(object o)
        {
            if (o.GetType() == typeof(int))
            {
                return SqlDbType.Int;
            }
            else if (o.GetType() == typeof(Int64))
            {
                return SqlDbType.BigInt;
            }
            else if (o.GetType() == typeof(Int16))
            {
                return SqlDbType.SmallInt;
            }
            else if (o.GetType() == typeof(DateTime))
            {
                return SqlDbType.DateTime;
            }
            else if (o.GetType() == typeof(string))
            {
                return SqlDbType.NVarChar;
            }
            else if (o.GetType() == typeof(bool))
            {
                return SqlDbType.Bit;
            }
            else if (o.GetType() == typeof(decimal))
            {
                return SqlDbType.Decimal;
            }
            else if (o.GetType() == typeof(DataTable))
            {
                return SqlDbType.Structured;
            }
            else if (o.GetType() == typeof(Guid))
            {
                return SqlDbType.UniqueIdentifier;
            }
            else if (o.GetType() == typeof(byte[]))
            {
                return SqlDbType.Image;
            }
            return SqlDbType.NVarChar;
        }

        /// <summary>
        /// A seekable stream is rewound to 0 and its position is restored in finally even if a read
        /// throws. A non-seekable stream is read from where it stands and is left at its end.
        /// </summary>
        public static byte[] EpS_ReadToEnd(this System.IO.Stream stream)
        {
            long originalPosition = 0;

            if (stream.CanSeek)
            {
                originalPosition = stream.Position;
                stream.Position = 0;
            }

            try
            {
                byte[] readBuffer = new byte[4096];

                int totalBytesRead = 0;
                int bytesRead;

                while ((bytesRead = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    // When the buffer is full, one byte is probed to tell end of stream from more
                    // data. With exactly 4096 bytes the probe returns -1, the next Read asks for 0
                    // bytes, returns 0, and the loop ends. With 5000 bytes the probe yields byte
                    // 4097, the buffer doubles to 8192, and the remaining 903 bytes bring the
                    // total to 5000.
                    if (totalBytesRead == readBuffer.Length)
                    {
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // Trims to the bytes read, e.g. 5000 of 8192. An empty stream gives a zero-length
                // array, and a filled 4096 buffer is returned without a copy.
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                if (stream.CanSeek)
                {
                    stream.Position = originalPosition;
                }
            }
        }

        /// <summary>
        /// Both delegates share one shape: an id and a language id in, a string out.
        /// </summary>
        public delegate string GetLexema(int LexemaId, int JezikId);

        public delegate string GetPoruka(int PorukaId, int JezikId);
    }
}
