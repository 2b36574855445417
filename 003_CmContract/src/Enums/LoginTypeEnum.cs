namespace CmContract.Enums
{
	/// <summary>
	/// 登录类型
	/// </summary>
	public enum LoginTypeEnum
	{
		/// <summary>
		/// 账号登录
		/// </summary>
		AccountLogin,
		/// <summary>
		/// 验证码登录
		/// </summary>
		VerificationCodeLogin
	}
}
