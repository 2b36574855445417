/*
 * A text box for an activation code that can flag itself as wrong: setting IsActiveCodeError to
 * true paints the border red, and setting it back to false removes that local brush. ContentText
 * only reads back Text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MControls.Controls
{
    /// <summary>
    /// 激活码输入框
    /// </summary>
    public class MActiveCode : TextBox
    {
        public MActiveCode()
        {
            this.MinWidth = 200;
        }

        /// <summary>
        /// The default is false, and the callback runs only when the value changes, so an initial
        /// false leaves the border as the style sets it.
        /// </summary>
        public static readonly DependencyProperty IsActiveCodeErrorProperty =
            DependencyProperty.Register("IsActiveCodeError", typeof(bool), typeof(MActiveCode),
                new PropertyMetadata(false, IsActiveCodeErrorChanged));

        /// <summary>
        /// 激活码是否错误；true 时边框标红，false 时清除标记
        /// </summary>
        public bool IsActiveCodeError
        {
            get { return (bool)GetValue(IsActiveCodeErrorProperty); }
            set { SetValue(IsActiveCodeErrorProperty, value); }
        }

        /// <summary>
        /// 输入的激活码
        /// </summary>
        public string ContentText
        {
            get { return this.Text; }
        }

        private static void IsActiveCodeErrorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MActiveCode sender = d as MActiveCode;
            if ((bool)e.NewValue)
            {
                sender.BorderBrush = Brushes.Red;
            }
            else
            {
                // Clearing the local value, rather than setting a colour, lets the style or
                // template brush show again.
                sender.ClearValue(BorderBrushProperty);
            }
        }
    }
}
