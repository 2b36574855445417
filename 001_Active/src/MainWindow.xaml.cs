/*
 * Runs the online activation dialog. The done button's label doubles as its state: one handler
 * either sends the typed code through App.LicenseOnlineInstance, or, once a success has relabelled
 * the button, writes the result and closes. A reply with code "1" hands off to OfflineActiveWindow
 * with a QR image. A separate button unbinds the current license.
 */
namespace Active
{
	using Active.Model;
	using CmContract;
	using CmContract.Models;
	using System.Windows;
	using System.Windows.Controls;

	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();
			this.CheckedImg.Visibility = Visibility.Collapsed;
			this.TopTipTbx.Text = Application.Current.Resources["Activation_TopTip"].ToString();
			this.DoneBtn.Content = Application.Current.Resources["Activation_Activate"].ToString();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			App.WriteActiveResult();
			this.Close();
		}

		private void DoneBtn_Click(object sender, RoutedEventArgs e)
		{
			Button btn = sender as Button;
			// Only the localized Activate label submits. A success swaps the label to Done, so the
			// next click on the same button falls to the else branch.
			if (btn.Content.ToString() == Application.Current.Resources["Activation_Activate"].ToString())
			{
				string sn = this.ActiveCodeTbx.ContentText;
				ActiveResultModel resultModel = App.LicenseOnlineInstance.ActiveOnline(
																	sn,
																	StartupParamModel.Instance.SoftwareName,
																	StartupParamModel.Instance.CommpanyName);
				if (resultModel != null)
				{
					if (resultModel.Code == "0")
					{
						// 激活成功
						this.CheckedImg.Visibility = Visibility.Visible;
						this.TopTipTbx.Text = Application.Current.Resources["Activation_Success"].ToString();
						this.DoneBtn.Content = Application.Current.Resources["Activation_Done"];
						App.IsActived = true;
						this.ActiveCodeTbx.IsActiveCodeError = false;
					}
					else if (resultModel.Code == "1")
					{
						// 网络异常，请离线注册
						OfflineActiveWindow window = new OfflineActiveWindow();
						// The QR image is built from the reply's Msg before Show is called. This
						// window closes first, leaving the offline window to carry on.
						window.Img.Source = App.LicenseOnlineInstance.GetQrCode(resultModel.Msg);
						this.Close();
						window.Show();
					}
					else
					{
						// Any other code flags the entry box as wrong and clears the activated
						// flag. A null reply changes nothing on screen.
						this.ActiveCodeTbx.IsActiveCodeError = true;
						App.IsActived = false;
					}
				}
			}
			else
			{
				App.WriteActiveResult();
				this.Close();
			}
		}

		private void UnBindBtn_Click(object sender, RoutedEventArgs e)
		{
			ActiveResultModel isLicensedResult = App.LicenseOnlineInstance.GetIsLicensed(StartupParamModel.Instance.SoftwareName, StartupParamModel.Instance.CommpanyName);
			if (isLicensedResult != null)
			{
				// The license query's Msg is used as the serial to release. The unbind name joins
				// company and software with a space, so company "A" and software "B" give "A B".
				string serial = isLicensedResult.Msg;
				ActiveResultModel result = App.LicenseOnlineInstance.UnBind(serial, $"{StartupParamModel.Instance.CommpanyName} {StartupParamModel.Instance.SoftwareName}");
				MessageBox.Show(result.Msg);
			}
		}
	}
}
