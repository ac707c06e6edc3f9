namespace zentedor.功能窗体.数据处理
{
    partial class 数据处理_灵活分析_利润分析_远通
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(数据处理_灵活分析_利润分析_远通));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rowMergeView1 = new RowMergeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出EXCEL表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker开始日期 = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.button_客户 = new System.Windows.Forms.Button();
            this.button_业务员 = new System.Windows.Forms.Button();
            this.button_车辆 = new System.Windows.Forms.Button();
            this.button_主驾 = new System.Windows.Forms.Button();
            this.button_计提费用核算与工资分解 = new System.Windows.Forms.Button();
            this.button_财务表 = new System.Windows.Forms.Button();
            this.button_月结 = new System.Windows.Forms.Button();
            this.button_匹配客户回款 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rowMergeView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 93.96915F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1580, 1055);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // rowMergeView1
            // 
            this.rowMergeView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowMergeView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.rowMergeView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.rowMergeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView1.Location = new System.Drawing.Point(4, 63);
            this.rowMergeView1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rowMergeView1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView1.MergeColumnNames")));
            this.rowMergeView1.Name = "rowMergeView1";
            this.rowMergeView1.ReadOnly = true;
            this.rowMergeView1.RowTemplate.Height = 23;
            this.rowMergeView1.Size = new System.Drawing.Size(1572, 989);
            this.rowMergeView1.TabIndex = 0;
            this.rowMergeView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView1_RowPostPaint);
            this.rowMergeView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出EXCEL表ToolStripMenuItem,
            this.导出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 52);
            // 
            // 导出EXCEL表ToolStripMenuItem
            // 
            this.导出EXCEL表ToolStripMenuItem.Name = "导出EXCEL表ToolStripMenuItem";
            this.导出EXCEL表ToolStripMenuItem.Size = new System.Drawing.Size(167, 24);
            this.导出EXCEL表ToolStripMenuItem.Text = "导出EXCEL表";
            this.导出EXCEL表ToolStripMenuItem.Click += new System.EventHandler(this.导出EXCEL表ToolStripMenuItem_Click);
            // 
            // 导出ToolStripMenuItem
            // 
            this.导出ToolStripMenuItem.Name = "导出ToolStripMenuItem";
            this.导出ToolStripMenuItem.Size = new System.Drawing.Size(167, 24);
            this.导出ToolStripMenuItem.Text = "导出油耗表";
            this.导出ToolStripMenuItem.Click += new System.EventHandler(this.导出ToolStripMenuItem_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 11;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.2733F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.280195F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.280195F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.280195F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.280195F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.280195F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.202843F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.281715F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.280597F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.280375F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.280195F));
            this.tableLayoutPanel2.Controls.Add(this.dateTimePicker开始日期, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_客户, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_业务员, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_车辆, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_主驾, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_计提费用核算与工资分解, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_财务表, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_月结, 10, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_匹配客户回款, 9, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1574, 54);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // dateTimePicker开始日期
            // 
            this.dateTimePicker开始日期.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker开始日期.Location = new System.Drawing.Point(5, 5);
            this.dateTimePicker开始日期.Margin = new System.Windows.Forms.Padding(5);
            this.dateTimePicker开始日期.Name = "dateTimePicker开始日期";
            this.dateTimePicker开始日期.Size = new System.Drawing.Size(261, 30);
            this.dateTimePicker开始日期.TabIndex = 68;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Location = new System.Drawing.Point(275, 3);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(122, 48);
            this.button1.TabIndex = 70;
            this.button1.Text = "1.查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_客户
            // 
            this.button_客户.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_客户.Location = new System.Drawing.Point(405, 3);
            this.button_客户.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_客户.Name = "button_客户";
            this.button_客户.Size = new System.Drawing.Size(122, 48);
            this.button_客户.TabIndex = 0;
            this.button_客户.Text = "2.客户";
            this.button_客户.UseVisualStyleBackColor = true;
            this.button_客户.Click += new System.EventHandler(this.button_客户_Click);
            // 
            // button_业务员
            // 
            this.button_业务员.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_业务员.Location = new System.Drawing.Point(665, 3);
            this.button_业务员.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_业务员.Name = "button_业务员";
            this.button_业务员.Size = new System.Drawing.Size(122, 48);
            this.button_业务员.TabIndex = 1;
            this.button_业务员.Text = "2.业务员";
            this.button_业务员.UseVisualStyleBackColor = true;
            this.button_业务员.Click += new System.EventHandler(this.button_业务员_Click);
            // 
            // button_车辆
            // 
            this.button_车辆.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_车辆.Location = new System.Drawing.Point(535, 3);
            this.button_车辆.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_车辆.Name = "button_车辆";
            this.button_车辆.Size = new System.Drawing.Size(122, 48);
            this.button_车辆.TabIndex = 0;
            this.button_车辆.Text = "2.车辆";
            this.button_车辆.UseVisualStyleBackColor = true;
            this.button_车辆.Click += new System.EventHandler(this.button_车辆_Click);
            // 
            // button_主驾
            // 
            this.button_主驾.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_主驾.Location = new System.Drawing.Point(796, 5);
            this.button_主驾.Margin = new System.Windows.Forms.Padding(5);
            this.button_主驾.Name = "button_主驾";
            this.button_主驾.Size = new System.Drawing.Size(120, 44);
            this.button_主驾.TabIndex = 72;
            this.button_主驾.Text = "2.主驾";
            this.button_主驾.UseVisualStyleBackColor = true;
            this.button_主驾.Click += new System.EventHandler(this.button_主驾_Click);
            // 
            // button_计提费用核算与工资分解
            // 
            this.button_计提费用核算与工资分解.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_计提费用核算与工资分解.Location = new System.Drawing.Point(1183, 3);
            this.button_计提费用核算与工资分解.Name = "button_计提费用核算与工资分解";
            this.button_计提费用核算与工资分解.Size = new System.Drawing.Size(124, 48);
            this.button_计提费用核算与工资分解.TabIndex = 75;
            this.button_计提费用核算与工资分解.Text = "计提核算与工资分解";
            this.button_计提费用核算与工资分解.UseVisualStyleBackColor = true;
            this.button_计提费用核算与工资分解.Visible = false;
            this.button_计提费用核算与工资分解.Click += new System.EventHandler(this.button_计提核算与工资分解_Click);
            // 
            // button_财务表
            // 
            this.button_财务表.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_财务表.Location = new System.Drawing.Point(924, 3);
            this.button_财务表.Name = "button_财务表";
            this.button_财务表.Size = new System.Drawing.Size(123, 48);
            this.button_财务表.TabIndex = 74;
            this.button_财务表.Text = "财务表";
            this.button_财务表.UseVisualStyleBackColor = true;
            this.button_财务表.Visible = false;
            this.button_财务表.Click += new System.EventHandler(this.button_财务表_Click);
            // 
            // button_月结
            // 
            this.button_月结.Location = new System.Drawing.Point(1443, 3);
            this.button_月结.Name = "button_月结";
            this.button_月结.Size = new System.Drawing.Size(124, 48);
            this.button_月结.TabIndex = 73;
            this.button_月结.Text = "月结核算";
            this.button_月结.UseVisualStyleBackColor = true;
            this.button_月结.Visible = false;
            this.button_月结.Click += new System.EventHandler(this.button_月结_Click);
            // 
            // button_匹配客户回款
            // 
            this.button_匹配客户回款.Enabled = false;
            this.button_匹配客户回款.Location = new System.Drawing.Point(1313, 3);
            this.button_匹配客户回款.Name = "button_匹配客户回款";
            this.button_匹配客户回款.Size = new System.Drawing.Size(124, 48);
            this.button_匹配客户回款.TabIndex = 77;
            this.button_匹配客户回款.Text = "匹配客户回款";
            this.button_匹配客户回款.UseVisualStyleBackColor = true;
            this.button_匹配客户回款.Visible = false;
            this.button_匹配客户回款.Click += new System.EventHandler(this.button_匹配客户回款_Click);
            // 
            // 数据处理_灵活分析_利润分析_远通
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1580, 1055);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "数据处理_灵活分析_利润分析_远通";
            this.Text = "数据处理_灵活分析_利润分析_远通";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private RowMergeView rowMergeView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button button_客户;
        private System.Windows.Forms.Button button_车辆;
        private System.Windows.Forms.Button button_业务员;
        private System.Windows.Forms.DateTimePicker dateTimePicker开始日期;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 导出EXCEL表ToolStripMenuItem;
        private System.Windows.Forms.Button button_主驾;
        private System.Windows.Forms.Button button_月结;
        private System.Windows.Forms.ToolStripMenuItem 导出ToolStripMenuItem;
        private System.Windows.Forms.Button button_财务表;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button button_计提费用核算与工资分解;
        private System.Windows.Forms.Button button_匹配客户回款;
    }
}
