/*
 * Lists repair and urea charges, imports them from a spreadsheet, matches each internal charge to
 * the waybill whose trip covers the repair date, and lets permitted users edit or delete charge
 * rows while undoing that match. chaxun_feiyong, set from the combo box, picks what the grid
 * shows, and every grid-editing handler returns early unless it is "维修费". A single cell click
 * stores the row, the column and the sheetid that edit, delete and double-click then act on, so
 * the click must come first. Matching writes a "匹配" plus waybill-number token into 导入记录; edit,
 * delete and clear-match read that token back to find the waybill whose fee they zero.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using zentedor.myclass;


namespace zentedor.功能窗体.数据处理
{
    public partial class 数据处理_维修管理 : Form
    {
        /// <summary>
        /// All reads and writes against the main database in this form go through this instance's
        /// ExSQL and ExSQLDataSet.
        /// </summary>
        public ClassOptionData OptionData = new ClassOptionData();


        /// <summary>
        /// Current view mode, holding one of the combo box's item texts; it starts in repair mode,
        /// so the first load shows repair charges.
        /// </summary>
        string chaxun_feiyong = "维修费";
        /// <summary>
        /// Last listing SQL; edit and clear-match rerun it to refresh, so they reuse the filters
        /// from the last query, not the pickers' current values.
        /// </summary>
        string chaxun_neirong = "";

        /// <summary>
        /// Row and column of the last clicked cell; -1 means nothing is selected, and every reload,
        /// click, edit and delete resets the row.
        /// </summary>
        int rowMergeView1_row = -1, rowMergeView1_column = -1;

        /// <summary>
        /// Key of the clicked row; it is empty for the waybill-derived rows, which lets edit and
        /// delete return early for them.
        /// </summary>
        string weixiu_sheetid = "";

   
        /// <summary>
        /// chepai_weixiu prefills the plate filter; double-clicking a row opens another instance
        /// this way, with the plate of the clicked row.
        /// </summary>
        public 数据处理_维修管理(string chepaihao_weixiu)
        {
            InitializeComponent();
            // The yy-MM-dd text of both pickers goes straight into every date comparison, and the
            // import check's rule of eight characters with a dash matches this form.
            dateTimePicker开始日期.CustomFormat = "yy-MM-dd";
            dateTimePicker开始日期.Format = DateTimePickerFormat.Custom;
            dateTimePicker结束日期.CustomFormat = "yy-MM-dd";
            dateTimePicker结束日期.Format = DateTimePickerFormat.Custom;
            // The end picker starts at its default value, so the initial range covers the
            // preceding three months.
            dateTimePicker开始日期.Value = dateTimePicker结束日期.Value.AddMonths(-3);
            rowMergeView1.TopLeftHeaderCell.Value = "ID";

            // Import, match, edit and delete are revealed only for a few named users, or for users
            // whose permission string contains "^维修^".
            if (Publec_Class.UserName == "用户甲" || Publec_Class.UserXiTongquanxian.ToString().Contains("^维修^") ||
                Publec_Class.UserName.ToString() =="用户乙" || Publec_Class.UserName.ToString() == "用户丙")
            {
                button_导入.Visible = true;
                button_匹配.Visible = true;
                button_修改.Visible = true;
                删除维修单ToolStripMenuItem.Visible = true;
            }

            // Clearing all matches is enabled for a single named user only.
            if (Publec_Class.UserName=="用户甲")
            {
                清空匹配信息ToolStripMenuItem.Enabled = true;
            }

            // Set after InitializeComponent, so Form1_Load's first query already filters by this
            // plate.
            richTextBox_车牌号.Text = chepaihao_weixiu;
        }

        /// <summary>
        /// Doubles backslashes and single quotes so a value can sit between single quotes in SQL
        /// text; null becomes empty. Example: a'b\c becomes a''b\\c.
        /// </summary>
        static string zhuanyi_sql(string val)
        {
            if (val == null)
            {
                return "";
            }
            return val.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Runs the first listing with the default three-month range and the prefilled plate.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            xianshi_zhubiao();
        }

        /// <summary>
        /// Reads the upload workbook's "维修" sheet, checks the dates, asks twice for confirmation,
        /// then inserts each row that isn't already stored and marks its status in the 内部外部 column.
        /// </summary>
        private void button_导入_Click(object sender, EventArgs e)
        {
            if (chaxun_feiyong != "维修费")
            {
                return;
            }

            rowMergeView1.DataSource = null;

            // Takes the characters at positions 2 to 9 of Form1.jichulei.thisdate() and turns 年
            // and 月 into dashes; the result prefixes the "导入" tag written into 导入记录.
            var DQriqi = Form1.jichulei.thisdate().Substring(2, 8).Replace("年", "-").Replace("月", "-");

            var dt = Form1.npoihelper.ReadFromExcel(Form1.DataPath+"\\上传报表.xlsx", "维修", 1, "");
            // Keeps only rows with a non-empty 修理日期; ToTable copies them out, so the later loops
            // index only the kept rows.
            dt.DefaultView.RowFilter = " 修理日期  <>  '' ";
            dt = dt.DefaultView.ToTable();
            rowMergeView1.DataSource = dt;

            //日期检查
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A single malformed date aborts the whole import before anything is written.
                if (dt.Rows[i]["修理日期"].ToString().Length!=8 || !dt.Rows[i]["修理日期"].ToString().Contains("-"))
                {
                    // i+2 turns the zero-based index into a sheet row number, counting one header
                    // line.
                    MessageBox.Show("表中第" + (i+2).ToString() + "行日期有错误，烦请检查！" + dt.Rows[i]["修理日期"].ToString());
                    return;
                }
            }
          

            string colnames = "";
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Builds "`,`A`,`B" for columns A and B; the insert's Substring(2) and trailing
                // backtick turn this into "`A`,`B`". Backticks inside a name are doubled.
                colnames = colnames + "`,`" + dt.Columns[i].ColumnName.ToString().Replace("`", "``"); ;
            }

            // Entry i stays null for rows found already imported; the insert loop skips those
            // because their 内部外部 is "已导入".
            string[] values = new string[dt.Rows.Count];

            // Values in these numeric columns are replaced by Form1.jichulei.string_to_double of
            // their space-stripped text before being quoted.
            string kongge = "^里程^工时费^数量^单价^材料费^总计维修费^";


            if (MessageBox.Show("您将上传维修表。请选择是否上传！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("注意：本次选择后将上传！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string values1 = "";
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            if (kongge.Contains("^" + dt.Columns[j].ColumnName + "^"))
                            {
                                dt.Rows[i][j] = Form1.jichulei.string_to_double(dt.Rows[i][j].ToString().Replace(" ", ""));
                            }
                            // For values x and y this builds "','x','y"; Substring(2) plus "')"
                            // gives "'x','y')", which completes "values ('<date>导入',".
                            values1 = values1 + "','" + zhuanyi_sql(dt.Rows[i][j].ToString().Replace(" ", ""));
                        }

                        //本例要求不能重复导入
                        DataTable dttemp = OptionData.ExSQLDataSet("select sheetid,导入记录 from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照='" + zhuanyi_sql(dt.Rows[i]["车辆牌照"].ToString().Replace(" ", "")) + "' and 维修地点 = '" + zhuanyi_sql(dt.Rows[i]["维修地点"].ToString().Replace(" ", "")) + "'  and 修理日期 = '" + zhuanyi_sql(dt.Rows[i]["修理日期"].ToString()) + "'   and 维修内容 = '" + zhuanyi_sql(dt.Rows[i]["维修内容"].ToString().Replace(" ", "")) + "' ", "基础表_数据处理_基础订单_维修管理_远通").Tables[0];
                        // A stored row with the same plate, place, date and content counts as a
                        // duplicate; its earlier 导入记录 is shown in 备注 and the row is left out of
                        // the insert.
                        if (dttemp.Rows.Count > 0)
                        {
                            dt.Rows[i]["备注"] = dttemp.Rows[0]["导入记录"].ToString();
                            dt.Rows[i]["内部外部"] = "已导入";
                        }
                        else
                        {
                            values[i] = values1.Substring(2, values1.Length - 2) + "')";
                        }
                    }

                    // Rows inserted before a failing insert stay in the table; the exception is
                    // rethrown unchanged.
                    try
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["内部外部"].ToString() != "已导入")
                            {
                                // The 内部外部 value, taken from the sheet unless overwritten above,
                                // is stored as given; only rows stored as "内部" are picked up by
                                // matching.
                                OptionData.ExSQL("insert into 基础表_数据处理_基础订单_维修管理_远通(导入记录," + colnames.Substring(2, colnames.Length - 2) + "`) values ('" + DQriqi + "导入'," + values[i]);
                                dt.Rows[i]["内部外部"] = "导入成功";
                            }
                        }
                        MessageBox.Show("上传成功！");
                        rowMergeView1.DataSource = dt;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads unmatched internal charges in the date range and links each one to the first
        /// waybill of the same plate whose trip spans noon on the repair date, writing the amount
        /// into the waybill and its fee-table row.
        /// </summary>
        private void button_匹配_Click(object sender, EventArgs e)
        {
            if (chaxun_feiyong != "维修费")
            {
                return;
            }

            rowMergeView1.DataSource = null;


            var DQriqi = Form1.jichulei.thisdate().Substring(2, 8).Replace("年", "-").Replace("月", "-");


            // The "not like '%匹配%'" condition stops a row from being matched twice; edit, delete
            // and clear-match remove that token so the row can be matched again.
            var dt = OptionData.ExSQLDataSet("select * from 基础表_数据处理_基础订单_维修管理_远通   where 内部外部='内部' and 导入记录 not like '%匹配%' and 修理日期 between  '" + dateTimePicker开始日期.Text.ToString() + "' and  '" + dateTimePicker结束日期.Text.ToString() + "' order by 车辆牌照,修理日期 desc,维修地点", "基础表_数据处理_基础订单_维修管理_远通").Tables[0];
            rowMergeView1.DataSource = dt;
            rowMergeView1.Columns["sheetid"].Visible = false;


            int cishu = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Urea rows set 内部尿素 to this row's total, replacing any earlier value, whereas
                // repair rows below add to 内部维修费.
                if (dt.Rows[i]["工种"].ToString().Contains("尿素" ))
                {
                    dt.Rows[i]["维修地点"] = dt.Rows[i]["维修地点"].ToString().Replace(" ", "").Replace("定点","");

                    // The repair date plus " 12:00" is compared as text: the trip must have left
                    // empty at or before that moment and unloaded after it; ordering by 装货时间 makes
                    // Rows[0] the earliest-loaded trip.
                    var dt1 = OptionData.ExSQLDataSet("select 运单号,内部尿素,出车日期,内部尿素地点,已审核项目 from 基础表_数据处理_基础订单_远通   where 车牌号 = '" + zhuanyi_sql(dt.Rows[i]["车辆牌照"].ToString()) + "' and 空车出发时间 <=  '" + zhuanyi_sql(dt.Rows[i]["修理日期"].ToString()) + " 12:00' and  卸货时间 >  '" + zhuanyi_sql(dt.Rows[i]["修理日期"].ToString()) + " 12:00' order by 装货时间 ", "基础表_数据处理_基础订单_远通").Tables[0];
                    // No waybill, or one whose 已审核项目 contains "*财务*", leaves the charge unmatched
                    // and eligible for a later run.
                    if (dt1.Rows.Count > 0 && !dt1.Rows[0]["已审核项目"].ToString().Contains("*财务*"))
                    {
                        var niaosufei = Form1.jichulei.string_to_double(dt.Rows[i]["总计维修费"].ToString().Replace(" ", ""));

                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set  内部尿素 = '" + niaosufei + "', 内部尿素地点 = '" + zhuanyi_sql(dt.Rows[i]["维修地点"].ToString()) + "' where 运单号 ='" + zhuanyi_sql(dt1.Rows[0]["运单号"].ToString()) + "'");
                        // The fee-table row with 序号 '00' receives the same amount; the && in the
                        // where clause acts as AND.
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_费用表_远通 set  内部尿素 = '" + niaosufei + "' where 运单号 ='" + zhuanyi_sql(dt1.Rows[0]["运单号"].ToString()) + "' && 序号='00'");


                        // Appends "^" + date + "匹配" + waybill number; readers later take the last
                        // 11 characters before the first ★ as the waybill number, so nothing may
                        // follow the number except a ★ segment.
                        var daorujilu = dt.Rows[i]["导入记录"].ToString() + "^" + DQriqi + "匹配" + dt1.Rows[0]["运单号"].ToString();
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_维修管理_远通 set  导入记录 = '" + zhuanyi_sql(daorujilu) + "' where sheetid ='" + zhuanyi_sql(dt.Rows[i]["sheetid"].ToString()) + "'");
                        dt.Rows[i]["导入记录"] = daorujilu;
                    }

                }
                else
                {
                    dt.Rows[i]["维修地点"] = dt.Rows[i]["维修地点"].ToString().Replace(" ", "").Replace("定点", "");

                    var dt1 = OptionData.ExSQLDataSet("select 运单号,内部维修费,出车日期,维修地点,已审核项目 from 基础表_数据处理_基础订单_远通   where 车牌号 = '" + zhuanyi_sql(dt.Rows[i]["车辆牌照"].ToString()) + "' and 空车出发时间 <=  '" + zhuanyi_sql(dt.Rows[i]["修理日期"].ToString())+ " 12:00' and  卸货时间 >  '" + zhuanyi_sql(dt.Rows[i]["修理日期"].ToString()) + " 12:00' order by 装货时间 ", "基础表_数据处理_基础订单_远通").Tables[0];
                    if (dt1.Rows.Count > 0 && !dt1.Rows[0]["已审核项目"].ToString().Contains("*财务*"))
                    {
                        var bujilv = "一致";

                        // Example: waybill place "A" with fee 100 and a charge at "B" give
                        // "A^100★B"; it is marked 不一致 and counted. If the last ★ segment already
                        // contains the charge's place, nothing is appended.
                        if (dt1.Rows[0]["维修地点"].ToString()!="" && dt1.Rows[0]["维修地点"].ToString() != dt.Rows[i]["维修地点"].ToString())
                        {
                            string[] val = dt1.Rows[0]["维修地点"].ToString().Split('★');
                            if (!val[val.Length - 1].Contains(dt.Rows[i]["维修地点"].ToString()))
                            {
                                dt.Rows[i]["维修地点"] = dt1.Rows[0]["维修地点"].ToString()+"^"+ dt1.Rows[0]["内部维修费"].ToString()+"★"+ dt.Rows[i]["维修地点"].ToString();
                                bujilv = "不一致";
                                cishu = cishu + 1;
                            }
                        }

                           

                        // Adds this charge to the waybill's running internal repair fee; the total
                        // is rounded through "F2", so 100 + 35.456 is written as 135.46.
                        dt1.Rows[0]["内部维修费"] = Form1.jichulei.string_to_double(dt1.Rows[0]["内部维修费"].ToString()) + Form1.jichulei.string_to_double(dt.Rows[i]["总计维修费"].ToString().Replace(" ", ""));

                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set  内部维修费 = '" + double.Parse(double.Parse(dt1.Rows[0]["内部维修费"].ToString()).ToString("F2")) + "', 维修地点 = '" + zhuanyi_sql(dt.Rows[i]["维修地点"].ToString()) + "' where 运单号 ='" + zhuanyi_sql(dt1.Rows[0]["运单号"].ToString()) + "'");
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_费用表_远通 set  内部维修费 = '" + double.Parse(double.Parse(dt1.Rows[0]["内部维修费"].ToString()).ToString("F2")) + "' where 运单号 ='" + zhuanyi_sql(dt1.Rows[0]["运单号"].ToString()) + "' && 序号='00'");

                        var daorujilu = dt.Rows[i]["导入记录"].ToString() + "^" + DQriqi + "匹配" + dt1.Rows[0]["运单号"].ToString();
                        if (bujilv == "不一致")
                        {
                            // The original place goes after a ★, so the 11-character waybill
                            // extraction still finds the number at the end of the first segment.
                            daorujilu = daorujilu + "★原地点：" + dt1.Rows[0]["维修地点"].ToString();
                        }
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_维修管理_远通 set  导入记录 = '" + zhuanyi_sql(daorujilu) + "' where sheetid ='" + zhuanyi_sql(dt.Rows[i]["sheetid"].ToString()) + "'");
                        dt.Rows[i]["导入记录"] = daorujilu;
                    }
                }
            }

            // cishu counts the charges whose place differed from the one already on their waybill.
            if (cishu > 0)
            {
                MessageBox.Show("一个运单在不同的地点维修。数量：" + cishu.ToString());
            }
            else
            {
                MessageBox.Show("完成匹配。");
            }
        }

        private void button_查询_Click(object sender, EventArgs e)
        {
            xianshi_zhubiao();
        }

        /// <summary>
        /// Repair mode combines stored internal charges with one row per waybill whose external
        /// repair fee is above zero; the other modes show the mini-program fee table or the
        /// adjustment log.
        /// </summary>
        void xianshi_zhubiao()
        {
            // Resetting the row forces a fresh click after every reload, because the grid rows
            // change.
            rowMergeView1_row = -1;
            rowMergeView1.DataSource = null;
            if (chaxun_feiyong == "维修费")
            {
                string chepai1 ="";
                if (richTextBox_车牌号.Text.Replace(" ", "")!="")
                {
                    chepai1 = "and 车辆牌照 like '%" + zhuanyi_sql(richTextBox_车牌号.Text.Replace(" ","")) +"%'";
                }
                chaxun_neirong = "select * from 基础表_数据处理_基础订单_维修管理_远通   where 修理日期 between  '" + dateTimePicker开始日期.Text.ToString() + "' and  '" + dateTimePicker结束日期.Text.ToString() + "' " + chepai1 + " order by 车辆牌照,修理日期 ,维修地点,导入记录";
                var dt = OptionData.ExSQLDataSet(chaxun_neirong, "基础表_数据处理_基础订单_维修管理_远通").Tables[0];

                // Reuses the plate condition with the waybill table's column name.
                var chaxun_waibu = "select 运单号,车牌号,主驾,出车日期,外部维修费,维修费说明,起始里程 from 基础表_数据处理_基础订单_远通  where 外部维修费>0 and 出车日期 between  '" + dateTimePicker开始日期.Text.ToString() + "' and  '" + dateTimePicker结束日期.Text.ToString() + "' " + chepai1.Replace("车辆牌照","车牌号");
                var dt1 = OptionData.ExSQLDataSet(chaxun_waibu, "基础表_数据处理_基础订单_远通").Tables[0];

                // Each waybill becomes a row marked "外部" with its number in 导入记录 and no sheetid,
                // so these rows can be clicked and opened but not edited or deleted.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["导入记录"] = dt1.Rows[i]["运单号"].ToString();
                    dr["车辆牌照"] = dt1.Rows[i]["车牌号"].ToString();
                    dr["维修司机"] = dt1.Rows[i]["主驾"].ToString();
                    dr["修理日期"] = dt1.Rows[i]["出车日期"].ToString();
                    dr["总计维修费"] = dt1.Rows[i]["外部维修费"].ToString();
                    dr["维修内容"] = dt1.Rows[i]["维修费说明"].ToString();
                    dr["里程"] = Form1.jichulei.string_to_double(dt1.Rows[i]["起始里程"].ToString());
                    dr["内部外部"] = "外部";
                    dt.Rows.Add(dr);                  
                }

                // Sorting the combined table groups each plate's internal and external rows;
                // ToTable makes the sorted order the bound row order.
                dt.DefaultView.Sort = "车辆牌照,内部外部,修理日期 ,维修地点,导入记录";
                dt = dt.DefaultView.ToTable();

                rowMergeView1.DataSource = dt;
                // The reloads in edit and clear-match rerun only chaxun_neirong, so after them the
                // external rows are absent until the next 查询.
                rowMergeView1.Columns["sheetid"].Visible = false;
                rowMergeView1.Columns["车辆牌照"].Frozen = true;
                rowMergeView1.Columns["导入记录"].ReadOnly = true;
                rowMergeView1.Columns["修理日期"].ReadOnly = true;
                richTextBox_修改内容.Text = "";

            }
            else if (chaxun_feiyong == "运单费用")
            {
                string chepai1 = "";
                if (richTextBox_车牌号.Text.Replace(" ", "") != "")
                {
                    chepai1 = "and 车牌号 like '%" + zhuanyi_sql(richTextBox_车牌号.Text.Replace(" ", "")) + "%'";
                }
                // Dates get "20" prefixed to compare as four-digit years; this query runs through
                // ExSQLDataSet_weixin with Form1.lianjiexinxi instead of OptionData.
                chaxun_neirong = "select 车牌号,主驾,费用类型,费用日期,费用金额,数量,备注,原因,指派人,地点,地区,联系人,电话,型号,时长,运单号 from 基础表_数据处理_基础订单_小程序_费用" +
                                 " where 费用类型 not like '%外部维修费%' and 费用日期 between  '20" + dateTimePicker开始日期.Text.ToString() + "' and  '20" + dateTimePicker结束日期.Text.ToString() + "' " + chepai1 +
                                 " order by 车牌号,费用类型,费用日期,主驾";

                var valdt = Form1.jichulei.ExSQLDataSet_weixin(chaxun_neirong, "基础表_数据处理_基础订单_小程序_费用", Form1.lianjiexinxi).Tables[0];
                rowMergeView1.DataSource = valdt;


            }
            else if (chaxun_feiyong == "修改记录")
            {
                // Adjustment records filtered only by 调整日期; the plate box is ignored here.
                var sql = "select * from 基础表_数据处理_体系调整_远通 where 调整日期 between  '" + dateTimePicker开始日期.Text.ToString() + "' and  '" + dateTimePicker结束日期.Text.ToString() +"'  ";
                var dataval1 = OptionData.ExSQLDataSet(sql, "基础表_数据处理_体系调整_远通").Tables[0];
                rowMergeView1.DataSource = dataval1;
            }
        }

        /// <summary>
        /// Records the clicked cell for edit, delete and double-click, and copies its plate and
        /// value into the two text boxes.
        /// </summary>
        private void rowMergeView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (chaxun_feiyong != "维修费")
            {
                return;
            }
            // The selection and both boxes are cleared first, so a header click or a failed lookup
            // leaves nothing selected.
            rowMergeView1_row = -1;
            rowMergeView1_column = -1;
            richTextBox_车牌号.Text = "";
            richTextBox_修改内容.Text = "";
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            try
            {
                // The catch covers a missing or null sheetid cell; a DBNull value yields an empty
                // key, which edit and delete then refuse.
                weixiu_sheetid = rowMergeView1.Rows[e.RowIndex].Cells["sheetid"].Value.ToString();
            }
            catch (Exception)
            {
                return;
            }

            rowMergeView1_row = e.RowIndex;
            rowMergeView1_column = e.ColumnIndex;
            // This overwrites the plate filter, so the next 查询 is restricted to the clicked plate.
            richTextBox_车牌号.Text = rowMergeView1.Rows[rowMergeView1_row].Cells["车辆牌照"].Value.ToString();
            richTextBox_修改内容.Text = rowMergeView1.Rows[rowMergeView1_row].Cells[rowMergeView1_column].Value.ToString();
        }


        /// <summary>
        /// Writes the edit box's text into the clicked column of the stored row; if the row was
        /// matched, it first zeroes the waybill's fee and unmatches every row tied to it.
        /// </summary>
        private void button_修改_Click(object sender, EventArgs e)
        {
            if (chaxun_feiyong != "维修费")
            {
                return;
            }

            // Columns 0 and 1 cannot be edited, and neither can rows without a sheetid.
            if (rowMergeView1_row < 0 || rowMergeView1_column < 2 || weixiu_sheetid == "")
            {
                return;
            }

            if (MessageBox.Show("您将修改" + richTextBox_修改内容.Text + "的" + rowMergeView1.Columns[rowMergeView1_column].Name + "为：" + richTextBox_修改内容.Text + "，同时会删除与该费用匹配运单中的内部维修费。请选择是否修改！", "请选择",
    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (rowMergeView1.Rows[rowMergeView1_row].Cells["导入记录"].Value.ToString().Contains("匹配"))
                {
                    string[] val = rowMergeView1.Rows[rowMergeView1_row].Cells["导入记录"].Value.ToString().Split('★');
                    // Takes the last 11 characters of the text before the first ★, which is the
                    // waybill number written by matching.
                    var val1 = zhuanyi_sql(val[0].Substring(val[0].Length - 11, 11));

                    // Clears 导入记录 on every row of the same kind (urea or repair) that mentions
                    // this waybill, not just this one. The trip's fee is zeroed as a whole rather
                    // than reduced by this row, so all of those rows become eligible for 匹配 again.
                    OptionData.ExSQL("update  基础表_数据处理_基础订单_维修管理_远通 set  导入记录 = '' where 导入记录 like '%" + val1 + "%' and ifnull(工种,'') " + (rowMergeView1.Rows[rowMergeView1_row].Cells["工种"].Value.ToString().Contains("尿素") ? "" : "not ") + "like '%尿素%'");
                    if (rowMergeView1.Rows[rowMergeView1_row].Cells["工种"].Value.ToString().Contains("尿素"))
                    {
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set  内部尿素 = '0', 内部尿素地点 = '' where 运单号 ='" + val1 + "'");
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_费用表_远通 set  内部尿素 = '0' where 运单号 ='" + val1 + "' && 序号='00'");
                    }
                    else
                    {
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set  内部维修费 = '0', 维修地点 = '' where 运单号 ='" + val1 + "'");
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_费用表_远通 set  内部维修费 = '0' where 运单号 ='" + val1 + "' && 序号='00'");
                    }                   
                }

                // The column name is inserted unquoted as the column to set, so it must be a
                // column of the stored table.
                OptionData.ExSQL("update  基础表_数据处理_基础订单_维修管理_远通 set  " + rowMergeView1.Columns[rowMergeView1_column].Name + " = '" + zhuanyi_sql(this.richTextBox_修改内容.Text) + "' where sheetid ='" + zhuanyi_sql(weixiu_sheetid) + "'");

                // Requeries and rebinds instead of patching the grid, so cleared matches and the
                // new value both show.
                var dt = OptionData.ExSQLDataSet(chaxun_neirong, "基础表_数据处理_基础订单_维修管理_远通").Tables[0];
                rowMergeView1.DataSource = null;
                rowMergeView1.DataSource = dt;
                rowMergeView1.Columns["sheetid"].Visible = false;
                rowMergeView1.Columns["车辆牌照"].Frozen = true;
                rowMergeView1.Columns["导入记录"].ReadOnly = true;

                MessageBox.Show("完成修改。");
                rowMergeView1_row = -1;
            }
        }

        /// <summary>
        /// Deletes the clicked stored row, first undoing its waybill match in the same way as edit.
        /// </summary>
        private void 删除维修单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaxun_feiyong != "维修费")
            {
                return;
            }

            // Unlike edit, there is no column check; any cell of a stored row selects it for
            // deletion.
            if (rowMergeView1_row < 0 || weixiu_sheetid == "")
            {
                return;
            }

            if (MessageBox.Show("您将该删除维修行 修理日期：" + rowMergeView1.Rows[rowMergeView1_row].Cells["修理日期"].Value.ToString() + "，车牌号：" + rowMergeView1.Rows[rowMergeView1_row].Cells["车辆牌照"].Value.ToString() + "，同时会删除与该费用匹配运单中的内部维修费。请选择是否删除！", "请选择",
MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (rowMergeView1.Rows[rowMergeView1_row].Cells["导入记录"].Value.ToString().Contains("匹配"))
                {
                    string[] val = rowMergeView1.Rows[rowMergeView1_row].Cells["导入记录"].Value.ToString().Split('★');
                    var val1 = zhuanyi_sql(val[0].Substring(val[0].Length - 11, 11));

                    OptionData.ExSQL("update  基础表_数据处理_基础订单_维修管理_远通 set  导入记录 = '' where 导入记录 like '%" + val1 + "%' and ifnull(工种,'') " + (rowMergeView1.Rows[rowMergeView1_row].Cells["工种"].Value.ToString().Contains("尿素") ? "" : "not ") + "like '%尿素%'");
                    if (rowMergeView1.Rows[rowMergeView1_row].Cells["工种"].Value.ToString().Contains("尿素"))
                    {
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set  内部尿素 = '0', 内部尿素地点 = '' where 运单号 ='" + val1 + "'");
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_费用表_远通 set  内部尿素 = '0' where 运单号 ='" + val1 + "' && 序号='00'");
                    }
                    else
                    {
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set  内部维修费 = '0', 维修地点 = '' where 运单号 ='" + val1 + "'");
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_费用表_远通 set  内部维修费 = '0' where 运单号 ='" + val1 + "' && 序号='00'");
                    }
                }

                OptionData.ExSQL(" delete from 基础表_数据处理_基础订单_维修管理_远通 where sheetid = '" + zhuanyi_sql(weixiu_sheetid) + "'");
                // The bound DataRow is removed locally instead of requerying, so the rest of the
                // grid, including external rows, stays as shown.
                DataRow shanchu_hang = ((DataRowView)rowMergeView1.Rows[rowMergeView1_row].DataBoundItem).Row;
                shanchu_hang.Table.Rows.Remove(shanchu_hang);

                MessageBox.Show("完成删除。");
                rowMergeView1_row = -1;
            }

        }

        /// <summary>
        /// Paints the one-based row number centred in the row header; for row index 0 it draws "1".
        /// </summary>
        private void rowMergeView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int rowIndex = e.RowIndex;
            Rectangle  recthead = e.RowBounds;
            Point pointhead = recthead.Location;
            // The header width minus 4 keeps the text clear of the header's right border.
            var rect = new Rectangle(pointhead.X,e.RowBounds.Location.Y, rowMergeView1.RowHeadersWidth-4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex+1).ToString(),
                rowMergeView1.RowHeadersDefaultCellStyle.Font, rect,
                rowMergeView1.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// 双击单元格按该车牌号打开维修明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rowMergeView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (chaxun_feiyong != "维修费")
            {
                return;
            }

            // Relies on the CellMouseClick that precedes the double-click having stored a valid
            // cell.
            if (rowMergeView1_row < 0 || rowMergeView1_column < 0)
            {
                return;
            }

            // Opens a separate window filtered by this plate; the new window resets its dates to
            // the last three months.
            数据处理_维修管理 frm = new 数据处理_维修管理(rowMergeView1.Rows[rowMergeView1_row].Cells["车辆牌照"].Value.ToString());
            frm.Show();
        }

        /// <summary>
        /// Copies every grid column, hidden ones included, into a plain string table and writes it
        /// to an .xls file chosen by the user; this works in any view mode.
        /// </summary>
        private void 导出EXCEL表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rowMergeView1.Rows.Count == 0)
            {
                return;
            }

            // colnames is built but not passed on.
            string colnames = "^";

            DataTable data1 = new DataTable();
            // Columns are taken from the grid, not from its source, so the export matches whatever
            // the current mode bound.
            for (int i = 0; i < rowMergeView1.Columns.Count; i++)
            {
                string dd = rowMergeView1.Columns[i].Name.ToString();
                DataColumn dataColumn = new DataColumn(dd);
                data1.Columns.Add(dataColumn);
                colnames = colnames + dd + "^";
            }

            for (int j = 0; j < rowMergeView1.Rows.Count; j++)
            {
                DataRow dataRow = data1.NewRow();
                for (int i = 0; i < rowMergeView1.Columns.Count; i++)
                {
                    string dd = rowMergeView1.Columns[i].Name.ToString();
                    dataRow[dd] = Convert.ToString(rowMergeView1.Rows[j].Cells[dd].Value);

                }
                data1.Rows.Add(dataRow);
            }

            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.FileName = "平通_" + chaxun_feiyong + ".xls";
            fileDialog.Filter = "xls文件|*.xls";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = fileDialog.FileName;

                // The two date texts are passed joined by a fixed literal separator string.
                Form1.NPOIclass.DataTableToExcel(data1, 0, "", Form1.jichulei.thisdate(), path, dateTimePicker开始日期.Text + "priribex" + dateTimePicker结束日期.Text, "");
            }

        }

        /// <summary>
        /// Unmatches every matched row currently in the grid and zeroes the waybill fee each one
        /// fed.
        /// </summary>
        private void 清空匹配信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaxun_feiyong != "维修费")
            {
                return;
            }

            //清空匹配信息

            for (int i = 0; i < rowMergeView1.Rows.Count; i++)
            {
                // Only rows on screen are processed, so the date and plate filters limit the
                // scope.
                if (rowMergeView1.Rows[i].Cells["导入记录"].Value.ToString().Contains("匹配"))
                {
                    string[] val = rowMergeView1.Rows[i].Cells["导入记录"].Value.ToString().Split('★');
                    var val1 = zhuanyi_sql(val[0].Substring(val[0].Length - 11, 11));                    

                    // The text before the first "^" is the import tag, which is restored as the
                    // row's whole 导入记录.
                    var val2 = val[0].Split('^');
                    OptionData.ExSQL("update  基础表_数据处理_基础订单_维修管理_远通 set  导入记录 = '"+ zhuanyi_sql(val2[0])+ "' where sheetid = '" + zhuanyi_sql(rowMergeView1.Rows[i].Cells["sheetid"].Value.ToString())+"'");
                    // Unlike edit and delete, only this row's 导入记录 is reset here; other rows tied
                    // to the same waybill are reset only if they are also displayed.
                    if (rowMergeView1.Rows[i].Cells["工种"].Value.ToString().Contains("尿素"))
                    {
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set  内部尿素 = '0', 内部尿素地点 = '' where 运单号 ='" + val1 + "'");
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_费用表_远通 set  内部尿素 = '0' where 运单号 ='" + val1 + "' && 序号='00'");
                    }
                    else
                    {
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set  内部维修费 = '0', 维修地点 = '' where 运单号 ='" + val1 + "'");
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_费用表_远通 set  内部维修费 = '0' where 运单号 ='" + val1 + "' && 序号='00'");
                    }
                }
            }

            var dt = OptionData.ExSQLDataSet(chaxun_neirong, "基础表_数据处理_基础订单_维修管理_远通").Tables[0];
            rowMergeView1.DataSource = null;
            rowMergeView1.DataSource = dt;
            rowMergeView1.Columns["sheetid"].Visible = false;
            rowMergeView1.Columns["车辆牌照"].Frozen = true;
            rowMergeView1.Columns["导入记录"].ReadOnly = true;
            MessageBox.Show("ok");
        }

        /// <summary>
        /// Only switches the mode and clears the edit box; the grid keeps its old content until 查询
        /// is pressed.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBox_修改内容.Text = "";
            chaxun_feiyong = comboBox1.Text;
        }
    }
}
