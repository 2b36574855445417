/*
 * Declares attached properties for a string, a margin, a font size, a brush and an image. Each is
 * its own subclass of the generic base, so each registers a separate Value property.
 */
using System.Windows;
using System.Windows.Media;

namespace MControls.AttachProperties
{
    public class WaterMarkProperty : BaseAttachedProperty<WaterMarkProperty, string>
    {
    }

    public class WaterMarkMarginProperty : BaseAttachedProperty<WaterMarkMarginProperty, Thickness>
    {
    }
    
    public class WaterMarkFontSizeProperty : BaseAttachedProperty<WaterMarkFontSizeProperty, double>
    {
    }

    public class WaterMarkForegroundProperty : BaseAttachedProperty<WaterMarkForegroundProperty, Brush>
    {
    }

    public class WaterMarkImageProperty : BaseAttachedProperty<WaterMarkImageProperty, ImageSource>
    {
    }
}
