using System.Text;
using PelriTro.Models;

namespace PelriTro.Helper
{
    /// <summary>
    /// The class the program works on, and the A-Z index of its students.
    /// </summary>
    public class DataBaseHelper
    {
        /// <summary>
        /// GB2312 codes of the first common Chinese character of each pinyin initial; those
        /// characters are ordered by pinyin from 0xB0A1 to 0xD7F9.
        /// </summary>
        private static readonly int[] PinyinStarts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481 };
        private const string PinyinLetters = "ABCDEFGHJKLMNOPQRSTWXYZ";
        private const int PinyinEnd = 55289;

        private static DataBaseHelper instance = new DataBaseHelper();

        public static DataBaseHelper Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 当前班级
        /// </summary>
        public ClassInfoModel BaseClassInfo { get; set; } = new ClassInfoModel();

        /// <summary>
        /// The capital first letter of a name: a Latin letter as it is, a common Chinese
        /// character by its pinyin initial, and "#" for anything else.
        /// </summary>
        public string GetFirstLetter(string name)
        {
            if (string.IsNullOrEmpty(name))
                return "#";
            char first = char.ToUpperInvariant(name[0]);
            if (first >= 'A' && first <= 'Z')
                return first.ToString();
            byte[] bytes = Encoding.GetEncoding("gb2312").GetBytes(name.Substring(0, 1));
            if (bytes.Length == 2)
            {
                int code = bytes[0] * 256 + bytes[1];
                for (int i = PinyinStarts.Length - 1; i >= 0 && code <= PinyinEnd; i--)
                {
                    if (code >= PinyinStarts[i])
                        return PinyinLetters[i].ToString();
                }
            }
            return "#";
        }
    }
}
