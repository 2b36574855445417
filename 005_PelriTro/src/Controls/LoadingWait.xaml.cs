/*
 * A wait indicator made of five elements whose opacity fades out and back in, one after another.
 * IsShow drives it: a change to true calls StartStoryboard, and a change to false calls
 * StopStoryboard. StartStoryboard builds the storyboard's five animations only when the storyboard
 * is still empty, then begins it, so every later start reuses the same animations. SBrush only
 * stores a brush value here.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace PelriTro.Controls
{
    /// <summary>
    /// LoadingWait.xaml 的交互逻辑
    /// </summary>
    public partial class LoadingWait
    {
        #region SBrush
        /// <summary>
        /// 球颜色
        /// </summary>
        public SolidColorBrush SBrush
        {
            get { return (SolidColorBrush)GetValue(SBrushProperty); }
            set { SetValue(SBrushProperty, value); }
        }
        public static readonly DependencyProperty SBrushProperty = DependencyProperty.Register("SBrush", typeof(SolidColorBrush), typeof(LoadingWait), new FrameworkPropertyMetadata(null));
        #endregion

        #region IsShow

        public bool IsShow
        {
            get { return (bool)GetValue(IsShowProperty); }
            set { SetValue(IsShowProperty, value); }
        }

        /// <summary>
        /// Defaults to false, and the callback fires only on a real change, so nothing animates
        /// until IsShow is first set true.
        /// </summary>
        public static readonly DependencyProperty IsShowProperty = DependencyProperty.Register("IsShow", typeof(bool), typeof(LoadingWait),
           new FrameworkPropertyMetadata(IsShowChanged));

        private static void IsShowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LoadingWait LoadingWt = d as LoadingWait;
            bool isshow = (bool)e.NewValue;
            if (isshow)
            {

                LoadingWt.StartStoryboard();
            }
            else
            {
                LoadingWt.StopStoryboard();
            }
        }
        #endregion

        //动画
        private Storyboard storyboard = new Storyboard();
        /// <summary>
        /// The storyboard is not built here; its animations are created the first time
        /// StartStoryboard runs.
        /// </summary>
        public LoadingWait()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 停止动画
        /// </summary>
        public void StopStoryboard()
        {
            // Stop ends the storyboard and clears the animated opacity values, so the elements
            // return to their base opacity.
            storyboard.Stop();
        }
        /// <summary>
        /// 开始动画
        /// </summary>
        public void StartStoryboard()
        {
            // Without this guard, every start would add another five animations on top of the
            // existing ones.
            if (storyboard.Children.Count <= 0)
            {
                // Each fade lasts 200 ms, and AutoReverse doubles that to 400 ms. The fades start
                // 150 ms apart (0, 150, 300, 450, 600), so the last one ends at 600 + 400 = 1000
                // ms, and the storyboard repeats once per second.
                storyboard.RepeatBehavior = RepeatBehavior.Forever;

                DoubleAnimation Animation1 = new DoubleAnimation();
                Animation1.AutoReverse = true;
                Animation1.Duration = new Duration(TimeSpan.FromMilliseconds(200));
                Animation1.BeginTime = new TimeSpan(0, 0, 0);
                // No From value is set, so each fade runs from the element's current opacity down
                // to 0, and AutoReverse brings it back up.
                Animation1.To = 0;
                Storyboard.SetTarget(Animation1, r01);
                Storyboard.SetTargetProperty(Animation1, new PropertyPath("Opacity"));
                storyboard.Children.Add(Animation1);

                DoubleAnimation Animation2 = new DoubleAnimation();
                Animation2.AutoReverse = true;
                Animation2.Duration = new Duration(TimeSpan.FromMilliseconds(200));
                // Starting 150 ms after the first fade, this one begins while the first is still
                // fading out, which produces the overlapping ripple.
                Animation2.BeginTime = new TimeSpan(0, 0, 0, 0, 150);
                Animation2.To = 0;
                Storyboard.SetTarget(Animation2, r02);
                Storyboard.SetTargetProperty(Animation2, new PropertyPath("Opacity"));
                storyboard.Children.Add(Animation2);

                DoubleAnimation Animation3 = new DoubleAnimation();
                Animation3.AutoReverse = true;
                Animation3.Duration = new Duration(TimeSpan.FromMilliseconds(200));
                Animation3.BeginTime = new TimeSpan(0, 0, 0, 0, 300);
                Animation3.To = 0;
                Storyboard.SetTarget(Animation3, r03);
                Storyboard.SetTargetProperty(Animation3, new PropertyPath("Opacity"));
                storyboard.Children.Add(Animation3);

                DoubleAnimation Animation4 = new DoubleAnimation();
                Animation4.AutoReverse = true;
                Animation4.Duration = new Duration(TimeSpan.FromMilliseconds(200));
                Animation4.BeginTime = new TimeSpan(0, 0, 0, 0, 450);
                Animation4.To = 0;
                Storyboard.SetTarget(Animation4, r04);
                Storyboard.SetTargetProperty(Animation4, new PropertyPath("Opacity"));
                storyboard.Children.Add(Animation4);

                DoubleAnimation Animation5 = new DoubleAnimation();
                Animation5.AutoReverse = true;
                Animation5.Duration = new Duration(TimeSpan.FromMilliseconds(200));
                Animation5.BeginTime = new TimeSpan(0, 0, 0, 0, 600);
                Animation5.To = 0;
                Storyboard.SetTarget(Animation5, r05);
                Storyboard.SetTargetProperty(Animation5, new PropertyPath("Opacity"));
                storyboard.Children.Add(Animation5);
            }
            // Begin restarts the storyboard from time zero, even if it is already running.
            storyboard.Begin();
        }
    }
}
