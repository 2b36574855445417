/*
 * Code-behind for a composite image-and-text control. The constructor loads its markup through
 * InitializeComponent, and every other member is a WPF dependency property with a CLR wrapper that
 * only forwards to GetValue and SetValue. The values live in the dependency property store rather
 * than in fields, so markup, styles and bindings can set them. The framework can set these
 * properties without calling the wrappers, so any logic added to a setter would be skipped.
 */
using System.Windows;
using System.Windows.Media;

namespace PelriTro.Controls
{
    /// <summary>
    /// ImageTextBtn.xaml 的交互逻辑
    /// </summary>
    public partial class ImageTextBtn
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ImageTextBtn()
        {
            // Must run before any element from the markup is used, because it builds that element
            // tree.
            InitializeComponent();
        }

        /// <summary>
        /// 图标路径
        /// </summary>
        public ImageSource Source
        {
            // The cast unboxes whatever the store holds for this control, whether the value was
            // set locally, by a style or by a binding.
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }
        //路径的依赖属性
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(ImageTextBtn), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// 图片圆角
        /// </summary>
        public CornerRadius BCornerRadius
        {
            // BCornerRadius is registered without metadata, so until something sets it, it reads
            // as a CornerRadius of zero on every corner.
            get { return (CornerRadius)GetValue(BCornerRadiusProperty); }
            set { SetValue(BCornerRadiusProperty, value); }
        }
        //圆角度的依赖属性
        public static readonly DependencyProperty BCornerRadiusProperty = DependencyProperty.Register("BCornerRadius", typeof(CornerRadius), typeof(ImageTextBtn));

        /// <summary>
        /// 图片宽度
        /// </summary>
        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }
        //图片宽度的依赖属性
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(ImageTextBtn), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// 图片高度
        /// </summary>
        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
        //图片高度的依赖属性
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(double), typeof(ImageTextBtn), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// 文本可调字体大小
        /// </summary>
        public double TextFontSize
        {
            // If nothing sets it, this returns the registered default of 12.0. That default is
            // written as a double literal because the registration checks it against the property
            // type, double.
            get { return (double)GetValue(TextFontSizeProperty); }
            set { SetValue(TextFontSizeProperty, value); }
        }
        //文本可调字体大小的依赖属性
        public static readonly DependencyProperty TextFontSizeProperty = DependencyProperty.Register("TextFontSize", typeof(double), typeof(ImageTextBtn), new FrameworkPropertyMetadata(12.0));
        /// <summary>
        /// 文本最小宽度
        /// </summary>
        public double MiniTextWidth
        {
            // If nothing sets it, this returns the registered default of 50.0.
            get { return (double)GetValue(MiniTextWidthProperty); }
            set { SetValue(MiniTextWidthProperty, value); }
        }
        //文本最小宽度的依赖属性
        public static readonly DependencyProperty MiniTextWidthProperty = DependencyProperty.Register("MiniTextWidth", typeof(double), typeof(ImageTextBtn), new FrameworkPropertyMetadata(50.0));

        /// <summary>
        /// 边框背景颜色
        /// </summary>
        public Brush BorderBackGround
        {
            get { return (Brush)GetValue(BorderBackGroundProperty); }

            set { SetValue(BorderBackGroundProperty, value); }
        }
        /// <summary>
        /// If nothing sets it, this returns Brushes.White.
        /// </summary>
        public static readonly DependencyProperty BorderBackGroundProperty =
         DependencyProperty.Register("BorderBackGround", typeof(Brush), typeof(ImageTextBtn), new FrameworkPropertyMetadata(Brushes.White));
    }
}
