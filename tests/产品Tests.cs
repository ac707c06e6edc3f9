/*
 * Integration tests that seed rows marked with a T4 prefix or a 94- month into the shared database
 * through TestDb. They drive the product home page, the product sub-forms, the strategic customer
 * form and the profit analysis, month-end and accrual routines, then check grids, tables and
 * stored columns. The constructor clears and reseeds before every test and sets static user state
 * and the thread culture, and Dispose stops the dialog timer and clears again. Qu and Diao reach
 * private fields and handlers by reflection, Queding dismisses modal dialogs, Xianshi gives
 * embedded forms a shown host, and Baobiao writes report rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using zentedor;
using zentedor.myclass;
using zentedor.功能窗体.首页窗体;
using zentedor.功能窗体.子窗体;
using zentedor.功能窗体.数据处理;
using Xunit;

namespace eem.Tests
{
    // 首页产品、产品窗体和利润分析：测试行都用T4开头的值，月份用94-xx，测试后删除
    public class 产品Tests : IDisposable
    {
        /// <summary>
        /// Created only by Queding, so it stays null in tests that never call it, which is why
        /// Dispose stops it through a null check.
        /// </summary>
        Timer dingshiqi;

        public 产品Tests()
        {
            // Clearing first removes rows left by an earlier run that stopped before Dispose, so
            // the inserts below do not duplicate them.
            Qingli();
            // Both products share the major category T4树脂 but sit under different mid categories:
            // T4P001 under T4聚乙烯 and T4P003 under T4聚丙烯.
            TestDb.Exec("insert into 基础表产品信息(产品大类,大类编码,产品中类,中类编码,产品名称,产品编码,生产企业,公司名称,公司代码,物料类型,规格牌号,等级,产品描述,销售单位) values"
                + "('T4树脂','T41','T4聚乙烯','T411','T4低压','T4P001','T4石化','T4公司','T4','成品','5000S','优级','T4低压5000S','zenmerix'),"
                + "('T4树脂','T41','T4聚丙烯','T412','T4拉丝','T4P003','T4石化','T4公司','T4','成品','T30S','一级','T4拉丝T30S','zenmerix')");
            // Customer 甲 takes T4P001 twice, 30 on 2024.01.05 and 20 on 2024.02.05. Customer 乙
            // takes 50 of T4P003.
            TestDb.Exec("insert into 基础表_bw销售分析_客户(产品编码,产品大类,产品中类,产品品名,发货日期,客户名称,客户分类,交货数量,销售收入) values"
                + "('T4P001','T4树脂','T4聚乙烯','T4低压','2024.01.05','T4客户甲','直供',30,24),('T4P001','T4树脂','T4聚乙烯','T4低压','2024.02.05','T4客户甲','直供',20,16),"
                + "('T4P003','T4树脂','T4聚丙烯','T4拉丝','2024.01.09','T4客户乙','经销',50,35)");
            // One text window row for function T4市场动态 holding 旧文本, which the upload and text
            // window tests read and overwrite.
            TestDb.Exec("insert into 文本窗口设置(单位编码,窗体名称,窗体内容,窗口名称,窗口内容,最新文本) values('T4','产品','T4树脂','文本窗口1','T4市场动态','旧文本')");
            // These fields are static, so they stay set for any test that runs later in the same
            // process.
            Publec_Class.UserName = "test_4_用户";
            Publec_Class.UserXiTongquanxian = "^全部业务^";
            // 月份“yy-MM”按中文区域设置解析（Convert.ToDateTime("94-01-01")）
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
        }

        public void Dispose()
        {
            dingshiqi?.Stop();
            Qingli();
        }

        /// <summary>
        /// Deletes by marker rather than by key: T4 in a category or content column, a 94- prefix
        /// on month and date columns, workshop code 94 in the report settings, and the whole
        /// 表94报表汇总 table. Rows inserted by the strategic customer test match none of these, so that
        /// test deletes them itself.
        /// </summary>
        static void Qingli()
        {
            TestDb.Exec("delete from 基础表产品信息 where 产品大类 like 'T4%'");
            TestDb.Exec("delete from 基础表_bw销售分析_客户 where 产品大类 like 'T4%'");
            TestDb.Exec("delete from 文本窗口设置 where 窗体内容 like 'T4%'");
            TestDb.Exec("delete from 基础表产品文档 where 产品大类 like 'T4%'");
            TestDb.Exec("delete from 基础表_数据处理_基础订单_远通 where 出车日期 like '94-%'");
            TestDb.Exec("delete from 基础表_数据处理_财务表_月结表 where 月份 like '94-%'");
            TestDb.Exec("delete from 基础表_数据处理_财务表_客户往来表 where 日期 like '94-%'");
            TestDb.Exec("delete from 基础表excel设置 where 车间编码='94'");
            TestDb.Exec("drop table if exists 表94报表汇总");
        }

        /// <summary>
        /// Reads an instance field of any visibility by name. A misspelt name makes GetField return
        /// null, and the call then throws NullReferenceException.
        /// </summary>
        static object Qu(object f, string ming) =>
            f.GetType().GetField(ming, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);

        /// <summary>
        /// Invokes an instance method of any visibility by name. The event handlers called through
        /// it get null as sender.
        /// </summary>
        static object Diao(object f, string ming, params object[] canshu) =>
            f.GetType().GetMethod(ming, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(f, canshu);

        // 所有模态窗口（MessageBox）点确定
        void Queding()
        {
            // A Windows Forms timer ticks on the UI thread, so its ticks are handled while a modal
            // dialog runs its own message loop. It keeps ticking until Dispose stops it.
            dingshiqi = new Timer { Interval = 50 };
            dingshiqi.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because setting DialogResult on a
                // modal form closes it and changes Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal) f.DialogResult = DialogResult.OK;
            };
            dingshiqi.Start();
        }

        // 嵌入的窗体放在一个显示的窗体里，控件才有句柄（日期选择器的Text）
        static Form Xianshi(Form f)
        {
            var host = new Form();
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection, or WinForms throws.
            f.TopLevel = false;
            host.Controls.Add(f);
            // Both forms are shown so their controls get window handles. The host is returned, but
            // nothing here closes it.
            host.Show();
            f.Show();
            return host;
        }

        // 报表经baobiaoxianshi读出：基础表excel设置一行（车间编码94），表94报表汇总每行一条记录（日期riqi，表设置第3项列数、第10项列名），各列用|分开
        static void Baobiao(string biaoming, string riqi, string lieming, params string[] hang)
        {
            // The settings row ties the table name to workshop code 94, which Qingli later deletes
            // together with 表94报表汇总.
            TestDb.Exec("insert into 基础表excel设置(车间编码,表名称) values('94',@p0)", biaoming);
            Form1.jichulei.创建新表("表94报表汇总", "");
            string[] lie = lieming.Split('^');
            // Columns are named 列0, 列1 and so on by position. The if-not-exists clause lets a
            // later call with more names widen the same table without failing on the columns it
            // already has.
            for (int i = 0; i < lie.Length; i++) TestDb.Exec("alter table 表94报表汇总 add column if not exists 列" + i + " longtext");
            foreach (string h in hang)
            {
                object[] zhi = h.Split('|');
                // Column values take @p0 to @p(n-1), then the date, table name and settings string
                // follow as @pn, @pn+1 and @pn+2, so three values give @p3, @p4 and @p5. Split on
                // ★, the settings string holds 1 at index 1, the column count at index 2, six
                // empty fields, and the ^-joined names at index 9.
                TestDb.Exec("insert into 表94报表汇总(日期,表名,表设置," + string.Join(",", zhi.Select((z, i) => "列" + i)) + ") values(@p" + zhi.Length + ",@p" + (zhi.Length + 1) + ",@p" + (zhi.Length + 2) + "," + string.Join(",", zhi.Select((z, i) => "@p" + i)) + ")",
                    zhi.Concat(new object[] { riqi, biaoming, biaoming + "★1★" + lie.Length + "★★★★★★★" + lieming }).ToArray());
            }
        }

        /// <summary>
        /// Every instance points at T4树脂, T4聚乙烯 and T4低压. Only the tree level and the product code
        /// vary, and the code defaults to empty.
        /// </summary>
        static ClassProductInfo Chanpin(string jibie, string bianma = "") =>
            new ClassProductInfo { Treeviewjibie = jibie, Productdaleiname = "T4树脂", Productzhongleiname = "T4聚乙烯", Productname = "T4低压", ProductID = bianma };

        [Fact]
        public void 首页_四级产品树_功能两个一行_选产品后点功能在panel里打开()
        {
            // Five functions laid out two per row give three grid rows, with the second cell of
            // the last row left empty.
            Publec_Class.Productliulanquanxian = new[] { "全部产品", "对标产品", "客户台账", "T4市场动态", "销售情况" };
            var zhu = new Form1();
            var panel = new Panel();
            zhu.Controls.Add(panel);
            var shouye = new 产品(zhu, panel);
            var wangge = (DataGridView)Qu(shouye, "dataGridView1");
            Assert.Equal(3, wangge.Rows.Count);
            Assert.Equal("", wangge.Rows[2].Cells[1].Value);
            var shu = (TreeView)Qu(shouye, "treeView1");
            TreeNode dalei = shu.Nodes.Cast<TreeNode>().Single(n => n.Text == "T4树脂");
            // The leaf sits three levels below the major category node. It shows the product
            // description, and its Tag carries tree level 3 and the company name from 公司名称.
            TreeNode yezi = dalei.Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal("T4低压5000S", yezi.Text);
            Assert.Equal("3", ((ClassProductInfo)yezi.Tag).Treeviewjibie);
            Assert.Equal("T4公司", ((ClassProductInfo)yezi.Tag).ProductSellingCompanyName);

            // 没选产品时点功能不打开
            Diao(shouye, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(0, 1));
            Assert.Empty(panel.Controls);
            shu.SelectedNode = dalei;
            Diao(shouye, "treeView1_AfterSelect", null, new TreeViewEventArgs(dalei));
            // Selecting the major category node opens 产品_客户台账 in the panel.
            Assert.IsType<产品_客户台账>(panel.Controls[0]);
            // Cell (1, 1) is the fourth function, T4市场动态, so the panel shows the seeded text
            // window with 旧文本.
            Diao(shouye, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(1, 1));
            Assert.Contains("旧文本", ((产品_文本窗口)panel.Controls[0]).richTextBox1.Text);

            // 对标产品：点它时重建树，不为它开文本窗口；再选节点时不重建树
            TestDb.Exec("update 基础表产品信息 set 对标产品='T4对标' where 产品编码='T4P001'");
            int geshu = panel.Controls.Count;
            // Cell (1, 0) is 对标产品. T4P001 gets a benchmark product before the click, and the top
            // node is looked up again afterwards because the tree has been rebuilt.
            Diao(shouye, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(1, 0));
            TreeNode duibiao = shu.Nodes.Cast<TreeNode>().Single(n => n.Text == "T4树脂");
            shu.SelectedNode = duibiao.Nodes[0];
            Diao(shouye, "treeView1_AfterSelect", null, new TreeViewEventArgs(duibiao.Nodes[0]));
            // Checked by reference equality of the top node and by the panel's unchanged control
            // count.
            Assert.Same(duibiao, shu.Nodes.Cast<TreeNode>().Single(n => n.Text == "T4树脂"));
            Assert.Equal(geshu, panel.Controls.Count);
        }

        [Fact]
        public void 客户台账_按树的级别汇总每个客户()
        {
            // Level 0 filters by major category, so both customers appear.
            DataTable dalei = (DataTable)new 产品_客户台账(null, Chanpin("0")).dataGridView1.DataSource;
            Assert.Equal(new[] { "T4客户甲", "T4客户乙" }.OrderBy(x => x), dalei.Rows.Cast<DataRow>().Select(r => r["客户名称"].ToString()).OrderBy(x => x));
            // Level 3 filters by code T4P001 only. Customer 甲's two deliveries merge into one row:
            // 30 + 20 = 50, with the later date as 最近发货.
            DataTable bianma = (DataTable)new 产品_客户台账(null, Chanpin("3", "T4P001")).dataGridView1.DataSource;
            Assert.Single(bianma.Rows);
            Assert.Equal(50d, Convert.ToDouble(bianma.Rows[0]["交货数量"]));
            Assert.Equal("2024.02.05", bianma.Rows[0]["最近发货"]);
        }

        [Fact]
        public void 信息上传_写入最新文本_没设置的功能不写()
        {
            // The upload form starts with the stored 最新文本 for its function.
            var shangchuan = new 产品_信息上传("T4市场动态", Chanpin("0"));
            Assert.Equal("旧文本", shangchuan.richTextBox1.Text);
            shangchuan.richTextBox1.Text = "新文本";
            // Queding runs before the click so any modal message the upload shows is dismissed
            // instead of blocking.
            Queding();
            Diao(shangchuan, "button上传_Click", null, EventArgs.Empty);
            // Reading the text back through a new text window at level 1 shows that the upload
            // reached the database.
            Assert.Contains("新文本", new 产品_文本窗口(null, Chanpin("1"), "T4市场动态").richTextBox1.Text);

            // A function with no 文本窗口设置 row writes nothing, so the stored text is still 新文本
            // afterwards.
            var meiyou = new 产品_信息上传("T4没有的功能", Chanpin("0"));
            meiyou.richTextBox1.Text = "x";
            Diao(meiyou, "button上传_Click", null, EventArgs.Empty);
            Assert.Equal("新文本", TestDb.Scalar("select 最新文本 from 文本窗口设置 where 窗口内容='T4市场动态'"));
        }

        [Fact]
        public void 文档上传_存入文档_文本窗口列出()
        {
            string lujing = Path.Combine(Path.GetTempPath(), "t4文档.txt");
            // The file holds two bytes. The length check below shows that the file's content, not
            // its path, was stored.
            File.WriteAllText(lujing, "t4");
            new 产品_文档上传("T4市场动态", Chanpin("3", "T4P001")).上传文档(lujing);
            // A window at level 0 still lists a document uploaded against code T4P001.
            var chuangkou = new 产品_文本窗口(null, Chanpin("0"), "T4市场动态");
            Assert.Equal("t4文档.txt", chuangkou.dt文档.Rows[0]["文件名"]);
            Assert.Equal(2L, Convert.ToInt64(TestDb.Scalar("select length(文件内容) from 基础表产品文档 where 产品编码='T4P001'")));
        }

        [Fact]
        public void 战略客户_查询出客户表和图_提货均衡值按五段计算()
        {
            // The delivery of 300 falls inside January to July 2019, and the delivery of 200 falls
            // in September, so only 300 counts as 对标产品销量.
            TestDb.Exec("insert into 基础表_销售价格(产品编码,销售价格,开始日期,销售单位) values('T4P001',8000,'2019.03.02','zenmerix')");
            TestDb.Exec("insert into 基础表_销售交货单_客户统计(产品编码,交货数量,发货日期,销售组织,产品大类,结算单位,月份) values('T4P001',300,'2019.03.02','zenmerix','合成树脂','galrerix T4','2019.03'),('T4P001',200,'2019.09.02','zenmerix','合成树脂','galrerix T4','2019.09')");
            try
            {
                var zhanlue = new 产品_战略客户();
                zhanlue.Show();
                ((DateTimePicker)Qu(zhanlue, "dateTimePicker开始日期")).Value = new DateTime(2019, 1, 1);
                ((DateTimePicker)Qu(zhanlue, "dateTimePicker结束日期")).Value = new DateTime(2019, 7, 1);
                Diao(zhanlue, "button查询_Click", null, EventArgs.Empty);
                // The two month bounds are joined by ' and ' with its quotes, giving 2019.01 and
                // 2019.07 inside one string.
                Assert.Equal("2019.01' and  '2019.07", Form1.kehufenxiriqi);
                var biao = (DataTable)((DataGridView)Qu(zhanlue, "rowMergeView1")).DataSource;
                Assert.Equal(300d, biao.Select("客户名称='galrerix T4'")[0]["对标产品销量"]);

                var dt = new DataTable();
                dt.Columns.Add("结算单位"); dt.Columns.Add("发货日期"); dt.Columns.Add("交货数量", typeof(double));
                // Five deliveries of 100 spread over days 1, 7, 13, 19 and 25 of March give 100.
                foreach (string ri in new[] { "01", "07", "13", "19", "25" }) dt.Rows.Add("T4", "2019.03." + ri, 100);
                Assert.Equal(100d, Diao(zhanlue, "tihuo_junhengzhi", dt, "2019.03"));
                foreach (DataRow r in dt.Rows) r["发货日期"] = "2019.03.02";
                // The same five deliveries moved onto one day give 4.
                Assert.Equal(4d, Diao(zhanlue, "tihuo_junhengzhi", dt, "2019.03"));
            }
            finally
            {
                // These rows match none of Qingli's patterns, so they are deleted here even when
                // an assertion fails.
                TestDb.Exec("delete from 基础表_销售价格 where 产品编码='T4P001'");
                TestDb.Exec("delete from 基础表_销售交货单_客户统计 where 结算单位='galrerix T4'");
            }
        }

        /// <summary>
        /// The waybill number is the customer followed by the amount, for example T4客户乙3000, which
        /// the month-end test uses to find one waybill. Every waybill is dated 94-01-03 with
        /// company 辽宁远通 and the same driver and plate.
        /// </summary>
        static void Yundan(string kehu, string yewu, string quyu, double yunying, double guanli, double jiayou)
        {
            TestDb.Exec("insert into 基础表_数据处理_基础订单_远通(客户,业务员,主驾,车牌号,运单号,出车日期,公司,调度区域,运营金额,管理费用,加油费) values(@p0,@p1,'T4张','辽T4',@p2,'94-01-03','辽宁远通',@p3,@p4,@p5,@p6)",
                kehu, yewu, kehu + yunying, quyu, yunying, guanli, jiayou);
        }

        [Fact]
        public void 利润分析_查询按运营金额分摊管理费用_按客户分组加合计_双击打开放大窗口()
        {
            // The three waybills total 10000 in operating amount and 400 in management fees.
            // Spread by operating amount, the 5000 waybill gets 400 × 5000 / 10000 = 200.
            Yundan("T4客户甲", "T4业务", "辽宁远通", 5000, 300, 1000);
            Yundan("T4客户甲", "T4业务", "辽宁远通", 3000, 0, 600);
            Yundan("T4客户乙", "T4业务", "辽宁远通", 2000, 100, 0);
            var lirun = new 数据处理_灵活分析_利润分析_远通(null, Chanpin("0"));
            Xianshi(lirun);
            ((DateTimePicker)Qu(lirun, "dateTimePicker开始日期")).Value = new DateTime(1994, 1, 1);
            Diao(lirun, "button1_Click", null, EventArgs.Empty);
            var mingxi = (DataTable)Qu(lirun, "dt_baobiao");
            Assert.Equal(200d, mingxi.Select("运营金额=5000")[0]["管理费用"]);
            // 同一司机同一车的加油费按运营金额重新分摊：3000 - 1600*3000/10000 - 400*3000/10000
            Assert.Equal(2400d, Convert.ToDouble(mingxi.Select("运营金额=3000")[0]["毛利"]));

            // Grouping by customer puts the 合计 row first, with 运单数 as text. Customer 甲's amount is
            // 5000 + 3000.
            Diao(lirun, "button_客户_Click", null, EventArgs.Empty);
            var fenzu = (DataTable)Qu(lirun, "dt_xuanzhe");
            Assert.Equal("合计", fenzu.Rows[0]["客户"]);
            Assert.Equal("3", fenzu.Rows[0]["运单数"]);
            Assert.Equal(8000d, Convert.ToDouble(fenzu.Select("客户='T4客户甲'")[0]["运营金额"]));

            var wangge = (DataGridView)Qu(lirun, "rowMergeView1");
            // The grid row index is taken from the table's row order. Double-clicking customer 甲
            // opens a zoom window holding its two waybills.
            int hang = fenzu.Rows.IndexOf(fenzu.Select("客户='T4客户甲'")[0]);
            Diao(lirun, "rowMergeView1_CellMouseDoubleClick", null, new DataGridViewCellMouseEventArgs(1, hang, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            var fangda = Application.OpenForms.OfType<数据处理_灵活分析_放大窗口_远通>().Last();
            Assert.Equal(2, ((DataTable)fangda.dataGridView1.DataSource).Rows.Count);
            fangda.Close();
        }

        [Fact]
        public void lirunbiao_chaxun_mingxi_没有运单返回原表_个人条件在计算后筛选()
        {
            // Month 94-02 has no waybills, so the result has no rows.
            Assert.Equal(0, Form1.jichulei.lirunbiao_chaxun_mingxi("94-02", "").Rows.Count);
            Yundan("T4客户甲", "T4业务甲", "辽宁远通", 6000, 600, 0);
            Yundan("T4客户乙", "T4业务乙", "辽宁远通", 4000, 0, 0);
            DataTable dt = Form1.jichulei.lirunbiao_chaxun_mingxi("94-01", " 业务员 = 'T4业务乙'");
            Assert.Single(dt.Rows);
            // 分摊管理费用按全月运营金额计算：600 * 4000 / 10000
            Assert.Equal(240d, dt.Rows[0]["分摊管理费用"]);
            Assert.Equal(4000d - 240, Convert.ToDouble(dt.Rows[0]["毛利"]));
        }

        /// <summary>
        /// Every month-end row is in 94-01, region T4, with 科目1 T4利润核算. Only 科目2, 科目3 and the debit
        /// and credit amounts vary.
        /// </summary>
        static void Yuejie(string kemu2, string kemu3, double jie, double dai) =>
            TestDb.Exec("insert into 基础表_数据处理_财务表_月结表(月份,区域,科目1,科目2,科目3,借方,贷方) values('94-01','T4','T4利润核算',@p0,@p1,@p2,@p3)", kemu2, kemu3, jie, dai);

        [Fact]
        public void lirunbiao_运营金额行_费用行_利润和利润率_管理费用按运营金额分摊()
        {
            // Before any month-end rows exist, the report has no rows.
            Assert.Equal(0, Form1.jichulei.lirunbiao("94-01", "94-01", "T4利润核算").Rows.Count);
            Yuejie("运营金额", "T4甲", 1000, 0);
            Yuejie("运营金额", "T4外雇", 500, 0);
            Yuejie("过桥费-现金", "T4甲", 0, 100);
            Yuejie("管理费用", "T4甲", 0, 300);
            DataTable dt = Form1.jichulei.lirunbiao("94-01", "94-01", "T4利润核算");
            // Values come back as text. The operating amount is 1000 from T4甲 plus 500 from T4外雇,
            // with 1000 in the self-operated column and 500 in the hired one.
            DataRow yunying = dt.Rows[0];
            Assert.Equal("运营金额", yunying["项目"]);
            Assert.Equal("1500", yunying["合计"]);
            Assert.Equal("1000", yunying["自营费用占比"]);
            Assert.Equal("500", yunying["外雇费用占比"]);
            DataRow[] lirun = dt.Select("项目='利润'");
            // T4甲's profit is 1000 - 100 of toll = 900, and 900 / 1000 gives 90%. The toll against
            // self-operated income is 100 / 1000 = 10%. Management fees of 300 split by operating
            // amount give T4甲 300 × 1000 / 1500 = 200.
            Assert.Equal("900", lirun[0]["T4甲"]);
            Assert.Equal("500", lirun[0]["T4外雇"]);
            Assert.Equal("90%", dt.Select("项目='利润率'")[0]["T4甲"]);
            Assert.Equal("10%", dt.Select("项目='过桥费-现金'")[0]["自营费用占比"]);
            Assert.Equal("200", dt.Select("项目='分摊管理费用'")[0]["T4甲"]);
        }

        [Fact]
        public void 月结_按费用管理配置表把运营金额记入利润核算_公司利润核算按公司分开()
        {
            // Two waybills of 5000 and 3000 are in dispatch region 辽宁远通, and the second is moved
            // to company T4公司 by its waybill number.
            Yundan("T4客户甲", "T4业务", "辽宁远通", 5000, 0, 0);
            Yundan("T4客户乙", "T4业务", "辽宁远通", 3000, 0, 0);
            TestDb.Exec("update 基础表_数据处理_基础订单_远通 set 公司='T4公司' where 运单号='T4客户乙3000'");
            // One configuration row maps operating amounts to 科目1 利润核算, with the region taken from
            // 主表调度区域.
            Baobiao("费用管理配置表", "", "主表名称^主表费用名^主表费用主体^主表在月结表借贷^收支表科目1^收支表科目2^收支表科目3^收支表科目4^收支表费用主体^收支表借贷^收支表在月结表借贷^月结表科目1^月结表科目2^月结表科目3^月结表说明^月结表费用属性^调度区域",
                "调度计划|运营金额||借方|T4无|T4无|||||贷方|利润核算|运营金额|运营金额|运营金额|不结转|主表调度区域");
            var lirun = new 数据处理_灵活分析_利润分析_远通(null, Chanpin("0"));
            Xianshi(lirun);
            ((DateTimePicker)Qu(lirun, "dateTimePicker开始日期")).Value = new DateTime(1994, 1, 1);
            Queding();
            Diao(lirun, "button_月结_Click", null, EventArgs.Empty);
            var yuejie = (DataTable)((DataGridView)Qu(lirun, "rowMergeView1")).DataSource;
            // Three rows result: 利润核算 for 辽宁远通 with 5000 + 3000 = 8000, and 公司利润核算 split by
            // company into 5000 for 辽宁远通 and 3000 for T4公司.
            Assert.Equal(3, yuejie.Rows.Count);
            Assert.Equal(8000d, yuejie.Select("科目1='利润核算' and 区域='辽宁远通'")[0]["期末余额"]);
            Assert.Equal(5000d, yuejie.Select("科目1='公司利润核算' and 区域='辽宁远通'")[0]["借方"]);
            Assert.Equal(3000d, yuejie.Select("科目1='公司利润核算' and 区域='T4公司'")[0]["借方"]);
        }

        [Fact]
        public void 计提核算与工资分解_按产值分工资_按工作时长分折旧_节油款_资金占用费()
        {
            // J1 and J2 share truck T4车1, trailer T4挂1 and driver 甲, with 10 and 30 working hours.
            // J3 uses T4车2 with driver 乙, 20 hours and a blank company. Total output is 2000 +
            // 3000 + 5000 = 10000.
            string lie = "insert into 基础表_数据处理_基础订单_远通(运单号,车牌号,挂车号,主驾,客户,公司,调度区域,出车日期,装货时间,运营金额,工作时长,实际重程,实际空程,重车高速公里数,加油量) values";
            TestDb.Exec(lie + "('T4J1','T4车1','T4挂1','T4司机甲','T4客户甲','T4公司','辽宁远通','94-03-05','94-03-05 08:00',2000,10,200,100,200,50),"
                + "('T4J2','T4车1','T4挂1','T4司机甲','T4客户甲','T4公司','辽宁远通','94-03-20','94-03-20 08:00',3000,30,0,0,0,0),"
                + "('T4J3','T4车2','','T4司机乙','T4客户乙','','辽宁远通','94-03-10','94-03-10 08:00',5000,20,0,0,0,0)");
            // This row gives customer 乙 the payment region T4回款, which fills J3's blank company.
            Baobiao("客户主数据", "", "客户^执行日期^回款区域^运行状态", "T4客户乙|94-01-01|T4回款|运行");
            Baobiao("油耗标准表", "", "车号^调整时间^空车^重车高速^重车底道", "T4车1|2094-01-01|0.3|0.4|0.45");
            Baobiao("趟补基数", "", "装货点^卸货点^专线车辆^执行时间", "油价||7|94-01-01");
            Baobiao("月往来账期初值表", "2094年03月", "科目2^科目3^期初余额", "运费|T4客户甲|36500");
            Baobiao("工资表", "2094年03月", "姓名^调度区域^当月天数^应付工资合计^公司为个人承担的保险^产值合计^工资分摊值^工资产值比",
                "T4司机甲||31|5000|500|||", "T4司机乙|辽宁远通|31|4000|0|||", "T4闲人|辽宁远通|31|1000|0|||");
            // T4车9 has no waybill in March, so its 1000 is the idle amount spread by output.
            Baobiao("折旧", "2094年", "车牌号^头区域^头贷款日期^头截止日期^车头折旧额^挂号^挂区域^挂贷款日期^挂截止日期^挂车折旧额",
                "T4车1|辽宁远通|94-01|96-12|4000|T4挂1|辽宁远通|94-01|96-12|800", "T4车9|辽宁远通|94-01|96-12|1000|||||");
            Baobiao("保险", "2094年", "车牌号^区域^计提保险", "T4车1|辽宁远通|400");
            var lirun = new 数据处理_灵活分析_利润分析_远通(null, Chanpin("0"));
            Xianshi(lirun);
            ((DateTimePicker)Qu(lirun, "dateTimePicker开始日期")).Value = new DateTime(1994, 3, 1);
            Queding();
            Diao(lirun, "button_计提核算与工资分解_Click", null, EventArgs.Empty);
            // Reads one column of one waybill, with the backticks quoting the column name.
            Func<string, string, object> zhi = (yundan, ziduan) => TestDb.Scalar("select `" + ziduan + "` from 基础表_数据处理_基础订单_远通 where 运单号=@p0", yundan);
            Assert.Equal("T4回款", zhi("T4J3", "公司"));
            // 工资分摊值＝1000×应付工资/产值：甲1000、乙800；没出车的1000元按区域产值10000摊，每千元100
            Assert.Equal(new object[] { 2200d, 3300d, 4500d }, new[] { "T4J1", "T4J2", "T4J3" }.Select(y => zhi(y, "司机工资")));
            // Driver 甲's company-borne insurance of 500 is split by output: 500 × 2000 / 5000 =
            // 200.
            Assert.Equal(200d, zhi("T4J1", "公司承担保险"));
            // 车头4000和挂车800按本车工作时长（40小时）分，闲置车的1000按产值分
            Assert.Equal(new object[] { 1400d, 3900d, 500d }, new[] { "T4J1", "T4J2", "T4J3" }.Select(y => zhi(y, "车辆折旧")));
            // Accrued insurance of 400 for T4车1 follows working hours: 400 × 10 / 40 = 100.
            Assert.Equal(100d, zhi("T4J1", "计提保险"));
            // 标准油耗100×0.3+200×0.4=110，加油50，节油60升×油价7
            Assert.Equal(420d, zhi("T4J1", "节油款"));
            // 客户甲期初36500，5日借2000，20日借3000；每日期末×12%/365之和401.58，按产值2000/5000分
            Assert.Equal(160.63, zhi("T4J1", "资金占用费"));
        }
    }
}
