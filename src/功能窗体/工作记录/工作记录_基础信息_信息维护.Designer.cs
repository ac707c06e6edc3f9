namespace zentedor.功能窗体.工作记录
{
    partial class 工作记录_基础信息_信息维护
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox基础资料 = new System.Windows.Forms.GroupBox();
            this.richTextBox基础资料 = new System.Windows.Forms.RichTextBox();
            this.groupBox操作方法 = new System.Windows.Forms.GroupBox();
            this.richTextBox操作方法 = new System.Windows.Forms.RichTextBox();
            this.groupBox风险点 = new System.Windows.Forms.GroupBox();
            this.richTextBox风险点 = new System.Windows.Forms.RichTextBox();
            this.groupBox巡检内容 = new System.Windows.Forms.GroupBox();
            this.richTextBox巡检内容 = new System.Windows.Forms.RichTextBox();
            this.groupBox巡检记录 = new System.Windows.Forms.GroupBox();
            this.richTextBox巡检记录 = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox上传项目 = new System.Windows.Forms.ComboBox();
            this.groupBox位置 = new System.Windows.Forms.GroupBox();
            this.richTextBox位置 = new System.Windows.Forms.RichTextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBox巡检周期 = new System.Windows.Forms.TextBox();
            this.panel是否上传 = new System.Windows.Forms.Panel();
            this.button否 = new System.Windows.Forms.Button();
            this.button是 = new System.Windows.Forms.Button();
            this.label说明 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.button上传文档 = new System.Windows.Forms.Button();
            this.comboBox文档属性 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.button上传 = new System.Windows.Forms.Button();
            this.button导出 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox基础资料.SuspendLayout();
            this.groupBox操作方法.SuspendLayout();
            this.groupBox风险点.SuspendLayout();
            this.groupBox巡检内容.SuspendLayout();
            this.groupBox巡检记录.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox位置.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel是否上传.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox基础资料, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox操作方法, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox风险点, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox巡检内容, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox巡检记录, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 403F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1166, 740);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox基础资料
            // 
            this.groupBox基础资料.Controls.Add(this.richTextBox基础资料);
            this.groupBox基础资料.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox基础资料.Location = new System.Drawing.Point(4, 407);
            this.groupBox基础资料.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox基础资料.Name = "groupBox基础资料";
            this.groupBox基础资料.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox基础资料.Size = new System.Drawing.Size(575, 160);
            this.groupBox基础资料.TabIndex = 2;
            this.groupBox基础资料.TabStop = false;
            this.groupBox基础资料.Text = "基础资料";
            // 
            // richTextBox基础资料
            // 
            this.richTextBox基础资料.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox基础资料.Location = new System.Drawing.Point(4, 27);
            this.richTextBox基础资料.Name = "richTextBox基础资料";
            this.richTextBox基础资料.Size = new System.Drawing.Size(567, 129);
            this.richTextBox基础资料.TabIndex = 0;
            this.richTextBox基础资料.Text = "";
            this.richTextBox基础资料.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox操作方法
            // 
            this.groupBox操作方法.Controls.Add(this.richTextBox操作方法);
            this.groupBox操作方法.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox操作方法.Location = new System.Drawing.Point(587, 407);
            this.groupBox操作方法.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox操作方法.Name = "groupBox操作方法";
            this.groupBox操作方法.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox操作方法.Size = new System.Drawing.Size(575, 160);
            this.groupBox操作方法.TabIndex = 3;
            this.groupBox操作方法.TabStop = false;
            this.groupBox操作方法.Text = "操作方法";
            // 
            // richTextBox操作方法
            // 
            this.richTextBox操作方法.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox操作方法.Location = new System.Drawing.Point(4, 27);
            this.richTextBox操作方法.Name = "richTextBox操作方法";
            this.richTextBox操作方法.Size = new System.Drawing.Size(567, 129);
            this.richTextBox操作方法.TabIndex = 0;
            this.richTextBox操作方法.Text = "";
            this.richTextBox操作方法.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox风险点
            // 
            this.groupBox风险点.Controls.Add(this.richTextBox风险点);
            this.groupBox风险点.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox风险点.Location = new System.Drawing.Point(4, 575);
            this.groupBox风险点.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox风险点.Name = "groupBox风险点";
            this.groupBox风险点.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox风险点.Size = new System.Drawing.Size(575, 161);
            this.groupBox风险点.TabIndex = 4;
            this.groupBox风险点.TabStop = false;
            this.groupBox风险点.Text = "风险点";
            // 
            // richTextBox风险点
            // 
            this.richTextBox风险点.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox风险点.Location = new System.Drawing.Point(4, 27);
            this.richTextBox风险点.Name = "richTextBox风险点";
            this.richTextBox风险点.Size = new System.Drawing.Size(567, 130);
            this.richTextBox风险点.TabIndex = 0;
            this.richTextBox风险点.Text = "";
            this.richTextBox风险点.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox巡检内容
            // 
            this.groupBox巡检内容.Controls.Add(this.richTextBox巡检内容);
            this.groupBox巡检内容.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox巡检内容.Location = new System.Drawing.Point(587, 575);
            this.groupBox巡检内容.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox巡检内容.Name = "groupBox巡检内容";
            this.groupBox巡检内容.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox巡检内容.Size = new System.Drawing.Size(575, 161);
            this.groupBox巡检内容.TabIndex = 5;
            this.groupBox巡检内容.TabStop = false;
            this.groupBox巡检内容.Text = "巡检内容";
            // 
            // richTextBox巡检内容
            // 
            this.richTextBox巡检内容.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox巡检内容.Location = new System.Drawing.Point(4, 27);
            this.richTextBox巡检内容.Name = "richTextBox巡检内容";
            this.richTextBox巡检内容.Size = new System.Drawing.Size(567, 130);
            this.richTextBox巡检内容.TabIndex = 0;
            this.richTextBox巡检内容.Text = "";
            this.richTextBox巡检内容.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox巡检记录
            // 
            this.groupBox巡检记录.Controls.Add(this.richTextBox巡检记录);
            this.groupBox巡检记录.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox巡检记录.Location = new System.Drawing.Point(4, 4);
            this.groupBox巡检记录.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox巡检记录.Name = "groupBox巡检记录";
            this.groupBox巡检记录.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox巡检记录.Size = new System.Drawing.Size(575, 395);
            this.groupBox巡检记录.TabIndex = 1;
            this.groupBox巡检记录.TabStop = false;
            this.groupBox巡检记录.Text = "巡检记录";
            // 
            // richTextBox巡检记录
            // 
            this.richTextBox巡检记录.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox巡检记录.Location = new System.Drawing.Point(4, 27);
            this.richTextBox巡检记录.Name = "richTextBox巡检记录";
            this.richTextBox巡检记录.Size = new System.Drawing.Size(567, 364);
            this.richTextBox巡检记录.TabIndex = 0;
            this.richTextBox巡检记录.Text = "";
            this.richTextBox巡检记录.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(586, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(577, 397);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 175);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(571, 219);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "信息点记录";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 26);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(565, 190);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 213F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.Controls.Add(this.comboBox上传项目, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox位置, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox7, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel是否上传, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 2, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54.81928F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.18072F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(571, 166);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // comboBox上传项目
            // 
            this.comboBox上传项目.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBox上传项目.FormattingEnabled = true;
            this.comboBox上传项目.Items.AddRange(new object[] {
            "巡检记录",
            "基础资料",
            "操作方法",
            "风险点",
            "巡检内容",
            "位置",
            "巡检周期",
            "信息点记录"});
            this.comboBox上传项目.Location = new System.Drawing.Point(218, 114);
            this.comboBox上传项目.Name = "comboBox上传项目";
            this.comboBox上传项目.Size = new System.Drawing.Size(193, 28);
            this.comboBox上传项目.TabIndex = 2;
            this.comboBox上传项目.Text = "请选择上传项目";
            // 
            // groupBox位置
            // 
            this.groupBox位置.Controls.Add(this.richTextBox位置);
            this.groupBox位置.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox位置.Location = new System.Drawing.Point(3, 3);
            this.groupBox位置.Name = "groupBox位置";
            this.groupBox位置.Size = new System.Drawing.Size(202, 85);
            this.groupBox位置.TabIndex = 3;
            this.groupBox位置.TabStop = false;
            this.groupBox位置.Text = "位置";
            // 
            // richTextBox位置
            // 
            this.richTextBox位置.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox位置.Location = new System.Drawing.Point(3, 26);
            this.richTextBox位置.Name = "richTextBox位置";
            this.richTextBox位置.Size = new System.Drawing.Size(196, 56);
            this.richTextBox位置.TabIndex = 0;
            this.richTextBox位置.Text = "";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBox巡检周期);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(3, 94);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(202, 69);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "巡检周期";
            // 
            // textBox巡检周期
            // 
            this.textBox巡检周期.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox巡检周期.Location = new System.Drawing.Point(3, 26);
            this.textBox巡检周期.Name = "textBox巡检周期";
            this.textBox巡检周期.Size = new System.Drawing.Size(196, 30);
            this.textBox巡检周期.TabIndex = 0;
            // 
            // panel是否上传
            // 
            this.panel是否上传.Controls.Add(this.button否);
            this.panel是否上传.Controls.Add(this.button是);
            this.panel是否上传.Controls.Add(this.label说明);
            this.panel是否上传.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel是否上传.Location = new System.Drawing.Point(211, 3);
            this.panel是否上传.Name = "panel是否上传";
            this.panel是否上传.Size = new System.Drawing.Size(207, 85);
            this.panel是否上传.TabIndex = 6;
            this.panel是否上传.Visible = false;
            // 
            // button否
            // 
            this.button否.Location = new System.Drawing.Point(116, 45);
            this.button否.Name = "button否";
            this.button否.Size = new System.Drawing.Size(75, 29);
            this.button否.TabIndex = 1;
            this.button否.Text = "否";
            this.button否.UseVisualStyleBackColor = true;
            this.button否.Click += new System.EventHandler(this.button否_Click);
            // 
            // button是
            // 
            this.button是.Location = new System.Drawing.Point(23, 45);
            this.button是.Name = "button是";
            this.button是.Size = new System.Drawing.Size(75, 29);
            this.button是.TabIndex = 0;
            this.button是.Text = "是";
            this.button是.UseVisualStyleBackColor = true;
            this.button是.Click += new System.EventHandler(this.button是_Click);
            // 
            // label说明
            // 
            this.label说明.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label说明.AutoSize = true;
            this.label说明.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label说明.Location = new System.Drawing.Point(2, 7);
            this.label说明.Name = "label说明";
            this.label说明.Size = new System.Drawing.Size(156, 20);
            this.label说明.TabIndex = 5;
            this.label说明.Text = "请选择是否上传";
            this.label说明.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.button上传文档, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBox文档属性, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(424, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(144, 85);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // button上传文档
            // 
            this.button上传文档.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button上传文档.Location = new System.Drawing.Point(3, 45);
            this.button上传文档.Name = "button上传文档";
            this.button上传文档.Size = new System.Drawing.Size(138, 37);
            this.button上传文档.TabIndex = 8;
            this.button上传文档.Text = "上传文档";
            this.button上传文档.UseVisualStyleBackColor = true;
            this.button上传文档.Click += new System.EventHandler(this.button上传文档_Click);
            // 
            // comboBox文档属性
            // 
            this.comboBox文档属性.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox文档属性.FormattingEnabled = true;
            this.comboBox文档属性.Items.AddRange(new object[] {
            "0.简介",
            "1.技术",
            "2.教育",
            "3.管理"});
            this.comboBox文档属性.Location = new System.Drawing.Point(3, 3);
            this.comboBox文档属性.Name = "comboBox文档属性";
            this.comboBox文档属性.Size = new System.Drawing.Size(138, 28);
            this.comboBox文档属性.TabIndex = 9;
            this.comboBox文档属性.Text = "文档属性";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.button上传, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.button导出, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(424, 94);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(144, 69);
            this.tableLayoutPanel5.TabIndex = 8;
            // 
            // button上传
            // 
            this.button上传.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button上传.Location = new System.Drawing.Point(3, 37);
            this.button上传.Name = "button上传";
            this.button上传.Size = new System.Drawing.Size(138, 29);
            this.button上传.TabIndex = 0;
            this.button上传.Text = "上传";
            this.button上传.UseVisualStyleBackColor = true;
            this.button上传.Visible = false;
            this.button上传.Click += new System.EventHandler(this.button上传_Click);
            // 
            // button导出
            // 
            this.button导出.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button导出.Location = new System.Drawing.Point(3, 3);
            this.button导出.Name = "button导出";
            this.button导出.Size = new System.Drawing.Size(138, 28);
            this.button导出.TabIndex = 7;
            this.button导出.Text = "导出文档";
            this.button导出.UseVisualStyleBackColor = true;
            this.button导出.Click += new System.EventHandler(this.button导出_Click);
            // 
            // 工作记录_基础信息_信息维护
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 740);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "工作记录_基础信息_信息维护";
            this.Text = "工作记录_基础信息_信息维护";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox基础资料.ResumeLayout(false);
            this.groupBox操作方法.ResumeLayout(false);
            this.groupBox风险点.ResumeLayout(false);
            this.groupBox巡检内容.ResumeLayout(false);
            this.groupBox巡检记录.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox位置.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel是否上传.ResumeLayout(false);
            this.panel是否上传.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox巡检记录;
        private System.Windows.Forms.GroupBox groupBox基础资料;
        private System.Windows.Forms.GroupBox groupBox操作方法;
        private System.Windows.Forms.GroupBox groupBox风险点;
        private System.Windows.Forms.GroupBox groupBox巡检内容;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RichTextBox richTextBox基础资料;
        private System.Windows.Forms.RichTextBox richTextBox操作方法;
        private System.Windows.Forms.RichTextBox richTextBox风险点;
        private System.Windows.Forms.RichTextBox richTextBox巡检内容;
        private System.Windows.Forms.RichTextBox richTextBox巡检记录;
        private System.Windows.Forms.GroupBox groupBox位置;
        private System.Windows.Forms.RichTextBox richTextBox位置;
        private System.Windows.Forms.Button button上传;
        private System.Windows.Forms.ComboBox comboBox上传项目;
        private System.Windows.Forms.Button button否;
        private System.Windows.Forms.Button button是;
        private System.Windows.Forms.Label label说明;
        private System.Windows.Forms.Panel panel是否上传;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button导出;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox textBox巡检周期;
        private System.Windows.Forms.Button button上传文档;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.ComboBox comboBox文档属性;
    }
}
