/*
 * Extends DataGridView by drawing certain cells itself in OnCellPainting. For a body cell in a
 * merge column, it scans up and down for visible rows with the same text. It then paints the
 * group's first-row background, draws a bottom border only on the group's last row, and centers
 * the text over the whole group, clipped to the cell. Header cells inside a registered span are
 * drawn in two tiers: the span text is centered across all its visible columns, and each column's
 * own name sits below. Because each cell's picture depends on its neighbours, scrolling, value
 * edits and span changes invalidate the whole grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace zentedor
{
    /// <summary>
    /// 合并单元格的表格：MergeColumnNames 里的列，上下相邻、值相同的单元格画成一格（值只显示一次）；
    /// AddSpanHeader 加一个跨几列的两层表头（上层写跨列文字，下层写各列自己的列名）。
    /// 只在 CellPainting 里自己画，不用系统调用。
    /// </summary>
    public class RowMergeView : DataGridView
    {
        // 跨列表头：列数和文字
        private class KuaLieXinxi
        {
            /// <summary>
            /// The count includes hidden columns; hidden columns inside the span are skipped when
            /// the header width is summed.
            /// </summary>
            public int LieShu;
            public string WenZi;
        }

        // 起始列号 -> 跨列表头
        private Dictionary<int, KuaLieXinxi> kuaLieBiaoTou = new Dictionary<int, KuaLieXinxi>();

        private List<string> mergeColumnNames = new List<string>();
        /// <summary>
        /// 需要上下合并的列名
        /// </summary>
        public List<string> MergeColumnNames
        {
            get { return mergeColumnNames; }
            // Assigning null stores an empty list, so the Contains check during painting never
            // meets null.
            set { mergeColumnNames = value ?? new List<string>(); }
        }

        private Color mergeColumnHeaderBackColor = SystemColors.Control;
        /// <summary>
        /// 跨列表头的背景色
        /// </summary>
        public Color MergeColumnHeaderBackColor
        {
            get { return mergeColumnHeaderBackColor; }
            set { mergeColumnHeaderBackColor = value; }
        }

        /// <summary>
        /// 加跨列表头：从第 ColIndex 列起共 ColCount 列，上层显示 Text
        /// </summary>
        public void AddSpanHeader(int ColIndex, int ColCount, string Text)
        {
            KuaLieXinxi xinxi = new KuaLieXinxi();
            xinxi.LieShu = ColCount;
            xinxi.WenZi = Text;
            // Keyed by start column, so a second span at the same start replaces the earlier one;
            // overlapping spans are not rejected.
            kuaLieBiaoTou[ColIndex] = xinxi;
            Invalidate();
        }

        /// <summary>
        /// 清除所有跨列表头
        /// </summary>
        public void ClearSpanInfo()
        {
            kuaLieBiaoTou.Clear();
            Invalidate();
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // A CellPainting handler that already set Handled keeps its own drawing. Column index
            // -1 is the row header, which is left to default painting.
            if (e.Handled || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex == -1)
            {
                HuaKuaLieBiaoTou(e);
            }
            else if (mergeColumnNames.Contains(Columns[e.ColumnIndex].Name) && !Rows[e.RowIndex].IsNewRow)
            {
                HuaHeBingGe(e);
            }
        }

        // 合并的格子和跨列表头的文字按整块区域居中，滚动后整个重画，免得留下错位的半截文字
        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            Invalidate();
        }

        // 改了一个值，同组的其他格子也要重画
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            Invalidate();
        }

        // 画合并列里的一个格子：背景、右边线，组的最后一行才画下边线，文字在整组区域里居中
        private void HuaHeBingGe(DataGridViewCellPaintingEventArgs e)
        {
            int lie = e.ColumnIndex;
            // Cells are compared by Convert.ToString of Value, so null, DBNull and "" count as
            // equal, as do 1 and "1".
            string zhi = Convert.ToString(e.Value);
            int shangGao = 0, xiaGao = 0, diYiHang = e.RowIndex;
            // 往上找值相同的可见行
            for (int i = e.RowIndex - 1; i >= 0; i--)
            {
                if (!Rows[i].Visible)
                {
                    continue;
                }
                if (Convert.ToString(Rows[i].Cells[lie].Value) != zhi)
                {
                    break;
                }
                shangGao += Rows[i].Height;
                diYiHang = i;
            }
            // 往下找值相同的可见行
            for (int i = e.RowIndex + 1; i < Rows.Count; i++)
            {
                if (!Rows[i].Visible)
                {
                    continue;
                }
                if (Rows[i].IsNewRow || Convert.ToString(Rows[i].Cells[lie].Value) != zhi)
                {
                    break;
                }
                xiaGao += Rows[i].Height;
            }

            Rectangle ge = e.CellBounds;
            // Selection colors come from this cell's own state only, so just the selected cell's
            // slice of a group is highlighted.
            bool xuanZhong = (e.State & DataGridViewElementStates.Selected) != 0;
            // 整组用第一行的背景色，免得交替行颜色把合并格画成条纹
            Color beiJing = xuanZhong ? e.CellStyle.SelectionBackColor : Rows[diYiHang].Cells[lie].InheritedStyle.BackColor;
            Color ziSe = xuanZhong ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            using (SolidBrush shua = new SolidBrush(beiJing))
            {
                e.Graphics.FillRectangle(shua, ge);
            }
            using (Pen xian = new Pen(GridColor))
            {
                e.Graphics.DrawLine(xian, ge.Right - 1, ge.Top, ge.Right - 1, ge.Bottom - 1);
                // The bottom border is drawn only when no equal visible row follows, so a group
                // shows no inner horizontal lines.
                if (xiaGao == 0)
                {
                    e.Graphics.DrawLine(xian, ge.Left, ge.Bottom - 1, ge.Right - 1, ge.Bottom - 1);
                }
            }
            // The group rectangle stretches above and below the cell. Example: three rows of
            // height 22, painting the middle one, gives shangGao 22 and xiaGao 22, so zu starts 22
            // above ge and is 66 high. Each cell draws its clipped slice of the same centered
            // text.
            Rectangle zu = new Rectangle(ge.X, ge.Y - shangGao, ge.Width, ge.Height + shangGao + xiaGao);
            HuaWenZi(e.Graphics, ge, zu, Convert.ToString(e.FormattedValue), e.CellStyle.Font, ziSe);
            e.Handled = true;
        }

        // 画列头：属于某个跨列表头的列，上半画跨列文字（整块居中），下半画本列列名
        private void HuaKuaLieBiaoTou(DataGridViewCellPaintingEventArgs e)
        {
            int qiShi = -1;
            foreach (KeyValuePair<int, KuaLieXinxi> kv in kuaLieBiaoTou)
            {
                if (e.ColumnIndex >= kv.Key && e.ColumnIndex < kv.Key + kv.Value.LieShu)
                {
                    qiShi = kv.Key;
                }
            }
            if (qiShi < 0)
            {
                // Columns outside every span return without setting Handled, so the default header
                // painting runs for them.
                return;
            }
            KuaLieXinxi xinxi = kuaLieBiaoTou[qiShi];

            Rectangle ge = e.CellBounds;
            // 跨列区域的左沿和总宽（按可见列累加）
            int zuo = ge.X, kuan = 0;
            for (int i = qiShi; i < qiShi + xinxi.LieShu && i < Columns.Count; i++)
            {
                if (!Columns[i].Visible)
                {
                    continue;
                }
                if (i < e.ColumnIndex)
                {
                    zuo -= Columns[i].Width;
                }
                kuan += Columns[i].Width;
            }
            // The two tiers split the existing header height; the header is not made taller.
            int ban = ge.Height / 2;
            Rectangle shang = new Rectangle(zuo, ge.Y, kuan, ban);
            Rectangle xia = new Rectangle(ge.X, ge.Y + ban, ge.Width, ge.Height - ban);

            using (SolidBrush shua = new SolidBrush(mergeColumnHeaderBackColor))
            {
                e.Graphics.FillRectangle(shua, ge);
            }
            using (Pen xian = new Pen(SystemColors.ControlDark))
            {
                // 上下两层的分隔线、底线、下层的右边线；上层只在跨列的最后一列画右边线
                e.Graphics.DrawLine(xian, ge.Left, ge.Y + ban - 1, ge.Right - 1, ge.Y + ban - 1);
                e.Graphics.DrawLine(xian, ge.Left, ge.Bottom - 1, ge.Right - 1, ge.Bottom - 1);
                e.Graphics.DrawLine(xian, ge.Right - 1, ge.Y + ban, ge.Right - 1, ge.Bottom - 1);
                // True only for the last visible column of the span, so no vertical line cuts
                // through the spanning text.
                if (ge.Right >= zuo + kuan)
                {
                    e.Graphics.DrawLine(xian, ge.Right - 1, ge.Top, ge.Right - 1, ge.Y + ban);
                }
            }
            HuaWenZi(e.Graphics, ge, shang, xinxi.WenZi, e.CellStyle.Font, e.CellStyle.ForeColor);
            HuaWenZi(e.Graphics, ge, xia, Convert.ToString(e.FormattedValue), e.CellStyle.Font, e.CellStyle.ForeColor);
            e.Handled = true;
        }

        // 文字在 quYu 里居中，只画落在 ge（本格）里的部分
        private void HuaWenZi(Graphics g, Rectangle ge, Rectangle quYu, string wenZi, Font ziTi, Color ziSe)
        {
            // The clip is intersected with the current one, and the saved state is restored
            // afterward so the clip does not affect later drawing on the same Graphics.
            GraphicsState zhuangTai = g.Save();
            g.SetClip(ge, CombineMode.Intersect);
            using (SolidBrush shua = new SolidBrush(ziSe))
            using (StringFormat geShi = new StringFormat())
            {
                geShi.Alignment = StringAlignment.Center;
                geShi.LineAlignment = StringAlignment.Center;
                g.DrawString(wenZi, ziTi, shua, quYu, geShi);
            }
            g.Restore(zhuangTai);
        }
    }
}
