/*
 * Loads a sales allocation plan from an Excel workbook into 基础表_配置计划, filling product details from
 * the product master held in memory, and keeps a product-code mapping table up to date. The upload
 * handler truncates the plan table, loads the master once and, for each sheet row, filters that
 * master by product code; codes with no match keep the sheet's own values and are listed in
 * richTextBox说明 at the end. Two sheet layouts are handled: one row per product, or one row per
 * product with a column for each region. weihu_chanpinbianma adds codes missing from the mapping
 * table and rebinds the grid. The last handler reloads a finance tree-view table from a second
 * workbook.
 */
using zentedor.myclass;
using System;
using System.Data;
using System.Windows.Forms;

namespace zentedor.功能窗体
{
    public partial class 系统设置 : Form
    {
        /// <summary>
        /// Doubles single quotes so a value can sit inside a DataView RowFilter literal (the SQL
        /// takes its values as parameters). Null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void button上传配置计划_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the sheet 配置计划 from 系统设置.xlsx in Form1.DataPath; a sheet with no rows
                // stops here before anything is truncated.
                DataTable dataTable = Form1.NPOIclass.ReadFromExcel(Form1.DataPath + "\\系统设置.xlsx", "配置计划", 1, "");
                if (dataTable.Rows.Count == 0)
                {
                    MessageBox.Show("没有找到配置计划的相关信息，烦请检查！");
                }
                else
                {
                    // Truncation comes before any insert, so each upload replaces the whole plan
                    // rather than adding to it.
                    OptionData.ExSQL("truncate table  基础表_配置计划");
                    // The full product master is read once and then searched in memory through
                    // RowFilter for every sheet row, instead of querying once per row.
                    DataSet CP = OptionData.ExSQLDataSet("select 产品编码,产品名称,生产企业,规格牌号,等级, 产品大类, 产品中类 from 基础表_全部产品信息 ", "基础表_全部产品信息");
                    // Collects the product codes not found in the master, each preceded by a line
                    // break, for the report shown after the upload.
                    string str = "";
                    int counter;
                    string product_dalei;
                    string product_zhonglei;
                    string product_pinming;
                    string chanpin_qiye;
                    string chanpin_guigepaihao;
                    string chanpin_dengji;
                    int counter_to;
                    // The layout is chosen by whether the sheet has a 规格型号 column; without it, the
                    // per-region layout is assumed.
                    if (dataTable.Columns.Contains("规格型号"))
                    {
                        for (counter = 0; counter < dataTable.Rows.Count; counter++)
                        {
                            // Rows whose product code or plan quantity is blank, or only spaces,
                            // are skipped silently.
                            if (dataTable.Rows[counter]["产品编号"].ToString().Replace(" ", "") != "" && dataTable.Rows[counter]["当月配置计划量"].ToString().Replace(" ", "") != "")
                            {
                                product_dalei = "";
                                product_zhonglei = "";
                                // Sheet values serve as defaults; a master match overwrites them
                                // below, while 大类 and 中类 stay empty for an unmatched code.
                                product_pinming = dataTable.Rows[counter]["产品品名"].ToString().Replace(" ", "");
                                chanpin_qiye = dataTable.Rows[counter]["生产企业"].ToString().Replace(" ", "");
                                chanpin_guigepaihao = dataTable.Rows[counter]["规格型号"].ToString().Replace(" ", "");
                                chanpin_dengji = dataTable.Rows[counter]["等级"].ToString().Replace(" ", "");
                                // Spaces are stripped from the code before matching, so a sheet
                                // code written as "A 1" matches the master code "A1".
                                CP.Tables[0].DefaultView.RowFilter = "产品编码 = '" + EscapeSql(dataTable.Rows[counter]["产品编号"].ToString().Replace(" ", "")) + "'";
                                if (CP.Tables[0].DefaultView.Count > 0)
                                {
                                    product_dalei = CP.Tables[0].DefaultView[0]["产品大类"].ToString();
                                    product_zhonglei = CP.Tables[0].DefaultView[0]["产品中类"].ToString();
                                    product_pinming = CP.Tables[0].DefaultView[0]["产品名称"].ToString().Replace(" ", "");
                                    chanpin_qiye = CP.Tables[0].DefaultView[0]["生产企业"].ToString().Replace(" ", "");
                                    chanpin_guigepaihao = CP.Tables[0].DefaultView[0]["规格牌号"].ToString().Replace(" ", "");
                                    chanpin_dengji = CP.Tables[0].DefaultView[0]["等级"].ToString().Replace(" ", "");
                                }
                                else
                                {
                                    str = str + "\r\n" + dataTable.Rows[counter]["产品编号"].ToString();
                                }
                                double num = 0.0;
                                double num2 = Convert.ToDouble(dataTable.Rows[counter]["当月配置计划量"].ToString());
                                double num3 = 0.0;
                                double num4 = 0.0;
                                double num5 = 0.0;
                                if (dataTable.Rows[counter]["月累计买断量"].ToString().Replace(" ", "") != "")
                                {
                                    num3 = Convert.ToDouble(dataTable.Rows[counter]["月累计买断量"].ToString());
                                }
                                // Remaining allocation is the plan minus the monthly buyout; for
                                // example, a plan of 100 with 30 bought out gives 70, and a blank
                                // buyout gives the full 100.
                                num = num2 - num3;
                                if (dataTable.Rows[counter]["日累计买断量"].ToString().Replace(" ", "") != "")
                                {
                                    num4 = Convert.ToDouble(dataTable.Rows[counter]["日累计买断量"].ToString());
                                }
                                if (dataTable.Rows[counter]["买断比例%"].ToString().Replace(" ", "") != "")
                                {
                                    num5 = Convert.ToDouble(dataTable.Rows[counter]["买断比例%"].ToString());
                                }
                                string sql = "insert into 基础表_配置计划(产品编码, 产品描述, 销售组织, 配置量, 产品大类, 产品中类,  产品品名,生产企业,等级,规格牌号, 当月配置计划量, 日买断量, 月买断量, 买断比例) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13)";
                                // Parameter order follows the column list: num goes to 配置量, num2
                                // to 当月配置计划量, num4 to 日买断量, num3 to 月买断量 and num5 to 买断比例.
                                OptionData.ExSQL(sql, dataTable.Rows[counter]["产品编号"].ToString().Replace(" ", ""), dataTable.Rows[counter]["产品描述"].ToString().Replace(" ", ""), dataTable.Rows[counter]["销售大区"].ToString().Replace(" ", ""), num, product_dalei, product_zhonglei, product_pinming, chanpin_qiye, chanpin_dengji, chanpin_guigepaihao, num2, num4, num3, num5);
                            }
                        }
                    }
                    else
                    {
                        // The region names are also the column names read from each sheet row, and
                        // each one becomes the 销售组织 value of its insert.
                        string[] array2 = new string[]
                        {
                            "东北",
                            "西北",
                            "华东",
                            "华北",
                            "华南",
                            "西南"
                        };
                        for (counter_to = 0; counter_to < dataTable.Rows.Count; counter_to++)
                        {
                            // A row needs both 合计 and a product code; 合计 only acts as a filter
                            // here and is never stored.
                            if (dataTable.Rows[counter_to]["合计"].ToString().Replace(" ", "") != "" && dataTable.Rows[counter_to]["产品编号"].ToString().Replace(" ", "") != "")
                            {
                                product_pinming = dataTable.Rows[counter_to]["产品品名"].ToString().Replace(" ", "");
                                chanpin_qiye = dataTable.Rows[counter_to]["生产企业"].ToString().Replace(" ", "");
                                chanpin_guigepaihao = dataTable.Rows[counter_to]["规格牌号"].ToString().Replace(" ", "");
                                // This layout takes 规格牌号 and 产品等级 from the sheet, where the other
                                // layout uses 规格型号 and 等级.
                                chanpin_dengji = dataTable.Rows[counter_to]["产品等级"].ToString().Replace(" ", "");
                                CP.Tables[0].DefaultView.RowFilter = "产品编码 = '" + EscapeSql(dataTable.Rows[counter_to]["产品编号"].ToString().Replace(" ", "")) + "'";
                                if (CP.Tables[0].DefaultView.Count > 0)
                                {
                                    product_pinming = CP.Tables[0].DefaultView[0]["产品名称"].ToString().Replace(" ", "");
                                    chanpin_qiye = CP.Tables[0].DefaultView[0]["生产企业"].ToString().Replace(" ", "");
                                    chanpin_guigepaihao = CP.Tables[0].DefaultView[0]["规格牌号"].ToString().Replace(" ", "");
                                    chanpin_dengji = CP.Tables[0].DefaultView[0]["等级"].ToString().Replace(" ", "");
                                }
                                else
                                {
                                    str = str + "\r\n" + dataTable.Rows[counter_to]["产品编号"].ToString();
                                }
                                // Each region cell that is not blank yields one row; a product
                                // with values only under 华东 and 华南 gives two rows with those
                                // quantities as 配置量. Here 大类 and 中类 come from the sheet, not the
                                // master.
                                for (int i = 0; i < array2.Length; i++)
                                {
                                    if (dataTable.Rows[counter_to][array2[i].ToString()].ToString().Replace(" ", "") != "")
                                    {
                                        string sql2 = "insert into 基础表_配置计划(产品编码, 产品描述, 月份, 销售组织, 配置量, 产品大类, 产品中类, 产品品名,生产企业,等级,规格牌号) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10)";
                                        OptionData.ExSQL(sql2, dataTable.Rows[counter_to]["产品编号"].ToString().Replace(" ", ""), dataTable.Rows[counter_to]["产品描述"].ToString().Replace(" ", ""), dataTable.Rows[counter_to]["月份"].ToString().Replace(" ", ""), array2[i].ToString(), Convert.ToDouble(dataTable.Rows[counter_to][array2[i].ToString()].ToString()), dataTable.Rows[counter_to]["产品大类"].ToString().Replace(" ", ""), dataTable.Rows[counter_to]["产品中类"].ToString().Replace(" ", ""), product_pinming, chanpin_qiye, chanpin_dengji, chanpin_guigepaihao);
                                    }
                                }
                            }
                        }
                    }
                    // The completion message appears even when some codes were unmatched; those
                    // codes are written to richTextBox说明 afterwards.
                    MessageBox.Show("完成了配置计划上传！");
                    if (str != "")
                    {
                        this.richTextBox说明.Text = "以下产品没有维护到系统中，烦请检查：\r\n" + str;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reduces the rows of result_guolv's default view to distinct combinations of seven
        /// product columns, so any filter or sort already on that view applies. Each code not yet
        /// in 基础表_流通费用_统计产品_产品编码 gets a row with 属性 and 名称 looked up in 基础表_流通费用_统计产品, and the grid
        /// is then rebound to the updated table.
        /// </summary>
        private void weihu_chanpinbianma(DataTable result_guolv)
        {
            DataView defaultView = result_guolv.DefaultView;
            string[] columns = new string[]
            {
                "产品编码",
                "产品大类",
                "产品中类",
                "产品品名",
                "规格牌号",
                "等级",
                "生产企业"
            };
            DataTable table = defaultView.ToTable(true, columns);
            DataTable dataTable = OptionData.ExSQLDataSet("select * from 基础表_流通费用_统计产品 ", "基础表_流通费用_统计产品").Tables[0];
            DataTable dataTable2 = OptionData.ExSQLDataSet("select * from 基础表_流通费用_统计产品_产品编码 ", "基础表_流通费用_统计产品_产品编码").Tables[0];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                dataTable2.DefaultView.RowFilter = "产品编码 = '" + EscapeSql(table.Rows[i]["产品编码"].ToString().Replace(" ", "")) + "'";
                // Codes already present in the mapping table are left unchanged, so existing rows
                // are never updated here.
                if (dataTable2.DefaultView.Count == 0)
                {
                    // Defaults used when no statistics product matches: 属性 "固体" and the product's
                    // own 中类 as 名称.
                    string text = "固体";
                    string text2 = table.Rows[i]["产品中类"].ToString().Replace(" ", "");
                    // A match needs the same 生产企业 and a 名称 equal to any one of the product's 大类,
                    // 中类 or 品名.
                    dataTable.DefaultView.RowFilter = string.Concat(new string[]
                    {
                        "生产企业 = '",
                        EscapeSql(table.Rows[i]["生产企业"].ToString()),
                        "' and (名称 = '",
                        EscapeSql(table.Rows[i]["产品大类"].ToString().Replace(" ", "")),
                        "'  or  名称 = '",
                        EscapeSql(table.Rows[i]["产品中类"].ToString().Replace(" ", "")),
                        "'  or 名称 = '",
                        EscapeSql(table.Rows[i]["产品品名"].ToString().Replace(" ", "")),
                        "'  )"
                    });
                    // When several statistics rows match, the first row of the filtered view
                    // decides 名称 and 属性.
                    if (dataTable.DefaultView.Count > 0)
                    {
                        text2 = dataTable.DefaultView[0]["名称"].ToString();
                        text = dataTable.DefaultView[0]["属性"].ToString();
                    }
                    // Every inserted row gets the literal region '东北'; this uses the field str,
                    // not the local str of the upload handler.
                    this.str = "insert into 基础表_流通费用_统计产品_产品编码(销售大区,产品编码,生产企业,产品品名,等级,产品大类,产品中类,规格牌号,属性,名称) values( '东北', @p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)";
                    this.OptionData.ExSQL(this.str, table.Rows[i]["产品编码"].ToString().Replace(" ", ""), table.Rows[i]["生产企业"].ToString().Replace(" ", ""), table.Rows[i]["产品品名"].ToString().Replace(" ", ""), table.Rows[i]["等级"].ToString().Replace(" ", ""), table.Rows[i]["产品大类"].ToString().Replace(" ", ""), table.Rows[i]["产品中类"].ToString().Replace(" ", ""), table.Rows[i]["规格牌号"].ToString().Replace(" ", ""), text, text2);
                }
            }
            // The table is read again after the inserts so the grid shows the new rows; its
            // columns are cleared first so they are rebuilt from the new source.
            DataTable dataSource = OptionData.ExSQLDataSet("select * from 基础表_流通费用_统计产品_产品编码 ", "基础表_流通费用_统计产品_产品编码").Tables[0];
            this.rowMergeView1.Columns.Clear();
            this.rowMergeView1.DataSource = dataSource;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button_树视图_财务表_Click(object sender, EventArgs e)
        {
            // The table is emptied before the import, so the workbook's sheet fully replaces its
            // contents, and an empty sheet leaves it empty.
            OptionData.ExSQL("truncate table  基础表_数据处理_财务表_树视图");
            // Reads the sheet 财务表_树视图 from 上传报表.xlsx through Form1.npoihelper, then daoru_shujv
            // writes the rows into the named table.
            DataTable result_shuju = Form1.npoihelper.ReadFromExcel(Form1.DataPath + "\\上传报表.xlsx", "财务表_树视图", 1, "");
            Form1.jichulei.daoru_shujv(result_shuju, "基础表_数据处理_财务表_树视图");
            MessageBox.Show("OK!");
        }
    }
}
