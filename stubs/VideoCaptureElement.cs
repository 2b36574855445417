// Stand-in for the WPFMediaKit camera element. A camera is a device that can't be had here:
// this plain element shows no frame, so its D3DImage stays empty.
using System.Windows;
using System.Windows.Interop;

namespace WPFMediaKit.DirectShow.Controls
{
    public class VideoCaptureElement : FrameworkElement
    {
        public D3DImage D3DImage { get; protected set; }
    }
}

namespace WPFMediaKit.DirectShow.MediaPlayers
{
    /// <summary>
    /// The camera's player namespace, which VideoElement imports; the stand-in plays nothing.
    /// </summary>
    public static class MediaPlayerStandIn
    {
    }
}
