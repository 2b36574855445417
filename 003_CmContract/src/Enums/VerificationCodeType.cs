namespace CmContract.Enums
{
	/// <summary>
	/// 验证码类型
	/// </summary>
	public enum VerificationCodeType
	{
		/// <summary>
		/// 注册验证码
		/// </summary>
		Register,

		/// <summary>
		/// 手机号登录验证码
		/// </summary>
		PhoneNumberLogin,
		/// <summary>
		/// 修改密码验证码
		/// </summary>
		ModifyPassword,

		/// <summary>
		/// 绑定手机验证码
		/// </summary>
		BindPhoneNumber = 4,
		/// <summary>
		/// 微信绑定手机验证码
		/// </summary>
		WeChatBindPhoneNumber = 10,
		/// <summary>
		/// 绑定邮箱验证码
		/// </summary>
		BindEmail = 11
	}
}
