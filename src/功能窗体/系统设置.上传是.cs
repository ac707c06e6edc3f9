/*
 * Writes a previewed upload into the database once the user confirms it, choosing the work by the
 * pending upload kind in shangchuanneirong. Most branches walk the rows of the form's systemsetdt
 * table, check them against master tables read once into DataTables, and then insert, update or
 * delete through OptionData.ExSQL, whose @pN placeholders are filled by position from the
 * arguments that follow the SQL text. The EXCEL表设置 branch instead stores excelbiaoset for
 * excelplantID, and the 用户信息 and 组织机构编码 branches also read the form's dm and ds. Each branch
 * reports its outcome in richTextBox说明, and a branch that returns early skips the final step that
 * clears shangchuanneirong.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using MySql.Data.MySqlClient;
using zentedor.myclass;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using Word = Microsoft.Office.Interop.Word;
namespace zentedor.功能窗体
{
    public partial class 系统设置 : Form
    {
        /// <summary>
        /// Runs when the user confirms the preview. It hides the confirmation panel at once, works
        /// out dangqian and thisAccountRealName for the branches that need them, and then
        /// dispatches on shangchuanneirong. Branches that write row by row stop at the first row
        /// whose conversion or query throws, and the rows already written stay in the database.
        /// Status text is built in the branch, and some branches replace the earlier box text while
        /// others append to it.
        /// </summary>
        private void button上传是_Click(object sender, EventArgs e)
        {
            // The picker is switched to a year.month display and its value is moved back two
            // months. The line below then reads Text in that display format, so dangqian becomes
            // the first day of the month two months before the picker's previous value, written as
            // yyyy.MM.01.
            dateTimePicker1.CustomFormat = "yyyy.MM";
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.Value = dateTimePicker1.Value.AddMonths(-2);//Mono的Text赋值按自定义格式解析，改为直接赋Value
            // dangqian is the cutoff used by the sales delivery branch for the two tables that
            // keep only recent rows. Rows dated before it are deleted from those tables after each
            // delivery upload.
            string dangqian = dateTimePicker1.Text.ToString() + ".01";
            // wukuned collects names that were not found in a master table: stock locations in the
            // stock and plan branches, and settlement units in the delivery branch. Most branches
            // only show it in the status text instead of stopping on it.
            string wukuned = "";
            panel是否上传.Visible = false;
            // m collects unknown product names or codes for the status text. Some branches use a
            // non-empty m to stop before writing anything. The product upload branches instead
            // seed it with "^" and use it to remember codes already inserted in the same run.
            string m = "";
            // thisAccountRealName joins the current date-time and the user name with "^". Several
            // branches store it in 录入日期, and the plan branch cuts a month prefix from its start.
            String thisAccountRealName = Form1.jichulei.this_datetime() + "^" + Publec_Class.UserName;
            // Each case label must equal the text the preview step put into shangchuanneirong. A
            // value that matches no case runs no branch, and only the clearing after the switch
            // takes place.
            switch (shangchuanneirong)
            {
                // Competitor ledger. Every distinct product name in the upload must already exist
                // in 基础表_全部产品信息. If any name is missing, the names are listed in red and nothing
                // is written. Otherwise each upload row is inserted as a new ledger row or updated
                // in place.
                case "竞争对手台账":
                    DataTable dt主数据竞争对手台账 = OptionData.ExSQLDataSet("select 产品名称,产品大类,产品中类 from 基础表_全部产品信息 ", "基础表_全部产品信息").Tables[0];
                    // ToTable with distinct set to true yields each product name once, so a name
                    // repeated across many upload rows is checked only once against the master
                    // table.
                    DataTable dt竞争对手台账产品 = systemsetdt.DefaultView.ToTable(true, new string[] { "产品名称" });
                    for (int ii = 0; ii < dt竞争对手台账产品.Rows.Count; ii++)
                    {
                        if (dt主数据竞争对手台账.Select("产品名称 = '" + dt竞争对手台账产品.Rows[ii]["产品名称"].ToString() + "' ").Length == 0 && !m.Contains("^" + dt竞争对手台账产品.Rows[ii]["产品名称"].ToString() + "^"))
                        {
                            // Names are wrapped as ^name^ so that the Contains check above
                            // compares whole names and not parts of longer names.
                            m = m + "^" + dt竞争对手台账产品.Rows[ii]["产品名称"].ToString() + "^\r\n";
                        }
                    }
                    if (m != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n以下产品名称不在系统中，烦请检查，谢谢。\r\n" + m;
                        // Selecting the whole text before setting the colour turns everything in
                        // the box red, including any text that was already there before this
                        // message.
                        richTextBox说明.Select(0, richTextBox说明.Text.Length);
                        richTextBox说明.SelectionColor = Color.Red;
                        return;
                    }
                    else
                    {
                        // The existing ledger is read once, before any write. Rows are matched on
                        // trimmed product name and company name. A pair already present is updated
                        // through its first sheetid, and any other pair is inserted. Because the
                        // copy is not read again, two upload rows carrying the same new pair are
                        // both inserted.
                        DataTable dttttt = OptionData.ExSQLDataSet("select sheetid,产品名称,企业名称 from 基础表_竞争对手台账 ", "基础表_竞争对手台账").Tables[0];
                        for (int jj = 0; jj < systemsetdt.Rows.Count; jj++)
                        {
                            dttttt.DefaultView.RowFilter = "产品名称 = '" + systemsetdt.Rows[jj]["产品名称"].ToString().Replace(" ", "") + "' and 企业名称 = '" + systemsetdt.Rows[jj]["企业名称"].ToString().Replace(" ", "") + "' ";
                            // The master copy is filtered to the same product so DefaultView[0]
                            // can supply 产品大类 and 产品中类 for the insert. The name check above is
                            // what makes a match expected here.
                            dt主数据竞争对手台账.DefaultView.RowFilter = "产品名称 = '" + systemsetdt.Rows[jj]["产品名称"].ToString().Replace(" ", "") + "' ";
                            if (dttttt.DefaultView.Count == 0)
                            {
                                // New rows take their class fields from the master table, not from
                                // the sheet. The capacity and share columns are parsed with
                                // double.Parse, so a blank or non-numeric cell throws and ends the
                                // upload with the earlier rows already saved.
                                OptionData.ExSQL("INSERT INTO 基础表_竞争对手台账 (分类,省,城市,企业名称,产品大类,产品中类,产品名称,已投产产能,在建产能,在建产能投产日期,后期预计建设产能,合计产能,产能占区域总产能比例,产品质量,产品价格,营销策略和特点,发展动态,备注,负责人,联系人) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19)", systemsetdt.Rows[jj]["分类"].ToString(), systemsetdt.Rows[jj]["省"].ToString(), systemsetdt.Rows[jj]["城市"].ToString(), systemsetdt.Rows[jj]["企业名称"].ToString().Replace(" ", ""), dt主数据竞争对手台账.DefaultView[0]["产品大类"].ToString().Replace(" ", ""), dt主数据竞争对手台账.DefaultView[0]["产品中类"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品名称"].ToString().Replace(" ", ""), double.Parse(systemsetdt.Rows[jj]["已投产产能"].ToString()), double.Parse(systemsetdt.Rows[jj]["在建产能"].ToString()), systemsetdt.Rows[jj]["在建产能投产日期"].ToString().Replace(" ", ""), double.Parse(systemsetdt.Rows[jj]["后期预计建设产能"].ToString()), double.Parse(systemsetdt.Rows[jj]["合计产能"].ToString()), double.Parse(systemsetdt.Rows[jj]["产能占区域总产能比例"].ToString()), systemsetdt.Rows[jj]["产品质量"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品价格"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["营销策略和特点"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["发展动态"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["备注"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["负责人"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["联系人"].ToString().Replace(" ", ""));
                            }
                            else
                            {
                                // An update leaves 产品名称, 企业名称 and the class fields unchanged,
                                // because the pair is the match key. The parameters are
                                // positional, so the sheetid must stay as the last argument to
                                // fill @p16.
                                OptionData.ExSQL("update 基础表_竞争对手台账 set   省=@p0,城市=@p1,在建产能投产日期=@p2,产品质量=@p3,产品价格=@p4,营销策略和特点=@p5,发展动态=@p6,备注=@p7,负责人=@p8,联系人=@p9,分类=@p10,已投产产能=@p11,在建产能=@p12 ,后期预计建设产能=@p13,合计产能=@p14,产能占区域总产能比例=@p15 where sheetid=@p16 ", systemsetdt.Rows[jj]["省"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["城市"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["在建产能投产日期"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品质量"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品价格"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["营销策略和特点"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["发展动态"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["备注"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["负责人"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["联系人"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["分类"].ToString().Replace(" ", ""), Convert.ToDouble(systemsetdt.Rows[jj]["已投产产能"].ToString().Replace(" ", "")), double.Parse(systemsetdt.Rows[jj]["在建产能"].ToString().Replace(" ", "")), double.Parse(systemsetdt.Rows[jj]["后期预计建设产能"].ToString().Replace(" ", "")), double.Parse(systemsetdt.Rows[jj]["合计产能"].ToString().Replace(" ", "")), double.Parse(systemsetdt.Rows[jj]["产能占区域总产能比例"].ToString().Replace(" ", "")), dttttt.DefaultView[0]["sheetid"].ToString());
                            }


                        }
                        // The completion message is appended to the existing status text instead
                        // of replacing it.
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n您完成了“竞争对手台账”的上传。";
                    }
                    break;

                case "客户台账":

                    return;

                // Monthly sales plan. The whole ledger is loaded once, and each upload row is
                // matched on 月份, 客户名称, 产品大类 and 产品名称. A new combination is inserted with its plan,
                // and an existing one gets the new plan, the customer grade and a recomputed
                // completion rate.
                case "月销售计划":
                    DataSet ds台账月销售计划 = OptionData.ExSQLDataSet("select * from 基础表_客户月销量台账_合成树脂 ", "基础表_客户月销量台账_合成树脂");

                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        ds台账月销售计划.Tables[0].DefaultView.RowFilter = "月份 = '" + systemsetdt.Rows[ii]["月份"].ToString().Replace(" ", "") + "' and  客户名称 = '" + systemsetdt.Rows[ii]["客户名称"].ToString().Replace(" ", "") + "' and  产品大类 = '" + systemsetdt.Rows[ii]["产品大类"].ToString() + "' and 产品名称 = '" + systemsetdt.Rows[ii]["产品名称"].ToString() + "'";
                        if (ds台账月销售计划.Tables[0].DefaultView.Count == 0)
                        {
                            OptionData.ExSQL("insert into 基础表_客户月销量台账_合成树脂(客户等级,月份, 产品大类,产品名称, 客户名称, 月计划量) values ( @p0,@p1, @p2, @p3, @p4, @p5)", systemsetdt.Rows[ii]["客户等级"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["月份"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["产品大类"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["产品名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["客户名称"].ToString().Replace(" ", ""), Convert.ToDouble(systemsetdt.Rows[ii]["月计划量"].ToString().Replace(" ", "")));
                        }
                        else
                        {
                            // 完成率 is 100 × stored 月销量 ÷ the new 月计划量, and it stays 0 when no sales
                            // figure is stored yet. Example: sales 45 against a plan of 60 give
                            // 75.
                            double wancheng = 0;
                            if (ds台账月销售计划.Tables[0].DefaultView[0]["月销量"].ToString() != "")
                            {
                                wancheng = 100 * Convert.ToDouble(ds台账月销售计划.Tables[0].DefaultView[0]["月销量"].ToString()) / Convert.ToDouble(systemsetdt.Rows[ii]["月计划量"].ToString());
                            }
                            // Formatting with F0 and parsing the result back rounds the rate to a
                            // whole number, so 66.67 becomes 67. The row to change is found by the
                            // sheetid of the first ledger match.
                            OptionData.ExSQL("update 基础表_客户月销量台账_合成树脂 set   客户等级=@p0,月计划量=@p1,完成率=@p2 where sheetid=@p3", systemsetdt.Rows[ii]["客户等级"].ToString().Replace(" ", ""), Convert.ToDouble(systemsetdt.Rows[ii]["月计划量"].ToString().Replace(" ", "")), double.Parse(wancheng.ToString("F0")), ds台账月销售计划.Tables[0].DefaultView[0]["sheetid"].ToString().Replace(" ", ""));

                        }
                    }
                    richTextBox说明.Text = "您完成了“月销售计划”的上传。";
                    break;
                // Enterprise warehouse list. Only 库存地点 codes not yet in 基础表_流通费用_企业库 are inserted,
                // and existing codes are left unchanged. The sheet's 省描述, 城市描述 and 供应商描述 columns
                // fill the table's 省, 城市 and 供应商 columns.
                case "企业库":
                    // The table is read once before the loop, so a new code that appears twice in
                    // one upload is inserted twice.
                    DataSet ds台账 = OptionData.ExSQLDataSet("select * from 基础表_流通费用_企业库 ", "基础表_流通费用_企业库");
                    for (int iii = 0; iii < systemsetdt.Rows.Count; iii++)
                    {
                        if (ds台账.Tables[0].Select("库存地点 = '" + systemsetdt.Rows[iii]["库存地点"].ToString().Replace(" ", "") + "' ").Length == 0)
                        {
                            str = "insert into 基础表_流通费用_企业库(库存地点, 库存地点描述, 省, 城市, 供应商) values ( @p0, @p1, @p2, @p3, @p4)";
                            OptionData.ExSQL(str, systemsetdt.Rows[iii]["库存地点"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["库存地点描述"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["省描述"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["城市描述"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["供应商描述"].ToString().Replace(" ", ""));
                        }


                    }
                    richTextBox说明.Text = "您完成了“企业库”的上传。";
                    break;
                // Cost type list. The table is emptied and then filled from the upload, so
                // afterwards it holds only the uploaded rows.
                case "流通费类型":
                    OptionData.ExSQL("truncate table  基础表_流通费用_费用类型");
                    DataSet ds台账类型 = OptionData.ExSQLDataSet("select * from 基础表_流通费用_费用类型 ", "基础表_流通费用_费用类型");
                    for (int iii = 0; iii < systemsetdt.Rows.Count; iii++)
                    {
                        if (ds台账类型.Tables[0].Select("属性 = '" + systemsetdt.Rows[iii]["属性"].ToString().Replace(" ", "") + "' and 装运条件 = '" + systemsetdt.Rows[iii]["装运条件"].ToString().Replace(" ", "") + "'  and 费用名称 = '" + systemsetdt.Rows[iii]["费用名称"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            str = "insert into 基础表_流通费用_费用类型(属性, 装运条件, 序号, 费用名称,运费不可抵税标识) values ( @p0, @p1, @p2, @p3, @p4)";
                            OptionData.ExSQL(str, systemsetdt.Rows[iii]["属性"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["装运条件"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["序号"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["费用名称"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["运费不可抵税标识"].ToString().Replace(" ", ""));
                        }

                    }
                    richTextBox说明.Text = "您完成了“流通费类型”的上传。";
                    break;
                // Basic costs. The table is emptied, and then every row with a positive 费用 is
                // inserted with today's date and the user's name. A blank 费用 counts as 0, so that
                // row is skipped together with rows holding zero or negative amounts.
                case "流通费基础费用":
                    OptionData.ExSQL("truncate table  基础表_流通费用_基础费用");
                    // The date is taken once, so every row of one upload gets the same 录入日期.
                    string dangqian_liutongfeijichufeiyong = Form1.jichulei.thisdate();
                    DataSet ds台账些费用 = OptionData.ExSQLDataSet("select * from 基础表_流通费用_基础费用 ", "基础表_流通费用_基础费用");
                    for (int iii = 0; iii < systemsetdt.Rows.Count; iii++)
                    {
                        double xinfeiyong = 0;
                        if (systemsetdt.Rows[iii]["费用"].ToString().Replace(" ", "") != "")
                        {
                            xinfeiyong = Convert.ToDouble(systemsetdt.Rows[iii]["费用"].ToString().Replace(" ", ""));
                        }
                        if (xinfeiyong > 0)
                        {
                            // A stored row counts as a match only when all six of 销售大区, 生产企业,
                            // 产品名称, 终到站, 装运条件 and 费用名称 are equal. Only in that case is the user
                            // asked before the amount changes.
                            if (ds台账些费用.Tables[0].Select("销售大区 = '" + systemsetdt.Rows[iii]["销售大区"].ToString().Replace(" ", "") + "' and 生产企业 = '" + systemsetdt.Rows[iii]["生产企业"].ToString().Replace(" ", "") + "' and 产品名称 = '" + systemsetdt.Rows[iii]["产品名称"].ToString().Replace(" ", "") + "' and 终到站 = '" + systemsetdt.Rows[iii]["终到站"].ToString().Replace(" ", "") + "'  and 装运条件 = '" + systemsetdt.Rows[iii]["装运条件"].ToString().Replace(" ", "") + "'  and 费用名称 = '" + systemsetdt.Rows[iii]["费用名称"].ToString().Replace(" ", "") + "'").Length == 0)
                            {
                                str = "insert into 基础表_流通费用_基础费用( 销售大区,生产企业, 产品名称, 始发站, 终到站, 装运条件, 录入日期, 费用名称, 费用,录入人员,说明) values(  @p0,@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9,@p10)";
                                OptionData.ExSQL(str, systemsetdt.Rows[iii]["销售大区"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["生产企业"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["产品名称"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["始发站"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["终到站"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["装运条件"].ToString().Replace(" ", ""), dangqian_liutongfeijichufeiyong, systemsetdt.Rows[iii]["费用名称"].ToString().Replace(" ", ""), xinfeiyong, Publec_Class.UserName, systemsetdt.Rows[iii]["说明"].ToString().Replace(" ", ""));
                            }
                            else
                            {
                                // Changing an existing amount needs two Yes answers in a row. No
                                // at either box leaves that row as it was, and the loop goes on
                                // with the next upload row.
                                if (MessageBox.Show("您将更新“" + systemsetdt.Rows[iii]["销售大区"].ToString() + "__" + systemsetdt.Rows[iii]["生产企业"].ToString() + "__" + systemsetdt.Rows[iii]["产品名称"].ToString() + "__" + systemsetdt.Rows[iii]["终到站"].ToString() + "__" + systemsetdt.Rows[iii]["运输方式"].ToString() + "__" + systemsetdt.Rows[iii]["费用名称"].ToString() + "”的基础费用，调整为" + xinfeiyong.ToString() + "元/吨，请务必慎重选择！", "请选择是否调整", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    if (MessageBox.Show("请务必慎重选择，请再选择一次，这次选择后将调整", "请选择是否调整", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // The update uses the same six columns as the match and
                                        // sets date, user, amount and note on every matching row.
                                        // The note is taken from the sheet even when that cell is
                                        // blank.
                                        str = "update 基础表_流通费用_基础费用 set  录入日期 = @p0, 录入人员 = @p1, 费用 = @p2　, 说明 = @p3　 where 销售大区 = @p4 and 生产企业 = @p5 and 产品名称 = @p6 and 终到站 = @p7  and 装运条件 = @p8  and 费用名称 = @p9";
                                        OptionData.ExSQL(str, dangqian_liutongfeijichufeiyong, Publec_Class.UserName, xinfeiyong, systemsetdt.Rows[iii]["说明"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["销售大区"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["生产企业"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["产品名称"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["终到站"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["装运条件"].ToString().Replace(" ", ""), systemsetdt.Rows[iii]["费用名称"].ToString().Replace(" ", ""));
                                    }

                                }

                            }
                        }

                    }

                    richTextBox说明.Text = "您完成了“流通费基础费用”的上传。";
                    break;

                // Statistics products. The table is emptied and refilled. Rows with a blank 名称 are
                // skipped, and the rest are keyed on 销售大区, 生产企业, 产品类别 and 名称.
                case "流通费产品":
                    OptionData.ExSQL("truncate table  基础表_流通费用_统计产品");
                    DataSet dsld = OptionData.ExSQLDataSet("select * from 基础表_流通费用_统计产品 ", "基础表_流通费用_统计产品");
                    for (int iiii = 0; iiii < systemsetdt.Rows.Count; iiii++)
                    {

                        dsld.Tables[0].DefaultView.RowFilter = "销售大区 = '" + systemsetdt.Rows[iiii]["销售大区"].ToString().Replace(" ", "") + "' and 生产企业 = '" + systemsetdt.Rows[iiii]["生产企业"].ToString().Replace(" ", "") + "' and 产品类别 = '" + systemsetdt.Rows[iiii]["产品类别"].ToString().Replace(" ", "") + "' and 名称 = '" + systemsetdt.Rows[iiii]["名称"].ToString().Replace(" ", "") + "'";
                        if (dsld.Tables[0].DefaultView.Count == 0 && systemsetdt.Rows[iiii]["名称"].ToString().Replace(" ", "") != "")
                        {
                            str = "insert into 基础表_流通费用_统计产品(销售大区, 生产企业, 产品类别, 名称,属性,费用指标) values ( @p0, @p1, @p2, @p3,@p4,@p5)";
                            OptionData.ExSQL(str, systemsetdt.Rows[iiii]["销售大区"].ToString().Replace(" ", ""), systemsetdt.Rows[iiii]["生产企业"].ToString().Replace(" ", ""), systemsetdt.Rows[iiii]["产品类别"].ToString().Replace(" ", ""), systemsetdt.Rows[iiii]["名称"].ToString().Replace(" ", ""), systemsetdt.Rows[iiii]["属性"].ToString().Replace(" ", ""), systemsetdt.Rows[iiii]["费用指标"].ToString().Replace(" ", ""));
                        }
                    }
                    richTextBox说明.Text = "您完成了“流通费产品”的上传。";
                    break;

                // Transfer deliveries. Every stored row whose 实际发货日期 lies between the smallest and
                // largest date in the upload is deleted first, and then all upload rows are
                // inserted. Re-uploading a period therefore replaces it instead of adding a second
                // copy. Stored rows inside that range that are absent from the new file are
                // removed as well.
                case "调拨交货单":
                    OptionData.ExSQL(" delete  from 基础表_调拨交货单 where 实际发货日期 between  @p0 and @p1", systemsetdt.Compute("MIN(实际发货日期)", "").ToString(), systemsetdt.Compute("MAX(实际发货日期)", "").ToString());
                    for (int iiiii = 0; iiiii < systemsetdt.Rows.Count; iiiii++)
                    {

                        str = "insert into 基础表_调拨交货单(产品编码, 交货单号, 产品品名, 等级, 产品大类, 产品中类, 生产企业, 规格牌号, 交货数量, 实际发货日期, 收货单位, 结算单位,  发运点, 采购组织, 采购组, 装运条件, 发货站, 到货站, 运输方式, 收货库存地点,车种,年,月份) values( @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14,@p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22)";

                        // 年 and 月份 are the first 4 and 7 characters of the trimmed date, so a date
                        // written as yyyy.MM.dd gives yyyy and yyyy.MM. A date shorter than 7
                        // characters throws. 交货数量 must be numeric.
                        OptionData.ExSQL(str, systemsetdt.Rows[iiiii]["产品编码"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["交货单号"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["产品品名"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["等级"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["产品大类"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["产品中类"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["生产企业"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["规格牌号"].ToString().Replace(" ", ""), Convert.ToDouble(systemsetdt.Rows[iiiii]["交货数量"].ToString().Replace(" ", "")), systemsetdt.Rows[iiiii]["实际发货日期"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["收货单位"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["结算单位"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["发运点"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["采购组织"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["采购组"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["装运条件"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["发货站"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["到货站"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["运输方式"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["收货库存地点"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["车种"].ToString().Replace(" ", ""), systemsetdt.Rows[iiiii]["实际发货日期"].ToString().Replace(" ", "").Substring(0, 4), systemsetdt.Rows[iiiii]["实际发货日期"].ToString().Replace(" ", "").Substring(0, 7));
                    }
                    // After the inserts, only rows whose 结算单位 contains one of the two region words
                    // are copied and passed to weihu_chanpinbianma. The filter stays set on
                    // systemsetdt's default view after this branch.
                    systemsetdt.DefaultView.RowFilter = "结算单位 like '%东北%' or 结算单位 like '%吉林%' ";
                    DataTable dt上传下单 = systemsetdt.DefaultView.ToTable();
                    weihu_chanpinbianma(dt上传下单);
                    richTextBox说明.Text = "您完成了“调拨交货单”的上传。";
                    break;

                // Customer attribute change. Each listed 客户名称 has its 客户分类 set to the one fixed
                // value in the SQL. Names not present in the table change nothing.
                case "客户属性调整":
                    for (int iiiii = 0; iiiii < systemsetdt.Rows.Count; iiiii++)
                    {
                        OptionData.ExSQL("update 基础表_bw销售分析_客户 set   客户分类='直供用户' where 客户名称=@p0", systemsetdt.Rows[iiiii]["客户名称"].ToString().Replace(" ", ""));
                    }
                    richTextBox说明.Text = "您完成了东北化工销售公司的“客户属性调整”。";
                    break;

                // Tank stock base table. After a Yes, every row with the fixed 表名 is deleted and
                // the upload is written again row by row.
                case "有机产品罐存_基础表更新":
                    if (MessageBox.Show("您将更新东北化工销售公司的“有机产品罐存_基础表”的信息，请务必慎重选择！", "请选择是否重置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        OptionData.ExSQL(" delete  from 报表_东北化工销售公司_有机化工产品罐存 where 表名 = 'zenmerix_有机化工产品罐存_基础表'");
                        for (int iiiii = 0; iiiii < systemsetdt.Rows.Count; iiiii++)
                        {
                            // The VALUES list is built to fit the upload: @p0 and @p1 hold the
                            // date and the account, followed by one parameter per upload column.
                            // The column list names 列0 to 列26, so the upload must have exactly 27
                            // columns. In that case canshu has 29 entries, filling @p0 to @p28.
                            str = "insert into 报表_东北化工销售公司_有机化工产品罐存(日期,表名, 录入日期, 说明, 列0, 列1, 列2, 列3, 列4, 列5, 列6, 列7, 列8, 列9, 列10, 列11, 列12, 列13, 列14, 列15, 列16, 列17, 列18, 列19, 列20, 列21, 列22, 列23, 列24, 列25, 列26) values( '9','zenmerix_有机化工产品罐存_基础表',@p0,@p1";
                            object[] canshu = new object[systemsetdt.Columns.Count + 2];
                            // 录入日期 gets today's date, and 说明 gets the user's account.
                            canshu[0] = Form1.jichulei.thisdate();
                            canshu[1] = Publec_Class.UserAccount;
                            for (int jj = 0; jj < systemsetdt.Columns.Count; jj++)
                            {
                                str = str + ",@p" + (jj + 2);
                                canshu[jj + 2] = systemsetdt.Rows[iiiii][jj].ToString().Replace(" ", "");
                            }
                            str = str + ")";

                            OptionData.ExSQL(str, canshu);
                        }

                        // Every inserted row starts with 日期 '9'. These two updates set '0' and '1'
                        // on the rows whose 列1 holds one of the two label texts, so those rows get
                        // their own 日期 values.
                        OptionData.ExSQL("update 报表_东北化工销售公司_有机化工产品罐存 set   日期='0' where 表名='zenmerix_有机化工产品罐存_基础表' and  列1='石化生产企业库/罐存'");
                        OptionData.ExSQL("update 报表_东北化工销售公司_有机化工产品罐存 set   日期='1' where 表名='zenmerix_有机化工产品罐存_基础表' and  列1='生产企业'");


                    }
                    richTextBox说明.Text = "您完成了东北化工销售公司的“有机产品罐存_基础表”的更新。";
                    break;

                // Product to warehouse mapping. Each distinct 企业库名称 in the upload must exist in
                // 基础表_工厂库房信息, or nothing is written. Each product row then takes that warehouse
                // name and the four stock thresholds stored for that warehouse.
                case "产品对应企业库":
                    DataSet dtq库房有没有 = OptionData.ExSQLDataSet("select * from 基础表_工厂库房信息 ", "基础表_工厂库房信息");
                    DataTable dt企业库 = systemsetdt.DefaultView.ToTable(true, new string[] { "企业库名称" });
                    for (int ii = 0; ii < dt企业库.Rows.Count; ii++)
                    {
                        if (dtq库房有没有.Tables[0].Select("库房名称 = '" + dt企业库.Rows[ii]["企业库名称"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            m = m + "^" + dt企业库.Rows[ii]["企业库名称"].ToString();
                        }
                    }
                    if (m != "")
                    {
                        MessageBox.Show("以下企业库未维护，请维护后再上传：\r\n" + m);
                        return;
                    }
                    else
                    {
                        // Codes missing from 基础表_全部产品信息 are collected in m and skipped. The other
                        // codes are updated, so one unknown code does not stop the rest.
                        DataTable dt为产品编码匹配准备 = OptionData.ExSQLDataSet("select 产品编码 from 基础表_全部产品信息 ", "基础表_全部产品信息").Tables[0];
                        for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                        {
                            if (dt为产品编码匹配准备.Select("产品编码 = '" + systemsetdt.Rows[ii]["产品编码"].ToString().Replace(" ", "") + "'").Length == 0)
                            {
                                m = m + "^" + systemsetdt.Rows[ii]["产品编码"].ToString().Replace(" ", "");
                            }
                            else
                            {
                                dtq库房有没有.Tables[0].DefaultView.RowFilter = "库房名称 = '" + systemsetdt.Rows[ii]["企业库名称"].ToString().Replace(" ", "") + "'";
                                OptionData.ExSQL("update  基础表_全部产品信息  set 企业库名称 = @p0,低库存 = @p1,绿灯 = @p2,黄灯 = @p3,红灯 = @p4 where 产品编码 = @p5", systemsetdt.Rows[ii]["企业库名称"].ToString().Replace(" ", ""), Convert.ToDouble(dtq库房有没有.Tables[0].DefaultView[0]["低库存"].ToString()), Convert.ToDouble(dtq库房有没有.Tables[0].DefaultView[0]["绿灯"].ToString()), Convert.ToDouble(dtq库房有没有.Tables[0].DefaultView[0]["黄灯"].ToString()), Convert.ToDouble(dtq库房有没有.Tables[0].DefaultView[0]["红灯"].ToString()), systemsetdt.Rows[ii]["产品编码"].ToString().Replace(" ", ""));
                            }
                        }
                        richTextBox说明.Text = "您完成了产品对应企业库的更新。";
                        if (m != "")
                        {
                            // When codes were skipped, this message replaces the plain completion
                            // message set just above.
                            richTextBox说明.Text = "您完成了产品对应企业库的更新,但以下产品编码没有维护到系统中，烦请检查：\r\n" + m;
                        }
                    }
                    break;

                case "工厂库房明细":
                    DataSet dtq是否有 = OptionData.ExSQLDataSet("select 库房名称 from 基础表_工厂库房信息 ", "基础表_工厂库房信息");
                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        dtq是否有.Tables[0].DefaultView.RowFilter = "库房名称 = '" + systemsetdt.Rows[ii]["库房名称"].ToString().Replace(" ", "") + "'";
                        if (dtq是否有.Tables[0].DefaultView.Count > 0)
                        {
                            OptionData.ExSQL("update  基础表_工厂库房信息  set 低库存 = @p0,绿灯 = @p1,黄灯 = @p2,红灯 = @p3 where 库房名称 = @p4", Convert.ToDouble(systemsetdt.Rows[ii]["低库存"].ToString()), Convert.ToDouble(systemsetdt.Rows[ii]["绿灯"].ToString()), Convert.ToDouble(systemsetdt.Rows[ii]["黄灯"].ToString()), Convert.ToDouble(systemsetdt.Rows[ii]["红灯"].ToString()), systemsetdt.Rows[ii]["库房名称"].ToString().Replace(" ", ""));
                            OptionData.ExSQL("update  基础表_全部产品信息  set 低库存 = @p0,绿灯 = @p1,黄灯 = @p2,红灯 = @p3 where 企业库名称 = @p4", Convert.ToDouble(systemsetdt.Rows[ii]["低库存"].ToString()), Convert.ToDouble(systemsetdt.Rows[ii]["绿灯"].ToString()), Convert.ToDouble(systemsetdt.Rows[ii]["黄灯"].ToString()), Convert.ToDouble(systemsetdt.Rows[ii]["红灯"].ToString()), systemsetdt.Rows[ii]["库房名称"].ToString().Replace(" ", ""));
                        }
                        else
                        {
                            str = "insert into 基础表_工厂库房信息(库房名称, 低库存, 绿灯, 黄灯, 红灯) values( @p0,@p1,@p2,@p3,@p4)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["库房名称"].ToString().Replace(" ", ""), Convert.ToDouble(systemsetdt.Rows[ii]["低库存"].ToString()), Convert.ToDouble(systemsetdt.Rows[ii]["绿灯"].ToString()), Convert.ToDouble(systemsetdt.Rows[ii]["黄灯"].ToString()), Convert.ToDouble(systemsetdt.Rows[ii]["红灯"].ToString()));
                        }
                    }
                    richTextBox说明.Text = "您完成了工厂库房明细的更新。";
                    break;


                // Sales prices. Columns from index 7 on are price columns, and each header holds
                // the start date of its price. For every product row and every such column, the
                // stored price with that code and date is deleted and the cell's value is
                // inserted. Example: 3 products with 4 date columns give 12 deletes and 12
                // inserts.
                case "销售价格":
                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        for (int jj = 7; jj < systemsetdt.Columns.Count; jj++)
                        {
                            OptionData.ExSQL(" delete  from 基础表_销售价格 where 产品编码 = @p0 and 开始日期 = @p1", systemsetdt.Rows[ii]["产品代码"].ToString().Replace(" ", ""), systemsetdt.Columns[jj].ColumnName.ToString());
                            OptionData.ExSQL("insert into 基础表_销售价格(产品编码,销售价格,开始日期,销售单位,录入日期) values( @p0, @p1,@p2,'zenmerix',@p3)", systemsetdt.Rows[ii]["产品代码"].ToString().Replace(" ", ""), Convert.ToDouble(systemsetdt.Rows[ii][jj].ToString().Replace(" ", "")), systemsetdt.Columns[jj].ColumnName.ToString(), thisAccountRealName);
                        }

                    }
                    richTextBox说明.Text = "您完成了销售价格的更新。";
                    break;

                // Sales stock. The table is emptied, and each upload row with a product number is
                // inserted with its region, product details from 基础表_全部产品信息 and thresholds from
                // 基础表_库存地点主数据.
                case "销售库存":
                    OptionData.ExSQL("truncate table  基础表_销售库存 ");
                    // Both master tables are read once. Products are matched by the sheet's 产品编号
                    // against 产品编码, and locations by 库存地点.
                    DataSet dt上传 = OptionData.ExSQLDataSet("select 产品编码, 产品大类, 产品中类, 产品名称, 生产企业,企业库名称,低库存,绿灯,黄灯,红灯,规格牌号,等级 from 基础表_全部产品信息 ", "基础表_全部产品信息");
                    DataTable dt管理单位 = OptionData.ExSQLDataSet("  select * from 基础表_库存地点主数据 ", "基础表_库存地点主数据").Tables[0];
                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        if (systemsetdt.Rows[ii]["产品编号"].ToString().Replace(" ", "") != "")
                        {
                            string 区域 = "";
                            string guanliedanwei = "";
                            // The owner code returned by huozugongchang picks the region. A code
                            // starting with 61 is mapped by its full value, and any other code is
                            // mapped by its first two digits. A code outside these lists leaves 区域
                            // empty, and a code shorter than two characters throws.
                            string gongchanghztype = huozugongchang(systemsetdt.Rows[ii]["货主(工厂)"].ToString().Replace(" ", ""));
                            if (gongchanghztype.Substring(0, 2) == "61")
                            {
                                switch (gongchanghztype)
                                {
                                    case "6100":
                                        区域 = "沈阳"; break;
                                    case "6110":
                                        区域 = "大庆"; break;
                                    case "6120":
                                        区域 = "吉林"; break;
                                    case "6130":
                                        区域 = "抚顺"; break;
                                    case "6140":
                                        区域 = "辽阳"; break;
                                    case "6150":
                                        区域 = "大连"; break;
                                    case "6180":
                                        区域 = "辽西"; break;
                                }

                            }
                            else
                            {
                                switch (gongchanghztype.Substring(0, 2))
                                {
                                    case "60":
                                        区域 = "华东"; break;
                                    case "62":
                                        区域 = "华北"; break;
                                    case "63":
                                        区域 = "西南"; break;
                                    case "64":
                                        区域 = "华南"; break;
                                    case "65":
                                        区域 = "西北"; break;
                                }

                            }

                            string cp大类 = ""; string cp中类 = ""; string cp品名 = ""; string scqy = ""; string ggph = ""; string dj = "";
                            if (guanliedanwei != systemsetdt.Rows[ii]["产品编号"].ToString().Replace(" ", ""))
                            {
                                guanliedanwei = systemsetdt.Rows[ii]["产品编号"].ToString().Replace(" ", "");
                                dt上传.Tables[0].DefaultView.RowFilter = "产品编码 = '" + guanliedanwei + "'";
                                // A product number missing from the master table is added to m.
                                // The row still goes on to the location check and can be inserted
                                // with empty product fields.
                                if (dt上传.Tables[0].DefaultView.Count > 0)
                                {
                                    cp大类 = dt上传.Tables[0].DefaultView[0]["产品大类"].ToString().Replace(" ", "");
                                    cp中类 = dt上传.Tables[0].DefaultView[0]["产品中类"].ToString().Replace(" ", "");
                                    cp品名 = dt上传.Tables[0].DefaultView[0]["产品名称"].ToString().Replace(" ", "");
                                    scqy = dt上传.Tables[0].DefaultView[0]["生产企业"].ToString().Replace(" ", "");

                                    ggph = dt上传.Tables[0].DefaultView[0]["规格牌号"].ToString().Replace(" ", "");
                                    dj = dt上传.Tables[0].DefaultView[0]["等级"].ToString().Replace(" ", "");
                                }
                                else
                                {
                                    m = m + systemsetdt.Rows[ii]["产品编号"].ToString() + "\r\n";
                                }
                            }
                            // Rows with no region are dropped, and no message names them.
                            if (区域 != "")
                            {
                                // The stock location must exist in the location master. Otherwise
                                // it is collected in wukuned and the row is skipped. A match
                                // supplies 管理单位, the four alarm values, province, category and
                                // city.
                                dt管理单位.DefaultView.RowFilter = "库存地点 = '" + systemsetdt.Rows[ii]["库存地点"].ToString().Replace(" ", "") + "'";
                                if (dt管理单位.DefaultView.Count == 0)
                                {
                                    if (!wukuned.Contains("^" + systemsetdt.Rows[ii]["库存地点"].ToString().Replace(" ", "")))
                                    {
                                        wukuned = wukuned + "\r\n" + systemsetdt.Rows[ii]["库存地点"].ToString().Replace(" ", "");
                                    }
                                }
                                else
                                {
                                    double sv库存 = Convert.ToDouble(systemsetdt.Rows[ii]["库存"].ToString().Replace(" ", ""));
                                    double cq在途 = Convert.ToDouble(systemsetdt.Rows[ii]["在途数量"].ToString().Replace(" ", ""));
                                    double wq未清 = Convert.ToDouble(systemsetdt.Rows[ii]["未清销售单"].ToString().Replace(" ", ""));
                                    // 可用库存 is physical stock plus in-transit, for example 120 + 30
                                    // = 150. 未清销售单 is stored but not subtracted. All three cells
                                    // must be numeric.
                                    double kyu = sv库存 + cq在途;
                                    str = "insert into 基础表_销售库存(货主编码, 组织, 产品编码, 产品描述, 库存地点, 库房名称, 实物库存, 可用库存, 在途数量, 未清销售单, 库存地属性描述, 产品品名, 产品大类, 产品中类, 生产企业, 录入日期, 管理单位, 绿灯报警, 黄灯报警, 红灯报警, 低库存报警, 省, 类别, 城市,规格牌号,等级) values( @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24,@p25)";
                                    // 货主编码 takes the code returned by huozugongchang, and 组织 takes
                                    // the region derived from it. The alarm values must be numeric
                                    // in the location master.
                                    OptionData.ExSQL(str, gongchanghztype, 区域, guanliedanwei, systemsetdt.Rows[ii]["产品描述"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["库存地点"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["仓储地名称"].ToString().Replace(" ", ""), sv库存, kyu, cq在途, wq未清, systemsetdt.Rows[ii]["库存地属性描述"].ToString().Replace(" ", ""), cp品名, cp大类, cp中类, scqy, thisAccountRealName, dt管理单位.DefaultView[0]["管理单位"].ToString(), Convert.ToDouble(dt管理单位.DefaultView[0]["绿灯报警"].ToString()), Convert.ToDouble(dt管理单位.DefaultView[0]["黄灯报警"].ToString()), Convert.ToDouble(dt管理单位.DefaultView[0]["红灯报警"].ToString()), Convert.ToDouble(dt管理单位.DefaultView[0]["低库存报警"].ToString()), dt管理单位.DefaultView[0]["省描述"].ToString(), dt管理单位.DefaultView[0]["库存地类别"].ToString(), dt管理单位.DefaultView[0]["仓储地城市"].ToString(), ggph, dj);
                                }
                            }
                        }
                    }
                    // After all inserts, each product with a 企业库名称 overwrites 库房名称 and the four
                    // alarms on its non-市场 stock rows with the product's own values. The
                    // product-level settings therefore win over those taken from the location
                    // master.
                    dt上传.Tables[0].DefaultView.RowFilter = "企业库名称 <> ''";
                    for (int ii = 0; ii < dt上传.Tables[0].DefaultView.Count; ii++)
                    {
                        OptionData.ExSQL("update  基础表_销售库存  set 库房名称 = @p0,低库存报警 = @p1,绿灯报警 = @p2,黄灯报警 = @p3,红灯报警 = @p4 where 产品编码 =@p5 and 类别 <> '市场' ", dt上传.Tables[0].DefaultView[ii]["企业库名称"].ToString().Replace(" ", ""), Convert.ToDouble(dt上传.Tables[0].DefaultView[ii]["低库存"].ToString()), Convert.ToDouble(dt上传.Tables[0].DefaultView[ii]["绿灯"].ToString()), Convert.ToDouble(dt上传.Tables[0].DefaultView[ii]["黄灯"].ToString()), Convert.ToDouble(dt上传.Tables[0].DefaultView[ii]["红灯"].ToString()), dt上传.Tables[0].DefaultView[ii]["产品编码"].ToString().Replace(" ", ""));
                    }

                    richTextBox说明.Text = "您完成了销售库存的更新。";
                    // Unknown products are reported in red but do not stop the branch.
                    if (m != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n以下产品编码没有维护到系统中，烦请检查，谢谢。\r\n" + m;
                        richTextBox说明.Select(0, richTextBox说明.Text.Length);
                        richTextBox说明.SelectionColor = Color.Red;
                    }

                    // Unknown locations are reported in red and the method returns after the rows
                    // were written, so shangchuanneirong stays set.
                    if (wukuned != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n以下库存地点没有维护到系统中，烦请检查：\r\n" + wukuned.ToString();
                        richTextBox说明.Select(0, richTextBox说明.Text.Length);
                        richTextBox说明.SelectionColor = Color.Red;
                        return;
                    }

                    break;
                // Transport plan execution. The four work tables are emptied, and the plan rows
                // are stored as uploaded. Stock rows are then copied into 基础表_销售库存_整理 with
                // in-transit raised from the plans, and plans without a stock row become 市场 rows.
                // The hunger figures and the enterprise stock table are built last. Stock comes
                // from 基础表_销售库存, which the 销售库存 branch fills, so that upload must run first for
                // current figures.
                case "调运计划执行情况":
                    OptionData.ExSQL("truncate table  基础表_运输计划执行情况_原始表");
                    OptionData.ExSQL("truncate table  基础表_销售库存_整理");
                    OptionData.ExSQL("truncate table  基础表_运输计划_整理表");
                    OptionData.ExSQL("truncate table  基础表_运输计划_企业库存表");
                    // jihuariqi is the first seven characters of thisAccountRealName with any 年
                    // turned into a dot. It is used further down as a LIKE prefix on 计划日期, so only
                    // plans whose date text starts the same way are counted there.
                    string jihuariqi = thisAccountRealName.Substring(0, 7).Replace("年", ".");
                    // wk lists products whose code is missing from the master table. Each entry is
                    // the category plus the name with a trailing ^, so each product is listed
                    // once.
                    string wk = "";
                    DataTable dt为产品品名准备 = OptionData.ExSQLDataSet("select 产品编码,产品大类,产品中类,产品名称,产品描述,规格牌号 from 基础表_全部产品信息 ", "基础表_全部产品信息").Tables[0];
                    for (int qw = 0; qw < systemsetdt.Rows.Count; qw++)
                    {
                        string cpzl = "";
                        string cpdl = systemsetdt.Rows[qw]["产品大类"].ToString();
                        string cppm = systemsetdt.Rows[qw]["产品品名"].ToString();
                        string cpms = "";
                        string ggph = systemsetdt.Rows[qw]["规格牌号"].ToString();
                        // A known code replaces the sheet's 产品大类, 产品品名 and 规格牌号 with the master
                        // values and adds 产品中类 and 产品描述. An unknown code keeps the sheet values
                        // and leaves those two fields empty.
                        dt为产品品名准备.DefaultView.RowFilter = "产品编码 = '" + systemsetdt.Rows[qw]["产品编码"].ToString() + "'";
                        if (dt为产品品名准备.DefaultView.Count > 0)
                        {
                            cpzl = dt为产品品名准备.DefaultView[0]["产品中类"].ToString();
                            cpdl = dt为产品品名准备.DefaultView[0]["产品大类"].ToString();
                            cppm = dt为产品品名准备.DefaultView[0]["产品名称"].ToString();
                            cpms = dt为产品品名准备.DefaultView[0]["产品描述"].ToString();
                            ggph = dt为产品品名准备.DefaultView[0]["规格牌号"].ToString();
                        }
                        else if (!wk.Contains(systemsetdt.Rows[qw]["产品大类"].ToString() + systemsetdt.Rows[qw]["产品品名"].ToString() + "^"))
                        {
                            wk = wk + "\r\n" + systemsetdt.Rows[qw]["产品大类"].ToString() + systemsetdt.Rows[qw]["产品品名"].ToString() + "^";
                        }

                        double 订单数量 = 0;
                        double 始发仓库交货单数量 = 0;
                        double 始发仓库实发量 = 0;
                        double 目标仓库收货量 = 0;
                        double 始发仓库未清量 = 0;
                        double 在途量 = 0;
                        if (systemsetdt.Rows[qw]["订单数量"].ToString() != "")
                        {
                            订单数量 = Convert.ToDouble(systemsetdt.Rows[qw]["订单数量"].ToString());
                        }
                        if (systemsetdt.Rows[qw]["始发仓库交货单数量"].ToString() != "")
                        {
                            始发仓库交货单数量 = Convert.ToDouble(systemsetdt.Rows[qw]["始发仓库交货单数量"].ToString());
                        }
                        if (systemsetdt.Rows[qw]["始发仓库实发量"].ToString() != "")
                        {
                            始发仓库实发量 = Convert.ToDouble(systemsetdt.Rows[qw]["始发仓库实发量"].ToString());
                        }
                        if (systemsetdt.Rows[qw]["目标仓库收货量"].ToString() != "")
                        {
                            目标仓库收货量 = Convert.ToDouble(systemsetdt.Rows[qw]["目标仓库收货量"].ToString());
                        }
                        if (systemsetdt.Rows[qw]["始发仓库未清量"].ToString() != "")
                        {
                            始发仓库未清量 = Convert.ToDouble(systemsetdt.Rows[qw]["始发仓库未清量"].ToString());
                        }
                        if (systemsetdt.Rows[qw]["在途量"].ToString() != "")
                        {
                            在途量 = Convert.ToDouble(systemsetdt.Rows[qw]["在途量"].ToString());
                        }
                        string shuju区域 = "";
                        // The region is chosen from the plant code in the same way as in the stock
                        // branch and is stored in 组织. The converted plant code itself goes into
                        // 工厂.
                        string gongchangs = huozugongchang(systemsetdt.Rows[qw]["工厂"].ToString().Replace(" ", ""));
                        if (gongchangs.Substring(0, 2) == "61")
                        {
                            switch (gongchangs)
                            {
                                case "6100":
                                    shuju区域 = "沈阳"; break;
                                case "6110":
                                    shuju区域 = "大庆"; break;
                                case "6120":
                                    shuju区域 = "吉林"; break;
                                case "6130":
                                    shuju区域 = "抚顺"; break;
                                case "6140":
                                    shuju区域 = "辽阳"; break;
                                case "6150":
                                    shuju区域 = "大连"; break;
                                case "6180":
                                    shuju区域 = "辽西"; break;
                            }

                        }
                        else
                        {
                            switch (gongchangs.Substring(0, 2))
                            {
                                case "60":
                                    shuju区域 = "华东"; break;
                                case "62":
                                    shuju区域 = "华北"; break;
                                case "63":
                                    shuju区域 = "西南"; break;
                                case "64":
                                    shuju区域 = "华南"; break;
                                case "65":
                                    shuju区域 = "西北"; break;
                            }

                        }
                        str = "insert into 基础表_运输计划执行情况_原始表(调拨单位, 产品编码, 产品大类, 产品中类, 产品品名, 规格牌号, 等级, 货主,生产企业, 装运条件, 运输方式, 收货单位, 始发站港信息, 目的站港信息, 发货库存地, 中转库存地, 中转仓库, 收货库存地, 采购组织, 工厂, 计划日期, 订单数量, 始发仓库交货单数量, 始发仓库实发量, 目标仓库收货量, 始发仓库未清量, 在途量, 录入日期,收货仓库,产品描述,组织) values( @p0, @p1,  @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10,@p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22,@p23,@p24,@p25,@p26,@p27,@p28,@p29,@p30)";

                        OptionData.ExSQL(str, systemsetdt.Rows[qw]["调拨单位"].ToString(), systemsetdt.Rows[qw]["产品编码"].ToString(), cpdl, cpzl, cppm, ggph, systemsetdt.Rows[qw]["等级"].ToString(), systemsetdt.Rows[qw]["货主"].ToString(), systemsetdt.Rows[qw]["生产企业"].ToString(), systemsetdt.Rows[qw]["装运条件"].ToString(), systemsetdt.Rows[qw]["运输方式"].ToString(), systemsetdt.Rows[qw]["收货单位"].ToString(), systemsetdt.Rows[qw]["始发站、港信息"].ToString(), systemsetdt.Rows[qw]["目的站、港信息"].ToString(), systemsetdt.Rows[qw]["发货库存地"].ToString(), systemsetdt.Rows[qw]["中转库存地"].ToString(), systemsetdt.Rows[qw]["中转仓库"].ToString(), systemsetdt.Rows[qw]["收货库存地"].ToString(), systemsetdt.Rows[qw]["采购组织"].ToString(), gongchangs, systemsetdt.Rows[qw]["计划日期"].ToString(), 订单数量, 始发仓库交货单数量, 始发仓库实发量, 目标仓库收货量, 始发仓库未清量, 在途量, thisAccountRealName, systemsetdt.Rows[qw]["收货仓库"].ToString(), cpms, shuju区域);

                    }

                    // From here on systemsetdt holds the stored plan rows instead of the sheet,
                    // and the grid shows them.
                    systemsetdt = OptionData.ExSQLDataSet("select * from 基础表_运输计划执行情况_原始表 ", "基础表_运输计划执行情况_原始表").Tables[0];
                    rowMergeView1.Columns.Clear();
                    rowMergeView1.DataSource = systemsetdt;

                    // Each stock row is copied once into the work stock table, and the plan rows
                    // it accounts for are then removed from systemsetdt.
                    DataTable dt销售库存 = OptionData.ExSQLDataSet("select * from 基础表_销售库存 ", "基础表_销售库存").Tables[0];

                    for (int ii = 0; ii < dt销售库存.Rows.Count; ii++)
                    {
                        #region 向仓库中填入了含有在途的数据

                        double zaituansuiya = 0;
                        // In-transit for a stock row is the sum of plan 在途量 for the same product
                        // and receiving location, rounded to a whole number. Example: plans with
                        // 12.4 and 7.3 give 19.7, stored as 20. The Select only checks that at
                        // least one positive row exists, and Compute then sums every row that
                        // matches.
                        if (systemsetdt.Select("产品编码 = '" + dt销售库存.Rows[ii]["产品编码"].ToString() + "' and 收货库存地 = '" + dt销售库存.Rows[ii]["库存地点"].ToString() + "' and 在途量 > '0'").Length > 0)
                        {
                            zaituansuiya = double.Parse(double.Parse(systemsetdt.Compute("Sum(在途量)", "产品编码 = '" + dt销售库存.Rows[ii]["产品编码"].ToString() + "' and 收货库存地 = '" + dt销售库存.Rows[ii]["库存地点"].ToString() + "'").ToString()).ToString("F0"));

                        }
                        double kyu = double.Parse(dt销售库存.Rows[ii]["可用库存"].ToString());

                        double zt = double.Parse(dt销售库存.Rows[ii]["在途数量"].ToString());
                        double svkc = double.Parse(dt销售库存.Rows[ii]["实物库存"].ToString());
                        // When the plans show more in-transit than the stock upload, the plan
                        // figure wins and 可用库存 is recomputed from physical stock. Example: stock
                        // 100, stored in-transit 10 and plans of 20 give in-transit 20 and
                        // available 120. With plans of 5, the stored 10 and its available figure
                        // stay.
                        if (zt < zaituansuiya)
                        {
                            zt = zaituansuiya;
                            kyu = svkc + zaituansuiya;
                        }
                        double lvd = double.Parse(dt销售库存.Rows[ii]["绿灯报警"].ToString());
                        double huangd = double.Parse(dt销售库存.Rows[ii]["黄灯报警"].ToString());
                        double honad = double.Parse(dt销售库存.Rows[ii]["红灯报警"].ToString());
                        double dkcbj = double.Parse(dt销售库存.Rows[ii]["低库存报警"].ToString());

                        str = "insert into 基础表_销售库存_整理(组织,省,城市,实物库存, 可用库存, 在途数量,产品描述,货主编码,  产品编码, 类别, 产品品名, 产品大类, 产品中类, 生产企业,规格牌号,等级,库存地点,库房名称, 绿灯报警, 黄灯报警, 红灯报警, 低库存报警,录入日期) values( @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21,@p22)";
                        OptionData.ExSQL(str, dt销售库存.Rows[ii]["组织"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["省"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["城市"].ToString().Replace(" ", ""), svkc, kyu, zt, dt销售库存.Rows[ii]["产品描述"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["货主编码"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["产品编码"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["类别"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["产品品名"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["产品大类"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["产品中类"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["生产企业"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["规格牌号"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["等级"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["库存地点"].ToString().Replace(" ", ""), dt销售库存.Rows[ii]["库房名称"].ToString().Replace(" ", ""), lvd, huangd, honad, dkcbj, thisAccountRealName);
                        // Plan rows that matched this stock row are removed. The loop walks from
                        // the end, so RemoveAt does not shift rows that have not been checked yet.
                        // Whatever remains after all stock rows has no stock row for its product
                        // and location.
                        for (int ddd = systemsetdt.Rows.Count, qqq = 0; qqq < ddd; qqq++)
                        {
                            if (systemsetdt.Rows[ddd - 1 - qqq]["产品编码"].ToString() == dt销售库存.Rows[ii]["产品编码"].ToString() && systemsetdt.Rows[ddd - 1 - qqq]["收货库存地"].ToString() == dt销售库存.Rows[ii]["库存地点"].ToString())
                            {
                                systemsetdt.Rows.RemoveAt(ddd - 1 - qqq);
                            }
                        }
                        #endregion
                    }
                    if (systemsetdt.Rows.Count > 0)
                    {
                        DataTable dt管理单位2 = OptionData.ExSQLDataSet("  select * from 基础表_库存地点主数据 ", "基础表_库存地点主数据").Tables[0];
                        // The remaining plans are grouped by receiving location, warehouse,
                        // product, region and product details. Each group with a positive
                        // in-transit sum becomes a 市场 row with physical stock 0 and available
                        // stock equal to its in-transit.
                        DataTable dtkfz = systemsetdt.DefaultView.ToTable(true, new string[] { "收货库存地", "收货仓库", "产品编码", "产品描述", "组织", "工厂", "产品品名", "产品大类", "产品中类", "生产企业", "规格牌号", "等级" });
                        for (int ii = 0; ii < dtkfz.Rows.Count; ii++)
                        {
                            #region 开始整理各仓库中在途量和缺口量
                            double zaitc = 0;
                            // The sum covers every remaining plan of the same region, product and
                            // receiving location, rounded to a whole number.
                            zaitc = double.Parse(double.Parse(systemsetdt.Compute("Sum(在途量)", "组织 = '" + dtkfz.Rows[ii]["组织"].ToString() + "' and 产品编码 = '" + dtkfz.Rows[ii]["产品编码"].ToString() + "' and 收货库存地 = '" + dtkfz.Rows[ii]["收货库存地"].ToString() + "'").ToString()).ToString("F0"));
                            double qkd = zaitc;
                            double vdsvkc = 0;
                            string gongchanghztype = huozugongchang(dtkfz.Rows[ii]["工厂"].ToString().Replace(" ", ""));
                            if (zaitc > 0)
                            {
                                dt管理单位2.DefaultView.RowFilter = "库存地点 = '" + dtkfz.Rows[ii]["收货库存地"].ToString().Replace(" ", "") + "'";
                                // The receiving location must be in the location master to supply
                                // province, city and alarms. Otherwise location plus warehouse
                                // name is added to wukuned and no row is written.
                                if (dt管理单位2.DefaultView.Count == 0)
                                {
                                    if (!wukuned.Contains(dtkfz.Rows[ii]["收货库存地"].ToString().Replace(" ", "") + dtkfz.Rows[ii]["收货仓库"].ToString().Replace(" ", "")))
                                    {
                                        wukuned = wukuned + "^" + dtkfz.Rows[ii]["收货库存地"].ToString().Replace(" ", "") + dtkfz.Rows[ii]["收货仓库"].ToString().Replace(" ", "");
                                    }
                                }
                                else
                                {

                                    str = "insert into 基础表_销售库存_整理(组织,省,城市,实物库存, 可用库存, 在途数量,产品描述,货主编码,  产品编码, 产品品名, 产品大类, 产品中类, 生产企业,规格牌号,等级,库存地点,库房名称, 类别, 绿灯报警, 黄灯报警, 红灯报警, 低库存报警,录入日期) values( @p0,  @p1,  @p2,  @p3, @p4, @p5, @p6, @p7, @p8,  @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16,'市场',@p17,@p18,@p19,@p20,@p21)";
                                    // 类别 is the literal 市场 in the SQL, so the parameters after
                                    // @p16 are shifted by one against the column list. 货主编码 takes
                                    // the raw 工厂 text here.
                                    OptionData.ExSQL(str, dtkfz.Rows[ii]["组织"].ToString(), dt管理单位2.DefaultView[0]["省描述"].ToString(), dt管理单位2.DefaultView[0]["仓储地城市"].ToString(), vdsvkc, qkd, zaitc, dtkfz.Rows[ii]["产品描述"].ToString().Replace(" ", ""), dtkfz.Rows[ii]["工厂"].ToString(), dtkfz.Rows[ii]["产品编码"].ToString().Replace(" ", ""), dtkfz.Rows[ii]["产品品名"].ToString().Replace(" ", ""), dtkfz.Rows[ii]["产品大类"].ToString().Replace(" ", ""), dtkfz.Rows[ii]["产品中类"].ToString().Replace(" ", ""), dtkfz.Rows[ii]["生产企业"].ToString().Replace(" ", ""), dtkfz.Rows[ii]["规格牌号"].ToString().Replace(" ", ""), dtkfz.Rows[ii]["等级"].ToString().Replace(" ", ""), dtkfz.Rows[ii]["收货库存地"].ToString().Replace(" ", ""), dtkfz.Rows[ii]["收货仓库"].ToString().Replace(" ", ""), Convert.ToDouble(dt管理单位2.DefaultView[0]["绿灯报警"].ToString()), Convert.ToDouble(dt管理单位2.DefaultView[0]["黄灯报警"].ToString()), Convert.ToDouble(dt管理单位2.DefaultView[0]["红灯报警"].ToString()), Convert.ToDouble(dt管理单位2.DefaultView[0]["低库存报警"].ToString()), thisAccountRealName);
                                }
                            }
                            #endregion
                        }

                    }
                    #region 开始整理各仓库中在途量和缺口量


                    // The plan rows are read again, limited to 计划日期 starting with jihuariqi, and
                    // the stock is read from the table just built, so it includes the 市场 rows
                    // added above.
                    systemsetdt = OptionData.ExSQLDataSet("select * from 基础表_运输计划执行情况_原始表 where 计划日期 like @p0 order by 生产企业 ,产品编码,货主", "基础表_运输计划执行情况_原始表", jihuariqi + "%").Tables[0];
                    dt销售库存 = OptionData.ExSQLDataSet("select * from 基础表_销售库存_整理 ", "基础表_销售库存_整理").Tables[0];
                    DataTable dt涉及产品 =systemsetdt.DefaultView.ToTable(true, new string[] { "产品编码", "组织", "产品品名", "产品大类", "产品中类", "生产企业", "规格牌号", "等级" });
                    for (int ii = 0; ii < dt涉及产品.Rows.Count; ii++)
                    {
                        double hkhj = 0;
                        string kyu = "0";
                        // 企业库存量 is the 可用库存 of the first non-市场 stock row for the product and
                        // region, kept as text. It is "0" when there is no such row.
                        dt销售库存.DefaultView.RowFilter = "产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 类别 <> '市场' and 组织  = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "'";
                        if (dt销售库存.DefaultView.Count > 0)
                        {
                            kyu = dt销售库存.DefaultView[0]["可用库存"].ToString();
                        }
                        systemsetdt.DefaultView.RowFilter = "产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "'and 组织  = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "'";
                        // Each distinct combination of receiving location, warehouse, station and
                        // shipping condition of the product gets one row in 基础表_运输计划_整理表.
                        DataTable dtlackdd = systemsetdt.DefaultView.ToTable(true, new string[] { "收货库存地", "收货仓库", "目的站港信息", "装运条件" });
                        for (int dd = 0; dd < dtlackdd.Rows.Count; dd++)
                        {
                            // 总计划量 sums 订单数量 over product, region, location and shipping
                            // condition. 发出量 and 剩余计划量 also require the same station. All three
                            // are rounded to whole numbers.
                            double zongjhl = double.Parse(double.Parse(systemsetdt.Compute("Sum(订单数量)", " 产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 组织 = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "' and 收货库存地 = '" + dtlackdd.Rows[dd]["收货库存地"].ToString() + "'  and 装运条件 = '" + dtlackdd.Rows[dd]["装运条件"].ToString() + "'").ToString()).ToString("F0"));
                            double zongjfcl = double.Parse(double.Parse(systemsetdt.Compute("Sum(始发仓库实发量)", " 产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 组织 = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "' and 收货库存地 = '" + dtlackdd.Rows[dd]["收货库存地"].ToString() + "'  and 装运条件 = '" + dtlackdd.Rows[dd]["装运条件"].ToString() + "'   and 目的站港信息 = '" + dtlackdd.Rows[dd]["目的站港信息"].ToString() + "'").ToString()).ToString("F0"));
                            double zongwqsl = double.Parse(double.Parse(systemsetdt.Compute("Sum(始发仓库未清量)", " 产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 组织 = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "' and 收货库存地 = '" + dtlackdd.Rows[dd]["收货库存地"].ToString() + "'  and 装运条件 = '" + dtlackdd.Rows[dd]["装运条件"].ToString() + "'   and 目的站港信息 = '" + dtlackdd.Rows[dd]["目的站港信息"].ToString() + "'").ToString()).ToString("F0"));
                            double sv = 0;
                            double cq = 0;
                            double kyq = 0;
                            double ggld = 0;
                            // The destination's physical, in-transit and available stock come from
                            // the first stock row at that location. With no such row they stay 0.
                            dt销售库存.DefaultView.RowFilter = "产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 组织 = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "' and 库存地点 = '" + dtlackdd.Rows[dd]["收货库存地"].ToString() + "'";
                            if (dt销售库存.DefaultView.Count > 0)
                            {
                                sv = double.Parse(dt销售库存.DefaultView[0]["实物库存"].ToString());
                                cq = double.Parse(dt销售库存.DefaultView[0]["在途数量"].ToString());
                                kyq = double.Parse(dt销售库存.DefaultView[0]["可用库存"].ToString());
                            }
                            // The numerator is outstanding ÷ available at the destination. It is
                            // used only when outstanding exceeds 20 and available exceeds 10, and
                            // otherwise it is 0. hkhj adds these numerators over all destinations
                            // of the product. Example: outstanding 300 and available 150 give 2.
                            if (zongwqsl > 20)
                            {
                                if (kyq > 10)
                                {
                                    ggld = zongwqsl / kyq;
                                }
                                hkhj = hkhj + ggld;
                            }

                            // The shipping condition 陆海-海运 is stored as 海运.
                            string jzfs = dtlackdd.Rows[dd]["装运条件"].ToString().Replace(" ", "");
                            if (jzfs == "陆海-海运")
                            {
                                jzfs = "海运";
                            }
                            str = "insert into 基础表_运输计划_整理表(生产企业, 产品编码, 产品大类, 产品中类, 产品品名, 规格牌号, 等级, 组织, 装运条件,仓库名称, 仓库编码,目的站港, 剩余计划量, 前沿库存量, 在途量, 企业库存量,  饥饿度, 饥饿度分子, 可用库存量,总计划量,发出量) values( @p0,  @p1, @p2, @p3, @p4, @p5, @p6,  @p7, @p8, @p9,@p10,@p11,@p12,@p13,@p14,@p15,'0',@p16,@p17,@p18,@p19)";
                            // 饥饿度 is inserted as '0' and set in the next pass, once the product's
                            // denominator is known.
                            OptionData.ExSQL(str, dt涉及产品.Rows[ii]["生产企业"].ToString(), dt涉及产品.Rows[ii]["产品编码"].ToString(), dt涉及产品.Rows[ii]["产品大类"].ToString(), dt涉及产品.Rows[ii]["产品中类"].ToString(), dt涉及产品.Rows[ii]["产品品名"].ToString().Replace(" ", ""), dt涉及产品.Rows[ii]["规格牌号"].ToString(), dt涉及产品.Rows[ii]["等级"].ToString().Replace(" ", ""), dt涉及产品.Rows[ii]["组织"].ToString().Replace(" ", ""), jzfs, dtlackdd.Rows[dd]["收货仓库"].ToString().Replace(" ", ""), dtlackdd.Rows[dd]["收货库存地"].ToString().Replace(" ", ""), dtlackdd.Rows[dd]["目的站港信息"].ToString().Replace(" ", ""), zongwqsl, double.Parse(sv.ToString("F0")), cq, kyu, ggld, kyq, zongjhl, zongjfcl);

                        }
                        // Every row of this product and region gets the same denominator, which is
                        // the sum of their numerators.
                        OptionData.ExSQL("update  基础表_运输计划_整理表 set 饥饿度分母=@p0 where 产品编码=@p1 and 组织=@p2 ", hkhj, dt涉及产品.Rows[ii]["产品编码"].ToString(), dt涉及产品.Rows[ii]["组织"].ToString());
                    }
                    systemsetdt = OptionData.ExSQLDataSet("select sheetid,饥饿度分子,饥饿度分母,剩余计划量 from 基础表_运输计划_整理表", "基础表_运输计划_整理表").Tables[0];
                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        // 饥饿度 is numerator ÷ denominator when both are positive and 9 otherwise.
                        // It becomes 0 whenever 剩余计划量 is 20 or less, and it is then rounded to two
                        // decimals. Example: numerators 2 and 0.5 give denominator 2.5 and values
                        // 0.8 and 0.2. A row with 300 outstanding but available of 10 or less has
                        // numerator 0 and gets 9.
                        double fenzi = double.Parse(systemsetdt.Rows[ii]["饥饿度分子"].ToString());
                        double fenmu = double.Parse(systemsetdt.Rows[ii]["饥饿度分母"].ToString());
                        double hkd = 9;
                        if (fenmu > 0 && fenzi > 0)
                        {
                            hkd = fenzi / fenmu;
                        }
                        if (double.Parse(systemsetdt.Rows[ii]["剩余计划量"].ToString()) <= 20)
                        {
                            hkd = 0;
                        }
                        hkd = double.Parse(hkd.ToString("F2"));
                        OptionData.ExSQL("update  基础表_运输计划_整理表 set 饥饿度=@p0 where sheetid=@p1", hkd, systemsetdt.Rows[ii]["sheetid"].ToString());
                    }

                    // This pass uses only this month's plans with outstanding quantity above 0,
                    // and only the stock rows of five regions and a fixed list of producers.
                    systemsetdt = OptionData.ExSQLDataSet("select * from 基础表_运输计划执行情况_原始表 where 计划日期 like @p0 and  始发仓库未清量 > '0' order by 生产企业 ,产品编码,货主", "基础表_运输计划执行情况_原始表", jihuariqi + "%").Tables[0];
                    dt销售库存 = OptionData.ExSQLDataSet("select * from 基础表_销售库存_整理 where (组织 ='华东' or 组织 ='华北' or 组织 ='华南' or 组织 ='西南' or 组织 ='西北') and (生产企业='大庆炼化' or 生产企业='大庆石化' or 生产企业='抚顺石化' or 生产企业='吉林石化' or 生产企业='锦西石化' or 生产企业='辽阳石化' or 生产企业='大连石化' or 生产企业='锦州石化' )", "基础表_销售库存_整理").Tables[0];
                    dt涉及产品 = dt销售库存.DefaultView.ToTable(true, new string[] { "产品编码", "组织", "产品品名", "产品大类", "产品中类", "生产企业", "规格牌号", "等级" });
                    for (int ii = 0; ii < dt涉及产品.Rows.Count; ii++)
                    {
                        double kyu = 0;
                        dt销售库存.DefaultView.RowFilter = "产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 类别 <> '市场' and 组织  = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "'";
                        if (dt销售库存.DefaultView.Count > 0)
                        {
                            double dqkc = 0;
                            double dqsw = 0;
                            double dqzt = 0;
                            double dqql = 0;
                            double 接受欠量 = 0;
                            // kyu is the available stock of the first non-市场 row, rounded.
                            // Products that have only 市场 rows are skipped.
                            kyu = double.Parse(dt销售库存.DefaultView[0]["可用库存"].ToString());
                            kyu = double.Parse(kyu.ToString("F0"));
                            systemsetdt.DefaultView.RowFilter = "产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "'and 组织  = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "'";
                            if (systemsetdt.DefaultView.Count > 0)
                            {
                                // Compute applies its own filter and ignores the default view, so
                                // the filter text is repeated here.
                                接受欠量 = double.Parse(systemsetdt.Compute("Sum(始发仓库未清量)", " 产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 组织 = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "' ").ToString());
                                接受欠量 = double.Parse(接受欠量.ToString("F0"));

                                dt销售库存.DefaultView.RowFilter = "产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 组织 = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "'  and 类别 = '市场'";
                                if (dt销售库存.DefaultView.Count > 0)
                                {
                                    dqkc = double.Parse(double.Parse(dt销售库存.Compute("Sum(实物库存)", " 产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 组织 = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "'   and 类别 = '市场' ").ToString()).ToString("F0"));
                                    dqzt = double.Parse(double.Parse(dt销售库存.Compute("Sum(在途数量)", " 产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 组织 = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "'   and 类别 = '市场' ").ToString()).ToString("F0"));
                                    dqsw = double.Parse(double.Parse(dt销售库存.Compute("Sum(可用库存)", " 产品编码 = '" + dt涉及产品.Rows[ii]["产品编码"].ToString() + "' and 组织 = '" + dt涉及产品.Rows[ii]["组织"].ToString() + "'   and 类别 = '市场' ").ToString()).ToString("F0"));
                                }
                            }
                            // 缺计划量 is available minus outstanding, for example 500 − 320 = 180. A
                            // negative value means the outstanding quantity exceeds available
                            // stock. The 市场 sums fill 前沿库存量, 在途量 and 前沿库总量.
                            dqql = kyu - 接受欠量;
                            str = "insert into 基础表_运输计划_企业库存表(生产企业, 产品编码, 产品大类, 产品中类, 产品品名, 规格牌号, 等级, 组织,  缺计划量, 企业库存量, 剩余计划量, 前沿库存量, 在途量, 前沿库总量) values( @p0,  @p1, @p2, @p3, @p4, @p5, @p6,  @p7,@p8,@p9,@p10,@p11,@p12,@p13)";
                            OptionData.ExSQL(str, dt涉及产品.Rows[ii]["生产企业"].ToString(), dt涉及产品.Rows[ii]["产品编码"].ToString(), dt涉及产品.Rows[ii]["产品大类"].ToString(), dt涉及产品.Rows[ii]["产品中类"].ToString(), dt涉及产品.Rows[ii]["产品品名"].ToString().Replace(" ", ""), dt涉及产品.Rows[ii]["规格牌号"].ToString(), dt涉及产品.Rows[ii]["等级"].ToString().Replace(" ", ""), dt涉及产品.Rows[ii]["组织"].ToString().Replace(" ", ""), dqql, kyu, 接受欠量, dqkc, dqzt, dqsw);
                        }
                    }
                    // The grid ends up showing the enterprise stock table.
                    systemsetdt = OptionData.ExSQLDataSet("select * from 基础表_运输计划_企业库存表", "基础表_运输计划_企业库存表").Tables[0];
                    rowMergeView1.Columns.Clear();
                    rowMergeView1.DataSource = systemsetdt;

                    #endregion

                    richTextBox说明.Text = "您完成了调运计划执行情况的更新。";
                    if (wk != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n\r\n以下产品信息没有维护“产品中类”，烦请检查，谢谢。\r\n" + wk;
                    }
                    if (wukuned != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n\r\n以下“库存地点”未维护，烦请检查，谢谢。\r\n" + wukuned;
                    }
                    break;


                // Sales deliveries. Rows lacking product code, creation date, delivery number or
                // settlement unit are dropped. When every product code is known, the stored rows
                // in the upload's date range are replaced, and the statistics tables for that
                // range are rebuilt from them.
                case "销售交货单":
                    // wukuned starts as "^" here, and further down it is compared with "^" to tell
                    // whether any settlement unit was missing.
                    wukuned = "^";
                    systemsetdt.DefaultView.RowFilter = "产品编码 <> '' and 交货单创建日期 <> ''  and 交货单号 <> ''   and 结算单位 <> ''";
                    DataTable dtsystemsetdt = systemsetdt.DefaultView.ToTable();
                    DataTable dt台账_客户档案 = OptionData.ExSQLDataSet("select 开增值税发票名称,客户分类,客户编码,基本视图地址,基本视图电话,省,城市,邮编 from 基础表_客户信息 ", "基础表_客户信息").Tables[0];
                    string yuefen = "^";
                    for (int ii = 0; ii < dtsystemsetdt.Rows.Count; ii++)
                    {
                        // A blank ship date takes the creation date, so every kept row has a date
                        // for the range and for the year and month fields.
                        if (dtsystemsetdt.Rows[ii]["实际发货日期"].ToString().Replace(" ", "") == "")
                        {
                            dtsystemsetdt.Rows[ii]["实际发货日期"] = dtsystemsetdt.Rows[ii]["交货单创建日期"].ToString().Replace(" ", "");
                        }
                        if (!yuefen.Contains(dtsystemsetdt.Rows[ii]["实际发货日期"].ToString().Substring(0, 7)))
                        {
                            yuefen = yuefen + dtsystemsetdt.Rows[ii]["实际发货日期"].ToString().Substring(0, 7) + "^";
                        }

                    }
                    // Product codes are checked once per distinct product before anything is
                    // written.
                    DataTable dt为最终产品编号判断准备 = OptionData.ExSQLDataSet("select 产品编码 from 基础表_全部产品信息 ", "基础表_全部产品信息").Tables[0];
                    DataTable dt最终产品编码 = dtsystemsetdt.DefaultView.ToTable(true, new string[] { "产品编码", "生产企业", "产品品名", "规格牌号", "等级" });
                    for (int ii = 0; ii < dt最终产品编码.Rows.Count; ii++)
                    {

                        // Any unknown product code stops the branch before writing, after the
                        // codes are listed in red.
                        if (dt为最终产品编号判断准备.Select("产品编码 = '" + dt最终产品编码.Rows[ii]["产品编码"].ToString() + "' ").Length == 0)
                        {
                            m = m + dt最终产品编码.Rows[ii]["产品编码"].ToString() + "\r\n";
                        }
                    }
                    if (m != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n以下产品编码没有维护到系统中，烦请检查，谢谢。\r\n" + m;
                        richTextBox说明.Select(0, richTextBox说明.Text.Length);
                        richTextBox说明.SelectionColor = Color.Red;
                    }
                    if (wukuned == "^" && m == "")
                    {
                        // The range is the smallest and largest 实际发货日期 in the kept rows. Both the
                        // full table and the recent table lose their rows in that range before the
                        // inserts.
                        OptionData.ExSQL(" delete  from 基础表_销售交货单 where 实际发货日期 between  @p0 and @p1", dtsystemsetdt.Compute("MIN(实际发货日期)", "").ToString(), dtsystemsetdt.Compute("MAX(实际发货日期)", "").ToString());
                        OptionData.ExSQL(" delete  from 基础表_销售交货单_最近两个月 where 实际发货日期 between  @p0 and @p1", dtsystemsetdt.Compute("MIN(实际发货日期)", "").ToString(), dtsystemsetdt.Compute("MAX(实际发货日期)", "").ToString());
                        for (int ii = 0; ii < dtsystemsetdt.Rows.Count; ii++)
                        {
                            string gongsidu = dtsystemsetdt.Rows[ii]["销售组织"].ToString().Replace(" ", "");
                            string xiaoshoujiu = dtsystemsetdt.Rows[ii]["销售组"].ToString().Replace(" ", "");
                            // Sales groups carrying the (东北) tag lose it. For the one 销售组织 named
                            // in the code, a group without a dash gets the 沈阳- prefix, and a group
                            // with a dash becomes a fixed value. For other organizations, a group
                            // without a dash gets two characters from position 6 of the
                            // organization name as its prefix, which throws when that name is
                            // shorter than 8 characters.
                            if (xiaoshoujiu.Contains("(东北)"))
                            {
                                xiaoshoujiu = xiaoshoujiu.Replace("(东北)", "");
                                if (gongsidu == "东北化工销售公司")
                                {
                                    if (!xiaoshoujiu.Contains("-"))
                                    {
                                        xiaoshoujiu = "沈阳-" + xiaoshoujiu;
                                    }
                                    else
                                    {
                                        xiaoshoujiu = "沈阳-电子商务处";
                                    }
                                }
                                else
                                {
                                    if (!xiaoshoujiu.Contains("-"))
                                    {
                                        xiaoshoujiu = gongsidu.Substring(6, 2) + "-" + xiaoshoujiu;
                                    }
                                }

                            }
                            // 交货数量 must be numeric.
                            double jiaoh = Convert.ToDouble(dtsystemsetdt.Rows[ii]["交货数量"].ToString().Replace(" ", ""));
                            // Customer fields come from 基础表_客户信息 by matching the settlement unit
                            // to 开增值税发票名称. An unknown unit is listed in wukuned, but the row is
                            // still inserted with empty customer fields.
                            dt台账_客户档案.DefaultView.RowFilter = "开增值税发票名称 = '" + dtsystemsetdt.Rows[ii]["结算单位"].ToString().Replace(" ", "") + "'";
                            string keihuhao = "";
                            string keihufenlei = "";
                            string keihutitle = "";
                            string keihuphone = "";
                            string sheng = "";
                            string chengshi = "";
                            string youbian = "";
                            if (dt台账_客户档案.DefaultView.Count > 0)
                            {
                                keihuhao = dt台账_客户档案.DefaultView[0]["客户编码"].ToString();
                                keihufenlei = dt台账_客户档案.DefaultView[0]["客户分类"].ToString();
                                keihutitle = dt台账_客户档案.DefaultView[0]["基本视图地址"].ToString();
                                keihuphone = dt台账_客户档案.DefaultView[0]["基本视图电话"].ToString();
                                sheng = dt台账_客户档案.DefaultView[0]["省"].ToString();
                                chengshi = dt台账_客户档案.DefaultView[0]["城市"].ToString();
                                youbian = dt台账_客户档案.DefaultView[0]["邮编"].ToString();
                            }
                            else
                            {
                                if (!wukuned.Contains("^" + dtsystemsetdt.Rows[ii]["结算单位"].ToString().Replace(" ", "") + "^"))
                                {
                                    wukuned = wukuned + dtsystemsetdt.Rows[ii]["结算单位"].ToString().Replace(" ", "") + "^\r\n";
                                }
                            }

                            // 销售部门 is written as an empty literal, so the parameters after @p8 are
                            // shifted by one against the column list. 年 and 月份 come from the date
                            // as in the transfer branch.
                            str = "insert into 基础表_销售交货单(产品编码, 销售组, 交货单号, 产品品名, 交货数量, 实际发货日期, 销售组织, 订单号, 发运点, 销售部门, 收货单位,产品大类, 产品中类,生产企业,规格牌号,等级,录入日期,结算单位, 客户分类, 客户编码,基本视图地址,基本视图电话,省,城市,邮编,装运条件,到货站,产品用途,交货单创建日期,年,月份,车种) values( @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, '', @p9, @p10, @p11, @p12, @p13, @p14,@p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25,@p26,@p27, @p28, @p29,@p30)";
                            OptionData.ExSQL(str, dtsystemsetdt.Rows[ii]["产品编码"].ToString().Replace(" ", ""), xiaoshoujiu, dtsystemsetdt.Rows[ii]["交货单号"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["产品品名"].ToString().Replace(" ", ""), jiaoh, dtsystemsetdt.Rows[ii]["实际发货日期"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["销售组织"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["订单号"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["发运点"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["收货单位"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["产品大类"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["产品中类"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["生产企业"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["规格牌号"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["等级"].ToString().Replace(" ", ""), thisAccountRealName, dtsystemsetdt.Rows[ii]["结算单位"].ToString().Replace(" ", ""), keihufenlei, keihuhao, keihutitle, keihuphone, sheng, chengshi, youbian, dtsystemsetdt.Rows[ii]["装运条件"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["到货站"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["产品用途描述"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["交货单创建日期"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["实际发货日期"].ToString().Replace(" ", "").Substring(0, 4), dtsystemsetdt.Rows[ii]["实际发货日期"].ToString().Replace(" ", "").Substring(0, 7), dtsystemsetdt.Rows[ii]["车种"].ToString().Replace(" ", ""));
                            // The recent table gets the same row without 年, 月份 and 车种.
                            str = "insert into 基础表_销售交货单_最近两个月(产品编码, 销售组, 交货单号, 产品品名, 交货数量, 实际发货日期, 销售组织, 订单号, 发运点, 销售部门, 收货单位,产品大类, 产品中类,生产企业,规格牌号,等级,录入日期,结算单位, 客户分类, 客户编码,基本视图地址,基本视图电话,省,城市,邮编,装运条件,到货站,产品用途,交货单创建日期) values( @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, '', @p9, @p10, @p11, @p12, @p13, @p14,@p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25,@p26,@p27)";
                            OptionData.ExSQL(str, dtsystemsetdt.Rows[ii]["产品编码"].ToString().Replace(" ", ""), xiaoshoujiu, dtsystemsetdt.Rows[ii]["交货单号"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["产品品名"].ToString().Replace(" ", ""), jiaoh, dtsystemsetdt.Rows[ii]["实际发货日期"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["销售组织"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["订单号"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["发运点"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["收货单位"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["产品大类"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["产品中类"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["生产企业"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["规格牌号"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["等级"].ToString().Replace(" ", ""), thisAccountRealName, dtsystemsetdt.Rows[ii]["结算单位"].ToString().Replace(" ", ""), keihufenlei, keihuhao, keihutitle, keihuphone, sheng, chengshi, youbian, dtsystemsetdt.Rows[ii]["装运条件"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["到货站"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["产品用途描述"].ToString().Replace(" ", ""), dtsystemsetdt.Rows[ii]["交货单创建日期"].ToString().Replace(" ", ""));
                        }

                        // Rows in the recent table created before dangqian are dropped, so it
                        // keeps rows from the month in dangqian onward.
                        OptionData.ExSQL(" delete  from 基础表_销售交货单_最近两个月 where 交货单创建日期 < @p0", dangqian);
                        OptionData.ExSQL(" delete  from 基础表_销售交货单统计 where 发货日期 between  @p0 and @p1", dtsystemsetdt.Compute("MIN(实际发货日期)", "").ToString(), dtsystemsetdt.Compute("MAX(实际发货日期)", "").ToString());
                        OptionData.ExSQL(" delete  from 基础表_销售交货单统计_最近两个月 where 发货日期 between  @p0 and @p1", dtsystemsetdt.Compute("MIN(实际发货日期)", "").ToString(), dtsystemsetdt.Compute("MAX(实际发货日期)", "").ToString());
                        // The statistics are rebuilt from the stored rows in the range, so they
                        // include the rows just written.
                        DataTable dtx = OptionData.ExSQLDataSet("select * from 基础表_销售交货单 where 实际发货日期 between @p0 and @p1 ", "基础表_销售交货单", dtsystemsetdt.Compute("MIN(实际发货日期)", "").ToString(), dtsystemsetdt.Compute("MAX(实际发货日期)", "").ToString()).Tables[0];
                        DataTable dtx2 = dtx.DefaultView.ToTable(true, new string[] { "产品编码", "生产企业", "产品品名", "规格牌号", "等级" });
                        for (int ii = 0; ii < dtx2.Rows.Count; ii++)
                        {
                            dtx.DefaultView.RowFilter = "产品编码 = '" + dtx2.Rows[ii]["产品编码"].ToString() + "' ";
                            DataTable dtrq = dtx.DefaultView.ToTable(true, new string[] { "实际发货日期" });
                            for (int rr = 0; rr < dtrq.Rows.Count; rr++)
                            {
                                dtx.DefaultView.RowFilter = "产品编码 = '" + dtx2.Rows[ii]["产品编码"].ToString() + "' and 实际发货日期 = '" + dtrq.Rows[rr]["实际发货日期"].ToString() + "'";
                                DataTable dts = dtx.DefaultView.ToTable(true, new string[] { "销售组", "产品品名", "销售组织", "产品大类", "产品中类", "生产企业", "规格牌号", "等级", "产品用途", });
                                for (int ss = 0; ss < dts.Rows.Count; ss++)
                                {
                                    // The quantity is summed per product, ship date and sales
                                    // group.
                                    double shuliang = Convert.ToDouble(dtx.Compute("Sum(交货数量)", "产品编码 = '" + dtx2.Rows[ii]["产品编码"].ToString() + "' and 实际发货日期 = '" + dtrq.Rows[rr]["实际发货日期"].ToString() + "' and 销售组='" + dts.Rows[ss]["销售组"].ToString() + "'"));
                                    string xiaoshouz = dts.Rows[ss]["销售组"].ToString();
                                    if (!xiaoshouz.Contains("-"))
                                    {
                                        xiaoshouz = "-" + xiaoshouz;
                                    }
                                    // The sales group is split on the dash: the first part goes to
                                    // 组织 and the second to 销售处室. A group without a dash gets a
                                    // leading one, which leaves 组织 empty. Example: 沈阳-X gives 沈阳
                                    // and X, and Y gives an empty value and Y. Parts after a
                                    // second dash are dropped.
                                    string[] zuzhuji = xiaoshouz.Split('-');
                                    // 价格 and 销售收入 are written as '0', and 销售部门 as an empty value.
                                    str = "insert into 基础表_销售交货单统计(产品编码, 产品品名, 交货数量, 发货日期, 价格, 销售收入, 销售组织, 销售部门, 组织,销售处室, 产品大类, 产品中类,生产企业,规格牌号,等级,录入日期,产品用途) values( @p0, @p1, @p2, @p3, '0', '0', @p4, '', @p5,@p6, @p7, @p8, @p9, @p10, @p11,@p12, @p13)";
                                    OptionData.ExSQL(str, dtx2.Rows[ii]["产品编码"].ToString(), dts.Rows[ss]["产品品名"].ToString(), shuliang, dtrq.Rows[rr]["实际发货日期"].ToString(), dts.Rows[ss]["销售组织"].ToString(), zuzhuji[0], zuzhuji[1], dts.Rows[ss]["产品大类"].ToString(), dts.Rows[ss]["产品中类"].ToString(), dts.Rows[ss]["生产企业"].ToString(), dts.Rows[ss]["规格牌号"].ToString(), dts.Rows[ss]["等级"].ToString(), thisAccountRealName, dts.Rows[ss]["产品用途"].ToString());
                                    str = "insert into 基础表_销售交货单统计_最近两个月(产品编码, 产品品名, 交货数量, 发货日期, 价格, 销售收入, 销售组织, 销售部门, 组织,销售处室, 产品大类, 产品中类,生产企业,规格牌号,等级,录入日期,产品用途) values( @p0, @p1, @p2, @p3, '0', '0', @p4, '', @p5,@p6, @p7, @p8, @p9, @p10, @p11,@p12, @p13)";
                                    OptionData.ExSQL(str, dtx2.Rows[ii]["产品编码"].ToString(), dts.Rows[ss]["产品品名"].ToString(), shuliang, dtrq.Rows[rr]["实际发货日期"].ToString(), dts.Rows[ss]["销售组织"].ToString(), zuzhuji[0], zuzhuji[1], dts.Rows[ss]["产品大类"].ToString(), dts.Rows[ss]["产品中类"].ToString(), dts.Rows[ss]["生产企业"].ToString(), dts.Rows[ss]["规格牌号"].ToString(), dts.Rows[ss]["等级"].ToString(), thisAccountRealName, dts.Rows[ss]["产品用途"].ToString());
                                }
                            }

                        }
                        OptionData.ExSQL(" delete  from 基础表_销售交货单统计_最近两个月 where  发货日期 < @p0", dangqian);
                        // Customer statistics are rebuilt the same way, grouped by customer,
                        // product, date, group, station, shipping condition and settlement unit.
                        OptionData.ExSQL(" delete  from 基础表_销售交货单_客户统计 where 发货日期 between  @p0 and @p1", dtsystemsetdt.Compute("MIN(实际发货日期)", "").ToString(), dtsystemsetdt.Compute("MAX(实际发货日期)", "").ToString());
                        dtx = OptionData.ExSQLDataSet("select * from 基础表_销售交货单 where 实际发货日期 between @p0 and @p1", "基础表_销售交货单", dtsystemsetdt.Compute("MIN(实际发货日期)", "").ToString(), dtsystemsetdt.Compute("MAX(实际发货日期)", "").ToString()).Tables[0];
                        DataTable dtxn = dtx.DefaultView.ToTable(true, new string[] { "产品编码", "实际发货日期", "结算单位", "客户分类", "客户编码", "销售组", "产品品名", "销售组织", "产品大类", "产品中类", "生产企业", "规格牌号", "等级", "装运条件", "到货站", "产品用途" });
                        for (int iin = 0; iin < dtxn.Rows.Count; iin++)
                        {
                            double shuliang = Convert.ToDouble(dtx.Compute("Sum(交货数量)", "客户编码 = '" + dtxn.Rows[iin]["客户编码"].ToString() + "' and 产品编码 = '" + dtxn.Rows[iin]["产品编码"].ToString() + "' and 实际发货日期 = '" + dtxn.Rows[iin]["实际发货日期"].ToString() + "' and 销售组='" + dtxn.Rows[iin]["销售组"].ToString() + "' and 到货站='" + dtxn.Rows[iin]["到货站"].ToString() + "' and 装运条件='" + dtxn.Rows[iin]["装运条件"].ToString() + "' and 结算单位='" + dtxn.Rows[iin]["结算单位"].ToString() + "'"));
                            string xiaoshouz = dtxn.Rows[iin]["销售组"].ToString();
                            if (!xiaoshouz.Contains("-"))
                            {
                                xiaoshouz = "-" + xiaoshouz;
                            }
                            string[] zuzhuji = xiaoshouz.Split('-');
                            str = "insert into 基础表_销售交货单_客户统计(产品编码, 产品品名, 交货数量, 发货日期,  销售组织, 销售部门, 组织,销售处室, 产品大类, 产品中类,生产企业,规格牌号,等级,录入日期,结算单位, 客户分类, 客户编码,装运条件,到货站,年,月份,产品用途) values( @p0, @p1, @p2, @p3, @p4, '', @p5,@p6, @p7, @p8, @p9, @p10, @p11,@p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19,@p20)";
                            OptionData.ExSQL(str, dtxn.Rows[iin]["产品编码"].ToString(), dtxn.Rows[iin]["产品品名"].ToString(), shuliang, dtxn.Rows[iin]["实际发货日期"].ToString(), dtxn.Rows[iin]["销售组织"].ToString(), zuzhuji[0], zuzhuji[1], dtxn.Rows[iin]["产品大类"].ToString(), dtxn.Rows[iin]["产品中类"].ToString(), dtxn.Rows[iin]["生产企业"].ToString(), dtxn.Rows[iin]["规格牌号"].ToString(), dtxn.Rows[iin]["等级"].ToString(), thisAccountRealName, dtxn.Rows[iin]["结算单位"].ToString(), dtxn.Rows[iin]["客户分类"].ToString(), dtxn.Rows[iin]["客户编码"].ToString(), dtxn.Rows[iin]["装运条件"].ToString(), dtxn.Rows[iin]["到货站"].ToString(), dtxn.Rows[iin]["实际发货日期"].ToString().Substring(0, 4), dtxn.Rows[iin]["实际发货日期"].ToString().Substring(0, 7), dtxn.Rows[iin]["产品用途"].ToString());
                        }
                        // A blank customer class becomes 待定 across the whole table, not only in
                        // this range.
                        OptionData.ExSQL("update  基础表_销售交货单_客户统计  set 客户分类 = '待定' where 客户分类 = ''");
                        OptionData.ExSQL(" delete  from 基础表_销售交货单_合成树脂 where 发货日期 between  @p0 and @p1", dtsystemsetdt.Compute("MIN(实际发货日期)", "").ToString(), dtsystemsetdt.Compute("MAX(实际发货日期)", "").ToString());
                        // The 合成树脂 table is rebuilt from rows in three 产品大类 values, grouped by
                        // product, date and group.
                        dtx = OptionData.ExSQLDataSet("select * from 基础表_销售交货单 where (产品大类='合成树脂' or 产品大类='合成橡胶'  or 产品大类='炼油产品') and 实际发货日期 between @p0 and @p1", "基础表_销售交货单", dtsystemsetdt.Compute("MIN(实际发货日期)", "").ToString(), dtsystemsetdt.Compute("MAX(实际发货日期)", "").ToString()).Tables[0];
                        DataTable dtxs = dtx.DefaultView.ToTable(true, new string[] { "产品编码", "实际发货日期", "销售组", "产品品名", "销售组织", "产品大类", "产品中类", "生产企业", "规格牌号", "等级" });
                        for (int ii = 0; ii < dtxs.Rows.Count; ii++)
                        {
                            double shuliang = Convert.ToDouble(dtx.Compute("Sum(交货数量)", "产品编码 = '" + dtxs.Rows[ii]["产品编码"].ToString() + "' and 实际发货日期 = '" + dtxs.Rows[ii]["实际发货日期"].ToString() + "' and 销售组='" + dtxs.Rows[ii]["销售组"].ToString() + "'"));
                            string xiaoshouz = dtxs.Rows[ii]["销售组"].ToString();
                            if (!xiaoshouz.Contains("-"))
                            {
                                xiaoshouz = "-" + xiaoshouz;
                            }
                            string[] zuzhuji = xiaoshouz.Split('-');
                            str = "insert into 基础表_销售交货单_合成树脂(产品编码, 产品品名, 交货数量, 发货日期,  销售组织, 组织,销售处室, 产品大类, 产品中类,生产企业,规格牌号,等级,录入日期, 年,月份) values( @p0, @p1, @p2, @p3, @p4,  @p5,@p6, @p7, @p8, @p9, @p10, @p11,@p12,  @p13, @p14)";
                            OptionData.ExSQL(str, dtxs.Rows[ii]["产品编码"].ToString(), dtxs.Rows[ii]["产品品名"].ToString(), shuliang, dtxs.Rows[ii]["实际发货日期"].ToString(), dtxs.Rows[ii]["销售组织"].ToString(), zuzhuji[0], zuzhuji[1], dtxs.Rows[ii]["产品大类"].ToString(), dtxs.Rows[ii]["产品中类"].ToString(), dtxs.Rows[ii]["生产企业"].ToString(), dtxs.Rows[ii]["规格牌号"].ToString(), dtxs.Rows[ii]["等级"].ToString(), thisAccountRealName, dtxs.Rows[ii]["实际发货日期"].ToString().Substring(0, 4), dtxs.Rows[ii]["实际发货日期"].ToString().Substring(0, 7));
                        }
                        // Rows whose 销售组织 contains the region word go to weihu_chanpinbianma, as
                        // in the transfer branch.
                        dtsystemsetdt.DefaultView.RowFilter = "销售组织 like '%东北%' ";
                        DataTable dt上传下单1 = dtsystemsetdt.DefaultView.ToTable();
                        weihu_chanpinbianma(dt上传下单1);
                        richTextBox说明.Text = "您完成了销售交货单的更新。";
                        // If wukuned still equals "^", every settlement unit was found.
                        if (wukuned != "^")
                        {
                            richTextBox说明.Text = richTextBox说明.Text + "\r\n\r\n以下客户信息没有维护到系统中，烦请检查，谢谢。\r\n" + wukuned;
                        }

                    }
                    else
                    {
                        // This is reached when product codes were unknown, and nothing has been
                        // written.
                        return;
                    }

                    break;

                // BW sales. Stored customer rows in the 日历日 range of the upload are deleted, rows
                // with positive 销售量 are inserted, and the product table is rebuilt from them.
                case "BW销售数据":
                    DataTable dt管理中类 = OptionData.ExSQLDataSet("select 产品编码,产品大类,产品中类,产品名称,沈阳业务处,直销率分类 from 基础表_全部产品信息 ", "基础表_全部产品信息").Tables[0];
                    OptionData.ExSQL(" delete  from 基础表_bw销售分析_客户 where 发货日期 between  @p0 and @p1", systemsetdt.Compute("MIN(日历日)", "").ToString(), systemsetdt.Compute("MAX(日历日)", "").ToString());
                    // The allowed direct-sales classes are joined by ^, and the check below is a
                    // substring test on this string.
                    string zhixiaoldfenlei = "炼油产品^有机化工产品^有机化工^合成树脂^合纤原料与聚合物^合成橡胶^无机化工产品及其他^化肥^合成纤维^";
                    string mfuchang = "";
                    string mfenlei = "";
                    for (int dd = 0; dd < systemsetdt.Rows.Count; dd++)
                    {
                        // 销售量 must be numeric. Rows with zero or negative quantities are skipped.
                        if (Convert.ToDouble(systemsetdt.Rows[dd]["销售量"].ToString()) > 0)
                        {
                            string fuchang = ""; string cpfenlei = ""; string zhixiaoldo = "";
                            dt管理中类.DefaultView.RowFilter = "产品编码 = '" + systemsetdt.Rows[dd]["物料"].ToString() + "'";
                            // A known product supplies 产品中类 and 直销率分类, and for 东北 rows also 沈阳业务处.
                            // An unknown product is listed in mfenlei, and also in mfuchang when
                            // the row is 东北, and the row goes on to the class check below with
                            // those fields empty.
                            if (dt管理中类.DefaultView.Count > 0)
                            {
                                cpfenlei = dt管理中类.DefaultView[0]["产品中类"].ToString();
                                if (systemsetdt.Rows[dd]["销售大区"].ToString() == "东北")
                                {
                                    fuchang = dt管理中类.DefaultView[0]["沈阳业务处"].ToString();
                                }
                                zhixiaoldo = dt管理中类.DefaultView[0]["直销率分类"].ToString();
                            }
                            else
                            {
                                if (systemsetdt.Rows[dd]["销售大区"].ToString() == "东北" && !mfuchang.Contains(systemsetdt.Rows[dd]["物料"].ToString() + "||" + systemsetdt.Rows[dd]["产品品名"].ToString() + "^"))
                                {
                                    mfuchang = mfuchang + "\r\n" + systemsetdt.Rows[dd]["物料"].ToString() + "||" + systemsetdt.Rows[dd]["产品品名"].ToString() + "^";
                                }
                                if (!mfenlei.Contains(systemsetdt.Rows[dd]["物料"].ToString() + "||" + systemsetdt.Rows[dd]["产品品名"].ToString() + "||"))
                                {
                                    mfenlei = mfenlei + "\r\n" + systemsetdt.Rows[dd]["物料"].ToString() + "||" + systemsetdt.Rows[dd]["产品品名"].ToString() + "||" + systemsetdt.Rows[dd]["生产企业"].ToString() + "||" + systemsetdt.Rows[dd]["规格牌号"].ToString() + "||" + systemsetdt.Rows[dd]["等级"].ToString() + "^";
                                }
                            }
                            // A 东北 row whose class is not found in zhixiaoldfenlei stops the
                            // upload with a message. Rows inserted before it stay in the database,
                            // and the product table is not rebuilt.
                            if (systemsetdt.Rows[dd]["销售大区"].ToString() == "东北" && !zhixiaoldfenlei.Contains(zhixiaoldo))
                            {
                                MessageBox.Show("上传失败！！\r\n" + systemsetdt.Rows[dd]["物料"].ToString() + "||" + systemsetdt.Rows[dd]["产品品名"].ToString() + "\r\n没有维护直销率分类或维护错误，必须维护正确后再导入数据！！！！");
                                return;
                            }
                            str = "insert into 基础表_bw销售分析_客户(生产企业, 产品编码, 产品大类, 产品中类, 产品品名, 规格牌号, 等级, 销售大区, 销售组织, 发货日期, 年, 月份, 客户名称, 客户分类, 交货数量, 价格, 销售收入, 录入日期,沈阳业务处,直销率分类) values( @p0, @p1,  @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9,@p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19)";
                            // 销售收入 is 销售量 × 销售单价 ÷ 10000, for example 20 × 8000 ÷ 10000 = 16. 年
                            // and 月份 come from the first 4 and 7 characters of 日历日.
                            OptionData.ExSQL(str, systemsetdt.Rows[dd]["生产企业"].ToString(), systemsetdt.Rows[dd]["物料"].ToString(), systemsetdt.Rows[dd]["产品大类"].ToString(), cpfenlei, systemsetdt.Rows[dd]["产品品名"].ToString(), systemsetdt.Rows[dd]["规格牌号"].ToString(), systemsetdt.Rows[dd]["等级"].ToString(), systemsetdt.Rows[dd]["销售大区"].ToString(), systemsetdt.Rows[dd]["销售组织"].ToString(), systemsetdt.Rows[dd]["日历日"].ToString(), systemsetdt.Rows[dd]["日历日"].ToString().Substring(0, 4), systemsetdt.Rows[dd]["日历日"].ToString().Substring(0, 7), systemsetdt.Rows[dd]["客户"].ToString(), systemsetdt.Rows[dd]["客户属性"].ToString(), Convert.ToDouble(systemsetdt.Rows[dd]["销售量"].ToString()), Convert.ToDouble(systemsetdt.Rows[dd]["销售单价"].ToString()), Convert.ToDouble(systemsetdt.Rows[dd]["销售量"].ToString()) * Convert.ToDouble(systemsetdt.Rows[dd]["销售单价"].ToString()) / 10000, thisAccountRealName, fuchang, zhixiaoldo);
                        }
                    }
                    // The product table loses its rows in the same range and is rebuilt from the
                    // customer rows now stored, one row per distinct set of the listed columns.
                    OptionData.ExSQL(" delete  from 基础表_bw销售分析_产品 where 发货日期 between  @p0 and @p1", systemsetdt.Compute("MIN(日历日)", "").ToString(), systemsetdt.Compute("MAX(日历日)", "").ToString());

                    DataSet dsbw = OptionData.ExSQLDataSet("select * from 基础表_bw销售分析_客户 where 发货日期 between @p0 and @p1 ", "基础表_bw销售分析_客户", systemsetdt.Compute("MIN(日历日)", "").ToString(), systemsetdt.Compute("MAX(日历日)", "").ToString());
                    DataTable dt销售bw位数 = dsbw.Tables[0].DefaultView.ToTable(true, new string[] { "生产企业", "产品编码", "产品大类", "产品中类", "产品品名", "规格牌号", "等级", "销售大区", "销售组织", "发货日期", "年", "月份", "沈阳业务处" });
                    for (int dd = 0; dd < dt销售bw位数.Rows.Count; dd++)
                    {
                        double shuliang = Convert.ToDouble(dsbw.Tables[0].Compute("Sum(交货数量)", "产品编码 = '" + dt销售bw位数.Rows[dd]["产品编码"].ToString() + "' and 发货日期 = '" + dt销售bw位数.Rows[dd]["发货日期"].ToString() + "' and 销售大区='" + dt销售bw位数.Rows[dd]["销售大区"].ToString() + "' and 销售组织='" + dt销售bw位数.Rows[dd]["销售组织"].ToString() + "'"));

                        double jinge = Convert.ToDouble(dsbw.Tables[0].Compute("Sum(销售收入)", "产品编码 = '" + dt销售bw位数.Rows[dd]["产品编码"].ToString() + "' and 发货日期 = '" + dt销售bw位数.Rows[dd]["发货日期"].ToString() + "' and 销售大区='" + dt销售bw位数.Rows[dd]["销售大区"].ToString() + "' and 销售组织='" + dt销售bw位数.Rows[dd]["销售组织"].ToString() + "'"));

                        // The price is revenue × 10000 ÷ quantity, rounded to a whole number.
                        // Example: revenue 16 and quantity 20 give 8000.
                        double jiage = jinge * 10000 / shuliang;
                        str = "insert into 基础表_bw销售分析_产品( 生产企业, 产品编码, 产品大类, 产品中类, 产品品名, 规格牌号, 等级, 销售大区, 销售组织,发货日期, 年, 月份, 交货数量, 价格, 销售收入, 录入日期,沈阳业务处) values(  @p0, @p1,  @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9,@p10, @p11, @p12, @p13, @p14, @p15, @p16)";
                        OptionData.ExSQL(str, dt销售bw位数.Rows[dd]["生产企业"].ToString(), dt销售bw位数.Rows[dd]["产品编码"].ToString(), dt销售bw位数.Rows[dd]["产品大类"].ToString(), dt销售bw位数.Rows[dd]["产品中类"].ToString(), dt销售bw位数.Rows[dd]["产品品名"].ToString(), dt销售bw位数.Rows[dd]["规格牌号"].ToString(), dt销售bw位数.Rows[dd]["等级"].ToString(), dt销售bw位数.Rows[dd]["销售大区"].ToString(), dt销售bw位数.Rows[dd]["销售组织"].ToString(), dt销售bw位数.Rows[dd]["发货日期"].ToString(), dt销售bw位数.Rows[dd]["年"].ToString(), dt销售bw位数.Rows[dd]["月份"].ToString(), shuliang, double.Parse(jiage.ToString("F0")), jinge, thisAccountRealName, dt销售bw位数.Rows[dd]["沈阳业务处"].ToString());
                    }
                    richTextBox说明.Text = "您完成了BW销售数据的更新。";
                    if (mfuchang != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n\r\n以下东北大区销售的产品，信息没有维护“沈阳业务处”或“直销率分类”，务必维护，烦请检查，谢谢。\r\n" + mfuchang;
                    }
                    if (mfenlei != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n\r\n以下产品信息没有维护“产品中类”，烦请检查，谢谢。\r\n" + mfenlei;

                    }
                    break;


                // Business office mapping. Each row's 品名 is matched to either 产品中类 or 产品名称, and
                // its 描述 becomes 沈阳业务处 in the master table and, for 东北 rows, in both BW tables.
                // Names left unmatched in either direction are reported.
                case "中类和业务处对照":
                    string fuchangfanhui = "";
                    string fuchangfanhui2 = "";
                    DataSet dt产品内容 = OptionData.ExSQLDataSet("select 产品中类,产品名称 from 基础表_全部产品信息 ", "基础表_全部产品信息");
                    DataTable dtdantd = dt产品内容.Tables[0].DefaultView.ToTable(true, new string[] { "产品中类", "产品名称" });
                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        OptionData.ExSQL("update  基础表_bw销售分析_产品  set 沈阳业务处 = @p0 where (产品中类 = @p1 or 产品品名 = @p2)  and 销售大区='东北'", systemsetdt.Rows[ii]["描述"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["品名"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["品名"].ToString().Replace(" ", ""));
                        OptionData.ExSQL("update  基础表_bw销售分析_客户  set 沈阳业务处 = @p0 where (产品中类 = @p1  or 产品品名 = @p2) and 销售大区='东北' ", systemsetdt.Rows[ii]["描述"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["品名"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["品名"].ToString().Replace(" ", ""));
                        OptionData.ExSQL("update  基础表_全部产品信息  set 沈阳业务处 = @p0 where 产品中类 = @p1  or 产品名称 = @p2 ", systemsetdt.Rows[ii]["描述"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["品名"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["品名"].ToString().Replace(" ", ""));
                        // A 品名 that matches no class or name in the master table is listed as
                        // having no product.
                        dtdantd.DefaultView.RowFilter = "产品中类 = '" + systemsetdt.Rows[ii]["品名"].ToString().Replace(" ", "") + "'  or 产品名称 = '" + systemsetdt.Rows[ii]["品名"].ToString().Replace(" ", "") + "'";
                        if (dtdantd.DefaultView.Count == 0)
                        {
                            fuchangfanhui2 = fuchangfanhui2 + "\r\n" + systemsetdt.Rows[ii]["品名"].ToString().Replace(" ", "");
                        }
                    }
                    // Then each master class and name pair that no upload row covers is listed by
                    // its class.
                    for (int ii = 0; ii < dtdantd.Rows.Count; ii++)
                    {
                        systemsetdt.DefaultView.RowFilter = "品名 = '" + dtdantd.Rows[ii]["产品中类"].ToString().Replace(" ", "") + "'  or 品名 = '" + dtdantd.Rows[ii]["产品名称"].ToString().Replace(" ", "") + "'";
                        if (systemsetdt.DefaultView.Count == 0)
                        {
                            fuchangfanhui = fuchangfanhui + "\r\n" + dtdantd.Rows[ii]["产品中类"].ToString().Replace(" ", "");
                        }
                    }
                    richTextBox说明.Text = "您完成了中类和业务处对照的更新。";
                    if (fuchangfanhui2 != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n以下品名在产品编码中没有对应关系：\r\n" + fuchangfanhui2;
                    }
                    if (fuchangfanhui != "")
                    {
                        richTextBox说明.Text = richTextBox说明.Text + "\r\n以下产品没有业务处室对应关系：\r\n" + fuchangfanhui;
                    }
                    break;
                // Direct-sales mapping. Each row sets 直销率分类 for its 产品中类 in the master table and
                // in the BW customer table. A class not present there changes nothing.
                case "中类和直销率对照":
                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        OptionData.ExSQL("update  基础表_全部产品信息  set 直销率分类 = @p0 where 产品中类 = @p1", systemsetdt.Rows[ii]["直销率分类"].ToString(), systemsetdt.Rows[ii]["产品中类"].ToString());
                        OptionData.ExSQL("update  基础表_bw销售分析_客户  set 直销率分类 = @p0 where 产品中类 = @p1", systemsetdt.Rows[ii]["直销率分类"].ToString(), systemsetdt.Rows[ii]["产品中类"].ToString());
                    }
                    richTextBox说明.Text = "您完成了中类和直销率对照的更新。";

                    break;

                // Stock locations. Only codes not yet in 基础表_库存地点主数据 are inserted, and the alarm
                // values are passed as trimmed text.
                case "库存地点":
                    DataSet dt_kadid = OptionData.ExSQLDataSet("select 库存地点 from 基础表_库存地点主数据 ", "基础表_库存地点主数据");
                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        if (dt_kadid.Tables[0].Select("库存地点 = '" + systemsetdt.Rows[ii]["库存地点"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            str = "insert into 基础表_库存地点主数据(库存地点, 仓储地名称, 仓储地城市, 管理单位, 绿灯报警, 黄灯报警, 红灯报警, 低库存报警,库存地类别,省描述) values( @p0,@p1,@p2,@p3,@p4,@p5,@p6, @p7, @p8, @p9)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["库存地点"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["仓储地名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["仓储地城市"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["管理单位"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["绿灯报警"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["黄灯报警"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["红灯报警"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["低库存报警"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["库存地类别"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["省描述"].ToString().Replace(" ", ""));
                        }
                    }
                    richTextBox说明.Text = "您完成了库存地点的更新。";
                    break;

                // Customer information. The table is emptied and rebuilt from rows that have a
                // 客户编码, and rows without one are dropped. A blank 开增值税发票名称 is filled from 名称
                // before the insert, and every inserted or changed name is listed.
                case "客户信息":

                    OptionData.ExSQL("truncate table  基础表_客户信息 ");
                    string gxinxings = "";
                    DataSet dtkh = OptionData.ExSQLDataSet("select 开增值税发票名称,客户分类 from 基础表_客户信息 ", "基础表_客户信息");
                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        if (systemsetdt.Rows[ii]["客户编码"].ToString().Replace(" ", "") != "")
                        {
                            dtkh.Tables[0].DefaultView.RowFilter = "开增值税发票名称 = '" + systemsetdt.Rows[ii]["开增值税发票名称"].ToString().Replace(" ", "") + "'";
                            if (dtkh.Tables[0].DefaultView.Count == 0)
                            {
                                if (systemsetdt.Rows[ii]["开增值税发票名称"].ToString().Replace(" ", "") == "")
                                {
                                    systemsetdt.Rows[ii]["开增值税发票名称"] = systemsetdt.Rows[ii]["名称"].ToString().Replace(" ", "");
                                }
                                str = "insert into 基础表_客户信息(客户分类, 客户编码, 名称, 基本视图地址, 基本视图电话, 开增值税发票名称, 增值税登记, 开户行名称, 银行账号, 省, 城市, 邮编, 客户地址, 电话, 传真, 税号) values( @p0,@p1,@p2,@p3,@p4,@p5,@p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15)";
                                OptionData.ExSQL(str, systemsetdt.Rows[ii]["板块客户分类"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["客户编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["基本视图地址"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["基本视图电话"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["开增值税发票名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["增值税登记"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["公司代码视图开户行名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["公司代码视图银行账号"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["地区(省)"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["城市"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["邮编"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["附加视图客户地址"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["附加视图客户电话"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["传真"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["税号1"].ToString().Replace(" ", ""));
                                gxinxings = gxinxings + "\r\n^" + systemsetdt.Rows[ii]["开增值税发票名称"].ToString().Replace(" ", "");

                            }
                            else if (dtkh.Tables[0].DefaultView[0]["客户分类"].ToString() != systemsetdt.Rows[ii]["板块客户分类"].ToString().Replace(" ", ""))
                            {
                                OptionData.ExSQL("update  基础表_客户信息 set 客户分类=@p0 where 开增值税发票名称=@p1", systemsetdt.Rows[ii]["板块客户分类"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["开增值税发票名称"].ToString().Replace(" ", ""));
                                gxinxings = gxinxings + "\r\n^" + systemsetdt.Rows[ii]["开增值税发票名称"].ToString().Replace(" ", "");
                            }
                        }

                    }
                    richTextBox说明.Text = "您完成了客户信息的更新。\r\n以下客户更新了“客户分类”：" + gxinxings;
                    break;
                // Resource library. Each row's path of up to eight levels is added level by level.
                // For each prefix, a node with that prefix, blank deeper levels and the row's 权限编码
                // is inserted when missing. The table is read again after each insert, so the next
                // check and the next row see the new node.
                case "资源库":
                    string zyy = "";
                    DataSet dt资源库 = OptionData.ExSQLDataSet("select 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务, 权限编码 from 基础表_资源库  order by 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务 ", "基础表_资源库");

                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        if (dt资源库.Tables[0].Select("一级业务 = '" + systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "' and 二级业务 = '' and 权限编码 = '" + systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            // 业务名称汇总 joins the levels so far with _, so at level three the names
                            // A, B and C give A_B_C.
                            zyy = systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "");
                            str = "insert into 基础表_资源库( 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务,业务名称汇总,权限,权限编码,排序) values( @p0,'','','','','', '' , '', @p1,@p2,@p3,@p4)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", ""), zyy, systemsetdt.Rows[ii]["权限"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["排序"].ToString().Replace(" ", ""));
                            dt资源库 = OptionData.ExSQLDataSet("select 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务, 权限编码 from 基础表_资源库  order by 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务 ", "基础表_资源库");
                        }
                        if (dt资源库.Tables[0].Select("一级业务 = '" + systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "' and 二级业务 = '" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "'  and 三级业务 = '' and 权限编码 = '" + systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            zyy = systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "");
                            str = "insert into 基础表_资源库(一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务,业务名称汇总,权限,权限编码,排序) values( @p0, @p1,'','','','', '' , '', @p2,@p3,@p4,@p5)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", ""), zyy, systemsetdt.Rows[ii]["权限"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["排序"].ToString().Replace(" ", ""));
                            dt资源库 = OptionData.ExSQLDataSet("select 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务, 权限编码 from 基础表_资源库  order by 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务 ", "基础表_资源库");
                        }
                        if (dt资源库.Tables[0].Select("一级业务 = '" + systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "' and 二级业务 = '" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "' and 三级业务 = '" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "' and 四级业务 = '' and 权限编码 = '" + systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", "") + "' and 权限编码 = '" + systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            zyy = systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "");
                            str = "insert into 基础表_资源库( 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务,业务名称汇总,权限,权限编码,排序) values( @p0, @p1, @p2,'','','', '' , '', @p3,@p4,@p5,@p6)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", ""), zyy, systemsetdt.Rows[ii]["权限"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["排序"].ToString().Replace(" ", ""));
                            dt资源库 = OptionData.ExSQLDataSet("select 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务, 权限编码 from 基础表_资源库  order by 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务 ", "基础表_资源库");
                        }
                        if (dt资源库.Tables[0].Select("一级业务 = '" + systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "' and 二级业务 = '" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "' and 三级业务 = '" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "'  and 四级业务 = '" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "") + "' and 五级业务 = '' and 权限编码 = '" + systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            zyy = systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "");
                            str = "insert into 基础表_资源库( 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务,业务名称汇总,权限,权限编码,排序) values( @p0, @p1, @p2 , @p3, '', '', '' , '', @p4,@p5,@p6,@p7)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", ""), zyy, systemsetdt.Rows[ii]["权限"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["排序"].ToString().Replace(" ", ""));
                            dt资源库 = OptionData.ExSQLDataSet("select 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务, 权限编码 from 基础表_资源库  order by 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务 ", "基础表_资源库");
                        }
                        if (dt资源库.Tables[0].Select("一级业务 = '" + systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "' and 二级业务 = '" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "' and 三级业务 = '" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "'  and 四级业务 = '" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "") + "'  and 五级业务 = '" + systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", "") + "' and 六级业务 = '' and 权限编码 = '" + systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            zyy = systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", "");
                            str = "insert into 基础表_资源库( 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务,业务名称汇总,权限,权限编码,排序) values( @p0, @p1, @p2 , @p3, @p4, '', '' , '', @p5,@p6,@p7,@p8)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", ""), zyy, systemsetdt.Rows[ii]["权限"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["排序"].ToString().Replace(" ", ""));
                            dt资源库 = OptionData.ExSQLDataSet("select 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务, 权限编码 from 基础表_资源库  order by 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务 ", "基础表_资源库");
                        }
                        if (dt资源库.Tables[0].Select("一级业务 = '" + systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "' and 二级业务 = '" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "' and 三级业务 = '" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "'  and 四级业务 = '" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "") + "'  and 五级业务 = '" + systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", "") + "'  and 六级业务 = '" + systemsetdt.Rows[ii]["六级业务"].ToString().Replace(" ", "") + "' and 七级业务 = '' and 权限编码 = '" + systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            zyy = systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["六级业务"].ToString().Replace(" ", "");
                            str = "insert into 基础表_资源库( 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务,业务名称汇总,权限,权限编码,排序) values( @p0, @p1, @p2 , @p3, @p4, @p5, '' , '', @p6,@p7,@p8,@p9)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["六级业务"].ToString().Replace(" ", ""), zyy, systemsetdt.Rows[ii]["权限"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["排序"].ToString().Replace(" ", ""));
                            dt资源库 = OptionData.ExSQLDataSet("select 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务, 权限编码 from 基础表_资源库  order by 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务 ", "基础表_资源库");
                        }
                        if (dt资源库.Tables[0].Select("一级业务 = '" + systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "' and 二级业务 = '" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "' and 三级业务 = '" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "'  and 四级业务 = '" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "") + "'  and 五级业务 = '" + systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", "") + "'  and 六级业务 = '" + systemsetdt.Rows[ii]["六级业务"].ToString().Replace(" ", "") + "' and 七级业务 = '" + systemsetdt.Rows[ii]["七级业务"].ToString().Replace(" ", "") + "'  and 八级业务 = '' and 权限编码 = '" + systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            zyy = systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["六级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["七级业务"].ToString().Replace(" ", "");
                            str = "insert into 基础表_资源库( 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务,业务名称汇总,权限,权限编码,排序) values( @p0, @p1, @p2 , @p3, @p4, @p5, @p6, '', @p7,@p8,@p9,@p10)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["六级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["七级业务"].ToString().Replace(" ", ""), zyy, systemsetdt.Rows[ii]["权限"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["排序"].ToString().Replace(" ", ""));
                            dt资源库 = OptionData.ExSQLDataSet("select 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务, 权限编码 from 基础表_资源库  order by 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务 ", "基础表_资源库");
                        }
                        // The full eight-level row is checked without 权限编码 and without a re-read
                        // after it, and only this row carries 备注.
                        if (dt资源库.Tables[0].Select("一级业务 = '" + systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "' and 二级业务 = '" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "' and 三级业务 = '" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "'  and 四级业务 = '" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "") + "'  and 五级业务 = '" + systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", "") + "'  and 六级业务 = '" + systemsetdt.Rows[ii]["六级业务"].ToString().Replace(" ", "") + "' and 七级业务 = '" + systemsetdt.Rows[ii]["七级业务"].ToString().Replace(" ", "") + "'  and 八级业务 = '" + systemsetdt.Rows[ii]["八级业务"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            zyy = systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["六级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["七级业务"].ToString().Replace(" ", "") + "_" + systemsetdt.Rows[ii]["八级业务"].ToString().Replace(" ", "");
                            str = "insert into 基础表_资源库( 一级业务, 二级业务, 三级业务, 四级业务, 五级业务, 六级业务, 七级业务, 八级业务,  备注,业务名称汇总,权限,权限编码,排序) values( @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9,@p10,@p11,@p12)";
                            OptionData.ExSQL(str, systemsetdt.Rows[ii]["一级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["二级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["三级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["四级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["五级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["六级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["七级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["八级业务"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["备注"].ToString().Replace(" ", ""), zyy, systemsetdt.Rows[ii]["权限"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["权限编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["排序"].ToString().Replace(" ", ""));
                        }

                    }
                    richTextBox说明.Text = "您完成了资源库的更新。";

                    break;
                // Work record tree. A row is inserted for the current user's company when no
                // stored row has the same 第一级名称, 树视图内容 and 第二级名称. The stored copy is read once, so
                // duplicates within one upload are each inserted. 说明 takes the sheet's 显示顺序.
                case "工作记录树视图":
                    DataTable dtshustshitu = OptionData.ExSQLDataSet("select * from 树视图_工作记录  where 单位编码=  @p0 order by 第一级编码,第二级编码 ", "树视图_工作记录", Publec_Class.UserCompanyID).Tables[0];
                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {

                        if (dtshustshitu.Select("第一级名称 = '" + systemsetdt.Rows[ii]["第一级名称"].ToString().Replace(" ", "") + "' and 树视图内容 = '" + systemsetdt.Rows[ii]["树视图内容"].ToString().Replace(" ", "") + "'  and 第二级名称 = '" + systemsetdt.Rows[ii]["第二级名称"].ToString().Replace(" ", "") + "'").Length == 0)
                        {

                            str = "insert into 树视图_工作记录(单位编码,单位名称,树视图内容,第一级名称,第二级名称,第三级名称,第一级编码,第二级编码,第三级编码,说明,唯一标识,提醒日期,保密等级,报表名称,固定列名) values( @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13,  @p14)";
                            OptionData.ExSQL(str, Publec_Class.UserCompanyID, systemsetdt.Rows[ii]["单位名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["树视图内容"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第一级名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第二级名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第三级名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第一级编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第二级编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第三级编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["显示顺序"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["唯一标识"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["提醒日期"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["保密等级"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["报表名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["固定列名"].ToString().Replace(" ", ""));
                        }
                    }
                    richTextBox说明.Text = "您完成了工作记录树视图更新。";
                    break;
                // Report tree. Rows with a blank 第三级编码 are matched on the first two codes and
                // 第三级名称 and are stored with an empty third code. Other rows are matched on all
                // three codes and 第二级名称. 单位编码 comes from the sheet here, not from the user.
                case "报表树视图":
                    dtshustshitu = OptionData.ExSQLDataSet("select * from 树视图_报表  where 单位编码=  @p0 order by 第一级编码,第二级编码 ", "树视图_报表", Publec_Class.UserCompanyID).Tables[0];

                    for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                    {
                        if (systemsetdt.Rows[ii]["第三级编码"].ToString().Replace(" ", "") == "")
                        {
                            if (dtshustshitu.Select("第一级编码 = '" + systemsetdt.Rows[ii]["第一级编码"].ToString().Replace(" ", "") + "' and 第二级编码 = '" + systemsetdt.Rows[ii]["第二级编码"].ToString().Replace(" ", "") + "'  and 第三级名称 = '" + systemsetdt.Rows[ii]["第三级名称"].ToString().Replace(" ", "") + "'").Length == 0)
                            {

                                str = "insert into 树视图_报表(单位编码,单位名称,树视图内容,第一级名称,第二级名称,第三级名称,第一级编码,第二级编码,第三级编码) values( @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, '')";
                                OptionData.ExSQL(str, systemsetdt.Rows[ii]["单位编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["单位名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["树视图内容"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第一级名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第二级名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第三级名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第一级编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第二级编码"].ToString().Replace(" ", ""));
                            }
                        }
                        else
                        {
                            if (dtshustshitu.Select("第一级编码 = '" + systemsetdt.Rows[ii]["第一级编码"].ToString().Replace(" ", "") + "' and 第二级编码 = '" + systemsetdt.Rows[ii]["第二级编码"].ToString().Replace(" ", "") + "' and 第三级编码 = '" + systemsetdt.Rows[ii]["第三级编码"].ToString().Replace(" ", "") + "'  and 第二级名称 = '" + systemsetdt.Rows[ii]["第二级名称"].ToString().Replace(" ", "") + "'").Length == 0)
                            {

                                str = "insert into 树视图_报表(单位编码,单位名称,树视图内容,第一级名称,第二级名称,第三级名称,第一级编码,第二级编码,第三级编码) values( @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)";
                                OptionData.ExSQL(str, systemsetdt.Rows[ii]["单位编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["单位名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["树视图内容"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第一级名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第二级名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第三级名称"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第一级编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第二级编码"].ToString().Replace(" ", ""), systemsetdt.Rows[ii]["第三级编码"].ToString().Replace(" ", ""));
                            }
                        }
                    }
                    richTextBox说明.Text = "您完成了本公司的报表树视图更新。";
                    break;

                // Excel table definition. The first nine ★ fields of excelbiaoset, from the name
                // to the formula, are stored for excelplantID, and the header names and span
                // headers are left out. The report table 表{code}报表汇总 then gets enough 列N columns
                // for the column count.
                case "EXCEL表设置":
                    string banForduixiang = "表" + excelplantID + "报表汇总";
                    string[] artp = excelbiaoset.Split('★');
                    // artp1 rejoins fields 0 to 8 with ★, so it needs the nine fields the preview
                    // builds.
                    string artp1 = artp[0].ToString() + "★" + artp[1].ToString() + "★" + artp[2].ToString()
                        + "★" + artp[3].ToString() + "★" + artp[4].ToString() + "★" + artp[5].ToString()
                        + "★" + artp[6].ToString() + "★" + artp[7].ToString() + "★" + artp[8].ToString();
                    dm = new DataSet();
                    str = "select * from 基础表excel设置 where 车间编码=@p0 and 表名称=@p1 order by sheetid";
                    dm = OptionData.ExSQLDataSet(str, "基础表excel设置", excelplantID, artp[0].ToString().Replace(" ", ""));
                    // An existing definition for this code and name is overwritten through the
                    // sheetid in its first column. Otherwise a new row is inserted with the user
                    // and today's date.
                    if (dm.Tables[0].Rows.Count == 0)
                    {
                        str = "insert into 基础表excel设置(车间编码,表名称,表设置,设置人,设置日期) values(@p0,@p1,@p2,@p3,@p4)";
                        OptionData.ExSQL(str, excelplantID, artp[0].ToString(), artp1, Publec_Class.UserName, Form1.jichulei.thisdate());
                    }
                    else
                    {
                        str = "update 基础表excel设置 set  表设置=@p0,  设置人=@p1,设置日期=@p2 where sheetid=@p3";
                        OptionData.ExSQL(str, artp1, Publec_Class.UserName, Form1.jichulei.thisdate(), dm.Tables[0].Rows[0][0].ToString());
                    }

                    // This query is used only for the table's column count.
                    str = "select * from " + banForduixiang + " where sheetid='0' ";
                    ds = OptionData.ExSQLDataSet(str, banForduixiang);
                    // The table is taken to have six columns besides the 列N ones, so the number of
                    // data columns is the column count − 6. Missing ones are added as longtext,
                    // numbered on from there. Example: 16 columns and a setting of 12 add 列10 and
                    // 列11.
                    if (ds.Tables[0].Columns.Count - 6 < Convert.ToInt32(artp[2]))
                    {
                        for (int ii = ds.Tables[0].Columns.Count - 6; ii < Convert.ToInt32(artp[2]); ii++)
                        {
                            str = "alter table " + banForduixiang + " add 列" + ii.ToString() + " longtext ";
                            OptionData.ExSQL(str);
                        }
                    }
                    richTextBox说明.Text = "您完成了 " + excelplantName + " “" + artp[0].ToString() + "”的设置。";
                    break;
                // Product upload. Rows whose code is not yet in 基础表产品信息 are inserted. m, seeded
                // with "^", holds the codes inserted in this run as ^code^, so a code repeated in
                // the upload is inserted once. Rows with a blank code are skipped.
                case "产品信息上传":
                    m = "^";
                    DataSet dt台账_产品档案 = OptionData.ExSQLDataSet("select * from 基础表产品信息", "基础表产品信息");

                    for (int jj = 0; jj < systemsetdt.Rows.Count; jj++)
                    {
                        if (systemsetdt.Rows[jj]["产品编码"].ToString().Replace(" ", "") != "")
                        {
                            if (dt台账_产品档案.Tables[0].Select("产品编码 = '" + systemsetdt.Rows[jj]["产品编码"].ToString().Replace(" ", "") + "'").Length == 0)
                            {
                                if (!m.Contains("^" + systemsetdt.Rows[jj]["产品编码"].ToString().Replace(" ", "") + "^"))
                                {

                                    str = "insert into 基础表产品信息(产品大类,产品中类,大类编码,中类编码,产品编码,规格牌号,生产企业,等级,金税开票信息品名,金税开票信息规格,产品描述,产品名称,物料类型,销售单位) values( @p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,'zenmerix')";
                                    OptionData.ExSQL(str, systemsetdt.Rows[jj]["产品大类"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品中类"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品大类编号"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品中类编号"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品编码"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["规格牌号"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["生产企业"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["等级"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["金税开票信息品名"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["金税开票信息规格"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品描述"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品名称"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["物料类型"].ToString().Replace(" ", ""));
                                    m = m + systemsetdt.Rows[jj]["产品编码"].ToString().Replace(" ", "") + "^";
                                }
                            }
                        }
                    }
                    richTextBox说明.Text = "您完成了产品信息上传";
                    break;

                // All product codes. This works as above against 基础表_全部产品信息 and writes 0 for the
                // four thresholds. Blank codes are not skipped here, and the inserted codes are
                // listed in the status text.
                case "全部产品编码":
                    m = "^";
                    dt台账_产品档案 = OptionData.ExSQLDataSet("select * from 基础表_全部产品信息", "基础表_全部产品信息");

                    for (int jj = 0; jj < systemsetdt.Rows.Count; jj++)
                    {
                        if (dt台账_产品档案.Tables[0].Select("产品编码 = '" + systemsetdt.Rows[jj]["产品编码"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            if (!m.Contains("^" + systemsetdt.Rows[jj]["产品编码"].ToString().Replace(" ", "").Replace(" ", "") + "^"))
                            {

                                str = "insert into 基础表_全部产品信息(产品大类,产品中类,大类编码,中类编码,产品编码,规格牌号,生产企业,等级,金税开票信息品名,金税开票信息规格,产品描述,产品名称,物料类型, 销售单位, 绿灯, 黄灯, 红灯, 低库存) values( @p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,'zenmerix','0','0','0','0')";
                                OptionData.ExSQL(str, systemsetdt.Rows[jj]["产品大类"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品中类"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品大类编号"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品中类编号"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品编码"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["规格牌号"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["生产企业"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["等级"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["金税开票信息品名"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["金税开票信息规格"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品描述"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["产品名称"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["物料类型"].ToString().Replace(" ", ""));
                                m = m + systemsetdt.Rows[jj]["产品编码"].ToString().Replace(" ", "").Replace(" ", "") + "^";
                            }
                        }
                    }
                    richTextBox说明.Text = "您完成了全部产品编码的上传\r\n" + m;
                    break;
                // Text window settings. Each row is written both to the shared 文本窗口设置 table and to
                // a per-company table. Rows are matched on unit, form, form content and window
                // name, and the newest sheetid is taken first.
                case "文本窗口设置":
                    string zhuohtai = "表" + Publec_Class.UserCompanyID + "文本窗口";
                    for (int jj = 0; jj < systemsetdt.Rows.Count; jj++)
                    {
                        str = "select * from 文本窗口设置 where 单位编码=@p0 and 窗体名称=@p1 and 窗体内容=@p2 and 窗口名称=@p3 order by sheetid   desc";
                        DataSet dswb = OptionData.ExSQLDataSet(str, "文本窗口设置", systemsetdt.Rows[jj]["单位编码"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["窗体名称"].ToString(), systemsetdt.Rows[jj]["窗体内容"].ToString(), systemsetdt.Rows[jj]["窗口名称"].ToString());
                        if (dswb.Tables[0].Rows.Count == 0)
                        {
                            str = "insert into 文本窗口设置(单位编码,单位名称,窗体名称,窗体内容,录入部门,窗口名称,窗口内容) values( @p0,@p1,@p2,@p3,@p4,@p5,@p6)";
                            OptionData.ExSQL(str, systemsetdt.Rows[jj]["单位编码"].ToString(), systemsetdt.Rows[jj]["单位名称"].ToString(), systemsetdt.Rows[jj]["窗体名称"].ToString(), systemsetdt.Rows[jj]["窗体内容"].ToString(), systemsetdt.Rows[jj]["录入部门"].ToString(), systemsetdt.Rows[jj]["窗口名称"].ToString(), systemsetdt.Rows[jj]["窗口内容"].ToString());
                        }
                        else
                        {
                            // When the window content differs from the stored text, 最新文本 is
                            // cleared and the content is replaced. Otherwise only 录入部门 is set.
                            if (systemsetdt.Rows[jj]["窗口内容"].ToString().Replace(" ", "") != dswb.Tables[0].Rows[0]["窗口内容"].ToString().Replace(" ", ""))
                            {
                                str = "update 文本窗口设置 set 最新文本='',  录入部门=@p0,窗口内容=@p1 where sheetid=@p2";
                            }
                            else
                            {
                                str = "update 文本窗口设置 set 录入部门=@p0 where sheetid=@p2";
                            }
                            OptionData.ExSQL(str, systemsetdt.Rows[jj]["录入部门"].ToString(), systemsetdt.Rows[jj]["窗口内容"].ToString(), dswb.Tables[0].Rows[0][0].ToString());
                        }
                        // The per-company table name uses Publec_Class.UserCompanyID, while each
                        // row keeps its own 单位编码.
                        str = "select * from " + zhuohtai + " where 单位编码=@p0 and 窗体名称=@p1 and 窗体内容=@p2 and 窗口名称=@p3 order by sheetid   desc";
                        dswb = OptionData.ExSQLDataSet(str, zhuohtai, systemsetdt.Rows[jj]["单位编码"].ToString().Replace(" ", ""), systemsetdt.Rows[jj]["窗体名称"].ToString(), systemsetdt.Rows[jj]["窗体内容"].ToString(), systemsetdt.Rows[jj]["窗口名称"].ToString());
                        if (dswb.Tables[0].Rows.Count == 0)
                        {
                            str = "insert into " + zhuohtai + "(日期,单位编码,单位名称,窗体名称,窗体内容,录入部门,窗口名称,窗口内容) values(@p0, @p1,@p2,@p3,@p4,@p5,@p6,@p7)";
                            OptionData.ExSQL(str, Form1.jichulei.thisdate(), systemsetdt.Rows[jj]["单位编码"].ToString(), systemsetdt.Rows[jj]["单位名称"].ToString(), systemsetdt.Rows[jj]["窗体名称"].ToString(), systemsetdt.Rows[jj]["窗体内容"].ToString(), systemsetdt.Rows[jj]["录入部门"].ToString(), systemsetdt.Rows[jj]["窗口名称"].ToString(), systemsetdt.Rows[jj]["窗口内容"].ToString());
                        }
                        else
                        {
                            str = "update " + zhuohtai + " set   录入部门=@p0,窗口内容=@p1 where sheetid=@p2";
                            OptionData.ExSQL(str, systemsetdt.Rows[jj]["录入部门"].ToString(), systemsetdt.Rows[jj]["窗口内容"].ToString(), dswb.Tables[0].Rows[0][0].ToString());
                        }
                    }



                    richTextBox说明.Text = "您完成了文本窗口设置的更新";
                    break;

                // User information. The company and plant codes are the unit code without its last
                // 4 and last 2 characters, so 12345678 gives 1234 and 123456. A code shorter than
                // 4 characters throws. Their names come from dm, which must hold 机构编码 and 机构名称,
                // and a code that is not found leaves the name empty.
                case "用户信息":

                    for (int i = 0; i < systemsetdt.Rows.Count; i++)
                    {
                        string gss = "";
                        string ggss = "";
                        string githao = systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "").Replace(" ", "").Substring(0, systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "").Length - 4);
                        string ggithao = systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "").Replace(" ", "").Substring(0, systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "").Length - 2);

                        for (int jiuj = 0; jiuj < dm.Tables[0].Rows.Count; jiuj++)
                        {
                            if (dm.Tables[0].Rows[jiuj]["机构编码"].ToString().Replace(" ", "") == githao && gss == "")
                            {
                                gss = dm.Tables[0].Rows[jiuj]["机构名称"].ToString().Replace(" ", "");
                            }
                            if (dm.Tables[0].Rows[jiuj]["机构编码"].ToString().Replace(" ", "") == ggithao && ggss == "")
                            {
                                ggss = dm.Tables[0].Rows[jiuj]["机构名称"].ToString().Replace(" ", "");
                            }
                            if (gss != "" && ggss != "")
                            {
                                break;
                            }
                        }
                        // The account is cut at @, and only the part before it is stored as 账号.
                        // The full text appears as the mail address in 联系方式.
                        string[] account = systemsetdt.Rows[i]["账号"].ToString().Replace(" ", "").Replace(" ", "").Split('@');
                        string lianxifangshi = "岗位：" + systemsetdt.Rows[i]["岗位"].ToString().Replace(" ", "") + "\r\n办公电话：" + systemsetdt.Rows[i]["办公电话"].ToString().Replace(" ", "") + "\r\n移动电话：" + systemsetdt.Rows[i]["移动电话"].ToString().Replace(" ", "") + "\r\n手机小号：" + systemsetdt.Rows[i]["手机小号"].ToString().Replace(" ", "") + "\r\n传真：" + systemsetdt.Rows[i]["传真"].ToString().Replace(" ", "") + "\r\n邮箱：" + systemsetdt.Rows[i]["账号"].ToString().Replace(" ", "") + "\r\n地址：" + systemsetdt.Rows[i]["地址"].ToString().Replace(" ", "") + "\r\n邮编：" + systemsetdt.Rows[i]["邮编"].ToString().Replace(" ", "");
                        // ds must hold the user table with a 账号 column. A known account is
                        // updated, which clears 注册码 and resets both personal lists to ^. The
                        // update text has no @p6, so the user name is left as it was.
                        if (ds.Tables[0].Select("账号 = '" + account[0] + "'").Length > 0)
                        {
                            str = "update 基础表用户信息 set 公司编码=@p0 ,公司名称=@p1 ,工厂编码=@p2 ,工厂名称=@p3 ,车间编码=@p4 ,车间名称=@p5,联系方式=@p8,注册码='',工作记录个人管理='^',工作记录个人收藏='^'  ,工作动态浏览权限=@p9 ,产品浏览权限=@p10 ,系统权限=@p11 where 账号 = @p7";
                        }
                        else
                        {
                            // New accounts get fixed starting values for the message unit, status
                            // and password columns.
                            str = "insert into 基础表用户信息(公司编码,公司名称,工厂编码,工厂名称,车间编码,车间名称,用户名,账号,联系方式,工作记录个人管理,工作记录个人收藏,消息单位,工作动态,工作动态浏览权限,产品浏览权限,系统权限,密码) values(@p0, @p1, @p2,@p3,@p4,@p5,@p6,@p7,@p8,'^','^','★','正常',@p9,@p10,@p11,'D41D8CD98F0B24E980998ECF8427E')";
                        }
                        OptionData.ExSQL(str, githao, gss, ggithao, ggss, systemsetdt.Rows[i]["单位编码"].ToString().Replace(" ", "").Replace(" ", ""), systemsetdt.Rows[i]["单位名称"].ToString().Replace(" ", "").Replace(" ", ""), systemsetdt.Rows[i]["用户名"].ToString().TrimEnd(), account[0], lianxifangshi, systemsetdt.Rows[i]["工作动态浏览权限"].ToString().TrimEnd(), systemsetdt.Rows[i]["产品浏览权限"].ToString().TrimEnd(), systemsetdt.Rows[i]["系统权限"].ToString().TrimEnd());
                    }
                    richTextBox说明.Text = "您完成了用户信息的上传";
                    break;
                // Organization codes. Each row is inserted with its parent, found by dropping the
                // last two digits of its code. The parent name is looked up first among the upload
                // rows and then in dm. Codes of two characters or fewer get parent 20 and 总部.
                // Example: 20010203 has parent 200102.
                case "组织机构编码":
                    for (int i = 0; i < systemsetdt.Rows.Count; i++)
                    {
                        string shang = "20";
                        string shangname = "总部";
                        if (systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length > 2)
                        {
                            shang = systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Substring(0, systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length - 2);
                            bool zhaodao = false;
                            for (int ii = 0; ii < systemsetdt.Rows.Count; ii++)
                            {
                                if (systemsetdt.Rows[ii]["机构编码"].ToString().Replace(" ", "") == shang)
                                {
                                    shangname = systemsetdt.Rows[ii]["机构名称"].ToString().Replace(" ", "");
                                    zhaodao = true;
                                    break;
                                }
                            }
                            if (!zhaodao)
                            {
                                for (int ii = 0; ii < dm.Tables[0].Rows.Count; ii++)
                                {
                                    if (dm.Tables[0].Rows[ii]["机构编码"].ToString().Replace(" ", "") == shang)
                                    {
                                        shangname = dm.Tables[0].Rows[ii]["机构名称"].ToString().Replace(" ", "");
                                        break;
                                    }
                                }
                            }

                        }

                        // Each row is inserted without checking for an existing code.
                        str = "insert into 基础表组织机构编码(机构编码,机构名称,上一级编码,上一级名称,窗体内容) values( @p0,@p1,@p2,@p3,@p4)";
                        OptionData.ExSQL(str, systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", ""), systemsetdt.Rows[i]["机构名称"].ToString().Replace(" ", ""), shang, shangname, systemsetdt.Rows[i]["窗体内容"].ToString().Replace(" ", ""));
                        // A four-character code gets its work record, base information, text
                        // window and document tables through 创建新表. An eight-character code gets
                        // its information point and report summary tables, and the report summary
                        // table is the one the EXCEL表设置 branch widens.
                        if (systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length == 4)
                        {
                            string dw = "表" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "工作记录";
                            string jc = "表" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "工作记录基础信息";
                            string wb = "表" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "文本窗口";
                            string glwd = "表" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "工作记录_管理文档";
                            Form1.jichulei.创建新表(wb, "");
                            Form1.jichulei.创建新表(dw, "");
                            Form1.jichulei.创建新表(jc, "");
                            Form1.jichulei.创建新表(glwd, "");
                        }
                        if (systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "").Length == 8)
                        {
                            string bbhz = "表_工作记录_基础信息信息点_" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "");
                            Form1.jichulei.创建新表(bbhz, "");
                            string dwbb = "表" + systemsetdt.Rows[i]["机构编码"].ToString().Replace(" ", "") + "报表汇总";
                            Form1.jichulei.创建新表(dwbb, "");
                        }
                    }
                    richTextBox说明.Text = "您完成了组织机构编码的上传";
                    break;
            }

            // Once the pending kind is cleared after a completed branch, a second confirm runs no
            // branch until a new preview sets it again.
            shangchuanneirong = "";
            // Requests a full garbage collection after the branch, so the large tables it loaded
            // can be reclaimed.
            GC.Collect();

        }
    }
}
