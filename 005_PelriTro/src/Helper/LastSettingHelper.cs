using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelriTro.Helper
{
    /// <summary>
    /// The settings saved in LastSetting.xml beside the program, one element per key of
    /// Consts.LastSettingKey.
    /// </summary>
    public static class LastSettingHelper
    {
        private static Dictionary<string, string> settings = new Dictionary<string, string>();

        public static void LoadLastSetting()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LastSetting.xml");
            settings = XDocument.Load(path).Root.Elements().ToDictionary(element => element.Name.LocalName, element => element.Value);
        }

        /// <summary>
        /// A key that is not saved gives the default of T.
        /// </summary>
        public static T ReadValue<T>(string key)
        {
            if (!settings.TryGetValue(key, out string value))
                return default(T);
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
