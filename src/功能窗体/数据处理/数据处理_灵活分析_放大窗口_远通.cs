using System.Data;
using System.Windows.Forms;

namespace zentedor.功能窗体.数据处理
{
    /// <summary>
    /// 利润分析的放大窗口：双击分组行后显示该组（如某客户）的运单明细
    /// </summary>
    public class 数据处理_灵活分析_放大窗口_远通 : Form
    {
        public DataGridView dataGridView1;

        public 数据处理_灵活分析_放大窗口_远通(string xiangmu, DataTable dt, string mingcheng)
        {
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.DataSource = dt;
            this.Controls.Add(dataGridView1);
            // Title shows the item, the group name and the row count, for example 客户：X（12单）. dt
            // must not be null, because its Rows are read here.
            this.Text = xiangmu + "：" + mingcheng + "（" + dt.Rows.Count.ToString() + "单）";
            this.Size = new System.Drawing.Size(1000, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
