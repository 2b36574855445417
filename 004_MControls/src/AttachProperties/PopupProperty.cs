using System.Windows;
using System.Windows.Controls.Primitives;

namespace MControls.AttachProperties
{
    /// <summary>
    /// //Popup控件垂直方向上的偏移量
    /// </summary>
    public class VerticalOffsetProperty : BaseAttachedProperty<VerticalOffsetProperty, double>
    {    
    }

    /// <summary>
    /// //Popup控件水平方向上的偏移量
    /// </summary>
    public class HorizontalOffsetProperty : BaseAttachedProperty<HorizontalOffsetProperty, double>
    {    
    }

    /// <summary>
    /// Popup控件弹出的位置
    /// </summary>
    public class PlacementProperty : BaseAttachedProperty<PlacementProperty, PlacementMode>
    {    
    }


}
