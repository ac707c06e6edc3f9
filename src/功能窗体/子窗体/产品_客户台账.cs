/*
 * Fills a read-only grid, embedded in the main window, with per-customer sales for the selected
 * product node: total quantity, revenue rounded to two places, and the first and last shipping
 * dates. Rows are sorted by quantity, highest first.
 */
using System.Data;
using System.Windows.Forms;
using zentedor.myclass;

namespace zentedor.功能窗体.子窗体
{
    /// <summary>
    /// 产品的客户台账：基础表_bw销售分析_客户中所选产品（按树的级别）每个客户的销量、收入和发货日期
    /// </summary>
    public class 产品_客户台账 : Form
    {
        public DataGridView dataGridView1 = new DataGridView();

        public 产品_客户台账(Form1 parent, ClassProductInfo chanpininfo)
        {
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.Controls.Add(dataGridView1);
            this.MdiParent = parent;
            this.TopLevel = false;
            this.Dock = DockStyle.Fill;
            this.FormBorderStyle = FormBorderStyle.None;

            //0大类，1中类，2产品名称，3产品编码
            string tiaojian = "产品大类=@p0";
            // The tree level widens the filter step by step; e.g. level 2 gives 产品大类=@p0 and
            // 产品中类=@p1 and 产品品名=@p2, level 3 replaces the filter with 产品编码=@p3, and any other
            // level keeps only the category.
            switch (chanpininfo.Treeviewjibie)
            {
                case "1": tiaojian += " and 产品中类=@p1"; break;
                case "2": tiaojian += " and 产品中类=@p1 and 产品品名=@p2"; break;
                case "3": tiaojian = "产品编码=@p3"; break;
            }
            // All four values are always passed in this order, so their positions match the @p0 to
            // @p3 placeholders whichever filter was built.
            dataGridView1.DataSource = 产品_文本窗口.参数查询("select 客户名称,客户分类,sum(交货数量) 交货数量,round(sum(销售收入),2) 销售收入,min(发货日期) 首次发货,max(发货日期) 最近发货 from 基础表_bw销售分析_客户 where " + tiaojian + " group by 客户名称,客户分类 order by sum(交货数量) desc",
                chanpininfo.Productdaleiname, chanpininfo.Productzhongleiname, chanpininfo.Productname, chanpininfo.ProductID);
        }
    }
}
