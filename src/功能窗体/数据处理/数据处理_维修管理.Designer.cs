namespace zentedor.功能窗体.数据处理
{
    partial class 数据处理_维修管理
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(数据处理_维修管理));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rowMergeView1 = new RowMergeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除维修单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空匹配信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出EXCEL表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker开始日期 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker结束日期 = new System.Windows.Forms.DateTimePicker();
            this.button_查询 = new System.Windows.Forms.Button();
            this.richTextBox_车牌号 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_导入 = new System.Windows.Forms.Button();
            this.button_匹配 = new System.Windows.Forms.Button();
            this.richTextBox_修改内容 = new System.Windows.Forms.RichTextBox();
            this.button_修改 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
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
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1531, 936);
            this.tableLayoutPanel1.TabIndex = 1;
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
            this.rowMergeView1.Location = new System.Drawing.Point(5, 79);
            this.rowMergeView1.Margin = new System.Windows.Forms.Padding(5);
            this.rowMergeView1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView1.MergeColumnNames")));
            this.rowMergeView1.Name = "rowMergeView1";
            this.rowMergeView1.RowTemplate.Height = 23;
            this.rowMergeView1.Size = new System.Drawing.Size(1521, 852);
            this.rowMergeView1.TabIndex = 2;
            this.rowMergeView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseClick);
            this.rowMergeView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView1_RowPostPaint);
            this.rowMergeView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除维修单ToolStripMenuItem,
            this.清空匹配信息ToolStripMenuItem,
            this.导出EXCEL表ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 76);
            // 
            // 删除维修单ToolStripMenuItem
            // 
            this.删除维修单ToolStripMenuItem.Name = "删除维修单ToolStripMenuItem";
            this.删除维修单ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.删除维修单ToolStripMenuItem.Text = "删除维修单";
            this.删除维修单ToolStripMenuItem.Visible = false;
            this.删除维修单ToolStripMenuItem.Click += new System.EventHandler(this.删除维修单ToolStripMenuItem_Click);
            // 
            // 清空匹配信息ToolStripMenuItem
            // 
            this.清空匹配信息ToolStripMenuItem.Enabled = false;
            this.清空匹配信息ToolStripMenuItem.Name = "清空匹配信息ToolStripMenuItem";
            this.清空匹配信息ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.清空匹配信息ToolStripMenuItem.Text = "清空匹配信息";
            this.清空匹配信息ToolStripMenuItem.Click += new System.EventHandler(this.清空匹配信息ToolStripMenuItem_Click);
            // 
            // 导出EXCEL表ToolStripMenuItem
            // 
            this.导出EXCEL表ToolStripMenuItem.Name = "导出EXCEL表ToolStripMenuItem";
            this.导出EXCEL表ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.导出EXCEL表ToolStripMenuItem.Text = "导出EXCEL表";
            this.导出EXCEL表ToolStripMenuItem.Click += new System.EventHandler(this.导出EXCEL表ToolStripMenuItem_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 10;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28637F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28637F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.92898F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.92898F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.92898F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.92898F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.92898F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.928086F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.928962F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.925319F));
            this.tableLayoutPanel2.Controls.Add(this.dateTimePicker开始日期, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dateTimePicker结束日期, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_查询, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.richTextBox_车牌号, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_导入, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_匹配, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.richTextBox_修改内容, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_修改, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBox1, 9, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1523, 66);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // dateTimePicker开始日期
            // 
            this.dateTimePicker开始日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker开始日期.Location = new System.Drawing.Point(7, 20);
            this.dateTimePicker开始日期.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.dateTimePicker开始日期.Name = "dateTimePicker开始日期";
            this.dateTimePicker开始日期.Size = new System.Drawing.Size(203, 25);
            this.dateTimePicker开始日期.TabIndex = 69;
            // 
            // dateTimePicker结束日期
            // 
            this.dateTimePicker结束日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker结束日期.Location = new System.Drawing.Point(222, 20);
            this.dateTimePicker结束日期.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.dateTimePicker结束日期.Name = "dateTimePicker结束日期";
            this.dateTimePicker结束日期.Size = new System.Drawing.Size(207, 25);
            this.dateTimePicker结束日期.TabIndex = 68;
            // 
            // button_查询
            // 
            this.button_查询.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_查询.Location = new System.Drawing.Point(441, 6);
            this.button_查询.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_查询.Name = "button_查询";
            this.button_查询.Size = new System.Drawing.Size(121, 54);
            this.button_查询.TabIndex = 1;
            this.button_查询.Text = "查询";
            this.button_查询.UseVisualStyleBackColor = true;
            this.button_查询.Click += new System.EventHandler(this.button_查询_Click);
            // 
            // richTextBox_车牌号
            // 
            this.richTextBox_车牌号.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_车牌号.Location = new System.Drawing.Point(708, 4);
            this.richTextBox_车牌号.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBox_车牌号.Name = "richTextBox_车牌号";
            this.richTextBox_车牌号.Size = new System.Drawing.Size(127, 58);
            this.richTextBox_车牌号.TabIndex = 80;
            this.richTextBox_车牌号.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(572, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 66);
            this.label1.TabIndex = 81;
            this.label1.Text = "车牌号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_导入
            // 
            this.button_导入.Location = new System.Drawing.Point(843, 4);
            this.button_导入.Margin = new System.Windows.Forms.Padding(4);
            this.button_导入.Name = "button_导入";
            this.button_导入.Size = new System.Drawing.Size(127, 58);
            this.button_导入.TabIndex = 75;
            this.button_导入.Text = "导入新费用";
            this.button_导入.UseVisualStyleBackColor = true;
            this.button_导入.Visible = false;
            this.button_导入.Click += new System.EventHandler(this.button_导入_Click);
            // 
            // button_匹配
            // 
            this.button_匹配.Location = new System.Drawing.Point(978, 4);
            this.button_匹配.Margin = new System.Windows.Forms.Padding(4);
            this.button_匹配.Name = "button_匹配";
            this.button_匹配.Size = new System.Drawing.Size(127, 58);
            this.button_匹配.TabIndex = 76;
            this.button_匹配.Text = "匹配费用进运单";
            this.button_匹配.UseVisualStyleBackColor = true;
            this.button_匹配.Visible = false;
            this.button_匹配.Click += new System.EventHandler(this.button_匹配_Click);
            // 
            // richTextBox_修改内容
            // 
            this.richTextBox_修改内容.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_修改内容.Location = new System.Drawing.Point(1112, 2);
            this.richTextBox_修改内容.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.richTextBox_修改内容.Name = "richTextBox_修改内容";
            this.richTextBox_修改内容.Size = new System.Drawing.Size(129, 62);
            this.richTextBox_修改内容.TabIndex = 82;
            this.richTextBox_修改内容.Text = "";
            // 
            // button_修改
            // 
            this.button_修改.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_修改.Location = new System.Drawing.Point(1247, 2);
            this.button_修改.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_修改.Name = "button_修改";
            this.button_修改.Size = new System.Drawing.Size(129, 62);
            this.button_修改.TabIndex = 83;
            this.button_修改.Text = "修改";
            this.button_修改.UseVisualStyleBackColor = true;
            this.button_修改.Visible = false;
            this.button_修改.Click += new System.EventHandler(this.button_修改_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "维修费",
            "运单费用",
            "修改记录"});
            this.comboBox1.Location = new System.Drawing.Point(1382, 21);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(138, 23);
            this.comboBox1.TabIndex = 84;
            this.comboBox1.Text = "费用查询";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // 数据处理_维修管理
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1531, 936);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "数据处理_维修管理";
            this.Text = "数据处理_维修管理";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private RowMergeView rowMergeView1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DateTimePicker dateTimePicker开始日期;
        private System.Windows.Forms.DateTimePicker dateTimePicker结束日期;
        private System.Windows.Forms.Button button_查询;
        private System.Windows.Forms.Button button_导入;
        private System.Windows.Forms.Button button_匹配;
        private System.Windows.Forms.RichTextBox richTextBox_车牌号;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除维修单ToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox richTextBox_修改内容;
        private System.Windows.Forms.Button button_修改;
        private System.Windows.Forms.ToolStripMenuItem 导出EXCEL表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清空匹配信息ToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
