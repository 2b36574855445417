using System.Windows;

namespace PelriTro.Helper
{
    /// <summary>
    /// Puts the current language into the application resources, so XAML can use its keys.
    /// </summary>
    public static class LanguageSetHelper
    {
        private static ResourceDictionary currentLanguage;

        /// <summary>
        /// After the first load, the dictionary loaded before is replaced.
        /// </summary>
        public static void LoadCurrentLanguage(bool first)
        {
            var dictionary = new ResourceDictionary();
            foreach (var pair in LanguageHelper.CurrentPackage)
            {
                dictionary[pair.Key] = pair.Value;
            }
            if (!first)
            {
                Application.Current.Resources.MergedDictionaries.Remove(currentLanguage);
            }
            Application.Current.Resources.MergedDictionaries.Add(dictionary);
            currentLanguage = dictionary;
        }
    }
}
