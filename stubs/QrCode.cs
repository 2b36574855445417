// Stand-in for the Gma.QrCodeNet encoder and its System.Drawing renderer, which no registry
// serves here. The QR encoding itself is handed to the QRCoder package; the renderer draws
// the module matrix with System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }

    /// <summary>
    /// The dark (true) and light modules of a symbol, without quiet zone.
    /// </summary>
    public class BitMatrix
    {
        private readonly bool[,] modules;

        public BitMatrix(bool[,] modules)
        {
            this.modules = modules;
        }

        public int Width => modules.GetLength(0);

        public bool this[int x, int y] => modules[x, y];
    }

    public class QrCode
    {
        public QrCode(BitMatrix matrix)
        {
            Matrix = matrix;
        }

        public BitMatrix Matrix { get; }
    }

    public class QrEncoder
    {
        private readonly ErrorCorrectionLevel level;

        public QrEncoder(ErrorCorrectionLevel level)
        {
            this.level = level;
        }

        public QrCode Encode(string content)
        {
            using (var generator = new QRCodeGenerator())
            {
                QRCodeData data = generator.CreateQrCode(content, (QRCodeGenerator.ECCLevel)level);
                // QRCoder's matrix carries its own quiet zone around the symbol; it is cut off here.
                int size = 17 + 4 * data.Version;
                int quiet = (data.ModuleMatrix.Count - size) / 2;
                var modules = new bool[size, size];
                for (int y = 0; y < size; y++)
                    for (int x = 0; x < size; x++)
                        modules[x, y] = data.ModuleMatrix[y + quiet][x + quiet];
                return new QrCode(new BitMatrix(modules));
            }
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules
    {
        Zero = 0,
        Two = 2,
        Four = 4
    }

    public class FixedModuleSize
    {
        public FixedModuleSize(int moduleSize, QuietZoneModules quietZoneModules)
        {
            ModuleSize = moduleSize;
            QuietZoneModules = quietZoneModules;
        }

        public int ModuleSize { get; }

        public QuietZoneModules QuietZoneModules { get; }
    }

    public class GraphicsRenderer
    {
        private readonly FixedModuleSize size;
        private readonly Brush darkBrush;
        private readonly Brush lightBrush;

        public GraphicsRenderer(FixedModuleSize size, Brush darkBrush, Brush lightBrush)
        {
            this.size = size;
            this.darkBrush = darkBrush;
            this.lightBrush = lightBrush;
        }

        /// <summary>
        /// Draws each module ModuleSize pixels square, inside a light quiet zone, at the given dpi.
        /// </summary>
        public void WriteToStream(BitMatrix matrix, ImageFormat imageFormat, Stream stream, Point dpi)
        {
            int quiet = (int)size.QuietZoneModules;
            int pixels = (matrix.Width + 2 * quiet) * size.ModuleSize;
            using (var bitmap = new Bitmap(pixels, pixels))
            {
                bitmap.SetResolution(dpi.X, dpi.Y);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.FillRectangle(lightBrush, 0, 0, pixels, pixels);
                    for (int y = 0; y < matrix.Width; y++)
                        for (int x = 0; x < matrix.Width; x++)
                            if (matrix[x, y])
                                graphics.FillRectangle(darkBrush, (x + quiet) * size.ModuleSize, (y + quiet) * size.ModuleSize, size.ModuleSize, size.ModuleSize);
                }
                bitmap.Save(stream, imageFormat);
            }
        }
    }
}
