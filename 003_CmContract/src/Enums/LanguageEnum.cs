namespace CmContract.Enums
{
	/// <summary>
	/// 语言
	/// </summary>
	public enum LanguageEnum
	{
		/// <summary>
		/// 中文
		/// </summary>
		cn_zh,
		/// <summary>
		/// 英文
		/// </summary>
		en_us
	}
}
