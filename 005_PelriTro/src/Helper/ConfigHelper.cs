using System.Configuration;

namespace PelriTro.Helper
{
    /// <summary>
    /// Reads the appSettings of the program's App.config.
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// The section is read again on each call, so a value changed in the file takes effect.
        /// </summary>
        public static string GetValueByKey(string key)
        {
            ConfigurationManager.RefreshSection("appSettings");
            return ConfigurationManager.AppSettings[key];
        }
    }
}
