/*
 * Shows a help browser: a tree of 篇幅/章节/小节 entries is built from table 基础表帮助树视图, and picking a
 * node loads the matching row of 基础表_帮助 into the rich text box, whose edited text the upload
 * buttons write back. Each node's Tag is a '^'-joined string; the select handler splits it into
 * fil and its part count into xuhao, and the confirm-upload handler reuses both, so what gets
 * saved always follows the last selected node. A separate button refills the tree table from a
 * sheet of the settings workbook. All SQL is built by string concatenation, with quotes doubled by
 * 转义.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace zentedor.功能窗体.子窗体
{
    public partial class 帮助 : Form
    {
        public 帮助()
        {
            // Must run first: it creates 树视图, which 树视图赋值 fills right after.
            InitializeComponent();
            // This ds is only used to build the tree; the display and upload methods later replace
            // it.
            ds = OptionData.ExSQLDataSet("select * from 基础表帮助树视图", "基础表帮助树视图");
            树视图赋值(ds);
        }

        /// <summary>
        /// Taking a substring of the full length yields StartupPath itself, so the workbook is
        /// looked for beside the executable.
        /// </summary>
        public static string DataPath = Application.StartupPath.Substring(0, Application.StartupPath.ToString().Length);
        public string systemset = DataPath + "\\系统设置.xls";
        public char[] sep = new char[1] { '^' };       //树节点标记的分隔符
        public DataSet ds = new DataSet();
        public DataSet xiaoshouxinxi;
        public string str = "";
        public zentedor.myclass.ClassOptionData OptionData = new zentedor.myclass.ClassOptionData();
        /// <summary>
        /// Filled by splitting a node's Tag, so its length is the Tag's part count, not 5; index 0
        /// holds the first Tag part and is never used in queries.
        /// </summary>
        public string[] fil = new string[5];                                            //编号、篇幅名、 章节名、 小节名
        /// <summary>
        /// Equals fil.Length: 2 for a 篇幅 node, 3 for a 章节 node, 4 for a 小节 node.
        /// </summary>
        public int xuhao;                                                               //选中节点的层级，确定上传的目录级别
        public string xinxitishi;                                                       //提醒用户正在上传何种信息
        private void 信息上传_Click(object sender, EventArgs e)
        {
            // Shows the prompt and the yes/no buttons; nothing is written until 信息确定上传 is clicked.
            信息上传说明.Visible = true;
            信息上传说明.Text = "您将上传的是“" + xinxitishi + "”，请选择是否上传。";
            信息不上传.Visible = true;
            信息确定上传.Visible = true;
        }

        private void 信息不上传_Click(object sender, EventArgs e)
        {
            信息上传说明.Visible = false;
            信息不上传.Visible = false;
            信息确定上传.Visible = false;
        }

        private void 信息确定上传_Click(object sender, EventArgs e)
        {
            // Levels below the selected node are passed as "", the same keys 数据库信息显示 used to read
            // that node. Before any selection xuhao is 0, no case matches, and the prompt and
            // buttons stay visible.
            switch (xuhao)      //2代表一级目录、3代表二级目录、4代表三级目录
            {
                case 2: 数据库信息上传(fil[1], "", ""); 信息上传说明.Visible = false; 信息不上传.Visible = false; 信息确定上传.Visible = false; break;
                case 3: 数据库信息上传(fil[1], fil[2], ""); 信息上传说明.Visible = false; 信息不上传.Visible = false; 信息确定上传.Visible = false; break;
                case 4: 数据库信息上传(fil[1], fil[2], fil[3]); 信息上传说明.Visible = false; 信息不上传.Visible = false; 信息确定上传.Visible = false; break;
            }


        }

        //SQL字符串中的单引号转义
        private static string 转义(string s)
        {
            // Doubling each quote keeps a value such as O'Neil inside its SQL string literal; null
            // becomes an empty literal.
            return s == null ? "" : s.Replace("'", "''");
        }

        #region ====================基础表_帮助 ，主要包括 帮助、编制说明内容====================
        //数据库_1、1－－－数据库基础表_帮助值
        public void 数据库信息显示(string pianfuming, string zhangjieming, string xiaojieming)
        {
            ds = new DataSet();
            // All three names must match exactly, so a 章节 node reads the row whose 小节名 is ''.
            str = "  select * from  基础表_帮助 where 篇幅名 = '" + 转义(pianfuming) + "' and 章节名 = '" + 转义(zhangjieming) + "' and 小节名 = '" + 转义(xiaojieming) + "' ";
            ds = OptionData.ExSQLDataSet(str, "基础表_帮助");
            // With no row, the names stand in as text; a 章节 node "A"/"a1" shows "A\r\na1\r\n", and
            // uploading unedited would store exactly that.
            if (ds.Tables[0].Rows.Count == 0)
            {
                tabPage1.Text = pianfuming + " " + zhangjieming + " " + xiaojieming;
                信息显示.Text = pianfuming + "\r\n" + zhangjieming + "\r\n" + xiaojieming;
            }
            else
            {
                tabPage1.Text = pianfuming + " " + zhangjieming + " " + xiaojieming;
                // Shows the value at column index 4 of the first matching row; any further matches
                // are ignored.
                信息显示.Text = ds.Tables[0].Rows[0][4].ToString();
            }
        }
        //数据库_1、2－－－数据库基础表_帮助赋值
        public void 数据库信息上传(string pianfuming, string zhangjieming, string xiaojieming)
        {
            ds = new DataSet();
            str = " select * from  基础表_帮助 where 篇幅名 = '" + 转义(pianfuming) + "' and 章节名 = '" + 转义(zhangjieming) + "' and 小节名 = '" + 转义(xiaojieming) + "' ";
            // Acts as an upsert: the same three keys decide between insert and update.
            ds = OptionData.ExSQLDataSet(str, "基础表_帮助");         //数据库查询
            if (ds.Tables[0].Rows.Count == 0)
            {
                // The stored text is whatever is in 信息显示 at click time, including edits made after
                // the node was loaded.
                str = "insert into 基础表_帮助 ( 篇幅名, 章节名, 小节名, 内容) values('" + 转义(pianfuming) + "','" + 转义(zhangjieming) + "','" + 转义(xiaojieming) + "','" + 转义(信息显示.Text) + "' )";
                OptionData.ExSQL(str);
            }
            else
            {
                // Updates every row matching the three keys, so duplicates all receive the same
                // text.
                str = "update 基础表_帮助 set 内容='" + 转义(信息显示.Text) + "' where 篇幅名 = '" + 转义(pianfuming) + "' and 章节名 = '" + 转义(zhangjieming) + "' and 小节名 = '" + 转义(xiaojieming) + "'";
                OptionData.ExSQL(str);
            }
            // xinxitishi still names the node chosen at the last selection.
            MessageBox.Show("您完成了“" + xinxitishi + " ”内容的上传");
        }

        public byte[] getphoto(string photopath)//将photopach中的数据转为字节数组
        {
            string FileName = photopath;
            FileStream fs = new FileStream(FileName, FileMode.Open,
            FileAccess.Read);
            // Sizes the buffer to the file length and fills it in a single Read call; the cast
            // limits lengths to the int range.
            byte[] FileContent = new byte[fs.Length];
            fs.Read(FileContent, 0, (int)fs.Length);
            fs.Close();
            return FileContent;
        }
        #endregion



        #region ====================基础表_帮助树视图========================
        //树视图－1数据显示
        private void 树视图_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                fil = new string[5];
                // A Tag "N^A^a1" yields {"N","A","a1"}, so xuhao is 3 and 数据库信息显示("A","a1","")
                // runs. A name containing '^' adds parts; five or more parts match no case,
                // leaving the display and xinxitishi unchanged.
                fil = this.树视图.SelectedNode.Tag.ToString().Split(sep);
                xuhao = fil.Length;
                switch (xuhao)
                {
                    case 2: 数据库信息显示(fil[1], "", "") ; xinxitishi = fil[1]; break;
                    case 3: 数据库信息显示(fil[1], fil[2], ""); xinxitishi = fil[1] + " " + fil[2]; break;
                    case 4: 数据库信息显示(fil[1], fil[2], fil[3]); xinxitishi = fil[1] + " " + fil[2] + " " + fil[3]; break;
                }

            }
            catch (Exception)
            {
                // Rethrows unchanged, so any error still reaches the caller.
                throw;
            }
        }
        //树视图-2、数据赋值
        private void 树视图赋值(DataSet pinzhang)
        {

            // Rows must arrive grouped, with equal 篇幅名 adjacent and, inside them, equal 章节名
            // adjacent, because grouping compares each row only with the next. The loop visits every
            // row; a last row that continues the current group is added by the inner branches, and a
            // last row that opens its own 篇幅 becomes a node here.
            for (int i = 0, j = pinzhang.Tables[0].Rows.Count; i < j; i++)
            {
                // Column 1 is the 篇幅 name, 2 the 章节, 3 the 小节; column 4 only begins each Tag. Rows
                // (A,a1,x),(A,a1,y),(A,a2,z),(B,b1,"") trace to A{a1{x,y}, a2{z}} and B, B having
                // no children since no later row shares its 篇幅.
                TreeNode ct = new TreeNode(pinzhang.Tables[0].Rows[i][1].ToString());
                ct.Text = pinzhang.Tables[0].Rows[i][1].ToString();
                ct.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString();

                // Runs once per 章节 of the current 篇幅, but only while the next row has the same 篇幅;
                // a 篇幅 spanning a single row gets no 章节 child.
                while (i < j - 1 && pinzhang.Tables[0].Rows[i][1].ToString() == pinzhang.Tables[0].Rows[i + 1][1].ToString())
                {
                    TreeNode xm = new TreeNode(pinzhang.Tables[0].Rows[i][2].ToString());
                    xm.Text = pinzhang.Tables[0].Rows[i][2].ToString();
                    xm.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString() + "^" + pinzhang.Tables[0].Rows[i][2].ToString();
                    bool jieshu = false;

                    // Walks 小节 rows of one 章节, adding row i and advancing; the row that ends the
                    // run is added by the branches below, since it has no matching successor.
                    while (pinzhang.Tables[0].Rows[i][3].ToString() != "" && pinzhang.Tables[0].Rows[i][2].ToString() == pinzhang.Tables[0].Rows[i + 1][2].ToString() && pinzhang.Tables[0].Rows[i][1].ToString() == pinzhang.Tables[0].Rows[i + 1][1].ToString())
                    {
                        TreeNode sjm = new TreeNode(pinzhang.Tables[0].Rows[i][2].ToString());
                        sjm.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString() + "^" + pinzhang.Tables[0].Rows[i][2].ToString() + "^" + pinzhang.Tables[0].Rows[i][3].ToString();
                        sjm.Text = pinzhang.Tables[0].Rows[i][3].ToString();
                        xm.Nodes.Add(sjm);
                        i++;

                        

                        if (i == j - 1)     //第一个for循环，第二个循环，第三个循环的最后一个值不能向后延伸了，必须单独设立
                        {
                            TreeNode sjm1 = new TreeNode(pinzhang.Tables[0].Rows[i][3].ToString());
                            sjm1.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString() + "^" + pinzhang.Tables[0].Rows[i][2].ToString() + "^" + pinzhang.Tables[0].Rows[i][3].ToString();
                            sjm1.Text = pinzhang.Tables[0].Rows[i][3].ToString();
                            xm.Nodes.Add(sjm1);
                            ct.Nodes.Add(xm);
                            this.树视图.Nodes.Add(ct);
                            return;
                        }

                        if (pinzhang.Tables[0].Rows[i][1].ToString() != pinzhang.Tables[0].Rows[i + 1][1].ToString())
                        {
                            TreeNode pfm = new TreeNode(pinzhang.Tables[0].Rows[i][2].ToString());
                            pfm.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString() + "^" + pinzhang.Tables[0].Rows[i][2].ToString() + "^" + pinzhang.Tables[0].Rows[i][3].ToString();
                            pfm.Text = pinzhang.Tables[0].Rows[i][3].ToString();
                            xm.Nodes.Add(pfm);
                            ct.Nodes.Add(xm);
                            jieshu = true;
                            break;
                        }
                        else if (pinzhang.Tables[0].Rows[i][2].ToString() != pinzhang.Tables[0].Rows[i + 1][2].ToString())
                        {
                            TreeNode zjm = new TreeNode(pinzhang.Tables[0].Rows[i][2].ToString());
                            zjm.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString() + "^" + pinzhang.Tables[0].Rows[i][2].ToString() + "^" + pinzhang.Tables[0].Rows[i][3].ToString();
                            zjm.Text = pinzhang.Tables[0].Rows[i][3].ToString();
                            xm.Nodes.Add(zjm);
                        }
                    }
                    if (jieshu)
                    {
                        break;
                    }
                    // Covers a 章节 with a single non-empty 小节 row, where the inner loop never ran.
                    if (xm.Nodes.Count == 0 && pinzhang.Tables[0].Rows[i][3].ToString() != "")
                    {
                        TreeNode dxj = new TreeNode(pinzhang.Tables[0].Rows[i][3].ToString());
                        dxj.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString() + "^" + pinzhang.Tables[0].Rows[i][2].ToString() + "^" + pinzhang.Tables[0].Rows[i][3].ToString();
                        dxj.Text = pinzhang.Tables[0].Rows[i][3].ToString();
                        xm.Nodes.Add(dxj);
                    }
                    ct.Nodes.Add(xm);
                    // Moves to the first row of the next 章节; the checks below handle it when
                    // nothing follows it inside this 篇幅.
                    i++;

                    if (i == j - 1)
                    {
                        // The final row becomes a 章节 node directly under ct, with a four-part Tag
                        // and no 小节 child.
                        TreeNode xmm = new TreeNode(pinzhang.Tables[0].Rows[i][2].ToString());
                        xmm.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString() + "^" + pinzhang.Tables[0].Rows[i][2].ToString() + "^" + pinzhang.Tables[0].Rows[i][3].ToString();
                        xmm.Text = pinzhang.Tables[0].Rows[i][2].ToString();
                        ct.Nodes.Add(xmm);
                        this.树视图.Nodes.Add(ct);
                        return;
                    }
                    if (pinzhang.Tables[0].Rows[i][1].ToString() != pinzhang.Tables[0].Rows[i + 1][1].ToString())
                    {
                        // The last 章节 of this 篇幅 has one row; it is built whole here before
                        // leaving the loop.
                        xm = new TreeNode(pinzhang.Tables[0].Rows[i][2].ToString());
                        xm.Text = pinzhang.Tables[0].Rows[i][2].ToString();
                        xm.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString() + "^" + pinzhang.Tables[0].Rows[i][2].ToString();
                        if (pinzhang.Tables[0].Rows[i][3].ToString() != "")
                        {
                            TreeNode dxj = new TreeNode(pinzhang.Tables[0].Rows[i][3].ToString());
                            dxj.Tag = pinzhang.Tables[0].Rows[i][4].ToString() + "^" + pinzhang.Tables[0].Rows[i][1].ToString() + "^" + pinzhang.Tables[0].Rows[i][2].ToString() + "^" + pinzhang.Tables[0].Rows[i][3].ToString();
                            dxj.Text = pinzhang.Tables[0].Rows[i][3].ToString();
                            xm.Nodes.Add(dxj);
                        }
                        ct.Nodes.Add(xm);
                        break;
                    }
                }
                this.树视图.Nodes.Add(ct);
            }
        }
        #endregion


        #region ==============树视图===============
        //树视图－3－－－1数据上传excel中的树视图表——》本地基础表帮助树视图
        private void 树视图上传_Click(object sender, EventArgs e)
        {
            // If reading the sheet throws, the table has not yet been truncated.
            DataTable dt = Form1.NPOIclass.ReadFromExcel(systemset, "树视图_帮助设置", 1, ""); //NPOI操作excel
            str = "truncate table  基础表帮助树视图 ";
            OptionData.ExSQL(str);                                                 //清空本地数据库中的树视图表，以便重新赋值
            // Copies sheet columns 0–3 in order into 篇幅名, 章节名, 小节名, 编号. A failing insert leaves
            // the rows inserted so far, and the tree on screen is not rebuilt here; it reflects
            // the table only when the form is constructed again.
            for (int x = 0, y = dt.Rows.Count; x < y; x++)
            {
                str = "insert into 基础表帮助树视图 (篇幅名, 章节名, 小节名, 编号) values( '" + 转义(dt.Rows[x][0].ToString()) + "','" + 转义(dt.Rows[x][1].ToString()) + "','" + 转义(dt.Rows[x][2].ToString()) + "','" + 转义(dt.Rows[x][3].ToString()) + "' )";
                OptionData.ExSQL(str);
            }
            MessageBox.Show("完成树视图更新");
        }
        #endregion
    }
}
