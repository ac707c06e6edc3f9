using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using zentedor.myclass;
using zentedor.功能窗体.登录窗体;

namespace zentedor
{
    /// <summary>
    /// 主窗体（MDI），显示时先登录；各窗体共用的静态信息放在这里
    /// </summary>
    public partial class Form1 : Form
    {
        public static string banbenhao = "";//版本号，由启动参数传入
        public static string DataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");//系统设置等excel文件所在目录
        public static basicclass jichulei = new basicclass();
        public static NPOIHelper NPOIclass = new NPOIHelper();
        public static NPOIHelper npoihelper = NPOIclass;
        public static string lianjiexinxi = ConfigurationManager.ConnectionStrings["weixin"].ConnectionString;//小程序数据库
        public static string shebeilianjiexinxi = ConfigurationManager.ConnectionStrings["shebei"].ConnectionString;//设备数据库
        public static string kehufenxiriqi = "";//客户分析的日期条件
        public static string talbevel_quanxian_caiwu = "";//财务表的区域权限条件
        public static string[] talbevel_feiyong_lirun = new string[0];
        public static string[] yuantong_feiyong_lirun = new string[0];
        public static string pd_xiaochegnxu = "";
        public static string hugongyonghuguolv = "";//用户列表的过滤条件

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            登录 denglu = new 登录();
            if (denglu.ShowDialog(this) != DialogResult.OK)
            {
                this.Close();
                return;
            }
            this.Text = "EEM  " + Publec_Class.UserCompanyName + "  " + Publec_Class.UserName;
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
