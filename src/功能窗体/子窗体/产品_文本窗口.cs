/*
 * Shows, inside the main window, the stored text of one function for a product category, along
 * with a list of documents uploaded for it; double-clicking a document saves it to disk. The form
 * also holds two static helpers that bind arguments by position to @p0, @p1 and so on, and the
 * other product forms use them too. Document names are loaded up front with their sheetid, and the
 * file bytes are queried only when the user saves a document.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using zentedor.myclass;

namespace zentedor.功能窗体.子窗体
{
    /// <summary>
    /// 产品的文本窗口：显示所选功能（文本窗口设置的窗口内容）在该产品大类下的最新文本和上传的文档。
    /// 文本窗口设置中首页产品的行：窗体名称=产品，窗体内容=产品大类，窗口内容=功能名称
    /// </summary>
    public class 产品_文本窗口 : Form
    {
        public RichTextBox richTextBox1 = new RichTextBox();
        public ListBox listBox文档 = new ListBox();
        /// <summary>
        /// Holds sheetid and 文件名 for each document behind the list; the selected list index is used
        /// as the row index to find a document's sheetid.
        /// </summary>
        public DataTable dt文档;

        public 产品_文本窗口(Form1 parent, ClassProductInfo chanpininfo, string gongneng)
        {
            richTextBox1.Dock = DockStyle.Fill;
            richTextBox1.ReadOnly = true;
            richTextBox1.Font = new System.Drawing.Font("宋体", 12F);
            listBox文档.Dock = DockStyle.Right;
            listBox文档.Width = 260;
            listBox文档.DoubleClick += new EventHandler(listBox文档_DoubleClick);
            this.Controls.Add(richTextBox1);
            this.Controls.Add(listBox文档);
            this.MdiParent = parent;
            this.TopLevel = false;
            this.Dock = DockStyle.Fill;
            this.FormBorderStyle = FormBorderStyle.None;

            DataTable dt = 参数查询("select 最新文本 from 文本窗口设置 where 窗体名称='产品' and 窗体内容=@p0 and 窗口内容=@p1 order by sheetid desc", chanpininfo.Productdaleiname, gongneng);
            // The first line names the function and the category; when no settings row exists, a
            // fallback message replaces the text.
            richTextBox1.Text = gongneng + "（" + chanpininfo.Productdaleiname + "）\r\n\r\n" + (dt.Rows.Count > 0 ? dt.Rows[0]["最新文本"].ToString() : "没有设置这个文本窗口");
            //双击文档名称另存文档
            dt文档 = 参数查询("select sheetid,文件名 from 基础表产品文档 where 功能=@p0 and 产品大类=@p1 order by sheetid desc", gongneng, chanpininfo.Productdaleiname);
            listBox文档.DisplayMember = "文件名";
            listBox文档.DataSource = dt文档;
        }

        private void listBox文档_DoubleClick(object sender, EventArgs e)
        {
            if (listBox文档.SelectedIndex < 0)
            {
                return;
            }
            SaveFileDialog s = new SaveFileDialog();
            s.FileName = dt文档.Rows[listBox文档.SelectedIndex]["文件名"].ToString();
            if (s.ShowDialog() == DialogResult.OK)
            {
                // The file content is fetched by sheetid only after the save dialog returns OK, so
                // cancelling the dialog never loads the bytes.
                DataTable dt = 参数查询("select 文件内容 from 基础表产品文档 where sheetid=@p0", dt文档.Rows[listBox文档.SelectedIndex]["sheetid"]);
                File.WriteAllBytes(s.FileName, (byte[])dt.Rows[0]["文件内容"]);
            }
        }

        /// <summary>
        /// 带参数的查询，参数依次为@p0,@p1……（产品的几个窗体共用）
        /// </summary>
        public static DataTable 参数查询(string sql, params object[] canshu)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection cn = new MySqlConnection(new ClassOptionData().ConStr))
            {
                MySqlDataAdapter adp = new MySqlDataAdapter(sql, cn);
                for (int i = 0; i < canshu.Length; i++)
                {
                    // Names follow position: 参数查询(sql, "A", "B") binds @p0=A and @p1=B, so the
                    // argument order must match the placeholders in the SQL.
                    adp.SelectCommand.Parameters.AddWithValue("@p" + i.ToString(), canshu[i]);
                }
                // Fill opens and closes the connection on its own, so no explicit Open is needed
                // here.
                adp.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 带参数执行，返回影响的行数
        /// </summary>
        public static int 参数执行(string sql, params object[] canshu)
        {
            using (MySqlConnection cn = new MySqlConnection(new ClassOptionData().ConStr))
            {
                MySqlCommand cmd = new MySqlCommand(sql, cn);
                for (int i = 0; i < canshu.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i.ToString(), canshu[i]);
                }
                // Unlike the adapter, a command needs an open connection; the using block closes
                // it even when ExecuteNonQuery throws.
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
