// Stand-in for the MToolKit.MVVM.Framework library, which no registry serves here:
// the INotifyPropertyChanged base class of the models.
using System.ComponentModel;

namespace MToolKit.MVVM.Framework
{
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
