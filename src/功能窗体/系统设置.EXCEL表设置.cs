/*
 * Turns a table layout defined on the "excel表设置" sheet of the settings workbook into a preview,
 * exports the loaded settings table, and decides which edit actions a clicked grid cell allows.
 * The layout handler checks each setting in turn and appends it to the ★-separated string
 * excelbiaoset. It reads the sheet a second time with the chosen columns, then builds a DataTable
 * that fills down the merge columns. It binds that table to rowMergeView1 with merged, frozen,
 * renamed and spanned headers, and arms the upload panel by setting shangchuanneirong. The
 * cell-click handler records the clicked row, column and old value in form fields that other
 * handlers share, and it enables buttons and menu items from xiugaixiangmu and the user's rights.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using zentedor.myclass;

namespace zentedor.功能窗体
{
    public partial class 系统设置 : Form
    {
        /// <summary>
        /// Cancels a pending upload by clearing the marker the layout handler sets and hiding the
        /// confirmation panel.
        /// </summary>
        private void button上传否_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
        }

        private void buttonEXCEL表设置_Click(object sender, EventArgs e)
        {
            try
            {
                // The pending-upload state is cleared first, so any validation that returns early
                // leaves nothing armed for upload.
                shangchuanneirong = "";
                panel是否上传.Visible = false;
                rowMergeView1.Columns.Clear();
                string yijianshuom = "";
                // On this sheet, column 1 holds one setting per row. Rows 0 to 9 are: table name,
                // header rows, column count, merge column, frozen column, save time, workshop
                // code, unique-id column, selected columns and formula. Columns 2 onward hold the
                // table's own headers and data.
                DataTable dtexcelset = Form1.NPOIclass.ReadFromExcel(systemset, "excel表设置", 0,"");
                excelbiaoset = "";
                ClassOptionData optionclass = new ClassOptionData();
                if (dtexcelset.Rows[0][1].ToString().Replace(" ", "").Contains("(") || dtexcelset.Rows[0][1].ToString().Replace(" ", "").Contains(")") || dtexcelset.Rows[0][1].ToString().Replace(" ", "").Contains("."))
                {
                    MessageBox.Show("文件名中包含非法字符（如英文的括号或各种标点符号等），烦请检查，谢谢！");
                    return;
                }
              
                // Spaces are stripped before the length test, so " 1234 5678" counts as the
                // 8-character code "12345678".
                excelplantID = dtexcelset.Rows[6][1].ToString().Replace(" ", "");//车间编码
                if (excelplantID.Length != 8)//车间编码不够8位
                {                  
                    MessageBox.Show("车间编码不正确，烦请检查，谢谢！");
                    return;
                }
                // The code must also exist in the organisation table, or the same error is shown.
                DataSet dtplant = optionclass.ExSQLDataSet("select * from 基础表组织机构编码  where 机构编码=  @p0 ", "基础表组织机构编码", excelplantID);

                if (dtplant.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("车间编码不正确，烦请检查，谢谢！");
                    return;
                }
                // The display name is the parent unit name and the unit name joined by "_". It is
                // used only in the description text at the end.
                excelplantName = dtplant.Tables[0].Rows[0]["上一级名称"].ToString() + "_" + dtplant.Tables[0].Rows[0]["机构名称"].ToString();
                
                



                if (dtexcelset.Rows[0][1].ToString().Replace(" ", "") == "")
                {
                    MessageBox.Show("表名不能为空值，烦请检查，谢谢！");
                    return;
                }
                dm = new DataSet();
                str = "select * from 基础表excel设置 where 车间编码=@p0 and 表名称=@p1 order by sheetid";
                // An existing layout for the same workshop and table name does not stop the run.
                // It only warns, and the warning is repeated at the top of the description box.
                dm = optionclass.ExSQLDataSet(str, " 基础表excel设置", excelplantID, dtexcelset.Rows[0][1].ToString().Replace(" ", ""));
                if (dm.Tables[0].Rows.Count != 0)
                {
                    MessageBox.Show("警告：系统里已有该表的设置，新的设置将覆盖原有设置");
                    yijianshuom = "警告：系统里已有该表的设置，新的设置将覆盖原有设置";

                }

                // excelbiaoset is built as name★header rows★columns★merge★frozen★save time★unique
                // id★selection★formula. After that come ★column names, when there are header rows,
                // and ★spans, when there are two header rows.
                excelbiaoset = dtexcelset.Rows[0][1].ToString().Replace(" ", "") + "★";//表名
                if (dtexcelset.Rows[1][1].ToString().Replace(" ", "") != "0" && dtexcelset.Rows[1][1].ToString().Replace(" ", "") != "1" && dtexcelset.Rows[1][1].ToString().Replace(" ", "") != "2")
                {
                    MessageBox.Show("表头行数只能为0行、1行或2行，烦请检查，谢谢！");
                    return;
                }
                excelbiaoset = excelbiaoset + dtexcelset.Rows[1][1].ToString().Replace(" ", "") + "★";//表头行数

                if (Form1.jichulei.checkstrint(dtexcelset.Rows[2][1].ToString().Replace(" ", "")) == false)
                {
                    MessageBox.Show("您设置的表列数格式不正确，烦请检查，谢谢！");
                    return;
                }
                // The first two sheet columns hold the setting labels and values, so a sheet with
                // 7 columns describes a table of 5 columns.
                int biaoactualset = dtexcelset.Columns.Count - 2;
                if (Convert.ToInt32(dtexcelset.Rows[2][1].ToString().Replace(" ", "")) != biaoactualset)//表的实际列数
                {
                    MessageBox.Show("您设置的表列数是“" + dtexcelset.Rows[2][1].ToString().Replace(" ", "").ToString() + "”，实际表列数是“" + biaoactualset.ToString() + "”，烦请检查，谢谢！");
                    return;
                }
                excelbiaoset = excelbiaoset + dtexcelset.Rows[2][1].ToString().Replace(" ", "") + "★";//表列数
                if (Form1.jichulei.checkstrint(dtexcelset.Rows[3][1].ToString().Replace(" ", "")) == false)
                {
                    MessageBox.Show("您设置的合并单元格列值格式不正确，烦请检查，谢谢！");
                    return;
                }
                // A merge column must be a 0-based table column index, or 99 for none. With 5
                // table columns, 4 passes, while 5 gives 5+1 > 5 and is rejected.
                if (Convert.ToInt32(dtexcelset.Rows[3][1].ToString().Replace(" ", "")) + 1 > biaoactualset && dtexcelset.Rows[3][1].ToString().Replace(" ", "") != "99")
                {
                    MessageBox.Show("您设置的合并单元格列值超过了表的总列值，烦请检查，谢谢！");
                    return;
                }
                excelbiaoset = excelbiaoset + dtexcelset.Rows[3][1].ToString().Replace(" ", "") + "★";//合并列

                 if (Form1.jichulei.checkstrint(dtexcelset.Rows[4][1].ToString().Replace(" ", "")) == false)
                {
                    MessageBox.Show("您设置的冻结列值格式不正确，烦请检查，谢谢！");
                    return;
                }
                 if (Convert.ToInt32(dtexcelset.Rows[4][1].ToString().Replace(" ", "")) + 1 > biaoactualset && dtexcelset.Rows[4][1].ToString().Replace(" ", "") != "99")
                 {
                     MessageBox.Show("您设置的冻结列值超过了表的总列值，烦请检查，谢谢！");
                     return;
                 }
                 // No ★ is appended here, because the save-time step below adds one before its own
                 // value.
                 excelbiaoset = excelbiaoset + dtexcelset.Rows[4][1].ToString().Replace(" ", "");//冻结列

                // Only the literal values "临时" and "长期" are accepted for the save time.
                if (dtexcelset.Rows[5][1].ToString().Replace(" ", "") != "临时" && dtexcelset.Rows[5][1].ToString().Replace(" ", "") != "长期")
                {
                    MessageBox.Show("请您设置保存时间，谢谢！");
                    return;
                }
                excelbiaoset = excelbiaoset + "★" + dtexcelset.Rows[5][1].ToString().Replace(" ", "") + "★";//保存时间


                if (Form1.jichulei.checkstrint(dtexcelset.Rows[7][1].ToString().Replace(" ", "")) == false)
                {
                    MessageBox.Show("您设置的唯一标识列值格式不正确，烦请检查，谢谢！");
                    return;
                }
                // The unique-id column follows the same 0-based rule as the merge and frozen
                // columns, with 99 also accepted.
                if (Convert.ToInt32(dtexcelset.Rows[7][1].ToString().Replace(" ", "")) + 1 > biaoactualset && dtexcelset.Rows[7][1].ToString().Replace(" ", "") != "99")
                {
                    MessageBox.Show("您设置的唯一标识列值超过了表的总列值，烦请检查，谢谢！");
                    return;
                }
                excelbiaoset = excelbiaoset + dtexcelset.Rows[7][1].ToString().Replace(" ", "") + "★";//唯一标识列

                //选择列
                string xuanzhelie = dtexcelset.Rows[8][1].ToString().Replace(" ", "").Replace(" ", ""); 
                // The selection is kept as a ^-separated list of 0-based table column indices. It
                // drives the second read of the sheet below.
                excelbiaoset = excelbiaoset + xuanzhelie + "★";

                //公式
                string gongshi = dtexcelset.Rows[9][1].ToString().Replace(" ", "").Replace(" ", "");
                // The formula is appended without a trailing ★. The optional column-name part adds
                // its own leading ★.
                excelbiaoset += gongshi;
               

                //行名替换
                if (dtexcelset.Rows[1][1].ToString().Replace(" ", "") != "0")
                {
                    
                    // One header text is collected per table column, joined with "^". With two
                    // header rows, a column uses its row 1 text when present and otherwise its row
                    // 0 text. For example, row 0 "A","" and row 1 "x","y" give "x^y".
                    string hangming = "★";
                    for (int i = 2; i < dtexcelset.Columns.Count; i++)
                    {
                        // With one header row, row 0 is always used, and a blank row 0 cell aborts
                        // the run. With two header rows, a blank row 0 cell aborts only when row 1
                        // is also blank.
                        if (dtexcelset.Rows[1][i].ToString().Replace(" ", "") == "" || dtexcelset.Rows[1][1].ToString().Replace(" ", "") == "1")
                        {
                            if (dtexcelset.Rows[0][i].ToString().Replace(" ", "") == "")
                            {
                                MessageBox.Show("列名不能为空值，烦请检查，谢谢！");
                                return;
                            }

                            else
                            {
                                if (i == 2)
                                {
                                    hangming += dtexcelset.Rows[0][i].ToString();
                                }

                                else
                                {
                                    hangming = hangming + "^" + dtexcelset.Rows[0][i].ToString();
                                }
                            }
                        }

                        else
                        {
                            if (i == 2)
                            {
                                hangming += dtexcelset.Rows[1][i].ToString();
                            }
                            else
                            {
                                hangming = hangming + "^" + dtexcelset.Rows[1][i].ToString();
                            }
                        }

                    }


                    excelbiaoset += hangming;

                    // Span headers are only built for two header rows. A span starts at a column
                    // with text in both header rows and runs up to the next column with text in
                    // row 0. Example: columns 2..6 with row 0 = "A","","","B","" give
                    // "A^0^3△B^3^2". A span that reaches the last sheet column ends after it.
                    if (dtexcelset.Rows[1][1].ToString().Replace(" ", "") != "1")
                    {
                        string bingcolumn = "★";
                        int hechenum = 0;
                        for (int j = 2; j < dtexcelset.Columns.Count;)
                        {
                            bool tiaozhuan = false;
                            if (dtexcelset.Rows[0][j].ToString().Replace(" ", "") != "" && dtexcelset.Rows[1][j].ToString().Replace(" ", "") != "")
                            {
                                hechenum++;
                                for (int k = j + 1; k <= dtexcelset.Columns.Count; k++)
                                {
                                    if (k == dtexcelset.Columns.Count || dtexcelset.Rows[0][k].ToString().Replace(" ", "") != "")//找到最后一列
                                    {

                                        int newhechenum = k - j;

                                        int newbingma = j - 2;//起始列
                                        // The first span is written without a separator, and later
                                        // spans are prefixed with △. The grid setup below
                                        // therefore splits the last setting on △ and gets exactly
                                        // one entry per span.
                                        if (hechenum == 1)
                                        {
                                            bingcolumn += dtexcelset.Rows[0][j].ToString().Replace(" ", "") + "^" + newbingma.ToString() + "^" + newhechenum.ToString();

                                        }
                                        else
                                        {
                                            bingcolumn += "△" + dtexcelset.Rows[0][j].ToString().Replace(" ", "") + "^" + newbingma.ToString() + "^" + newhechenum.ToString();

                                        }
                                        // The outer index jumps straight to the column that ended
                                        // this span. That column can then start the next span.
                                        j = k;
                                        tiaozhuan = true;
                                        break;
                                    }
                                }
                            }
                            // A column that does not start a span, including one with row 0 text
                            // but a blank row 1, simply advances by one.
                            if (!tiaozhuan)
                            {
                                j++;
                            }

                        }
                        excelbiaoset += bingcolumn;
                    }


                    
                    
                }

                // Each selected table index is shifted by 2 to a sheet column index. For example,
                // the selection "0^3" becomes "^2^5". A non-numeric entry makes Convert.ToInt32
                // throw.
                string quxuanzhe = "";
                //找选择列
                if (xuanzhelie != "")
                {
                    foreach (string s in xuanzhelie.Split('^'))
                    {
                        int z=Convert.ToInt32(s)+2;
                       quxuanzhe=quxuanzhe+"^"+z.ToString();
                    }
                }

                //再读取excel配置一次，按照选择来读取

               
                dtexcelset = Form1.NPOIclass.ReadFromExcel(systemset, "excel表设置", 0,quxuanzhe);

                 string[] shezhixiang = new string[15];
                // Indices follow the build order above: [1] header rows, [2] column count, [3]
                // merge column, [4] frozen column, [9] column names. The last element holds the
                // spans when there are two header rows.
                shezhixiang = excelbiaoset.Split('★');
                dt = new DataTable();                               
                // The preview columns are named 列0, 列1 and so on. Their count comes from the
                // second read, so the selection can narrow them.
                for (int j = 0; j < dtexcelset.Columns.Count-2; j++)
                {
                    dt.Columns.AddRange(new DataColumn[] { new DataColumn("列" + j.ToString(), typeof(string)) });
                }

                DataRow dr = dt.NewRow();
                // Both arrays cover merge columns 0..merge. hengbian holds the last non-blank
                // value seen in each merge column. putongdaixu holds the placeholder to use next
                // for a blank merge cell.
                string[] hengbian = new string[Convert.ToInt32(shezhixiang[3]) + 1];
                string[] putongdaixu = new string[Convert.ToInt32(shezhixiang[3]) + 1];
                for (int i = 0; i < Convert.ToInt32(shezhixiang[3]); i++)
                {
                    putongdaixu[i] = ".";
                }
                // Rows before the header-row count are header rows, so data copying starts at that
                // row.
                for (int i = Convert.ToInt32(dtexcelset.Rows[1][1].ToString().Replace(" ", "")); i < dtexcelset.Rows.Count; i++)
                {
                    dr = dt.NewRow();
                    // Merge column 99 means no merging, so every row is copied as it is.
                    if (shezhixiang[3] == "99")
                    {
                        for (int j = 0; j < dtexcelset.Columns.Count - 2; j++)
                        {
                            dr[j] = dtexcelset.Rows[i][j + 2].ToString();
                        }
                    }
                    else
                    {
                        // The first data row and the last row are copied unchanged. The first data
                        // row also seeds hengbian with its merge-column values.
                        if (i == Convert.ToInt32(dtexcelset.Rows[1][1].ToString().Replace(" ", "")) || i == dtexcelset.Rows.Count - 1)//从第1个表头行到最后一行
                        {
                            for (int j = 0; j < Convert.ToInt32(shezhixiang[3]) + 1; j++)//读取存储该行合并列每列的值
                            {
                                hengbian[j] = dtexcelset.Rows[i][j + 2].ToString();
                            }
                            for (int j = 0; j < dtexcelset.Columns.Count - 2; j++)
                            {
                                dr[j] = dtexcelset.Rows[i][j + 2].ToString();
                            }
                        }
                        else
                        {

                            for (int j = 0; j < dtexcelset.Columns.Count - 2; j++)
                            {

                                //带动状态更新
                                if (j == 0)
                                {
                                    // Fill-down: a blank merge cell takes the value last seen in
                                    // its column. With merge column 1 and rows "A","x" / "","" /
                                    // "B","", the rows become "A","x" / "A","x" / "B","x". Only
                                    // column 0 compares the raw text, without stripping spaces.
                                    if (dtexcelset.Rows[i][j + 2].ToString() != "")
                                    {
                                        hengbian[j] = dtexcelset.Rows[i][j + 2].ToString();

                                    }
                                    dr[j] = hengbian[j];

                                }
                                else if (j < Convert.ToInt32(shezhixiang[3]) + 1)
                                {
                                    if (dtexcelset.Rows[i][j + 2].ToString().Replace(" ", "") != "")
                                    {
                                        hengbian[j] = dtexcelset.Rows[i][j + 2].ToString();

                                    }
                                    dr[j] = hengbian[j];

                                }
                                else
                                {
                                    dr[j] = dtexcelset.Rows[i][j + 2].ToString();
                                }

                                //普通带序模式
                                if (j < Convert.ToInt32(shezhixiang[3]) + 1 && dr[j].ToString().Replace(" ", "") == "")
                                {
                                    // A merge cell that is still blank after fill-down alternates
                                    // between "." and "..", so two consecutive blank cells in that
                                    // column never hold equal text.
                                    dr[j] = putongdaixu[j];
                                    if (putongdaixu[j] == ".")
                                    {
                                        putongdaixu[j] = "..";
                                    }
                                    else
                                    {
                                        putongdaixu[j] = ".";

                                    }
                                }

                            }
                        }
                    }
                    dt.Rows.Add(dr);
                }


                // A row with every cell set to "△" is appended after the data. It is hidden once
                // the grid is bound.
                dr = dt.NewRow();
                for (int j = 0; j < dtexcelset.Columns.Count - 2; j++)
                {
                    dr[j] = "△";
                }
                dt.Rows.Add(dr);




                this.rowMergeView1.Columns.Clear();
                // Old merge spans are cleared before rebinding, so headers from an earlier preview
                // do not carry over.
                this.rowMergeView1.ClearSpanInfo();
                this.rowMergeView1.DataSource = dt;


                this.rowMergeView1.ColumnHeadersHeight = 50;
                this.rowMergeView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;


                // Sorting is turned off, since reordering rows would break the filled-down merge
                // columns.
                for (int j = 0; j < rowMergeView1.Columns.Count; j++)//列不可排序
                {
                    rowMergeView1.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                if (shezhixiang[3] != "99")
                {
                    // Columns 列0 through the merge index are registered as merge columns. With
                    // merge column 2, these are 列0, 列1 and 列2.
                    for (int j = 0; j < Convert.ToInt32(shezhixiang[3]) + 1; j++)//合并列设置
                    {
                        rowMergeView1.MergeColumnNames.Add("列" + j.ToString());
                    }
                }
                if (shezhixiang[4] != "99")
                {
                    // In WinForms, freezing a column also freezes every column to its left, so
                    // this fixes the whole leading block.
                    rowMergeView1.Columns[Convert.ToInt32(shezhixiang[4])].Frozen = true;//冻结列设置
                }
                if (shezhixiang[1] != "0")
                {
                    string[] hangmingtihuan = new string[Convert.ToInt32(shezhixiang[2])];
                    // The number of headers renamed comes from the configured column count, and
                    // the texts are taken from setting [9] in column order.
                    hangmingtihuan = shezhixiang[9].ToString().Split('^');

                    for (int i = 0; i < Convert.ToInt32(shezhixiang[2]); i++)
                    {

                        this.rowMergeView1.Columns[i].HeaderCell.Value = hangmingtihuan[i].ToString(); //行名     
                    }
                }
                if (shezhixiang[1] == "2")//显示跨表头合并信息
                {
                    // Each span entry is text^start^width. The start is counted from the first
                    // table column, so "B^3^2" puts header "B" over the fourth and fifth grid
                    // columns.
                    foreach (string s in shezhixiang[shezhixiang.Length - 1].Split('△'))
                    {
                        string[] bing = s.ToString().Split('^');
                        rowMergeView1.AddSpanHeader(Convert.ToInt32(bing[1]), Convert.ToInt32(bing[2]), bing[0]);
                    }
                }

                
                // This hides the appended △ row, which is the last row of the bound table.
                rowMergeView1.Rows[dt.Rows.Count - 1].Visible = false;

                // The description shows any overwrite warning, the workshop and table name, and
                // the full ★ string, so the user can check it before choosing to upload.
                richTextBox说明.Text = yijianshuom + "\r\n" + "您将上传  " + excelplantName + "  “" + shezhixiang[0] + "”的设置信息，请首先检查表中显示的内容和格式是否满足要求。\r\n这个信息很重要，请仔细检查后选择是否上传。\r\n" + excelbiaoset;

                // Setting this marker together with the visible panel is what leaves the preview
                // pending upload. button上传否_Click undoes both.
                shangchuanneirong = "EXCEL表设置";
                panel是否上传.Visible = true;

               
              
            }
            catch (Exception)
            {

                // Every exception is rethrown unchanged with its original stack trace, so a short
                // sheet or a non-numeric value reaches the caller.
                throw;
            }

        }

        private void button导出_Click(object sender, EventArgs e)
        {
            
            // Nothing is exported and no message is shown when no settings table is loaded or it
            // has no rows.
            if (ds.Tables.Count==0)
            {
                
                return;
            }
            if (ds.Tables[0].Rows.Count==0)
            {
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            // The default file name joins "系统设置-" with the current combo box item, with spaces
            // removed.
            sfd.FileName = "系统设置-" + comboBox1.Text.Replace(" ", "") + ".xls";
            sfd.Filter = "xls文件|*.xls";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string fileName = sfd.FileName;//包含文件名和扩展名的完整路径 
                DataTable dc = ds.Tables[0];
                // Only the first table of ds is written, to the path the user chose.
                Form1.NPOIclass.DataTableToExcel(dc, 0, "", Form1.jichulei.thisdate(), fileName, comboBox1.Text.Replace(" ", ""),"");





            }

        
        }

        private void rowMergeView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {


            try
            {
                // Every action is reset before any check, so clicking a new cell never leaves an
                // earlier cell's buttons or menu items enabled.
                richTextBox说明.Text = "";
                button维护上传.Visible = false;
                删除ToolStripMenuItem.Enabled = false;
                密码重置ToolStripMenuItem.Enabled = false;
                xitongshezhirow = -1;
                xitongshezhicolumn = -1;


                // Header clicks give a negative index. They return with the selection left at -1
                // and everything disabled.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;

                }
                xitongshezhirow = e.RowIndex;
                xitongshezhicolumn = e.ColumnIndex;

                // The clicked cell's current text is kept in oldvalue, and it is always shown in
                // the description box.
                oldvalue = rowMergeView1.Rows[xitongshezhirow].Cells[xitongshezhicolumn].Value.ToString();
                richTextBox说明.Text = oldvalue;//说明框里总有原来的值




                if (xiugaixiangmu == "工作前安全分析" || xiugaixiangmu == "用户信息" || xiugaixiangmu == "树视图报表设置" || xiugaixiangmu == "树视图工作记录设置" || xiugaixiangmu == "组织机构编码" || xiugaixiangmu == "资源库")
                {
                    // Deleting in these six grids needs the company-admin role in the
                    // caret-delimited rights string and a non-empty sheetid. The role is tested
                    // first, so non-admins never read the sheetid column.
                    if (Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^") && rowMergeView1.Rows[e.RowIndex].Cells["sheetid"].Value.ToString() != "")
                    {
                        删除ToolStripMenuItem.Enabled = true;
                    }

                }

                if (xiugaixiangmu == "工作前安全分析")
                {
                    // Any user can click these cells, but the maintain button appears only for
                    // admins. It also needs the 内容 column, or a 名称 cell whose row has no sheetid
                    // yet.
                    if (rowMergeView1.Columns[xitongshezhicolumn].Name == "内容" || (rowMergeView1.Columns[xitongshezhicolumn].Name == "名称" && rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString() == ""))
                    {
                        if (Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^"))
                        {
                            button维护上传.Visible = true;
                        }
                    }

                }
                // User records and tree-view work-record settings show the maintain button for any
                // cell, with no rights check.
                if (xiugaixiangmu == "用户信息")
                {
                    button维护上传.Visible = true;
                }
                if (xiugaixiangmu == "树视图工作记录设置")
                {
                    button维护上传.Visible = true;
                }

                // Only admins can reset a user's password.
                if (xiugaixiangmu == "用户信息" && Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^"))
                {
                    密码重置ToolStripMenuItem.Enabled = true;
                }
                // Version records can be maintained in every column except 软件名 and 修改人.
                if (xiugaixiangmu == "版本信息" && rowMergeView1.Columns[xitongshezhicolumn].Name != "软件名"&& rowMergeView1.Columns[xitongshezhicolumn].Name != "修改人")
                {
                    button维护上传.Visible = true;
                }

                if (xiugaixiangmu == "组织机构编码")
                {
                    // Organisation codes allow maintenance only in the 窗体内容, 职责 and 管理区域和风险等级
                    // columns.
                    if (rowMergeView1.Columns[xitongshezhicolumn].Name == "窗体内容" || rowMergeView1.Columns[xitongshezhicolumn].Name == "职责" || rowMergeView1.Columns[xitongshezhicolumn].Name == "管理区域和风险等级")
                    {
                        button维护上传.Visible = true;
                    }

                }
                // For product records, any user can maintain the 对标产品 column, while deleting needs
                // the admin role.
                if (xiugaixiangmu == "产品信息" && rowMergeView1.Columns[xitongshezhicolumn].Name == "对标产品" )
                {
                    button维护上传.Visible = true;
                }
                if (xiugaixiangmu == "产品信息" && Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^"))
                {
                    删除ToolStripMenuItem.Enabled = true;
                }
                // Storage-location master data can be maintained only by admins, in any column.
                if (xiugaixiangmu == "库存地点主数据" && Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^"))
                {
                    button维护上传.Visible = true;
                }
                // Excel layout settings can be deleted by admins. Unlike the six grids above, this
                // does not depend on a sheetid.
                if (xiugaixiangmu == "基础表excel设置" && Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^"))
                {
                    删除ToolStripMenuItem.Enabled = true;
                }

                
            }
            catch (Exception)
            {

                throw;
            }


        }
    }    
}
