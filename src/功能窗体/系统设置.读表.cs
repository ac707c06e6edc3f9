/*
 * Loads spreadsheet sheets into a staging table so that an administrator can check them before
 * upload, and shows user rows by role. The constructor picks which buttons, combo entries and user
 * rows the current account may see. Each handler follows the same order: clear shangchuanneirong,
 * hide panel是否上传, clear the grid, read one sheet into systemsetdt through
 * Form1.NPOIclass.ReadFromExcel, check it, bind it to rowMergeView1 and explain it in
 * richTextBox说明. The handler then sets shangchuanneirong to a tag that names what is staged and
 * shows the panel. Because the tag is cleared first and set only after the checks, a handler that
 * returns early leaves the panel hidden and no tag set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using zentedor.myclass;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using MySql.Data.MySqlClient;

namespace zentedor.功能窗体
{
    public partial class 系统设置 : Form
    {
        /// <summary>
        /// Chooses what to show from Publec_Class.UserAccount and UserXiTongquanxian. The first two
        /// branches only reveal controls and return early, so no user rows are bound for them. The
        /// last three branches each query 基础表用户信息 with a narrower filter and bind the result.
        /// </summary>
        public 系统设置()
        {
            InitializeComponent();
            rowMergeView1.TopLeftHeaderCell.Value = "ID";
            // One hard-coded account sees only the two code and user buttons and the single 用户信息
            // choice. The early return skips hiding sheetid, because no DataSource was bound here
            // and the column does not exist.
            if (Publec_Class.UserAccount == "sysadmin_example")
            {
                button机构编码设置.Visible = true;
                button用户信息设置.Visible = true;
                comboBox1.Items.Add("用户信息");
                comboBox1.Visible = true;
                return;
            }
            else if (Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^"))
            {
                // Company administrators start with xiugaixiangmu empty instead of the field
                // default 用户信息, and get every settings button and all eight combo entries.
                xiugaixiangmu = "";
                button机构编码设置.Visible = true;
                button用户信息设置.Visible = true;
                button文本窗口设置.Visible = true;
                树视图_工作记录.Visible = true;
                树视图_报表上传.Visible = true;
                buttonEXCEL表设置.Visible = true;
                button资源库设置.Visible = true;
                comboBox1.Items.Add("用户信息");
                comboBox1.Items.Add("版本信息");
                comboBox1.Items.Add("树视图报表设置");
                comboBox1.Items.Add("组织机构编码");
                comboBox1.Items.Add("树视图工作记录设置");
                comboBox1.Items.Add("文本窗口设置");
                comboBox1.Items.Add("基础表excel设置");
                comboBox1.Items.Add("资源库");
                comboBox1.Visible = true;
                button数据表设置.Visible = true;
                return;
            }
            else if (Publec_Class.UserXiTongquanxian.ToString().Contains("^工厂管理员^"))
            {
                // Factory administrators see every user whose 工厂编码 equals their own factory ID,
                // sorted by company, factory, workshop, display order and name. Unlike the lower
                // roles, they also see the 车间名称 and 密码状态 columns.
                str = "select sheetid,车间名称,用户名,显示顺序,联系方式,工作动态浏览权限,系统权限,密码状态,上次登陆时间,岗位职责 from 基础表用户信息 " +
                    " where 工厂编码='" + Publec_Class.UserFactoryID + "' order by 公司名称,工厂名称,车间名称,显示顺序,用户名";
                ds = OptionData.ExSQLDataSet(str, "基础表用户信息");
                rowMergeView1.DataSource = ds.Tables[0];
            }
            else if (Publec_Class.UserXiTongquanxian.ToString().Contains("^车间管理员^"))
            {
                // Workshop administrators see only users of their own 车间编码, sorted by display
                // order and then name, without the workshop and password-state columns.
                str = "select sheetid,用户名,显示顺序,联系方式,工作动态浏览权限,系统权限,上次登陆时间,岗位职责 from 基础表用户信息" +
                    " where 车间编码='" + Publec_Class.UserPlantID + "' order by 显示顺序,用户名";
                ds = OptionData.ExSQLDataSet(str, "基础表用户信息");
                rowMergeView1.DataSource = ds.Tables[0];
            }
            else
            {
                // Any other account sees just its own row, matched on sheetid =
                // Publec_Class.UserID.
                str = "select  sheetid,用户名,显示顺序,联系方式,上次登陆时间,岗位职责 from 基础表用户信息 " +
                    " where sheetid='" + Publec_Class.UserID + "'";
                ds = OptionData.ExSQLDataSet(str, "基础表用户信息");
                rowMergeView1.DataSource = ds.Tables[0];
            }
            // Reached only by the three branches that bound a table. It hides the internal key
            // column while keeping it in the data.
            rowMergeView1.Columns["sheetid"].Visible = false;
        }

        /// <summary>
        /// Workbook that almost every handler here reads from. It is built from Form1.DataPath when
        /// the form is created.
        /// </summary>
        public string systemset = Form1.DataPath + "\\系统设置.xlsx";
        public DataSet ds = new DataSet();
        /// <summary>
        /// Scratch result set that the text-window check reuses on each row.
        /// </summary>
        public DataSet dm = new DataSet();
        public string str = "";
        public string shangchuanneirong = "";
        public string[] bumenname = new string[100];
        public string excelbiaoset = "";
        public zentedor.myclass.ClassOptionData OptionData = new zentedor.myclass.ClassOptionData();
        public string[] shangchuanbiaoshezhi = new string[20];
        public int xitongshezhirow = -1;
        public int xitongshezhicolumn = -1;
        //窗口修改哪个项目
        public string xiugaixiangmu = "用户信息";
        //excel设置
        public string excelplantID = "";
        public string excelplantName = "";

        /// <summary>
        /// Shared staging table. Every handler replaces it, and it holds whatever sheet is shown in
        /// rowMergeView1 and named by shangchuanneirong.
        /// </summary>
        public DataTable systemsetdt = new DataTable();
        private string chongfuzhanghao = "";
        private string oldvalue = "";

        /// <summary>
        /// Stages the 客户台账 sheet. An empty read shows a notice and returns with the panel hidden
        /// and the tag empty.
        /// </summary>
        private void button上传客户台账_Click(object sender, EventArgs e)
        {
            try
            {
                shangchuanneirong = "";
                panel是否上传.Visible = false;
                rowMergeView1.Columns.Clear();
                systemsetdt = new DataTable();
                systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "客户台账", 1, "");
                if (systemsetdt.Rows.Count == 0)
                {
                    this.richTextBox说明.Text = "没有找到客户台账的相关信息，烦请检查！";
                    return;
                }
                rowMergeView1.DataSource = systemsetdt;
                this.richTextBox说明.Text = "您将上传本公司的客户台账信息，这个信息很重要，请仔细检查后上传！";
                shangchuanneirong = "客户台账";
                panel是否上传.Visible = true;
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack intact, so the try/catch leaves
                // error behaviour unchanged.
                throw;
            }
        }
        /// <summary>
        /// Delegates to Form1.jichulei.baobiao_shezhi with the 新表模板 argument. This handler stages
        /// nothing.
        /// </summary>
        private void button数据表设置_Click(object sender, EventArgs e)
        {
            Form1.jichulei.baobiao_shezhi("新表模板");
        }

        /// <summary>
        /// Same staging sequence as the 客户台账 handler, for the 竞争对手台账 sheet.
        /// </summary>
        private void button竞争对手台账_Click(object sender, EventArgs e)
        {
            try
            {
                shangchuanneirong = "";
                panel是否上传.Visible = false;
                rowMergeView1.Columns.Clear();
                systemsetdt = new DataTable();
                systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "竞争对手台账", 1, "");
                if (systemsetdt.Rows.Count == 0)
                {
                    this.richTextBox说明.Text = "没有找到竞争对手台账的相关信息，烦请检查！";
                    return;
                }
                rowMergeView1.DataSource = systemsetdt;
                this.richTextBox说明.Text = "您将上传本公司的竞争对手台账信息，这个信息很重要，请仔细检查后上传！";
                shangchuanneirong = "竞争对手台账";
                panel是否上传.Visible = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same staging sequence, for the 月销售计划 sheet.
        /// </summary>
        private void button上传月销售计划_Click(object sender, EventArgs e)
        {
            try
            {
                shangchuanneirong = "";
                panel是否上传.Visible = false;
                rowMergeView1.Columns.Clear();
                systemsetdt = new DataTable();
                systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "月销售计划", 1, "");
                if (systemsetdt.Rows.Count == 0)
                {
                    this.richTextBox说明.Text = "没有找到月销售计划的相关信息，烦请检查！";
                    return;
                }
                rowMergeView1.DataSource = systemsetdt;
                this.richTextBox说明.Text = "您将上传本公司的月销售计划信息，这个信息很重要，请仔细检查后上传！";
                shangchuanneirong = "月销售计划";
                panel是否上传.Visible = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stages the report tree-view sheet, but only when its rows belong to the user's own
        /// company.
        /// </summary>
        private void 树视图_报表上传_Click(object sender, EventArgs e)
        {
            try
            {
                shangchuanneirong = "";
                panel是否上传.Visible = false;
                rowMergeView1.Columns.Clear();
                systemsetdt = new DataTable();
                systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "树视图_报表设置", 1, "");
                if (systemsetdt.Rows.Count == 0)
                {
                    this.richTextBox说明.Text = "没有找到树视图_报表设置的相关信息，烦请检查！";
                    return;
                }
                rowMergeView1.DataSource = systemsetdt;
                // The check starts at index 1, so row 0's 单位编码 is not compared. Spaces are removed
                // before comparing, so " 1001 " matches a company ID of "1001". On the first
                // mismatch the grid stays bound but no tag is set.
                for (int i = 1; i < systemsetdt.Rows.Count; i++)
                {
                    if (systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "") != Publec_Class.UserCompanyID)
                    {
                        this.richTextBox说明.Text = "您只上传本公司的报表树视图。您的表中有不同的公司编码，烦请检查，谢谢！";
                        return;
                    }
                }
                this.richTextBox说明.Text = "您将上传本公司的报表树视图信息，这个信息很重要，请仔细检查后上传！";
                shangchuanneirong = "报表树视图";
                panel是否上传.Visible = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads from 流通费用测算.xlsx rather than the settings workbook. There is no empty-table check,
        /// so the panel is shown whatever the read returns.
        /// </summary>
        private void button流通费类型维护_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\流通费用测算.xlsx", "流通费类型", 1, "");
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传“流通费类型”信息，请仔细检查后上传！";
            shangchuanneirong = "流通费类型";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Only clears the staged state. Nothing is loaded and the panel stays hidden.
        /// </summary>
        private void button流通费基础费用_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
        }

        /// <summary>
        /// Clears the staging table and tag, then shows the panel while shangchuanneirong is still
        /// empty.
        /// </summary>
        private void button流通费产品_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Builds the customer-attribute list from two sources: the 客户属性调整 sheet of 上传报表.xlsx, plus
        /// every customer in the sales table that carries more than one 客户分类 and is not yet in the
        /// sheet.
        /// </summary>
        private void button客户属性调整_Click(object sender, EventArgs e)
        {
            this.shangchuanneirong = "";
            this.panel是否上传.Visible = false;
            this.rowMergeView1.Columns.Clear();
            this.systemsetdt = new DataTable();
            this.systemsetdt = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\上传报表.xlsx", "客户属性调整", 1, "");

            //摸排数据库里的所有客户名称
            str = "  select * from 基础表_bw销售分析_客户 where 月份 between  '2017.01' and '" + Form1.jichulei.thisdate().Substring(0, 7).ToString() + ".31' and  销售大区 = '东北'  ";
            // The query covers months from a fixed start up to the first seven characters of
            // thisdate() followed by ".31", for the 东北 region. 月份 is compared as text with
            // BETWEEN.
            DataTable dtym = OptionData.ExSQLDataSet(str, "基础表_bw销售分析_客户").Tables[0];
            // Applies the shared Form1.hugongyonghuguolv filter. ToTable then turns the filtered
            // view into a new table, so later steps see only the rows that passed.
            dtym.DefaultView.RowFilter = Form1.hugongyonghuguolv;
            dtym = dtym.DefaultView.ToTable();
            // The distinct flag keeps one row per (客户名称, 客户分类) pair. The next line reduces that to
            // one row per name.
            DataTable kehutb = dtym.DefaultView.ToTable(true, "客户名称", "客户分类");
            DataTable dtybkehutb = kehutb.DefaultView.ToTable(true, "客户名称");
            for (int i = 0; i < dtybkehutb.Rows.Count; i++)
            {
                // A name with more than one pair has been recorded under different categories. For
                // example, if customer A appears under X and under Y, kehutb has 2 rows for A, and
                // A is appended when the sheet lacks it.
                if (kehutb.Select("客户名称 = '" + dtybkehutb.Rows[i]["客户名称"].ToString() + "'").Length > 1 && this.systemsetdt.Select("客户名称 = '" + dtybkehutb.Rows[i]["客户名称"].ToString() + "'").Length == 0)
                {

                    DataRow dr = this.systemsetdt.NewRow();
                    dr["客户名称"] = dtybkehutb.Rows[i]["客户名称"].ToString();
                    // 序号 is the row count before the Add. If the sheet already holds 3 rows, the
                    // appended customer gets "3" and the next one gets "4".
                    dr["序号"] = this.systemsetdt.Rows.Count.ToString();
                    this.systemsetdt.Rows.Add(dr);
                }
            }
            // The empty check runs after the merge, so customers appended from the database alone
            // are enough to stage the table.
            if (this.systemsetdt.Rows.Count == 0)
            {
                this.richTextBox说明.Text = "没有找到“客户属性调整”信息，烦请检查！";
                return;
            }
            this.rowMergeView1.DataSource = this.systemsetdt;
            this.richTextBox说明.Text = "您将上传东北公司“客户属性调整”信息，客户属性将调整为“直供用户”，请仔细检查后上传！";
            this.shangchuanneirong = "客户属性调整";
            this.panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages the 客户信息 sheet. An empty sheet returns silently, with no notice in richTextBox说明.
        /// </summary>
        private void button客户信息_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "客户信息", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传客户信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "客户信息";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Mirrors the report tree-view handler for the 树视图_工作管理设置 sheet, with the same
        /// company-code check that starts at row 1.
        /// </summary>
        private void 树视图_工作记录上传_Click(object sender, EventArgs e)
        {
            try
            {
                shangchuanneirong = "";
                panel是否上传.Visible = false;
                rowMergeView1.Columns.Clear();
                systemsetdt = new DataTable();
                systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "树视图_工作管理设置", 1, "");
                if (systemsetdt.Rows.Count == 0)
                {
                    this.richTextBox说明.Text = "没有找到树视图的相关信息，烦请检查！";
                    return;
                }
                rowMergeView1.DataSource = systemsetdt;
                for (int i = 1; i < systemsetdt.Rows.Count; i++)
                {
                    if (systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "") != Publec_Class.UserCompanyID)
                    {
                        this.richTextBox说明.Text = "您只上传本公司的工作记录树视图。您的表中有不同的公司编码，烦请检查，谢谢！";
                        return;
                    }
                }
                this.richTextBox说明.Text = "您将上传工作记录树视图信息，这个信息很重要，请仔细检查后上传！";
                shangchuanneirong = "工作记录树视图";
                panel是否上传.Visible = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stages the 库存地点 sheet. An empty read returns without a message.
        /// </summary>
        private void button库存地点_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "库存地点", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传库存地点信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "库存地点";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages BW sales rows. Rows without a unit price are dropped, blank cells are filled down
        /// from the row above, and 日历日 values are rewritten from slash form to dotted form.
        /// </summary>
        private void button销售数据_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "BW销售分析", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            // Keeps only rows whose 销售单价 is not an empty string. The second empty check catches a
            // sheet that had rows but no prices.
            systemsetdt.DefaultView.RowFilter = "销售单价<>''";
            systemsetdt = systemsetdt.DefaultView.ToTable();
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            // Works column by column. cs carries the last non-blank value of the current column,
            // so cells left blank by merged regions take the value above them.
            for (int j = 0; j < systemsetdt.Columns.Count; j++)
            {
                string cs = systemsetdt.Rows[0][j].ToString();
                if (systemsetdt.Columns[j].ColumnName == "日历日")
                {
                    // Row 0 is converted on its own to seed cs. The date is split on '/', and the
                    // month and day parts are zero-padded to two digits, so parts Y, 5 and 7
                    // become "Y.05.07".
                    string[] riqis = systemsetdt.Rows[0][j].ToString().Split('/');
                    cs = riqis[0] + "." + riqis[1].PadLeft(2, '0') + "." + riqis[2].PadLeft(2, '0');
                    systemsetdt.Rows[0][j] = cs;
                }
                for (int i = 1; i < systemsetdt.Rows.Count; i++)
                {
                    // A cell that is empty after removing spaces gets cs. For 日历日, cs already
                    // holds the dotted form, so filled cells match the converted ones.
                    if (systemsetdt.Rows[i][j].ToString().Replace(" ", "") == "")
                    {
                        systemsetdt.Rows[i][j] = cs;
                    }
                    else
                    {
                        if (systemsetdt.Columns[j].ColumnName == "日历日")
                        {
                            string[] riqii = systemsetdt.Rows[i][j].ToString().Split('/');
                            cs = riqii[0] + "." + riqii[1].PadLeft(2, '0') + "." + riqii[2].PadLeft(2, '0');
                            systemsetdt.Rows[i][j] = cs;
                        }
                        else
                        {
                            // A non-blank cell in any other column becomes the new carry value for
                            // the rows below it.
                            cs = systemsetdt.Rows[i][j].ToString();
                        }
                    }
                }
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传BW销售数据信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "BW销售数据";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages the 中类和业务处对照 sheet, using the plain read, check and bind sequence.
        /// </summary>
        private void button中类和业务处对照_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "中类和业务处对照", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传产品中类和业务处对照信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "中类和业务处对照";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages the 中类和直销率对照 sheet, using the same sequence.
        /// </summary>
        private void button中类和直销率对照_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "中类和直销率对照", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传产品中类和直销率对照信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "中类和直销率对照";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages the 销售交货单 sheet, using the same sequence.
        /// </summary>
        private void button上传交货单_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "销售交货单", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传销售交货单信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "销售交货单";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages transfer delivery rows. The filter runs before the empty check, so a sheet whose
        /// rows all fail the filter stages nothing.
        /// </summary>
        private void button调拨交货单_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "调拨交货单", 1, "");
            // Drops rows whose 装运条件 contains 集港 and rows with an empty 产品编码.
            systemsetdt.DefaultView.RowFilter = "装运条件 not like '%集港%' and 产品编码 <> ''";
            systemsetdt = systemsetdt.DefaultView.ToTable();
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传调拨交货单信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "调拨交货单";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages transport-plan rows that still matter: either the shipment is in transit, or it
        /// is planned for the current month.
        /// </summary>
        private void button上传调运计划_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "调运计划执行情况", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            // The month prefix is the first seven characters of thisdate() with 年 replaced by '.',
            // so it can match the start of 计划日期 in the LIKE below.
            string m = Form1.jichulei.thisdate().Substring(0, 7).Replace("年", ".");
            // Keeps rows that have both a receiving warehouse and a transfer unit, and either a
            // non-empty 在途量 or a 计划日期 starting with the current month prefix. This filter runs
            // after the empty check, so the panel can show an empty result.
            systemsetdt.DefaultView.RowFilter = "收货仓库<>'' and 调拨单位<>'' and (在途量 <> '' or 计划日期 like '" + m + "%')";
            systemsetdt = systemsetdt.DefaultView.ToTable();
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传调运计划执行情况信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "调运计划执行情况";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages the 销售库存 sheet, using the plain sequence.
        /// </summary>
        private void button上传销售库存_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "销售库存", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传销售库存信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "销售库存";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages sales prices only when every 产品代码 exists in the product table. Four 系统 columns
        /// are added and filled from the matching product.
        /// </summary>
        private void button上传销售价格_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "销售价格", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            // Each SetOrdinal(0) pushes the earlier additions right. The final order is 系统生产企业,
            // 系统产品名称, 系统规格牌号, 系统等级, followed by the sheet's own columns.
            systemsetdt.Columns.Add("系统等级", System.Type.GetType("System.String")).SetOrdinal(0);
            systemsetdt.Columns.Add("系统规格牌号", System.Type.GetType("System.String")).SetOrdinal(0);
            systemsetdt.Columns.Add("系统产品名称", System.Type.GetType("System.String")).SetOrdinal(0);
            systemsetdt.Columns.Add("系统生产企业", System.Type.GetType("System.String")).SetOrdinal(0);
            // The local ds and str hide the form fields of the same names, so this lookup leaves
            // the form's ds and str untouched.
            DataSet ds = OptionData.ExSQLDataSet("select 产品编码,生产企业,产品名称,规格牌号,等级 from 基础表产品信息 where 销售单位 like '%东北化工销售%'", "基础表产品信息");
            string str = "";
            for (int i = 0; i < systemsetdt.Rows.Count; i++)
            {
                // Space-stripped code lookup through the view filter. When several products share
                // a code, the first row of the view supplies the values.
                ds.Tables[0].DefaultView.RowFilter = "产品编码 = '" + systemsetdt.Rows[i]["产品代码"].ToString().Replace(" ", "") + "' ";
                if (ds.Tables[0].DefaultView.Count == 0)
                {
                    // Each missing code is collected as "^code" followed by a line break, so the
                    // notice lists one code per line.
                    str = str + "^" + systemsetdt.Rows[i]["产品代码"].ToString() + "\r\n";
                }
                else
                {
                    systemsetdt.Rows[i]["系统生产企业"] = ds.Tables[0].DefaultView[0]["生产企业"].ToString();
                    systemsetdt.Rows[i]["系统产品名称"] = ds.Tables[0].DefaultView[0]["产品名称"].ToString();
                    systemsetdt.Rows[i]["系统规格牌号"] = ds.Tables[0].DefaultView[0]["规格牌号"].ToString();
                    systemsetdt.Rows[i]["系统等级"] = ds.Tables[0].DefaultView[0]["等级"].ToString();
                }
            }
            // Any missing code blocks staging. The whole notice is selected and coloured red, and
            // the grid is not rebound to the partly filled table.
            if (str != "")
            {
                this.richTextBox说明.Text = "以下产品编码没有维护到系统中，烦请检查，谢谢。\r\n" + str;
                this.richTextBox说明.Select(0, this.richTextBox说明.Text.Length);
                this.richTextBox说明.SelectionColor = Color.Red;
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传销售价格信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "销售价格";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages the 产品信息 sheet. Note that the tag it sets, 产品信息上传, differs from the sheet name.
        /// </summary>
        private void button产品信息_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "产品信息", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传东北产品信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "产品信息上传";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Reads the 全部化工产品编码 sheet but tags it as 全部产品编码.
        /// </summary>
        private void button全部产品编码_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "全部化工产品编码", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传全部产品编码信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "全部产品编码";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages the 产品对应企业库 sheet, using the plain sequence.
        /// </summary>
        private void button产品对应企业库_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "产品对应企业库", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传产品对应企业库信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "产品对应企业库";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Stages the 工厂库房明细 sheet, using the plain sequence.
        /// </summary>
        private void button工厂库房明细_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "工厂库房明细", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            this.richTextBox说明.Text = "您将上传工厂库房明细信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "工厂库房明细";
            panel是否上传.Visible = true;
        }

        /// <summary>
        /// Validates text-window settings row by row and stops at the first bad row with a
        /// MessageBox. The grid stays bound, but no tag is set and the panel stays hidden.
        /// </summary>
        private void button文本窗口设置_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "工作动态窗口设置", 1, "");
            if (systemsetdt.Rows.Count == 0)
            {
                return;
            }
            rowMergeView1.DataSource = systemsetdt;
            for (int i = 0; i < systemsetdt.Rows.Count; i++)
            {
                // A row must belong to the user's company or factory. Spaces are removed before
                // the 单位编码 comparison.
                if (systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "") != Publec_Class.UserCompanyID
                    && systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "") != Publec_Class.UserFactoryID)
                {
                    MessageBox.Show("您只能设置本公司或工厂的信息，烦请检查，谢谢！");
                    return;
                }
                // The window name, after removing spaces, must be one of 文本窗口1 to 文本窗口9.
                if (systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", "") != "文本窗口1"
                    && systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", "") != "文本窗口2"
                    && systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", "") != "文本窗口3"
                    && systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", "") != "文本窗口4"
                    && systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", "") != "文本窗口5"
                    && systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", "") != "文本窗口6"
                    && systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", "") != "文本窗口7"
                    && systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", "") != "文本窗口8"
                    && systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", "") != "文本窗口9")
                {
                    // The message reads column index 3 rather than the 窗口名称 column by name.
                    MessageBox.Show("窗口名称“" + systemsetdt.Rows[i][3].ToString().Replace(" ", "") + "”不正确，烦请检查，谢谢！");
                    return;
                }
                dm = new DataSet();
                // Looks for an existing setting with the same unit, window content, form name and
                // form content. Each value is stripped of spaces and passed through
                // MySqlHelper.EscapeString before it goes into the quoted literal.
                str = "select * from 文本窗口设置 where 单位编码='" + MySqlHelper.EscapeString(systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", ""))
                    + "' and 窗口内容='" + MySqlHelper.EscapeString(systemsetdt.Rows[i]["窗口内容"].ToString().Replace(" ", ""))
                    + "'and 窗体名称='" + MySqlHelper.EscapeString(systemsetdt.Rows[i]["窗体名称"].ToString().Replace(" ", ""))
                    + "'and 窗体内容='" + MySqlHelper.EscapeString(systemsetdt.Rows[i]["窗体内容"].ToString().Replace(" ", ""))
                    + "'order by sheetid";
                dm = OptionData.ExSQLDataSet(str, "文本窗口设置");
                // If such a setting already exists under a different window name, the row is
                // rejected. Results are ordered by sheetid, so only the earliest match is
                // compared, which keeps one content on a single window per unit.
                if (dm.Tables[0].Rows.Count > 0)
                {
                    if (dm.Tables[0].Rows[0]["窗口名称"].ToString() != systemsetdt.Rows[i]["窗口名称"].ToString().Replace(" ", ""))
                    {
                        MessageBox.Show("窗口“" + dm.Tables[0].Rows[0]["窗口名称"].ToString() + "”已设置窗口内容为“"
                            + systemsetdt.Rows[i]["窗口内容"].ToString().Replace(" ", "") + "”，系统要求不同的窗口有不同的内容，"
                            + "烦请检查后再设置，谢谢！");
                        return;
                    }
                }
            }
            this.richTextBox说明.Text = "您将上传窗口信息，这个信息很重要，请仔细检查后上传";
            shangchuanneirong = "文本窗口设置";
            panel是否上传.Visible = true;
        }
    }
}
