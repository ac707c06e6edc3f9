/*
 * Builds a small topmost tool window with a light yellow background that sizes itself to its text
 * and appears beside the mouse pointer without taking focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace zentedor.功能窗体.子窗体
{
    /// <summary>
    /// 悬浮窗体：在鼠标旁边显示一段信息（标题，内容），不抢焦点，鼠标离开时由调用者关闭
    /// </summary>
    public class 悬浮窗体 : Form
    {
        private Label label内容;

        public 悬浮窗体(string biaoti, string neirong)
        {
            label内容 = new Label();
            label内容.AutoSize = true;
            label内容.Padding = new Padding(6);
            label内容.Font = new Font("宋体", 10F);
            label内容.Text = neirong;
            this.Controls.Add(label内容);
            this.Text = biaoti;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.LightYellow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            // The Manual start position is what makes the Location below take effect; the pointer
            // position is read once here, offset 15 pixels right and down, and the window does not
            // follow the pointer afterwards.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(Cursor.Position.X + 15, Cursor.Position.Y + 15);
        }

        /// <summary>
        /// Returning true leaves the window that had focus active when this one appears.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
