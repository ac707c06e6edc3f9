// 替身：Microsoft.Office.Interop.Excel（Excel 的 COM 互操作程序集）。
// 本机没有 Office，也没有 COM。这里只有 src/ 里调用到的类型和成员（basicclass.cs）。
// 工作簿、工作表、单元格都只在内存里：Workbooks.Add 新建的工作簿可以写单元格、合并、设格式，
// 但不显示窗口（Visible 只记下设置的值），也不存成文件。
// 需要 Excel 本身的操作（打开真实的 .xls、保存、取 Excel 窗口句柄）抛出 NotSupportedException。
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    static class Shuoming
    {
        public const string MeiyouOffice = "Office is not installed on this machine";
    }

    /// <summary>
    /// Excel 应用程序的成员（真实互操作里 Application 接口也继承自 _Application）
    /// </summary>
    public abstract class _Application
    {
        private Workbooks workbooks;

        protected _Application()
        {
            workbooks = new Workbooks();
        }

        public Application Application
        {
            get { return (Application)this; }
        }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        //只记下设置的值，内存中的工作簿没有窗口可以显示
        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        //活动工作簿（最后添加的）第一个工作表的全部单元格
        public Range Cells
        {
            get { return workbooks.Huodong().Worksheets.Diyige().Cells; }
        }

        //没有 Excel 进程，也就没有窗口句柄
        public int Hwnd
        {
            get { throw new NotSupportedException(Shuoming.MeiyouOffice); }
        }

        /// <summary>
        /// Only Range arguments work here; a string address such as "A1", which Excel accepts,
        /// throws InvalidCastException.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = (Range)Cell1;
            Range b = (Range)Cell2;
            return new Range(a.Sheet, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column),
                Math.Max(a.HangJieshu, b.HangJieshu), Math.Max(a.LieJieshu, b.LieJieshu));
        }

        //关闭所有内存中的工作簿
        public void Quit()
        {
            workbooks.Close();
        }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private List<Workbook> liebiao = new List<Workbook>();

        //新建一个只含 Sheet1 的内存工作簿
        public Workbook Add(object Template)
        {
            Workbook w = new Workbook();
            liebiao.Add(w);
            return w;
        }

        //打开真实的 Excel 文件需要 Excel 本身
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            throw new NotSupportedException(Shuoming.MeiyouOffice);
        }

        public void Close()
        {
            liebiao.Clear();
        }

        internal Workbook Huodong()
        {
            if (liebiao.Count == 0)
            {
                throw new InvalidOperationException("没有打开的工作簿");
            }
            return liebiao[liebiao.Count - 1];
        }
    }

    public class Workbook
    {
        private Sheets worksheets = new Sheets();

        public Workbook()
        {
            worksheets.Tianjia(new Worksheet("Sheet1"));
        }

        public Sheets Worksheets
        {
            get { return worksheets; }
        }

        //内存中的工作簿没有文件，保存需要 Excel 本身
        public void Save()
        {
            throw new NotSupportedException(Shuoming.MeiyouOffice);
        }
    }

    public class Sheets
    {
        private List<Worksheet> liebiao = new List<Worksheet>();

        internal void Tianjia(Worksheet ws)
        {
            liebiao.Add(ws);
        }

        internal Worksheet Diyige()
        {
            return liebiao[0];
        }

        //按表名或从 1 开始的序号取工作表
        public object this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    Worksheet ws = liebiao.Find(s => s.Name == (string)Index);
                    if (ws == null)
                    {
                        // Excel reports an unknown sheet name with a COMException; this stub
                        // throws ArgumentException instead.
                        throw new ArgumentException("没有工作表：" + Index);
                    }
                    return ws;
                }
                return liebiao[Convert.ToInt32(Index) - 1];
            }
        }
    }

    public class Worksheet
    {
        //单元格的值，键为（行，列），从 1 开始
        internal Dictionary<Tuple<int, int>, object> Zhi = new Dictionary<Tuple<int, int>, object>();
        //合并过的区域
        internal List<Range> Hebing = new List<Range>();

        internal Worksheet(string name)
        {
            Name = name;
        }

        internal string Name;

        public Range Cells
        {
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); }
        }
    }

    /// <summary>
    /// 工作表上从（Row，Column）到（HangJieshu，LieJieshu）的一块区域
    /// </summary>
    public class Range
    {
        internal Worksheet Sheet;
        internal int Row;
        internal int Column;
        internal int HangJieshu;
        internal int LieJieshu;
        private Borders borders = new Borders();
        private Font font = new Font();

        internal Range(Worksheet sheet, int row, int column, int hangjieshu, int liejieshu)
        {
            Sheet = sheet;
            Row = row;
            Column = column;
            HangJieshu = hangjieshu;
            LieJieshu = liejieshu;
        }

        //相对本区域左上角的单元格；赋值即写入该单元格的值，以 ' 开头的文本去掉 '，按文本保存
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int h = Row + Convert.ToInt32(RowIndex) - 1;
                int l = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Sheet, h, l, h, l);
            }
            set
            {
                int h = Row + Convert.ToInt32(RowIndex) - 1;
                int l = Column + Convert.ToInt32(ColumnIndex) - 1;
                object zhi = value;
                if (zhi is string && ((string)zhi).StartsWith("'"))
                {
                    zhi = ((string)zhi).Substring(1);
                }
                Sheet.Zhi[Tuple.Create(h, l)] = zhi;
            }
        }

        //左上角单元格显示的文本
        public object Text
        {
            get
            {
                object zhi;
                // Excel returns the formatted display text; here it is the stored value's
                // ToString, so number formats have no effect.
                if (Sheet.Zhi.TryGetValue(Tuple.Create(Row, Column), out zhi) && zhi != null)
                {
                    return zhi.ToString();
                }
                return "";
            }
        }

        //区域的各列，在内存里就是同一块区域
        public Range Columns
        {
            get { return this; }
        }

        public Borders Borders
        {
            get { return borders; }
        }

        public Font Font
        {
            get { return font; }
        }

        public object HorizontalAlignment { get; set; }

        public object Merge(object Across)
        {
            Sheet.Hebing.Add(this);
            return null;
        }

        //内存中没有选区可显示
        public object Select()
        {
            return true;
        }

        //内存中没有列宽
        public object AutoFit()
        {
            return true;
        }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
    }

    public class Font
    {
        public object Bold { get; set; }

        public object Size { get; set; }
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }
}
