/*
 * Each test writes Excel or XML files into its own temp folder, runs FileHelper jobs on them and
 * reopens the result with NPOI to check cells. xUnit makes a new instance per test, so the folder
 * is new each time, while the two singletons keep state across tests. Dispose resets that state
 * and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using PelriTro.Helper;
using PelriTro.Models;
using Xunit;

namespace Tests
{
    /// <summary>
    /// PelriTro's Excel, class config and settings jobs, on files made here. FileHelper and
    /// DataBaseHelper are single instances, so these run one after another.
    /// </summary>
    public class FileHelperTests : IDisposable
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "PelriTroTests", Guid.NewGuid().ToString())).FullName;

        private readonly FileHelper helper = FileHelper.Instance;

        public void Dispose()
        {
            // The abort flag and the current class outlive a test on the shared singletons, so a
            // later test would see them.
            helper.isAbortImport = false;
            DataBaseHelper.Instance.BaseClassInfo = new ClassInfoModel();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A class workbook as the program imports it: serial no., class, second class column,
        /// student id, name, under a header row; one array of rows per sheet. A row with no name is
        /// left blank.
        /// </summary>
        private string ClassWorkbook(params (double serial, string grade, string room, double id, string name)[][] sheets)
        {
            var workbook = new XSSFWorkbook();
            foreach (var rows in sheets)
            {
                ISheet sheet = workbook.CreateSheet();
                IRow header = sheet.CreateRow(0);
                string[] titles = { "No.", "Class", "Class", "Id", "Name" };
                for (int i = 0; i < titles.Length; i++)
                    header.CreateCell(i).SetCellValue(titles[i]);
                for (int r = 0; r < rows.Length; r++)
                {
                    // A default tuple has a null name, so its row is skipped and leaves a gap in
                    // the sheet.
                    if (rows[r].name == null)
                        continue;
                    // Row 0 holds the header, so data row r sits at index r + 1.
                    IRow row = sheet.CreateRow(r + 1);
                    row.CreateCell(0).SetCellValue(rows[r].serial);
                    row.CreateCell(1).SetCellValue(rows[r].grade);
                    row.CreateCell(2).SetCellValue(rows[r].room);
                    row.CreateCell(3).SetCellValue(rows[r].id);
                    row.CreateCell(4).SetCellValue(rows[r].name);
                }
            }
            string path = Path.Combine(folder, Guid.NewGuid() + ".xlsx");
            using (var stream = File.Create(path))
                workbook.Write(stream);
            return path;
        }

        private static IWorkbook Open(string path)
        {
            using (var stream = File.OpenRead(path))
                return WorkbookFactory.Create(stream);
        }

        private static List<string> Cells(IRow row)
        {
            // A numeric cell prints as its shortest text, so 2.0 becomes 2 and rows compare as
            // plain strings.
            return row.Cells.Select(cell => cell.ToString()).ToList();
        }

        [Fact]
        public void AppendExcelStartsAReportInTheConfiguredLanguageAndAppends()
        {
            string path = Path.Combine(folder, "report.xls");
            string error = null;

            Assert.Equal("zh-CN", ConfigHelper.GetValueByKey("SelectedLanguageKey"));
            // The first call creates the file with its header row, and the folder passed as the
            // last path becomes the link in column 6. The second call passes null and gets no
            // link.
            Assert.True(helper.AppendExcel(path, "A1", "A1", 30, 3, 28, "张三, 李四", folder, ref error), error);
            Assert.True(helper.AppendExcel(path, "A1", "A1", 30, 0, 30, "", null, ref error), error);

            ISheet sheet = Open(path).GetSheet("A1");
            Assert.Equal(new[] { "班级", "日期", "总人数", "抽选人数", "实到", "未到同学" }, Cells(sheet.GetRow(0)));
            IRow first = sheet.GetRow(1);
            Assert.Equal("A1", first.GetCell(0).StringCellValue);
            Assert.Equal(DateTime.Today, first.GetCell(1).DateCellValue?.Date);
            Assert.Equal(new double[] { 30, 3, 28 }, new[] { 2, 3, 4 }.Select(i => first.GetCell(i).NumericCellValue));
            Assert.Equal("张三, 李四", first.GetCell(5).StringCellValue);
            Assert.Equal(folder, first.GetCell(6).Hyperlink.Address);
            Assert.Equal(2, sheet.LastRowNum);
            Assert.Null(sheet.GetRow(2).GetCell(6));
        }

        [Fact]
        public void AppendExcelRebuildsASheetWithAnotherHeaderAndRefusesAnEmptyPath()
        {
            string path = Path.Combine(folder, "old.xls");
            var old = new HSSFWorkbook();
            ISheet oldSheet = old.CreateSheet("A1");
            // A one-cell header differs from the report's header, so AppendExcel replaces the
            // sheet: six header cells, the old row gone and the new row at index 1.
            oldSheet.CreateRow(0).CreateCell(0).SetCellValue("Class");
            oldSheet.CreateRow(1).CreateCell(0).SetCellValue("old row");
            using (var stream = File.Create(path))
                old.Write(stream);
            string error = null;

            Assert.True(helper.AppendExcel(path, "A1", "A1", 1, 1, 1, "", null, ref error), error);
            ISheet sheet = Open(path).GetSheet("A1");
            Assert.Equal(6, sheet.GetRow(0).Cells.Count);
            Assert.Equal(1, sheet.LastRowNum);
            Assert.Equal("A1", sheet.GetRow(1).GetCell(0).StringCellValue);

            Assert.False(helper.AppendExcel("", "A1", "A1", 1, 1, 1, "", null, ref error));
            Assert.Equal("保存路径为空", error);
        }

        [Fact]
        public void ImportDataReadsTheFirstClassOfEachSheet()
        {
            // Sheet one keeps 张三 (id 1) and alice (id 2). The blank row drops, as does Nobody with
            // id 0 and Other class of 三年级二班. Sheet two's first row repeats id 2 and drops, leaving
            // 3rd. A class key joins both class columns and the serial with an underscore.
            string path = ClassWorkbook(
                new[] { (1.0, "三年级", "一班", 1.0, "张三"), default, (1.0, "三年级", "一班", 0.0, "Nobody"), (2.0, "三年级", "二班", 5.0, "Other class"), (1.0, "三年级", "一班", 2.0, "alice") },
                new[] { (1.0, "四年级", "一班", 2.0, "Repeated"), (1.0, "四年级", "一班", 3.0, "3rd") });

            List<StudentModel> students = helper.ImportData(path, out string error);

            Assert.Equal("", error);
            Assert.Equal(new[] { "1", "2", "3" }, students.Select(student => student.StudentId));
            Assert.Equal(new[] { "张三", "alice", "3rd" }, students.Select(student => student.Name));
            Assert.Equal(new[] { "三年级一班_1", "三年级一班_1", "四年级一班_1" }, students.Select(student => student.ClassInfo));
            // 张 falls under Z, alice is uppercased to A, and a leading digit gives #.
            Assert.Equal(new[] { "Z", "A", "#" }, students.Select(student => student.FirstLetter));

            // With the abort flag raised, the same file imports as an empty list.
            helper.isAbortImport = true;
            Assert.Empty(helper.ImportData(path, out error));
        }

        [Fact]
        public void AddDataTakesTheClassColumnsOfTheCurrentClass()
        {
            // Row 1 is blank, 张三 is in row 2, and 李四 of 三年级二班 with serial 2 is in row 3.
            string path = ClassWorkbook(new[] { default, (1.0, "三年级", "一班", 1.0, "张三"), (2.0, "三年级", "二班", 1.0, "李四") });
            DataBaseHelper.Instance.BaseClassInfo = new ClassInfoModel { BaseClassInfo = "三年级二班_2" };

            // The new row takes its serial and class columns from the current class 三年级二班_2 and
            // lands after the last row, at index 4.
            helper.AddData(7, "王五", path);

            IRow added = Open(path).GetSheetAt(0).GetRow(4);
            Assert.Equal(new[] { "2", "三年级", "二班", "7", "王五" }, Cells(added));
        }

        [Fact]
        public void UpdateDataRenamesEveryMatchingRowAndDeleteDataMovesTheRowsUp()
        {
            // On sheet one, Ann (id 1) is at row 1, row 2 is blank, Bob (id 2) is at row 3 and Cat
            // (id 3) is at row 4. Sheet two holds another id 1.
            string path = ClassWorkbook(
                new[] { (1.0, "A", "1", 1.0, "Ann"), default, (1.0, "A", "1", 2.0, "Bob"), (1.0, "A", "1", 3.0, "Cat") },
                new[] { (1.0, "B", "1", 1.0, "Ann") });

            helper.UpdateData(1, "Anna", path);
            // Removing Bob shifts Cat from row 4 to row 3, so the last index drops from 4 to 3.
            helper.DeleteData(2, path);

            IWorkbook workbook = Open(path);
            ISheet sheet = workbook.GetSheetAt(0);
            Assert.Equal("Anna", sheet.GetRow(1).GetCell(4).StringCellValue);
            Assert.Equal("Anna", workbook.GetSheetAt(1).GetRow(1).GetCell(4).StringCellValue);
            Assert.Equal(3, sheet.LastRowNum);
            Assert.Equal("Cat", sheet.GetRow(3).GetCell(4).StringCellValue);
        }

        [Fact]
        public void ClassConfigRoundTrips()
        {
            string path = Path.Combine(folder, "config.xml");

            // Writes creation type 1 and the Excel path; both read back as strings, and a missing
            // file reads as an empty string.
            helper.CreateClassConfigXml(path, 1, @"C:\classes\A1.xlsx");

            Assert.Equal(@"C:\classes\A1.xlsx", helper.GetXmlValue(path, "ExcelPath"));
            Assert.Equal("1", helper.GetXmlValue(path, "CreateType"));
            Assert.Equal("", helper.GetXmlValue(Path.Combine(folder, "missing.xml"), "ExcelPath"));
        }

        [Fact]
        public void LastSettingHelperReadsTheShippedDefaults()
        {
            // Reads LastSetting.xml from the test's base folder; CheckCount converts from text to
            // int.
            LastSettingHelper.LoadLastSetting();

            Assert.Equal("", LastSettingHelper.ReadValue<string>("ClassName"));
            Assert.Equal("RecogResult", LastSettingHelper.ReadValue<string>("RecogSavePath"));
            Assert.Equal(3, LastSettingHelper.ReadValue<int>("CheckCount"));
        }
    }
}
