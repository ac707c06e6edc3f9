namespace zentedor.功能窗体.数据处理
{
    partial class 数据处理_财务数据
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(数据处理_财务数据));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出EXCEL表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.公司三个月利润对比ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出EXCEL表ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.三个月利润对比ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.财务表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.月结合计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker结束日期 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker开始日期 = new System.Windows.Forms.DateTimePicker();
            this.button_利润统计 = new System.Windows.Forms.Button();
            this.button导入月收支明细 = new System.Windows.Forms.Button();
            this.button_月结表 = new System.Windows.Forms.Button();
            this.button_余额 = new System.Windows.Forms.Button();
            this.button_客户利润 = new System.Windows.Forms.Button();
            this.button_发票匹配 = new System.Windows.Forms.Button();
            this.button_查询 = new System.Windows.Forms.Button();
            this.button_取消匹配 = new System.Windows.Forms.Button();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rowMergeView1 = new zentedor.RowMergeView();
            this.rowMergeView2 = new zentedor.RowMergeView();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 299F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.treeView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1650, 1055);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(3, 62);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(293, 990);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.Leave += new System.EventHandler(this.treeView1_Leave);
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(302, 62);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rowMergeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rowMergeView2);
            this.splitContainer1.Size = new System.Drawing.Size(1345, 990);
            this.splitContainer1.SplitterDistance = 1121;
            this.splitContainer1.TabIndex = 4;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出EXCEL表ToolStripMenuItem,
            this.公司三个月利润对比ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(214, 52);
            // 
            // 导出EXCEL表ToolStripMenuItem
            // 
            this.导出EXCEL表ToolStripMenuItem.Name = "导出EXCEL表ToolStripMenuItem";
            this.导出EXCEL表ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.导出EXCEL表ToolStripMenuItem.Text = "导出EXCEL表";
            this.导出EXCEL表ToolStripMenuItem.Click += new System.EventHandler(this.导出EXCEL表ToolStripMenuItem_Click);
            // 
            // 公司三个月利润对比ToolStripMenuItem
            // 
            this.公司三个月利润对比ToolStripMenuItem.Name = "公司三个月利润对比ToolStripMenuItem";
            this.公司三个月利润对比ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.公司三个月利润对比ToolStripMenuItem.Text = "公司三个月利润对比";
            this.公司三个月利润对比ToolStripMenuItem.Visible = false;
            this.公司三个月利润对比ToolStripMenuItem.Click += new System.EventHandler(this.公司三个月利润对比ToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出EXCEL表ToolStripMenuItem1,
            this.三个月利润对比ToolStripMenuItem,
            this.财务表ToolStripMenuItem,
            this.月结合计ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(244, 100);
            // 
            // 导出EXCEL表ToolStripMenuItem1
            // 
            this.导出EXCEL表ToolStripMenuItem1.Name = "导出EXCEL表ToolStripMenuItem1";
            this.导出EXCEL表ToolStripMenuItem1.Size = new System.Drawing.Size(243, 24);
            this.导出EXCEL表ToolStripMenuItem1.Text = "导出EXCEL表";
            this.导出EXCEL表ToolStripMenuItem1.Click += new System.EventHandler(this.导出EXCEL表ToolStripMenuItem1_Click);
            // 
            // 三个月利润对比ToolStripMenuItem
            // 
            this.三个月利润对比ToolStripMenuItem.Name = "三个月利润对比ToolStripMenuItem";
            this.三个月利润对比ToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.三个月利润对比ToolStripMenuItem.Text = "调度区域三个月利润对比";
            this.三个月利润对比ToolStripMenuItem.Visible = false;
            this.三个月利润对比ToolStripMenuItem.Click += new System.EventHandler(this.三个月利润对比ToolStripMenuItem_Click);
            // 
            // 财务表ToolStripMenuItem
            // 
            this.财务表ToolStripMenuItem.Name = "财务表ToolStripMenuItem";
            this.财务表ToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.财务表ToolStripMenuItem.Text = "财务表";
            this.财务表ToolStripMenuItem.Click += new System.EventHandler(this.财务表ToolStripMenuItem_Click);
            // 
            // 月结合计ToolStripMenuItem
            // 
            this.月结合计ToolStripMenuItem.Name = "月结合计ToolStripMenuItem";
            this.月结合计ToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.月结合计ToolStripMenuItem.Text = "月结合计";
            this.月结合计ToolStripMenuItem.Click += new System.EventHandler(this.月结合计ToolStripMenuItem_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 10;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.56011F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.5567F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.84809F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.862994F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.862994F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.862994F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.862994F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.862109F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.862109F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.858915F));
            this.tableLayoutPanel2.Controls.Add(this.dateTimePicker结束日期, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dateTimePicker开始日期, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_利润统计, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.button导入月收支明细, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_月结表, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_余额, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_客户利润, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_发票匹配, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_查询, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_取消匹配, 9, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(302, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1345, 53);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // dateTimePicker结束日期
            // 
            this.dateTimePicker结束日期.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker结束日期.Location = new System.Drawing.Point(187, 5);
            this.dateTimePicker结束日期.Margin = new System.Windows.Forms.Padding(5);
            this.dateTimePicker结束日期.Name = "dateTimePicker结束日期";
            this.dateTimePicker结束日期.Size = new System.Drawing.Size(172, 30);
            this.dateTimePicker结束日期.TabIndex = 77;
            // 
            // dateTimePicker开始日期
            // 
            this.dateTimePicker开始日期.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker开始日期.Location = new System.Drawing.Point(5, 5);
            this.dateTimePicker开始日期.Margin = new System.Windows.Forms.Padding(5);
            this.dateTimePicker开始日期.Name = "dateTimePicker开始日期";
            this.dateTimePicker开始日期.Size = new System.Drawing.Size(172, 30);
            this.dateTimePicker开始日期.TabIndex = 69;
            // 
            // button_利润统计
            // 
            this.button_利润统计.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_利润统计.Location = new System.Drawing.Point(512, 3);
            this.button_利润统计.Name = "button_利润统计";
            this.button_利润统计.Size = new System.Drawing.Size(113, 47);
            this.button_利润统计.TabIndex = 72;
            this.button_利润统计.Text = "利润查询";
            this.button_利润统计.UseVisualStyleBackColor = true;
            this.button_利润统计.Visible = false;
            this.button_利润统计.Click += new System.EventHandler(this.button_利润统计_Click);
            // 
            // button导入月收支明细
            // 
            this.button导入月收支明细.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button导入月收支明细.Location = new System.Drawing.Point(988, 3);
            this.button导入月收支明细.Name = "button导入月收支明细";
            this.button导入月收支明细.Size = new System.Drawing.Size(113, 47);
            this.button导入月收支明细.TabIndex = 74;
            this.button导入月收支明细.Text = "导入月收支明细";
            this.button导入月收支明细.UseVisualStyleBackColor = true;
            this.button导入月收支明细.Visible = false;
            this.button导入月收支明细.Click += new System.EventHandler(this.button导入月收支明细_Click);
            // 
            // button_月结表
            // 
            this.button_月结表.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_月结表.Location = new System.Drawing.Point(869, 3);
            this.button_月结表.Name = "button_月结表";
            this.button_月结表.Size = new System.Drawing.Size(113, 47);
            this.button_月结表.TabIndex = 71;
            this.button_月结表.Text = "月结表查询";
            this.button_月结表.UseVisualStyleBackColor = true;
            this.button_月结表.Visible = false;
            this.button_月结表.Click += new System.EventHandler(this.button_月结表_Click);
            // 
            // button_余额
            // 
            this.button_余额.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_余额.Location = new System.Drawing.Point(750, 3);
            this.button_余额.Name = "button_余额";
            this.button_余额.Size = new System.Drawing.Size(113, 47);
            this.button_余额.TabIndex = 73;
            this.button_余额.Text = "余额查询";
            this.button_余额.UseVisualStyleBackColor = true;
            this.button_余额.Visible = false;
            this.button_余额.Click += new System.EventHandler(this.button_余额_Click);
            // 
            // button_客户利润
            // 
            this.button_客户利润.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_客户利润.Location = new System.Drawing.Point(631, 3);
            this.button_客户利润.Name = "button_客户利润";
            this.button_客户利润.Size = new System.Drawing.Size(113, 47);
            this.button_客户利润.TabIndex = 75;
            this.button_客户利润.Text = "客户利润";
            this.button_客户利润.UseVisualStyleBackColor = true;
            this.button_客户利润.Visible = false;
            this.button_客户利润.Click += new System.EventHandler(this.button_客户利润_Click);
            // 
            // button_发票匹配
            // 
            this.button_发票匹配.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_发票匹配.Location = new System.Drawing.Point(1107, 3);
            this.button_发票匹配.Name = "button_发票匹配";
            this.button_发票匹配.Size = new System.Drawing.Size(113, 47);
            this.button_发票匹配.TabIndex = 76;
            this.button_发票匹配.Text = "发票匹配";
            this.button_发票匹配.UseVisualStyleBackColor = true;
            this.button_发票匹配.Visible = false;
            this.button_发票匹配.Click += new System.EventHandler(this.button_发票匹配_Click);
            // 
            // button_查询
            // 
            this.button_查询.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_查询.Location = new System.Drawing.Point(369, 5);
            this.button_查询.Margin = new System.Windows.Forms.Padding(5);
            this.button_查询.Name = "button_查询";
            this.button_查询.Size = new System.Drawing.Size(135, 43);
            this.button_查询.TabIndex = 1;
            this.button_查询.Text = "收支查询";
            this.button_查询.UseVisualStyleBackColor = true;
            this.button_查询.Visible = false;
            this.button_查询.Click += new System.EventHandler(this.button_查询_Click);
            // 
            // button_取消匹配
            // 
            this.button_取消匹配.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_取消匹配.Location = new System.Drawing.Point(1226, 3);
            this.button_取消匹配.Name = "button_取消匹配";
            this.button_取消匹配.Size = new System.Drawing.Size(116, 47);
            this.button_取消匹配.TabIndex = 78;
            this.button_取消匹配.Text = "取消匹配";
            this.button_取消匹配.UseVisualStyleBackColor = true;
            this.button_取消匹配.Visible = false;
            this.button_取消匹配.Click += new System.EventHandler(this.button_取消匹配_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(61, 4);
            // 
            // rowMergeView1
            // 
            this.rowMergeView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowMergeView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.rowMergeView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.rowMergeView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.rowMergeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView1.Location = new System.Drawing.Point(0, 0);
            this.rowMergeView1.Margin = new System.Windows.Forms.Padding(4);
            this.rowMergeView1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView1.MergeColumnNames")));
            this.rowMergeView1.Name = "rowMergeView1";
            this.rowMergeView1.ReadOnly = true;
            this.rowMergeView1.RowTemplate.Height = 23;
            this.rowMergeView1.Size = new System.Drawing.Size(1121, 990);
            this.rowMergeView1.TabIndex = 2;
            this.rowMergeView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView1_RowPostPaint);
            this.rowMergeView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseDoubleClick);
            // 
            // rowMergeView2
            // 
            this.rowMergeView2.AllowUserToAddRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowMergeView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.rowMergeView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.rowMergeView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView2.ContextMenuStrip = this.contextMenuStrip2;
            this.rowMergeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView2.Location = new System.Drawing.Point(0, 0);
            this.rowMergeView2.Margin = new System.Windows.Forms.Padding(4);
            this.rowMergeView2.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView2.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView2.MergeColumnNames")));
            this.rowMergeView2.Name = "rowMergeView2";
            this.rowMergeView2.ReadOnly = true;
            this.rowMergeView2.RowTemplate.Height = 23;
            this.rowMergeView2.Size = new System.Drawing.Size(220, 990);
            this.rowMergeView2.TabIndex = 3;
            this.rowMergeView2.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView2_RowPostPaint);
            // 
            // 数据处理_财务数据
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1650, 1055);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "数据处理_财务数据";
            this.Text = "数据处理_财务数据";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private zentedor.myclass.ClassOptionData OptionData = new myclass.ClassOptionData();
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button button_查询;
        private System.Windows.Forms.DateTimePicker dateTimePicker开始日期;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button button_月结表;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private RowMergeView rowMergeView1;
        private RowMergeView rowMergeView2;
        private System.Windows.Forms.Button button_利润统计;
        private System.Windows.Forms.Button button_余额;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 导出EXCEL表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出EXCEL表ToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Data.DataTable dt_shouzhimingxi_baobiao = new System.Data.DataTable();
        private System.Data.DataTable dt_feiyong_baobiao = new System.Data.DataTable();
        private System.Data.DataTable dt_kehuzijin_baobiao = new System.Data.DataTable();
        private System.Data.DataTable dt_wanglaizhangyue_baobiao = new System.Data.DataTable();
        private System.Data.DataTable dt_yuejiesst_baobiao = new System.Data.DataTable();
        private System.Data.DataTable dt_baobiao = new System.Data.DataTable();
        private System.Data.DataTable dt_xuanzhe = new System.Data.DataTable();
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button button导入月收支明细;
        private System.Windows.Forms.Button button_客户利润;
        private System.Windows.Forms.Button button_发票匹配;
        private System.Windows.Forms.ToolStripMenuItem 三个月利润对比ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 公司三个月利润对比ToolStripMenuItem;
        private System.Windows.Forms.DateTimePicker dateTimePicker结束日期;
        private System.Windows.Forms.Button button_取消匹配;
        private System.Windows.Forms.ToolStripMenuItem 财务表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 月结合计ToolStripMenuItem;
    }
}
