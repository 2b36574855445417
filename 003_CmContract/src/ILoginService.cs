using System;
using System.Windows.Media;
using CmContract.Enums;

namespace CmContract
{
	/// <summary>
	/// 登录服务接口
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public interface ILoginService<T>
	{
		/// <summary>
		/// 发送验证码
		/// </summary>
		/// <param name="url"></param>
		/// <param name="number"></param>
		/// <param name="verificationCodeType"></param>
		/// <param name="language"></param>
		/// <returns></returns>
		bool SendVerificationCode(string url, string number, VerificationCodeType verificationCodeType,LanguageEnum language);

		/// <summary>
		/// 检查验证码
		/// </summary>
		/// <param name="url"></param>
		/// <param name="number"></param>
		/// <param name="verificationCodeType"></param>
		/// <param name="verificationCode"></param>
		/// <returns></returns>
		string CheckVerificationCode(string url,string number,VerificationCodeType verificationCodeType,string verificationCode);

		/// <summary>
		/// 注册
		/// </summary>
		/// <param name="url"></param>
		/// <param name="number"></param>
		/// <param name="password"></param>
		/// <param name="token"></param>
		/// <param name="nickName"></param>
		/// <returns></returns>
		bool Register(string url, string number, string password, string token,string nickName);

		/// <summary>
		/// 获取微信登录二维码
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		ImageSource? GetWeChatLoginQrCode(string url);

		/// <summary>
		/// 获取微信用户信息
		/// </summary>
		/// <param name="url"></param>
		void GetWeChatUserInfo(string url);

		/// <summary>
		/// 检查用户微信绑定信息
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		T? CheckWeChatBindInfo(string url);

		/// <summary>
		/// 微信绑定手机号
		/// </summary>
		/// <param name="url"></param>
		/// <param name="phoneNumber"></param>
		/// <param name="verificationCode"></param>
		/// <returns></returns>
		T? WeChatBindPhoneNumber(string url,string phoneNumber,string verificationCode);

		/// <summary>
		/// 登录
		/// </summary>
		/// <param name="url"></param>
		/// <param name="number"></param>
		/// <param name="password"></param>
		/// <param name="loginType"></param>
		/// <returns></returns>
		T? Login(string url,string number, string password, LoginTypeEnum loginType);

		/// <summary>
		/// 微信扫码登录超时
		/// </summary>
		event EventHandler OnUserScanWeChatQrCodeTimeOut;

		/// <summary>
		/// 微信绑定成功
		/// </summary>
		event EventHandler OnUserScanWeChatQrCodeSuccess;


	}
}
