/*
 * Shows work records in a grid with a details text panel, an attachment list, an Excel export and
 * a Word export. All loading goes through chushijiemian. It runs in one of two modes, chosen by
 * jichuxinxigzjl. When that is empty, the form is an MDI child filtered by company, factory, plant
 * and tree node. Otherwise it is a standalone window filtered by a "factory^plant^location" key.
 * Each load keeps the raw query result in ds and builds a display table dtdt that is bound to
 * rowMergeEEM信息. The hidden "ds行号" column maps a clicked grid row back to its ds row through
 * eemrow. Every later handler reads the selected record through that index.
 */
using System;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using zentedor.功能窗体.子窗体;
using zentedor.myclass;

using Excel = Microsoft.Office.Interop.Excel;

namespace zentedor.功能窗体.工作记录
{
    public partial class 工作记录_工作记录 : Form
    {
        /// <summary>
        /// Tree node context: treeviewID, treeviewFirstName and treeviewContent select the record
        /// scope in the constructor and in chushijiemian.
        /// </summary>
        public ClassTreeviewInfo TreeviewInfo;
        public string factoryID;
        public string plantID;
        /// <summary>
        /// Table name picked by chushijiemian; 删除文件ToolStripMenuItem1_Click reuses it for its
        /// update, so it must match the table ds was read from.
        /// </summary>
        public string biaoming;
        public Bitmap img;
        /// <summary>
        /// Mode switch. An empty string means the scoped list view; otherwise it holds
        /// "factoryID^plantID^基础信息位置", as built by button相关记录_Click.
        /// </summary>
        public string jichuxinxigzjl;
        public Form1 form1parent;
        /// <summary>
        /// Row index of the last clicked attachment row, set in rowMergeView日常管理相关文件_CellMouseClick
        /// and read by the delete handler.
        /// </summary>
        int xinxiwenjianhang;
        /// <summary>
        /// Holds the single document viewer this form keeps open; a new double-click closes the
        /// previous one first.
        /// </summary>
        OFFICE窗体显示 childxiaoxiwenjian;

        public 工作记录_工作记录(Form1 parent, ClassTreeviewInfo TrInfo, string facID, string plID, string jcxxgzji, string wcqkpd)
        {
            InitializeComponent();
            jichuxinxigzjl = jcxxgzji;
            // With no key, the form is embedded in the MDI parent as a borderless, non-top-level
            // child that fills the client area; with a key it stays an ordinary top-level window.
            if (jcxxgzji == "")
            {
                this.MdiParent = parent;
                this.TopLevel = false;
                this.Dock = DockStyle.Fill;
                this.FormBorderStyle = FormBorderStyle.None;
            }
            TreeviewInfo = TrInfo;
            rowMergeEEM信息.TopLeftHeaderCell.Value = "ID";
            factoryID = facID;
            plantID = plID;
            form1parent = parent;
            wanchengqingkuangpanduan = wcqkpd;
            // The "100" node opens with every 记录内容 shown instead of only the node's own content.
            if (TreeviewInfo.treeviewID == "100")
            {
                chakanneirong = "全部记录";
            }
            // Creation is offered only when the viewed plant is the user's own plant and the node
            // carries a 记录大类.
            if (plantID == Publec_Class.UserPlantID && TreeviewInfo.treeviewFirstName != "")
            {
                创建新记录ToolStripMenuItem.Enabled = true;
            }
            // Loads the grid before the form is first shown; the fields it needs are already set
            // above.
            chushijiemian();
        }
        /// <summary>
        /// Field initializers like this one run before the constructor body, so chushijiemian can
        /// use OptionData and ds when the constructor calls it.
        /// </summary>
        public ClassOptionData OptionData = new ClassOptionData();
        public string gongzuojiluID = "";
        public DataSet ds = new DataSet();
        public string str = "";
        /// <summary>
        /// Completion state. It picks the table in scoped mode and is passed on to detail windows;
        /// chushijiemian rewrites it from wanchengqingkuangpanduan in keyed mode.
        /// </summary>
        public string wanchengqingkuang = "未完成";
        /// <summary>
        /// Draws a 1-based sequence number in each row header after the row paints. For example,
        /// row index 0 shows "1", so the numbers follow the current display order.
        /// </summary>
        private void rowMergeEEM信息_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //行表头格式
            Rectangle rectangle;
            Rectangle r1 = e.RowBounds;
            Point pp = r1.Location;
            // The header rectangle is 4 pixels narrower than RowHeadersWidth and spans the full
            // row height, so the number is centered both ways.
            rectangle = new Rectangle(pp.X, e.RowBounds.Location.Y, this.rowMergeEEM信息.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                 rowMergeEEM信息.RowHeadersDefaultCellStyle.Font,
                 rectangle, rowMergeEEM信息.RowHeadersDefaultCellStyle.ForeColor,
                 TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// Switches to completed records: it clears the scope override and sets both completion
        /// fields, so both modes pick the completed table.
        /// </summary>
        private void 查看完成记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chakanneirong = "";
            wanchengqingkuangpanduan = "完成";
            wanchengqingkuang = "完成";
            // The two view items act as a toggle: only the item for the state not being shown
            // stays enabled.
            查看未完成记录ToolStripMenuItem.Enabled = true;
               查看完成记录ToolStripMenuItem.Enabled = false;
            chushijiemian();
        }

        /// <summary>
        /// Keeps the current completion state and only drops the 记录内容/记录大类 filters in scoped mode;
        /// keyed mode ignores chakanneirong.
        /// </summary>
        private void 查看全部记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chakanneirong = "全部记录";
            chushijiemian();
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chushijiemian();
        }
        /// <summary>
        /// Scope override. "全部记录" removes the tree node content filter and merges the 项目 and 属性
        /// columns.
        /// </summary>
        public string chakanneirong = "";
        /// <summary>
        /// Completion state requested by the caller or the menu; only keyed mode reads it.
        /// </summary>
        public string wanchengqingkuangpanduan = "";
        private void 查看未完成记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chakanneirong = "";
            wanchengqingkuangpanduan = "未完成";
            wanchengqingkuang = "未完成";
               查看未完成记录ToolStripMenuItem.Enabled = false;
            查看完成记录ToolStripMenuItem.Enabled = true;
            chushijiemian();
        }

        /// <summary>
        /// Opens an empty detail window in the "未完成" state, using gongzuojiluID and the current
        /// tree node.
        /// </summary>
        private void 创建维护记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            工作记录_信息明细 aa = new 工作记录_信息明细(gongzuojiluID, TreeviewInfo, "", "", "","未完成");
            aa.Show();
        }

        private void rowMergeEEM信息_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // eemrow is -1 until a data row has been clicked, and again after every reload.
            if (eemrow == -1)
            {
                return;
            }
            // The ID fields have their spaces removed before they go to the detail window; the
            // window gets the current completion state so it works on the matching table.
            工作记录_信息明细 aa = new 工作记录_信息明细(ds.Tables[0].Rows[eemrow]["记录ID"].ToString().Replace(" ", ""), TreeviewInfo, ds.Tables[0].Rows[eemrow]["基础信息ID"].ToString().Replace(" ", ""), ds.Tables[0].Rows[eemrow]["基础信息名称"].ToString().Replace(" ", ""),"", wanchengqingkuang);
            aa.Show();
        }
        /// <summary>
        /// Index into ds.Tables[0] of the selected record, or -1 when none is selected.
        /// </summary>
        public int eemrow = -1;
        private void rowMergeEEM信息_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on a column header has a row index of -1 and is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Reads the hidden "ds行号" value rather than e.RowIndex, so the ds row is still found
            // after the grid is re-sorted or rows are removed from dtdt.
            eemrow = Convert.ToInt32(rowMergeEEM信息.Rows[e.RowIndex].Cells["ds行号"].Value.ToString().Replace(" ", ""));
            button相关记录.Visible = false;
            // Clears attachment state left over from the previous selection before this record's
            // data is shown.
            filezhaopian = "";
            filewendang = "";
            fileName = "";
            rowMergeView日常管理相关文件.Visible = false;
            删除文件ToolStripMenuItem1.Visible = false;
            导出文档ToolStripMenuItem.Visible = true;

            // The related-records button is offered only when the record is linked to a 基础信息ID.
            if (ds.Tables[0].Rows[eemrow]["基础信息ID"].ToString().Replace(" ", "") != "" )
            {
                button相关记录.Visible = true;
            }
            // Builds the detail text as fourteen numbered sections. The 检查 column is run through
            // wenbenchuli twice, with flag 0 for section 8 and flag 1 for section 14, so one
            // stored value feeds two sections.
            string neirong = "★1、内容\r\n" + ds.Tables[0].Rows[eemrow]["内容"].ToString().TrimEnd()+
                   "\r\n★2、位置和岗位\r\n" + ds.Tables[0].Rows[eemrow]["位置和岗位"].ToString().TrimEnd()+
                   "\r\n★3、原因\r\n" + ds.Tables[0].Rows[eemrow]["原因"].ToString().TrimEnd() +
                   "\r\n★4、工作方法\r\n" + ds.Tables[0].Rows[eemrow]["工作方法"].ToString().TrimEnd() +
                   "\r\n★5、危险源\r\n" + ds.Tables[0].Rows[eemrow]["危险源"].ToString().TrimEnd() +
                   "\r\n★6、计划\r\n" + ds.Tables[0].Rows[eemrow]["计划"].ToString().TrimEnd() +
                   "\r\n★7、执行\r\n" + ds.Tables[0].Rows[eemrow]["执行"].ToString().TrimEnd() +
                   "\r\n★8、检查\r\n" + Form1.jichulei.wenbenchuli( ds.Tables[0].Rows[eemrow]["检查"].ToString(),0).TrimEnd()+
                   "\r\n★9、处理和反馈\r\n" + ds.Tables[0].Rows[eemrow]["处理和反馈"].ToString().TrimEnd() +
                   "\r\n★10、发现人员：" + ds.Tables[0].Rows[eemrow]["发现人员"].ToString().TrimEnd() +
                   "；提报人员：" + ds.Tables[0].Rows[eemrow]["提报人员"].ToString().TrimEnd() +
                   "；处理人员：" + ds.Tables[0].Rows[eemrow]["处理人员"].ToString().TrimEnd() +
                   "\r\n★11、处理单位：" + ds.Tables[0].Rows[eemrow]["处理公司"].ToString().TrimEnd() +
                  ds.Tables[0].Rows[eemrow]["处理工厂"].ToString().TrimEnd() +
                   ds.Tables[0].Rows[eemrow]["处理车间"].ToString().TrimEnd() +
                   "\r\n★12、发现时间：" + ds.Tables[0].Rows[eemrow]["发现时间"].ToString().TrimEnd() +
                   "；开始处理时间：" + ds.Tables[0].Rows[eemrow]["开始处理时间"].ToString().TrimEnd() +
                   "；结束处理时间：" + ds.Tables[0].Rows[eemrow]["结束处理时间"].ToString().TrimEnd() +
                   "\r\n★13、相关基础信息：" + ds.Tables[0].Rows[eemrow]["基础信息名称"].ToString().TrimEnd() +
                   "\r\n★14、工作前安全分析：" + Form1.jichulei.wenbenchuli(ds.Tables[0].Rows[eemrow]["检查"].ToString().TrimEnd(),1) ;
            richText信息.Clear();
            richText信息.Text = neirong;
            // The attachment grid appears only when 相关文档 holds non-blank text.
            if (ds.Tables[0].Rows[eemrow]["相关文档"].ToString().Replace(" ", "")!="")
            {
                rowMergeView日常管理相关文件.Visible = true;
                DataTable dt = new DataTable();
                DataColumnCollection columns = dt.Columns;
                columns.AddRange(new DataColumn[] { new DataColumn("文件名称", typeof(string)),
                                 new DataColumn("车间", typeof(string)),
                                 new DataColumn("工厂", typeof(string)),
                                 new DataColumn("公司", typeof(string)),
                                 new DataColumn("车间ID", typeof(string)),
                                  new DataColumn("上传时间", typeof(string)),
                                 new DataColumn("文件大小", typeof(string)),
                                  new DataColumn("上传人", typeof(string)),
                                 new DataColumn("上传人id", typeof(string))});
                // 相关文档 is a list of "★"-prefixed entries, each with up to nine "^"-separated
                // fields in the column order above. All spaces are stripped first, so file names
                // are shown without spaces.
                string s = ds.Tables[0].Rows[eemrow]["相关文档"].ToString().Replace(" ", "");
                string[] bumen = s.Split('★');
                // Without any "★" there is no entry to parse. The text before the first "★" (index
                // 0) is always skipped.
                if (bumen.Length == 1)
                {// 未找到有效内容
                    return;
                }
                // Example: "★a.doc^P^F^C^7^t^1KB^u^9" yields one row with 文件名称 "a.doc" and 上传人id
                // "9".
                for (int a = 1; a < bumen.Length; a++)
                {
                    string[] bm = bumen[a].Split('^');
                    DataRow newRow = dt.NewRow();

                    // Fields are stored by position; an entry with more than nine fields makes
                    // newRow[x] throw.
                    for (int x = 0; x < bm.Length; x++)
                    {
                        newRow[x] = bm[x];
                    }
                    dt.Rows.Add(newRow);
                }

                // Groups the files by 车间ID and puts the newest upload first within each group.
                // Both are string columns, so the ordering is textual.
                dt.DefaultView.Sort = ("车间ID,上传时间 desc");
                rowMergeView日常管理相关文件.DataSource = dt.DefaultView;
                // ID, factory and company columns stay in the table for the delete handler but are
                // hidden from view.
                rowMergeView日常管理相关文件.Columns["车间ID"].Visible = false;
                rowMergeView日常管理相关文件.Columns["上传人id"].Visible = false;
                rowMergeView日常管理相关文件.Columns["工厂"].Visible = false;
                rowMergeView日常管理相关文件.Columns["公司"].Visible = false;
                rowMergeView日常管理相关文件.Columns["车间"].HeaderText = "部门";
                rowMergeView日常管理相关文件.Columns["文件名称"].Frozen = true;
                rowMergeView日常管理相关文件.Columns["文件名称"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                rowMergeView日常管理相关文件.Columns["文件名称"].Width = 150;
            }
        }

        private void richText信息_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (eemrow == -1)
            {
                return;
            }
            // Opens an enlarged view of the detail text under the record's 名称.
            工作记录_文档窗口放大 aa = new 工作记录_文档窗口放大(richText信息.Text, ds.Tables[0].Rows[eemrow]["名称"].ToString().Replace(" ", ""),fileName);
            aa.Show();
        }

        private void button相关记录_Click(object sender, EventArgs e)
        {
            Form1 form1parent1 = form1parent;
            ClassTreeviewInfo TreeviewInfo1 = TreeviewInfo;
            string factory1ID = "";
            string plant1ID = "";
            // Opens a second instance of this form in keyed mode, with the record's 记录工厂ID, 记录车间ID
            // and 基础信息位置 joined by "^". Its empty factory and plant IDs leave the creation menu
            // disabled. It starts on "未完成".
            工作记录_工作记录 aa = new 工作记录_工作记录(form1parent1, TreeviewInfo1, factory1ID, plant1ID, ds.Tables[0].Rows[eemrow]["记录工厂ID"].ToString().Replace(" ", "") + "^" + ds.Tables[0].Rows[eemrow]["记录车间ID"].ToString().Replace(" ", "") + "^" + ds.Tables[0].Rows[eemrow]["基础信息位置"].ToString().Replace(" ", "") + "",  "未完成");
            aa.Show();
        }

        private void 导出全部记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports every row of ds, not only the rows still shown after 查看预案 has filtered the
            // grid.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            DataTable dt = new DataTable();
            DataColumnCollection columns = dt.Columns;
            columns.AddRange(new DataColumn[] { new DataColumn("作业项目", typeof(string)),
                                 new DataColumn("单位名称", typeof(string)),
                                 new DataColumn("车间名称", typeof(string)),
                                 new DataColumn("作业名称", typeof(string)),
                                 new DataColumn("作业类别", typeof(string)),
                                 new DataColumn("作业地点", typeof(string)),
                                 new DataColumn("开始时间", typeof(string)),
                                 new DataColumn("结束时间", typeof(string)),
                                 new DataColumn("作业原因", typeof(string)),
                                 new DataColumn("作业内容", typeof(string)),
                                 new DataColumn("作业进展", typeof(string)),
                                 new DataColumn("作业单位", typeof(string)),
                                 new DataColumn("危险内容", typeof(string))
            });
            // Each record becomes one of 13 export columns: project and category are joined, and
            // four text fields are reduced by neirongchuli.
            for (int a = 0; a < ds.Tables[0].Rows.Count; a++)
            {
                DataRow newRow = dt.NewRow();
                newRow[0] = ds.Tables[0].Rows[a]["记录内容"].ToString() + ds.Tables[0].Rows[a]["记录大类"].ToString();
                newRow[1] = ds.Tables[0].Rows[a]["记录工厂"].ToString();
                newRow[2] = ds.Tables[0].Rows[a]["记录车间"].ToString();
                newRow[3] = ds.Tables[0].Rows[a]["名称"].ToString();
                newRow[4] = ds.Tables[0].Rows[a]["工作类别"].ToString();
                newRow[5] = neirongchuli(ds.Tables[0].Rows[a]["位置和岗位"].ToString());
                newRow[6] = ds.Tables[0].Rows[a]["开始处理时间"].ToString();
                newRow[7] = ds.Tables[0].Rows[a]["结束处理时间"].ToString();
                newRow[8] = neirongchuli(ds.Tables[0].Rows[a]["原因"].ToString());
                newRow[9] = neirongchuli(ds.Tables[0].Rows[a]["内容"].ToString());
                newRow[10] = neirongchuli(ds.Tables[0].Rows[a]["执行"].ToString());
                // The handling unit is factory plus plant with no separator; for example "F1" and
                // "P2" give "F1P2".
                newRow[11] = ds.Tables[0].Rows[a]["处理工厂"].ToString() + ds.Tables[0].Rows[a]["处理车间"].ToString();
                newRow[12] = neirongchuli(ds.Tables[0].Rows[a]["危险源"].ToString());
                dt.Rows.Add(newRow);
            }
            if (dt.Rows.Count == 0)
            {
                return;
            }

            // The date string from thisdate serves as both the default file name suffix and the
            // sheet and title arguments to DataTableToExcel.
            string fname =  Form1.jichulei.thisdate();
            SaveFileDialog fdi = new SaveFileDialog();
            fdi.FileName = "工作记录-" + fname + ".xls";
            fdi.Filter = "xls文件|*.xls;*.xlsx";

            if (fdi.ShowDialog() == DialogResult.OK)
            {
                string path1 = fdi.FileName;
                Form1.NPOIclass.DataTableToExcel(dt, 0, "", fname, path1, fname, "");

            }

        }
        /// <summary>
        /// Doubles every single quote, so a value embedded in the quoted SQL literals below keeps
        /// its quotes paired; null gives "". For example, "a'b" becomes "a''b".
        /// </summary>
        private static string sqlzhuanyi(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }
        /// <summary>
        /// Resets the selection and the panels, queries ds by the current mode, rebuilds dtdt,
        /// configures the merged columns and shows a per-category count summary. Every view change
        /// and refresh goes through here.
        /// </summary>
        private void chushijiemian()
        {
            // Unbinding first, and resetting eemrow to -1, keeps later handlers from using indices
            // into the previous result.
            rowMergeEEM信息.DataSource = null;
            richText信息.Clear();
            rowMergeView日常管理相关文件.Visible = false;
            eemrow = -1;
            button相关记录.Visible = false;
            删除文件ToolStripMenuItem1.Visible = false;
            if (jichuxinxigzjl == "")
            {
                biaoming = "基础表_工作记录_未完成工作";
                // Completed records live in a per-company table whose name embeds SystemCompanyID;
                // open records share one table.
                if (wanchengqingkuang == "完成")
                {
                    biaoming = "表" + Publec_Class.SystemCompanyID + "工作记录";
                }
                if (chakanneirong == "全部记录")
                {
                    // A record matches when its recording side or its handling side belongs to the
                    // company, so records handled for other units also appear.
                    if (factoryID == "" && plantID == "")
                    {
                        str = "select * from " + biaoming + " where 记录公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "'  or  处理公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "' ";
                    }
                    else if (factoryID != "" && plantID == "")
                    {
                        str = "select * from  " + biaoming + " where ( 记录公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "' and 记录工厂ID='" + sqlzhuanyi(factoryID) + "' ) or (处理公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "' and 处理工厂ID='" + sqlzhuanyi(factoryID) + "' )";
                    }
                    else
                    {
                        // Reached whenever plantID is set, and then matches on both factory and
                        // plant.
                        str = "select * from  " + biaoming + " where ( 记录公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "' and 记录工厂ID='" + sqlzhuanyi(factoryID) + "' and 记录车间ID='" + sqlzhuanyi(plantID) + "') or ( 处理公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "' and 处理工厂ID='" + sqlzhuanyi(factoryID) + "' and 处理车间ID='" + sqlzhuanyi(plantID) + "')  ";
                    }
                }
                else
                {
                    // Without the override, the query is limited to the node's treeviewContent,
                    // and below also to its 记录大类 when the node has one.
                    if (factoryID == "" && plantID == "")
                    {
                        str = "select * from " + biaoming + " where (记录公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "'  or  处理公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID)
                            + "' )and 记录内容='" + sqlzhuanyi(TreeviewInfo.treeviewContent) + "' ";
                    }
                    else if (factoryID != "" && plantID == "")
                    {
                        str = "select * from  " + biaoming + " where(( 记录公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "' and 记录工厂ID='" + sqlzhuanyi(factoryID) + "') or (处理公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "' and 处理工厂ID='" + sqlzhuanyi(factoryID) + "' )) and 记录内容='" + sqlzhuanyi(TreeviewInfo.treeviewContent) + "' ";
                    }
                    else
                    {
                        str = "select * from  " + biaoming + " where ((记录公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "' and 记录工厂ID='" + sqlzhuanyi(factoryID) + "' and 记录车间ID='" + sqlzhuanyi(plantID) + "' ) or ( 处理公司ID='" + sqlzhuanyi(Publec_Class.SystemCompanyID) + "' and 处理工厂ID='" + sqlzhuanyi(factoryID) + "' and 处理车间ID='" + sqlzhuanyi(plantID) + "') ) and 记录内容='" + sqlzhuanyi(TreeviewInfo.treeviewContent) + "' ";
                    }
                    if (TreeviewInfo.treeviewFirstName != "")
                    {
                        str = str + " and 记录大类 = '" + sqlzhuanyi(TreeviewInfo.treeviewFirstName) + "'";
                    }
                }
                // The ORDER BY keeps records of the same project, category and unit together, so
                // the merged columns can join adjacent equal cells.
                str += "order by 记录内容,记录大类,记录公司ID,记录工厂ID,记录车间ID,发现时间";
                ds = OptionData.ExSQLDataSet(str, biaoming);
                // An empty result in scoped mode returns silently and leaves the grid unbound.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }
            }
            else
            {

                // Keyed mode derives the completion state and table from wanchengqingkuangpanduan
                // and sets the toggle items to match.
                if (wanchengqingkuangpanduan == "完成")
                {
                    wanchengqingkuang = "完成";
                    biaoming = "表" + Publec_Class.SystemCompanyID + "工作记录";
                    查看未完成记录ToolStripMenuItem.Enabled = true;
                    查看完成记录ToolStripMenuItem.Enabled = false;
                }
                else
                {
                    wanchengqingkuang = "未完成";
                    biaoming = "基础表_工作记录_未完成工作";
                    查看未完成记录ToolStripMenuItem.Enabled = false;
                    查看完成记录ToolStripMenuItem.Enabled = true;

                }
                // The key must have at least three "^"-separated parts: factory ID, plant ID and
                // 基础信息位置.
                string[] aa = jichuxinxigzjl.Split('^');
                str = "select * from " + biaoming + " where 记录工厂ID='" + sqlzhuanyi(aa[0]) + "' and 记录车间ID='" + sqlzhuanyi(aa[1]) + "' and 基础信息位置='" + sqlzhuanyi(aa[2]) + "' order by 基础信息名称";
                ds = OptionData.ExSQLDataSet(str, biaoming);
                // Unlike scoped mode, an empty keyed result is reported to the user.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("没有相关工作记录！");
                    return;
                }
            }
            // The window title uses the first row's 基础信息名称 and the completion state, for example
            // "X_未完成作业".
            Text = ds.Tables[0].Rows[0]["基础信息名称"].ToString() + "_" + wanchengqingkuang + "作业";
            // The display table copies selected ds columns as strings; column positions 0–15 below
            // must match this column order.
            dtdt = new DataTable();
            DataColumnCollection columns1 = dtdt.Columns;
            columns1.AddRange(new DataColumn[] { new DataColumn("项目", typeof(string)),
                                 new DataColumn("属性", typeof(string)),
                                 new DataColumn("名称", typeof(string)),
                                 new DataColumn("类别", typeof(string)),
                                 new DataColumn("位置", typeof(string)),
                                 new DataColumn("工厂", typeof(string)),
                                 new DataColumn("车间", typeof(string)),
                                 new DataColumn("处理单位", typeof(string)),
                                 new DataColumn("开始时间", typeof(string)),
                                 new DataColumn("结束时间", typeof(string)),
                                 new DataColumn("相关文档", typeof(string)),
                                 new DataColumn("相关照片", typeof(string)),
                                 new DataColumn("基础信息名称", typeof(string)),
                                 new DataColumn("基础信息位置", typeof(string)),
                                 new DataColumn("编号", typeof(string)),
                                  new DataColumn("ds行号", typeof(string))
        });
            for (int a = 0; a < ds.Tables[0].Rows.Count; a++)
            {
                DataRow newRow = dtdt.NewRow();
                newRow[0] = ds.Tables[0].Rows[a]["记录内容"].ToString().Replace(" ", "");
                newRow[1] = ds.Tables[0].Rows[a]["记录大类"].ToString().Replace(" ", "");
                newRow[2] = ds.Tables[0].Rows[a]["名称"].ToString();
                newRow[3] = ds.Tables[0].Rows[a]["工作类别"].ToString();
                newRow[4] = neirongchuli(ds.Tables[0].Rows[a]["位置和岗位"].ToString());
                newRow[5] = ds.Tables[0].Rows[a]["记录工厂"].ToString();
                newRow[6] = ds.Tables[0].Rows[a]["记录车间"].ToString();
                newRow[7] = ds.Tables[0].Rows[a]["处理工厂"].ToString() + ds.Tables[0].Rows[a]["处理车间"].ToString();
                newRow[8] = ds.Tables[0].Rows[a]["开始处理时间"].ToString();
                newRow[9] = ds.Tables[0].Rows[a]["结束处理时间"].ToString();

                newRow[10] = ds.Tables[0].Rows[a]["相关文档"].ToString();
                newRow[11] = ds.Tables[0].Rows[a]["相关照片"].ToString();
                newRow[12] = ds.Tables[0].Rows[a]["基础信息名称"].ToString();
                newRow[13] = ds.Tables[0].Rows[a]["基础信息位置"].ToString();
                newRow[14] = ds.Tables[0].Rows[a]["记录ID"].ToString();
                // Stores the ds row index so a click can get back to the full record in ds.
                newRow[15] = a.ToString();
                dtdt.Rows.Add(newRow);
            }
            rowMergeEEM信息.DataSource = dtdt;
            // With every project shown, project and category are merged. With a node that has a
            // category, both are hidden because they would repeat on every row.
            if (chakanneirong == "全部记录")
            {
                rowMergeEEM信息.MergeColumnNames.Add("项目");
                rowMergeEEM信息.MergeColumnNames.Add("属性");
            }
            else
            {
                if (TreeviewInfo.treeviewFirstName == "")
                {
                    rowMergeEEM信息.MergeColumnNames.Add("属性");
                }
                else
                {
                    rowMergeEEM信息.Columns["属性"].Visible = false;
                }
                rowMergeEEM信息.Columns["项目"].Visible = false;

            }
            // Factory and plant are always merged.
            rowMergeEEM信息.MergeColumnNames.Add("工厂");
            rowMergeEEM信息.MergeColumnNames.Add("车间");
            //初始化时隐藏不需要读取的列
            rowMergeEEM信息.Columns["相关文档"].Visible = false;
            rowMergeEEM信息.Columns["相关照片"].Visible = false;
            rowMergeEEM信息.Columns["ds行号"].Visible = false;

            // Counts rows of ds per fixed work category, using exact matches on 工作类别. A category
            // with no rows is left out; for example, three "动火" rows add the line "    动火：3". The
            // summary replaces the detail text until a row is clicked.
            string[] maintainname = { "高处", "动火", "受限", "转机", "化机", "土建", "检查", "调研", "管理", "考核", "其它" };
            string bbz = "工作类别统计";
            for (int x = 0; x < maintainname.Length; x++)
            {
                if (ds.Tables[0].Select("工作类别 = '" + maintainname[x] + "'").Length > 0)
                {

                    bbz = bbz + "\r\n    " + maintainname[x] + "：" + ds.Tables[0].Select("工作类别 = '" + maintainname[x] + "'").Length;
                }
            }
            richText信息.Text = bbz;
        }
        /// <summary>
        /// Keeps the parts at positions 0, 3, 6 … of a "^"-separated value and joins them with no
        /// separator. For example, "A^x^y^B^z^w" gives "AB"; a value without "^" is returned
        /// unchanged, and "" gives "".
        /// </summary>
        private string neirongchuli(string ss)
        {
            string s = ss;
            string neirong = "";
            string[] neirongs = s.Split('^');
            for (int b = 0; b < neirongs.Length; b++)
            {
                if (b % 3 == 0)
                {
                    neirong += neirongs[b];
                }
            }
            return neirong;
        }
        /// <summary>
        /// Fills the Word template's fields from the selected record and saves the result under a
        /// name the user chooses.
        /// </summary>
        private void 导出文档ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eemrow == -1)
            {
                return;
            }

            SaveFileDialog fdi = new SaveFileDialog();
            fdi.Filter = "WORD 文档|*.doc";
            // The framer ActiveX control is added to this form's Controls, between BeginInit and
            // EndInit, so it is hosted and initialized before Open is called.
            AxDSOFramer.AxFramerControl TaoHong = new AxDSOFramer.AxFramerControl();
            ((System.ComponentModel.ISupportInitialize)(TaoHong)).BeginInit();
            this.Controls.Add(TaoHong);
            ((System.ComponentModel.ISupportInitialize)(TaoHong)).EndInit();
            //模板路径
            try
            {
                // The template is read from the template folder under Form1.DataPath; the default
                // file name is project plus category, then "_", then 名称.
                string modName = Form1.DataPath + "\\template\\工作记录模板.doc";
                //文件保存的路径
                fdi.FileName = ds.Tables[0].Rows[eemrow]["记录内容"].ToString().Replace(" ", "") + ds.Tables[0].Rows[eemrow]["记录大类"].ToString().Replace(" ", "") + "_" + ds.Tables[0].Rows[eemrow]["名称"].ToString().Replace(" ", "");
                //弹出路径查找对话框          
                if (fdi.ShowDialog() == DialogResult.OK)
                {
                    if (fdi.FileName.ToString().Replace(" ", "") == "")
                    {
                        return;
                    }
                    //打开模板文档
                    TaoHong.Open(modName);
                    // Each SetFieldValue fills a named template field; most values have every
                    // space removed, while the unit fields keep their inner spaces and only lose
                    // trailing ones.
                    TaoHong.SetFieldValue("name", ds.Tables[0].Rows[eemrow]["名称"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("what", ds.Tables[0].Rows[eemrow]["内容"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("where", ds.Tables[0].Rows[eemrow]["位置和岗位"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("how", ds.Tables[0].Rows[eemrow]["工作方法"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("why", ds.Tables[0].Rows[eemrow]["原因"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("do", ds.Tables[0].Rows[eemrow]["执行"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("plan", ds.Tables[0].Rows[eemrow]["计划"].ToString().Replace(" ", ""), "");
                    // The 检查 column feeds the "check" field with flag 0 and, below, the
                    // "guanchagoutongneirong" field with flag 1, matching sections 8 and 14 of the
                    // detail text.
                    TaoHong.SetFieldValue("check", Form1.jichulei.wenbenchuli(ds.Tables[0].Rows[eemrow]["检查"].ToString().Replace(" ", ""),0).TrimEnd(), "");
                    TaoHong.SetFieldValue("action", ds.Tables[0].Rows[eemrow]["处理和反馈"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("chulirenyuan", ds.Tables[0].Rows[eemrow]["处理人员"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("faxianrenyuan", ds.Tables[0].Rows[eemrow]["发现人员"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("tibaorenyuan", ds.Tables[0].Rows[eemrow]["提报人员"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("faxiantime", ds.Tables[0].Rows[eemrow]["发现时间"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("kaishichulitime", ds.Tables[0].Rows[eemrow]["开始处理时间"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("jieshuchulitime", ds.Tables[0].Rows[eemrow]["结束处理时间"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("tibaotime", ds.Tables[0].Rows[eemrow]["提报时间"].ToString().Replace(" ", ""), "");

                    // The document date is the current date from thisdate, not a value stored in
                    // the record.
                    TaoHong.SetFieldValue("wendangtime", Form1.jichulei.thisdate(), "");
                    TaoHong.SetFieldValue("chulidanwei", ds.Tables[0].Rows[eemrow]["处理公司"].ToString().TrimEnd() + ds.Tables[0].Rows[eemrow]["处理工厂"].ToString().TrimEnd() + ds.Tables[0].Rows[eemrow]["处理车间"].ToString().TrimEnd(), "");
                    TaoHong.SetFieldValue("wendangdanwei", ds.Tables[0].Rows[eemrow]["记录公司"].ToString().TrimEnd() + ds.Tables[0].Rows[eemrow]["记录工厂"].ToString().TrimEnd() + ds.Tables[0].Rows[eemrow]["记录车间"].ToString().TrimEnd(), "");
                    TaoHong.SetFieldValue("gongzuoleibie", ds.Tables[0].Rows[eemrow]["工作类别"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("jichuxinxi", ds.Tables[0].Rows[eemrow]["基础信息名称"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("xiangmu", ds.Tables[0].Rows[eemrow]["记录内容"].ToString().Replace(" ", "") + ds.Tables[0].Rows[eemrow]["记录大类"].ToString().Replace(" ", ""), "");
                    TaoHong.SetFieldValue("guanchagoutongneirong", Form1.jichulei.wenbenchuli(ds.Tables[0].Rows[eemrow]["检查"].ToString().Replace(" ", ""),1), "");
                    TaoHong.SetFieldValue("weixianyuan", ds.Tables[0].Rows[eemrow]["危险源"].ToString().Replace(" ", ""), "");
                    //保存文档
                    TaoHong.Save(fdi.FileName, true, "", "");
                    //关闭当前模板文档
                    TaoHong.Close();
                    // The control is closed and removed after saving, so each export creates a
                    // fresh one.
                    this.Controls.Remove(TaoHong);
                    //询问是否打开刚刚保存的文档
                    if (MessageBox.Show("文件已下载到：" + fdi.FileName.ToString(), "请选择是否打开", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Opens the saved file with its associated program.
                        System.Diagnostics.Process.Start(fdi.FileName.ToString());
                    }
                }
            }
            catch (Exception)
            {
                // If any step fails, the control is closed and removed before the exception is
                // passed on.
                TaoHong.Close();
                this.Controls.Remove(TaoHong);
                throw;
            }
        }

        /// <summary>
        /// Removes one attachment entry from the record after three confirmations.
        /// </summary>
        private void 删除文件ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您将删除文件“" + rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["文件名称"].Value.ToString() + "”，不能恢复，请务必慎重选择！", "请选择是否删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("您将删除文件“" + rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["文件名称"].Value.ToString() + "”，不能恢复，请再选择一次！", "请选择是否删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("您将删除文件“" + rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["文件名称"].Value.ToString() + "”，不能恢复。这次选择后，将删除！", "请选择是否删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Rebuilds the exact "★"-prefixed entry from the row's nine cells, in the
                        // order used when parsing, so string replacement can cut it out of 相关文档.
                        string twohang = "★"+rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["文件名称"].Value.ToString() + "^" +
                             rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["车间"].Value.ToString() + "^" +
                             rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["工厂"].Value.ToString() + "^" +
                                 rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["公司"].Value.ToString() + "^" +
                             rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["车间ID"].Value.ToString() + "^" +
                            rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["上传时间"].Value.ToString() + "^" +
                            rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["文件大小"].Value.ToString() + "^" +
                              rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["上传人"].Value.ToString() + "^" +
                             rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].Cells["上传人id"].Value.ToString() + "";
                        // Replace removes every identical occurrence of the entry; if the rebuilt
                        // text does not match the stored text exactly, nothing is removed.
                        string kk = ds.Tables[0].Rows[eemrow]["相关文档"].ToString().Replace(twohang, "");

                        // Writes the shortened list back to the table ds came from, keyed by 记录ID.
                        OptionData.ExSQL("update " + biaoming + " set 相关文档='" + sqlzhuanyi(kk) + "' where 记录ID = '" + sqlzhuanyi(ds.Tables[0].Rows[eemrow]["记录ID"].ToString()) + "'  ");
                        删除文件ToolStripMenuItem1.Visible = false;
                        // The cached ds value is updated as well, so clicking the record again
                        // does not bring the removed entry back.
                        ds.Tables[0].Rows[eemrow]["相关文档"] = kk;
                        // Removes the row through its bound DataRowView so the grid and its
                        // DataTable stay consistent without reparsing.
                        DataRow shanchu_hang = ((DataRowView)rowMergeView日常管理相关文件.Rows[xinxiwenjianhang].DataBoundItem).Row;
                        shanchu_hang.Table.Rows.Remove(shanchu_hang);
                    }
                }
            }
        }
        
        /// <summary>
        /// Selects an attachment row, offers deletion to company administrators, downloads on a
        /// click in the button column, and shows the file's details in the info box.
        /// </summary>
        private void rowMergeView日常管理相关文件_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header clicks and row-header clicks have a negative index and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                { return; }
                xinxiwenjianhang = e.RowIndex;
                // The delete item appears only for users whose 权限 string contains "^公司管理员^".
                if (Publec_Class.UserXiTongquanxian.ToString().Contains("^公司管理员^"))
                {
                    删除文件ToolStripMenuItem1.Visible = true;
                }
                SaveFileDialog fdi = new SaveFileDialog();
                // Column 0 is the designer's "下载" button column; the bound columns are added after
                // it.
                if (e.ColumnIndex == 0)
                {
                    fdi.FileName = rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["文件名称"].Value.ToString();
                    string[] doctype = rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["文件名称"].Value.ToString().Split('.');
                    // The filter uses the text after the last "."; for example, "a.b.pdf" gives
                    // "pdf文件|*.pdf". A name without "." uses the whole name.
                    fdi.Filter = doctype[doctype.Length - 1] + "文件|*." + doctype[doctype.Length - 1];
                    if (fdi.ShowDialog() == DialogResult.OK)
                    {
                        string savefile = fdi.FileName;
                        // The remote path is made of the folder, the company ID, the record's 记录ID
                        // and the file name, joined with "//".
                        string str = "linshichuzhijobfile//" + Publec_Class.SystemCompanyID + "//" + ds.Tables[0].Rows[eemrow]["记录ID"].ToString() + "//" + rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["文件名称"].Value.ToString();
                        Form form1 = null;
                        // A window tagged with the same path means that file is already
                        // downloading, so a second download is refused.
                        form1 = Form1.jichulei.FindForm(str);
                        if (form1 != null)
                        {
                            MessageBox.Show("正在下载，请等候！");
                            return;
                        }
                        else
                        {
                            // The Tag set here is what FindForm matches on for later clicks.
                            form1 = new FTP上传下载窗口(str , savefile,  "下载");
                            form1.Tag = str;
                            form1.Show();
                        }
                        // ftppanduan is read as soon as Show returns, and the window is closed in
                        // both branches.
                        if ((form1 as FTP上传下载窗口).ftppanduan)
                        {
                            (form1 as FTP上传下载窗口).Close();
                            if (MessageBox.Show("文件已下载到：" + savefile.ToString(), "请选择是否打开", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                System.Diagnostics.Process.Start(savefile.ToString());
                            }
                        }
                        else
                        {(form1 as FTP上传下载窗口).Close();
                            MessageBox.Show("下载失败，烦请检查！");
                        }
                    }
                }
                // The info box shows the file's fields joined by "_", whichever column was
                // clicked.
                richTextBox说明.Text = rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["文件名称"].Value.ToString() + "_" +
                    rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["上传人"].Value.ToString() + "_" +
                    rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["车间"].Value.ToString() + "_" +
                    rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["工厂"].Value.ToString() + "_" +
                    rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["公司"].Value.ToString() + "_" +
                   rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["上传时间"].Value.ToString() + "_" +
                   rowMergeView日常管理相关文件.Rows[e.RowIndex].Cells["文件大小"].Value.ToString();

            }
            catch (Exception)
            {
                throw;
            }

        }
        public string shangchuanneirong = "";
        public string filezhaopian = "";
        public string filewendang = "";
        public string fileName = "";
        public DataTable dtdt = new DataTable();
        /// <summary>
        /// Opens all Office-type attachments of the selected record together in one viewer window.
        /// </summary>
        private void rowMergeView日常管理相关文件_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            // The array has a fixed size of 3000 slots; unused slots stay null, and more than 3000
            // matching files would overflow it.
            string[] zhuangpei = new string[3000];
            int index = 0;
            for (int i = 0; i < rowMergeView日常管理相关文件.Rows.Count; i++)
            {
                string name = rowMergeView日常管理相关文件.Rows[i].Cells["文件名称"].Value.ToString();
                string[] type = name.Split('.');
                string pdtype = type[type.Length - 1];
                // The extension check is case-sensitive, so "A.DOCX" is skipped.
                if (pdtype == "docx" || pdtype == "xlsx" || pdtype == "doc" || pdtype == "xls" || pdtype == "ppt" || pdtype == "wps" || pdtype == "et")
                {
                    // Each entry is "file name^info^remote folder", and the info part joins the
                    // fields with "_". The folder ends with "//" so the viewer can append the file
                    // name.
                    zhuangpei[index] = rowMergeView日常管理相关文件.Rows[i].Cells["文件名称"].Value.ToString() +
                        "^" +
                               rowMergeView日常管理相关文件.Rows[i].Cells["车间"].Value.ToString() + "_" +
                    rowMergeView日常管理相关文件.Rows[i].Cells["工厂"].Value.ToString() + "_" +
                      rowMergeView日常管理相关文件.Rows[i].Cells["公司"].Value.ToString() + "_" +
                    rowMergeView日常管理相关文件.Rows[i].Cells["上传时间"].Value.ToString() + "_" +
                    rowMergeView日常管理相关文件.Rows[i].Cells["文件大小"].Value.ToString() + "_" +
                          rowMergeView日常管理相关文件.Rows[i].Cells["上传人"].Value.ToString() +
                    "^linshichuzhijobfile//" + Publec_Class.SystemCompanyID + "//" + ds.Tables[0].Rows[eemrow]["记录ID"].ToString() + "//";
                    index++;
                }

            }
            // Nothing opens when the record has no Office-type file.
            if (index == 0)
            {
                return;
            }

            // Closing the earlier viewer keeps at most one open from this form.
            if (childxiaoxiwenjian != null)
            {
                childxiaoxiwenjian.Close();
            }
            childxiaoxiwenjian = new OFFICE窗体显示(zhuangpei, ds.Tables[0].Rows[eemrow]["位置和岗位"].ToString() + "_" + ds.Tables[0].Rows[eemrow]["名称"].ToString() + "_相关文件", "临时处置" + ds.Tables[0].Rows[eemrow]["记录ID"].ToString());
            childxiaoxiwenjian.Show();
        }

        private void 删除临时处置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 查看预案ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes every row whose 名称 lacks "预案" from the bound dtdt, going from the last row
            // back, because each removal shifts the indices of the rows after it. ds is left
            // untouched, so eemrow lookups still work; 刷新 restores the full list.
            for (int a = rowMergeEEM信息.Rows.Count, x = 0; x < a; x++)
            {
                int b = a - 1 - x;
                if (!rowMergeEEM信息.Rows[b].Cells["名称"].Value.ToString().Contains("预案"))
                {
                    // Removal goes through the DataRowView, so the bound DataTable and the grid
                    // drop the row together.
                    DataRow shanchu_hang = ((DataRowView)rowMergeEEM信息.Rows[b].DataBoundItem).Row;
                    shanchu_hang.Table.Rows.Remove(shanchu_hang);
                }
            }
        }

        private void button查询_Click(object sender, EventArgs e)
        {

        }
    }
}
