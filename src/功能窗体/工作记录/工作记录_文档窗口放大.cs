/*
 * Shows a given text read-only in a large font, in a centred window titled biaoti, or
 * biaoti—wenjian when a file name is given.
 */
using System;
using System.Windows.Forms;

namespace zentedor.功能窗体.工作记录
{
    /// <summary>
    /// 文档窗口放大：把一段记录文本放大显示（只读）；wenjian不为空时标题后加文件名
    /// </summary>
    public class 工作记录_文档窗口放大 : Form
    {
        private RichTextBox richTextBox文本;

        public 工作记录_文档窗口放大(string wenben, string biaoti, string wenjian)
        {
            this.richTextBox文本 = new System.Windows.Forms.RichTextBox();
            this.richTextBox文本.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox文本.Font = new System.Drawing.Font("宋体", 14F);
            this.richTextBox文本.Name = "richTextBox文本";
            this.richTextBox文本.ReadOnly = true;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.richTextBox文本);
            this.Name = "工作记录_文档窗口放大";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            richTextBox文本.Text = wenben;
            // Only an empty string drops the suffix; a null wenjian does not equal "", so the
            // title becomes biaoti followed by the dash.
            this.Text = wenjian == "" ? biaoti : biaoti + "—" + wenjian;
        }
    }
}
