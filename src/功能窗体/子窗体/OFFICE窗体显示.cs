/*
 * Lists document entries on the left and, when one is selected, downloads it through an FTP上传下载窗口
 * into a temp folder and opens it in the embedded DSOFramer control. Each entry is split on ^ into
 * a file name, a description and an FTP directory. The file name fills the list, and the name and
 * description are shown above the document once it opens.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace zentedor.功能窗体.子窗体
{
    /// <summary>
    /// OFFICE窗体显示：左边是文件列表，选中的文件经FTP上传下载窗口下载到临时目录，在DSOFramer控件中打开。
    /// 每项是“文件名^说明^FTP目录”，数组中为null的项不显示
    /// </summary>
    public class OFFICE窗体显示 : Form
    {
        private string[] wenjian;
        private string biaoshi;//临时目录下的子目录名
        private ListBox listBox文件;
        private Label label说明;
        private AxDSOFramer.AxFramerControl axFramerControl1;

        public OFFICE窗体显示(string[] zhuangpei, string biaoti, string bs)
        {
            InitializeComponent();
            wenjian = zhuangpei;
            biaoshi = bs;
            this.Text = biaoti;
            foreach (string x in zhuangpei)
            {
                if (x != null)
                {
                    listBox文件.Items.Add(x.Split('^')[0]);
                }
            }
        }

        private void InitializeComponent()
        {
            this.listBox文件 = new System.Windows.Forms.ListBox();
            this.label说明 = new System.Windows.Forms.Label();
            this.axFramerControl1 = new AxDSOFramer.AxFramerControl();
            ((System.ComponentModel.ISupportInitialize)(this.axFramerControl1)).BeginInit();
            this.SuspendLayout();
            this.listBox文件.Dock = System.Windows.Forms.DockStyle.Left;
            this.listBox文件.Name = "listBox文件";
            this.listBox文件.Width = 220;
            this.listBox文件.SelectedIndexChanged += new System.EventHandler(this.listBox文件_SelectedIndexChanged);
            this.label说明.Dock = System.Windows.Forms.DockStyle.Top;
            this.label说明.Height = 40;
            this.label说明.Name = "label说明";
            this.axFramerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axFramerControl1.Name = "axFramerControl1";
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.axFramerControl1);
            this.Controls.Add(this.label说明);
            this.Controls.Add(this.listBox文件);
            this.Name = "OFFICE窗体显示";
            ((System.ComponentModel.ISupportInitialize)(this.axFramerControl1)).EndInit();
            this.ResumeLayout(false);
        }

        private void listBox文件_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox文件.SelectedIndex < 0)
            {
                return;
            }
            string[] xiang = wenjian[listBox文件.SelectedIndex].Split('^');
            // The remote path is the directory followed by the name, so the directory part must
            // end with its separator; e.g. a.docx^说明^managefile//1// gives managefile//1//a.docx.
            string yuancheng = xiang[2] + xiang[0];
            // Downloads land in %TEMP%\eem\<biaoshi>, so callers that pass different bs values use
            // separate folders; CreateDirectory does nothing when the folder already exists.
            string mulu = Path.Combine(Path.GetTempPath(), "eem", biaoshi);
            Directory.CreateDirectory(mulu);
            string bendi = Path.Combine(mulu, xiang[0]);
            // A non-null FindForm result for the same remote path is taken to mean that this
            // file's transfer window is still open, so a second download is refused.
            Form ftp = Form1.jichulei.FindForm(yuancheng);
            if (ftp != null)
            {
                MessageBox.Show("正在下载，请等候！");
                return;
            }
            ftp = new FTP上传下载窗口(yuancheng, bendi, "下载");
            ftp.Tag = yuancheng;
            ftp.Show();
            bool chenggong = (ftp as FTP上传下载窗口).ftppanduan;
            ftp.Close();
            if (!chenggong)
            {
                MessageBox.Show("下载失败，烦请检查！");
                return;
            }
            axFramerControl1.Close();
            axFramerControl1.Open(bendi);
            label说明.Text = xiang[0] + "\r\n" + xiang[1];
        }
    }
}
