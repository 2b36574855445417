/*
 * Derives, from the class name held in BaseClassInfo, a working folder under the system temp
 * directory, plus a config file path and three data subfolders inside it. Every path property goes
 * through GetMainDirectory, which creates the folder if it is missing, so merely reading a path
 * creates directories on disk. A null or empty BaseClassInfo makes each path property return an
 * empty string without touching the disk.
 */
using MToolKit.MVVM.Framework;

namespace PelriTro.Models
{
    public class ClassInfoModel : ObservableObject
    {
        private string baseClassInfo;
        public string BaseClassInfo
        {
            get => baseClassInfo;
            // The setter only stores the value and does not call RaisePropertyChanged, unlike the
            // setters in the other models.
            set => baseClassInfo = value;
        }
        public string ClassConfigPath
        {
            get
            {
                if (string.IsNullOrEmpty(this.BaseClassInfo))
                    return string.Empty;

                // For class "A" this yields the temp folder, then App.ProductName, then
                // "\A\config.xml". Only the folder is created; the file itself is not.
                var path = this.GetMainDirectory(this.BaseClassInfo) + @"\config.xml";

                return path;
            }
        }
        public string SrcDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(this.BaseClassInfo))
                    return string.Empty;

                var path = this.GetMainDirectory(this.BaseClassInfo) + @"\Src";
                // The subfolder is created on read, so callers can write into the returned path
                // right away.
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }
        public string RecogDataDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(this.BaseClassInfo))
                    return string.Empty;
                var path = this.GetMainDirectory(this.BaseClassInfo) + @"\RecogData";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }
        public string SiginDataDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(this.BaseClassInfo))
                    return string.Empty;
                var path = this.GetMainDirectory(this.BaseClassInfo) + @"\SiginData";
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }
        public string GetMainDirectory(string className)
        {
            if (string.IsNullOrEmpty(className))
                return string.Empty;
            // GetTempPath already ends with a separator, so no extra backslash is added before
            // App.ProductName.
            var path = System.IO.Path.GetTempPath() + App.ProductName + @"\" + className;
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }
        public string ExcelDataPath { get; set; }
        public PelriTro.Enums.CreateClassType CreateClassType { get; set; }
    }
}
