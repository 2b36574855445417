/*
 * A loading overlay that starts collapsed and is driven through IsLoading. Setting IsLoading to
 * true shows the control and builds a spinning image inside AnimationGrid; setting it to false
 * collapses the control and removes that image. SetAnimation adds one Image and starts an endless
 * 0–360° rotation on the shared rt_FanRotate transform. Both the Loaded handler and the IsLoading
 * callback call SetAnimation only while AnimationGrid is empty, so repeated calls never stack
 * spinners. ShowText and ShowDetails copy their strings into MainText and DetailsText; the button
 * text and visibility properties have no callbacks here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace PelriTro.Controls
{
    /// <summary>
    /// LoadingControl.xaml 的交互逻辑
    /// </summary>
    public partial class LoadingControl : UserControl
    {
        //动画变换
        public RotateTransform rt_FanRotate = new RotateTransform();
        //double类型动画
        public DoubleAnimation da_FanRotate = new DoubleAnimation();
        //动画演示类
        public Storyboard sb_FanRotate = new Storyboard();
        //视频播放完成标记
        public bool IsMediaEnded = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LoadingControl()
        {
            InitializeComponent();
            // The control starts hidden; only a change of IsLoading to true makes it visible.
            this.Visibility = Visibility.Collapsed;
            // Loaded can build the spinner while the control is still collapsed, so the image is
            // ready before it is first shown.
            this.Loaded += LoadingControl_Loaded;
        }

        /// <summary>
        /// Loaded事件
        /// </summary>
        private void LoadingControl_Loaded(object sender, RoutedEventArgs e)
        {
            //子控件数量是0，则设置动画
            if (AnimationGrid.Children.Count == 0)
                SetAnimation();
        }

        /// <summary>
        /// 设置动画
        /// </summary>
        public void SetAnimation()
        {
            //插入图形源
            Image img = new Image();
            // The lookup uses the application-level resources, and the soft cast means a missing
            // or non-image "LoadingDevice" entry leaves Source null instead of throwing.
            img.Source = Application.Current.Resources["LoadingDevice"] as ImageSource;
            // Centring the transform origin makes the image turn about its own middle rather than
            // its top-left corner.
            img.RenderTransformOrigin = new Point(0.5, 0.5);
            AnimationGrid.Children.Add(img);
            // Every call reuses the same RotateTransform and DoubleAnimation fields, so a rebuilt
            // image is driven by the one shared transform.
            img.RenderTransform = rt_FanRotate;
            // With From 0, To 360 and 1000 ms, the angle grows 360 degrees per second, for example
            // 90 degrees after 250 ms, then snaps back to 0 and repeats.
            da_FanRotate.Duration = new Duration(TimeSpan.FromMilliseconds(1000));//一个周期时间
            da_FanRotate.From = 0;//起始值
            da_FanRotate.To = 360;//终止值
            da_FanRotate.RepeatBehavior = RepeatBehavior.Forever; //重复次数,Forever表示永远
            // Starting the animation on the transform itself needs no Storyboard. The rotation
            // begins at once and replaces any rotation already running on the Angle property.
            img.RenderTransform.BeginAnimation(RotateTransform.AngleProperty, da_FanRotate);
        }
        #region 依赖属性
        #region 控制按钮文字
        public string ConfirmText
        {
            set { SetValue(ConfirmTextProperty, value); }
            get { return (string)GetValue(ConfirmTextProperty); }
        }
        public static readonly DependencyProperty ConfirmTextProperty = DependencyProperty.Register("ConfirmText", typeof(string), typeof(LoadingControl));

        public string ClickSwitchText
        {
            set { SetValue(ClickSwitchTextProperty, value); }
            get { return (string)GetValue(ClickSwitchTextProperty); }
        }
        public static readonly DependencyProperty ClickSwitchTextProperty = DependencyProperty.Register("ClickSwitchText", typeof(string), typeof(LoadingControl));
        #endregion

        #region 控制按钮是否显示
        public Visibility DeviceBusBtnVisible
        {
            set { SetValue(DeviceBusBtnVisibleProperty, value); }
            get { return (Visibility)GetValue(DeviceBusBtnVisibleProperty); }
        }
        public static readonly DependencyProperty DeviceBusBtnVisibleProperty = DependencyProperty.Register("DeviceBusBtnVisible", typeof(Visibility), typeof(LoadingControl));

        public Visibility IsShowSwitchBtn
        {
            set { SetValue(IsShowSwitchBtnProperty, value); }
            get { return (Visibility)GetValue(IsShowSwitchBtnProperty); }
        }
        public static readonly DependencyProperty IsShowSwitchBtnProperty = DependencyProperty.Register("IsShowSwitchBtn", typeof(Visibility), typeof(LoadingControl));
        #endregion

        #region IsLoading
        //IsLoading依赖属性
        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }
        /// <summary>
        /// The default false matches the collapsed state set in the constructor. The callback runs
        /// only when the value actually changes, so setting false on a fresh control does nothing.
        /// </summary>
        public static readonly DependencyProperty IsLoadingProperty = DependencyProperty.Register("IsLoading", typeof(bool), typeof(LoadingControl), new PropertyMetadata(false, IsLoadingChanged));
        //IsLoading依赖属性变化回调
        private static void IsLoadingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // d is always a LoadingControl here, because the property is registered on that type.
            LoadingControl LoadingCtrol = d as LoadingControl;
            bool isLoading = (bool)e.NewValue;
            if (isLoading)
            {
                LoadingCtrol.Visibility = Visibility.Visible;
                #region 每次显示才重新设置，若不设置，就会引起性能问题

                // This check stops a second image from being stacked when Loaded has already built
                // one before IsLoading turns true.
                if (LoadingCtrol.AnimationGrid.Children.Count == 0)
                {
                    LoadingCtrol.SetAnimation();
                }

                #endregion
            }
            else
            {
                LoadingCtrol.Visibility = Visibility.Collapsed;
                #region 每次隐藏都清除资源，若不清除，就会引起性能问题
                // Removing the image here leaves the grid empty, so the next change to true
                // rebuilds the spinner through SetAnimation.
                LoadingCtrol.AnimationGrid.Children.Clear();
                #endregion
            }
        }
        #endregion

        #region ShowText
        //ShowText依赖属性
        public string ShowText
        {
            get { return (string)GetValue(ShowTextProperty); }
            set { SetValue(ShowTextProperty, value); }
        }
        /// <summary>
        /// There is no explicit default, so the value starts as null and the callback runs only
        /// once a different value is set.
        /// </summary>
        public static readonly DependencyProperty ShowTextProperty = DependencyProperty.Register("ShowText", typeof(string), typeof(LoadingControl), new PropertyMetadata { PropertyChangedCallback = ShowTextChanged });
        //ShowText依赖属性变化回调
        private static void ShowTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LoadingControl LoadingCtrol = d as LoadingControl;
            // A null value is written as empty text rather than passed through as null.
            LoadingCtrol.MainText.Text = e.NewValue == null ? string.Empty : e.NewValue.ToString();
        }
        #endregion

        #region ShowDetails
        //ShowDetails依赖属性
        public string ShowDetails
        {
            get { return (string)GetValue(ShowDetailsProperty); }
            set { SetValue(ShowDetailsProperty, value); }
        }
        public static readonly DependencyProperty ShowDetailsProperty = DependencyProperty.Register("ShowDetails", typeof(string), typeof(LoadingControl), new PropertyMetadata { PropertyChangedCallback = ShowDetailsChanged });
        //ShowDetails依赖属性变化回调
        private static void ShowDetailsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LoadingControl LoadingCtrol = d as LoadingControl;
            // Mirrors ShowText: null becomes empty text, and any other value is shown through
            // ToString.
            LoadingCtrol.DetailsText.Text = e.NewValue == null ? string.Empty : e.NewValue.ToString();
        }
        #endregion
        #endregion
    }
}
