/*
 * Reads and writes Excel workbooks through NPOI, plus a small XML settings file, behind a single
 * shared instance. AppendExcel adds one result row to an .xls report and uses CreateExcel to build
 * a six-column localized header when the file is missing or its header has a different cell count.
 * AddData, DeleteData, UpdateData and ImportData work on a student sheet laid out as column 0
 * serial number, 1 class name, 2 a text path, 3 numeric student id and 4 name. Each of these loads
 * the workbook as .xlsx first, falls back to .xls, edits it in memory and then rewrites the whole
 * file. ImportData can be stopped part-way by setting isAbortImport from elsewhere, and
 * CreateClassConfigXml writes the flat XML that GetXmlValue reads back.
 */
using MToolKit.MVVM.Framework;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using PelriTro.Generic;
using PelriTro.Models;

namespace PelriTro.Helper
{
    /// <summary>
    /// Singleton: the constructor is private, so every caller goes through Instance and shares the
    /// workBook field and the isAbortImport flag.
    /// </summary>
    public class FileHelper
    {
        #region 字段

        /// <summary>
        /// Holds the .xls workbook most recently built by CreateExcel or loaded by AppendExcel;
        /// each of those calls replaces it, and AppendExcel always reloads it from disk before
        /// using it.
        /// </summary>
        private HSSFWorkbook workBook;

        /// <summary>
        ///     读写模式打开的文件句柄
        /// </summary>
        private const int OF_READWRITE = 2;
        /// <summary>
        ///     共享模式打开的文件句柄
        /// </summary>
        private const int OF_SHARE_DENY_NONE = 0x480;
        /// <summary>
        ///     文件打开后返回错误句柄
        /// </summary>
        private static readonly IntPtr HFILE_ERROR = new IntPtr(-1);
        #endregion

        #region 私有方法

        /// <summary>
        ///     以只读模式打开win32 API文件句柄
        /// </summary>
        /// <param name="pathName">文件路径及名称</param>
        /// <param name="readWrite">只读方式</param>
        /// <returns>文件句柄</returns>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern IntPtr _lopen(string pathName, int readWrite);
        /// <summary>
        ///     关闭文件句柄
        /// </summary>
        /// <param name="hObject">文件句柄</param>
        /// <returns>true/false</returns>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hObject);
        /// <summary>
        /// Created eagerly when the type is first used, so the constructor runs once and
        /// excelModelPath is set before any caller can read it.
        /// </summary>
        private static FileHelper instance = new FileHelper();

        #endregion

        #region 属性
        public static FileHelper Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Set by the constructor to a template file in the application base directory; nothing
        /// else in this class reads or writes it.
        /// </summary>
        public string excelModelPath
        {
            get;
            set;
        }
        #endregion

        #region 构造函数
        private FileHelper()
        {
            excelModelPath = AppDomain.CurrentDomain.BaseDirectory + "Class data import template.xlsx"; 
        }
        #endregion

        #region 方法

        /// <summary>
        ///     判断文件是否打开
        /// </summary>
        public static bool FileIsOpen(string pathName)
        {
            // Probes for a lock by opening the file read-write with the flags 2 | 0x480 through
            // _lopen; a missing path counts as not open, and any failure to get a handle, or any
            // exception, counts as open. Because of that, a file that cannot be opened for other
            // reasons, such as permissions, is also reported as open.
            try
            {
                // 虽然文件名存在，但不是文件流（权限，后缀等等问题），则说明文件不能写入或打开
                if (!File.Exists(pathName)) return false;

                // 在共享模式下打开读写方式指向文件
                IntPtr vHandle = _lopen(pathName, OF_READWRITE | OF_SHARE_DENY_NONE);

                // 提示文件句柄无效则说明文件被打开了
                if (vHandle == HFILE_ERROR) return true;

                // 释放内存
                CloseHandle(vHandle);
                // The probe handle is released at once so the check itself does not leave the file
                // locked.
                return false;
            }
            catch (Exception)
            {
                // An exception is treated as "open", so ImportData refuses the file rather than
                // going on.
                return true;
            }
        }
        /// <summary>
        /// 创建excel文档
        /// </summary>
        /// <param name="targetPath"></param>
        /// <param name="sheetName"></param>
        /// <param name="headerList"></param>
        /// <returns></returns>
        private bool CreateExcel(string targetPath, string sheetName, List<string> headerList)
        {
            // Returns true or throws: the catch always rethrows, so a false result never comes
            // back from this method.
            bool result = false;
            // FileMode.Create truncates an existing file before the workbook is built, so a
            // failure later in the try leaves an empty or partial file at targetPath.
            FileStream fs = new FileStream(targetPath, FileMode.Create);
            try
            {
                workBook = new HSSFWorkbook();
                ISheet sheet = workBook.CreateSheet(sheetName);
                // Widths are in 1/256 of a character, so 12800 / 256 gives column 0 room for about
                // 50 characters until AppendExcel auto-sizes it.
                sheet.SetColumnWidth(0, 12800);
                // Row 0 must exist before the loop, because HSSFCellUtil.CreateCell is given
                // sheet.GetRow(0).
                sheet.CreateRow(0);

                //设置header Style
                ICellStyle style = workBook.CreateCellStyle();
                style.FillForegroundColor = HSSFColor.Yellow.Index2;
                style.FillPattern = FillPattern.SolidForeground;
                style.VerticalAlignment = VerticalAlignment.Center;
                IFont font = workBook.CreateFont();
                font.Color = HSSFColor.Black.Index;
                font.IsBold = true;
                style.SetFont(font);
                // One styled header cell per list entry, in order; the six names passed by
                // AppendExcel fill columns 0 through 5 of row 0.
                for (int i = 0; i < headerList.Count; i++)
                {
                    ICell cell = HSSFCellUtil.CreateCell(sheet.GetRow(0), i, headerList[i]);
                    cell.CellStyle = style;
                }

                // Always writes the binary .xls format, whatever extension targetPath has.
                workBook.Write(fs);
                fs.Close();
                result = true;
            }
            catch (Exception ex)
            {
                MToolkit.Log.LogHelper.LogError("创建EXCEL失败，" + ex.Message);
                fs.Close();
                // The original message goes only to the log; callers see this fixed message, which
                // AppendExcel then passes out through its error parameter.
                throw new Exception("创建EXCEL失败，可能该系统尚未安装Office!");
            }
            return result;

        }
        /// <summary>
        ///     把结果数据添加到报表文件
        /// </summary>
        public bool AppendExcel(string path, string sheetName, string className, int allCount, int randomSelectCount, int signinCount, string unSigninInfo, string folderImage, ref string error)
        {
            // Every failure, including the one rethrown by CreateExcel, ends in the catch below,
            // which sets error and returns false; the only other false is the empty-path check.
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    error = LanguageHelper.CurrentPackage[GenericKey.Key_EmptyPathTip];
                    return false;
                }

                // Only "zh-cn", compared after lower-casing, gives the Chinese header; any other
                // configured language gets the English one.
                string languageKey = ConfigHelper.GetValueByKey("SelectedLanguageKey").ToLower();
                // A missing report is first written to disk with just the header row, so both
                // branches then go on from a file read back at the next step.
                if (!File.Exists(path))
                {

                    if (languageKey == "zh-cn")
                    {
                        CreateExcel(path, sheetName, new List<string>() { "班级", "日期", "总人数", "抽选人数", "实到", "未到同学" });
                    }
                    else
                    {
                        CreateExcel(path, sheetName, new List<string>() { "Class", "Date", "All students", "Random select students", "Actual Attendence", "Absentees" });
                    }


                }

                using (FileStream fileStream = File.OpenRead(path))
                {
                    workBook = new HSSFWorkbook(fileStream);
                }

                // The sheet is looked up by name; if an existing file has no sheet called
                // sheetName, the next line throws and the call returns false with that message.
                ISheet sheet = workBook.GetSheet(sheetName);
                IRow headerRow = sheet.GetRow(0);
                // A header with any count other than six, for example seven cells, makes the
                // method delete the file and start a fresh one with only the header, so every
                // earlier row in it is lost.
                if (headerRow.Cells.Count != 6)
                {
                    // Closed before File.Delete, so the in-memory workbook is released before its
                    // file is removed and rebuilt.
                    workBook.Close();
                    File.Delete(path);
                    if (languageKey == "zh-cn")
                    {
                        CreateExcel(path, sheetName, new List<string>() { "班级", "日期", "总人数", "抽选人数", "实到", "未到同学" });
                    }
                    else
                    {
                        CreateExcel(path, sheetName, new List<string>() { "Class", "Date", "All students", "Random select students", "Actual Attendence", "Absentees" });
                    }
                    using (FileStream fileStream = File.OpenRead(path))
                    {
                        workBook = new HSSFWorkbook(fileStream);
                    }

                    sheet = workBook.GetSheet(sheetName);
                }
                //获取当前行数最后一行 
                int lastRowNum = sheet.LastRowNum + 1;
                IRow row = sheet.CreateRow(lastRowNum);
                ICell cell0 = row.CreateCell(0);
                cell0.SetCellValue(className);
                // Cells 0 and 2 to 5 get no style of their own, so these settings change the style
                // object the new cell already carries, which other cells may share.
                cell0.CellStyle.WrapText = true;
                cell0.CellStyle.VerticalAlignment = VerticalAlignment.Center;

                ICell cell1 = row.CreateCell(1);
                // A DateTime is stored as a numeric date serial, so without the dedicated style
                // below the cell would show a plain number.
                cell1.SetCellValue(DateTime.Now);
                // A new style object is created on every call, so each appended row adds one more
                // style to the workbook.
                ICellStyle dateStyle = workBook.CreateCellStyle();
                dateStyle.VerticalAlignment = VerticalAlignment.Center;
                IDataFormat format = workBook.CreateDataFormat();
                dateStyle.DataFormat = format.GetFormat("yyyy/mm/dd");
                cell1.CellStyle = dateStyle;

                ICell cell2 = row.CreateCell(2);
                cell2.SetCellValue(allCount);
                cell2.CellStyle.VerticalAlignment = VerticalAlignment.Center;

                ICell cell3 = row.CreateCell(3);
                cell3.SetCellValue(randomSelectCount);
                cell3.CellStyle.VerticalAlignment = VerticalAlignment.Center;

                ICell cell4 = row.CreateCell(4);
                cell4.SetCellValue(signinCount);
                cell4.CellStyle.VerticalAlignment = VerticalAlignment.Center;

                ICell cell5 = row.CreateCell(5);
                cell5.SetCellValue(unSigninInfo);
                cell5.CellStyle.VerticalAlignment = VerticalAlignment.Center;
                // When folderImage is given, a seventh cell (index 6) holds it as both text and a
                // URL hyperlink in blue underlined text; the header stays at six cells, so the
                // check above is not affected.
                if (!string.IsNullOrEmpty(folderImage))
                {
					
					ICellStyle cstyle = workBook.CreateCellStyle();
					cstyle.VerticalAlignment = VerticalAlignment.Center;	
                    IFont cFont = workBook.CreateFont();
                    cFont.Color = HSSFColor.Blue.Index;
                    cFont.Underline = FontUnderlineType.Single;
                    cstyle.SetFont(cFont);
                    ICell cell6 = row.CreateCell(6);
                    cell6.SetCellValue(folderImage);
                    HSSFHyperlink hyperlink = new HSSFHyperlink(HyperlinkType.Url);
                    hyperlink.Address = folderImage;
                    cell6.Hyperlink = hyperlink;
                    cell6.CellStyle = cstyle;
                }

                // Auto-sizing replaces the fixed width CreateExcel gave column 0.
                sheet.AutoSizeColumn(0);
                sheet.AutoSizeColumn(1);
                sheet.AutoSizeColumn(2);
                sheet.AutoSizeColumn(3);
                sheet.AutoSizeColumn(4);
                sheet.AutoSizeColumn(5);
                if (!string.IsNullOrEmpty(folderImage))
                {
                    sheet.AutoSizeColumn(6);
                }
                // The read stream was disposed right after loading, so the file can now be
                // reopened with FileMode.Create and fully rewritten from the in-memory workbook.
                FileStream fs = new FileStream(path, FileMode.Create);

                workBook.Write(fs);
                fs.Close();
                workBook.Close();
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                MToolkit.Log.LogHelper.LogError(e.Message);
                return false;
            }

        }

        /// <summary>
        /// Appends one student row to the first sheet, copying serial number, class name and path
        /// from the first suitable existing row; it does not check for an existing id, so calling
        /// it twice with the same id adds two rows.
        /// </summary>
        public bool AddData(int studentId, string studentName, string filePath)
        {
            try
            {
                IWorkbook workbook = null;
                // An .xlsx parse failure is retried as .xls; if that also fails, the exception
                // reaches the outer catch and the method returns false.
                try
                {
                    using (FileStream fs = File.OpenRead(filePath))
                    {
                        workbook = new XSSFWorkbook(fs);
                    }
                }
                catch (Exception)
                {
                    using (FileStream fs = File.OpenRead(filePath))
                    {
                        workbook = new HSSFWorkbook(fs);
                    }
                }
                // Only the first sheet is searched and extended, while DeleteData and UpdateData
                // go through several sheets.
                ISheet s = workbook.GetSheetAt(0);
                string className = "";
                string faceDbFullPath = "";
                // These defaults are written as they stand when no row qualifies, giving a row
                // with serial 0 and empty class and path cells.
                double classSerialNo = 0;
                int num = s.LastRowNum + 1;
                // Row 0 is the header, so the search starts at 1, and blank rows and rows with fewer
                // than five cells are skipped.
                for (int i = 1; i < num; i++)
                {
                    IRow fRow = s.GetRow(i);
                    if (fRow == null || fRow.Cells.Count < 5) continue;

                    if (fRow.GetCell(0).CellType == CellType.Numeric
                        && fRow.GetCell(1).CellType == CellType.String
                        && fRow.GetCell(2).CellType == CellType.String)
                    {
                        if (fRow.GetCell(0).NumericCellValue > 0
                            && !string.IsNullOrEmpty(fRow.GetCell(1).StringCellValue)
                            && !string.IsNullOrEmpty(fRow.GetCell(2).StringCellValue))
                        {
                            // Builds the class key as column 1 + column 2 + "_" + column 0; for
                            // example "A", "B" and 3 give "AB_3", matching the format ImportData
                            // builds for ClassInfo.
                            string searchClassInfo = fRow.GetCell(1).StringCellValue + fRow.GetCell(2).StringCellValue + "_" + fRow.GetCell(0).NumericCellValue;
                            // When DataBaseHelper holds a non-empty class key, only rows with that
                            // exact key are used; when it is empty, the first qualifying row wins.
                            if (!string.IsNullOrEmpty(DataBaseHelper.Instance.BaseClassInfo.BaseClassInfo) && DataBaseHelper.Instance.BaseClassInfo.BaseClassInfo != searchClassInfo)
                            {
                                continue;
                            }

                            // A row is only taken if it already has a numeric student id; the name
                            // and path were checked as non-empty above, so the break fires on the
                            // first such row.
                            if (fRow.GetCell(3).CellType == CellType.Numeric)
                            {
                                classSerialNo = fRow.GetCell(0).NumericCellValue;
                                className = fRow.GetCell(1).StringCellValue;
                                faceDbFullPath = fRow.GetCell(2).StringCellValue;
                                if (!string.IsNullOrEmpty(className) && !string.IsNullOrEmpty(faceDbFullPath))
                                {
                                    break;
                                }
                            }
                        }

                    }
                }
                // Recomputed after the search; the loop adds no rows, so this is the row just
                // after the last used one.
                int sheetRowCount = s.LastRowNum + 1;


                IRow newRow = s.CreateRow(sheetRowCount);
                ICell cell0 = newRow.CreateCell(0);
                cell0.SetCellValue(classSerialNo);
                cell0.CellStyle.VerticalAlignment = VerticalAlignment.Center;
                // These changes go to the new cell's existing style object, which other cells may
                // share.
                cell0.CellStyle.Alignment = HorizontalAlignment.Center;

                ICell cell1 = newRow.CreateCell(1);
                cell1.SetCellValue(className);
                cell1.CellStyle.VerticalAlignment = VerticalAlignment.Center;
                cell1.CellStyle.Alignment = HorizontalAlignment.Center;

                ICell cell2 = newRow.CreateCell(2);
                cell2.SetCellValue(faceDbFullPath);
                cell2.CellStyle.VerticalAlignment = VerticalAlignment.Center;
                cell2.CellStyle.Alignment = HorizontalAlignment.Center;

                ICell cell3 = newRow.CreateCell(3);
                // Stored as a number, because DeleteData, UpdateData and ImportData only match
                // rows whose column 3 is numeric.
                cell3.SetCellValue(studentId);
                cell3.CellStyle.VerticalAlignment = VerticalAlignment.Center;
                cell3.CellStyle.Alignment = HorizontalAlignment.Center;

                ICell cell4 = newRow.CreateCell(4);
                cell4.SetCellValue(studentName);
                cell4.CellStyle.VerticalAlignment = VerticalAlignment.Center;
                cell4.CellStyle.Alignment = HorizontalAlignment.Center;

                s.AutoSizeColumn(0);
                s.AutoSizeColumn(1);
                s.AutoSizeColumn(2);
                s.AutoSizeColumn(3);
                s.AutoSizeColumn(4);

                // The whole file is rewritten in the format it was loaded in, .xlsx or .xls.
                FileStream fs1 = new FileStream(filePath, FileMode.Create);

                workbook.Write(fs1);
                fs1.Close();
                workbook.Close();
                return true;


            }
            catch (Exception e)
            {
                MToolkit.Log.LogHelper.LogError(e.Message);
                return false;
            }

        }

        /// <summary>
        /// Removes at most one row per sheet, the last one whose numeric column 3 equals studentId,
        /// and then closes the gap; the file is rewritten even when nothing matched.
        /// </summary>
        public bool DeleteData(int studentId, string filePath)
        {
            try
            {
                IWorkbook workbook = null;
                try
                {
                    using (FileStream fs = File.OpenRead(filePath))
                    {
                        workbook = new XSSFWorkbook(fs);
                    }
                }
                catch (Exception)
                {
                    using (FileStream fs = File.OpenRead(filePath))
                    {
                        workbook = new HSSFWorkbook(fs);
                    }
                }
                int sheetNum = 0;
                // Sheets are visited in order, and the loop stops at the first sheet that is
                // empty, has no header row or has fewer than five header cells, so later sheets
                // are never examined.
                while (true)
                {
                    if (sheetNum >= workbook.NumberOfSheets)
                        break;
                    ISheet s = workbook.GetSheetAt(sheetNum);
                    if (s == null)
                        break;
                    if (s.PhysicalNumberOfRows <= 0)
                        break;
                    IRow head = s.GetRow(0);
                    if (head == null)
                        break;
                    if (head.Cells.Count <= 0)
                        break;
                    int headCellNum = head.Cells.Count;
                    if (headCellNum < 5)
                        break;
                    int num = s.LastRowNum + 1;
                    int rowIndex = -1;
                    // The scan starts at row 0; a text header fails the numeric test and is
                    // skipped.
                    for (int i = 0; i < num; i++)
                    {
                        IRow fRow = s.GetRow(i);

                        // A missing row or missing cell yields null, which is not Numeric, so such
                        // rows are passed over without throwing.
                        if (fRow?.GetCell(3)?.CellType != CellType.Numeric)
                            continue;
                        if (fRow.GetCell(3).NumericCellValue == studentId)
                        {
                            // Later matches overwrite earlier ones; if id 7 is in rows 2 and 5,
                            // only row 5 is removed.
                            rowIndex = i;
                        }

                    }

                    if (rowIndex >= 0)
                    {
                        IRow removeRow = s.GetRow(rowIndex);
                        // RemoveRow only empties the row, so the rows below are shifted up one to
                        // fill the hole; with LastRowNum 10 and row 4 removed, rows 5 to 10 move
                        // to 4 to 9.
                        if (removeRow != null)
                            s.RemoveRow(removeRow);
                        if (rowIndex < s.LastRowNum)
                        {
                            s.ShiftRows(rowIndex + 1, s.LastRowNum, -1);
                        }
                    }
                    sheetNum++;
                }
                FileStream fs1 = new FileStream(filePath, FileMode.Create);
                workbook.Write(fs1);
                fs1.Close();
                workbook.Close();
                return true;

            }
            catch (Exception e)
            {
                MToolkit.Log.LogHelper.LogError(e.Message);
                return false;
            }

        }

        /// <summary>
        /// Sets column 4 to studentName on every row, in every visited sheet, whose numeric column
        /// 3 equals studentId; sheets are visited with the same early-stop rules as DeleteData.
        /// </summary>
        public bool UpdateData(int studentId, string studentName, string filePath)
        {
            try
            {
                IWorkbook workbook = null;
                try
                {
                    using (FileStream fs = File.OpenRead(filePath))
                    {
                        workbook = new XSSFWorkbook(fs);
                    }
                }
                catch (Exception)
                {
                    using (FileStream fs = File.OpenRead(filePath))
                    {
                        workbook = new HSSFWorkbook(fs);
                    }
                }
                int sheetNum = 0;
                while (true)
                {
                    if (sheetNum >= workbook.NumberOfSheets)
                        break;
                    ISheet s = workbook.GetSheetAt(sheetNum);
                    if (s == null)
                        break;
                    if (s.PhysicalNumberOfRows <= 0)
                        break;
                    IRow head = s.GetRow(0);
                    if (head == null)
                        break;
                    if (head.Cells.Count <= 0)
                        break;
                    int headCellNum = head.Cells.Count;
                    if (headCellNum < 5)
                        break;
                    int num = s.LastRowNum + 1;
                    for (int i = 0; i < num; i++)
                    {
                        IRow fRow = s.GetRow(i);

                        if (fRow?.GetCell(3)?.CellType != CellType.Numeric)
                            continue;

                        if (fRow.GetCell(3).NumericCellValue == studentId)
                        {
                            // A matching row with no cell at index 4 throws here, and since the
                            // file is written only after the loop, none of the changes from this
                            // call are saved.
                            fRow.GetCell(4).SetCellValue(studentName);
                        }

                    }
                    sheetNum++;

                }
                FileStream fs1 = new FileStream(filePath, FileMode.Create);
                workbook.Write(fs1);
                fs1.Close();
                workbook.Close();
                return true;

            }
            catch (Exception e)
            {
                MToolkit.Log.LogHelper.LogError(e.Message);
                return false;
            }

        }
        /// <summary>
        /// ImportData checks this before each row and after each sheet; it never resets it, so
        /// while it stays true every import returns an empty list at once.
        /// </summary>
        public bool isAbortImport
        {
            get;
            set;
        }
        /// <summary>
        /// Returns an empty list with a localized error when the file looks open, null with the
        /// exception message on failure, and otherwise the students with error set to "".
        /// </summary>
        public List<StudentModel> ImportData(string filePath, out string error)
        {
            try
            {
                List<StudentModel> faceResultList = new List<StudentModel>();
                IWorkbook workbook = null;
                try
                {
                    // A missing path passes this check (FileIsOpen returns false), then
                    // File.OpenRead throws both here and again in the catch, so a missing file
                    // ends in the outer catch with a null result.
                    if (FileIsOpen(filePath))
                    {
                        error = LanguageHelper.CurrentPackage[GenericKey.Key_FileOpenedTip];
                        return faceResultList;
                    }
                    using (FileStream fs = File.OpenRead(filePath))
                    {
                        workbook = new XSSFWorkbook(fs);
                    }
                }
                catch (Exception)
                {
                    using (FileStream fs = File.OpenRead(filePath))
                    {
                        workbook = new HSSFWorkbook(fs);
                    }
                }
                int sheetNum = 0;
                while (true)
                {
                    if (sheetNum >= workbook.NumberOfSheets)
                        break;
                    ISheet s = workbook.GetSheetAt(sheetNum);
                    if (s == null)
                        break;
                    if (s.PhysicalNumberOfRows <= 0)
                        break;
                    IRow head = s.GetRow(0);
                    if (head == null)
                        break;
                    if (head.Cells.Count <= 0)
                        break;
                    int headCellNum = head.Cells.Count;
                    if (headCellNum < 5)
                        break;
                    int num = s.LastRowNum + 1;
                    // Reset for each sheet; after the first accepted student, rows of that sheet
                    // with a different class key are skipped, so each sheet gives students of one
                    // class only.
                    string classInfoTmp = "";
                    for (int i = 1; i < num; i++)
                    {
                        if (isAbortImport)
                        {
                            break;
                        }
                        IRow fRow = s.GetRow(i);
                        if (fRow == null || fRow.Cells.Count < 5) continue;

                        if (fRow.GetCell(0).CellType == CellType.Numeric
                            && fRow.GetCell(1).CellType == CellType.String
                            && fRow.GetCell(2).CellType == CellType.String)
                        {
                            if (fRow.GetCell(0).NumericCellValue > 0
                                && !string.IsNullOrEmpty(fRow.GetCell(1).StringCellValue)
                                && !string.IsNullOrEmpty(fRow.GetCell(2).StringCellValue))
                            {
                                string classInfo = fRow.GetCell(1).StringCellValue + fRow.GetCell(2).StringCellValue + "_" + fRow.GetCell(0).NumericCellValue;
                                if (!string.IsNullOrEmpty(classInfoTmp) && classInfoTmp != classInfo)
                                {
                                    continue;
                                }

                                if (fRow.GetCell(3).CellType == CellType.Numeric)
                                {
                                    // The cast drops any fraction (12.7 becomes 12), and an id of
                                    // 0 is skipped without fixing the class key.
                                    int studentId = (int)fRow.GetCell(3).NumericCellValue;
                                    if (studentId == 0)
                                        continue;
                                    // Column 4 has to be a text cell; a missing or non-text cell
                                    // makes NPOI throw, which ends the whole import with a null
                                    // result.
                                    string studentName = fRow.GetCell(4).StringCellValue;
                                    if (string.IsNullOrEmpty(studentName))
                                        studentName = "None";
                                    classInfoTmp = classInfo;
                                    // Ids are unique across all sheets: the first row seen for an
                                    // id is kept and later rows with that id are ignored.
                                    if (!faceResultList.Any(O => O.StudentId == studentId.ToString()))
                                    {
                                        faceResultList.Add(new StudentModel()
                                        {
                                            ClassInfo = classInfo,
                                            StudentId = studentId.ToString(),
                                            Name = studentName,
                                            FirstLetter = DataBaseHelper.Instance.GetFirstLetter(studentName),
                                        });
                                    }
                                }
                            }

                        }
                    }
                    if (isAbortImport)
                    {
                        break;
                    }
                    sheetNum++;

                }
                // The workbook is only read, so it is closed without being written back.
                workbook.Close();
                error = "";
                return faceResultList;
            }
            catch (Exception e)
            {
                MToolkit.Log.LogHelper.LogError(e.StackTrace);
                error = e.Message;
                return null;
            }

        }

        /// <summary>
        /// Writes a ClassConfig root holding CreateType and ExcelPath children, replacing any
        /// existing file; an empty path makes it return without writing.
        /// </summary>
        public void CreateClassConfigXml(string path, int createType, string excelPath)
        {
            if (string.IsNullOrEmpty(path)) return;

            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration declaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(declaration);

            XmlElement rootElement = xmlDoc.CreateElement("ClassConfig");
            xmlDoc.AppendChild(rootElement);

            XmlElement createTypeElement = xmlDoc.CreateElement("CreateType");
            createTypeElement.InnerText = createType.ToString();
            rootElement.AppendChild(createTypeElement);

            XmlElement excelPathElement = xmlDoc.CreateElement("ExcelPath");
            excelPathElement.InnerText = excelPath;
            rootElement.AppendChild(excelPathElement);

            xmlDoc.Save(path);
        }

        /// <summary>
        /// Looks only at the root's direct children and returns the InnerText of the first one
        /// whose name matches, such as "ExcelPath" from the file CreateClassConfigXml writes; a
        /// missing file or no match gives an empty string.
        /// </summary>
        public string GetXmlValue(string path, string element)
        {
            if (!File.Exists(path)) return string.Empty;

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs or external
            // entities named in the file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);

            XmlElement rootElement = xmlDoc.DocumentElement;
            XmlNodeList list = rootElement.ChildNodes;
            foreach (XmlNode node in list)
            {
                if (node.Name == element)
                {
                    return node.InnerText;
                }
            }

            return string.Empty;
        }
        #endregion
    }
}
