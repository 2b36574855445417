/*
 * Runs a class's attendance session: a class is loaded from an Excel file, either on start from
 * the saved class's config or through the import dialog, and its students fill an observable list.
 * Adding, renaming and deleting first change the Excel file through FileHelper and touch the list
 * only when that succeeds. A student whose id appears in recogResults counts as signed, which
 * splits the random pick and feeds the report written at the end of sign-in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Win32;
using PelriTro.Consts;
using PelriTro.Enums;
using PelriTro.Generic;
using PelriTro.Helper;
using PelriTro.Models;
using PelriTro.ViewModels;
using PelriTro.Views;

namespace PelriTro
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 本次签到的识别结果；学生的 Id 在其中即为已签到
        /// </summary>
        private readonly ObservableCollection<RectModel> recogResults = new ObservableCollection<RectModel>();

        /// <summary>
        /// Each import replaces this collection, which is why LoadClass sets the list's ItemsSource
        /// again.
        /// </summary>
        private ObservableCollection<StudentModel> students = new ObservableCollection<StudentModel>();

        /// <summary>
        /// 上次随机抽选的人数
        /// </summary>
        private int randomSelectCount;

        public MainWindow()
        {
            InitializeComponent();
            // The view and IsSigned share this one collection, so whatever it holds when a button
            // is pressed decides who is signed.
            this.RecogView.RecogPoints = recogResults;
            string languageKey = ConfigHelper.GetValueByKey("SelectedLanguageKey");
            var languages = new List<LanguageItemModel> { new LanguageItemModel("zh-CN", "中文"), new LanguageItemModel("en-US", "English") };
            languages.ForEach(item => item.IsChecked = item.Key == languageKey);
            this.Setting.LanguageCB.DisplayMemberPath = nameof(LanguageItemModel.Display);
            this.Setting.LanguageCB.ItemsSource = languages;
            this.Setting.LanguageCB.SelectedItem = languages.FirstOrDefault(item => item.IsChecked);
            this.Setting.FolderTB.Text = LastSettingHelper.ReadValue<string>(LastSettingKey.RecogSavePath);
        }

        private static string Tip(string key)
        {
            // The dictionary indexer throws KeyNotFoundException for a key absent from the
            // package, and the first call also loads the package.
            return LanguageHelper.CurrentPackage[key];
        }

        private void ShowTip(string tip)
        {
            new AutoClosedDialog { Owner = this, DataContext = new AutoCloseViewModel { Second = 3, TipText = tip } }.Show();
        }

        private bool IsSigned(StudentModel student)
        {
            return recogResults.Any(result => result.Id == student.StudentId);
        }

        private bool HasClass()
        {
            // The class key stays empty until a class has been loaded, so this guards every action
            // that needs one.
            if (string.IsNullOrEmpty(DataBaseHelper.Instance.BaseClassInfo.BaseClassInfo))
            {
                ShowTip(Tip(GenericKey.Key_EmptyClassTip));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 启动时加载设置中的班级
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string className = LastSettingHelper.ReadValue<string>(LastSettingKey.ClassName);
            if (string.IsNullOrEmpty(className)) return;
            // The throwaway model only derives the config path from the class name; the class's
            // Excel path is read back from that config.
            string excelPath = FileHelper.Instance.GetXmlValue(new ClassInfoModel { BaseClassInfo = className }.ClassConfigPath, "ExcelPath");
            if (!string.IsNullOrEmpty(excelPath))
                await LoadClass(excelPath);
        }

        private async void ImportBtn_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "Excel|*.xls;*.xlsx" };
            // ShowDialog returns bool?, so a dialog that is cancelled or closed, giving false or
            // null, loads nothing.
            if (dialog.ShowDialog(this) == true)
                await LoadClass(dialog.FileName);
        }

        private void CancelImportBtn_Click(object sender, RoutedEventArgs e)
        {
            // This only raises the flag; LoadClass checks it once ImportData returns and then
            // drops the result.
            FileHelper.Instance.isAbortImport = true;
        }

        /// <summary>
        /// 导入班级：读出学生，第一个学生的班级成为当前班级，并写入班级配置
        /// </summary>
        private async Task LoadClass(string excelPath)
        {
            // The flag is cleared first, or a cancel from an earlier import would also drop this
            // one.
            FileHelper.Instance.isAbortImport = false;
            this.Loading.ShowText = Tip(GenericKey.Key_ImportingDataText);
            this.Loading.IsLoading = true;
            string error = string.Empty;
            // Reading the workbook runs on the thread pool so the window stays responsive; the
            // error comes back through the captured variable.
            List<StudentModel> list = await Task.Run(() => FileHelper.Instance.ImportData(excelPath, out error));
            this.Loading.IsLoading = false;
            if (FileHelper.Instance.isAbortImport) return;
            if (list == null || list.Count == 0)
            {
                ShowTip(Tip(GenericKey.Key_ImportDataFailedTip) + (string.IsNullOrEmpty(error) ? Tip(GenericKey.Key_EmptyTableTip) : error));
                return;
            }
            // The first student's class key becomes the current class, even when the list holds
            // students of other classes from other sheets.
            var classInfo = new ClassInfoModel { BaseClassInfo = list[0].ClassInfo, ExcelDataPath = excelPath, CreateClassType = CreateClassType.FromImport };
            DataBaseHelper.Instance.BaseClassInfo = classInfo;
            // Stores the Excel path in the class's config, which Window_Loaded reads back on a
            // later start.
            FileHelper.Instance.CreateClassConfigXml(classInfo.ClassConfigPath, (int)CreateClassType.FromImport, excelPath);
            students = new ObservableCollection<StudentModel>(list);
            this.StudentList.ItemsSource = students;
            this.Setting.ClassTB.Text = classInfo.BaseClassInfo;
            this.RecogView.IsClear = true;
        }

        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            if (!HasClass()) return;
            string name = this.NameTB.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                ShowTip(Tip(GenericKey.Key_PleaseEnterNameTip));
                return;
            }
            // The next id is the largest numeric id plus one: ids 1, 2 and 5 give 6, and an empty
            // class gives 1. A non-numeric id makes int.Parse throw.
            int studentId = students.Select(student => int.Parse(student.StudentId)).DefaultIfEmpty(0).Max() + 1;
            // The file is written first; on failure the list is left as it was, so the two stay in
            // step.
            if (!FileHelper.Instance.AddData(studentId, name, DataBaseHelper.Instance.BaseClassInfo.ExcelDataPath)) return;
            students.Add(new StudentModel
            {
                ClassInfo = DataBaseHelper.Instance.BaseClassInfo.BaseClassInfo,
                StudentId = studentId.ToString(),
                Name = name,
                FirstLetter = DataBaseHelper.Instance.GetFirstLetter(name)
            });
        }

        private void EditBtn_Click(object sender, RoutedEventArgs e)
        {
            var student = this.StudentList.SelectedItem as StudentModel;
            string name = this.NameTB.Text.Trim();
            if (student == null)
            {
                ShowTip(Tip(GenericKey.Key_PleaseSelectEditText));
                return;
            }
            if (string.IsNullOrEmpty(name))
            {
                ShowTip(Tip(GenericKey.Key_PleaseEnterNameTip));
                return;
            }
            if (!FileHelper.Instance.UpdateData(int.Parse(student.StudentId), name, DataBaseHelper.Instance.BaseClassInfo.ExcelDataPath)) return;
            student.Name = name;
            student.FirstLetter = DataBaseHelper.Instance.GetFirstLetter(name);
        }

        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            var student = this.StudentList.SelectedItem as StudentModel;
            if (student == null)
            {
                ShowTip(Tip(GenericKey.Key_PleaseSelectDeleteText));
                return;
            }
            if (!FileHelper.Instance.DeleteData(int.Parse(student.StudentId), DataBaseHelper.Instance.BaseClassInfo.ExcelDataPath)) return;
            students.Remove(student);
        }

        /// <summary>
        /// 随机抽选 CheckCount 名学生，分已签到和未签到显示
        /// </summary>
        private void RandomSelectBtn_Click(object sender, RoutedEventArgs e)
        {
            if (!HasClass()) return;
            var random = new Random();
            // Ordering by a fresh random number shuffles the class, then Take keeps CheckCount
            // students: 3 of 30 gives 3, a count above the class size gives everyone, and a
            // missing setting reads as 0 and picks no one.
            List<StudentModel> picked = students.OrderBy(student => random.Next()).Take(LastSettingHelper.ReadValue<int>(LastSettingKey.CheckCount)).ToList();
            // Kept for the report; it stays 0 until a pick has been made.
            randomSelectCount = picked.Count;
            var window = new RandomResultWindow { Owner = this };
            window.SignedListView.ItemsSource = picked.Where(IsSigned).ToList();
            window.UnsignedListView.ItemsSource = picked.Where(student => !IsSigned(student)).ToList();
            window.Show();
        }

        /// <summary>
        /// 结束签到：把结果追加到保存目录下的班级报表
        /// </summary>
        private void EndSiginBtn_Click(object sender, RoutedEventArgs e)
        {
            if (!HasClass()) return;
            ClassInfoModel classInfo = DataBaseHelper.Instance.BaseClassInfo;
            string folder = LastSettingHelper.ReadValue<string>(LastSettingKey.RecogSavePath);
            // A relative folder is placed under the program's folder and created if it is missing,
            // and the report is named after the class key, as A1.xls. With no folder the path is
            // empty, and AppendExcel refuses it.
            string path = string.IsNullOrEmpty(folder) ? string.Empty
                : Path.Combine(Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder)).FullName, classInfo.BaseClassInfo + ".xls");
            int signedCount = students.Count(IsSigned);
            string absentees = string.Join(", ", students.Where(student => !IsSigned(student)).Select(student => student.Name));
            string error = string.Empty;
            // The class key fills both name arguments, and SiginDataDirectory becomes the row's
            // link target.
            if (FileHelper.Instance.AppendExcel(path, classInfo.BaseClassInfo, classInfo.BaseClassInfo, students.Count, randomSelectCount, signedCount, absentees, classInfo.SiginDataDirectory, ref error))
            {
                ShowTip(Tip(GenericKey.Key_ShouldArriveText) + students.Count + Tip(GenericKey.Key_PeopleText) + "  "
                    + Tip(GenericKey.Key_AttendenceText) + signedCount + Tip(GenericKey.Key_PeopleText) + "  "
                    + Tip(GenericKey.Key_AbsenteesText) + absentees);
            }
            else
            {
                ShowTip(error);
            }
        }
    }
}
