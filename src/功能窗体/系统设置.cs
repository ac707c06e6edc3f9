/*
 * Declares part of a Windows Forms settings window: fields for its layout panels, buttons, combo
 * boxes, date picker, context menu and a RowMergeView grid, plus three public fields that other
 * code can read or set. Its only logic is Dispose, which releases the shared component container
 * before handing off to the Form base class.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace zentedor.功能窗体
{
    public partial class 系统设置 : Form
    {
        /// <summary>
        /// Container for non-control components; nothing in this file assigns it, so it can stay
        /// null.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel是否上传;
        private Button button上传是;
        private Button button上传否;
        private Button button机构编码设置;
        private RichTextBox richTextBox说明;
        private Button button用户信息设置;
        private Button button文本窗口设置;
        private Button button维护上传;
        private Button button产品信息;
        private Button buttonEXCEL表设置;
        private Button 树视图_报表上传;
        private Button button导出;
        private ComboBox comboBox1;
        private Button 树视图_工作记录;
        private TableLayoutPanel tableLayoutPanel2;
        private RowMergeView rowMergeView1;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripMenuItem 密码重置ToolStripMenuItem;
        private Button button资源库设置;
        private Button button修改密码;
        private Button button上传交货单;
        private Button button上传销售库存;
        private Button button上传销售价格;
        private Button button库存地点;
        private Button button客户信息;
        private Button button全部产品编码;
        private Button button产品对应企业库;
        private Button button工厂库房明细;
        private Button button上传调运计划;
        private Button button销售数据;
        private Button button中类和业务处对照;
        private Button button中类和直销率对照;
        private Button button上传配置计划;
        private Button button有机罐存_基础表更新;
        private Button button客户属性调整;
        private Button button调拨交货单;
        private ComboBox comboBox2;
        private DateTimePicker dateTimePicker1;
        private Button button1;
        private Button button上传月销售计划;
        private Button button上传客户台账;
        private Button button竞争对手台账;
        private Button button数据表设置;
        private Button button_树视图_财务表;

        /// <summary>
        /// Public and mutable; nothing in this file sets or reads dt or the two strings below.
        /// </summary>
        public DataTable dt;
        public string shangchuanbiaoming;
        public string exceldate;

        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose (disposing true) releases the container; the null check
            // avoids an exception when nothing was ever added.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on both paths so the Form's own resources are always released.
            base.Dispose(disposing);
        }
    }
}
