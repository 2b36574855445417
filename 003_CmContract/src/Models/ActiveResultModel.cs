using Newtonsoft.Json;

namespace CmContract.Models
{
	/// <summary>
	/// This result shape is used for licensing calls; both fields map from the lowercase JSON names
	/// code and msg.
	/// </summary>
	public class ActiveResultModel
	{
		/// <summary>
		/// 激活状态码
		/// </summary>
		[JsonProperty("code")]
		public string Code { get; set; }
		/// <summary>
		/// 消息内容
		/// </summary>
		[JsonProperty("msg")]
		public string Msg { get; set; }
	}
}
