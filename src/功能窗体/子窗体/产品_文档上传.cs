/*
 * Lets the user pick one file and stores it, including its bytes, as a new row in 基础表产品文档. The row
 * is tagged with the function, the product's category, subcategory, name and code, the uploader,
 * and a date from Form1.jichulei.thisdate(). The success message and the closing of the window
 * follow only a completed insert; cancelling the file dialog does nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using zentedor.myclass;

namespace zentedor.功能窗体.子窗体
{
    /// <summary>
    /// 产品文档上传：选择的文档存入基础表产品文档（所选功能、产品），产品_文本窗口列出并可另存
    /// </summary>
    public class 产品_文档上传 : Form
    {
        public Button button选择文档 = new Button();
        string gongneng;
        ClassProductInfo chanpininfo;

        public 产品_文档上传(string cellmouse, ClassProductInfo chanpin)
        {
            gongneng = cellmouse;
            chanpininfo = chanpin;
            button选择文档.Dock = DockStyle.Fill;
            button选择文档.Text = "选择文档上传到：" + gongneng + "（" + chanpininfo.Productdaleiname + " " + chanpininfo.Productname + "）";
            button选择文档.Click += new EventHandler(button选择文档_Click);
            this.Controls.Add(button选择文档);
            this.Text = "文档上传";
            this.Size = new System.Drawing.Size(500, 120);
        }

        private void button选择文档_Click(object sender, EventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();
            if (o.ShowDialog() == DialogResult.OK)
            {
                上传文档(o.FileName);
                MessageBox.Show("上传成功！");
                this.Close();
            }
        }

        public void 上传文档(string lujing)
        {
            // Only the file name is stored, without its folder, and the whole file is read into
            // memory and sent as @p6; each of the nine values maps by position to @p0 through @p8.
            产品_文本窗口.参数执行("insert into 基础表产品文档(功能,产品大类,产品中类,产品名称,产品编码,文件名,文件内容,上传人,上传日期) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
                gongneng, chanpininfo.Productdaleiname, chanpininfo.Productzhongleiname, chanpininfo.Productname, chanpininfo.ProductID, Path.GetFileName(lujing), File.ReadAllBytes(lujing), Publec_Class.UserName, Form1.jichulei.thisdate());
        }
    }
}
