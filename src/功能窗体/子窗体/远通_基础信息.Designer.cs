namespace zentedor.功能窗体.子窗体 {
    partial class 远通_基础信息 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(远通_基础信息));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_数据导入 = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.体系调整ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体系一ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体系二ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体系三ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体系四ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体系五ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体系六ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存更改重要ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关联订单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消关联ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关联利润ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出excel表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除订单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改订单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateTimePicker开始日期 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker结束日期 = new System.Windows.Forms.DateTimePicker();
            this.button_查询 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox_1 = new System.Windows.Forms.GroupBox();
            this.comboBox_1 = new System.Windows.Forms.ComboBox();
            this.button_test = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button修改 = new System.Windows.Forms.Button();
            this.button保存工资 = new System.Windows.Forms.Button();
            this.button工资核算 = new System.Windows.Forms.Button();
            this.button匹配体系 = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.rowMergeView2 = new RowMergeView();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.rowMergeView1 = new RowMergeView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox_1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_数据导入
            // 
            this.button_数据导入.Location = new System.Drawing.Point(497, 9);
            this.button_数据导入.Margin = new System.Windows.Forms.Padding(2);
            this.button_数据导入.Name = "button_数据导入";
            this.button_数据导入.Size = new System.Drawing.Size(81, 24);
            this.button_数据导入.TabIndex = 41;
            this.button_数据导入.Text = "1.导入运脉";
            this.button_数据导入.UseVisualStyleBackColor = true;
            this.button_数据导入.Click += new System.EventHandler(this.button_数据导入_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.体系调整ToolStripMenuItem,
            this.关联订单ToolStripMenuItem,
            this.取消关联ToolStripMenuItem,
            this.关联利润ToolStripMenuItem,
            this.导出excel表ToolStripMenuItem,
            this.删除订单ToolStripMenuItem,
            this.修改订单ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 158);
            // 
            // 体系调整ToolStripMenuItem
            // 
            this.体系调整ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.体系一ToolStripMenuItem,
            this.体系二ToolStripMenuItem,
            this.体系三ToolStripMenuItem,
            this.体系四ToolStripMenuItem,
            this.体系五ToolStripMenuItem,
            this.体系六ToolStripMenuItem,
            this.保存更改重要ToolStripMenuItem});
            this.体系调整ToolStripMenuItem.Enabled = false;
            this.体系调整ToolStripMenuItem.Name = "体系调整ToolStripMenuItem";
            this.体系调整ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.体系调整ToolStripMenuItem.Text = "体系调整";
            // 
            // 体系一ToolStripMenuItem
            // 
            this.体系一ToolStripMenuItem.Name = "体系一ToolStripMenuItem";
            this.体系一ToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.体系一ToolStripMenuItem.Text = "体系一";
            this.体系一ToolStripMenuItem.Click += new System.EventHandler(this.体系一ToolStripMenuItem_Click);
            // 
            // 体系二ToolStripMenuItem
            // 
            this.体系二ToolStripMenuItem.Name = "体系二ToolStripMenuItem";
            this.体系二ToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.体系二ToolStripMenuItem.Text = "体系二";
            this.体系二ToolStripMenuItem.Click += new System.EventHandler(this.体系二ToolStripMenuItem_Click);
            // 
            // 体系三ToolStripMenuItem
            // 
            this.体系三ToolStripMenuItem.Name = "体系三ToolStripMenuItem";
            this.体系三ToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.体系三ToolStripMenuItem.Text = "体系三";
            this.体系三ToolStripMenuItem.Click += new System.EventHandler(this.体系三ToolStripMenuItem_Click);
            // 
            // 体系四ToolStripMenuItem
            // 
            this.体系四ToolStripMenuItem.Name = "体系四ToolStripMenuItem";
            this.体系四ToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.体系四ToolStripMenuItem.Text = "体系四";
            this.体系四ToolStripMenuItem.Click += new System.EventHandler(this.体系四ToolStripMenuItem_Click);
            // 
            // 体系五ToolStripMenuItem
            // 
            this.体系五ToolStripMenuItem.Name = "体系五ToolStripMenuItem";
            this.体系五ToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.体系五ToolStripMenuItem.Text = "体系五";
            this.体系五ToolStripMenuItem.Click += new System.EventHandler(this.体系五ToolStripMenuItem_Click);
            // 
            // 体系六ToolStripMenuItem
            // 
            this.体系六ToolStripMenuItem.Name = "体系六ToolStripMenuItem";
            this.体系六ToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.体系六ToolStripMenuItem.Text = "体系六";
            this.体系六ToolStripMenuItem.Click += new System.EventHandler(this.体系六ToolStripMenuItem_Click);
            // 
            // 保存更改重要ToolStripMenuItem
            // 
            this.保存更改重要ToolStripMenuItem.Name = "保存更改重要ToolStripMenuItem";
            this.保存更改重要ToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.保存更改重要ToolStripMenuItem.Text = "保存更改（重要，保存后重新匹配体系）";
            this.保存更改重要ToolStripMenuItem.Click += new System.EventHandler(this.保存更改重要ToolStripMenuItem_Click);
            // 
            // 关联订单ToolStripMenuItem
            // 
            this.关联订单ToolStripMenuItem.Name = "关联订单ToolStripMenuItem";
            this.关联订单ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关联订单ToolStripMenuItem.Text = "关联订单";
            this.关联订单ToolStripMenuItem.Click += new System.EventHandler(this.关联订单ToolStripMenuItem_Click);
            // 
            // 取消关联ToolStripMenuItem
            // 
            this.取消关联ToolStripMenuItem.Name = "取消关联ToolStripMenuItem";
            this.取消关联ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.取消关联ToolStripMenuItem.Text = "关联取消";
            this.取消关联ToolStripMenuItem.Click += new System.EventHandler(this.取消关联ToolStripMenuItem_Click);
            // 
            // 关联利润ToolStripMenuItem
            // 
            this.关联利润ToolStripMenuItem.Name = "关联利润ToolStripMenuItem";
            this.关联利润ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关联利润ToolStripMenuItem.Text = "关联利润";
            this.关联利润ToolStripMenuItem.Click += new System.EventHandler(this.关联利润ToolStripMenuItem_Click);
            // 
            // 导出excel表ToolStripMenuItem
            // 
            this.导出excel表ToolStripMenuItem.Name = "导出excel表ToolStripMenuItem";
            this.导出excel表ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.导出excel表ToolStripMenuItem.Text = "导出EXCEL表";
            this.导出excel表ToolStripMenuItem.Click += new System.EventHandler(this.导出excel表ToolStripMenuItem_Click);
            // 
            // 删除订单ToolStripMenuItem
            // 
            this.删除订单ToolStripMenuItem.Name = "删除订单ToolStripMenuItem";
            this.删除订单ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除订单ToolStripMenuItem.Text = "删除订单";
            this.删除订单ToolStripMenuItem.Click += new System.EventHandler(this.删除订单ToolStripMenuItem_Click);
            // 
            // 修改订单ToolStripMenuItem
            // 
            this.修改订单ToolStripMenuItem.Enabled = false;
            this.修改订单ToolStripMenuItem.Name = "修改订单ToolStripMenuItem";
            this.修改订单ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.修改订单ToolStripMenuItem.Text = "修改订单";
            this.修改订单ToolStripMenuItem.Visible = false;
            this.修改订单ToolStripMenuItem.Click += new System.EventHandler(this.修改订单ToolStripMenuItem_Click);
            // 
            // dateTimePicker开始日期
            // 
            this.dateTimePicker开始日期.Location = new System.Drawing.Point(23, 19);
            this.dateTimePicker开始日期.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePicker开始日期.Name = "dateTimePicker开始日期";
            this.dateTimePicker开始日期.Size = new System.Drawing.Size(140, 21);
            this.dateTimePicker开始日期.TabIndex = 42;
            // 
            // dateTimePicker结束日期
            // 
            this.dateTimePicker结束日期.Location = new System.Drawing.Point(167, 19);
            this.dateTimePicker结束日期.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePicker结束日期.Name = "dateTimePicker结束日期";
            this.dateTimePicker结束日期.Size = new System.Drawing.Size(148, 21);
            this.dateTimePicker结束日期.TabIndex = 43;
            // 
            // button_查询
            // 
            this.button_查询.Location = new System.Drawing.Point(320, 10);
            this.button_查询.Name = "button_查询";
            this.button_查询.Size = new System.Drawing.Size(89, 23);
            this.button_查询.TabIndex = 44;
            this.button_查询.Text = "2.区间查询";
            this.button_查询.UseVisualStyleBackColor = true;
            this.button_查询.Click += new System.EventHandler(this.button_查询_Click);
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
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_1);
            this.splitContainer1.Panel1.Controls.Add(this.button_test);
            this.splitContainer1.Panel1.Controls.Add(this.textBox1);
            this.splitContainer1.Panel1.Controls.Add(this.comboBox1);
            this.splitContainer1.Panel1.Controls.Add(this.button修改);
            this.splitContainer1.Panel1.Controls.Add(this.button保存工资);
            this.splitContainer1.Panel1.Controls.Add(this.button工资核算);
            this.splitContainer1.Panel1.Controls.Add(this.button匹配体系);
            this.splitContainer1.Panel1.Controls.Add(this.dateTimePicker开始日期);
            this.splitContainer1.Panel1.Controls.Add(this.button_数据导入);
            this.splitContainer1.Panel1.Controls.Add(this.dateTimePicker结束日期);
            this.splitContainer1.Panel1.Controls.Add(this.button_查询);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1146, 726);
            this.splitContainer1.SplitterDistance = 153;
            this.splitContainer1.TabIndex = 46;
            // 
            // groupBox_1
            // 
            this.groupBox_1.Controls.Add(this.comboBox_1);
            this.groupBox_1.Location = new System.Drawing.Point(122, 94);
            this.groupBox_1.Name = "groupBox_1";
            this.groupBox_1.Size = new System.Drawing.Size(103, 39);
            this.groupBox_1.TabIndex = 62;
            this.groupBox_1.TabStop = false;
            this.groupBox_1.Text = "test";
            this.groupBox_1.Visible = false;
            // 
            // comboBox_1
            // 
            this.comboBox_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_1.FormattingEnabled = true;
            this.comboBox_1.Items.AddRange(new object[] {
            "11111111111111111111111111111111111111111111111111111111111111111111111",
            "12345678901234567890123456789",
            "3",
            "4"});
            this.comboBox_1.Location = new System.Drawing.Point(3, 17);
            this.comboBox_1.Name = "comboBox_1";
            this.comboBox_1.Size = new System.Drawing.Size(97, 20);
            this.comboBox_1.TabIndex = 0;
            // 
            // button_test
            // 
            this.button_test.Location = new System.Drawing.Point(497, 43);
            this.button_test.Name = "button_test";
            this.button_test.Size = new System.Drawing.Size(75, 23);
            this.button_test.TabIndex = 61;
            this.button_test.Text = "test";
            this.button_test.UseVisualStyleBackColor = true;
            this.button_test.Click += new System.EventHandler(this.button_test_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(609, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(114, 21);
            this.textBox1.TabIndex = 60;
            // 
            // comboBox1
            // 
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "车号汇总",
            "工资汇总",
            "客户汇总",
            "资金占用",
            "导入运单毛利",
            "导入应付工资",
            "导入车辆折旧",
            "导入资金占用费"});
            this.comboBox1.Location = new System.Drawing.Point(907, 13);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 59;
            this.comboBox1.Text = "功能键";
            this.comboBox1.Visible = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button修改
            // 
            this.button修改.Enabled = false;
            this.button修改.Location = new System.Drawing.Point(736, 8);
            this.button修改.Name = "button修改";
            this.button修改.Size = new System.Drawing.Size(75, 23);
            this.button修改.TabIndex = 58;
            this.button修改.Text = "修改";
            this.button修改.UseVisualStyleBackColor = true;
            this.button修改.Click += new System.EventHandler(this.button修改_Click);
            // 
            // button保存工资
            // 
            this.button保存工资.Enabled = false;
            this.button保存工资.Location = new System.Drawing.Point(907, 39);
            this.button保存工资.Name = "button保存工资";
            this.button保存工资.Size = new System.Drawing.Size(81, 23);
            this.button保存工资.TabIndex = 57;
            this.button保存工资.Text = "5.保存工资";
            this.button保存工资.UseVisualStyleBackColor = true;
            this.button保存工资.Visible = false;
            this.button保存工资.Click += new System.EventHandler(this.button保存工资_Click);
            // 
            // button工资核算
            // 
            this.button工资核算.Location = new System.Drawing.Point(411, 10);
            this.button工资核算.Name = "button工资核算";
            this.button工资核算.Size = new System.Drawing.Size(81, 23);
            this.button工资核算.TabIndex = 55;
            this.button工资核算.Text = "4.工资核算";
            this.button工资核算.UseVisualStyleBackColor = true;
            this.button工资核算.Click += new System.EventHandler(this.button工资核算_Click);
            // 
            // button匹配体系
            // 
            this.button匹配体系.Enabled = false;
            this.button匹配体系.Location = new System.Drawing.Point(320, 39);
            this.button匹配体系.Name = "button匹配体系";
            this.button匹配体系.Size = new System.Drawing.Size(89, 23);
            this.button匹配体系.TabIndex = 54;
            this.button匹配体系.Text = "3.匹配体系";
            this.button匹配体系.UseVisualStyleBackColor = true;
            this.button匹配体系.Click += new System.EventHandler(this.button匹配体系_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.rowMergeView1);
            this.splitContainer2.Size = new System.Drawing.Size(1146, 569);
            this.splitContainer2.SplitterDistance = 412;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.rowMergeView2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.richTextBox1);
            this.splitContainer3.Size = new System.Drawing.Size(412, 569);
            this.splitContainer3.SplitterDistance = 441;
            this.splitContainer3.TabIndex = 42;
            // 
            // rowMergeView2
            // 
            this.rowMergeView2.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.rowMergeView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.rowMergeView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.rowMergeView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView2.ContextMenuStrip = this.contextMenuStrip1;
            this.rowMergeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView2.Location = new System.Drawing.Point(0, 0);
            this.rowMergeView2.Margin = new System.Windows.Forms.Padding(2);
            this.rowMergeView2.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView2.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView2.MergeColumnNames")));
            this.rowMergeView2.Name = "rowMergeView2";
            this.rowMergeView2.RowTemplate.Height = 23;
            this.rowMergeView2.Size = new System.Drawing.Size(412, 441);
            this.rowMergeView2.TabIndex = 41;
            this.rowMergeView2.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView2_CellMouseClick);
            this.rowMergeView2.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView2_RowPostPaint);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(412, 124);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // rowMergeView1
            // 
            this.rowMergeView1.AllowUserToAddRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.rowMergeView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.rowMergeView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.rowMergeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.rowMergeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView1.Location = new System.Drawing.Point(0, 0);
            this.rowMergeView1.Margin = new System.Windows.Forms.Padding(2);
            this.rowMergeView1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView1.MergeColumnNames")));
            this.rowMergeView1.Name = "rowMergeView1";
            this.rowMergeView1.RowTemplate.Height = 23;
            this.rowMergeView1.Size = new System.Drawing.Size(730, 569);
            this.rowMergeView1.TabIndex = 40;
            this.rowMergeView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseClick);
            this.rowMergeView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView1_RowPostPaint);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "选择";
            this.Column1.Name = "Column1";
            this.Column1.Width = 40;
            // 
            // 远通_基础信息
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1146, 726);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "远通_基础信息";
            this.Text = "远通_基础信息";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox_1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).EndInit();
            this.ResumeLayout(false);

        }

        private RowMergeView rowMergeView1;
        private System.Windows.Forms.Button button_数据导入;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 关联订单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消关联ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关联利润ToolStripMenuItem;
        private System.Windows.Forms.DateTimePicker dateTimePicker开始日期;
        private System.Windows.Forms.DateTimePicker dateTimePicker结束日期;
        private System.Windows.Forms.Button button_查询;
        private System.Windows.Forms.ToolStripMenuItem 导出excel表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除订单ToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private RowMergeView rowMergeView2;
        private System.Windows.Forms.Button button匹配体系;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button button工资核算;
        private System.Windows.Forms.Button button保存工资;
        private System.Windows.Forms.ToolStripMenuItem 体系调整ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体系一ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体系二ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体系三ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体系四ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体系五ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存更改重要ToolStripMenuItem;
        private System.Windows.Forms.Button button修改;
        private System.Windows.Forms.ToolStripMenuItem 修改订单ToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ToolStripMenuItem 体系六ToolStripMenuItem;
        private System.Windows.Forms.Button button_test;
        private System.Windows.Forms.GroupBox groupBox_1;
        private System.Windows.Forms.ComboBox comboBox_1;
    }
}
