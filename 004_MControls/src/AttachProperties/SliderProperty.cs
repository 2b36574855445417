using System.Windows.Media;

namespace MControls.AttachProperties
{
    /// <summary>
    /// 滑动条的Repeat的宽度
    /// </summary>
    public class SliderRepeatWidthProperty : BaseAttachedProperty<SliderRepeatWidthProperty, double>
    {
    }

    /// <summary>
    /// 滑动条的Repeat的高度
    /// </summary>
    public class SliderRepeatHeightProperty : BaseAttachedProperty<SliderRepeatHeightProperty, double>
    {
    }


    /// <summary>
    /// 滑动条的Left背景色
    /// </summary>
    public class SliderLeftRepeatBrushProperty : BaseAttachedProperty<SliderLeftRepeatBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 滑动条的Right背景色
    /// </summary>
    public class SliderRightRepeatBrushProperty : BaseAttachedProperty<SliderRightRepeatBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 滑动条的Thumb宽度
    /// </summary>
    public class SliderThumbWidthProperty : BaseAttachedProperty<SliderThumbWidthProperty, double>
    {
    }

    /// <summary>
    /// 滑动条的Thumb高度
    /// </summary>
    public class SliderThumbHeightProperty : BaseAttachedProperty<SliderThumbHeightProperty, double>
    {
    }
    /// <summary>
    /// 滑动条的Thumb背景色
    /// </summary>
    public class SliderThumbBrushProperty : BaseAttachedProperty<SliderThumbBrushProperty, Brush>
    {
    }

    /// <summary>
    /// 设置Thumb的样式，矩形false，菱形true
    /// </summary>
    public class SliderThumbTypeProperty : BaseAttachedProperty<SliderThumbTypeProperty, bool>
    {
    }

    /// <summary>
    /// 设置Thumb的线条宽度
    /// </summary>
    public class SliderThumbStrokeThicknessProperty : BaseAttachedProperty<SliderThumbStrokeThicknessProperty, double>
    {
    }

    /// <summary>
    /// 滑动条设置刻度线的高度
    /// </summary>
    public class SliderTickBarHeightProperty : BaseAttachedProperty<SliderTickBarHeightProperty, double>
    {
    }

    /// <summary>
    /// 滑动条设置刻度线的色刷
    /// </summary>
    public class SliderTickBarBrushProperty : BaseAttachedProperty<SliderTickBarBrushProperty, Brush>
    {

    }

}
