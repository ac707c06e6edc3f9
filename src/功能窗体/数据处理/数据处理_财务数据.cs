/*
 * Loads financial figures from MySQL tables and shows them in two row-merge grids, steered by a
 * month picker, a tree and a set of buttons. button_查询_Click is the entry point. It fills the
 * form's dt_* fields with the picker month's 收支明细, 客户往来 and 往来账 rows, adds 小计 and 合计 rows, and
 * rebuilds the tree through treevieww导入. treeView1_AfterSelect then splits the chosen node's Tag
 * on '△' and either filters those cached tables or queries 月结表 directly, so what a node shows
 * depends on the last query run. Other handlers load profit reports and balances, import a month
 * of entries from Excel inside one transaction, and set or clear invoice matches per 运单号.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace zentedor.功能窗体.数据处理
{
    public partial class 数据处理_财务数据 : Form
    {
        /// <summary>
        /// Sets the pickers to a year-month display and a default month, shows buttons according to
        /// the logged-in user, and loads the report configuration table that the tree and the 月结表
        /// filters depend on.
        /// </summary>
        public 数据处理_财务数据()
        {
            InitializeComponent();

            

            // With the yy-MM format, the pickers' Text is five characters: a two-digit year, a
            // dash and a two-digit month. The SQL below compares 月份 against it directly, and other
            // handlers cut it with Substring(0, 5).
            dateTimePicker开始日期.CustomFormat = "yy-MM";
            dateTimePicker开始日期.Format = DateTimePickerFormat.Custom;
            dateTimePicker结束日期.CustomFormat = "yy-MM";
            dateTimePicker结束日期.Format = DateTimePickerFormat.Custom;

            // Text is assigned after the custom format is set; only year and month are used from
            // it.
            // Mono的DateTimePicker按CustomFormat精确解析Text，所以直接设Value
            dateTimePicker开始日期.Value = new DateTime(2024, 1, 1);
            // The end picker is read only by button_利润统计_Click as the upper bound of its range.
            // Every other query uses the start picker for both ends, so it covers a single month.
            dateTimePicker结束日期.Value = new DateTime(2024, 1, 31);
            // Labels the row-header column, into which the RowPostPaint handlers draw the 1-based
            // row numbers.
            rowMergeView1.TopLeftHeaderCell.Value = "ID";
            rowMergeView2.TopLeftHeaderCell.Value = "ID";
            // The designer hides every button and both three-month menu items. These checks run in
            // order, and all but one only switch features on. The next block hides 利润统计 again for
            // one name that this list has just shown. No later name check shows it again for that
            // name, so it stays hidden unless the account check at the end matches.
            if (zentedor.myclass.Publec_Class.UserName == "用户甲" || zentedor.myclass.Publec_Class.UserName == "用户乙" || zentedor.myclass.Publec_Class.UserName == "用户丙" || zentedor.myclass.Publec_Class.UserName == "用户丁" || zentedor.myclass.Publec_Class.UserName == "用户戊" || zentedor.myclass.Publec_Class.UserName == "用户己" || zentedor.myclass.Publec_Class.UserName == "用户庚")
            {
                button_查询.Visible = true;
                三个月利润对比ToolStripMenuItem.Visible = true;
                button_利润统计.Visible = true;
                button_余额.Visible = true;
                button_月结表.Visible = true;
                button导入月收支明细.Visible = true;
            }
            if (zentedor.myclass.Publec_Class.UserName == "用户己")
            { 
                button_利润统计.Visible = false;
            }
            // Grants only the two profit features to this name: the 利润统计 button and the region
            // three-month comparison menu item.
            if (zentedor.myclass.Publec_Class.UserName == "用户辛")
            {
                三个月利润对比ToolStripMenuItem.Visible = true;
                button_利润统计.Visible = true;
            }
            // 客户利润 and the company-level three-month menu item are shown only for these two names.
            if (zentedor.myclass.Publec_Class.UserName == "用户甲" || zentedor.myclass.Publec_Class.UserName == "用户戊")
            {
                button_客户利润.Visible = true;
                公司三个月利润对比ToolStripMenuItem.Visible = true;
            }

            // Import is shown for these names whether or not they were in the first list.
            if (zentedor.myclass.Publec_Class.UserName == "用户戊" || zentedor.myclass.Publec_Class.UserName == "用户己")
            {
                button导入月收支明细.Visible = true;
            }

            // Invoice matching has its own list of names, separate from the query buttons.
            if (zentedor.myclass.Publec_Class.UserName == "用户戊" || zentedor.myclass.Publec_Class.UserName == "用户乙" || zentedor.myclass.Publec_Class.UserName == "用户丁" || zentedor.myclass.Publec_Class.UserName == "用户丙")
            {
                button_发票匹配.Visible = true;
            }
            // Cancelling a match is shown for a smaller set of names than matching itself.
            if (zentedor.myclass.Publec_Class.UserName == "用户戊" || zentedor.myclass.Publec_Class.UserName == "用户丙")
            {
                button_取消匹配.Visible = true;
            }
            // This check tests the account rather than the name. It shows the query and report
            // buttons but not import, 客户利润 or invoice matching. button_利润统计_Click also tests this
            // account and skips its second grid for it.
            if (myclass.Publec_Class.UserAccount == "100000001")
            {
                button_查询.Visible = true;
                三个月利润对比ToolStripMenuItem.Visible = true;
                button_利润统计.Visible = true;
                button_余额.Visible = true;
                button_月结表.Visible = true;
            }


            // Loaded only here, in the constructor. Its 报表名称 and 报表明细0..2 columns drive the 财务管理
            // tree, and its 月结表科目1..3 columns drive the 月结表 query that treeView1_AfterSelect
            // builds. A change to the configuration therefore needs the form to be reopened.
            dt_yuejiesst_baobiao = Form1.jichulei.baobiaoxianshi("费用管理配置表", "");//这个表是所有字段的存储明细

        }

        /// <summary>
        /// Builds two roots. 财务管理 comes from the configuration table and is always added. 收支表 comes
        /// from dt_shouzhimingxi_baobiao and is added only if that table has rows with a 科目1. Each
        /// node's Tag holds its full path, as in "财务管理△A△B", which is what treeView1_AfterSelect
        /// splits. The 收支表 node Text also carries debit and credit sums. The method adds roots
        /// without removing old ones, so callers clear the tree first, as button_查询_Click does.
        /// </summary>
        private void treevieww导入()
        {
            double double_jiefang, double_daifang;
            TreeNode treeNode1 = new TreeNode();
            TreeNode treeNode2 = new TreeNode();
            treeNode2.Text = "财务管理";
            treeNode2.Tag = "财务管理";
            // Every filter below goes through the one DefaultView of dt_yuejiesst_baobiao. Each
            // new RowFilter replaces the last, so each ToTable must follow its own filter. The
            // view is left filtered afterwards, and cleared first on the next build;
            // treeView1_AfterSelect reads Rows directly, which ignore the filter.
            dt_yuejiesst_baobiao.DefaultView.RowFilter = "";
            // ToTable(true, column) gives the distinct values of that column, and each distinct
            // value becomes one node at that level.
            DataView dataView_label = dt_yuejiesst_baobiao.DefaultView;
            DataTable dataTable_label = dataView_label.ToTable(true, "报表名称"); //指定需要显示的列  

            for (int int_i = 0; int_i < dataTable_label.Rows.Count; int_i++)
            {
                // Because '△' separates Tag segments, a name containing it would split into the
                // wrong parts. The loop uses break rather than continue, so it also skips every
                // report name after the first such name.
                if (dataTable_label.Rows[int_i]["报表名称"].ToString().Contains("△"))
                {
                    break;
                }
                treeNode1 = new TreeNode();
                treeNode1.Text = dataTable_label.Rows[int_i]["报表名称"].ToString();
                treeNode1.Tag = "财务管理△" + dataTable_label.Rows[int_i]["报表名称"].ToString();
                // The "<> ''" condition leaves out configuration rows whose next level is blank,
                // so they add no child node. Those rows still count when the parent node is
                // selected, because treeView1_AfterSelect reads Rows directly.
                dt_yuejiesst_baobiao.DefaultView.RowFilter = "报表名称 = '" + dataTable_label.Rows[int_i]["报表名称"].ToString() + "'and 报表明细0 <> ''";
                DataView view1 = dt_yuejiesst_baobiao.DefaultView;
                DataTable dt1 = view1.ToTable(true, "报表明细0"); //指定需要显示的列
                for (int int_5 = 0; int_5 < dt1.Rows.Count; int_5++)
                {
                    TreeNode treeNode3 = new TreeNode();
                    treeNode3.Text = dt1.Rows[int_5]["报表明细0"].ToString();
                    treeNode3.Tag = "财务管理△" + dataTable_label.Rows[int_i]["报表名称"].ToString() + "△" + dt1.Rows[int_5]["报表明细0"].ToString();
                    treeNode1.Nodes.Add(treeNode3);
                    DataView view3 = dt_yuejiesst_baobiao.DefaultView;
                    // Setting view3.RowFilter changes the same DefaultView that dt1 came from.
                    // That is harmless because ToTable has already copied the distinct values into
                    // dt1.
                    view3.RowFilter = "报表名称 = '" + dataTable_label.Rows[int_i]["报表名称"].ToString() + "' and 报表明细0 = '" + dt1.Rows[int_5]["报表明细0"].ToString() + "'and 报表明细1 <> ''";
                    DataView view2 = dt_yuejiesst_baobiao.DefaultView;
                    DataTable dt2 = view2.ToTable(true, "报表明细1"); //指定需要显示的列
                    for (int int_j = 0; int_j < dt2.Rows.Count; int_j++)
                    {
                        TreeNode treeNode = new TreeNode();
                        treeNode.Text = dt2.Rows[int_j]["报表明细1"].ToString();
                        treeNode.Tag = "财务管理△" + dataTable_label.Rows[int_i]["报表名称"].ToString() + "△" + dt1.Rows[int_5]["报表明细0"].ToString() + "△" + dt2.Rows[int_j]["报表明细1"].ToString();
                        treeNode3.Nodes.Add(treeNode);

                        DataView view4 = dt_yuejiesst_baobiao.DefaultView;
                        view4.RowFilter = "报表名称 = '" + dataTable_label.Rows[int_i]["报表名称"].ToString() + "' and 报表明细0 = '" + dt1.Rows[int_5]["报表明细0"].ToString() + "' and 报表明细1 = '" + dt2.Rows[int_j]["报表明细1"].ToString() + "'  and 报表明细2 <> '' ";
                        DataView view = dt_yuejiesst_baobiao.DefaultView;
                        DataTable dtk = view.ToTable(true, "报表明细2"); //指定需要显示的列
                        for (int int_k = 0; int_k < dtk.Rows.Count; int_k++)
                        {
                            TreeNode treeNodek = new TreeNode();
                            treeNodek.Text = dtk.Rows[int_k]["报表明细2"].ToString();
                            treeNodek.Tag = "财务管理△" + dataTable_label.Rows[int_i]["报表名称"].ToString() + "△" + dt1.Rows[int_5]["报表明细0"].ToString() + "△" + dt2.Rows[int_j]["报表明细1"].ToString() + "△" + dtk.Rows[int_k]["报表明细2"].ToString();
                            treeNode.Nodes.Add(treeNodek);
                        }
                    }
                }
                treeNode2.Nodes.Add(treeNode1);
            }
            treeView1.Nodes.Add(treeNode2);
            // Expands the root and the report-name level only. The deeper levels stay collapsed
            // until the user opens them.
            treeNode2.Expand();
            for (int int_to = 0; int_to < treeNode2.Nodes.Count; int_to++)
            {
                treeNode2.Nodes[int_to].Expand();
            }

            //收支明细表展示
            dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "科目1 <> ''";
            // When no row has a 科目1, the method returns before the 收支表 root is created, and only
            // the 财务管理 root remains.
            if (dt_shouzhimingxi_baobiao.DefaultView.ToTable().Rows.Count == 0)
            {
                return;
            }
            treeNode2 = new TreeNode();
            treeNode2.Text = "收支表（参考，不看）";
            treeNode2.Tag = "收支表";
            dataView_label = dt_shouzhimingxi_baobiao.DefaultView;
            dataTable_label = dataView_label.ToTable(true, "调度区域"); //指定需要显示的列      
            for (int int_i = 0; int_i < dataTable_label.Rows.Count; int_i++)
            {
                treeNode1 = new TreeNode();
                treeNode1.Text = dataTable_label.Rows[int_i]["调度区域"].ToString();
                treeNode1.Tag = "收支表△" + dataTable_label.Rows[int_i]["调度区域"].ToString();
                // Each 调度区域 node gets one child per distinct non-blank 科目1 of that region.
                dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "调度区域 = '" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "'and 科目1 <> ''";
                DataView view1 = dt_shouzhimingxi_baobiao.DefaultView;
                DataTable dt1 = view1.ToTable(true, "科目1"); //指定需要显示的列
                for (int int_5 = 0; int_5 < dt1.Rows.Count; int_5++)
                {
                    TreeNode treeNode3 = new TreeNode();
                    // Compute sums over the whole table with its own condition, not over the
                    // filtered view. Every key here was read from the same table, so at least one
                    // row matches each condition.
                    double_jiefang = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(借方)", "调度区域 = '" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "' and 科目1 = '" + dt1.Rows[int_5]["科目1"] + "'").ToString());//借方    
                    double_daifang = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(贷方)", "调度区域 = '" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "' and 科目1 = '" + dt1.Rows[int_5]["科目1"] + "'").ToString());//贷方        
                    // F0 rounds to whole units. For example, a debit sum of 1234.56 shows as
                    // "借1235". The amounts go only into Text, never into Tag, so selecting the
                    // node filters by the bare subject names.
                    treeNode3.Text = dt1.Rows[int_5]["科目1"].ToString() + "^借" + double.Parse(double_jiefang.ToString()).ToString("F0") + "\r\n 贷" + double.Parse(double_daifang.ToString()).ToString("F0");
                    treeNode3.Tag = "收支表△" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "△" + dt1.Rows[int_5]["科目1"].ToString();
                    treeNode1.Nodes.Add(treeNode3);
                    DataView view3 = dt_shouzhimingxi_baobiao.DefaultView;
                    view3.RowFilter = "调度区域 = '" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "' and 科目1 = '" + dt1.Rows[int_5]["科目1"].ToString() + "'and 科目2 <> ''";
                    DataView view2 = dt_shouzhimingxi_baobiao.DefaultView;
                    DataTable dt2 = view2.ToTable(true, "科目2"); //指定需要显示的列
                    for (int int_j = 0; int_j < dt2.Rows.Count; int_j++)
                    {
                        TreeNode treeNode = new TreeNode();
                        double_jiefang = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(借方)", "调度区域 = '" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "' and 科目1 = '" + dt1.Rows[int_5]["科目1"] + "' and 科目2 = '" + dt2.Rows[int_j]["科目2"].ToString() + "'").ToString());
                        double_daifang = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(贷方)", "调度区域 = '" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "' and 科目1 = '" + dt1.Rows[int_5]["科目1"] + "' and 科目2 = '" + dt2.Rows[int_j]["科目2"].ToString() + "'").ToString());
                        treeNode.Text = dt2.Rows[int_j]["科目2"].ToString() + "^借" + double.Parse(double_jiefang.ToString()).ToString("F0") + "\r\n 贷" + double.Parse(double_daifang.ToString()).ToString("F0");
                        treeNode.Tag = "收支表△" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "△" + dt1.Rows[int_5]["科目1"].ToString() + "△" + dt2.Rows[int_j]["科目2"].ToString();
                        treeNode3.Nodes.Add(treeNode);
                         



                        DataView view4 = dt_shouzhimingxi_baobiao.DefaultView;
                        // Unlike the levels above, this filter does not exclude a blank 科目3. Rows
                        // with an empty 科目3 therefore get a node whose Tag ends in "△". Splitting
                        // that Tag gives an empty fifth part, and the 收支表 branch of
                        // treeView1_AfterSelect turns it into the filter 科目3 = ''.
                        view4.RowFilter = "调度区域 = '" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "' and 科目1 = '" + dt1.Rows[int_5]["科目1"].ToString() +
                            "' and 科目2 = '" + dt2.Rows[int_j]["科目2"].ToString() + "' ";
                        DataView view = dt_shouzhimingxi_baobiao.DefaultView;
                        DataTable dtk = view.ToTable(true, "科目3"); //指定需要显示的列
                        for (int int_k = 0; int_k < dtk.Rows.Count; int_k++)
                        {
                            TreeNode treeNodek = new TreeNode();
                            double_jiefang = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(借方)", "调度区域 = '" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "' and 科目1 = '" + dt1.Rows[int_5]["科目1"] + "' and 科目2 = '" + dt2.Rows[int_j]["科目2"].ToString() + "' and 科目3 = '" + dtk.Rows[int_k]["科目3"].ToString() + "'").ToString());
                            double_daifang = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(贷方)", "调度区域 = '" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "' and 科目1 = '" + dt1.Rows[int_5]["科目1"] + "' and 科目2 = '" + dt2.Rows[int_j]["科目2"].ToString() + "' and 科目3 = '" + dtk.Rows[int_k]["科目3"].ToString() + "'").ToString());
                            // The F0 string is parsed back to a double before it is appended, so
                            // whole numbers print the same as in the levels above. For example,
                            // 99.6 becomes "100" and then 100.
                            treeNodek.Text = dtk.Rows[int_k]["科目3"].ToString() + "^借" + double.Parse(double.Parse(double_jiefang.ToString()).ToString("F0")) + "\r\n 贷" + double.Parse(double.Parse(double_daifang.ToString()).ToString("F0"));
                            treeNodek.Tag = "收支表△" + dataTable_label.Rows[int_i]["调度区域"].ToString() + "△" + dt1.Rows[int_5]["科目1"].ToString() + "△" + dt2.Rows[int_j]["科目2"].ToString() + "△" + dtk.Rows[int_k]["科目3"].ToString();
                            treeNode.Nodes.Add(treeNodek);

                        }
                        
                    }
                }
                treeNode2.Nodes.Add(treeNode1);
            }
            treeView1.Nodes.Add(treeNode2);
        }
        /// <summary>
        /// Returns an SQL fragment with one to three 科目 equalities, after escaping each part with
        /// MySqlHelper.EscapeString. It stops at the first blank level. For example, ("X", "", "Z")
        /// gives only " 科目1 = 'X'", because the blank 科目2 makes the method ignore 科目3. A blank
        /// kumu1 still produces 科目1 = ''.
        /// </summary>
        private string str_caiwu_chaxun(string kumu1, string kumu2, string kumu3)
        {
            string str = "";
            kumu1 = MySqlHelper.EscapeString(kumu1);
            kumu2 = MySqlHelper.EscapeString(kumu2);
            kumu3 = MySqlHelper.EscapeString(kumu3);
            if (kumu2 == "")
            {
                str += " 科目1 = '" + kumu1 + "'";
            }
            else if (kumu3 == "")
            {
                str += " 科目1 = '" + kumu1 + "' and  科目2 = '" + kumu2 + "'";
            }
            else
            {
                str += " 科目1 = '" + kumu1 + "' and  科目2 = '" + kumu2 + "'and  科目3 = '" + kumu3 + "'";
            }
            return str;
        }
        /// <summary>
        /// The first Tag segment picks the data source, and the number of segments picks how many
        /// path levels to filter on. A root node gives one segment, and each level below adds one
        /// more. Tags that fit no case leave the grid as it was, except where a branch clears its
        /// columns first.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string tree_tage = treeView1.SelectedNode.Tag.ToString();
            string[] spearr = tree_tage.Split('△');
            // The test is Contains, not equality, so any root whose first segment includes one of
            // these words goes into the first branch that matches.
            if (spearr[0].Contains("财务管理"))
            {
                string str = "";
                // Loops over every configuration row, ignoring any RowFilter, and appends one "(…)
                // or " fragment for each row whose report path equals the selected node's path.
                // For example, a report node with two matching configuration rows gives "(f1) or
                // (f2) or ". The query then returns every 月结表 row that satisfies any fragment.
                for (int int_i = 0; int_i < dt_yuejiesst_baobiao.Rows.Count; int_i++)
                {
                    switch (spearr.Length)
                    {
                        case 2:
                            if (dt_yuejiesst_baobiao.Rows[int_i]["报表名称"].ToString() != spearr[1]) { continue; }
                            str += " (" + str_caiwu_chaxun(dt_yuejiesst_baobiao.Rows[int_i]["月结表科目1"].ToString(), dt_yuejiesst_baobiao.Rows[int_i]["月结表科目2"].ToString(), dt_yuejiesst_baobiao.Rows[int_i]["月结表科目3"].ToString()) + ") or ";
                            break;
                        case 3:
                            if (dt_yuejiesst_baobiao.Rows[int_i]["报表名称"].ToString() != spearr[1] || dt_yuejiesst_baobiao.Rows[int_i]["报表明细0"].ToString() != spearr[2]) { continue; }
                            str += "(" + str_caiwu_chaxun(dt_yuejiesst_baobiao.Rows[int_i]["月结表科目1"].ToString(), dt_yuejiesst_baobiao.Rows[int_i]["月结表科目2"].ToString(), dt_yuejiesst_baobiao.Rows[int_i]["月结表科目3"].ToString()) + ") or ";
                            break;
                        case 4:
                            if (dt_yuejiesst_baobiao.Rows[int_i]["报表名称"].ToString() != spearr[1] || dt_yuejiesst_baobiao.Rows[int_i]["报表明细0"].ToString() != spearr[2] || dt_yuejiesst_baobiao.Rows[int_i]["报表明细1"].ToString() != spearr[3]) { continue; }
                            str += "(" + str_caiwu_chaxun(dt_yuejiesst_baobiao.Rows[int_i]["月结表科目1"].ToString(), dt_yuejiesst_baobiao.Rows[int_i]["月结表科目2"].ToString(), dt_yuejiesst_baobiao.Rows[int_i]["月结表科目3"].ToString()) + ") or ";
                            break;
                        case 5:
                            if (dt_yuejiesst_baobiao.Rows[int_i]["报表名称"].ToString() != spearr[1] || dt_yuejiesst_baobiao.Rows[int_i]["报表明细0"].ToString() != spearr[2] || dt_yuejiesst_baobiao.Rows[int_i]["报表明细1"].ToString() != spearr[3] || dt_yuejiesst_baobiao.Rows[int_i]["报表明细2"].ToString() != spearr[4]) { continue; }
                            str += "(" + str_caiwu_chaxun(dt_yuejiesst_baobiao.Rows[int_i]["月结表科目1"].ToString(), dt_yuejiesst_baobiao.Rows[int_i]["月结表科目2"].ToString(), dt_yuejiesst_baobiao.Rows[int_i]["月结表科目3"].ToString()) + ") or ";
                            break;
                    }

                }
                // 选中根节点“财务管理”时没有条件（Mono的TreeView得到焦点时会先选中第一个节点）
                if (str == "") { return; }
                // Removes the trailing "or " but leaves a space, which SQL ignores.
                str = str.Substring(0, str.Length-3);
                // This query has neither a month condition nor the permission clause, so it
                // returns every month stored for the matched subjects, sorted by 月份 inside each
                // group.
                rowMergeView1.DataSource = OptionData.ExSQLDataSet("select 科目1,科目2,区域,科目3,期初余额,借方,贷方,期末余额, 月份 from 基础表_数据处理_财务表_月结表 where " + str + "  order by 科目2,区域,科目3, 月份",
                    "基础表_数据处理_财务表_月结表").Tables[0];

            }
            else if (spearr[0].Contains("客户往来"))
            {
                switch (spearr.Length)
                {
                    case 1:
                        // Case 1 comes from a node whose Tag is just the root. The filter keeps
                        // only rows with a non-blank 日期.
                        dt_kehuzijin_baobiao.DefaultView.RowFilter = "日期 <> ''";
                        break;
                    case 2:
                        dt_kehuzijin_baobiao.DefaultView.RowFilter = "客户 = '" + spearr[1] + "' ";
                        break;
                }
                // Binding the table itself makes the grid show its DefaultView, so the RowFilter
                // set just above takes effect. dt_kehuzijin_baobiao is reloaded only for the names
                // tested in button_查询_Click. For anyone else it stays as it was.
                rowMergeView1.DataSource = dt_kehuzijin_baobiao;

            }
            else if (spearr[0].Contains("客户利润"))
            {
                // The columns are cleared before rebinding because lirun_kehu creates one column
                // per 调度区域, so the column set changes from customer to customer.
                rowMergeView1.Columns.Clear();
                switch (spearr.Length)
                {
                    case 1:
                        // dt_xuanzhe is the per-customer 毛利 table built by button_客户利润_Click. This
                        // filter hides rows whose customer is blank.
                        dt_xuanzhe.DefaultView.RowFilter = "客户 <> ''";
                        rowMergeView1.DataSource = dt_xuanzhe;
                        break;
                    case 2:
                        rowMergeView1.DataSource = lirun_kehu(spearr[1]);
                        break;
                }
                return;

            }
            else if (spearr[0].Contains("账户统计"))
            {
                rowMergeView1.Columns.Clear();
                rowMergeView2.Columns.Clear();

                // The filter and sort are set on the shared view and stay there after this
                // handler. The grid is fed from the ToTable copy, where moving the 银行卡号 column to
                // the front does not affect the shared table.
                dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "银行卡号 <> ''";
                dt_shouzhimingxi_baobiao.DefaultView.Sort = "银行卡号";
                DataTable dataTablek = dt_shouzhimingxi_baobiao.DefaultView.ToTable();
                dataTablek.Columns["银行卡号"].SetOrdinal(0); // 将"银行卡号"列设置为第一列               

                switch (spearr.Length)
                {
                    case 1:
                        dataTablek.DefaultView.RowFilter = "调度区域 <> ''";
                        break;
                    case 2:
                        dataTablek.DefaultView.RowFilter = "银行卡号 = '" + spearr[1] + "'";
                        break;
                    case 3:
                        dataTablek.DefaultView.RowFilter = "银行卡号 = '" + spearr[1] + "'" + "and 调度区域= '" + spearr[2] + "'";
                        break;
                    case 4:
                        dataTablek.DefaultView.RowFilter = "银行卡号 = '" + spearr[1] + "'" + "and 调度区域= '" + spearr[2] + "'"
                           + "and 科目2 = '" + spearr[3] + "' ";
                        break;
                }
                // Both bounds of the month range come from the start picker, so this is one month.
                // The permission clause is rewritten from 调度区域 to 区域 because 月结表 names that column
                // 区域.
                DataTable dataTable1 = OptionData.ExSQLDataSet("select 区域,科目3,期初余额,借方,贷方,期末余额, 月份 from 基础表_数据处理_财务表_月结表 where 科目1='银行卡'  and 月份 between '"+dateTimePicker开始日期.Text+"' and  '" + dateTimePicker开始日期.Text.ToString() + "' " + Form1.talbevel_quanxian_caiwu.Replace("调度区域", "区域") + " order by 月份", "基础表_数据处理_财务表_月结表").Tables[0];
                DataView view1 = dataTable1.DefaultView;
                DataTable dataTablek1 = view1.ToTable(true, "月份"); //指定需要显示的列
                // Adds one 小计 row per distinct month, each inserted at index 0, so the last
                // month's subtotal ends up on top. Each 小计 row carries its own month, so it never
                // falls inside a later month's Compute condition and is never counted twice.
                for (int int_i = 0; int_i < dataTablek1.Rows.Count; int_i++)
                {
                    DataRow r = dataTable1.NewRow();  //得到行的结构
                    r["科目3"] = "小计";
                    r["月份"] = dataTablek1.Rows[int_i]["月份"].ToString();
                    r["期初余额"] = double.Parse(dataTable1.Compute("Sum(期初余额)", "月份 = '" + dataTablek1.Rows[int_i]["月份"].ToString() + "' ").ToString());
                    r["借方"] = double.Parse(dataTable1.Compute("Sum(借方)", "月份 = '" + dataTablek1.Rows[int_i]["月份"].ToString() + "' ").ToString());
                    r["贷方"] = double.Parse(dataTable1.Compute("Sum(贷方)", "月份 = '" + dataTablek1.Rows[int_i]["月份"].ToString() + "' ").ToString());
                    r["期末余额"] = double.Parse(dataTable1.Compute("Sum(期末余额)", "月份 = '" + dataTablek1.Rows[int_i]["月份"].ToString() + "' ").ToString());
                    dataTable1.Rows.InsertAt(r, 0);  //插入到第一行
                }
                rowMergeView1.DataSource = dataTable1;
                rowMergeView2.DataSource = dataTablek;

                return;
            }
            else if (spearr[0].Contains("往来账统计"))
            {
                rowMergeView1.Columns.Clear();
                // Replaces whatever region filter an earlier selection left on the shared 往来账 view
                // before the cases below set their own filter.
                dt_wanglaizhangyue_baobiao.DefaultView.RowFilter = "科目3 <> 'hello'";
                switch (spearr.Length)
                {
                    case 1:
                        // Grid 1 shows the 月结表 balances and grid 2 the 收支明细 lines of the same 往来账
                        // scope. Both get ToTable copies, so later filters on the shared views do
                        // not change what the grids show.
                        rowMergeView1.DataSource = dt_wanglaizhangyue_baobiao.DefaultView.ToTable();
                        dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "科目1  = '往来账'";
                        rowMergeView2.DataSource = dt_shouzhimingxi_baobiao.DefaultView.ToTable();
                        break;
                    case 2:
                        dt_wanglaizhangyue_baobiao.DefaultView.RowFilter = "区域 = '" + spearr[1] + "'";
                        rowMergeView1.DataSource = dt_wanglaizhangyue_baobiao.DefaultView.ToTable();
                        dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "科目1  = '往来账' and 调度区域 = '" + spearr[1] + "'";
                        rowMergeView2.DataSource = dt_shouzhimingxi_baobiao.DefaultView.ToTable();
                        break;
                    case 3:
                        dt_wanglaizhangyue_baobiao.DefaultView.RowFilter = "区域 = '" + spearr[1] + "'" + "and 科目2= '" + spearr[2] + "'";
                        rowMergeView1.DataSource = dt_wanglaizhangyue_baobiao.DefaultView.ToTable();
                        // At this depth, the Tag segment that matched 科目2 in 月结表 is matched
                        // against 科目3 in 收支明细.
                        dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "科目1  = '往来账' and 调度区域 = '" + spearr[1] + "'  and 科目3 = '" + spearr[2] + "'";
                        rowMergeView2.DataSource = dt_shouzhimingxi_baobiao.DefaultView.ToTable();
                        break;
                    case 4:
                        dt_wanglaizhangyue_baobiao.DefaultView.RowFilter = "区域 = '" + spearr[1] + "'" + "and 科目2= '" + spearr[2] + "' and 科目3 = '" + spearr[3] + "'";
                        rowMergeView1.DataSource = dt_wanglaizhangyue_baobiao.DefaultView.ToTable();
                        string newstr = "科目4 ='" + spearr[3] + "'";
                        // The last segment may hold several 科目4 values joined by '^'. For example,
                        // "a^b" becomes "(科目4 ='a' or 科目4 ='b' )", and a value without '^' stays a
                        // single equality.
                        if (spearr[3].Contains("^"))
                        {
                            string[] spearr4 = spearr[3].Split('^');
                            newstr = " (科目4 ='" + spearr4[0] + "' ";
                            for (int int_i = 1; int_i < spearr4.Length; int_i++)
                            {
                                newstr = newstr + "  or 科目4 ='" + spearr4[int_i] + "' ";
                            }
                            newstr += ")";
                        }
                        dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "科目1  = '往来账' and 调度区域 = '" + spearr[1] + "' and 科目3 = '" + spearr[2] + "' and " + newstr + "";
                        rowMergeView2.DataSource = dt_shouzhimingxi_baobiao.DefaultView.ToTable();
                        break;
                }

            }
            else if (spearr[0].Contains("收支表"))
            { 
                // Segments map in order to 调度区域, 科目1, 科目2 and 科目3, mirroring how treevieww导入 built
                // these Tags.
                switch (spearr.Length)
                {
                    case 1:
                        dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "调度区域 <> ''";
                        break;
                    case 2:
                        dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "调度区域 = '" + spearr[1] + "'";
                        break;
                    case 3:
                        dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "调度区域 = '" + spearr[1] + "' and 科目1 = '" + spearr[2] + "'";
                        break;
                    case 4:
                        dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "调度区域 = '" + spearr[1] + "' and 科目1 = '" + spearr[2] + "'and 科目2 = '" + spearr[3] + "'";
                        break;
                    case 5:
                        dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "调度区域 = '" + spearr[1] + "' and 科目1 = '" + spearr[2] + "'and 科目2 = '" + spearr[3] + "' and 科目3 = '" + spearr[4] + "'";
                        break;
                }
                // A ToTable copy of the filtered rows. Where they match the filter, it also
                // includes the 小计 and 合计 rows that button_查询_Click inserted after the tree was
                // built.
                rowMergeView1.DataSource = dt_shouzhimingxi_baobiao.DefaultView.ToTable();
            }
        }
        /// <summary>
        /// Paints the selected node red on white so the selection stays visible after the tree
        /// loses focus. treeView1_BeforeSelect removes these colors before the selection moves.
        /// </summary>
        private void treeView1_Leave(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)     // 代表拥有焦点
            {
                treeView1.SelectedNode.BackColor = Color.Red;
                treeView1.SelectedNode.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Restores the default colors on the node that is about to lose the selection, so the red
        /// painting from treeView1_Leave stays only on the current node.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeView1.SelectedNode != null)   // 代表失去焦点
            {
                treeView1.SelectedNode.BackColor = Color.Empty;
                treeView1.SelectedNode.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The steps run in a fixed order. First the month's tables are reloaded and the 往来账
        /// subtotals are added. Then every tree root except 客户利润 is removed and the tree is
        /// rebuilt. Only after that are the 收支明细 小计 and 合计 rows inserted. Because of this order,
        /// the sums shown in the tree count detail rows only.
        /// </summary>
        private void button_查询_Click(object sender, EventArgs e)
        {
            // Unbinds grid 1 before the field it shows is replaced with a new table.
            rowMergeView1.DataSource = null;
            // 日期 is compared as text. "-01" to "-32" spans every day of the picker's yy-MM month.
            // The clause from Form1.talbevel_quanxian_caiwu is appended after a condition, so it
            // has to be empty or start with "and". Ordered by sheetid to keep upload order.
            dt_shouzhimingxi_baobiao = OptionData.ExSQLDataSet("select 调度区域,日期,摘要,借方,贷方, 科目1,科目2,科目3,科目4,备注,银行卡号 from 基础表_数据处理_财务表_收支明细 where 科目1 <> '' and  日期 between  '" + dateTimePicker开始日期.Text.ToString() + "-01' and  '" + dateTimePicker开始日期.Text.ToString() + "-32' " + Form1.talbevel_quanxian_caiwu + " order by sheetid", "基础表_数据处理_财务表_收支明细").Tables[0];
            if (zentedor.myclass.Publec_Class.UserName == "用户甲" || zentedor.myclass.Publec_Class.UserName == "用户辛" || zentedor.myclass.Publec_Class.UserName == "用户戊")
            {
                dt_kehuzijin_baobiao = OptionData.ExSQLDataSet("select 日期,客户,期初余额,借方,贷方, 期末余额,资金占用费,承兑利息,备注 from 基础表_数据处理_财务表_客户往来表   where 分类='客户往来' and    日期 between  '" + dateTimePicker开始日期.Text.ToString() + "-01' and  '" + dateTimePicker开始日期.Text.ToString() + "-32' order by 客户,日期",
                    "基础表_数据处理_财务表_客户往来表").Tables[0];
            }
            // 月份 between X and X is the same as 月份 = X, so only the start picker's month is
            // loaded.
            dt_wanglaizhangyue_baobiao = OptionData.ExSQLDataSet("select 科目2,区域,科目3,期初余额,借方,贷方,期末余额,说明, 月份 from 基础表_数据处理_财务表_月结表 where 科目1='往来账'  and 月份 between '" + dateTimePicker开始日期.Text + "' and  '" + dateTimePicker开始日期.Text.ToString() + "'  " + Form1.talbevel_quanxian_caiwu.Replace("调度区域", "区域") + "  order by 科目2,区域,科目3, 月份",
                   "基础表_数据处理_财务表_月结表").Tables[0];

            DataView view1 = dt_wanglaizhangyue_baobiao.DefaultView;
            // Gives the distinct (科目2, 区域) pairs. Each pair gets one 小计 row.
            DataTable dataTablek2 = view1.ToTable(true, "科目2", "区域"); //指定需要显示的列

            DataRow r = dt_wanglaizhangyue_baobiao.NewRow();  //得到行的结构
       
            // Each 小计 row goes in at index int_i, so the subtotals stack at the top in pair order,
            // ahead of the detail rows. A 小计 row matches only its own pair, so sums for later
            // pairs never include earlier subtotals.
            for (int int_i = 0; int_i < dataTablek2.Rows.Count; int_i++)
            {
                r = dt_wanglaizhangyue_baobiao.NewRow(); //得到行的结构
                r["区域"] = dataTablek2.Rows[int_i]["区域"].ToString();
                r["科目2"] = dataTablek2.Rows[int_i]["科目2"].ToString();
                r["科目3"] = "小计";
                // The value goes Sum, string, double, F2 string, double, and back through
                // string_to_double, which rounds it to two decimals. For example, 1234.567 becomes
                // 1234.57.
                r["期初余额"] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dt_wanglaizhangyue_baobiao.Compute("Sum(期初余额)", "月份 = '" + dateTimePicker开始日期.Text + "' and 区域 = '" + dataTablek2.Rows[int_i]["区域"].ToString() + "' and 科目2 = '" + dataTablek2.Rows[int_i]["科目2"].ToString() + "' ").ToString()).ToString("F2")).ToString());
                r["期末余额"] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dt_wanglaizhangyue_baobiao.Compute("Sum(期末余额)", "月份 = '" + dateTimePicker开始日期.Text + "' and 区域 = '" + dataTablek2.Rows[int_i]["区域"].ToString() + "' and 科目2 = '" + dataTablek2.Rows[int_i]["科目2"].ToString() + "' ").ToString()).ToString("F2")).ToString());
                // Unlike the balance sums, 借方 and 贷方 do not test 月份. The table holds only one
                // month, so the totals come out the same.
                r["借方"] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dt_wanglaizhangyue_baobiao.Compute("Sum(借方)", "区域 = '" + dataTablek2.Rows[int_i]["区域"].ToString() + "' and 科目2 = '" + dataTablek2.Rows[int_i]["科目2"].ToString() + "' ").ToString()).ToString("F2")).ToString());
                r["贷方"] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dt_wanglaizhangyue_baobiao.Compute("Sum(贷方)", "区域 = '" + dataTablek2.Rows[int_i]["区域"].ToString() + "' and 科目2 = '" + dataTablek2.Rows[int_i]["科目2"].ToString() + "' ").ToString()).ToString("F2")).ToString());
                dt_wanglaizhangyue_baobiao.Rows.InsertAt(r, int_i);  //插入小计行
            }
            r = dt_wanglaizhangyue_baobiao.NewRow();  //得到行的结构
            // The 总计 row sums only rows with a non-blank 月份. The 小计 rows never have 月份 set, so the
            // total counts detail rows only.
            r["科目3"] = "总计";
            string[] column = { "期初余额", "借方", "贷方", "期末余额" };
            foreach (string str in column)
            {
                try
                {
                    r[str] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dt_wanglaizhangyue_baobiao.Compute("Sum(`" + str + "`)", "月份 <> '' ").ToString()).ToString("F2")).ToString());
                }
                catch (Exception)
                {
                    r[str] = 0;
                }
            }

            dt_wanglaizhangyue_baobiao.Rows.InsertAt(r, 0);  //插入到第一行

            // Walks the roots from last to first so that removing one does not shift the indexes
            // still to be visited. Only the 客户利润 root, which button_客户利润_Click builds, survives a
            // new query.
            for (int int_i = treeView1.Nodes.Count, int_j = 0; int_j < int_i; int_j++)
            {
                if (!treeView1.Nodes[int_i - int_j - 1].Tag.ToString().Contains("客户利润"))
                {
                    treeView1.Nodes[int_i - int_j - 1].Remove();
                }
            }
            treevieww导入();
            // Returns before any subtotals or binding when the month has no detail rows. The tree
            // has already been rebuilt at this point, and grid 1 stays empty.
            if (dt_shouzhimingxi_baobiao.Rows.Count == 0) { return; }
            r = dt_shouzhimingxi_baobiao.NewRow();  //得到行的结构
            // Clears the filter treevieww导入 left on the shared view, so the distinct 科目1 list
            // below covers every row.
            dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "";
            DataView view = dt_shouzhimingxi_baobiao.DefaultView;
            DataTable dataTable1 = view.ToTable(true, "科目1"); //指定需要显示的列
            // Inserts one 小计_ row per 科目1 at index 0. Each 小计 row repeats its own 科目1, and the
            // keys are distinct, so a later 科目1's sum never includes an earlier subtotal.
            for (int int_i = 0; int_i < dataTable1.Rows.Count; int_i++)
            {
                double double_jiefang = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(借方)", "科目1 = '" + dataTable1.Rows[int_i]["科目1"].ToString() + "'").ToString());//借方    
                double double_daifang = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(贷方)", "科目1 = '" + dataTable1.Rows[int_i]["科目1"].ToString() + "'").ToString());//贷方   
                r = dt_shouzhimingxi_baobiao.NewRow();
                r["摘要"] = "小计_" + dataTable1.Rows[int_i]["科目1"].ToString();
                r["科目1"] = dataTable1.Rows[int_i]["科目1"].ToString();
                r["借方"] = double.Parse(double.Parse(double_jiefang.ToString()).ToString("F2")).ToString();
                r["贷方"] = double.Parse(double.Parse(double_daifang.ToString()).ToString("F2")).ToString();
                dt_shouzhimingxi_baobiao.Rows.InsertAt(r, 0);  //插入到第一行
            }
            // 小计 and 合计 rows have no 日期, so this condition sums detail rows only. For example,
            // detail debits of 100 and 50 give a 合计 of 150, not 300.
            double double_jiefang1 = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(借方)", "日期 <> ''").ToString());//借方        
            double double_daifang1 = double.Parse(dt_shouzhimingxi_baobiao.Compute("Sum(贷方)", "日期 <> ''").ToString());//贷方     
            r = dt_shouzhimingxi_baobiao.NewRow();
            r["摘要"] = "合计";
            r["借方"] = double.Parse(double.Parse(double_jiefang1.ToString()).ToString("F2")).ToString();
            r["贷方"] = double.Parse(double.Parse(double_daifang1.ToString()).ToString("F2")).ToString();
            dt_shouzhimingxi_baobiao.Rows.InsertAt(r, 0);  //插入到第一行
            // Hides every row with an empty 摘要, including detail rows whose summary is blank. 小计
            // and 合计 rows always have a 摘要, so they stay visible.
            dt_shouzhimingxi_baobiao.DefaultView.RowFilter = "摘要 <> '' ";
            rowMergeView1.DataSource = dt_shouzhimingxi_baobiao;
            // Columns are bound in query order, so index 2 is 摘要. Freezing it keeps 调度区域, 日期 and
            // 摘要 in place while the user scrolls sideways.
            rowMergeView1.Columns[2].Frozen = true;
        }

        private void rowMergeView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        //这个方法是实现一个自动编号的功能，在rowMergeView1_RowPostPaint事件中

        private void rowMergeView2_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws e.RowIndex + 1 centred in the row header, so the first row shows "1". The
            // width is taken from rowMergeView1's header width minus four pixels.
            int Row = e.RowIndex;
            Rectangle rectangle;
            rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, rowMergeView1.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), rowMergeView2.RowHeadersDefaultCellStyle.Font, rectangle, rowMergeView2.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
        private void rowMergeView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Same numbering as grid 2: the first row is labelled "1". The labels are drawn on
            // each paint and not stored in the grid.
            int Row = e.RowIndex;
            Rectangle rectangle;
            rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, rowMergeView1.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), rowMergeView1.RowHeadersDefaultCellStyle.Font, rectangle, rowMergeView1.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        private void button_月结表_Click(object sender, EventArgs e)
        {
            // Shows the whole 月结表 for the start picker's month, limited by the permission clause
            // with 调度区域 renamed to 区域. Rows come in sheetid order.
            rowMergeView2.DataSource = null;
            DataTable dataTable1 = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_月结表 where 月份 between '" + dateTimePicker开始日期.Text + "' and  '" + dateTimePicker开始日期.Text + "' " + Form1.talbevel_quanxian_caiwu.Replace("调度区域", "区域") + "  order by sheetid", "基础表_数据处理_财务表_月结表").Tables[0];
            rowMergeView2.DataSource = dataTable1;
        }

        private void button_利润统计_Click(object sender, EventArgs e)
        {
            rowMergeView2.DataSource = null;
            // Passes the start and end pickers' text as the range and "利润核算" as the report kind.
            // The method returns before any styling when the result is empty.
            rowMergeView2.DataSource = Form1.jichulei.lirunbiao(dateTimePicker开始日期.Text, dateTimePicker结束日期.Text, "利润核算");
            if (rowMergeView2.Rows.Count == 0)
            {
                return;
            }
            // Freezing 项目 keeps the row labels in view while the user scrolls across period
            // columns.
            rowMergeView2.Columns["项目"].Frozen = true;
            for (int rown = 0; rown < rowMergeView2.Rows.Count; rown++)
            {
                // Only 利润 rows whose 序号 is 5, 9 or 10 are coloured. Other 利润 rows and other items
                // at those numbers keep the default style.
                if (rowMergeView2.Rows[rown].Cells["序号"].Value.ToString() == "10" || rowMergeView2.Rows[rown].Cells["序号"].Value.ToString() == "9" || rowMergeView2.Rows[rown].Cells["序号"].Value.ToString() == "5")
                {
                    if (rowMergeView2.Rows[rown].Cells["项目"].Value.ToString() == "利润")
                    {
                        rowMergeView2.Rows[rown].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                    }
                }
            }
            // For every account except the one the constructor tests, grid 1 also gets the
            // company-level report over the same range, with the same freezing and colouring.
            if (zentedor.myclass.Publec_Class.UserAccount != "100000001")
            {
                rowMergeView1.DataSource = null;
                rowMergeView1.DataSource = Form1.jichulei.lirunbiao(dateTimePicker开始日期.Text, dateTimePicker结束日期.Text, "公司利润核算");
                rowMergeView1.Columns["项目"].Frozen = true;
                for (int rown = 0; rown < rowMergeView1.Rows.Count; rown++)
                {
                    if (rowMergeView1.Rows[rown].Cells["序号"].Value.ToString() == "10" || rowMergeView1.Rows[rown].Cells["序号"].Value.ToString() == "9" || rowMergeView1.Rows[rown].Cells["序号"].Value.ToString() == "5")
                    {
                        if (rowMergeView1.Rows[rown].Cells["项目"].Value.ToString() == "利润")
                        {
                            rowMergeView1.Rows[rown].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                        }
                    }
                }
            }


        }

        private void button_公司利润_Click(object sender, EventArgs e)
        {
            rowMergeView1.DataSource = null;
            // Passes the start month as both bounds, so only that month's company profit is
            // loaded.
            rowMergeView1.DataSource = Form1.jichulei.lirunbiao(dateTimePicker开始日期.Text, dateTimePicker开始日期.Text, "公司利润核算");

        }

        private void 三个月利润对比ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a separate non-modal window for the three-month comparison. The "利润核算"
            // argument matches the report kind that button_利润统计_Click shows in grid 2.
            功能窗体.数据处理.数据处理_利润表_三个月 用户日志账户调度 = new 功能窗体.数据处理.数据处理_利润表_三个月("利润核算");
            用户日志账户调度.Show();
        }

        private void 公司三个月利润对比ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same window with "公司利润核算", the report kind that grid 1 shows in
            // button_利润统计_Click.
            功能窗体.数据处理.数据处理_利润表_三个月 用户日志账户调度 = new 功能窗体.数据处理.数据处理_利润表_三个月("公司利润核算");
            用户日志账户调度.Show();
        }

        private void button_余额_Click(object sender, EventArgs e)
        {
            // Only 往来账 rows for the start month are loaded, limited by the permission clause. They
            // are ordered by 利润核算判断 first, so rows sharing that flag stay together.
            DataTable dataTable1 = OptionData.ExSQLDataSet("select 月份,区域,科目1,科目2,科目3,期初余额,借方,贷方,期末余额,利润核算判断 from 基础表_数据处理_财务表_月结表 where 科目1='往来账'  and 月份 between '" + dateTimePicker开始日期.Text + "' and  '" + dateTimePicker开始日期.Text + "' " + Form1.talbevel_quanxian_caiwu.Replace("调度区域", "区域") + " order by 利润核算判断,科目1,科目2,科目3",
                   "基础表_数据处理_财务表_月结表").Tables[0];
            DataView view1 = dataTable1.DefaultView;
            DataTable dataTablek1 = view1.ToTable(true, "科目1", "科目2"); //指定需要显示的列

            DataRow r = dataTable1.NewRow();  //得到行的结构

            string[] column = { "期初余额", "借方", "贷方", "期末余额" };
            // One 小计 row per distinct (科目1, 科目2) pair, each inserted at index int_i, so the
            // subtotals sit above the detail rows in pair order. The query fixes 科目1, so the pairs
            // differ only by 科目2, and a subtotal never falls inside another pair's sum.
            for (int int_i = 0; int_i < dataTablek1.Rows.Count; int_i++)
            {
                r = dataTable1.NewRow(); //得到行的结构
                r["科目1"] = dataTablek1.Rows[int_i]["科目1"].ToString();
                r["科目2"] = dataTablek1.Rows[int_i]["科目2"].ToString();
                r["科目3"] = "小计";
                foreach (string str in column)
                {
                    // Rounds each sum to two decimals the same way as button_查询_Click. A sum with
                    // no matching rows becomes 0.
                    try { r[str] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dataTable1.Compute("Sum(`" + str + "`)", "科目1 = '" + dataTablek1.Rows[int_i]["科目1"].ToString() + "' and 科目2 = '" + dataTablek1.Rows[int_i]["科目2"].ToString() + "' ").ToString()).ToString("F2")).ToString()); } catch (Exception) { r[str] = 0; }
                }

                dataTable1.Rows.InsertAt(r, int_i);  //插入小计行
            }
            r = dataTable1.NewRow();  //得到行的结构
            r["科目3"] = "总计";
            foreach (string str in column)
            {
                // The 总计 row leaves out rows marked 小计, so each amount is counted once. For
                // example, detail debits of 10 and 20 give 30, not 60.
                try { r[str] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dataTable1.Compute("Sum(`" + str + "`)", "科目3 <> '小计' ").ToString()).ToString("F2")).ToString()); } catch (Exception) { r[str] = 0; }
            }
            dataTable1.Rows.InsertAt(r, 0);  //插入到第一行
            rowMergeView2.DataSource = null;
            rowMergeView2.DataSource = dataTable1;

        }

        private void 导出EXCEL表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies what grid 1 currently shows into a new all-string DataTable and writes it as
            // .xls through the NPOI helper. An empty grid returns before any dialog is shown.
            if (rowMergeView1.Rows.Count == 0)
            {
                return;
            }
            // Holds every column name wrapped in '^'. The check below looks each name up in it
            // before copying the cell.
            string ziduanzifuchuan = "^";
            DataTable dataTable = new DataTable();
            for (int int_x = 0; int_x < rowMergeView1.Columns.Count; int_x++)
            {
                string str列名 = rowMergeView1.Columns[int_x].Name.ToString();
                DataColumn dc = new DataColumn(str列名);
                dataTable.Columns.Add(dc);
                ziduanzifuchuan += str列名 + "^";      //保存所有头
            }
            // Grid rows follow the bound view, so the export contains exactly the rows left after
            // any RowFilter. Every cell value is converted to a string.
            for (int int_i = 0; int_i < rowMergeView1.Rows.Count; int_i++)
            {
                DataRow row = dataTable.NewRow();
                for (int int_x = 0; int_x < rowMergeView1.Columns.Count; int_x++)
                {
                    string str列名 = rowMergeView1.Columns[int_x].Name.ToString();
                    if (ziduanzifuchuan.Contains("^" + str列名 + "^"))
                    {
                        row[str列名] = System.Convert.ToString(this.rowMergeView1.Rows[int_i].Cells[str列名].Value);
                    }
                }
                dataTable.Rows.Add(row);
            }
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.FileName = "远通_收支明细.xls";
            saveFileDialog.Filter = "xls文件|*.xls";
            // Cancelling the dialog writes nothing. The sheet title argument and the date come
            // from the shared helper objects on Form1.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string localFilePath = saveFileDialog.FileName;//这里定义保存路径    
                Form1.NPOIclass.DataTableToExcel(dataTable, 0, "", Form1.jichulei.thisdate(), localFilePath, "priribex", "");
            }

        }

        private void 导出EXCEL表ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Works the same as the grid 1 export but reads grid 2, which shows the profit,
            // balance, 月结表 or 财务表 results.
            if (rowMergeView2.Rows.Count == 0)
            {
                return;
            }
            string ziduanzifuchuan = "^";
            DataTable dataTable = new DataTable();
            for (int int_x = 0; int_x < rowMergeView2.Columns.Count; int_x++)
            {
                string str列名 = rowMergeView2.Columns[int_x].Name.ToString();
                DataColumn dc = new DataColumn(str列名);
                dataTable.Columns.Add(dc);
                ziduanzifuchuan += str列名 + "^";      //保存所有头
            }
            for (int int_i = 0; int_i < rowMergeView2.Rows.Count; int_i++)
            {
                DataRow row = dataTable.NewRow();
                for (int int_x = 0; int_x < rowMergeView2.Columns.Count; int_x++)
                {
                    string str列名 = rowMergeView2.Columns[int_x].Name.ToString();
                    if (ziduanzifuchuan.Contains("^" + str列名 + "^"))
                    {
                        row[str列名] = System.Convert.ToString(this.rowMergeView2.Rows[int_i].Cells[str列名].Value);
                    }
                }
                dataTable.Rows.Add(row);
            }
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.FileName = "priribex.xls";
            saveFileDialog.Filter = "xls文件|*.xls";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string localFilePath = saveFileDialog.FileName;//这里定义保存路径    
                Form1.NPOIclass.DataTableToExcel(dataTable, 0, "", Form1.jichulei.thisdate(), localFilePath, "priribex", "");
            }
        }

        private void button导入月收支明细_Click(object sender, EventArgs e)
        {
            // Reads the 资金日报表 sheet from a fixed workbook under Form1.DataPath and shows it in
            // grid 1 before any checks run, so the user can see what will be uploaded.
            DataTable dataTable = Form1.npoihelper.ReadFromExcel(Form1.DataPath + @"\上传报表.xlsx", "资金日报表", 1, "");
            rowMergeView1.DataSource = null;
            rowMergeView1.DataSource = dataTable;
            //时间检查//检查表中是否都是同一个月的
            if (dataTable.Rows[0]["日期"].ToString().Length != 8)
            {
                // 日期 must be exactly eight characters, in the yy-MM-dd shape. Its first five
                // characters are the year-month key that the rest of the import relies on.
                MessageBox.Show("表中第1行日期有错误，烦请检查！");
                return;
            }
            // If DateTime.Parse throws on either value, the handler ends before any database work
            // is done.
            string nowdate = Form1.jichulei.thisdate().Substring(2, 8).Replace("年", "-").Replace("月", "-");

            //检查日期能否解析
            DateTime.Parse(nowdate);
            DateTime.Parse(dataTable.Rows[0]["日期"].ToString());
            string yearmonth = dataTable.Rows[0]["日期"].ToString().Substring(0, 5);
            // Every row after the first must have an eight-character date with the same year-month
            // prefix, and 往来账 rows need a 科目3 that is not blank once spaces are removed. The row
            // number shown is int_i + 1, where the first data row is row 1.
            for (int int_i = 1; int_i < dataTable.Rows.Count; int_i++)
            {
                if (dataTable.Rows[int_i]["日期"].ToString().Length != 8) { int int_j = int_i + 1; MessageBox.Show("表中第" + int_j.ToString() + "行日期有错误，烦请检查！"); return; }
                if (dataTable.Rows[int_i]["日期"].ToString().Substring(0, 5) != yearmonth) { MessageBox.Show("只能上传同一个月的收支表"); return; }
                if (dataTable.Rows[int_i]["科目1"].ToString() == "往来账" && dataTable.Rows[int_i]["科目3"].ToString().Replace(" ", "") == "")
                { int int_j = int_i + 1; MessageBox.Show("往来账的科目3不能为空值，烦请检查！错误行：" + int_j.ToString()); return; }
            }
            //检查完毕，请确定是否上传
            if (MessageBox.Show("您将上传" + yearmonth + "的收支明细表。注意：上传过程中将删除以前传的该月所有记录！请选择是否上传！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Two Yes answers are needed before the month's existing rows are deleted.
                if (MessageBox.Show("注意：上传过程中将删除以前传的该月所有记录！本次选择后将上传！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Deleting first lets a re-import replace the month instead of adding to it.
                    // The delete and the inserts run in one transaction, so a failed insert keeps the month's old rows.
                    MySqlConnection cn = new MySqlConnection(OptionData.ConStr);
                    cn.Open();
                    MySqlTransaction shiwu = cn.BeginTransaction();
                    // The LIKE pattern matches any 日期 that contains the five-character year-month
                    // anywhere in it, not only at the start.
                    new MySqlCommand(" delete from 基础表_数据处理_财务表_收支明细   where   日期 like '%" + MySqlHelper.EscapeString(dataTable.Rows[0]["日期"].ToString().Substring(0, 5).Substring(0, 5)) + "%' ", cn, shiwu).ExecuteNonQuery();
                    string str = "";//产生插入的条件语句
                    // Builds the column list. For columns A and B, str becomes "`,`A`,`B".
                    // Substring(2) gives "`A`,`B", and the insert appends "`)". Backticks inside
                    // names are doubled.
                    for (int int_i = 0; int_i < dataTable.Columns.Count; int_i++)
                    {
                        str = str + "`,`" + dataTable.Columns[int_i].ColumnName.ToString().Replace("`", "``");
                    }
                    string[] str1 = new string[dataTable.Rows.Count];
                    // The test is Contains on this string, so any column whose name is a substring
                    // of it is converted to a number before insert. Examples are 借方, 贷方 and 余额.
                    string 数字列 = "借方^贷方^余额";
                    for (int int_i = 0; int_i < dataTable.Rows.Count; int_i++)
                    {
                        string str2 = "";
                        for (int int_j = 0; int_j < dataTable.Columns.Count; int_j++)
                        {

                            if (数字列.Contains(dataTable.Columns[int_j].ColumnName))
                            {
                                // Writes the converted number back into the bound table, so grid 1
                                // shows the cleaned values as well.
                                dataTable.Rows[int_i][int_j] = Form1.jichulei.string_to_double(dataTable.Rows[int_i][int_j].ToString().Replace(" ", ""));
                            }
                            // Removes every space, including spaces inside text, then escapes the
                            // value. For values x and y, str2 is "','x','y". Substring(2) gives
                            // "'x','y", and the closing "')" is appended, so every value is
                            // inserted as a quoted string.
                            str2 = str2 + "','" + MySqlHelper.EscapeString(dataTable.Rows[int_i][int_j].ToString().Replace(" ", ""));
                        }
                        str1[int_i] = str2.Substring(2, str2.Length - 2) + "')";
                    }
                    try
                    {
                        for (int int_i = 0; int_i < dataTable.Rows.Count; int_i++)
                        {
                            // One statement per row. An exception ends the loop and rolls back the
                            // delete and the rows inserted so far.
                            new MySqlCommand("insert into 基础表_数据处理_财务表_收支明细(" + str.Substring(2, str.Length - 2) + "`) values (" + str1[int_i], cn, shiwu).ExecuteNonQuery();
                        }
                        shiwu.Commit();
                        MessageBox.Show("上传成功！");
                    }
                    catch (Exception)
                    {
                        shiwu.Rollback();
                        MessageBox.Show("上传失败，该月原有记录未改动，烦请检查！");
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
        }

        private void button_客户利润_Click(object sender, EventArgs e)
        {
            // Loads the month's per-order profit lines, then rebuilds only the 客户利润 root. An empty
            // result returns before the old root is removed.
            rowMergeView1.Columns.Clear();
            rowMergeView1.DataSource = null;
            dt_baobiao = Form1.jichulei.lirunbiao_chaxun_mingxi(dateTimePicker开始日期.Text.ToString().Substring(0, 5), "");
            if (dt_baobiao.Rows.Count == 0)
            {
                return;
            }
            // Removes only the first root tagged 客户利润. This handler and button_查询_Click never add
            // more than one.
            for (int int_i = 0; int_i < treeView1.Nodes.Count; int_i++)
            {
                if (treeView1.Nodes[int_i].Tag.ToString().Contains("客户利润"))
                {
                    treeView1.Nodes[int_i].Remove();
                    break;
                }
            }
            DataView dataView1 = dt_baobiao.DefaultView;
            DataTable dt1 = dataView1.ToTable(true, "客户");//指定需要显示的列
            dt_xuanzhe = new DataTable();
            dt_xuanzhe.Columns.Add("客户", System.Type.GetType("System.String"));
            dt_xuanzhe.Columns.Add("毛利", System.Type.GetType("System.Double"));


            DataRow dataRow1 = dt_xuanzhe.NewRow();
            for (int int_i = 0; int_i < dt1.Rows.Count; int_i++)
            {
                dataRow1 = dt_xuanzhe.NewRow();
                dataRow1["客户"] = dt1.Rows[int_i]["客户"].ToString();
                // Each customer's 毛利 is the sum over that customer's lines, rounded to whole
                // units. For example, 1520.4 becomes 1520.
                dataRow1["毛利"] = Form1.jichulei.string_to_double(double.Parse(double.Parse(dt_baobiao.Compute("Sum(毛利)", "客户 = '" + dt1.Rows[int_i]["客户"].ToString() + "'").ToString()).ToString("F0")).ToString());
                dt_xuanzhe.Rows.Add(dataRow1);
            }
            // Sorts ascending, so the lowest-profit customer comes first. ToTable fixes that order
            // in the rows that feed the tree and grid 1.
            dt_xuanzhe.DefaultView.Sort = "毛利";
            dt_xuanzhe = dt_xuanzhe.DefaultView.ToTable();
            TreeNode treeNode1 = new TreeNode();
            // The root Text shows the whole-unit total over all non-blank customers, followed by
            // the five-character month.
            double dob1 = double.Parse(dt_baobiao.Compute("Sum(毛利)", "客户 <> ''").ToString());
            treeNode1.Text = "客户利润^ " + double.Parse(double.Parse(dob1.ToString()).ToString("F0")).ToString() + " " + dateTimePicker开始日期.Text.ToString().Substring(0, 5);
            treeNode1.Tag = "客户利润";

            for (int int_j = 0; int_j < dt_xuanzhe.Rows.Count; int_j++)
            {
                TreeNode treeNode2 = new TreeNode();
                treeNode2.Text = dt_xuanzhe.Rows[int_j]["客户"].ToString() + "^ " + dt_xuanzhe.Rows[int_j]["毛利"].ToString();
                // Selecting a child passes the customer name, taken from the Tag, to lirun_kehu
                // through treeView1_AfterSelect.
                treeNode2.Tag = "客户利润△" + dt_xuanzhe.Rows[int_j]["客户"].ToString();
                treeNode1.Nodes.Add(treeNode2);
            }
            treeView1.Nodes.Add(treeNode1);
            rowMergeView1.DataSource = dt_xuanzhe;
        }
        /// <summary>
        /// Builds one customer's profit statement. It has one column per 调度区域 plus 合计 and 费用占比, and
        /// rows driven by Form1.talbevel_feiyong_lirun. Region and 合计 columns are strings, so values
        /// are read back through string_to_double.
        /// </summary>
        private DataTable lirun_kehu(string name_kehu)
        {
            // Sets the filter on dt_baobiao's shared view and leaves it there. The rows are then
            // copied, and the distinct 调度区域 values of that customer set the region columns.
            dt_baobiao.DefaultView.RowFilter = "客户 = '" + name_kehu + "'";
            DataTable dataTable = dt_baobiao.DefaultView.ToTable();
            DataView dataView1 = dataTable.DefaultView;
            DataTable dataTable1 = dataView1.ToTable(true, "调度区域");//指定需要显示的列
            // The three arrays are indexed by region position. string_region_ZB holds each
            // region's 运营金额 for 利润率. 费用合计 is the running cost of the current group and is reset
            // after each 利润 row. 利润率 holds the percentages.
            double[] string_region_ZB = new double[dataTable1.Rows.Count];
            double[] 费用合计 = new double[dataTable1.Rows.Count];
            double[] 利润率 = new double[dataTable1.Rows.Count];

            DataTable dataTable2 = new DataTable();
            dataTable2.Columns.Add("序号", System.Type.GetType("System.Double"));
            dataTable2.Columns.Add("项目", System.Type.GetType("System.String"));
            for (int int_i = 0; int_i < dataTable1.Rows.Count; int_i++)
            {
                dataTable2.Columns.Add(dataTable1.Rows[int_i]["调度区域"].ToString(), System.Type.GetType("System.String"));
            }
            dataTable2.Columns.Add("合计", System.Type.GetType("System.String"));
            dataTable2.Columns.Add("费用占比", System.Type.GetType("System.String"));
            // The first row, with 序号 0, holds 运营金额 per region. Its 合计 becomes liushui, the base of
            // every 费用占比.
            DataRow r = dataTable2.NewRow();
            r["序号"] = 0;
            r["项目"] = "运营金额";

            for (int int_j = 0; int_j < dataTable1.Rows.Count; int_j++)
            {
                if (dataTable.Select(" 调度区域 = '" + dataTable1.Rows[int_j]["调度区域"].ToString() + "'").Length > 0)
                {
                    r[dataTable1.Rows[int_j]["调度区域"].ToString()] = double.Parse(dataTable.Compute("Sum(运营金额)", "调度区域 = '" + dataTable1.Rows[int_j]["调度区域"].ToString() + "' ").ToString());
                }

                r[dataTable1.Rows[int_j]["调度区域"].ToString()] = double.Parse(Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString()).ToString("F2"));
                string_region_ZB[int_j] = Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString());
                费用合计[int_j] = 0;
                r["合计"] = Form1.jichulei.string_to_double(r["合计"].ToString()) + Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString());
            }
            r["合计"] = double.Parse(Form1.jichulei.string_to_double(r["合计"].ToString()).ToString("F2"));
            dataTable2.Rows.InsertAt(r, 0);  //插入到第一行

            // Entries without '^' are plain cost lines. An entry with '^' closes a group: its
            // first part is one more cost line, and the whole string decides whether a 小计 row and
            // a 利润率 row follow the group's 利润 row.
            string[] zhibiao_array = Form1.talbevel_feiyong_lirun;        //项目类，费用是否作为成本，金额

            double liushui = Form1.jichulei.string_to_double(r["合计"].ToString());//营业额
            int int_start = 1;
            double double_xiaoji = 0;
            int int_hanghao = 1;//插入的行号
            for (int int_i = 0; int_i < zhibiao_array.Length; int_i++)
            {
                if (!zhibiao_array[int_i].Contains("^"))
                {
                    r = dataTable2.NewRow();
                    r["项目"] = zhibiao_array[int_i];
                    for (int int_j = 0; int_j < dataTable1.Rows.Count; int_j++)
                    {
                        if (dataTable.Select(" 调度区域 = '" + dataTable1.Rows[int_j]["调度区域"].ToString() + "'").Length > 0)
                        {
                            r[dataTable1.Rows[int_j]["调度区域"].ToString()] = double.Parse(dataTable.Compute("Sum(`" + zhibiao_array[int_i] + "`)", "调度区域 = '" + dataTable1.Rows[int_j]["调度区域"].ToString() + "' ").ToString());
                        }
                        r[dataTable1.Rows[int_j]["调度区域"].ToString()] = double.Parse(Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString()).ToString("F2"));
                        // 营业外收入 lowers the group's running cost instead of raising it, but is
                        // still added to its own row's 合计.
                        if (zhibiao_array[int_i] == "营业外收入")
                        {
                            费用合计[int_j] = 费用合计[int_j] - Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString());
                            r["合计"] = Form1.jichulei.string_to_double(r["合计"].ToString()) + Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString());
                        }
                        else
                        {
                            费用合计[int_j] = 费用合计[int_j] + Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString());
                            r["合计"] = Form1.jichulei.string_to_double(r["合计"].ToString()) + Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString());
                        }
                    }

                    // 费用占比 is the row total over liushui. For example, 500 over 10000 gives "5%".
                    // When liushui is 0 or less, 0% is shown.
                    double double_lirunlv = 0;
                    if (liushui > 0)
                    {
                        double_lirunlv = 100 * Form1.jichulei.string_to_double(r["合计"].ToString()) /
                           liushui;
                    }
                    r["费用占比"] = double.Parse(double_lirunlv.ToString("F1")).ToString() + "%";
                    r["合计"] = double.Parse(Form1.jichulei.string_to_double(r["合计"].ToString()).ToString("F2"));
                    double_xiaoji = double_xiaoji + Form1.jichulei.string_to_double(r["合计"].ToString());
                    // Plain lines take the current int_start as 序号. int_start grows only after a
                    // '^' entry, so one group shares a number.
                    r["序号"] = int_start;
                    dataTable2.Rows.Add(r);  //插入到最后
                    // int_hanghao counts rows added since the last 利润 row. The 利润 step uses it to
                    // find the row the profit is taken from.
                    int_hanghao++;
                }
                else
                {
                    string[] spearr = zhibiao_array[int_i].Split('^');
                    r = dataTable2.NewRow();
                    r["项目"] = spearr[0];
                    for (int int_j = 0; int_j < dataTable1.Rows.Count; int_j++)
                    {
                        if (dataTable.Select(" 调度区域 = '" + dataTable1.Rows[int_j]["调度区域"].ToString() + "'").Length > 0)
                        {
                            r[dataTable1.Rows[int_j]["调度区域"].ToString()] = double.Parse(dataTable.Compute("Sum(`" + spearr[0] + "`)", "调度区域 = '" + dataTable1.Rows[int_j]["调度区域"].ToString() + "' ").ToString());
                        }
                        r[dataTable1.Rows[int_j]["调度区域"].ToString()] = double.Parse(Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString()).ToString("F2"));
                        费用合计[int_j] = 费用合计[int_j] + Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString());
                        r["合计"] = Form1.jichulei.string_to_double(r["合计"].ToString()) + Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString());
                    }
                    double double_lirunlv = 0;
                    if (liushui > 0)
                    {
                        double_lirunlv = 100 * Form1.jichulei.string_to_double(r["合计"].ToString()) /
                          liushui;
                    }
                    r["费用占比"] = double.Parse(double_lirunlv.ToString("F1")).ToString() + "%";
                    r["合计"] = double.Parse(Form1.jichulei.string_to_double(r["合计"].ToString()).ToString("F2"));
                    double_xiaoji = double_xiaoji + Form1.jichulei.string_to_double(r["合计"].ToString());
                    r["序号"] = int_start;
                    dataTable2.Rows.Add(r);  //插入到最后
                    int_hanghao++;

                    // The 小计 row shows each region's running cost and, as 合计, the sum of the
                    // group's row totals.
                    if (zhibiao_array[int_i].Contains("小计"))
                    {
                        r = dataTable2.NewRow();
                        r["序号"] = int_start;
                        r["项目"] = "小计";
                        for (int int_x = 0; int_x < dataTable1.Rows.Count; int_x++)
                        {
                            r[dataTable1.Rows[int_x]["调度区域"].ToString()] = 费用合计[int_x];
                        }
                        double_lirunlv = 0;
                        if (liushui > 0)
                        {
                            double_lirunlv = 100 * double_xiaoji /
                          liushui;
                        }
                        r["费用占比"] = double.Parse(double_lirunlv.ToString("F1")).ToString() + "%";
                        r["合计"] = double_xiaoji;
                        dataTable2.Rows.Add(r);  //插入到最后
                        int_hanghao++;
                    }
                    r = dataTable2.NewRow();
                    r["序号"] = int_start;
                    r["项目"] = "利润";
                    for (int int_j = 0; int_j < dataTable1.Rows.Count; int_j++)
                    {
                        // Count − int_hanghao points to the 运营金额 row for the first group, and to
                        // the previous 利润 row for later groups. For example, 运营金额 1000 with group
                        // costs of 300 and then 200 gives 利润 rows of 700 and 500.
                        r[dataTable1.Rows[int_j]["调度区域"].ToString()] = Form1.jichulei.string_to_double(dataTable2.Rows[dataTable2.Rows.Count - int_hanghao][dataTable1.Rows[int_j]["调度区域"].ToString()].ToString()) - 费用合计[int_j];
                        r[dataTable1.Rows[int_j]["调度区域"].ToString()] = double.Parse(Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString()).ToString("F2"));
                        r["合计"] = Form1.jichulei.string_to_double(r["合计"].ToString()) + Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString());
                        费用合计[int_j] = 0;
                    }
                    r["合计"] = double.Parse(Form1.jichulei.string_to_double(r["合计"].ToString()).ToString("F2"));
                    dataTable2.Rows.Add(r);  //插入到最后
                    // Resets the counters for the next group. If a 利润率 row follows, int_hanghao
                    // becomes 2 so that the lookback skips that row.
                    int_hanghao = 1;
                    double_xiaoji = 0;
                    // Region rate is region profit over region 运营金额, and the total rate is total
                    // profit over liushui. The F1 string is parsed back before printing, so 70.0
                    // shows as "70%" and 66.66 as "66.7%".
                    if (zhibiao_array[int_i].Contains("利润率"))
                    {
                        for (int int_j = 0; int_j < dataTable1.Rows.Count; int_j++)
                        {
                            利润率[int_j] = 0;
                            if (string_region_ZB[int_j] > 0)
                            {
                                利润率[int_j] = 100 * Form1.jichulei.string_to_double(r[dataTable1.Rows[int_j]["调度区域"].ToString()].ToString()) /
                                    string_region_ZB[int_j];
                            }
                        }
                        double double_lirunlv1 = 0;
                        if (liushui > 0)
                        {
                            double_lirunlv1 = 100 * Form1.jichulei.string_to_double(r["合计"].ToString()) /
                              liushui;
                        }
                        r = dataTable2.NewRow();
                        for (int int_j = 0; int_j < dataTable1.Rows.Count; int_j++)
                        {
                            r[dataTable1.Rows[int_j]["调度区域"].ToString()] = double.Parse(利润率[int_j].ToString("F1")).ToString() + "%";
                        }
                        r["序号"] = int_start;
                        r["项目"] = "利润率";
                        r["合计"] = double.Parse(double_lirunlv1.ToString("F1")).ToString() + "%";
                        dataTable2.Rows.Add(r);  //插入到最后
                        int_hanghao = 2;
                    }
                    int_start++;
                }
            }
            return dataTable2;
        }

        private void button_发票匹配_Click(object sender, EventArgs e)
        {
            // Reads the 客户发票 sheet and shows it in grid 1. The 装货时间 column of that in-memory table
            // is overwritten with each row's result, so the grid doubles as a report.
            DataTable dataTable = Form1.npoihelper.ReadFromExcel(Form1.DataPath + @"\财务报表.xlsx", "客户发票", 1, "");
            rowMergeView1.DataSource = null;
            rowMergeView1.DataSource = dataTable;
            if (MessageBox.Show("您将匹配客户发票！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string nowdate = Form1.jichulei.thisdate().Substring(2, 8).Replace("年", "-").Replace("月", "-");
                for (int int_i = 0; int_i < dataTable.Rows.Count; int_i++) //看下来这个东西已经匹配过了
                {
                    // Only the first order returned for a 运单号 is checked. The checks run in order
                    // and stop at the first failure: order found, not already matched, equal 运营金额,
                    // same 客户, same 公司.
                    DataTable dataT = OptionData.ExSQLDataSet("select 运营金额,发票号码,已审核项目,客户,业务员,公司 from 基础表_数据处理_基础订单_远通  where  运单号='" + MySqlHelper.EscapeString(dataTable.Rows[int_i]["运单号"].ToString()) + "'", "基础表_数据处理_基础订单_远通").Tables[0];
                    if (dataT.Rows.Count == 0)
                    {
                        dataTable.Rows[int_i]["装货时间"] = "未找到该运单";
                    }
                    else if (dataT.Rows[0]["发票号码"].ToString().Contains("匹配"))
                    {
                        dataTable.Rows[int_i]["装货时间"] = "错误，已匹配过：" + dataT.Rows[0]["发票号码"].ToString();
                    }
                    else if (Form1.jichulei.string_to_double(dataTable.Rows[int_i]["运营金额"].ToString()) != Form1.jichulei.string_to_double(dataT.Rows[0]["运营金额"].ToString()))
                    {
                        dataTable.Rows[int_i]["装货时间"] = "错误：运营金额不等！" + dataT.Rows[0]["运营金额"].ToString();
                    }

                    else if (dataTable.Rows[int_i]["客户"].ToString() != dataT.Rows[0]["客户"].ToString())
                    {
                        dataTable.Rows[int_i]["装货时间"] = "错误：客户名称不一致！" + dataT.Rows[0]["客户"].ToString();
                    }

                    else if (dataTable.Rows[int_i]["公司"].ToString() != dataT.Rows[0]["公司"].ToString())
                    {
                        dataTable.Rows[int_i]["装货时间"] = "错误：回款公司名称不一致！" + dataT.Rows[0]["公司"].ToString();
                    }
                    else
                    {
                        // Each row is updated by its own statement, outside any transaction, so
                        // rows handled before a failure stay updated. 发票号码 becomes the current
                        // date text, then 匹配, then the invoice number, '^' and the invoice date.
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set 已审核项目='" + MySqlHelper.EscapeString(dataT.Rows[0]["已审核项目"].ToString()) + "*财务*', 发票号码  = '" + nowdate + "匹配" + MySqlHelper.EscapeString(dataTable.Rows[int_i]["发票号码"].ToString()) + "^" + MySqlHelper.EscapeString(dataTable.Rows[int_i]["开票日期"].ToString()) + "' where 运单号 ='" + MySqlHelper.EscapeString(dataTable.Rows[int_i]["运单号"].ToString()) + "'");
                        dataTable.Rows[int_i]["装货时间"] = "匹配成功！";
                    }
                }
                MessageBox.Show("完成匹配");
            }
        }

        private void button_取消匹配_Click(object sender, EventArgs e)
        {
            // Reads the 取消发票匹配 sheet and reports each row's outcome in 装货时间, the same way as
            // matching does.
            DataTable dataTable = Form1.npoihelper.ReadFromExcel(Form1.DataPath + @"\财务报表.xlsx", "取消发票匹配", 1, "");
            rowMergeView1.DataSource = null;
            rowMergeView1.DataSource = dataTable;
            if (MessageBox.Show("您将取消客户发票的匹配！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string nowdate = Form1.jichulei.thisdate().Substring(2, 8).Replace("年", "-").Replace("月", "-");
                for (int int_i = 0; int_i < dataTable.Rows.Count; int_i++) //看下来这个东西已经匹配过了
                {
                    DataTable dataT = OptionData.ExSQLDataSet("select 运营金额,发票号码,已审核项目,客户,业务员,公司 from 基础表_数据处理_基础订单_远通  where  运单号='" + MySqlHelper.EscapeString(dataTable.Rows[int_i]["运单号"].ToString()) + "'", "基础表_数据处理_基础订单_远通").Tables[0];
                    if (dataT.Rows.Count == 0)
                    {
                        dataTable.Rows[int_i]["装货时间"] = "未找到该运单";
                    }
                    else if (!dataT.Rows[0]["发票号码"].ToString().Contains("匹配"))
                    {
                        dataTable.Rows[int_i]["装货时间"] = "错误，未匹配过：" + dataT.Rows[0]["发票号码"].ToString();
                    }
                    else
                    {
                        // Removes every *财务* marker from 已审核项目 and blanks 发票号码. Orders whose 发票号码
                        // lacks 匹配 are left untouched.
                        OptionData.ExSQL("update  基础表_数据处理_基础订单_远通 set 已审核项目='" + MySqlHelper.EscapeString(dataT.Rows[0]["已审核项目"].ToString().Replace("*财务*", "")) + "', 发票号码  = '' where 运单号 ='" + MySqlHelper.EscapeString(dataTable.Rows[int_i]["运单号"].ToString()) + "'");
                        dataTable.Rows[int_i]["装货时间"] = "取消匹配成功！";
                    }
                }
                MessageBox.Show("完成取消客户发票的匹配");
            }
        }

        private void 财务表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Grid 1 is bound before the six amount columns are added. Because it shows the same
            // table, the new columns appear there too.
            DataTable dataTable1 = OptionData.ExSQLDataSet("select * from 基础表_数据处理_主数据_平通_财务报表设置  order by 唯一标识", "基础表_数据处理_主数据_平通_财务报表设置").Tables[0];
            rowMergeView1.DataSource = null;
            rowMergeView1.DataSource = dataTable1;
            DataColumnCollection dataColumnCollection = dataTable1.Columns;
            dataColumnCollection.AddRange(new DataColumn[] {
            new DataColumn("期初借方",typeof(double)),
            new DataColumn("期初贷方",typeof(double)),
            new DataColumn("本期借方",typeof(double)),
            new DataColumn("本期贷方",typeof(double)),
            new DataColumn("期末借方",typeof(double)),
            new DataColumn("期末贷方",typeof(double))});//追加新列
            string column = "`月份";
            for (int i = 1; i < 14; i++)
            {
                column = column + "`,`" + dataTable1.Columns[i].ColumnName.ToString();
            }
            column += "`,`期初借方`,`期初贷方`,`本期借方`,`本期贷方`,`期末借方`,`期末贷方`";
            // Reads 月结表 for one fixed 月份 written into the query, not the pickers' month.
            DataTable dt月结表 = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_月结表 where 月份='24-03'  order by 月份", "基础表_数据处理_财务表_月结表").Tables[0];

            for (int int_i = 0; int_i < dataTable1.Rows.Count; int_i++)
            {
                // Only configuration rows whose 报表明细2 contains 银行存款 get figures. Every other row
                // keeps DBNull in the six new columns.
                if (dataTable1.Rows[int_i]["报表明细2"].ToString().Contains("银行存款"))
                {
                    dataTable1.Rows[int_i]["期初借方"] = 0;
                    dataTable1.Rows[int_i]["期初贷方"] = 0;
                    dataTable1.Rows[int_i]["期末借方"] = 0;
                    dataTable1.Rows[int_i]["期末贷方"] = 0;
                    double double_期初 = double.Parse(dt月结表.Compute("Sum(期初余额)", "科目1 = '" +
                        dataTable1.Rows[int_i]["月结表科目1"].ToString() + "'   and  科目2 = '" 
                        + dataTable1.Rows[int_i]["月结表科目2"].ToString() + "'").ToString());
                    // A positive balance goes to the debit column and anything else to the credit
                    // column with the sign flipped. For example, 期初 −500 gives 期初贷方 500 with 期初借方
                    // 0, and exactly 0 lands in 期初贷方 as 0.
                    if (double_期初> 0)
                    {
                        dataTable1.Rows[int_i]["期初借方"] = double_期初;
                    }
                    else
                    {
                        dataTable1.Rows[int_i]["期初贷方"] = double_期初 * -1;
                    }
                    double double_期末 = double.Parse(dt月结表.Compute("Sum(期末余额)", "科目1 = '" +
                      dataTable1.Rows[int_i]["月结表科目1"].ToString() + "'   and  科目2 = '"
                      + dataTable1.Rows[int_i]["月结表科目2"].ToString() + "'").ToString());
                    if (double_期末 > 0)
                    {
                        dataTable1.Rows[int_i]["期末借方"] = double_期末;
                    }
                    else
                    {
                        dataTable1.Rows[int_i]["期末贷方"] = double_期末 * -1;
                    }

                    dataTable1.Rows[int_i]["本期借方"] = double.Parse(dt月结表.Compute("Sum(借方)", "科目1 = '" +
                        dataTable1.Rows[int_i]["月结表科目1"].ToString() + "'   and  科目2 = '"
                        + dataTable1.Rows[int_i]["月结表科目2"].ToString() + "'").ToString());
                    dataTable1.Rows[int_i]["本期贷方"] = double.Parse(dt月结表.Compute("Sum(贷方)", "科目1 = '" +
                        dataTable1.Rows[int_i]["月结表科目1"].ToString() + "'   and  科目2 = '"
                        + dataTable1.Rows[int_i]["月结表科目2"].ToString() + "'").ToString());

                }
            }
            rowMergeView2.DataSource = null;
            rowMergeView2.DataSource = dataTable1;
            rowMergeView2.Columns["sheetid"].Visible = false;
            rowMergeView2.Columns["报表名称"].Visible = false;

            // Hides columns 5 to 17 by position, so the hidden set depends on the column order of
            // the configuration table.
            for (int int_i = 5; int_i < 18; int_i++)
            {
                rowMergeView2.Columns[int_i].Visible = false;
            }

}

        private void 月结合计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the fixed month's 月结合计 rows before anything else runs, with no confirmation
            // and no transaction.
            OptionData.ExSQL(" delete from 基础表_数据处理_财务表_月结表 where 月份='24-03'and 备注 = '月结合计' ");
            DataTable dataTable1 = OptionData.ExSQLDataSet("select * from 基础表_数据处理_主数据_平通_财务报表设置  order by 唯一标识", "基础表_数据处理_主数据_平通_财务报表设置").Tables[0];
            DataTable dt月结表 = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_月结表 where 月份='24-03'  order by 月份", "基础表_数据处理_财务表_月结表").Tables[0];
            for (int int_i = 0; int_i < dataTable1.Rows.Count; int_i++)
            {
                if (dataTable1.Rows[int_i]["报表明细2"].ToString().Contains("银行存款"))
                {
                    // Each bank-deposit configuration row gets four sums over 月结表, matched on 科目1
                    // and 科目2 only.
                    double double_期初 = double.Parse(dt月结表.Compute("Sum(期初余额)", "科目1 = '" +
                        dataTable1.Rows[int_i]["月结表科目1"].ToString() + "'   and  科目2 = '"
                        + dataTable1.Rows[int_i]["月结表科目2"].ToString() + "'").ToString());
                    double double_期末 = double.Parse(dt月结表.Compute("Sum(期末余额)", "科目1 = '" +
                     dataTable1.Rows[int_i]["月结表科目1"].ToString() + "'   and  科目2 = '"
                     + dataTable1.Rows[int_i]["月结表科目2"].ToString() + "'").ToString());
                    double double_本期借方 = double.Parse(dt月结表.Compute("Sum(借方)", "科目1 = '" +
                    dataTable1.Rows[int_i]["月结表科目1"].ToString() + "'   and  科目2 = '"
                    + dataTable1.Rows[int_i]["月结表科目2"].ToString() + "'").ToString());
                    double double_本期贷方 = double.Parse(dt月结表.Compute("Sum(贷方)", "科目1 = '" +
                    dataTable1.Rows[int_i]["月结表科目1"].ToString() + "'   and  科目2 = '"
                    + dataTable1.Rows[int_i]["月结表科目2"].ToString() + "'").ToString());



                }
            }
        }
    }
}
