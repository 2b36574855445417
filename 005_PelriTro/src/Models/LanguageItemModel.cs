/*
 * One entry in a language list, pairing a key with display text and a checked flag that a view can
 * bind to. Each setter calls RaisePropertyChanged.
 */
using MToolKit.MVVM.Framework;

namespace PelriTro.Models
{
    public class LanguageItemModel : ObservableObject
    {
        private string key;
        private string display;
        private bool isChecked;

        /// <summary>
        /// The constructor assigns through the properties, so RaisePropertyChanged is already
        /// called during construction.
        /// </summary>
        public LanguageItemModel(string key, string displayName)
        {
            Key = key;
            Display = displayName;
        }

        public string Key
        {
            get => key;
            set
            {
                // The setter calls RaisePropertyChanged on every assignment, including when the
                // value stays the same.
                key = value;
                RaisePropertyChanged(nameof(Key));
            }
        }
        public string Display
        {
            get => display;
            set
            {
                display = value;
                RaisePropertyChanged(nameof(Display));
            }
        }
        public bool IsChecked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                RaisePropertyChanged(nameof(IsChecked));
            }
        }
    }
}
