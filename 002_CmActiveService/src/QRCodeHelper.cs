/*
 * Encodes text as a QR code with the highest error correction level and renders it as a PNG in
 * memory, with 9-pixel modules and a two-module quiet zone. That PNG is then loaded into a frozen
 * WPF BitmapImage.
 */
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System.Drawing;
using System.Windows.Media.Imaging;

namespace CmActiveService
{
    public class QRCodeHelper
    {
        /// <summary>
        /// 将URL转为 BitmapImage 的二维码图片
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static BitmapImage CreateQRCodeByBitmapImage(string content)
        {
            int moduleSize = 9; // 模块大小
            QrEncoder encoder = new QrEncoder(ErrorCorrectionLevel.H);
            QrCode qrCode = encoder.Encode(content);
            var renderer = new GraphicsRenderer(new FixedModuleSize(moduleSize, QuietZoneModules.Two), Brushes.Black, Brushes.White);
            BitmapImage bitmapimage = new BitmapImage();
            using (System.IO.Stream stream = new System.IO.MemoryStream())
            {
                renderer.WriteToStream(qrCode.Matrix, System.Drawing.Imaging.ImageFormat.Png, stream, new System.Drawing.Point(96, 96));
                // Writing leaves the stream at its end; the decoder reads from the current position.
                stream.Position = 0;
                bitmapimage.BeginInit();
                bitmapimage.StreamSource = stream;
                // OnLoad decodes the whole image during EndInit, so the bitmap stays usable after
                // the using block disposes the stream. Freeze then makes it read-only and usable
                // from other threads.
                bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapimage.EndInit();
                bitmapimage.Freeze();
            }
            return bitmapimage;
        }
    }
}
