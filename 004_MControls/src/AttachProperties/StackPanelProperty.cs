using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MControls.AttachProperties
{
    /// <summary>
    /// 图标和文字远点的间距
    /// </summary>
    public class IconMarginProperty : BaseAttachedProperty<IconMarginProperty, Thickness>
    {
    }

    /// <summary>
    /// 设置StackPanel排列的方向
    /// </summary>
    public class StackPanelOrientationProperty : BaseAttachedProperty<StackPanelOrientationProperty, Orientation>
    {
    }


    /// <summary>
    /// 设置 SideBar的宽度
    /// </summary>
    public class SideBarWidthProperty : BaseAttachedProperty<SideBarWidthProperty, double>
    {
    }

    /// <summary>
    /// 设置 SideBar的高度
    /// </summary>
    public class SideBarHeightProperty : BaseAttachedProperty<SideBarHeightProperty, double>
    {
    }

    /// <summary>
    /// 设置 SideBar的背景色刷
    /// </summary>
    public class SideBarBrushProperty : BaseAttachedProperty<SideBarBrushProperty, Brush>
    {
    }

}
