/*
 * Builds one month's closing rows in the 月结表 table from four sources: that month's 收支明细 ledger
 * entries, the waybill table passed in, the 工资表 report and the 往来账 opening balances. The 费用管理配置表
 * configuration drives the work, one rule per row. yuejie_lirun first deletes the month's 月结表 rows
 * and resets the month's 往来账 entries to 未统计. Then, for each rule, it filters the matching ledger
 * rows, picks a main source (工资表, 调度计划 waybills or 收支表) and hands both to
 * zichengxu_zhengli_yuejiebiao. 往来账 entries still not marked 已统计 at the end are summed and
 * inserted directly, and for month 21-08 only, 21-07 opening balances are seeded first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO.Compression;//解压缩函数程序集
using MySql.Data.MySqlClient;
using Excel = Microsoft.Office.Interop.Excel;//使用NPOI类库，不用添加excel引用，不支持XP
using Microsoft.Office.Interop.Word;
using System.Drawing.Drawing2D;
using System.Drawing;//转化为位图
using System.Data.SqlClient;//sql server类
using System.Management;//操作系统类是这个
using AxDSOFramer;
using System.Data.Common;


namespace zentedor.myclass//声明命名空间
{
    public partial class basicclass
    {

        /// <summary>
        /// 年月结算
        /// </summary>
        /// <param name="yuefen_chaxun"></param>
        /// <param name="dt_baobiao"></param>
        public void yuejie_lirun(string yuefen_chaxun,DataTable dt_baobiao)
        {
            // An empty waybill table ends the run before anything is deleted or reset, so the
            // existing 月结表 rows for the month stay as they are.
            if(dt_baobiao.Rows.Count==0)//无运单数据不进行月结
            {
                return;
            }
            // The month string has the form yy-MM, as the later "20"+yy+"年"+MM+"月" report names
            // show. Only 21-08 triggers the seeding of the 21-07 opening rows that later months
            // carry forward from.
            if (yuefen_chaxun == "21-08")//第一次月结的时候输入期初余额
            {
                // Old 21-07 rows are removed first, so rerunning 21-08 does not insert the opening
                // balances twice.
                OptionData.ExSQL(" delete from 基础表_数据处理_财务表_月结表   where   月份 =  '21-07' ");
                // Reads the 初始个人应收 sheet of 财务报表.xlsx under Form1.DataPath. Each row becomes a
                // 往来账/个人借款 balance for 辽宁远通, keyed by the name with spaces removed and marked
                // 结转下月.
                DataTable dt_qichuyue = Form1.npoihelper.ReadFromExcel(Form1.DataPath+@"\财务报表.xlsx", "初始个人应收");
                for(int ss= 0;ss< dt_qichuyue.Rows.Count;ss++)
                {
                    OptionData.ExSQL("insert into  基础表_数据处理_财务表_月结表(月份,区域,科目1,科目2,科目3,期末余额,说明,利润核算判断) values(  '21-07', '辽宁远通', '往来账' , '个人借款' , '" + MySqlHelper.EscapeString(dt_qichuyue.Rows[ss]["姓名"].ToString().Replace(" ", "")) + "', '" + string_to_double(dt_qichuyue.Rows[ss]["金额"].ToString()) + "','个人借款','结转下月')");
                }
                // Opening freight receivables come from orders dated 21-07-31 whose 主驾 is 初始应收.
                // They are summed per customer below rather than inserted one order at a time.
                DataTable dt_xj_yunfei = OptionData.ExSQLDataSet("select 客户,运营金额 from 基础表_数据处理_基础订单_远通   where   出车日期 =  '21-07-31' and 主驾 = '初始应收' ", "基础表_数据处理_基础订单_远通").Tables[0];//取出车日期为上个月最后一天，主驾为初始应收的数据
                // ToTable(true, "客户") returns the distinct customers, so each customer yields
                // exactly one 运费 row.
                DataTable dt_xj_yunfei_kehushuju = dt_xj_yunfei.DefaultView.ToTable(true, "客户");//取客户
                for (int ss = 0; ss < dt_xj_yunfei_kehushuju.Rows.Count; ss++)
                {
                    // Compute sums 运营金额 over the rows whose 客户 equals this customer. For example,
                    // orders of 300 and 200 for one customer give a single 期末余额 of 500.
                    double yunfei =double.Parse(dt_xj_yunfei.Compute("Sum(运营金额)", " 客户 =  '" + dt_xj_yunfei_kehushuju.Rows[ss]["客户"].ToString()+"'").ToString());//算客户的运费总数
                    OptionData.ExSQL("insert into  基础表_数据处理_财务表_月结表(月份,区域,科目1,科目2,科目3,期末余额,说明,利润核算判断) values(  '21-07', '辽宁远通','往来账' , '运费' , '" + MySqlHelper.EscapeString(dt_xj_yunfei_kehushuju.Rows[ss]["客户"].ToString()) + "','"+ yunfei + "','运费','结转下月')");
                }
                // The 初始出车款 sheet is stored under 科目2 平账款, which matches the renaming of 出车款 to
                // 平账款 done for later months.
                DataTable dt_chuchekuan = Form1.npoihelper.ReadFromExcel(Form1.DataPath + @"\财务报表.xlsx", "初始出车款");//取初始车款
                for (int ss = 0; ss < dt_chuchekuan.Rows.Count; ss++)
                {
                    OptionData.ExSQL("insert into  基础表_数据处理_财务表_月结表(月份,区域,科目1,科目2,科目3,期末余额,说明,利润核算判断) values(  '21-07', '辽宁远通', '往来账' , '平账款' , '" + MySqlHelper.EscapeString(dt_chuchekuan.Rows[ss]["姓名"].ToString().Replace(" ", "")) + "', '" + string_to_double(dt_chuchekuan.Rows[ss]["金额"].ToString()) + "','平账款','结转下月')");
                }
            }

            // The escaped month is used in the SQL text. The raw value is still used for splitting
            // and passed on to the helpers.
            string yuefen_sql = MySqlHelper.EscapeString(yuefen_chaxun);

            // Clearing the month first makes a rerun replace the month's results instead of adding
            // to them.
            OptionData.ExSQL(" delete from 基础表_数据处理_财务表_月结表   where   月份 =  '" + yuefen_sql + "' "); //删除月结表中月份=本月的数据

            // Every 往来账 entry of the month goes back to 未统计. The steps below mark the entries they
            // consume as 已统计, and the final pass picks up whatever is left. Dates are matched with
            // LIKE '%yy-MM%'.
            OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '未统计' where 科目1 = '往来账' and  日期 like  '%" + yuefen_sql + "%'");//未包含到月结表当中，下个月重新统计时，变成未统计状态

            // This in-memory copy of the month's 往来账 entries is the ledger that every
            // configuration rule filters, except the bank-card rule.
            DataTable dt_szb = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_收支明细   where   科目1 = '往来账' and  日期 like  '%" + yuefen_sql + "%' ", "基础表_数据处理_财务表_收支明细").Tables[0];//先取收支表往来账初始值，后面一行一行循环整理，借贷调过来。往来账下面的出车款改成平账款

            // Only the in-memory rows are relabelled here, so the rules look for 平账款 while the
            // database rows keep 出车款.
            for (int i_count = 0; i_count < dt_szb.Rows.Count; i_count++)//将往来账下的出车款挂到到平账款上
            {
                if(dt_szb.Rows[i_count]["科目3"].ToString()=="出车款")
                {
                    dt_szb.Rows[i_count]["科目3"]="平账款";
                }
            }
            // The 出车款 rows are marked 已统计 in the database so the final leftover pass does not
            // count them a second time.
            OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '已统计' where 科目1 = '往来账' and 科目3 = '出车款' and   日期 like  '%" + yuefen_sql + "%'");//出车款语句单独执行一遍，主驾的出车款，要整理到字段为出车款的那一行。

            // For example, "21-08" splits into "21" and "08", which builds the report name
            // 2021年08月.
            string[] yuefen2= yuefen_chaxun.Split('-');

            DataTable dt_gongzibiao = new DataTable();//工资表数据
            DataTable dt_gongzibiao_siwei = new DataTable();//整理格式后的工资表数据
            try
            {
                // If loading or reshaping the salary report throws, the catch leaves
                // dt_gongzibiao_siwei empty. The 工资表 rules are then skipped by the Rows.Count
                // check further down.
                dt_gongzibiao = Form1.jichulei.baobiaoxianshi("工资表",  "20" +yuefen2[0]+ "年"+yuefen2[1] + "月"); //含有合计字段的数据
                // Drops subtotal rows containing 合计, rows with a blank name or 调度区域, and rows
                // whose name is the △ marker.
                dt_gongzibiao.DefaultView.RowFilter = " 姓名 not like  '%合计%' and 姓名<>  ''  and 姓名<>  '△'   and 调度区域<>  '' ";//过滤掉合计行
                dt_gongzibiao = dt_gongzibiao.DefaultView.ToTable();//不含有合计字段的数据
                // Clone copies only the columns. A column's DataType can be changed only while the
                // table has no rows, so the money columns become double before any row is added.
                dt_gongzibiao_siwei = dt_gongzibiao.Clone();
                foreach (DataColumn dr in dt_gongzibiao_siwei.Columns)//格式修改
                {
                    if(dr.ColumnName== "实付工资合计" || dr.ColumnName== "应付工资合计" || dr.ColumnName== "公司为个人承担的保险" || dr.ColumnName== "保险代缴代扣" || dr.ColumnName== "个税" || dr.ColumnName== "保证金")
                    {
                        dr.DataType = typeof(double);//格式修改下
                    }
                }
                // Maps each 调度区域 to a fixed region name. A value containing 黑龙江 becomes 黑龙江远通, one
                // containing 广西平通 or 大庆平通 becomes that name, a value containing melritix is kept
                // unchanged, and anything else becomes 辽宁远通.
                foreach (DataRow dr2 in dt_gongzibiao.Rows)//将客户界面数据和明细数据进行整理合并
                {
                    if(dr2["调度区域"].ToString().Contains("黑龙江"))
                    {
                        dr2["调度区域"] = "黑龙江远通";
                    }
                    else if (dr2["调度区域"].ToString().Contains("广西平通"))
                    {
                        dr2["调度区域"] = "广西平通";
                    }
                    else if (dr2["调度区域"].ToString().Contains("大庆平通"))
                    {
                        dr2["调度区域"] = "大庆平通";
                    }
                    else if (dr2["调度区域"].ToString().Contains("melritix"))//飞达跳过不算
                    {
                    }
                    else
                    {
                        dr2["调度区域"] = "辽宁远通";//其他情况都设置为辽宁远通
                    }
                    // Only the region, the name and the six money columns are filled in. Other
                    // cloned columns stay null, and spaces are stripped before the
                    // string_to_double conversion.
                    DataRow dr = dt_gongzibiao_siwei.NewRow();
                    dr["调度区域"]=dr2["调度区域"].ToString().Replace(" ", "");//逐个写入有用的数据（格式和数据类型）
                    dr["姓名"]= dr2["姓名"].ToString().Replace(" ", "");
                    dr["实付工资合计"] = Form1.jichulei.string_to_double(dr2["实付工资合计"].ToString().Replace(" ", ""));
                    dr["应付工资合计"] = Form1.jichulei.string_to_double(dr2["应付工资合计"].ToString().Replace(" ", ""));
                    dr["公司为个人承担的保险"] = Form1.jichulei.string_to_double(dr2["公司为个人承担的保险"].ToString().Replace(" ", ""));
                    dr["保险代缴代扣"] = Form1.jichulei.string_to_double(dr2["保险代缴代扣"].ToString().Replace(" ", ""));
                    dr["个税"] = Form1.jichulei.string_to_double(dr2["个税"].ToString().Replace(" ", ""));
                    dr["保证金"] = Form1.jichulei.string_to_double(dr2["保证金"].ToString().Replace(" ", ""));
                    dt_gongzibiao_siwei.Rows.Add(dr);
                }
            }
            catch (Exception)
            {
            }



            // Stays an empty table with no columns if the 月往来账期初值表 report fails to load, and the
            // Rows.Count check below then skips the copy.
            DataTable dt_wangwang2 = new DataTable();//回中间状态的界面往来账期初值等
            try
            {
                string[] yuefen = yuefen_chaxun.Split('-');
                dt_wangwang2 = Form1.jichulei.baobiaoxianshi("月往来账期初值表", "20"+yuefen[0] + "年" +yuefen[1]+ "月");//取往来账的期初值
            }
            catch (Exception)
            {
            }



            DataTable dt_wangwang_danjuju = new DataTable();
            if (dt_wangwang2.Rows.Count > 0)
            {
                // As with the salary table, the clone is retyped before any rows are added. 期初余额
                // is assigned a string, and the column's double type converts it.
                dt_wangwang_danjuju = dt_wangwang2.Clone();
                dt_wangwang_danjuju.Columns["期初余额"].DataType = typeof(double);//格式修改
                dt_wangwang_danjuju.Columns["借方"].DataType = typeof(double);//格式修改
                dt_wangwang_danjuju.Columns["贷方"].DataType = typeof(double);//格式修改
                dt_wangwang_danjuju.Columns["期末余额"].DataType = typeof(double);//格式修改
                foreach (DataRow dr in dt_wangwang2.Rows)
                {
                    DataRow dr2 = dt_wangwang_danjuju.NewRow();
                    dr2["区域"] = dr["区域"];
                    dr2["科目1"] = dr["科目1"];
                    dr2["科目2"] = dr["科目2"];
                    dr2["科目3"] = dr["科目3"];
                    dr2["期初余额"] = Form1.jichulei.string_to_double(dr["期初余额"].ToString()).ToString();//期初余额
                    // Only the opening balance is carried over. 借方, 贷方 and 期末余额 start at zero.
                    dr2["借方"] = 0;
                    dr2["贷方"] = 0;
                    dr2["期末余额"] = 0;
                    dt_wangwang_danjuju.Rows.Add(dr2);
                }
            }

            // Each row of 费用管理配置表 is one rule that says which ledger 科目 to match, which main table
            // and column to read, and which 月结表 科目 to write.
            DataTable dt_lirun3 = Form1.jichulei.baobiaoxianshi("费用管理配置表", "");

            for (int j = 0; j < dt_lirun3.Rows.Count; j++)
            {
                // mmm refers to dt_szb itself, so the RowFilter set here and the rule filters set
                // later change dt_szb's default view. They are reset on each pass.
                DataTable mmm = dt_szb;
                mmm.DefaultView.RowFilter = " 调度区域<>  '' ";
                // Resetting the waybill filter on each pass also undoes the 雇/租 filter that a
                // previous 外雇车费 rule may have set on the same view.
                dt_baobiao.DefaultView.RowFilter = " 调度区域<>  '' "; //将运单数据和支损表明细数据过滤调调度区域空白的数据，操作手驾驶员数据不管

                // For a 收支表 rule whose 主表费用名 contains ^银行卡^, mmm is replaced, for this pass only,
                // by the month's entries that have a non-cash card number. All three 科目 are set to
                // 银行卡 and 科目4 to the card number.
                if (dt_lirun3.Rows[j]["主表费用名"].ToString().Contains("^银行卡^") && dt_lirun3.Rows[j]["主表名称"].ToString().Replace(" ", "") == "收支表")//配置表里的判定不结转的情况
                {
                    mmm = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_收支明细   where   银行卡号 <> '' and 银行卡号 not like  '%现金%' and  日期 like  '%" + yuefen_sql + "%' ", "基础表_数据处理_财务表_收支明细").Tables[0];
                    for (int i = 0; i < mmm.Rows.Count; i++)//将科目分为银行卡
                    {
                        mmm.Rows[i]["科目1"] = "银行卡";
                        mmm.Rows[i]["科目2"] = "银行卡";
                        mmm.Rows[i]["科目3"] = "银行卡";
                        mmm.Rows[i]["科目4"] = mmm.Rows[i]["银行卡号"].ToString();
                    }
                }

                // a_biaozhu holds 科目1 to 科目4 at indexes 0 to 3, the 费用主体 at 4, the ledger 借贷 side
                // at 5 and the 月结表 side at 6. Only 科目1 also has full-width spaces removed.
                String[] a_biaozhu = { dt_lirun3.Rows[j]["收支表科目1"].ToString().Replace(" ", "").Replace("　",""), dt_lirun3.Rows[j]["收支表科目2"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["收支表科目3"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["收支表科目4"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["收支表费用主体"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["收支表借贷"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["收支表在月结表借贷"].ToString().Replace(" ", "") };//收支表的批注信息，
                // b_biaozhu holds the main table name at 0, the fee name or column at 1, the 费用主体
                // at 2 and the 月结表 side at 3. The 收支表 branch overwrites index 1 later.
                String[] b_biaozhu = { dt_lirun3.Rows[j]["主表名称"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["主表费用名"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["主表费用主体"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["主表在月结表借贷"].ToString().Replace(" ", "") };//主表的批注信息
                // c_biaozhu holds the 月结表 科目1 to 科目3 at indexes 0 to 2, then the 说明, the 费用属性 and
                // the 调度区域. Index 0 may be rewritten to 公司利润核算 within this pass.
                String[] c_biaozhu = { dt_lirun3.Rows[j]["月结表科目1"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["月结表科目2"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["月结表科目3"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["月结表说明"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["月结表费用属性"].ToString().Replace(" ", ""), dt_lirun3.Rows[j]["调度区域"].ToString().Replace(" ", "") };//月结表的批注信息

                // Filled only for 结转下月 rules when opening balances exist. It holds the opening
                // rows matching the three 月结表 科目, or only the first two when 科目3 is blank, and is
                // otherwise an empty table.
                DataTable dt_wangwang_shuju_nengyong1 = new DataTable();
                // 取出往来账导出的数据到月结表
                if (c_biaozhu[4] == "结转下月")
                {
                    if (dt_wangwang_danjuju.Rows.Count > 0)//往来账中间显示界面有数据的时候
                    {
                        if (c_biaozhu[2] != "")
                        {
                            dt_wangwang_danjuju.DefaultView.RowFilter = "  科目1 = '" + c_biaozhu[0] + "' and 科目2 = '" + c_biaozhu[1] + "'  and 科目3 = '" + c_biaozhu[2] + "'  ";
                            dt_wangwang_shuju_nengyong1 = dt_wangwang_danjuju.DefaultView.ToTable();//从往来账取三级表
                        }
                        else
                        {
                            dt_wangwang_danjuju.DefaultView.RowFilter = "  科目1 = '" + c_biaozhu[0] + "' and 科目2 = '" + c_biaozhu[1] + "'  "; //把三级变成取最后统计的二级科目
                            dt_wangwang_shuju_nengyong1 = dt_wangwang_danjuju.DefaultView.ToTable();
                        }
                    }
                }

                //开始统计月结表数据
                if (a_biaozhu[3] == "")//当收支表的科目4等于空时候
                {
                    // A blank 科目4 matches on 科目1 and 科目2 only. A filled 科目4 with a blank 费用主体
                    // matches three levels, and both filled match all four.
                    mmm.DefaultView.RowFilter = "科目1 = '" + a_biaozhu[0] + "' and 科目2 = '" + a_biaozhu[1] + "'";
                }
                else if (a_biaozhu[4] == "")
                {
                    mmm.DefaultView.RowFilter = "科目1 = '" + a_biaozhu[0] + "' and 科目2 = '" + a_biaozhu[1] + "' and 科目3 = '" + a_biaozhu[2] + "'";//没填第5的列的时候统计前3个科目
                }
                else
                {
                    mmm.DefaultView.RowFilter = "科目1 = '" + a_biaozhu[0] + "' and 科目2 = '" + a_biaozhu[1] + "' and 科目3 = '" + a_biaozhu[2] + "' and 科目4 = '" + a_biaozhu[3] + "'";//统计前4个科目
                }
                // A snapshot of the filtered ledger rows. Later changes to mmm's filter do not
                // alter it, but zhengli_jiedai_shouzhibiao adjusts its values in place.
                DataTable dt_szb_shaixuan = mmm.DefaultView.ToTable();

                // The salary rule runs only when the salary report loaded and kept at least one
                // row.
                if (b_biaozhu[0] == "工资表" && dt_gongzibiao_siwei.Rows.Count > 0) //月结表计算工资时候
                {
                    zichengxu_zhengli_yuejiebiao(dt_gongzibiao_siwei, zhengli_jiedai_shouzhibiao(dt_szb_shaixuan, a_biaozhu[5]), b_biaozhu, a_biaozhu, c_biaozhu, yuefen_chaxun, dt_wangwang_shuju_nengyong1);
                }
                else if (b_biaozhu[0] == "调度计划") //月结表计算月运费时候,,其他项目可能可以单独写入月结表
                {
                    // After the loop, aa equals Columns.Count exactly when no waybill column is
                    // named like the configured fee.
                    int aa;
                    for (aa = 0; aa < dt_baobiao.Columns.Count; aa++)
                    {
                        if (dt_baobiao.Columns[aa].ColumnName == b_biaozhu[1])//查到配置表中的名称具体等于运单的哪个列
                        {
                            break;
                        }
                    }
                    if (aa >= dt_baobiao.Columns.Count)              //配置表中只有一个表的数据，如写入的表为【调度计划】，主表维修费，其他项目使用普通的，写入的名字不在表的列名字段里
                    {
                        // A missing fee column is added as a double column filled with 0, so the
                        // rule still produces its rows with zero amounts.
                        dt_baobiao.Columns.Add(b_biaozhu[1], System.Type.GetType("System.Double"));//添加配置表中的新指标名，值为0
                        for (int i = 0; i < dt_baobiao.Rows.Count; i++)
                        {
                            dt_baobiao.Rows[i][b_biaozhu[1]] = 0;
                        }
                    }


                    // Takes the waybill rows through the current view, which excludes rows with a
                    // blank 调度区域.
                    DataTable zuizhong = dt_baobiao.DefaultView.ToTable();
                    if (b_biaozhu[1] == "运营金额" && c_biaozhu[0] != "利润核算" ) //月结表运费计算，运营金额减掉回货信息费合并其他公司
                    {
                        for (int i = 0; i < zuizhong.Rows.Count; i++)
                        {
                            // 科目一科目二去掉一部分科目，留下运费科目. 进行 返利不改 运输主体（调度区域）、运费数据科目二，
                            zuizhong.Rows[i]["运营金额"] = string_to_double(zuizhong.Rows[i]["运营金额"].ToString()) - string_to_double(zuizhong.Rows[i]["回货信息费"].ToString());
                            zuizhong.Rows[i]["调度区域"] = zuizhong.Rows[i]["公司"].ToString();//月结表运费计算，运营金额减掉回货信息费调度区域这一列改为公司这一列，数据不在显示界面写入，
                        }
                    }

                    // For 外雇车费, the whole row set is replaced by waybills whose 调度区域 contains 雇 or
                    // 租. The filter stays on dt_baobiao's view until the next pass resets it.
                    if(b_biaozhu[1] == "外雇车费" && c_biaozhu[0] != "利润核算" )//这个结果看费用那个数据了，不用配置表设置
                    {
                        dt_baobiao.DefaultView.RowFilter = " 调度区域 like  '%雇%' or 调度区域 like  '%租%'";
                        zuizhong = dt_baobiao.DefaultView.ToTable();
                    }
                    // A copy is passed, so the in-place 借贷 netting does not touch dt_szb_shaixuan,
                    // which the 利润核算 call below nets again from the original values.
                    zichengxu_zhengli_yuejiebiao(zuizhong, zhengli_jiedai_shouzhibiao(dt_szb_shaixuan.Copy(), a_biaozhu[5]), b_biaozhu, a_biaozhu, c_biaozhu, yuefen_chaxun, dt_wangwang_shuju_nengyong1);


                    if (c_biaozhu[0] == "利润核算")  //月结表用于利润核算公式的计算
                    {
                        // Re-reads the waybills through dt_baobiao's current view, which is still
                        // the 雇/租 filter if the 外雇车费 step ran in this pass.
                        zuizhong = dt_baobiao.DefaultView.ToTable();
                        // Changing c_biaozhu[0] sends these rows to 公司利润核算. The array is rebuilt
                        // from the configuration on the next pass.
                        c_biaozhu[0] = "公司利润核算";

                        for (int i = 0; i < zuizhong.Rows.Count; i++)
                        {
                            // Hired or rented vehicles keep their 调度区域. Every other row is
                            // attributed to its 公司.
                            if (!zuizhong.Rows[i]["调度区域"].ToString().Contains("雇")&& !zuizhong.Rows[i]["调度区域"].ToString().Contains("租")) //不包含外雇
                            {
                                zuizhong.Rows[i]["调度区域"] = zuizhong.Rows[i]["公司"].ToString();
                            }
                        }
                        zichengxu_zhengli_yuejiebiao(zuizhong, zhengli_jiedai_shouzhibiao(dt_szb_shaixuan, a_biaozhu[5]), b_biaozhu, a_biaozhu, c_biaozhu, yuefen_chaxun, dt_wangwang_shuju_nengyong1);
                    }
                }
                else if (b_biaozhu[0] == "收支表") //月结表计算月支损表，
                {
                    //主表费用名查到显示收支表的名字是什么，还原成他调出来的名字，类似配置表里的调度计划的整理
                    String[] d_biaozhu = b_biaozhu[1].Split('^');
                    // The escaped parts are used only in the SQL updates. The unescaped parts
                    // build the DataView filters.
                    String[] d_sql = Array.ConvertAll(d_biaozhu, MySqlHelper.EscapeString);

                    // The fee name must split on ^ into at least five parts, because index 4 is
                    // read unconditionally below. For example, A^B^C^^E filters on A and B and
                    // later sets the fee name to E.
                    if (b_biaozhu[2] != "") //主表费用主体不空时的筛选
                    {
                        mmm.DefaultView.RowFilter = "科目1 = '" + d_biaozhu[0] + "'  and 科目2 = '" + d_biaozhu[1] + "'  and 科目3 = '" + d_biaozhu[2] + "' ";
                        // Each branch marks the same 科目 match as 已统计 in the database, so the final
                        // leftover pass skips those entries.
                        OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '已统计' where 科目1 = '" + d_sql[0] + "'  and 科目2 = '" + d_sql[1] + "'  and 科目3 = '" + d_sql[2] + "' and  日期 like  '%" + yuefen_sql + "%'");
                    }
                    else if (d_biaozhu[3] == "")//主表中用^默认四个科目,是主表费用名用^分隔到第四列为空的时候
                    {
                        mmm.DefaultView.RowFilter = "科目1 = '" + d_biaozhu[0] + "' and 科目2 = '" + d_biaozhu[1] + "'";
                        OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '已统计' where 科目1 = '" + d_sql[0] + "'  and 科目2 = '" + d_sql[1] + "'   and   日期 like  '%" + yuefen_sql + "%'");
                    }
                    else if (d_biaozhu[4] == "")//第五个
                    {
                        mmm.DefaultView.RowFilter = "科目1 = '" + d_biaozhu[0] + "' and 科目2 = '" + d_biaozhu[1] + "' and 科目3 = '" + d_biaozhu[2] + "'";
                        OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '已统计' where 科目1 = '" + d_sql[0] + "'  and 科目2 = '" + d_sql[1] + "'   and 科目3 = '" + d_sql[2] + "'  and  日期 like  '%" + yuefen_sql + "%'");
                    }
                    else
                    {
                        mmm.DefaultView.RowFilter = "科目1 = '" + d_biaozhu[0] + "' and 科目2 = '" + d_biaozhu[1] + "' and 科目3 = '" + d_biaozhu[2] + "' and 科目4 = '" + d_biaozhu[3] + "'";
                        OptionData.ExSQL(" update 基础表_数据处理_财务表_收支明细  set 备注 = '已统计' where 科目1 = '" + d_sql[0] + "'  and 科目2 = '" + d_sql[1] + "'   and 科目3 = '" + d_sql[2] + "'  and 科目4 = '" + d_sql[3] + "'  and  日期 like  '%" + yuefen_sql + "%'");
                    }
                    // The fifth ^ part replaces the fee name that is passed on to
                    // zichengxu_zhengli_yuejiebiao.
                    b_biaozhu[1] = d_biaozhu[4];

                    // Here the main table is the filtered ledger view, and the ledger side is the
                    // unnetted dt_szb_shaixuan rather than a netted table.
                    zichengxu_zhengli_yuejiebiao(mmm.DefaultView.ToTable(), dt_szb_shaixuan, b_biaozhu, a_biaozhu, c_biaozhu, yuefen_chaxun, dt_wangwang_shuju_nengyong1);
                }
            }


            // The month's 往来账 entries that no rule marked 已统计 are picked up here and written
            // straight to 月结表.
            DataTable dt_wangwang4 = OptionData.ExSQLDataSet("select * from 基础表_数据处理_财务表_收支明细   where 科目1 =  '往来账' and  备注 <> '已统计' and 日期 like  '%" + yuefen_sql + "%' ", "基础表_数据处理_财务表_收支明细").Tables[0];

            // Distinct combinations of 调度区域, 科目1 and 科目3 produce one 月结表 row each.
            DataTable dt_wangwang5 = dt_wangwang4.DefaultView.ToTable(true, "调度区域", "科目1", "科目3");//进行网格的非重复调取，主要是个人，方便后面调取循环取数据个人

            for (int i = 0; i < dt_wangwang5.Rows.Count; i++)//将没统计的往来账数据写入月结表
            {
                // The grave accents quote the column names in the DataTable expression. The sums
                // cover every leftover entry with the same region, 科目1 and 科目3.
                String a_jiche = dt_wangwang4.Compute("Sum(`贷方`)", "调度区域 = '" + dt_wangwang5.Rows[i]["调度区域"].ToString() + "'  and 科目1 = '" + dt_wangwang5.Rows[i]["科目1"].ToString() + "'  and 科目3 = '" + dt_wangwang5.Rows[i]["科目3"].ToString() + "' ").ToString();//调度区域两个条件（姓名和区域），科目1等于界面中间的科目一，科目三等于界面中间的科目3
                String a_jiefang = dt_wangwang4.Compute("Sum(`借方`)", "调度区域 = '" + dt_wangwang5.Rows[i]["调度区域"].ToString() + "'  and 科目1 = '" + dt_wangwang5.Rows[i]["科目1"].ToString() + "' and 科目3 = '" + dt_wangwang5.Rows[i]["科目3"].ToString() + "' ").ToString();

                // 科目3 is stored as both 科目2 and 说明, with zero opening and closing balances, and
                // the row is marked 不结转下月.
                OptionData.ExSQL("insert into  基础表_数据处理_财务表_月结表(月份,区域,科目1,科目2,贷方,借方,期初余额,期末余额,说明,利润核算判断) values(  '" + yuefen_sql + "', '" + MySqlHelper.EscapeString(dt_wangwang5.Rows[i]["调度区域"].ToString()) + "', '" + MySqlHelper.EscapeString(dt_wangwang5.Rows[i]["科目1"].ToString()) + "', '" + MySqlHelper.EscapeString(dt_wangwang5.Rows[i]["科目3"].ToString()) + "', '" + MySqlHelper.EscapeString(a_jiche) + "', '" + MySqlHelper.EscapeString(a_jiefang) + "','0','0','" + MySqlHelper.EscapeString(dt_wangwang5.Rows[i]["科目3"].ToString()) + "','不结转下月')"); //平账款取出来的是科目3
            }
        }

        /// <summary>
        /// 整理收支表借贷方向
        /// </summary>
        /// <param name="szb"></param>
        /// <param name="jie_dai"></param>
        private DataTable zhengli_jiedai_shouzhibiao( DataTable szb, string jie_dai)
        {

            // Nets the two sides into the requested one, in place, on the table passed in and
            // returned. For example, 借方 300 and 贷方 100 with "借方" give 借方 200. Any other jie_dai
            // value, including empty, nets into 贷方 instead.
            for (int i = 0; i < szb.Rows.Count; i++)//如果借方表中不用搬运，从贷方处把不需要包括的金额条过来，搬运表中求和体现是正的。
            {
                if (jie_dai == "借方")
                {
                    szb.Rows[i]["借方"]=string_to_double(szb.Rows[i]["借方"].ToString()) - string_to_double(szb.Rows[i]["贷方"].ToString());//将不需要的贷方的记录回贷方
                }
                else
                {
                    szb.Rows[i]["贷方"]=string_to_double(szb.Rows[i]["贷方"].ToString()) - string_to_double(szb.Rows[i]["借方"].ToString());//将不需要的贷方的记录回借方
                }
            }
            return szb;
        }
    }
}
