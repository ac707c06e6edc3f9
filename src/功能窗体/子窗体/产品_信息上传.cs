/*
 * Edits the stored text of one function for a product's major category. The constructor prefills
 * the box with the current 最新文本 from 文本窗口设置, and the upload button writes the box back with an
 * update. Both statements go through the shared parameter helpers on 产品_文本窗口 and match 窗体名称 产品,
 * with 窗体内容 as the category and 窗口内容 as the function name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using zentedor.myclass;

namespace zentedor.功能窗体.子窗体
{
    /// <summary>
    /// 产品信息上传：把输入的文本存为所选功能（文本窗口）在该产品大类下的最新文本，产品_文本窗口显示它
    /// </summary>
    public class 产品_信息上传 : Form
    {
        public RichTextBox richTextBox1 = new RichTextBox();
        public Button button上传 = new Button();
        string gongneng;
        ClassProductInfo chanpininfo;

        public 产品_信息上传(string cellmouse, ClassProductInfo chanpin)
        {
            gongneng = cellmouse;
            chanpininfo = chanpin;
            richTextBox1.Dock = DockStyle.Fill;
            button上传.Dock = DockStyle.Bottom;
            button上传.Text = "上传";
            button上传.Click += new EventHandler(button上传_Click);
            this.Controls.Add(richTextBox1);
            this.Controls.Add(button上传);
            this.Text = "信息上传：" + gongneng + "（" + chanpininfo.Productdaleiname + "）";
            this.Size = new System.Drawing.Size(600, 450);
            // When several rows match, order by sheetid desc makes the highest sheetid supply the
            // starting text; if no row matches, the box stays empty.
            DataTable dt = 产品_文本窗口.参数查询("select 最新文本 from 文本窗口设置 where 窗体名称='产品' and 窗体内容=@p0 and 窗口内容=@p1 order by sheetid desc", chanpininfo.Productdaleiname, gongneng);
            if (dt.Rows.Count > 0)
            {
                richTextBox1.Text = dt.Rows[0]["最新文本"].ToString();
            }
        }

        private void button上传_Click(object sender, EventArgs e)
        {
            // The update changes every matching row and never inserts one; a count of zero means
            // the function was never set up for this category, so the window stays open with the
            // typed text.
            int hangshu = 产品_文本窗口.参数执行("update 文本窗口设置 set 最新文本=@p0 where 窗体名称='产品' and 窗体内容=@p1 and 窗口内容=@p2", richTextBox1.Text, chanpininfo.Productdaleiname, gongneng);
            if (hangshu == 0)
            {
                MessageBox.Show("“" + gongneng + "”没有设置为" + chanpininfo.Productdaleiname + "的文本窗口，烦请先在系统设置中设置！");
                return;
            }
            MessageBox.Show("上传成功！");
            this.Close();
        }
    }
}
