/*
 * Tests the system-settings form by setting the static user context, building the form and calling
 * its private click handlers through reflection. Results are then checked in the database or in
 * the form's fields. Workbooks are written with NPOI into a temporary folder that becomes
 * Form1.DataPath, so the form reads them as its input files. Message boxes are answered by a
 * WinForms timer set up by Huida, which has to run before any handler that may show one. Rows and
 * tables tagged with test_3, 97 or T3 are removed before and after each test, so the tests share
 * one database without leaving rows behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using zentedor;
using zentedor.myclass;
using zentedor.功能窗体;
using Xunit;

namespace eem.Tests
{
    // 系统设置：各按钮的处理函数直接调用，工作簿用NPOI临时生成，结果从表格或数据库读回
    public class 系统设置Tests : IDisposable
    {
        /// <summary>
        /// The folder is static, but the constructor deletes and recreates it for each test, so
        /// every test starts with no workbooks.
        /// </summary>
        static string mulu = Path.Combine(Path.GetTempPath(), "eem_xitongshezhi");
        /// <summary>
        /// Kept in a field so that Dispose can stop it; a timer left running would keep closing
        /// modal windows in later tests.
        /// </summary>
        Timer dingshiqi;

        public 系统设置Tests()
        {
            // Set before any form is created, so that Mono's path mapping applies to the form's
            // file access.
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            // Without this, Xie would reopen an old workbook and add sheets to it instead of
            // starting a new file.
            if (Directory.Exists(mulu)) Directory.Delete(mulu, true);
            Directory.CreateDirectory(mulu);
            // The form looks for its workbooks under DataPath, so this points it at the files
            // written by Xie.
            Form1.DataPath = mulu;
            // Cleanup also runs at the start, which removes rows left by a run that stopped before
            // Dispose.
            Qingli();
        }

        public void Dispose()
        {
            dingshiqi?.Stop();
            // The list is copied first because disposing a form removes it from OpenForms during
            // the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Qingli();
        }

        static void Qingli()
        {
            TestDb.Exec("delete from 基础表用户信息 where 账号 like 'test_3_%'");
            TestDb.Exec("delete from 基础表组织机构编码 where 机构编码 like '97%'");
            // These are the tables that the uploads create for units 97, 9701 and 97010101; "if
            // exists" lets the drop pass when a test made none of them.
            foreach (string b in new[] { "表97文本窗口", "表9701文本窗口", "表9701工作记录", "表9701工作记录基础信息", "表9701工作记录_管理文档", "表_工作记录_基础信息信息点_97010101", "表97010101报表汇总" })
                TestDb.Exec("drop table if exists `" + b + "`");
            foreach (string b in new[] { "文本窗口设置", "树视图_工作记录", "树视图_报表" })
                TestDb.Exec("delete from " + b + " where 单位编码 like '97%'");
            TestDb.Exec("delete from 基础表_资源库 where 一级业务 = 'test_3'");
            // The finance tree has no test prefix, so the row is found by the value the upload
            // test writes.
            TestDb.Exec("delete from 基础表_数据处理_财务表_树视图 where 科目1 = '资产'");
            TestDb.Exec("delete from 基础表excel设置 where 车间编码 = '97010101'");
            TestDb.Exec("delete from 基础表_库存地点主数据 where 库存地点 like 'T3%'");
            TestDb.Exec("delete from 基础表_工厂库房信息 where 库房名称 like 'test_3%'");
            TestDb.Exec("delete from 基础表_全部产品信息 where 产品编码 like 'T3%'");
            TestDb.Exec("delete from 基础表_客户信息 where 客户编码 like 'T3%'");
            TestDb.Exec("delete from 基础表_竞争对手台账 where 企业名称 like 'test_3%'");
            TestDb.Exec("delete from 基础表_bw销售分析_客户 where 产品编码 like 'T3%'");
            TestDb.Exec("delete from 基础表_bw销售分析_产品 where 产品编码 like 'T3%'");
            TestDb.Exec("delete from 基础表_配置计划 where 产品编码 like 'T3%'");
            TestDb.Exec("delete from 基础表_流通费用_费用类型 where 费用名称 like 'test_3%'");
            // Tank-stock rows are tagged with the uploading account in 说明, so they are found by
            // that account.
            TestDb.Exec("delete from 报表_东北化工销售公司_有机化工产品罐存 where 说明 = 'test_3_admin'");
        }

        // 每行用逗号分开各列；工作簿已有时加工作表
        static void Xie(string wenjian, string biao, params string[] hang)
        {
            // Each row string is split on commas, so a cell cannot hold a comma. Empty pieces are
            // kept as cells: "97,测试公司," gives three cells, and the last one is empty.
            string lujing = Path.Combine(mulu, wenjian);
            IWorkbook wb;
            // An existing workbook is loaded so that several sheets build up in one file such as
            // 系统设置.xlsx. The read stream is closed before File.Create overwrites the file.
            if (File.Exists(lujing)) using (var fs = File.OpenRead(lujing)) wb = new XSSFWorkbook(fs);
            else wb = new XSSFWorkbook();
            // A sheet with the same name is replaced, which lets a test rewrite one sheet and
            // upload it again.
            if (wb.GetSheetIndex(biao) >= 0) wb.RemoveSheetAt(wb.GetSheetIndex(biao));
            ISheet sh = wb.CreateSheet(biao);
            for (int i = 0; i < hang.Length; i++)
            {
                string[] ge = hang[i].Split(',');
                IRow r = sh.CreateRow(i);
                // Every cell is written as a string, including numbers and dates, so the form has
                // to parse them itself.
                for (int j = 0; j < ge.Length; j++) r.CreateCell(j).SetCellValue(ge[j]);
            }
            using (var fs = File.Create(lujing)) wb.Write(fs);
        }

        static 系统设置 Xin(string zhanghao, string quanxian, string gongsi = "97", bool xianshi = true)
        {
            // The form's constructor reads these statics, so they must be set before the form is
            // created.
            Publec_Class.UserAccount = zhanghao;
            Publec_Class.UserXiTongquanxian = quanxian;
            Publec_Class.UserCompanyID = gongsi;
            Publec_Class.UserFactoryID = "9701";
            Publec_Class.UserPlantID = "970101";
            Publec_Class.UserName = "测试三";
            var f = new 系统设置();
            // Passing false returns the form unshown, for checks that need the grid as it is
            // before Show.
            if (xianshi) f.Show();
            return f;
        }

        /// <summary>
        /// Reads a field by name. GetField returns null for an unknown name, so a misspelt name
        /// fails with NullReferenceException.
        /// </summary>
        static object Qu(object f, string ming) =>
            f.GetType().GetField(ming, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);

        /// <summary>
        /// Calls a handler as (sender, e) with a null sender, so only handlers that ignore the
        /// sender can be driven this way. Only non-public instance methods are searched, and an
        /// exception from the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        static void Dian(object f, string ming, object e = null) =>
            f.GetType().GetMethod(ming, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, e ?? EventArgs.Empty });

        // 所有模态窗口（MessageBox）按daan回答
        void Huida(DialogResult daan)
        {
            // Stopping the previous timer leaves only one timer answering dialogs.
            dingshiqi?.Stop();
            // A Forms timer ticks on the UI thread. While a handler shows a MessageBox, the modal
            // loop keeps pumping messages, so Tick still fires. Setting DialogResult then closes
            // the box, and the handler continues.
            dingshiqi = new Timer { Interval = 50 };
            dingshiqi.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal) f.DialogResult = daan;
            };
            dingshiqi.Start();
        }

        /// <summary>
        /// Flattens the control tree depth-first: each control comes first, followed by all of its
        /// descendants.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Kongjian(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Kongjian(x)));

        /// <summary>
        /// The form shows its messages in this box, and the same box supplies the value for a cell
        /// edit.
        /// </summary>
        static string Shuoming(object f) => ((RichTextBox)Qu(f, "richTextBox说明")).Text;
        /// <summary>
        /// Visible means a sheet has been read and checked and is waiting for 上传是 or 上传否.
        /// </summary>
        static bool Daishangchuan(object f) => ((Panel)Qu(f, "panel是否上传")).Visible;

        /// <summary>
        /// Inserts a user in company 97, factory 9701 and workshop 970101 and returns its sheetid.
        /// The password is hashed with the same jiami_m5 the form uses, so 修改密码 can compare it.
        /// </summary>
        static int Yonghu(string zhanghao, string quanxian, string mima = "")
        {
            TestDb.Exec("insert into 基础表用户信息(公司编码,工厂编码,车间编码,车间名称,用户名,账号,密码,系统权限,产品浏览权限,消息单位) values('97','9701','970101','测试车间',@p0,@p0,@p1,@p2,'^','★')",
                zhanghao, Form1.jichulei.jiami_m5(mima), quanxian);
            return Convert.ToInt32(TestDb.Scalar("select sheetid from 基础表用户信息 where 账号=@p0", zhanghao));
        }

        [Fact]
        public void 构造函数按用户种类显示按钮_普通用户和工厂管理员看到用户列表()
        {
            int id = Yonghu("test_3_putong", "^");
            Yonghu("test_3_gongchang", "^工厂管理员^");
            // With plain ^ rights, this account sees the 机构编码 button but not 文本窗口, and the table
            // list holds only 用户信息.
            var f = Xin("sysadmin_example", "^");
            Assert.True(((Button)Qu(f, "button机构编码设置")).Visible);
            Assert.False(((Button)Qu(f, "button文本窗口设置")).Visible);
            Assert.Equal(new[] { "用户信息" }, ((ComboBox)Qu(f, "comboBox1")).Items.Cast<string>());
            f = Xin("test_3_gongsi", "^公司管理员^");
            Assert.True(((Button)Qu(f, "button数据表设置")).Visible);
            // A company administrator gets eight tables in the list, and xiugaixiangmu starts
            // empty.
            Assert.Equal(8, ((ComboBox)Qu(f, "comboBox1")).Items.Count);
            Assert.Equal("", Qu(f, "xiugaixiangmu"));
            // UserID is set to the ordinary user's sheetid, so that user's grid is limited to that
            // one row.
            Publec_Class.UserID = id.ToString();
            // 显示窗体时Mono重新生成列，所以sheetid的隐藏在显示前检查
            f = Xin("test_3_putong", "^", "97", false);
            var grid = (DataGridView)Qu(f, "rowMergeView1");
            var dt = (System.Data.DataTable)grid.DataSource;
            Assert.Equal("test_3_putong", dt.Rows.Cast<System.Data.DataRow>().Single()["用户名"]);
            Assert.False(grid.Columns["sheetid"].Visible);
            f = Xin("test_3_gongchang", "^工厂管理员^");
            dt = (System.Data.DataTable)((DataGridView)Qu(f, "rowMergeView1")).DataSource;
            // A factory administrator sees both test users.
            Assert.Equal(2, dt.Select("用户名 like 'test_3_%'").Length);
        }

        [Fact]
        public void 用户管理_修改单元格_重置密码_修改自己的密码_删除用户()
        {
            // This user starts with the password "jiu"; the second user gets 显示顺序 9.
            int id = Yonghu("test_3_a", "^", "jiu");
            TestDb.Exec("update 基础表用户信息 set 显示顺序='9' where sheetid=@p0", Yonghu("test_3_b", "^"));
            var f = Xin("test_3_admin", "^公司管理员^");
            ((ComboBox)Qu(f, "comboBox1")).SelectedItem = "用户信息";
            var grid = (DataGridView)Qu(f, "rowMergeView1");
            // The row is found by account, because grid order depends on what else is in the
            // table.
            int r = grid.Rows.Cast<DataGridViewRow>().First(x => x.Cells["账号"].Value.ToString() == "test_3_a").Index;
            // Builds a left click on column lie of row r; the click selects the cell that the next
            // edit or delete acts on.
            Action<string> dianji = lie => Dian(f, "rowMergeView1_CellMouseClick",
                new DataGridViewCellMouseEventArgs(grid.Columns[lie].Index, r, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // Yes confirms the prompts shown by the handlers that follow.
            Huida(DialogResult.Yes);
            dianji("显示顺序");
            ((RichTextBox)Qu(f, "richTextBox说明")).Text = "5";
            // The upload writes the box's text into the clicked column of that row, so 显示顺序
            // becomes "5".
            Dian(f, "button维护上传_Click");
            Assert.Equal("5", TestDb.Scalar("select 显示顺序 from 基础表用户信息 where sheetid=@p0", id));
            dianji("用户名");
            // The 用户名 column is refused, and the refusal appears in the message box.
            Dian(f, "button维护上传_Click");
            Assert.StartsWith("您不能维护“用户名”", Shuoming(f));
            Dian(f, "密码重置ToolStripMenuItem_Click");
            // A reset writes this fixed value as the password.
            Assert.Equal("D41D8CD98F0B24E980998ECF8427E", TestDb.Scalar("select 密码 from 基础表用户信息 where sheetid=@p0", id));
            Publec_Class.UserID = id.ToString();
            // Opens the 修改密码 child window for the user in UserID.
            Dian(f, "button修改密码_Click");
            var xg = Application.OpenForms.OfType<zentedor.功能窗体.子窗体.修改密码>().Single();
            // After the reset, the old password "jiu" no longer matches; the next call checks that
            // the two new passwords match.
            Assert.Equal("原密码错误，烦请检查！", xg.密码修改("jiu", "xin", "xin"));
            Assert.Equal("两次输入的新密码不一致，烦请检查！", xg.密码修改("", "xin", "xin2"));
            Assert.Equal("密码修改成功！", xg.密码修改("", "xin", "xin"));
            Assert.Equal(Form1.jichulei.jiami_m5("xin"), TestDb.Scalar("select 密码 from 基础表用户信息 where sheetid=@p0", id));
            // The row is clicked again so that the delete acts on it.
            dianji("显示顺序");
            Dian(f, "删除ToolStripMenuItem_Click");
            Assert.Null(TestDb.Scalar("select sheetid from 基础表用户信息 where sheetid=@p0", id));
            // The grid is refreshed after the delete, and only the second test account is left.
            Assert.Equal(new[] { "test_3_b" }, grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["账号"].Value.ToString()).Where(x => x.StartsWith("test_3_")));
        }

        [Fact]
        public void 组织机构编码_维护上传改职责和管理区域和风险等级()
        {
            TestDb.Exec("insert into 基础表组织机构编码(机构编码,机构名称,上一级编码) values('9701','测试分公司','97')");
            var f = Xin("test_3_admin", "^公司管理员^");
            ((ComboBox)Qu(f, "comboBox1")).SelectedItem = "组织机构编码";
            var grid = (DataGridView)Qu(f, "rowMergeView1");
            int r = grid.Rows.Cast<DataGridViewRow>().First(x => x.Cells["机构编码"].Value.ToString() == "9701").Index;
            Huida(DialogResult.Yes);
            // Both columns go through the same click, edit and upload steps, each with its own
            // value.
            foreach (string lie in new[] { "职责", "管理区域和风险等级" })
            {
                Dian(f, "rowMergeView1_CellMouseClick", new DataGridViewCellMouseEventArgs(grid.Columns[lie].Index, r, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                ((RichTextBox)Qu(f, "richTextBox说明")).Text = lie + "一";
                Dian(f, "button维护上传_Click");
                Assert.Equal(lie + "一", TestDb.Scalar("select `" + lie + "` from 基础表组织机构编码 where 机构编码='9701'"));
            }
        }

        [Fact]
        public void 从设置工作簿上传机构编码_用户_资源库_文本窗口_两个树视图和财务树视图()
        {
            // The codes grow by two digits per level: 97, 9701, 970101, 97010101. The upload fills
            // 上一级名称 from the parent row, so 970101 gets 测试分公司.
            Xie("系统设置.xlsx", "组织机构编码", "机构编码,机构名称,窗体内容", "97,测试公司,", "9701,测试分公司,", "970101,测试工厂,", "97010101,测试车间,");
            // The second account is inserted by Yonghu at 214, so its upload updates that existing
            // user instead of adding a new one.
            Xie("系统设置.xlsx", "用户信息", "单位编码,单位名称,用户名,账号,岗位,办公电话,移动电话,手机小号,传真,地址,邮编,工作动态浏览权限,产品浏览权限,系统权限",
                "97010101,测试车间,O'Neil,test_3_xin@x.cn,,,,,,,,^,^,^", "97010101,测试车间,旧人,test_3_jiu@x.cn,,,,,,,,^,^,^车间管理员^");
            Xie("系统设置.xlsx", "资源库", "一级业务,二级业务,三级业务,四级业务,五级业务,六级业务,七级业务,八级业务,备注,权限,权限编码,排序", "test_3,甲,乙,丙,丁,戊,己,庚,,^,01,1");
            Xie("系统设置.xlsx", "工作动态窗口设置", "单位编码,单位名称,窗体名称,窗口名称,窗口内容,窗体内容,录入部门", "9701,测试分公司,产品,文本窗口1,内容一,产品窗,部门");
            Xie("系统设置.xlsx", "树视图_工作管理设置", "单位编码,单位名称,树视图内容,第一级名称,第二级名称,第三级名称,第一级编码,第二级编码,第三级编码,显示顺序,唯一标识,提醒日期,保密等级,报表名称,固定列名",
                "9701,测试分公司,工作记录,一级,二级,三级,01,0101,010101,1,,,,,", "9701,测试分公司,工作记录,一级,二级乙,,01,0102,,2,,,,,");
            Xie("系统设置.xlsx", "树视图_报表设置", "单位编码,单位名称,树视图内容,第一级名称,第二级名称,第三级名称,第一级编码,第二级编码,第三级编码", "9701,测试分公司,报表,一级,二级,三级,01,0101,");
            Xie("上传报表.xlsx", "财务表_树视图", "科目1,科目2,科目3,科目4", "资产,现金,,");
            var f = Xin("test_3_admin", "^公司管理员^", "9701");
            Yonghu("test_3_jiu", "^");
            Huida(DialogResult.OK);
            // Each read button loads its sheet and leaves an upload waiting; 上传是 writes it and
            // hides the panel again.
            foreach (string an in new[] { "button机构编码设置_Click", "button用户信息设置_Click", "button资源库设置_Click", "button文本窗口设置_Click", "树视图_工作记录上传_Click", "树视图_报表上传_Click" })
            {
                Dian(f, an);
                Assert.True(Daishangchuan(f), an);
                Dian(f, "button上传是_Click");
                Assert.False(Daishangchuan(f));
            }
            Assert.Equal("测试分公司", TestDb.Scalar("select 上一级名称 from 基础表组织机构编码 where 机构编码='970101'"));
            Assert.Equal(1L, TestDb.Scalar("select count(*) from information_schema.tables where table_schema='eem' and table_name='表_工作记录_基础信息信息点_97010101'"));
            // These are the four 表9701 tables that Qingli also drops; the 表97010101 summary table
            // is excluded.
            Assert.Equal(4L, TestDb.Scalar("select count(*) from information_schema.tables where table_schema='eem' and table_name like '表9701%' and table_name not like '表97010101%'"));
            // The new user gets the reset password value, with company and factory codes 9701 and
            // 970101 for unit 97010101.
            Assert.Equal("D41D8CD98F0B24E980998ECF8427E", TestDb.Scalar("select 密码 from 基础表用户信息 where 账号='test_3_xin' and 公司编码='9701' and 工厂编码='970101'"));
            Assert.Equal("O'Neil", TestDb.Scalar("select 用户名 from 基础表用户信息 where 账号='test_3_xin'"));
            Assert.Equal("^车间管理员^", TestDb.Scalar("select 系统权限 from 基础表用户信息 where 账号='test_3_jiu' and 车间编码='97010101' and 联系方式 like '%test_3_jiu@x.cn%'"));
            // One resource row with eight business levels becomes eight rows.
            Assert.Equal(8L, TestDb.Scalar("select count(*) from 基础表_资源库 where 一级业务='test_3'"));
            Assert.Equal("内容一", TestDb.Scalar("select 窗口内容 from 表9701文本窗口 where 窗口名称='文本窗口1'"));
            Assert.Equal(1L, TestDb.Scalar("select count(*) from 文本窗口设置 where 单位编码='9701'"));
            // The sheet is rewritten with a new department and uploaded again, so the existing
            // setting takes the new value.
            Xie("系统设置.xlsx", "工作动态窗口设置", "单位编码,单位名称,窗体名称,窗口名称,窗口内容,窗体内容,录入部门", "9701,测试分公司,产品,文本窗口1,内容一,产品窗,新部门");
            Dian(f, "button文本窗口设置_Click");
            Dian(f, "button上传是_Click");
            Assert.Equal("新部门", TestDb.Scalar("select 录入部门 from 文本窗口设置 where 单位编码='9701'"));
            Assert.Equal(2L, TestDb.Scalar("select count(*) from 树视图_工作记录 where 单位编码='9701'"));
            Assert.Equal(1L, TestDb.Scalar("select count(*) from 树视图_报表 where 单位编码='9701'"));
            // Answers with OK again before the finance-tree upload, which reads from 上传报表.xlsx.
            Huida(DialogResult.OK);
            Dian(f, "button_树视图_财务表_Click");
            Assert.Equal("现金", TestDb.Scalar("select 科目2 from 基础表_数据处理_财务表_树视图 where 科目1='资产'"));
        }

        [Fact]
        public void BW销售数据补空格转日期_罐存确认后写入_流通费类型_配置计划按买断算配置量()
        {
            // Uploaded sales rows for T3P1 pick up this product's 沈阳业务处.
            TestDb.Exec("insert into 基础表_全部产品信息(产品大类,产品中类,产品编码,产品名称,生产企业,直销率分类,沈阳业务处) values('合成树脂','聚乙烯','T3P1','聚乙烯','测试石化','合成树脂','测试处')");
            // The second row holds only quantity, date and price; its blank cells take the values
            // from the row above. Dates such as 2099/1/5 are stored as 2099.01.05.
            Xie("系统设置.xlsx", "BW销售分析", "销售量,物料,销售大区,产品品名,生产企业,规格牌号,等级,产品大类,销售组织,日历日,客户,客户属性,销售单价",
                "10,T3P1,东北,聚乙烯,测试石化,7042,优级,合成树脂,东北化工销售公司,2099/1/5,test_3客户,直供用户,8000", "5,,,,,,,,,2099/1/6,,,8000");
            // 配置量 is the month plan minus the month's buy-out: T3P1 gives 100 - 30 = 70, and T3P2
            // gives 50 - 10 = 40.
            Xie("系统设置.xlsx", "配置计划", "产品编号,产品描述,销售大区,产品品名,生产企业,规格型号,等级,当月配置计划量,月累计买断量,日累计买断量,买断比例%", "T3P1,袋装\\散装,东北,,,,,100,30,5,10", "T3P2,,东北,,,,,50,10,,");
            // Builds a 27-column header and one row whose only filled cell is 生产企业, in column 1.
            Xie("上传报表.xlsx", "有机化工产品罐存_基础表_设置", string.Join(",", Enumerable.Range(0, 27).Select(i => "列" + i)), string.Join(",", Enumerable.Range(0, 27).Select(i => i == 1 ? "生产企业" : "")));
            Xie("流通费用测算.xlsx", "流通费类型", "属性,装运条件,序号,费用名称,运费不可抵税标识", "固体,汽运,1,test_3运费,是");
            var f = Xin("test_3_admin", "^公司管理员^");
            Huida(DialogResult.Yes);
            Dian(f, "button销售数据_Click");
            Dian(f, "button上传是_Click");
            Assert.Equal("2099.01.05,2099.01.06", TestDb.Scalar("select group_concat(发货日期 order by 发货日期) from 基础表_bw销售分析_客户 where 产品编码='T3P1' and 客户名称='test_3客户' and 沈阳业务处='测试处'"));
            Assert.Equal(2L, TestDb.Scalar("select count(*) from 基础表_bw销售分析_产品 where 产品编码='T3P1'"));
            Dian(f, "button有机罐存_基础表更新_Click");
            Dian(f, "button上传是_Click");
            Assert.Equal("1", TestDb.Scalar("select 日期 from 报表_东北化工销售公司_有机化工产品罐存 where 说明='test_3_admin'"));
            ((ComboBox)Qu(f, "comboBox2")).SelectedItem = "流通费类型";
            Dian(f, "button上传是_Click");
            Assert.Equal(1L, TestDb.Scalar("select count(*) from 基础表_流通费用_费用类型 where 费用名称='test_3运费'"));
            // The configuration plan is written at once, with no waiting step.
            Dian(f, "button上传配置计划_Click");
            Assert.Equal("70^聚乙烯^袋装\\散装", TestDb.Scalar("select concat(配置量,'^',产品品名,'^',产品描述) from 基础表_配置计划 where 产品编码='T3P1'"));
            // 买断比例空着按0
            Assert.Equal("40^0", TestDb.Scalar("select concat(配置量,'^',买断比例) from 基础表_配置计划 where 产品编码='T3P2'"));
        }

        static void Jigou(string bianma, string mingcheng)
        {
            TestDb.Exec("insert into 基础表组织机构编码(机构编码,机构名称,上一级名称) values(@p0,@p1,'测试工厂')", bianma, mingcheng);
        }

        /// <summary>
        /// Each row is a key and its value. The 表名 row also names the data columns, and the last
        /// row holds data. The settings are stored joined by ★, as the test on 表设置 shows.
        /// </summary>
        static readonly string[] Excel表 = { "表名,新表模板,品名,数量,备注", "表头行数,1", "表列数,3", "合并列,99", "冻结列,99", "保存时间,长期",
            "车间编码,97010101", "唯一标识列,0", "选择列,", "公式,", ",,甲,1," };

        [Fact]
        public void EXCEL表设置上传后建报表汇总的数据列_上传否不保存_数据表设置()
        {
            Jigou("97010101", "测试车间");
            // The summary table exists beforehand, so the upload adds the template's data columns
            // to it.
            Form1.jichulei.创建新表("表97010101报表汇总", "");
            Xie("系统设置.xlsx", "excel表设置", Excel表);
            var f = Xin("test_3_admin", "^公司管理员^");
            Dian(f, "buttonEXCEL表设置_Click");
            Assert.True(Daishangchuan(f));
            Assert.Equal("品名", ((DataGridView)Qu(f, "rowMergeView1")).Columns[0].HeaderCell.Value);
            Dian(f, "button上传是_Click");
            Assert.StartsWith("新表模板★1★3★99★99★长期★0★★", (string)TestDb.Scalar("select 表设置 from 基础表excel设置 where 车间编码='97010101' and 表名称='新表模板'"));
            Assert.Equal(9L, TestDb.Scalar("select count(*) from information_schema.columns where table_schema='eem' and table_name='表97010101报表汇总'"));
            Huida(DialogResult.OK);
            Dian(f, "buttonEXCEL表设置_Click");
            // 上传否 hides the panel and clears the waiting content without saving.
            Dian(f, "button上传否_Click");
            Assert.False(Daishangchuan(f));
            Assert.Equal("", Qu(f, "shangchuanneirong"));
            // One column is dropped so the test can check that 数据表设置 brings the count back to
            // nine.
            TestDb.Exec("alter table 表97010101报表汇总 drop column 列2");
            Dian(f, "button数据表设置_Click");
            Assert.Equal(9L, TestDb.Scalar("select count(*) from information_schema.columns where table_schema='eem' and table_name='表97010101报表汇总'"));
        }

        [Fact]
        public void 数据上传按钮把工作表的行写进表_未维护的产品拒绝上传()
        {
            Xie("系统设置.xlsx", "库存地点", "库存地点,仓储地名称,仓储地城市,管理单位,绿灯报警,黄灯报警,红灯报警,低库存报警,库存地类别,省描述", "T3K1,测试库,沈阳,测试,1,2,3,4,市场,辽宁");
            Xie("系统设置.xlsx", "工厂库房明细", "库房名称,低库存,绿灯,黄灯,红灯", "test_3库,1,2,3,4");
            Xie("系统设置.xlsx", "全部化工产品编码", "产品大类,产品中类,产品大类编号,产品中类编号,产品编码,规格牌号,生产企业,等级,金税开票信息品名,金税开票信息规格,产品描述,产品名称,物料类型",
                "合成树脂,聚乙烯,01,0101,T3P1,7042,测试石化,优级,,,,聚乙烯,成品");
            Xie("系统设置.xlsx", "竞争对手台账", "产品名称,企业名称", "没有的产品test_3,test_3企业");
            // T3P9 is not in the product table, so nothing waits for upload and the code is listed
            // after "^".
            Xie("系统设置.xlsx", "销售价格", "产品代码,2026.01.01", "T3P9,100");
            Xie("系统设置.xlsx", "调拨交货单", "装运条件,产品编码", "集港,T3P1", "汽运,");
            var f = Xin("test_3_admin", "^公司管理员^");
            foreach (string an in new[] { "button库存地点_Click", "button工厂库房明细_Click", "button全部产品编码_Click" })
            {
                Dian(f, an);
                Assert.True(Daishangchuan(f), an);
                Dian(f, "button上传是_Click");
            }
            // Numeric cells are stored as numbers, so the values come back as doubles.
            Assert.Equal(1.0, TestDb.Scalar("select 绿灯报警 from 基础表_库存地点主数据 where 库存地点='T3K1'"));
            Assert.Equal(4.0, TestDb.Scalar("select 红灯 from 基础表_工厂库房信息 where 库房名称='test_3库'"));
            Assert.Equal("聚乙烯", TestDb.Scalar("select 产品名称 from 基础表_全部产品信息 where 产品编码='T3P1'"));
            Dian(f, "button竞争对手台账_Click");
            Dian(f, "button上传是_Click");
            // An unknown product name stops the whole upload, and no row is written.
            Assert.Contains("以下产品名称不在系统中", Shuoming(f));
            Assert.Equal(0L, TestDb.Scalar("select count(*) from 基础表_竞争对手台账 where 企业名称='test_3企业'"));
            Dian(f, "button上传销售价格_Click");
            Assert.False(Daishangchuan(f));
            Assert.Contains("^T3P9", Shuoming(f));
            Dian(f, "button调拨交货单_Click");
            Assert.False(Daishangchuan(f));
        }

        [Fact]
        public void 选择表显示在表格里_导出的xls能读回()
        {
            Jigou("97", "测试公司");
            var f = Xin("test_3_admin", "^公司管理员^");
            ((ComboBox)Qu(f, "comboBox1")).SelectedItem = "组织机构编码";
            var dt = (System.Data.DataTable)((DataGridView)Qu(f, "rowMergeView1")).DataSource;
            Assert.Single(dt.Select("机构编码='97'"));
            // The file goes to the current directory, so the dialog's default name is replaced
            // with this full path.
            string wenjian = Path.Combine(Environment.CurrentDirectory, "系统设置-组织机构编码.xls");
            // 保存对话框（Mono的CommonDialog+DialogForm）：默认文件名换成完整路径后点Save
            dingshiqi = new Timer { Interval = 100 };
            dingshiqi.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.GetType().FullName.Contains("DialogForm")).ToList())
                {
                    // The file-name box is the control whose text is the default name.
                    Kongjian(d).First(x => x.Text == "系统设置-组织机构编码.xls").Text = wenjian;
                    Kongjian(d).OfType<Button>().First(x => x.Text == "Save").PerformClick();
                }
            };
            dingshiqi.Start();
            // The handler returns only after the timer has pressed Save.
            Dian(f, "button导出_Click");
            var du = Form1.NPOIclass.ReadFromExcel(wenjian, "组织机构编码", 1, "");
            // The file is deleted before the check, so it does not stay behind if the check fails.
            File.Delete(wenjian);
            Assert.Single(du.Select("机构编码='97' and 机构名称='测试公司'"));
        }

        [Fact]
        public void 设置表的检查_不合格的行不上传()
        {
            Jigou("97", "测试公司");
            Jigou("9701", "测试分公司");
            var f = Xin("test_3_admin", "^公司管理员^", "9701");
            Huida(DialogResult.OK);
            // Writes the sheet, presses the read button, and expects nothing waiting and
            // shangchuanneirong empty; hang[1] names the failing case.
            Action<string, string, string[]> jujue = (an, biao, hang) =>
            {
                Xie("系统设置.xlsx", biao, hang);
                Dian(f, an);
                Assert.False(Daishangchuan(f), biao + hang[1]);
                Assert.Equal("", Qu(f, "shangchuanneirong"));
            };
            // A three-digit code, a code that already exists, and a code whose parent 9799 is
            // missing.
            foreach (string hang in new[] { "971,三位,", "97,已有,", "979901,没有上级," })
                jujue("button机构编码设置_Click", "组织机构编码", new[] { "机构编码,机构名称,窗体内容", hang });
            // The user cases change the unit code, leave the user name empty, or give the same
            // account twice.
            foreach (string[] hang in new[] { new[] { "9701,测试分公司,张三,test_3_z" }, new[] { "970101,测试工厂,,test_3_z" },
                new[] { "97999999,无,张三,test_3_z" }, new[] { "970101,测试工厂,张三,test_3_z", "970101,测试工厂,李四,test_3_z" } })
                jujue("button用户信息设置_Click", "用户信息", new[] { "单位编码,单位名称,用户名,账号" }.Concat(hang).ToArray());
            // A unit outside company 9701, and a window named 文本窗口10.
            foreach (string hang in new[] { "98,外公司,产品,文本窗口1,内容,产品窗", "9701,测试分公司,产品,文本窗口10,内容,产品窗" })
                jujue("button文本窗口设置_Click", "工作动态窗口设置", new[] { "单位编码,单位名称,窗体名称,窗口名称,窗口内容,窗体内容", hang });
            jujue("树视图_报表上传_Click", "树视图_报表设置", new[] { "单位编码,单位名称", "9701,测试分公司", "98,外公司" });
            // The workshop code is changed to 9701010 in every settings row.
            jujue("buttonEXCEL表设置_Click", "excel表设置", Excel表.Select(x => x.Replace("97010101", "9701010")).ToArray());
            // 第一行的单位编码不检查
            Xie("系统设置.xlsx", "树视图_报表设置", "单位编码,单位名称", "98,外公司", "9701,测试分公司");
            Dian(f, "树视图_报表上传_Click");
            Assert.True(Daishangchuan(f));
        }
    }
}
