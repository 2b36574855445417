/*
 * Asks an activated user whether to unbind the licence. Cancel rewrites the result file with the
 * state unchanged. OK unbinds through the shared service and then rewrites the file with the new
 * state.
 */
using System.Windows;
using System.Windows.Controls;
using Active.Model;
using CmContract.Models;

namespace Active
{
    /// <summary>
    /// Interaction logic for SignOutWindow.xaml
    /// </summary>
    public partial class SignOutWindow : Window
    {
        public SignOutWindow()
        {
            InitializeComponent();
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            App.WriteActiveResult();
            this.Close();
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            // The second argument is the company and software names joined by a single space.
            ActiveResultModel ret = App.LicenseOnlineInstance.UnBind(App.ActiveCode, StartupParamModel.Instance.CommpanyName + " " + StartupParamModel.Instance.SoftwareName);
            // Only code "35" counts as unbound; any other code keeps the product marked active.
            if (ret.Code == "35")
            {
                App.IsActived = false;
            }
            else
            {
                App.IsActived = true;
            }
            App.WriteActiveResult();
            this.Close();
        }
    }
}
