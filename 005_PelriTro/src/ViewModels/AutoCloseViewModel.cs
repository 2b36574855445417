/*
 * Carries the text and the lifetime in seconds of a self-closing tip; each setter raises
 * PropertyChanged so a bound dialog updates. MainWindow fills both before showing
 * AutoClosedDialog.
 */
using MToolKit.MVVM.Framework;

namespace PelriTro.ViewModels
{
    /// <summary>
    /// What AutoClosedDialog shows, and after how many seconds it closes itself.
    /// </summary>
    public class AutoCloseViewModel : ObservableObject
    {
        private int second;
        public int Second
        {
            get => second;
            set
            {
                second = value;
                RaisePropertyChanged(nameof(Second));
            }
        }
        private string tipText;
        public string TipText
        {
            get => tipText;
            set
            {
                tipText = value;
                RaisePropertyChanged(nameof(TipText));
            }
        }
    }
}
