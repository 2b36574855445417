/*
 * Runs the offline activation step opened from MainWindow, where the code typed into ActiveCode is
 * checked by ActiveOffline. The done button's label selects between submitting and finishing, as
 * in MainWindow.
 */
namespace Active
{
	using CmContract;
	using CmContract.Models;
	using System.Windows;
	using System.Windows.Controls;

	public partial class OfflineActiveWindow : Window
	{
		public OfflineActiveWindow()
		{
			InitializeComponent();
			this.DoneBtn.Content = Application.Current.Resources["Activation_OffLineActivateNow"].ToString();
			this.TopTipTbx.Text = Application.Current.Resources["Activation_OffLineTopTip"].ToString();
			this.BottomTipTbx.Text = Application.Current.Resources["Activation_OffLineBottomTip"].ToString();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			App.WriteActiveResult();
			this.Close();
		}

		private void DoneBtn_Click(object sender, RoutedEventArgs e)
		{
			Button btn = sender as Button;
			// Submits only while the label reads OffLineActivateNow. A success relabels the button
			// Done, so a later click writes the result and closes.
			if (btn.Content.ToString() == Application.Current.Resources["Activation_OffLineActivateNow"].ToString())
			{
				string sn = this.ActiveCode.ContentText;
				ActiveResultModel resultModel = App.LicenseOnlineInstance.ActiveOffline(sn);
				// A null reply and any code other than "0" both take the error branch, unlike
				// MainWindow, where a null reply is ignored.
				if (resultModel != null &&
					resultModel.Code == "0")
				{
					//激活成功
					this.TopTipTbx.Text = Application.Current.Resources["Activation_Success"].ToString();
					// The as-cast leaves Img.Source null if the resource is not a BitmapImage.
					this.Img.Source = Application.Current.Resources["OfflineCheckedIcon"] as System.Windows.Media.Imaging.BitmapImage;
					this.DoneBtn.Content = Application.Current.Resources["Activation_Done"].ToString();
					App.IsActived = true;
					this.ActiveCode.IsActiveCodeError = false;
				}
				else
				{
					this.ActiveCode.IsActiveCodeError = true;
					App.IsActived = false;
				}
			}
			else
			{
				App.WriteActiveResult();
				this.Close();
			}
		}
	}
}
