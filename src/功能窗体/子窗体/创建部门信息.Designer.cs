namespace zentedor.功能窗体.子窗体
{
    partial class 创建部门信息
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(创建部门信息));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button删除 = new System.Windows.Forms.Button();
            this.button取消 = new System.Windows.Forms.Button();
            this.button全选 = new System.Windows.Forms.Button();
            this.richTextBox信息内容 = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel是否上传 = new System.Windows.Forms.Panel();
            this.button否 = new System.Windows.Forms.Button();
            this.button是 = new System.Windows.Forms.Button();
            this.button创建信息 = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.richTextBox信息说明 = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rowMergeView1 = new RowMergeView();
            this.Column选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.comboBox_工作量 = new System.Windows.Forms.ComboBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel是否上传.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button删除);
            this.groupBox3.Controls.Add(this.button取消);
            this.groupBox3.Controls.Add(this.button全选);
            this.groupBox3.Controls.Add(this.rowMergeView1);
            this.groupBox3.Location = new System.Drawing.Point(13, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox3.Size = new System.Drawing.Size(872, 304);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "信息单位";
            // 
            // button删除
            // 
            this.button删除.Location = new System.Drawing.Point(207, 252);
            this.button删除.Name = "button删除";
            this.button删除.Size = new System.Drawing.Size(71, 32);
            this.button删除.TabIndex = 3;
            this.button删除.Text = "删除";
            this.button删除.UseVisualStyleBackColor = true;
            this.button删除.Click += new System.EventHandler(this.button删除_Click);
            // 
            // button取消
            // 
            this.button取消.Location = new System.Drawing.Point(107, 250);
            this.button取消.Name = "button取消";
            this.button取消.Size = new System.Drawing.Size(70, 34);
            this.button取消.TabIndex = 2;
            this.button取消.Text = "取消";
            this.button取消.UseVisualStyleBackColor = true;
            this.button取消.Click += new System.EventHandler(this.button取消_Click);
            // 
            // button全选
            // 
            this.button全选.Location = new System.Drawing.Point(8, 250);
            this.button全选.Name = "button全选";
            this.button全选.Size = new System.Drawing.Size(74, 34);
            this.button全选.TabIndex = 1;
            this.button全选.Text = "全选";
            this.button全选.UseVisualStyleBackColor = true;
            this.button全选.Click += new System.EventHandler(this.button全选_Click);
            // 
            // richTextBox信息内容
            // 
            this.richTextBox信息内容.Location = new System.Drawing.Point(24, 29);
            this.richTextBox信息内容.Name = "richTextBox信息内容";
            this.richTextBox信息内容.Size = new System.Drawing.Size(371, 197);
            this.richTextBox信息内容.TabIndex = 22;
            this.richTextBox信息内容.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTextBox信息内容);
            this.groupBox1.Location = new System.Drawing.Point(13, 322);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(401, 232);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "信息内容";
            // 
            // panel是否上传
            // 
            this.panel是否上传.Controls.Add(this.button否);
            this.panel是否上传.Controls.Add(this.button是);
            this.panel是否上传.Location = new System.Drawing.Point(602, 512);
            this.panel是否上传.Name = "panel是否上传";
            this.panel是否上传.Size = new System.Drawing.Size(156, 47);
            this.panel是否上传.TabIndex = 26;
            this.panel是否上传.Visible = false;
            // 
            // button否
            // 
            this.button否.Location = new System.Drawing.Point(88, 3);
            this.button否.Name = "button否";
            this.button否.Size = new System.Drawing.Size(51, 36);
            this.button否.TabIndex = 1;
            this.button否.Text = "否";
            this.button否.UseVisualStyleBackColor = true;
            this.button否.Click += new System.EventHandler(this.button否_Click);
            // 
            // button是
            // 
            this.button是.Location = new System.Drawing.Point(15, 3);
            this.button是.Name = "button是";
            this.button是.Size = new System.Drawing.Size(54, 36);
            this.button是.TabIndex = 0;
            this.button是.Text = "是";
            this.button是.UseVisualStyleBackColor = true;
            this.button是.Click += new System.EventHandler(this.button是_Click);
            // 
            // button创建信息
            // 
            this.button创建信息.Location = new System.Drawing.Point(450, 518);
            this.button创建信息.Name = "button创建信息";
            this.button创建信息.Size = new System.Drawing.Size(100, 36);
            this.button创建信息.TabIndex = 27;
            this.button创建信息.Text = "创建信息";
            this.button创建信息.UseVisualStyleBackColor = true;
            this.button创建信息.Click += new System.EventHandler(this.button创建信息_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker1.Location = new System.Drawing.Point(3, 26);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(266, 30);
            this.dateTimePicker1.TabIndex = 28;
            this.dateTimePicker1.Value = new System.DateTime(2014, 1, 22, 0, 0, 0, 0);
            // 
            // richTextBox信息说明
            // 
            this.richTextBox信息说明.Location = new System.Drawing.Point(450, 392);
            this.richTextBox信息说明.Name = "richTextBox信息说明";
            this.richTextBox信息说明.Size = new System.Drawing.Size(395, 114);
            this.richTextBox信息说明.TabIndex = 28;
            this.richTextBox信息说明.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Location = new System.Drawing.Point(450, 322);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 64);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "计划完成时间";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBox_工作量);
            this.groupBox4.Location = new System.Drawing.Point(728, 322);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(157, 64);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "工作量";
            this.groupBox4.Visible = false;
            // 
            // rowMergeView1
            // 
            this.rowMergeView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowMergeView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.rowMergeView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.rowMergeView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column选择});
            this.rowMergeView1.Location = new System.Drawing.Point(8, 30);
            this.rowMergeView1.Margin = new System.Windows.Forms.Padding(4);
            this.rowMergeView1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView1.MergeColumnNames")));
            this.rowMergeView1.Name = "rowMergeView1";
            this.rowMergeView1.RowTemplate.Height = 23;
            this.rowMergeView1.Size = new System.Drawing.Size(838, 201);
            this.rowMergeView1.TabIndex = 0;
            this.rowMergeView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView1_RowPostPaint);
            // 
            // Column选择
            // 
            this.Column选择.HeaderText = "选择";
            this.Column选择.Name = "Column选择";
            this.Column选择.Width = 55;
            // 
            // comboBox_工作量
            // 
            this.comboBox_工作量.FormattingEnabled = true;
            this.comboBox_工作量.Items.AddRange(new object[] {
            "10",
            "9",
            "8",
            "7",
            "6",
            "5",
            "4",
            "3",
            "2",
            "1",
            "0"});
            this.comboBox_工作量.Location = new System.Drawing.Point(0, 26);
            this.comboBox_工作量.Name = "comboBox_工作量";
            this.comboBox_工作量.Size = new System.Drawing.Size(121, 28);
            this.comboBox_工作量.TabIndex = 0;
            this.comboBox_工作量.Text = "0";
            // 
            // 创建部门信息
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1041, 653);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.richTextBox信息说明);
            this.Controls.Add(this.button创建信息);
            this.Controls.Add(this.panel是否上传);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "创建部门信息";
            this.Text = "创建信息";
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel是否上传.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox3;
        private RowMergeView rowMergeView1;
        private System.Windows.Forms.RichTextBox richTextBox信息内容;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel是否上传;
        private System.Windows.Forms.Button button否;
        private System.Windows.Forms.Button button是;
        private System.Windows.Forms.Button button创建信息;
        private System.Windows.Forms.Button button取消;
        private System.Windows.Forms.Button button全选;
        private System.Windows.Forms.Button button删除;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column选择;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.RichTextBox richTextBox信息说明;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox comboBox_工作量;
    }
}
