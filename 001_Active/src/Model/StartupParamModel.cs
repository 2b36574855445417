namespace Active.Model
{
	public class StartupParamModel
	{
		public string CommpanyName { get; set; }

		public string SoftwareName { get; set; }

		public string Language { get; set; }

		public bool IsActive { get; set; }

		/// <summary>
		/// One shared instance, created with the type.
		/// </summary>
		public static StartupParamModel Instance = new StartupParamModel();
	}
}
