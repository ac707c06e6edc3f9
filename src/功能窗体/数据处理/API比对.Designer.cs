namespace zentedor.功能窗体.数据处理
{
    partial class API比对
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(API比对));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rowMergeView1 = new RowMergeView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.上传文档ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.审核通过ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.审核不通过ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除主数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_主数据 = new System.Windows.Forms.ComboBox();
            this.button_导出EXCEL = new System.Windows.Forms.Button();
            this.comboBox_主驾 = new System.Windows.Forms.ComboBox();
            this.comboBox_业务员 = new System.Windows.Forms.ComboBox();
            this.dateTimePicker开始日期 = new System.Windows.Forms.DateTimePicker();
            this.button_查询 = new System.Windows.Forms.Button();
            this.dateTimePicker结束日期 = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rowMergeView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1191, 764);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // rowMergeView1
            // 
            this.rowMergeView1.AllowUserToAddRows = false;
            this.rowMergeView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowMergeView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.rowMergeView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.rowMergeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.rowMergeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView1.Location = new System.Drawing.Point(3, 78);
            this.rowMergeView1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView1.MergeColumnNames")));
            this.rowMergeView1.Name = "rowMergeView1";
            this.rowMergeView1.RowTemplate.Height = 23;
            this.rowMergeView1.Size = new System.Drawing.Size(1185, 683);
            this.rowMergeView1.TabIndex = 0;
            this.rowMergeView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseClick);
            this.rowMergeView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView1_RowPostPaint);
            this.rowMergeView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseDoubleClick);
            // 
            // Column1
            // 
            this.Column1.FillWeight = 50F;
            this.Column1.HeaderText = "选择";
            this.Column1.Name = "Column1";
            this.Column1.Width = 50;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.上传文档ToolStripMenuItem,
            this.审核通过ToolStripMenuItem,
            this.审核不通过ToolStripMenuItem,
            this.删除主数据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(154, 100);
            // 
            // 上传文档ToolStripMenuItem
            // 
            this.上传文档ToolStripMenuItem.Name = "上传文档ToolStripMenuItem";
            this.上传文档ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.上传文档ToolStripMenuItem.Text = "上传文档";
            this.上传文档ToolStripMenuItem.Click += new System.EventHandler(this.上传文档ToolStripMenuItem_Click);
            // 
            // 审核通过ToolStripMenuItem
            // 
            this.审核通过ToolStripMenuItem.Name = "审核通过ToolStripMenuItem";
            this.审核通过ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.审核通过ToolStripMenuItem.Text = "审核通过";
            this.审核通过ToolStripMenuItem.Click += new System.EventHandler(this.审核通过ToolStripMenuItem_Click);
            // 
            // 审核不通过ToolStripMenuItem
            // 
            this.审核不通过ToolStripMenuItem.Name = "审核不通过ToolStripMenuItem";
            this.审核不通过ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.审核不通过ToolStripMenuItem.Text = "审核不通过";
            this.审核不通过ToolStripMenuItem.Click += new System.EventHandler(this.审核不通过ToolStripMenuItem_Click);
            // 
            // 删除主数据ToolStripMenuItem
            // 
            this.删除主数据ToolStripMenuItem.Enabled = false;
            this.删除主数据ToolStripMenuItem.Name = "删除主数据ToolStripMenuItem";
            this.删除主数据ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.删除主数据ToolStripMenuItem.Text = "删除主数据";
            this.删除主数据ToolStripMenuItem.Click += new System.EventHandler(this.删除主数据ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox_主数据);
            this.panel1.Controls.Add(this.button_导出EXCEL);
            this.panel1.Controls.Add(this.comboBox_主驾);
            this.panel1.Controls.Add(this.comboBox_业务员);
            this.panel1.Controls.Add(this.dateTimePicker开始日期);
            this.panel1.Controls.Add(this.button_查询);
            this.panel1.Controls.Add(this.dateTimePicker结束日期);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1185, 69);
            this.panel1.TabIndex = 1;
            // 
            // comboBox_主数据
            // 
            this.comboBox_主数据.FormattingEnabled = true;
            this.comboBox_主数据.Items.AddRange(new object[] {
            "客户表",
            "产品表",
            "线路表",
            "装卸地",
            "小程序权限表",
            "财务报表设置",
            "车辆司机区域对照表",
            "字段表设置"});
            this.comboBox_主数据.Location = new System.Drawing.Point(1042, 11);
            this.comboBox_主数据.Name = "comboBox_主数据";
            this.comboBox_主数据.Size = new System.Drawing.Size(134, 23);
            this.comboBox_主数据.TabIndex = 81;
            this.comboBox_主数据.Text = "主数据查询";
            this.comboBox_主数据.SelectedIndexChanged += new System.EventHandler(this.comboBox_主数据_SelectedIndexChanged);
            // 
            // button_导出EXCEL
            // 
            this.button_导出EXCEL.Location = new System.Drawing.Point(892, 7);
            this.button_导出EXCEL.Name = "button_导出EXCEL";
            this.button_导出EXCEL.Size = new System.Drawing.Size(118, 36);
            this.button_导出EXCEL.TabIndex = 80;
            this.button_导出EXCEL.Text = "导出EXCEL";
            this.button_导出EXCEL.UseVisualStyleBackColor = true;
            this.button_导出EXCEL.Click += new System.EventHandler(this.button_导出EXCEL_Click);
            // 
            // comboBox_主驾
            // 
            this.comboBox_主驾.FormattingEnabled = true;
            this.comboBox_主驾.Location = new System.Drawing.Point(733, 10);
            this.comboBox_主驾.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_主驾.Name = "comboBox_主驾";
            this.comboBox_主驾.Size = new System.Drawing.Size(145, 23);
            this.comboBox_主驾.TabIndex = 79;
            this.comboBox_主驾.Text = "主驾";
            this.comboBox_主驾.SelectedIndexChanged += new System.EventHandler(this.comboBox_主驾_SelectedIndexChanged);
            // 
            // comboBox_业务员
            // 
            this.comboBox_业务员.FormattingEnabled = true;
            this.comboBox_业务员.Location = new System.Drawing.Point(553, 10);
            this.comboBox_业务员.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_业务员.Name = "comboBox_业务员";
            this.comboBox_业务员.Size = new System.Drawing.Size(145, 23);
            this.comboBox_业务员.TabIndex = 78;
            this.comboBox_业务员.Text = "业务员";
            this.comboBox_业务员.SelectedIndexChanged += new System.EventHandler(this.comboBox_业务员_SelectedIndexChanged);
            // 
            // dateTimePicker开始日期
            // 
            this.dateTimePicker开始日期.Location = new System.Drawing.Point(20, 10);
            this.dateTimePicker开始日期.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePicker开始日期.Name = "dateTimePicker开始日期";
            this.dateTimePicker开始日期.Size = new System.Drawing.Size(160, 25);
            this.dateTimePicker开始日期.TabIndex = 70;
            // 
            // button_查询
            // 
            this.button_查询.Location = new System.Drawing.Point(405, 7);
            this.button_查询.Margin = new System.Windows.Forms.Padding(4);
            this.button_查询.Name = "button_查询";
            this.button_查询.Size = new System.Drawing.Size(119, 29);
            this.button_查询.TabIndex = 69;
            this.button_查询.Text = "计划查询";
            this.button_查询.UseVisualStyleBackColor = true;
            this.button_查询.Click += new System.EventHandler(this.button_查询_Click);
            // 
            // dateTimePicker结束日期
            // 
            this.dateTimePicker结束日期.Location = new System.Drawing.Point(201, 11);
            this.dateTimePicker结束日期.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateTimePicker结束日期.Name = "dateTimePicker结束日期";
            this.dateTimePicker结束日期.Size = new System.Drawing.Size(196, 25);
            this.dateTimePicker结束日期.TabIndex = 68;
            // 
            // API比对
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1191, 764);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "API比对";
            this.Text = "API比对";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.API比对_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private RowMergeView rowMergeView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dateTimePicker开始日期;
        private System.Windows.Forms.Button button_查询;
        private System.Windows.Forms.DateTimePicker dateTimePicker结束日期;
        private System.Windows.Forms.ComboBox comboBox_业务员;
        private System.Windows.Forms.ComboBox comboBox_主驾;
        private System.Windows.Forms.Button button_导出EXCEL;
        private System.Windows.Forms.ComboBox comboBox_主数据;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 上传文档ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 审核通过ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 审核不通过ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.ToolStripMenuItem 删除主数据ToolStripMenuItem;
    }
}
