using System.Windows.Media;

namespace MControls.AttachProperties
{
    /// <summary>
    /// 一般情况下的色刷属性
    /// </summary>
    public class NormalBrushProperty : BaseAttachedProperty<NormalBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 悬浮时的色刷属性
    /// </summary>
    public class HoverBrushProperty : BaseAttachedProperty<HoverBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 按下时的色刷属性
    /// </summary>
    public class PressedBrushProperty : BaseAttachedProperty<PressedBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 一般情况下的图片对象
    /// </summary>
    public class NormalImageProperty : BaseAttachedProperty<NormalImageProperty, ImageSource>
    {
    }

    /// <summary>
    /// 悬浮时的图片对象
    /// </summary>
    public class HoverImageProperty : BaseAttachedProperty<HoverImageProperty, ImageSource>
    {
    }

    /// <summary>
    /// 按下时的图片对象
    /// </summary>
    public class PressedImageProperty : BaseAttachedProperty<PressedImageProperty, ImageSource>
    {
    }

    /// <summary>
    /// 选中时的色刷属性
    /// </summary>
    public class CheckedBrushProperty : BaseAttachedProperty<CheckedBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 选中时的字体前景色
    /// </summary>
    public class CheckedForegroundProperty : BaseAttachedProperty<CheckedForegroundProperty, Brush>
    {
    }

    /// <summary>
    /// 设定禁用是的色刷属性
    /// </summary>
    public class DisEnableBrushProperty : BaseAttachedProperty<DisEnableBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 设定鼠标悬浮时的前景色
    /// </summary>
    public class HoverForeBrushProperty : BaseAttachedProperty<HoverForeBrushProperty, Brush>
    {
    }


    /// <summary>
    /// 设定鼠标按压时的前景色
    /// </summary>
    public class PressedForeBrushProperty : BaseAttachedProperty<PressedForeBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 设定选中时的色刷属性
    /// </summary>
    public class SelectedBrushProperty : BaseAttachedProperty<SelectedBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 设置图标的宽度的属性
    /// </summary>
    public class IconWidthProperty : BaseAttachedProperty<IconWidthProperty, double>
    {
    }

    /// <summary>
    /// 设置图标的高度的属性
    /// </summary>
    public class IconHeightProperty : BaseAttachedProperty<IconHeightProperty, double>
    {
    }

    /// <summary>
    /// 设置选中时显示的图标的属性
    /// </summary>
    public class CheckedImageProperty : BaseAttachedProperty<CheckedImageProperty, ImageSource>
    {
    }

    /// <summary>
    /// 设置非选中时显示的图片的属性
    /// </summary>
    public class UnCheckedImageProperty : BaseAttachedProperty<UnCheckedImageProperty, ImageSource>
    {
    }

    /// <summary>
    /// 设置选中时显示的文字
    /// </summary>
    public class CheckedTextProperty : BaseAttachedProperty<CheckedTextProperty, string>
    {
    }

  

}
