/*
 * Code-behind for a settings view that highlights the border ClassBD while a text box has focus.
 * GotFocus and LostFocus both call one method, which uses a fixed blue when focused and the
 * TextBoxCaretBrush application resource otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelriTro.Views
{
    /// <summary>
    /// SettingView.xaml 的交互逻辑
    /// </summary>
    public partial class SettingView : UserControl
    {
        public SettingView()
        {
            InitializeComponent();
            
        }
        
        private void ClassTB_GotFocus(object sender, RoutedEventArgs e)
        {
            SetFocusBrush(sender);
        }

        private void ClassTB_LostFocus(object sender, RoutedEventArgs e)
        {
            SetFocusBrush(sender);
        }

        private void SetFocusBrush(object sender)
        {
            TextBox tb = sender as TextBox;
            // Reading IsFocused instead of the event type lets one method serve both handlers.
            if (tb.IsFocused)
            {
                BrushConverter c = new BrushConverter();

                ClassBD.BorderBrush = (SolidColorBrush)c.ConvertFromString("#2EA4FF");
            }
            else
            {
                ClassBD.BorderBrush = (SolidColorBrush)App.Current.Resources["TextBoxCaretBrush"];
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
        }
    }
}
