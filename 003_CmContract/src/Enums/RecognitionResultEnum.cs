namespace CmContract.Enums
{
	/// <summary>
	/// 识别结果
	/// </summary>
	public enum RecognitionResultEnum
	{
		/// <summary>
		/// 说唤醒词(如说 你好云伴)
		/// </summary>
		WakeUp,
		/// <summary>
		/// 说拍照(进行拍照)
		/// </summary>
		Capture,
		/// <summary>
		/// 说录音（开始录像）
		/// </summary>
		StartRecord,
		/// <summary>
		/// 说停止（停止录像）
		/// </summary>
		StopRecord,
		/// <summary>
		/// 打开补光灯
		/// </summary>
		OpenMakeUpLight,
		/// <summary>
		/// 关闭补光灯
		/// </summary>
		CloseMakeUpLight,
		/// <summary>
		/// 说增加亮度（将图片调亮）
		/// </summary>
		IncreaseBrightness,
		/// <summary>
		/// 说降低亮度（将图片调暗）
		/// </summary>
		DecreaseBrightness,
		/// <summary>
		/// 说旋转90度
		/// </summary>
		Rotate90Degrees,
		/// <summary>
		/// 说旋转180度
		/// </summary>
		Rotate180Degrees,
		/// <summary>
		/// 说图片放大
		/// </summary>
		ImageMagnification,
		/// <summary>
		/// 说图片缩小
		/// </summary>
		ImageReduction,
		/// <summary>
		/// 说扫描文档
		/// </summary>
		ScanDoc,
		/// <summary>
		/// 说扫描条码
		/// </summary>
		ScanBarcode,
		/// <summary>
		/// 扫描合同
		/// </summary>
		ScanContract,
		/// <summary>
		/// 未知意图(默认)
		/// </summary>
		UnKnown
	}
}
