/*
 * Reads one worksheet into a DataTable whose columns are all strings, and writes a DataTable out
 * as a new workbook. Reading opens the file through WorkbookFactory and takes the widest row as
 * the column count. It then narrows the columns, names them from the header row and converts every
 * cell to text. The lieshezhi string works in one of two modes, chosen by whether its first token
 * is an integer.
 */
using System;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

namespace zentedor.myclass
{
    /// <summary>
    /// 用NPOI读写excel（.xls和.xlsx），不需要安装office
    /// </summary>
    public class NPOIHelper
    {
        /// <summary>
        /// 读取excel的一个工作表
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="sheetname">工作表名</param>
        /// <param name="biaotouhang">1代表第一行是列名，0代表没有列名，列名为列0、列1……</param>
        /// <param name="lieshezhi">"^2^5"这样的列号：只读第0、1列和这些列；"^计划日期^装货开始时间^"这样的列名：这些列按日期读取，有"小时分钟格式"时是yy-MM-dd HH:mm（远通_基础信息按这个文本查区间）</param>
        public DataTable ReadFromExcel(string path, string sheetname, int biaotouhang = 1, string lieshezhi = "")
        {
            IWorkbook workbook;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                workbook = WorkbookFactory.Create(fs);
            }
            ISheet sheet = workbook.GetSheet(sheetname);
            DataTable dt = new DataTable();
            // A missing sheet gives an empty table with no columns.
            if (sheet == null)
            {
                return dt;
            }
            int liezongshu = 0;
            // LastCellNum is the last cell index plus one, so the widest row gives the column
            // count; null rows are skipped.
            for (int i = 0; i <= sheet.LastRowNum; i++)
            {
                if (sheet.GetRow(i) != null && sheet.GetRow(i).LastCellNum > liezongshu)
                {
                    liezongshu = sheet.GetRow(i).LastCellNum;
                }
            }
            //选择列：按列号读取
            string[] xuanze = lieshezhi.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
            int lieno;
            bool anliehao = xuanze.Length > 0 && int.TryParse(xuanze[0], out lieno);
            System.Collections.Generic.List<int> lie = new System.Collections.Generic.List<int>();
            for (int j = 0; j < liezongshu; j++)
            {
                if (!anliehao || j < 2 || Array.IndexOf(xuanze, j.ToString()) >= 0)
                {
                    lie.Add(j);
                }
            }
            // Any value other than 1 means no header. If row 0 is absent, the data also starts at
            // row 0.
            IRow biaotou = biaotouhang == 1 ? sheet.GetRow(0) : null;
            foreach (int j in lie)
            {
                string lieming = "列" + j.ToString();
                if (biaotou != null && biaotou.GetCell(j) != null && biaotou.GetCell(j).ToString().Trim() != "")
                {
                    lieming = biaotou.GetCell(j).ToString().Trim();
                }
                // Duplicate names gain underscores, so two "金额" columns become "金额" and "金额_".
                while (dt.Columns.Contains(lieming))
                {
                    lieming += "_";
                }
                dt.Columns.Add(lieming, typeof(string));
            }
            string riqigeshi = lieshezhi.Contains("^小时分钟格式^") ? "yy-MM-dd HH:mm" : "yyyy-MM-dd HH:mm:ss";
            for (int i = (biaotou == null ? 0 : 1); i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                // A missing sheet row still adds an all-empty DataRow, which keeps table rows
                // aligned with sheet rows.
                DataRow dr = dt.NewRow();
                for (int k = 0; k < lie.Count; k++)
                {
                    ICell cell = row == null ? null : row.GetCell(lie[k]);
                    // Date marking applies only in name mode and uses the final column name, so
                    // "^计划日期^" does not match a suffixed "计划日期_".
                    dr[k] = danyuange(cell, !anliehao && lieshezhi.Contains("^" + dt.Columns[k].ColumnName + "^"), riqigeshi);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        //单元格的文本，公式取计算结果，日期列按日期格式
        private string danyuange(ICell cell, bool riqi, string riqigeshi)
        {
            if (cell == null)
            {
                return "";
            }
            // Formulas use their cached result; nothing is recalculated.
            CellType leixing = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (leixing)
            {
                case CellType.Numeric:
                    // A marked date column converts numbers only; text cells in it come back
                    // unchanged.
                    if (riqi || DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue.ToString(riqigeshi);
                    }
                    return cell.NumericCellValue.ToString();
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                default:
                    // Blank, error and any other cell types become "".
                    return "";
            }
        }

        /// <summary>
        /// 把DataTable写成.xls文件：第一行列名，下面是数据
        /// </summary>
        /// t=0代表正常，t=1代表文本模式 excelsheetset是excel表的设置，baobiaoshijian是表的报表时间
        public void DataTableToExcel(DataTable dataTable, int t, string excelsheetset, string baobiaoshijian, string path, string sheetname, string beizhu)
        {
            // Always writes the binary .xls format, whatever extension path has.
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(sheetname);
            IRow biaotou = sheet.CreateRow(0);
            for (int j = 0; j < dataTable.Columns.Count; j++)
            {
                biaotou.CreateCell(j).SetCellValue(dataTable.Columns[j].ColumnName);
            }
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                IRow row = sheet.CreateRow(i + 1);
                for (int j = 0; j < dataTable.Columns.Count; j++)
                {
                    string zhi = dataTable.Rows[i][j].ToString();
                    double shuzhi;
                    //t=0时数字按数字写入，t=1时全部按文本写入
                    if (t == 0 && double.TryParse(zhi, out shuzhi))
                    {
                        row.CreateCell(j).SetCellValue(shuzhi);
                    }
                    else
                    {
                        row.CreateCell(j).SetCellValue(zhi);
                    }
                }
            }
            // FileMode.Create overwrites an existing file.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }
    }
}
