/*
 * Builds a month's per-trip profit sheet from the order table. It selects the rows whose 出车日期 text
 * contains the month string, adds computed columns and arranges all columns into a fixed layout.
 * It then walks every row in order. For each row it converts the numbers, splits internal repair
 * cost by location, shares out management cost by revenue, and recomputes standard fuel use. It
 * also spreads per-driver-and-plate totals over that pair's trips and builds running subtotals,
 * profits and profit rates. The row walk relies on the 主驾,车牌号 sort, because the per-pair totals
 * are only refreshed when that pair changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;

namespace zentedor.myclass
{
    //此处存储类用于各种功能
    public partial class basicclass
    {
        /// <summary>        /// 利润表分页查询明细        /// </summary>
        /// <param name="yuefen_chaxun">查询月份</param>
        /// <returns></returns>
        public DataTable lirunbiao_chaxun_mingxi(string yuefen_chaxun,string xuanze_chaxun_geren)
        {
            //获取当前的年月
            string dt = Form1.jichulei.thisdate().Substring(2, 8).Replace("年", "-").Replace("月", "-");
            //选择查询月的数据
            DataTable dtt = OptionData.ExSQLDataSet("select 客户,业务员,主驾,车牌号,车号体系,运单号,出车日期,公司,调度区域,毛利,运营金额,`蒸罐费-车场`,内部维修费,司机工资,外雇车费,计提保险,计提事故费用,计提轮胎,计提销售费用,车辆折旧,计提税金,营业费用,管理费用,财务费用,资金占用费,装货量,计提车辆办证,加油费,补助费,`加油量-现金`,`加油费-现金`,`过桥费-现金`,`过桥费-刷卡`,外部维修费,外部尿素,内部尿素,回货信息费,罚款费,`交通费-运输`,`交通费-业务`,过磅费,打印复印,劳保用品,车上备品,停车费,`蒸罐费-外部`,装卸费,`加油费-储值卡`,`加油费-车场`,`加油费-德州`,`加油费-任丘`,`加油费-其他`,`加油费-上海`,`加油费-天津`,在途支出总计,冲账费用,公司承担保险,加油量,其它费,营业外收入,营业外支出,其他业务收入,其他业务支出,标准重程,标准空程,标准里程,实际重程,实际空程,行驶里程,重车高速公里数,重车底道公里数,空车油耗系数,重车油耗系数,重车底道油耗系数,标准油耗,节油款,油价,工作时长,等待时长,空驶时长,休息时长,单价,外雇单价,装货点,卸货点,产品名称,维修地点 from 基础表_数据处理_基础订单_远通   where  出车日期 like  '%" + MySqlHelper.EscapeString(yuefen_chaxun ?? "") + "%'  order by 主驾,车牌号,装货时间", "基础表_数据处理_基础订单_远通").Tables[0];
            // Returning here means the Compute sums below never run on an empty table, where Sum
            // gives DBNull and its empty text would fail double.Parse.
            if (dtt.Rows.Count == 0) { return dtt; }
            //列名设置
            DataColumnCollection dcc = dtt.Columns;
            // The derived columns are appended after the queried ones as Double, so they can hold
            // the rounded numbers written later.
            dtt.Columns.AddRange(new DataColumn[] {   
            //计算后添加的列
            new DataColumn("当趟节油款", Type.GetType("System.Double")),
            new DataColumn("空车油耗", Type.GetType("System.Double")),
            new DataColumn("重车油耗", Type.GetType("System.Double")),
            new DataColumn("标准里程-行驶里程", Type.GetType("System.Double")),
            new DataColumn("重程比例", Type.GetType("System.Double")),
            new DataColumn("在途支出比例", Type.GetType("System.Double")),
            new DataColumn("工资比例", Type.GetType("System.Double")),
            new DataColumn("工作时长比例",Type.GetType("System.Double"))            
        });
            // 分摊管理费用 is named in columnlist, so it must exist before the ordering loop below moves
            // it.
            dtt.Columns.Add("分摊管理费用", Type.GetType("System.Double"));
            //列的顺序设置
            string[] c1 = { "装货点", "卸货点", "产品名称", "维修地点" };
            // Each column is moved to the last position in turn, so 装货点, 卸货点, 产品名称 and 维修地点 end up
            // as the final four columns in that order. Later loops use Columns.Count - c1.Length
            // to stop before them, and new repair columns are inserted just ahead of them.
            for (int i = 0; i < c1.Length; i++)
            {
                dtt.Columns[c1[i]].SetOrdinal(dtt.Columns.Count - 1);
            }
            // Cost columns in display order. An entry containing "^" closes a cost group: the part
            // before the first "^" is the cost column, and the tags after it say which numbered
            // columns (小计n, 利润n, 利润率n) follow it. Entries without "^" are plain costs added into
            // the running totals.
            string[] columnlist = { "过桥费-现金", "过桥费-刷卡", "加油费", "蒸罐费-外部", "蒸罐费-车场", "节油款", "装卸费", "罚款费", "补助费", "回货信息费", "交通费-运输", "交通费-业务", "过磅费", "打印复印", "劳保用品", "车上备品", "停车费", "其它费",
                               "外雇车费^利润^小计^利润率", "司机工资","公司承担保险^利润^利润率", "外部维修费","外部尿素", "内部维修费", "内部尿素^利润", "计提保险","计提事故费用",
                               "计提轮胎^利润^利润率","计提税金^利润^利润率","车辆折旧^利润^利润率","营业费用^利润","分摊管理费用^利润","财务费用^利润^利润率",
                               "计提销售费用^利润^利润率","资金占用费^利润^利润率","其他业务收入","其他业务支出^利润^利润率","营业外收入","营业外支出^利润^利润率"};
            // Entry i goes to ordinal a1 + i, and a1 grows by one for each derived column
            // inserted, so later entries land after them. For example, entry 18 goes to 29, then
            // 小计1 to 30, 利润1 to 31 and 利润率1 to 32, and entry 19 (司机工资) to 33.
            int a1 = 11;
            int bz1 = 1;
            for (int i = 0; i < columnlist.Length; i++)
            {
                string clname = columnlist[i];
                // Tags are tested with Contains, so their order in the string does not matter: 小计
                // is always placed before 利润, and 利润 before 利润率.
                if (columnlist[i].ToString().Contains("^"))
                {
                    string[] bz = columnlist[i].Split('^');
                    clname = bz[0];
                    dtt.Columns[clname].SetOrdinal(a1 + i);
                    if (columnlist[i].Contains("小计"))
                    {
                        dtt.Columns.Add("小计" + bz1.ToString(), Type.GetType("System.Double"));
                        a1++;
                        dtt.Columns["小计" + bz1.ToString()].SetOrdinal(a1 + i);
                    }
                    dtt.Columns.Add("利润" + bz1.ToString(), Type.GetType("System.Double"));
                    a1++;
                    dtt.Columns["利润" + bz1.ToString()].SetOrdinal(a1 + i);
                    if (columnlist[i].Contains("利润率"))
                    {
                        // 利润率 columns are String because a "%" sign is appended to the value
                        // later.
                        dtt.Columns.Add("利润率" + bz1.ToString(), Type.GetType("System.String"));
                        a1++;
                        dtt.Columns["利润率" + bz1.ToString()].SetOrdinal(a1 + i);
                    }
                    bz1++;

                }
                else
                {
                    dtt.Columns[clname].SetOrdinal(a1 + i);
                }
            }
            // zz and zj hold the driver and plate whose totals are currently cached in jys, wbwx,
            // nbwx, wbsn, nbsn, jyf and ZJYYJE.
            string zz = "";
            string zj = "";
            double jys = 0;
            double wbwx = 0;
            double nbwx = 0;
            double wbsn = 0;
            double nbsn = 0;
            double jyf = 0;
            double ZJYYJE = 0;
            // Whole-table revenue and management cost, counting only rows with a 车牌号, the same
            // rows that receive a share further down.
            double ZGYYJE = double.Parse(dtt.Compute("Sum(运营金额)", "车牌号 <> ''").ToString());
            double GLFY = double.Parse(dtt.Compute("Sum(管理费用)", "车牌号 <> ''").ToString());
            // Registry of the repair columns already added, kept as "^name^name^". The leading "^"
            // lets a lookup of "^name^" match only a whole name.
            string zdzd = "^";
            for (int i = 0; i < dtt.Rows.Count; i++)
            {
                // Converts every cell from ordinal 9 up to just before the four trailing text
                // columns. Repair columns added for earlier rows sit inside this range, so later
                // rows have them converted too.
                for (int i2 = 9; i2 < dtt.Columns.Count - c1.Length; i2++)
                {
                    dtt.Rows[i][dtt.Columns[i2].ColumnName] = Form1.jichulei.string_to_double(dtt.Rows[i][dtt.Columns[i2].ColumnName].ToString());
                }
                //维修明细
                if (dtt.Rows[i]["维修地点"].ToString() != "")
                {
                    // A single location: the row's whole 内部维修费 goes into a column named
                    // 内部维修费-<location>, which is created the first time that location appears.
                    if (!dtt.Rows[i]["维修地点"].ToString().Contains("★"))
                    {
                        if (!zdzd.Contains("^内部维修费-" + dtt.Rows[i]["维修地点"].ToString() + "^"))
                        {
                            dtt.Columns.Add("内部维修费-" + dtt.Rows[i]["维修地点"].ToString(), Type.GetType("System.Double"));
                            zdzd = zdzd + "内部维修费-" + dtt.Rows[i]["维修地点"].ToString() + "^";
                            dtt.Columns["内部维修费-" + dtt.Rows[i]["维修地点"].ToString()].SetOrdinal(dtt.Columns.Count - c1.Length - 1);
                        }
                        dtt.Rows[i]["内部维修费-" + dtt.Rows[i]["维修地点"].ToString()] = Form1.jichulei.string_to_double(dtt.Rows[i]["内部维修费"].ToString());
                    }
                    else
                    {
                        // Several locations separated by ★. A "location^amount" segment is read as
                        // a running total: the first amount is taken as is and each later one
                        // minus the previous. A bare location takes the row's 内部维修费 minus the last
                        // running total. For example, "A^100★B^250★C" with 内部维修费 400 gives A 100,
                        // B 150 and C 150. A running total of 0 counts as having no previous
                        // amount.
                        string[] jj = dtt.Rows[i]["维修地点"].ToString().Split('★');
                        DataTable dtt1 = new DataTable();
                        dtt1.Columns.Add("地点", Type.GetType("System.String"));
                        dtt1.Columns.Add("费用", Type.GetType("System.Double"));
                        double sf = 0;
                        for (int j2 = 0; j2 < jj.Length; j2++)
                        {
                            if (jj[j2].Contains("^"))
                            {
                                string[] j22 = jj[j2].Split('^');
                                DataRow dr1 = dtt1.NewRow();
                                dr1["地点"] = "内部维修费-" + j22[0];
                                if (!zdzd.Contains("^" + dr1["地点"].ToString() + "^"))
                                {
                                    dtt.Columns.Add(dr1["地点"].ToString(), Type.GetType("System.Double"));
                                    zdzd = zdzd + dr1["地点"].ToString() + "^";
                                    dtt.Columns[dr1["地点"].ToString()].SetOrdinal(dtt.Columns.Count - c1.Length - 1);
                                }
                                if (sf == 0)
                                {
                                    sf = double.Parse(j22[1].ToString());
                                    dr1["费用"] = sf;
                                }
                                else
                                {
                                    dr1["费用"] = double.Parse(j22[1]) - sf;
                                    sf = double.Parse(j22[1]);
                                }
                                dtt1.Rows.Add(dr1);
                            }
                            else
                            {
                                DataRow dr1 = dtt1.NewRow();
                                dr1["地点"] = "内部维修费-" + jj[j2];
                                if (!zdzd.Contains("^" + dr1["地点"].ToString() + "^"))
                                {
                                    dtt.Columns.Add(dr1["地点"].ToString(), Type.GetType("System.Double"));
                                    zdzd = zdzd + dr1["地点"].ToString() + "^";
                                    dtt.Columns[dr1["地点"].ToString()].SetOrdinal(dtt.Columns.Count - c1.Length - 1);
                                }
                                dr1["费用"] = double.Parse(dtt.Rows[i]["内部维修费"].ToString()) - sf;
                                dtt1.Rows.Add(dr1);
                            }
                        }
                        // Distinct locations; a location listed more than once gets the sum of its
                        // pieces.
                        DataTable dt1 = dtt1.DefaultView.ToTable(true, new string[] { "地点" });//去掉相同的值                                                               
                        for (int x = 0; x < dt1.Rows.Count; x++)
                        {
                            dtt.Rows[i][dt1.Rows[x]["地点"].ToString()] = double.Parse(dtt1.Compute("Sum(费用)", "地点 = '" + dt1.Rows[x]["地点"].ToString() + "'").ToString());
                        }
                    }
                }
                //计算管理费用分摊比例
                double yyjee = Form1.jichulei.string_to_double(dtt.Rows[i]["运营金额"].ToString());
                // Management cost is shared in proportion to revenue. For example, a row revenue
                // of 2000 out of a total of 100000, with 管理费用 5000, gives 100. Rows without a
                // plate, or a total revenue of 0 or less, get 0.
                double GLFYJE = 0;
                if (ZGYYJE > 0 && dtt.Rows[i]["车牌号"].ToString() != "")
                {
                    GLFYJE = (yyjee * GLFY) / ZGYYJE;
                }
                dtt.Rows[i]["分摊管理费用"] = double.Parse(GLFYJE.ToString()).ToString("F2");

                //单趟节油款计算
                if (!dtt.Rows[i]["调度区域"].ToString().Contains("雇") && !dtt.Rows[i]["调度区域"].ToString().Contains("租"))
                {
                    // Standard use is actual distance times the coefficient for the empty and
                    // loaded legs. The text comparison on 出车日期 relies on its yy-MM-dd form sorting
                    // in date order. From the cutoff onward, the loaded leg is split into highway
                    // and 底道 kilometres, each with its own coefficient.
                    double ksyh = Form1.jichulei.string_to_double(dtt.Rows[i]["实际空程"].ToString()) * Form1.jichulei.string_to_double(dtt.Rows[i]["空车油耗系数"].ToString());
                    double zcyh = Form1.jichulei.string_to_double(dtt.Rows[i]["实际重程"].ToString()) * Form1.jichulei.string_to_double(dtt.Rows[i]["重车油耗系数"].ToString());
                    if (string.Compare(dtt.Rows[i]["出车日期"].ToString(), "24-06-01") >= 0)
                    {
                        //重车油耗=重车高速公里数*重车油耗系数+重车底道公里数*重车底道系数;
                        zcyh = Form1.jichulei.string_to_double(dtt.Rows[i]["重车高速公里数"].ToString()) * Form1.jichulei.string_to_double(dtt.Rows[i]["重车油耗系数"].ToString())
                         + Form1.jichulei.string_to_double(dtt.Rows[i]["重车底道公里数"].ToString()) * Form1.jichulei.string_to_double(dtt.Rows[i]["重车底道油耗系数"].ToString());
                    }

                    dtt.Rows[i]["标准油耗"] = ksyh + zcyh;
                    dtt.Rows[i]["空车油耗"] = double.Parse(ksyh.ToString("F2"));
                    dtt.Rows[i]["重车油耗"] = double.Parse(zcyh.ToString("F2"));
                    // Rounding to two decimals is done by formatting with F2 and parsing back.
                    dtt.Rows[i]["标准油耗"] = double.Parse(double.Parse(dtt.Rows[i]["标准油耗"].ToString()).ToString("F2"));
                    // Totals are refreshed at the first row of each driver-and-plate pair, before
                    // any of that pair's cells are overwritten below. This relies on the pair's
                    // rows being contiguous. The revenue total excludes hired and rented trips;
                    // the other sums do not.
                    if (dtt.Rows[i]["主驾"].ToString() != zz || dtt.Rows[i]["车牌号"].ToString() != zj)
                    {
                        zz = dtt.Rows[i]["主驾"].ToString();
                        zj = dtt.Rows[i]["车牌号"].ToString();
                        //获取当月节油款
                        jys = double.Parse(dtt.Compute("Sum(节油款)", "主驾 = '" + dtt.Rows[i]["主驾"].ToString() + "'   and  车牌号 = '" + dtt.Rows[i]["车牌号"].ToString() + "'").ToString());
                        //获取当月多余的维修费用
                        //外部维修
                        wbwx = double.Parse(dtt.Compute("Sum(外部维修费)", "主驾 = '" + dtt.Rows[i]["主驾"].ToString() + "'   and  车牌号 = '" + dtt.Rows[i]["车牌号"].ToString() + "'").ToString());
                        //内部维修
                        nbwx = double.Parse(dtt.Compute("Sum(内部维修费)", "主驾 = '" + dtt.Rows[i]["主驾"].ToString() + "'   and  车牌号 = '" + dtt.Rows[i]["车牌号"].ToString() + "'").ToString());
                        //外部尿素
                        wbsn = double.Parse(dtt.Compute("Sum(外部尿素)", "主驾 = '" + dtt.Rows[i]["主驾"].ToString() + "'   and  车牌号 = '" + dtt.Rows[i]["车牌号"].ToString() + "'").ToString());
                        //内部尿素
                        nbsn = double.Parse(dtt.Compute("Sum(内部尿素)", "主驾 = '" + dtt.Rows[i]["主驾"].ToString() + "'   and  车牌号 = '" + dtt.Rows[i]["车牌号"].ToString() + "'").ToString());
                        //加油费
                        jyf = double.Parse(dtt.Compute("Sum(加油费)", "主驾 = '" + dtt.Rows[i]["主驾"].ToString() + "'   and  车牌号 = '" + dtt.Rows[i]["车牌号"].ToString() + "'").ToString());
                        //运营金额合计
                        ZJYYJE = double.Parse(dtt.Compute("Sum(运营金额)", "主驾 = '" + dtt.Rows[i]["主驾"].ToString() + "'   and  车牌号 = '" + dtt.Rows[i]["车牌号"].ToString() + "' and 调度区域 not like '%雇%' and 调度区域 not like '%租%'").ToString());
                    }
                    // Starts from the row's own 节油款, before that cell is replaced by its allocated
                    // share.
                    dtt.Rows[i]["当趟节油款"] = double.Parse(dtt.Rows[i]["节油款"].ToString());
                    // Each pair total is spread as total × row revenue / pair revenue. For
                    // example, a pair 节油款 of 500 with pair revenue 10000 and row revenue 4000
                    // gives 200, which becomes 160 after the 0.8 factor applied when the total is
                    // positive.
                    if (ZJYYJE > 0)
                    {
                        //分摊到每一趟的金额
                        double fgrm = (jys * yyjee) / ZJYYJE;
                        if (jys > 0)
                        {
                            fgrm = fgrm * 0.8;
                            dtt.Rows[i]["当趟节油款"] = double.Parse(double.Parse(dtt.Rows[i]["当趟节油款"].ToString()).ToString("F2")) * 0.8;
                            dtt.Rows[i]["当趟节油款"] = double.Parse(double.Parse(dtt.Rows[i]["当趟节油款"].ToString()).ToString("F2"));
                        }
                        //多余的维修费用分摊                        
                        double wbwxfy = (wbwx * yyjee) / ZJYYJE;
                        double nbwxfy = (nbwx * yyjee) / ZJYYJE;
                        double wbsnfy = (wbsn * yyjee) / ZJYYJE;
                        double nbsnfy = (nbsn * yyjee) / ZJYYJE;
                        double jyffy = (jyf * yyjee) / ZJYYJE;

                        //计算重程比例
                        dtt.Rows[i]["行驶里程"] = Form1.jichulei.string_to_double(dtt.Rows[i]["实际重程"].ToString()) + Form1.jichulei.string_to_double(dtt.Rows[i]["实际空程"].ToString());
                        double zcbl = 0;
                        double zs = 0;
                        double Gzsc = 0;
                        double zxzclxc = 0;
                        // The allocated shares replace the original cells, so the profit loop
                        // below sums the shares rather than the recorded amounts.
                        dtt.Rows[i]["节油款"] = double.Parse(double.Parse(fgrm.ToString("F2")).ToString());
                        dtt.Rows[i]["外部维修费"] = double.Parse(double.Parse(wbwxfy.ToString("F2")).ToString());
                        dtt.Rows[i]["内部维修费"] = double.Parse(double.Parse(nbwxfy.ToString("F2")).ToString());

                        dtt.Rows[i]["外部尿素"] = double.Parse(double.Parse(wbsnfy.ToString("F2")).ToString());
                        dtt.Rows[i]["内部尿素"] = double.Parse(double.Parse(nbsnfy.ToString("F2")).ToString());
                        dtt.Rows[i]["加油费"] = double.Parse(double.Parse(jyffy.ToString("F2")).ToString());

                        //单趟数据表中算和储存                        
                        dtt.Rows[i]["重程比例"] = zcbl;
                        dtt.Rows[i]["在途支出比例"] = zs;
                        dtt.Rows[i]["工资比例"] = Gzsc;
                        dtt.Rows[i]["工作时长比例"] = zxzclxc;
                        // 行驶里程 has just been reset to actual loaded plus empty distance, so this
                        // difference uses that sum.
                        dtt.Rows[i]["标准里程-行驶里程"] = Form1.jichulei.string_to_double(dtt.Rows[i]["标准里程"].ToString()) - Form1.jichulei.string_to_double(dtt.Rows[i]["行驶里程"].ToString());


                    }
                    else
                    {
                        // With no positive pair revenue, only 当趟节油款 is scaled and rounded; the
                        // cost cells keep their recorded values.
                        dtt.Rows[i]["当趟节油款"] = double.Parse(double.Parse(dtt.Rows[i]["当趟节油款"].ToString()).ToString("F2")) * 0.8;
                        dtt.Rows[i]["当趟节油款"] = double.Parse(double.Parse(dtt.Rows[i]["当趟节油款"].ToString()).ToString("F2"));
                    }
                }
                // lr accumulates every cost through the list and is never reset, while xj restarts
                // after each group. 利润n is therefore revenue minus all costs so far. For example,
                // revenue 10000 with 6000 of costs through the first group gives 利润1 4000.0, and
                // 利润率1 becomes "40%" after the F1 round trip drops the ".0".
                int m1 = 1;          
                double xj = 0;    
                double lr = 0;
              
                    for (int i1 = 0; i1 < columnlist.Length; i1++)
                    {
                        string clname = columnlist[i1];
                        if (columnlist[i1].ToString().Contains("^"))
                        {
                            string[] bz = columnlist[i1].Split('^');
                            clname = bz[0];
                            // double.Parse needs numeric cell text, which the earlier conversion
                            // and the allocation steps provide.
                            xj = xj + double.Parse(dtt.Rows[i][clname].ToString());
                            lr = lr + double.Parse(dtt.Rows[i][clname].ToString());
                            if (columnlist[i1].Contains("小计"))
                            {
                                dtt.Rows[i]["小计" + m1.ToString()] = double.Parse(xj.ToString()).ToString("F1");
                            }
                            dtt.Rows[i]["利润" + m1.ToString()] = yyjee - lr;
                            dtt.Rows[i]["利润" + m1.ToString()] = double.Parse(dtt.Rows[i]["利润" + m1.ToString()].ToString()).ToString("F1");
                            if (columnlist[i1].Contains("利润率"))
                            {
                                double lrl = 0;
                                // With revenue of 0 or less the rate is written as "0%".
                                if (yyjee>0)
                                {
                                    lrl = (100 * Form1.jichulei.string_to_double(dtt.Rows[i]["利润" + m1.ToString()].ToString()) / yyjee);
                                }
                                dtt.Rows[i]["利润率" + m1.ToString()] = double.Parse(double.Parse(lrl.ToString()).ToString("F1")).ToString() + "%";
                            }
                            m1++;
                            xj = 0;
                        }
                        else if (columnlist[i1] == "营业外收入" || columnlist[i1] == "其他业务收入")
                        {
                            // Income entries are subtracted from the running costs, which raises
                            // the profit that follows them.
                            xj = xj - double.Parse(dtt.Rows[i][clname].ToString());
                            lr = lr - double.Parse(dtt.Rows[i][clname].ToString());
                        }
                        else
                        {
                            xj = xj + double.Parse(dtt.Rows[i][clname].ToString());
                            lr = lr + double.Parse(dtt.Rows[i][clname].ToString());
                        }

                    }
                    // After the loop m1 is one past the last group, so stepping back gives the
                    // last profit column. Its value becomes 毛利.
                    m1 = m1 - 1;
                    dtt.Rows[i]["毛利"] = double.Parse(double.Parse(dtt.Rows[i]["利润" + m1.ToString()].ToString()).ToString("F1")).ToString();
            }
            // The caller's text is used as a DataView RowFilter expression, and ToTable copies
            // only the matching rows into a new table.
            if (xuanze_chaxun_geren != "")
            { 
                dtt.DefaultView.RowFilter = xuanze_chaxun_geren;
                dtt = dtt.DefaultView.ToTable();
            }
           
            return dtt;
        }
    }
}
