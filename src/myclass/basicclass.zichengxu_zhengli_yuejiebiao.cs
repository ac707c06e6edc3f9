/*
 * Builds one month's closing rows for the 月结表 table, one region at a time, from last month's
 * balances plus amounts summed from the main report table and the income/expense detail table.
 * Each region pass overwrites the DefaultView.RowFilter of the caller's tables, so those views
 * stay filtered after the method returns. Before totals are taken, matching detail records in the
 * database are marked '已统计'. Last month's rows, or rows the caller supplies, serve as the working
 * table; missing subject rows are appended, closing balances are recomputed, and rows with any
 * nonzero amount are inserted. sql_zhuanyi escapes values placed inside SQL string literals.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Security.Cryptography;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using System.Drawing.Printing;
using Newtonsoft.Json;
namespace zentedor.myclass
{
    using System;

    public partial class basicclass
    {
        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling backslashes and
        /// single quotes, so O'Neil becomes O''Neil; a null input yields an empty string rather
        /// than throwing.
        /// </summary>
        private static string sql_zhuanyi(string s)
        {
            return s == null ? "" : s.Replace("\\", "\\\\").Replace("'", "''");
        }

        //电力智能抄表系统 根据月份读取月结表
        private void zichengxu_zhengli_yuejiebiao(DataTable dt_baobiao, DataTable dt_shouzhimingxi, string[] feiyongming_zhubiao, string[] feiyongming_shouzhibiao, string[] feiyongming_yuejiebiao, string yuefen_chaxun, DataTable dt_geren_chushi_yuejiebiao)
        {
            // Previous month as two-digit year and month, used to match 月份 on last month's rows;
            // for example "2024-03" parses as 2024-03-01, minus one month gives "24-02".
            string yuefen_qiankong = (DateTime.Parse(yuefen_chaxun + "-01")).AddMonths(-1).ToString("yy-MM");
             
            // Regions come from index 5 as a '^'-separated list, for example "A^B" gives two
            // passes, unless index 5 is the marker 主表调度区域.
            string[] diaodu = feiyongming_yuejiebiao[5].ToString().Split('^');
            if (feiyongming_yuejiebiao[5].ToString() == "主表调度区域")
            {
                // In marker mode the regions are the distinct 调度区域 values of the report table, so
                // every region present gets exactly one pass and later filters can use exact
                // equality.
                DataTable dt_diaoduquyu = dt_baobiao.DefaultView.ToTable(true, "调度区域");
                diaodu = new string[dt_diaoduquyu.Rows.Count];
                for (int j = 0; j < dt_diaoduquyu.Rows.Count; j++)
                {
                    diaodu[j] = dt_diaoduquyu.Rows[j]["调度区域"].ToString();
                }
            }
            // Every step below runs once per region, and each pass ends by inserting that region's
            // rows.
            for (int d = 0; d < diaodu.Length; d++)//循环[调度区域]
            {

                DataTable dt_zhu = new DataTable();
                // When index 2 of the main-table names is set, it is a grouping column and rows
                // with an empty group are dropped; otherwise index 1 is the amount column and rows
                // whose amount equals '0' are dropped. In list mode the region is matched as a
                // substring, so "A" also matches "AB".
                if (feiyongming_zhubiao[2] != "")
                {
                    if (feiyongming_yuejiebiao[5].ToString() == "主表调度区域")
                    {
                        dt_baobiao.DefaultView.RowFilter = "调度区域  =  '" + diaodu[d] + "' and `" + feiyongming_zhubiao[2] + "` <> '' ";
                    }
                    else
                    {
                        dt_baobiao.DefaultView.RowFilter = "调度区域  like  '%" + diaodu[d] + "%' and `" + feiyongming_zhubiao[2] + "` <> '' ";
                    }
                }
                else
                {
                    if (feiyongming_yuejiebiao[5].ToString() == "主表调度区域")
                    {
                        dt_baobiao.DefaultView.RowFilter = "调度区域  =  '" + diaodu[d] + "' and `" + feiyongming_zhubiao[1] + "` <> '0' ";
                    }
                    else
                    {
                        dt_baobiao.DefaultView.RowFilter = "调度区域  like  '%" + diaodu[d] + "%' and `" + feiyongming_zhubiao[1] + "` <> '0' ";
                    }
                }

                DataTable dt_zhubiao = dt_baobiao.DefaultView.ToTable();
                DataTable dt_科目3 = new DataTable();
                if (feiyongming_zhubiao[2] != "")
                {
                    // Distinct group values of this region's main rows; each later gets its own
                    // 月结表 row keyed by 科目3.
                    dt_科目3 = dt_zhubiao.DefaultView.ToTable(true, feiyongming_zhubiao[2]);

                }

                // With a grouping column in slot 4 of the detail names, the in-memory view is
                // filtered by region only. The UPDATE marks the database rows for this region,
                // subjects 1 to 3 and any 日期 containing the query month as '已统计'.
                if (feiyongming_shouzhibiao[4] != "")
                {
                    if (feiyongming_yuejiebiao[5].ToString() == "主表调度区域")
                    {
                        dt_shouzhimingxi.DefaultView.RowFilter = "调度区域  =  '" + diaodu[d] + "' ";
                        OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '已统计' where 调度区域   =  '" + sql_zhuanyi(diaodu[d]) + "' and 科目1 = '" + sql_zhuanyi(feiyongming_shouzhibiao[0]) + "'  and 科目2 = '" + sql_zhuanyi(feiyongming_shouzhibiao[1]) + "'  and 科目3 = '" + sql_zhuanyi(feiyongming_shouzhibiao[2]) + "'   and  日期 like  '%" + sql_zhuanyi(yuefen_chaxun) + "%'");
                    }
                    else
                    {
                        dt_shouzhimingxi.DefaultView.RowFilter = "调度区域  like  '%" + diaodu[d] + "%' ";
                        OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '已统计' where 调度区域  like  '%" + sql_zhuanyi(diaodu[d]) + "%' and 科目1 = '" + sql_zhuanyi(feiyongming_shouzhibiao[0]) + "'    and 科目2 = '" + sql_zhuanyi(feiyongming_shouzhibiao[1]) + "'  and 科目3 = '" + sql_zhuanyi(feiyongming_shouzhibiao[2]) + "'   and  日期 like  '%" + sql_zhuanyi(yuefen_chaxun) + "%'");
                    }
                }
                else
                {
                    // Without a grouping column the detail rows are also narrowed by 科目4, taken
                    // from slot 3.
                    int z;
                    string 科目查询;
                    if (feiyongming_yuejiebiao[5].ToString() == "主表调度区域")
                    {
                        dt_shouzhimingxi.DefaultView.RowFilter = "调度区域   =  '" + diaodu[d] + "' and  科目4 = '" + feiyongming_shouzhibiao[3] + "'";
                        OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '已统计' where 调度区域    =  '" + sql_zhuanyi(diaodu[d]) + "' and 科目1 = '" + sql_zhuanyi(feiyongming_shouzhibiao[0]) + "'    and 科目2 = '" + sql_zhuanyi(feiyongming_shouzhibiao[1]) + "'  and 科目3 = '" + sql_zhuanyi(feiyongming_shouzhibiao[2]) + "'   and 科目4 = '" + sql_zhuanyi(feiyongming_shouzhibiao[3]) + "'  and  日期 like  '%" + sql_zhuanyi(yuefen_chaxun) + "%'");
                    }
                    else
                    {
                        // In list mode slot 3 may hold several 科目4 values joined by '^'. "x^y"
                        // becomes (科目4 ='x' or 科目4 ='y'). Two copies are built: an unescaped one
                        // for the DataView filter and an escaped one for the SQL UPDATE.
                        科目查询 = "科目4 ='" + feiyongming_shouzhibiao[3] + "'";
                        string 科目查询_sql = "科目4 ='" + sql_zhuanyi(feiyongming_shouzhibiao[3]) + "'";
                        if (feiyongming_shouzhibiao[3].Contains("^"))
                        {
                            string[] keming4 = feiyongming_shouzhibiao[3].Split('^');
                            科目查询 = " (科目4 ='" + keming4[0] + "' ";
                            科目查询_sql = " (科目4 ='" + sql_zhuanyi(keming4[0]) + "' ";
                            for (z = 1; z < keming4.Length; z++)
                            {
                                科目查询 = 科目查询 + "  or 科目4 ='" + keming4[z] + "' ";
                                科目查询_sql = 科目查询_sql + "  or 科目4 ='" + sql_zhuanyi(keming4[z]) + "' ";
                            }
                            科目查询 += ")";
                            科目查询_sql += ")";
                        }
                        dt_shouzhimingxi.DefaultView.RowFilter = "调度区域  like  '%" + diaodu[d] + "%' and " + 科目查询;
                        OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '已统计' where 调度区域  like  '%" + sql_zhuanyi(diaodu[d]) + "%' and 科目1 = '" + sql_zhuanyi(feiyongming_shouzhibiao[0]) + "'    and 科目2 = '" + sql_zhuanyi(feiyongming_shouzhibiao[1]) + "'    and 科目3 = '" + sql_zhuanyi(feiyongming_shouzhibiao[2]) + "'   and " + 科目查询_sql + " and  日期 like  '%" + sql_zhuanyi(yuefen_chaxun) + "%'");
                    }

                }

                // Snapshot of the filtered detail rows for this region; all detail sums below read
                // from this copy.
                DataTable dt_shouzhi = dt_shouzhimingxi.DefaultView.ToTable();
                DataTable dt_yuejiebiao_shangyue = new DataTable();
                // In carry-forward mode the working table starts from last month's data. Otherwise
                // it starts from a query whose region condition is the literal '空表取表头', and its
                // columns give the layout for rows added later.
                if (feiyongming_yuejiebiao[4] == "结转下月")
                {

                    // Rows supplied by the caller take priority and are used as they are, with no
                    // opening-balance reset.
                    if (dt_geren_chushi_yuejiebiao.Rows.Count > 0)
                    {

                        dt_geren_chushi_yuejiebiao.DefaultView.RowFilter = "区域 like  '%" + diaodu[d] + "%' ";
                        dt_yuejiebiao_shangyue = dt_geren_chushi_yuejiebiao.DefaultView.ToTable();
                    }
                    else
                    {
                        // Subject 3 narrows the query only when slot 2 of the month-table names is
                        // non-empty.
                        if (feiyongming_yuejiebiao[2] != "")
                        {
                            dt_yuejiebiao_shangyue = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_月结表   where 区域 like '%" + sql_zhuanyi(diaodu[d]) + "%' and  科目1 = '" + sql_zhuanyi(feiyongming_yuejiebiao[0]) + "' and 科目2 = '" + sql_zhuanyi(feiyongming_yuejiebiao[1]) + "'  and 科目3 = '" + sql_zhuanyi(feiyongming_yuejiebiao[2]) + "' and 月份 =  '" + yuefen_qiankong + "' ", "基础表_数据处理_财务表_月结表").Tables[0];
                        }
                        else
                        {
                            dt_yuejiebiao_shangyue = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_月结表   where 区域 like '%" + sql_zhuanyi(diaodu[d]) + "%' and  科目1 = '" + sql_zhuanyi(feiyongming_yuejiebiao[0]) + "' and 科目2 = '" + sql_zhuanyi(feiyongming_yuejiebiao[1]) + "' and 月份 =  '" + yuefen_qiankong + "' ", "基础表_数据处理_财务表_月结表").Tables[0];
                        }



                        // Last month's closing balance becomes this month's opening balance and
                        // both movement columns are cleared. For example, 期末余额 250 gives 期初余额 250
                        // with 借方 and 贷方 set to 0 before the new sums are written.
                        for (int i = 0; i < dt_yuejiebiao_shangyue.Rows.Count; i++)
                        {
                            dt_yuejiebiao_shangyue.Rows[i]["期初余额"] = string_to_double(dt_yuejiebiao_shangyue.Rows[i]["期末余额"].ToString());
                            dt_yuejiebiao_shangyue.Rows[i]["借方"] = 0;
                            dt_yuejiebiao_shangyue.Rows[i]["贷方"] = 0;
                        }
                    }
                }
                else
                {
                    dt_yuejiebiao_shangyue = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_月结表   where 区域 like '空表取表头' and  月份 =  '" + yuefen_qiankong + "' ", "基础表_数据处理_财务表_月结表").Tables[0];
                }


                for (int l = 0; l < dt_yuejiebiao_shangyue.Rows.Count; l++)//循环[月结表]
                {
                    //选择修改项目的(科目3)   
                    if (feiyongming_shouzhibiao[4] != "")
                    {
                        if (dt_shouzhi.Select(feiyongming_shouzhibiao[4] + " = '" + dt_yuejiebiao_shangyue.Rows[l]["科目3"].ToString() + "' ").Length > 0)
                        {
                            dt_yuejiebiao_shangyue.Rows[l][feiyongming_shouzhibiao[6]] = double.Parse(dt_shouzhi.Compute("Sum(" + feiyongming_shouzhibiao[5] + ")", feiyongming_shouzhibiao[4] + " = '" + dt_yuejiebiao_shangyue.Rows[l]["科目3"].ToString() + "' ").ToString());
                        }

                        if (dt_科目3.Select(feiyongming_zhubiao[2] + " = '" + dt_yuejiebiao_shangyue.Rows[l]["科目3"].ToString() + "' ").Length > 0)
                        {
                            dt_yuejiebiao_shangyue.Rows[l][feiyongming_zhubiao[3]] = double.Parse(dt_zhubiao.Compute("Sum(`" + feiyongming_zhubiao[1] + "`)", feiyongming_zhubiao[2] + " = '" + dt_yuejiebiao_shangyue.Rows[l]["科目3"].ToString() + "' ").ToString());
                        }
                    }
                    else
                    {
                        // Ungrouped mode writes the same region-wide totals into every existing
                        // row. The row-count checks keep Compute from being called on empty
                        // tables.
                        if (dt_shouzhi.Rows.Count > 0)
                        {
                            dt_yuejiebiao_shangyue.Rows[l][feiyongming_shouzhibiao[6]] = double.Parse(dt_shouzhi.Compute("Sum(" + feiyongming_shouzhibiao[5] + ")", "科目1<>'' ").ToString());
                        }
                        if (dt_zhubiao.Rows.Count > 0)
                        {
                            dt_yuejiebiao_shangyue.Rows[l][feiyongming_zhubiao[3]] = double.Parse(dt_zhubiao.Compute("Sum(`" + feiyongming_zhubiao[1] + "`)", "调度区域 <> '' ").ToString());
                        }
                    }
                }
                if (feiyongming_zhubiao[2] != "")
                {
                    // Appends a row for each main-table group missing from the working table. Rows
                    // added here are visible to the later Select checks, so the detail loop below
                    // does not add them twice.
                    for (int l = 0; l < dt_科目3.Rows.Count; l++)
                    {
                        if (dt_yuejiebiao_shangyue.Select(("科目3  =  '" + dt_科目3.Rows[l][feiyongming_zhubiao[2]].ToString() + "'  ")).Length == 0)
                        {
                            DataRow dr = dt_yuejiebiao_shangyue.NewRow();
                            dr["科目3"] = dt_科目3.Rows[l][feiyongming_zhubiao[2]].ToString();

                            OptionData.ExSQL(" update 基础表组织机构编码  set 职责 = '" + sql_zhuanyi(feiyongming_zhubiao[1].ToString()) + "' where 机构编码    =  'YT'");
                            if (dt_zhubiao.Select(feiyongming_zhubiao[2] + "  =  '" + dt_科目3.Rows[l][feiyongming_zhubiao[2]].ToString() + "'  ").Length > 0)
                            {
                                dr[feiyongming_zhubiao[3]] = double.Parse(dt_zhubiao.Compute("Sum(`" + feiyongming_zhubiao[1] + "`)", feiyongming_zhubiao[2] + "  =  '" + dt_科目3.Rows[l][feiyongming_zhubiao[2]].ToString() + "'  ").ToString());

                            }


                            // Presence is tested on 科目4, while the sum is filtered on the grouping
                            // column named in slot 4.
                            if (dt_shouzhi.Select(("科目4  =  '" + dt_科目3.Rows[l][feiyongming_zhubiao[2]].ToString() + "'  ")).Length > 0)
                            {
                                dr[feiyongming_shouzhibiao[6]] = double.Parse(dt_shouzhi.Compute("Sum(" + feiyongming_shouzhibiao[5] + ")", feiyongming_shouzhibiao[4] + "  =  '" + dt_科目3.Rows[l][feiyongming_zhubiao[2]].ToString() + "'  ").ToString());
                            }
                            dt_yuejiebiao_shangyue.Rows.Add(dr);
                        }
                    }
                    // Any row added here carries only a detail sum; its opening balance and
                    // main-table amount stay empty.
                    dt_shouzhi.DefaultView.RowFilter = (" 调度区域<>  '' ");
                    DataTable dt_shouzhi1 = dt_shouzhi.DefaultView.ToTable(true, "科目4");
                    for (int l = 0; l < dt_shouzhi1.Rows.Count; l++)
                    {
                        if (dt_yuejiebiao_shangyue.Select(("科目3  =  '" + dt_shouzhi1.Rows[l]["科目4"].ToString() + "'  ")).Length == 0)
                        {
                            DataRow dr11 = dt_yuejiebiao_shangyue.NewRow();
                            dr11["科目3"] = dt_shouzhi1.Rows[l]["科目4"].ToString();
                            dr11[feiyongming_shouzhibiao[6]] = double.Parse(dt_shouzhi.Compute("Sum(" + feiyongming_shouzhibiao[5] + ")", feiyongming_shouzhibiao[4] + "  =  '" + dt_shouzhi1.Rows[l]["科目4"].ToString() + "'  ").ToString());
                            dt_yuejiebiao_shangyue.Rows.Add(dr11);
                        }
                    }

                }
                else
                {
                    // Ungrouped mode needs at most one row, keyed by subject 3 of the month-table
                    // names. The first block creates it from main-table totals plus detail totals
                    // if any exist. The second block runs only when the first did not add the row,
                    // so no duplicate appears.
                    if (dt_zhubiao.Rows.Count > 0 && (((dt_yuejiebiao_shangyue.Select("  科目3 = '" + feiyongming_yuejiebiao[2] + "'  ").Length == 0))))
                    {
                        DataRow dr1 = dt_yuejiebiao_shangyue.NewRow();
                        dr1["科目3"] = feiyongming_yuejiebiao[2];
                        dr1[feiyongming_zhubiao[3]] = double.Parse(dt_zhubiao.Compute("Sum(`" + feiyongming_zhubiao[1] + "`)", "调度区域 <> '' ").ToString());
                        if (dt_shouzhi.Rows.Count > 0)
                        {
                            dr1[feiyongming_shouzhibiao[6]] = double.Parse(dt_shouzhi.Compute("Sum(" + feiyongming_shouzhibiao[5] + ")", "科目1<>'' ").ToString());
                        }
                        dt_yuejiebiao_shangyue.Rows.Add(dr1);
                    }
                    if (dt_shouzhi.Rows.Count > 0 && (((dt_yuejiebiao_shangyue.Select("  科目3 = '" + feiyongming_yuejiebiao[2] + "'  ").Length == 0))))
                    {
                        DataRow dr1 = dt_yuejiebiao_shangyue.NewRow();
                        dr1["科目3"] = feiyongming_yuejiebiao[2];
                        dr1[feiyongming_shouzhibiao[6]] = double.Parse(dt_shouzhi.Compute("Sum(" + feiyongming_shouzhibiao[5] + ")", "科目1<>'' ").ToString());
                        dt_yuejiebiao_shangyue.Rows.Add(dr1);
                    }
                }
                for (int l = 0; l < dt_yuejiebiao_shangyue.Rows.Count; l++)//循环[月结表]
                {
                    //当<科目1>为<利润核算>时,<期末余额>=<收费>-<成本>                
                    if (feiyongming_yuejiebiao[0].Contains("利润核算"))
                    {
                        dt_yuejiebiao_shangyue.Rows[l]["科目3"] = diaodu[d];
                    }

                    // Closing = opening + 借方 − 贷方, for example 100 + 30 − 20 = 110. For the 银行卡
                    // subject the signs are swapped, giving 100 + 20 − 30 = 90.
                    dt_yuejiebiao_shangyue.Rows[l]["期末余额"] = string_to_double(dt_yuejiebiao_shangyue.Rows[l]["期初余额"].ToString()) + string_to_double(dt_yuejiebiao_shangyue.Rows[l]["借方"].ToString()) - string_to_double(dt_yuejiebiao_shangyue.Rows[l]["贷方"].ToString());
                    if (feiyongming_yuejiebiao[0] == "银行卡")
                    {
                        dt_yuejiebiao_shangyue.Rows[l]["期末余额"] = string_to_double(dt_yuejiebiao_shangyue.Rows[l]["期初余额"].ToString()) + string_to_double(dt_yuejiebiao_shangyue.Rows[l]["贷方"].ToString()) - string_to_double(dt_yuejiebiao_shangyue.Rows[l]["借方"].ToString());
                    }
                    // Rows whose four amounts are all zero are not written, so empty subjects
                    // leave no record for the month.
                    if (string_to_double(dt_yuejiebiao_shangyue.Rows[l]["期初余额"].ToString()) != 0 || string_to_double(dt_yuejiebiao_shangyue.Rows[l]["借方"].ToString()) != 0 || string_to_double(dt_yuejiebiao_shangyue.Rows[l]["贷方"].ToString()) != 0 || string_to_double(dt_yuejiebiao_shangyue.Rows[l]["期末余额"].ToString()) != 0)
                    {
                        // Each amount is rounded to two decimals by formatting with F2 and parsing
                        // back, for example 3.14159 becomes 3.14. 说明 stores slot 1 of the
                        // month-table names and 利润核算判断 stores the mode in slot 4.
                        OptionData.ExSQL("insert into  基础表_数据处理_财务表_月结表(月份,区域,科目1,科目2,科目3,期初余额,借方,贷方,期末余额,说明,利润核算判断) values(  '" + sql_zhuanyi(yuefen_chaxun) + "','" + sql_zhuanyi(diaodu[d]) + "' , '" + sql_zhuanyi(feiyongming_yuejiebiao[0]) + "' , '" + sql_zhuanyi(feiyongming_yuejiebiao[1]) + "' , '" + sql_zhuanyi(dt_yuejiebiao_shangyue.Rows[l]["科目3"].ToString()) + "', '" + double.Parse(string_to_double(dt_yuejiebiao_shangyue.Rows[l]["期初余额"].ToString()).ToString("F2")) + "', '" + double.Parse(string_to_double(dt_yuejiebiao_shangyue.Rows[l]["借方"].ToString()).ToString("F2")) + "', '" + double.Parse(string_to_double(dt_yuejiebiao_shangyue.Rows[l]["贷方"].ToString()).ToString("F2")) + "', '" + double.Parse(string_to_double(dt_yuejiebiao_shangyue.Rows[l]["期末余额"].ToString()).ToString("F2")) + "','" + sql_zhuanyi(feiyongming_yuejiebiao[1]) + "','" + sql_zhuanyi(feiyongming_yuejiebiao[4]) + "')");
                    }

                }

            }

        }
    }
}
