using System;
using System.Windows;

namespace PelriTro.Helper
{
    /// <summary>
    /// 皮肤
    /// </summary>
    public static class DynamicHelper
    {
        /// <summary>
        /// Merges Skins\Skin.xaml into the application resources.
        /// </summary>
        public static void LoadSkin()
        {
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/Skins/Skin.xaml")
            });
        }
    }
}
