/*
 * Loads field-work records for a picked date range into a row-merging grid, and lets the user
 * import new rows from a fixed workbook, edit supervisor and permit cells, tally supervisor hours,
 * export the grid and delete one record. Every data path runs only when jilu_neirong is "现场作业",
 * and only button_现场作业_Click sets that value. chauxn is the hub: it reloads dt, rebuilds the
 * dt_panduan snapshot, locks cells and shows the save, tally and delete controls. Saving compares
 * the grid with that snapshot row by row, so it depends on chauxn having run since the grid last
 * changed. Tallying swaps the grid for a summary and hides the controls that act on records.
 * rowMergeView1_row links a cell click to delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using zentedor.myclass;

namespace zentedor.功能窗体.工作记录
{


    /// <summary>
    /// 日常工作记录
    /// </summary>
    public class 工作记录_日常记录 : Form
    {
        /// <summary>
        /// Import and delete both start disabled in InitializeComponent, so the permission checks
        /// below can only switch them on.
        /// </summary>
        public 工作记录_日常记录(ClassTreeviewInfo TrInfo,string factoryID,string plantID)
        {
            // Must run first, because it creates the menu items, pickers and grid used below.
            InitializeComponent();

            // The permission list is matched by substring on ^-delimited names.
            if (Publec_Class.UserXiTongquanxian.ToString().Contains("^记录管理^"))
            {
                导入记录ToolStripMenuItem.Enabled = true;
            }

            if (Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^"))
            {
                删除ToolStripMenuItem.Enabled = true;
            }


            TreeviewInfo = TrInfo;
            plant_ID = plantID;
            // Labels the top-left header cell above the row numbers drawn by
            // rowMergeView1_RowPostPaint.
            rowMergeView1.TopLeftHeaderCell.Value = "ID";


            // The picker text goes straight into the SQL date comparison, so this format decides
            // the literal that is compared.
            dateTimePicker开始日期.CustomFormat = "yy-MM-dd";
            // CustomFormat only takes effect once Format is Custom, so both pickers need this line
            // for their text to use the two-digit-year form.
            dateTimePicker开始日期.Format = DateTimePickerFormat.Custom;

            dateTimePicker结束日期.CustomFormat = "yy-MM-dd";
            dateTimePicker结束日期.Format = DateTimePickerFormat.Custom;

        }
        /// <summary>
        /// Runs every query and statement on this form.
        /// </summary>
        public ClassOptionData OptionData = new ClassOptionData();
        ClassTreeviewInfo TreeviewInfo;
        string plant_ID = "";//工厂


        /// <summary>
        /// Stays empty until button_现场作业_Click sets it, and every handler's record logic is skipped
        /// while it is empty.
        /// </summary>
        string jilu_neirong = "";//现场作业，汽车装车作业


        /// <summary>
        /// Bound to the grid by chauxn; import and tally build local tables with the same name
        /// instead.
        /// </summary>
        DataTable dt = new DataTable();//记录
        /// <summary>
        /// Has one string column per grid header and one row per grid row, rebuilt on each reload.
        /// </summary>
        DataTable dt_panduan = new DataTable();//用于判断监护人
        /// <summary>
        /// -1 means no row is chosen; only a body-cell click sets a real index.
        /// </summary>
        int rowMergeView1_row = -1;

        /// <summary>
        /// Doubles backslashes and single quotes so a value can sit inside a single-quoted MySQL
        /// literal, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region ----增减型---



        #region --导入记录----

        /// <summary>
        /// Reads the sheet, checks every row, asks once, inserts the rows one by one, then reloads
        /// the stored records.
        /// </summary>
        private void 导入记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Drops the loaded records so nothing stale stays bound while the sheet is previewed.
            dt = new DataTable();
            rowMergeView1.DataSource = null;
            // Save and delete are hidden while the grid shows sheet rows that have no snapshot or
            // sheetid to match.
            button_保存修改.Visible = false;
            删除ToolStripMenuItem.Visible = false;
            if (jilu_neirong == "现场作业")
            {
                // This local table shadows the field, which stays empty until the reload below.
                DataTable dt = Form1.npoihelper.ReadFromExcel(Form1.DataPath + "\\日常工作记录表.xlsx", "现场作业记录", 1, "");


                // Rows with no operation name are dropped before checking and counting.
                dt.DefaultView.RowFilter = "作业名称 <> ''";
                // ToTable turns the filter into a new table, so the sort below applies only to
                // rows that passed it.
                dt = dt.DefaultView.ToTable();

                dt.DefaultView.Sort = "作业开始时间";

                dt = dt.DefaultView.ToTable();
                // The sorted sheet rows are shown as a preview before the user confirms.
                rowMergeView1.DataSource = dt;

                // Returns without reloading, so the grid stays empty.
                if (dt.Rows.Count == 0)
                {
                    return;
                }


                
                // " 24:00" is appended to the end date so the whole end day falls inside BETWEEN.
                DataTable dt_jilu = OptionData.ExSQLDataSet("select * from 表_工作记录_日常记录_现场作业 where 作业开始时间 between  '" + dateTimePicker开始日期.Text.ToString() + "' and  '" + dateTimePicker结束日期.Text.ToString() + " 24:00'  order by 作业开始时间", "表_工作记录_日常记录_现场作业").Tables[0];
                // Builds the backtick-quoted column list for the insert, in the sheet's own column
                // order.
                string sheet_name="";


                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Backticks inside a name are doubled so it stays one identifier, e.g. a name
                    // A`B becomes `A``B`.
                    sheet_name = sheet_name + "`,`" + dt.Columns[i].ColumnName.ToString().Replace("`", "``");
                }
                // The list starts as "`,`A`,`B"; dropping the first two characters leaves
                // "`A`,`B". The closing backtick comes from "`,`作业时长（小时）`" in the insert.
                sheet_name = sheet_name.Substring(2, sheet_name.Length - 2);


                //-------检查是否录入不规范或者是否已经录入-----

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Both times must contain '-' and be exactly 14 characters long, as a
                    // "yy-MM-dd HH:mm" value is. The first bad row aborts the import before
                    // anything is inserted.
                    if (!dt.Rows[i]["作业开始时间"].ToString().Contains("-") || dt.Rows[i]["作业开始时间"].ToString().Length != 14)
                    {
                        MessageBox.Show("第" + (i + 1).ToString() + "行的作业开始时间有错误，烦请更改后再上传");
                        return;
                    }

                    if (!dt.Rows[i]["作业结束时间"].ToString().Contains("-") || dt.Rows[i]["作业结束时间"].ToString().Length != 14)
                    {
                        MessageBox.Show("第" + (i + 1).ToString() + "行的作业结束时间有错误，烦请更改后再上传");
                        return;
                    }

                    // Duplicates are looked up only among stored records in the picked date range.
                    // Names are compared with spaces removed because they are stored that way.
                    if (dt_jilu.Select("作业开始时间 =  '" + dt.Rows[i]["作业开始时间"].ToString().Replace("'", "''") + "' and 作业名称 =  '" + dt.Rows[i]["作业名称"].ToString().Replace(" ", "").Replace("'", "''") + "'").Length > 0)
                    {
                        MessageBox.Show("第" + (i + 1).ToString() + "行的作业已传入系统，烦请检查后再上传");
                        return;

                    }

                }


                 

                // The count shown is every sheet row that passed the checks, because any bad row
                // has already ended the import.
                if (MessageBox.Show("您将上传" + dt.Rows.Count.ToString() + "个新记录，请选择是否上传！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {

                        // Each row becomes its own insert statement.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {

                            string context = "";

                            // Values follow the same column order as sheet_name, so each value
                            // lands in the matching column.
                            for (int ii = 0; ii < dt.Columns.Count; ii++)
                            {                                
                                string type = dt.Rows[i][ii].ToString();
                                // Time columns keep their inner space between date and time; every
                                // other value has all spaces removed.
                                if (!dt.Columns[ii].ColumnName.ToString().Contains("时间"))
                                {
                                    type = type.Replace(" ", "");
                                }


                                // Each value is escaped by SqlText and prefixed with "','"; the
                                // leading two characters are trimmed below.
                                context = context + "','" + SqlText(type);
                            }
                            
                            // A time that passes the length check but cannot be parsed throws
                            // here, leaving the rows already inserted stored.
                            DateTime s_time= DateTime.Parse(dt.Rows[i]["作业开始时间"].ToString());
                            DateTime e_time = DateTime.Parse(dt.Rows[i]["作业结束时间"].ToString());
                            // An end earlier than the start gives a negative span and therefore
                            // negative hours.
                            TimeSpan ts = e_time - s_time;

                            // Seconds are dropped. 08:00 to 11:30 gives 0*24 + 3 + 30/60.0 = 3.5;
                            // a 20-minute job gives 0.333…, stored as 0.33 after the F2 rounding
                            // below.
                            double h_time =ts.Days * 24 + ts.Hours + ts.Minutes / 60.0;
                            // Same trimming as the column list: "','x','y" becomes "'x','y", then
                            // the hours value and the closing "')" are appended.
                            context = context.Substring(2, context.Length - 2) + "','" + double.Parse(double.Parse(h_time.ToString()).ToString("F2")) + "')";

                            // Rows are inserted one at a time, so rows inserted before a failure
                            // stay stored.
                            OptionData.ExSQL("insert into 表_工作记录_日常记录_现场作业 (" + sheet_name + "`,`作业时长（小时）`) values (" + context);
                         }

                        // Shown only after every insert has returned without throwing.
                        MessageBox.Show("上传成功！");
                    }
                    catch (Exception)
                    {
                        // The bare throw keeps the stack trace and leaves the handler, so the
                        // reload below is skipped after a failure.
                        throw;
                    }
                }


                

            }
            // Also runs after the user answers No, replacing the preview with stored records. An
            // earlier return skips it and leaves the preview on screen.
            chauxn();
        }
        #endregion

        #region --分类选择---
        /// <summary>
        /// This is the only place that sets jilu_neirong.
        /// </summary>
        private void button_现场作业_Click(object sender, EventArgs e)
        {
            jilu_neirong = "现场作业";
            // Loads the records straight away for the picked range.
            chauxn();
        }
        #endregion


        #region ----查询-----
        /// <summary>
        /// Reloads the records for the picked range, snapshots them and applies the per-cell edit
        /// locks.
        /// </summary>
        private void chauxn()
        {
            rowMergeView1.DataSource = null;
            // The old index would point into the previous data, so it is cleared.
            rowMergeView1_row = -1;
            if (jilu_neirong == "现场作业")
            {
                 

                // Same query as the duplicate lookup in the import handler, so both see the same
                // date window.
                dt = OptionData.ExSQLDataSet("select * from 表_工作记录_日常记录_现场作业 where 作业开始时间 between  '" + dateTimePicker开始日期.Text.ToString() + "' and  '" + dateTimePicker结束日期.Text.ToString() + " 24:00'  order by 作业开始时间", "表_工作记录_日常记录_现场作业").Tables[0];
                rowMergeView1.DataSource = dt;

                // The table must have sheetid and 作业名称 columns; sheetid is hidden but stays the
                // key for save and delete.
                rowMergeView1.Columns["sheetid"].Visible = false;
                // Frozen keeps the operation name in view while scrolling sideways.
                rowMergeView1.Columns["作业名称"].Frozen = true;

                // Snapshot of every displayed value as text, keyed by header text; the save
                // handler compares against it to find edited cells.
                dt_panduan = new DataTable();
                for (int i = 0; i < rowMergeView1.Columns.Count; i++)
                {

                    // Column names come from header text, so two grid columns with the same header
                    // text would clash here.
                    dt_panduan.Columns.AddRange(new DataColumn[] { new DataColumn(rowMergeView1.Columns[i].HeaderText, typeof(string)) });

                    for (int ii = 0; ii < rowMergeView1.Rows.Count; ii++)
                    {
                        // Rows are created during the first column pass; later columns only fill
                        // rows that already exist.
                        if (dt_panduan.Rows.Count < ii + 1)
                        {
                            DataRow Rownew = dt_panduan.NewRow();
                            dt_panduan.Rows.Add(Rownew);
                        }
                        // A DBNull cell becomes "" in the snapshot, so empty cells compare as "".
                        dt_panduan.Rows[ii][rowMergeView1.Columns[i].HeaderText] = rowMergeView1.Rows[ii].Cells[i].Value.ToString();
                        // Without ^记录管理^, only empty supervisor and permit cells stay editable;
                        // every other cell becomes read-only.
                        if (!Publec_Class.UserXiTongquanxian.ToString().Contains("^记录管理^"))
                        {
                            // E.g. an empty 监护人 cell stays editable for a user without ^记录管理^, but
                            // locks once a reload finds text in it.
                            if ((!rowMergeView1.Columns[i].HeaderText.Contains("监护") && !rowMergeView1.Columns[i].HeaderText.Contains("作业许可证")) || rowMergeView1.Rows[ii].Cells[i].Value.ToString() != "")
                            {
                                rowMergeView1.Rows[ii].Cells[i].ReadOnly = true;
                            }
                        }
                    }


                    // Sorting is blocked so grid row i keeps matching snapshot row i when saving.
                    rowMergeView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Tallying is only offered while records are on screen.
                button_核算.Visible = true;
                button_保存修改.Visible = true;
                // Delete only becomes visible on the record view; it is still disabled unless the
                // user has ^公司管理员^.
                删除ToolStripMenuItem.Visible = true;
            }
        }
        #endregion

        /// <summary>
        /// Writes back only changed supervisor and permit cells, then reloads.
        /// </summary>
        private void button_保存修改_Click(object sender, EventArgs e)
        {
            if (jilu_neirong == "现场作业")
            {
                // Grid row hang is compared with snapshot row hang, which holds only while rows
                // keep their load order.
                for (int hang = 0; hang < rowMergeView1.Rows.Count; hang++)
                {
                    for (int lie = 0; lie < rowMergeView1.Columns.Count; lie++)
                    {
                        // Headers are matched by substring. The snapshot side has its spaces
                        // removed, so a stored "a b" differs from the grid's "a b" and is
                        // rewritten as "ab".
                        if (rowMergeView1.Columns[lie].HeaderText.Contains("监护") || rowMergeView1.Columns[lie].HeaderText.Contains("作业许可证"))
                        {                            
                            // Only supervisor and permit columns are compared and written, one
                            // UPDATE per changed cell, keyed by sheetid.
                            if (dt_panduan.Rows[hang][rowMergeView1.Columns[lie].HeaderText].ToString().Replace(" ", "")!= rowMergeView1.Rows[hang].Cells[lie].Value.ToString())
                            {
                                // An hours value above the job duration is marked red and not
                                // saved. Other cells are still saved, and the success message
                                // still shows.
                                if (rowMergeView1.Columns[lie].HeaderText.Contains("小时") && Form1.jichulei.string_to_double(rowMergeView1.Rows[hang].Cells[lie].Value.ToString()) > Form1.jichulei.string_to_double(rowMergeView1.Rows[hang].Cells["作业时长（小时）"].Value.ToString()))
                                {
                                    // The message appears once for each cell over the limit.
                                    MessageBox.Show("个人监护时长不能大于作业时长！");
                                    rowMergeView1.Rows[hang].Cells[lie].Style.BackColor = Color.Red;
                                }
                                else
                                { 
                                    // The header text is the column name, with backticks doubled;
                                    // the value has its spaces removed and is escaped before the
                                    // UPDATE.
                                    OptionData.ExSQL("update 表_工作记录_日常记录_现场作业 set `" + rowMergeView1.Columns[lie].HeaderText.Replace("`", "``") + "`='" + SqlText(rowMergeView1.Rows[hang].Cells[lie].Value.ToString().Replace(" ", "")) + "'  where  sheetid='" + SqlText(rowMergeView1.Rows[hang].Cells["sheetid"].Value.ToString()) + "' ");                                
                                }
                            }
                         }

                    }
                }
                // Shown whenever the loop finishes, even if some cells were turned red and
                // skipped.
                MessageBox.Show("修改成功！");
            }
            // Reloading rebuilds the snapshot and clears the red marking.
            chauxn();
        }

        /// <summary>
        /// Draws a 1-based row number in each row header after the row is painted.
        /// </summary>
        private void rowMergeView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //标行号
            Rectangle rectangle = e.RowBounds;
            Point point = rectangle.Location;
            // The row number is drawn in the row header, 4 pixels narrower than the header width.
            rectangle = new Rectangle(point.X, e.RowBounds.Location.Y, rowMergeView1.RowHeadersWidth - 4, e.RowBounds.Height);
            // RowIndex starts at 0, so the first row shows 1, using the header font and colour.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), rowMergeView1.RowHeadersDefaultCellStyle.Font, rectangle, rowMergeView1.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }


        #region ---核算---

        /// <summary>
        /// Groups hours by the names found in supervisor columns and shows one summary row per
        /// name.
        /// </summary>
        private void button_核算_Click(object sender, EventArgs e)
        {
            if (jilu_neirong == "现场作业")
            {
                if (rowMergeView1.Rows.Count == 0)
                {
                    // With no rows the buttons are left as they are.
                    return;
                }


                //检索表头
                DataTable dt = new DataTable();
                // 时长 is a string column, so summed doubles are stored as their text and parsed
                // again on the next addition.
                dt.Columns.AddRange(new DataColumn[] { new DataColumn("姓名", typeof(string)), new DataColumn("时长", typeof(string)), new DataColumn("监护记录", typeof(string)) });


                for (int i = 0; i < rowMergeView1.Rows.Count; i++)
                {
                    for (int ii = 0; ii < rowMergeView1.Columns.Count; ii++)
                    {
                        // The column right after each column whose header contains 监护人 is read as
                        // that supervisor's hours.
                        if (rowMergeView1.Columns[ii].HeaderText.Contains("监护人") && rowMergeView1.Rows[i].Cells[ii].Value.ToString() != "")
                        {
                            bool found = false;
                            // Names are matched exactly, so names that differ only by spaces or
                            // case form separate rows.
                            for (int iii = 0; iii < dt.Rows.Count; iii++)
                            {
                                if (dt.Rows[iii]["姓名"].ToString() == rowMergeView1.Rows[i].Cells[ii].Value.ToString())
                                {
                                    // Hours add up per name, e.g. 2 and 1.5 give 3.5. Each entry
                                    // is appended after " & " as the first 8 characters of the
                                    // start time, then the permit number and hours, joined by '^'.
                                    dt.Rows[iii]["时长"] = Form1.jichulei.string_to_double(dt.Rows[iii]["时长"].ToString()) + Form1.jichulei.string_to_double(rowMergeView1.Rows[i].Cells[ii + 1].Value.ToString());
                                    // The current row must have 作业开始时间 text of at least 8
                                    // characters and a 作业许可证编号 column, or Substring and the cell
                                    // lookup throw.
                                    dt.Rows[iii]["监护记录"] = dt.Rows[iii]["监护记录"].ToString() + " & " + rowMergeView1.Rows[i].Cells["作业开始时间"].Value.ToString().Substring(0,8) + "^" + rowMergeView1.Rows[i].Cells["作业许可证编号"].Value.ToString() + "^" + rowMergeView1.Rows[i].Cells[ii + 1].Value.ToString();
                                    found = true;
                                    break;
                                }
                            }

                            if (!found)
                            {
                                // The first time a name appears it gets a new row seeded with that
                                // entry's hours and record.
                                DataRow dr = dt.NewRow();
                                dr["姓名"] = rowMergeView1.Rows[i].Cells[ii].Value.ToString();
                                dr["时长"] = Form1.jichulei.string_to_double(rowMergeView1.Rows[i].Cells[ii+1].Value.ToString());
                                dr["监护记录"] = rowMergeView1.Rows[i].Cells["作业开始时间"].Value.ToString().Substring(0, 8) + "^" + rowMergeView1.Rows[i].Cells["作业许可证编号"].Value.ToString() + "^" + rowMergeView1.Rows[i].Cells[ii + 1].Value.ToString();

                                dt.Rows.Add(dr);
                            }
                        }

                    }
                }
                // The grid now shows the summary. Save, tally and delete are hidden so they cannot
                // act on summary rows.
                rowMergeView1.DataSource = null;
                // DataSource is cleared first so the grid drops the record columns before binding
                // the three summary columns.
                rowMergeView1.DataSource = dt;
                rowMergeView1_row = -1;
            }
            // These run even when jilu_neirong is empty, so the buttons are hidden either way.
            button_核算.Visible = false;
            button_保存修改.Visible = false;
            删除ToolStripMenuItem.Visible = false;
        }
        #endregion


        #region ---导出---
        /// <summary>
        /// Exports whatever the grid shows to an .xls file chosen by the user.
        /// </summary>
        private void 导出excel表ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (rowMergeView1.Rows.Count == 0)
            {
                return;
            }
            // Copies whatever the grid shows, records or summary, into string columns named after
            // the grid columns.
            DataTable dt = new DataTable();
            for (int i = 0; i < rowMergeView1.Columns.Count; i++)
            {
                // Columns take the grid column Name, not the header text, and the cell lookup
                // below uses the same key.
                DataColumn dc = new DataColumn(rowMergeView1.Columns[i].Name.ToString());
                dt.Columns.Add(dc);
            }

            for (int curentIndex = 0; curentIndex < rowMergeView1.Rows.Count; curentIndex++)
            {
                DataRow dr = dt.NewRow();

                for (int strIndex = 0; strIndex < rowMergeView1.Columns.Count; strIndex++)
                {
                    string strtmp = rowMergeView1.Columns[strIndex].Name.ToString();

                    // Convert.ToString turns null and DBNull into "", so empty cells export as
                    // empty text.
                    dr[strtmp] = System.Convert.ToString(rowMergeView1.Rows[curentIndex].Cells[strtmp].Value);
                }

                dt.Rows.Add(dr);
            }


            SaveFileDialog sfdg = new SaveFileDialog();

            // Suggested file name; the filter below limits the dialog to .xls.
            sfdg.FileName = "日常记录.xls";

            sfdg.Filter = "xls文件|*.xls";

            if (sfdg.ShowDialog() == DialogResult.OK)
            {
                string path = sfdg.FileName;
                // The copied table goes to DataTableToExcel along with the chosen path and the
                // sheet name 日常记录.
                Form1.NPOIclass.DataTableToExcel(dt, 0, "", Form1.jichulei.thisdate(), path, "日常记录", "");

            }
        }

        #endregion


        /// <summary>
        /// Deletes the clicked record after two Yes answers, then reloads.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs a row chosen by a cell click since the last load; each reload resets it to -1.
            if (rowMergeView1_row < 0)
            {
                return;
            }

            if (MessageBox.Show("您将删除记录，请选择是否删除！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A second confirmation is required before the row is deleted by its sheetid.
                if (MessageBox.Show("您将删除记录，这次选择后将删除！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The row is found by the hidden sheetid of the clicked grid row.
                    OptionData.ExSQL(" delete  from 表_工作记录_日常记录_现场作业 where sheetid  =  '" + SqlText(rowMergeView1.Rows[rowMergeView1_row].Cells["sheetid"].Value.ToString()) + "'");

                    MessageBox.Show("删除成功！");
                    // The reload also resets rowMergeView1_row, so a second delete needs a new
                    // click.
                    chauxn();
                }
            }
        }
        /// <summary>
        /// Records which body row was clicked, for use by the delete handler.
        /// </summary>
        private void rowMergeView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks carry index -1 and must not change the selection.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            rowMergeView1_row = e.RowIndex;
        }

        /// <summary>
        /// Holds components that are disposed with the form, such as contextMenuStrip1.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The one grid used for records, sheet previews and the tally summary alike.
        /// </summary>
        private RowMergeView rowMergeView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Starts hidden and has no click handler, so it never sets jilu_neirong.
        /// </summary>
        private System.Windows.Forms.Button button_汽车装车作业;
        private System.Windows.Forms.Button button_现场作业;
        private System.Windows.Forms.DateTimePicker dateTimePicker开始日期;
        private System.Windows.Forms.DateTimePicker dateTimePicker结束日期;
        /// <summary>
        /// Holds import, export and delete, and opens on right-click over the grid.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 导入记录ToolStripMenuItem;
        private System.Windows.Forms.Button button_保存修改;
        private System.Windows.Forms.Button button_核算;
        private System.Windows.Forms.ToolStripMenuItem 导出excel表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the button bar above the grid. Import and delete start disabled, and delete,
        /// save and tally start hidden. The grid's merge column list is loaded from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(工作记录_日常记录));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导入记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker结束日期 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker开始日期 = new System.Windows.Forms.DateTimePicker();
            this.button_汽车装车作业 = new System.Windows.Forms.Button();
            this.button_现场作业 = new System.Windows.Forms.Button();
            this.button_保存修改 = new System.Windows.Forms.Button();
            this.button_核算 = new System.Windows.Forms.Button();
            this.导出excel表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rowMergeView1 = new RowMergeView();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rowMergeView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1073, 725);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导入记录ToolStripMenuItem,
            this.导出excel表ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(162, 98);
            // 
            // 导入记录ToolStripMenuItem
            // 
            this.导入记录ToolStripMenuItem.Enabled = false;
            this.导入记录ToolStripMenuItem.Name = "导入记录ToolStripMenuItem";
            this.导入记录ToolStripMenuItem.Size = new System.Drawing.Size(161, 24);
            this.导入记录ToolStripMenuItem.Text = "导入记录";
            this.导入记录ToolStripMenuItem.Click += new System.EventHandler(this.导入记录ToolStripMenuItem_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 216F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 194F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.button_核算, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.dateTimePicker结束日期, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.dateTimePicker开始日期, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_汽车装车作业, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_现场作业, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_保存修改, 4, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1065, 58);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // dateTimePicker结束日期
            // 
            this.dateTimePicker结束日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker结束日期.Location = new System.Drawing.Point(430, 14);
            this.dateTimePicker结束日期.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateTimePicker结束日期.Name = "dateTimePicker结束日期";
            this.dateTimePicker结束日期.Size = new System.Drawing.Size(188, 30);
            this.dateTimePicker结束日期.TabIndex = 69;
            // 
            // dateTimePicker开始日期
            // 
            this.dateTimePicker开始日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker开始日期.Location = new System.Drawing.Point(215, 14);
            this.dateTimePicker开始日期.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePicker开始日期.Name = "dateTimePicker开始日期";
            this.dateTimePicker开始日期.Size = new System.Drawing.Size(208, 30);
            this.dateTimePicker开始日期.TabIndex = 68;
            // 
            // button_汽车装车作业
            // 
            this.button_汽车装车作业.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_汽车装车作业.Location = new System.Drawing.Point(4, 4);
            this.button_汽车装车作业.Margin = new System.Windows.Forms.Padding(4);
            this.button_汽车装车作业.Name = "button_汽车装车作业";
            this.button_汽车装车作业.Size = new System.Drawing.Size(90, 50);
            this.button_汽车装车作业.TabIndex = 0;
            this.button_汽车装车作业.Text = "汽车装车作业";
            this.button_汽车装车作业.UseVisualStyleBackColor = true;
            this.button_汽车装车作业.Visible = false;
            // 
            // button_现场作业
            // 
            this.button_现场作业.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_现场作业.Location = new System.Drawing.Point(102, 4);
            this.button_现场作业.Margin = new System.Windows.Forms.Padding(4);
            this.button_现场作业.Name = "button_现场作业";
            this.button_现场作业.Size = new System.Drawing.Size(105, 50);
            this.button_现场作业.TabIndex = 1;
            this.button_现场作业.Text = "现场作业";
            this.button_现场作业.UseVisualStyleBackColor = true;
            this.button_现场作业.Click += new System.EventHandler(this.button_现场作业_Click);
            // 
            // button_保存修改
            // 
            this.button_保存修改.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_保存修改.Location = new System.Drawing.Point(624, 3);
            this.button_保存修改.Name = "button_保存修改";
            this.button_保存修改.Size = new System.Drawing.Size(103, 52);
            this.button_保存修改.TabIndex = 70;
            this.button_保存修改.Text = "保存修改";
            this.button_保存修改.UseVisualStyleBackColor = true;
            this.button_保存修改.Visible = false;
            this.button_保存修改.Click += new System.EventHandler(this.button_保存修改_Click);
            // 
            // button_核算
            // 
            this.button_核算.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_核算.Location = new System.Drawing.Point(733, 3);
            this.button_核算.Name = "button_核算";
            this.button_核算.Size = new System.Drawing.Size(100, 52);
            this.button_核算.TabIndex = 71;
            this.button_核算.Text = "核算";
            this.button_核算.UseVisualStyleBackColor = true;
            this.button_核算.Visible = false;
            this.button_核算.Click += new System.EventHandler(this.button_核算_Click);
            // 
            // 导出excel表ToolStripMenuItem
            // 
            this.导出excel表ToolStripMenuItem.Name = "导出excel表ToolStripMenuItem";
            this.导出excel表ToolStripMenuItem.Size = new System.Drawing.Size(161, 24);
            this.导出excel表ToolStripMenuItem.Text = "导出excel表";
            this.导出excel表ToolStripMenuItem.Click += new System.EventHandler(this.导出excel表ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Enabled = false;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(161, 24);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Visible = false;
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // rowMergeView1
            // 
            this.rowMergeView1.AllowUserToAddRows = false;
            this.rowMergeView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.rowMergeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView1.Location = new System.Drawing.Point(4, 70);
            this.rowMergeView1.Margin = new System.Windows.Forms.Padding(4);
            this.rowMergeView1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView1.MergeColumnNames")));
            this.rowMergeView1.Name = "rowMergeView1";
            this.rowMergeView1.RowTemplate.Height = 23;
            this.rowMergeView1.Size = new System.Drawing.Size(1065, 651);
            this.rowMergeView1.TabIndex = 0;
            this.rowMergeView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseClick);
            this.rowMergeView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView1_RowPostPaint);
            // 
            // 工作记录_日常记录
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 725);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "工作记录_日常记录";
            this.Text = "工作记录_日常记录";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
    #endregion
}
