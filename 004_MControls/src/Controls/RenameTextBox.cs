/*
 * A TextBox that, when IsEditable turns true, takes focus and selects the text before its first
 * dot. On Return it clears IsEditable and moves focus to the next element. Two more properties
 * pass a brush and an opacity through to the TextBox selection settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MControls.Controls
{
    /// <summary>
    /// 可重命名的TextBox
    /// </summary>
    public class RenameTextBox : TextBox
    {
        public RenameTextBox()
        {

        }
        /// <summary>
        /// Defaults to false, and the callback does not run for the default value.
        /// </summary>
        public static readonly DependencyProperty IsEditableProperty =
            DependencyProperty.Register("IsEditable", typeof(bool), typeof(RenameTextBox),
                new PropertyMetadata(false, IsEditableChanged));

        /// <summary>
        /// TextBox是否可编辑
        /// </summary>
        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }

        /// <summary>
        /// The default is null and the callback does not run for it, so SelectionBrush keeps the
        /// TextBox's own value until this is set.
        /// </summary>
        public static readonly DependencyProperty SelectTextBrushProperty =
            DependencyProperty.Register("SelectTextBrush", typeof(Brush), typeof(RenameTextBox),
                new PropertyMetadata(null, SelectTextBrushChanged));

        /// <summary>
        /// 文本选择的刷子填充颜色
        /// </summary>
        public Brush SelectTextBrush
        {
            get { return (Brush)GetValue(SelectTextBrushProperty); }
            set { SetValue(SelectTextBrushProperty, value); }
        }
        private static void SelectTextBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RenameTextBox sender = d as RenameTextBox;
            sender.SelectionBrush = e.NewValue as Brush;
        }

        /// <summary>
        /// The 0.5 default is not pushed to SelectionOpacity, because callbacks run only on a
        /// change.
        /// </summary>
        public static readonly DependencyProperty SelectTextBrushOpacityProperty =
            DependencyProperty.Register("SelectTextBrushOpacity", typeof(double), typeof(RenameTextBox),
                new PropertyMetadata(0.5, SelectTextBrushOpacityChanged));
        
        /// <summary>
        /// 设置文本选择的刷子透明度
        /// </summary>
        public double SelectTextBrushOpacity
        {
            get { return (double)GetValue(SelectTextBrushOpacityProperty); }
            set { SetValue(SelectTextBrushOpacityProperty, value); }
        }
        private static void SelectTextBrushOpacityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RenameTextBox sender = d as RenameTextBox;
            // Copies the value into TextBox.SelectionOpacity, the opacity the selection is painted
            // with.
            sender.SelectionOpacity = Convert.ToDouble(e.NewValue.ToString());
        }

        private static void IsEditableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            // Only a change to true focuses the box and selects the name part; ending the edit
            // leaves focus where it is.
            if (e.NewValue is bool newValue && newValue)
            {
                RenameTextBox sender = d as RenameTextBox;
                sender.Focus();
                // Example: "report.final.txt" splits to "report", length 6, so the first six
                // characters are selected. Text with no dot is selected whole.
                sender.CaretIndex = sender.Text.Split('.')[0].Length;
                sender.SelectionStart = 0;
                sender.SelectionLength = sender.Text.Split('.')[0].Length;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Setting false runs IsEditableChanged, which does nothing for false. Focus then
                // moves to the next element in tab order, so the box loses focus.
                this.IsEditable = false;
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                this.MoveFocus(request);
            }
        }
    }
}
