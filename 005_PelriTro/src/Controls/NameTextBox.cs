/*
 * A TextBox that keeps the IsNoEmpty dependency property in step with its text. On every
 * TextChanged event, IsNoEmpty becomes true when there is any text and false when the text is null
 * or empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelriTro.Controls
{
    public class NameTextBox : TextBox
    {
        public NameTextBox()
        {
            // The handler is attached in the constructor, so every text change after construction,
            // including one made in code, updates IsNoEmpty.
            TextChanged += NameTextBox_TextChanged;
        }

        void NameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                this.IsNoEmpty = false;
            }
            else
            {
                this.IsNoEmpty = true;
            }
        }
        #region IsNoEmptyProperty
        /// <summary>
        /// Reads false until the first text change sets it.
        /// </summary>
        public bool IsNoEmpty
        {
            set { SetValue(IsNoEmptyProperty, value); }
            get { return (bool)GetValue(IsNoEmptyProperty); }
        }
        static readonly DependencyProperty IsNoEmptyProperty = DependencyProperty.Register("IsNoEmpty", typeof(bool), typeof(NameTextBox));
        #endregion

        void NameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key >= Key.A && e.Key <= Key.Z) || e.Key == Key.Space)
            {
                e.Handled = false;
            }
            else
                e.Handled = true;
        }
    }
}
