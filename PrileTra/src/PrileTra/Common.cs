/*
 * Static helpers shared by a WinForms DevExpress application: Excel export through Office interop
 * or the grid's own exporter, message boxes, checks on required editor controls, filling combo
 * lists, syntax highlighting for a rich edit control, simple SQL reads and writes through
 * SqlHelper, and DES string encryption. Each interop export follows one path: ask for a target in
 * a SaveFileDialog, adjust the extension, write cells in a new Excel instance, save a copy,
 * release the COM objects and quit Excel. GetDataTable and UpdateData report failure through an
 * out message string instead of throwing. The encryption pair returns its input unchanged when
 * anything fails. Shared state across calls is limited to the static SystemVariant slot and the
 * Keys1 vector.
 */
using System.Data.SqlTypes;
using System.Linq;

namespace PrileTra
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;
    using System.Threading;
    using DevExpress.XtraRichEdit;
    using System.Drawing.Imaging;
    using System.Text;
    using DevExpress.XtraRichEdit.Services;
    using DevExpress.XtraRichEdit.Model;
    using DevExpress.XtraRichEdit.Services.Implementation;

    /// <summary>
    /// Every member is static, so the class holds no per-instance state and all callers share its
    /// two static fields.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Process-wide slot typed as object that starts as null; nothing in this class reads or
        /// writes it after initialisation, so its meaning rests with other callers.
        /// </summary>
        public static object SystemVariant = null;

        #region 调用API Dll
        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a lookup failed; CloseMessageBox
        /// passes a null class name so that windows are matched by title alone.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindow(String lpClassName, String lpWindowName);
        /// <summary>
        /// Closes a modal dialog window by handle; CloseMessageBox discards the out result.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "EndDialog")]
        private static extern bool EndDialog(IntPtr hDlg, out IntPtr nResult);
        #endregion

        #region 公共方法

        /// <summary>
        /// Writes a DataTable to a .xls file, filling a copy of an Excel template when
        /// sXlsTemplatePath is given and otherwise building a plain sheet with a header row.
        /// sPutCols2LastCols is a comma-separated list of column names moved to the end of the
        /// table, and this reorders the caller's DataTable itself.
        /// </summary>
        public static void ExportToExcel(DataTable dt, string strFileName = "", string sXlsTemplatePath = "",string sPutCols2LastCols="")
        {
            // A null table stops here with a message, but an empty table is still exported with no
            // data rows.
            if (dt == null)
            {
                DisplayMsg("系统提示", "没有数据导出!");
            }
            else
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "导出Excel文件";
                dlg.RestoreDirectory = true;
                dlg.Filter = "Excel文件|*.xls";
                dlg.FilterIndex = 1;
                dlg.FileName = strFileName;
                // Cancelling the dialog ends the method with no file, no message and no Excel
                // instance created.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    int i;
                    // The extension is adjusted only when the chosen name contains a dot:
                    // "report.csv" has ".csv" as its last four characters, so it becomes
                    // "report.csv.xls", while "report.xls" is left alone.
                    if (dlg.FileName.Contains('.'))
                    {
                        i = dlg.FileName.Length;
                        if (i > 3 && dlg.FileName.Substring(i - 4, 4) != ".xls")
                        {
                            dlg.FileName = dlg.FileName + ".xls";
                        }
                    }

                    // Lets pending window messages, such as repainting the area the dialog
                    // covered, be handled before the long Excel automation blocks the UI thread.
                    Application.DoEvents();

                    if (!string.IsNullOrEmpty(sXlsTemplatePath) == true) //用可视化模板来生成
                    {
                        // A template path that does not exist ends the export silently, with no
                        // file written and no message shown.
                        if (!File.Exists(sXlsTemplatePath)) return;

                        //将数据源填到Excel模板中
                        Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                        Microsoft.Office.Interop.Excel.Workbook wkbToBeSaved = excelApp.Workbooks._Open(sXlsTemplatePath);
                        // Only the first sheet of the template is filled; interop sheet indexes
                        // start at 1.
                        Microsoft.Office.Interop.Excel.Worksheet wks = wkbToBeSaved.Sheets[1];//定位到Result表
                        int iRowCount = dt.Rows.Count;
                        int iColCount= dt.Columns.Count;
                        if (!string.IsNullOrEmpty(sPutCols2LastCols))
                        {
                            string[] cols = sPutCols2LastCols.Split(',');
                            // Columns are moved from the last listed name back to the first so
                            // each lands in the right slot. With 5 columns and "A,B", B goes to
                            // index 4 and then A to index 3, leaving A then B at the end in the
                            // listed order. A name not in the table throws.
                            for (int j = cols.Length - 1; j >= 0; j--)
                            {
                                dt.Columns[cols[j]].SetOrdinal(iColCount - cols.Length + j);
                            }
                        }
                        // Data starts at row 3 because rows 1 and 2 are kept for the template's
                        // own headings; interop cells are 1-based, hence the +3 and +1 offsets.
                        for (i = 0; i < iRowCount; i++)
                        {
                            for (int j = 0; j < iColCount; j++)
                            {
                                // Values that parse as decimals get a leading apostrophe so Excel
                                // keeps them as text, which stops it from dropping leading zeros
                                // or reformatting long numbers; everything else is written as its
                                // ToString form.
                                if (IsDecimal(dt.Rows[i][j].ToString()) == false)
                                    wks.Cells[i + 3, j + 1] = dt.Rows[i][j].ToString();
                                else
                                    wks.Cells[i + 3, j + 1] = "'" + dt.Rows[i][j].ToString();
                            }
                        }
                        // The bordered range runs from the top-left cell to the last data cell, so
                        // it takes in the two template rows as well as the data.
                        Microsoft.Office.Interop.Excel.Range range = wks.Range[wks.Cells[1, 1], wks.Cells[2 + iRowCount, iColCount]];
                        range.Borders.LineStyle = (int)Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Color.Black.ToArgb());
                        wks.Columns.AutoFit();
                        // Marking the workbook as saved and then using SaveCopyAs writes the
                        // filled copy to the chosen path while leaving the template file on disk
                        // unchanged, and keeps Quit from asking whether to save.
                        wkbToBeSaved.Saved = true;
                        wkbToBeSaved.SaveCopyAs(dlg.FileName);
                        // The worksheet and workbook are released before Quit and the application
                        // is released last, so the Excel process holds fewer live references when
                        // it is asked to exit.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(wks);
                        wks = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(wkbToBeSaved);
                        wkbToBeSaved = null;
                        excelApp.Quit();
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                        excelApp = null;

                    }
                    else
                    {
                        #region
                        // A new interop Application starts hidden, so the user never sees the
                        // workbook being built.
                        Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();

                        if (xlApp == null)
                        {
                            MessageBox.Show("无法创建Excel对象，可能您的机器未安装Excel");
                            return;
                        }
                        Microsoft.Office.Interop.Excel.Workbooks workbooks = xlApp.Workbooks;
                        // xlWBATWorksheet creates a workbook that holds a single worksheet, which
                        // is the one filled below.
                        Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                        Microsoft.Office.Interop.Excel.Worksheet worksheet = workbook.Worksheets[1];
                        // Column names go in row 2 and data from row 3, leaving row 1 empty.
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            worksheet.Cells[2, j + 1] = dt.Columns[j].ColumnName;
                        }
                        for (i = 0; i < dt.Rows.Count; i++)
                        {
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                worksheet.Cells[i + 3, j + 1] = dt.Rows[i][j].ToString(); //得到导出DataTable各列的值          
                            }
                        }

                        // Application.Cells refers to the active sheet, which for this freshly
                        // created one-sheet workbook is worksheet. The range covers the header and
                        // every data row.
                        Microsoft.Office.Interop.Excel.Range range = worksheet.Range[xlApp.Cells[2, 1], xlApp.Cells[2 + dt.Rows.Count, dt.Columns.Count]];
                        range.Borders.LineStyle = (int)Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                            Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick,
                            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Color.Black.ToArgb());

                        // Only the header row gets the bold blue font on a gray fill;
                        // ColorTranslator.ToOle converts the .NET colors into the format Excel
                        // expects.
                        Microsoft.Office.Interop.Excel.Range headerRange = worksheet.Range[xlApp.Cells[2, 1], xlApp.Cells[2, dt.Columns.Count]];
                        headerRange.Font.Bold = true;
                        headerRange.Font.Color = ColorTranslator.ToOle(Color.Blue);
                        headerRange.Interior.Color = ColorTranslator.ToOle(Color.Gray);
                        worksheet.Columns.AutoFit();
                        workbook.Saved = true;
                        workbook.SaveCopyAs(dlg.FileName);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet);
                        worksheet = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                        workbook = null;
                        // The Workbooks collection is closed and released too in this branch,
                        // because it was held in its own variable.
                        workbooks.Close();
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(workbooks);
                        workbooks = null;
                        xlApp.Quit();
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
                        xlApp = null;
                        #endregion
                    }


                    // Both branches reach here after saving, so the success message and the
                    // Explorer window follow either kind of export.
                    MessageBox.Show("数据导出成功", "导出", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    ExploreFile(dlg.FileName);
                }

            }
        }

        /// <summary>
        /// Fills sheet iSheetIndex of an Excel template from a DataSet: Tables[0] supplies the data
        /// rows and an optional Tables[1] supplies header and footer fields from its first row.
        /// </summary>
        public static void ExportSummary(DataSet ds, string strFileName = "", string sXlsTemplatePath = "",string sPutCols2LastCols="", int iSheetIndex = 1,bool bShowFile=true)
        {
            #region 可视化的DataTable汇总，一张直接数据表，一张统计表
            // A null DataSet or one with no tables shows a message and returns before any dialog
            // opens.
            if (ds == null || ds.Tables.Count==0)
            {
                DisplayMsg("系统提示", "没有数据导出!");
            }
            else
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "导出Excel文件";
                dlg.RestoreDirectory = true;
                dlg.Filter = "Excel文件|*.xls";
                dlg.FilterIndex = 1;
                dlg.FileName = strFileName;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    int i;
                    // Same extension rule as the DataTable export: a name with a dot whose last
                    // four characters are not ".xls" gets ".xls" appended.
                    if (dlg.FileName.Contains('.'))
                    {
                        i = dlg.FileName.Length;
                        if (i > 3 && dlg.FileName.Substring(i - 4, 4) != ".xls")
                        {
                            dlg.FileName = dlg.FileName + ".xls";
                        }
                    }

                    Application.DoEvents();
                    if (!string.IsNullOrEmpty(sXlsTemplatePath) == true) //用可视化模板来生成
                    {
                        // A template path that does not exist returns silently after the dialog,
                        // with nothing written.
                        if (!File.Exists(sXlsTemplatePath)) return;

                        //将数据源填到Excel模板中
                        Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                        Microsoft.Office.Interop.Excel.Workbook wkbToBeSaved = excelApp.Workbooks._Open(sXlsTemplatePath);
                        Microsoft.Office.Interop.Excel.Worksheet wks = wkbToBeSaved.Sheets[iSheetIndex];//定位到Result表
                        DataTable dtSummary = ds.Tables[0];
                        int iRowCount = dtSummary.Rows.Count;
                        int iColCount = dtSummary.Columns.Count;
                        if (!string.IsNullOrEmpty(sPutCols2LastCols))
                        {
                            string[] cols = sPutCols2LastCols.Split(',');
                            for (int j = cols.Length - 1; j >= 0; j--)
                            {
                                // Moves the listed columns of Tables[0] to the end in the listed
                                // order, the same way as the DataTable export; a name not in the
                                // table throws.
                                dtSummary.Columns[cols[j]].SetOrdinal(iColCount - cols.Length+ j);
                            }
                        }
                        // With a second table, its first row must contain ClientName, ProductName,
                        // TargetID and VersionLength, or the lookups throw. The footer row moves
                        // with the data: with 4 data rows in rows 8 to 11, TargetID and
                        // VersionLength go to row 14.
                        if (ds.Tables.Count >1)
                        {
                            DataTable dtTopInfo = ds.Tables[1];
                            wks.Cells[5, 2] = dtTopInfo.Rows[0]["ClientName"].ToString();
                            wks.Cells[5, 6] = dtTopInfo.Rows[0]["ProductName"].ToString();
                            wks.Cells[10+iRowCount, 3] = dtTopInfo.Rows[0]["TargetID"].ToString();
                            wks.Cells[10 + iRowCount, 9] = dtTopInfo.Rows[0]["VersionLength"].ToString();

                        }

                        // Summary data starts at row 8, below the template's heading area and the
                        // row-5 fields; decimal-looking values get the apostrophe so Excel keeps
                        // them as text.
                        for (i = 0; i < iRowCount; i++)
                        {
                            for (int j = 0; j < iColCount; j++)
                            {
                                if (IsDecimal(dtSummary.Rows[i][j].ToString()) == false)   
                                    wks.Cells[i + 8, j + 1] = dtSummary.Rows[i][j].ToString();
                                else
                                    wks.Cells[i + 8, j + 1] = "'" + dtSummary.Rows[i][j].ToString();
                            }
                        }
                        Microsoft.Office.Interop.Excel.Range range = wks.Range[wks.Cells[1, 1], wks.Cells[2 + iRowCount, iColCount]];
                        range.Borders.LineStyle = (int)Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Color.Black.ToArgb());
                        wks.Columns.AutoFit();
                        // As in the DataTable export, SaveCopyAs leaves the template untouched and
                        // Saved = true keeps Quit from asking whether to save.
                        wkbToBeSaved.Saved = true;
                        wkbToBeSaved.SaveCopyAs(dlg.FileName);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(wks);
                        wks = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(wkbToBeSaved);
                        wkbToBeSaved = null;
                        excelApp.Quit();
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                        excelApp = null;

                    }
                }

            }
            #endregion
        }

        //添加选中文件
        public static void ExploreFile(string sFileName)
        {
            // Returns quietly when the file is missing, so it is harmless to call after a failed
            // save.
            if (!File.Exists(sFileName))
                return;
            Process process = new Process();
            process.StartInfo.FileName = "explorer";
            // Explorer's "/select," switch opens the containing folder with the file highlighted.
            process.StartInfo.Arguments = "/select," + sFileName;
            process.Start();
        }


        //关闭进程
        public static void KillProcess(string processName)
        {
            Process myproc = new Process();

            try
            {
                // Matches every running process with this name (without the ".exe" extension), so
                // all instances are closed, not just one.
                Process[] myprocesses = Process.GetProcessesByName(processName);
                foreach (Process thisproc in myprocesses)
                {
                    // CloseMainWindow asks for a normal close and returns false when the process
                    // has no main window or the request could not be posted; only then is the
                    // process killed.
                    if (!thisproc.CloseMainWindow())
                    {
                        thisproc.Kill();
                    }
                }
            }
            catch (Exception Exc)
            {
                // Any failure, such as being denied access to another user's process, is shown in
                // a message box instead of being thrown; processes handled before the failure stay
                // closed.
                DisplayMsg("系统错误", Exc.Message);
            }
        }

        #region 信息的窗口的调用
        /// <summary>
        /// 带确定取消提示信息的确认操作
        /// </summary>
        /// <param name="sCaption"></param>
        /// <param name="sMsg"></param>
        /// <returns></returns>
        public static DialogResult ConfirmMsg(string sCaption, string sMsg)
        {
            // The caller tells the outcome apart from the returned DialogResult: Yes, No or
            // Cancel.
            return XtraMessageBox.Show(sMsg, sCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        /// <param name="sCaption"></param>
        /// <param name="sMsg"></param>
        /// <param name="timeout"></param>
        public static void DisplayMsg(string sCaption, string sMsg, int timeout = 0)
        {
            // Shows a DevExpress message box with only an OK button, blocking until the user
            // closes it.
            XtraMessageBox.Show(sMsg, sCaption);
        }

        /// <summary>
        /// Runs on a worker: waits cs.Timeout milliseconds, then looks for a top-level window whose
        /// title equals cs.Caption and ends it as a dialog; if no such window exists by then, it
        /// does nothing. state must be a CloseState.
        /// </summary>
        private static void CloseMessageBox(object state)
        {
            CloseState cs = state as CloseState;
            Thread.Sleep(cs.Timeout);
            IntPtr ptr = FindWindow(null, cs.Caption);
            if (ptr != IntPtr.Zero)
            {
                IntPtr res;
                EndDialog(ptr, out res);
            }
        }
        #endregion

        /// <summary>
        /// 判断非空
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNullOrEmptyObject(object obj)
        {
            // DBNull.Value also counts as empty, because its ToString returns an empty string.
            if (obj == null)
            {
                return true;
            }
            else if (obj.ToString() == "")
            {
                // Only an exact empty string matches here; a value of " " is not treated as empty.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断输入的数据是否为数值
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static bool IsDecimal(string sValue)
        {
            bool isDecimal = false;
            decimal v = 0.00m;
            // decimal.TryParse uses the current culture and allows signs, decimal points and
            // thousands separators, so "12.5" and "-3" give true while "abc", "" and null give
            // false.
            isDecimal = decimal.TryParse(sValue, out v);

            return isDecimal;
        }

        /// <summary>
        /// 检查必要输入值是否为空的方法
        /// </summary>
        /// <param name="oControl">需要检测的输入控件</param>
        /// <param name="sNameDescription">控件名称对应的描述</param>
        /// <param name="sWindowTitle">窗口的提示标题</param>
        /// <returns></returns>
        public static bool CheckEssentialInput(object oControl, string sNameDescription, string sWindowTitle)
        {
            // Assumes the input is present until one branch finds the control empty; a control of
            // any other type always passes.
            bool dataCheckFlag = true;

            // Branches are tried in order and the first one whose type matches and whose value is
            // empty wins. Only this TextEdit check trims, so text of spaces counts as empty here
            // but not in the later branches.
            if (oControl is TextEdit && string.IsNullOrEmpty(((TextEdit)oControl).Text.Trim()))
            {
                ((TextEdit)oControl).Focus();
                dataCheckFlag = false;
            }
            else if (oControl is ComboBoxEdit && string.IsNullOrEmpty(((ComboBoxEdit)oControl).Text))
            {
                ((ComboBoxEdit)oControl).Focus();
                dataCheckFlag = false;
            }
            else if (oControl is DateEdit && string.IsNullOrEmpty(((System.Windows.Forms.Control)oControl).Text))
            {
                ((System.Windows.Forms.Control)oControl).Focus();
                dataCheckFlag = false;
            }
            else if (oControl is LookUpEdit && IsNullOrEmptyObject(((LookUpEdit)oControl).EditValue))
            {
                ((System.Windows.Forms.Control)oControl).Focus();
                dataCheckFlag = false;
            }
            else if (oControl is ButtonEdit && string.IsNullOrEmpty(((ButtonEdit)oControl).Text))
            {
                ((ButtonEdit)oControl).Focus();
                dataCheckFlag = false;
            }
            else if (oControl is MemoEdit && string.IsNullOrEmpty(((MemoEdit)oControl).Text))
            {
                ((MemoEdit)oControl).Focus();
                dataCheckFlag = false;
            }

            // The empty control already has focus when the message appears, so the user lands on
            // the field to fill; the message reads the description followed by "不能为空".
            if (!dataCheckFlag)
            {
                DisplayMsg(sWindowTitle, sNameDescription + "不能为空");
            }
            return dataCheckFlag;
        }

        /// <summary>
        /// 设置下拉菜单公共方法
        /// </summary>
        /// <param name="ComboList">ComboBoxEdit控件</param>
        /// <param name="QuerySQL">要查询下拉值的SQL语句，需要select [Name]值</param>
        public static void SetComboList(DevExpress.XtraEditors.ComboBoxEdit ComboList, string QuerySQL, ArrayList arrSource=null, DataTable dtSource=null, string FirstRowText = "", bool bSelectFirstItem = false,bool bEditable=false)
        {
            DataTable dtTable = null;
            if (dtSource != null)
            {
                dtTable = dtSource;
            }
            else if (arrSource != null)
            {
                dtTable = new DataTable();
                dtTable.Columns.Add("name");
                // Each ArrayList entry is cast to string, so a non-string entry throws
                // InvalidCastException.
                foreach (string item in arrSource)
                {
                    dtTable.Rows.Add(item);
                }
                
            }
            else if (!string.IsNullOrEmpty(QuerySQL))
            {
                 try
                 {
                     // A failed query shows a message and returns before the items are cleared, so
                     // the combo keeps its old list and edit style.
                     dtTable = SqlHelper.ExecuteDataTable(SqlHelper.ConnString, CommandType.Text, QuerySQL, null);
                 }
                 catch (Exception exe)
                 {
                     DisplayMsg("数据访问异常:", exe.Message.ToString());
                     return;
                 }
            }
            else //什么都没有
            {
                // With no source at all the control is left completely untouched.
                return;
            }
           
            int rowCount = dtTable != null ? dtTable.Rows.Count : 0;
            // Standard allows free typing; DisableTextEditor limits the user to picking from the
            // list.
            if (bEditable == true)
            {
                ComboList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;  //不再只读，用户自己可以输入      
            }
            else
            {
                ComboList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;    //只读，用户只能从现成的listitem里面选
            }
            ComboList.Properties.Items.Clear();
            // An optional first entry, such as a placeholder, is added ahead of the data rows, so
            // with FirstRowText set index 0 selects it rather than the first data value.
            if (!string.IsNullOrEmpty(FirstRowText))
                ComboList.Properties.Items.Add(FirstRowText);
            if (rowCount > 0)
            {
                for (int i = 0; i < rowCount; i++)
                {
                    ComboList.Properties.Items.Add(dtTable.Rows[i][0].ToString());
                }
            }
            if (bSelectFirstItem) ComboList.SelectedIndex = 0;
        }

        /// <summary>
        /// 导出GridControl里的数据
        /// </summary>
        /// <param name="grdSource"></param>
        /// <param name="strFileName"></param>
        public static void ExportToExcel(GridControl grdSource, string strFileName = "")
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "导出Excel文件";
            dlg.RestoreDirectory = true;
            dlg.Filter = "Excel文件|*.xls";
            dlg.FilterIndex = 1;
            dlg.FileName = strFileName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Same rule as the interop exports: only a name that contains a dot and does not
                // end in ".xls" gets the extension appended.
                if (dlg.FileName.Contains('.'))
                {
                    var i = dlg.FileName.Length;
                    if (i > 3)
                    {
                        if (dlg.FileName.Substring((i - 4), 4) != ".xls")
                        {
                            dlg.FileName = dlg.FileName + ".xls";
                        }
                    }
                }
                // Unlike the interop exports, this one does not open Explorer on the saved file
                // afterwards.
                grdSource.ExportToXls(dlg.FileName);
                MessageBox.Show("数据导出成功", "导出", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string ReplaceSQL(string Value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal:
            // "O'Brien" becomes "O''Brien". A null value throws NullReferenceException.
            return Value.Replace("'", "''");
        }

        #endregion

        #region 将RichTexEditControl中的关键字变色，以增强可读性
        /// <summary>
        /// Swaps the control's syntax highlight service for a MySyntaxHighlightServiceWrapper built
        /// with the keyword list and the end-character flag, so the control calls the wrapper when
        /// it highlights text.
        /// </summary>
        public static void HiglightRichCtrl(DevExpress.XtraRichEdit.RichEditControl oRichEditCtrl, List<string> sKeyswords = null, bool bAddEmptyCharEnd = false)
        {
            var src = oRichEditCtrl.GetService<DevExpress.XtraRichEdit.Services.Implementation.ISyntaxHighlightService>();
            MySyntaxHighlightServiceWrapper wrapper = new MySyntaxHighlightServiceWrapper(oRichEditCtrl, sKeyswords,bAddEmptyCharEnd);
            // The registered service is removed before the wrapper is added so that the wrapper
            // ends up as the single service registered under that type.
            oRichEditCtrl.RemoveService(typeof(DevExpress.XtraRichEdit.Services.Implementation.ISyntaxHighlightService));
            oRichEditCtrl.AddService(typeof(DevExpress.XtraRichEdit.Services.Implementation.ISyntaxHighlightService), wrapper);
        }


        #endregion

        #region 公共数据集
        /// <summary>
        /// 当你只能执行一些简单的select语句时，使用这个方法。
        /// 语句如：select * from table where ... 
        /// </summary>
        /// <param name="sEx">错误信息</param>
        /// <param name="sSql">sql语句</param>
        /// <param name="sDataTableName">返回的datatable的名称</param>
        /// <returns>datatable</returns>
        public static DataTable GetDataTable(out string sEx, string sSql, string sDataTableName = "dtTemp",string sConnStr="")
        {
            sEx = string.Empty;

            if (string.IsNullOrEmpty(sDataTableName))
            {
                sEx = "datatable的名字不能为空";
                return null;
            }
            if (string.IsNullOrEmpty(sConnStr))
            {
                sConnStr = SqlHelper.ConnString;
            }

            // Created before the query so that on failure the caller still receives an empty,
            // named table; callers must check sEx, not null, to detect an error.
            DataTable dt = new DataTable();

            try
            {
                dt = SqlHelper.ExecuteDataTable(sConnStr, System.Data.CommandType.Text, sSql);
            }
            catch (Exception ex)
            {
                sEx = ex.Message.ToString();
            }
            finally
            {
                // Runs on both success and failure, so the returned table always carries the
                // requested name.
                dt.TableName = sDataTableName;
            }

            return dt;
        }

        /// <summary>
        /// 当你只能执行一些简单的INSERT, DELETE, UPDATE的语句时，使用这个方法。
        /// 语句如：delete, update...
        /// </summary>
        /// <param name="sEx">错误信息</param>
        /// <param name="sSql">sql语句</param>
        /// <param name="bUseTransaction">是否用事务</param>
        /// <param name="sqlParams">若有参数需要包含，在此包含</param>
        /// <returns>true执行成功; false执行失败</returns>
        public static bool UpdateData(out string sEx, string sSql, bool bUseTransaction = false,
            System.Data.SqlClient.SqlParameter[] sqlParams = null, string sConnStr = "")
        {
            sEx = string.Empty;
            if (string.IsNullOrEmpty(sConnStr))
            {
                sConnStr = SqlHelper.ConnString;
            }

            int iRowCount = 0;

            if (bUseTransaction)
            {
                System.Data.SqlClient.SqlConnection connTransaction = null;
                System.Data.SqlClient.SqlTransaction trans = null;

                try
                {
                    connTransaction = new System.Data.SqlClient.SqlConnection(sConnStr);
                    // The statement runs inside a transaction on its own connection, which it must
                    // have open before BeginTransaction.
                    connTransaction.Open();
                    trans = connTransaction.BeginTransaction();
                    iRowCount = SqlHelper.ExecuteNonQuery(trans, System.Data.CommandType.Text, sSql, sqlParams);
                    // The transaction is committed only when rows were affected; with zero rows
                    // nothing is committed, and closing the connection rolls the pending
                    // transaction back.
                    if (iRowCount > 0)
                    {
                        trans.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // On an exception the transaction is rolled back if it was started, and
                    // iRowCount becomes -1 so the method returns false.
                    if (trans != null) trans.Rollback();
                    iRowCount = -1;
                    sEx = ex.Message;
                }
                finally
                {
                    if (connTransaction != null) connTransaction.Close();
                    if (trans != null) trans.Dispose();
                }
            }
            else
            {
                try
                {
                    // Without a transaction, a null parameter list is replaced by an empty array
                    // before being passed on.
                    iRowCount = SqlHelper.ExecuteNonQuery(sConnStr, System.Data.CommandType.Text, sSql, sqlParams ?? new System.Data.SqlClient.SqlParameter[0]);
                }
                catch (Exception ex)
                {
                    iRowCount = -1;
                    sEx = ex.Message;
                }

            }

            return iRowCount > 0;
        }
        #endregion

        #region 加解密算法
        /// <summary>
        /// Used as the DES initialization vector by both EncryptDES and DecryptDES; text encrypted
        /// with one vector decrypts only with the same one.
        /// </summary>
        private static byte[] Keys1 = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string Encrypt(string strValue)
        {
            // Encrypts with a fixed key and returns Base64 text; Decrypt with the same key
            // reverses it, so Decrypt(Encrypt("abc")) gives "abc".
            return EncryptDES(strValue, "CHANGEME");
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string Decrypt(string strValue)
        {
            return DecryptDES(strValue, "CHANGEME");
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="encryptString"></param>
        ///<param name="encryptKey"></param>
        ///<returns></returns>
        private static  string EncryptDES(string encryptString, string encryptKey)
        {
            try
            {
                // DES needs an 8-byte key, so the key's first 8 characters are taken as UTF-8
                // bytes; a key shorter than 8 characters makes Substring throw, which falls to the
                // catch.
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys1;
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(encryptString);
               DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                // Base64 turns the cipher bytes into text that can be stored or passed around as a
                // string.
                return Convert.ToBase64String(mStream.ToArray());
                 }
            catch { return encryptString; }
            }

        /// <summary>
///解密
       ///</summary>
///<param name="decryptString"></param>
///<param name="decryptKey"></param>
///<returns></returns>
        private static string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                // The whole key string becomes the key bytes here, with no trimming to 8
                // characters.
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(decryptKey);
                byte[] rgbIV = Keys1;
                // Input that is not valid Base64 throws here and lands in the catch.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(mStream.ToArray());
                    }
            catch { return decryptString; }
        }
        #endregion

        /// <summary>
        /// 调用sql server数据类型
        /// </summary>
        public enum DBFieldType
        {
            /// <summary>
            /// 系统sql db里的数据枚举
            /// </summary>
            TinyInt,
            /// <summary>
            /// Members take implicit values counting up from zero in declaration order, TinyInt
            /// being 0 and SmallDateTime 10, so inserting a member in the middle renumbers every
            /// member after it.
            /// </summary>
            Int,
            SmallInt,
            BigInt,
            Numeric,
            Decimal,
            Bit,
            DateTime,
            Varchar,
            NVarchar,
            SmallDateTime
        }
    }
}
