/*
 * Lists, newest first, the management documents of the user's company whose 属性 contains xiangmu,
 * optionally limited to one workshop, and opens a double-clicked document for viewing. The query
 * reads a per-company table. The double-click handler rebuilds the FTP directory from the row's ID
 * and category columns and hands a single ^-separated entry to OFFICE窗体显示, which downloads and
 * opens the file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using zentedor.myclass;
using zentedor.功能窗体.子窗体;

namespace zentedor.功能窗体.工作记录
{
    /// <summary>
    /// 工作记录_文档：列出本公司管理文档中属性含xiangmu（如“规章制度”）的文件，plantID不为空时只列该车间的；
    /// 双击一行，在OFFICE窗体显示中下载并打开
    /// </summary>
    public class 工作记录_文档 : Form
    {
        public DataTable dt = new DataTable();
        private DataGridView dataGridView文档;

        public 工作记录_文档(Form1 parent, string xiangmu, ClassTreeviewInfo TrInfo, string factoryID, string plantID, string jibie)
        {
            this.dataGridView文档 = new System.Windows.Forms.DataGridView();
            this.dataGridView文档.AllowUserToAddRows = false;
            this.dataGridView文档.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView文档.Name = "dataGridView文档";
            this.dataGridView文档.ReadOnly = true;
            this.dataGridView文档.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView文档_CellDoubleClick);
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dataGridView文档);
            this.Name = "工作记录_文档";
            this.Text = Publec_Class.UserCompanyName + "—" + xiangmu;

            // The table name embeds the company ID, e.g. ID 5 gives 表5工作记录_管理文档; any backticks
            // inside it are doubled so the name stays one quoted identifier.
            string biaoming = "表" + Publec_Class.UserCompanyID + "工作记录_管理文档";
            string str = "select 名称,属性,公司,工厂,车间,上传人信息,上传时间,大小,版本,作者,内容简介,记录项目,记录内容,记录大类,公司ID,工厂ID,车间ID from `" + biaoming.Replace("`", "``") + "` where 属性 like concat('%',@xiangmu,'%')";
            // An empty plantID leaves out the workshop filter; the @plantID parameter is still
            // added, and the SQL just does not refer to it.
            if (plantID != "")
            {
                str = str + " and 车间ID=@plantID";
            }
            using (MySqlDataAdapter da = new MySqlDataAdapter(str + " order by 上传时间 desc", new ClassOptionData().ConStr))
            {
                da.SelectCommand.Parameters.AddWithValue("@xiangmu", xiangmu);
                da.SelectCommand.Parameters.AddWithValue("@plantID", plantID);
                da.Fill(dt);
            }
            dataGridView文档.DataSource = dt;
        }

        //FTP目录与工作记录_文档上传的上传路径相同：managefile//公司ID//[工厂ID//[车间ID//]]记录内容//[记录大类//]记录项目//
        private void dataGridView文档_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataRow r = dt.Rows[e.RowIndex];
            // Example: company 1, factory 2, no workshop, 记录内容 制度, no 记录大类 and 记录项目 安全 give
            // managefile//1//2//制度//安全//; an empty ID or category adds no segment.
            string mulu = "managefile//" + r["公司ID"] + "//";
            if (r["工厂ID"].ToString() != "") { mulu = mulu + r["工厂ID"] + "//"; }
            if (r["车间ID"].ToString() != "") { mulu = mulu + r["车间ID"] + "//"; }
            mulu = mulu + r["记录内容"].ToString().Trim() + "//";
            if (r["记录大类"].ToString() != "") { mulu = mulu + r["记录大类"] + "//"; }
            mulu = mulu + r["记录项目"].ToString().Trim() + "//";
            // The entry follows the name^description^directory layout that OFFICE窗体显示 splits, with
            // the uploader, time and size joined by underscores as the description; 管理文档 names its
            // temp subfolder.
            string[] zhuangpei = { r["名称"] + "^" + r["上传人信息"] + "_" + r["上传时间"] + "_" + r["大小"] + "^" + mulu };
            new OFFICE窗体显示(zhuangpei, Text, "管理文档").Show();
        }
    }
}
