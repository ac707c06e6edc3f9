/*
 * Builds a read-only overdue-work summary across four grids when the form is constructed. Each of
 * the four sections queries its source data, counts matching records per organisation unit or per
 * process step, and writes detail rows, 小计 subtotal rows and a closing 合计 row into a new
 * string-typed DataTable. That table is then bound to one RowMergeView, and the grouping columns
 * are added to its MergeColumnNames. Sections three and four reuse the organisation-unit list
 * loaded in section one, and the four section totals add up to the 体检值 shown in the window title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;
using zentedor.myclass;

namespace zentedor.功能窗体.子窗体
{
    public partial class 体检报告 : Form
    {

        /// <summary>
        /// Runs the SQL queries for sections one, three and four; only Tables[0] of each returned
        /// DataSet is read.
        /// </summary>
        public ClassOptionData OptionData = new ClassOptionData();
        /// <summary>
        /// Holds the overdue unfinished department-information rows. Inside the constructor a local
        /// of the same name shadows it, so there `bmxxds` means the organisation-unit list and
        /// `this.bmxxds` means these records.
        /// </summary>
        private DataSet bmxxds = new DataSet();
        private DataSet chanpinzhizhaods = new DataSet();
        private DataSet lsczds = new DataSet();
        private DataSet rcglds = new DataSet();

        public 体检报告()
        {
            InitializeComponent();
            // The current timestamp string from Form1 is the cutoff for every overdue comparison
            // below and the prefix of the window title.
            string guzhangshijian = Form1.jichulei.this_datetime();

            #region 信息未交流

            // Running sum of the four section totals (nAll, nAll1, nAll2, rcpx).
            int number = 0;

            #region 获取部门信息


            // Local organisation-unit list for the current company, ordered by 机构编码. Sections
            // three and four also loop over this list.
            DataSet bmxxds = OptionData.ExSQLDataSet("Select * From 基础表组织机构编码 where 上一级编码 like '" + Publec_Class.SystemCompanyID + "%' order by 机构编码  ", "基础表组织机构编码");

            this.bmxxds = OptionData.ExSQLDataSet("Select * From 基础表_部门信息_未完成 where 提报公司ID = '" + Publec_Class.SystemCompanyID + "' and 信息车间ID <> '' and  计划完成时间 < '" + guzhangshijian + "' and (信息状态 = '0待处理' or 信息状态 = '1处理中') ", "基础表_部门信息_未完成");


            #region 获取表结构
            DataTable dt = new DataTable();

            dt.Columns.AddRange(new DataColumn[] {
                          new DataColumn("工厂", typeof(string)),
                          new DataColumn("部门", typeof(string)),
                          new DataColumn("数目", typeof(string))});
            #endregion

            rowMergeView信息交流.DataSource = dt;

            DataRow dr;
            int nAll = 0;

            // Requires at least one organisation unit: Rows[0] throws on an empty result. The loop
            // groups units by 上一级名称 but only merges consecutive rows, so units of one parent that
            // are not adjacent in 机构编码 order produce separate subtotals.
            string nowbuchejiaoliu = bmxxds.Tables[0].Rows[0]["上一级名称"].ToString();

            int nGsmTotal = 0;
            int jiaoliucy = 0;


            for (int g = 0; g < bmxxds.Tables[0].Rows.Count; g++)
            {
                // Number of overdue information records whose 信息车间ID equals this unit's code.
                jiaoliucy = (this.bmxxds.Tables[0].Select("信息车间ID='" + bmxxds.Tables[0].Rows[g]["机构编码"].ToString() + "'")).Length;


                // When the parent name changes, the previous parent's subtotal is written before
                // this unit's row. Example: units A1=2 and A2=0 under A, then B1=3 under B, give
                // rows A/A1/2, A/小计/2, B/B1/3, B/小计/3 and 合计 5.
                if (nowbuchejiaoliu != bmxxds.Tables[0].Rows[g]["上一级名称"].ToString())
                {
                    if (nGsmTotal > 0)
                    {
                        dr = dt.NewRow();
                        dr[0] = nowbuchejiaoliu;
                        dr[1] = "小计";
                        dr[2] = nGsmTotal.ToString();
                        dt.Rows.Add(dr);
                    }
                    nowbuchejiaoliu = bmxxds.Tables[0].Rows[g]["上一级名称"].ToString();
                    // Starts the new group's subtotal with this unit's count, because the else
                    // branch is skipped for it.
                    nGsmTotal = jiaoliucy;
                }
                else
                {
                    nGsmTotal = nGsmTotal + jiaoliucy;
                }

                // Units with no overdue records get no detail row but still count toward the group
                // subtotal, which stays zero in that case.
                if (jiaoliucy > 0)
                {
                    dr = dt.NewRow();
                    dr[0] = bmxxds.Tables[0].Rows[g]["上一级名称"].ToString();
                    dr[1] = bmxxds.Tables[0].Rows[g]["机构名称"].ToString();
                    dr[2] = jiaoliucy.ToString();
                    dt.Rows.Add(dr);
                    nAll = nAll + jiaoliucy;
                }

            }

            // Flushes the last group's subtotal, which no later parent change would write.
            if (nGsmTotal > 0)
            {
                dr = dt.NewRow();
                dr[0] = nowbuchejiaoliu;
                dr[1] = "小计";
                dr[2] = nGsmTotal.ToString();
                dt.Rows.Add(dr);
            }

            // The grand-total row leaves 工厂 empty and puts 合计 in the 部门 column.
            dr = dt.NewRow();
            dr[1] = "合计";
            dr[2] = nAll.ToString();
            dt.Rows.Add(dr);


            rowMergeView信息交流.DataSource = dt;
            rowMergeView信息交流.MergeColumnNames.Add("工厂");
            #endregion


            number = number + nAll;
            #endregion

            #region 产品制造

            DataTable dt1 = new DataTable();

            dt1.Columns.AddRange(new DataColumn[] {
                          new DataColumn("部门", typeof(string)),
                          new DataColumn("工序", typeof(string)),
                          new DataColumn("数目", typeof(string))});

            chanpinzhizhaods = new DataSet();

            int nAll1 = 0;

            #region 读取产品工序流程
            DataSet zyds = new DataSet();

            // Takes 8 characters starting at index 2 of the timestamp and turns 年 and 月 into '-',
            // so this depends on the exact layout that Form1 returns.
            string guzhangshijian1 = guzhangshijian.Substring(2, 8).Replace("年", "-").Replace("月", "-");

            // Section two reads the 树视图 process tree and the 产品计划表 plan rows directly over MySQL.
            // This connection is closed only after the grid is bound.
            MySqlConnection myConnection = new MySqlConnection(Form1.shebeilianjiexinxi);
            myConnection.Open();

            MySqlDataAdapter mda = new MySqlDataAdapter("select * from 树视图 where 单位编码 = '1000'  order by sheetid", myConnection);
            mda.Fill(zyds, "树视图");

            // Plan rows due before the shortened cutoff whose 制造进展 is not '○'. The cutoff is
            // passed as a parameter, not spliced into the SQL text.
            mda = new MySqlDataAdapter("select 制造单位,制造步骤 from 产品计划表 where  计划交货日期 < @jiaohuoriqi and 制造进展 <> '○' order by sheetid", myConnection);
            mda.SelectCommand.Parameters.AddWithValue("@jiaohuoriqi", guzhangshijian1);
            mda.Fill(chanpinzhizhaods, "产品计划表");
            #endregion



            DataRow dr2 = dt1.NewRow();

            int nGsmTotal2 = 0;

            // Like section one, this requires the process tree to have at least one row. It groups
            // second-level steps under 第一级名称 using the same subtotal pattern.
            string nowbuchejiaoliu2 = zyds.Tables[0].Rows[0]["第一级名称"].ToString();

            int jiaoliucy2 = 0;


            for (int g = 0; g < zyds.Tables[0].Rows.Count; g++)
            {
                // Counts plan rows whose 制造步骤 text equals this step's 第二级名称.
                jiaoliucy2 = (this.chanpinzhizhaods.Tables[0].Select("制造步骤='" + zyds.Tables[0].Rows[g]["第二级名称"].ToString() + "'")).Length;


                if (nowbuchejiaoliu2 != zyds.Tables[0].Rows[g]["第一级名称"].ToString())
                {
                    if (nGsmTotal2 > 0)
                    {
                        dr2 = dt1.NewRow();
                        dr2[0] = nowbuchejiaoliu2;
                        dr2[1] = "小计";
                        dr2[2] = nGsmTotal2.ToString();
                        dt1.Rows.Add(dr2);
                    }
                    nowbuchejiaoliu2 = zyds.Tables[0].Rows[g]["第一级名称"].ToString();
                    nGsmTotal2 = jiaoliucy2;
                }
                else
                {
                    nGsmTotal2 = nGsmTotal2 + jiaoliucy2;
                }

                if (jiaoliucy2 > 0)
                {
                    dr2 = dt1.NewRow();
                    dr2[0] = zyds.Tables[0].Rows[g]["第一级名称"].ToString();
                    dr2[1] = zyds.Tables[0].Rows[g]["第二级名称"].ToString();
                    dr2[2] = jiaoliucy2.ToString();
                    dt1.Rows.Add(dr2);
                    nAll1 = nAll1 + jiaoliucy2;
                }

            }

            if (nGsmTotal2 > 0)
            {
                dr2 = dt1.NewRow();
                dr2[0] = nowbuchejiaoliu2;
                dr2[1] = "小计";
                dr2[2] = nGsmTotal2.ToString();
                dt1.Rows.Add(dr2);
            }


            // Unlike the other sections, the total label goes in column 0 (部门).
            dr2 = dt1.NewRow();
            dr2[0] = "合计";
            dr2[1] = "";
            dr2[2] = nAll1.ToString();
            dt1.Rows.Add(dr2);

            rowMergeView产品制造.DataSource = dt1;
            rowMergeView产品制造.MergeColumnNames.Add("部门");
            number = number + nAll1;

            myConnection.Close();

            #endregion

            #region 临时处置

            DataTable dt2 = new DataTable();

            dt2.Columns.AddRange(new DataColumn[] {
                          new DataColumn("工厂", typeof(string)),
                          new DataColumn("部门", typeof(string)),
                          new DataColumn("工作类别", typeof(string)),
                          new DataColumn("数目", typeof(string))});


            // Unfinished work records where the current company is either the recording company or
            // the handling company.
            lsczds = OptionData.ExSQLDataSet("select * from 基础表_工作记录_未完成工作 where 记录公司ID='" + Publec_Class.SystemCompanyID + "'  or  处理公司ID='" + Publec_Class.SystemCompanyID + "' ", "基础表_工作记录_未完成工作");

            int nAll2 = 0;

            for (int g = 0; g < bmxxds.Tables[0].Rows.Count; g++)
            {
                #region
                // A record matches a unit when either its handling or recording workshop is that
                // unit. A record whose two workshops are different units is therefore counted
                // under both, and twice in nAll2.
                lsczds.Tables[0].DefaultView.RowFilter = "处理车间ID='" + bmxxds.Tables[0].Rows[g]["机构编码"].ToString() + "' or 记录车间ID='" + bmxxds.Tables[0].Rows[g]["机构编码"].ToString() + "'";

                int k = lsczds.Tables[0].DefaultView.Count;

                if (k > 0)
                {
                    // Caret-delimited list of categories already output for this unit. Checking
                    // for "^cat^" rather than "cat" stops one category name from matching inside a
                    // longer one.
                    String lscz类别 = "^";

                    for (int h = 0; h < k; h++)
                    {
                        if (lscz类别.Contains("^" + lsczds.Tables[0].DefaultView[h]["工作类别"].ToString() + "^") == false)
                        {
                            lscz类别 = lscz类别 + lsczds.Tables[0].DefaultView[h]["工作类别"].ToString() + "^";

                            dr = dt2.NewRow();
                            dr[0] = bmxxds.Tables[0].Rows[g]["上一级名称"].ToString();
                            dr[1] = bmxxds.Tables[0].Rows[g]["机构名称"].ToString();
                            dr[2] = lsczds.Tables[0].DefaultView[h]["工作类别"].ToString();
                            // Per-category count: rows in the whole table with this 工作类别 and the
                            // same unit condition as the view filter.
                            dr[3] = (lsczds.Tables[0].Select("工作类别='" + lsczds.Tables[0].DefaultView[h]["工作类别"].ToString() + "' and (处理车间ID='" + bmxxds.Tables[0].Rows[g]["机构编码"].ToString() + "' or 记录车间ID='" + bmxxds.Tables[0].Rows[g]["机构编码"].ToString() + "')")).Length.ToString();
                            dt2.Rows.Add(dr);
                        }
                    }
                    nAll2 = nAll2 + k;


                    // Unit subtotal is k, the number of rows in the filtered view, which equals
                    // the sum of the category rows above it.
                    DataRow dr1 = dt2.NewRow();
                    dr1[0] = bmxxds.Tables[0].Rows[g]["上一级名称"].ToString();
                    dr1[1] = bmxxds.Tables[0].Rows[g]["机构名称"].ToString();
                    dr1[2] = "小计";
                    dr1[3] = k.ToString();
                    dt2.Rows.Add(dr1);
                }
                #endregion
            }

            dr2 = dt2.NewRow();
            dr2[1] = "合计";
            dr2[2] = "";
            dr2[3] = nAll2.ToString();
            dt2.Rows.Add(dr2);

            rowMergeView临时处置.DataSource = dt2;
            rowMergeView临时处置.MergeColumnNames.Add("工厂");
            rowMergeView临时处置.MergeColumnNames.Add("部门");

            number = number + nAll2;
            #endregion

            #region 工作记录

            DataTable dt3 = new DataTable();

            #region 添加列

            dt3.Columns.AddRange(new DataColumn[] {
                          new DataColumn("工厂", typeof(string)),
                          new DataColumn("部门", typeof(string)),
                          new DataColumn("内容", typeof(string)),
                          new DataColumn("数目", typeof(string))});

            #endregion

            //调取基础信息

            String zhibiaojichubiao = "表" + Publec_Class.SystemCompanyID + "工作记录基础信息";

            // Status values counted as abnormal in section four. Each one becomes a separate row
            // per unit.
            String[] rcpeixinneirong = { "警告", "故障", "检修", "维护" };

            // Builds "状态 = '警告' or 状态 = '故障' or 状态 = '检修' or 状态 = '维护'": the first value, then the
            // middle values h=1..2, and finally the last value with the closing quote.
            String rcpxzhuangtai = "状态 = '" + rcpeixinneirong[0];
            for (int h = 1; h < rcpeixinneirong.Length - 1; h++)
            {
                rcpxzhuangtai = rcpxzhuangtai + "' or 状态 = '" + rcpeixinneirong[h];
            }
            rcpxzhuangtai = rcpxzhuangtai + "' or 状态 = '" + rcpeixinneirong[rcpeixinneirong.Length - 1] + "'";


            // The table name is built from the company ID. Rows are fetched if they have an
            // abnormal status or a non-empty 下次巡检时间 earlier than the cutoff.
            rcglds = OptionData.ExSQLDataSet("select * from " + zhibiaojichubiao + " where " + rcpxzhuangtai + " or  (下次巡检时间 < '" + guzhangshijian + "' and 下次巡检时间<> '') ", zhibiaojichubiao);

            int rcpx = 0;

            for (int h = 0; h < bmxxds.Tables[0].Rows.Count; h++)
            {
                #region 判定有无到期巡检，统计到期未完成巡检项目
                // First pass for each unit: rows whose next inspection is overdue, shown as one
                // 未巡检 row.
                rcglds.Tables[0].DefaultView.RowFilter = "车间ID='" + bmxxds.Tables[0].Rows[h]["机构编码"].ToString() + "' and 下次巡检时间 <> '' and 下次巡检时间 < '" + guzhangshijian + "' ";

                int k = rcglds.Tables[0].DefaultView.Count;

                if (k > 0)
                {
                    dr = dt3.NewRow();
                    dr[0] = bmxxds.Tables[0].Rows[h]["上一级名称"].ToString();
                    dr[1] = bmxxds.Tables[0].Rows[h]["机构名称"].ToString();
                    dr[2] = "未巡检";
                    dr[3] = k.ToString();

                    dt3.Rows.Add(dr);
                }


                // Adds k even when it is zero.
                rcpx = rcpx + k;
                #endregion

                #region 在巡检期内的，计算状态不正常的数目--改为筛选到的数据，分成一工作单位多列
                // Second pass: rows of this unit with any listed status. A row that is both
                // overdue and abnormal is counted in k and in k1.
                rcglds.Tables[0].DefaultView.RowFilter = "车间ID='" + bmxxds.Tables[0].Rows[h]["机构编码"].ToString() + "' and (" + rcpxzhuangtai + ")";

                int k1 = rcglds.Tables[0].DefaultView.Count;

                if (k1 > 0)
                {
                    for (int i = 0; i < rcpeixinneirong.Length; i++)
                    {
                        // Splits k1 by status. The counts kk sum to k1 because the status filter
                        // is the OR of exactly these values.
                        int kk = rcglds.Tables[0].Select("状态='" + rcpeixinneirong[i] + "' and 车间ID='" + bmxxds.Tables[0].Rows[h]["机构编码"].ToString() + "' ").Length;

                        if (kk > 0)
                        {
                            dr = dt3.NewRow();
                            dr[0] = bmxxds.Tables[0].Rows[h]["上一级名称"].ToString();
                            dr[1] = bmxxds.Tables[0].Rows[h]["机构名称"].ToString();
                            dr[2] = rcpeixinneirong[i];
                            dr[3] = kk.ToString();

                            dt3.Rows.Add(dr);
                        }
                    }

                    rcpx = rcpx + k1;
                }
                #endregion

                #region 为防止巡检分行过多，引入使用小计分行但属性分多列的办法
                // Unit subtotal is overdue plus abnormal, matching what this unit added to rcpx.
                int hebic = k1 + k;
                if (hebic > 0)
                {
                    dr = dt3.NewRow();
                    dr[0] = bmxxds.Tables[0].Rows[h]["上一级名称"].ToString();
                    dr[1] = bmxxds.Tables[0].Rows[h]["机构名称"].ToString();
                    dr[2] = "小计";
                    dr[3] = hebic.ToString();
                    dt3.Rows.Add(dr);
                }
                #endregion
            }



            DataRow drh = dt3.NewRow();
            drh[1] = "合计";
            drh[3] = rcpx.ToString();

            dt3.Rows.Add(drh);


            rowMergeView日常管理.DataSource = dt3;
            rowMergeView日常管理.MergeColumnNames.Add("工厂");
            rowMergeView日常管理.MergeColumnNames.Add("部门");



            number = number + rcpx;
            #endregion
            // The title becomes the timestamp followed by the sum of all four section totals.
            this.Text = guzhangshijian + " 体检值：" + number.ToString();


            // Turns off column sorting on all four grids. User sorting would move the 小计 and 合计
            // rows away from the detail rows they follow.
            for (int i= 0; i < this.rowMergeView信息交流.Columns.Count; i++)
            {
                DataGridViewColumn c = rowMergeView信息交流.Columns[i];
                rowMergeView信息交流.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int i = 0; i < this.rowMergeView产品制造.Columns.Count; i++)
            {
                DataGridViewColumn c = rowMergeView产品制造.Columns[i];
                rowMergeView产品制造.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int i = 0; i < this.rowMergeView临时处置.Columns.Count; i++)
            {
                DataGridViewColumn c = rowMergeView临时处置.Columns[i];
                rowMergeView临时处置.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int i = 0; i < this.rowMergeView日常管理.Columns.Count; i++)
            {
                DataGridViewColumn c = rowMergeView日常管理.Columns[i];
                rowMergeView日常管理.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        private void rowMergeView信息交流_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
    }
}
