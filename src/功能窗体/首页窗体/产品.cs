/*
 * A product browser that embeds itself in a host form: a tree of products sits above a two-column
 * grid of the entries in Publec_Class.Productliulanquanxian. The two controls share two fields.
 * ProductInfo holds the product of the selected tree node, and cellmouse holds the last grid entry
 * chosen. Selecting a node or clicking a cell updates its field and then calls xianshineirong,
 * which uses both fields to rebuild the tree, open a separate window, or hand a detail form to
 * Form1.jichulei.功能窗体显示 together with panel. The constructor must build the tree and grid and set
 * the "100" sentinel before any event can reach xianshineirong.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using zentedor.功能窗体.子窗体;
using zentedor.功能窗体.数据处理;
using zentedor.功能窗体.登录窗体;
using zentedor.myclass;

namespace zentedor.功能窗体.首页窗体
{
    public partial class 产品 : Form
    {
        /// <summary>
        /// The current product. Until a node is selected, it is a sentinel whose Treeviewjibie is
        /// "100". After that it is the Tag of the selected node, at level "0" to "3".
        /// </summary>
        public zentedor.myclass.ClassProductInfo ProductInfo;
        public ClassOptionData OptionData = new ClassOptionData();
        public Form1 parent;
        public Control panel;
        /// <summary>
        /// The active grid entry, which decides what xianshineirong shows. Values set by grid
        /// clicks have their spaces removed, but the default set at startup is not stripped.
        /// </summary>
        public string cellmouse = "";
        private string dbnrpd = "";

        public 产品(Form1 t, Control p)
        {
            InitializeComponent();
            parent = t;
            panel = p;

            // Embeds the form borderless and filling its container, so it can sit inside the
            // host's layout rather than appear as its own window.
            this.MdiParent = t;
            this.TopLevel = false;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            // Ordering by 大类编码 first makes the distinct category rows in 树视图显示 come out in code
            // order, because distinct ToTable keeps rows in order of first appearance.
            DataSet dstest = OptionData.ExSQLDataSet("select * from 基础表产品信息  order by 大类编码,中类编码,产品名称,生产企业,规格牌号 ", "基础表产品信息");
            树视图显示(dstest, treeView1);

            DataTable t刷新 = new DataTable();
            DataColumnCollection columns = t刷新.Columns;
            columns.AddRange(new DataColumn[] { new DataColumn(" 列1", typeof(string)), new DataColumn("列2", typeof(string)) });
            // j is the column being filled (0 or 1), so the entries are laid out two per row.
            // Example with five entries a–e: the rows are (a,b), (c,d) and (e,""). With four
            // entries there are two full rows, and with none the table stays empty.
            int j = 0;
            DataRow nr = t刷新.NewRow();
            for (int i = 0; i < Publec_Class.Productliulanquanxian.Length; i++)
            {
                // Handles a last entry that lands in column 0. It needs its own row with an empty
                // second cell, because otherwise it would be written into nr but never added.
                if (i == Publec_Class.Productliulanquanxian.Length - 1 && j == 0)
                {
                    nr[0] = Publec_Class.Productliulanquanxian[i];
                    nr[1] = "";
                    t刷新.Rows.Add(nr);
                    break;
                }
                if (j == 0)
                {
                    nr[j] = Publec_Class.Productliulanquanxian[i];
                    j++;
                    continue;
                }
                else
                {
                    nr[j] = Publec_Class.Productliulanquanxian[i];
                    t刷新.Rows.Add(nr);
                    nr = t刷新.NewRow();
                    j = 0;
                    continue;
                }
            }
            dataGridView1.DataSource = t刷新;

            Font font11 = new Font("GB2312", 12);
            dataGridView1.Font = font11;

            #region
            ProductInfo = new zentedor.myclass.ClassProductInfo();
            // The "100" sentinel means no product is chosen yet. Product-specific views in
            // xianshineirong and the upload entries in the grid both check for it.
            ProductInfo.Treeviewjibie = "100";
            #endregion

            #region 点击产品大类的刷新第一个选项
            // The guard keeps an empty permission list from throwing. In that case cellmouse stays
            // "", which xianshineirong ignores.
            if (Publec_Class.Productliulanquanxian.Length > 0)
            {
                cellmouse = Publec_Class.Productliulanquanxian[0];
            }
            #endregion
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            #region 获取信息
            ProductInfo = new zentedor.myclass.ClassProductInfo();
            // Every node that 树视图显示 builds carries a ClassProductInfo Tag, so this takes the
            // node's level and ancestry fields.
            ProductInfo = treeView1.SelectedNode.Tag as zentedor.myclass.ClassProductInfo;
            #endregion
            // These two modes rebuild the tree itself. Calling xianshineirong on each selection
            // would clear the tree and discard the node just picked.
            if (cellmouse == "全部产品" || cellmouse == "对标产品")
            {
                return;
            }
            xianshineirong();
        }

        /// <summary>
        /// The first three entries act without needing a product. All later branches need a
        /// selected node and fall through to the sentinel check.
        /// </summary>
        private void xianshineirong()
        {
            if (cellmouse == "战略客户")
            {
                // Opens as a separate window, whatever node is selected.
                产品_战略客户 page_data2 = new 产品_战略客户();
                page_data2.Show();
                return;
            }
            else if (cellmouse == "全部产品")
            {
                dbnrpd = "";
                // Reloads the tree with only the rows whose 销售单位 matches the pattern in the query.
                DataSet dstest_产品 = OptionData.ExSQLDataSet("select * from 基础表产品信息 where 销售单位 like '%zenmerix%' order by 大类编码,中类编码,产品名称,生产企业,规格牌号 ", "基础表产品信息");
                树视图显示(dstest_产品, treeView1);
                return;
            }
            else if (cellmouse == "对标产品")
            {
                dbnrpd = "对标产品";
                // Keeps rows that have a non-empty 对标产品 or category code '0', then expands each
                // top-level node so the second level is visible at once.
                DataSet dstest_产品 = OptionData.ExSQLDataSet("select * from 基础表产品信息 where (对标产品 <> '' or 大类编码='0') and  销售单位 like '%zenmerix%' order by 大类编码,中类编码,产品名称,生产企业,规格牌号 ", "基础表产品信息");
                树视图显示(dstest_产品, treeView1);

                for (int i = 0; i < treeView1.Nodes.Count; i++)
                {
                    treeView1.Nodes[i].Expand();
                }
                return;
            }

            // A view that needs a product does nothing until a node has been selected.
            if (ProductInfo.Treeviewjibie == "100")
            {
                return;
            }
            if (cellmouse == "利润分析")
            {
                数据处理_灵活分析_利润分析_远通 d1 = new 数据处理_灵活分析_利润分析_远通(parent, ProductInfo);
                Form1.jichulei.功能窗体显示(d1, panel);
            }
            else if (cellmouse == "销售情况")
            {
                产品_销售 produ_销售 = new 产品_销售(parent, ProductInfo);
                Form1.jichulei.功能窗体显示(produ_销售, panel);
            }
            else if (cellmouse == "客户台账")
            {
                产品_客户台账 produ_客户台账 = new 产品_客户台账(parent, ProductInfo);
                Form1.jichulei.功能窗体显示(produ_客户台账, panel);
            }
            else if (cellmouse == "")
            {
            }
            else
            {
                // Any other non-empty entry opens a text window, which receives the entry name as
                // well as the product.
                产品_文本窗口 produ_文本窗口 = new 产品_文本窗口(parent, ProductInfo, cellmouse);
                Form1.jichulei.功能窗体显示(produ_文本窗口, panel);
            }
        }

        /// <summary>
        /// Clears the tree, then builds four levels from the single table: category, subcategory,
        /// product name and product code. Each level is found by narrowing the table's
        /// DefaultView.RowFilter and taking distinct rows with ToTable(true, …). Each node's Tag
        /// repeats its ancestors' fields and carries Treeviewjibie "0" to "3".
        /// </summary>
        private void 树视图显示(DataSet dstest, TreeView tree树视图)
        {
            tree树视图.Nodes.Clear();
            // An empty result leaves the tree cleared.
            if (dstest.Tables[0].Rows.Count == 0)
            {
                return;
            }
            DataView dataView = dstest.Tables[0].DefaultView;
            Boolean blDistinct = true;
            DataTable DataTable大类 = dataView.ToTable(blDistinct, new string[] { "产品大类", "大类编码" });

            TreeNode treenode大类 = new TreeNode();
            for (int i = 0; i < DataTable大类.Rows.Count; i++)
            {
                treenode大类 = new TreeNode();
                treenode大类.Text = DataTable大类.Rows[i]["产品大类"].ToString();

                zentedor.myclass.ClassProductInfo p_大类 = new ClassProductInfo();
                p_大类.Treeviewjibie = "0";
                p_大类.ProductdaleiID = DataTable大类.Rows[i]["大类编码"].ToString();
                p_大类.Productdaleiname = DataTable大类.Rows[i]["产品大类"].ToString();
                treenode大类.Tag = p_大类;

                // Filters by category name, not code. Single quotes in names are doubled so the
                // filter expression stays valid.
                dstest.Tables[0].DefaultView.RowFilter = "产品大类 = '" + DataTable大类.Rows[i]["产品大类"].ToString().Replace("'", "''") + "'";
                DataView dataView_中类 = dstest.Tables[0].DefaultView;
                Boolean blDistinct_中类 = true;
                DataTable DataTable中类 = dataView_中类.ToTable(blDistinct_中类, new string[] { "产品中类", "中类编码" });
                for (int j = 0; j < DataTable中类.Rows.Count; j++)
                {
                    zentedor.myclass.ClassProductInfo p_中类 = new ClassProductInfo();
                    TreeNode treenode中类 = new TreeNode();
                    treenode中类.Text = DataTable中类.Rows[j]["产品中类"].ToString();
                    p_中类.Treeviewjibie = "1";
                    p_中类.ProductdaleiID = DataTable大类.Rows[i]["大类编码"].ToString();
                    p_中类.Productdaleiname = DataTable大类.Rows[i]["产品大类"].ToString();
                    p_中类.ProductzhongleiID = DataTable中类.Rows[j]["中类编码"].ToString();
                    p_中类.Productzhongleiname = DataTable中类.Rows[j]["产品中类"].ToString();
                    treenode中类.Tag = p_中类;
                    treenode大类.Nodes.Add(treenode中类);

                    // Rows with an empty 产品名称 are excluded, so a subcategory that only has blank
                    // names gets no children.
                    dstest.Tables[0].DefaultView.RowFilter = "产品大类 = '" + DataTable大类.Rows[i]["产品大类"].ToString().Replace("'", "''") + "' and 产品中类 = '" + DataTable中类.Rows[j]["产品中类"].ToString().Replace("'", "''") + "'and 产品名称 <> ''";
                    DataView dataView_产品名称 = dstest.Tables[0].DefaultView;
                    Boolean blDistinct_产品名称 = true;
                    DataTable DataTable产品名称 = dataView_产品名称.ToTable(blDistinct_产品名称, new string[] { "产品名称" });
                    for (int z = 0; z < DataTable产品名称.Rows.Count; z++)
                    {
                        TreeNode treenode产品名称 = new TreeNode();
                        treenode产品名称.Text = DataTable产品名称.Rows[z]["产品名称"].ToString();
                        zentedor.myclass.ClassProductInfo p_产品名称 = new ClassProductInfo();
                        p_产品名称.Treeviewjibie = "2";
                        p_产品名称.ProductdaleiID = DataTable大类.Rows[i]["大类编码"].ToString();
                        p_产品名称.Productdaleiname = DataTable大类.Rows[i]["产品大类"].ToString();
                        p_产品名称.ProductzhongleiID = DataTable中类.Rows[j]["中类编码"].ToString();
                        p_产品名称.Productzhongleiname = DataTable中类.Rows[j]["产品中类"].ToString();
                        p_产品名称.Productname = DataTable产品名称.Rows[z]["产品名称"].ToString();
                        treenode产品名称.Tag = p_产品名称;
                        treenode中类.Nodes.Add(treenode产品名称);

                        // The distinct set spans eight columns, so one 产品编码 with differing
                        // attributes becomes several leaf nodes.
                        dstest.Tables[0].DefaultView.RowFilter = "产品大类 = '" + DataTable大类.Rows[i]["产品大类"].ToString().Replace("'", "''") + "' and 产品中类 = '" + DataTable中类.Rows[j]["产品中类"].ToString().Replace("'", "''") + "'and 产品名称 = '" + DataTable产品名称.Rows[z]["产品名称"].ToString().Replace("'", "''") + "'and 产品编码 <> ''";
                        DataView dataView_产品编码 = dstest.Tables[0].DefaultView;
                        Boolean blDistinct_产品编码 = true;
                        DataTable DataTable产品编码 = dataView_产品编码.ToTable(blDistinct_产品编码, new string[] { "产品编码", "生产企业", "公司名称", "公司代码", "物料类型", "规格牌号", "等级", "产品描述" });
                        for (int k = 0; k < DataTable产品编码.Rows.Count; k++)
                        {
                            TreeNode treenode产品编码 = new TreeNode();
                            treenode产品编码.Text = DataTable产品编码.Rows[k]["产品描述"].ToString();
                            // Category code "0" products are labelled by 规格牌号 instead of 产品描述.
                            if (DataTable大类.Rows[i]["大类编码"].ToString() == "0")
                            {
                                treenode产品编码.Text = DataTable产品编码.Rows[k]["规格牌号"].ToString();
                            }
                            zentedor.myclass.ClassProductInfo p_产品编码 = new ClassProductInfo();
                            p_产品编码.Treeviewjibie = "3";
                            p_产品编码.ProductdaleiID = DataTable大类.Rows[i]["大类编码"].ToString();
                            p_产品编码.Productdaleiname = DataTable大类.Rows[i]["产品大类"].ToString();
                            p_产品编码.ProductzhongleiID = DataTable中类.Rows[j]["中类编码"].ToString();
                            p_产品编码.Productzhongleiname = DataTable中类.Rows[j]["产品中类"].ToString();
                            p_产品编码.Productname = DataTable产品名称.Rows[z]["产品名称"].ToString();
                            p_产品编码.ProductID = DataTable产品编码.Rows[k]["产品编码"].ToString();
                            p_产品编码.ProductFactory = DataTable产品编码.Rows[k]["生产企业"].ToString();
                            p_产品编码.ProductSellingCompanyName = DataTable产品编码.Rows[k]["公司名称"].ToString();
                            p_产品编码.ProductSellingCompanyID = DataTable产品编码.Rows[k]["公司代码"].ToString();
                            p_产品编码.ProductType = DataTable产品编码.Rows[k]["物料类型"].ToString();
                            p_产品编码.ProductSpecification = DataTable产品编码.Rows[k]["规格牌号"].ToString();
                            p_产品编码.ProductGrade = DataTable产品编码.Rows[k]["等级"].ToString();
                            treenode产品编码.Tag = p_产品编码;
                            treenode产品名称.Nodes.Add(treenode产品编码);
                        }
                    }
                }
                // The category node is added only after its whole subtree is built.
                tree树视图.Nodes.Add(treenode大类);
            }
        }

        /// <summary>
        /// Paints the selected node red on white. The normal selection highlight is hidden when the
        /// tree loses focus, and this keeps the current product visible.
        /// </summary>
        private void treeView1_Leave(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.BackColor = Color.Red;
                treeView1.SelectedNode.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Resets the old node's colours before selection moves, so only one node stays painted.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.BackColor = Color.Empty;
                treeView1.SelectedNode.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Cell values are compared with their spaces removed. The two upload entries open separate
        /// windows only when a product is chosen. Any other value is stored in cellmouse and
        /// dispatched. Example: clicking "信息上传" with the "100" sentinel still set stores "信息上传" in
        /// cellmouse, and xianshineirong returns at the sentinel check.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace(" ", "") == "信息上传" && ProductInfo.Treeviewjibie != "100")
            {
                产品_信息上传 produ_信息上传 = new 产品_信息上传(cellmouse, ProductInfo);
                produ_信息上传.Show();
            }
            else if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace(" ", "") == "文档上传" && ProductInfo.Treeviewjibie != "100")
            {
                产品_文档上传 produ_文档上传 = new 产品_文档上传(cellmouse, ProductInfo);
                produ_文档上传.Show();
            }
            else
            {
                // Stores the stripped value, so later comparisons in xianshineirong and
                // AfterSelect match entry names without spaces.
                cellmouse = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace(" ", "");
                xianshineirong();
            }
        }
    }
}
