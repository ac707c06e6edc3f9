/*
 * Shows a small fixed window that performs one FTP transfer when it loads and exposes the outcome
 * in ftppanduan. The constructor stores the remote path, the local path and the direction, then
 * sets the label. The Load handler reads the server settings from appSettings, wires the FTP
 * events to the label and calls Upload or Download. Because Load runs inside the first Show call,
 * the result is ready as soon as Show returns.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using zentedor.myclass;

namespace zentedor.功能窗体.子窗体
{
    /// <summary>
    /// FTP上传下载窗口：显示时即传输，ftppanduan 为true表示传输成功。调用者用Tag（远程路径）经FindForm找回本窗口
    /// </summary>
    public partial class FTP上传下载窗口 : Form
    {
        public bool ftppanduan = false;//传输是否成功

        private string yuanchenglujing;//FTP服务器上的路径
        private string bendilujing;//本地文件
        private string leixing;//“上传”或“下载”
        private Label label说明;

        public FTP上传下载窗口(string yuanchenglujing, string bendilujing, string leixing)
        {
            this.yuanchenglujing = yuanchenglujing;
            this.bendilujing = bendilujing;
            this.leixing = leixing;
            InitializeComponent();
            label说明.Text = "正在" + leixing + "：" + yuanchenglujing;
        }

        private void InitializeComponent()
        {
            this.label说明 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.label说明.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label说明.Name = "label说明";
            this.label说明.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(420, 80);
            this.Controls.Add(this.label说明);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FTP上传下载窗口";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FTP上传下载";
            this.Load += new System.EventHandler(this.FTP上传下载窗口_Load);
            this.ResumeLayout(false);
        }

        //Show()时同步传输，调用者随后即读ftppanduan
        private void FTP上传下载窗口_Load(object sender, EventArgs e)
        {
            // int.Parse throws when the FTPPort setting is missing or not numeric; the transfer is
            // then never attempted and ftppanduan remains false.
            FTP ftp = new FTP(ConfigurationManager.AppSettings["FTPServerIP"], int.Parse(ConfigurationManager.AppSettings["FTPPort"]),
                ConfigurationManager.AppSettings["FTPUser"], ConfigurationManager.AppSettings["FTPPassword"]);
            ftp.FTPSend += delegate (object s, FTPSendEventArgs a) { label说明.Text = leixing + "完成：" + a.wenjian + "（" + a.zijieshu + "字节）"; };
            ftp.FTPError += delegate (object s, FTPErrorEventArgs a) { label说明.Text = leixing + "失败：" + a.cuowu; };
            // Any value other than 上传 is treated as a download; Upload takes the local path first
            // and the remote path second, while Download takes them the other way round.
            if (leixing == "上传")
            {
                ftppanduan = ftp.Upload(bendilujing, yuanchenglujing);
            }
            else
            {
                ftppanduan = ftp.Download(yuanchenglujing, bendilujing);
            }
        }
    }
}
