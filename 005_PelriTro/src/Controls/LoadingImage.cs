/*
 * An Image that spins itself. The constructor gives it a centred RotateTransform and a storyboard
 * with one animation that drives RenderTransform.Angle from 0 to 360 each second. Setting IsShow
 * to true begins the storyboard, and setting it to false stops it, so nothing turns until IsShow
 * is first set true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace PelriTro.Controls
{
    public class LoadingImage : Image
    {
        //动画变换
        public Storyboard storyboard = new Storyboard();

        public LoadingImage()
        {
            RenderTransformOrigin = new Point(0.5, 0.5);
            //DoubleAnimation类型
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(1000));//一个周期时间
            doubleAnimation.From = 0;//起始值
            doubleAnimation.To = 360;//终止值
            doubleAnimation.RepeatBehavior = RepeatBehavior.Forever; //重复次数,Forever表示永远

            // The storyboard's "RenderTransform.Angle" path resolves against this transform. If
            // RenderTransform were replaced by something without an Angle property, the animation
            // would fail to resolve.
            RenderTransform = new RotateTransform();//渲染变换
            storyboard.RepeatBehavior = RepeatBehavior.Forever;//动画重复次数
            Storyboard.SetTarget(doubleAnimation, this);//为doubleAnimation动画设置动画对象，对象类型为Object类型
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath("RenderTransform.Angle"));

            storyboard.Children.Add(doubleAnimation);
        }

        #region IsShow

        public bool IsShow
        {
            get { return (bool)GetValue(IsShowProperty); }
            set { SetValue(IsShowProperty, value); }
        }

        /// <summary>
        /// Defaults to false, and the callback runs only on an actual change, so the storyboard is
        /// never begun at construction.
        /// </summary>
        public static readonly DependencyProperty IsShowProperty = DependencyProperty.Register("IsShow", typeof(bool), typeof(LoadingImage),
           new FrameworkPropertyMetadata(IsShowChanged));

        private static void IsShowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LoadingImage LoadingImg = d as LoadingImage;
            bool isshow = (bool)e.NewValue;
            if (isshow)
            {
                LoadingImg.storyboard.Begin();
            }
            else
            {
                // Stop also clears the animated value, so the angle returns to its base value.
                LoadingImg.storyboard.Stop();
            }
        }
        #endregion
    }
}
