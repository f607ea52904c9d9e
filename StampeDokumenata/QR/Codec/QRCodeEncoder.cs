using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace Albeno.QR.Codec
{
    /// <summary>
    /// Encodes text as a QR code image (used for the fiscalisation URL on printed documents). The
    /// encoding is done by QRCoder (NuGet).
    /// </summary>
    public class QRCodeEncoder
    {
        /// <summary>
        /// Returns the QR code of the text as image file bytes in the given format, e.g. ImageFormat.Bmp.
        /// </summary>
        public byte[] Encode(string content, ImageFormat format)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
            using (QRCode qr = new QRCode(data))
            using (Bitmap slika = qr.GetGraphic(4))
            using (MemoryStream ms = new MemoryStream())
            {
                slika.Save(ms, format);
                return ms.ToArray();
            }
        }
    }
}
