/*
 * Builds a monthly per-waybill profit table and rolls it up by customer, vehicle, salesperson or
 * main driver, inside an MDI child window. 查询 loads the month's detail rows into dt_baobiao and
 * spreads the total 管理费用 over those rows by revenue share. Each grouping button clones
 * dt_baobiao's schema into dt_xuanzhe, trims it to the columns that view needs, and calls
 * dt_fenxi_lirun, which adds one row per distinct key and puts a 合计 row at the top. The grouping
 * buttons and the fuel export read dt_baobiao, so 查询 must run first. Several handlers also replace
 * dt_baobiao with a copy that drops rows whose 车牌号 is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using zentedor.myclass;

namespace zentedor.功能窗体.数据处理
{
    public partial class 数据处理_灵活分析_利润分析_远通 : Form
    {
        /// <summary>
        /// Runs the SQL that reads back the month-end table after 月结 processing.
        /// </summary>
        ClassOptionData OptionData = new ClassOptionData();
        /// <summary>
        /// Detail rows for the queried month, shared by every grouping button, the double-click
        /// drill-down and the fuel export; the grouping buttons return early while it holds no
        /// rows.
        /// </summary>
        DataTable dt_baobiao = new DataTable();
        /// <summary>
        /// Summary table bound to the grid after a grouping button; rebuilt from dt_baobiao's
        /// schema on each click.
        /// </summary>
        DataTable dt_xuanzhe = new DataTable();
        public 数据处理_灵活分析_利润分析_远通(Form1 parent, ClassProductInfo chanpin)
        {
            InitializeComponent();
            this.MdiParent = parent;
            this.TopLevel = false;
            this.Dock = DockStyle.Fill;//最大化赋值.只写"Fill"才是最大化,其余是尽可能的最大化.
            this.FormBorderStyle = FormBorderStyle.None;//在窗口最大化的时候去掉边框.
            // With this format the picker's Text reads like "24-01", so the five-character
            // Substring(0, 5) used by the query and month-end handlers is exactly the year-month
            // key.
            dateTimePicker开始日期.CustomFormat = "yy-MM";
            this.dateTimePicker开始日期.Format = DateTimePickerFormat.Custom;
            // Mono的DateTimePicker按CustomFormat精确解析Text，所以直接设Value
            dateTimePicker开始日期.Value = new DateTime(2024, 1, 1);

            // The finance-table button is hidden in the designer and shown only for these account
            // names.
            if (myclass.Publec_Class.UserName == "用户甲" || myclass.Publec_Class.UserName == "用户乙" || myclass.Publec_Class.UserName == "用户丙")
            {
                this.button_财务表.Visible = true;
            }
            // Month-end and accrual buttons are shown for two of the names or for any user whose
            // plant name contains 财务.
            if (myclass.Publec_Class.UserName == "用户甲" || myclass.Publec_Class.UserName == "用户丙"||myclass.Publec_Class.UserPlantName.Contains("财务"))
            {
                this.button_月结.Visible = true;
                this.button_计提费用核算与工资分解.Visible = true;
            }
        }

        /// <summary>
        /// Paints a 1-based row number in each row header, because the grid has no number column of
        /// its own.
        /// </summary>
        private void rowMergeView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // Four pixels are taken off the header width so the centred number keeps clear of the
            // header's right edge.
            Rectangle rc = new Rectangle(e.RowBounds.Location.X,
                 e.RowBounds.Location.Y, rowMergeView1.RowHeadersWidth - 4,
                 e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics,
                (e.RowIndex + 1).ToString(),
                rowMergeView1.RowHeadersDefaultCellStyle.Font,
                rc, rowMergeView1.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// Drills into the rows behind a summary line and opens them in a separate window.
        /// </summary>
        private void rowMergeView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the column header row report RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Filters on whatever column sits at grid index 1, matched against the clicked row's
            // value in that column; the window is always opened with the 客户 label.
            dt_baobiao.DefaultView.RowFilter =rowMergeView1.Columns[1].Name+" = '" +rowMergeView1.Rows[e.RowIndex].Cells[1].Value.ToString()+"'";
            zentedor.功能窗体.数据处理.数据处理_灵活分析_放大窗口_远通 f = new zentedor.功能窗体.数据处理.数据处理_灵活分析_放大窗口_远通("客户",dt_baobiao.DefaultView.ToTable(), rowMergeView1.Rows[e.RowIndex].Cells[1].Value.ToString());
            f.Show();
            // Replaces the drill-down filter; after this dt_baobiao becomes a copy that excludes
            // rows whose 车牌号 is empty, so later groupings see fewer rows.
            dt_baobiao.DefaultView.RowFilter = "车牌号 not like ''";
            dt_baobiao = dt_baobiao.DefaultView.ToTable();

        }

        private void button_客户_Click(object sender, EventArgs e)
        {
            // Clone copies only the schema, so dt_xuanzhe starts empty with dt_baobiao's columns;
            // every removed name must exist there or Remove throws.
            if (dt_baobiao.Rows.Count == 0) { return; }           
            rowMergeView1.DataSource =null;
            dt_xuanzhe = new DataTable();
            dt_xuanzhe = dt_baobiao.Clone();
            dt_xuanzhe.Columns.Remove("运单号");
            dt_xuanzhe.Columns.Remove("加油量-现金");
            dt_xuanzhe.Columns.Remove("业务员");
            dt_xuanzhe.Columns.Remove("车牌号");
            dt_xuanzhe.Columns.Remove("主驾");
            dt_xuanzhe.Columns.Remove("出车日期");
            dt_xuanzhe.Columns.Remove("车号体系");
            dt_xuanzhe.Columns.Remove("调度区域");
            dt_xuanzhe.Columns.Remove("装货点");
            dt_xuanzhe.Columns.Remove("卸货点");
            dt_xuanzhe.Columns.Remove("产品名称");
            dt_xuanzhe.Columns.Remove("单价");
            dt_xuanzhe.Columns.Remove("外雇单价");
            dt_xuanzhe.Columns.Remove("空车油耗系数");
            dt_xuanzhe.Columns.Remove("重车油耗系数");
            dt_xuanzhe.Columns.Remove("油价");
            // 运单数 is moved to index 0, which the summing loop in dt_fenxi_lirun relies on when it
            // skips the first two columns.
            dt_xuanzhe.Columns.Add("运单数", Type.GetType("System.String"));
            dt_xuanzhe.Columns["运单数"].SetOrdinal(0);
            dt_fenxi_lirun("客户", dt_baobiao);
          

        }

        /// <summary>
        /// Unlike the customer and salesperson views, this view keeps 加油量-现金.
        /// </summary>
        private void button_车辆_Click(object sender, EventArgs e)
        {
            rowMergeView1.DataSource = null;
            if (dt_baobiao.Rows.Count == 0) { return; }
            dt_xuanzhe = new DataTable();
            dt_xuanzhe = dt_baobiao.Clone();
            dt_xuanzhe.Columns.Remove("运单号");
            dt_xuanzhe.Columns.Remove("客户");
            dt_xuanzhe.Columns.Remove("业务员");
            dt_xuanzhe.Columns.Remove("主驾");
            dt_xuanzhe.Columns.Remove("出车日期");
            dt_xuanzhe.Columns.Remove("车号体系");
            dt_xuanzhe.Columns.Remove("调度区域");
            dt_xuanzhe.Columns.Remove("装货点");
            dt_xuanzhe.Columns.Remove("卸货点");
            dt_xuanzhe.Columns.Remove("产品名称");
            dt_xuanzhe.Columns.Remove("单价");
            dt_xuanzhe.Columns.Remove("外雇单价");
            dt_xuanzhe.Columns.Remove("空车油耗系数");
            dt_xuanzhe.Columns.Remove("重车油耗系数");
            dt_xuanzhe.Columns.Remove("油价");
            dt_xuanzhe.Columns.Add("运单数", Type.GetType("System.String"));
            dt_xuanzhe.Columns["运单数"].SetOrdinal(0);
            dt_fenxi_lirun("车牌号", dt_baobiao);

            // Once the vehicle summary is built, rows with an empty 车牌号 are dropped from
            // dt_baobiao for later clicks.
            dt_baobiao.DefaultView.RowFilter = "车牌号 not like ''";
            dt_baobiao = dt_baobiao.DefaultView.ToTable();

        }

        private void button_业务员_Click(object sender, EventArgs e)
        {
            rowMergeView1.DataSource = null;
            if (dt_baobiao.Rows.Count == 0) { return; }
            dt_xuanzhe = new DataTable();
            dt_xuanzhe = dt_baobiao.Clone();
            dt_xuanzhe.Columns.Remove("运单号");
            dt_xuanzhe.Columns.Remove("加油量-现金");
            dt_xuanzhe.Columns.Remove("客户");
            dt_xuanzhe.Columns.Remove("主驾");
            dt_xuanzhe.Columns.Remove("车牌号");
            dt_xuanzhe.Columns.Remove("出车日期");
            dt_xuanzhe.Columns.Remove("车号体系");
            dt_xuanzhe.Columns.Remove("调度区域");
            dt_xuanzhe.Columns.Remove("装货点");
            dt_xuanzhe.Columns.Remove("卸货点");
            dt_xuanzhe.Columns.Remove("产品名称");
            dt_xuanzhe.Columns.Remove("单价");
            dt_xuanzhe.Columns.Remove("外雇单价");
            dt_xuanzhe.Columns.Remove("空车油耗系数");
            dt_xuanzhe.Columns.Remove("重车油耗系数");
            dt_xuanzhe.Columns.Remove("油价");
            dt_xuanzhe.Columns.Add("运单数", Type.GetType("System.String"));
            dt_xuanzhe.Columns["运单数"].SetOrdinal(0);
            dt_fenxi_lirun("业务员", dt_baobiao);
        }

        /// <summary>
        /// The driver view keeps only the fuel and mileage columns in the whitelist below and
        /// leaves out rows whose 调度区域 contains 雇 or 租.
        /// </summary>
        private void button_主驾_Click(object sender, EventArgs e)
        {
            rowMergeView1.DataSource = null;
            if (dt_baobiao.Rows.Count == 0) { return; }
            dt_xuanzhe = new DataTable();
            dt_xuanzhe = dt_baobiao.Clone();
            // Each name is wrapped in ^ so matching is exact: a column named 油耗 would not match
            // because "^油耗^" does not occur here.
            string xuanzhe = "^主驾^车牌号^调度区域^空车油耗系数^重车油耗系数^空车油耗^重车油耗^重车底道油耗系数^油价^标准重程^标准空程^标准里程^重车高速公里数^重车底道公里数^实际空程^行驶里程^当趟加油量^标准里程-行驶里程^标准油耗^标准油耗-加油量^节油款^加油量-现金^加油费-储值卡^加油费-车场^加油费-德州^加油费-任丘^加油费-其他^加油费-上海^加油费-天津^";
            // Walks from the last column to the first, so removing a column never shifts the index
            // of a column still to be visited.
            for (int i = dt_xuanzhe.Columns.Count, j = 0; j < i; j++)
            {
                if (!xuanzhe.Contains("^" + dt_xuanzhe.Columns[i - j - 1].ColumnName + "^"))
                {
                    dt_xuanzhe.Columns.Remove(dt_xuanzhe.Columns[i - j - 1].ColumnName);
                }
            }
            dt_xuanzhe.Columns.Add("运单数", Type.GetType("System.String"));
            dt_xuanzhe.Columns["运单数"].SetOrdinal(0);
            // Moving these three columns to the end in turn leaves them as the last three, which
            // dt_fenxi_lirun's driver loop (up to Count - 3) keeps out of the sums; each must
            // exist in the whitelist result or this line throws.
            dt_xuanzhe.Columns["空车油耗系数"].SetOrdinal(dt_xuanzhe.Columns.Count - 1);
            dt_xuanzhe.Columns["重车油耗系数"].SetOrdinal(dt_xuanzhe.Columns.Count - 1);
            dt_xuanzhe.Columns["油价"].SetOrdinal(dt_xuanzhe.Columns.Count - 1);
            // The filter is applied to a copy only; it is replaced two lines below with the
            // empty-车牌号 filter before dt_baobiao is overwritten.
            dt_baobiao.DefaultView.RowFilter = "调度区域 not like '%雇%' and 调度区域 not like '%租%'";
            DataTable dt_fenxi = dt_baobiao.DefaultView.ToTable();
            dt_fenxi_lirun("主驾", dt_fenxi);
            dt_baobiao.DefaultView.RowFilter = "车牌号 not like ''";
            dt_baobiao = dt_baobiao.DefaultView.ToTable();
        }

        /// <summary>
        /// Fills dt_xuanzhe with one row per distinct value of column xiangmu_fenxi in dt, then
        /// inserts a 合计 row at index 0 and binds the result to the grid; the driver view takes a
        /// separate, simpler branch.
        /// </summary>
        private void dt_fenxi_lirun(string xiangmu_fenxi, DataTable dt)
        {
            if (xiangmu_fenxi!="主驾")
            {
                // ToTable(true, column) returns the distinct key values, one row each.
                DataTable leixing = dt.DefaultView.ToTable(true, xiangmu_fenxi);
                DataRow row = dt_xuanzhe.NewRow();
                for (int i = 0; i < leixing.Rows.Count; i++)
                {
                    row = dt_xuanzhe.NewRow();
                    // Waybill count for the group is the number of detail rows whose key equals
                    // this value.
                    row["运单数"] = dt.Select(xiangmu_fenxi + " =  '" + leixing.Rows[i][xiangmu_fenxi].ToString() + "'").Length.ToString();
                    row[xiangmu_fenxi] = leixing.Rows[i][xiangmu_fenxi].ToString();


                    // Starts at 2 to skip 运单数 and the next column, and stops four columns from the
                    // end; the four ratio fields below are written after this loop.
                    for (int j = 2; j < dt_xuanzhe.Columns.Count - 4; j++)
                    {
                        try
                        {
                            // Sums are rounded to whole numbers, e.g. a group total of 1234.6
                            // becomes 1235.
                            if (!dt_xuanzhe.Columns[j].ColumnName.Contains("利润率"))
                            {
                                row[dt_xuanzhe.Columns[j].ColumnName] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dt.Compute("Sum(`" + dt_xuanzhe.Columns[j].ColumnName + "`)", xiangmu_fenxi + " = '" + leixing.Rows[i][xiangmu_fenxi].ToString() + "'").ToString()).ToString("F0")).ToString());
                            }
                            else
                            {
                                double ssk = 0;
                                // Rate columns are rebuilt from values already written to this
                                // row, so 运营金额 and the matching 毛利 column must come earlier in
                                // column order. The three characters after 利润率 are kept as a
                                // suffix, so 利润率X reads 毛利X and plain 利润率 reads 毛利; 250 of 1000
                                // gives 25 and is stored as "25%". When revenue is 0 or less the
                                // rate stays 0.
                                if (Form1.jichulei.string_to_double(row["运营金额"].ToString()) > 0)
                                {
                                    ssk = 100 * Form1.jichulei.string_to_double(row["毛利" + dt_xuanzhe.Columns[j].ColumnName.Substring(3, dt_xuanzhe.Columns[j].ColumnName.Length - 3)].ToString()) / Form1.jichulei.string_to_double(row["运营金额"].ToString());
                                }
                                row[dt_xuanzhe.Columns[j].ColumnName] = (double.Parse(double.Parse(ssk.ToString()).ToString("F1")).ToString()) + "%";
                            }
                        }
                        catch (Exception)
                        {
                            row[dt_xuanzhe.Columns[j].ColumnName] = 0;
                        }
                    }
                    // Ratios are worked out from this row's own totals and kept to two decimals,
                    // e.g. 600 实际重程 over 800 行驶里程 gives 0.75.
                    double sskf = Form1.jichulei.string_to_double(row["实际重程"].ToString()) / Form1.jichulei.string_to_double(row["行驶里程"].ToString());
                    row["重程比例"] =double.Parse(double.Parse(sskf.ToString()).ToString("F2")).ToString();

                    double zzbl = Form1.jichulei.string_to_double(row["在途支出总计"].ToString()) / Form1.jichulei.string_to_double(row["运营金额"].ToString());
                    double gzbl = Form1.jichulei.string_to_double(row["司机工资"].ToString()) / Form1.jichulei.string_to_double(row["运营金额"].ToString());
                    // Share of working time in working plus waiting time, e.g. 30 and 10 give
                    // 0.75.
                    double gzsj = Form1.jichulei.string_to_double(row["工作时长"].ToString()) / (Form1.jichulei.string_to_double(row["工作时长"].ToString())+ Form1.jichulei.string_to_double(row["等待时长"].ToString()));
                    row["在途支出比例"] = double.Parse(double.Parse(zzbl.ToString()).ToString("F2")).ToString() ;
                    row["工资比例"] = double.Parse(double.Parse(gzbl.ToString()).ToString("F2")).ToString();
                    row["工作时长比例"] = double.Parse(double.Parse(gzsj.ToString()).ToString("F2")).ToString();

                    dt_xuanzhe.Rows.Add(row);

                }
                // Sorting on 毛利 and then ToTable makes a new table in that order; 合计 is inserted
                // after this step, so it stays at the top.
                dt_xuanzhe.DefaultView.Sort = "毛利";
                dt_xuanzhe = dt_xuanzhe.DefaultView.ToTable();
                row = dt_xuanzhe.NewRow();
                // The total waybill count comes from dt itself rather than from summing the group
                // counts.
                row["运单数"] = dt.Rows.Count.ToString();
                row[xiangmu_fenxi] = "合计";
                for (int j = 2; j < dt_xuanzhe.Columns.Count - 4; j++)
                {
                    try
                    {
                        if (!dt_xuanzhe.Columns[j].ColumnName.Contains("利润率"))
                        {
                            // Totals add up the group rows already built, excluding any group
                            // whose key is empty, so they sum the whole-number group values.
                            // Profit rates are worked out again from the totals and are not
                            // averaged.
                            row[dt_xuanzhe.Columns[j].ColumnName] =Form1.jichulei.string_to_double(double.Parse(double.Parse(dt_xuanzhe.Compute("Sum(`" + dt_xuanzhe.Columns[j].ColumnName + "`)", xiangmu_fenxi + " <> ''").ToString()).ToString("F0")).ToString());
                        }
                        else
                        {
                            double ssk = 0;
                            if (Form1.jichulei.string_to_double(row["运营金额"].ToString()) > 0)
                            {
                                ssk = 100 * Form1.jichulei.string_to_double(row["毛利" + dt_xuanzhe.Columns[j].ColumnName.Substring(3, dt_xuanzhe.Columns[j].ColumnName.Length - 3)].ToString()) / Form1.jichulei.string_to_double(row["运营金额"].ToString());
                            }
                            row[dt_xuanzhe.Columns[j].ColumnName] = (double.Parse(double.Parse(ssk.ToString()).ToString("F1")).ToString()) + "%";
                        }
                    }
                    catch (Exception)
                    {
                        // Failed totals are left blank here, whereas failed group cells were set
                        // to 0.
                        row[dt_xuanzhe.Columns[j].ColumnName] = "";
                    }
                }
                double ssks = Form1.jichulei.string_to_double(row["实际重程"].ToString()) / Form1.jichulei.string_to_double(row["行驶里程"].ToString());
                row["重程比例"] = double.Parse(double.Parse(ssks.ToString()).ToString("F2")).ToString();

                double zzbls = Form1.jichulei.string_to_double(row["在途支出总计"].ToString()) / Form1.jichulei.string_to_double(row["运营金额"].ToString());
                double gzbls = Form1.jichulei.string_to_double(row["司机工资"].ToString()) / Form1.jichulei.string_to_double(row["运营金额"].ToString());
                double gzsjs = Form1.jichulei.string_to_double(row["工作时长"].ToString()) / (Form1.jichulei.string_to_double(row["工作时长"].ToString()) + Form1.jichulei.string_to_double(row["等待时长"].ToString()));
                row["在途支出比例"] = double.Parse(double.Parse(zzbls.ToString()).ToString("F2")).ToString();
                row["工资比例"] = double.Parse(double.Parse(gzbls.ToString()).ToString("F2")).ToString();
                row["工作时长比例"] = double.Parse(double.Parse(gzsjs.ToString()).ToString("F2")).ToString();
                dt_xuanzhe.Rows.InsertAt(row, 0);
            }
            else
            {
                // Driver branch: no rate or ratio columns, sums kept to two decimals, and rows
                // ordered by driver name.
                DataTable leixing1 = dt.DefaultView.ToTable(true, xiangmu_fenxi);
                DataRow row1 = dt_xuanzhe.NewRow();
                for (int i1 = 0; i1 < leixing1.Rows.Count; i1++)
                {
                    row1 = dt_xuanzhe.NewRow();
                    row1["运单数"] = dt.Select(xiangmu_fenxi + " =  '" + leixing1.Rows[i1][xiangmu_fenxi].ToString() + "'").Length.ToString();
                    row1[xiangmu_fenxi] = leixing1.Rows[i1][xiangmu_fenxi].ToString();


                    // Starts at 3, skipping 运单数 and the two columns after it, and stops before the
                    // three coefficient and price columns that button_主驾 moved to the end.
                    for (int j1 = 3; j1 < dt_xuanzhe.Columns.Count - 3; j1++)
                    {
                        try
                        {
                            row1[dt_xuanzhe.Columns[j1].ColumnName] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dt.Compute("Sum(`" + dt_xuanzhe.Columns[j1].ColumnName + "`)", xiangmu_fenxi + " = '" + leixing1.Rows[i1][xiangmu_fenxi].ToString() + "'").ToString()).ToString("F2")).ToString());
                        }
                        catch (Exception)
                        {
                            row1[dt_xuanzhe.Columns[j1].ColumnName] = 0;
                        }
                    }
                    dt_xuanzhe.Rows.Add(row1);

                }
                dt_xuanzhe.DefaultView.Sort = "主驾";
                dt_xuanzhe = dt_xuanzhe.DefaultView.ToTable();
                row1 = dt_xuanzhe.NewRow();
                row1["运单数"] = dt.Rows.Count.ToString();
                row1[xiangmu_fenxi] = "合计";
                for (int j1 = 3; j1 < dt_xuanzhe.Columns.Count - 3; j1++)
                {
                    try
                    {
                        row1[dt_xuanzhe.Columns[j1].ColumnName] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dt_xuanzhe.Compute("Sum(`" + dt_xuanzhe.Columns[j1].ColumnName + "`)", xiangmu_fenxi + " <> ''").ToString()).ToString("F2")).ToString());
                    }
                    catch (Exception)
                    {
                        row1[dt_xuanzhe.Columns[j1].ColumnName] = "";
                    }
                }
                dt_xuanzhe.Rows.InsertAt(row1, 0);
            }
            this.rowMergeView1.DataSource = dt_xuanzhe;
            // Freezing column 3 also freezes every column to its left, so the count and key
            // columns stay visible while scrolling.
            rowMergeView1.Columns[3].Frozen = true;
        }

        /// <summary>
        /// Loads the detail rows for the picked month, limited to the user's own waybills where
        /// permissions require it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            string leixian = "";
            // Users with the ^业务^ right and none of the three broader rights only see rows where
            // they are the 业务员.
            if ((Publec_Class.UserXiTongquanxian.ToString().Contains("^业务^") && !Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^")
               && !Publec_Class.UserXiTongquanxian.ToString().Contains("^公司决策层^") && !Publec_Class.UserXiTongquanxian.ToString().Contains("^全部业务^")))
            {
                leixian = " 业务员  = '" + Publec_Class.UserName + "'";
            }
            // This account gets a 调度区域 condition, which replaces any salesperson condition set
            // above.
            if (Publec_Class.UserAccount == "100000001")
            {
                leixian = " 调度区域 like '%飞达国五%' ";
            }
            this.rowMergeView1.DataSource = null;
            dt_baobiao = new DataTable();
            dt_baobiao = Form1.jichulei.lirunbiao_chaxun_mingxi(this.dateTimePicker开始日期.Text.ToString().Substring(0, 5), leixian);
            if (dt_baobiao.Rows.Count == 0) { return; }
            
            // Both totals count only rows that have a 运单号.
            double yuns = double.Parse(dt_baobiao.Compute("Sum(`运营金额`)", "运单号 <> ''").ToString());
            double guifei = double.Parse(dt_baobiao.Compute("Sum(`管理费用`)", "运单号 <> ''").ToString());
            // Spreads the total 管理费用 over rows in proportion to 运营金额: a total of 1000 over revenue
            // of 50000 gives a row with 5000 revenue 100.00. The loop is skipped when total
            // revenue is 0 or less, which leaves the loaded fee values as they were.
            if (yuns > 0)
            {
                for (int i = 0; i < dt_baobiao.Rows.Count; i++)
                {
                    dt_baobiao.Rows[i]["管理费用"] = guifei * Form1.jichulei.string_to_double(dt_baobiao.Rows[i]["运营金额"].ToString()) / yuns;
                    dt_baobiao.Rows[i]["管理费用"] = double.Parse((Form1.jichulei.string_to_double(dt_baobiao.Rows[i]["管理费用"].ToString())).ToString("F2"));
                }
            }
            this.rowMergeView1.DataSource = dt_baobiao;
        }

        /// <summary>
        /// Copies every grid cell as text into a new table named after the grid columns, then
        /// writes it through NPOIclass to the chosen .xls path.
        /// </summary>
        private void 导出EXCEL表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.rowMergeView1.Rows.Count == 0)
            {
                return;
            }
            DataTable dt = new DataTable();
            for (int c = 0; c < this.rowMergeView1.Columns.Count; c++)//创建表的字段名
            {
                DataColumn dc = new DataColumn(this.rowMergeView1.Columns[c].Name.ToString());
                dt.Columns.Add(dc);
            }
            for (int i = 0; i < this.rowMergeView1.Rows.Count; i++)//创建表的数据
            {
                DataRow dr = dt.NewRow();
                for (int ss = 0; ss < dt.Columns.Count; ss++)
                {
                    // Convert.ToString turns a null cell into an empty string rather than
                    // throwing.
                    dr[ss] = Convert.ToString(this.rowMergeView1.Rows[i].Cells[ss].Value);
                }
                dt.Rows.Add(dr);
            }
            SaveFileDialog save = new SaveFileDialog();
            save.FileName = "priribex.xls";
            save.Filter = "xls文件|*.xls";
            if (save.ShowDialog() == DialogResult.OK)
            {
                string path = save.FileName;
                Form1.NPOIclass.DataTableToExcel(dt, 0, "", Form1.jichulei.thisdate(), path, "priribex", "");
            }
        }

        /// <summary>
        /// Runs month-end processing on the month's full, unrestricted detail rows, then shows that
        /// month's rows from the month-end table.
        /// </summary>
        private void button_月结_Click(object sender, EventArgs e)
        {
            Form1.jichulei.yuejie_lirun(dateTimePicker开始日期.Text.ToString().Substring(0, 5), Form1.jichulei.lirunbiao_chaxun_mingxi(dateTimePicker开始日期.Text.ToString().Substring(0, 5), ""));
            DataTable dt = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_月结表   where   月份 =  '" + dateTimePicker开始日期.Text.ToString().Substring(0, 5) + "' ", "基础表_数据处理_财务表_月结表").Tables[0];
            this.rowMergeView1.DataSource = null;
            this.rowMergeView1.DataSource = dt;
            MessageBox.Show("OK!");
        }

        /// <summary>
        /// Exports fuel details for the drivers' own vehicles, leaving out rows whose 调度区域 contains
        /// 雇 or 租, keeping only the whitelisted columns.
        /// </summary>
        private void 导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // dt is the same table as dt_baobiao. The filter set on it is cleared from
            // dt_baobiao's default view once the filtered copy is taken.
            DataTable dt = dt_baobiao;
            dt.DefaultView.RowFilter = "调度区域 not like '%雇%' and 调度区域 not like '%租%'";
            dt = dt.DefaultView.ToTable();
            // Clearing the filter right after copying leaves dt_baobiao's view as it was for the
            // grid.
            dt_baobiao.DefaultView.RowFilter = "";
            string xuanzhe = "^运单号^出车日期^主驾^车牌号^调度区域^空车油耗系数^重车高速油耗系数^重车底道油耗系数^空车油耗^重车油耗^油价^标准重程^标准空程^标准里程^重车高速公里数^重车底道公里数^实际空程^行驶里程^当趟加油量^标准里程-行驶里程^标准油耗^标准油耗-加油量^当趟节油款^加油量-现金^加油费-储值卡^加油费-车场^加油费-德州^加油费-任丘^加油费-其他^加油费-上海^加油费-天津^";
            // Walks columns from last to first so removals do not shift columns still to be
            // checked. Names are changed before the whitelist test so that 加油量 and 重车油耗系数 survive
            // under their export names; the renames touch only the copy.
            for (int i = dt.Columns.Count, j = 0; j < i; j++)
            {
                if (dt.Columns[i - j - 1].ColumnName == "加油量")
                {
                    dt.Columns[i - j - 1].ColumnName = "当趟加油量";
                }
                if (dt.Columns[i - j - 1].ColumnName == "重车油耗系数")
                {
                    dt.Columns[i - j - 1].ColumnName = "重车高速油耗系数";
                }
                if (!xuanzhe.Contains("^" + dt.Columns[i - j - 1].ColumnName + "^"))
                {
                    dt.Columns.Remove(dt.Columns[i - j - 1].ColumnName);
                }
            }
            SaveFileDialog save = new SaveFileDialog();
            save.FileName = "平通_油耗明细表.xls";
            save.Filter = "xls文件|*.xls";
            if (save.ShowDialog() == DialogResult.OK)
            {
                string path = save.FileName;
                Form1.NPOIclass.DataTableToExcel(dt, 0, "", Form1.jichulei.thisdate(), path, "油耗明细表", "");
            }
        }

        /// <summary>
        /// Opens the separate finance-data window as a standalone form.
        /// </summary>
        private void button_财务表_Click(object sender, EventArgs e)
        {
            数据处理_财务数据 a = new 数据处理_财务数据();
            a.Show();
        }

        /// <summary>
        /// Runs the accrual and wage-split routine for the picked month; the grid is not refreshed,
        /// so the message asks the user to query again.
        /// </summary>
        private void button_计提核算与工资分解_Click(object sender, EventArgs e)
        {
            Form1.jichulei.yuejie_lirun_feiyongfenjie(dateTimePicker开始日期.Text.ToString().Substring(0, 5));    
            MessageBox.Show("完成财务费用统计和工资订单分解，请重新点击“查询”");
        }

        /// <summary>
        /// The handler only shows a notice; the button is also disabled and hidden in the designer.
        /// </summary>
        private void button_匹配客户回款_Click(object sender, EventArgs e)
        {
            MessageBox.Show("不再使用。22.02.04");
        }
    }
}
