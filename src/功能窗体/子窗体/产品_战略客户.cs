/*
 * Charts each settlement customer's monthly delivery volume and a delivery-evenness score, and
 * lists the customers in a merged-row grid. The Load event and the query button both call 量价图显示,
 * which loads the price rows for the picker range into dscpjage, then loads the delivery rows and
 * builds one ZedGraph pane per customer plus a summary table for the grid. Clicking a grid cell
 * runs that redraw again and opens a popup with the customer's details; leaving the grid closes
 * it. The query button also stores the range in Form1.kehufenxiriqi, which the export menu items
 * use to name their files. lirungongxianlv reads the prices in dscpjage, so it needs 量价图显示 to have
 * run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using zentedor.myclass;
using ZedGraph;

namespace zentedor.功能窗体.子窗体
{
    public partial class 产品_战略客户 : Form
    {
        ClassOptionData OptionData = new ClassOptionData();
        /// <summary>
        /// Read only by xiaoliangheji. 量价图显示 declares its own local dt, so the table bound to the
        /// grid is not this field.
        /// </summary>
        private DataTable dt;
        ClassProductInfo chanpininfo;
        string tumingcheng = "", liemingcheg = "", cpsjpd="", chaxuntiaojian = "";

        /// <summary>
        /// 利润贡献率明细数据表
        /// </summary>
        DataTable dtliangjiamingxi = new DataTable();

        /// <summary>
        /// 用途表
        /// </summary>
        DataTable dtyongtu = new DataTable();
        /// <summary>
        /// Chart data passed to the zoom window when the usage chart is double-clicked.
        /// </summary>
        string[,] tuxingshujv_yongtu;
        /// <summary>
        /// Copied into the query button's text on each grid cell click.
        /// </summary>
        string cpbmdj = "";
        /// <summary>
        /// Holds the last popup opened so the next click or a mouse leave can close it. This keeps
        /// at most one popup referenced at a time.
        /// </summary>
        悬浮窗体 悬浮窗体single;
        /// <summary>
        /// 产品价格
        /// </summary>
        DataSet dscpjage = new DataSet();
        public 产品_战略客户()
        {
            InitializeComponent();
            // The picker text becomes yyyy.MM. The queries use that text directly as a month key
            // and add .01 or .31 to it for day-level bounds.
            dateTimePicker开始日期.CustomFormat = "yyyy.MM";//这个是关键
            dateTimePicker开始日期.Format = DateTimePickerFormat.Custom;
            dateTimePicker结束日期.CustomFormat = "yyyy.MM";//这个是关键
            dateTimePicker结束日期.Format = DateTimePickerFormat.Custom;
            // The start defaults to six months before the end picker's value.
            // Mono的DateTimePicker按CustomFormat精确解析Text，所以直接设Value
            dateTimePicker开始日期.Value = dateTimePicker结束日期.Value.AddMonths(-6);
            rowMergeView1.TopLeftHeaderCell.Value = "ID";//赋值
        }
        private void 产品_战略客户_Load(object sender, EventArgs e)
        {
            量价图显示();
        }
        private void button查询_Click(object sender, EventArgs e)
        {
            cpsjpd = "";
            // Start text S and end text E give "S' and  'E". The export handlers turn that back
            // into "S-E" for file names, so the separator must stay exactly as written here.
            Form1.kehufenxiriqi = dateTimePicker开始日期.Text.ToString() + "' and  '" + dateTimePicker结束日期.Text.ToString();
            量价图显示();
        }
        private void 量价图显示()
        {
            // MasterPane.Add below appends panes, so the old ones are cleared first; otherwise
            // every redraw would stack another set of customer panes.
            量价图.MasterPane.PaneList.Clear();//清空图形
            DataTable dt = new DataTable();

            #region 定义表
            DataColumnCollection columns = dt.Columns;
            // Summary rows fill only 客户名称, 利润贡献率 (always 0 here) and 对标产品销量. 提货均衡值 and 区间销量 stay
            // null.
            DataColumn[] names = new DataColumn[] 
                {
                    new DataColumn("客户名称",typeof(string)),
                    new DataColumn("利润贡献率",typeof(double)),
                    new DataColumn("提货均衡值",typeof(double)),
                    new DataColumn("区间销量",typeof(double)),
                    new DataColumn("对标产品销量",typeof(double)),
                };
            columns.AddRange(names);
            #endregion
            #region 查询价格表
            string wheretiaojian;
            // The range runs from the first to the 31st of the picked months, e.g. "yyyy.MM.01" to
            // "yyyy.MM.31", so whole end months are included. Only rows whose sales unit matches
            // the pattern are loaded.
            dscpjage = OptionData.ExSQLDataSet("  select 产品编码, 销售价格, 开始日期 from 基础表_销售价格 where  开始日期 between @p0 and @p1 and  销售单位 like '%zenmerix%' order by 开始日期 ", "基础表_销售价格", dateTimePicker开始日期.Text + ".01", dateTimePicker结束日期.Text + ".31");
            // The distinct product codes that have a price change in the range; they decide which
            // delivery rows survive the filter below.
            DataTable dt1 = dscpjage.Tables[0].DefaultView.ToTable(true, new string[] { "产品编码" });
            wheretiaojian = "(";
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // Each code adds "产品编码='X' or ", so the string always ends with "or " before the
                // trim below.
                wheretiaojian = wheretiaojian + " 产品编码='" + dt1.Rows[i]["产品编码"].ToString() + "' or ";
                
            }
            // Cuts the trailing "or " and closes the bracket. Codes A and B give "( 产品编码='A' or
            // 产品编码='B' )". A range without price rows keeps no delivery row.
            wheretiaojian = dt1.Rows.Count == 0 ? "(false)" : wheretiaojian.ToString().Substring(0, wheretiaojian.Length - 3)+ ")";
            #endregion
            #region 获取月份
            string sql各月需求;
            sql各月需求 = "  select * from 基础表_销售交货单_客户统计 where 月份 between @p0 and @p1 and  销售组织 like '%zenmerix%'"
                + " and ( 结算单位 like '%galrerix%' or 结算单位 like '%elronix%' or 结算单位 like '%quatenix%'"
                +" or 结算单位 like '%pelletia%' or 结算单位 like '%zalvodex%' or 结算单位 like '%quavolin%' ) and 产品大类='合成树脂'  "
                + " order by 发货日期 ";
            // Month bounds here are the plain yyyy.MM texts, matched against the 月份 column. Only
            // the listed settlement-unit patterns and the 合成树脂 category are loaded, ordered by
            // ship date.
            DataTable 日期统计 = OptionData.ExSQLDataSet(sql各月需求, "基础表_销售交货单_客户统计", dateTimePicker开始日期.Text, dateTimePicker结束日期.Text).Tables[0];
            // One distinct settlement unit per row; each one gets its own chart pane and grid row.
            DataTable Dt手机号 = 日期统计.DefaultView.ToTable(true, new string[] { "结算单位" });
            // The distinct months over all customers form one shared X axis. Every pane therefore
            // has the same labels, and a customer with no delivery in a month gets 0 there.
            DataTable dt日期 = 日期统计.DefaultView.ToTable(true, new string[] { "月份" });
            日期统计.DefaultView.RowFilter = wheretiaojian;
            DataTable dt筛选后统计 = 日期统计.DefaultView.ToTable();
            #endregion
            #region 循环添加折线图
            for (int i2 = 0; i2 < Dt手机号.Rows.Count; i2++)
            {
                double xiaoliang合计 = 0d;//各月采购总量
                double lirunlv = 0d;//利润贡献率
                //累计计算
                dt筛选后统计.DefaultView.RowFilter= "结算单位='" + Dt手机号.Rows[i2]["结算单位"].ToString() + "'";
                // DataTable.Compute applies its own filter and ignores DefaultView.RowFilter, so
                // this total covers all of the customer's loaded rows, including products without
                // price rows.
                xiaoliang合计 = double.Parse(日期统计.Compute("Sum(交货数量)", "结算单位='" + Dt手机号.Rows[i2]["结算单位"].ToString() + "'").ToString());
                DataRow temp; 
                temp = dt.NewRow();
                #region 进销存表数据
                temp["利润贡献率"] = lirunlv;
                temp["客户名称"] = Dt手机号.Rows[i2]["结算单位"].ToString();
                // Going through ToString("F0") rounds to a whole number, e.g. 1234.6 becomes 1235.
                temp["对标产品销量"] = double.Parse(xiaoliang合计.ToString("F0"));
                dt.Rows.Add(temp);
                #endregion
                #region 图形开始
                GraphPane myGraphPane;
                myGraphPane = new GraphPane();
                // Panes are only appended here; SetLayout after the loop arranges them into a
                // grid.
                量价图.MasterPane.Add(myGraphPane);
                量价图.IsAutoScrollRange = true;
                myGraphPane.Title.Text = Dt手机号.Rows[i2]["结算单位"].ToString();
                myGraphPane.Border.IsVisible = false; //图表区边框
                // The Y2 axis carries the evenness score, which stays in 0–100 (see
                // tihuo_junhengzhi), so it is not squeezed against volumes on the left axis.
                myGraphPane.Y2Axis.IsVisible = true;//  y2轴可用  
                myGraphPane.YAxis.MinorTic.Size = 0;
                myGraphPane.Y2Axis.MinorTic.Size = 0;//次刻度长度
                myGraphPane.XAxis.MinorTic.Size = 1;
                myGraphPane.Y2Axis.Title.Text = "提货均衡值";
                myGraphPane.Y2Axis.Title.FontSpec.Angle = 0f;
                myGraphPane.YAxis.Title.Text = "采购量";

                DataTable dt_sj1 = 日期统计.DefaultView.ToTable();
                #endregion
                #region 添加之前要清理X数组
                //添加之前要清理X数组
                string[] X数组 = new string[dt日期.Rows.Count];
                double[] Y数组提货 = new double[dt日期.Rows.Count];//需求
                double[] Y数组采购 = new double[dt日期.Rows.Count];//采购量
                double[] Y数组提货均衡值 = new double[dt日期.Rows.Count];//提货均衡值
                for (int j2 = 0; j2 < dt日期.Rows.Count; j2++)
                {
                    X数组[j2] = dt日期.Rows[j2]["月份"].ToString();//月份
                    Y数组采购[j2] = 0d;
                    Y数组提货均衡值[j2] = 0d;
                    // This overwrites the view filter on 日期统计 for each month, so the view no
                    // longer holds the price-code filter set above.
                    日期统计.DefaultView.RowFilter = "结算单位='" + Dt手机号.Rows[i2]["结算单位"].ToString()+"'  and 月份 =  '"+dt日期.Rows[j2]["月份"].ToString()+"'";
                    DataTable Dt筛选数据 = 日期统计.DefaultView.ToTable();
                    if (Dt筛选数据.Rows.Count > 0)
                    {
                        Y数组采购[j2] = double.Parse(Dt筛选数据.Compute("Sum(交货数量)", "结算单位='" + Dt手机号.Rows[i2]["结算单位"].ToString()+"'").ToString());
                        // The score is computed from this customer's rows for this month only.
                        Y数组提货均衡值[j2] = tihuo_junhengzhi(Dt筛选数据, dt日期.Rows[j2]["月份"].ToString());//计算均衡值
                    }
                    // The three series always add up to 4500 for a month. A total of 3000 with
                    // score 60 gives purchase 2940 and demand 4500-2940-60 = 1500. A month with no
                    // rows gives 0, 0 and 4500.
                    Y数组采购[j2] = Y数组采购[j2] - Y数组提货均衡值[j2];
                    Y数组提货[j2] = 4500 - Y数组采购[j2] - Y数组提货均衡值[j2];//需求
                }
                LineItem myCurve;
                // This curve is drawn against the Y2 axis, separate from the volume curves.
                myCurve = myGraphPane.AddCurve("提货均衡值", null, Y数组提货均衡值, Color.Black, SymbolType.Diamond);
                myCurve.IsY2Axis = true;  //y2轴是否显示
                myCurve = myGraphPane.AddCurve("采购量", null, Y数组采购, Color.Green, SymbolType.Circle);
                myCurve.Line.Width = 1.5F;
                myCurve.Line.SmoothTension = 0.6f;
                myCurve.Symbol.Fill = new ZedGraph.Fill(Color.White);
                myCurve.Symbol.Size = 10;
                myCurve = myGraphPane.AddCurve("需求量", null, Y数组提货, Color.FromArgb(200, 55, 135), SymbolType.Triangle);
                myCurve.Line.Width = 1.5F;
                myCurve.Symbol.Fill = new ZedGraph.Fill(Color.White);
                myCurve.Line.Fill = new ZedGraph.Fill(Color.White, Color.FromArgb(160, 230, 145, 205), 90F);
                myCurve.Symbol.Size = 10;
                myGraphPane.Fill = new Fill(Color.WhiteSmoke, Color.Lavender, 0F);
                myGraphPane.Chart.Fill = new Fill(Color.FromArgb(255, 255, 245), Color.FromArgb(255, 255, 190), 90F);
                myGraphPane.XAxis.MajorTic.IsBetweenLabels = true;
                myGraphPane.XAxis.Scale.TextLabels = X数组;  //X轴标签
                myGraphPane.XAxis.Type = AxisType.Text;
                myGraphPane.XAxis.MajorGrid.IsVisible = true;
                myGraphPane.YAxis.MajorGrid.IsVisible = true;
                myGraphPane.Y2Axis.MajorGrid.IsVisible = true;
                // LineType.Stack makes ZedGraph draw the curves cumulatively, not each from zero.
                myGraphPane.LineType = LineType.Stack;
                #endregion
            }
            #region 更新及显示到控件
            System.Drawing.Graphics g;
            g = 量价图.CreateGraphics();
            try
            {
                // SquareColPreferred lays out all customer panes in a near-square grid. AxisChange
                // then rescales each pane before the repaint.
                量价图.MasterPane.SetLayout(g, PaneLayout.SquareColPreferred);
                量价图.AxisChange();
                量价图.Refresh();
            }
            finally
            {
                if (g != null)
                    g.Dispose();
            }
            #endregion
            #endregion
            GC.Collect();
            #region 显示表格
            // The grid binds through the table's DefaultView, so the rows appear sorted by
            // customer name.
            dt.DefaultView.Sort = "客户名称";
            rowMergeView1.DataSource = dt;
            #endregion 
        }
        /// <summary>
        /// 取提货均衡值
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private double tihuo_junhengzhi(DataTable dt, string yuefen)
        {
            // Splits the month into five day buckets and compares each bucket's volume with an
            // even fifth of the month's total. The average closeness becomes a 0–100 score.
            double pingjunxiaoliang = 0d, q1 = 0d, q2 = 0d, q3 = 0d, q4 = 0d, q5 = 0d,junheng;
            // The average is the month's total divided by 5, the volume each bucket would hold if
            // deliveries were perfectly even.
            pingjunxiaoliang = double.Parse(dt.Compute("Sum(交货数量)", "结算单位 <> ''").ToString()) / 5;
            //循环日历表
            #region q1
            if (dt.Select("发货日期 >=  '" + yuefen + ".01' and 发货日期 <=  '" + yuefen + ".06'").Length > 0)
            {
                q1 = double.Parse(dt.Compute("Sum(交货数量)", "发货日期 >=  '" + yuefen + ".01' and 发货日期 <=  '" + yuefen + ".06'").ToString());
            }
            #endregion
            #region q2
            // The buckets are days 01–06, 07–12, 13–18, 19–24 and 25–31, using bounds in
            // yyyy.MM.dd form built from the month text. A bucket with no rows keeps 0.
            if (dt.Select("发货日期 >=  '" + yuefen + ".07' and 发货日期 <=  '" + yuefen + ".12'").Length > 0)
            {
                q2 = double.Parse(dt.Compute("Sum(交货数量)", "发货日期 >=  '" + yuefen + ".07' and 发货日期 <=  '" + yuefen + ".12'").ToString());
            }
            #endregion
            #region q3
            if (dt.Select("发货日期 >=  '" + yuefen + ".13' and 发货日期 <=  '" + yuefen + ".18'").Length > 0)
            {
                q3 = double.Parse(dt.Compute("Sum(交货数量)", "发货日期 >=  '" + yuefen + ".13' and 发货日期 <=  '" + yuefen + ".18'").ToString());
            }
            #endregion
            #region q4
            if (dt.Select("发货日期 >=  '" + yuefen + ".19' and 发货日期 <=  '" + yuefen + ".24'").Length > 0)
            {
                q4 = double.Parse(dt.Compute("Sum(交货数量)", "发货日期 >=  '" + yuefen + ".19' and 发货日期 <=  '" + yuefen + ".24'").ToString());
            }

            #endregion
            #region q5
            if (dt.Select("发货日期 >=  '" + yuefen + ".25' and 发货日期 <=  '" + yuefen + ".31'").Length > 0)
            {
                q5 = double.Parse(dt.Compute("Sum(交货数量)", "发货日期 >=  '" + yuefen + ".25' and 发货日期 <=  '" + yuefen + ".31'").ToString());
            }
            #endregion
            // Example: a total of 500 gives an average of 100. Buckets 200, 0, 100, 100, 100 give
            // ratios 0.5, 0, 1, 1, 1, so the score is 100 × 3.5 / 5 = 70.
            junheng = 100 * (tihuojunhengzhi(pingjunxiaoliang, q1) + tihuojunhengzhi(pingjunxiaoliang, q2) + tihuojunhengzhi(pingjunxiaoliang, q3) + tihuojunhengzhi(pingjunxiaoliang, q4) + tihuojunhengzhi(pingjunxiaoliang, q5)) / 5;
            // The score is rounded to a whole number.
            return double.Parse(junheng.ToString("F0"));
        }

        /// <summary>
        /// 计算小计
        /// </summary>
        /// <param name="riqi"></param>
        /// <param name="chaxunneirong"></param>
        /// <returns></returns>
        private double xiaoliangheji(string riqi,string chaxunneirong)
        {
            // Sums 交货数量 for one month where the column named by liemingcheg equals the given
            // value. It returns 0 when nothing matches, because Compute over no rows does not give
            // a number.
            dt.DefaultView.RowFilter = "月份 = '" + riqi + "' and " + liemingcheg + " = '" + chaxunneirong + "'";
            if (dt.DefaultView.Count > 0)
            {
                return double.Parse(dt.Compute("Sum(交货数量)", "月份 = '" + riqi + "' and " + liemingcheg + " = '" + chaxunneirong + "'").ToString());
            }
            else
            {
                return 0;
            }
        }
        //细览表右键事件
        private void rowMergeView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The redraw rebinds the grid before the clicked row is read, so e.RowIndex is looked
            // up in the freshly bound table.
            量价图显示();
            button查询.Text = cpbmdj;
            if (悬浮窗体single != null)
            {
                悬浮窗体single.Close();
            }
            // 表格里没有“结算单位”列，结算单位在“客户名称”列
            // Single quotes in the name are doubled so it stays one SQL string literal.
            DataSet Ds = OptionData.ExSQLDataSet("select 开增值税发票名称,客户分类,省,城市,基本视图地址 from 基础表_客户信息 where 开增值税发票名称 ='" + rowMergeView1.Rows[e.RowIndex].Cells["客户名称"].Value.ToString().Replace("'", "''") + "'", "基础表_客户信息");
            // The popup opens only when an invoice name exactly equals the clicked customer name.
            if (Ds.Tables[0].Rows.Count > 0)
            {
                // The popup gets the customer name and three lines: the invoice name, province
                // plus city, and the address.
                悬浮窗体single = new 悬浮窗体(rowMergeView1.Rows[e.RowIndex].Cells["客户名称"].Value.ToString(), Ds.Tables[0].Rows[0]["开增值税发票名称"].ToString() + "\r\n" + Ds.Tables[0].Rows[0]["省"].ToString() + Ds.Tables[0].Rows[0]["城市"].ToString() + "\r\n" + Ds.Tables[0].Rows[0]["基本视图地址"].ToString());
                悬浮窗体single.Show();
            }
        }
        private void rowMergeView1_MouseLeave(object sender, EventArgs e)
        {
            if (悬浮窗体single != null)
            {
                悬浮窗体single.Close();
            }
        }
        private void rowMergeView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }
        //导出到EXCEL
        private void 导出用户统计表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog();
            // Replacing the separator turns the stored "S' and  'E" range into "S-E" at the start
            // of the default file name.
            s.FileName = Form1.kehufenxiriqi.Replace("' and  '", "-") + "用户明细数据.xls";
            s.Filter = "xls文件|*.xls";
            if (s.ShowDialog() == DialogResult.OK)
            {
                string filename = s.FileName;
                // Writes dtliangjiamingxi to the chosen path through Form1's NPOI helper, using
                // the sheet name 用户明细 and the current date from Form1.jichulei.
                Form1.NPOIclass.DataTableToExcel(dtliangjiamingxi, 0, "", Form1.jichulei.thisdate(), filename, "用户明细", "");
            }
        }
        private void 导出产品用途统计表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog();
            s.FileName = Form1.kehufenxiriqi.Replace("' and  '", "-") + "用途数据.xls";
            s.Filter = "xls文件|*.xls";
            if (s.ShowDialog() == DialogResult.OK)
            {
                string filename = s.FileName;
                Form1.NPOIclass.DataTableToExcel(dtyongtu, 0, "", Form1.jichulei.thisdate(), filename, "用途", "");
            }
        }
        private void zedGraphControl用途_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            图形放大 图形 = new 图形放大(tuxingshujv_yongtu, "产品用途统计图");
                图形.Show();
        }
        private void button利润贡献率测试_Click(object sender, EventArgs e)
        {
        }
        #region 方法

        /// <summary>
        /// 计算提货均衡率
        /// </summary>
        /// <param name="pingjunxiaoliang"></param>
        /// <param name="xiaoliang"></param>
        /// <returns></returns>
        private double tihuojunhengzhi(double pingjunxiaoliang, double xiaoliang)
        {
            // Returns the ratio of the smaller to the larger value, so a bucket at half or at
            // double the average both score 0.5. A bucket of 0 scores 0, and if both values are 0
            // the division yields NaN.
            double data = xiaoliang / pingjunxiaoliang;
            if (data > 1)
            {
                data = pingjunxiaoliang / xiaoliang;
            }
            return data;
        }

        /// <summary>
        /// 计算利润贡献率
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private double lirungongxianlv(DataTable dt)
        {
            // Builds one row per product with its volume, revenue and price averages. It puts a
            // subtotal row first and returns the revenue-weighted contribution rate, rounded to
            // one decimal.
            DataTable dt2 = new DataTable();
            #region 定义表
            DataColumnCollection columns = dt2.Columns;
            DataColumn[] names = new DataColumn[] 
                {
                    new DataColumn("客户名称",typeof(string)),
                    new DataColumn("利润贡献率",typeof(double)), 
                    new DataColumn("产品编码",typeof(string)), 
                    new DataColumn("生产企业",typeof(string)), 
                    new DataColumn("产品名称",typeof(string)), 
                    new DataColumn("规格牌号",typeof(string)), 
                    new DataColumn("等级",typeof(string)),  
                    new DataColumn("区间销量",typeof(double)),
                    new DataColumn("销售均价",typeof(double)), 
                    new DataColumn("区间均价",typeof(double)),
                    new DataColumn("销售收入",typeof(double)),
                    new DataColumn("贡献利润",typeof(double))
                };
            columns.AddRange(names);
            #endregion

            #region 按照产品循环统计

            DataRow temp;
            temp = dt2.NewRow();
            double lirunlv = 0;

            // Products are distinct on code plus four descriptive columns; the per-product loop
            // then filters by code alone.
            DataTable dt3 = dt.DefaultView.ToTable(true, new string[] { "产品编码", "生产企业", "产品品名", "规格牌号", "等级" });
            for (int i = 0; i < dt3.Rows.Count; i++)
            {
                //查询单独产品数据
                string 产品编码 = dt3.Rows[i]["产品编码"].ToString();
                dt.DefaultView.RowFilter = "产品编码='" + 产品编码 + "'";
                double 贡献利润 = 0;
                lirunlv = 0;
                double 区间销量 = 0;
                double 销售均价 = 0; 
                double 区间均价 = 0;
                temp = dt2.NewRow();
                //循环每一个产品数据
                for (int i2 = 0; i2 < dt.DefaultView.Count; i2++)
                {
                    区间销量 += System.Convert.ToDouble(dt.DefaultView[i2]["交货数量"].ToString());//区间销量累加
                    dscpjage.Tables[0].DefaultView.RowFilter = "产品编码 = '" + 产品编码 + "' and 开始日期 = '" + dt.DefaultView[i2]["发货日期"].ToString() + "'";
                    if (dscpjage.Tables[0].DefaultView.Count > 0)
                    {
                        // Revenue counts only deliveries whose ship date equals a price row's 开始日期
                        // for the same code. Volume counts every delivery, so 10 of 20 tons
                        // matched at 8000 gives an average sale price of 80000/20 = 4000.
                        贡献利润 += System.Convert.ToDouble(dscpjage.Tables[0].DefaultView[0]["销售价格"].ToString()) * System.Convert.ToDouble(dt.DefaultView[i2]["交货数量"].ToString());//利润累加
                    }
                }
                if (贡献利润 > 0)
                {
                    销售均价 = 贡献利润 / 区间销量;
                    dscpjage.Tables[0].DefaultView.RowFilter = "产品编码 <> '' ";
                    // Compute uses its own filter, so this average covers every loaded price row
                    // for the code. Example: prices 8000, 9000 and 10000 average 9000; an 8500
                    // average sale price then gives a rate of 100×8500/9000 ≈ 94.4.
                    区间均价 = double.Parse(dscpjage.Tables[0].Compute("Avg(销售价格)", "产品编码 = '" + 产品编码 + "' ").ToString());
                    lirunlv = (100 * 销售均价) / 区间均价;
                }
                #region 行
                temp["利润贡献率"] = double.Parse(lirunlv.ToString("F1"));
                temp["产品编码"] = 产品编码;
                // The view is still filtered to this code, so the descriptive columns come from
                // its first delivery row.
                temp["生产企业"] = dt.DefaultView[0]["生产企业"].ToString();
                temp["产品名称"] = dt.DefaultView[0]["产品品名"].ToString();
                temp["规格牌号"] = dt.DefaultView[0]["规格牌号"].ToString();
                temp["等级"] = dt.DefaultView[0]["等级"].ToString();
                temp["区间销量"] = double.Parse(区间销量.ToString("F0"));
                temp["销售均价"] = double.Parse(销售均价.ToString("F0"));
                temp["区间均价"] = double.Parse(区间均价.ToString("F0"));
                temp["销售收入"] = double.Parse(贡献利润.ToString("F0"));
                dt2.Rows.Add(temp);
                #endregion
            }
            #endregion

            #region 计算总量、总利润、总均价和小计
            double zongliang = 0;
            double zonglirun = 0;
            double junjia = 0;
            double a2 = 0;
            // The '0' literal is converted to the column's double type, so only positive volumes
            // are summed.
            zongliang = double.Parse(dt2.Compute("Sum(区间销量)", "区间销量"+"> '0'"+"").ToString());
            zonglirun = double.Parse(dt2.Compute("Sum(销售收入)", "销售收入> '0' ").ToString());
            // The overall average price is total revenue over total volume.
            a2 = zonglirun / zongliang;

            junjia = double.Parse(dt2.Compute("Avg(区间均价)", "区间均价 > '0'").ToString());
            #region 小计
            temp = dt2.NewRow();
            temp["利润贡献率"] = 0;
            temp["产品编码"] = "小计";
            temp["生产企业"] = "";
            temp["产品名称"] = "";
            temp["规格牌号"] = "";
            temp["等级"] = "";
            temp["区间销量"] = double.Parse(zongliang.ToString("F0"));
            temp["销售均价"] = double.Parse(a2.ToString("F0"));
            temp["区间均价"] = double.Parse(junjia.ToString("F0"));
            temp["销售收入"] = double.Parse(zonglirun.ToString("F0"));
            // The subtotal row goes to index 0, ahead of the product rows.
            dt2.Rows.InsertAt(temp, 0);
            #endregion
            #endregion

            #region（单个产品的利润贡献率×单个产品的销量占比）累加，得到全部产品的利润贡献率
            double lirunzongheo = 0;
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                if (dt2.Rows[i]["产品编码"].ToString() != "小计")
                {
                    double a1;
                    // a1 is the product's percentage share of total revenue, taken from the
                    // F0-rounded values stored in the rows. Example: revenues 170000 at 94.4 and
                    // 30000 at 100 give 85%×94.4 + 15%×100 ≈ 95.2.
                    a1 = 100 * double.Parse(dt2.Rows[i]["销售收入"].ToString()) / zonglirun;
                    lirunzongheo += a1 * double.Parse(dt2.Rows[i]["利润贡献率"].ToString()) / 100;
                }
            }
            // The subtotal row gets the weighted rate in place of the 0 it was created with.
            dt2.Rows[0]["利润贡献率"] = lirunzongheo.ToString("F1");
            #endregion
            return double.Parse(lirunzongheo.ToString("F1"));
        }
        #endregion

        private void button用户月提货情况_Click(object sender, EventArgs e)
        {
        }

        private void button利润贡献率分析_Click(object sender, EventArgs e)
        {
        }
        private void tuxing()
        {
        }
    }
}
