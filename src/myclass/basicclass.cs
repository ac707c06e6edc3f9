/*
 * Gathers the helpers the forms share: it moves Word and Excel content into controls, files and
 * DataTables, builds and fills report tables in a MySQL database, and offers small string, date
 * and number utilities. Excel is reached in two ways. Jet OLE DB connections read a sheet as a
 * table, and Excel COM automation opens workbooks to edit or lay out cells. Several COM methods
 * end by quitting Excel and then calling Kill, which finds the Excel process from its window
 * handle and ends it. Report methods read layout strings from 基础表excel设置, split on ★ and ^, and
 * use them to create summary tables and to rebuild DataTables and worksheets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Data.OleDb;
using System.IO;

namespace zentedor.myclass
{
    public partial class basicclass
    {
        /// <summary>
        /// Returns the id of the process that owns a window handle; Kill uses it to find the Excel
        /// process behind an Application's Hwnd.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);

        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize); 

        #region 讲DOC文件内容提取出来 为文本 速度非常快

        /// <summary>
        /// Starts a hidden Word instance, opens the file, copies the whole document and pastes it
        /// into the RichTextBox, then closes Word in the finally block whether or not the copy
        /// worked.
        /// </summary>
        public void OpenWord(RichTextBox source, string fileName)
        {
            // Clearing first means the box holds only the pasted document once Paste runs.
            source.Text = "";
            Microsoft.Office.Interop.Word.ApplicationClass word = new Microsoft.Office.Interop.Word.ApplicationClass();
            Microsoft.Office.Interop.Word.Document doc = null;
            // Marking the Normal template as saved keeps Word from asking to save it when Quit
            // runs below.
            word.NormalTemplate.Saved = true;
            object missing = System.Reflection.Missing.Value;
            object readOnly = fileName;
            object isVisible = false;
            object readOnlys = true;
            try
            {
                // Word's Documents.Open takes its arguments by position, so isVisible (false)
                // fills the third slot, ReadOnly, and readOnlys (true) fills the twelfth slot,
                // Visible; the variable names do not match those slots.
                doc = word.Documents.Open(ref readOnly, ref missing, ref isVisible, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref readOnlys, ref missing, ref missing, ref missing, ref missing);
                // The text passes through the system clipboard, so whatever the clipboard held
                // before is replaced by the document.
                doc.ActiveWindow.Selection.WholeStory();
                doc.ActiveWindow.Selection.Copy();
                source.Paste();

                // After Paste the caret sits at the end; selecting position 0 and scrolling brings
                // the view back to the start of the text.
                source.Focus();
                //**跳到richtextbox顶部
                source.Select(0, 0);

                source.ScrollToCaret();
            }

            finally
            {
                // The document is closed before Word quits, and each reference is nulled so a
                // failed Open still reaches Quit.
                if (doc != null)
                {
                    doc.Close(ref missing, ref missing, ref missing);
                    doc = null;
                }

                if (word != null)
                {
                    word.Quit(ref missing, ref missing, ref missing);
                    word = null;
                }
            }
        }
        #endregion

        #region 获取数据到文件路径
        /// <summary>
        /// Runs the given query and writes the byte column 内容 of the first returned row to
        /// fileName; returns false when no row comes back or the bytes are null or empty.
        /// </summary>
        public bool save(string strstr, string fileName)
        {
            try
            {
                MySqlDataReader dr = OptionData.ExSQLReDr(strstr);
                Byte[] byData = null;
                // Only the first row is read; any further rows are ignored.
                if (dr.Read())
                {
                    byData = (byte[])dr["内容"];
                }
                dr.Close();
                if (byData != null && byData.Length > 0)
                {
                    FileInfo info = new FileInfo(fileName);
                    // FileMode.Create overwrites an existing file of the same name.
                    System.IO.FileStream fs = info.Open(FileMode.Create, FileAccess.Write);
                    fs.Write(byData, 0, byData.Length);
                    fs.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack trace, so callers see the query or
                // file error unchanged.
                throw;
            }

        }
        #endregion

        #region okxls文件操作类
        /// <summary>  
        /// C#操作Excel类  通过返回DataTable方式.  
        /// </summary>  
        /// 使用注意事项：  
        /// 1、必须安装Excel OLE DB  
        /// 2、需要添加System.Data,System.Data.OleDb类  
        #region 判断是否是Excel文件格式
        /// <summary>
        /// 判断是否是Excel文件格式
        /// </summary>
        /// <param name="Path">文件物理路径</param>
        public bool checkexcelfile(string Path)
        {
            // The check is only whether the Jet provider can open the path as an Excel 8.0
            // workbook; any exception, including a missing file, yields false.
            try
            {
                OleDbConnection conn = null;
                conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + ";Extended Properties=Excel 8.0;");
                conn.Open();
                conn.Close();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns true only if a select over the named sheet fills a DataSet; a missing sheet or
        /// an unreadable file makes the Fill throw, which gives false.
        /// </summary>
        public bool checkexcelsheet(string Path, string SheetName)
        {
            try
            {
                OleDbConnection conn = null;
                string strCon1 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + ";Extended Properties=Excel 8.0;";

                conn = new OleDbConnection(strCon1);
                conn.Open();
                DataSet dsexcel = new DataSet();
                // Jet addresses a worksheet as a table by its name plus "$" in brackets, e.g.
                // sheet Data becomes [Data$].
                string strExcel = "select * from [" + SheetName + "$]";
                // Given a connection string, the adapter opens and closes its own connection; the
                // conn opened above is a separate one.
                OleDbDataAdapter myCommand = new OleDbDataAdapter(strExcel, strCon1);
                myCommand.Fill(dsexcel);
                conn.Close();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        #region 将DATATABLE里的数据导入到excel里  没保存
        /// <summary>
        /// 将DATATABLE里的数据导入到excel里  没保存
        /// </summary>
        /// <param name="dataTable">数据集</param>
        /// t=0代表正常，t=1代表文本模式 excelsheetset是excel表的设置，baobiaoshijian是表的报表时间
        public void DataTableToExcel(System.Data.DataTable dataTable, int t, string excelsheetset, string baobiaoshijian)
        {
            // Lays the table out in a new, visible Excel workbook: row 1 is the title, row 2 the
            // report time, row 3 the group headers, row 4 the column headers and rows 5 onward the
            // data.
            int col_n = dataTable.Columns.Count;
            int row_n = dataTable.Rows.Count;
            int num_s = 0;
            // An empty table returns before Excel is started, so no blank workbook appears.
            if (row_n == 0)
            {
                return;
            }
            Microsoft.Office.Interop.Excel.Application excelApp = new ApplicationClass();
            excelApp.Application.Workbooks.Add(true);
            excelApp.Visible = true;
            // q is one past the last data row, e.g. 3 data rows fill sheet rows 5, 6 and 7 and q
            // is 8.
            int q = row_n + 5;
            foreach (DataColumn col in dataTable.Columns)
            {
                num_s++;
                //读取表头
                for (int numw = 5; numw < q; numw++)
                {
                    // The leading apostrophe makes Excel keep the header as text; spaces are
                    // removed from the name.
                    excelApp.Cells[4, num_s] = "'" + col.ColumnName.Replace(" ", "");

                    // With t == 1 each value also gets an apostrophe so numbers and dates stay as
                    // typed text; otherwise Excel converts them.
                    if (t == 1)
                    {
                        excelApp.Cells[numw, num_s] = "'" + dataTable.Rows[numw - 5][col.ColumnName].ToString().Replace(" ", "");//表数据
                    }
                    else
                    {
                        excelApp.Cells[numw, num_s] = dataTable.Rows[numw - 5][col.ColumnName].ToString().Replace(" ", "");//表数据

                    }
                }
            }
            // Borders run from the header row to the last data row across all columns.
            excelApp.get_Range(excelApp.Cells[4, 1], excelApp.Cells[q - 1, col_n]).Borders.LineStyle = 1;
            if (excelsheetset != "")
            {

                // The setting is split on ★: part 0 is the title, part 3 the merge column count,
                // part 6 the header names and an optional part 7 the group headers.
                string[] excelsetstring = excelsheetset.Split('★');
                excelApp.Cells[1, 1] = excelsetstring[0].ToString();
                excelApp.Cells[2, 1] = baobiaoshijian;

                excelApp.get_Range(excelApp.Cells[1, 1], excelApp.Cells[1, col_n]).Merge(Type.Missing);
                excelApp.get_Range(excelApp.Cells[2, 1], excelApp.Cells[2, col_n]).Merge(Type.Missing);
                excelApp.get_Range(excelApp.Cells[1, 1], excelApp.Cells[1, col_n]).Font.Bold = true;
                excelApp.get_Range(excelApp.Cells[1, 1], excelApp.Cells[1, col_n]).Font.Size = 22;

                // Part 6 replaces the row-4 headers left to right with ^-separated names,
                // overwriting the DataTable's column names.
                string[] sectoritem = excelsetstring[6].ToString().Split('^');
                for (int fa = 0; fa < sectoritem.Length; fa++)
                {
                    excelApp.Cells[4, fa + 1] = sectoritem[fa];
                }

                // Unless part 3 is "99", the first part3+1 columns merge runs of equal values down
                // the sheet. For example, values A, A, B in a column clear the second A and merge
                // rows 5 to 6.
                if (excelsetstring[3] != "99")
                {
                    string taptext = "";
                    for (int i = 0; i < Convert.ToInt32(excelsetstring[3]) + 1; i++)
                    {
                        taptext = dataTable.Rows[0][i].ToString();
                        // tap_1 is the sheet row where the current run of equal values starts;
                        // data row 0 is sheet row 5.
                        int tap_1 = 5, tap_2 = 0;
                        for (tap_2 = 1; tap_2 < row_n; tap_2++)
                        {
                            if (taptext != dataTable.Rows[tap_2][i].ToString())
                            {
                                // On a change at data row tap_2, the previous run covers sheet
                                // rows tap_1 through tap_2+4, and the new run starts at tap_2+5.
                                excelApp.get_Range(excelApp.Cells[tap_1, i + 1], excelApp.Cells[tap_2 + 4, i + 1]).Merge(Type.Missing);
                                tap_1 = tap_2 + 5;
                                taptext = dataTable.Rows[tap_2][i].ToString();
                            }
                            else
                            {
                                // A repeat of the run's value is blanked so only the first cell of
                                // the run shows it.
                                excelApp.Cells[tap_2 + 5, i + 1] = "";
                            }
                        }

                    }
                }
                // With exactly 8 parts, part 7 lists group headers separated by △, each as
                // name^start^count with start being the number of columns before the group.
                if (excelsetstring.Length == 8)
                {
                    string[] sectorlineitem = excelsetstring[7].ToString().Split('△');
                    int qd = 1;
                    for (int fa = 0; fa < sectorlineitem.Length; fa++)
                    {
                        string[] sectorline = sectorlineitem[fa].ToString().Split('^');
                        // Worked example: "Cost^2^3" gives qd2 = 3 and dd = 5, so the name goes in
                        // row 3 and cells C3:E3 are merged.
                        int qd2 = Int32.Parse(sectorline[1].ToString()) + 1;
                        int dd = Int32.Parse(sectorline[1].ToString()) + Int32.Parse(sectorline[2].ToString());
                        excelApp.Cells[3, qd2] = sectorline[0].ToString();
                        excelApp.get_Range(excelApp.Cells[3, qd2], excelApp.Cells[3, dd]).Merge(Type.Missing);
                        // Columns before the group that belong to no group, from qd up to qd2-1,
                        // get rows 3 and 4 merged so their header spans both rows.
                        for (int fa11 = qd; fa11 < qd2; fa11++)
                        {
                            excelApp.get_Range(excelApp.Cells[3, fa11], excelApp.Cells[4, fa11]).Merge(Type.Missing);
                        }
                        // In the example qd becomes 6, the first column after the group.
                        qd = dd + 1;

                    }
                    // Columns after the last group also get rows 3 and 4 merged.
                    for (int fa11 = qd; fa11 < col_n + 1; fa11++)
                    {
                        excelApp.get_Range(excelApp.Cells[3, fa11], excelApp.Cells[4, fa11]).Merge(Type.Missing);
                    }
                    // Borders are redrawn from row 3 so the group header row is framed too.
                    excelApp.get_Range(excelApp.Cells[3, 1], excelApp.Cells[q - 1, col_n]).Borders.LineStyle = 1;
                }
            }
            excelApp.get_Range(excelApp.Cells[1, 1], excelApp.Cells[q, col_n]).Select();
            // Column widths are fitted to the whole filled area, title rows included.
            excelApp.get_Range(excelApp.Cells[1, 1], excelApp.Cells[q, col_n]).Columns.AutoFit();
            excelApp.get_Range(excelApp.Cells[1, 1], excelApp.Cells[4, col_n]).Select();
            // Rows 1 to 4 (title, time and both header rows) are centred.
            excelApp.get_Range(excelApp.Cells[1, 1], excelApp.Cells[4, col_n]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            excelApp.get_Range(excelApp.Cells[2, 1], excelApp.Cells[2, 1]).Select();
        }

        #endregion
        #region excel转DATASET

        /// <summary>
        /// Reads the sheet twice through OLE DB. Between the reads it opens the file in hidden
        /// Excel and rewrites every used cell as text or empty, then saves. The second read
        /// therefore sees text values, and that second DataSet is returned.
        /// </summary>
        public DataSet ExcelToDS(string Path, string SheetName)
        {
            OleDbConnection conn = null;
            DataSet ds = new DataSet();
            Microsoft.Office.Interop.Excel.Application ax = new ApplicationClass();
            try
            {
                string strCon1 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + ";Extended Properties=Excel 8.0;";

                conn = new OleDbConnection(strCon1);

                conn.Open();
                string strExcel = "select * from [" + SheetName + "$]";
                OleDbDataAdapter myCommand = new OleDbDataAdapter(strExcel, strCon1);
                myCommand.Fill(ds);
                conn.Close();

                ax.Visible = false;

                Microsoft.Office.Interop.Excel.Workbooks wb = ax.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook w = wb.Open(Path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)w.Worksheets[SheetName];
                // The first sheet row is used by OLE DB as column names, so Rows.Count + 1 sheet
                // rows cover the header plus every data row; columns stop at the count OLE DB
                // found.
                for (int i = 0; i < ds.Tables[0].Rows.Count+1; i++)
                {
                    int a1 = i + 1;
                    for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    {
                        int a2 = j+1;
                        // Displayed text that is blank, #REF! or #DIV/0! (spaces ignored) is
                        // cleared so those cells read back as empty.
                        if (((Microsoft.Office.Interop.Excel.Range)ws.Cells[a1, a2]).Text.ToString().Replace(" ", "")=="" ||
                            ((Microsoft.Office.Interop.Excel.Range)ws.Cells[a1, a2]).Text.ToString().Replace(" ", "") =="#REF!"||
                            ((Microsoft.Office.Interop.Excel.Range)ws.Cells[a1, a2]).Text.ToString().Replace(" ", "")=="#DIV/0!")
                        {
                            ws.Cells[a1, a2] = "";
                        }
                        else
                        {
                            // Other cells are rewritten from their displayed text with a leading
                            // apostrophe, so the next OLE DB read gets the text as shown rather
                            // than a number or date.
                            ws.Cells[a1, a2] = "'" + ((Microsoft.Office.Interop.Excel.Range)ws.Cells[a1, a2]).Text.ToString();
                        }

                    }

                }
                // With alerts off, Save and Close run without Excel dialogs; alerts are restored
                // before Quit.
                ax.DisplayAlerts = false;
                w.Save();
                wb.Close();
                // Releasing the worksheet, workbook and Workbooks wrappers drops the COM
                // references that would otherwise hold Excel open.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(w);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
                ax.DisplayAlerts = true;

                int generation = 0;
                // The generation of the Application wrapper is taken before Quit so that
                // generation can be collected right after.
                generation = System.GC.GetGeneration(ax);
                ax.Quit();
                System.GC.Collect(generation);

                // A fresh DataSet and connection are used so the returned data comes only from the
                // saved, text-converted file.
                ds = new DataSet();

                conn = new OleDbConnection(strCon1);
                conn.Open();
                myCommand = new OleDbDataAdapter(strExcel, strCon1);
                myCommand.Fill(ds);
                conn.Close();

            }
            catch (Exception ex)
            {
                // On error the first DataSet (or an empty one) is returned after the message is
                // shown.
                ax.Quit();
                if (ax != null) { Kill(ax); ax = null; }
                MessageBox.Show("excelchange()错误：     " + ex.Message);
            }
            // Kill runs on the success path too, ending the Excel process after Quit.
            if (ax != null) { Kill(ax); }
            return ds;

        }
        #endregion


        #region excel置换方式  有save
        /// <summary>
        /// excel置换方式
        /// </summary>
        public void excelchange(string Path, string sheetname)
        {
            // Opens the workbook in hidden Excel and, from row 2 down, rewrites columns 1, 5, 7,
            // 8, 9 and 10 with a leading apostrophe so they are stored as text, then saves.
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                int i = 2;
                excelApp = new ApplicationClass();
                excelApp.Visible = false;
                Microsoft.Office.Interop.Excel.Workbooks workbooks = excelApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Open(Path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[sheetname];
                // The loop ends at the first row whose column A shows empty text; row 1 is skipped
                // as the header.
                while (((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 1]).Text.ToString() != "")
                {
                    ws.Cells[i, 1] = "'" + ((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 1]).Text.ToString();
                    ws.Cells[i, 5] = "'" + ((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 5]).Text.ToString();
                    ws.Cells[i, 7] = "'" + ((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 7]).Text.ToString();
                    ws.Cells[i, 8] = "'" + ((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 8]).Text.ToString();
                    ws.Cells[i, 9] = "'" + ((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 9]).Text.ToString();
                    ws.Cells[i, 10] = "'" + ((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 10]).Text.ToString();
                    i++;
                }
                excelApp.DisplayAlerts = false;
                workbook.Save();
                workbooks.Close();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(workbooks);
                excelApp.DisplayAlerts = true;

                int generation = 0;
                generation = System.GC.GetGeneration(excelApp);
                excelApp.Quit();
                System.GC.Collect(generation);
            }
            catch (Exception ex)
            {
                // Only the error path kills the Excel process; on success Quit and the collection
                // are left to end it.
                if (excelApp != null) { Kill(excelApp); }
                MessageBox.Show("excelchange()错误：     " + ex.Message);
            }
        }
        #endregion

        #region 结束进程
        /// <summary>
        /// 结束进程
        /// </summary>
        private void Kill(Microsoft.Office.Interop.Excel.Application excelApp)
        {
            // The window handle of the Excel Application leads to the id of the process that owns
            // that window.
            IntPtr t = new System.IntPtr(excelApp.Hwnd);    //从Excel对象获得句柄，定位Excel进程    
            int k = 0;
            GetWindowThreadProcessId(t, out k);
            System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(k);   //根据进程标识符杀进程
            // Process.Kill ends Excel at once, discarding any open, unsaved workbooks in that
            // instance.
            p.Kill();
        }
        #endregion



        #region 读excel内容
        /// <summary>
        /// Returns the displayed text of cell (m, n), both 1-based, from the named sheet; the
        /// workbook is closed without saving.
        /// </summary>
        public string GetExcelData(string path, string sheetname, int m, int n)
        {
            string shuju;
            Microsoft.Office.Interop.Excel.Application excelApp = new ApplicationClass();
            excelApp.Visible = false;
            try
            {
            Microsoft.Office.Interop.Excel.Workbooks workbooks = excelApp.Workbooks;
            Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[sheetname];
            // Range.Text is the formatted text Excel shows, not the underlying value, so a date or
            // rounded number comes back as displayed.
            shuju = ((Microsoft.Office.Interop.Excel.Range)ws.Cells[m, n]).Text.ToString();

            excelApp.DisplayAlerts = false;
            // Alerts are off so closing without saving shows no prompt.
            workbooks.Close();
            System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(workbooks);
            excelApp.DisplayAlerts = true;

            int generation = 0;
            generation = System.GC.GetGeneration(excelApp);
            excelApp.Quit();
            System.GC.Collect(generation);

            }
            finally
            {
                // The finally block kills the Excel process on both paths; an exception still
                // propagates to the caller after that.
                if (excelApp != null) { Kill(excelApp); }
            }
            return shuju;
        }


        #endregion

        /// <summary>
        /// Writes tt into cell (m, n), both 1-based, of the named sheet, saves the workbook and
        /// then ends the Excel process.
        /// </summary>
        public void DataToExcel(String tt,string Path , string sheetname,int m,int n){

            Microsoft.Office.Interop.Excel.Application excelApp = new ApplicationClass();
            excelApp.Visible = false;
            try
            {
                Microsoft.Office.Interop.Excel.Workbooks workbooks = excelApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Open(Path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[sheetname];
                // The string is assigned as is, so Excel may convert it to a number or date.
                ws.Cells[m, n] = tt;
                excelApp.DisplayAlerts = false;
                workbook.Save();
                workbooks.Close();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(workbooks);
                excelApp.DisplayAlerts = true;
                int generation = 0;
                generation = System.GC.GetGeneration(excelApp);
                excelApp.Quit();
                System.GC.Collect(generation);
                if (excelApp != null) { Kill(excelApp); }
            }
            catch (Exception ex)
            {
                excelApp.Quit();
                if (excelApp != null) { Kill(excelApp); }
                // Errors are written to the console only and are not rethrown, so callers cannot
                // tell that the write failed.
                Console.WriteLine("DataToExcel()错误：     " + ex.Message);
            }
        }

        #region 取EXCEL的表名
        /// <summary>
        /// 获取EXCEL的表名
        /// </summary>
        public string gettablename(string Path)
        {
            // Lists the workbook's sheet names joined with ^ and sorted in descending string
            // order, or returns "" when there are none or a name holds #, ' or a dot.
            OleDbConnection conn = null;
            string temp = null;
            conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + ";Extended Properties=Excel 8.0;");
            conn.Open();
            // In the OLE DB tables schema, column 2 is TABLE_NAME; worksheet tables appear with a
            // trailing $.
            System.Data.DataTable table = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            conn.Close();
            if (table.Rows.Count == 0)
            {
                return "";
            }
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Any one rejected name shows the message and aborts the whole list.
                if (table.Rows[i][2].ToString().Replace(" ", "").Contains("#") || table.Rows[i][2].ToString().Replace(" ", "").Contains("'") || table.Rows[i][2].ToString().Contains("."))
                {
                    MessageBox.Show("文件名中包含非法字符（如英文的括号或各种标点符号等），烦请检查，谢谢！");
                    return "";
                }
                temp = temp + table.Rows[i][2].ToString().Replace(" ", "") + ";";
            }
            // Example: "Sheet1$" and "Sheet2$" give "Sheet1$;Sheet2$;", then "Sheet1^Sheet2^", and
            // removing the last character leaves "Sheet1^Sheet2".
            temp = temp.Replace("$;", "^");
            temp = temp.Remove(temp.Length - 1, 1);
            char[] c = { '^' };
            string[] s = temp.Split(c);
            // Each position i is swapped with any later entry that compares greater, which leaves
            // the array in descending String.Compare order, e.g. Sheet2 before Sheet1.
            for (int i = 0; i < s.Length - 1; i++)
            {
                int j = i + 1;
                while (true)
                {
                    if (String.Compare(s[i], s[j]) < 0)
                    {
                        string b = s[i];
                        s[i] = s[j];
                        s[j] = b;
                    }
                    if (j < (s.Length - 1))
                    {
                        j++;
                    }
                    else
                    {
                        break;
                    }
                }

            }
            temp = null;
            // The names are joined again with ^ between them and none after the last.
            for (int i = 0; i < s.Length - 1; i++)
            {
                temp = temp + s[i] + "^";
            }
            temp += s[s.Length - 1];
            return temp;
        }
        #endregion
        #endregion


        #region EXCEL数据到DATAGRIDVIEW

        /// <summary>
        /// Loads the sheet through Form1.NPOIclass.ReadFromExcel and binds the resulting table to
        /// the grid.
        /// </summary>
        public void FileToDataGridView(System.Windows.Forms.DataGridView dgwname, string @file,string sheetname)
        {
            System.Data.DataTable dt = Form1.NPOIclass.ReadFromExcel(@file,sheetname, 0, "");
            // If no font named GB2312 is installed, Windows Forms substitutes a default font
            // family.
            System.Drawing.Font font1 = new System.Drawing.Font("GB2312", 11);
            System.Windows.Forms.DataGridView dgw = dgwname;
            dgw.Font = font1;
            dgw.DataSource = dt;
        }
        #endregion

        #region//内存回收
        /// <summary>
        /// Collects all generations and then waits for finalizers, so objects with finalizers, COM
        /// wrappers included, run their cleanup before this returns.
        /// </summary>
        public static void ClearMemory()
        {

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion

        #region 报表显示
        /// <summary>
        /// 报表显示
        /// </summary>
        /// <param name="baobiaomingcheng">报表名称</param>
        /// <param name="chaxuntiaojian">查询条件</param>
        public System.Data.DataTable baobiaoxianshi(string baobiaomingcheng, string chaxuntiaojian)
        {
            // Rebuilds a report as a DataTable from two lookups: the layout row in 基础表excel设置 and
            // the report's rows in the summary table for one date.
            try
            {
                //基础表excel查询
                string strstr = "select * from 基础表excel设置 where  表名称='" + MySqlHelper.EscapeString(baobiaomingcheng ?? "") + "' limit 0,1";
                // limit 0,1 keeps only the first settings row for the report name.
                DataSet ds = OptionData.ExSQLDataSet(strstr, "基础表excel设置");
                string[] shijian;
                //将设置里面的日期获取
                //******excl表设置
                shijian = ds.Tables[0].Rows[0]["报表日期"].ToString().Split('^');

                // The default date is the first ^-separated part of 报表日期; a non-empty
                // chaxuntiaojian replaces it.
                string shijiantiaojian = "日期='" + shijian[0] + "'";
                if (chaxuntiaojian != "")
                {
                    shijiantiaojian = "日期='" + MySqlHelper.EscapeString(chaxuntiaojian ?? "") + "'";
                }
                // The summary table name comes from 车间编码, e.g. code 0101 gives 表0101报表汇总.
                string dbshujvbiao = "表" + ds.Tables[0].Rows[0]["车间编码"].ToString() + "报表汇总";
                strstr = "select * from " + dbshujvbiao + " where " + shijiantiaojian + " and 表名='" + MySqlHelper.EscapeString(baobiaomingcheng ?? "") + "'" + "order by sheetid";
                DataSet ds1 = OptionData.ExSQLDataSet(strstr, dbshujvbiao);
                //******excl表设置
                string excelsheetset;
                // The layout is taken from the first returned row; with no rows for that date the
                // index throws and the catch rethrows it.
                excelsheetset = ds1.Tables[0].Rows[0]["表设置"].ToString();
                //***列表横列 
                string[] excelsheetsetstring;
                excelsheetsetstring = excelsheetset.Split('★');
                System.Data.DataTable dt21 = new System.Data.DataTable();
                //***列表横列  
                string[] Sectortheader;
                // Part 9 of the ★-split layout holds the ^-separated column titles and part 2 the
                // column count; the count must not exceed the titles given.
                Sectortheader = excelsheetsetstring[9].ToString().Split('^');
                for (int fa = 0; fa < Convert.ToInt32(excelsheetsetstring[2]); fa++)
                {
                    dt21.Columns.AddRange(new DataColumn[] { new DataColumn(Sectortheader[fa].ToString(), typeof(string)) });
                }
                DataRow dr21 = dt21.NewRow();
                for (int fa = 0; fa < ds1.Tables[0].Rows.Count; fa++)
                {
                    dr21 = dt21.NewRow();
                    // Summary rows keep six fixed fields first, so a count of 3 copies fields 6, 7
                    // and 8 into columns 0, 1 and 2.
                    for (int fb = 6; fb < Convert.ToInt32(excelsheetsetstring[2]) + 6; fb++)
                    {
                        dr21[fb - 6] = ds1.Tables[0].Rows[fa][fb].ToString();
                    }
                    dt21.Rows.Add(dr21);
                }
                return dt21;
            }
            catch (Exception ex)
            {
                throw;
            }

        }
        #endregion


        #region   导入数据
        /// <summary>
        /// Inserts every DataTable row into name_biaoming, one INSERT per row, using the
        /// DataTable's column names as table columns.
        /// </summary>
        public void daoru_shujv(System.Data.DataTable systemsetdt,string name_biaoming)
        {
            // Column names are wrapped in backticks with any backtick doubled, e.g. a`b becomes
            // `a``b`.
            String dtbs = "`" + systemsetdt.Columns[0].ColumnName.ToString().Replace("`", "``");
            for (int i = 1; i < systemsetdt.Columns.Count; i++)
            {
                dtbs = dtbs + "`,`" + systemsetdt.Columns[i].ColumnName.ToString().Replace("`", "``");
            }
            for (int i = 0; i < systemsetdt.Rows.Count; i++)
            {

                // The first value keeps its spaces; later values have all spaces removed before
                // escaping.
                string str = "values('" + MySqlHelper.EscapeString(systemsetdt.Rows[i][0].ToString()) + "',";
                for (int j = 1; j < systemsetdt.Columns.Count - 1; j++)
                {
                    str = str + "'" + MySqlHelper.EscapeString(systemsetdt.Rows[i][j].ToString().Replace(" ", "")) + "',";
                }
                // Example: columns a, b, c and row (x, "y z", w) give insert into T (`a`,`b`,`c`)
                // values('x','yz','w').
                str = "insert into " + name_biaoming + " (" + dtbs + "`) " + str + "'" + MySqlHelper.EscapeString(systemsetdt.Rows[i][systemsetdt.Columns.Count - 1].ToString().Replace(" ", "")) + "')";
                OptionData.ExSQL(str);

            }

        }
        #endregion

        #region 常用函数
        /// <summary>
        /// 字符串转为数值，空值或不是数值时为0
        /// </summary>
        public double string_to_double(string str)
        {
            double shuzhi = 0;
            // TryParse uses the current culture's decimal and group separators and leaves 0 on
            // failure, so "", null and "abc" all give 0.
            if (double.TryParse(str, out shuzhi))
            {
                return shuzhi;
            }
            return 0;
        }

        /// <summary>
        /// 当前日期，格式yyyy年MM月dd日
        /// </summary>
        public string thisdate()
        {
            return DateTime.Now.ToString("yyyy年MM月dd日");
        }

        /// <summary>
        /// 当前时间，格式HH时mm分
        /// </summary>
        public string thistime()
        {
            return DateTime.Now.ToString("HH时mm分");
        }

        /// <summary>
        /// 当前日期和时间，格式yyyy年MM月dd日HH时mm分，与时间选择器的格式相同
        /// </summary>
        public string this_datetime()
        {
            // Concatenates the two formats with no separator, matching the date-time picker format
            // noted above.
            return thisdate() + thistime();
        }

        /// <summary>
        /// 小程序数据库执行SQL，lianjie是连接字符串（Form1.lianjiexinxi）
        /// </summary>
        public bool ExSQL_weixin(string SQLString, string lianjie)
        {
            // A new ClassOptionData is built for each call with the given connection string as
            // ConStr.
            return new ClassOptionData { ConStr = lianjie }.ExSQL(SQLString);
        }

        /// <summary>
        /// 小程序数据库查询，返回DataSet，lianjie是连接字符串（Form1.lianjiexinxi）
        /// </summary>
        public DataSet ExSQLDataSet_weixin(string SQL, string tablename, string lianjie)
        {
            return new ClassOptionData { ConStr = lianjie }.ExSQLDataSet(SQL, tablename);
        }

        /// <summary>
        /// 工作记录文本处理：字段内容是“文本\r\n^签名（时间）”，检查字段是“检查内容★工作前安全分析”。
        /// moshi=0取第一个“^”或“★”前面的文本，moshi=1取“★”后面的文本（没有“★”时为空）
        /// </summary>
        public string wenbenchuli(string wenben, int moshi)
        {
            if (moshi == 0)
            {
                // moshi 0 cuts at whichever of ^ or ★ comes first, e.g. "text^sign" gives "text";
                // without either the whole string is returned.
                int weizhi = wenben.IndexOfAny(new char[] { '^', '★' });
                if (weizhi < 0)
                {
                    return wenben;
                }
                return wenben.Substring(0, weizhi);
            }
            // Any moshi other than 0 takes this branch, e.g. "check★analysis" gives "analysis".
            int xingweizhi = wenben.IndexOf('★');
            if (xingweizhi < 0)
            {
                return "";
            }
            return wenben.Substring(xingweizhi + 1);
        }

        /// <summary>
        /// 按Tag找已打开的窗体，没有时返回null
        /// </summary>
        public Form FindForm(string biaoqian)
        {
            // Open forms are scanned in Application.OpenForms order and the first whose Tag text
            // matches is returned; forms without a Tag are skipped.
            foreach (Form chuangti in System.Windows.Forms.Application.OpenForms)
            {
                if (chuangti.Tag != null && chuangti.Tag.ToString() == biaoqian)
                {
                    return chuangti;
                }
            }
            return null;
        }

        /// <summary>
        /// 是否整数
        /// </summary>
        public bool isINT(string str)
        {
            int shuzhi;
            // Parsing uses the current culture and Int32 range, so "12" is true but "1.5", "" and
            // values past 2147483647 are false.
            return int.TryParse(str, out shuzhi);
        }

        /// <summary>
        /// 检查字符串是否整数（excel表设置的列数、列号）
        /// </summary>
        public bool checkstrint(string str)
        {
            int shuzhi;
            return int.TryParse(str, out shuzhi);
        }

        /// <summary>
        /// 是否数值
        /// </summary>
        public bool isNumberic(string str)
        {
            double shuzhi;
            // Any double text in the current culture passes, e.g. "1.5" and "1e3"; null or ""
            // returns false.
            return double.TryParse(str, out shuzhi);
        }

        /// <summary>
        /// 公式计算，如“((1 + 2) * 3 + 6) / 5”得3
        /// </summary>
        public object Calculate(string gongshi)
        {
            // DataTable.Compute evaluates the text as a DataColumn expression with no filter; the
            // result's type follows the expression, and invalid syntax throws.
            return new System.Data.DataTable().Compute(gongshi, "");
        }

        /// <summary>
        /// 密码MD5加密，每个字节转为十六进制大写（不补0），空密码为D41D8CD98F0B24E980998ECF8427E
        /// </summary>
        public string jiami_m5(string mima)
        {
            // Each hash byte becomes hex without zero padding, so byte 10 gives "A" and 171 gives
            // "AB", and the result can be shorter than 32 characters.
            byte[] jieguo = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(mima));
            string miwen = "";
            for (int i = 0; i < jieguo.Length; i++)
            {
                miwen = miwen + jieguo[i].ToString("X");
            }
            return miwen;
        }

        /// <summary>
        /// 数据表设置：按基础表excel设置里该报表的设置，建立“表”+车间编码+“报表汇总”，并补足表列数个数据列（列0、列1……）
        /// </summary>
        /// <param name="baobiaomingcheng">报表名称</param>
        public void baobiao_shezhi(string baobiaomingcheng)
        {
            System.Data.DataTable dtshezhi = new System.Data.DataTable();
            // The report name is passed as a parameter rather than joined into the SQL text.
            MySqlDataAdapter adp = OptionData.Get_Adapter("select * from 基础表excel设置 where 表名称 = @baobiaomingcheng order by sheetid");
            adp.SelectCommand.Parameters.AddWithValue("@baobiaomingcheng", baobiaomingcheng);
            adp.Fill(dtshezhi);
            adp.SelectCommand.Connection.Close();
            if (dtshezhi.Rows.Count == 0)
            {
                MessageBox.Show("没有找到“" + baobiaomingcheng + "”的报表设置，烦请检查！");
                return;
            }
            for (int i = 0; i < dtshezhi.Rows.Count; i++)
            {
                //报表汇总表前6列是固定列，数据从第7列（列0）开始；表设置用★分割，第3项是表列数
                string shujubiao = "表" + dtshezhi.Rows[i]["车间编码"].ToString() + "报表汇总";
                创建新表(shujubiao, "");
                string[] biaoshezhi = dtshezhi.Rows[i]["表设置"].ToString().Split('★');
                // The sheetid='0' query is used for the table's column list; the rows it returns
                // are not used.
                System.Data.DataTable dtbiao = OptionData.ExSQLDataSet("select * from `" + shujubiao.Replace("`", "``") + "` where sheetid='0'", shujubiao).Tables[0];
                // Starting at the current data-column count, this adds 列j columns up to part 2 of
                // the layout; e.g. 9 columns (6 fixed plus 3) and a setting of 5 add 列3 and 列4,
                // and an already wide enough table gets none.
                for (int j = dtbiao.Columns.Count - 6; j < Convert.ToInt32(biaoshezhi[2]); j++)
                {
                    OptionData.ExSQL("alter table `" + shujubiao.Replace("`", "``") + "` add `列" + j.ToString() + "` longtext");
                }
            }
            MessageBox.Show("完成了“" + baobiaomingcheng + "”的数据表设置。");
        }

        /// <summary>
        /// 创建新表：按模板表的结构建立，表已有时不建。
        /// moban为空时，模板是去掉单位编码（数字）的表名，如“表0101工作记录”的模板是“表工作记录”
        /// </summary>
        public void 创建新表(string biaoming, string moban)
        {
            if (moban == "")
            {
                // Every digit in the name is removed, wherever it appears.
                moban = System.Text.RegularExpressions.Regex.Replace(biaoming, "[0-9]", "");
            }
            // MySQL's create table ... like copies the template's structure but not its rows, and
            // if not exists makes the call do nothing when the table is already there.
            OptionData.ExSQL("create table if not exists `" + biaoming.Replace("`", "``") + "` like `" + moban.Replace("`", "``") + "`");
        }

        /// <summary>
        /// 功能窗体显示在panel里：无边框、填满
        /// </summary>
        public void 功能窗体显示(Form chuangti, Control panel)
        {
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection; Windows Forms rejects a top-level form there.
            chuangti.TopLevel = false;
            chuangti.FormBorderStyle = FormBorderStyle.None;
            chuangti.Dock = DockStyle.Fill;
            panel.Controls.Add(chuangti);
            // Bringing it to the front puts it above any earlier form in the same panel.
            chuangti.BringToFront();
            chuangti.Show();
        }
        #endregion

    }
}
