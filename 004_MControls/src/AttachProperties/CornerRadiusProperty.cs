/*
 * Exposes a CornerRadius attached Value property through the generic attached-property base class.
 */
using System.Windows;

namespace MControls.AttachProperties
{
    public class CornerRadiusProperty : BaseAttachedProperty<CornerRadiusProperty, CornerRadius>
    {
    }
}
