/*
 * Code-behind for a second composite image-and-text control, with the same shape as the
 * image-and-text button. The constructor loads the markup, and each other member is a dependency
 * property that a plain CLR wrapper exposes. Each wrapper only forwards to GetValue and SetValue,
 * so styles and bindings that write to the store directly still reach the same values.
 */
using System.Windows;
using System.Windows.Media;

namespace PelriTro.Controls
{
    /// <summary>
    /// ImageTextCheckBox.xaml 的交互逻辑
    /// </summary>
    public partial class ImageTextCheckBox
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ImageTextCheckBox()
        {
            // Builds the element tree from the markup; nothing from that tree is usable before
            // this call.
            InitializeComponent();
        }

        /// <summary>
        /// 图标路径
        /// </summary>
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }
        //路径的依赖属性
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(ImageTextCheckBox), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// 图片圆角
        /// </summary>
        public CornerRadius BCornerRadius
        {
            // Registered without metadata, so an unset radius reads as zero on all four corners.
            get { return (CornerRadius)GetValue(BCornerRadiusProperty); }
            set { SetValue(BCornerRadiusProperty, value); }
        }
        //圆角度的依赖属性
        public static readonly DependencyProperty BCornerRadiusProperty = DependencyProperty.Register("BCornerRadius", typeof(CornerRadius), typeof(ImageTextCheckBox));

        /// <summary>
        /// 图片宽度
        /// </summary>
        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }
        //图片宽度的依赖属性
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(ImageTextCheckBox), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// 图片高度
        /// </summary>
        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
        //图片高度的依赖属性
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(double), typeof(ImageTextCheckBox), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// 边框背景颜色
        /// </summary>
        public Brush BorderBackGround
        {
            // Returns Brushes.White until a local value, a style or a binding replaces it.
            get { return (Brush)GetValue(BorderBackGroundProperty); }

            set { SetValue(BorderBackGroundProperty, value); }
        }
        public static readonly DependencyProperty BorderBackGroundProperty =
         DependencyProperty.Register("BorderBackGround", typeof(Brush), typeof(ImageTextCheckBox), new FrameworkPropertyMetadata(Brushes.White));
    }
}
