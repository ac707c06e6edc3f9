/*
 * Drives the work-record forms, the FTP upload/download window and several Form1.jichulei text
 * helpers against a live test database and the FTP server named in the app settings. The
 * constructor resets the temp data folder, sets the static Publec_Class user and company fields to
 * company 0699, clears leftover T6 rows and tables, then recreates the four per-company tables.
 * Dispose stops the answer timer, disposes the open forms and clears again. Tests reach private
 * controls and handlers by reflection through Qu and Dian. Huida must be armed before any handler
 * that raises a modal box, because that box is answered from a timer tick.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using zentedor;
using zentedor.myclass;
using zentedor.功能窗体.子窗体;
using zentedor.功能窗体.工作记录;
using Xunit;

namespace eem.Tests
{
    // 工作记录的窗体和FTP窗口：公司0699（表0699…按模板建、测试后删掉），名称和作业名称带T6；文件经本机FTP服务器传
    public class 工作记录Tests : IDisposable
    {
        /// <summary>
        /// Temp data folder shared by every test; each constructor deletes and recreates it, so
        /// files from an earlier test do not carry over to the next.
        /// </summary>
        static string mulu = Path.Combine(Path.GetTempPath(), "eem_gongzuojilu");
        /// <summary>
        /// Timer armed by Huida, kept in a field so a later Huida call or Dispose can stop the one
        /// already running.
        /// </summary>
        Timer dingshiqi;
        /// <summary>
        /// Accumulates text read from answered modal boxes, one "|"-terminated chunk per box; tests
        /// clear it before a step whose messages they check on their own.
        /// </summary>
        string tishi = "";

        public 工作记录Tests()
        {
            // Set before any form is built; under Mono, "all" makes file paths case- and
            // separator-insensitive.
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            // Fixes the thread culture, so date and number handling inside the forms does not
            // depend on the machine running the tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            if (Directory.Exists(mulu)) Directory.Delete(mulu, true);
            Directory.CreateDirectory(Path.Combine(mulu, "template"));
            // Forms read their paths from this static; the export test places its template under
            // it, in template\.
            Form1.DataPath = mulu;
            // The chained assignment gives the user and the system company the same id 0699, from
            // which the table names and cleanup filters here are built.
            Publec_Class.UserCompanyID = Publec_Class.SystemCompanyID = "0699";
            Publec_Class.UserCompanyName = Publec_Class.SystemCompanyName = "测试公司";
            Publec_Class.UserFactoryID = "069901"; Publec_Class.UserFactoryName = "一厂";
            Publec_Class.UserPlantID = "06990101"; Publec_Class.UserPlantName = "一车间";
            Publec_Class.UserID = "T6U"; Publec_Class.UserName = "测试六"; Publec_Class.UserAccount = "test_6";
            // Permission list, delimited by ^ at both ends.
            Publec_Class.UserXiTongquanxian = "^公司管理员^记录管理^";
            // Cleaning before creating drops any tables an aborted earlier run left behind, so
            // 创建新表 starts from nothing.
            Qingli();
            foreach (string b in new[] { "表0699工作记录", "表0699工作记录基础信息", "表0699工作记录_管理文档", "表_工作记录_基础信息信息点_06990101" })
                Form1.jichulei.创建新表(b, "");
        }

        public void Dispose()
        {
            // Stopped first, so no tick fires against forms that are being disposed.
            dingshiqi?.Stop();
            // ToList takes a snapshot, because disposing a form removes it from
            // Application.OpenForms while the loop is running.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Qingli();
        }

        /// <summary>
        /// Deletes only rows for company 0699 or with T6-prefixed names, and drops the four
        /// per-company tables; "if exists" lets it run when they are absent.
        /// </summary>
        static void Qingli()
        {
            TestDb.Exec("delete from 基础表_工作记录_未完成工作 where 记录公司ID='0699'");
            foreach (string b in new[] { "表0699工作记录", "表0699工作记录基础信息", "表0699工作记录_管理文档", "表_工作记录_基础信息信息点_06990101" })
                TestDb.Exec("drop table if exists `" + b + "`");
            TestDb.Exec("delete from 基础表_观察与沟通 where 名称 like 'T6%'");
            TestDb.Exec("delete from 表_工作记录_日常记录_现场作业 where 作业名称 like 'T6%'");
            TestDb.Exec("delete from 基础表_报警信息汇总 where 公司ID='0699'");
        }

        /// <summary>
        /// FTP client built from the app settings; duankou 0 keeps the configured port and any
        /// other value replaces it, such as 1 in the server-down test.
        /// </summary>
        static FTP Kehu(int duankou = 0) => new FTP(ConfigurationManager.AppSettings["FTPServerIP"],
            duankou == 0 ? int.Parse(ConfigurationManager.AppSettings["FTPPort"]) : duankou,
            ConfigurationManager.AppSettings["FTPUser"], ConfigurationManager.AppSettings["FTPPassword"]);

        static string Wenjian(string ming, string neirong)
        {
            string lujing = Path.Combine(mulu, ming);
            File.WriteAllText(lujing, neirong);
            return lujing;
        }

        /// <summary>
        /// Downloads to a fresh name (Guid "N" format, 32 hex digits), so repeated downloads do not
        /// collide; it asserts success and returns the file's text.
        /// </summary>
        static string Xiazai(string yuancheng)
        {
            string bendi = Path.Combine(mulu, "xiazai_" + Guid.NewGuid().ToString("N"));
            Assert.True(Kehu().Download(yuancheng, bendi));
            return File.ReadAllText(bendi);
        }

        /// <summary>
        /// Reads an instance field of any visibility by name; for an unknown name GetField returns
        /// null, and the call throws NullReferenceException.
        /// </summary>
        static object Qu(object f, string ming) =>
            f.GetType().GetField(ming, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);

        /// <summary>
        /// Calls an event handler by name with a null sender and the given args (EventArgs.Empty
        /// when omitted); exceptions from the handler arrive wrapped in TargetInvocationException.
        /// </summary>
        static void Dian(object f, string ming, object e = null) =>
            f.GetType().GetMethod(ming, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(f, new object[] { null, e ?? EventArgs.Empty });

        /// <summary>
        /// Left single click on cell (lie, hang), at mouse position 0,0.
        /// </summary>
        static DataGridViewCellMouseEventArgs Hang(int lie, int hang) =>
            new DataGridViewCellMouseEventArgs(lie, hang, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

        // 模态窗口按daan回答并记下提示文字；保存对话框点“保存”，给了lujing时打开文件对话框填上它点“打开”
        void Huida(DialogResult daan, string lujing = null)
        {
            // Only one answering timer runs at a time; the new one replaces any earlier one.
            dingshiqi?.Stop();
            // A WinForms timer ticks through the message loop, and a modal box runs its own loop,
            // so the tick still fires while the handler is blocked inside ShowDialog.
            dingshiqi = new Timer { Interval = 50 };
            dingshiqi.Tick += (s, e) =>
            {
                // Takes a snapshot again, because answering a box closes it and changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form whose type is named DialogForm is treated as the file dialog. With a
                    // path, its editable combo box gets the path and Open is clicked; without one,
                    // any Save button is clicked to accept the proposed name.
                    if (f.GetType().Name == "DialogForm" && lujing != null)
                    {
                        Suoyou(f).OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = lujing;
                        Anniu(f).First(x => x.Text == "Open" || x.Text == "打开").PerformClick();
                    }
                    else if (f.GetType().Name == "DialogForm")
                        Anniu(f).FirstOrDefault(x => x.Text.Contains("Save") || x.Text.Contains("保存"))?.PerformClick();
                    else if (f.Modal)
                    {
                        // Joins every non-public string instance field of the box, so its message
                        // text reaches tishi for the asserts; the "|" ending is what Baocun splits
                        // on.
                        tishi += string.Join("", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))) + "|";
                        // Assigning DialogResult closes the modal form and makes ShowDialog return
                        // daan.
                        f.DialogResult = daan;
                    }
                }
            };
            dingshiqi.Start();
        }

        /// <summary>
        /// Depth-first walk of all descendant controls, each parent listed before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Suoyou(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Suoyou(x)));

        static System.Collections.Generic.IEnumerable<Button> Anniu(Control c) => Suoyou(c).OfType<Button>();

        // 提示“文件已下载到：路径”里的路径
        string Baocun() => tishi.Split('|').First(x => x.Contains("文件已下载到：")).Split(new[] { "文件已下载到：" }, StringSplitOptions.None)[1].Split(new[] { "请选择是否打开" }, StringSplitOptions.None)[0];

        /// <summary>
        /// Tree node whose content and first name both carry T6; both appear as folders in the
        /// management-document FTP path.
        /// </summary>
        static ClassTreeviewInfo Jiedian() => new ClassTreeviewInfo { treeviewID = "1", treeviewContent = "T6内容", treeviewFirstName = "T6大类" };

        /// <summary>
        /// Inserts an unfinished record for company 0699. 相关文档 is a ★-prefixed list of ^-separated
        /// fields with the file name first, and the attachment grid shows that name.
        /// </summary>
        static void Jilu(string jiluid, string xiangguanwendang) =>
            TestDb.Exec("insert into 基础表_工作记录_未完成工作(记录ID,记录公司ID,记录工厂ID,记录车间ID,记录内容,记录大类,名称,工作类别,内容,检查,相关文档) values(@p0,'0699','069901','06990101','T6内容','T6大类',@p1,'检查','内容一','检查一^测试六^test_6★分析一',@p2)",
                jiluid, "T6记录" + jiluid, xiangguanwendang);

        // 工作记录_工作记录不设父窗体时放进一个窗体里显示
        static 工作记录_工作记录 Gongzuojilu()
        {
            // Built with no parent, so it is handed to 功能窗体显示 together with a plain host form and
            // shown through that host.
            var f = new 工作记录_工作记录(null, Jiedian(), "069901", "06990101", "", "未完成");
            var zhu = new Form();
            Form1.jichulei.功能窗体显示(f, zhu);
            zhu.Show();
            return f;
        }

        [Fact]
        public void 工作记录_列出节点的记录_附件经FTP窗口下载()
        {
            // The remote folder is linshichuzhijobfile, then the company, then the record id,
            // matching the record inserted next.
            Assert.True(Kehu().Upload(Wenjian("T6附件.txt", "附件内容"), "linshichuzhijobfile//0699//T6-1//T6附件.txt"));
            Jilu("T6-1", "★T6附件.txt^一车间^一厂^测试公司^06990101^2091-01-01^1K^测试六^T6U");
            var f = Gongzuojilu();
            var jilu = (DataGridView)Qu(f, "rowMergeEEM信息");
            // Only the one T6 record exists for this node, since cleanup removed the others.
            Assert.Equal(1, jilu.Rows.Count);
            // Clicking the record row fills the attachment grid from its 相关文档 string.
            Dian(f, "rowMergeEEM信息_CellMouseClick", Hang(0, 0));
            var wenjian = (DataGridView)Qu(f, "rowMergeView日常管理相关文件");
            Assert.Equal("T6附件.txt", wenjian.Rows[0].Cells["文件名称"].Value);
            // No declines opening the downloaded file; the save dialog is accepted with its
            // proposed name.
            Huida(DialogResult.No);
            Dian(f, "rowMergeView日常管理相关文件_CellMouseClick", Hang(0, 0));
            // The saved location is read back from the "文件已下载到：" message.
            string lujing = Baocun();
            Assert.Equal("附件内容", File.ReadAllText(lujing));
            File.Delete(lujing);

            // 同一文件的下载窗口还开着：只提示请等候，不关它，也不报下载失败
            var zhengzai = new FTP上传下载窗口("T6没有.txt", Path.Combine(mulu, "T6没有.txt"), "下载") { Tag = "linshichuzhijobfile//0699//T6-1//T6附件.txt" };
            // An open download window whose Tag holds the same remote path counts as a download
            // already in progress for that file.
            zhengzai.Show();
            // Cleared, so only the messages from the next click are checked.
            tishi = "";
            Dian(f, "rowMergeView日常管理相关文件_CellMouseClick", Hang(0, 0));
            Assert.Contains("正在下载，请等候！", tishi);
            Assert.DoesNotContain("下载失败", tishi);
            Assert.False(zhengzai.IsDisposed);
        }

        [Fact]
        public void 工作记录_服务器上没有的附件_提示下载失败()
        {
            // The attachment is referenced but never uploaded.
            Jilu("T6-2", "★T6没有.txt^一车间^一厂^测试公司^06990101^2091-01-01^1K^测试六^T6U");
            var f = Gongzuojilu();
            Dian(f, "rowMergeEEM信息_CellMouseClick", Hang(0, 0));
            Huida(DialogResult.OK);
            Dian(f, "rowMergeView日常管理相关文件_CellMouseClick", Hang(0, 0));
            Assert.Contains("下载失败，烦请检查！", tishi);
        }

        [Fact]
        public void 工作记录_删除附件_查看预案只留预案记录()
        {
            // Two attachments; deleting row 0 must remove only the first ★ entry.
            Jilu("T6-5", "★T6甲.txt^一车间^一厂^测试公司^06990101^2091-01-02^1K^测试六^T6U★T6乙.txt^一车间^一厂^测试公司^06990101^2091-01-01^1K^测试六^T6U");
            // A name containing 预案 is what the 查看预案 view keeps, as the last assert shows.
            Jilu("T6-6预案", "");
            Jilu("T6-7", "");
            var f = Gongzuojilu();
            var jilu = (DataGridView)Qu(f, "rowMergeEEM信息");
            // The row is found by name, because the test does not fix the grid's order.
            Dian(f, "rowMergeEEM信息_CellMouseClick", Hang(0, jilu.Rows.Cast<DataGridViewRow>().First(r => r.Cells["名称"].Value.ToString() == "T6记录T6-5").Index));
            Huida(DialogResult.OK);
            Dian(f, "rowMergeView日常管理相关文件_CellMouseClick", Hang(0, 0));
            // Yes confirms the deletion prompt; this timer replaces the earlier OK one.
            Huida(DialogResult.Yes);
            Dian(f, "删除文件ToolStripMenuItem1_Click");
            // Only the T6乙 entry remains in the stored string, unchanged.
            Assert.Equal("★T6乙.txt^一车间^一厂^测试公司^06990101^2091-01-01^1K^测试六^T6U", TestDb.Scalar("select 相关文档 from 基础表_工作记录_未完成工作 where 记录ID='T6-5'"));
            Assert.Equal(new[] { "T6乙.txt" }, ((DataGridView)Qu(f, "rowMergeView日常管理相关文件")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["文件名称"].Value.ToString()));
            Dian(f, "查看预案ToolStripMenuItem_Click");
            Assert.Equal(new[] { "T6记录T6-6预案" }, jilu.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["名称"].Value.ToString()));
        }

        [Fact]
        public void 信息明细_新建记录_检查文本累加_导出的Word表填入书签()
        {
            // Communication item, matched by name through the ^-wrapped anquangoutong value.
            TestDb.Exec("insert into 基础表_观察与沟通(名称,内容) values('T6高处','系好安全带')");
            // An empty id means a new record; its generated id is read back from gongzuojiluID
            // after saving.
            var f = new 工作记录_信息明细("", Jiedian(), "", "", "", "未完成");
            f.Show();
            ((RichTextBox)Qu(f, "richTextBox录入内容")).Text = "T6名称";
            f.gongzoleibie = "检查";
            f.anquangoutong = "^T6高处^";
            Dian(f, "button是_Click");
            string id = f.gongzuojiluID;
            // The first save creates the record, and 检查 starts with ★, then the item name between
            // ****, then its content.
            Assert.Equal("★\r\n****T6高处****\r\n系好安全带", TestDb.Scalar("select 检查 from 基础表_工作记录_未完成工作 where 记录ID=@p0", id));

            // The second save targets 检查 and puts the typed text in front of the earlier text, so
            // wenbenchuli mode 0 returns the new part and mode 1 the part after ★.
            f.shangchuanneirong = "检查";
            ((RichTextBox)Qu(f, "richTextBox录入内容")).Text = "检查结果一";
            Dian(f, "button是_Click");
            string jiancha = (string)TestDb.Scalar("select 检查 from 基础表_工作记录_未完成工作 where 记录ID=@p0", id);
            Assert.Equal("检查结果一\r\n", Form1.jichulei.wenbenchuli(jiancha, 0));
            Assert.Equal("\r\n****T6高处****\r\n系好安全带", Form1.jichulei.wenbenchuli(jiancha, 1));

            // Minimal RTF with two bookmarks, name and check; the export fills each one.
            File.WriteAllText(Path.Combine(mulu, "template", "工作记录模板.doc"), @"{\rtf1 {\*\bkmkstart name}x{\*\bkmkend name} {\*\bkmkstart check}x{\*\bkmkend check}}");
            // No declines opening the exported file after it is saved.
            Huida(DialogResult.No);
            Dian(f, "导出文档ToolStripMenuItem_Click");
            string lujing = Baocun();
            string doc = File.ReadAllText(lujing);
            File.Delete(lujing);
            Assert.Contains(@"{\*\bkmkstart name}T6\u21517?\u31216?{\*\bkmkend name}", doc);
            Assert.Contains(@"{\*\bkmkstart check}\u26816?", doc);
        }

        [Fact]
        public void 信息明细_选的文件经FTP窗口上传_工作记录里双击在OFFICE窗体下载到临时目录()
        {
            // Expected download location: system temp, then eem, then 临时处置 plus the record id.
            string linshi = Path.Combine(Path.GetTempPath(), "eem", "临时处置T6-3", "T6明细附件.doc");
            // File.Delete does nothing when the file is absent, so this only removes a leftover.
            File.Delete(linshi);
            Jilu("T6-3", "");
            var f = new 工作记录_信息明细("T6-3", Jiedian(), "", "", "", "未完成");
            f.Show();
            // The source name contains a space; the stored name checked below has it removed.
            Huida(DialogResult.Yes, Wenjian("T6明细 附件.doc", "明细附件"));
            Dian(f, "button上传文档_Click");
            Assert.StartsWith("★T6明细附件.doc^一车间^", (string)TestDb.Scalar("select 相关文档 from 基础表_工作记录_未完成工作 where 记录ID='T6-3'"));
            var jilu = Gongzuojilu();
            Dian(jilu, "rowMergeEEM信息_CellMouseClick", Hang(0, 0));
            // The double-click opens an OFFICE窗体显示 window listing the record's files; selecting
            // its first entry downloads that file.
            Dian(jilu, "rowMergeView日常管理相关文件_CellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            ((ListBox)Qu(Application.OpenForms.OfType<OFFICE窗体显示>().Single(), "listBox文件")).SelectedIndex = 0;
            Assert.Equal("明细附件", File.ReadAllText(linshi));
        }

        [Fact]
        public void 基础信息维护_上传所选文件所在文件夹的全部文档()
        {
            TestDb.Exec("insert into 表0699工作记录基础信息(唯一标识,名称,车间ID,巡检人员ID,信息点记录汇总,相关文档) values('T6-JC3','T6罐','06990101','^T6U^','','')");
            string wenjianjia = Path.Combine(mulu, "T6文件夹");
            Directory.CreateDirectory(wenjianjia);
            File.WriteAllText(Path.Combine(wenjianjia, "T6乙.txt"), "乙");
            File.WriteAllText(Path.Combine(wenjianjia, "T6甲.txt"), "甲");
            var f = new 工作记录_基础信息_信息维护("T6-JC3", "06990101");
            f.Show();
            ((ComboBox)Qu(f, "comboBox文档属性")).Text = "0.简介";
            // Only T6甲 is chosen, yet both files in its folder are uploaded and recorded.
            Huida(DialogResult.Yes, Path.Combine(wenjianjia, "T6甲.txt"));
            Dian(f, "button上传文档_Click");
            string wendang = (string)TestDb.Scalar("select 相关文档 from 表0699工作记录基础信息 where 唯一标识='T6-JC3'");
            Assert.Contains("★T6甲.txt^", wendang);
            Assert.Contains("★T6乙.txt^", wendang);
            // Remote path: basicjobfile, company, plant, table name, record id.
            Assert.Equal("乙", Xiazai("basicjobfile//0699//06990101//表0699工作记录基础信息//T6-JC3//T6乙.txt"));
        }

        [Fact]
        public void 文档上传_管理人员文档传到FTP并写入管理文档表()
        {
            var f = new 工作记录_文档上传("管理人员", Jiedian(), "车间");
            f.Show();
            // Yes answers any confirmation, and the file dialog gets the created file.
            Huida(DialogResult.Yes, Wenjian("T6文档.txt", "管理文档内容"));
            Dian(f, "button上传_Click");
            // The upload button only picks the file; scwjmc holds its name until 是 saves.
            Assert.Equal("T6文档.txt", f.scwjmc);
            ((RichTextBox)Qu(f, "richTextBox内容摘要")).Text = "摘要";
            ((ComboBox)Qu(f, "comboBox属性")).Text = "0.负责人";
            ((RichTextBox)Qu(f, "richTextBox版本")).Text = "1";
            ((RichTextBox)Qu(f, "richTextBox作者")).Text = "作者甲";
            ((ComboBox)Qu(f, "comboBox_保密等级")).Text = "秘密级";
            Dian(f, "button是_Click");
            // The path nests company, factory, plant, node content, node first name and the item
            // 管理人员.
            Assert.Equal("管理文档内容", Xiazai("managefile//0699//069901//06990101//T6内容//T6大类//管理人员//T6文档.txt"));
            Assert.Equal("0.负责人", TestDb.Scalar("select 属性 from 表0699工作记录_管理文档 where 名称='T6文档.txt' and 记录项目='管理人员'"));
        }

        [Fact]
        public void 日常记录_从工作簿导入_按日期查询_删除()
        {
            // The header row names the columns that the import maps.
            string[] lie = { "作业名称", "作业地点", "作业开始时间", "作业结束时间", "作业许可证编号", "监护人1", "监护时长1（小时）", "监护人2", "监护时长2（小时）" };
            var wb = new XSSFWorkbook();
            ISheet sh = wb.CreateSheet("现场作业记录");
            // 08:00 to 11:30 gives 3.5 hours, the duration asserted after the import.
            string[][] hang = { lie, new[] { "T6动火", "泵房", "91-01-02 08:00", "91-01-02 11:30", "X1", "张三", "3", "", "" } };
            for (int i = 0; i < hang.Length; i++)
                for (int j = 0; j < hang[i].Length; j++)
                    (sh.GetRow(i) ?? sh.CreateRow(i)).CreateCell(j).SetCellValue(hang[i][j]);
            // Written into DataPath under the name that the import then reads.
            using (var fs = File.Create(Path.Combine(mulu, "日常工作记录表.xlsx"))) wb.Write(fs);

            var f = new 工作记录_日常记录(Jiedian(), "069901", "06990101");
            f.Show();
            ((DateTimePicker)Qu(f, "dateTimePicker开始日期")).Value = new DateTime(2091, 1, 1);
            ((DateTimePicker)Qu(f, "dateTimePicker结束日期")).Value = new DateTime(2091, 1, 31);
            // Switches the form to the on-site work view before importing.
            Dian(f, "button_现场作业_Click");
            Huida(DialogResult.Yes);
            Dian(f, "导入记录ToolStripMenuItem_Click");
            Assert.Equal(3.5, Convert.ToDouble(TestDb.Scalar("select `作业时长（小时）` from 表_工作记录_日常记录_现场作业 where 作业名称='T6动火'")));
            var biao = (DataGridView)Qu(f, "rowMergeView1");
            // The date range set above covers the imported row, so the grid shows it.
            Assert.Equal(1, biao.Rows.Count);

            // The row is selected by a click, then deleted through the menu.
            Dian(f, "rowMergeView1_CellMouseClick", Hang(0, 0));
            Dian(f, "删除ToolStripMenuItem_Click");
            Assert.Equal(0L, TestDb.Scalar("select count(*) from 表_工作记录_日常记录_现场作业 where 作业名称='T6动火'"));
        }

        [Fact]
        public void 基础信息维护_信息点的数值检查_超上限写报警()
        {
            // 信息点记录汇总 holds ★-separated groups of ^-separated values, one value per point (压力,
            // 温度). With these settings, a 温度 value of 3 is reported as over the upper limit.
            TestDb.Exec("insert into 表0699工作记录基础信息(唯一标识,名称,位置,车间ID,状态,巡检人员ID,信息点记录汇总,信息点状态,相关文档) values('T6-JC','T6泵','泵房','06990101','运转','^T6U^','压力^温度★1^1★正常^正常★0^0★2^2★MPa^C','正常','')");
            var f = new 工作记录_基础信息_信息维护("T6-JC", "06990101");
            f.Show();
            var biao = (DataGridView)Qu(f, "dataGridView1");
            ((ComboBox)Qu(f, "comboBox上传项目")).Text = "信息点记录";
            // The non-numeric value is rejected at upload with a message naming the point.
            biao.Rows[0].Cells["巡检值"].Value = "abc";
            Huida(DialogResult.OK);
            Dian(f, "button上传_Click");
            Assert.Contains("压力的巡检值不是数值，烦请检查！", tishi);

            biao.Rows[0].Cells["巡检值"].Value = "1";
            biao.Rows[1].Cells["巡检值"].Value = "3";
            // Upload with valid values, then 是 saves; the status becomes 警告 and an alarm row is
            // written.
            Dian(f, "button上传_Click");
            Dian(f, "button是_Click");
            Assert.Equal("警告", TestDb.Scalar("select 状态 from 表0699工作记录基础信息 where 唯一标识='T6-JC'"));
            Assert.Equal("温度：超上限", TestDb.Scalar("select group_concat(报警内容) from 基础表_报警信息汇总 where 公司ID='0699' and 编号='T6-JC'"));
        }

        [Fact]
        public void 基础信息维护_巡检周期的月份不是整数_不保存()
        {
            TestDb.Exec("insert into 表0699工作记录基础信息(唯一标识,名称,车间ID,巡检人员ID,巡检周期,信息点记录汇总,相关文档) values('T6-JC2','T6泵','06990101','^T6U^','1天0时0分','','')");
            var f = new 工作记录_基础信息_信息维护("T6-JC2", "06990101");
            f.Show();
            ((ComboBox)Qu(f, "comboBox上传项目")).Text = "巡检周期";
            ((TextBox)Qu(f, "textBox巡检周期")).Text = "a月1天0时0分";
            Dian(f, "button上传_Click");
            Huida(DialogResult.OK);
            Dian(f, "button是_Click");
            Assert.Contains("月份必须是整数值！", tishi);
            // The value is unchanged: the invalid cycle was not saved.
            Assert.Equal("1天0时0分", TestDb.Scalar("select 巡检周期 from 表0699工作记录基础信息 where 唯一标识='T6-JC2'"));
        }

        [Fact]
        public void FTP窗口_成功时ftppanduan为真_远程文件不存在时为假()
        {
            // The window runs the transfer when shown and reports success in ftppanduan.
            var shang = new FTP上传下载窗口("T6test//0699//T6窗口.txt", Wenjian("T6窗口.txt", "窗口"), "上传");
            shang.Show();
            Assert.True(shang.ftppanduan);
            string bendi = Path.Combine(mulu, "T6回来.txt");
            var xia = new FTP上传下载窗口("T6test//0699//T6窗口.txt", bendi, "下载");
            xia.Show();
            Assert.True(xia.ftppanduan);
            Assert.Equal("窗口", File.ReadAllText(bendi));
            // A missing remote file gives false rather than an exception.
            var meiyou = new FTP上传下载窗口("T6test//0699//没有.txt", Path.Combine(mulu, "没有.txt"), "下载");
            meiyou.Show();
            Assert.False(meiyou.ftppanduan);
        }

        [Fact]
        public void FTP客户端_服务器没开_返回假并报错误事件()
        {
            // Port 1 has no FTP server, so the connection fails.
            var kehu = Kehu(1);
            string cuowu = null;
            // FTPError reports the failure, and cuowu carries its message.
            kehu.FTPError += (s, e) => cuowu = e.cuowu;
            Assert.False(kehu.Upload(Wenjian("T6.txt", "x"), "T6test//T6.txt"));
            Assert.NotNull(cuowu);
        }

        [Fact]
        public void wenbenchuli_模式0取第一个分隔符前_模式1取星号后()
        {
            // Mode 0 keeps the text before the first ^; mode 1 keeps the text after the first ★.
            Assert.Equal("新内容\r\n", Form1.jichulei.wenbenchuli("新内容\r\n^张三^zs（时间）★旧内容", 0));
            Assert.Equal("旧内容", Form1.jichulei.wenbenchuli("新内容\r\n^张三^zs（时间）★旧内容", 1));
            // Without separators, mode 0 returns the whole string and mode 1 an empty one.
            Assert.Equal("没有分隔符", Form1.jichulei.wenbenchuli("没有分隔符", 0));
            Assert.Equal("", Form1.jichulei.wenbenchuli("没有分隔符", 1));
        }

        [Fact]
        public void isINT与isNumberic_整数和小数()
        {
            // isINT rejects decimals and letters, while isNumberic accepts decimals.
            Assert.True(Form1.jichulei.isINT("12"));
            Assert.False(Form1.jichulei.isINT("1.5"));
            Assert.False(Form1.jichulei.isINT("a"));
            Assert.True(Form1.jichulei.isNumberic("1.5"));
            Assert.False(Form1.jichulei.isNumberic("abc"));
        }
    }
}
