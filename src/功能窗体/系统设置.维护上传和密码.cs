/*
 * Maintains settings and master-data tables from this form. comboBox1 picks an item, loads that
 * item's table into rowMergeView1, stores the item name in xiugaixiangmu and resets the selected
 * row and column to -1. The maintain button writes the trimmed text of richTextBox说明 into the
 * selected cell's column of the matching table, keyed by the hidden sheetid column, after one to
 * three confirmations (and, for user rights, role checks), then updates the grid. The delete and
 * password-reset menu commands act on the same selected row and item. comboBox2 instead reads a
 * sheet of an Excel workbook into systemsetdt and names it in shangchuanneirong for the upload
 * panel, and all SQL text goes through the shared str field to OptionData.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using zentedor.myclass;
using MySql.Data.MySqlClient;

namespace zentedor.功能窗体
{
    public partial class 系统设置 : Form
    {
        /// <summary>
        /// Makes text fit inside the single-quoted SQL literals built below: null becomes an empty
        /// string, and anything else goes through MySqlHelper.EscapeString, which backslash-escapes
        /// quotes and other special characters, so a value such as it's is embedded as it\'s.
        /// </summary>
        private static string zhuanyi(string neirong)
        {
            return neirong == null ? "" : MySqlHelper.EscapeString(neirong);
        }

        /// <summary>
        /// Saves the edited text for the selected cell, using the branch for the item chosen in
        /// comboBox1. Every branch that reaches its end hides the button again. The early returns
        /// for an unselected cell, empty input or a read-only user column leave the button visible
        /// so the user can correct the input and retry.
        /// </summary>
        private void button维护上传_Click(object sender, EventArgs e)
        {
            // Both indexes are -1 right after comboBox1 changes or after a delete, so nothing is
            // written until a cell has been chosen again.
            if (xitongshezhirow < 0 || xitongshezhicolumn < 0)
            {
                return;
            }
            // Leading and trailing whitespace is removed once here, and every branch compares and
            // stores this trimmed copy.
            string shuaxinneirong = richTextBox说明.Text.TrimEnd().TrimStart();
            string saomiaowenjianmingcheng;
            // Items that have no case here, such as 树视图报表设置 or 文本窗口设置, write nothing and only fall
            // through to hiding the button.
            switch (xiugaixiangmu)
            {
                case "工作前安全分析":
                    if (shuaxinneirong == "")
                    {
                        MessageBox.Show("上传内容不能是空值！");
                        return;
                    }
                    // Spaces are stripped before the test, so a name made only of spaces counts as
                    // empty and stops the upload.
                    if (rowMergeView1.Rows[xitongshezhirow].Cells["名称"].Value.ToString().Replace(" ", "") == "")
                    {
                        MessageBox.Show("上传名称不能是空值！");
                        return;
                    }
                    // An empty sheetid means the row was typed into the grid's new-row line and
                    // does not exist in the table yet. Only this item enables AllowUserToAddRows,
                    // so only this item reaches the insert path. A row with a sheetid takes the
                    // update path instead.
                    if (rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString() == "")
                    {
                        if (MessageBox.Show("您将添加“工作前安全分析”项目，名称：" + rowMergeView1.Rows[xitongshezhirow].Cells["名称"].Value.ToString() + "\r\n内容：" + shuaxinneirong, "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Stores the uploader as user name and account joined by ^, together
                            // with the current time from this_datetime.
                            str = "insert into 基础表_观察与沟通(名称,内容,上传人,修改时间) values ('" + zhuanyi(rowMergeView1.Rows[xitongshezhirow].Cells[1].Value.ToString().Replace(" ", "")) + "','"
                                 + zhuanyi(shuaxinneirong) + "','" + Publec_Class.UserName + "^" + Publec_Class.UserAccount + "','" + Form1.jichulei.this_datetime() + "' )";
                            OptionData.ExSQL(str);
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("您将修改“" + rowMergeView1.Rows[xitongshezhirow].Cells["名称"].Value.ToString() + "”的内容为：\r\n" + shuaxinneirong, "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            str = "update 基础表_观察与沟通 set 内容 ='" + zhuanyi(richTextBox说明.Text) + "',上传人='" + Publec_Class.UserName + "^" + Publec_Class.UserAccount + "',修改时间='" + Form1.jichulei.this_datetime()
                                 + "' where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString() + "'";
                            OptionData.ExSQL(str);
                        }
                    }
                    // The table is reloaded after either the insert or the update, so a freshly
                    // inserted row gets its sheetid from the database. Rebinding regenerates the
                    // columns, which is why sorting and the sheetid visibility have to be set
                    // again below.
                    rowMergeView1.DataSource = null;
                    ds = new DataSet();
                    ds = OptionData.ExSQLDataSet("Select * From 基础表_观察与沟通 order by sheetid", "基础表_观察与沟通");
                    rowMergeView1.DataSource = ds.Tables[0];
                    for (int i = 0; i < rowMergeView1.Columns.Count; i++)
                    {
                        rowMergeView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    rowMergeView1.Columns["sheetid"].Visible = false;
                    break;
                case "用户信息":
                    // These four columns are display-only for user records. Choosing one of them
                    // puts a refusal into the text box, which also replaces the text the user
                    // typed.
                    if (rowMergeView1.Columns[xitongshezhicolumn].Name == "用户名" ||
                        rowMergeView1.Columns[xitongshezhicolumn].Name == "工厂名称"||
                        rowMergeView1.Columns[xitongshezhicolumn].Name == "车间名称" ||
                        rowMergeView1.Columns[xitongshezhicolumn].Name == "上次登陆时间")
                    {
                        richTextBox说明.Text = "您不能维护“" + rowMergeView1.Columns[xitongshezhicolumn].Name + "”信息";
                        return;
                    }
                    // Role strings store each role wrapped in ^ marks, for example ^车间管理员^. The
                    // checks compare both the cell's previous value (oldvalue) and the new text,
                    // so a lower-level administrator can neither edit a higher role's rights nor
                    // grant such a role. A break here leaves the switch without writing anything.
                    if (rowMergeView1.Columns[xitongshezhicolumn].Name == "系统权限")
                    {
                        if (Publec_Class.UserXiTongquanxian.ToString().Contains("^工厂管理员^"))
                        {
                            // A factory administrator is blocked if either the old or the new
                            // value involves a company administrator, a factory administrator or
                            // the company decision-making role. For example, new text containing
                            // 工厂管理员 is refused even without the ^ marks, because the administrator
                            // tests on the new text omit them.
                            if ((oldvalue.ToString().Contains("^公司管理员^")) ||
                                (shuaxinneirong.ToString().Contains("公司管理员")) ||
                                (oldvalue.ToString().Contains("^工厂管理员^")) ||
                                (shuaxinneirong.ToString().Contains("工厂管理员")) ||
                                (oldvalue.ToString().Contains("^公司决策层^")) ||
                                (shuaxinneirong.ToString().Contains("^公司决策层^")))
                            {
                                MessageBox.Show("您不能设置上级管理员的权限！");
                                break;
                            }
                        }
                        else if (Publec_Class.UserXiTongquanxian.ToString().Contains("^车间管理员^") &&
                            ((oldvalue.ToString().Contains("^公司管理员^")) ||
                            (oldvalue.ToString().Contains("^工厂管理员^")) ||
                            (oldvalue.ToString().Contains("^车间管理员^")) ||
                            (shuaxinneirong.ToString().Contains("公司管理员")) ||
                            (shuaxinneirong.ToString().Contains("工厂管理员")) ||
                            (shuaxinneirong.ToString().Contains("车间管理员")) ||
                            (oldvalue.ToString().Contains("^公司决策层^")) ||
                            (shuaxinneirong.ToString().Contains("^公司决策层^")) ||
                            (oldvalue.ToString().Contains("^工厂决策层^")) ||
                            (shuaxinneirong.ToString().Contains("^工厂决策层^"))
                            ))
                        {
                            MessageBox.Show("您不能设置上级管理员的权限！");
                            break;
                        }
                    }
                    // Declining the confirmation leaves the switch unchanged. When confirmed, the
                    // column name itself becomes the SQL column being set, so the grid's column
                    // names must match the table's column names.
                    if (MessageBox.Show("您将修改“" + rowMergeView1.Rows[xitongshezhirow].Cells["用户名"].Value.ToString().Replace(" ", "") + "”的“" + rowMergeView1.Columns[xitongshezhicolumn].Name + "”的内容为：\r\n" + shuaxinneirong, "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        break;
                    }
                    str = "update 基础表用户信息 set " + rowMergeView1.Columns[xitongshezhicolumn].Name + "='" + zhuanyi(shuaxinneirong) +
                             "' where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'";
                    OptionData.ExSQL(str);
                    richTextBox说明.Text = "您完成了“" + rowMergeView1.Rows[xitongshezhirow].Cells["用户名"].Value.ToString().Replace(" ", "") + "”的“" + rowMergeView1.Columns[xitongshezhicolumn].Name + "”的信息维护";
                    // The grid cell is updated locally instead of reloading, so other cells in the
                    // row keep the values loaded earlier.
                    rowMergeView1.Rows[xitongshezhirow].Cells[xitongshezhicolumn].Value = shuaxinneirong;
                    break;
                case "版本信息":
                    // Changing the version file only shows this warning; it does not block the
                    // edit.
                    if (rowMergeView1.Columns[xitongshezhicolumn].Name == "版本文件")
                    {
                        MessageBox.Show("修改版本文件前，请务必确认服务器中的相关软件已经进行了更新！");
                    }
                    if (MessageBox.Show("您将修改版本信息的“" + rowMergeView1.Columns[xitongshezhicolumn].Name + "”，内容为：\r\n" + shuaxinneirong, "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        break;
                    }
                    // Editing 升级说明 also prepends an entry to 升级说明历史. With version file 2.1, new
                    // text fix and previous history H, the history becomes ★版本-2.1, a line break,
                    // fix, a line break, then H. The history cell in the grid is set to the same
                    // string.
                    if (rowMergeView1.Columns[xitongshezhicolumn].Name == "升级说明")
                    {
                        saomiaowenjianmingcheng = "★版本-" + rowMergeView1.Rows[xitongshezhirow].Cells["版本文件"].Value.ToString() + "\r\n" + shuaxinneirong + "\r\n" + rowMergeView1.Rows[xitongshezhirow].Cells["升级说明历史"].Value.ToString();
                        // 修改人 stores the user name with thisdate appended directly, with no
                        // separator between them.
                        str = "update 版本信息 set " + rowMergeView1.Columns[xitongshezhicolumn].Name + "='" + zhuanyi(shuaxinneirong)
                                + "',修改人='" + Publec_Class.UserName + Form1.jichulei.thisdate()
                                + "',升级说明历史='" + zhuanyi(saomiaowenjianmingcheng) + "' where sheetid='"
                                + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'";
                        rowMergeView1.Rows[xitongshezhirow].Cells["升级说明历史"].Value = saomiaowenjianmingcheng;
                    }
                    else
                    {
                        str = "update 版本信息 set " + rowMergeView1.Columns[xitongshezhicolumn].Name + "='" + zhuanyi(shuaxinneirong)
                                + "',修改人='" + Publec_Class.UserName + Form1.jichulei.thisdate()
                                + "' where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'";
                    }
                    // Both sub-branches leave their statement in str, so a single execution here
                    // covers either one.
                    OptionData.ExSQL(str);
                    richTextBox说明.Text = "您完成了版本信息的维护";
                    rowMergeView1.Rows[xitongshezhirow].Cells[xitongshezhicolumn].Value = shuaxinneirong;
                    break;
                case "产品信息":
                    // Product and storage-location edits ask for a single confirmation. Declining
                    // skips the write and the grid update, but the button is still hidden
                    // afterwards.
                    if (MessageBox.Show("您将修改产品对标信息，请务必慎重选择！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        str = "update 基础表产品信息 set " + rowMergeView1.Columns[xitongshezhicolumn].Name + "='" + zhuanyi(shuaxinneirong) + "' where sheetid='"
                            + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'";
                        OptionData.ExSQL(str);
                        richTextBox说明.Text = "您完成了产品信息的维护";
                        rowMergeView1.Rows[xitongshezhirow].Cells[xitongshezhicolumn].Value = shuaxinneirong;
                    }
                    break;
                case "库存地点主数据":
                    if (MessageBox.Show("您将修改库存地点主数据，请务必慎重选择！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        str = "update 基础表_库存地点主数据 set " + rowMergeView1.Columns[xitongshezhicolumn].Name + "='" + zhuanyi(shuaxinneirong) + "' where sheetid='"
                            + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'";
                        OptionData.ExSQL(str);
                        richTextBox说明.Text = "您完成了库存地点主数据的维护";
                        rowMergeView1.Rows[xitongshezhirow].Cells[xitongshezhicolumn].Value = shuaxinneirong;
                    }
                    break;
                case "组织机构编码":
                    // Organisation codes and work-record tree settings need three successive Yes
                    // answers. A No at any of the three dialogs skips the write.
                    if (MessageBox.Show("您将修改窗体设置为：“" + shuaxinneirong + "”，请务必慎重选择！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("请务必慎重选择：“" + shuaxinneirong + "”，请再选择一次！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (MessageBox.Show("请务必慎重选择：“" + shuaxinneirong + "”，这次选择后，将修改！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                str = "update 基础表组织机构编码 set " + rowMergeView1.Columns[xitongshezhicolumn].Name + " ='" + zhuanyi(shuaxinneirong) + "' where sheetid='"
                                    + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'";
                                OptionData.ExSQL(str);
                                richTextBox说明.Text = "您完成了窗体内容的维护";
                                rowMergeView1.Rows[xitongshezhirow].Cells[xitongshezhicolumn].Value = shuaxinneirong;
                            }

                        }
                    }
                    break;
                case "树视图工作记录设置":
                    if (MessageBox.Show("您将修改树视图工作记录设置为：“" + shuaxinneirong + "”，请务必慎重选择！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("请务必慎重选择：“" + shuaxinneirong + "”，请再选择一次！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (MessageBox.Show("请务必慎重选择：“" + shuaxinneirong + "”，这次选择后，将修改！", "请选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                str = "update 树视图_工作记录 set " + rowMergeView1.Columns[xitongshezhicolumn].Name + "='" + zhuanyi(shuaxinneirong) + "' where sheetid='"
                                    + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'";
                                OptionData.ExSQL(str);
                                richTextBox说明.Text = "您完成了树视图_工作记录的维护";
                                rowMergeView1.Rows[xitongshezhirow].Cells[xitongshezhicolumn].Value = shuaxinneirong;
                            }

                        }
                    }
                    break;
            }
            // Hidden after every completed branch, including declined confirmations and refused
            // role changes, so another edit has to make the button visible again.
            button维护上传.Visible = false;
        }
  

        /// <summary>
        /// Prepares one of the four workbook sheets for upload. The panel, text and
        /// shangchuanneirong are cleared first, so any text in comboBox2 that matches no case
        /// leaves an empty grid and a hidden upload panel.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBox说明.Text = "";
            shangchuanneirong = "";
            panel是否上传.Visible = false;
            // Clearing the grid's columns before binding the new table removes columns and
            // settings left over from the item shown before.
            rowMergeView1.Columns.Clear();
            systemsetdt = new DataTable();
            switch (comboBox2.Text.Replace(" ", ""))
            {
                case "流通费类型":
                    // Each case reads a sheet of 流通费用测算.xlsx from Form1.DataPath. The sheet name
                    // is also written to shangchuanneirong, and the upload step later reads that
                    // field to tell which data it holds.
                    systemsetdt = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\流通费用测算.xlsx", "流通费类型", 1, "");
                    rowMergeView1.DataSource = systemsetdt;
                    richTextBox说明.Text = "您将上传“流通费类型”信息，请仔细检查后上传！";
                    shangchuanneirong = "流通费类型";
                    panel是否上传.Visible = true;
                    break;
                case "流通费基础费用":
                    systemsetdt = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\流通费用测算.xlsx", "流通费基础费用", 1, "");
                    rowMergeView1.DataSource = systemsetdt;
                    richTextBox说明.Text = "您将上传“流通费基础费用”信息，请仔细检查后上传！";
                    shangchuanneirong = "流通费基础费用";
                    panel是否上传.Visible = true;
                    break;
                case "流通费产品":
                    systemsetdt = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\流通费用测算.xlsx", "流通费产品", 1, "");
                    rowMergeView1.DataSource = systemsetdt;
                    richTextBox说明.Text = "您将上传“流通费产品”信息，请仔细检查后上传！";
                    shangchuanneirong = "流通费产品";
                    panel是否上传.Visible = true;
                    break;
                // The combo text 企业库维护 maps to the sheet, and to the shangchuanneirong value, 企业库.
                case "企业库维护":
                    systemsetdt = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\流通费用测算.xlsx", "企业库", 1, "");
                    rowMergeView1.DataSource = systemsetdt;
                    richTextBox说明.Text = "您将上传“企业库”信息，请仔细检查后上传！";
                    shangchuanneirong = "企业库";
                    panel是否上传.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Loads the table for the chosen item and resets all selection state. The selected row and
        /// column go to -1, and the maintain, export and delete controls are turned off until the
        /// grid is bound and a cell is chosen. Any exception is passed on to the caller unchanged.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                richTextBox说明.Text = "";
                xitongshezhirow = -1;
                xitongshezhicolumn = -1;
                rowMergeView1.DataSource = null;
                // Spaces are removed from the combo text, so the case labels here and in the other
                // handlers are written without spaces.
                xiugaixiangmu = comboBox1.Text.Replace(" ", "");

                button维护上传.Visible = false;
                button导出.Visible = false;
                删除ToolStripMenuItem.Enabled = false;
                rowMergeView1.AllowUserToAddRows = false;

                // Only 工作前安全分析 enables the grid's new-row line, which is what lets the maintain
                // handler insert records for that item.
                ds = new DataSet();
                switch (xiugaixiangmu)
                {
                    case "树视图报表设置":
                        str = "select * from 树视图_报表  order by 第一级编码,第二级编码";
                        ds = OptionData.ExSQLDataSet(str, "树视图_报表");
                        break;
                    case "树视图工作记录设置":
                        str = "select * from 树视图_工作记录  order by 单位编码,convert(说明,char(255)),树视图内容,第一级名称,第二级名称,第三级名称";
                        ds = OptionData.ExSQLDataSet(str, "树视图_工作记录");
                        break;
                    case "组织机构编码":
                        str = "select * from 基础表组织机构编码  order by 机构编码";
                        ds = OptionData.ExSQLDataSet(str, "基础表组织机构编码");
                        break;
                    case "用户信息":
                        // User information lists its columns explicitly, so the password column
                        // itself is not loaded into the grid, and rows are ordered by workshop
                        // code, display order, then user name.
                        str = "select sheetid,工厂编码,工厂名称,车间编码,车间名称,用户名,账号,显示顺序,联系方式,工作动态浏览权限,系统权限,密码状态,注册码,上次登陆时间,岗位职责,产品浏览权限 from 基础表用户信息 order by 车间编码,显示顺序,用户名";
                        ds = OptionData.ExSQLDataSet(str, "基础表用户信息");
                        break;
                    case "文本窗口设置":
                        str = "select * from 文本窗口设置  order by 单位编码,窗体内容";
                        ds = OptionData.ExSQLDataSet(str, "文本窗口设置");
                        break;
                    case "产品信息":
                        str = "select 对标产品,sheetid, 产品大类, 产品中类,  产品编码, 规格牌号, 生产企业, 等级,  产品名称,  销售单位  from 基础表产品信息 where  销售单位 like '%zenmerix%'  order by 产品编码";
                        ds = OptionData.ExSQLDataSet(str, "基础表产品信息");
                        break;
                    case "工作前安全分析":
                        str = "Select * From 基础表_观察与沟通 order by 名称";
                        ds = OptionData.ExSQLDataSet(str, "基础表_观察与沟通");
                        rowMergeView1.AllowUserToAddRows = true;
                        break;
                    case "版本信息":
                        str = "Select * From 版本信息 order by sheetid";
                        ds = OptionData.ExSQLDataSet(str, "版本信息");
                        break;
                    case "库存地点主数据":
                        str = "Select * From 基础表_库存地点主数据 order by sheetid";
                        ds = OptionData.ExSQLDataSet(str, "基础表_库存地点主数据");
                        break;
                    case "资源库":
                        str = "Select sheetid,一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务 From 基础表_资源库 order by 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务";
                        ds = OptionData.ExSQLDataSet(str, "基础表_库存地点主数据");
                        break;
                    case "基础表excel设置":
                        str = "Select * From 基础表excel设置 order by sheetid";
                        ds = OptionData.ExSQLDataSet(str, "基础表excel设置");
                        break;
                }
                // Binding takes the first table of whatever the chosen query returned.
                rowMergeView1.DataSource = ds.Tables[0];
                // For users, the factory and workshop name columns are merged across equal
                // neighbouring rows, the user-name column stays frozen while scrolling, and the
                // code and account columns are hidden.
                if (xiugaixiangmu == "用户信息")
                {
                    rowMergeView1.MergeColumnNames.Add("工厂名称");
                    rowMergeView1.MergeColumnNames.Add("车间名称");
                    rowMergeView1.Columns["用户名"].Frozen = true;
                    rowMergeView1.Columns["工厂编码"].Visible = false;
                    rowMergeView1.Columns["车间编码"].Visible = false;
                    rowMergeView1.Columns["账号"].Visible = false;
                }

                // sheetid stays in the bound table but is hidden for every item. The update and
                // delete statements still read it from the hidden cell.
                rowMergeView1.Columns["sheetid"].Visible = false;
                button导出.Visible = true;

                // Column sorting is disabled, so rows keep the order set by each query's order by
                // clause.
                for (int i = 0; i < rowMergeView1.Columns.Count; i++)
                {
                    rowMergeView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            catch (Exception e1)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a code from the first two characters of hzgc. If they are 61, the input is
        /// returned unchanged; otherwise the prefix plus 00 is returned, so 3512 becomes 3500 while
        /// 6123 stays 6123. Input shorter than two characters makes Substring throw.
        /// </summary>
        private string huozugongchang(string hzgc)
        {
            string hzgc2 = hzgc.Substring(0, 2);
            if (hzgc2 != "61")
            {
                hzgc = hzgc2 + "00";
            }
            return hzgc;
        }

        /// <summary>
        /// Paints a 1-based row number in each row header, so row index 0 shows 1.
        /// </summary>
        private void rowMergeView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The text area is the header width minus 4 pixels at the row's position, and the
            // number is centred both ways within it.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                rowMergeView1.RowHeadersWidth - 4,
                e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics,
             (e.RowIndex + 1).ToString(),
             rowMergeView1.RowHeadersDefaultCellStyle.Font,
             rectangle,
             rowMergeView1.RowHeadersDefaultCellStyle.ForeColor,
             TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// Deletes the selected row after three successive confirmations; a No at any step deletes
        /// nothing.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您将删除信息，不能恢复，请务必慎重选择！", "请选择是否删除", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
            {
                    if (MessageBox.Show("请务必慎重选择，不能恢复，请再选择一次！", "请选择是否删除", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        if (MessageBox.Show("请务必慎重选择，不能恢复。这次选择后，将删除！", "请选择是否删除", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The table is chosen by the current item and the row is matched by
                            // its sheetid. Items without a case here, such as 版本信息 or 库存地点主数据, run
                            // no delete statement.
                            switch(xiugaixiangmu)
                            {
                                case "用户信息":
                                    OptionData.ExSQL(" delete  from 基础表用户信息 where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'");
                                    break;
                                case "工作前安全分析":
                                    OptionData.ExSQL(" delete  from 基础表_观察与沟通 where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'");
                                    break;
                                case "产品信息":
                                    OptionData.ExSQL(" delete  from 基础表产品信息 where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'");
                                    break;
                                case "树视图报表设置":
                                    OptionData.ExSQL(" delete  from 树视图_报表 where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'");
                                    break;
                                case "资源库":
                                    OptionData.ExSQL(" delete  from 基础表_资源库 where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'");
                                    break;
                                case "树视图工作记录设置":
                                    OptionData.ExSQL(" delete  from 树视图_工作记录 where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'");
                                    break;
                                case "组织机构编码":
                                    OptionData.ExSQL(" delete  from 基础表组织机构编码 where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'");
                                    break;
                                case "基础表excel设置":
                                    OptionData.ExSQL(" delete  from 基础表excel设置 where sheetid='" + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'");
                                    break;
                            }
                            // The row is also removed from the bound DataTable, so the grid drops
                            // it without a reload. This step runs for every item, including those
                            // that had no delete statement.
                            DataRow shanchu_hang = ((DataRowView)rowMergeView1.Rows[xitongshezhirow].DataBoundItem).Row;
                            shanchu_hang.Table.Rows.Remove(shanchu_hang);
                            // Resetting the selection stops the maintain and reset handlers from
                            // acting on whatever row moves into the removed row's index.
                            xitongshezhirow = -1;
                            删除ToolStripMenuItem.Enabled = false;
                        }
                    }
            }
        }

        /// <summary>
        /// Resets the selected user's password after two confirmations, using the same selected row
        /// index as the other handlers.
        /// </summary>
        private void 密码重置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您将重置“" + rowMergeView1.Rows[xitongshezhirow].Cells["用户名"].Value.ToString().Replace(" ", "") + "”的密码，请务必慎重选择！", "请选择是否重置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("请务必慎重选择，请再选择一次，这次选择后将重置“" + rowMergeView1.Rows[xitongshezhirow].Cells["用户名"].Value.ToString().Replace(" ", "") + "”的密码！", "请选择是否重置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The password is set to the result of jiami_m5 on an empty string, and 密码状态
                    // is blanked in the same statement.
                    str = "update 基础表用户信息 set 密码 ='" + Form1.jichulei.jiami_m5("") + "' , 密码状态 = '' where sheetid='"
                        + rowMergeView1.Rows[xitongshezhirow].Cells["sheetid"].Value.ToString().Replace(" ", "") + "'";
                    OptionData.ExSQL(str);
                    // Only the status cell is updated in the grid, because the password column is
                    // not part of the loaded user query.
                    rowMergeView1.Rows[xitongshezhirow].Cells["密码状态"].Value = "";
                    richTextBox说明.Text = "您完成了“" + rowMergeView1.Rows[xitongshezhirow].Cells["用户名"].Value.ToString().Replace(" ", "") + "”的密码重置";
                }
            }
        }

        /// <summary>
        /// Opens the password-change child window without blocking this form.
        /// </summary>
        private void button修改密码_Click(object sender, EventArgs e)
        {
            zentedor.功能窗体.子窗体.修改密码 修改密码 = new zentedor.功能窗体.子窗体.修改密码();
            修改密码.Show();
        }
    }
}
