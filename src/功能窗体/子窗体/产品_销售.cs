/*
 * A borderless sales form that fills its parent and, when built, draws a volume-price chart for
 * the product level it is given. The chart query reads 图表销售 rows newest first and keeps rows with
 * positive sales. It reverses them into date order, then plots price on the right axis over sales
 * and stock bars.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

using zentedor.myclass;

namespace zentedor.功能窗体.子窗体 {
public partial class 产品_销售 : Form {
    public 产品_销售(Form1 parent, ClassProductInfo chanpininfo) {
        InitializeComponent();
        this.MdiParent = parent;
        this.TopLevel = false;
        //窗体无边框显示,一般为了嵌套到Mdi窗体中才用
        this.Dock = DockStyle.Fill;
        this.FormBorderStyle = FormBorderStyle.None;

        //价格情况图标
        switch (chanpininfo.Treeviewjibie) {
            // Level "100" charts 东北 and level "0" uses the 大类 name for both filters. Level "1"
            // pairs 大类 with 中类, and any other level draws no chart.
            case ("100"):
                量价图显示("东北", "东北");
                break;//所有 东北
            case ("0"):
                量价图显示(chanpininfo.Productdaleiname, chanpininfo.Productdaleiname);
                break; //销售大类
            case ("1"):
                量价图显示(chanpininfo.Productdaleiname, chanpininfo.Productzhongleiname);
                break; //销售中类
            default:
                break;
        }

    }
    /// <summary>
    /// As a field initializer this is set before the constructor body runs, so 量价图显示 can use it
    /// there.
    /// </summary>
    public ClassOptionData OptionData = new ClassOptionData();

    /// <summary>
    /// Doubles single quotes so a name can sit inside a quoted SQL literal.
    /// </summary>
    private static string 转义(string s) {
        return s == null ? null : s.Replace("'", "''");
    }

    private void 量价图显示(string chanpindalei, string chanpinpinming) {
        //量价图表

        DataSet dt = new DataSet();
        dt.Clear();
        // Columns are read by index below: 5 is sales, 6 price, 7 stock and 9 the date label.
        dt = OptionData.ExSQLDataSet("  select * from 图表销售 where 产品大类='" + 转义(chanpindalei) + "'and 产品品名='" + 转义(chanpinpinming) + "' order by 日期排序 desc", "图表销售");
        int shujubank = dt.Tables[0].Rows.Count;


        量价图.MasterPane.PaneList.Clear();
        // Old panes are already cleared, so fewer than two rows leaves the chart blank.
        if (shujubank < 2){   return;}
            
        量价图.MasterPane.Title.IsVisible = false;   //不显示整个画布的Title属性
        量价图.MasterPane.Legend.IsVisible = false;





        //添加一个图表到GraphPane
        GraphPane pane1 = new GraphPane();
        量价图.MasterPane.Add(pane1);
        量价图.IsAutoScrollRange = true;

        //设置每一个子图表的标题
        pane1.Title.Text = chanpinpinming.ToString() + "量价图";
        pane1.Border.IsVisible = false;//图表边框

        pane1.Fill = new Fill(System.Drawing.Color.FromArgb(255, 253, 243), Color.FromArgb(255, 244, 220), 45F);//整张图背景
        pane1.Chart.Fill = new Fill(System.Drawing.Color.FromArgb(255, 253, 243), Color.FromArgb(255, 244, 220), 45F);//图表范围内背景
        pane1.Legend.Fill = new Fill(Color.FromArgb(255, 253, 243), Color.FromArgb(255, 244, 220), 45F);
        pane1.Legend.FontSpec.Fill = new Fill(Color.FromArgb(255, 253, 243), Color.FromArgb(255, 244, 220), 45F);

        //双Y轴标注
        pane1.Y2Axis.IsVisible = true;//是否显示坐标
        pane1.YAxis.MajorGrid.IsVisible = false;//横向先
        pane1.YAxis.MinorTic.Size = 0;//刻度线的长度
        pane1.Y2Axis.MajorGrid.IsVisible = false;//横向先
        pane1.Y2Axis.MinorTic.Size = 0;//刻度线的长度

        pane1.XAxis.MajorGrid.IsVisible = false;//纵向线
        pane1.XAxis.MinorTic.Size = 1;
        //设置Y坐标轴标题，以及X坐标轴标题
        pane1.Y2Axis.Title.Text = "价格";

        pane1.Y2Axis.Title.FontSpec.Angle = 0;
        pane1.YAxis.Title.Text = "数量";


        //数据的转置 Tables[0].[rows]
        string[] 日期 = new string[9000];
        double[] 销量 = new double[9000];
        double[] 库存 = new double[9000];
        double[] 价格 = new double[9000];
        int 数据行数 = 0;
        for (int i = 0; i < shujubank; i++) {
            // Rows with zero or negative sales are skipped, and the fixed buffers hold up to 9000
            // kept rows.
            if (Double.Parse(dt.Tables[0].Rows[i][5].ToString()) > 0.00) {
                日期[数据行数] = dt.Tables[0].Rows[i][9].ToString();
                销量[数据行数] = Double.Parse(dt.Tables[0].Rows[i][5].ToString());
                库存[数据行数] = Double.Parse(dt.Tables[0].Rows[i][7].ToString());
                价格[数据行数] = Double.Parse(dt.Tables[0].Rows[i][6].ToString());
                数据行数 = 数据行数 + 1;
            }
        }
        // One slot more than the kept rows: the extra slot has a null date, zero sales and stock,
        // and repeats the last price. For example, 3 kept rows give 4 slots, with price at index 3
        // copied from index 2.
        int 日期行数 = 数据行数 + 1;
        string[] 日期1 = new string[日期行数];
        double[] 销量1 = new double[日期行数];
        double[] 库存1 = new double[日期行数];
        double[] 价格1 = new double[日期行数];
        // Reads backwards so index 0 is the oldest row, and negative stock is clamped to zero.
        for (int i = 0; i < 数据行数; i++) {
            日期1[i] = 日期[数据行数 - 1 - i];
            销量1[i] = 销量[数据行数 - 1 - i];
            if (库存[数据行数 - 1 - i] < 0) { 库存[数据行数 - 1 - i] = 0; }//修改产品的库存量！！！！
            库存1[i] = 库存[数据行数 - 1 - i];
            价格1[i] = 价格[数据行数 - 1 - i];
        }
        //最后一个日期重复价格
        if (数据行数 > 0) {
            价格1[日期行数 - 1] = 价格1[数据行数 - 1];
        }


        //X轴起点
        量价图.GraphPane.XAxis.Scale.Min = 日期行数 - 20;
        // Shows the last 20 slots, so 25 slots give an X range of 5 to 25.
        量价图.GraphPane.XAxis.Scale.Max = 日期行数;

        //设定X轴类似的信息类型
        pane1.XAxis.Type = AxisType.Text;
        pane1.XAxis.Scale.TextLabels = 日期1;


        //价格
        LineItem curve = pane1.AddCurve("价格", null, 价格1, System.Drawing.Color.Black, SymbolType.Circle);
        // Price uses the right Y2 axis, and both bar series use the left 数量 axis.
        curve.IsY2Axis = true;
        //销量
        pane1.AddBar("销量", null, 销量1, System.Drawing.Color.Red);

        //库存
        pane1.AddBar("库存", null, 库存1, Color.DarkGreen);


        //显示图表
        量价图.IsEnableVZoom = false;
        // SetLayout needs a Graphics to measure the panes, and AxisChange recomputes the scales
        // before Refresh.
        using (Graphics g = 量价图.CreateGraphics()) {
            量价图.MasterPane.SetLayout(g, PaneLayout.SquareColPreferred);
            量价图.AxisChange();
            量价图.Refresh();
        }
        GC.Collect();
    }


}
}
