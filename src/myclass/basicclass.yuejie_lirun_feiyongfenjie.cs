/*
 * Runs month-end processing for one month given as a "yy-MM" string such as "24-06". It reloads
 * that month's rows of 基础表_数据处理_基础订单_远通, zeroes the cost columns it will recompute, and fills in
 * missing 公司 values from the customer master. It then rebuilds the month's 客户往来 rows in
 * 基础表_数据处理_财务表_客户往来表 as a day-by-day running receivable balance per customer, each day carrying a
 * 资金占用费. Using those rows and the 收支明细 detail, it spreads fuel savings, period expenses, taxes,
 * sales expense and capital cost over each waybill. It then spreads wages, depreciation,
 * insurance, tyre, accident and licence costs per region and vehicle. Every stage writes back with
 * one UPDATE or INSERT per row, and later stages read what earlier ones wrote, so the stages must
 * keep their order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using MySql.Data.MySqlClient;




namespace zentedor.myclass
{
    public partial class basicclass
    {
        /// <summary>
        /// yuefen_chaxun must be a two-digit year and a two-digit month joined by '-'. It is
        /// appended with "-01" for parsing, split into nianyue for report period names, compared as
        /// a string with yy-MM-dd dates, and used inside LIKE '%…%' filters that match any date
        /// string containing it.
        /// </summary>
        public void yuejie_lirun_feiyongfenjie(string yuefen_chaxun)//月结数据处理 利润查询
        {
            // riqi is used only to get the year and month for DaysInMonth; tianshu, the number of
            // days in that month, sets how many daily ledger rows each customer gets.
            DateTime riqi = Convert.ToDateTime(yuefen_chaxun + "-01");
            string yuefen_str = yuefen_chaxun;
            // nianyue[0] is the two-digit year and nianyue[1] the two-digit month; both are later
            // prefixed with "20" to build report period names, e.g. "2024年06月" for "24-06".
            string[] nianyue = yuefen_str.Split(new char[] { '-' });
            int tianshu = DateTime.DaysInMonth(riqi.Year, riqi.Month);
            // Loads the month's waybills ordered by 车牌号 and then 装货时间 descending. No Sort is ever
            // set on dt_dingdan's view, so every later DefaultView.ToTable keeps this plate order.
            // The per-vehicle loop near the end depends on rows of one plate being adjacent.
            DataTable dt_dingdan = OptionData.ExSQLDataSet("select * from 基础表_数据处理_基础订单_远通   where  出车日期 like  '%" + MySqlHelper.EscapeString(yuefen_chaxun) + "%'  order by 车牌号,装货时间 desc", "基础表_数据处理_基础订单_远通").Tables[0];
            // With no waybills the method ends before any column is reset or any ledger row is
            // deleted, so an empty month leaves stored data untouched.
            if (dt_dingdan.Rows.Count == 0)
                return;
            // Months from "24-06" on, compared as strings, also get their fuel columns (节油款, the
            // three consumption rates, 标准油耗, 油价) reset, because only those months have them
            // recomputed below. Earlier months keep their stored fuel values.
            if (string.Compare(yuefen_chaxun, "24-06") >= 0)
            {
                OptionData.ExSQL("update  `基础表_数据处理_基础订单_远通` set 公司承担保险 = '0' ,司机工资 = '0' ,车辆折旧 = '0',计提保险 = '0',计提事故费用 = '0',计提轮胎 = '0',计提车辆办证 = '0',节油款 = '0',空车油耗系数 = '0',重车油耗系数 = '0',重车底道油耗系数 = '0',标准油耗 = '0',油价 = '0', 资金占用费 = '0',计提税金 = '0',计提销售费用 = '0',管理费用 = '0' , 营业费用 = '0' , 财务费用 = '0'  , 营业外收入 = '0'  , 营业外支出 = '0' , 其他业务收入 = '0'  , 其他业务支出 = '0' where  出车日期 like  '%" + MySqlHelper.EscapeString(yuefen_chaxun) + "%' ");
            }
            else
            {
                OptionData.ExSQL("update  `基础表_数据处理_基础订单_远通` set 公司承担保险 = '0' ,司机工资 = '0' ,车辆折旧 = '0',计提保险 = '0',计提事故费用 = '0',计提轮胎 = '0',计提车辆办证 = '0',资金占用费 = '0',计提税金 = '0',计提销售费用 = '0',管理费用 = '0' , 营业费用 = '0' , 财务费用 = '0'  , 营业外收入 = '0'  , 营业外支出 = '0' , 其他业务收入 = '0'  , 其他业务支出 = '0' where  出车日期 like  '%" + MySqlHelper.EscapeString(yuefen_chaxun) + "%' ");
            }
            // Customer master rows are sorted by 客户 and then 执行日期 descending. The first row
            // matching a customer with an 执行日期 not later than the trip date is therefore the most
            // recent rule in force on that date.
            DataTable dt_kehu_zhu = Form1.jichulei.baobiaoxianshi("客户主数据", "");
            dt_kehu_zhu.DefaultView.Sort = "客户,执行日期 desc";
            dt_kehu_zhu = dt_kehu_zhu.DefaultView.ToTable();
            for (int i = 0; i < dt_dingdan.Rows.Count; i++)
            {
                // Replaces each 运营金额 in memory with its string_to_double value so the Compute sums
                // later in the method add numbers; the database value is not changed here.
                dt_dingdan.Rows[i]["运营金额"] = Form1.jichulei.string_to_double(dt_dingdan.Rows[i]["运营金额"].ToString());
                // Only rows whose 公司 is '待定', or blank once spaces are removed, get a company
                // assigned; all other rows keep theirs.
                if (dt_dingdan.Rows[i]["公司"].ToString() == "待定" || dt_dingdan.Rows[i]["公司"].ToString().Replace(" ", "") == "")
                {
                    int zhaodao = 0;
                    // Rows with an empty 装货时间 skip the lookup and fall through to being written
                    // back as '待定'.
                    if (!(dt_dingdan.Rows[i]["装货时间"].ToString() == ""))
                    {
                        for (int j = 0; j < dt_kehu_zhu.Rows.Count; j++)
                        {
                            // Matches on 客户, with spaces stripped from the master value only, and
                            // on 出车日期 being at or after 执行日期 in string order. This relies on both
                            // dates being written in the same zero-padded form.
                            if (dt_dingdan.Rows[i]["客户"].ToString() == dt_kehu_zhu.Rows[j]["客户"].ToString().Replace(" ", "") && string.Compare(dt_dingdan.Rows[i]["出车日期"].ToString(), dt_kehu_zhu.Rows[j]["执行日期"].ToString()) >= 0)
                            {
                                dt_dingdan.Rows[i]["公司"] = dt_kehu_zhu.Rows[j]["回款区域"].ToString().Replace(" ", "");
                                // Writes 回款区域 as the company and copies 运行状态, keyed by 运单号. The
                                // in-memory 公司 is also updated so later filters in this run see
                                // it; 运行状态 is not updated in memory.
                                OptionData.ExSQL("update 基础表_数据处理_基础订单_远通 set 公司='" + MySqlHelper.EscapeString(dt_kehu_zhu.Rows[j]["回款区域"].ToString().Replace(" ", "")) + "' ,运行状态='" + MySqlHelper.EscapeString(dt_kehu_zhu.Rows[j]["运行状态"].ToString().Replace(" ", "")) + "' where  运单号='" + MySqlHelper.EscapeString(dt_dingdan.Rows[i]["运单号"].ToString()) + "'");
                                zhaodao = 1;
                                break;
                            }
                        }
                    }
                    // A row with no matching master rule is stored as '待定' explicitly, which also
                    // turns a blank 公司 into '待定'.
                    if (zhaodao == 0)
                    {
                        OptionData.ExSQL("update 基础表_数据处理_基础订单_远通 set 公司='待定' where  运单号='" + MySqlHelper.EscapeString(dt_dingdan.Rows[i]["运单号"].ToString()) + "'");
                    }
                }
            }
            // yingyun_zonge is the month's total 运营金额 over rows that have a 运单号. It is the
            // denominator when the capital cost of customers without waybills is spread over all
            // waybills.
            double yingyun_zonge = double.Parse(dt_dingdan.Compute("Sum(运营金额)", "运单号 <> ''").ToString());
            DataTable dt_temp = new DataTable();
            // dt_shouzhi holds the month's income and expense detail. It supplies both the
            // customer receipts for the ledger and the expense headings spread over waybills
            // later.
            DataTable dt_shouzhi = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_收支明细 where   日期 like   '%" + MySqlHelper.EscapeString(yuefen_chaxun) + "%'  order by sheetid", "基础表_数据处理_财务表_收支明细").Tables[0];
            string buchong_tiaojian = "";
            // For month "21-08" only, rows dated 21-07-31 whose 主驾 is '初始应收' are pulled in as
            // well. The 21-07-31 ledger rows are also deleted and rebuilt, so that day becomes the
            // ledger's starting point.
            if (yuefen_chaxun == "21-08")
            {
                buchong_tiaojian = "or (出车日期 =  '21-07-31' and 主驾 = '初始应收') ";
            }
            // This dt_temp carries only what the ledger needs: each customer's daily debit is 运营金额
            // minus 回货信息费, summed per 出车日期.
            dt_temp = OptionData.ExSQLDataSet("select 客户,出车日期,运营金额,回货信息费 from 基础表_数据处理_基础订单_远通   where   出车日期 like   '%" + MySqlHelper.EscapeString(yuefen_chaxun) + "%' " + buchong_tiaojian + "  order by 出车日期,客户", "基础表_数据处理_基础订单_远通").Tables[0];
            // Both amounts are converted with string_to_double so the per-day Sum calls below add
            // numbers rather than text.
            for (int i = 0; i < dt_temp.Rows.Count; i++)
            {
                dt_temp.Rows[i]["运营金额"] = Form1.jichulei.string_to_double(dt_temp.Rows[i]["运营金额"].ToString());
                dt_temp.Rows[i]["回货信息费"] = Form1.jichulei.string_to_double(dt_temp.Rows[i]["回货信息费"].ToString());
            }
            // Existing 客户往来 rows of the month are deleted before being rebuilt, so rerunning a
            // month replaces its ledger instead of adding a second copy.
            OptionData.ExSQL(" delete from 基础表_数据处理_财务表_客户往来表 where 分类='客户往来' and  日期 like '%" + MySqlHelper.EscapeString(yuefen_chaxun) + "%'");
            if (yuefen_chaxun == "21-08")
            {
                OptionData.ExSQL(" delete from 基础表_数据处理_财务表_客户往来表 where  分类='客户往来' and    日期 = '21-07-31'");
            }
            // Opening balances come from ledger rows dated the day before the month's first day;
            // e.g. "24-06" reads rows dated "24-05-31", and their 期末余额 becomes each customer's
            // starting balance.
            DataTable dt_qichu = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_客户往来表   where 分类='客户往来' and    日期 =  '" + Convert.ToDateTime(yuefen_chaxun + "-01").AddDays(-1.0).ToString("yy-MM-dd") + "' order by 客户,日期", "基础表_数据处理_财务表_客户往来表").Tables[0];
            // When the 月往来账期初值表 report for the month has 运费 rows, they replace the ledger opening
            // rows entirely. If the report call throws, the exception is swallowed and the
            // ledger's own opening rows are kept.
            try
            {
                DataTable dt_qichuzhi = Form1.jichulei.baobiaoxianshi("月往来账期初值表", "20" + nianyue[0] + "年" + nianyue[1] + "月");
                dt_qichuzhi.DefaultView.RowFilter = " 科目2 = '运费'  ";
                DataTable dt_yunfei_qichu = dt_qichuzhi.DefaultView.ToTable();
                if (dt_yunfei_qichu.Rows.Count > 0)
                {
                    // Rows are removed from the end backwards so that each removal does not shift
                    // the indexes still to be visited.
                    for (int i = dt_qichu.Rows.Count - 1; i >= 0; i--)
                    {
                        dt_qichu.Rows.RemoveAt(i);
                    }
                    // One opening row is built per distinct 科目3, with 期末余额 set to the sum of 期初余额
                    // over all report rows for that 科目3; e.g. rows of 3000 and 2000 for one
                    // customer give an opening of 5000.
                    DataTable dt_kemu3 = dt_yunfei_qichu.DefaultView.ToTable(true, new string[]
                    {
                            "科目3"
                    });
                    for (int i = 0; i < dt_kemu3.Rows.Count; i++)
                    {
                        DataRow hang_kehu = dt_qichu.NewRow();
                        hang_kehu["客户"] = dt_kemu3.Rows[i]["科目3"].ToString();
                        hang_kehu["期末余额"] = 0;
                        for (int j = 0; j < dt_yunfei_qichu.Rows.Count; j++)
                        {
                            if (dt_kemu3.Rows[i]["科目3"].ToString() == dt_yunfei_qichu.Rows[j]["科目3"].ToString())
                            {
                                hang_kehu["期末余额"] = string_to_double(hang_kehu["期末余额"].ToString()) + string_to_double(dt_yunfei_qichu.Rows[j]["期初余额"].ToString());
                            }
                        }
                        dt_qichu.Rows.Add(hang_kehu);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Customer receipts are the detail rows under 往来账 / 应收款 / 运费; 科目4 names the customer
            // and 贷方 holds the amount received.
            dt_shouzhi.DefaultView.RowFilter = "科目1 = '往来账' and 科目2 = '应收款'   and 科目3  = '运费'";
            DataTable dt_chuxuyouhuikuan = dt_shouzhi.DefaultView.ToTable();
            // dt_chuxuyouhuikuan_kehu lists every customer with a receipt this month. The third
            // ledger pass uses it to catch customers that had neither waybills nor an opening
            // balance.
            DataTable dt_chuxuyouhuikuan_kehu = dt_chuxuyouhuikuan.DefaultView.ToTable(true, new string[]
            {
                    "科目4"
            });
            // Distinct customers with waybills in the month, plus the 21-07-31 opening rows when
            // the month is "21-08".
            DataTable dt_dangyundan_kehu = dt_temp.DefaultView.ToTable(true, new string[]
            {
                    "客户"
            });
            // dt_riqi lists every day of the month as a yy-MM-dd string, e.g. "24-06-01" through
            // "24-06-30". This matches the form of 出车日期 and 日期 used in the equality filters below.
            DataTable dt_riqi = new DataTable();
            dt_riqi.Columns.Add("出车日期", Type.GetType("System.String"));
            // For "21-08" the list starts with 21-07-31, so the opening-receivable rows are posted
            // before the first August day.
            if (yuefen_chaxun == "21-08")
            {
                DataRow hang_chushi = dt_riqi.NewRow();
                hang_chushi["出车日期"] = "21-07-31";
                dt_riqi.Rows.Add(hang_chushi);
            }
            // i runs from 1 to tianshu. PadLeft keeps single-digit days two characters long so the
            // strings equal the stored dates.
            for (int i = 1; i < tianshu + 1; i++)
            {
                DataRow hang_riqi = dt_riqi.NewRow();
                hang_riqi["出车日期"] = yuefen_chaxun + "-" + i.ToString().PadLeft(2, '0');
                dt_riqi.Rows.Add(hang_riqi);
            }
            // First pass: every customer with waybills gets one ledger row for every day,
            // including days with no movement, with the balance carried forward day to day.
            for (int i = 0; i < dt_dangyundan_kehu.Rows.Count; i++)
            {
                // The opening balance is the first dt_qichu row for this customer; a customer with
                // no opening row starts at 0.
                double qichu = 0.0;
                for (int j = 0; j < dt_qichu.Rows.Count; j++)
                {
                    if (dt_qichu.Rows[j]["客户"].ToString() == dt_dangyundan_kehu.Rows[i]["客户"].ToString())
                    {
                        qichu = double.Parse(dt_qichu.Rows[j]["期末余额"].ToString());
                        break;
                    }
                }
                // daifang and jiefang restart at 0 each day, while qichu carries the running
                // balance across days.
                for (int j = 0; j < dt_riqi.Rows.Count; j++)
                {
                    double daifang = 0.0;
                    double jiefang = 0.0;
                    double chengdui_lixi = 0.0;
                    // The day's debit is the summed 运营金额 minus the summed 回货信息费 over that
                    // customer's waybills dated that day. The Select guard skips Compute on empty
                    // days, because Compute returns DBNull when no row matches and double.Parse
                    // could not read that.
                    if (dt_temp.Select(string.Concat(new string[]
                    {
                            "出车日期 =  '",
                            dt_riqi.Rows[j]["出车日期"].ToString(),
                            "' and 客户 =  '",
                            dt_dangyundan_kehu.Rows[i]["客户"].ToString(),
                            "'"
                    })).Length > 0)
                    {
                        double yingyun = double.Parse(dt_temp.Compute("Sum(运营金额)", string.Concat(new string[]
                        {
                                "出车日期 =  '",
                                dt_riqi.Rows[j]["出车日期"].ToString(),
                                "' and 客户 =  '",
                                dt_dangyundan_kehu.Rows[i]["客户"].ToString(),
                                "'"
                        })).ToString());
                        jiefang = yingyun - double.Parse(dt_temp.Compute("Sum(回货信息费)", string.Concat(new string[]
                        {
                                "出车日期 =  '",
                                dt_riqi.Rows[j]["出车日期"].ToString(),
                                "' and 客户 =  '",
                                dt_dangyundan_kehu.Rows[i]["客户"].ToString(),
                                "'"
                        })).ToString());
                    }
                    // The day's credit is the total 贷方 of the customer's receipts dated that day,
                    // matched through 科目4.
                    if (dt_chuxuyouhuikuan.Select(string.Concat(new string[]
                    {
                            "日期 =  '",
                            dt_riqi.Rows[j]["出车日期"].ToString(),
                            "'  and 科目4 =  '",
                            dt_dangyundan_kehu.Rows[i]["客户"].ToString(),
                            "'"
                    })).Length > 0)
                    {
                        double daifang_heji = double.Parse(dt_chuxuyouhuikuan.Compute("Sum(贷方)", string.Concat(new string[]
                        {
                                "日期 =  '",
                                dt_riqi.Rows[j]["出车日期"].ToString(),
                                "' and 科目4 =  '",
                                dt_dangyundan_kehu.Rows[i]["客户"].ToString(),
                                "'"
                        })).ToString());
                        daifang = daifang_heji;
                    }
                    // Worked example: opening 10000, debit 2000 and credit 500 give a closing
                    // balance of 11500. The daily 资金占用费 is then 11500 × 0.12 / 365 ≈ 3.78; a
                    // negative balance gives a negative fee.
                    double qimo = qichu + jiefang - daifang;
                    double zijin_zhanyong = qimo * 0.12 / 365.0;
                    // Each amount is rounded to two decimals by formatting with F2 and parsing
                    // back before going into the SQL text; 承兑利息 is always 0 in this pass.
                    OptionData.ExSQL(string.Concat(new object[]
                    {
                            "insert into  基础表_数据处理_财务表_客户往来表(分类,日期,客户,期初余额,借方,贷方,期末余额,资金占用费,承兑利息) values('客户往来',  '",
                            MySqlHelper.EscapeString(dt_riqi.Rows[j]["出车日期"].ToString()),
                            "', '",
                            MySqlHelper.EscapeString(dt_dangyundan_kehu.Rows[i]["客户"].ToString()),
                            "' , '",
                            double.Parse(qichu.ToString("F2")),
                            "' , '",
                            double.Parse(jiefang.ToString("F2")),
                            "', '",
                            double.Parse(daifang.ToString("F2")),
                            "','",
                            double.Parse(qimo.ToString("F2")),
                            "','",
                            double.Parse(zijin_zhanyong.ToString("F2")),
                            "','",
                            double.Parse(chengdui_lixi.ToString("F2")),
                            "')"
                    }));
                    // The day's closing balance becomes the next day's opening, so the month's
                    // last row holds the balance the next month reads as its opening.
                    qichu = qimo;
                }
            }
            // Second pass: customers with an opening balance but no waybills this month, whose
            // balance changes only through receipts.
            for (int i = 0; i < dt_qichu.Rows.Count; i++)
            {
                if (dt_dangyundan_kehu.Select("客户 =  '" + dt_qichu.Rows[i]["客户"].ToString() + "'").Length == 0)
                {
                    double qichu = 0.0;
                    // Looks up the first dt_qichu row with the same 客户, which can be row i itself,
                    // and takes its 期末余额 as the opening.
                    for (int j = 0; j < dt_qichu.Rows.Count; j++)
                    {
                        if (dt_qichu.Rows[j]["客户"].ToString() == dt_qichu.Rows[i]["客户"].ToString())
                        {
                            qichu = double.Parse(dt_qichu.Rows[j]["期末余额"].ToString());
                            break;
                        }
                    }
                    for (int j = 0; j < dt_riqi.Rows.Count; j++)
                    {
                        double daifang = 0.0;
                        double jiefang = 0.0;
                        if (dt_chuxuyouhuikuan.Select(string.Concat(new string[]
                        {
                                "日期 =  '",
                                dt_riqi.Rows[j]["出车日期"].ToString(),
                                "'  and 科目4 =  '",
                                dt_qichu.Rows[i]["客户"].ToString(),
                                "'"
                        })).Length > 0)
                        {
                            double daifang_heji = double.Parse(dt_chuxuyouhuikuan.Compute("Sum(贷方)", string.Concat(new string[]
                            {
                                    "日期 =  '",
                                    dt_riqi.Rows[j]["出车日期"].ToString(),
                                    "' and 科目4 =  '",
                                    dt_qichu.Rows[i]["客户"].ToString(),
                                    "'"
                            })).ToString());
                            daifang = daifang_heji;
                        }
                        double qimo = qichu + jiefang - daifang;
                        double zijin_zhanyong = qimo * 0.12 / 365.0;
                        // Days where opening, debit, credit and closing are all zero are not
                        // written, so a customer whose balance is and stays zero adds no rows.
                        if (qichu != 0.0 || daifang != 0.0 || jiefang != 0.0 || qimo != 0.0)
                        {
                            OptionData.ExSQL(string.Concat(new object[]
                            {
                                    "insert into  基础表_数据处理_财务表_客户往来表(分类,日期,客户,期初余额,借方,贷方,期末余额,资金占用费,承兑利息) values('客户往来',   '",
                                    MySqlHelper.EscapeString(dt_riqi.Rows[j]["出车日期"].ToString()),
                                    "', '",
                                    MySqlHelper.EscapeString(dt_qichu.Rows[i]["客户"].ToString()),
                                    "' , '",
                                    double.Parse(qichu.ToString("F2")),
                                    "' , '",
                                    double.Parse(jiefang.ToString("F2")),
                                    "', '",
                                    double.Parse(daifang.ToString("F2")),
                                    "','",
                                    double.Parse(qimo.ToString("F2")),
                                    "','",
                                    double.Parse(zijin_zhanyong.ToString("F2")),
                                    "', '0')"
                            }));
                        }
                        qichu = qimo;
                    }
                }
            }
            // Reads back everything written by the first two passes so the third pass can find
            // customers that still have no ledger row.
            DataTable dt_wanglai = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_客户往来表   where 分类='客户往来' and  日期 like '%" + MySqlHelper.EscapeString(yuefen_chaxun) + "%'", "基础表_数据处理_财务表_客户往来表").Tables[0];
            // Third pass: customers with receipts this month but no ledger row yet.
            for (int i = 0; i < dt_chuxuyouhuikuan_kehu.Rows.Count; i++)
            {
                if (dt_wanglai.Select("客户 =  '" + dt_chuxuyouhuikuan_kehu.Rows[i]["科目4"].ToString() + "'").Length == 0)
                {
                    double qichu = 0.0;
                    // qichu starts at 0 and is carried day to day, so each receipt pushes the
                    // running balance further negative.
                    for (int j = 0; j < dt_riqi.Rows.Count; j++)
                    {
                        double daifang = 0.0;
                        double jiefang = 0.0;
                        if (dt_chuxuyouhuikuan.Select(string.Concat(new string[]
                        {
                                "日期 =  '",
                                dt_riqi.Rows[j]["出车日期"].ToString(),
                                "'  and 科目4 =  '",
                                dt_chuxuyouhuikuan_kehu.Rows[i]["科目4"].ToString(),
                                "'"
                        })).Length > 0)
                        {
                            double daifang_heji = double.Parse(dt_chuxuyouhuikuan.Compute("Sum(贷方)", string.Concat(new string[]
                            {
                                    "日期 =  '",
                                    dt_riqi.Rows[j]["出车日期"].ToString(),
                                    "' and 科目4 =  '",
                                    dt_chuxuyouhuikuan_kehu.Rows[i]["科目4"].ToString(),
                                    "'"
                            })).ToString());
                            daifang = daifang_heji;
                        }
                        double qimo = qichu + jiefang - daifang;
                        double zijin_zhanyong = qimo * 0.12 / 365.0;
                        if (qichu != 0.0 || daifang != 0.0 || jiefang != 0.0 || qimo != 0.0)
                        {
                            OptionData.ExSQL(string.Concat(new object[]
                            {
                                    "insert into  基础表_数据处理_财务表_客户往来表(分类,日期,客户,期初余额,借方,贷方,期末余额,资金占用费,承兑利息) values('客户往来',   '",
                                    MySqlHelper.EscapeString(dt_riqi.Rows[j]["出车日期"].ToString()),
                                    "', '",
                                    MySqlHelper.EscapeString(dt_chuxuyouhuikuan_kehu.Rows[i]["科目4"].ToString()),
                                    "' , '",
                                    double.Parse(qichu.ToString("F2")),
                                    "' , '",
                                    double.Parse(jiefang.ToString("F2")),
                                    "', '",
                                    double.Parse(daifang.ToString("F2")),
                                    "','",
                                    double.Parse(qimo.ToString("F2")),
                                    "','",
                                    double.Parse(zijin_zhanyong.ToString("F2")),
                                    "', '0')"
                            }));
                        }
                        qichu = qimo;
                    }
                }
            }
            // From here dt_dangyundan_kehu is reused to hold the month's ledger rows (客户 and
            // 资金占用费), and dt_chuxuyouhuikuan_kehu their distinct customers; neither keeps its
            // earlier content.
            dt_dangyundan_kehu = OptionData.ExSQLDataSet("select 客户,资金占用费 from 基础表_数据处理_财务表_客户往来表   where  分类='客户往来' and   日期 like   '%" + MySqlHelper.EscapeString(yuefen_chaxun) + "%'  order by 客户", "基础表_数据处理_财务表_客户往来表").Tables[0];
            dt_chuxuyouhuikuan_kehu = dt_dangyundan_kehu.DefaultView.ToTable(true, new string[]
            {
                    "客户"
            });
            // dt_dingdan_kehu lists customers having waybills. dt_dingdan's view has no RowFilter
            // yet at this point, so every waybill of the month counts.
            DataTable dt_dingdan_kehu = dt_dingdan.DefaultView.ToTable(true, new string[]
            {
                    "客户"
            });
            // qita_zhanyong totals the monthly 资金占用费 of ledger customers with no waybill. It is
            // later spread over all waybills in proportion to 运营金额.
            double qita_zhanyong = 0.0;
            for (int i = 0; i < dt_chuxuyouhuikuan_kehu.Rows.Count; i++)
            {
                if (dt_dingdan_kehu.Select("客户  = '" + dt_chuxuyouhuikuan_kehu.Rows[i]["客户"].ToString() + "'").Length == 0)
                {
                    // The condition matches all of that customer's ledger rows, so the sum is its
                    // 资金占用费 for the whole month.
                    qita_zhanyong += double.Parse(dt_dangyundan_kehu.Compute("Sum(资金占用费)", "客户 =  '" + dt_chuxuyouhuikuan_kehu.Rows[i]["客户"].ToString() + "'").ToString());
                }
            }
            // Fuel standards are sorted by 车号 and then 调整时间 descending, so the first matching row
            // for a vehicle is the latest standard in force on the trip date.
            DataTable dt_youhanbz_base = Form1.jichulei.baobiaoxianshi("油耗标准表", "");
            dt_youhanbz_base.DefaultView.Sort = "车号,调整时间 desc";
            dt_youhanbz_base = dt_youhanbz_base.DefaultView.ToTable();
            // Only 趟补基数 rows whose 装货点 is '油价' are kept. A second ToTable sorts them by 执行时间
            // descending, so the first row not later than a trip date gives the price in force.
            DataTable dt_toubuyoujia_base = Form1.jichulei.baobiaoxianshi("趟补基数", "");
            dt_toubuyoujia_base.DefaultView.RowFilter = "装货点 = '油价' ";
            dt_toubuyoujia_base = dt_toubuyoujia_base.DefaultView.ToTable();
            dt_toubuyoujia_base.DefaultView.Sort = "执行时间 desc";
            dt_toubuyoujia_base = dt_toubuyoujia_base.DefaultView.ToTable();
            // Fuel settlement covers only waybills whose 调度区域 contains neither '雇' nor '租'. The
            // copy is sorted by 主驾 and gets three scratch columns that are used only in memory.
            dt_dingdan.DefaultView.RowFilter = "调度区域 not like '%雇%' and 调度区域 not like '%租%' ";
            dt_temp = dt_dingdan.DefaultView.ToTable();
            dt_temp.DefaultView.Sort = "主驾";
            dt_temp = dt_temp.DefaultView.ToTable();
            dt_temp.Columns.AddRange(new DataColumn[]
            {
                    new DataColumn("空车油耗", typeof(double)),
                    new DataColumn("重车油耗", typeof(double)),
                    new DataColumn("标准油耗-加油量", typeof(double))
            });
            for (int i = 0; i < dt_temp.Rows.Count; i++)
            {
                // Only trips dated 24-06-01 or later are settled. For them, the consumption
                // fields, the three rates and 节油款 start at 0, so a trip without a matching
                // standard is written with zero rates.
                if (string.Compare(dt_temp.Rows[i]["出车日期"].ToString(), "24-06-01") >= 0)
                {
                    dt_temp.Rows[i]["空车油耗"] = 0;
                    dt_temp.Rows[i]["重车油耗"] = 0;
                    dt_temp.Rows[i]["标准油耗"] = 0;
                    dt_temp.Rows[i]["空车油耗系数"] = 0;
                    dt_temp.Rows[i]["重车油耗系数"] = 0;
                    dt_temp.Rows[i]["重车底道油耗系数"] = 0;
                    dt_temp.Rows[i]["节油款"] = 0;
                    for (int j = 0; j < dt_youhanbz_base.Rows.Count; j++)
                    {
                        // A standard applies when 车号 matches 车牌号 and the trip date is on or after
                        // 调整时间. Substring(2, 8) drops the first two characters, turning a
                        // yyyy-MM-dd value into yy-MM-dd for the comparison. It needs the value to
                        // be at least ten characters long once spaces are removed.
                        if (dt_youhanbz_base.Rows[j]["车号"].ToString().Replace(" ", "") == dt_temp.Rows[i]["车牌号"].ToString() && string.Compare(dt_temp.Rows[i]["出车日期"].ToString(), dt_youhanbz_base.Rows[j]["调整时间"].ToString().Replace(" ", "").Substring(2, 8)) >= 0)
                        {
                            // Standard fuel = empty km × the 空车 rate + loaded highway km × the
                            // 重车高速 rate + loaded local km × the 重车底道 rate. E.g. 100 km at 0.3, 400
                            // km at 0.35 and 50 km at 0.4 give 30 + 140 + 20 = 190.
                            double kongche_youhao = Form1.jichulei.string_to_double(dt_temp.Rows[i]["实际空程"].ToString()) * Form1.jichulei.string_to_double(dt_youhanbz_base.Rows[j]["空车"].ToString().Replace(" ", ""));
                            double zhongche_youhao = Form1.jichulei.string_to_double(dt_temp.Rows[i]["重车高速公里数"].ToString()) * Form1.jichulei.string_to_double(dt_youhanbz_base.Rows[j]["重车高速"].ToString().Replace(" ", "")) + Form1.jichulei.string_to_double(dt_temp.Rows[i]["重车底道公里数"].ToString()) * Form1.jichulei.string_to_double(dt_youhanbz_base.Rows[j]["重车底道"].ToString().Replace(" ", ""));
                            dt_temp.Rows[i]["标准油耗"] = kongche_youhao + zhongche_youhao;
                            dt_temp.Rows[i]["空车油耗"] = double.Parse(kongche_youhao.ToString("F2"));
                            dt_temp.Rows[i]["重车油耗"] = double.Parse(zhongche_youhao.ToString("F2"));
                            dt_temp.Rows[i]["标准油耗"] = double.Parse(double.Parse(dt_temp.Rows[i]["标准油耗"].ToString()).ToString("F2"));
                            // The three rates themselves are kept on the row and written to the
                            // waybill below alongside the computed 标准油耗.
                            dt_temp.Rows[i]["空车油耗系数"] = Form1.jichulei.string_to_double(dt_youhanbz_base.Rows[j]["空车"].ToString().Replace(" ", ""));
                            dt_temp.Rows[i]["重车油耗系数"] = Form1.jichulei.string_to_double(dt_youhanbz_base.Rows[j]["重车高速"].ToString().Replace(" ", ""));
                            dt_temp.Rows[i]["重车底道油耗系数"] = Form1.jichulei.string_to_double(dt_youhanbz_base.Rows[j]["重车底道"].ToString().Replace(" ", ""));
                            break;
                        }
                    }
                    // youhao_cha is 标准油耗 minus 加油量, positive when less fuel was added than the
                    // standard allows. It is computed even when no standard matched, and is then 0
                    // minus 加油量.
                    double youhao_cha = Form1.jichulei.string_to_double(dt_temp.Rows[i]["标准油耗"].ToString()) - Form1.jichulei.string_to_double(dt_temp.Rows[i]["加油量"].ToString());
                    dt_temp.Rows[i]["标准油耗-加油量"] = double.Parse(youhao_cha.ToString("F2")).ToString();
                    for (int j = 0; j < dt_toubuyoujia_base.Rows.Count; j++)
                    {
                        // The first price row whose 执行时间, cut to eight characters, is not later
                        // than the trip date is used; its 专线车辆 is the price. 节油款 = price ×
                        // youhao_cha, e.g. 7.5 × 20 = 150, or −75 at 10 litres over the standard.
                        if (string.Compare(dt_temp.Rows[i]["出车日期"].ToString(), dt_toubuyoujia_base.Rows[j]["执行时间"].ToString().Substring(0, 8)) >= 0)
                        {
                            double jieyoukuan = Form1.jichulei.string_to_double(dt_toubuyoujia_base.Rows[j]["专线车辆"].ToString()) * youhao_cha;
                            dt_temp.Rows[i]["油价"] = Form1.jichulei.string_to_double(dt_toubuyoujia_base.Rows[j]["专线车辆"].ToString());
                            // Trips whose 主驾 is '司机甲' or '司机乙' keep 节油款 at 0, though 油价 is still
                            // recorded.
                            if (dt_temp.Rows[i]["主驾"].ToString() != "司机甲" && dt_temp.Rows[i]["主驾"].ToString() != "司机乙")
                            {
                                dt_temp.Rows[i]["节油款"] = double.Parse(jieyoukuan.ToString("F2")).ToString();
                            }
                            if (dt_temp.Rows[i]["车牌号"].ToString() == "辽ABM017" && (dt_temp.Rows[i]["出车日期"].ToString().Contains("22-04") || dt_temp.Rows[i]["出车日期"].ToString().Contains("22-05")))
                            {
                                dt_temp.Rows[i]["节油款"] = 0;
                            }
                            break;
                        }
                    }
                    // One UPDATE per trip writes 节油款, the three rates, 标准油耗 and 油价 back to the
                    // waybill, keyed by 运单号.
                    OptionData.ExSQL(string.Concat(new object[]
                    {
                            "update  `基础表_数据处理_基础订单_远通` set 节油款 = '",
                            double.Parse(double.Parse(dt_temp.Rows[i]["节油款"].ToString()).ToString("F2")).ToString(),
                            "',空车油耗系数 = '",
                            double.Parse(dt_temp.Rows[i]["空车油耗系数"].ToString()),
                            "',重车油耗系数 = '",
                            double.Parse(dt_temp.Rows[i]["重车油耗系数"].ToString()),
                            "',重车底道油耗系数 = '",
                            double.Parse(dt_temp.Rows[i]["重车底道油耗系数"].ToString()),
                            "',标准油耗 = '",
                            double.Parse(dt_temp.Rows[i]["标准油耗"].ToString()),
                            "',油价 = '",
                            double.Parse(dt_temp.Rows[i]["油价"].ToString()),
                            "' where  运单号 = '",
                            MySqlHelper.EscapeString(dt_temp.Rows[i]["运单号"].ToString()),
                            "'"
                    }));
                }
            }
            // Revenue bases for the expense spread: the melritix total, its part not hired or
            // leased (feida_zizhi_zonge), and the totals of the 大庆 and 广西 groups of 调度区域. Each
            // base stays 0 when no row matches.
            dt_dingdan.DefaultView.RowFilter = "调度区域  like '%melritix%'  ";
            dt_temp = dt_dingdan.DefaultView.ToTable();
            double feida_zonge = 0.0;
            if (dt_temp.Rows.Count > 0)
            {
                feida_zonge = double.Parse(dt_temp.Compute("Sum(运营金额)", "调度区域  like '%melritix%' ").ToString());
            }
            double feida_zizhi_zonge = 0.0;
            if (dt_temp.Select("调度区域 not like '%雇%' and 调度区域 not like '%租%' ").Length > 0)
            {
                feida_zizhi_zonge = double.Parse(dt_temp.Compute("Sum(运营金额)", "调度区域   not like '%雇%' and 调度区域   not like '%租%'").ToString());
            }
            dt_dingdan.DefaultView.RowFilter = "调度区域  = '大庆平通' or 调度区域  = '平通租赁'  or 调度区域  = '大庆平通租赁' ";
            dt_temp = dt_dingdan.DefaultView.ToTable();
            double daqing_zonge = 0.0;
            if (dt_temp.Rows.Count > 0)
            {
                daqing_zonge = double.Parse(dt_temp.Compute("Sum(运营金额)", "调度区域  = '大庆平通'  or 调度区域  = '平通租赁' or 调度区域  = '大庆平通租赁' ").ToString());
            }
            // guangxi_zonge sums the rows whose 调度区域 equals one of the six listed 广西 names.
            dt_dingdan.DefaultView.RowFilter = "调度区域  = '广西平通' or 调度区域  like '%广西租赁%'  or 调度区域  like '%广西平通租赁%'  or 调度区域  like '%广西平通汕德卡%'  or 调度区域  like '%广西平通解放%'  or 调度区域  like '%广西平通国五%'  ";
            dt_temp = dt_dingdan.DefaultView.ToTable();
            double guangxi_zonge = 0.0;
            if (dt_temp.Rows.Count > 0)
            {
                guangxi_zonge = double.Parse(dt_temp.Compute("Sum(运营金额)", "调度区域  = '广西平通'  or 调度区域  = '广西租赁' or 调度区域  = '广西平通租赁' or 调度区域  = '广西平通汕德卡' or 调度区域  = '广西平通解放' or 调度区域  = '广西平通国五'").ToString());
            }
            // Expense spread, one pass per entry of feiyong_quyu. Each pass selects that region's
            // waybills and sets seven expense columns on them in memory. It then writes those
            // columns back, together with taxes, sales expense and capital cost.
            for (int i = 0; i < feiyong_quyu.Length; i++)
            {
                dt_dingdan.DefaultView.RowFilter = "调度区域  like '%" + feiyong_quyu[i] + "%'";
                // '大庆平通' and '广西平通' use an exact match, because a LIKE '%…%' filter would also
                // select longer 调度区域 values that contain them, such as '大庆平通租赁'.
                if (feiyong_quyu[i] == "大庆平通" || feiyong_quyu[i] == "广西平通")
                {
                    dt_dingdan.DefaultView.RowFilter = "调度区域  = '" + feiyong_quyu[i] + "'";
                }
                dt_temp = dt_dingdan.DefaultView.ToTable();
                if (dt_temp.Rows.Count > 0)
                {
                    // quyu_zonge is the revenue of every selected waybill, and quyu_fei_gu_zonge
                    // that of the waybills not marked '雇'. The latter is the base for 财务费用, which
                    // hired waybills do not share.
                    double quyu_zonge = double.Parse(dt_temp.Compute("Sum(运营金额)", "调度区域  like '%" + feiyong_quyu[i] + "%' ").ToString());
                    double quyu_fei_gu_zonge = 0.0;
                    if (dt_temp.Select("调度区域 not like '%雇%'").Length > 0)
                    {
                        quyu_fei_gu_zonge = double.Parse(dt_temp.Compute("Sum(运营金额)", "调度区域 not like '%雇%' ").ToString());
                    }
                    string[] feiyong_kemu = new string[]
                    {
                            "管理费用",
                            "营业费用",
                            "财务费用",
                            "营业外支出",
                            "营业外收入",
                            "其他业务支出",
                            "其他业务收入"
                    };
                    for (int j = 0; j < feiyong_kemu.Length; j++)
                    {
                        double feida_feiyong = 0.0;
                        // melritix regions also share the expenses booked exactly to 调度区域
                        // 'melritix', spread over the whole melritix revenue.
                        if (feiyong_quyu[i].Contains("melritix") && dt_shouzhi.Select("科目1 = '" + feiyong_kemu[j] + "' and 调度区域 = 'melritix'").Length > 0)
                        {
                            feida_feiyong = double.Parse(dt_shouzhi.Compute("Sum(`借方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = 'melritix' ").ToString()) - double.Parse(dt_shouzhi.Compute("Sum(`贷方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = 'melritix' ").ToString());
                        }
                        // For the 大庆 and 广西 groups, 财务费用 and 营业费用 booked to the group's main 调度区域
                        // are held separately. This lets them be spread over the whole group's
                        // revenue instead of this region's alone.
                        double daqing_caiwu = 0.0;
                        if (feiyong_quyu[i] == "大庆平通" || feiyong_quyu[i] == "平通租赁" || feiyong_quyu[i] == "大庆平通租赁")
                        {
                            if (feiyong_kemu[j] == "财务费用" && dt_shouzhi.Select("科目1 = '" + feiyong_kemu[j] + "' and 调度区域 = '大庆平通'").Length > 0)
                            {
                                daqing_caiwu = double.Parse(dt_shouzhi.Compute("Sum(`借方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = '大庆平通' ").ToString()) - double.Parse(dt_shouzhi.Compute("Sum(`贷方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = '大庆平通' ").ToString());
                            }
                        }
                        double daqing_yingye = 0.0;
                        if (feiyong_quyu[i] == "大庆平通" || feiyong_quyu[i] == "平通租赁" || feiyong_quyu[i] == "大庆平通租赁")
                        {
                            if (feiyong_kemu[j] == "营业费用" && dt_shouzhi.Select("科目1 = '" + feiyong_kemu[j] + "' and 调度区域 = '大庆平通'").Length > 0)
                            {
                                daqing_yingye = double.Parse(dt_shouzhi.Compute("Sum(`借方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = '大庆平通' ").ToString()) - double.Parse(dt_shouzhi.Compute("Sum(`贷方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = '大庆平通' ").ToString());
                            }
                        }
                        double guangxi_caiwu = 0.0;
                        if (feiyong_quyu[i] == "广西平通" || feiyong_quyu[i].Contains("广西租赁") || feiyong_quyu[i].Contains("广西平通租赁") || feiyong_quyu[i].Contains("广西平通汕德卡") || feiyong_quyu[i].Contains("广西平通解放") || feiyong_quyu[i].Contains("广西平通国五"))
                        {
                            if (feiyong_kemu[j] == "财务费用" && dt_shouzhi.Select("科目1 = '" + feiyong_kemu[j] + "' and 调度区域 = '广西平通'").Length > 0)
                            {
                                guangxi_caiwu = double.Parse(dt_shouzhi.Compute("Sum(`借方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = '广西平通' ").ToString()) - double.Parse(dt_shouzhi.Compute("Sum(`贷方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = '广西平通' ").ToString());
                            }
                        }
                        double guangxi_yingye = 0.0;
                        if (feiyong_quyu[i] == "广西平通" || feiyong_quyu[i].Contains("广西租赁") || feiyong_quyu[i].Contains("广西平通租赁") || feiyong_quyu[i].Contains("广西平通汕德卡") || feiyong_quyu[i].Contains("广西平通解放") || feiyong_quyu[i].Contains("广西平通国五"))
                        {
                            if (feiyong_kemu[j] == "营业费用" && dt_shouzhi.Select("科目1 = '" + feiyong_kemu[j] + "' and 调度区域 = '广西平通'").Length > 0)
                            {
                                guangxi_yingye = double.Parse(dt_shouzhi.Compute("Sum(`借方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = '广西平通' ").ToString()) - double.Parse(dt_shouzhi.Compute("Sum(`贷方`)", "科目1 = '" + feiyong_kemu[j] + "' and 调度区域  = '广西平通' ").ToString());
                            }
                        }
                        // Each regional expense is 借方 minus 贷方 over the matching detail rows, with
                        // 调度区域 matched by LIKE on the region name; e.g. 6000 debit and 1000 credit
                        // give 5000.
                        double quyu_feiyong = 0.0;
                        if (dt_shouzhi.Select("科目1 = '" + feiyong_kemu[j] + "' and 调度区域 like '%" + feiyong_quyu[i] + "%'").Length > 0)
                        {
                            quyu_feiyong = double.Parse(dt_shouzhi.Compute("Sum(`借方`)", string.Concat(new string[]
                            {
                                    "科目1 = '",
                                    feiyong_kemu[j],
                                    "' and 调度区域 like '%",
                                    feiyong_quyu[i],
                                    "%' "
                            })).ToString()) - double.Parse(dt_shouzhi.Compute("Sum(`贷方`)", string.Concat(new string[]
                            {
                                    "科目1 = '",
                                    feiyong_kemu[j],
                                    "' and 调度区域 like '%",
                                    feiyong_quyu[i],
                                    "%' "
                            })).ToString());
                        }
                        // The two income headings are negated so that, as with the expense
                        // headings, a positive value is a cost charged to the waybill.
                        if (feiyong_kemu[j] == "营业外收入" || feiyong_kemu[j] == "其他业务收入")
                        {
                            quyu_feiyong *= -1.0;
                            feida_feiyong *= -1.0;
                        }
                        // Per waybill, fentan = 运营金额 × regional amount / regional revenue; e.g.
                        // 5000 spread over 100000 of revenue gives a 2000 waybill a share of 100.
                        for (int k = 0; k < dt_temp.Rows.Count; k++)
                        {
                            double fentan = 0.0;
                            if (feiyong_kemu[j] != "财务费用")
                            {
                                if (quyu_zonge > 0.0)
                                {
                                    fentan = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * quyu_feiyong / quyu_zonge;
                                }
                                if (feiyong_quyu[i].Contains("melritix") && feida_zonge > 0.0)
                                {
                                    fentan += Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * feida_feiyong / feida_zonge;
                                }
                                // For 营业费用 on waybills not marked '雇' in the 大庆 or 广西 groups, the
                                // regional share is replaced, not added to. The replacement is the
                                // group share, built from the group's main amount over the group's
                                // revenue.
                                if (!dt_temp.Rows[k]["调度区域"].ToString().Contains("雇") && feiyong_kemu[j] == "营业费用")
                                {
                                    if (feiyong_quyu[i] == "大庆平通" || feiyong_quyu[i] == "平通租赁" || feiyong_quyu[i] == "大庆平通租赁")
                                    {
                                        if (daqing_zonge > 0.0)
                                        {
                                            fentan = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * daqing_yingye / daqing_zonge;
                                        }
                                    }
                                    if (feiyong_quyu[i] == "广西平通" || feiyong_quyu[i].Contains("广西租赁") || feiyong_quyu[i].Contains("广西平通租赁") || feiyong_quyu[i].Contains("广西平通汕德卡") || feiyong_quyu[i].Contains("广西平通解放") || feiyong_quyu[i].Contains("广西平通国五"))
                                    {
                                        if (guangxi_zonge > 0.0)
                                        {
                                            fentan = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * guangxi_yingye / guangxi_zonge;
                                        }
                                    }
                                }
                                // The share is rounded to two decimals and held in the row's
                                // column of the same heading until the write-back below.
                                dt_temp.Rows[k][feiyong_kemu[j]] = double.Parse(fentan.ToString("F2"));
                            }
                            else if (!dt_temp.Rows[k]["调度区域"].ToString().Contains("雇"))
                            {
                                if ((feiyong_quyu[i] == "大庆平通" || feiyong_quyu[i] == "平通租赁" || feiyong_quyu[i] == "大庆平通租赁") && daqing_zonge > 0.0)
                                {
                                    fentan = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * daqing_caiwu / daqing_zonge;
                                }
                                else if ((feiyong_quyu[i] == "广西平通" || feiyong_quyu[i].Contains("广西租赁") || feiyong_quyu[i].Contains("广西平通租赁") || feiyong_quyu[i].Contains("广西平通汕德卡") || feiyong_quyu[i].Contains("广西平通解放") || feiyong_quyu[i].Contains("广西平通国五")) && guangxi_zonge > 0.0)
                                {
                                    fentan = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * guangxi_caiwu / guangxi_zonge;
                                }
                                else if (quyu_fei_gu_zonge > 0.0)
                                {
                                    fentan = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * quyu_feiyong / quyu_fei_gu_zonge;
                                }
                                if (feiyong_quyu[i].Contains("melritix") && feida_zizhi_zonge > 0.0)
                                {
                                    fentan += Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * feida_feiyong / feida_zizhi_zonge;
                                }
                                dt_temp.Rows[k][feiyong_kemu[j]] = double.Parse(fentan.ToString("F2"));
                            }
                        }
                    }
                    // Second loop of the pass: per-waybill taxes, sales expense and capital cost,
                    // then one UPDATE carrying those and the seven expense columns.
                    for (int k = 0; k < dt_temp.Rows.Count; k++)
                    {
                        double jiti_shuijin = 0.0;
                        // Tax is the 6% contained in 运营金额, unless 开票信息 contains '不开票'; e.g. 1060
                        // gives 60.
                        if (!dt_temp.Rows[k]["开票信息"].ToString().Contains("不开票"))
                        {
                            jiti_shuijin = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * 0.06 / 1.06;
                        }
                        // Sales expense is 1% of 运营金额 for trips before 21-12-01 and 3% from that
                        // date. It is 5% from that date for customers whose name contains one of
                        // the four listed strings; e.g. 1000 gives 10, 30 or 50.
                        double xiaoshou_feiyong = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * 0.01;
                        if (string.Compare(dt_temp.Rows[k]["出车日期"].ToString(), "21-12-01") >= 0)
                        {
                            xiaoshou_feiyong = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * 0.03;
                            if (dt_temp.Rows[k]["客户"].ToString().Contains("上海华谊") || dt_temp.Rows[k]["客户"].ToString().Contains("钦州华谊") || dt_temp.Rows[k]["客户"].ToString().Contains("telsabex") || dt_temp.Rows[k]["客户"].ToString().Contains("rallevio"))
                            {
                                xiaoshou_feiyong = Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) * 0.05;
                            }
                        }
                        double zijin_zhanyong_fei = 0.0;
                        // Capital cost = the customer's monthly 资金占用费 × this waybill's share of
                        // that customer's revenue, plus qita_zhanyong × its share of all revenue.
                        // E.g. a 2000 waybill of a customer with 10000 revenue and a fee of 50
                        // gets 10, plus 0.4 if qita_zhanyong is 20 and yingyun_zonge is 100000.
                        // Waybills with zero or negative 运营金额 get 0.
                        if (dt_dangyundan_kehu.Rows.Count > 0 && Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) > 0.0)
                        {
                            double kehu_zhanyong = double.Parse(dt_dangyundan_kehu.Compute("Sum(资金占用费)", "客户 =  '" + dt_temp.Rows[k]["客户"].ToString() + "'").ToString());
                            // kehu_yingyun sums over all of dt_dingdan, because Compute applies
                            // its own filter and ignores the view's RowFilter.
                            double kehu_yingyun = double.Parse(dt_dingdan.Compute("Sum(运营金额)", "客户 =  '" + dt_temp.Rows[k]["客户"].ToString() + "'").ToString());
                            zijin_zhanyong_fei = kehu_zhanyong * Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) / kehu_yingyun + qita_zhanyong * Form1.jichulei.string_to_double(dt_temp.Rows[k]["运营金额"].ToString()) / yingyun_zonge;
                        }
                        OptionData.ExSQL(string.Concat(new object[]
                        {
                                "update  `基础表_数据处理_基础订单_远通` set  资金占用费 = '",
                                double.Parse(zijin_zhanyong_fei.ToString("F2")),
                                "',计提税金 = '",
                                double.Parse(jiti_shuijin.ToString("F2")),
                                "',计提销售费用 = '",
                                double.Parse(xiaoshou_feiyong.ToString("F2")),
                                "',管理费用 = '",
                                Form1.jichulei.string_to_double(dt_temp.Rows[k]["管理费用"].ToString()),
                                "' , 营业费用 = '",
                                Form1.jichulei.string_to_double(dt_temp.Rows[k]["营业费用"].ToString()),
                                "' , 财务费用 = '",
                                Form1.jichulei.string_to_double(dt_temp.Rows[k]["财务费用"].ToString()),
                                "'  , 营业外收入 = '",
                                Form1.jichulei.string_to_double(dt_temp.Rows[k]["营业外收入"].ToString()),
                                "'  , 营业外支出 = '",
                                Form1.jichulei.string_to_double(dt_temp.Rows[k]["营业外支出"].ToString()),
                                "' , 其他业务收入 = '",
                                Form1.jichulei.string_to_double(dt_temp.Rows[k]["其他业务收入"].ToString()),
                                "'  , 其他业务支出 = '",
                                Form1.jichulei.string_to_double(dt_temp.Rows[k]["其他业务支出"].ToString()),
                                "'  where  运单号 = '",
                                MySqlHelper.EscapeString(dt_temp.Rows[k]["运单号"].ToString()),
                                "'"
                        }));
                    }
                }
            }
            // The insurance table is read per year. December uses next year's report; other months
            // use the current year and fall back to the previous year when it is empty. A failed
            // report call leaves an empty table; e.g. "23-12" reads "2024年", while "24-03" reads
            // "2024年", or "2023年" if that is empty.
            string baoxian_nian = "20" + nianyue[0];
            DataTable dt_baoxian = new DataTable();
            try
            {
                dt_baoxian = Form1.jichulei.baobiaoxianshi("保险", baoxian_nian + "年");
            }
            catch (Exception)
            {
            }
            if (nianyue[1] == "12")
            {
                double xia_nian = Form1.jichulei.string_to_double(nianyue[0]) + 1.0;
                baoxian_nian = "20" + xia_nian.ToString();
                dt_baoxian = new DataTable();
                try
                {
                    dt_baoxian = Form1.jichulei.baobiaoxianshi("保险", baoxian_nian + "年");
                }
                catch (Exception)
                {
                }
            }
            if (dt_baoxian.Rows.Count == 0 && nianyue[1] != "12")
            {
                double shang_nian = Form1.jichulei.string_to_double(nianyue[0]) - 1.0;
                baoxian_nian = "20" + shang_nian.ToString();
                try
                {
                    dt_baoxian = Form1.jichulei.baobiaoxianshi("保险", baoxian_nian + "年");
                }
                catch (Exception)
                {
                }
            }
            // Depreciation uses the current year's report, or the previous year's when that one is
            // empty or fails to load.
            string zhejiu_nian = "20" + nianyue[0];
            DataTable dt_zhejiu = new DataTable();
            try
            {
                dt_zhejiu = Form1.jichulei.baobiaoxianshi("折旧", zhejiu_nian + "年");
            }
            catch (Exception)
            {
            }
            if (dt_zhejiu.Rows.Count == 0)
            {
                double zhejiu_shang_nian = Form1.jichulei.string_to_double(nianyue[0]) - 1.0;
                zhejiu_nian = "20" + zhejiu_shang_nian.ToString();
                try
                {
                    dt_zhejiu = Form1.jichulei.baobiaoxianshi("折旧", zhejiu_nian + "年");
                }
                catch (Exception)
                {
                }
            }
            // Loan dates written like "2023.5-2026.4" are shortened to the start's year and month,
            // "23-05", so their first five characters compare with yuefen_chaxun. Values without
            // '-', or without '.' in the first part, stay as they are.
            for (int i = 0; i < dt_zhejiu.Rows.Count; i++)
            {
                if (dt_zhejiu.Rows[i]["头贷款日期"].ToString().Contains("-"))
                {
                    string[] tou_riqi = dt_zhejiu.Rows[i]["头贷款日期"].ToString().Split(new char[]
                    {
                            '-'
                    });
                    if (tou_riqi[0].Contains("."))
                    {
                        string[] tou_nianyue = tou_riqi[0].Split(new char[]
                        {
                                '.'
                        });
                        dt_zhejiu.Rows[i]["头贷款日期"] = tou_nianyue[0].Substring(2, 2) + "-" + tou_nianyue[1].PadLeft(2, '0');
                    }
                }
                if (dt_zhejiu.Rows[i]["挂贷款日期"].ToString().Contains("-"))
                {
                    string[] gua_riqi = dt_zhejiu.Rows[i]["挂贷款日期"].ToString().Split(new char[]
                    {
                            '-'
                    });
                    if (gua_riqi[0].Contains("."))
                    {
                        string[] gua_nianyue = gua_riqi[0].Split(new char[]
                        {
                                '.'
                        });
                        dt_zhejiu.Rows[i]["挂贷款日期"] = gua_nianyue[0].Substring(2, 2) + "-" + gua_nianyue[1].PadLeft(2, '0');
                    }
                }
            }
            // Wage rows with a non-blank 当月天数 whose 调度区域 is blank or contains '北方' or '南方' are
            // moved to '辽宁远通' so the region filter below picks them up. If the report fails,
            // dt_gongzi stays empty and no wages are spread.
            DataTable dt_gongzi = new DataTable();
            try
            {
                dt_gongzi = Form1.jichulei.baobiaoxianshi("工资表", "20" + nianyue[0] + "年" + nianyue[1] + "月");
                for (int i = 0; i < dt_gongzi.Rows.Count; i++)
                {
                    if (dt_gongzi.Rows[i]["当月天数"].ToString().Replace(" ", "") != "" && (dt_gongzi.Rows[i]["调度区域"].ToString().Replace(" ", "") == "" || dt_gongzi.Rows[i]["调度区域"].ToString().Replace(" ", "").Contains("北方") || dt_gongzi.Rows[i]["调度区域"].ToString().Replace(" ", "").Contains("南方")))
                    {
                        dt_gongzi.Rows[i]["调度区域"] = "辽宁远通";
                    }
                }
            }
            catch (Exception)
            {
            }
            // Cost pass per region over own vehicles only: 调度区域 contains the region name and
            // neither '雇' nor '租'. Unlike the expense pass, LIKE is used for every region name
            // here.
            for (int i = 0; i < feiyong_quyu.Length; i++)
            {
                dt_dingdan.DefaultView.RowFilter = "调度区域  like '%" + feiyong_quyu[i] + "%' and 调度区域 not like '%雇%'  and 调度区域 not like '%租%' ";
                dt_temp = dt_dingdan.DefaultView.ToTable();
                if (dt_temp.Rows.Count > 0)
                {
                    // quyu_yingyun, the region's own-vehicle revenue, is the base for spreading
                    // idle depreciation, idle insurance and unassigned wages.
                    double quyu_yingyun = double.Parse(dt_temp.Compute("Sum(运营金额)", "运单号 <> '' ").ToString());
                    DataTable dt_gongzi_fentan = new DataTable();
                    double weichuche_gongzi = 0.0;
                    double weichuche_baoxian = 0.0;
                    if (dt_gongzi.Rows.Count > 0)
                    {
                        dt_gongzi.DefaultView.RowFilter = "调度区域  like '%" + feiyong_quyu[i] + "%' ";
                        DataTable dt_quyu_gongzi = dt_gongzi.DefaultView.ToTable();
                        if (dt_quyu_gongzi.Rows.Count > 0)
                        {
                            // For staff who appear as 主驾, 副驾 or 押运员 on a waybill, 工资分摊值 and 工资产值比
                            // are their wage and company-paid insurance per 1000 of the revenue
                            // they took part in; e.g. 8000 of wage over 100000 gives 80. Staff
                            // without waybills add their wage and insurance to the weichuche pools
                            // instead.
                            for (int j = 0; j < dt_quyu_gongzi.Rows.Count; j++)
                            {
                                if (dt_temp.Select(string.Concat(new string[]
                                {
                                        "主驾 = '",
                                        dt_quyu_gongzi.Rows[j]["姓名"].ToString().Replace(" ", ""),
                                        "' or 副驾 = '",
                                        dt_quyu_gongzi.Rows[j]["姓名"].ToString().Replace(" ", ""),
                                        "' or 押运员 = '",
                                        dt_quyu_gongzi.Rows[j]["姓名"].ToString().Replace(" ", ""),
                                        "'"
                                })).Length > 0)
                                {
                                    dt_quyu_gongzi.Rows[j]["产值合计"] = double.Parse(dt_temp.Compute("Sum(运营金额)", string.Concat(new string[]
                                    {
                                            "主驾 = '",
                                            dt_quyu_gongzi.Rows[j]["姓名"].ToString().Replace(" ", ""),
                                            "' or 副驾 = '",
                                            dt_quyu_gongzi.Rows[j]["姓名"].ToString().Replace(" ", ""),
                                            "' or 押运员 = '",
                                            dt_quyu_gongzi.Rows[j]["姓名"].ToString().Replace(" ", ""),
                                            "'"
                                    })).ToString());
                                    // Both ratios start at 0, so staff whose 产值合计 is zero or
                                    // negative contribute nothing to the sums later.
                                    dt_quyu_gongzi.Rows[j]["工资分摊值"] = 0;
                                    dt_quyu_gongzi.Rows[j]["工资产值比"] = 0;
                                    if (Form1.jichulei.string_to_double(dt_quyu_gongzi.Rows[j]["产值合计"].ToString()) > 0.0)
                                    {
                                        dt_quyu_gongzi.Rows[j]["工资分摊值"] = 1000.0 * Form1.jichulei.string_to_double(dt_quyu_gongzi.Rows[j]["应付工资合计"].ToString()) / Form1.jichulei.string_to_double(dt_quyu_gongzi.Rows[j]["产值合计"].ToString());
                                        dt_quyu_gongzi.Rows[j]["工资产值比"] = 1000.0 * Form1.jichulei.string_to_double(dt_quyu_gongzi.Rows[j]["公司为个人承担的保险"].ToString()) / Form1.jichulei.string_to_double(dt_quyu_gongzi.Rows[j]["产值合计"].ToString());
                                    }
                                }
                                else
                                {
                                    weichuche_gongzi += Form1.jichulei.string_to_double(dt_quyu_gongzi.Rows[j]["应付工资合计"].ToString());
                                    weichuche_baoxian += Form1.jichulei.string_to_double(dt_quyu_gongzi.Rows[j]["公司为个人承担的保险"].ToString());
                                }
                            }
                            // dt_gongzi_fentan is an empty clone whose ratio columns are switched
                            // to double, which is allowed only while the table has no rows. Only
                            // 调度区域, 姓名 and the two ratios are copied into it, so Sum over them
                            // adds numbers.
                            dt_gongzi_fentan = dt_quyu_gongzi.Clone();
                            foreach (DataColumn lie in dt_gongzi_fentan.Columns)
                            {
                                if (lie.ColumnName == "工资分摊值")
                                {
                                    lie.DataType = typeof(double);
                                }
                                if (lie.ColumnName == "产值合计")
                                {
                                    lie.DataType = typeof(double);
                                }
                                if (lie.ColumnName == "工资产值比")
                                {
                                    lie.DataType = typeof(double);
                                }
                            }
                            foreach (DataRow hang_yuan in dt_quyu_gongzi.Rows)
                            {
                                DataRow hang_xin = dt_gongzi_fentan.NewRow();
                                hang_xin["调度区域"] = hang_yuan["调度区域"];
                                hang_xin["姓名"] = hang_yuan["姓名"];
                                hang_xin["工资分摊值"] = Form1.jichulei.string_to_double(hang_yuan["工资分摊值"].ToString());
                                hang_xin["工资产值比"] = Form1.jichulei.string_to_double(hang_yuan["工资产值比"].ToString());
                                dt_gongzi_fentan.Rows.Add(hang_xin);
                            }
                            // The unassigned pools become amounts per 1000 of region revenue; e.g.
                            // 6000 over 300000 gives 20. With zero revenue they stay as raw
                            // totals.
                            if (quyu_yingyun > 0.0)
                            {
                                weichuche_gongzi = 1000.0 * weichuche_gongzi / quyu_yingyun;
                                weichuche_baoxian = 1000.0 * weichuche_baoxian / quyu_yingyun;
                            }
                        }
                    }
                    // Depreciation rows are those whose 头区域 or 挂区域 contains the region name;
                    // insurance rows are those whose 区域 contains it.
                    dt_zhejiu.DefaultView.RowFilter = "头区域  like '%" + feiyong_quyu[i] + "%' or 挂区域  like '%" + feiyong_quyu[i] + "%' ";
                    DataTable dt_quyu_zhejiu = dt_zhejiu.DefaultView.ToTable();
                    dt_baoxian.DefaultView.RowFilter = "区域  like '%" + feiyong_quyu[i] + "%'  ";
                    DataTable dt_quyu_baoxian = dt_baoxian.DefaultView.ToTable();
                    double xianzhi_zhejiu = 0.0;
                    double xianzhi_baoxian = 0.0;
                    // Idle depreciation: tractors and trailers with no waybill in this region's
                    // selection are summed into xianzhi_zhejiu when their loan period covers this
                    // month. Coverage is tested on the first five characters of the dates.
                    for (int j = 0; j < dt_quyu_zhejiu.Rows.Count; j++)
                    {
                        if (dt_quyu_zhejiu.Rows[j]["车牌号"].ToString().Replace(" ", "") != "" && dt_quyu_zhejiu.Rows[j]["头截止日期"].ToString().Replace(" ", "") != "" && dt_quyu_zhejiu.Rows[j]["头贷款日期"].ToString().Replace(" ", "") != "" && string.Compare(dt_quyu_zhejiu.Rows[j]["头贷款日期"].ToString().Substring(0, 5), yuefen_chaxun) <= 0 && string.Compare(dt_quyu_zhejiu.Rows[j]["头截止日期"].ToString().Substring(0, 5), yuefen_chaxun) >= 0 && dt_temp.Select("车牌号  = '" + dt_quyu_zhejiu.Rows[j]["车牌号"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            xianzhi_zhejiu += Form1.jichulei.string_to_double(dt_quyu_zhejiu.Rows[j]["车头折旧额"].ToString().Replace(" ", ""));
                        }
                        if (dt_quyu_zhejiu.Rows[j]["挂号"].ToString().Replace(" ", "") != "" && dt_quyu_zhejiu.Rows[j]["挂截止日期"].ToString().Replace(" ", "") != "" && dt_quyu_zhejiu.Rows[j]["挂贷款日期"].ToString().Replace(" ", "") != "" && string.Compare(dt_quyu_zhejiu.Rows[j]["挂贷款日期"].ToString().Substring(0, 5), yuefen_chaxun) <= 0 && string.Compare(dt_quyu_zhejiu.Rows[j]["挂截止日期"].ToString().Substring(0, 5), yuefen_chaxun) >= 0 && dt_temp.Select("挂车号  = '" + dt_quyu_zhejiu.Rows[j]["挂号"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            xianzhi_zhejiu += Form1.jichulei.string_to_double(dt_quyu_zhejiu.Rows[j]["挂车折旧额"].ToString().Replace(" ", ""));
                        }
                    }
                    // Idle insurance likewise sums 计提保险 over plates with no waybill in the
                    // selection.
                    for (int j = 0; j < dt_quyu_baoxian.Rows.Count; j++)
                    {
                        if (dt_quyu_baoxian.Rows[j]["车牌号"].ToString().Replace(" ", "") != "" && dt_temp.Select("车牌号  = '" + dt_quyu_baoxian.Rows[j]["车牌号"].ToString().Replace(" ", "") + "'").Length == 0)
                        {
                            xianzhi_baoxian += Form1.jichulei.string_to_double(dt_quyu_baoxian.Rows[j]["计提保险"].ToString().Replace(" ", ""));
                        }
                    }
                    string dangqian_chepai = "";
                    double chetou_zhejiu = 0.0;
                    double guache_zhejiu = 0.0;
                    double che_baoxian = 0.0;
                    double che_gongzuo_shichang = 0.0;
                    double che_kongshi_shichang = 0.0;
                    // Rows arrive grouped by 车牌号, so the tractor's hours, depreciation and
                    // insurance are looked up once when the plate changes and reused for that
                    // plate's following rows.
                    for (int j = 0; j < dt_temp.Rows.Count; j++)
                    {
                        if (dangqian_chepai != dt_temp.Rows[j]["车牌号"].ToString())
                        {
                            chetou_zhejiu = 0.0;
                            che_baoxian = 0.0;
                            dangqian_chepai = dt_temp.Rows[j]["车牌号"].ToString();
                            // Vehicle totals of 工作时长 and 空驶时长 over this region's selection; they
                            // are the denominators for the time-based shares below.
                            che_gongzuo_shichang = double.Parse(dt_temp.Compute("Sum(工作时长)", "车牌号= '" + dt_temp.Rows[j]["车牌号"].ToString() + "'").ToString());
                            che_kongshi_shichang = double.Parse(dt_temp.Compute("Sum(空驶时长)", "车牌号= '" + dt_temp.Rows[j]["车牌号"].ToString() + "'").ToString());
                            for (int k = 0; k < dt_quyu_zhejiu.Rows.Count; k++)
                            {
                                // The first depreciation row for the plate whose 头截止日期 month is
                                // not before this month supplies 车头折旧额.
                                if (dt_temp.Rows[j]["车牌号"].ToString() == dt_quyu_zhejiu.Rows[k]["车牌号"].ToString().Replace(" ", "") && dt_quyu_zhejiu.Rows[k]["头截止日期"].ToString().Replace(" ", "") != "" && string.Compare(dt_quyu_zhejiu.Rows[k]["头截止日期"].ToString().Substring(0, 5), yuefen_chaxun) >= 0)
                                {
                                    chetou_zhejiu = Form1.jichulei.string_to_double(dt_quyu_zhejiu.Rows[k]["车头折旧额"].ToString().Replace(" ", ""));
                                    break;
                                }
                            }
                            for (int k = 0; k < dt_quyu_baoxian.Rows.Count; k++)
                            {
                                if (dt_temp.Rows[j]["车牌号"].ToString() == dt_quyu_baoxian.Rows[k]["车牌号"].ToString().Replace(" ", ""))
                                {
                                    che_baoxian = Form1.jichulei.string_to_double(dt_quyu_baoxian.Rows[k]["计提保险"].ToString().Replace(" ", ""));
                                    break;
                                }
                            }
                        }
                        guache_zhejiu = 0.0;
                        // Trailer depreciation is looked up per row, matching when 挂车号 contains
                        // 挂号. It is shared by the hours of all waybills with the same 挂车号.
                        if (dt_temp.Rows[j]["挂车号"].ToString().Replace(" ", "") != "")
                        {
                            for (int k = 0; k < dt_quyu_zhejiu.Rows.Count; k++)
                            {
                                if (dt_quyu_zhejiu.Rows[k]["挂号"].ToString().Replace(" ", "") != "" && dt_temp.Rows[j]["挂车号"].ToString().Replace(" ", "").Contains(dt_quyu_zhejiu.Rows[k]["挂号"].ToString().Replace(" ", "")) && dt_quyu_zhejiu.Rows[k]["挂截止日期"].ToString().Replace(" ", "") != "" && string.Compare(dt_quyu_zhejiu.Rows[k]["挂截止日期"].ToString().Substring(0, 5), yuefen_chaxun) >= 0)
                                {
                                    guache_zhejiu = Form1.jichulei.string_to_double(dt_quyu_zhejiu.Rows[k]["挂车折旧额"].ToString().Replace(" ", ""));
                                    break;
                                }
                            }
                        }
                        double cheliang_zhejiu = 0.0;
                        double jiti_luntai = 0.0;
                        double jiti_baoxian = 0.0;
                        double jiti_shigu = 0.0;
                        // Depreciation = 车头折旧额 × trip 工作时长 / the vehicle's total 工作时长 + idle
                        // depreciation × trip revenue / quyu_yingyun, plus the trailer share; e.g.
                        // 3000 × 20 / 200 = 300. It stays 0 when either total is 0.
                        if (che_gongzuo_shichang > 0.0 && quyu_yingyun > 0.0)
                        {
                            cheliang_zhejiu = chetou_zhejiu * Form1.jichulei.string_to_double(dt_temp.Rows[j]["工作时长"].ToString()) / che_gongzuo_shichang + xianzhi_zhejiu * Form1.jichulei.string_to_double(dt_temp.Rows[j]["运营金额"].ToString()) / quyu_yingyun;
                            if (guache_zhejiu > 0.0)
                            {
                                double gua_gongzuo_shichang = double.Parse(dt_temp.Compute("Sum(工作时长)", "挂车号= '" + dt_temp.Rows[j]["挂车号"].ToString() + "'").ToString());
                                if (gua_gongzuo_shichang > 0.0)
                                {
                                    cheliang_zhejiu += guache_zhejiu * Form1.jichulei.string_to_double(dt_temp.Rows[j]["工作时长"].ToString()) / gua_gongzuo_shichang;
                                }
                            }
                        }
                        // Tyre provision is (实际重程 + 实际空程) × 0.0078 × 16, i.e. 0.1248 per km; 500
                        // km gives 62.4.
                        jiti_luntai = (Form1.jichulei.string_to_double(dt_temp.Rows[j]["实际重程"].ToString()) + Form1.jichulei.string_to_double(dt_temp.Rows[j]["实际空程"].ToString())) * 0.0078 * 16.0;
                        // Insurance = the vehicle's 计提保险 × its share of 工作时长, plus idle insurance
                        // × the trip's share of region revenue.
                        if (che_gongzuo_shichang > 0.0)
                        {
                            jiti_baoxian = che_baoxian * Form1.jichulei.string_to_double(dt_temp.Rows[j]["工作时长"].ToString()) / che_gongzuo_shichang;
                        }
                        if (quyu_yingyun > 0.0)
                        {
                            jiti_baoxian += xianzhi_baoxian * Form1.jichulei.string_to_double(dt_temp.Rows[j]["运营金额"].ToString()) / quyu_yingyun;
                        }
                        // Accident provision spreads 300 per vehicle by working plus empty hours;
                        // 10 of 200 hours gives 15.
                        if (che_gongzuo_shichang + che_kongshi_shichang > 0.0)
                        {
                            jiti_shigu = 300.0 * (Form1.jichulei.string_to_double(dt_temp.Rows[j]["工作时长"].ToString()) + Form1.jichulei.string_to_double(dt_temp.Rows[j]["空驶时长"].ToString())) / (che_gongzuo_shichang + che_kongshi_shichang);
                        }
                        // 计提车辆办证 is a fixed 166.67 on every waybill.
                        double jiti_banzheng = 166.67;
                        dt_temp.Rows[j]["司机工资"] = 0;
                        dt_temp.Rows[j]["公司承担保险"] = 0;
                        // Wages are set only when the region has wage ratios. The crew's per-1000
                        // rates, summed over 主驾, 副驾 and 押运员 rows in the same 调度区域, are multiplied
                        // by 运营金额 / 1000; e.g. 5000 × 80 / 1000 = 400.
                        if (dt_gongzi_fentan.Rows.Count > 0)
                        {
                            if (dt_gongzi_fentan.Select(string.Concat(new string[]
                            {
                                    "姓名 = '",
                                    dt_temp.Rows[j]["主驾"].ToString(),
                                    "' or  姓名= '",
                                    dt_temp.Rows[j]["副驾"].ToString(),
                                    "' or  姓名= '",
                                    dt_temp.Rows[j]["押运员"].ToString(),
                                    "'"
                            })).Length > 0)
                            {
                                dt_temp.Rows[j]["司机工资"] = Form1.jichulei.string_to_double(dt_temp.Rows[j]["运营金额"].ToString()) * double.Parse(dt_gongzi_fentan.Compute("Sum(工资分摊值)", string.Concat(new string[]
                                {
                                        "调度区域= '",
                                        dt_temp.Rows[j]["调度区域"].ToString(),
                                        "' and  (姓名 = '",
                                        dt_temp.Rows[j]["主驾"].ToString(),
                                        "' or  姓名= '",
                                        dt_temp.Rows[j]["副驾"].ToString(),
                                        "' or  姓名= '",
                                        dt_temp.Rows[j]["押运员"].ToString(),
                                        "') "
                                })).ToString()) / 1000.0;
                                dt_temp.Rows[j]["公司承担保险"] = Form1.jichulei.string_to_double(dt_temp.Rows[j]["运营金额"].ToString()) * double.Parse(dt_gongzi_fentan.Compute("Sum(工资产值比)", string.Concat(new string[]
                                {
                                        "调度区域= '",
                                        dt_temp.Rows[j]["调度区域"].ToString(),
                                        "' and  (姓名 = '",
                                        dt_temp.Rows[j]["主驾"].ToString(),
                                        "' or  姓名= '",
                                        dt_temp.Rows[j]["副驾"].ToString(),
                                        "' or  姓名= '",
                                        dt_temp.Rows[j]["押运员"].ToString(),
                                        "') "
                                })).ToString()) / 1000.0;
                            }
                            // The unassigned wage and insurance pools are added to every waybill
                            // of the region by revenue, whether or not its crew matched.
                            dt_temp.Rows[j]["司机工资"] = double.Parse(dt_temp.Rows[j]["司机工资"].ToString()) + Form1.jichulei.string_to_double(dt_temp.Rows[j]["运营金额"].ToString()) * weichuche_gongzi / 1000.0;
                            dt_temp.Rows[j]["公司承担保险"] = double.Parse(dt_temp.Rows[j]["公司承担保险"].ToString()) + Form1.jichulei.string_to_double(dt_temp.Rows[j]["运营金额"].ToString()) * weichuche_baoxian / 1000.0;
                        }
                        // One UPDATE per waybill writes the wage, insurance and provisions;
                        // depreciation is kept to four decimals and the rest to two.
                        OptionData.ExSQL(string.Concat(new object[]
                        {
                                "update  `基础表_数据处理_基础订单_远通` set 公司承担保险 = '",
                                double.Parse(double.Parse(dt_temp.Rows[j]["公司承担保险"].ToString()).ToString("F2")),
                                "' ,司机工资 = '",
                                double.Parse(double.Parse(dt_temp.Rows[j]["司机工资"].ToString()).ToString("F2")),
                                "' ,车辆折旧 = '",
                                double.Parse(cheliang_zhejiu.ToString("F4")),
                                "',计提保险 = '",
                                double.Parse(jiti_baoxian.ToString("F2")),
                                "',计提事故费用 = '",
                                double.Parse(jiti_shigu.ToString("F2")),
                                "',计提轮胎 = '",
                                double.Parse(jiti_luntai.ToString("F2")),
                                "',计提车辆办证 = '",
                                jiti_banzheng,
                                "' where  运单号 = '",
                                MySqlHelper.EscapeString(dt_temp.Rows[j]["运单号"].ToString()),
                                "'"
                        }));
                    }
                }
            }
        }
    }
}
