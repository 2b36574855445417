namespace Active.Model
{
	using System;

	public class StartupParamModel
	{
		public string CommpanyName { get; set; }

		public string SoftwareName { get; set; }

		public string Language { get; set; }

		public bool IsActive { get; set; }

		/// <summary>
		/// Value is read at once, so this is one shared instance created with the type.
		/// </summary>
		public static StartupParamModel Instance = new Lazy<StartupParamModel>(() => new StartupParamModel()).Value;
	}
}
