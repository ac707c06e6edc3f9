/*
 * Four button handlers each load one worksheet from an Excel workbook into systemsetdt, bind it to
 * rowMergeView1 and, where checks exist, test its rows against each other and against lookup
 * tables queried through OptionData. A handler that passes writes a warning into richTextBox说明,
 * sets shangchuanneirong to a tag naming the sheet, and shows panel是否上传 so the upload can be
 * confirmed. The shared fields systemsetdt, shangchuanneirong, ds, dm and str are overwritten on
 * every click, so the tag and panel reflect only the most recent click. A failed check shows a
 * message and returns before the tag is set.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using zentedor.myclass;

namespace zentedor.功能窗体
{
    public partial class 系统设置 : Form
    {
        /// <summary>
        /// Loads the 用户信息 sheet and checks every row. Accounts already present in 基础表用户信息 are
        /// collected rather than rejected. Empty key fields, an account repeated in the sheet, a
        /// unit code that is not 6 or 8 characters long, and a unit code missing from 基础表组织机构编码
        /// each stop the handler.
        /// </summary>
        private void button用户信息设置_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the tag first means that a check failing later leaves no tag and keeps
                // the confirm panel hidden.
                chongfuzhanghao = "";
                shangchuanneirong = "";

                panel是否上传.Visible = false;
                rowMergeView1.Columns.Clear();

                systemsetdt = new System.Data.DataTable();
                systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "用户信息", 1, "");

                systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "用户信息", 1, "");
                if (systemsetdt.Rows.Count == 0)
                {
                    MessageBox.Show("“用户信息”表的内容是空值，烦请检查！");
                    return;
                }

                rowMergeView1.DataSource = systemsetdt;

                str = "select 账号 from 基础表用户信息 ";
               ds= new System.Data.DataSet();
               // ds holds every existing account, and each sheet row is looked up in it below.
               ds= OptionData.ExSQLDataSet(str, "基础表用户信息");

               dm = new System.Data.DataSet();
               str = "select 机构编码,机构名称 from 基础表组织机构编码 ";
               dm = OptionData.ExSQLDataSet(str, "基础表组织机构编码");
                for (int i = 0; i < systemsetdt.Rows.Count; i++)
                {
                    string[] stratexp = new string[5];
                    // Both ASCII and full-width spaces are removed, then only the text before the
                    // first '@' is used for the empty check and the database lookup; for example
                    // "zhang@dept" becomes "zhang".
                    string strcolumn = systemsetdt.Rows[i]["账号"].ToString().Replace(" ", "").Replace("　", "");
                    stratexp = strcolumn.Split('@');

                    if (systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "") == "" || systemsetdt.Rows[i]["单位名称"].ToString().Replace(" ", "") == "" || systemsetdt.Rows[i]["用户名"].ToString().Replace(" ", "") == ""|| stratexp[0] == "")
                    {
                        MessageBox.Show("“单位编码、单位名称、用户名、账号”不能有空值，烦请检查！");
                        return;
                    }
                    if (ds.Tables[0].Select("账号 = '" + stratexp[0] + "'").Length > 0)
                    {
                        // Existing accounts build a caret-prefixed list, for example "^a^b", which
                        // is shown later as an update warning.
                        chongfuzhanghao += "^" + stratexp[0];
                    }

                    // This duplicate test uses the whole account with only ASCII spaces removed,
                    // not the part before '@', so "a@x" and "a@y" both pass. Select also matches
                    // the current row, so a count above 1 means a repeat.
                    if (systemsetdt.Select("账号 = '" + systemsetdt.Rows[i]["账号"].ToString().Replace(" ", "")+ "'").Length > 1)
                    {
                        MessageBox.Show("账号“" + systemsetdt.Rows[i]["账号"].ToString().Replace(" ", "") + "”在设置表中不能重复设置，烦请检查！");
                        return;
                    }

                    if (systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "").Replace("　", "").Length != 6&& systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "").Replace("　", "").Length != 8)
                    {
                        MessageBox.Show("单位编码“" + systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "") + "”的位数不正确，烦请检查！");
                        return;
                    }

                    if (dm.Tables[0].Select("机构编码 = '" + systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "").Replace("　", "") + "'").Length==0)
                    {
                        MessageBox.Show("单位编码“" + systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "") + "”在系统中不存在，烦请检查！");
                        return;
                    }
                }


                if (chongfuzhanghao != "")
                {
                    // The prefix is added only when at least one account already exists; otherwise
                    // the explanation starts directly with the upload notice.
                    chongfuzhanghao = "有以下账号在系统中已存在，将更新这些账号的信息，请务必慎重选择！\r\n" + chongfuzhanghao + "\r\n";
                }
                richTextBox说明.Text = chongfuzhanghao + "您将上传用户信息，这个信息很重要，上传后将不能修改，请仔细检查后选择是否上传";

                shangchuanneirong = "用户信息";
                panel是否上传.Visible = true;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Loads the 组织机构编码 sheet and requires each code to be new, unique within the sheet, of an
        /// even length from 2 to 8, and attached to an existing parent code.
        /// </summary>
        private void button机构编码设置_Click(object sender, EventArgs e)
        {
            try
            {
                shangchuanneirong = "";

                panel是否上传.Visible = false;
                rowMergeView1.Columns.Clear();

                systemsetdt = new System.Data.DataTable();
                systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "组织机构编码", 1, "");

                if (systemsetdt.Rows.Count==0)
                {
                    MessageBox.Show("“组织机构编码”表的内容是空值，烦请检查！");
                    return;
                }

                rowMergeView1.DataSource = systemsetdt;

                dm = new System.Data.DataSet();
                str = "select 机构编码,机构名称 from 基础表组织机构编码 ";
                dm = OptionData.ExSQLDataSet(str, "基础表组织机构编码");
                for (int i = 0; i < systemsetdt.Rows.Count; i++)
                {
                    // Only ASCII spaces are stripped here, unlike the unit code check in the user
                    // handler.
                    if (systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ","").Length != 2 && systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length != 4 && systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length != 6 && systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length != 8)
                    {
                        MessageBox.Show("组织机构编码“" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "”的位数不正确，烦请检查！");
                        return;
                    }
                    if (systemsetdt.Rows[i]["机构名称"].ToString().Replace(" ","") == "")
                    {
                        MessageBox.Show("组织机构编码“" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "”的机构名称不能为空值，烦请检查！");
                        return;
                    }
                    // Unlike accounts in the user handler, a code that already exists in the
                    // database stops the upload.
                    if (dm.Tables[0].Select("机构编码 = '" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "'").Length > 0)
                    {
                        MessageBox.Show("组织机构编码“" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "”在数据库中已存在，不能重复设置，烦请检查！");
                        return;
                    }

                    if (systemsetdt.Select("机构编码 = '" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "'").Length > 1)
                    {
                        MessageBox.Show("组织机构编码“" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "”在设置表中不能重复设置，烦请检查！");
                        return;
                    }

                    // Codes longer than 2 characters need a parent code, formed by dropping the
                    // last two characters, in either the sheet or the database. For example
                    // "010203" needs "0102". Row order does not matter because the whole sheet is
                    // searched.
                    if (systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length> 2&& systemsetdt.Select("机构编码 = '" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Substring(0,systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length-2) + "'").Length == 0&& dm.Tables[0].Select("机构编码 = '" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Substring(0, systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length-2) + "'").Length == 0)
                    {
                        MessageBox.Show("组织机构编码“" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "”没有上一级机构编码，烦请检查！");
                        return;
                    }
                }


                richTextBox说明.Text = "您将上传组织机构编码信息，这个信息很重要，上传后将不能修改，请仔细检查后选择是否上传";

                shangchuanneirong = "组织机构编码";
                panel是否上传.Visible = true;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Has no empty-sheet or content checks and does not clear the tag or grid columns first,
        /// so it always ends with the confirm panel shown.
        /// </summary>
        private void button资源库设置_Click(object sender, EventArgs e)
        {
            systemsetdt = new System.Data.DataTable();
            systemsetdt = Form1.NPOIclass.ReadFromExcel(systemset, "资源库", 1, "");

            rowMergeView1.DataSource = systemsetdt;

            richTextBox说明.Text = "您将上传资源库信息，这个信息很重要，请仔细检查后上传！";

            shangchuanneirong = "资源库";
            panel是否上传.Visible = true;
        }

        private void button有机罐存_基础表更新_Click(object sender, EventArgs e)
        {
            shangchuanneirong = "";

            panel是否上传.Visible = false;
            rowMergeView1.Columns.Clear();

            systemsetdt = new System.Data.DataTable();
            // Reads from a fixed workbook under Form1.DataPath instead of the systemset path used
            // by the other handlers.
            systemsetdt = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\上传报表.xlsx", "有机化工产品罐存_基础表_设置", 1, "");

            if (systemsetdt.Rows.Count == 0)
            {
                // An empty sheet is reported in the text box instead of a message box; the tag
                // stays cleared and the panel stays hidden.
                richTextBox说明.Text = "没有找到“有机产品罐存_基础表更新”信息，烦请检查！";
                return;
            }

            rowMergeView1.DataSource = systemsetdt;

            richTextBox说明.Text = "您将上传东北公司“有机产品罐存_基础表更新”信息，这个信息很重要，请仔细检查后上传！";

            shangchuanneirong = "有机产品罐存_基础表更新";
            panel是否上传.Visible = true;
        }
    }
}
