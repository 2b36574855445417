/*
 * A single letter with a selection flag, whose setters both call RaisePropertyChanged with their
 * own property name.
 */
using MToolKit.MVVM.Framework;

namespace PelriTro.Models
{
    public class LetterModel : ObservableObject
    {
        private string letter;
        public string Letter
        {
            get => letter;
            set
            {
                // There is no equality check, so assigning the same letter again still calls
                // RaisePropertyChanged.
                letter = value;
                RaisePropertyChanged(nameof(Letter));
            }
        }
        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }
    }
}
