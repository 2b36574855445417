using CmContract.Enums;

namespace CmContract
{
	/// <summary>
	/// 回调
	/// </summary>
	/// <param name="recognitionResult"></param>
	public delegate void EventCallHandler(RecognitionResultEnum recognitionResult);
}
