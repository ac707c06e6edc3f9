/*
 * Places one kind of profit table for three consecutive months side by side in a grid, with a
 * month header over each month's columns. The query button calls lirunbiao_sangeyue, which fetches
 * each month through Form1.jichulei.lirunbiao and merges the rows on 序号 and 项目. That method also
 * records each month's label and column count in yuefen and yuefen_liesu. The button then reads
 * those two arrays to place the span headers, so the arrays are valid only after that call.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace zentedor.功能窗体.数据处理
{
    /// <summary>
    /// 三个月利润对比：同一利润表（利润核算/公司利润核算）连续三个月并排显示
    /// </summary>
    public class 数据处理_利润表_三个月 : Form
    {
        /// <summary>
        /// Selects which profit table lirunbiao builds, and also appears in the window title.
        /// </summary>
        private string panduan_lirun;
        private DateTimePicker dateTimePicker结束月份;
        private Button button_查询;
        private RowMergeView rowMergeView1;

        public 数据处理_利润表_三个月(string panduan)
        {
            InitializeComponent();
            panduan_lirun = panduan;
            this.Text = "三个月利润对比_" + panduan;
            // 和数据处理_财务数据一样，yy-MM就是月结表的月份
            dateTimePicker结束月份.CustomFormat = "yy-MM";
            // CustomFormat only takes effect when Format is set to Custom.
            dateTimePicker结束月份.Format = DateTimePickerFormat.Custom;
        }

        private void InitializeComponent()
        {
            this.dateTimePicker结束月份 = new DateTimePicker();
            this.button_查询 = new Button();
            this.rowMergeView1 = new zentedor.RowMergeView();
            Panel panel1 = new Panel();
            panel1.Dock = DockStyle.Top;
            panel1.Height = 32;
            this.dateTimePicker结束月份.Location = new System.Drawing.Point(6, 5);
            this.dateTimePicker结束月份.Width = 90;
            this.button_查询.Location = new System.Drawing.Point(104, 4);
            this.button_查询.Text = "查询";
            this.button_查询.Click += new System.EventHandler(this.button_查询_Click);
            panel1.Controls.Add(this.dateTimePicker结束月份);
            panel1.Controls.Add(this.button_查询);
            this.rowMergeView1.Dock = DockStyle.Fill;
            this.rowMergeView1.AllowUserToAddRows = false;
            this.rowMergeView1.ReadOnly = true;
            this.Controls.Add(this.rowMergeView1);
            this.Controls.Add(panel1);
            this.ClientSize = new System.Drawing.Size(1000, 560);
        }

        private void button_查询_Click(object sender, EventArgs e)
        {
            // Unbinding the grid and clearing the old span headers first keeps the headers of an
            // earlier query off the new columns.
            rowMergeView1.DataSource = null;
            rowMergeView1.ClearSpanInfo();
            rowMergeView1.DataSource = lirunbiao_sangeyue(dateTimePicker结束月份.Value);
            // 每个月的列上加月份表头
            for (int int_i = 0, int_start = 2; int_i < yuefen_liesu.Length; int_start += yuefen_liesu[int_i], int_i++)
            {
                if (yuefen_liesu[int_i] > 0)
                {
                    rowMergeView1.AddSpanHeader(int_start, yuefen_liesu[int_i], yuefen[int_i]);
                }
            }
        }

        /// <summary>
        /// Filled by lirunbiao_sangeyue and read by the query button; index 0 is the earliest of
        /// the three months.
        /// </summary>
        private string[] yuefen = new string[3];
        private int[] yuefen_liesu = new int[3];

        /// <summary>
        /// 截止月份往前三个月，每月的利润表（basicclass.lirunbiao）按“序号+项目”对齐，列名前加月份
        /// </summary>
        public DataTable lirunbiao_sangeyue(DateTime jiezhi)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("序号", typeof(double));
            dt.Columns.Add("项目", typeof(string));
            for (int int_i = 0; int_i < 3; int_i++)
            {
                // For picker month m this yields m-2, m-1 and m in order; AddMonths carries over
                // year boundaries.
                yuefen[int_i] = jiezhi.AddMonths(int_i - 2).ToString("yy-MM");
                DataTable dt_yue = Form1.jichulei.lirunbiao(yuefen[int_i], yuefen[int_i], panduan_lirun);
                // The count is reset before the skip check, so a month without data gets no
                // header.
                yuefen_liesu[int_i] = 0;
                // 没有数据的月份返回的是月结表原表，跳过
                if (!dt_yue.Columns.Contains("项目"))
                {
                    continue;
                }
                foreach (DataColumn dc in dt_yue.Columns)
                {
                    if (dc.ColumnName == "序号" || dc.ColumnName == "项目") { continue; }
                    dt.Columns.Add(yuefen[int_i] + "_" + dc.ColumnName, typeof(string));
                    yuefen_liesu[int_i]++;
                }
                foreach (DataRow dr_yue in dt_yue.Rows)
                {
                    // Rows line up across months by 序号 and 项目. Single quotes in the item are
                    // doubled for the Select filter. An item first seen in a later month becomes a
                    // new row whose cells stay blank for the earlier months.
                    DataRow[] hang = dt.Select("序号 = " + Form1.jichulei.string_to_double(dr_yue["序号"].ToString()) + " and 项目 = '" + dr_yue["项目"].ToString().Replace("'", "''") + "'");
                    DataRow dr = hang.Length > 0 ? hang[0] : dt.NewRow();
                    if (hang.Length == 0)
                    {
                        dr["序号"] = Form1.jichulei.string_to_double(dr_yue["序号"].ToString());
                        dr["项目"] = dr_yue["项目"].ToString();
                        dt.Rows.Add(dr);
                    }
                    foreach (DataColumn dc in dt_yue.Columns)
                    {
                        if (dc.ColumnName == "序号" || dc.ColumnName == "项目") { continue; }
                        dr[yuefen[int_i] + "_" + dc.ColumnName] = dr_yue[dc].ToString();
                    }
                }
            }
            return dt;
        }
    }
}
