namespace zentedor.功能窗体.子窗体
{
    partial class 产品_战略客户
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(产品_战略客户));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出用户统计表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出产品用途统计表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出产品到站统计表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.量价图 = new ZedGraph.ZedGraphControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.zedGraphControl用途 = new ZedGraph.ZedGraphControl();
            this.rowMergeView1 = new RowMergeView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker结束日期 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker开始日期 = new System.Windows.Forms.DateTimePicker();
            this.button查询 = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出用户统计表ToolStripMenuItem,
            this.导出产品用途统计表ToolStripMenuItem,
            this.导出产品到站统计表ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(210, 70);
            // 
            // 导出用户统计表ToolStripMenuItem
            // 
            this.导出用户统计表ToolStripMenuItem.Name = "导出用户统计表ToolStripMenuItem";
            this.导出用户统计表ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.导出用户统计表ToolStripMenuItem.Text = "导出用户统计表";
            this.导出用户统计表ToolStripMenuItem.Click += new System.EventHandler(this.导出用户统计表ToolStripMenuItem_Click);
            // 
            // 导出产品用途统计表ToolStripMenuItem
            // 
            this.导出产品用途统计表ToolStripMenuItem.Name = "导出产品用途统计表ToolStripMenuItem";
            this.导出产品用途统计表ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.导出产品用途统计表ToolStripMenuItem.Text = "导出产品用途统计表";
            this.导出产品用途统计表ToolStripMenuItem.Click += new System.EventHandler(this.导出产品用途统计表ToolStripMenuItem_Click);
            // 
            // 导出产品到站统计表ToolStripMenuItem
            // 
            this.导出产品到站统计表ToolStripMenuItem.Name = "导出产品到站统计表ToolStripMenuItem";
            this.导出产品到站统计表ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.导出产品到站统计表ToolStripMenuItem.Text = "导出产品到站统计表";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.量价图);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Size = new System.Drawing.Size(975, 622);
            this.splitContainer1.SplitterDistance = 475;
            this.splitContainer1.TabIndex = 1;
            // 
            // 量价图
            // 
            this.量价图.Dock = System.Windows.Forms.DockStyle.Fill;
            this.量价图.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.量价图.IsAutoScrollRange = true;
            this.量价图.IsShowHScrollBar = true;
            this.量价图.IsShowPointValues = true;
            this.量价图.IsShowVScrollBar = true;
            this.量价图.Location = new System.Drawing.Point(0, 0);
            this.量价图.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.量价图.Name = "量价图";
            this.量价图.ScrollGrace = 0D;
            this.量价图.ScrollMaxX = 0D;
            this.量价图.ScrollMaxY = 0D;
            this.量价图.ScrollMaxY2 = 0D;
            this.量价图.ScrollMinX = 0D;
            this.量价图.ScrollMinY = 0D;
            this.量价图.ScrollMinY2 = 0D;
            this.量价图.Size = new System.Drawing.Size(975, 475);
            this.量价图.TabIndex = 4;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.8041F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.1959F));
            this.tableLayoutPanel2.Controls.Add(this.zedGraphControl用途, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.rowMergeView1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(975, 143);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // zedGraphControl用途
            // 
            this.zedGraphControl用途.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl用途.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zedGraphControl用途.IsAutoScrollRange = true;
            this.zedGraphControl用途.IsShowHScrollBar = true;
            this.zedGraphControl用途.IsShowPointValues = true;
            this.zedGraphControl用途.IsShowVScrollBar = true;
            this.zedGraphControl用途.Location = new System.Drawing.Point(748, 2);
            this.zedGraphControl用途.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.zedGraphControl用途.Name = "zedGraphControl用途";
            this.zedGraphControl用途.ScrollGrace = 0D;
            this.zedGraphControl用途.ScrollMaxX = 0D;
            this.zedGraphControl用途.ScrollMaxY = 0D;
            this.zedGraphControl用途.ScrollMaxY2 = 0D;
            this.zedGraphControl用途.ScrollMinX = 0D;
            this.zedGraphControl用途.ScrollMinY = 0D;
            this.zedGraphControl用途.ScrollMinY2 = 0D;
            this.zedGraphControl用途.Size = new System.Drawing.Size(223, 139);
            this.zedGraphControl用途.TabIndex = 6;
            this.zedGraphControl用途.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.zedGraphControl用途_MouseDoubleClick);
            // 
            // rowMergeView1
            // 
            this.rowMergeView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowMergeView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.rowMergeView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.rowMergeView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.rowMergeView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.rowMergeView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.rowMergeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView1.Location = new System.Drawing.Point(101, 4);
            this.rowMergeView1.Margin = new System.Windows.Forms.Padding(4);
            this.rowMergeView1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView1.MergeColumnNames")));
            this.rowMergeView1.Name = "rowMergeView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.rowMergeView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.rowMergeView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.rowMergeView1.RowTemplate.Height = 23;
            this.rowMergeView1.Size = new System.Drawing.Size(639, 135);
            this.rowMergeView1.TabIndex = 3;
            this.rowMergeView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseClick);
            this.rowMergeView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView1_RowPostPaint);
            this.rowMergeView1.MouseLeave += new System.EventHandler(this.rowMergeView1_MouseLeave);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker结束日期, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker开始日期, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.button查询, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(91, 137);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // dateTimePicker结束日期
            // 
            this.dateTimePicker结束日期.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dateTimePicker结束日期.Location = new System.Drawing.Point(4, 56);
            this.dateTimePicker结束日期.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePicker结束日期.Name = "dateTimePicker结束日期";
            this.dateTimePicker结束日期.Size = new System.Drawing.Size(83, 25);
            this.dateTimePicker结束日期.TabIndex = 1;
            // 
            // dateTimePicker开始日期
            // 
            this.dateTimePicker开始日期.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dateTimePicker开始日期.Location = new System.Drawing.Point(4, 10);
            this.dateTimePicker开始日期.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePicker开始日期.Name = "dateTimePicker开始日期";
            this.dateTimePicker开始日期.Size = new System.Drawing.Size(83, 25);
            this.dateTimePicker开始日期.TabIndex = 0;
            // 
            // button查询
            // 
            this.button查询.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button查询.Location = new System.Drawing.Point(4, 100);
            this.button查询.Margin = new System.Windows.Forms.Padding(4);
            this.button查询.Name = "button查询";
            this.button查询.Size = new System.Drawing.Size(83, 29);
            this.button查询.TabIndex = 2;
            this.button查询.Text = "查询";
            this.button查询.UseVisualStyleBackColor = true;
            this.button查询.Click += new System.EventHandler(this.button查询_Click);
            // 
            // 产品_战略客户
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 622);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "产品_战略客户";
            this.Text = "产品_战略客户";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.产品_战略客户_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DateTimePicker dateTimePicker开始日期;
        private System.Windows.Forms.DateTimePicker dateTimePicker结束日期;
        private System.Windows.Forms.Button button查询;
        private RowMergeView rowMergeView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 导出用户统计表ToolStripMenuItem;
        private ZedGraph.ZedGraphControl 量价图;
        private ZedGraph.ZedGraphControl zedGraphControl用途;
        private System.Windows.Forms.ToolStripMenuItem 导出产品用途统计表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出产品到站统计表ToolStripMenuItem;
    }
}
