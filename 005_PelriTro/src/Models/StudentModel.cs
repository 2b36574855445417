using MToolKit.MVVM.Framework;

namespace PelriTro.Models
{
    /// <summary>
    /// One student of a class, as read from the class's Excel file.
    /// </summary>
    public class StudentModel : ObservableObject
    {
        private string classInfo;
        /// <summary>
        /// The class key: class column, second class column and serial number, as "AB_3".
        /// </summary>
        public string ClassInfo
        {
            get => classInfo;
            set
            {
                classInfo = value;
                RaisePropertyChanged(nameof(ClassInfo));
            }
        }
        private string studentId;
        public string StudentId
        {
            get => studentId;
            set
            {
                studentId = value;
                RaisePropertyChanged(nameof(StudentId));
            }
        }
        private string name;
        public string Name
        {
            get => name;
            set
            {
                name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }
        private string firstLetter;
        /// <summary>
        /// The capital letter of the A-Z index, "#" when the name has none.
        /// </summary>
        public string FirstLetter
        {
            get => firstLetter;
            set
            {
                firstLetter = value;
                RaisePropertyChanged(nameof(FirstLetter));
            }
        }
    }
}
