/*
 * Describes a quadrilateral by four independently set corner points, together with an identifier
 * and a student name. Each property calls RaisePropertyChanged when assigned, so the corners need
 * not form an axis-aligned rectangle.
 */
using MToolKit.MVVM.Framework;

namespace PelriTro.Models
{
    public class RectModel : ObservableObject
    {
        /// <summary>
        /// Each corner starts at (0,0) until it is set.
        /// </summary>
        private System.Windows.Point leftTop = new System.Windows.Point();
        public System.Windows.Point LeftTop
        {
            get => leftTop;
            set
            {
                // Point is a struct, so code cannot change LeftTop.X directly through the
                // property; it must assign a whole new Point, and that assignment is what calls
                // RaisePropertyChanged.
                leftTop = value;
                RaisePropertyChanged(nameof(LeftTop));
            }
        }
        private System.Windows.Point rightTop = new System.Windows.Point();
        public System.Windows.Point RightTop
        {
            get => rightTop;
            set
            {
                rightTop = value;
                RaisePropertyChanged(nameof(RightTop));
            }
        }
        private System.Windows.Point rightBottom = new System.Windows.Point();
        public System.Windows.Point RightBottom
        {
            get => rightBottom;
            set
            {
                rightBottom = value;
                RaisePropertyChanged(nameof(RightBottom));
            }
        }
        private System.Windows.Point leftBottom = new System.Windows.Point();
        public System.Windows.Point LeftBottom
        {
            get => leftBottom;
            set
            {
                leftBottom = value;
                RaisePropertyChanged(nameof(LeftBottom));
            }
        }
        private string id;
        /// <summary>
        /// Id and StudentName follow the same store-then-notify pattern as the corner properties.
        /// </summary>
        public string Id { get => id; set { id = value; RaisePropertyChanged(nameof(Id)); } }
        private string studentName;
        public string StudentName { get => studentName; set { studentName = value; RaisePropertyChanged(nameof(StudentName)); } }
    }
}
