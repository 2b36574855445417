using System.Windows.Media.Imaging;
using CmContract.Models;

namespace CmContract
{
	/// <summary>
	/// 授权
	/// </summary>
	public interface ILicenseOnline
	{
		/// <summary>
		/// 是否授权过
		/// </summary>
		/// <param name="softName"></param>
		/// <param name="companyName"></param>
		/// <returns></returns>
		ActiveResultModel GetIsLicensed(string softName, string companyName);

		/// <summary>
		/// 在线授权
		/// </summary>
		/// <param name="activeCode"></param>
		/// <param name="softName"></param>
		/// <param name="companyName"></param>
		/// <returns></returns>
		ActiveResultModel ActiveOnline(string activeCode, string softName, string companyName);

		/// <summary>
		/// 离线授权
		/// </summary>
		/// <param name="activeCode"></param>
		/// <returns></returns>
		ActiveResultModel ActiveOffline(string activeCode);

		/// <summary>
		/// 解绑
		/// </summary>
		/// <param name="activeCode"></param>
		/// <param name="softInfo"></param>
		/// <returns></returns>
		ActiveResultModel UnBind(string activeCode, string softInfo);

		/// <summary>
		/// 获取二维码图片
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		BitmapImage GetQrCode(string url);
	}
}
