/*
 * Keeps imported waybill records in the MySQL table 基础表_远通_运脉原始数据 and works out per-person wages
 * from them in a form with three grids. The numbered buttons give the usual order: import an Excel
 * sheet, query a date range into dt_baobiao (shown in rowMergeView1 with problem rows marked red),
 * give each waybill its 体系, working and waiting hours and 趟补 amount, then compute wages from the
 * 考勤表 and 工资标准 reports. dt_baobiao is the shared working set, and each step filters or replaces
 * it, so a later step sees whatever the last query or summary left there. The clicked cell of
 * rowMergeView1 is kept in two fields that the context-menu commands and button修改 act on. Clicks
 * in rowMergeView2 filter dt_baobiao by the summary key, or by person once wages have been
 * calculated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace zentedor.功能窗体.子窗体 {
    /// <summary>
    /// 远通基础信息
    /// </summary>
    public partial class 远通_基础信息 : Form {
        /// <summary>
        /// Every database read and write in this form goes through this object's ExSQL and
        /// ExSQLDataSet. The SQL text is built by string concatenation, with quoted literal values
        /// passed through zhuanyi.
        /// </summary>
        public myclass.ClassOptionData OptionData = new myclass.ClassOptionData();
        private DataSet ds_gongzhi_siji = new DataSet();

        /// <summary>
        /// Set by rowMergeView1_CellMouseClick for a click with any mouse button. The context-menu
        /// handlers and button修改 read it, and only 取消关联ToolStripMenuItem_Click puts it back to -1
        /// after use, so other commands keep acting on the last clicked row.
        /// </summary>
        private int rowMergeView1_row = -1;//右键选择行，-1为没有选择
        /// <summary>
        /// Read by the click handler and by button修改 as the column to overwrite. A click in column
        /// 0 (the 选择 checkbox) stores 0 but leaves textBox1 unchanged.
        /// </summary>
        private int rowMergeView1_column = -1;//右键选择列，-1为没有选择
        /// <summary>
        /// Replaced as a whole by xianshi_chaxun_rowMergeView1 and by the 工资汇总 choice. It is
        /// narrowed in place by the RowFilter-then-ToTable steps of 匹配体系, 工资核算 and huizong_chaxun,
        /// so what it holds depends on which of these ran last.
        /// </summary>
        private DataTable dt_baobiao = new DataTable();//用于仓储的表，比如核算的文件
        /// <summary>
        /// Assigned in only one place, in button工资核算_Click, to "工资". Nothing shown clears it, so
        /// from then on every rowMergeView2 click takes the per-person waybill branch.
        /// </summary>
        private string panduan_biaoneirong = "";//判断当前datagrid里是表还是工资表里的人数据
        /// <summary>
        /// Result table of button工资核算_Click: one row per person plus a 合计 row at index 0, bound to
        /// rowMergeView1.
        /// </summary>
        private DataTable dt_gz_siji = new DataTable();
        /// <summary>
        /// Loaded by button工资核算_Click before any gongzhijisuan call. The load has to come first,
        /// because gongzhijisuan searches this table's 费用项目 column to turn an item name into a row
        /// index.
        /// </summary>
        private DataTable dt_gongzibiaozhun = new DataTable();
        /// <summary>
        /// Rebuilt on each huizong_chaxun call and bound to rowMergeView2 as the summary grid.
        /// </summary>
        private DataTable dt_huizong_chaxun = new DataTable();

        public 远通_基础信息() {
            InitializeComponent();
            // The start picker's Text is pasted straight into the range queries, so this custom
            // format is the text the SQL compares with 运单计划时间. The end bound is built from Value
            // plus one day in the same yy-MM-dd format, which makes the query take in the whole
            // end day.
            dateTimePicker开始日期.CustomFormat = "yy-MM-dd";
            dateTimePicker开始日期.Format = DateTimePickerFormat.Custom;

            dateTimePicker结束日期.CustomFormat = "yy-MM-dd";
            dateTimePicker结束日期.Format = DateTimePickerFormat.Custom;
            // The RowPostPaint handlers draw 1-based row numbers in the row-header column, so this
            // top-left cell labels that number column in both grids.
            rowMergeView1.TopLeftHeaderCell.Value = "ID"; //设置中间左上角名称
            rowMergeView2.TopLeftHeaderCell.Value = "ID"; //设置中间左上角名称
        }

        /// <summary>
        /// Links exactly two ticked, not-yet-linked waybills of the same 车牌号. The first such row in
        /// grid order gives 运单号, 客户 and the plate, and the second gives the partner 运单号 and 客户. A
        /// different plate on the second, or any third candidate, stops with a message before
        /// anything is written. For example, 运单号 A1 then B2 are stored as 关联订单 "A1^B2".
        /// </summary>
        private void 关联订单ToolStripMenuItem_Click(object sender, EventArgs e) {
            string guanlian_yundanhao = "";
            string guanlian_xianluname = "";
            string guanlian_kehu = "";
            string guanlian_kehuname = "";
            string guanlian_yundanhao_cheliang = "";
            for (int i1 = 0; i1 < rowMergeView1.Rows.Count; i1++) {
                // EditedFormattedValue reads the checkbox as it is shown, so a tick still in edit
                // mode counts. Rows whose 关联订单 is already non-empty are passed over even when
                // ticked.
                if (rowMergeView1.Rows[i1].Cells[0].EditedFormattedValue.ToString() == "True" && rowMergeView1.Rows[i1].Cells["关联订单"].Value.ToString() == "") {
                    if (guanlian_yundanhao == "") {
                        guanlian_yundanhao = rowMergeView1.Rows[i1].Cells["运单号"].Value.ToString();
                        guanlian_kehu = rowMergeView1.Rows[i1].Cells["客户"].Value.ToString();
                        guanlian_yundanhao_cheliang = rowMergeView1.Rows[i1].Cells["车牌号"].Value.ToString();
                    } else if (guanlian_xianluname == "") {
                        if (rowMergeView1.Rows[i1].Cells["车牌号"].Value.ToString() != guanlian_yundanhao_cheliang) {
                            MessageBox.Show("只能关联相同车号的运单信息");
                            return;
                        }
                        guanlian_xianluname = rowMergeView1.Rows[i1].Cells["运单号"].Value.ToString();
                        guanlian_kehuname = rowMergeView1.Rows[i1].Cells["客户"].Value.ToString();
                    } else {
                        MessageBox.Show("一次只能关联两个运单信息");
                        return;
                    }
                }
            }
            // With a single candidate nothing is written and the ticks stay as they were.
            if (guanlian_yundanhao != "" && guanlian_xianluname != "") {
                string xiaoche = guanlian_yundanhao + "^" + guanlian_xianluname;
                string xiaoche_kehu = guanlian_kehu + "^" + guanlian_kehuname;
                // The WHERE matches both 运单号 values, so both rows carry the same joined strings.
                // 关联利润ToolStripMenuItem_Click later finds the pairs by equal 关联订单.
                OptionData.ExSQL("update  基础表_远通_运脉原始数据 set 关联订单='" + zhuanyi(xiaoche) + "' , 关联客户='" + zhuanyi(xiaoche_kehu) + "' where  运单号 = '" + zhuanyi(guanlian_yundanhao) + "' or 运单号 = '" + zhuanyi(guanlian_xianluname) + "'");
                for (int i1 = 0; i1 < rowMergeView1.Rows.Count; i1++) {
                    // Every row is unticked, not only the linked two. The linked rows get the new
                    // values in the grid and a red 运单号 cell without a reload.
                    rowMergeView1.Rows[i1].Cells[0].Value = false;
                    if (rowMergeView1.Rows[i1].Cells["运单号"].Value.ToString() == guanlian_yundanhao || rowMergeView1.Rows[i1].Cells["运单号"].Value.ToString() == guanlian_xianluname) {
                        rowMergeView1.Rows[i1].Cells["关联订单"].Value = xiaoche;
                        rowMergeView1.Rows[i1].Cells["关联客户"].Value = xiaoche_kehu;
                        rowMergeView1.Rows[i1].Cells["运单号"].Style.BackColor = Color.Red;
                    }
                }
            }
        }


        //序号重写事件;  
        private void rowMergeView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            // Paints the 1-based row index centred in the row header after each row is drawn, so
            // RowIndex 0 shows "1". RowHeadersWidth - 4 keeps the text off the header's right
            // edge.
            var i = e.RowIndex;
            Rectangle headerBounds;
            var val = e.RowBounds;
            var location = val.Location;
            headerBounds = new Rectangle(location.X, e.RowBounds.Location.Y, rowMergeView1.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), rowMergeView1.RowHeadersDefaultCellStyle.Font, headerBounds, rowMergeView1.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// Same numbering for the middle grid, using its own header width, font and colour.
        /// </summary>
        private void rowMergeView2_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            var i = e.RowIndex;
            Rectangle headerBounds;
            var val = e.RowBounds;
            var location = val.Location;
            headerBounds = new Rectangle(location.X, e.RowBounds.Location.Y, rowMergeView2.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), rowMergeView2.RowHeadersDefaultCellStyle.Font, headerBounds, rowMergeView2.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        //删除关联
        private void 取消关联ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Needs a row picked by rowMergeView1_CellMouseClick. That row must also be ticked and
            // linked, or nothing changes, though the picked row is still cleared at the end.
            if (rowMergeView1_row < 0) {
                return;
            }
            if (rowMergeView1.Rows[rowMergeView1_row].Cells[0].EditedFormattedValue.ToString() == "True" && rowMergeView1.Rows[rowMergeView1_row].Cells["关联订单"].Value.ToString() != "") {
                string yundan = rowMergeView1.Rows[rowMergeView1_row].Cells["关联订单"].Value.ToString();
                // The stored value is the "first^second" pair written by
                // 关联订单ToolStripMenuItem_Click, so items 0 and 1 are the two 运单号 to unlink.
                var yundanhao = yundan.Split('^');
                // Both waybills lose their link and have 关联毛利 reset to '0' in one statement.
                OptionData.ExSQL("update  基础表_远通_运脉原始数据 set 关联订单='' , 关联毛利 ='0' where  运单号 = '" + zhuanyi(yundanhao[0]) + "' or 运单号 = '" + zhuanyi(yundanhao[1]) + "'");
                for (var i1 = 0; i1 < rowMergeView1.Rows.Count; i1++) {
                    rowMergeView1.Rows[i1].Cells[0].Value = false;
                    // In the grid both rows also get an empty 关联客户 and a blue 运单号 cell, and every
                    // tick is cleared as in linking.
                    if (rowMergeView1.Rows[i1].Cells["运单号"].Value.ToString() == yundanhao[0] || rowMergeView1.Rows[i1].Cells["运单号"].Value.ToString() == yundanhao[1]) {
                        rowMergeView1.Rows[i1].Cells["关联订单"].Value = "";
                        rowMergeView1.Rows[i1].Cells["关联客户"].Value = "";
                        rowMergeView1.Rows[i1].Cells["关联毛利"].Value = "0";
                        rowMergeView1.Rows[i1].Cells["运单号"].Style.BackColor = Color.Blue;
                    }
                }
            }
            // Reset so that a later menu command cannot act on a stale row without a new click.
            rowMergeView1_row = -1;
        }

        //右键选中行
        private void rowMergeView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // Keeps the clicked cell for the context-menu commands and button修改. Header clicks
            // give -1, which is stored before the early return.
            rowMergeView1_row = e.RowIndex;
            rowMergeView1_column = e.ColumnIndex;
            if (rowMergeView1_row < 0 || rowMergeView1_column < 0) {
                return;
            }
            // Column 0 is the 选择 checkbox, so only data columns are copied into textBox1, which
            // button修改 takes its new value from.
            if (rowMergeView1_column > 0) {
                textBox1.Text = rowMergeView1.Rows[rowMergeView1_row].Cells[rowMergeView1_column].Value.ToString();
            }
            //以下是测试代码，主要是计划单里的公式计算
            string str = "(^高速公里数^+^底道公里数^)/2+100";
            // Each name found between ^ marks is replaced by the clicked row's value. With 高速公里数
            // 120 and 底道公里数 80 the string becomes "(120+80)/2+100", which is 200 arithmetically.
            // qwe and qwewe do not occur in the string, so the Contains check skips them.
            string[] strs = new []{ "高速公里数", "底道公里数" ,"qwe","qwewe" };
            // Without both columns, for example while the wage table is shown, the lookup would
            // name a missing column, so the handler returns first.
            if (!rowMergeView1.Columns.Contains("高速公里数") || !rowMergeView1.Columns.Contains("底道公里数")) {
                return;
            }
            for (var i1 = 0; i1 < strs.Length; i1++) {
                if (str.Contains("^" + strs[i1] + "^")) {
                    str = str.Replace("^" + strs[i1] + "^", Form1.jichulei.string_to_double(rowMergeView1.Rows[rowMergeView1_row].Cells[strs[i1]].Value.ToString()).ToString());
                }
            }
            Form1.jichulei.Calculate(str);
        }

        /// <summary>
        /// Adds up 毛利 over each linked pair into 关联毛利. For row i, the first later row j with the
        /// same 关联订单 is taken. For example, 毛利 300 and -50 give 250 on both grid rows and in every
        /// DB row with that 关联订单. A linked row whose partner is not in the grid stays unchanged.
        /// </summary>
        private void 关联利润ToolStripMenuItem_Click(object sender, EventArgs e) {
            string guanlian = "^";
            for (int i1 = 0; i1 < rowMergeView1.Rows.Count; i1++) {
                // guanlian collects the handled 关联订单 values between ^ marks so that each pair is
                // done once. A value such as "A1^B2" is stored as "^A1^B2^", and the test looks
                // for the whole wrapped value.
                if (rowMergeView1.Rows[i1].Cells["关联订单"].Value.ToString() != "" && !guanlian.Contains("^" + rowMergeView1.Rows[i1].Cells["关联订单"].Value + "^")) {
                    var str = rowMergeView1.Rows[i1].Cells["关联订单"].Value.ToString();
                    var gulia = str.Split('^');
                    double lirun = 0;
                    double mao_li = Form1.jichulei.string_to_double(rowMergeView1.Rows[i1].Cells["毛利"].Value.ToString());
                    for (int j = i1 + 1; j < rowMergeView1.Rows.Count; j++) {
                        if (rowMergeView1.Rows[j].Cells["关联订单"].Value.ToString() == rowMergeView1.Rows[i1].Cells["关联订单"].Value.ToString()) {
                            // lirun is recomputed from row i's 毛利 for the match, and the break
                            // ends the search at the first partner.
                            lirun = mao_li + Form1.jichulei.string_to_double(rowMergeView1.Rows[j].Cells["毛利"].Value.ToString());
                            rowMergeView1.Rows[i1].Cells["关联毛利"].Value = lirun.ToString();
                            rowMergeView1.Rows[j].Cells["关联毛利"].Value = lirun.ToString();
                            OptionData.ExSQL("update  基础表_远通_运脉原始数据 set 关联毛利='" + lirun + "' where  关联订单 = '" + zhuanyi(rowMergeView1.Rows[i1].Cells["关联订单"].Value.ToString()) + "' ");
                            guanlian += rowMergeView1.Rows[i1].Cells["关联订单"].Value.ToString() + "^";
                            break;
                        }
                    }
                }
            }
        }

        //查询事件
        private void button_查询_Click(object sender, EventArgs e) {
            // Reloads and checks the date range, then allows 体系 editing from the context menu.
            xianshi_chaxun_rowMergeView1();
            体系调整ToolStripMenuItem.Enabled = true;
        }

        //导出excel事件
        private void 导出excel表ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Copies every grid column, the hidden ones and the 选择 checkbox included, into an
            // all-string DataTable in grid order. Convert.ToString turns null cells into empty
            // strings.
            if (rowMergeView1.Rows.Count == 0) {
                return;
            }
            DataTable dtexcel = new DataTable();
            for (int i1 = 0; i1 < rowMergeView1.Columns.Count; i1++) {
                DataColumn dark_column1 = new DataColumn(rowMergeView1.Columns[i1].Name.ToString());
                dtexcel.Columns.Add(dark_column1); //将生成的新列添加到列集合中
            }
            for (int i1 = 0; i1 < rowMergeView1.Rows.Count; i1++) {
                DataRow dr = dtexcel.NewRow();
                for (int j = 0; j < rowMergeView1.Columns.Count; j++) {
                    dr[j] = Convert.ToString(rowMergeView1.Rows[i1].Cells[j].Value);
                }
                dtexcel.Rows.Add(dr);
            }
            // Form1.NPOIclass.DataTableToExcel writes the file only when the dialog returns OK.
            // Cancelling discards the built table.
            SaveFileDialog save_dialog = new SaveFileDialog();
            save_dialog.FileName = "priribex.xls";
            save_dialog.Filter = "xls文件|*.xls";
            //点击保存文件
            if (save_dialog.ShowDialog() == DialogResult.OK) {
                string pathf = save_dialog.FileName;
                Form1.NPOIclass.DataTableToExcel(dtexcel, 0, "", Form1.jichulei.thisdate(), pathf, "priribex", "");
            }
        }

        //删除订单
        private void 删除订单ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Deletes the picked waybill after two Yes answers. After the first Yes the row is
            // painted red, and it stays red if the second answer is No.
            if (rowMergeView1_row < 0) {
                return;
            }
            if (MessageBox.Show("您将删除订单" + rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString() + "信息，请务必慎重选择！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                rowMergeView1.Rows[rowMergeView1_row].DefaultCellStyle.BackColor = Color.Red;
                if (MessageBox.Show("本次选择后将删除订单" + rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString() + "”信息，请务必慎重选择！", "请选择，选择后将删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // Removes every DB row with that 运单号. Removing the bound DataRow from its
                    // table then takes it out of the grid. The DataRowView cast holds because
                    // every DataSource set in this form is a DataTable.
                    OptionData.ExSQL(" delete  from 基础表_远通_运脉原始数据 where 运单号  =  '" + zhuanyi(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "'");
                    DataRow shanchu_hang = ((DataRowView)rowMergeView1.Rows[rowMergeView1_row].DataBoundItem).Row;
                    shanchu_hang.Table.Rows.Remove(shanchu_hang);//删除这一行
                    MessageBox.Show("删除成功!");
                }
            }
        }
        //运脉数据上传
        private void button_数据导入_Click(object sender, EventArgs e) {
            // Step 1. 体系 editing and the order-edit item are switched off and the grid is cleared.
            // Then the 公里数报表 sheet of 上传报表.xlsx under Form1.DataPath is read through
            // Form1.npoihelper.ReadFromExcel.
            体系调整ToolStripMenuItem.Enabled = false;
            修改订单ToolStripMenuItem.Enabled = false;
            rowMergeView1.DataSource = null;
            DataTable table = Form1.npoihelper.ReadFromExcel(Form1.DataPath + "\\上传报表.xlsx", "公里数报表", 1, "^计划日期^装货开始时间^卸货结束时间^卸货开始时间^装货结束时间^小时分钟格式^");
            // Existing 运单号 values are read once, before the loop. An imported 运单号 that is already
            // stored is deleted and inserted again, so re-importing replaces rows. Two rows with
            // the same 运单号 in one sheet are both inserted, because this snapshot is not updated
            // inside the loop.
            DataTable table3 = OptionData.ExSQLDataSet("select 运单号 from 基础表_远通_运脉原始数据", "基础表_远通_运脉原始数据").Tables[0];
            for (int r = 0; r < table.Rows.Count; r++) {
                // Spaces are stripped from 运单号 before both the lookup and the insert, so matching
                // on the key ignores spaces.
                if (table3.Select("运单号 = '" + table.Rows[r]["运单号"].ToString().Replace(" ", "") + "' ").Length != 0) {
                    OptionData.ExSQL(" delete  from 基础表_远通_运脉原始数据 where 运单号  =  '" + zhuanyi(table.Rows[r]["运单号"].ToString().Replace(" ", "")) + "'");
                }
                // Text fields lose their spaces and go through zhuanyi, and numbers go through
                // Form1.jichulei.string_to_double. The four time fields keep their spaces. 单价
                // comes from the 单价1 column. 加油费, 路桥费, 维修费, 关联毛利 and 等待时长 start at '0'. 车号体系 and
                // 趟补标准 are not in this column list; 匹配体系 writes them later.
                OptionData.ExSQL("insert into 基础表_远通_运脉原始数据(运单号,客户,运单计划时间,装货开始时间,卸货结束时间,工作时长,车队,车牌号,司机一,司机二,押运员,装货点,装货量,卸货点,卸货量,行驶路线,产品代码,单价,总收入,运单费用,加油费,路桥费,维修费,毛利,关联毛利,高速公里数,底道公里数,等待时长,卸货开始时间,装货结束时间,标准重程,实际重程,标准空程,实际空程 ) values( '" + 
                    zhuanyi(table.Rows[r]["运单号"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["客户"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["计划日期"].ToString()) + "', '" + zhuanyi(table.Rows[r]["装货开始时间"].ToString()) + "', '" + zhuanyi(table.Rows[r]["卸货结束时间"].ToString()) + "', '" + 
                    Form1.jichulei.string_to_double(table.Rows[r]["工作时长"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["车队"].ToString().Replace(" ", ""))+ "', '" + zhuanyi(table.Rows[r]["车牌号"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["司机一"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["司机二"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["押运员"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["装货点"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["装货量"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["卸货点"].ToString().Replace(" ", "")) + "','" + 
                    Form1.jichulei.string_to_double(table.Rows[r]["卸货量"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["行驶路线"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["产品代码"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["单价1"].ToString().Replace(" ", "")) + "'," + "'" + Form1.jichulei.string_to_double(table.Rows[r]["总收入"].ToString().Replace(" ", "")) + 
                    "','" + Form1.jichulei.string_to_double(table.Rows[r]["运单费用"].ToString().Replace(" ", "")) + "','0','0','0','" + Form1.jichulei.string_to_double(table.Rows[r]["毛利"].ToString().Replace(" ", "")) + "','0','" + Form1.jichulei.string_to_double(table.Rows[r]["高速公里数"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["底道公里数"].ToString().Replace(" ", "")) + 
                    "','0', '" + zhuanyi(table.Rows[r]["卸货开始时间"].ToString()) + "', '" + zhuanyi(table.Rows[r]["装货结束时间"].ToString()) + "', '" + Form1.jichulei.string_to_double(table.Rows[r]["标准重程"].ToString().Replace(" ", "")) + "', '" + Form1.jichulei.string_to_double(table.Rows[r]["实际重程"].ToString().Replace(" ", "")) + "', '" + Form1.jichulei.string_to_double(table.Rows[r]["标准空程"].ToString().Replace(" ", "")) + "', '" + Form1.jichulei.string_to_double(table.Rows[r]["实际空程"].ToString().Replace(" ", "")) + "')");
            }
            // The grid shows the sheet as it was read, not a reload from the database.
            rowMergeView1.DataSource = table;
            MessageBox.Show("OK!");
        }

        //第二步匹配体系按钮
        private void button匹配体系_Click(object sender, EventArgs e) {
            // Step 3. Works on dt_baobiao as the last query loaded it. The waiting-time logic
            // below depends on that query's ORDER BY 车牌号, 运单计划时间. Rows with an empty 车牌号 are
            // dropped first, and an empty result ends here with both grids cleared.
            rowMergeView1.DataSource = null;
            rowMergeView2.DataSource = null;
            dt_baobiao.DefaultView.RowFilter = "车牌号 <> ''";
            dt_baobiao = dt_baobiao.DefaultView.ToTable();
            if (dt_baobiao.Rows.Count == 0) {
                return;
            }
            // Both lookup tables come from baobiaoxianshi using each report's default date.
            DataTable dt_chehao = baobiaoxianshi("车号体系", "");//车号体系表
            DataTable dt_changdao = baobiaoxianshi("趟补基数", "");//趟补基数表
            double changdao_biaozhun = 0;//趟补的标准
            string changdao_jilu = "";
            // buzai_tixi holds the plate of the run of rows being walked, and waitingTime holds
            // that plate's previous 卸货结束时间. Both start from row 0.
            string buzai_tixi = dt_baobiao.Rows[0]["车牌号"].ToString();
            string tixi = "";//体系
            string meizai_tixi = "";
            string waitingTime = dt_baobiao.Rows[0]["卸货结束时间"].ToString();//等待时间
            // Manual 体系 changes saved by 保存更改重要 for the same date range. A match on 运单号 here takes
            // precedence over the 车号体系 table.
            DataTable dt_tixi_tiaozheng = OptionData.ExSQLDataSet("select * from 基础表_远通_体系调整 车号体系调整表   where 运单计划时间 >=  '" + dateTimePicker开始日期.Text.ToString() + "' and 运单计划时间 <  '" + dateTimePicker结束日期.Value.AddDays(1).ToString("yy-MM-dd") + "'", "基础表_远通_体系调整").Tables[0];
            for (int r = 0; r < dt_baobiao.Rows.Count; r++) {
                tixi = "";
                bool tixi_tiaozheng = false;
                if (dt_tixi_tiaozheng != null) {
                    for (int i = 0; i < dt_tixi_tiaozheng.Rows.Count; i++) {
                        if (dt_tixi_tiaozheng.Rows[i]["运单号"].ToString() == dt_baobiao.Rows[r]["运单号"].ToString()) {
                            tixi = dt_tixi_tiaozheng.Rows[i]["新体系"].ToString();
                            tixi_tiaozheng = true;
                            break;
                        }
                    }
                }
                if (!tixi_tiaozheng) {
                    // Otherwise the 体系 is taken from the first 车号体系 row whose 车号挂号 equals the
                    // plate. No match leaves tixi empty, and the empty value is still written to
                    // 车号体系.
                    for (int i = 0; i < dt_chehao.Rows.Count; i++) {
                        if (dt_baobiao.Rows[r]["车牌号"].ToString() == dt_chehao.Rows[i]["车号挂号"].ToString()) {
                            tixi = dt_chehao.Rows[i]["体系"].ToString();
                            break;
                        }
                    }
                }
                //没有体系就记录车号
                if (tixi == "" && !meizai_tixi.Contains(dt_baobiao.Rows[r]["车牌号"].ToString())) {
                    // Each plate is listed once in the missing-体系 note, tested with a substring
                    // check on the text built so far.
                    meizai_tixi = meizai_tixi + "\r\n" + dt_baobiao.Rows[r]["车牌号"].ToString();
                }
                //体系补偿趟补基数默认为0
                changdao_biaozhun = 0;
                // Only 体系二 and 体系四 carry a 趟补 amount. The route (装货点, 卸货点) is looked up in 趟补基数,
                // reading 专线车辆 for 体系二 and 倒站车辆 for 体系四. An unknown route keeps 0 and is listed
                // once as "装货点 到 卸货点".
                if (tixi == "体系二" || tixi == "体系四") {
                    bool zhaodao_changdao = false;
                    for (int i = 0; i < dt_changdao.Rows.Count; i++) {
                        if (dt_baobiao.Rows[r]["装货点"].ToString() == dt_changdao.Rows[i]["装货点"].ToString() && dt_baobiao.Rows[r]["卸货点"].ToString() == dt_changdao.Rows[i]["卸货点"].ToString()) {
                            zhaodao_changdao = true;
                            if (tixi == "体系二") {
                                changdao_biaozhun = Form1.jichulei.string_to_double(dt_changdao.Rows[i]["专线车辆"].ToString());
                            } else if (tixi == "体系四") {
                                changdao_biaozhun = Form1.jichulei.string_to_double(dt_changdao.Rows[i]["倒站车辆"].ToString());
                            }
                            break;
                        }
                    }
                    if (!zhaodao_changdao) {
                        string xianlu = dt_baobiao.Rows[r]["装货点"].ToString() + "  到   " + dt_baobiao.Rows[r]["卸货点"].ToString();
                        if (!changdao_jilu.Contains(xianlu)) {
                            changdao_jilu = changdao_jilu + "\r\n" + xianlu;
                        }
                    }
                }
                //整理等待时间，这里不需要分公里数，工作时长等都要计算
                DateTime dt1_day = DateTime.Parse(dt_baobiao.Rows[r]["运单计划时间"].ToString());
                // These Parse calls are outside the try below. An unparseable 运单计划时间 or 卸货结束时间
                // throws out of the handler, and the rows before it stay updated.
                DateTime dt2_day = DateTime.Parse(dt_baobiao.Rows[r]["卸货结束时间"].ToString());
                TimeSpan ts = dt2_day - dt1_day;
                // Whole hours from 运单计划时间 to 卸货结束时间. Days*24 + Hours drops the minutes, so a span
                // of 1 day 5 h 50 min gives 29. An unload before the plan time gives a negative
                // value.
                int cha = ts.Days * 24 + ts.Hours;
                // Every waybill's update sets 工作时长, 车号体系 (empty if none was found) and 趟补标准. 等待时长
                // is added only in the branch below.
                string sq3 = "update  基础表_远通_运脉原始数据 set 工作时长 = '" + cha + "',车号体系  = '" + zhuanyi(tixi) + "',趟补标准 = '" + changdao_biaozhun + "' ";
                // Waiting time applies between rows of the same plate that follow each other:
                // whole hours from the previous 卸货结束时间 to this 运单计划时间, so a 6 h 30 min gap gives
                // 6. The first row of a plate gets no 等待时长 in its update, so the stored value
                // stays.
                if (buzai_tixi == dt_baobiao.Rows[r]["车牌号"].ToString()) {
                    if (r > 0) {
                        try {
                            dt1_day = DateTime.Parse(waitingTime);
                            dt2_day = DateTime.Parse(dt_baobiao.Rows[r]["运单计划时间"].ToString());
                            ts = dt2_day - dt1_day;
                            cha = ts.Days * 24 + ts.Hours;
                            waitingTime = dt_baobiao.Rows[r]["卸货结束时间"].ToString();
                            sq3 = sq3 + ",等待时长 = '" + cha + "' ";
                        } catch (Exception) {
                            MessageBox.Show(dt_baobiao.Rows[r]["运单号"].ToString());
                        }
                    }
                } else {
                    // A new plate starts a new run, and its own 卸货结束时间 becomes the reference for
                    // the next row.
                    buzai_tixi = dt_baobiao.Rows[r]["车牌号"].ToString();
                    waitingTime = dt_baobiao.Rows[r]["卸货结束时间"].ToString();
                }
                // Rows are matched by sheetid, not by 运单号.
                OptionData.ExSQL(sq3 + "where sheetid ='" + zhuanyi(dt_baobiao.Rows[r]["sheetid"].ToString()) + "'");
            }
            // The reload clears richTextBox1 and writes its own check list. The missing-体系 text
            // below replaces that list with =, while the missing-route text is appended.
            xianshi_chaxun_rowMergeView1();
            if (meizai_tixi != "") {
                richTextBox1.Text = "缺少体系的车号：\r\n" + meizai_tixi;
            }
            if (changdao_jilu != "") {
                richTextBox1.Text = richTextBox1.Text + "\r\n\r\n缺少趟补的路线：\r\n" + changdao_jilu;
            }
            体系调整ToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// 报表显示
        /// </summary>
        /// <param name="baobiaomingcheng">报表名称</param>
        /// <param name="chaxuntiaojian">是否进行查询，空代表没有查询，</param>
        /// <returns></returns>
        private DataTable baobiaoxianshi(string baobiaomingcheng, string chaxuntiaojian) {
            // Builds a string-only table for a named report. The first 基础表excel设置 row for the name
            // gives the default date (报表日期 up to its first ^) and 车间编码. A non-empty chaxuntiaojian
            // replaces that date. Rows are read from the table "表" + 车间编码 + "报表汇总" for that date
            // and report, ordered by sheetid.
            try {
                string sql = "select * from 基础表excel设置 where  表名称='" + baobiaomingcheng + "' limit 0,1";
                DataSet dataSet1 = OptionData.ExSQLDataSet(sql, "基础表excel设置");
                //判断报表日期
                string str1 = dataSet1.Tables[0].Rows[0]["报表日期"].ToString();
                string[] string1 = str1.Split('^');
                string str2 = "日期='" + string1[0] + "'"; //查询前面条件
                if (chaxuntiaojian != "") {
                    str2 = "日期='" + chaxuntiaojian + "'";
                }
                //附加表名
                string table2 = "表" + dataSet1.Tables[0].Rows[0]["车间编码"].ToString() + "报表汇总";
                sql = "select * from " + table2 + " where " + str2 + " and 表名='" + baobiaomingcheng + "'order by sheetid";
                DataSet dataSet2 = OptionData.ExSQLDataSet(sql, table2);
                // The layout comes from the first data row's 表设置, split on ★: item 2 is the column
                // count and item 9 holds the ^-separated headers. With no data rows, Rows[0]
                // throws.
                string str22 = dataSet2.Tables[0].Rows[0]["表设置"].ToString();
                string[] biaoshezhi = str22.Split('★');
                ////建立表
                DataTable dt1 = new DataTable();
                string[] string2 = biaoshezhi[9].ToString().Split('^');
                for (int i = 0; i < Convert.ToInt32(biaoshezhi[2]); i++) {
                    dt1.Columns.AddRange(new DataColumn[] { new DataColumn(string2[i].ToString(), typeof(string)) });//添加一系列的列表头
                }
                //新建行
                DataRow dataRow = dt1.NewRow();
                for (int r = 0; r < dataSet2.Tables[0].Rows.Count; r++) {
                    dataRow = dt1.NewRow();
                    // Data starts at source column 6. With a count of 3, source columns 6, 7 and 8
                    // fill dt1 columns 0, 1 and 2.
                    for (int i = 6; i < Convert.ToInt32(biaoshezhi[2]) + 6; i++) {
                        dataRow[i - 6] = dataSet2.Tables[0].Rows[r][i].ToString();
                    }
                    dt1.Rows.Add(dataRow);
                }
                return dt1;
            } catch (Exception) {
                // Every failure reaches the caller unchanged.
                throw;
            }
        }

        //工资核算
        private void button工资核算_Click(object sender, EventArgs e) {
            // Step 4. The "工资" mode makes later clicks in the middle grid list a person's
            // waybills. dt_baobiao must already hold the queried waybills with 车号体系 filled in by
            // 匹配体系, because positions, 车号 text and commissions all come from it.
            体系调整ToolStripMenuItem.Enabled = false;
            修改订单ToolStripMenuItem.Enabled = false;
            button匹配体系.Enabled = false;
            button保存工资.Enabled = false;
            panduan_biaoneirong = "工资";
            rowMergeView1.DataSource = null;
            rowMergeView2.DataSource = null;
            dt_baobiao.DefaultView.RowFilter = "车牌号 <> ''";
            dt_baobiao = dt_baobiao.DefaultView.ToTable();
            // 考勤表 and 工资标准 come from baobiaoxianshi with their default dates. dt_gongzibiaozhun
            // has to be loaded before the gongzhijisuan calls below.
            DataTable dt_kaoqin = baobiaoxianshi("考勤表", "");
            dt_gongzibiaozhun = new DataTable();
            dt_gongzibiaozhun = baobiaoxianshi("工资标准", "");
            // Sorting by 姓名 puts each person's rows next to each other, and the name-change test
            // on jichu depends on that.
            dt_kaoqin.DefaultView.Sort = "姓名";
            dt_kaoqin = dt_kaoqin.DefaultView.ToTable();
            // The six money columns are overwritten with converted values. baobiaoxianshi types
            // every column as string, so they hold the number's text.
            for (int i = 0; i < dt_kaoqin.Rows.Count; i++) {
                dt_kaoqin.Rows[i]["工龄工资"] = Form1.jichulei.string_to_double(dt_kaoqin.Rows[i]["工龄工资"].ToString());
                dt_kaoqin.Rows[i]["罚款"] = Form1.jichulei.string_to_double(dt_kaoqin.Rows[i]["罚款"].ToString());
                dt_kaoqin.Rows[i]["互助基金"] = Form1.jichulei.string_to_double(dt_kaoqin.Rows[i]["互助基金"].ToString());
                dt_kaoqin.Rows[i]["奖励"] = Form1.jichulei.string_to_double(dt_kaoqin.Rows[i]["奖励"].ToString());
                dt_kaoqin.Rows[i]["保险代缴代扣"] = Form1.jichulei.string_to_double(dt_kaoqin.Rows[i]["保险代缴代扣"].ToString());
                dt_kaoqin.Rows[i]["临时押运员工资"] = Form1.jichulei.string_to_double(dt_kaoqin.Rows[i]["临时押运员工资"].ToString());
            }
            // rowMergeView2 is bound to dt_kaoqin's DefaultView, so each RowFilter set on
            // dt_kaoqin in the loop below also changes what this grid shows.
            rowMergeView2.DataSource = dt_kaoqin;
            dt_gz_siji = new DataTable();
            // Money and day columns are typed double so that Compute("Sum(...)") can total them
            // for the 合计 row.
            dt_gz_siji.Columns.AddRange(new DataColumn[] { new DataColumn("姓名", typeof(string)), new DataColumn("职位", typeof(string)), new DataColumn("车号", typeof(string)), new DataColumn("身份证号", typeof(string)), new DataColumn("入职时间", typeof(string)), new DataColumn("当月天数", typeof(double)), new DataColumn("在岗天数", typeof(double)), new DataColumn("检证天数", typeof(double)), new DataColumn("请假天数", typeof(double)), new DataColumn("高原地区天数", typeof(double)), new DataColumn("基本工资", typeof(double)), new DataColumn("满勤奖励", typeof(double)), new DataColumn("安全奖", typeof(double)), new DataColumn("卫生奖", typeof(double)), new DataColumn("伙食补助", typeof(double)), new DataColumn("高原补助", typeof(double)), new DataColumn("重车提成", typeof(double)), new DataColumn("空车提成", typeof(double)), new DataColumn("高速提成", typeof(double)), new DataColumn("底道提成", typeof(double)), new DataColumn("专线趟补", typeof(double)), new DataColumn("倒站趟补", typeof(double)), new DataColumn("工龄工资", typeof(double)), new DataColumn("保险代缴代扣", typeof(double)), new DataColumn("罚款", typeof(double)), new DataColumn("互助基金", typeof(double)), new DataColumn("奖励", typeof(double)), new DataColumn("补助", typeof(double)), new DataColumn("应付工资合计", typeof(double)) });
            // Each index is the dt_gongzibiaozhun row whose 费用项目 equals the item name. Rates are
            // later read as Rows[index][column].
            int jbgz = gongzhijisuan("基本工资");
            int gkjl = gongzhijisuan("满勤奖励");
            int aqj = gongzhijisuan("安全奖");
            int wsj = gongzhijisuan("卫生奖");
            int hsbz = gongzhijisuan("伙食补助");
            int pcb = gongzhijisuan("停车费");
            int gybz = gongzhijisuan("高原补助");
            int zctc = gongzhijisuan("重车提成");
            int kctc = gongzhijisuan("空车提成");
            int gstc = gongzhijisuan("高速提成");
            int ddtc = gongzhijisuan("底道提成");
            int mqbz = gongzhijisuan("满勤标准");
            string kehushuchu = "";
            string jichu = "";
            DataRow dr = dt_gz_siji.NewRow();
            // A result row starts when 姓名 differs from the previous one and is not "△". The
            // person's attendance rows are then gathered through a RowFilter into dt1, which
            // leaves the dt_kaoqin.Rows indexes unchanged.
            for (int i = 1; i < dt_kaoqin.Rows.Count; i++) {
                if (jichu != dt_kaoqin.Rows[i]["姓名"].ToString() && dt_kaoqin.Rows[i]["姓名"].ToString() != "△") {
                    jichu = dt_kaoqin.Rows[i]["姓名"].ToString();
                    dr = dt_gz_siji.NewRow();
                    dr["姓名"] = dt_kaoqin.Rows[i]["姓名"].ToString();
                    dr["身份证号"] = dt_kaoqin.Rows[i]["身份证号"].ToString();
                    dr["入职时间"] = dt_kaoqin.Rows[i]["入职时间"].ToString();
                    dr["当月天数"] = Form1.jichulei.string_to_double(dt_kaoqin.Rows[i]["当月天数"].ToString());
                    dt_kaoqin.DefaultView.RowFilter = "姓名 = '" + dt_kaoqin.Rows[i]["姓名"].ToString() + "' ";
                    DataTable dt1 = dt_kaoqin.DefaultView.ToTable();
                    dr["在岗天数"] = 0;
                    dr["检证天数"] = 0;
                    dr["请假天数"] = 0;
                    dr["高原地区天数"] = 0;
                    // 保险代缴代扣, 互助基金 and 工龄工资 keep the first non-zero value found. A later non-zero
                    // value adds a "name^item" line to kehushuchu unless the name is already
                    // there. 罚款, 补助, 奖励 and the four day counts are summed over all rows.
                    for (int j = 0; j < dt1.Rows.Count; j++) {
                        if (Form1.jichulei.string_to_double(dr["保险代缴代扣"].ToString()) == 0) {
                            dr["保险代缴代扣"] = Form1.jichulei.string_to_double(dt1.Rows[j]["保险代缴代扣"].ToString());
                        } else if(Form1.jichulei.string_to_double(dt1.Rows[j]["保险代缴代扣"].ToString()) != 0 && !kehushuchu.Contains(dt_kaoqin.Rows[i]["姓名"].ToString()+"^")) {
                            kehushuchu = kehushuchu + "\r\n" + dt_kaoqin.Rows[i]["姓名"].ToString() + "^保险代缴代扣";
                        }
                        if (Form1.jichulei.string_to_double(dr["互助基金"].ToString()) == 0) {
                            dr["互助基金"] = Form1.jichulei.string_to_double(dt1.Rows[j]["互助基金"].ToString());
                        } else if (Form1.jichulei.string_to_double(dt1.Rows[j]["互助基金"].ToString()) != 0 && !kehushuchu.Contains(dt_kaoqin.Rows[i]["姓名"].ToString())) {
                            kehushuchu = kehushuchu + "\r\n" + dt_kaoqin.Rows[i]["姓名"].ToString() + "^互助基金";
                        }
                        if (Form1.jichulei.string_to_double(dr["工龄工资"].ToString()) == 0) {
                            dr["工龄工资"] = Form1.jichulei.string_to_double(dt1.Rows[j]["工龄工资"].ToString());
                        } else if (Form1.jichulei.string_to_double(dt1.Rows[j]["工龄工资"].ToString()) != 0 && !kehushuchu.Contains(dt_kaoqin.Rows[i]["姓名"].ToString())) {
                            kehushuchu = kehushuchu + "\r\n" + dt_kaoqin.Rows[i]["姓名"].ToString() + "^工龄工资";
                        }
                        //临时押运的工资
                        if (dt1.Rows[j]["主副押"].ToString() == "临押") {
                            // 临押 rows add their 临时押运员工资 straight into 应付工资合计 and append that row's
                            // 车号.
                            dr["应付工资合计"] = Form1.jichulei.string_to_double(dr["应付工资合计"].ToString()) + Form1.jichulei.string_to_double(dt1.Rows[j]["临时押运员工资"].ToString());
                            dr["车号"] = dr["车号"].ToString() + dt1.Rows[j]["车号"].ToString();
                        }
                        dr["罚款"] = Form1.jichulei.string_to_double(dr["罚款"].ToString()) + Form1.jichulei.string_to_double(dt1.Rows[j]["罚款"].ToString());
                        dr["补助"] = Form1.jichulei.string_to_double(dr["补助"].ToString()) + Form1.jichulei.string_to_double(dt1.Rows[j]["补助"].ToString());
                        dr["奖励"] = Form1.jichulei.string_to_double(dr["奖励"].ToString()) + Form1.jichulei.string_to_double(dt1.Rows[j]["奖励"].ToString());
                        dr["在岗天数"] = Form1.jichulei.string_to_double(dr["在岗天数"].ToString()) + Form1.jichulei.string_to_double(dt1.Rows[j]["在岗天数"].ToString());
                        dr["检证天数"] = Form1.jichulei.string_to_double(dr["检证天数"].ToString()) + Form1.jichulei.string_to_double(dt1.Rows[j]["检证天数"].ToString());
                        dr["请假天数"] = Form1.jichulei.string_to_double(dr["请假天数"].ToString()) + Form1.jichulei.string_to_double(dt1.Rows[j]["请假天数"].ToString());
                        dr["高原地区天数"] = Form1.jichulei.string_to_double(dr["高原地区天数"].ToString()) + Form1.jichulei.string_to_double(dt1.Rows[j]["高原地区天数"].ToString());
                    }
                    // 职位 comes from the first attendance row, and 临押 skips the waybill-based
                    // calculation. Otherwise the person's waybills are those naming them as 司机一,
                    // 司机二 or 押运员. The 职位 is 主 if any name them as 司机一, else 押 if any name them as
                    // 押运员, else 副.
                    if (dt1.Rows[0]["主副押"].ToString() == "临押") {
                        dr["职位"] = "临押";
                    } else {
                        dt_baobiao.DefaultView.RowFilter = "司机一 = '" + dt_kaoqin.Rows[i]["姓名"].ToString() + "' or 司机二 = '" + dt_kaoqin.Rows[i]["姓名"].ToString() + "' or 押运员 = '" + dt_kaoqin.Rows[i]["姓名"].ToString() + "'";
                        DataTable dt5 = dt_baobiao.DefaultView.ToTable();
                        if (dt5.Rows.Count > 0) {//运单里能够查到信息的提取
                            if(dt5.Select("司机一 = '" + dt_kaoqin.Rows[i]["姓名"].ToString() + "'").Length > 0) {
                                dr["职位"] = "主";
                            } else if (dt5.Select("押运员 = '" + dt_kaoqin.Rows[i]["姓名"].ToString() + "'").Length > 0) {
                                dr["职位"] = "押";
                            } else {
                                dr["职位"] = "副";
                            }
                            // 车号 is built from the distinct (车牌号, 车号体系) pairs, each written as 体系
                            // then plate, for example "体系一P1体系三P2". Later checks test this text
                            // with Contains.
                            DataTable dt6 = dt5.DefaultView.ToTable(true, new string[] { "车牌号", "车号体系" });
                            for (int j = 0; j < dt6.Rows.Count; j++) {
                                dr["车号"] = dr["车号"].ToString() + dt6.Rows[j]["车号体系"].ToString() + dt6.Rows[j]["车牌号"].ToString();
                            }
                        }
                        double dd1qs = Form1.jichulei.string_to_double(dr["当月天数"].ToString());
                        double dd2qs = Form1.jichulei.string_to_double(dr["在岗天数"].ToString());
                        double dd3qs = Form1.jichulei.string_to_double(dr["检证天数"].ToString());
                        double dd4qs = Form1.jichulei.string_to_double(dr["请假天数"].ToString());
                        double dd5qs = Form1.jichulei.string_to_double(dr["高原地区天数"].ToString());
                        if (dt5.Rows.Count > 0) {
                            // The first wage-standard column whose name contains the first
                            // waybill's 车号体系 followed by 职位, such as "体系一主", supplies the rates.
                            // 基本工资 = rate × 在岗天数 / 当月天数, so 3000 × 27 / 30 = 2700. A 当月天数 of 0
                            // makes the ratio non-finite.
                            for (int r = 0; r < dt_gongzibiaozhun.Columns.Count; r++) {
                                if (dt_gongzibiaozhun.Columns[r].ColumnName.ToString().Contains(dt5.Rows[0]["车号体系"].ToString() + dr["职位"].ToString())) {
                                    dr["基本工资"] = Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[jbgz][r].ToString()) * dd2qs / dd1qs;
                                    //满勤工资只给主驾，如果这两个条件成立了就给，押运员，副驾车头没有公式换约去计算
                                    if (dr["车号"].ToString().Contains("体系一") && dd1qs - dd2qs <= Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[mqbz]["体系一主驾"].ToString()) || dr["车号"].ToString().Contains("体系三") && dd1qs - dd2qs <= Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[mqbz]["体系三主驾"].ToString()) || dr["车号"].ToString().Contains("体系五") && dd1qs - dd2qs <= Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[mqbz]["体系五主驾"].ToString())|| dd1qs==dd2qs) {
                                        // && binds before ||, so each clause pairs a 体系 found in
                                        // 车号 with that 体系's 主驾 满勤标准 limit on absent days (当月天数 −
                                        // 在岗天数). 在岗天数 equal to 当月天数 qualifies on its own. With 30
                                        // days, 28 on duty and a limit of 2, 2 ≤ 2 qualifies,
                                        // which grants 满勤奖励, 安全奖 and 卫生奖.
                                        dr["满勤奖励"] = Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[gkjl][r].ToString());
                                        dr["安全奖"] = Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[aqj][r].ToString());
                                        dr["卫生奖"] = Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[wsj][r].ToString());
                                    }
                                    // 伙食补助 = daily rate × (在岗天数 − 检证天数), and 高原补助 = rate × 高原地区天数
                                    // / 当月天数.
                                    dr["伙食补助"] = Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[hsbz][r].ToString()) * (dd2qs-dd3qs);
                                    dr["高原补助"] = Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[gybz][r].ToString()) * dd5qs / dd1qs;
                                    
                                    // Formatting with F2 and parsing back rounds to two decimals,
                                    // so 2700.456 becomes 2700.46.
                                    dr["基本工资"] = double.Parse(double.Parse(dr["基本工资"].ToString()).ToString("F2"));
                                    dr["伙食补助"] = double.Parse(double.Parse(dr["伙食补助"].ToString()).ToString("F2"));
                                    dr["高原补助"] = double.Parse(double.Parse(dr["高原补助"].ToString()).ToString("F2"));
                                    // Only the first matching standard column is used.
                                    break;
                                }
                            }
                            //高公里激励，省公里激励返回来的数据全部都是串货
                            if (dt5.Select("车号体系 = '体系一'").Length > 0&& dr["职位"].ToString() != "押") {
                                // Commissions are summed over this person's waybills of one 体系 and
                                // skipped for 押. The rates are read from the 主驾 column whatever
                                // the 职位. For 体系一, the km sums are multiplied by the 高速提成 and 底道提成
                                // rates, so 1000 km at 0.1 gives 100.
                                dr["高速提成"] = double.Parse(dt5.Compute("Sum(高速公里数)", "车号体系= '体系一'").ToString()) * Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[gstc]["体系一主驾"].ToString());
                                dr["底道提成"] = double.Parse(dt5.Compute("Sum(底道公里数)", "车号体系= '体系一'").ToString()) * Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[ddtc]["体系一主驾"].ToString());
                                dr["高速提成"] = double.Parse(double.Parse(dr["高速提成"].ToString()).ToString("F2"));
                                dr["底道提成"] = double.Parse(double.Parse(dr["底道提成"].ToString()).ToString("F2"));
                            }
                            if (dt5.Select("车号体系 = '体系二'").Length > 0&& dr["职位"].ToString() != "押") {
                                // 体系二 and 体系四 pay the summed 趟补标准 that 匹配体系 wrote, with no rate
                                // applied.
                                dr["专线趟补"] = double.Parse(dt5.Compute("Sum(趟补标准)", "车号体系= '体系二'").ToString());
                            }
                            if (dt5.Select("车号体系 = '体系三'").Length > 0&& dr["职位"].ToString() != "押") {
                                // 体系三 pays the 实际重程 and 实际空程 sums times the 重车提成 and 空车提成 rates,
                                // rounded to two decimals.
                                dr["重车提成"] = double.Parse(dt5.Compute("Sum(实际重程)", "车号体系= '体系三'").ToString()) * Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[zctc]["体系三主驾"].ToString());
                                dr["空车提成"] = double.Parse(dt5.Compute("Sum(实际空程)", "车号体系= '体系三'").ToString()) * Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[kctc]["体系三主驾"].ToString());
                                dr["重车提成"] = double.Parse(double.Parse(dr["重车提成"].ToString()).ToString("F2"));
                                dr["空车提成"] = double.Parse(double.Parse(dr["空车提成"].ToString()).ToString("F2"));
                            }
                            if (dt5.Select("车号体系 = '体系四'").Length > 0&& dr["职位"].ToString() != "押") {
                                dr["倒站趟补"] = double.Parse(dt5.Compute("Sum(趟补标准)", "车号体系= '体系四'").ToString());
                            }
                            if (dt5.Select("车号体系 = '体系五'").Length > 0&& dr["职位"].ToString() != "押") {
                                // 体系五 uses its own 主驾 rates and writes to the same two columns.
                                dr["重车提成"] = double.Parse(dt5.Compute("Sum(实际重程)", "车号体系= '体系五'").ToString()) * Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[zctc]["体系五主驾"].ToString());
                                dr["空车提成"] = double.Parse(dt5.Compute("Sum(实际空程)", "车号体系= '体系五'").ToString()) * Form1.jichulei.string_to_double(dt_gongzibiaozhun.Rows[kctc]["体系五主驾"].ToString());
                                dr["重车提成"] = double.Parse(double.Parse(dr["重车提成"].ToString()).ToString("F2"));
                                dr["空车提成"] = double.Parse(double.Parse(dr["空车提成"].ToString()).ToString("F2"));
                            }
                            if (dt5.Select("车号体系 = '体系六'").Length > 0&& dr["职位"].ToString() != "押") {
                                // 体系六 adds its 趟补标准 sum onto 专线趟补 rather than replacing it.
                                dr["专线趟补"] = Form1.jichulei.string_to_double(dr["专线趟补"].ToString()) + double.Parse(dt5.Compute("Sum(趟补标准)", "车号体系= '体系六'").ToString());
                            }
                            // The total adds every item as it stands in the data, 保险代缴代扣, 罚款 and
                            // 互助基金 included, so their signs come from the attendance sheet. It is
                            // computed only when the person has waybills.
                            dr["应付工资合计"] = Form1.jichulei.string_to_double(dr["基本工资"].ToString()) + Form1.jichulei.string_to_double(dr["满勤奖励"].ToString())
                                + Form1.jichulei.string_to_double(dr["安全奖"].ToString()) + Form1.jichulei.string_to_double(dr["卫生奖"].ToString())
                                + Form1.jichulei.string_to_double(dr["伙食补助"].ToString()) + Form1.jichulei.string_to_double(dr["高原补助"].ToString())
                                + Form1.jichulei.string_to_double(dr["高速提成"].ToString()) + Form1.jichulei.string_to_double(dr["底道提成"].ToString())
                                + Form1.jichulei.string_to_double(dr["重车提成"].ToString()) + Form1.jichulei.string_to_double(dr["空车提成"].ToString())
                                + Form1.jichulei.string_to_double(dr["专线趟补"].ToString()) + Form1.jichulei.string_to_double(dr["倒站趟补"].ToString())

                                + Form1.jichulei.string_to_double(dr["保险代缴代扣"].ToString()) + Form1.jichulei.string_to_double(dr["罚款"].ToString())
                                + Form1.jichulei.string_to_double(dr["互助基金"].ToString()) + Form1.jichulei.string_to_double(dr["奖励"].ToString())
                                + Form1.jichulei.string_to_double(dr["工龄工资"].ToString());
                            dr["应付工资合计"] = double.Parse(double.Parse(dr["应付工资合计"].ToString()).ToString("F2"));
                        }
                    }
                    // Rows with no 车号, or with 职位 临押, have the five attendance-sheet items set to
                    // 0. The total is also set to 0, except for 临押, which keeps the 临时押运员工资 added
                    // up above.
                    if (dr["车号"].ToString() == "" || dr["职位"].ToString() == "临押") {//没有车号信息的，排除掉补助等数据
                        dr["保险代缴代扣"] = 0;
                        dr["罚款"] = 0;
                        dr["互助基金"] = 0;
                        dr["奖励"] = 0;
                        dr["工龄工资"] = 0;
                        if (dr["职位"].ToString() != "临押") {//临押的临时工资，，为了减少没有人的人
                            dr["应付工资合计"] = 0;
                        }
                    }
                    dt_gz_siji.Rows.Add(dr);
                }
            }
            // Sorting by the 车号 text groups people by 体系 and plate.
            dt_gz_siji.DefaultView.Sort = "车号";
            dt_gz_siji = dt_gz_siji.DefaultView.ToTable();
            dr = dt_gz_siji.NewRow();
            // The 合计 row sums each column over rows with a non-empty 姓名 and is inserted at index
            // 0, so it stays on top. Only its total is rounded again.
            dr["姓名"] = "合计";
            dr["基本工资"] = Double.Parse(dt_gz_siji.Compute("Sum(基本工资)", "姓名 <> ''").ToString());
            dr["满勤奖励"] = Double.Parse(dt_gz_siji.Compute("Sum(满勤奖励)", "姓名 <> ''").ToString());
            dr["安全奖"] = Double.Parse(dt_gz_siji.Compute("Sum(安全奖)", "姓名 <> ''").ToString());
            dr["卫生奖"] = Double.Parse(dt_gz_siji.Compute("Sum(卫生奖)", "姓名 <> ''").ToString());
            dr["伙食补助"] = Double.Parse(dt_gz_siji.Compute("Sum(伙食补助)", "姓名 <> ''").ToString());
            dr["高原补助"] = Double.Parse(dt_gz_siji.Compute("Sum(高原补助)", "姓名 <> ''").ToString());
            dr["高速提成"] = Double.Parse(dt_gz_siji.Compute("Sum(高速提成)", "姓名 <> ''").ToString());
            dr["底道提成"] = Double.Parse(dt_gz_siji.Compute("Sum(底道提成)", "姓名 <> ''").ToString());
            dr["重车提成"] = Form1.jichulei.string_to_double(dt_gz_siji.Compute("Sum(重车提成)", "姓名 <> ''").ToString());
            dr["空车提成"] = Double.Parse(dt_gz_siji.Compute("Sum(空车提成)", "姓名 <> ''").ToString());
            dr["专线趟补"] = Double.Parse(dt_gz_siji.Compute("Sum(专线趟补)", "姓名 <> ''").ToString());
            dr["倒站趟补"] = Double.Parse(dt_gz_siji.Compute("Sum(倒站趟补)", "姓名 <> ''").ToString());
            dr["保险代缴代扣"] = Double.Parse(dt_gz_siji.Compute("Sum(保险代缴代扣)", "姓名 <> ''").ToString());
            dr["罚款"] = Double.Parse(dt_gz_siji.Compute("Sum(罚款)", "姓名 <> ''").ToString());
            dr["互助基金"] = Double.Parse(dt_gz_siji.Compute("Sum(互助基金)", "姓名 <> ''").ToString());
            dr["奖励"] = Double.Parse(dt_gz_siji.Compute("Sum(奖励)", "姓名 <> ''").ToString());
            dr["工龄工资"] = Double.Parse(dt_gz_siji.Compute("Sum(工龄工资)", "姓名 <> ''").ToString());
            dr["应付工资合计"] = Double.Parse(dt_gz_siji.Compute("Sum(应付工资合计)", "姓名 <> ''").ToString());
            dr["应付工资合计"] = double.Parse(double.Parse(dr["应付工资合计"].ToString()).ToString("F2"));
            dt_gz_siji.Rows.InsertAt(dr,0);
            rowMergeView1.DataSource = dt_gz_siji;
            //汇总表
            dt_kaoqin.DefaultView.RowFilter = "姓名 <> '' ";
            // The filter set just above stays on the old table's view, which rowMergeView2 is
            // bound to, so the middle grid ends up listing every row with a 姓名. The local variable
            // then points to a filtered copy.
            dt_kaoqin = dt_kaoqin.DefaultView.ToTable();
            //冻结列
            rowMergeView1.Columns["姓名"].Frozen = true;
            // Lists people whose once-only items appeared more than once, for checking by hand.
            if (kehushuchu != "") {
                richTextBox1.Text = "以下司机在工资表里有重复的款项，烦请检查：\r\n" + kehushuchu;
            }
            button保存工资.Enabled = true;
        }

        //找工资标准表的行号
        private int gongzhijisuan(string neirong) {
            // Searches dt_gongzibiaozhun in order for the first row whose 费用项目 equals neirong and
            // returns its index, or 99 when no row matches. Callers use the result directly as a
            // row index.
            int column = 99;
            for (int i = 0; i < dt_gongzibiaozhun.Rows.Count; i++) {
                if (dt_gongzibiaozhun.Rows[i]["费用项目"].ToString() == neirong.ToString()) {
                    column = i;
                    break;
                }
            }
            return column;
        }
        //中间datagrid表鼠标点击触发事件
        private void rowMergeView2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // The bottom-right grid is cleared first. In 工资 mode a click on row 1 or below lists
            // the dt_baobiao waybills naming that 姓名 as 司机一, 司机二 or 押运员.
            rowMergeView1.DataSource = null;
            if (panduan_biaoneirong == "工资") {
                if (e.RowIndex < 1) {
                    return;
                }
                //显示该人员相关的运单
                dt_baobiao.DefaultView.RowFilter = "司机一 = '" + rowMergeView2.Rows[e.RowIndex].Cells["姓名"].Value.ToString() + "' or 司机二 = '" + rowMergeView2.Rows[e.RowIndex].Cells["姓名"].Value.ToString() + "' or 押运员 = '" + rowMergeView2.Rows[e.RowIndex].Cells["姓名"].Value.ToString() + "'";
                rowMergeView1.DataSource = dt_baobiao.DefaultView.ToTable();
                return;
            }
            if (e.RowIndex < 0) {
                return;
            }
            // Otherwise the middle grid's first column is the summary key (车牌号, 客户 or 姓名, as
            // huizong_chaxun set it). The 汇总 row shows every row with a non-empty key, and any
            // other row filters dt_baobiao to that key value.
            string str = rowMergeView2.Columns[0].Name.ToString();
            if (rowMergeView2.Rows[e.RowIndex].Cells[str].Value.ToString() == "汇总") {
                dt_baobiao.DefaultView.RowFilter = str + "<> ''";
            } else {
                dt_baobiao.DefaultView.RowFilter = str + "= '" + rowMergeView2.Rows[e.RowIndex].Cells[str].Value.ToString() + "'";
            }
            DataTable table = dt_baobiao.DefaultView.ToTable();
            rowMergeView1.DataSource = table;
            rowMergeView1.Columns["sheetid"].Visible = false;
        }

        //体系一
        private void 体系一ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Each 体系 item only marks the picked row through tixijiaozheng, passing the cell's
            // current 车号体系. Nothing reaches the database until 保存更改重要ToolStripMenuItem_Click.
            if (rowMergeView1_row < 0) {
                return;
            }
            tixijiaozheng("体系一", rowMergeView1.Rows[rowMergeView1_row].Cells["车号体系"].Value.ToString()); 
        }
        //体系二
        private void 体系二ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (rowMergeView1_row < 0) {
                return;
            }
            tixijiaozheng("体系二", rowMergeView1.Rows[rowMergeView1_row].Cells["车号体系"].Value.ToString());
        }
        //体系三
        private void 体系三ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (rowMergeView1_row < 0) {
                return;
            }
            tixijiaozheng("体系三", rowMergeView1.Rows[rowMergeView1_row].Cells["车号体系"].Value.ToString());
        }
        //体系四
        private void 体系四ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (rowMergeView1_row < 0) {
                return;
            }
            tixijiaozheng("体系四", rowMergeView1.Rows[rowMergeView1_row].Cells["车号体系"].Value.ToString());
        }
        //体系五
        private void 体系五ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (rowMergeView1_row < 0) {
                return;
            }
            tixijiaozheng("体系五", rowMergeView1.Rows[rowMergeView1_row].Cells["车号体系"].Value.ToString());
        }
        //体系六
        private void 体系六ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (rowMergeView1_row < 0) {
                return;
            }
            tixijiaozheng("体系六", rowMergeView1.Rows[rowMergeView1_row].Cells["车号体系"].Value.ToString());
        }

        //保存更改重要
        //保存体系修改
        private void 保存更改重要ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Saves the marked rows after a Yes. A 车号体系 containing ^ is a pending "new^old" mark.
            // For each one, any saved change for that 运单号 is deleted, a new one is inserted with
            // 新体系 = part 0 and 原体系 = part 1, and the raw row's 车号体系 is set to part 0.
            if (MessageBox.Show("您将修改体系，请务必慎重选择！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // The test for an existing change only sees saved changes whose 运单计划时间 lies in the
                // picked range.
                DataTable dtmainleft = OptionData.ExSQLDataSet("select * from 基础表_远通_体系调整 where 运单计划时间 >=  '" + dateTimePicker开始日期.Text.ToString() + "' and 运单计划时间 <  '" + dateTimePicker结束日期.Value.AddDays(1).ToString("yy-MM-dd") + "'", "基础表_远通_体系调整").Tables[0];
                for (int r = 0; r < rowMergeView1.Rows.Count; r++) {
                    if (rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString().Contains("^")) {
                        if (dtmainleft.Select("运单号 = '" + rowMergeView1.Rows[r].Cells["运单号"].Value.ToString() + "'").Length > 0) {
                            OptionData.ExSQL(" delete  from 基础表_远通_体系调整 where 运单号 =  '" + zhuanyi(rowMergeView1.Rows[r].Cells["运单号"].Value.ToString()) + "'");
                        }
                        var str1 = rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString();
                        var yundan = str1.Split('^');
                        OptionData.ExSQL("insert into 基础表_远通_体系调整(运单号,原体系,新体系,运单计划时间 ) values( '" + zhuanyi(rowMergeView1.Rows[r].Cells["运单号"].Value.ToString()) + "', '" + zhuanyi(yundan[1]) + "', '" + zhuanyi(yundan[0]) + "', '" + zhuanyi(rowMergeView1.Rows[r].Cells["运单计划时间"].Value.ToString()) + "')");
                        OptionData.ExSQL(" update 基础表_远通_运脉原始数据  set 车号体系 = '" + zhuanyi(yundan[0]) + "' where 运单号='" + zhuanyi(rowMergeView1.Rows[r].Cells["运单号"].Value.ToString()) + "'");
                    }
                }
                // The reload shows the saved values, with changed 车号体系 cells in red. 趟补标准 and 工作时长
                // stay as they were until 匹配体系 runs again and reads these changes first.
                xianshi_chaxun_rowMergeView1();
                MessageBox.Show("OK!");
            }
        }

        //体系修改公式
        private void tixijiaozheng(string new_value , string old_value) {
            // Stores "new^old" in the picked row's 车号体系 cell and paints it red. If the cell
            // already holds a pending mark, its old part is kept, so repeated edits still record
            // the 体系 from before the first edit. 体系一 changed to 体系二 gives "体系二^体系一", and then to
            // 体系三 gives "体系三^体系一".
            if (rowMergeView1_row < 0) {
                return;
            }
            if (old_value.Contains("^")) {
                var str = old_value.Split('^');
                old_value = str[1].ToString();
            }
            rowMergeView1.Rows[rowMergeView1_row].Cells["车号体系"].Value = new_value + "^"+ old_value;
            rowMergeView1.Rows[rowMergeView1_row].Cells["车号体系"].Style.BackColor = Color.Red;
        }

        //数据有效性检查
        private void xianshi_chaxun_rowMergeView1() {
            // Step 2. Loads the rows whose 运单计划时间 runs from the start date up to, but not
            // including, the day after the end date. They are ordered by 车牌号 then 运单计划时间, the
            // order 匹配体系 depends on.
            richTextBox1.Text = "";
            dt_baobiao = new DataTable();
            this.dt_baobiao = OptionData.ExSQLDataSet("select * from 基础表_远通_运脉原始数据   where 运单计划时间 >=  '" + dateTimePicker开始日期.Text.ToString() + "' and 运单计划时间 <  '" + dateTimePicker结束日期.Value.AddDays(1).ToString("yy-MM-dd") + "'  order by 车牌号,运单计划时间", "基础表_远通_运脉原始数据").Tables[0];
            rowMergeView1.DataSource = dt_baobiao;
            // sheetid and 关联订单 are hidden but stay in the table for updates and for 关联利润.
            rowMergeView1.Columns["sheetid"].Visible = false;
            rowMergeView1.Columns["关联订单"].Visible = false;
            rowMergeView1.Columns["运单号"].Frozen = true;
            string cheliangshu = "";
            DataTable dt_tixi_tiaozheng = OptionData.ExSQLDataSet("select * from 基础表_远通_体系调整 where 运单计划时间 >=  '" + dateTimePicker开始日期.Text.ToString() + "' and 运单计划时间 <  '" + dateTimePicker结束日期.Value.AddDays(1).ToString("yy-MM-dd") + "'", "基础表_远通_体系调整").Tables[0];
            // Checks each row. A saved change turns 车号体系 red. 体系一 with both km values 0, 体系三 or 五
            // with both 重程 and 空程 0, 体系二 or 四 with 趟补标准 0, and an empty 体系 each turn 运单号 red and
            // list the plate. Plates are listed once through Contains, except plates with an empty
            // 体系, which are added for every such row.
            for (int r = 0; r < rowMergeView1.Rows.Count; r++) {
                if (dt_tixi_tiaozheng.Select("运单号 = '"+ rowMergeView1.Rows[r].Cells["运单号"].Value.ToString() + "'").Length > 0) {
                    rowMergeView1.Rows[r].Cells["车号体系"].Style.BackColor = Color.Red;
                }
                if (rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString() == "体系一" && Form1.jichulei.string_to_double(rowMergeView1.Rows[r].Cells["高速公里数"].Value.ToString())==0 && Form1.jichulei.string_to_double(rowMergeView1.Rows[r].Cells["底道公里数"].Value.ToString())==0) {
                    if (!cheliangshu.Contains(rowMergeView1.Rows[r].Cells["车牌号"].Value.ToString())) {
                        cheliangshu = cheliangshu + "\r\n" + rowMergeView1.Rows[r].Cells["车牌号"].Value.ToString() + "^" + rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString();
                    }
                    rowMergeView1.Rows[r].Cells["运单号"].Style.BackColor = Color.Red;
                }
                if (rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString() == "体系三" || rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString() == "体系五") {
                    if (Form1.jichulei.string_to_double(rowMergeView1.Rows[r].Cells["实际重程"].Value.ToString()) == 0 && Form1.jichulei.string_to_double(rowMergeView1.Rows[r].Cells["实际空程"].Value.ToString()) == 0) {
                        if (!cheliangshu.Contains(rowMergeView1.Rows[r].Cells["车牌号"].Value.ToString())) {
                            cheliangshu = cheliangshu + "\r\n" + rowMergeView1.Rows[r].Cells["车牌号"].Value.ToString() + "^" + rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString();
                        }
                        rowMergeView1.Rows[r].Cells["运单号"].Style.BackColor = Color.Red;
                    }
                }
                if (rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString() == "体系二" || rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString() == "体系四") {
                    if (Form1.jichulei.string_to_double(rowMergeView1.Rows[r].Cells["趟补标准"].Value.ToString()) == 0) {
                        if (!cheliangshu.Contains(rowMergeView1.Rows[r].Cells["车牌号"].Value.ToString())) {
                            cheliangshu = cheliangshu + "\r\n" + rowMergeView1.Rows[r].Cells["车牌号"].Value.ToString() + "^" + rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString();
                        }
                        rowMergeView1.Rows[r].Cells["运单号"].Style.BackColor = Color.Red;
                    }
                }
                if (rowMergeView1.Rows[r].Cells["车号体系"].Value.ToString() == "" ) {
                    cheliangshu = cheliangshu + "\r\n" + rowMergeView1.Rows[r].Cells["车牌号"].Value.ToString();
                    rowMergeView1.Rows[r].Cells["运单号"].Style.BackColor = Color.Red;
                }
            }
            if (cheliangshu != "") {
                richTextBox1.Text = "运单号为红色，存在问题，请检查以下车号！\r\n" + cheliangshu;
                // Only the first 20 characters of the message are coloured red.
                richTextBox1.Select(0, 20);
                richTextBox1.SelectionColor = Color.Red;
            }
            // Turns on the controls that need a loaded range and turns off 保存工资 until a new wage
            // calculation.
            button匹配体系.Enabled = true;
            体系调整ToolStripMenuItem.Enabled = true;
            删除订单ToolStripMenuItem.Enabled = true;
            button修改.Enabled = true;
            button保存工资.Enabled = false;
        }
        //保存工资
        private void button保存工资_Click(object sender, EventArgs e) {
            // Turns off 体系 editing, rematching and this button. xianshi_chaxun_rowMergeView1 and
            // button工资核算_Click turn them on again.
            体系调整ToolStripMenuItem.Enabled = false;
            button匹配体系.Enabled = false;
            button保存工资.Enabled = false;
        }

        /// <summary>
        /// After a Yes, writes textBox1's text into the picked column of every DB row with the
        /// picked 运单号. The grid column name is used as the SQL column name.
        /// </summary>
        private void button修改_Click(object sender, EventArgs e) {
            if (rowMergeView1_row < 0 || rowMergeView1_column < 0) {
                return;
            }
            if (MessageBox.Show("您将修改订单" + rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString() + "的“" + rowMergeView1.Columns[rowMergeView1_column].Name.ToString() + "”信息，请务必慎重选择！", "请选择，选择后将修改", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                string xiugai = textBox1.Text.ToString();
                // For columns whose name contains 时间, the text is parsed as a date. The "u" format
                // gives "yyyy-MM-dd HH:mm:ssZ", and Substring(2, 14) keeps "yy-MM-dd HH:mm". Text
                // that does not parse stops with a message and nothing is written.
                if (rowMergeView1.Columns[rowMergeView1_column].Name.ToString().Contains("时间")) {
                    try {
                        DateTime dt1 = Convert.ToDateTime(xiugai);
                        xiugai = dt1.ToString("u").Substring(2, 14);
                    } catch (Exception) {
                        MessageBox.Show("修改的文本格式有误，烦请检查");
                        return;
                    }
                }
                //要写入替代的数据
                OptionData.ExSQL(" update 基础表_远通_运脉原始数据  set " + rowMergeView1.Columns[rowMergeView1_column].Name.ToString() + " = '" + zhuanyi(xiugai) + "' where 运单号='" + zhuanyi(rowMergeView1.Rows[rowMergeView1_row].Cells["运单号"].Value.ToString()) + "'");
                // The grid cell is updated and painted red without a reload.
                rowMergeView1.Rows[rowMergeView1_row].Cells[rowMergeView1_column].Value = xiugai;
                rowMergeView1.Rows[rowMergeView1_row].Cells[rowMergeView1_column].Style.BackColor = Color.Red;
            }
        }

        private void 修改订单ToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// The combo is hidden and disabled in the designer. This handler clears the grid and
        /// switches on the selected text with its spaces removed.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            rowMergeView1.DataSource = null;
            DataTable table = new DataTable();
            string str = comboBox1.Text.Replace(" ", "");
            switch (str) {
                case "导入运单毛利":
                    // Updates the cost columns and 毛利 (taken from 毛利8) of the stored rows, matched
                    // by 运单号. Sheet rows with no stored match change nothing.
                    table = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\上传报表.xlsx", "远通运单号毛利", 1, "");
                    rowMergeView1.DataSource = table;
                    for (int j = 0; j < table.Rows.Count; j++) {
                        OptionData.ExSQL("update  基础表_远通_运脉原始数据 set 运单费用 = '" + Form1.jichulei.string_to_double(table.Rows[j]["运单费用"].ToString().Replace(" ", ""))+
                            "' ,司机工资 = '"+ Form1.jichulei.string_to_double(table.Rows[j]["司机工资"].ToString().Replace(" ", ""))+
                            "',车辆折旧 = '"+Form1.jichulei.string_to_double(table.Rows[j]["车辆折旧"].ToString().Replace(" ", ""))+
                            "',计提税金 = '"+Form1.jichulei.string_to_double(table.Rows[j]["计提税金"].ToString().Replace(" ", ""))+
                            "',计提车辆办证 = '"+Form1.jichulei.string_to_double(table.Rows[j]["计提车辆办证"].ToString().Replace(" ", ""))+
                            "',计提事故费用 = '"+Form1.jichulei.string_to_double(table.Rows[j]["计提事故费用"].ToString().Replace(" ", ""))+
                            "',毛利 = '" + Form1.jichulei.string_to_double(table.Rows[j]["毛利8"].ToString().Replace(" ", "")) + 
                            "' where  运单号 = '" + zhuanyi(table.Rows[j]["运单号"].ToString().Replace(" ", "")) + "'");
                    }
                    MessageBox.Show("OK!");
                    break;
                case "应付工资":
                    // Only rows whose 月份 text is longer than 5 characters are used, keyed by the
                    // first 5 characters with spaces removed. Each such row replaces the record
                    // for that month and 姓名; && is MySQL's AND.
                    table = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\上传报表.xlsx", "应付工资", 1, "^月份^");
                    DataTable table3 = OptionData.ExSQLDataSet("select sheetid,车牌号,姓名,月份 from 基础表_远通_司机工资", "基础表_远通_司机工资").Tables[0];
                    for (int r = 0; r < table.Rows.Count; r++) {
                        string str2 = "";
                        if (table.Rows[r]["月份"].ToString().Length > 5) {
                            str2 = table.Rows[r]["月份"].ToString().Replace(" ", "").Substring(0, 5);
                            OptionData.ExSQL(" delete  from 基础表_远通_司机工资 where 月份 = '" + zhuanyi(str2) + "'  &&  姓名 = '" + zhuanyi(table.Rows[r]["姓名"].ToString().Replace(" ", "")) + "'  ");
                            OptionData.ExSQL("insert into  基础表_远通_司机工资(月份,车牌号,姓名,职位,出勤天数,基本工资,社保补助,停车补助,满勤奖,出勤工资汇总,工龄,提成合计,年终优秀驾驶员奖,补款,社保,应付工资) values( '" + zhuanyi(str2) + "', '" + zhuanyi(table.Rows[r]["车牌号"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["姓名"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["职位"].ToString().Replace(" ", "")) + "' , '" + Form1.jichulei.string_to_double(table.Rows[r]["出勤天数"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["基本工资"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["社保补助"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["停车补助"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["满勤奖"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["出勤工资汇总"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["工龄"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["提成合计"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["年终优秀驾驶员奖"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["补款"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["社保"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["应付工资"].ToString().Replace(" ", "")) + "')");
                        }
                    }
                    rowMergeView1.DataSource = table;
                    MessageBox.Show("OK!");
                    break;
                case "车辆折旧":
                    table = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\上传报表.xlsx", "车辆折旧", 1, "");


                    // Each sheet row replaces the stored row for its 车牌号.
                    for (int r = 0; r < table.Rows.Count; r++) {
                        OptionData.ExSQL(" delete  from 基础表_远通_车辆折旧 where 车牌号 = '" + zhuanyi(table.Rows[r]["车牌号"].ToString().Replace(" ", "")) + "' ");

                        OptionData.ExSQL("insert into  基础表_远通_车辆折旧(车牌号,车头贷款期限,车头贷款年份,车头折旧额,挂号,挂车折旧额,挂车贷款期限,合计) values(  '" + zhuanyi(table.Rows[r]["车牌号"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["车头贷款期限"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["车头贷款年份"].ToString().Replace(" ", "")) + "' , '" + Form1.jichulei.string_to_double(table.Rows[r]["车头折旧额"].ToString().Replace(" ", "")) + "','" + zhuanyi(table.Rows[r]["挂号"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["挂车折旧额"].ToString().Replace(" ", "")) + "','" + zhuanyi(table.Rows[r]["挂车贷款期限"].ToString().Replace(" ", "")) + "','" + Form1.jichulei.string_to_double(table.Rows[r]["合计"].ToString().Replace(" ", "")) + "')");
                    }
                    rowMergeView1.DataSource = table;
                    MessageBox.Show("OK!");
                    break;
                case "资金占用费":
                    table = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\上传报表.xlsx", "资金占用费", 1, "");


                    // Each sheet row replaces the stored row for its 客户.
                    for (int r = 0; r < table.Rows.Count; r++) {
                        OptionData.ExSQL(" delete  from 基础表_远通_资金占用费 where 客户 = '" + zhuanyi(table.Rows[r]["客户"].ToString().Replace(" ", "")) + "' ");

                        OptionData.ExSQL("insert into  基础表_远通_资金占用费(客户,区域,资金占用费) values(  '" + zhuanyi(table.Rows[r]["客户"].ToString().Replace(" ", "")) + "', '" + zhuanyi(table.Rows[r]["区域"].ToString().Replace(" ", "")) + "' , '" + Form1.jichulei.string_to_double(table.Rows[r]["资金占用费"].ToString().Replace(" ", "")) + "')");
                    }
                    rowMergeView1.DataSource = table;
                    MessageBox.Show("OK!");
                    break;
                // These summaries read whatever dt_baobiao holds at that moment.
                case "车号汇总":
                    huizong_chaxun("车号汇总", "车牌号");
                    break;
                case "客户汇总":
                    huizong_chaxun("客户汇总", "客户");
                    break;
                case "工资汇总":
                    // Replaces dt_baobiao with the whole 基础表_远通_司机工资 table, so 匹配体系 and 工资核算 see
                    // salary rows until a new query.
                    dt_baobiao = new DataTable();
                    rowMergeView1.DataSource = null;
                    dt_baobiao = OptionData.ExSQLDataSet("select * from 基础表_远通_司机工资 order by 姓名,月份", "基础表_远通_司机工资").Tables[0];
                    huizong_chaxun("工资汇总", "姓名");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a summary in rowMergeView2 keyed by chaxunneirong. Rows with an empty key are
        /// dropped from dt_baobiao itself, so the waybill set stays narrowed afterwards. Any
        /// exception ends the method with nothing shown, leaving both grids cleared.
        /// </summary>
        private void huizong_chaxun(string xiangmu, string chaxunneirong) {
            try {
                体系调整ToolStripMenuItem.Enabled = false;
                修改订单ToolStripMenuItem.Enabled = false;
                button匹配体系.Enabled = false;
                button保存工资.Enabled = false;
                rowMergeView1.DataSource = null;
                rowMergeView2.DataSource = null;
                dt_baobiao.DefaultView.RowFilter = chaxunneirong + "<> ''";
                dt_baobiao = dt_baobiao.DefaultView.ToTable();
                if (dt_baobiao.Rows.Count == 0) {
                    return;
                }
                dt_huizong_chaxun = new DataTable();
                // The car and customer summaries share one column list, and 工资汇总 uses the salary
                // table's columns. Each column after the key must exist in dt_baobiao or its sums
                // become 0.
                if (xiangmu == "车号汇总" || xiangmu == "客户汇总") {
                    dt_huizong_chaxun.Columns.AddRange(new DataColumn[] { new DataColumn(chaxunneirong, typeof(string)), new DataColumn("毛利", typeof(double)), new DataColumn("装货量", typeof(double)), new DataColumn("单价", typeof(double)), new DataColumn("总收入", typeof(double)), new DataColumn("司机工资", typeof(double)), new DataColumn("加油费", typeof(double)), new DataColumn("路桥费", typeof(double)), new DataColumn("维修费", typeof(double)), new DataColumn("运单费用", typeof(double)), new DataColumn("其它费用待定", typeof(double)) });
                } else if (xiangmu == "工资汇总") {
                    dt_huizong_chaxun.Columns.AddRange(new DataColumn[] { new DataColumn(chaxunneirong, typeof(string)), new DataColumn("出勤天数", typeof(double)), new DataColumn("基本工资", typeof(double)), new DataColumn("社保补助", typeof(double)), new DataColumn("停车补助", typeof(double)), new DataColumn("满勤奖", typeof(double)), new DataColumn("出勤工资汇总", typeof(double)), new DataColumn("提成合计", typeof(double)), new DataColumn("年终优秀驾驶员奖", typeof(double)), new DataColumn("补款", typeof(double)), new DataColumn("社保", typeof(double)), new DataColumn("应付工资", typeof(double)) });
                }
                DataRow dr1 = dt_huizong_chaxun.NewRow();
                // One output row per distinct key value, after the 汇总 row.
                DataTable dt_result = dt_baobiao.DefaultView.ToTable(true, chaxunneirong);
                //添加行头汇总
                dr1[chaxunneirong] = "汇总";
                // Every column after the key is summed. Sums are rounded to
                // whole numbers by F0. A column the source lacks, or a sum that is not a number,
                // gives 0.
                for (int i = 1; i < dt_huizong_chaxun.Columns.Count; i++) {
                    try {
                        dr1[i] = double.Parse(double.Parse(dt_baobiao.Compute("Sum(" + dt_huizong_chaxun.Columns[i].ColumnName.ToString() + ")", chaxunneirong + "<> ''").ToString()).ToString("F0"));
                    } catch (Exception) {
                        dr1[i] = 0;
                    }
                }
                dt_huizong_chaxun.Rows.Add(dr1);
                //添加行头车号的数据
                for (int i = 0; i < dt_result.Rows.Count; i++) {
                    // Each key value gets sums over the rows equal to it, with the same F0
                    // rounding and 0 fallback. 毛利 values of 120.4 and 80.3 for one plate give 201.
                    dr1 = dt_huizong_chaxun.NewRow();
                    dr1[chaxunneirong] = dt_result.Rows[i][chaxunneirong].ToString();
                    for (int j = 1; j < dt_huizong_chaxun.Columns.Count; j++) {
                        try {
                            dr1[j] = double.Parse(double.Parse(dt_baobiao.Compute("Sum(" + dt_huizong_chaxun.Columns[j].ColumnName.ToString() + ")", chaxunneirong + "= '" + dt_result.Rows[i][chaxunneirong].ToString() + "'").ToString()).ToString("F0"));
                        } catch (Exception) {
                            dr1[j] = 0;
                        }
                    }
                    dt_huizong_chaxun.Rows.Add(dr1);
                }
                rowMergeView2.DataSource = dt_huizong_chaxun;
            } catch (Exception) {
            }
        }

        //SQL字符串常量转义
        private static string zhuanyi(string value) {
            // MySqlHelper.EscapeString escapes the characters that are special inside a MySQL
            // string literal, and null becomes "". Every call in this form puts the result between
            // single quotes.
            return MySqlHelper.EscapeString(value ?? "");
        }

        private void button_test_Click(object sender, EventArgs e) {
            // Evaluates a fixed expression with Form1.jichulei.Calculate and shows the result.
            // Worked by hand, ((1 + 2) * 3 + 6) / 5 is 15 / 5 = 3.
            object dd = Form1.jichulei.Calculate("((1 + 2) * 3 + 6) / 5 ");
            MessageBox.Show(dd.ToString());
        }
    }
}
