using System.Windows.Forms;
using ZedGraph;
using zentedor.myclass;

namespace zentedor.功能窗体.子窗体
{
    public partial class 图形放大 : Form
    {
        /// <summary>
        /// Shows an enlarged chart; the designer docks the graph to fill the window.
        /// </summary>
        public 图形放大(string[,] shuzhi, string tuxing)
        {
            InitializeComponent();
        }
    }
}
