using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelriTro.Helper
{
    /// <summary>
    /// The strings of the selected language, read from Languages\&lt;SelectedLanguageKey&gt;.xaml
    /// without any WPF type, so that helpers running off the UI can use them.
    /// </summary>
    public static class LanguageHelper
    {
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static Dictionary<string, string> currentPackage;

        /// <summary>
        /// Loaded on first use from the language that App.config selects.
        /// </summary>
        public static Dictionary<string, string> CurrentPackage
        {
            get
            {
                if (currentPackage == null)
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", ConfigHelper.GetValueByKey("SelectedLanguageKey") + ".xaml");
                    currentPackage = XDocument.Load(path).Root.Elements()
                        .ToDictionary(element => (string)element.Attribute(Xaml + "Key"), element => element.Value);
                }
                return currentPackage;
            }
        }
    }
}
