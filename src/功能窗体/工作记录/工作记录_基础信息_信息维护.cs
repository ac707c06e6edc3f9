/*
 * Loads one record from the company's work-record basics table, matched by 唯一标识 and 车间ID, into the
 * form's text boxes, and unpacks its 信息点记录汇总 string into an editable grid of info points. Saving
 * is a two-step flow: button上传_Click checks the chosen item and shows the yes/no panel, then
 * button是_Click writes that item to the basics table, the workshop's info-point history table and,
 * when the status calls for it, the 基础表_报警信息汇总 alarm table; button否_Click cancels. The handlers
 * pass state to each other through fields: dsds and the packed info-point string from loading,
 * hangshu and panduan for the grid, shangchuanxiangmu for the chosen item, and
 * xinxidianyuanshizhuangtai for the stored status. Export fills named fields of a Word template
 * through a DSOFramer control. Document upload sends every file in a chosen folder through FTP
 * upload windows and records each file in the 相关文档 string.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using System.Diagnostics; //Process
using zentedor.myclass;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using AxDSOFramer;//导入文件需要
using RichTextBox = System.Windows.Forms.RichTextBox;
using zentedor.功能窗体.子窗体;

namespace zentedor.功能窗体.工作记录
{
    public partial class 工作记录_基础信息_信息维护 : Form
    {
        /// <summary>
        /// Record key: matched against 唯一标识 in the basics table, against ID in the info-point
        /// history table, and used as 编号 in the alarm table.
        /// </summary>
        public String weiyibiaoshi;
        public String xinxidianbiaoming;
        /// <summary>
        /// Item chosen in button上传_Click and read by button是_Click. For plain text items it is also
        /// the column name that gets updated, and the suffix of the groupBox/richTextBox control
        /// names.
        /// </summary>
        public String shangchuanxiangmu;
        /// <summary>
        /// Packed info points: six ★-separated sections, each a ^-list, in the order 名称, 巡检值, 状态,
        /// 最小值, 最大值, 单位. For example "A^B★1^7★正常^超上限★0^0★5^5★℃^℃" unpacks to two grid rows, A and
        /// B.
        /// </summary>
        public String xinxidianjilumingxi;
        /// <summary>
        /// Stored overall status: either "正常", or one "名称：状态" line per point out of range.
        /// button是_Click compares it with the new status to decide what happens to the alarm-table
        /// row.
        /// </summary>
        public String xinxidianyuanshizhuangtai;

        /// <summary>
        /// The info-point arrays run in parallel. Index i in every array belongs to grid row i, and
        /// xinxidianfuzhi fills them all from the same packed string.
        /// </summary>
        public String[] xinxidianmingcheng;
        public String[] xinxidianzuixiaozhi;
        public String[] xinxidianzuidazhi;
        public String[] xinxidianxunjianzhi;

        public String[] xinxidianzhuangtai;
        public String[] xinxidiandanwei;
        /// <summary>
        /// Number of points loaded from the database. Grid rows at or beyond this index were added
        /// by the user and count as new points when checking for duplicate names.
        /// </summary>
        public int hangshu;
        /// <summary>
        /// Current 相关文档 value: a chain of ★-prefixed entries whose fields are separated by ^. The
        /// document upload edits a copy and writes it back only when every file in the batch
        /// succeeded.
        /// </summary>
        public String tjwjname;
        /// <summary>
        /// File name as stored: "_" is replaced by "-", "^" by "~" (since ^ separates the fields of
        /// an entry), and spaces are removed.
        /// </summary>
        private string shuangchuanwenjianName;
        public myclass.ClassOptionData OptionData = new myclass.ClassOptionData();

        /// <summary>
        /// Basics table name, built from the system company ID. Every query against the main record
        /// uses it.
        /// </summary>
        public string biaoming = "表" + Publec_Class.SystemCompanyID + "工作记录基础信息";
        /// <summary>
        /// Grid recompute guard. "" means the next cell click recalculates every status;
        /// dataGridView1_CellMouseClick then sets it to "1", and the info-point upload resets it to
        /// "".
        /// </summary>
        public string panduan = "";
        public string mingcheng = "";
        public string xunjianshijian = "";
        public string zhuangtai = "";
        /// <summary>
        /// Result of chushijiemian's query. Row 0 is read here, in the constructor and in the
        /// export.
        /// </summary>
        public DataSet dsds = new DataSet();
        public string chejian_ID = "";
        /// <summary>
        /// The order matters here: chushijiemian must fill dsds and the name/time/status fields
        /// before tjwjname and the title read them. xinxidianfuzhi runs last, once the packed
        /// info-point string has been loaded.
        /// </summary>
        public 工作记录_基础信息_信息维护(string id, string chj_ID)
        {
            InitializeComponent();
           
            weiyibiaoshi = id;    
            chejian_ID = chj_ID;
            chushijiemian();
            tjwjname = dsds.Tables[0].Rows[0]["相关文档"].ToString();
            xinxidianbiaoming = "表_工作记录_基础信息信息点_" + chejian_ID;
       
            Text = mingcheng + "  " + weiyibiaoshi  + "  " + xunjianshijian   + "  " + zhuangtai ;
            dataGridView1.TopLeftHeaderCell.Value = "ID";

            // 巡检人员ID is a ^-delimited list, and the user ID is wrapped in ^ before the search, so
            // "^12^34^" matches user 34 but not user 3. Only listed inspectors get the upload
            // button and the instruction text in the title.
            if (dsds.Tables[0].Rows[0]["巡检人员ID"].ToString().Contains("^" + Publec_Class.UserID + "^"))
            {
                button上传.Visible = true;
                this.Text = mingcheng + "  " + xunjianshijian + "  " + zhuangtai + "   1、修改完相关内容后，选择上传项目，点击上传，再选择是否上传；2、巡检记录和信息点记录只能修改最新的内容，历史记录不能修改。";
            }

            xinxidianfuzhi();

        }

        /// <summary>
        /// Turns null into "" and otherwise applies MySqlHelper.EscapeString. Every value placed
        /// inside a quoted SQL literal in this form goes through it.
        /// </summary>
        private static string zhuanyi(string zhi)
        {
            return zhi == null ? "" : MySqlHelper.EscapeString(zhi);
        }

        /// <summary>
        /// Re-reads the record and refills the form fields. Replace(" ", "") strips every space,
        /// not just trailing ones, so the stored text comes back without spaces. It is called from
        /// the constructor and after every non-info-point upload.
        /// </summary>
        private void chushijiemian()
        {
            dsds = OptionData.ExSQLDataSet("select * from " + biaoming + " where 唯一标识='" + zhuanyi(weiyibiaoshi) + "' and  车间ID='" + zhuanyi(chejian_ID) + "' ", biaoming);

            richTextBox巡检记录.Text = dsds.Tables[0].Rows[0]["巡检记录"].ToString().Replace(" ", "");
            richTextBox基础资料.Text = dsds.Tables[0].Rows[0]["基础资料"].ToString().Replace(" ", "");
            richTextBox操作方法.Text = dsds.Tables[0].Rows[0]["操作方法"].ToString().Replace(" ", "");
            richTextBox风险点.Text = dsds.Tables[0].Rows[0]["风险点"].ToString().Replace(" ", "");
            richTextBox巡检内容.Text = dsds.Tables[0].Rows[0]["巡检内容"].ToString().Replace(" ", "");
            richTextBox位置.Text = dsds.Tables[0].Rows[0]["位置"].ToString().Replace(" ", "");
            textBox巡检周期.Text = dsds.Tables[0].Rows[0]["巡检周期"].ToString().Replace(" ", "");
            xinxidianjilumingxi = dsds.Tables[0].Rows[0]["信息点记录汇总"].ToString();
            xinxidianyuanshizhuangtai = dsds.Tables[0].Rows[0]["信息点状态"].ToString().Replace(" ", "");
            mingcheng = dsds.Tables[0].Rows[0]["名称"].ToString();
            xunjianshijian = dsds.Tables[0].Rows[0]["巡检时间"].ToString();
            zhuangtai = dsds.Tables[0].Rows[0]["状态"].ToString();
        }

        /// <summary>
        /// Rebuilds the grid from xinxidianjilumingxi. An empty string gives a grid with only the
        /// new-row placeholder and sets hangshu to 0.
        /// </summary>
        private void xinxidianfuzhi()
        {
            hangshu = 0;
            DataTable dt = new DataTable();
            dataGridView1.DataSource = null;         
            dt.Columns.AddRange(new DataColumn[6] {
               new DataColumn("名称", typeof(string)),  new DataColumn("巡检值", typeof(string)),
               new DataColumn("状态", typeof(string)),  new DataColumn("最小值", typeof(string)),
               new DataColumn("最大值", typeof(string)),  new DataColumn("单位", typeof(string)) });//构建表中等列
            if (xinxidianjilumingxi != "")
            {
                // Splitting on ★ gives the six sections, and each is then split on ^. The row
                // count comes from the names array, so every other section must hold at least that
                // many items.
                string[] s = xinxidianjilumingxi.ToString().Split('★');
                this.xinxidianmingcheng = s[0].ToString().Split('^');
                this.xinxidianxunjianzhi = s[1].ToString().Split('^');               
                this.xinxidianzhuangtai = s[2].ToString().Split('^');
                this.xinxidianzuixiaozhi = s[3].ToString().Split('^');
                this.xinxidianzuidazhi = s[4].ToString().Split('^');
                this.xinxidiandanwei = s[5].ToString().Split('^');

                hangshu = xinxidianmingcheng.Length;
                for (int i = 0; i < hangshu; i++)
                {
                    DataRow rw = dt.NewRow();
                    rw[0] = xinxidianmingcheng[i];
                    rw[1] = xinxidianxunjianzhi[i];
                    rw[2] = xinxidianzhuangtai[i];
                    rw[3] = xinxidianzuixiaozhi[i];
                    rw[4] = xinxidianzuidazhi[i];
                    rw[5] = xinxidiandanwei[i];                   
                    dt.Rows.Add(rw);
                 }
            }
            // Mono：列宽按AllCells自动调整且可添加行时，绑定数据源出错，所以绑定时不自动调整，绑定后调整一次
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridView1.DataSource = dt;
            dataGridView1.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            // Rows.Count - 1 skips the placeholder row kept for adding new points. The name cell
            // is locked and the status is recalculated: green 正常 by default, red 超上限 when the
            // value is above the maximum, yellow 超下限 when it is below the minimum. For example,
            // value 7 with min 0 and max 5 gives 超上限. The lower-bound test runs second, so its
            // result wins if both tests match.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                dataGridView1.Rows[i].Cells[0].ReadOnly = true;
                dataGridView1.Rows[i].Cells["状态"].Value = "正常";
                dataGridView1.Rows[i].Cells["状态"].Style.BackColor = Color.Green;
                if (double.Parse(dataGridView1.Rows[i].Cells["巡检值"].Value.ToString().Replace(" ", "")) > double.Parse(dataGridView1.Rows[i].Cells["最大值"].Value.ToString().Replace(" ", "")))
                {
                    dataGridView1.Rows[i].Cells["状态"].Value = "超上限";
                    dataGridView1.Rows[i].Cells["状态"].Style.BackColor = Color.Red;
                }
                if (double.Parse(dataGridView1.Rows[i].Cells["巡检值"].Value.ToString().Replace(" ", "")) < double.Parse(dataGridView1.Rows[i].Cells["最小值"].Value.ToString().Replace(" ", "")))
                {
                    dataGridView1.Rows[i].Cells["状态"].Value = "超下限";
                    dataGridView1.Rows[i].Cells["状态"].Style.BackColor = Color.Yellow;                 
                }
            }
            
        }
       
        /// <summary>
        /// Hides the confirmation panel first, so a panel raised for an earlier choice cannot
        /// confirm this one. The item must match a whole ^-delimited entry: "位置" matches "^位置^",
        /// but "位" does not.
        /// </summary>
        private void button上传_Click(object sender, EventArgs e)
        {
            panel是否上传.Visible = false;
            string shu = "^巡检记录^基础资料^操作方法^风险点^巡检内容^位置^巡检周期^信息点记录^";
            if (!shu.ToString().Contains("^" + comboBox上传项目.Text + "^"))
            {
                MessageBox.Show("请选择上传项目！");
                comboBox上传项目.Text = "请选择上传项目！";
                return;
            }
            if (comboBox上传项目.Text == "信息点记录")
            {                
                // With only the placeholder row there is nothing to save, so it returns without a
                // message.
                if (dataGridView1.Rows.Count - 1 == 0)
                {                  
                    return;
                }

                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {                    
                    if (dataGridView1.Rows[i].Cells["名称"].Value.ToString().Replace(" ", "") == "")
                    {
                        MessageBox.Show("名称不能是空值，烦请检查！");
                        return;
                    }
                    if (dataGridView1.Rows[i].Cells["单位"].Value.ToString().Replace(" ", "") == "")
                    {
                        MessageBox.Show(dataGridView1.Rows[i].Cells["名称"].Value.ToString() + "的单位不能是空值，烦请检查！");
                        return;
                    }
                    // Blank cells get defaults before the numeric checks: 巡检值 0, 最大值 1, 最小值 0. A
                    // fully blank row therefore passes as value 0 in the range 0–1.
                    if (dataGridView1.Rows[i].Cells["巡检值"].Value.ToString().Replace(" ", "") == "")
                    {
                        dataGridView1.Rows[i].Cells["巡检值"].Value = "0";
                    }
                    if (dataGridView1.Rows[i].Cells["最大值"].Value.ToString().Replace(" ", "") == "")
                    {
                        dataGridView1.Rows[i].Cells["最大值"].Value = "1";
                    }
                    if (dataGridView1.Rows[i].Cells["最小值"].Value.ToString().Replace(" ", "") == "")
                    {
                        dataGridView1.Rows[i].Cells["最小值"].Value = "0";
                    }
                    if (!Form1.jichulei.isNumberic(dataGridView1.Rows[i].Cells["巡检值"].Value.ToString().Replace(" ", "")))
                    {
                        MessageBox.Show(dataGridView1.Rows[i].Cells["名称"].Value.ToString()+ "的巡检值不是数值，烦请检查！");
                        return;
                    }
                    if (!Form1.jichulei.isNumberic(dataGridView1.Rows[i].Cells["最小值"].Value.ToString().Replace(" ", "")))
                    {
                        MessageBox.Show(dataGridView1.Rows[i].Cells["名称"].Value.ToString() + "的最小值不是数值，烦请检查！");
                        return;
                    }
                    if (!Form1.jichulei.isNumberic(dataGridView1.Rows[i].Cells["最大值"].Value.ToString().Replace(" ", "")))
                    {
                        MessageBox.Show(dataGridView1.Rows[i].Cells["名称"].Value.ToString() + "的最大值不是数值，烦请检查！");
                        return;
                    }

                    // The minimum must be strictly below the maximum, so min 5 with max 5 is
                    // rejected.
                    if (double.Parse(dataGridView1.Rows[i].Cells["最小值"].Value.ToString().Replace(" ", "")) >= double.Parse(dataGridView1.Rows[i].Cells["最大值"].Value.ToString().Replace(" ", "")))
                    {
                        MessageBox.Show(dataGridView1.Rows[i].Cells["名称"].Value.ToString() + "的最小值不能大于或等于最大值，烦请检查！");
                        return;
                    }
                    dataGridView1.Rows[i].Cells["状态"].Value = "正常";
                    dataGridView1.Rows[i].Cells["状态"].Style.BackColor = Color.Green;
                    if (double.Parse(dataGridView1.Rows[i].Cells["巡检值"].Value.ToString().Replace(" ", "")) > double.Parse(dataGridView1.Rows[i].Cells["最大值"].Value.ToString().Replace(" ", "")))
                    {
                        dataGridView1.Rows[i].Cells["状态"].Value = "超上限";
                        dataGridView1.Rows[i].Cells["状态"].Style.BackColor = Color.Red;
                    }
                    if (double.Parse(dataGridView1.Rows[i].Cells["巡检值"].Value.ToString().Replace(" ", "")) < double.Parse(dataGridView1.Rows[i].Cells["最小值"].Value.ToString().Replace(" ", "")))
                    {
                        dataGridView1.Rows[i].Cells["状态"].Value = "超下限";
                        dataGridView1.Rows[i].Cells["状态"].Style.BackColor = Color.Yellow;
                    }
                }
                // Only rows added since loading are checked. Each one is compared with every other
                // row (i != j), which catches repeats among the new rows and clashes with existing
                // names alike.
                if (dataGridView1.Rows.Count-1 > hangshu)
                {
                    for (int i = hangshu; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        for (int j = 0; j < dataGridView1.Rows.Count - 1; j++)
                        {
                            if (dataGridView1.Rows[i].Cells["名称"].Value.ToString().Replace(" ", "") == dataGridView1.Rows[j].Cells["名称"].Value.ToString().Replace(" ", "") && i != j)
                            {
                                MessageBox.Show("名称“"+dataGridView1.Rows[i].Cells["名称"].Value.ToString().Replace(" ", "")+"”不能重复录入，烦请检查！");
                                return;
                            }
                        }
                    }
                    MessageBox.Show("您将录入新的信息点。请注意，上传后，名称和顺序不能再修改！"); 
                }
                 // Locks the grid so values cannot change between validation and confirmation.
                 // button否_Click, and the info-point branch of button是_Click, unlock it again.
                 dataGridView1.ReadOnly = true;
            }

                shangchuanxiangmu = comboBox上传项目.Text;
            // The panel's label names the pending item, and the panel stays visible until 是 or 否
            // is clicked.
            label说明.Text = "您将修改“" + shangchuanxiangmu+"”"; 
            panel是否上传.Visible = true;   
        }

        /// <summary>
        /// Before saving, makes sure the history table has a row for this record, reading the
        /// newest one by weiyibiaoshi descending. If there is none, the current basics row is
        /// copied in with the upload time and the query is repeated. dsds1 row 0 then identifies
        /// the history row that later updates target.
        /// </summary>
        private void button是_Click(object sender, EventArgs e)
        {
            try
            {
                string sql, jieguo, panduan_ruku;

                DataSet dsds1 = OptionData.ExSQLDataSet(
                            "select * from " +
                            xinxidianbiaoming +
                            " where " + "ID = '" +
                            zhuanyi(weiyibiaoshi) +
                            "'"
                            + "    order by " + "weiyibiaoshi desc limit 0,1"
                            , xinxidianbiaoming);
                if (dsds1.Tables[0].Rows.Count == 0)
                {
                    sql = "select * from " + biaoming + " where 唯一标识='" + zhuanyi(weiyibiaoshi) + "'  and  车间ID='" + zhuanyi(chejian_ID) + "' ";
                    // Reads the current basics row and takes every value needed for the insert
                    // before the reader is closed and the insert runs.
                    MySqlDataReader tem = OptionData.ExSQLReDr(sql);         
                    tem.Read();
                    sql = "insert  into  " + xinxidianbiaoming + " (ID,上传时间,巡检时间,巡检人,巡检记录,信息点记录汇总,信息点状态) values ('" +
                      zhuanyi(tem["weiyibiaoshi"].ToString().Replace(" ", "")) + "','" +
                      Form1.jichulei.this_datetime() + "','" +
                      zhuanyi(tem["巡检时间"].ToString().Replace(" ", "")) + "','" +
                      zhuanyi(tem["巡检人"].ToString().Replace(" ", "")) + "','" +
                      zhuanyi(tem["巡检记录"].ToString()) + "','" +
                      zhuanyi(tem["信息点记录汇总"].ToString()) + "','" +
                      zhuanyi(tem["信息点状态"].ToString()) + "')";
                    tem.Close();
                    OptionData.ExSQL(sql);
                    dsds1 = OptionData.ExSQLDataSet(
                         "select * from " +
                         xinxidianbiaoming +
                         " where " + "ID = '" +
                         zhuanyi(weiyibiaoshi) +
                         "'" + "  order by " +
                         "weiyibiaoshi desc limit 0,1"
                         , xinxidianbiaoming);
                }
                // Rebuilds each column's ^-list starting from row 0, so the lists have no leading
                // separator. panduan_ruku stays "正常" unless some row is out of range; then it
                // holds "名称：状态" lines joined by CRLF. For example, rows A 正常, B 超上限 and C 超下限 give
                // "B：超上限\r\nC：超下限".
                if (shangchuanxiangmu == "信息点记录")
                { 
                    panduan_ruku = "正常";
                    string 信息点名称 = dataGridView1.Rows[0].Cells["名称"].Value.ToString().Replace(" ", "");
                 
                    string 最大值 = dataGridView1.Rows[0].Cells["最大值"].Value.ToString().Replace(" ", "");
                    string 最小值 = dataGridView1.Rows[0].Cells["最小值"].Value.ToString().Replace(" ", "");
                    string 信息点状态= dataGridView1.Rows[0].Cells["状态"].Value.ToString().Replace(" ", "");
                    string 巡检值 = dataGridView1.Rows[0].Cells["巡检值"].Value.ToString().Replace(" ", "");
                    string 单位 = dataGridView1.Rows[0].Cells["单位"].Value.ToString().Replace(" ", "");
                    if (dataGridView1.Rows[0].Cells["状态"].Value.ToString().Replace(" ", "") != "正常")
                    {
                        panduan_ruku = dataGridView1.Rows[0].Cells["名称"].Value.ToString().Replace(" ", "") +
                            "：" + dataGridView1.Rows[0].Cells["状态"].Value.ToString().Replace(" ", "");
                    }

                    for (int i = 1; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        信息点名称 = 信息点名称 + "^" + dataGridView1.Rows[i].Cells["名称"].Value.ToString().Replace(" ", "");
                       
                        最大值 = 最大值 + "^" + dataGridView1.Rows[i].Cells["最大值"].Value.ToString().Replace(" ", "");
                        最小值 = 最小值 + "^" + dataGridView1.Rows[i].Cells["最小值"].Value.ToString().Replace(" ", "");
                        信息点状态 = 信息点状态 + "^" + dataGridView1.Rows[i].Cells["状态"].Value.ToString().Replace(" ", "");
                        巡检值 = 巡检值 + "^" + dataGridView1.Rows[i].Cells["巡检值"].Value.ToString().Replace(" ", "");
                        单位 = 单位 + "^" + dataGridView1.Rows[i].Cells["单位"].Value.ToString().Replace(" ", "");
                        if (dataGridView1.Rows[i].Cells["状态"].Value.ToString().Replace(" ", "") != "正常")
                        {
                            if (panduan_ruku == "正常")
                            {
                                panduan_ruku = dataGridView1.Rows[i].Cells["名称"].Value.ToString().Replace(" ", "") +
                                 "：" + dataGridView1.Rows[i].Cells["状态"].Value.ToString().Replace(" ", "");
                            }
                            else
                            {
                                panduan_ruku = panduan_ruku + "\r\n" + dataGridView1.Rows[i].Cells["名称"].Value.ToString().Replace(" ", "") +
                                    "：" + dataGridView1.Rows[i].Cells["状态"].Value.ToString().Replace(" ", "");
                            }
                        }
                    }

                    // Reassembles the sections in the same order xinxidianfuzhi unpacks them, so a
                    // reload reproduces the grid.
                    xinxidianjilumingxi = 信息点名称 + "★" + 巡检值 + "★" + 信息点状态 + "★" + 最小值 + "★" + 最大值 + "★" +单位;

                    // Four transitions from old to new status. Normal to normal changes nothing.
                    // Alarm to normal deletes the alarm row and sets 状态 to 运转. Normal to alarm
                    // inserts an alarm row and sets 警告. Alarm to alarm updates the existing alarm
                    // row's points and text.
                    if (panduan_ruku == "正常")
                    {
                        if (xinxidianyuanshizhuangtai != "正常")
                        {
                            //没有有报警信息，现在报警信息正常了，需要把报警信息表中的记录删除掉,并更新设备/环境的状态
                            sql = " delete  from 基础表_报警信息汇总 where 公司ID='" + zhuanyi(Publec_Class.UserCompanyID) + "'  and 编号='" + zhuanyi(weiyibiaoshi) + "' and  车间ID='" + zhuanyi(chejian_ID) + "'";
                            OptionData.ExSQL(sql);
                            sql = "update " + biaoming + " set 状态 ='运转'  where 唯一标识 = '" + zhuanyi(weiyibiaoshi) + "' and  车间ID='" + zhuanyi(chejian_ID) + "'";
                            OptionData.ExSQL(sql);
                        }
                    }
                    else
                    {
                        if (xinxidianyuanshizhuangtai == "正常")
                        {
                            //向报警信息表中上传记录
                            sql = "select * from " + biaoming + " where 唯一标识='" + zhuanyi(weiyibiaoshi) + "' and  车间ID='" + zhuanyi(chejian_ID) + "'";
                            // The alarm row takes company, factory and plant from the logged-in
                            // user, and name, location, record, time, 记录内容 and 大类 from the current
                            // basics row.
                            MySqlDataReader tem = OptionData.ExSQLReDr(sql);
                            tem.Read();
                            sql = "insert  into 基础表_报警信息汇总(公司,工厂,车间,公司ID,工厂ID,车间ID,编号,名称,位置,巡检记录,信息点记录汇总,报警内容,巡检人,巡检时间,记录内容,大类) values ('" +
                                zhuanyi(Publec_Class.UserCompanyName) + "','" +
                                zhuanyi(Publec_Class.UserFactoryName) + "','" +
                                zhuanyi(Publec_Class.UserPlantName) + "','" +
                                zhuanyi(Publec_Class.UserCompanyID) + "','" +
                                zhuanyi(Publec_Class.UserFactoryID) + "','" +
                                zhuanyi(Publec_Class.UserPlantID) + "','" +
                                zhuanyi(weiyibiaoshi) + "','" +
                                zhuanyi(tem["名称"].ToString().Replace(" ", "")) + "','" +
                                zhuanyi(tem["位置"].ToString().Replace(" ", "")) + "','" +
                                zhuanyi(tem["巡检记录"].ToString().Replace(" ", "")) + "','" +
                                zhuanyi(xinxidianjilumingxi) + "','" +
                                zhuanyi(panduan_ruku) + "','" +
                                zhuanyi(Publec_Class.UserName +"^"+
                                 Publec_Class.UserAccount) + "','" +
                                zhuanyi(tem["巡检时间"].ToString().Replace(" ", "")) + "','" +
                                zhuanyi(tem["记录内容"].ToString().Replace(" ", "")) + "','" +
                                zhuanyi(tem["大类"].ToString().Replace(" ", "")) +
                            "')";
                            tem.Close();
                            OptionData.ExSQL(sql);
                            //更新设备/环境表中的报警信息
                            sql = "update " + biaoming + " set 状态 ='警告' where 唯一标识 = '" + zhuanyi(weiyibiaoshi) + "' and  车间ID='" + zhuanyi(chejian_ID) + "'";
                            OptionData.ExSQL(sql);

                        }
                        else
                        {
                            //更新报警信息表中的记录信息
                            sql = "update 基础表_报警信息汇总 set 信息点记录汇总 ='" + zhuanyi(xinxidianjilumingxi) + "' ," +
                                    "报警内容='" + zhuanyi(panduan_ruku) +
                                    "'   where 公司ID='" + zhuanyi(Publec_Class.UserCompanyID) + "' and 编号='" + zhuanyi(weiyibiaoshi) + "'  and  车间ID='" + zhuanyi(chejian_ID) + "'";
                            OptionData.ExSQL(sql);
                        }
                    }

                    // Kept in memory as well, so a second upload in the same session picks its
                    // transition from the status just saved, without reloading.
                    xinxidianyuanshizhuangtai = panduan_ruku;
                    sql = "update " + biaoming + " set 信息点记录汇总 ='" + zhuanyi(xinxidianjilumingxi) + "' ," +
                        "信息点状态='" + zhuanyi(panduan_ruku) +
                        "'   where 唯一标识='" + zhuanyi(weiyibiaoshi) + "'  and  车间ID='" + zhuanyi(chejian_ID) + "'";
                    OptionData.ExSQL(sql);
                    // Only the newest history row, found at the start of this method, receives the
                    // new points and status.
                    sql = "update " + xinxidianbiaoming + " set 信息点记录汇总 ='" + zhuanyi(xinxidianjilumingxi) + "' ," +
                        "信息点状态='" + zhuanyi(panduan_ruku) +
                        "'  where weiyibiaoshi = '" + zhuanyi(dsds1.Tables[0].Rows[0]["weiyibiaoshi"].ToString().Replace(" ", "")) +
                        "'";
                    OptionData.ExSQL(sql);
                    // Resets the click guard, unlocks the grid and rebuilds it from the saved
                    // string. hangshu now includes rows that were just added, so they no longer
                    // count as new.
                    panduan = "";
                    dataGridView1.ReadOnly = false;
                    xinxidianfuzhi();
                }
                else
                {
                    // The location text is written to the basics table by the shared update below.
                    // The alarm row's copy changes only while an alarm exists, meaning the stored
                    // status is not 正常.
                    if (shangchuanxiangmu == "位置")
                    {
                        jieguo = richTextBox位置.Text.TrimEnd();

                        if (xinxidianyuanshizhuangtai != "正常")
                        {
                            sql = "update 基础表_报警信息汇总 set 位置 ='" + zhuanyi(jieguo) +
                                "' where 公司ID='" + zhuanyi(Publec_Class.UserCompanyID) +
                                "'  and 编号='" + zhuanyi(weiyibiaoshi) +
                                        "'  and  车间ID='" + zhuanyi(chejian_ID) + "'";
                            OptionData.ExSQL(sql);
                        }
                    }
                    else if (shangchuanxiangmu == "巡检周期")
                    {
                        // Spaces are removed first. The period is parsed as optional 月, 天, 时 and 分
                        // segments in that order, and each must start with an integer. Once a 月, 天
                        // or 时 segment is found, the rest must still contain a smaller unit. For
                        // example, "1天2时30分" splits into "1" and "2时30分", then "2" and "30分", then
                        // "30" and "", and passes.
                        jieguo = textBox巡检周期.Text.ToString().Replace(" ", "");
                        string[] bancheng1 = jieguo.ToString().Split(' ');

                        if (bancheng1.Length > 1)
                        {
                            MessageBox.Show("巡检周期中不能有空格！");
                            return;
                        }
                        if (!jieguo.Contains("月") && !jieguo.Contains("天") && !jieguo.Contains("时") && !jieguo.Contains("分"))
                        {
                            MessageBox.Show("巡检周期的格式有错误，烦请检查！");
                            return;
                        }

                        string[] bancheng2 = jieguo.ToString().Split('月');
                        if (bancheng2.Length == 2)
                        {
                            if (!Form1.jichulei.isINT(bancheng2[0]))
                            {
                                MessageBox.Show("月份必须是整数值！");
                                return; ;
                            }                           
                            if (!bancheng2[1].Contains("天") && !bancheng2[1].Contains("时") && !bancheng2[1].Contains("分"))
                            {
                                MessageBox.Show("巡检周期的格式有错误，烦请检查！");
                                return;
                            }
                            bancheng1 = bancheng2[1].Split('天');
                        }
                        else
                        {
                            bancheng1 = bancheng2[0].Split('天');
                        }
                               
                        if (bancheng1.Length == 2)
                        {
                            if (!Form1.jichulei.isINT(bancheng1[0]))
                            {
                                MessageBox.Show("天必须是整数值！");
                                return; ;
                            }                           
                            if (!bancheng1[1].Contains("时") && !bancheng1[1].Contains("分"))
                            {
                                MessageBox.Show("巡检周期的格式有错误，烦请检查！");
                                return;
                            }
                            bancheng2 = bancheng1[1].Split('时');
                        }
                        else
                        {
                            bancheng2 = bancheng1[0].Split('时');
                        }                       


                        if (bancheng2.Length == 2)
                        {
                            if (!Form1.jichulei.isINT(bancheng2[0]))
                            {
                                MessageBox.Show("时必须是整数值！");
                                return;                               
                            }                         
                            if (!bancheng2[1].Contains("分"))
                            {      
                                MessageBox.Show("巡检周期的格式有错误，烦请检查！");
                                return;
                            }
                            bancheng1 = bancheng2[1].Split('分');
                        }
                        else
                        {
                            bancheng1 = bancheng2[0].Split('分');
                        }

                        if (bancheng1.Length == 2)
                        {
                            if (!Form1.jichulei.isINT(bancheng1[0]))
                            {
                                MessageBox.Show("分必须是整数值！");
                                return;
                            }
                        }
                    }

                    else
                    {
                        // Other text items are found by control name, "groupBox"+item and then
                        // "richTextBox"+item, so item names must match the designer names. A
                        // "^修改人员：" line with the user's name and account is appended, and the
                        // export later cuts it off by taking the text before the first ^.
                        jieguo = tableLayoutPanel1.Controls[("groupBox" + shangchuanxiangmu)].Controls[("richTextBox" + shangchuanxiangmu)].Text.TrimEnd() +
                              "\r\n" + "^修改人员：" + Publec_Class.UserName+"^"+ Publec_Class.UserAccount;
                    }

                    // The column name is the chosen item, which button上传_Click limited to its
                    // fixed list.
                    sql = "update " +
                          biaoming +
                          " set " + shangchuanxiangmu + " ='" + zhuanyi(jieguo) +
                          "' where 唯一标识='" + zhuanyi(weiyibiaoshi) +
                        "'  and  车间ID='" + zhuanyi(chejian_ID) + "'";
                    OptionData.ExSQL(sql);
                    // The inspection record is also copied to the newest history row and, while an
                    // alarm exists, to the alarm row.
                    if (shangchuanxiangmu == "巡检记录")
                    {
                        sql = "update " + xinxidianbiaoming +
                           " set 巡检记录 ='" + zhuanyi(jieguo) + "'" +
                           "where weiyibiaoshi = '" + zhuanyi(dsds1.Tables[0].Rows[0]["weiyibiaoshi"].ToString().Replace(" ", "")) + "' ";
                        OptionData.ExSQL(sql);
                        if (xinxidianyuanshizhuangtai != "正常")
                        {
                            sql = "update 基础表_报警信息汇总 set 巡检记录 ='" + zhuanyi(jieguo) +
                                        "' where 公司ID='" + zhuanyi(Publec_Class.UserCompanyID) +
                                        "'  and 编号='" + zhuanyi(weiyibiaoshi) +
                                        "'  and  车间ID='" + zhuanyi(chejian_ID) + "'";
                            OptionData.ExSQL(sql);
                        }
                    }
                    // Reloads the fields, so the boxes show the text as stored, with spaces
                    // stripped and the modifier line included.
                    chushijiemian();
                }
                MessageBox.Show("您完成了“" + shangchuanxiangmu + "”的修改。");
            }
            catch (Exception)
            {
                throw;
            }

            // Reached only after a completed save. A validation return in the 巡检周期 branch leaves
            // the panel visible for another attempt.
            comboBox上传项目.Text = "请选择上传项目！";
            panel是否上传.Visible = false;
        }

        /// <summary>
        /// Cancels the pending upload and unlocks the grid that button上传_Click locked for info
        /// points.
        /// </summary>
        private void button否_Click(object sender, EventArgs e)
        {
            dataGridView1.ReadOnly = false;
            comboBox上传项目.Text = "请选择上传项目！";
            panel是否上传.Visible = false;
        }
        /// <summary>
        /// Draws the 1-based row number centred in the row header, using the header font and
        /// colour. The rectangle is the header width minus 4.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                dataGridView1.RowHeadersWidth - 4,
                e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics,
                (e.RowIndex + 1).ToString(),
                dataGridView1.RowHeadersDefaultCellStyle.Font,
                rectangle,
                dataGridView1.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// Runs its recalculation once after each load or save: the first click recomputes every
        /// status with the same rules as xinxidianfuzhi, and panduan then blocks further runs until
        /// the next info-point save resets it.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (panduan != "") { return; }
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                dataGridView1.Rows[i].Cells[0].ReadOnly = true;
                dataGridView1.Rows[i].Cells["状态"].Value = "正常";
                dataGridView1.Rows[i].Cells["状态"].Style.BackColor = Color.Green;
                if (double.Parse(dataGridView1.Rows[i].Cells["巡检值"].Value.ToString().Replace(" ", "")) > double.Parse(dataGridView1.Rows[i].Cells["最大值"].Value.ToString().Replace(" ", "")))
                {
                    dataGridView1.Rows[i].Cells["状态"].Value = "超上限";
                    dataGridView1.Rows[i].Cells["状态"].Style.BackColor = Color.Red;
                 }
                if (double.Parse(dataGridView1.Rows[i].Cells["巡检值"].Value.ToString().Replace(" ", "")) < double.Parse(dataGridView1.Rows[i].Cells["最小值"].Value.ToString().Replace(" ", "")))
                {
                    dataGridView1.Rows[i].Cells["状态"].Value = "超下限";
                    dataGridView1.Rows[i].Cells["状态"].Style.BackColor = Color.Yellow;
                }
            }            
            panduan = "1";
        }

        /// <summary>
        /// Fills the Word template found under DataPath\template. The DSOFramer control is created
        /// at run time and added to the form, opened on the template, given each named field, saved
        /// to the chosen path, then closed and removed.
        /// </summary>
        private void button导出_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog();

            string dizhi = Form1.DataPath + "\\template\\基础信息模板.doc";

            // Suggested file name: the record name followed by 日常管理信息.
            s.FileName = mingcheng + "日常管理信息" ;          
            // DSOFramerForImport:导入使用的 Control
            AxFramerControl DSOFramerForImport = new AxFramerControl();
            ((System.ComponentModel.ISupportInitialize)(DSOFramerForImport)).BeginInit();
            Controls.Add(DSOFramerForImport);
            ((System.ComponentModel.ISupportInitialize)(DSOFramerForImport)).EndInit();
            s.Filter = "WORD 文档|*.doc";
            try
            {
                if (s.ShowDialog() == DialogResult.OK)
                {
                    if (s.FileName.ToString().Replace(" ", "") == "")
                    {
                        return;
                    }              
                    //报告中的属性值一个一个的赋值，分别是标签名，位置不对！！！排错时，一定要仔细检查         

                    string[] xunjianjilus = richTextBox巡检记录.Text.Split('^');
                    // Only the text before the first ^ of each box is exported, which leaves out
                    // the "^修改人员" line added on upload.
                    string[] xunjianneirongs = richTextBox巡检内容.Text.Split('^');
                    string[] fengxiandians = richTextBox风险点.Text.Split('^');
                    string[] caozuofangfas = richTextBox操作方法.Text.Split('^');
                    string[] jichuziliaos = richTextBox基础资料.Text.Split('^');
                    // 巡检人 is a ^-list, and only its first entry goes into the report.
                    string[] xunjianrens = dsds.Tables[0].Rows[0]["巡检人"].ToString().Split('^');
                    DSOFramerForImport.Open(dizhi);
                    DSOFramerForImport.SetFieldValue("title", mingcheng, "");                                      
                    DSOFramerForImport.SetFieldValue("weizhi", richTextBox位置.Text, "");
                    DSOFramerForImport.SetFieldValue("xunjianzhouqi", textBox巡检周期.Text, "");
                    DSOFramerForImport.SetFieldValue("xunjianshijian", xunjianshijian, "");
                    DSOFramerForImport.SetFieldValue("zhuangtai", zhuangtai, "");
                    DSOFramerForImport.SetFieldValue("jingshixinxi", xinxidianyuanshizhuangtai, "");
                    DSOFramerForImport.SetFieldValue("xunjianjilu", xunjianjilus[0].TrimEnd(), "");
                    DSOFramerForImport.SetFieldValue("xunjianneirong", xunjianneirongs[0].TrimEnd(), "");
                    DSOFramerForImport.SetFieldValue("fengxiandian", fengxiandians[0].TrimEnd(), "");
                    DSOFramerForImport.SetFieldValue("caozuofangfa", caozuofangfas[0].TrimEnd(), "");
                    DSOFramerForImport.SetFieldValue("jichuziliao", jichuziliaos[0].TrimEnd(), "");
                    DSOFramerForImport.SetFieldValue("riqi", Form1.jichulei.thisdate(), "");
                    // The unit field joins the system company name with the record's 工厂 and 车间,
                    // with spaces removed.
                    DSOFramerForImport.SetFieldValue("danwei", Publec_Class.SystemCompanyName+ dsds.Tables[0].Rows[0]["工厂"].ToString().Replace(" ", "") + dsds.Tables[0].Rows[0]["车间"].ToString().Replace(" ", "") , "");
                    DSOFramerForImport.SetFieldValue("xunjianren", xunjianrens[0], "");
                    DSOFramerForImport.SetFieldValue("xiacixunjianshijian", dsds.Tables[0].Rows[0]["下次巡检时间"].ToString().Replace(" ", ""), "");
                    DSOFramerForImport.Save(s.FileName, true, "", "");
                    DSOFramerForImport.Close();
                    Controls.Remove(DSOFramerForImport);

                    // Yes opens the saved file through Process.Start, which uses the program
                    // registered for .doc files.
                    if (MessageBox.Show("文件已下载到：" + s.FileName.ToString(), "请选择是否打开", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Process.Start(s.FileName.ToString());
                    }
                }
            }
            catch (Exception)
            {
                // On any failure the control is closed and removed from the form before the
                // exception is rethrown.
                DSOFramerForImport.Close();
                Controls.Remove(DSOFramerForImport);             
                throw;
            }
        }
        /// <summary>
        /// Opens the enlarged text window for a non-blank box. Substring(11) drops the 11-character
        /// "richTextBox" prefix from the control name, so richTextBox风险点 gives the title "风险点—"
        /// followed by the record name.
        /// </summary>
        private void 文本窗口_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RichTextBox r1 = sender as RichTextBox;
            if (r1.Text.Replace(" ", "") == "")
            {
                return;
            }

            // The window is shown non-modally, so several can be open at once.
            工作记录_文档窗口放大 chuangkou = new 工作记录_文档窗口放大(r1.Text, r1.Name.ToString().Substring(11)+"—"+mingcheng,"");
            chuangkou.Show();
        }
        /// <summary>
        /// The document property must be one of the four listed entries. The dialog repeats until
        /// the user cancels, a batch runs, or the batch is declined. Picking one file selects its
        /// whole folder.
        /// </summary>
        private void button上传文档_Click(object sender, EventArgs e)
        {
            string wendangshuxing = "^0.简介^1.技术^2.教育^3.管理^";
            if (!wendangshuxing.Contains("^" + comboBox文档属性.Text.ToString() + "^"))
            {
                MessageBox.Show("烦请选择上传文档属性！");
                return;
            }
            OpenFileDialog s = new OpenFileDialog();
            panel是否上传.Visible = false;
            // Allowed extensions, each wrapped in commas so that a lookup matches only a whole
            // extension.
            String wenjianhouzui = ",doc,xls,ppt,pptx,wps,et,docx,xlsx,bpm,dib,txt,jpg,jpeg,png,jpeg,bat,rar,pdf,zip,";
            s.Filter = "文档:doc,xls,ppt,pptx,wps,et,docx,xlsx,bpm,dib,txt,jpg,jpeg,png,jpeg,bat,rar,zip,pdf" +
                "|*.zip;*.rar;*.bat;*.jpg;*.txt;*.png;*.gif;*.txt;*.bpm;*.dib;*.docx;*.xlsx;*.doc;*.xls;*.ppt;*.pptx;*.wps;*.et;*.pdf";

            while (true)
            {
                s.FileName = "";
                if (s.ShowDialog() == DialogResult.OK)
                {
                    string 现有文件 = tjwjname;
                    string newfiledizhi = s.FileName;
                    string newfilemingcheng1 = Path.GetDirectoryName(newfiledizhi);     
                    // Every file in the chosen file's folder is checked and uploaded, not only the
                    // one picked.
                    string[] filedizhis = Directory.GetFiles(newfilemingcheng1+ "\\");
                    bool chongxinxuanze = false;
                    for (int i=0;i< filedizhis.Length;i++)
                    {
                        newfiledizhi = filedizhis[i];

                    // 判断上传文件是否大于20M：
                    FileInfo fif = new FileInfo(newfiledizhi);
                    // Size in whole megabytes of 1,000,000 bytes, rounded down. 20,999,999 bytes
                    // gives 20 and passes, while 21,000,000 gives 21 and is rejected.
                    int int_filesize = int.Parse((fif.Length / 1000000).ToString());
                    if (int_filesize > 20)
                    {
                        MessageBox.Show(newfiledizhi+"："+"该文件"+ int_filesize + "M，大于20M，超过了系统限制，请重新选择！"); 
                        chongxinxuanze = true;
                        break;
                    }
                    // 判断上传文件的大小：
                    int int_filesize2 = (int)(fif.Length / 1024);
                    String str_filesize2 = int_filesize2.ToString() + "K";                                 

                    string[] readFile = newfiledizhi.Split('\\', '/');                  
                    shuangchuanwenjianName = readFile[readFile.Length - 1].Replace("_", "-").Replace("^", "~");
                    if (!shuangchuanwenjianName.Contains("."))
                    {
                        MessageBox.Show(newfiledizhi + "：" + "该文件没有扩展名，请重新选择！");
                        chongxinxuanze = true;
                        break;
                    }
                        
                    shuangchuanwenjianName = shuangchuanwenjianName.Replace(" ", "");
                    // The extension is the text after the last dot, so "a.b.pdf" is checked as
                    // "pdf".
                    string[] arysl1 = shuangchuanwenjianName.Split('.');
                    if (!wenjianhouzui.Contains("," + arysl1[arysl1.Length - 1] + ",")) //文件的扩展名
                    {
                        MessageBox.Show(newfiledizhi + "：" + "该文件扩展名错误，请重新选择！");
                        chongxinxuanze = true;
                        break;
                    }
                      
                        // New entry fields, ^-separated: file name, plant, factory, company,
                        // record key, upload time, size, uploader name, account, document
                        // property.
                        string 新上传 = shuangchuanwenjianName + "^" + Publec_Class.UserPlantName + "^" + Publec_Class.UserFactoryName + "^" + Publec_Class.UserCompanyName + "^" + weiyibiaoshi + "^" + Form1.jichulei.this_datetime() + "^" + str_filesize2+ "^" + Publec_Class.UserName + "^" +
                                          Publec_Class.UserAccount + "^" + comboBox文档属性.Text;
                    string tihuanhou = "";
                    // A file counts as already listed when "★"+name+"^" occurs. Only an entry that
                    // contains the current user's "^name^account" may be replaced, and only after
                    // the user confirms.
                    if (现有文件.ToString().Contains("★" + shuangchuanwenjianName + "^"))
                    {
                        string[] arys = 现有文件.Split('★');
                        // Rebuilds the list: entries before the match are copied, the new entry
                        // takes the match's place, and the rest follow. The text before the first
                        // ★ is dropped.
                        for (int j = 1; j < arys.Length; j++)
                        {
                            string biao = "★" + arys[j].ToString();
                          
                            if (biao.ToString().Contains("★" + shuangchuanwenjianName + "^"))
                            {
                                if (!biao.ToString().Contains("^" + Publec_Class.UserName + "^" + Publec_Class.UserAccount))
                                {
                                    MessageBox.Show(shuangchuanwenjianName + "：" + "该文件已存在，只能由上传者替换，若想继续上传，请与管理员联系删除原文件。请重新选择！");
                                    chongxinxuanze = true;
                                    break;
                                }
                                else
                                {
                                        
                                    if( MessageBox.Show(shuangchuanwenjianName + "：" +"系统中已有该文件，选择上传将替换旧文件，请慎重选择！", "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                    {
                                        chongxinxuanze = true;
                                        break;
                                    }

                                    tihuanhou = tihuanhou + "★" + 新上传.ToString();
                                    for (int k=j+1;k<arys.Length;k++)
                                    {
                                        tihuanhou = tihuanhou + "★" + arys[k].ToString();
                                    }
                                        
                                        现有文件 = tihuanhou;

                                    break;
                                }
                            }
                            tihuanhou = tihuanhou + "★" + arys[j].ToString();
                        }
                        //上传后，还要替换以前存储的记录。                       
                        if (chongxinxuanze)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Files not yet listed are appended as a new ★ entry.
                        现有文件 = 现有文件 + "★" + 新上传;
                    }
                }
                    // A rejected file throws the whole folder out and shows the dialog again.
                    if (chongxinxuanze)
                    {
                        continue;
                    }
                    bool 判断=true;
                    if (MessageBox.Show("您将上传以下文件夹中的所有文档："+ newfilemingcheng1 + "，文档属性是：" + comboBox文档属性.Text, "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        for (int k=0;k< filedizhis.Length;k++)
                        {
                            newfiledizhi = filedizhis[k];
                            string[] mingchengs = newfiledizhi.Split('\\', '/');
                            shuangchuanwenjianName = mingchengs[mingchengs.Length - 1].Replace("_", "-").Replace("^", "~").Replace(" ", "");
                            // Remote path: basicjobfile, company ID, workshop, table name, the
                            // record key with "/" replaced by "_", then the file name.
                            string ftpWenJianLuJing = "basicjobfile//" + Publec_Class.SystemCompanyID + "//" + chejian_ID + "//" + biaoming + "//" + weiyibiaoshi.Replace("/", "_") + "//" + shuangchuanwenjianName;
                        
                            MessageBox.Show(ftpWenJianLuJing + "??" +weiyibiaoshi + "??" +shuangchuanwenjianName);

                            Form 上传 = null;
                            // An open upload window already tagged with this path means the file
                            // is skipped with a notice.
                            上传 = Form1.jichulei.FindForm(ftpWenJianLuJing);
                            if (上传 != null)
                            {
                                MessageBox.Show("正在上传，请等候！");
                                continue;
                            }
                            else
                            {                                     
                                上传 = new FTP上传下载窗口(ftpWenJianLuJing, newfiledizhi, "上传");
                                上传.Tag = ftpWenJianLuJing;
                                上传.Show();
                            }
                            // A false ftppanduan on any file's window marks the batch as failed.
                            if ((上传 as FTP上传下载窗口).ftppanduan == true)
                            {
                                (上传 as FTP上传下载窗口).Close();
                            }
                            else
                            {
                                (上传 as FTP上传下载窗口).Close();
                                判断 = false;
                            }
                        }
                        // The new document list is saved to 相关文档, and copied into tjwjname, only
                        // when no file failed.
                        if(判断)
                        {
                            tjwjname = 现有文件;
                            OptionData.ExSQL("update  " + biaoming + " set 相关文档='" + zhuanyi(现有文件) + "' where 唯一标识='" + zhuanyi(weiyibiaoshi) + "'  and  车间ID='" + zhuanyi(chejian_ID) + "'");                           
                            MessageBox.Show("您完成了文件的上传！");
                        }
                        else
                        {
                            MessageBox.Show("上传失败，烦请检查！");
                        }
                    }
                   
                }
                // Ends the loop after a cancelled dialog or after the batch has been confirmed or
                // declined.
                break;
            }
        }
    }







}
