/*
 * Covers the data-processing forms: finance data, repair management, the three-month profit
 * comparison, and the API comparison between the main database and the weixin database. Each test
 * starts with a fresh temp DataPath, zh-CN culture and a fixed user, and Qingli removes T5 and
 * month-91 rows from both databases before and after. WxExec and WxScalar run SQL against weixin
 * by swapping TestDb.ConStr and restoring it in finally. Xie writes string-only xlsx sheets,
 * Yundan seeds waybills, and Caiwu seeds the report configuration the finance form reads when it
 * opens. Huida answers modal boxes and file dialogs from a timer while a handler is blocked.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using zentedor;
using zentedor.myclass;
using zentedor.功能窗体.数据处理;
using Xunit;

namespace eem.Tests
{
    // 数据处理：财务数据、维修管理、API比对。月份用91年的，运单号、车牌、客户都带T5，测试后删掉
    public class 数据处理Tests : IDisposable
    {
        /// <summary>
        /// Temp DataPath for this class, recreated by every constructor.
        /// </summary>
        static string mulu = Path.Combine(Path.GetTempPath(), "eem_shujuchuli");
        /// <summary>
        /// The second database's connection string, read once from the config file when the class
        /// is first used.
        /// </summary>
        static string Weixin = System.Configuration.ConfigurationManager.ConnectionStrings["weixin"].ConnectionString;
        Timer dingshiqi;

        public 数据处理Tests()
        {
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            if (Directory.Exists(mulu)) Directory.Delete(mulu, true);
            Directory.CreateDirectory(mulu);
            Form1.DataPath = mulu;
            // 日期按中文区域解析（yy-MM-dd），和程序在中文系统上一样
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            // The static finance permission is reset to empty, so a value set elsewhere does not
            // leak in.
            Form1.talbevel_quanxian_caiwu = "";
            Publec_Class.UserName = "用户甲";
            Publec_Class.UserAccount = "test_5";
            // ^-delimited roles; 调度 is the role that later appears in the API-check reject status
            // and error rows.
            Publec_Class.UserXiTongquanxian = "^调度^装货量^公司管理员^";
            Qingli();
        }

        public void Dispose()
        {
            // Stops the timer before disposing the forms; the snapshot avoids changing OpenForms
            // while looping.
            dingshiqi?.Stop();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Qingli();
        }

        static void Qingli()
        {
            // Cleanup goes by marker: workshop code T5, T5 prefixes, months starting with 91-, and
            // 科目2 starting with T5, which also covers the 24-03 rows of the bank-balance test.
            TestDb.Exec("delete from 基础表excel设置 where 车间编码 = 'T5'");
            // Table created by Caiwu; dropping it lets the next Caiwu create it again.
            TestDb.Exec("drop table if exists 表T5报表汇总");
            TestDb.Exec("delete from 基础表_数据处理_财务表_月结表 where 月份 like '91-%' or 科目2 like 'T5%'");
            TestDb.Exec("delete from 基础表_数据处理_财务表_收支明细 where 日期 like '91-%'");
            TestDb.Exec("delete from 基础表_数据处理_主数据_平通_财务报表设置 where 唯一标识 like 'T5%'");
            TestDb.Exec("delete from 基础表_数据处理_基础订单_远通 where 运单号 like 'T5%'");
            TestDb.Exec("delete from 基础表_数据处理_基础订单_费用表_远通 where 运单号 like 'T5%'");
            TestDb.Exec("delete from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照 like 'T5%'");
            TestDb.Exec("delete from 基础表_数据处理_主数据_平通_小程序权限表 where 项目 like 'T5%'");
            TestDb.Exec("delete from 基础表_数据处理_主数据_平通_客户表 where 唯一标识 like 'T5%'");
            // Clears the same waybill, error-field and customer tables in the weixin database.
            WxExec("delete from 基础表_数据处理_基础订单_远通 where 运单号 like 'T5%'");
            WxExec("delete from 基础表_数据处理_基础订单_小程序_错误字段表 where 运单号 like 'T5%'");
            WxExec("delete from 基础表_数据处理_主数据_平通_客户表 where 唯一标识 like 'T5%'");
        }

        /// <summary>
        /// ConStr is a static shared setting; restoring it in finally keeps later main-database
        /// calls pointed correctly even when the SQL throws.
        /// </summary>
        static void WxExec(string sql, params object[] zhi)
        {
            string yuan = TestDb.ConStr;
            TestDb.ConStr = Weixin;
            try { TestDb.Exec(sql, zhi); } finally { TestDb.ConStr = yuan; }
        }

        static object WxScalar(string sql, params object[] zhi)
        {
            string yuan = TestDb.ConStr;
            TestDb.ConStr = Weixin;
            try { return TestDb.Scalar(sql, zhi); } finally { TestDb.ConStr = yuan; }
        }

        static object Qu(object f, string ming) =>
            f.GetType().GetField(ming, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);

        /// <summary>
        /// Finds only non-public handlers, and returns the handler's result.
        /// </summary>
        static object Dian(object f, string ming, object e = null) =>
            f.GetType().GetMethod(ming, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, e ?? EventArgs.Empty });

        static DataGridView Biao(object f, string ming = "rowMergeView1") => (DataGridView)Qu(f, ming);

        /// <summary>
        /// The column is found by name, so tests do not depend on column order; sends a left single
        /// click.
        /// </summary>
        static void Dianji(object f, int hang, string lie, string shijian = "rowMergeView1_CellMouseClick") =>
            Dian(f, shijian, new DataGridViewCellMouseEventArgs(Biao(f).Columns[lie].Index, hang, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

        // 所有模态窗口（MessageBox）按daan回答；给了lujing时打开文件对话框填上它点Open
        void Huida(DialogResult daan, string lujing = null)
        {
            // Replaces any answer timer that is already running.
            dingshiqi?.Stop();
            dingshiqi = new Timer { Interval = 50 };
            dingshiqi.Tick += (s, e) =>
            {
                // With a path, the DialogForm file dialog gets it in its editable combo box and
                // Open is clicked. Otherwise every modal form, file dialogs included, is closed
                // with daan.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (lujing != null && f.GetType().Name == "DialogForm")
                    {
                        Suoyou(f).OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = lujing;
                        Suoyou(f).OfType<Button>().First(x => x.Text == "Open" || x.Text == "打开").PerformClick();
                    }
                    else if (f.Modal) f.DialogResult = daan;
            };
            dingshiqi.Start();
        }

        static System.Collections.Generic.IEnumerable<Control> Suoyou(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Suoyou(x)));

        // 每行用逗号分开各列；工作簿已有时加工作表
        static void Xie(string wenjian, string biao, params string[] hang)
        {
            string lujing = Path.Combine(mulu, wenjian);
            IWorkbook wb;
            // An existing workbook is reopened and a sheet appended, so two calls on one file give
            // two sheets, as the invoice test needs.
            if (File.Exists(lujing)) using (var fs = File.OpenRead(lujing)) wb = new XSSFWorkbook(fs);
            else wb = new XSSFWorkbook();
            ISheet sh = wb.CreateSheet(biao);
            for (int i = 0; i < hang.Length; i++)
            {
                // A plain comma split keeps empty fields, so trailing commas make empty cells and
                // a value cannot contain a comma; "1 000" stays a single cell.
                string[] ge = hang[i].Split(',');
                IRow r = sh.CreateRow(i);
                // Every cell is written as a string, including numbers and dates.
                for (int j = 0; j < ge.Length; j++) r.CreateCell(j).SetCellValue(ge[j]);
            }
            // The whole workbook is rewritten after the read stream has closed.
            using (var fs = File.Create(lujing)) wb.Write(fs);
        }

        /// <summary>
        /// Month-end row in region T5区; the amounts are the opening balance, debit, credit and
        /// closing balance.
        /// </summary>
        static void Yuejie(string yuefen, string kemu1, string kemu2, string kemu3, double qichu, double jie, double dai, double qimo) =>
            TestDb.Exec("insert into 基础表_数据处理_财务表_月结表(月份,区域,科目1,科目2,科目3,期初余额,借方,贷方,期末余额) values(@p0,'T5区',@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                yuefen, kemu1, kemu2, kemu3, qichu, jie, dai, qimo);

        /// <summary>
        /// db "weixin" sends the insert to the second database, and any other value sends it to the
        /// main one.
        /// </summary>
        static void Yundan(string db, string yundanhao, string chepai, string riqi, string qita = "")
        {
            string sql = "insert into 基础表_数据处理_基础订单_远通(运单号,车牌号,出车日期,客户,公司,业务员,主驾,调度区域,接单状态) values(@p0,@p1,@p2,'T5客户','T5公司','T5业务','T5司机','T5区','已完成')";
            if (db == "weixin") WxExec(sql, yundanhao, chepai, riqi); else TestDb.Exec(sql, yundanhao, chepai, riqi);
            if (qita != "")
            {
                // qita is a raw SET clause pasted into the SQL; only the waybill number is passed
                // as a parameter.
                sql = "update 基础表_数据处理_基础订单_远通 set " + qita + " where 运单号=@p0";
                if (db == "weixin") WxExec(sql, yundanhao); else TestDb.Exec(sql, yundanhao);
            }
        }

        // 财务数据打开时读“费用管理配置表”（基础表excel设置 + 表T5报表汇总）
        static 数据处理_财务数据 Caiwu(string yuefen = "91-01")
        {
            // The same setting string is stored in 基础表excel设置 and in the report table.
            string shezhi = "费用管理配置表★★7★★★★★★★报表名称^报表明细0^报表明细1^报表明细2^月结表科目1^月结表科目2^月结表科目3";
            TestDb.Exec("insert into 基础表excel设置(车间编码,表名称,表设置,报表日期) values('T5','费用管理配置表',@p0,'91-01')", shezhi);
            // Copies 表报表汇总's structure, then adds seven longtext columns, 列0 to 列6, for the
            // configuration row.
            TestDb.Exec("create table 表T5报表汇总 like 表报表汇总");
            TestDb.Exec("alter table 表T5报表汇总 add 列0 longtext, add 列1 longtext, add 列2 longtext, add 列3 longtext, add 列4 longtext, add 列5 longtext, add 列6 longtext");
            // Configuration row naming report T5报表 with 往来账 and T5客户, the same pair as the
            // month-end rows that the tree-selection check counts.
            TestDb.Exec("insert into 表T5报表汇总(日期,表名,列0,列1,列2,列3,列4,列5,列6) values('91-01','费用管理配置表','T5报表','往来','','','往来账','T5客户','')");
            TestDb.Exec("update 表T5报表汇总 set 表设置=@p0", shezhi);
            var f = new 数据处理_财务数据();
            f.Show();
            ((DateTimePicker)Qu(f, "dateTimePicker开始日期")).Value = DateTime.ParseExact(yuefen, "yy-MM", null);
            return f;
        }

        [Fact]
        public void 财务数据_收支查询建树并加小计合计_树节点按配置查月结表()
        {
            // Two detail rows: income with debit 100, and expense with credit 40.
            TestDb.Exec("insert into 基础表_数据处理_财务表_收支明细(调度区域,日期,摘要,借方,贷方,科目1,科目2) values('T5区','91-01-05','运费',100,0,'收入','运费'),('T5区','91-01-06','油',0,40,'支出','加油')");
            // Two 往来账/T5客户 rows: openings 10+20=30 and closings 15+15=30.
            Yuejie("91-01", "往来账", "T5客户", "a", 10, 5, 0, 15);
            Yuejie("91-01", "往来账", "T5客户", "b", 20, 0, 5, 15);
            var f = Caiwu();
            Dian(f, "button_查询_Click");
            var tree = (TreeView)Qu(f, "treeView1");
            // Two top-level nodes, tagged 财务管理 and 收支表.
            Assert.Equal(new[] { "财务管理", "收支表" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Tag.ToString()));
            Assert.Equal("收入^借100\r\n 贷0", tree.Nodes[1].Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("收入")).Text);
            // 合计只算有日期的明细行，小计不重复算
            var mingxi = (DataTable)Qu(f, "dt_shouzhimingxi_baobiao");
            // Row 0 is the 合计 row, with debit 100 and credit 40; it sums only dated rows, so
            // subtotals are not counted twice.
            Assert.Equal("合计", mingxi.Rows[0]["摘要"]);
            Assert.Equal(100.0, mingxi.Rows[0]["借方"]);
            Assert.Equal(40.0, mingxi.Rows[0]["贷方"]);
            // 每个科目1一行小计
            Assert.Equal(2, mingxi.Select("摘要 like '小计_%'").Length);
            // The 往来 report puts 总计 first, with opening 30, and has one 小计 row with closing 30.
            var wanglai = (DataTable)Qu(f, "dt_wanglaizhangyue_baobiao");
            Assert.Equal("总计", wanglai.Rows[0]["科目3"]);
            Assert.Equal(30.0, wanglai.Rows[0]["期初余额"]);
            Assert.Single(wanglai.Select("科目3 = '小计' and 期末余额 = 30"));

            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "T5报表");
            // Selecting T5报表 shows the two month-end rows its configuration points to.
            Assert.Equal(2, ((DataTable)Biao(f).DataSource).Rows.Count);

            Dian(f, "button_余额_Click");
            var yue = (DataTable)Biao(f, "rowMergeView2").DataSource;
            Assert.Equal("总计", yue.Rows[0]["科目3"]);
            // In the balance view, the 总计 closing balance is 30.
            Assert.Equal(30.0, yue.Rows[0]["期末余额"]);
            Dian(f, "button_月结表_Click");
            Assert.Equal(2, ((DataTable)Biao(f, "rowMergeView2").DataSource).Rows.Count);
        }

        [Fact]
        public void 财务数据_导入月收支明细_替换当月_不同月份或往来账缺科目3不导入()
        {
            string tou = "日期,调度区域,摘要,借方,贷方,余额,科目1,科目2,科目3,科目4,备注,银行卡号";
            // Old February row that a successful import must remove.
            TestDb.Exec("insert into 基础表_数据处理_财务表_收支明细(日期,摘要) values('91-02-01','旧')");
            // "1 000" contains a space, yet it is stored as 1000.
            Xie("上传报表.xlsx", "资金日报表", tou, "91-02-03,T5区,运费,1 000,0,0,收入,运费,,,,", "91-02-04,T5区,借款,0,50,0,往来账,T5客户,张三,,,");
            var f = Caiwu();
            Huida(DialogResult.Yes);
            Dian(f, "button导入月收支明细_Click");
            // Two February rows remain: the old one was deleted and both new ones were inserted.
            Assert.Equal(2L, TestDb.Scalar("select count(*) from 基础表_数据处理_财务表_收支明细 where 日期 like '91-02%'"));
            Assert.Equal(1000.0, TestDb.Scalar("select 借方 from 基础表_数据处理_财务表_收支明细 where 日期='91-02-03'"));

            File.Delete(Path.Combine(mulu, "上传报表.xlsx"));
            // Rows from two months: nothing is imported, and the 1000 row stays.
            Xie("上传报表.xlsx", "资金日报表", tou, "91-02-03,T5区,运费,1,0,0,收入,运费,,,,", "91-03-04,T5区,运费,1,0,0,收入,运费,,,,");
            Dian(f, "button导入月收支明细_Click");
            File.Delete(Path.Combine(mulu, "上传报表.xlsx"));
            // A 往来账 row with a blank 科目3 is also rejected.
            Xie("上传报表.xlsx", "资金日报表", tou, "91-02-03,T5区,运费,1,0,0,收入,运费,,,,", "91-02-04,T5区,借款,0,50,0,往来账,T5客户, ,,,");
            Dian(f, "button导入月收支明细_Click");
            Assert.Equal(1000.0, TestDb.Scalar("select 借方 from 基础表_数据处理_财务表_收支明细 where 日期='91-02-03'"));
            // 表头有表里没有的列：插入失败，该月原有的记录不删
            File.Delete(Path.Combine(mulu, "上传报表.xlsx"));
            // The unknown column 附注 makes the insert fail, and the month's old rows are kept.
            Xie("上传报表.xlsx", "资金日报表", tou.Replace("备注", "附注"), "91-02-05,T5区,运费,1,0,0,收入,运费,,,,");
            Dian(f, "button导入月收支明细_Click");
            Assert.Equal(2L, TestDb.Scalar("select count(*) from 基础表_数据处理_财务表_收支明细 where 日期 like '91-02%'"));
        }

        [Fact]
        public void 财务数据_发票匹配逐项检查_取消匹配恢复()
        {
            // T5F01 is already approved by 调度, and T5F03 already carries a match.
            Yundan("", "T5F01", "T5车1", "91-01-03", "运营金额=500, 已审核项目='^调度^'");
            Yundan("", "T5F02", "T5车1", "91-01-04", "运营金额=300");
            Yundan("", "T5F03", "T5车1", "91-01-05", "运营金额=300, 发票号码='91-01-01匹配X^Y'");
            string tou = "运单号,客户,公司,运营金额,发票号码,开票日期,装货时间";
            // The rows cover, in order: a match, an amount of 301 against 300, an already-matched
            // waybill, an unknown waybill and a wrong customer.
            Xie("财务报表.xlsx", "客户发票", tou, "T5F01,T5客户,T5公司,500,FP1,91-01-20,", "T5F02,T5客户,T5公司,301,FP2,91-01-20,",
                "T5F03,T5客户,T5公司,300,FP3,91-01-20,", "T5F09,T5客户,T5公司,1,FP4,91-01-20,", "T5F02,别的客户,T5公司,300,FP5,91-01-20,");
            // A second sheet in the same file lists the matches to cancel; T5F01 is matched and
            // T5F02 is not.
            Xie("财务报表.xlsx", "取消发票匹配", tou, "T5F01,,,,,,", "T5F02,,,,,,");
            var f = Caiwu();
            Huida(DialogResult.Yes);
            Dian(f, "button_发票匹配_Click");
            // Results are written into the 装货时间 column, one per input row.
            var jieguo = ((DataTable)Biao(f).DataSource).Rows.Cast<DataRow>().Select(r => r["装货时间"].ToString()).ToArray();
            Assert.Equal("匹配成功！", jieguo[0]);
            Assert.StartsWith("错误：运营金额不等！", jieguo[1]);
            Assert.StartsWith("错误，已匹配过", jieguo[2]);
            Assert.Equal("未找到该运单", jieguo[3]);
            Assert.StartsWith("错误：客户名称不一致！", jieguo[4]);
            // 发票号码 ends with 匹配, then the invoice number, ^ and the invoice date.
            Assert.EndsWith("匹配FP1^91-01-20", TestDb.Scalar("select 发票号码 from 基础表_数据处理_基础订单_远通 where 运单号='T5F01'").ToString());
            // *财务* is appended to the approval list on a match and removed again on cancel.
            Assert.Equal("^调度^*财务*", TestDb.Scalar("select 已审核项目 from 基础表_数据处理_基础订单_远通 where 运单号='T5F01'"));

            Dian(f, "button_取消匹配_Click");
            jieguo = ((DataTable)Biao(f).DataSource).Rows.Cast<DataRow>().Select(r => r["装货时间"].ToString()).ToArray();
            Assert.Equal(new[] { "取消匹配成功！", "错误，未匹配过：" }, jieguo);
            Assert.Equal("^调度^", TestDb.Scalar("select 已审核项目 from 基础表_数据处理_基础订单_远通 where 运单号='T5F01'"));
            Assert.Equal("", TestDb.Scalar("select 发票号码 from 基础表_数据处理_基础订单_远通 where 运单号='T5F01'"));
        }

        [Fact]
        public void 财务数据_财务表_银行存款按余额正负分借贷()
        {
            // T5-1 maps to bank card T5卡1; T5-2 maps to T5卡2, which has no month-end rows.
            TestDb.Exec("insert into 基础表_数据处理_主数据_平通_财务报表设置(报表名称,报表明细0,报表明细1,报表明细2,月结表科目1,月结表科目2,唯一标识) values('资产负债表','资产','货币资金','银行存款','银行卡','T5卡1','T5-1'),('资产负债表','资产','货币资金','现金','现金','T5卡2','T5-2')");
            // Openings 100 + (-150) = -50, giving 期初贷方 50; debit 30 and credit 10; closings -20 +
            // 0 = -20, giving 期末贷方 20. A negative sum goes to the credit side and a positive one
            // to the debit side.
            Yuejie("24-03", "银行卡", "T5卡1", "x", 100, 30, 10, -20);
            Yuejie("24-03", "银行卡", "T5卡1", "y", -150, 0, 0, 0);
            var f = Caiwu();
            Dian(f, "财务表ToolStripMenuItem_Click");
            var dt = (DataTable)Biao(f, "rowMergeView2").DataSource;
            var hang = dt.Select("唯一标识='T5-1'")[0];
            Assert.Equal(new object[] { 0.0, 50.0, 30.0, 10.0, 0.0, 20.0 }, new[] { "期初借方", "期初贷方", "本期借方", "本期贷方", "期末借方", "期末贷方" }.Select(c => hang[c]));
            // With no month-end rows, the amounts stay DBNull rather than 0.
            Assert.Equal(DBNull.Value, dt.Select("唯一标识='T5-2'")[0]["期初借方"]);
            Assert.True(Biao(f, "rowMergeView2").Columns["期末贷方"].Visible);
        }

        [Fact]
        public void 财务数据_客户利润_按配置分组算利润和利润率()
        {
            // T5甲 has revenue 200 and costs 30+20=50; T5乙 has revenue 100 and cost 10.
            Yundan("", "T5L01", "T5车1", "91-01-03", "运营金额=200, 司机工资=30, 加油费=20, 调度区域='T5甲'");
            Yundan("", "T5L02", "T5车2", "91-01-04", "运营金额=100, 司机工资=10, 调度区域='T5乙'");
            var f = Caiwu();
            Dian(f, "button_客户利润_Click");
            var tree = (TreeView)Qu(f, "treeView1");
            Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Tag.ToString() == "客户利润");
            string[] yuan = Form1.talbevel_feiyong_lirun;
            // The static profit layout is replaced for this call and restored in finally; the rows
            // follow its items.
            Form1.talbevel_feiyong_lirun = new[] { "司机工资", "加油费^小计^利润率" };
            try
            {
                var dt = (DataTable)f.GetType().GetMethod("lirun_kehu", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { "T5客户" });
                // Row order follows the layout: revenue, each cost, 小计, profit and margin.
                Assert.Equal(new[] { "运营金额", "司机工资", "加油费", "小计", "利润", "利润率" }, dt.Rows.Cast<DataRow>().Select(r => r["项目"].ToString()));
                // T5甲 profit is 200-50=150; the total is 300-60=240; the margin is 150/200=75%;
                // the driver-pay share is (30+10)/300 ≈ 13.3%.
                Assert.Equal("150", dt.Rows[4]["T5甲"].ToString());
                Assert.Equal("240", dt.Rows[4]["合计"].ToString());
                Assert.Equal("75%", dt.Rows[5]["T5甲"].ToString());
                Assert.Equal("13.3%", dt.Rows[1]["费用占比"].ToString());
            }
            finally { Form1.talbevel_feiyong_lirun = yuan; }
        }

        [Fact]
        public void 三个月利润对比_按月份并排_没有数据的月份跳过()
        {
            // There is data for 91-01 and 91-03 only.
            Yuejie("91-01", "利润核算", "运营金额", "T5区", 0, 100, 0, 0);
            Yuejie("91-03", "利润核算", "运营金额", "T5区", 0, 300, 0, 0);
            var f = new 数据处理_利润表_三个月("利润核算");
            f.Show();
            ((DateTimePicker)Qu(f, "dateTimePicker结束月份")).Value = new DateTime(1991, 3, 1);
            Dian(f, "button_查询_Click");
            var dt = (DataTable)Biao(f).DataSource;
            // No column exists for 91-02, which has no rows.
            Assert.DoesNotContain(dt.Columns.Cast<DataColumn>(), c => c.ColumnName.StartsWith("91-02"));
            var yunying = dt.Select("项目='运营金额'")[0];
            // Columns are named month_region.
            Assert.Equal("100", yunying["91-01_T5区"].ToString());
            Assert.Equal("300", yunying["91-03_T5区"].ToString());
        }

        static 数据处理_维修管理 Weixiu()
        {
            var f = new 数据处理_维修管理("T5车");
            f.Show();
            ((DateTimePicker)Qu(f, "dateTimePicker结束日期")).Value = new DateTime(1991, 1, 31);
            ((DateTimePicker)Qu(f, "dateTimePicker开始日期")).Value = new DateTime(1991, 1, 1);
            return f;
        }

        [Fact]
        public void 维修管理_导入不重复_匹配累加到运单_清空匹配恢复()
        {
            // Trip from 91-01-04 08:00 to 91-01-06 10:00; repairs dated within it are matched to
            // this waybill.
            Yundan("", "T5000000001", "T5车1", "91-01-04", "空车出发时间='91-01-04 08:00', 卸货时间='91-01-06 10:00', 装货时间='91-01-04 09:00'");
            // Fee-table row for the same waybill; the match writes the fee here too.
            TestDb.Exec("insert into 基础表_数据处理_基础订单_费用表_远通(运单号,序号) values('T5000000001','00')");
            string tou = "修理日期,车辆牌照,维修司机,维修地点,内部外部,工种,维修内容,里程,工时费,数量,单价,材料费,总计维修费,备注";
            // Two repairs, of 100 and 200, plus an all-empty row that the import skips.
            Xie("上传报表.xlsx", "维修", tou, "91-01-05,T5车1,T5司机,A厂定点,内部,机修,换灯,1000,50,1,50,50,100,", "91-01-05,T5车1,T5司机,A厂,内部,机修,补胎,1000,200,0,0,0,200,", ",,,,,,,,,,,,,");
            var f = Weixiu();
            Huida(DialogResult.Yes);
            Dian(f, "button_导入_Click");
            Assert.Equal(2L, TestDb.Scalar("select count(*) from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照='T5车1' and 导入记录 like '%导入'"));
            // The second import inserts nothing, and rows already present are marked 已导入 in 内部外部.
            Dian(f, "button_导入_Click");
            Assert.Equal(new[] { "已导入", "已导入" }, ((DataTable)Biao(f).DataSource).Rows.Cast<DataRow>().Select(r => r["内部外部"].ToString()));
            Assert.Equal(2L, TestDb.Scalar("select count(*) from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照='T5车1'"));

            Dian(f, "button_匹配_Click");
            // 100+200=300 goes into both the waybill and fee tables, and each repair row records
            // the waybill it matched.
            Assert.Equal(300.0, TestDb.Scalar("select 内部维修费 from 基础表_数据处理_基础订单_远通 where 运单号='T5000000001'"));
            Assert.Equal("A厂", TestDb.Scalar("select 维修地点 from 基础表_数据处理_基础订单_远通 where 运单号='T5000000001'"));
            Assert.Equal(300.0, TestDb.Scalar("select 内部维修费 from 基础表_数据处理_基础订单_费用表_远通 where 运单号='T5000000001'"));
            Assert.Equal(2L, TestDb.Scalar("select count(*) from 基础表_数据处理_基础订单_维修管理_远通 where 导入记录 like '%匹配T5000000001'"));

            Dian(f, "button_查询_Click");
            // The query runs first so the grid has rows; clearing resets the fee to 0 and returns
            // the rows to the imported state.
            Dian(f, "清空匹配信息ToolStripMenuItem_Click");
            Assert.Equal(0.0, TestDb.Scalar("select 内部维修费 from 基础表_数据处理_基础订单_远通 where 运单号='T5000000001'"));
            Assert.Equal(2L, TestDb.Scalar("select count(*) from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照='T5车1' and 导入记录 like '%导入'"));
        }

        [Fact]
        public void 维修管理_另一地点维修记原地点_修改删除先撤销匹配()
        {
            // The waybill is already matched at A厂 with a fee of 100.
            Yundan("", "T5000000002", "T5车2", "91-01-04", "空车出发时间='91-01-04 08:00', 卸货时间='91-01-06 10:00', 维修地点='A厂', 内部维修费=100");
            TestDb.Exec("insert into 基础表_数据处理_基础订单_维修管理_远通(导入记录,修理日期,车辆牌照,维修地点,内部外部,工种,维修内容,总计维修费) values('91-01-09导入','91-01-05','T5车2','B厂','内部','机修','换油','60')");
            var f = Weixiu();
            Huida(DialogResult.Yes);
            Dian(f, "button_匹配_Click");
            // The new location is appended as old location^fee★new location, the fee becomes
            // 100+60=160, and the repair row remembers the original location.
            Assert.Equal("A厂^100★B厂", TestDb.Scalar("select 维修地点 from 基础表_数据处理_基础订单_远通 where 运单号='T5000000002'"));
            Assert.Equal(160.0, TestDb.Scalar("select 内部维修费 from 基础表_数据处理_基础订单_远通 where 运单号='T5000000002'"));
            Assert.EndsWith("匹配T5000000002★原地点：A厂", TestDb.Scalar("select 导入记录 from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照='T5车2'").ToString());

            Dian(f, "button_查询_Click");
            Dianji(f, 0, "维修内容");
            ((RichTextBox)Qu(f, "richTextBox_修改内容")).Text = "换机油";
            // Editing a matched row first undoes its match: 导入记录 is emptied and the fee goes back
            // to 0.
            Dian(f, "button_修改_Click");
            Assert.Equal("换机油", TestDb.Scalar("select 维修内容 from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照='T5车2'"));
            Assert.Equal("", TestDb.Scalar("select 导入记录 from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照='T5车2'"));
            Assert.Equal(0.0, TestDb.Scalar("select 内部维修费 from 基础表_数据处理_基础订单_远通 where 运单号='T5000000002'"));

            Dianji(f, 0, "维修内容");
            // The double-click opens another repair form for that plate.
            Dianji(f, 0, "维修内容", "rowMergeView1_CellMouseDoubleClick");
            Assert.Contains(Application.OpenForms.OfType<数据处理_维修管理>(), x => x != f && ((RichTextBox)Qu(x, "richTextBox_车牌号")).Text == "T5车2");
            // 删的不是最后一行：表格里只剩另一行
            TestDb.Exec("insert into 基础表_数据处理_基础订单_维修管理_远通(导入记录,修理日期,车辆牌照,维修地点,内部外部,工种,维修内容,总计维修费) values('','91-01-20','T5车2','B厂','内部','机修','补胎','10')");
            // A second row was added and the grid reloaded, so the deleted row is not the last
            // one.
            Dian(f, "button_查询_Click");
            Dianji(f, 0, "维修内容");
            Dian(f, "删除维修单ToolStripMenuItem_Click");
            Assert.Equal("补胎", TestDb.Scalar("select group_concat(维修内容) from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照='T5车2'"));
            // The grid and the database both hold only 补胎.
            Assert.Equal(new[] { "补胎" }, Biao(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["维修内容"].Value.ToString()));
        }

        [Fact]
        public void 维修管理_修改尿素行只撤销尿素匹配_再匹配维修费不加倍()
        {
            Yundan("", "T5000000003", "T5车3", "91-01-04", "空车出发时间='91-01-04 08:00', 卸货时间='91-01-06 10:00'");
            // 尿素 30 and 机修 60 for one trip.
            TestDb.Exec("insert into 基础表_数据处理_基础订单_维修管理_远通(导入记录,修理日期,车辆牌照,维修地点,内部外部,工种,维修内容,总计维修费) values('91-01-09导入','91-01-05','T5车3','A厂','内部','尿素','加尿素','30'),('91-01-09导入','91-01-05','T5车3','A厂','内部','机修','换油','60')");
            var f = Weixiu();
            Huida(DialogResult.Yes);
            Dian(f, "button_匹配_Click");
            Dian(f, "button_查询_Click");
            // The 尿素 row is chosen by 工种, because the test does not fix the row order.
            Dianji(f, Biao(f).Rows.Cast<DataGridViewRow>().First(r => r.Cells["工种"].Value.ToString() == "尿素").Index, "维修内容");
            ((RichTextBox)Qu(f, "richTextBox_修改内容")).Text = "加尿素两次";
            Dian(f, "button_修改_Click");
            // Editing the 尿素 row undoes only that row; the 机修 row stays matched.
            Assert.Contains("匹配T5000000003", TestDb.Scalar("select 导入记录 from 基础表_数据处理_基础订单_维修管理_远通 where 车辆牌照='T5车3' and 工种='机修'").ToString());
            Dian(f, "button_匹配_Click");
            // The rematch leaves 60, the 机修 amount counted once rather than added again.
            Assert.Equal(60.0, TestDb.Scalar("select 内部维修费 from 基础表_数据处理_基础订单_远通 where 运单号='T5000000003'"));
        }

        static API比对 Api()
        {
            var f = new API比对("^调度^装货量^");
            f.Show();
            ((DateTimePicker)Qu(f, "dateTimePicker结束日期")).Value = new DateTime(1991, 3, 31);
            ((DateTimePicker)Qu(f, "dateTimePicker开始日期")).Value = new DateTime(1991, 3, 1);
            return f;
        }

        [Fact]
        public void API比对_两库并排标色_审核不通过记错误字段_审核通过撤销()
        {
            // Maps the mini-program field zhuanghuoliang to the PC field 装货量 under project T5装货.
            TestDb.Exec("insert into 基础表_数据处理_主数据_平通_小程序权限表(项目,字段,PC端字段) values('T5装货','zhuanghuoliang','装货量')");
            Yundan("", "T5API00001", "T5车9", "91-03-05", "装货量=10, 卸货量=8");
            // The same waybill in weixin has 装货量 12 against 10, while 卸货量 is equal.
            Yundan("weixin", "T5API00001", "T5车9", "91-03-05", "装货量=12, 卸货量=8");
            var f = Api();
            Dian(f, "button_查询_Click");
            var g = Biao(f);
            Assert.Equal(2, g.Rows.Count);
            // Differing cells are red and equal ones green.
            Assert.Equal(Color.Red, g.Rows[0].Cells["装货量"].Style.BackColor);
            Assert.Equal(Color.Green, g.Rows[1].Cells["卸货量"].Style.BackColor);
            // Index of the mini-program row, used for the later clicks.
            int xcx = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["车号体系"].Value.ToString() == "小程序端").Index;

            Huida(DialogResult.OK);
            Dianji(f, xcx, "装货量");
            // Rejecting writes an error-field row in weixin and sets the status "已完成&待修改^调度" in
            // both databases.
            Dian(f, "审核不通过ToolStripMenuItem_Click");
            Assert.Equal("调度", WxScalar("select 审核说明 from 基础表_数据处理_基础订单_小程序_错误字段表 where 运单号='T5API00001' and 项目='T5装货' and PC端字段='装货量'"));
            Assert.Equal("已完成&待修改^调度", TestDb.Scalar("select 接单状态 from 基础表_数据处理_基础订单_远通 where 运单号='T5API00001'"));
            Assert.Equal("已完成&待修改^调度", WxScalar("select 接单状态 from 基础表_数据处理_基础订单_远通 where 运单号='T5API00001'"));
            Dian(f, "审核不通过ToolStripMenuItem_Click");
            // A second reject adds no duplicate row.
            Assert.Equal(1L, WxScalar("select count(*) from 基础表_数据处理_基础订单_小程序_错误字段表 where 运单号='T5API00001'"));

            Dian(f, "button_查询_Click");
            // After the requery, the rejected field is shown in yellow.
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells["装货量"].Style.BackColor == Color.Yellow);
            Dianji(f, xcx, "装货量");
            Dian(f, "审核通过ToolStripMenuItem_Click");
            // Approval restores 已完成 in both databases and removes the error rows.
            Assert.Equal("已完成", TestDb.Scalar("select 接单状态 from 基础表_数据处理_基础订单_远通 where 运单号='T5API00001'"));
            Assert.Equal("已完成", WxScalar("select 接单状态 from 基础表_数据处理_基础订单_远通 where 运单号='T5API00001'"));
            Assert.Equal(0L, WxScalar("select count(*) from 基础表_数据处理_基础订单_小程序_错误字段表 where 运单号='T5API00001'"));
        }

        [Fact]
        public void API比对_财务审核过的运单不能审核不通过()
        {
            // *财务* approval is set on both sides.
            Yundan("", "T5API00002", "T5车9", "91-03-06", "已审核项目='*财务*'");
            Yundan("weixin", "T5API00002", "T5车9", "91-03-06", "已审核项目='*财务*'");
            var f = Api();
            Dian(f, "button_查询_Click");
            Huida(DialogResult.OK);
            Dianji(f, 1, "装货量");
            Dian(f, "审核不通过ToolStripMenuItem_Click");
            // The status is unchanged.
            Assert.Equal("已完成", WxScalar("select 接单状态 from 基础表_数据处理_基础订单_远通 where 运单号='T5API00002'"));
        }

        [Fact]
        public void API比对_计划查询滚到右边后列出主数据_删除两库都删()
        {
            Yundan("", "T5API00003", "T5车9", "91-03-07");
            TestDb.Exec("insert into 基础表_数据处理_主数据_平通_客户表(唯一标识,名称) values('T5K1','T5客户甲')");
            // T5K1 exists in both databases; T5K9 exists only in weixin.
            WxExec("insert into 基础表_数据处理_主数据_平通_客户表(唯一标识,名称) values('T5K1','T5客户甲'),('T5K9','T5客户壬')");
            var f = Api();
            Dian(f, "button_查询_Click");
            var g = Biao(f);
            // 点最右边一列的格子，表格滚到右边
            g.CurrentCell = g[g.Columns.Count - 1, 0];
            ((ComboBox)Qu(f, "comboBox_主数据")).SelectedItem = "客户表";
            // Draws the grid to a bitmap so it paints while scrolled right, after the switch to
            // master data.
            using (var tu = new Bitmap(g.Width, g.Height)) g.DrawToBitmap(tu, new Rectangle(0, 0, g.Width, g.Height));
            int hang = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["唯一标识"].Value.ToString() == "T5K1").Index;
            Dianji(f, hang, "名称");
            Huida(DialogResult.Yes);
            // Yes confirms the deletion, and the row is removed from both databases.
            Dian(f, "删除主数据ToolStripMenuItem_Click");
            Assert.Equal(0L, TestDb.Scalar("select count(*) from 基础表_数据处理_主数据_平通_客户表 where 唯一标识='T5K1'"));
            Assert.Equal(0L, WxScalar("select count(*) from 基础表_数据处理_主数据_平通_客户表 where 唯一标识='T5K1'"));
            // Among T5 rows the grid keeps only T5K9, and its row count equals the data table's.
            Assert.Equal(new[] { "T5K9" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["唯一标识"].Value.ToString()).Where(x => x.StartsWith("T5")));
            Assert.Equal(((DataTable)g.DataSource).Rows.Count, g.Rows.Count);
        }

        [Fact]
        public void API比对_客户表进出厂文档经FTP窗口上传_双击下载到temp()
        {
            // The customer exists only in weixin, with no document.
            WxExec("insert into 基础表_数据处理_主数据_平通_客户表(唯一标识,名称,进出厂文档) values('T5K2','T5客户乙','')");
            File.WriteAllText(Path.Combine(mulu, "T5进厂 须知.txt"), "进厂须知");
            // DataPath\temp is created for the later download.
            Directory.CreateDirectory(Path.Combine(mulu, "temp"));
            var f = Api();
            ((ComboBox)Qu(f, "comboBox_主数据")).SelectedItem = "客户表";
            int hang = Biao(f).Rows.Cast<DataGridViewRow>().First(r => r.Cells["唯一标识"].Value.ToString() == "T5K2").Index;
            Dianji(f, hang, "进出厂文档");
            // 对话框给的是“/目录/文件名”；存的文件名去掉空格
            Huida(DialogResult.Yes, Path.Combine(mulu, "T5进厂 须知.txt"));
            Dian(f, "上传文档ToolStripMenuItem_Click");
            // The stored name has the space removed.
            Assert.Equal("T5进厂须知.txt", WxScalar("select 进出厂文档 from 基础表_数据处理_主数据_平通_客户表 where 唯一标识='T5K2'"));
            // Stopped so that no box is answered automatically during the double-click.
            dingshiqi.Stop();
            // 下载到DataPath\temp后用关联程序打开；本机没有关联程序时Process.Start报错
            try { Dianji(f, hang, "进出厂文档", "rowMergeView1_CellMouseDoubleClick"); }
            catch (TargetInvocationException ex) when (ex.InnerException is System.ComponentModel.Win32Exception) { }
            // The downloaded file is named with the customer name followed by the stored file
            // name.
            Assert.Equal("进厂须知", File.ReadAllText(Path.Combine(mulu, "temp", "T5客户乙T5进厂须知.txt")));
        }
    }
}
