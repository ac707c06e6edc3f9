/*
 * Shows one of two things in a single grid: orders for a date range loaded from two databases and
 * compared field by field, or one whole master-data table picked from a combo box. OptionData runs
 * SQL on one connection, and the Form1.jichulei "_weixin" calls run it on the connection in
 * Form1.lianjiexinxi. The string panduan_chaxun_neirong records what the grid holds, and it
 * decides which filters, menu items and file paths apply. The field dt holds the bound table, and
 * export reads it. rowMergeView1_row and rowMergeView1_col keep the last clicked cell, so every
 * context-menu handler depends on a cell click coming first. Review pass and fail rewrite 接单状态 on
 * both connections and add or remove rows in the error-field table.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using zentedor.myclass;

namespace zentedor.功能窗体.数据处理
{
    public partial class API比对 : Form
    {
        /// <summary>
        /// Queries through this object return the rows that jihua_bijiao labels "电脑端". The _weixin
        /// calls return the rows it labels "小程序端".
        /// </summary>
        private zentedor.myclass.ClassOptionData OptionData = new zentedor.myclass.ClassOptionData();
        /// <summary>
        /// A caret-separated list of the columns being compared. jihua_bijiao wraps each name in
        /// backticks for its SELECT list and splits the list to pick the cells to color.
        /// dingdan_cuowu's callers test error-field names against it as a substring.
        /// </summary>
        private string jichushujv_lie_xiaochengxu = "接单状态^装货时间^卸货时间^装货量^卸货量^起始里程^结束里程^加油量^加油费^加油量-现金^加油费-现金^过桥费-现金^外部尿素^内部尿素^外部维修费^罚款费^交通费-运输^交通费-业务^过磅费^打印复印^劳保用品^车上备品^停车费^蒸罐费-外部^装卸费^其它费^其它费说明^接单状态^接单时间^里程备注^里程超出情况说明^完成时间^装货进厂时间^装货出厂时间^卸货进厂时间^卸货出厂时间^空车高速公里数^空车底道公里数^重车高速公里数^重车底道公里数^已审核项目";
        /// <summary>
        /// The table currently bound to the grid. A comparison query or a master-data pick replaces
        /// it, and export reads it. It starts empty, so export does nothing before the first load.
        /// </summary>
        DataTable dt = new DataTable("Table");
        /// <summary>
        /// Holds "API对比" after a comparison, or the chosen master table name after a combo pick. It
        /// starts empty, and while empty no filter or menu branch matches.
        /// </summary>
        private string panduan_chaxun_neirong = "";
        /// <summary>
        /// The whole permission table, loaded once in the constructor. 审核不通过 narrows it later
        /// through DefaultView.RowFilter instead of querying again.
        /// </summary>
        private DataTable dt_app_quanxian = new DataTable("Table");
        /// <summary>
        /// A caret-delimited list of the column names this user may review, taken from the
        /// constructor argument. A lone "^" means none, and 审核不通过 returns at once on that value.
        /// </summary>
        string jichushujv_yhqx_shenhe = "^";

        public API比对(string shenhe)
        {
            InitializeComponent();
            //起始日期
            string riqi = Form1.jichulei.thisdate().Substring(2, 8).Replace("年", "-").Replace("月", "-");
            // Both pickers show yy-MM-dd, and jihua_bijiao pastes this Text straight into the SQL
            // "between" range.
            dateTimePicker开始日期.CustomFormat = "yy-MM-dd";
            dateTimePicker开始日期.Format = DateTimePickerFormat.Custom;
            dateTimePicker结束日期.CustomFormat = "yy-MM-dd";
            dateTimePicker结束日期.Format = DateTimePickerFormat.Custom;
            dateTimePicker结束日期.Text = riqi;
            // The default range is ten days. For example, an end date of the 20th gives a start
            // date of the 10th.
            dateTimePicker开始日期.Value = dateTimePicker结束日期.Value.AddDays(-10);
            // The corner cell reads "ID", and RowPostPaint draws the 1-based row numbers below it.
            rowMergeView1.TopLeftHeaderCell.Value = "ID";

            // Hidden until rowMergeView1_CellMouseClick finds a document column and one of the
            // allowed users.
            上传文档ToolStripMenuItem.Visible = false;
            // One unfiltered load of the permission table. Each reject call later filters it by
            // the clicked column.
            dt_app_quanxian = OptionData.ExSQLDataSet("select * from 基础表_数据处理_主数据_平通_小程序权限表 ", "基础表_数据处理_主数据_平通_小程序权限表").Tables[0];
            jichushujv_yhqx_shenhe = shenhe;
            this.Text = "主数据查询";
            // The "^" delimiters make this an exact role match inside the permission string.
            // Without this role the designer's Enabled = false still holds, and deleting stays
            // off.
            if (myclass.Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^"))
            {
                删除主数据ToolStripMenuItem.Enabled = true;
            }
        }
        /// <summary>
        /// Doubles every backslash and then every single quote so a value can sit inside a quoted
        /// SQL literal; for example a'b\c becomes a''b\\c. A null gives "", so a null waybill
        /// number matches an empty one.
        /// </summary>
        private static string zhuanyi_sql(string zhi)
        {
            if (zhi == null)
            {
                return "";
            }
            return zhi.Replace("\\", "\\\\").Replace("'", "''");
        }
        private void API比对_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Draws each row's 1-based number in its header. Row index 0 shows "1". The rectangle is
        /// four pixels narrower than the header and centered both ways.
        /// </summary>
        private void rowMergeView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int i = e.RowIndex; //行
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(e.RowBounds.Location.X,
            e.RowBounds.Location.Y,
            rowMergeView1.RowHeadersWidth - 4,
            e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
            rowMergeView1.RowHeadersDefaultCellStyle.Font,
            rectangle, rowMergeView1.RowHeadersDefaultCellStyle.ForeColor,
            TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
        //错误字段
        private DataTable dingdan_cuowu(string yundanhao)
        {
            // Reads every PC端字段 value recorded for the waybill from the _weixin connection.
            DataTable dt_cuowu = Form1.jichulei.ExSQLDataSet_weixin("select PC端字段 from 基础表_数据处理_基础订单_小程序_错误字段表 where 运单号 = '" + zhuanyi_sql(yundanhao) + "' ", "基础表_数据处理_基础订单_小程序_错误字段表", Form1.lianjiexinxi).Tables[0];

            if (dt_cuowu.Rows.Count > 0)
            {
                // When rows exist, duplicates are dropped, so two error rows for 加油费 give one 加油费
                // entry. With no rows, the empty query result is returned as it is.
                DataView dv = dt_cuowu.DefaultView;
                bool distinct = true;//是否去除重复
                string[] fieldName = { "PC端字段" };
                dt_cuowu = dv.ToTable(distinct, fieldName);
            }

            return dt_cuowu;
        }
        //业务员
        private void comboBox_业务员_SelectedIndexChanged(object sender, EventArgs e)
        {
            //查询业务员或主驾 只查计划
            if (panduan_chaxun_neirong != "API对比")
            {
                // Master-data tables need not have a 业务员 column, so the filter only runs while the
                // grid holds the comparison.
                return;
            }
            if (rowMergeView1.Rows.Count > 0)
            {
                // While binding is active, hiding the grid's current row throws an error.
                // Suspending the CurrencyManager first lets any row be hidden.
                CurrencyManager currencyManager1 = (CurrencyManager)BindingContext[this.rowMergeView1.DataSource];
                currencyManager1.SuspendBinding();
                for (int i = 0; i < rowMergeView1.Rows.Count; i++)
                {
                    // "全部" shows every row. Any other text shows only the rows whose 业务员 text
                    // matches it exactly.
                    if (comboBox_业务员.Text.ToString() == "全部")
                    {
                        rowMergeView1.Rows[i].Visible = true;
                    }
                    else
                    {
                        // Each pick resets every row by this column alone. The earlier 主驾 pick is
                        // not applied on top of it.
                        if (rowMergeView1.Rows[i].Cells["业务员"].Value.ToString() == comboBox_业务员.Text.ToString())
                        {
                            rowMergeView1.Rows[i].Visible = true;
                        }
                        else
                        {
                            rowMergeView1.Rows[i].Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way on 主驾 and only while the comparison is shown. Choosing it re-filters
        /// every row and drops any 业务员 filter.
        /// </summary>
        private void comboBox_主驾_SelectedIndexChanged(object sender, EventArgs e)
        {
            //查询业务员或主驾 只查计划
            if (panduan_chaxun_neirong != "API对比")
            {
                // Master-data tables need not have a 主驾 column.
                return;
            }
            if (rowMergeView1.Rows.Count > 0)
            {
                CurrencyManager currencyManager1 = (CurrencyManager)BindingContext[this.rowMergeView1.DataSource];
                // This is suspended for the same reason as in the 业务员 filter: hiding the current
                // row throws while binding is active.
                currencyManager1.SuspendBinding();
                for (int i = 0; i < rowMergeView1.Rows.Count; i++)
                {
                    if (comboBox_主驾.Text.ToString() == "全部")
                    {
                        rowMergeView1.Rows[i].Visible = true;
                    }
                    else
                    {
                        if (rowMergeView1.Rows[i].Cells["主驾"].Value.ToString() == comboBox_主驾.Text.ToString())
                        {
                            rowMergeView1.Rows[i].Visible = true;
                        }
                        else
                        {
                            rowMergeView1.Rows[i].Visible = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads the same columns for the date range from both connections and labels each row with
        /// its source. It merges and sorts the rows so both copies of a waybill sit next to each
        /// other, fills the two filter combos, then colors each adjacent pair of cells. Cells that
        /// match are green, cells that differ are red, and fields flagged for change are yellow.
        /// </summary>
        private void jihua_bijiao()
        {
            // Closes the context menu if it is open, so a stale menu can't act on the table being
            // replaced.
            contextMenuStrip1.Visible = false;
            panduan_chaxun_neirong = "API对比";

            // Only rows with a non-empty 车牌号 are loaded from either side.
            string tiaojian_zhuangtai = " 车牌号 <> '' ";
            // Fixed columns plus each compared column in backticks. For example, "接单状态^装货时间"
            // becomes "`接单状态`,`装货时间`". 车号体系 is selected only so it can be overwritten below.
            string zhanshi_lei = "车号体系,运单号,车牌号,主驾,押运员,业务员,客户,装货点,卸货点,出车日期,`" + jichushujv_lie_xiaochengxu.Replace("^", "`,`") + "`";

            DataTable dt_dianzi = OptionData.ExSQLDataSet("select " + zhanshi_lei + " from 基础表_数据处理_基础订单_远通 where " + tiaojian_zhuangtai + " and 出车日期 between  '" + dateTimePicker开始日期.Text.ToString() + "' and  '" + dateTimePicker结束日期.Text.ToString() + "' order by 车牌号,出车日期 desc", "基础表_数据处理_基础订单_远通").Tables[0];
            DataTable dt_xiaochengxu = Form1.jichulei.ExSQLDataSet_weixin("select " + zhanshi_lei + " from 基础表_数据处理_基础订单_远通 where " + tiaojian_zhuangtai + " and 出车日期 between  '" + dateTimePicker开始日期.Text.ToString() + "' and  '" + dateTimePicker结束日期.Text.ToString() + "' order by 车牌号,出车日期 desc", "基础表_数据处理_基础订单_远通", Form1.lianjiexinxi).Tables[0];
            for (int i = 0; i < dt_dianzi.Rows.Count; i++)
            {
                // Replaces 车号体系 with the row's source. The click handler shows the review items
                // only on "小程序端" rows.
                dt_dianzi.Rows[i]["车号体系"] = "电脑端";
            }
            for (int i = 0; i < dt_xiaochengxu.Rows.Count; i++)
            {
                dt_xiaochengxu.Rows[i]["车号体系"] = "小程序端";
            }

            // A fresh table gets its schema from the first Merge, and the second Merge appends the
            // other side's rows.
            dt = new DataTable("Table");
            dt.Merge(dt_dianzi);
            dt.Merge(dt_xiaochengxu);
            // Sorting by 车牌号 and then 运单号 puts both copies of a waybill next to each other.
            // ToTable fixes that order so grid row i matches table row i, which the pair scan
            // below relies on.
            dt.DefaultView.Sort = "车牌号,运单号";
            dt = dt.DefaultView.ToTable();
            rowMergeView1.DataSource = dt;

            // Freezing 主驾 also freezes every column to its left, so the identifying columns stay
            // in view while the user scrolls across the compared fields.
            rowMergeView1.Columns["主驾"].Frozen = true;

            // Every column from index 1 on is made unsortable. A user sort would break the
            // adjacent order that the pairing and coloring rely on.
            for (int r = 1; r < rowMergeView1.Columns.Count; r++)
            {
                this.rowMergeView1.Columns[r].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DataView dvvv = dt.DefaultView;
            bool distinctvvv = true;//是否去除重复
            string[] fieldNamevvv = { "业务员" };
            // Distinct 业务员 values fill the combo after a leading "全部". The list is rebuilt on each
            // comparison, so names from an earlier range disappear.
            DataTable dtvvv = dvvv.ToTable(distinctvvv, fieldNamevvv);
            comboBox_业务员.Items.Clear();
            comboBox_业务员.Items.Add("全部");
            for (int i = 0; i < dtvvv.Rows.Count; i++)
            {
                comboBox_业务员.Items.Add(dtvvv.Rows[i]["业务员"].ToString());
            }
            dtvvv = new DataTable();
            DataView dvvvv = dt.DefaultView;
            bool distinctvvvv = true;//是否去除重复
            string[] fieldNamevvvv = { "主驾" };
            // The 主驾 combo is filled the same way, from the distinct 主驾 values.
            dtvvv = dvvvv.ToTable(distinctvvvv, fieldNamevvvv);
            comboBox_主驾.Items.Clear();
            comboBox_主驾.Items.Add("全部");
            for (int i = 0; i < dtvvv.Rows.Count; i++)
            {
                comboBox_主驾.Items.Add(dtvvv.Rows[i]["主驾"].ToString());
            }
            if (rowMergeView1.Rows.Count > 0)
            {
                String[] sArray = jichushujv_lie_xiaochengxu.Split('^');
                // The scan stops one row early because each step looks at row i+1.
                for (int i = 0; i < rowMergeView1.Rows.Count - 1; i++)
                {

                    // A waybill found on only one side has no partner, so its row gets no
                    // coloring.
                    if (rowMergeView1.Rows[i].Cells["运单号"].Value.ToString() == rowMergeView1.Rows[i + 1].Cells["运单号"].Value.ToString())
                    {
                        for (int k = 0; k < sArray.Length; k++)
                        {
                            // Both cells are green when their text is equal and at least one
                            // parses to a non-zero number. Two equal zero values stay uncolored.
                            if (rowMergeView1.Rows[i].Cells[sArray[k]].Value.ToString() == rowMergeView1.Rows[i + 1].Cells[sArray[k]].Value.ToString())
                            {
                                if (Form1.jichulei.string_to_double(rowMergeView1.Rows[i].Cells[sArray[k]].Value.ToString()) != 0 || Form1.jichulei.string_to_double(rowMergeView1.Rows[i + 1].Cells[sArray[k]].Value.ToString()) != 0)
                                {
                                    rowMergeView1.Rows[i].Cells[sArray[k]].Style.BackColor = System.Drawing.Color.Green;
                                    rowMergeView1.Rows[i + 1].Cells[sArray[k]].Style.BackColor = System.Drawing.Color.Green;
                                }
                            }
                            else
                            {
                                // Both cells are red when their text differs and both parse to
                                // non-zero numbers. For example, 100 against 120 is red, while 100
                                // against a value that parses to 0 stays uncolored.
                                if (rowMergeView1.Rows[i].Cells[sArray[k]].Value.ToString() != rowMergeView1.Rows[i + 1].Cells[sArray[k]].Value.ToString() && Form1.jichulei.string_to_double(rowMergeView1.Rows[i].Cells[sArray[k]].Value.ToString()) != 0 && Form1.jichulei.string_to_double(rowMergeView1.Rows[i + 1].Cells[sArray[k]].Value.ToString()) != 0)
                                {
                                    rowMergeView1.Rows[i].Cells[sArray[k]].Style.BackColor = System.Drawing.Color.Red;
                                    rowMergeView1.Rows[i + 1].Cells[sArray[k]].Style.BackColor = System.Drawing.Color.Red;
                                }
                            }
                        }
                        // Moves i onto the second row of the pair, so the loop's own increment
                        // starts the next check after the pair. Only this second row is checked
                        // for yellow marks.
                        i = i + 1;
                        // When the status holds "待修改", every recorded error field that appears in
                        // the compared list is painted yellow on this row.
                        if (rowMergeView1.Rows[i].Cells["接单状态"].Value.ToString().Contains("待修改"))
                        {
                            DataTable dt_cuowu = dingdan_cuowu(rowMergeView1.Rows[i].Cells["运单号"].Value.ToString());
                            for (int k = 0; k < dt_cuowu.Rows.Count; k++)
                            {
                                if (jichushujv_lie_xiaochengxu.Contains(dt_cuowu.Rows[k]["PC端字段"].ToString()))
                                {
                                    rowMergeView1.Rows[i].Cells[dt_cuowu.Rows[k]["PC端字段"].ToString()].Style.BackColor = Color.Yellow;
                                }
                            }
                        }
                    }
                    // After a pair skip lands on the last row there is no next row, so the loop
                    // stops.
                    if (i == rowMergeView1.Rows.Count - 1)
                    {
                        break;
                    }
                }
            }
        }
        //计划查询
        private void button_查询_Click(object sender, EventArgs e)
        {
            // Unbinds the old table before jihua_bijiao builds and binds a new one. jihua_bijiao
            // then sets the mode to "API对比".
            rowMergeView1.DataSource = null;
            panduan_chaxun_neirong = "计划查询";
            jihua_bijiao();
        }

        private void button_导出EXCEL_Click(object sender, EventArgs e)
        {

            // dt starts as an empty table, so nothing is exported before the first load.
            // Afterwards the whole table is passed, not only the rows the combo filters left
            // visible.
            if (dt.Rows.Count == 0)
            {
                return;
            }
            string riqi = Form1.jichulei.thisdate();
            SaveFileDialog file = new SaveFileDialog();
            // The suggested file name is "小程序对比-" followed by the current date text and ".xls".
            file.FileName = "小程序对比-" + riqi + ".xls";
            file.Filter = "xls文件|*.xls;*.xlsx";
            if (file.ShowDialog() == DialogResult.OK)
            {
                string localFilePath = file.FileName.ToString();
                Form1.NPOIclass.DataTableToExcel(dt, 0, "", riqi, localFilePath, riqi, "");
            }
        }

        private void comboBox_主数据_SelectedIndexChanged(object sender, EventArgs e)
        {
            contextMenuStrip1.Visible = false;
            // Typed text that is not one of the listed items does nothing, and that includes the
            // initial "主数据查询" prompt.
            if (!comboBox_主数据.Items.Contains(comboBox_主数据.Text))
            {
                return;
            }
            // The mode becomes the table's display name. The upload, double-click, click and
            // delete handlers branch on that name.
            panduan_chaxun_neirong = comboBox_主数据.Text;
            if (comboBox_主数据.Text == "字段表设置")
            {
                // "字段表设置" is the only choice read through OptionData. The other choices use the
                // _weixin connection.
                dt = OptionData.ExSQLDataSet("select * from 基础表_数据处理_字段设置表", "基础表_数据处理_字段设置表").Tables[0];
            }
            else if (comboBox_主数据.Text == "装卸地")
            {
                dt = Form1.jichulei.ExSQLDataSet_weixin("select * from 基础表_数据处理_主数据_远通_装卸地", "基础表_数据处理_主数据_远通_装卸地", Form1.lianjiexinxi).Tables[0];
            }
            else if (comboBox_主数据.Text == "车辆司机区域对照表")
            {
                dt = Form1.jichulei.ExSQLDataSet_weixin("select * from 基础表_数据处理_车辆司机区域对照表", "基础表_数据处理_车辆司机区域对照表", Form1.lianjiexinxi).Tables[0];
            }
            else
            {
                // Every other choice maps to a table named by prefix plus display name; for
                // example, "客户表" reads 基础表_数据处理_主数据_平通_客户表.
                dt = Form1.jichulei.ExSQLDataSet_weixin("select * from 基础表_数据处理_主数据_平通_" + comboBox_主数据.Text, "基础表_数据处理_主数据_平通_" + comboBox_主数据.Text, Form1.lianjiexinxi).Tables[0];
            }
            // Clearing the source first drops the previous table's columns before the new table
            // binds. Moving to the first column first scrolls the grid back to the left, so a table
            // with fewer columns binds from any scroll position.
            if (rowMergeView1.CurrentCell != null)
            {
                rowMergeView1.CurrentCell = rowMergeView1[0, rowMergeView1.CurrentCell.RowIndex];
            }
            rowMergeView1.DataSource = null;
            rowMergeView1.DataSource = dt;

        }

        /// <summary>
        /// Asks for a file and checks it, then uploads it over FTP to a folder for the clicked row.
        /// On success it writes the file name into the clicked cell in the database and in the
        /// grid. It reads rowMergeView1_row and rowMergeView1_col, which the click handler sets
        /// before the menu opens.
        /// </summary>
        private void 上传文档ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog od = new OpenFileDialog();
                od.Filter = "所有文件|*.*";
                string strFilePath;//文件路径
                FileInfo fileInfo;
                string FileSize;
                int filesize_M;
                string[] StrFile_Array;
                string strFile;//文件名
                // Asks again until the user cancels or picks a file that passes every check.
                // Cancelling returns with no upload.
                while (true)
                {
                    // The name is cleared so each new prompt does not start on the file that was
                    // just rejected.
                    od.FileName = "";
                    if (od.ShowDialog() == DialogResult.OK)
                    {
                        strFilePath = od.FileName;
                        //获得文件大小
                        fileInfo = new System.IO.FileInfo(strFilePath);
                        FileSize = Math.Round(((double)fileInfo.Length / 1024), 2).ToString() + "K";//忽略精度大小
                        // Whole megabytes, dividing by 1,000,000 and cutting off the fraction. A
                        // 7,900,000-byte file gives 7 and is refused, and a 6,999,999-byte file
                        // gives 6 and is allowed.
                        filesize_M = int.Parse((fileInfo.Length / 1000000).ToString());
                        if (filesize_M > 6.5)
                        {
                            MessageBox.Show("该文件" + filesize_M.ToString() + "M，大于6.5M，超过了系统限制，请重新选择！");
                            continue;
                        }
                        // Either slash can separate folders, and the last part is the bare file
                        // name.
                        StrFile_Array = strFilePath.Split('\\', '/');
                        strFile = StrFile_Array[StrFile_Array.Length - 1];


                        if (!strFile.Contains("."))
                        {
                            MessageBox.Show("该文件没有扩展名，请重新选择！");
                            continue;
                        }
                        // Spaces are removed, and the stored cell value and FTP name both use this
                        // form.
                        strFile = strFile.Replace(" ", "");
                        // Any name other than the one already in the cell is accepted. Picking the
                        // same name again gets a message, and the loop asks again.
                        if (rowMergeView1.Rows[rowMergeView1_row].Cells[rowMergeView1_col].Value.ToString() != strFile)
                        {
                            break;
                        }
                        MessageBox.Show("该文件已存在，若需要替换，请与管理员联系删除原文件。请重新选择！");
                    }
                    else
                    {
                        return;
                    }
                }
                if (MessageBox.Show("您将上传文件：" + strFile, "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    string FTP_path = "";
                    // The remote folder depends on the mode and on the row's 产品名称 or 名称. The click
                    // handler shows this menu item only for these two modes.
                    if (panduan_chaxun_neirong == "产品表")
                    {
                        FTP_path = "zhushujv_file//chanpin//" + rowMergeView1.Rows[rowMergeView1_row].Cells["产品名称"].Value.ToString() + "//" + strFile;
                    }
                    else if (panduan_chaxun_neirong == "客户表")
                    {
                        FTP_path = "zhushujv_file//kehu//" + rowMergeView1.Rows[rowMergeView1_row].Cells["名称"].Value.ToString() + "//" + strFile;
                    }

                    Form ftp = null;
                    // The new window's Tag is set to this same path, so a window already open for
                    // the path makes this attempt stop.
                    ftp = Form1.jichulei.FindForm(FTP_path);
                    if (ftp != null)
                    {
                        MessageBox.Show("正在上传，请等候！");
                        return;
                    }
                    else
                    {
                        ftp = new 功能窗体.子窗体.FTP上传下载窗口(FTP_path, strFilePath, "上传");
                        ftp.Tag = FTP_path;
                        ftp.Show();
                    }
                    // The result flag is read as soon as the window is shown. Only a true value
                    // leads to the database and grid update.
                    if (((功能窗体.子窗体.FTP上传下载窗口)ftp).ftppanduan)
                    {
                        ((功能窗体.子窗体.FTP上传下载窗口)ftp).Close();
                        string strv = strFile;
                        if (panduan_chaxun_neirong == "产品表")
                        {
                            // The column to update is the one the user clicked, so the file name
                            // goes into 产品说明书 or 应急预案 for that product.
                            Form1.jichulei.ExSQL_weixin("update  基础表_数据处理_主数据_平通_产品表 set " + rowMergeView1.Columns[rowMergeView1_col].Name + "='" + zhuanyi_sql(strv) + "' where 产品名称 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["产品名称"].Value.ToString()) + "'", Form1.lianjiexinxi);
                        }
                        else if (panduan_chaxun_neirong == "客户表")
                        {
                            Form1.jichulei.ExSQL_weixin("update  基础表_数据处理_主数据_平通_客户表 set " + rowMergeView1.Columns[rowMergeView1_col].Name + "='" + zhuanyi_sql(strv) + "' where 名称 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["名称"].Value.ToString()) + "'", Form1.lianjiexinxi);
                        }
                        // The grid cell is updated as well, so the duplicate-name check at the
                        // next upload sees the new name.
                        rowMergeView1.Rows[rowMergeView1_row].Cells[rowMergeView1_col].Value = strv;
                        MessageBox.Show("您完成了文件“" + strFile.ToString() + "”的上传！");
                    }
                    else
                    {
                        ((功能窗体.子窗体.FTP上传下载窗口)ftp).Close();
                        MessageBox.Show("上传失败，烦请检查！");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The row and column of the last data-cell click, used by every context-menu handler. They
        /// are -1 until the first click, and the row goes back to -1 after a delete.
        /// </summary>
        int rowMergeView1_row = -1;
        int rowMergeView1_col = -1;
        private void rowMergeView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks return here, and the last data-cell position stays in place.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            rowMergeView1_row = e.RowIndex;
            rowMergeView1_col = e.ColumnIndex;
            // All three review and upload items are hidden first, so only the ones suited to this
            // cell are shown again.
            上传文档ToolStripMenuItem.Visible = false;
            审核不通过ToolStripMenuItem.Visible = false;
            审核通过ToolStripMenuItem.Visible = false;
            Form1.pd_xiaochegnxu = "PC端";
            // Document columns are 产品说明书 and 应急预案 in 产品表, and 进出厂文档 in 客户表.
            if ((panduan_chaxun_neirong == "产品表" && (rowMergeView1.Columns[e.ColumnIndex].Name == "产品说明书" || rowMergeView1.Columns[e.ColumnIndex].Name == "应急预案")) ||
                (panduan_chaxun_neirong == "客户表" && rowMergeView1.Columns[e.ColumnIndex].Name == "进出厂文档"))
            {
                // Only two specific user names get the upload item and the "API端" setting.
                // Everyone else keeps "PC端".
                if (Publec_Class.UserName == "示例用户甲" || Publec_Class.UserName == "示例用户乙")
                {
                    Form1.pd_xiaochegnxu = "API端";
                    上传文档ToolStripMenuItem.Visible = true;
                }
            }
            else if (panduan_chaxun_neirong == "API对比")
            {
                // Both review items appear only when the column is in the user's review list and
                // the row came from the other connection. For example, a list of "^加油量^装货量^" and a
                // click on 加油量 in a "小程序端" row shows them.
                if (this.jichushujv_yhqx_shenhe.Contains("^" + rowMergeView1.Columns[rowMergeView1_col].Name + "^") && rowMergeView1.Rows[rowMergeView1_row].Cells["车号体系"].Value.ToString() == "小程序端")
                {
                    审核不通过ToolStripMenuItem.Visible = true;
                    审核通过ToolStripMenuItem.Visible = true;
                }
            }

        }

        /// <summary>
        /// Opens a document named in a document cell. It downloads the file from the same FTP
        /// folder the upload used into a temp folder under Form1.DataPath, then opens it with the
        /// file's associated program.
        /// </summary>
        private void rowMergeView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            上传文档ToolStripMenuItem.Visible = false;
            if ((panduan_chaxun_neirong == "产品表" && (rowMergeView1.Columns[e.ColumnIndex].Name == "产品说明书" || rowMergeView1.Columns[e.ColumnIndex].Name == "应急预案")) ||
    (panduan_chaxun_neirong == "客户表" && rowMergeView1.Columns[e.ColumnIndex].Name == "进出厂文档"))
            {
                // An empty cell means no file has been uploaded, so there is nothing to fetch.
                if (rowMergeView1.Rows[rowMergeView1_row].Cells[rowMergeView1_col].Value.ToString() == "")
                {
                    return;
                }
                string strPath = "";
                string FTP_path = "";
                if (panduan_chaxun_neirong == "产品表")
                {
                    // The local name joins the row's 产品名称 and the stored file name with no
                    // separator, inside the temp folder.
                    strPath = Form1.DataPath + @"\temp\" + rowMergeView1.Rows[rowMergeView1_row].Cells["产品名称"].Value.ToString() + rowMergeView1.Rows[e.RowIndex].Cells[rowMergeView1_col].Value.ToString();
                    FTP_path = "zhushujv_file//chanpin//" + rowMergeView1.Rows[rowMergeView1_row].Cells["产品名称"].Value.ToString() + "//" + rowMergeView1.Rows[e.RowIndex].Cells[rowMergeView1_col].Value.ToString();
                }
                else if (panduan_chaxun_neirong == "客户表")
                {
                    strPath = Form1.DataPath + @"\temp\" + rowMergeView1.Rows[rowMergeView1_row].Cells["名称"].Value.ToString() + rowMergeView1.Rows[e.RowIndex].Cells[rowMergeView1_col].Value.ToString();
                    FTP_path = "zhushujv_file//kehu//" + rowMergeView1.Rows[rowMergeView1_row].Cells["名称"].Value.ToString() + "//" + rowMergeView1.Rows[e.RowIndex].Cells[rowMergeView1_col].Value.ToString();
                }
                Form ftp = null;
                ftp = Form1.jichulei.FindForm(FTP_path);
                // An open window with this path as its key stops a second download of the same
                // file.
                if (ftp != null)
                {
                    MessageBox.Show("正在下载，请等候！");
                    return;
                }
                else
                {
                    ftp = new 功能窗体.子窗体.FTP上传下载窗口(FTP_path, strPath, "下载");
                    ftp.Tag = FTP_path;
                    ftp.Show();
                }
                ((功能窗体.子窗体.FTP上传下载窗口)ftp).Close();
                // The file is opened through the shell, so the program Windows associates with its
                // extension runs.
                System.Diagnostics.Process.Start(@strPath);
            }
        }

        /// <summary>
        /// Approves a flagged waybill for the user's role. The first role in the order 调度, 队长, 业务
        /// that is in both the user's rights and the row's 接单状态 wins. That role's "&amp;待修改^role"
        /// marker is removed on both connections, and the role's error-field rows are deleted. For
        /// example, "X&amp;待修改^调度" becomes "X". If no role matches, nothing changes.
        /// </summary>
        private void 审核通过ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string jiedanzhuangtai = rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value.ToString();
            // Stays "待定" only when no branch runs, and in that case no SQL is sent.
            string strv_huanqian = "待定";
            if (Publec_Class.UserXiTongquanxian.ToString().Contains("调度") && jiedanzhuangtai.Contains("调度"))
            {

                strv_huanqian = "调度";
                jiedanzhuangtai = rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value.ToString().Replace("&待修改^调度", "");
                OptionData.ExSQL("update  `基础表_数据处理_基础订单_远通` set 接单状态 = '" + zhuanyi_sql(jiedanzhuangtai) + "' where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "'");

                Form1.jichulei.ExSQL_weixin("update  `基础表_数据处理_基础订单_远通` set 接单状态 = '" + zhuanyi_sql(jiedanzhuangtai) + "' where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "'", Form1.lianjiexinxi);

                // Only error rows whose 审核说明 equals this role are deleted. Flags raised by other
                // roles stay.
                Form1.jichulei.ExSQL_weixin("delete from  `基础表_数据处理_基础订单_小程序_错误字段表` where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "' and 审核说明='" + strv_huanqian + "'", Form1.lianjiexinxi);


                rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value = jiedanzhuangtai;

            }
            else if (Publec_Class.UserXiTongquanxian.ToString().Contains("队长") && jiedanzhuangtai.Contains("队长"))
            {
                strv_huanqian = "队长";
                jiedanzhuangtai = rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value.ToString().Replace("&待修改^队长", "");
                OptionData.ExSQL("update  `基础表_数据处理_基础订单_远通` set 接单状态 = '" + zhuanyi_sql(jiedanzhuangtai) + "' where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "'");

                Form1.jichulei.ExSQL_weixin("update  `基础表_数据处理_基础订单_远通` set 接单状态 = '" + zhuanyi_sql(jiedanzhuangtai) + "' where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "'", Form1.lianjiexinxi);

                Form1.jichulei.ExSQL_weixin("delete from  `基础表_数据处理_基础订单_小程序_错误字段表` where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "' and 审核说明='" + strv_huanqian + "'", Form1.lianjiexinxi);

                rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value = jiedanzhuangtai;

            }
            else if (Publec_Class.UserXiTongquanxian.ToString().Contains("业务") && jiedanzhuangtai.Contains("业务"))
            {
                strv_huanqian = "业务";
                jiedanzhuangtai = rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value.ToString().Replace("&待修改^业务", "");
                OptionData.ExSQL("update  `基础表_数据处理_基础订单_远通` set 接单状态 = '" + zhuanyi_sql(jiedanzhuangtai) + "' where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "'");

                Form1.jichulei.ExSQL_weixin("update  `基础表_数据处理_基础订单_远通` set 接单状态 = '" + zhuanyi_sql(jiedanzhuangtai) + "' where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "'", Form1.lianjiexinxi);

                Form1.jichulei.ExSQL_weixin("delete from  `基础表_数据处理_基础订单_小程序_错误字段表` where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "' and 审核说明='" + strv_huanqian + "'", Form1.lianjiexinxi);
                rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value = jiedanzhuangtai;

            }

        }

        private void 审核不通过ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A user with no reviewable columns cannot reject anything.
            if (jichushujv_yhqx_shenhe == "^")
            {
                return;
            }
            string strv_huanqian = "待定";
            // The whole review string must appear in 已审核项目 for the row to count as already
            // reviewed by this user. Otherwise the reject goes ahead.
            if (!rowMergeView1.Rows[rowMergeView1_row].Cells["已审核项目"].Value.ToString().Contains(jichushujv_yhqx_shenhe))
            {
               
                // Once 已审核项目 holds "*财务*", the waybill is locked for every role.
                if (rowMergeView1.Rows[rowMergeView1_row].Cells["已审核项目"].Value.ToString().Contains("*财务*"))
                {
                    MessageBox.Show("财务已完成审核的运单，系统不能再更改！");
                    return;
                }
                string jiedanzhuangtai = rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value.ToString();

                // The first matching role in the user's rights chooses the marker. It is added
                // only if the status does not already name that role, so a repeated reject does
                // not add "&待修改^调度" twice.
                if (Publec_Class.UserXiTongquanxian.ToString().Contains("调度"))
                {
                    if (!jiedanzhuangtai.Contains("调度"))
                    {
                        jiedanzhuangtai = rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value.ToString() + "&待修改^调度";
                    }
                    strv_huanqian = "调度";
                }
                else if (Publec_Class.UserXiTongquanxian.ToString().Contains("队长"))
                {
                    if (!jiedanzhuangtai.Contains("队长"))
                    {
                        jiedanzhuangtai = rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value.ToString() + "&待修改^队长";
                    }
                    strv_huanqian = "队长";
                }
                else if (Publec_Class.UserXiTongquanxian.ToString().Contains("业务"))
                {
                    if (!jiedanzhuangtai.Contains("业务"))
                    {
                        jiedanzhuangtai = rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value.ToString() + "&待修改^业务";
                    }
                    strv_huanqian = "业务";
                }


                // The reject takes effect only if the clicked column appears as a PC端字段 in the
                // permission table.
                dt_app_quanxian.DefaultView.RowFilter = "PC端字段 = '" + rowMergeView1.Columns[rowMergeView1_col].Name + "' ";
                DataTable dt_app_quanxian_xinag = dt_app_quanxian.DefaultView.ToTable();

                // When the column is not configured or no role matched, nothing is written, but
                // "OK!" is still shown.
                if (dt_app_quanxian_xinag.Rows.Count > 0 && strv_huanqian != "待定")
                {
                    rowMergeView1.Rows[rowMergeView1_row].Cells[rowMergeView1.Columns[rowMergeView1_col].Name].Style.BackColor = System.Drawing.Color.Yellow;


                    // Besides the clicked field, this also pulls permission rows whose 关联逻辑 names
                    // it, rows marked '全关联', and rows marked '项目关联' in the same 项目 as the first
                    // match. An error row is recorded for each.
                    dt_app_quanxian.DefaultView.RowFilter = "PC端字段 = '" + rowMergeView1.Columns[rowMergeView1_col].Name + "' or 关联逻辑 = '" + rowMergeView1.Columns[rowMergeView1_col].Name + "'  or 关联逻辑 = '全关联' or (关联逻辑 = '项目关联' and 项目 = '" + dt_app_quanxian_xinag.Rows[0]["项目"].ToString() + "') ";
                    DataTable dt_app_quanxian_xinag_guanlian = dt_app_quanxian.DefaultView.ToTable();
                    for (int t = 0; t < dt_app_quanxian_xinag_guanlian.Rows.Count; t++)
                    {
                        DataTable jichushujv_yhqx_shezhi = Form1.jichulei.ExSQLDataSet_weixin("select sheetid from 基础表_数据处理_基础订单_小程序_错误字段表 where  运单号='" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "' and 项目='" + zhuanyi_sql(dt_app_quanxian_xinag_guanlian.Rows[t]["项目"].ToString()) + "' and 字段='" + zhuanyi_sql(dt_app_quanxian_xinag_guanlian.Rows[t]["字段"].ToString()) + "'", "基础表_数据处理_基础订单_小程序_错误字段表", Form1.lianjiexinxi).Tables[0];
                        // An error row is inserted only when none exists for this waybill, 项目 and
                        // 字段, so repeated rejects add no duplicates.
                        if (jichushujv_yhqx_shezhi.Rows.Count == 0)
                        {
                            //插入
                            string yhqx_zengjiashuju = "insert into 基础表_数据处理_基础订单_小程序_错误字段表(运单号,主驾,出车日期,项目,字段,PC端字段,审核说明,审核人,审核时间,业务员) values( '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString());
                            yhqx_zengjiashuju = yhqx_zengjiashuju + "','" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["主驾"].Value.ToString());
                            yhqx_zengjiashuju = yhqx_zengjiashuju + "','" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["出车日期"].Value.ToString());
                            yhqx_zengjiashuju = yhqx_zengjiashuju + "','" + zhuanyi_sql(dt_app_quanxian_xinag_guanlian.Rows[t]["项目"].ToString());
                            yhqx_zengjiashuju = yhqx_zengjiashuju + "','" + zhuanyi_sql(dt_app_quanxian_xinag_guanlian.Rows[t]["字段"].ToString());
                            yhqx_zengjiashuju = yhqx_zengjiashuju + "','" + zhuanyi_sql(rowMergeView1.Columns[rowMergeView1_col].Name);
                            yhqx_zengjiashuju = yhqx_zengjiashuju + "','" + strv_huanqian;
                            yhqx_zengjiashuju = yhqx_zengjiashuju + "','" + zhuanyi_sql(Publec_Class.UserName);
                            // 审核时间 is the date text and the time text joined with no separator.
                            yhqx_zengjiashuju = yhqx_zengjiashuju + "','" + Form1.jichulei.thisdate() + Form1.jichulei.thistime();
                            yhqx_zengjiashuju = yhqx_zengjiashuju + "','" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["业务员"].Value.ToString()) + "')";

                            Form1.jichulei.ExSQL_weixin(yhqx_zengjiashuju, Form1.lianjiexinxi);
                        }
                    }
                    #region 跳入修改状态
                    // The same status update runs on both connections, then on the grid cell, so
                    // all three agree.
                    string xiugai = "update  `基础表_数据处理_基础订单_远通` set 接单状态 = '" + zhuanyi_sql(jiedanzhuangtai) + "' where  运单号 = '" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "'";

                    OptionData.ExSQL(xiugai);
                    Form1.jichulei.ExSQL_weixin(xiugai, Form1.lianjiexinxi);

                    rowMergeView1.Rows[rowMergeView1_row].Cells["接单状态"].Value = jiedanzhuangtai;
                    #endregion

                }
                MessageBox.Show("OK!");
            }
            else
            {
                MessageBox.Show("您的岗位已完成审核，请首先取消审核！");

            }
            // Runs after either outcome, including the locked-by-财务 return path being skipped. It
            // marks the 押运员 cell SkyBlue whenever 已审核项目 contains "^加油费^".
            if (rowMergeView1.Rows[rowMergeView1_row].Cells["已审核项目"].Value.ToString().Contains("^加油费^"))
            {
                rowMergeView1.Rows[rowMergeView1_row].Cells["押运员"].Style.BackColor = Color.SkyBlue;
            }
        }

        private void 删除主数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Rows can be deleted only from these three master tables, and only after a data cell
            // has been clicked.
            if ((panduan_chaxun_neirong == "客户表" || panduan_chaxun_neirong == "产品表" || panduan_chaxun_neirong == "线路表") && rowMergeView1_row >= 0)
            {
                if (MessageBox.Show("您将删除“" + panduan_chaxun_neirong + "”的“" + rowMergeView1.Rows[rowMergeView1_row].Cells["唯一标识"].Value.ToString() + "”", "请选择是否删除！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The row is found by 唯一标识 in the table named after the current mode, and the
                    // same delete runs on both connections.
                    string sql = " delete  from 基础表_数据处理_主数据_平通_" + panduan_chaxun_neirong + " where 唯一标识='" + zhuanyi_sql(rowMergeView1.Rows[rowMergeView1_row].Cells["唯一标识"].Value.ToString()) + "'";
                    OptionData.ExSQL(sql);
                    Form1.jichulei.ExSQL_weixin(sql, Form1.lianjiexinxi);
                    // The grid is bound to a DataTable, so each row's bound item is a DataRowView.
                    // Removing its DataRow takes the row out of the grid with no reload.
                    DataRow shanchu_hang = ((DataRowView)rowMergeView1.Rows[this.rowMergeView1_row].DataBoundItem).Row;
                    shanchu_hang.Table.Rows.Remove(shanchu_hang);
                    // The saved position is cleared, so the next delete needs a new cell click and
                    // cannot hit whichever row moved into this index.
                    rowMergeView1_row = -1;
                    MessageBox.Show("完成了删除！");
                }
            }
        }
    }
}
