/*
 * Runs the MDI main window. On its first Shown event it opens the login dialog modally and closes
 * itself unless the result is OK. After a successful login it sets the title from Publec_Class,
 * docks the home control on the left of panel1 and builds the 工作记录 menu from the current company's
 * database rows. Clicking one of those nodes turns the row stored in its Tag into a
 * ClassTreeviewInfo and picks a form by 树视图内容. The static fields hold settings, helpers and filter
 * strings that other forms read through Form1.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using zentedor.myclass;
using zentedor.功能窗体.工作记录;
using zentedor.功能窗体.登录窗体;

namespace zentedor
{
    /// <summary>
    /// 主窗体（MDI），显示时先登录；各窗体共用的静态信息放在这里
    /// </summary>
    public partial class Form1 : Form
    {
        public static string banbenhao = "";//版本号，由启动参数传入
        /// <summary>
        /// Computed once from the application base directory rather than the working directory, so
        /// it stays stable if the working directory changes.
        /// </summary>
        public static string DataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");//系统设置等excel文件所在目录
        public static basicclass jichulei = new basicclass();
        public static NPOIHelper NPOIclass = new NPOIHelper();
        public static NPOIHelper npoihelper = NPOIclass;
        /// <summary>
        /// Both connection strings are looked up by name when the class is first used, so the named
        /// entries must exist in the config file or that first access fails.
        /// </summary>
        public static string lianjiexinxi = ConfigurationManager.ConnectionStrings["weixin"].ConnectionString;//小程序数据库
        public static string shebeilianjiexinxi = ConfigurationManager.ConnectionStrings["shebei"].ConnectionString;//设备数据库
        public static string kehufenxiriqi = "";//客户分析的日期条件
        public static string talbevel_quanxian_caiwu = "";//财务表的区域权限条件
        //利润表的项目（利润分析明细的费用列）：不带^的是费用行，带^的结束一组并加利润行，“小计”“利润率”加小计行和利润率行
        public static string[] talbevel_feiyong_lirun = { "过桥费-现金", "过桥费-刷卡", "加油费", "蒸罐费-外部", "蒸罐费-车场", "节油款", "装卸费", "罚款费", "补助费", "回货信息费", "交通费-运输", "交通费-业务", "过磅费", "打印复印", "劳保用品", "车上备品", "停车费", "其它费",
            "外雇车费^利润^小计^利润率", "司机工资", "公司承担保险^利润^利润率", "外部维修费", "外部尿素", "内部维修费", "内部尿素^利润", "计提保险", "计提事故费用",
            "计提轮胎^利润^利润率", "计提税金^利润^利润率", "车辆折旧^利润^利润率", "营业费用^利润", "分摊管理费用^利润", "财务费用^利润^利润率",
            "计提销售费用^利润^利润率", "资金占用费^利润^利润率", "其他业务收入", "其他业务支出^利润^利润率", "营业外收入", "营业外支出^利润^利润率" };
        /// <summary>
        /// This is the same array instance, not a copy, so changing an element through either name
        /// changes both lists.
        /// </summary>
        public static string[] yuantong_feiyong_lirun = talbevel_feiyong_lirun;//月结表利润核算的科目2用同样的项目
        public static string pd_xiaochegnxu = "";
        public static string hugongyonghuguolv = "";//用户列表的过滤条件

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            登录 denglu = new 登录();
            // ShowDialog(this) blocks until the login form closes. Any result other than OK closes
            // the main form and skips building the UI.
            if (denglu.ShowDialog(this) != DialogResult.OK)
            {
                this.Close();
                return;
            }
            this.Text = "EEM  " + Publec_Class.UserCompanyName + "  " + Publec_Class.UserName;
            //首页：产品树和功能表靠左，功能窗体显示在panel1的其余部分
            功能窗体.首页窗体.产品 shouye = new 功能窗体.首页窗体.产品(this, panel1);
            shouye.Dock = DockStyle.Left;
            panel1.Controls.Add(shouye);
            shouye.Show();
            // The menu has to be built after login because its query filters by
            // Publec_Class.UserCompanyID.
            工作记录菜单();
        }

        //工作记录菜单：本公司树视图_工作记录的每一行是一项，按树视图内容分组
        private void 工作记录菜单()
        {
            DataTable dt = new DataTable();
            // Sorting by 树视图内容 first keeps each group's rows together and sets the order of the
            // group submenus; the three level codes order the nodes within a group.
            using (MySqlDataAdapter da = new MySqlDataAdapter("select * from 树视图_工作记录 where 单位编码=@danwei order by 树视图内容,第一级编码,第二级编码,第三级编码", new ClassOptionData().ConStr))
            {
                da.SelectCommand.Parameters.AddWithValue("@danwei", Publec_Class.UserCompanyID);
                da.Fill(dt);
            }
            foreach (DataRow r in dt.Rows)
            {
                ToolStripMenuItem neirong = null;
                // Looks for an existing group submenu with the same text, so rows that share a
                // 树视图内容 go under one item; a new group is added only when none matches.
                foreach (ToolStripMenuItem x in 工作记录ToolStripMenuItem.DropDownItems)
                {
                    if (x.Text == r["树视图内容"].ToString()) { neirong = x; }
                }
                if (neirong == null)
                {
                    neirong = new ToolStripMenuItem(r["树视图内容"].ToString());
                    工作记录ToolStripMenuItem.DropDownItems.Add(neirong);
                }
                // Names are joined with spaces and trimmed, so first "A", second "B" and an empty
                // third give "A B". When all three are empty the result is "", and the next line
                // falls back to the group text.
                string mingcheng = (r["第一级名称"] + " " + r["第二级名称"] + " " + r["第三级名称"]).Trim();
                ToolStripMenuItem jiedian = new ToolStripMenuItem(mingcheng == "" ? r["树视图内容"].ToString() : mingcheng);
                // The whole DataRow is kept on Tag and read back by 工作记录节点_Click.
                jiedian.Tag = r;
                jiedian.Click += new EventHandler(工作记录节点_Click);
                neirong.DropDownItems.Add(jiedian);
            }
        }

        //选中的行做成ClassTreeviewInfo，按树视图内容打开窗体：日常记录、基础信息（唯一标识）、文档上传的各项目，其余是工作记录
        public void 工作记录节点_Click(object sender, EventArgs e)
        {
            // The cast depends on each node's Tag having been set to a DataRow in 工作记录菜单.
            DataRow r = (DataRow)((ToolStripMenuItem)sender).Tag;
            ClassTreeviewInfo info = new ClassTreeviewInfo();
            info.treeviewID = r["sheetid"].ToString();
            info.treeviewContent = r["树视图内容"].ToString();
            info.treeviewFirstName = r["第一级名称"].ToString();
            info.treeviewSecondName = r["第二级名称"].ToString();
            info.treeviewThirdName = r["第三级名称"].ToString();
            info.treeviewFirstID = r["第一级编码"].ToString();
            info.treeviewSecondID = r["第二级编码"].ToString();
            info.treeviewThirdID = r["第三级编码"].ToString();
            info.treeviewInstruction = r["说明"].ToString();
            info.treeviewWeiyibiaoshi = r["唯一标识"].ToString();
            info.treeviewTixingriqi = r["提醒日期"].ToString();
            info.treeviewBaomidengji = r["保密等级"].ToString();
            info.treeviewBaobiaomingcheng = r["报表名称"].ToString();
            info.treeviewGudinglieming = r["固定列名"].ToString();
            Form chuangti;
            switch (info.treeviewContent)
            {
                case "日常记录":
                    chuangti = new 工作记录_日常记录(info, Publec_Class.UserFactoryID, Publec_Class.UserPlantID);
                    break;
                case "基础信息":
                    chuangti = new 工作记录_基础信息_信息维护(info.treeviewWeiyibiaoshi, Publec_Class.UserPlantID);
                    break;
                case "资源库":
                    //资源库的文件夹是各级名称，如“安全//法规//”，级别是名称的个数
                    string[] mingchengs = new string[] { info.treeviewFirstName, info.treeviewSecondName, info.treeviewThirdName };
                    string lujing = "";
                    int jibie = 0;
                    foreach (string m in mingchengs)
                    {
                        // Empty names are skipped wherever they are. For example, first "A",
                        // second "" and third "C" give "A//C//" with level 2.
                        if (m != "") { lujing = lujing + m + "//"; jibie++; }
                    }
                    // The folder path and level travel as one string joined by "^", e.g.
                    // "A//C//^2".
                    chuangti = new 工作记录_文档上传("资源库", info, lujing + "^" + jibie);
                    break;
                case "管理人员":
                case "风险管理":
                case "法规制度":
                case "培训教育":
                case "作业安全":
                case "检查考核":
                    // These six contents share one form, which receives the content itself along
                    // with the fixed "车间" argument.
                    chuangti = new 工作记录_文档上传(info.treeviewContent, info, "车间");
                    break;
                default:
                    //MDI子窗体在panel1下面看不到，Mono下填满的MDI子窗体还会反复布局，所以父窗体传null，放进panel1（无边框、填满）
                    Form1.jichulei.功能窗体显示(new 工作记录_工作记录(null, info, Publec_Class.UserFactoryID, Publec_Class.UserPlantID, "", "未完成"), panel1);
                    // Returns here because this form is shown through 功能窗体显示 into panel1, and
                    // chuangti is left unassigned on this path.
                    return;
            }
            chuangti.Show();
        }

        /// <summary>
        /// Each click constructs a new window, so repeated clicks open several instances; the other
        /// menu handlers below behave the same way.
        /// </summary>
        private void 系统设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 功能窗体单独显示（MDI子窗体在panel1下面看不到）
            new zentedor.功能窗体.系统设置().Show();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void 财务数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 和利润分析_远通的“财务表”按钮一样打开
            new 功能窗体.数据处理.数据处理_财务数据().Show();
        }

        private void 维修管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 和维修管理里双击打开的一样，不带车牌号就是全部车辆
            new 功能窗体.数据处理.数据处理_维修管理("").Show();
        }

        private void API比对ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 审核权限就是登录用户的系统权限（^分隔），API比对按“^列名^”判断能否审核该列
            new 功能窗体.数据处理.API比对(Publec_Class.UserXiTongquanxian).Show();
        }

        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new 功能窗体.子窗体.帮助().Show();
        }

        private void 体检报告ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new 功能窗体.子窗体.体检报告().Show();
        }

        private void 创建部门信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 部门信息的推送经UDP发给消息服务器（Publec_Class.ServerIP/ServerPort）
            new 功能窗体.子窗体.创建部门信息() { udpsocket = new UDPSocket() }.Show();
        }

        private void 远通基础信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new 功能窗体.子窗体.远通_基础信息().Show();
        }
    }
}
