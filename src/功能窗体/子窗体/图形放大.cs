/*
 * Builds a single-series bar chart from a two-column array. Row i supplies the axis label and the
 * bar height at position i, and both use the same title as the window and the pane.
 */
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using zentedor.myclass;

namespace zentedor.功能窗体.子窗体
{
    public partial class 图形放大 : Form
    {
        /// <summary>
        /// Shows an enlarged chart; the designer docks the graph to fill the window.
        /// shuzhi每行是一项：第0列名称，第1列数值；为null时只显示标题
        /// </summary>
        public 图形放大(object[,] shuzhi, string tuxing)
        {
            InitializeComponent();
            this.Text = tuxing;
            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = tuxing;
            if (shuzhi == null)
            {
                return;
            }
            string[] mingcheng = new string[shuzhi.GetLength(0)];
            double[] shuliang = new double[shuzhi.GetLength(0)];
            for (int i = 0; i < shuzhi.GetLength(0); i++)
            {
                // Each value is turned into text first, then read as a number by the shared
                // parser.
                mingcheng[i] = System.Convert.ToString(shuzhi[i, 0]);
                shuliang[i] = Form1.jichulei.string_to_double(System.Convert.ToString(shuzhi[i, 1]));
            }
            // On a text axis, bar i sits under label i, so names and values must keep the same row
            // order.
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.TextLabels = mingcheng;
            pane.AddBar(tuxing, null, shuliang, Color.SteelBlue);
            // Recomputes the axis ranges after the bars are added; without it the scales would not
            // fit the data.
            zedGraphControl1.AxisChange();
        }
    }
}
