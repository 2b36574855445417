using CmContract.Enums;

namespace CmContract
{
	/// <summary>
	/// 语音识别接口
	/// </summary>
	public interface ISpeechRecognition
	{
		/// <summary>
		/// 识别初始化
		/// </summary>
		/// <returns></returns>
		bool SrInit();

		/// <summary>
		/// 反初始化识别
		/// </summary>
		void SrUnInit();

		/// <summary>
		/// 启动识别引擎
		/// </summary>
		void SrStart();

		/// <summary>
		/// 回调
		/// </summary>
		event EventCallHandler OnCallBack;
	}
}
