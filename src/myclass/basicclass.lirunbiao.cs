/*
 * Builds a profit statement as a DataTable for one 科目1 value over a range of months, with one
 * column per distinct 科目3 found in the month-end rows. A first 运营金额 row gives each column's
 * operating amount. The ordered entries of Form1.yuantong_feiyong_lirun then add item rows. Each
 * entry holding '^' closes a group with an optional 小计 row, a 利润 row and an optional 利润率 row. The
 * per-column running sums in fan_hanglishu and the row counter hangshu tie each profit row back to
 * the row its group starts from. Afterwards the reference sales-expense rows are moved up below
 * the 计提税金 row, and columns are dropped for certain user names and one account.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;
using System.Linq;
using zentedor;

namespace zentedor.myclass
{
    public partial class basicclass
    {
        public string systemset = Form1.DataPath + "\\系统设置.xls";
        public string str="";
        /// <summary>
        /// Query helper that lirunbiao uses to read the month-end table.
        /// </summary>
        public ClassOptionData OptionData = new ClassOptionData();
        /// <summary>
        /// GB2312 encoding object exposed to other members of this partial class.
        /// </summary>
        public System.Text.Encoding encode = System.Text.Encoding.GetEncoding("GB2312");
        ClassForms FormList = new ClassForms();
        private string[] feiyong_quyu = { "辽宁远通", "黑龙江远通", "飞达国五", "飞达国六", "飞达外雇", "大庆平通", "大庆平通外雇", "平通租赁", "广西平通", "广西租赁", "广西平通外雇", "平台外雇", "广西平通租赁", "广西平通汕德卡", "广西平通解放", "广西平通国五", "大庆平通租赁" };
        /// <summary>
        /// Returns the raw query result when nothing matches. Otherwise it returns the statement,
        /// whose unit, 合计 and share columns are string-typed so that amounts and percentage text
        /// like "12.5%" can sit in the same column.
        /// </summary>
        public DataTable lirunbiao(string yuefen_kaishi,string yuefen_jiesu,string panduan_lirun)
        {

            ClassOptionData Data2 = OptionData;
            // Picks rows whose 科目1 equals panduan_lirun and whose 月份 lies between the two bounds,
            // inclusive; null arguments become empty strings. Ordering by 科目3 fixes the
            // left-to-right order of the unit columns built below.
            DataTable dt_shuju = Data2.ExSQLDataSet("select * from 基础表_数据处理_财务表_月结表 where 科目1='" + MySqlHelper.EscapeString(panduan_lirun ?? "") + "' and 月份 between '" + MySqlHelper.EscapeString(yuefen_kaishi ?? "") + "' and  '" + MySqlHelper.EscapeString(yuefen_jiesu ?? "") + "'  order by 科目3,科目1", "基础表_数据处理_财务表_月结表").Tables[0];
            if (dt_shuju.Rows.Count == 0)
            {
                return dt_shuju;
            }
            //将指定的列转化为数值类型
            for (int i = 0; i < dt_shuju.Rows.Count; i++)
            {
                // Positions 6 to 9 are zero-based column indices, so the query result needs at
                // least ten columns. Each cell is rewritten with the value string_to_double reads
                // from its text.
                for (int k = 6; k < 10; k++)
                {

                    dt_shuju.Rows[i][dt_shuju.Columns[k].ColumnName] = Form1.jichulei.string_to_double(dt_shuju.Rows[i][dt_shuju.Columns[k].ColumnName].ToString());

                }
            }
            //获取管理费用总数
            double guanli_heji = 0;
            // Compute yields DBNull when no row matches its filter, and double.Parse would throw
            // on DBNull's empty text. The Select guard, used the same way before every Compute
            // below, leaves the total at 0 in that case.
            if (dt_shuju.Select(" 科目2 = '管理费用'").Length > 0)
            {

                // Credit total of all 管理费用 rows across every unit; the 分摊管理费用 entry later spreads
                // it over the units.
                guanli_heji = double.Parse(dt_shuju.Compute("Sum(`贷方`)", " 科目2 = '管理费用'").ToString());
            }
            //获取本月摘要的所有科目
            DataTable dt_keyong = dt_shuju.DefaultView.ToTable(true, "科目3");
            // Each unit's operating amount after two-decimal rounding; it is the denominator of
            // that unit's 利润率.
            double[] yunying = new double[dt_keyong.Rows.Count];
            // Running per-unit sum of the current group's rows: expense rows add to it, and 营业外收入
            // or 其他业务收入 rows subtract from it. It is cleared after each profit row that is not the
            // 管理费用 one.
            double[] fan_hanglishu = new double[dt_keyong.Rows.Count];
            // Scratch array for per-unit profit rates, refilled each time a rate row is built.
            double[] yunying_bizhong = new double[dt_keyong.Rows.Count];

            DataTable dt = new DataTable();
            // 序号 is numeric, so the "99" later written to the reference rows is stored as the
            // number 99.
            dt.Columns.Add("序号", System.Type.GetType("System.Double"));
            dt.Columns.Add("项目", System.Type.GetType("System.String"));
            for (int k = 0; k < dt_keyong.Rows.Count; k++)
            {

                // One column per unit, named by its 科目3 text; every later lookup indexes cells by
                // this same text.
                dt.Columns.Add(dt_keyong.Rows[k]["科目3"].ToString(), System.Type.GetType("System.String"));
            }
            dt.Columns.Add("合计", System.Type.GetType("System.String"));
            //添加运营金额行
            double zongshu_ziying = 0;
            double zongshu_waigu = 0;
            double zongshu_zulin = 0;
            DataRow dr = dt.NewRow();

            dr["序号"] = 0;
            dr["项目"] = "运营金额";


            // A unit's operating amount is the 借方 sum of its 运营金额 rows, or 0 when it has none. It
            // is rounded to two decimals, and the rounded value feeds yunying, the row's 合计 and
            // the category totals.
            for (int j = 0; j < dt_keyong.Rows.Count; j++)
            {

                dr[dt_keyong.Rows[j]["科目3"].ToString()] = 0;
                if (dt_shuju.Select("科目2 = '运营金额' and 科目3 = '" + dt_keyong.Rows[j]["科目3"].ToString() + "' ").Length > 0)
                {


                    dr[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(dt_shuju.Compute("Sum(借方)", "科目2 = '运营金额' and 科目3 = '" + dt_keyong.Rows[j]["科目3"].ToString() + "' ").ToString());

                }

                dr[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString()).ToString("F2"));
                yunying[j] = Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                fan_hanglishu[j] = 0;
                dr["合计"] = Form1.jichulei.string_to_double(dr["合计"].ToString()) + Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());

                // 外雇 is tested before 租赁, so a name holding both counts as 外雇, and any other unit
                // counts as 自营. For example, 大庆平通外雇 adds to zongshu_waigu, 平通租赁 to zongshu_zulin,
                // and 辽宁远通 to zongshu_ziying.
                if (dt_keyong.Rows[j]["科目3"].ToString().Contains("外雇"))
                {
                    zongshu_waigu += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                }
                else if (dt_keyong.Rows[j]["科目3"].ToString().Contains("租赁"))
                {
                    zongshu_zulin += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                }
                else
                {
                    zongshu_ziying += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                }


            }
            //求自营，外雇，租赁的占比


            if (zongshu_ziying > 0)
            {

                // A share column is created only when its category total is positive. In the 运营金额
                // row it holds the category amount itself. Every later row repeats the same
                // positive test before writing a percentage, so no row writes to a column that was
                // never added.
                dt.Columns.Add("自营费用占比", System.Type.GetType("System.String"));

                dr["自营费用占比"] = double.Parse(zongshu_ziying.ToString("F2"));



            }
            if (zongshu_waigu > 0)
            {

                dt.Columns.Add("外雇费用占比", System.Type.GetType("System.String"));

                dr["外雇费用占比"] = double.Parse(zongshu_waigu.ToString("F2"));
            }
            if (zongshu_zulin > 0)
            {

                dt.Columns.Add("租赁费用占比", System.Type.GetType("System.String"));

                dr["租赁费用占比"] = double.Parse(zongshu_zulin.ToString("F2"));
            }


            dr["合计"] = double.Parse(Form1.jichulei.string_to_double(dr["合计"].ToString()).ToString("F2"));
            // Inserting at 0 on the empty table makes this index 0. The 分摊管理费用 allocation and the
            // first group's profit row both read this row back.
            dt.Rows.InsertAt(dr, 0);


            // An entry without '^' is a detail row. With '^', the text before the first '^' names
            // a row that also closes a group. The whole entry is searched for 小计 and 利润率 to decide
            // whether a subtotal row and a rate row follow.
            string[] strbiao = Form1.yuantong_feiyong_lirun;


            // Rounded overall operating total, used as the denominator for the 合计 cell of every
            // rate row.
            double jisuan_heji = Form1.jichulei.string_to_double(dr["合计"].ToString());
            //全部小计
            int bizhong = 0;
            // Index of the 分摊管理费用 row, read by the 管理费用 profit formula.
            int jisuan_hang = 0;
            // Group number shared by every row of a group; it advances only after a '^' entry.
            int xuhao = 1;
            // Sums of the group's rounded row totals and of its category amounts since the last
            // profit row, with income items subtracted; the 小计 row uses them.
            double bizhong_heji = 0;
            double ziying_heji = 0;
            double weigu_heji = 0;
            double zulin_heji = 0;
            // One more than the rows appended since the last anchor row, so dt.Rows.Count -
            // hangshu points at that anchor. The anchor is the previous profit row, or the 运营金额
            // row for the first group.
            int hangshu = 1;
            for (int i = 0; i < strbiao.Length; i++)
            {
                double hang_ziying = 0;
                double hang_waigu = 0;
                double hang_zulin = 0;
                if (!strbiao[i].Contains("^"))
                {

                    dr = dt.NewRow();
                    dr["项目"] = strbiao[i];
                    for (int j = 0; j < dt_keyong.Rows.Count; j++)
                    {
                        // Income items sum 借方 and are subtracted from the running subtotal; all
                        // other plain items sum 贷方 and are added.
                        if (strbiao[i] == "营业外收入" || strbiao[i] == "其他业务收入")
                        {

                            if (dt_shuju.Select(" 科目2 = '" + strbiao[i] + "' and 科目3 ='" + dt_keyong.Rows[j]["科目3"].ToString() + "'").Length > 0)
                            {
                                dr[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(dt_shuju.Compute("Sum(`借方`)", "科目2 = '" + strbiao[i] + "' and 科目3 = '" + dt_keyong.Rows[j]["科目3"].ToString() + "' ").ToString());
                            }

                            // Values are rounded to whole numbers before they enter any sum, so
                            // subtotals add up the values shown in the table.
                            dr[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString()).ToString("F0"));
                            fan_hanglishu[j] = fan_hanglishu[j] - Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());//运营-小计（营业外收入和其他业务收入）
                            dr["合计"] = Form1.jichulei.string_to_double(dr["合计"].ToString()) + Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());

                            if (dt_keyong.Rows[j]["科目3"].ToString().Contains("外雇"))
                            {
                                hang_waigu += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                            }
                            else if (dt_keyong.Rows[j]["科目3"].ToString().Contains("租赁"))
                            {
                                hang_zulin += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                            }
                            else
                            {
                                hang_ziying += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                            }

                        }
                        else
                        {
                            if (dt_shuju.Select(" 科目2 = '" + strbiao[i] + "' and 科目3 ='" + dt_keyong.Rows[j]["科目3"].ToString() + "'").Length > 0)
                            {
                                dr[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(dt_shuju.Compute("Sum(`贷方`)", "科目2 = '" + strbiao[i] + "' and 科目3 = '" + dt_keyong.Rows[j]["科目3"].ToString() + "' ").ToString());
                            }

                            // Same rounding as the income branch; here the value is added to the
                            // running subtotal.
                            dr[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString()).ToString("F0"));
                            fan_hanglishu[j] = fan_hanglishu[j] + Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());//运营-小计
                            dr["合计"] = Form1.jichulei.string_to_double(dr["合计"].ToString()) + Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());

                            if (dt_keyong.Rows[j]["科目3"].ToString().Contains("外雇"))
                            {
                                hang_waigu += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                            }
                            else if (dt_keyong.Rows[j]["科目3"].ToString().Contains("租赁"))
                            {
                                hang_zulin += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                            }
                            else
                            {
                                hang_ziying += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                            }
                        }
                    }
                    //添加自营，外雇，租赁占比
                    if (zongshu_ziying > 0)
                    {

                        // Row share of its category total. Example: hang_ziying 200 against
                        // zongshu_ziying 8000 gives 2.5, stored as the text "2.5%".
                        dr["自营费用占比"] = 100 * hang_ziying / zongshu_ziying;
                        dr["自营费用占比"] = double.Parse(Form1.jichulei.string_to_double(dr["自营费用占比"].ToString()).ToString("F1")) + "%";

                    }
                    if (zongshu_waigu > 0)
                    {
                        dr["外雇费用占比"] = 100 * hang_waigu / zongshu_waigu;
                        dr["外雇费用占比"] = double.Parse(Form1.jichulei.string_to_double(dr["外雇费用占比"].ToString()).ToString("F1")) + "%";
                    }
                    if (zongshu_zulin > 0)
                    {
                        dr["租赁费用占比"] = 100 * hang_zulin / zongshu_zulin;
                        dr["租赁费用占比"] = double.Parse(Form1.jichulei.string_to_double(dr["租赁费用占比"].ToString()).ToString("F1")) + "%";
                    }
                    dr["合计"] = double.Parse(Form1.jichulei.string_to_double(dr["合计"].ToString()).ToString("F0"));

                    // The sign makes the two income items lower the group's subtotal figures, in
                    // step with fan_hanglishu.
                    double fuhao = (strbiao[i] == "营业外收入" || strbiao[i] == "其他业务收入") ? -1 : 1;
                    bizhong_heji += fuhao * Form1.jichulei.string_to_double(dr["合计"].ToString());
                    ziying_heji += fuhao * hang_ziying;
                    weigu_heji += fuhao * hang_waigu;
                    zulin_heji += fuhao * hang_zulin;

                    // Detail rows carry the current group number without advancing it.
                    dr["序号"] = xuhao;
                    dt.Rows.Add(dr);
                    hangshu++;
                }


                else
                {
                    // Only the part before the first '^' names the row; the rest of the entry
                    // serves only for the 小计 and 利润率 tests.
                    string[] biaotou_miaoshu = strbiao[i].Split('^');
                    //将计算结果赋值给dr
                    dr = dt.NewRow();
                    dr["项目"] = biaotou_miaoshu[0];
                    for (int j = 0; j < dt_keyong.Rows.Count; j++)
                    {
                        if (biaotou_miaoshu[0] == "分摊管理费用")
                        {
                            //分摊管理费用按照运行金额比例计算
                            jisuan_hang = dt.Rows.Count;
                            // Spreads guanli_heji by each unit's share of the operating total in
                            // row 0. Example: 1000 × 300 / 1200 gives 250 for a unit with 300 out
                            // of 1200.
                            dr[dt_keyong.Rows[j]["科目3"].ToString()] = guanli_heji * Form1.jichulei.string_to_double(dt.Rows[0][dt_keyong.Rows[j]["科目3"].ToString()].ToString()) / Form1.jichulei.string_to_double(dt.Rows[0]["合计"].ToString());
                        }
                        else
                        {
                            //获取科目列对应的值
                            if (dt_shuju.Select(" 科目2 = '" + biaotou_miaoshu[0] + "' and 科目3 ='" + dt_keyong.Rows[j]["科目3"].ToString() + "'").Length > 0)
                            {
                                dr[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(dt_shuju.Compute("Sum(`贷方`)", "科目2 = '" + biaotou_miaoshu[0] + "' and 科目3 ='" + dt_keyong.Rows[j]["科目3"].ToString() + "'").ToString());
                            }
                            if (biaotou_miaoshu[0] == "计提税金")
                            {
                                // Records the index the 计提税金 row will take; the reference profit
                                // and the final row move both use it.
                                bizhong = dt.Rows.Count;
                            }
                        }
                        dr[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString()).ToString("F0"));
                        fan_hanglishu[j] = fan_hanglishu[j] + Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());//运营-小计
                        dr["合计"] = Form1.jichulei.string_to_double(dr["合计"].ToString()) + Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());

                        if (dt_keyong.Rows[j]["科目3"].ToString().Contains("外雇"))
                        {
                            hang_waigu += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                        }
                        else if (dt_keyong.Rows[j]["科目3"].ToString().Contains("租赁"))
                        {
                            hang_zulin += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                        }
                        else
                        {
                            hang_ziying += Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString());
                        }
                    }
                    //添加自营，外雇，租赁占比
                    if (zongshu_ziying > 0)
                    {
                        dr["自营费用占比"] = 100 * hang_ziying / zongshu_ziying;
                        dr["自营费用占比"] = double.Parse(Form1.jichulei.string_to_double(dr["自营费用占比"].ToString()).ToString("F1")) + "%";
                    }
                    if (zongshu_waigu > 0)
                    {
                        dr["外雇费用占比"] = 100 * hang_waigu / zongshu_waigu;
                        dr["外雇费用占比"] = double.Parse(Form1.jichulei.string_to_double(dr["外雇费用占比"].ToString()).ToString("F1")) + "%";
                    }
                    if (zongshu_zulin > 0)
                    {
                        dr["租赁费用占比"] = 100 * hang_zulin / zongshu_zulin;
                        dr["租赁费用占比"] = double.Parse(Form1.jichulei.string_to_double(dr["租赁费用占比"].ToString()).ToString("F1")) + "%";
                    }
                    dr["合计"] = double.Parse(Form1.jichulei.string_to_double(dr["合计"].ToString()).ToString("F0"));
                    // Group-closing rows are always added with a positive sign, unlike the two
                    // income items.
                    bizhong_heji += Form1.jichulei.string_to_double(dr["合计"].ToString());
                    ziying_heji += hang_ziying;
                    weigu_heji += hang_waigu;
                    zulin_heji += hang_zulin;
                    dr["序号"] = xuhao;
                    dt.Rows.Add(dr);

                    hangshu++;

                    if (biaotou_miaoshu[0] == "计提销售费用")
                    {
                        // The reference row copies every cell of the sales-expense row and is
                        // tagged 99 so the relocation pass can find it by its 项目 text.
                        DataRow drcankao = dt.NewRow();
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            drcankao[j] = dr[j];
                        }


                        drcankao["序号"] = "99";
                        drcankao["项目"] = "参考销售费用";


                        dt.Rows.Add(drcankao);
                        hangshu++;
                    }
                    //添加小计
                    if (strbiao[i].Contains("小计"))
                    {
                        dr = dt.NewRow();

                        dr["序号"] = xuhao;
                        dr["项目"] = "小计";
                        for (int j = 0; j < dt_keyong.Rows.Count; j++)
                        {
                            // Subtotal cells are the running per-unit sums, so income rows in the
                            // group lower them.
                            dr[dt_keyong.Rows[j]["科目3"].ToString()] = fan_hanglishu[j];
                        }
                        //求自营，外雇，租赁的占比
                        if (zongshu_ziying > 0)
                        {
                            dr["自营费用占比"] = 100 * ziying_heji / zongshu_ziying;
                            dr["自营费用占比"] = double.Parse(Form1.jichulei.string_to_double(dr["自营费用占比"].ToString()).ToString("F1")) + "%";
                        }
                        if (zongshu_waigu > 0)
                        {
                            dr["外雇费用占比"] = 100 * weigu_heji / zongshu_waigu;
                            dr["外雇费用占比"] = double.Parse(Form1.jichulei.string_to_double(dr["外雇费用占比"].ToString()).ToString("F1")) + "%";
                        }
                        if (zongshu_zulin > 0)
                        {
                            dr["租赁费用占比"] = 100 * zulin_heji / zongshu_zulin;
                            dr["租赁费用占比"] = double.Parse(Form1.jichulei.string_to_double(dr["租赁费用占比"].ToString()).ToString("F1")) + "%";
                        }
                        // The subtotal's total is the sum of the rounded row totals since the last
                        // profit row, with other income subtracted.
                        dr["合计"] = bizhong_heji;
                        dt.Rows.Add(dr);
                        hangshu++;

                    }
                    //添加利润
                    dr = dt.NewRow();
                    // Created for every group but filled and added only for 计提销售费用.
                    DataRow dr_canka = dt.NewRow();
                    dr["序号"] = xuhao;
                    dr["项目"] = "利润";
                    for (int k = 0; k < dt_keyong.Rows.Count; k++)
                    {
                        if (biaotou_miaoshu[0] == "管理费用")
                        {
                            // Row jisuan_hang is the 分摊管理费用 row, and the next row is whatever was
                            // appended after it. The last row is the current 管理费用 row or its
                            // subtotal. fan_hanglishu is not cleared in this branch.
                            dr[dt_keyong.Rows[k]["科目3"].ToString()] = Form1.jichulei.string_to_double(dt.Rows[jisuan_hang + 1][dt_keyong.Rows[k]["科目3"].ToString()].ToString()) + Form1.jichulei.string_to_double(dt.Rows[jisuan_hang][dt_keyong.Rows[k]["科目3"].ToString()].ToString()) - Form1.jichulei.string_to_double(dt.Rows[dt.Rows.Count - 1][dt_keyong.Rows[k]["科目3"].ToString()].ToString());
                            dr[dt_keyong.Rows[k]["科目3"].ToString()] = double.Parse(Form1.jichulei.string_to_double(dr[dt_keyong.Rows[k]["科目3"].ToString()].ToString()).ToString("F0"));
                            dr["合计"] = Form1.jichulei.string_to_double(dr["合计"].ToString()) + Form1.jichulei.string_to_double(dr[dt_keyong.Rows[k]["科目3"].ToString()].ToString());
                        }
                        else
                        {
                            // Anchor row minus the group's running sum. Example: after 运营金额 (Count
                            // 1, hangshu 1), three detail rows plus the '^' row and its 小计 give
                            // Count 6 and hangshu 6, so row 0 minus the subtotal is the profit.
                            dr[dt_keyong.Rows[k]["科目3"].ToString()] = Form1.jichulei.string_to_double(dt.Rows[dt.Rows.Count - hangshu][dt_keyong.Rows[k]["科目3"].ToString()].ToString()) - fan_hanglishu[k];
                            dr[dt_keyong.Rows[k]["科目3"].ToString()] = double.Parse(Form1.jichulei.string_to_double(dr[dt_keyong.Rows[k]["科目3"].ToString()].ToString()).ToString("F0"));
                            dr["合计"] = Form1.jichulei.string_to_double(dr["合计"].ToString()) + Form1.jichulei.string_to_double(dr[dt_keyong.Rows[k]["科目3"].ToString()].ToString());
                            fan_hanglishu[k] = 0;
                        }
                        //添加参考销售费用
                        if (biaotou_miaoshu[0] == "计提销售费用")
                        {
                            dr_canka["序号"] = "99";
                            dr_canka["项目"] = "参考销售费用利润";
                            // Row bizhong + 1 follows 计提税金. Count - 2 is 参考销售费用 when a 小计 follows
                            // it, otherwise the 计提销售费用 row; both hold the same values because the
                            // reference row is a copy.
                            dr_canka[dt_keyong.Rows[k]["科目3"].ToString()] = Form1.jichulei.string_to_double(dt.Rows[bizhong + 1][dt_keyong.Rows[k]["科目3"].ToString()].ToString()) - Form1.jichulei.string_to_double(dt.Rows[dt.Rows.Count - 2][dt_keyong.Rows[k]["科目3"].ToString()].ToString());
                            dr_canka[dt_keyong.Rows[k]["科目3"].ToString()] = double.Parse(Form1.jichulei.string_to_double(dr_canka[dt_keyong.Rows[k]["科目3"].ToString()].ToString()).ToString("F0"));
                            dr_canka["合计"] = Form1.jichulei.string_to_double(dr_canka["合计"].ToString()) + Form1.jichulei.string_to_double(dr_canka[dt_keyong.Rows[k]["科目3"].ToString()].ToString());
                        }
                    }



                    dr["合计"] = double.Parse(Form1.jichulei.string_to_double(dr["合计"].ToString()).ToString("F0"));

                    dt.Rows.Add(dr);
                    // The new profit row becomes the anchor for the next group.
                    hangshu = 1;

                    if (biaotou_miaoshu[0] == "计提销售费用")
                    {
                        dr_canka["合计"] = double.Parse(Form1.jichulei.string_to_double(dr_canka["合计"].ToString()).ToString("F0"));
                        dt.Rows.Add(dr_canka);
                    }
                    //清除变量
                    bizhong_heji = 0;
                    ziying_heji = 0;
                    weigu_heji = 0;
                    zulin_heji = 0;

                    //增加利润率
                    if (strbiao[i].Contains("利润率"))
                    {
                        // Units whose operating amount is not positive keep a 0% rate. Example: a
                        // profit of 150 on 1000 gives "15%".
                        for (int j = 0; j < dt_keyong.Rows.Count; j++)
                        {
                            yunying_bizhong[j] = 0;
                            if (yunying[j] > 0)
                            {
                                yunying_bizhong[j] = 100 * Form1.jichulei.string_to_double(dr[dt_keyong.Rows[j]["科目3"].ToString()].ToString()) / yunying[j];
                            }
                        }
                        //计算利润率占比
                        double liru_canka_bizhong = 0;
                        if (jisuan_heji > 0)
                        {
                            liru_canka_bizhong = 100 * Form1.jichulei.string_to_double(dr["合计"].ToString()) / jisuan_heji;
                        }

                        dr = dt.NewRow();
                        for (int j = 0; j < dt_keyong.Rows.Count; j++)
                        {
                            dr[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(yunying_bizhong[j].ToString("F1")) + "%";
                        }

                        dr["序号"] = xuhao;
                        dr["项目"] = "利润率";
                        dr["合计"] = double.Parse(liru_canka_bizhong.ToString("F1")) + "%";
                        dt.Rows.Add(dr);
                        // Skips the rate row so that the profit row stays the anchor.
                        hangshu = 2;

                        if (biaotou_miaoshu[0] == "计提销售费用")
                        {
                            for (int j = 0; j < dt_keyong.Rows.Count; j++)
                            {
                                yunying_bizhong[j] = 0;
                                if (yunying[j] > 0)
                                {
                                    yunying_bizhong[j] = 100 * Form1.jichulei.string_to_double(dr_canka[dt_keyong.Rows[j]["科目3"].ToString()].ToString()) / yunying[j];
                                }
                            }
                            //计算利润率占比
                            liru_canka_bizhong = 0;
                            if (jisuan_heji > 0)
                            {
                                liru_canka_bizhong = 100 * Form1.jichulei.string_to_double(dr_canka["合计"].ToString()) / jisuan_heji;
                            }
                            DataRow dr_canka_lirulv = dt.NewRow();
                            for (int j = 0; j < dt_keyong.Rows.Count; j++)
                            {
                                dr_canka_lirulv[dt_keyong.Rows[j]["科目3"].ToString()] = double.Parse(yunying_bizhong[j].ToString("F1")) + "%";
                            }

                            dr_canka_lirulv["序号"] = "99";
                            dr_canka_lirulv["项目"] = "参考销售费用利润率";
                            dr_canka_lirulv["合计"] = double.Parse(liru_canka_bizhong.ToString("F1")) + "%";
                            dt.Rows.Add(dr_canka_lirulv);
                            // The profit, reference profit, rate and reference rate rows lie
                            // between the anchor and the next group, so the anchor sits four rows
                            // back.
                            hangshu = 4;
                        }
                    }
                    xuhao++;
                }
            }


            DataRow xinjiaru = dt.NewRow();
            DataRow xinjiaru1 = dt.NewRow();

            DataRow xinjiaru2 = dt.NewRow();
            for (int s = 0; s < dt.Rows.Count; s++)
            {
                // Scans from the bottom. Each reference row is copied into a fresh row, inserted
                // at bizhong + 3, and its original, now shifted down by one, is removed. Because
                // each insert lands above the previous one, the rows end up in the order expense,
                // profit, rate.
                int bianliang = dt.Rows.Count - 1 - s;
                if (dt.Rows[bianliang]["项目"].ToString() == "参考销售费用利润率")
                {
                    xinjiaru2.ItemArray = dt.Rows[bianliang].ItemArray;
                    dt.Rows.InsertAt(xinjiaru2, bizhong + 3);
                    dt.Rows.RemoveAt(bianliang + 1);
                }
                if (dt.Rows[bianliang]["项目"].ToString() == "参考销售费用利润")
                {
                    xinjiaru1.ItemArray = dt.Rows[bianliang].ItemArray;
                    dt.Rows.InsertAt(xinjiaru1, bizhong + 3);
                    dt.Rows.RemoveAt(bianliang + 1);
                }





                if (dt.Rows[bianliang]["项目"].ToString() == "参考销售费用")
                {
                    xinjiaru.ItemArray = dt.Rows[bianliang].ItemArray;
                    dt.Rows.InsertAt(xinjiaru, bizhong + 3);
                    dt.Rows.RemoveAt(bianliang + 1);
                    // 参考销售费用 is the topmost of the three, so the scan stops once it is moved.
                    break;
                }
            }

            //删除不需要的列
            int liushu = dt.Columns.Count;
            // Walks the columns from last to first so that removing one never shifts a column
            // still to be visited.
            for (int s = 0; s < liushu; s++)
            {
                int bianliang = liushu - s - 1;

                // For this user name, drop 合计, every share column and the units containing 飞达 or
                // 黑龙江远通.
                if (Publec_Class.UserName == "测试用户甲")
                {
                    if (dt.Columns[bianliang].ColumnName.Contains("合计") || dt.Columns[bianliang].ColumnName.Contains("占比") || dt.Columns[bianliang].ColumnName.Contains("飞达") || dt.Columns[bianliang].ColumnName.Contains("黑龙江远通"))
                    {
                        dt.Columns.Remove(dt.Columns[bianliang].ColumnName);
                    }
                }
                else if (Publec_Class.UserName == "测试用户乙")
                {
                    // For this user name, keep only 序号, 项目 and units containing 平通; 合计 and the
                    // share columns go too.
                    if (!dt.Columns[bianliang].ColumnName.Contains("平通") && dt.Columns[bianliang].ColumnName != "序号" && dt.Columns[bianliang].ColumnName != "项目")
                    {
                        dt.Columns.Remove(dt.Columns[bianliang].ColumnName);
                    }

                }
                else if (Publec_Class.UserAccount == "100000001")
                {
                    // For this account, keep only 序号, 项目 and columns containing 飞达国五. Any other
                    // user keeps every column.
                    if (!dt.Columns[bianliang].ColumnName.Contains("飞达国五") && dt.Columns[bianliang].ColumnName != "序号" && dt.Columns[bianliang].ColumnName != "项目")
                    {
                        dt.Columns.Remove(dt.Columns[bianliang].ColumnName);
                    }

                }
            }
            //返回

            return dt;
        }
    }
}
