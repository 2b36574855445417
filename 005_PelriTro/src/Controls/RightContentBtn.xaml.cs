using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelriTro.Controls
{
    /// <summary>
    /// RightContentBtn.xaml 的交互逻辑
    /// </summary>
    public partial class RightContentBtn : Button
    {
        /// <summary>
        /// Button subclass whose image, brush and corner properties are only stored here; the
        /// visual states that use them are applied by a style or template.
        /// </summary>
        public RightContentBtn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Image shown in the normal state.
        /// </summary>
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Source.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(ImageSource), typeof(RightContentBtn));


        /// <summary>
        /// Image for the hover state. It has no default, so it is null unless set.
        /// </summary>
        public ImageSource HoverSource
        {
            get { return (ImageSource)GetValue(HoverSourceProperty); }
            set { SetValue(HoverSourceProperty, value); }
        }

        // Using a DependencyProperty as the backing store for HoverSource.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HoverSourceProperty =
            DependencyProperty.Register("HoverSource", typeof(ImageSource), typeof(RightContentBtn));


        /// <summary>
        /// Image for the pressed state. It has no default, so it is null unless set.
        /// </summary>
        public ImageSource PressedSource
        {
            get { return (ImageSource)GetValue(PressedSourceProperty); }
            set { SetValue(PressedSourceProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PressedSource.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PressedSourceProperty =
            DependencyProperty.Register("PressedSource", typeof(ImageSource), typeof(RightContentBtn));



        /// <summary>
        /// Named BCornerRadius so it is not confused with any corner radius on the template's own
        /// Border.
        /// </summary>
        public CornerRadius BCornerRadius
        {
            get { return (CornerRadius)GetValue(BCornerRadiusProperty); }
            set { SetValue(BCornerRadiusProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BCornerRadius.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BCornerRadiusProperty =
            DependencyProperty.Register("BCornerRadius", typeof(CornerRadius), typeof(RightContentBtn));


        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ImageWidth.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register("ImageWidth", typeof(double), typeof(RightContentBtn), new FrameworkPropertyMetadata(null));

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ImageHeight.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register("ImageHeight", typeof(double), typeof(RightContentBtn), new FrameworkPropertyMetadata(null));


        /// <summary>
        /// Defaults to Brushes.White, which is frozen and can be shared by every instance.
        /// </summary>
        public Brush NormalBrush
        {
            get { return (Brush)GetValue(NormalBrushProperty); }
            set { SetValue(NormalBrushProperty, value); }
        }

        // Using a DependencyProperty as the backing store for NormalBrush.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty NormalBrushProperty =
            DependencyProperty.Register("NormalBrush", typeof(Brush), typeof(RightContentBtn), new FrameworkPropertyMetadata(Brushes.White));


        /// <summary>
        /// Hover brush with no default; it is null unless set.
        /// </summary>
        public Brush HoverBrush
        {
            get { return (Brush)GetValue(HoverBrushProperty); }
            set { SetValue(HoverBrushProperty, value); }
        }

        // Using a DependencyProperty as the backing store for HoverBrush.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HoverBrushProperty =
            DependencyProperty.Register("HoverBrush", typeof(Brush), typeof(RightContentBtn));


        /// <summary>
        /// Pressed brush with no default; it is null unless set.
        /// </summary>
        public Brush PressBrush
        {
            get { return (Brush)GetValue(PressBrushProperty); }
            set { SetValue(PressBrushProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PressBrush.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PressBrushProperty =
            DependencyProperty.Register("PressBrush", typeof(Brush), typeof(RightContentBtn));



        /// <summary>
        /// Typed as SolidColorBrush, not Brush, so gradient or image brushes cannot be assigned
        /// here.
        /// </summary>
        public SolidColorBrush PressForeground
        {
            get { return (SolidColorBrush)GetValue(PressForegroundProperty); }
            set { SetValue(PressForegroundProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PressForeground.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PressForegroundProperty =
            DependencyProperty.Register("PressForeground", typeof(SolidColorBrush), typeof(RightContentBtn));
    }


}
