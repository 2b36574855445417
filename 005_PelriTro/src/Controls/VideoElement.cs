/*
 * Extends the capture element only to hand out its D3DImage rendering surface as a plain
 * ImageSource.
 */
using System.Windows.Media;
using WPFMediaKit.DirectShow.Controls;
using WPFMediaKit.DirectShow.MediaPlayers;

namespace PelriTro.Controls
{
    public class VideoElement : VideoCaptureElement
    {
        public VideoElement()
            : base()
        {

        }

        public ImageSource GetImageSource()
        {
            return this.D3DImage;
        }
    }
}
