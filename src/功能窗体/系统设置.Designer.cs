namespace zentedor.功能窗体
{
    partial class 系统设置
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(系统设置));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.button上传月销售计划 = new System.Windows.Forms.Button();
            this.button机构编码设置 = new System.Windows.Forms.Button();
            this.button用户信息设置 = new System.Windows.Forms.Button();
            this.button文本窗口设置 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.button维护上传 = new System.Windows.Forms.Button();
            this.button导出 = new System.Windows.Forms.Button();
            this.树视图_工作记录 = new System.Windows.Forms.Button();
            this.button资源库设置 = new System.Windows.Forms.Button();
            this.button客户信息 = new System.Windows.Forms.Button();
            this.button销售数据 = new System.Windows.Forms.Button();
            this.button中类和直销率对照 = new System.Windows.Forms.Button();
            this.button工厂库房明细 = new System.Windows.Forms.Button();
            this.button有机罐存_基础表更新 = new System.Windows.Forms.Button();
            this.button上传销售价格 = new System.Windows.Forms.Button();
            this.button上传销售库存 = new System.Windows.Forms.Button();
            this.button调拨交货单 = new System.Windows.Forms.Button();
            this.panel是否上传 = new System.Windows.Forms.Panel();
            this.button上传是 = new System.Windows.Forms.Button();
            this.button上传否 = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.button上传交货单 = new System.Windows.Forms.Button();
            this.button库存地点 = new System.Windows.Forms.Button();
            this.button中类和业务处对照 = new System.Windows.Forms.Button();
            this.button产品对应企业库 = new System.Windows.Forms.Button();
            this.button上传配置计划 = new System.Windows.Forms.Button();
            this.button上传调运计划 = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button上传客户台账 = new System.Windows.Forms.Button();
            this.button竞争对手台账 = new System.Windows.Forms.Button();
            this.buttonEXCEL表设置 = new System.Windows.Forms.Button();
            this.树视图_报表上传 = new System.Windows.Forms.Button();
            this.button修改密码 = new System.Windows.Forms.Button();
            this.button客户属性调整 = new System.Windows.Forms.Button();
            this.button数据表设置 = new System.Windows.Forms.Button();
            this.button产品信息 = new System.Windows.Forms.Button();
            this.button全部产品编码 = new System.Windows.Forms.Button();
            this.button_树视图_财务表 = new System.Windows.Forms.Button();
            this.richTextBox说明 = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.密码重置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rowMergeView1 = new RowMergeView();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel是否上传.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rowMergeView1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 456F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.55256F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1207, 740);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 766F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.richTextBox说明, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1201, 450);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.Controls.Add(this.button上传月销售计划, 2, 6);
            this.tableLayoutPanel3.Controls.Add(this.button机构编码设置, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.button用户信息设置, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.button文本窗口设置, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBox1, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 8);
            this.tableLayoutPanel3.Controls.Add(this.树视图_工作记录, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.button资源库设置, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.button客户信息, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.button销售数据, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.button中类和直销率对照, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.button工厂库房明细, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.button有机罐存_基础表更新, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.button上传销售价格, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.button上传销售库存, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.button调拨交货单, 3, 6);
            this.tableLayoutPanel3.Controls.Add(this.panel是否上传, 2, 8);
            this.tableLayoutPanel3.Controls.Add(this.dateTimePicker1, 3, 8);
            this.tableLayoutPanel3.Controls.Add(this.button上传交货单, 3, 5);
            this.tableLayoutPanel3.Controls.Add(this.button库存地点, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.button中类和业务处对照, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.button产品对应企业库, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.button上传配置计划, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.button上传调运计划, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.comboBox2, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.button1, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.button上传客户台账, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.button竞争对手台账, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.buttonEXCEL表设置, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.树视图_报表上传, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.button修改密码, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.button客户属性调整, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.button数据表设置, 2, 7);
            this.tableLayoutPanel3.Controls.Add(this.button产品信息, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.button全部产品编码, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.button_树视图_财务表, 3, 7);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 9;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.1107F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.1107F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.1107F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.1107F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.1107F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11032F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11436F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.1107F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(760, 444);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // button上传月销售计划
            // 
            this.button上传月销售计划.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button上传月销售计划.Location = new System.Drawing.Point(391, 302);
            this.button上传月销售计划.Name = "button上传月销售计划";
            this.button上传月销售计划.Size = new System.Drawing.Size(168, 32);
            this.button上传月销售计划.TabIndex = 43;
            this.button上传月销售计划.Text = "上传月销售计划";
            this.button上传月销售计划.UseVisualStyleBackColor = true;
            this.button上传月销售计划.Visible = false;
            this.button上传月销售计划.Click += new System.EventHandler(this.button上传月销售计划_Click);
            // 
            // button机构编码设置
            // 
            this.button机构编码设置.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button机构编码设置.Location = new System.Drawing.Point(17, 6);
            this.button机构编码设置.Margin = new System.Windows.Forms.Padding(4);
            this.button机构编码设置.Name = "button机构编码设置";
            this.button机构编码设置.Size = new System.Drawing.Size(155, 37);
            this.button机构编码设置.TabIndex = 1;
            this.button机构编码设置.Text = "组织机构编码";
            this.button机构编码设置.UseVisualStyleBackColor = true;
            this.button机构编码设置.Visible = false;
            this.button机构编码设置.Click += new System.EventHandler(this.button机构编码设置_Click);
            // 
            // button用户信息设置
            // 
            this.button用户信息设置.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button用户信息设置.Location = new System.Drawing.Point(204, 6);
            this.button用户信息设置.Name = "button用户信息设置";
            this.button用户信息设置.Size = new System.Drawing.Size(161, 36);
            this.button用户信息设置.TabIndex = 5;
            this.button用户信息设置.Text = "用户信息";
            this.button用户信息设置.UseVisualStyleBackColor = true;
            this.button用户信息设置.Visible = false;
            this.button用户信息设置.Click += new System.EventHandler(this.button用户信息设置_Click);
            // 
            // button文本窗口设置
            // 
            this.button文本窗口设置.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button文本窗口设置.Location = new System.Drawing.Point(397, 8);
            this.button文本窗口设置.Name = "button文本窗口设置";
            this.button文本窗口设置.Size = new System.Drawing.Size(155, 33);
            this.button文本窗口设置.TabIndex = 6;
            this.button文本窗口设置.Text = "工作动态窗口";
            this.button文本窗口设置.UseVisualStyleBackColor = true;
            this.button文本窗口设置.Visible = false;
            this.button文本窗口设置.Click += new System.EventHandler(this.button文本窗口设置_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 404);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(184, 28);
            this.comboBox1.TabIndex = 12;
            this.comboBox1.Visible = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.30435F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.69565F));
            this.tableLayoutPanel4.Controls.Add(this.button维护上传, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.button导出, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(193, 395);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(184, 46);
            this.tableLayoutPanel4.TabIndex = 15;
            // 
            // button维护上传
            // 
            this.button维护上传.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.button维护上传.Location = new System.Drawing.Point(79, 8);
            this.button维护上传.Name = "button维护上传";
            this.button维护上传.Size = new System.Drawing.Size(102, 29);
            this.button维护上传.TabIndex = 8;
            this.button维护上传.Text = "维护上传";
            this.button维护上传.UseVisualStyleBackColor = true;
            this.button维护上传.Visible = false;
            this.button维护上传.Click += new System.EventHandler(this.button维护上传_Click);
            // 
            // button导出
            // 
            this.button导出.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.button导出.Location = new System.Drawing.Point(3, 8);
            this.button导出.Name = "button导出";
            this.button导出.Size = new System.Drawing.Size(70, 29);
            this.button导出.TabIndex = 13;
            this.button导出.Text = "导出";
            this.button导出.UseVisualStyleBackColor = true;
            this.button导出.Visible = false;
            this.button导出.Click += new System.EventHandler(this.button导出_Click);
            // 
            // 树视图_工作记录
            // 
            this.树视图_工作记录.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.树视图_工作记录.Location = new System.Drawing.Point(577, 6);
            this.树视图_工作记录.Name = "树视图_工作记录";
            this.树视图_工作记录.Size = new System.Drawing.Size(176, 37);
            this.树视图_工作记录.TabIndex = 14;
            this.树视图_工作记录.Text = "树视图_工作信息";
            this.树视图_工作记录.UseVisualStyleBackColor = true;
            this.树视图_工作记录.Visible = false;
            this.树视图_工作记录.Click += new System.EventHandler(this.树视图_工作记录上传_Click);
            // 
            // button资源库设置
            // 
            this.button资源库设置.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button资源库设置.Location = new System.Drawing.Point(587, 56);
            this.button资源库设置.Name = "button资源库设置";
            this.button资源库设置.Size = new System.Drawing.Size(155, 35);
            this.button资源库设置.TabIndex = 17;
            this.button资源库设置.Text = "资源库设置";
            this.button资源库设置.UseVisualStyleBackColor = true;
            this.button资源库设置.Visible = false;
            this.button资源库设置.Click += new System.EventHandler(this.button资源库设置_Click);
            // 
            // button客户信息
            // 
            this.button客户信息.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button客户信息.Location = new System.Drawing.Point(404, 107);
            this.button客户信息.Name = "button客户信息";
            this.button客户信息.Size = new System.Drawing.Size(141, 31);
            this.button客户信息.TabIndex = 24;
            this.button客户信息.Text = "客户信息";
            this.button客户信息.UseVisualStyleBackColor = true;
            this.button客户信息.Visible = false;
            this.button客户信息.Click += new System.EventHandler(this.button客户信息_Click);
            // 
            // button销售数据
            // 
            this.button销售数据.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button销售数据.Location = new System.Drawing.Point(11, 204);
            this.button销售数据.Name = "button销售数据";
            this.button销售数据.Size = new System.Drawing.Size(168, 32);
            this.button销售数据.TabIndex = 29;
            this.button销售数据.Text = "上传BW销售数据";
            this.button销售数据.UseVisualStyleBackColor = true;
            this.button销售数据.Visible = false;
            this.button销售数据.Click += new System.EventHandler(this.button销售数据_Click);
            // 
            // button中类和直销率对照
            // 
            this.button中类和直销率对照.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.button中类和直销率对照.Location = new System.Drawing.Point(573, 155);
            this.button中类和直销率对照.Name = "button中类和直销率对照";
            this.button中类和直销率对照.Size = new System.Drawing.Size(184, 32);
            this.button中类和直销率对照.TabIndex = 31;
            this.button中类和直销率对照.Text = "中类和直销率对照";
            this.button中类和直销率对照.UseVisualStyleBackColor = true;
            this.button中类和直销率对照.Visible = false;
            this.button中类和直销率对照.Click += new System.EventHandler(this.button中类和直销率对照_Click);
            // 
            // button工厂库房明细
            // 
            this.button工厂库房明细.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button工厂库房明细.Location = new System.Drawing.Point(212, 154);
            this.button工厂库房明细.Name = "button工厂库房明细";
            this.button工厂库房明细.Size = new System.Drawing.Size(145, 34);
            this.button工厂库房明细.TabIndex = 27;
            this.button工厂库房明细.Text = "工厂库房明细";
            this.button工厂库房明细.UseVisualStyleBackColor = true;
            this.button工厂库房明细.Visible = false;
            this.button工厂库房明细.Click += new System.EventHandler(this.button工厂库房明细_Click);
            // 
            // button有机罐存_基础表更新
            // 
            this.button有机罐存_基础表更新.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button有机罐存_基础表更新.Location = new System.Drawing.Point(577, 204);
            this.button有机罐存_基础表更新.Name = "button有机罐存_基础表更新";
            this.button有机罐存_基础表更新.Size = new System.Drawing.Size(176, 32);
            this.button有机罐存_基础表更新.TabIndex = 33;
            this.button有机罐存_基础表更新.Text = "有机罐存_基础表更新";
            this.button有机罐存_基础表更新.UseVisualStyleBackColor = true;
            this.button有机罐存_基础表更新.Visible = false;
            this.button有机罐存_基础表更新.Click += new System.EventHandler(this.button有机罐存_基础表更新_Click);
            // 
            // button上传销售价格
            // 
            this.button上传销售价格.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button上传销售价格.Location = new System.Drawing.Point(207, 205);
            this.button上传销售价格.Name = "button上传销售价格";
            this.button上传销售价格.Size = new System.Drawing.Size(155, 31);
            this.button上传销售价格.TabIndex = 22;
            this.button上传销售价格.Text = "上传销售价格";
            this.button上传销售价格.UseVisualStyleBackColor = true;
            this.button上传销售价格.Visible = false;
            this.button上传销售价格.Click += new System.EventHandler(this.button上传销售价格_Click);
            // 
            // button上传销售库存
            // 
            this.button上传销售库存.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button上传销售库存.Location = new System.Drawing.Point(18, 253);
            this.button上传销售库存.Name = "button上传销售库存";
            this.button上传销售库存.Size = new System.Drawing.Size(153, 33);
            this.button上传销售库存.TabIndex = 21;
            this.button上传销售库存.Text = "上传销售库存";
            this.button上传销售库存.UseVisualStyleBackColor = true;
            this.button上传销售库存.Visible = false;
            this.button上传销售库存.Click += new System.EventHandler(this.button上传销售库存_Click);
            // 
            // button调拨交货单
            // 
            this.button调拨交货单.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.button调拨交货单.Location = new System.Drawing.Point(573, 304);
            this.button调拨交货单.Name = "button调拨交货单";
            this.button调拨交货单.Size = new System.Drawing.Size(184, 29);
            this.button调拨交货单.TabIndex = 35;
            this.button调拨交货单.Text = "上传调拨交货单";
            this.button调拨交货单.UseVisualStyleBackColor = true;
            this.button调拨交货单.Visible = false;
            this.button调拨交货单.Click += new System.EventHandler(this.button调拨交货单_Click);
            // 
            // panel是否上传
            // 
            this.panel是否上传.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.panel是否上传.Controls.Add(this.button上传是);
            this.panel是否上传.Controls.Add(this.button上传否);
            this.panel是否上传.Location = new System.Drawing.Point(384, 400);
            this.panel是否上传.Margin = new System.Windows.Forms.Padding(4);
            this.panel是否上传.Name = "panel是否上传";
            this.panel是否上传.Size = new System.Drawing.Size(182, 36);
            this.panel是否上传.TabIndex = 4;
            this.panel是否上传.Visible = false;
            // 
            // button上传是
            // 
            this.button上传是.Location = new System.Drawing.Point(17, 2);
            this.button上传是.Margin = new System.Windows.Forms.Padding(4);
            this.button上传是.Name = "button上传是";
            this.button上传是.Size = new System.Drawing.Size(59, 31);
            this.button上传是.TabIndex = 2;
            this.button上传是.Text = "是";
            this.button上传是.UseVisualStyleBackColor = true;
            this.button上传是.Click += new System.EventHandler(this.button上传是_Click);
            // 
            // button上传否
            // 
            this.button上传否.Location = new System.Drawing.Point(115, 3);
            this.button上传否.Margin = new System.Windows.Forms.Padding(4);
            this.button上传否.Name = "button上传否";
            this.button上传否.Size = new System.Drawing.Size(56, 31);
            this.button上传否.TabIndex = 3;
            this.button上传否.Text = "否";
            this.button上传否.UseVisualStyleBackColor = true;
            this.button上传否.Click += new System.EventHandler(this.button上传否_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(573, 395);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(184, 30);
            this.dateTimePicker1.TabIndex = 41;
            this.dateTimePicker1.Visible = false;
            // 
            // button上传交货单
            // 
            this.button上传交货单.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button上传交货单.Location = new System.Drawing.Point(586, 253);
            this.button上传交货单.Name = "button上传交货单";
            this.button上传交货单.Size = new System.Drawing.Size(157, 32);
            this.button上传交货单.TabIndex = 19;
            this.button上传交货单.Text = "上传销售交货单";
            this.button上传交货单.UseVisualStyleBackColor = true;
            this.button上传交货单.Visible = false;
            this.button上传交货单.Click += new System.EventHandler(this.button上传交货单_Click);
            // 
            // button库存地点
            // 
            this.button库存地点.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button库存地点.Location = new System.Drawing.Point(13, 153);
            this.button库存地点.Name = "button库存地点";
            this.button库存地点.Size = new System.Drawing.Size(163, 37);
            this.button库存地点.TabIndex = 23;
            this.button库存地点.Text = "库存地点设置";
            this.button库存地点.UseVisualStyleBackColor = true;
            this.button库存地点.Visible = false;
            this.button库存地点.Click += new System.EventHandler(this.button库存地点_Click);
            // 
            // button中类和业务处对照
            // 
            this.button中类和业务处对照.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.button中类和业务处对照.Location = new System.Drawing.Point(573, 106);
            this.button中类和业务处对照.Name = "button中类和业务处对照";
            this.button中类和业务处对照.Size = new System.Drawing.Size(184, 32);
            this.button中类和业务处对照.TabIndex = 30;
            this.button中类和业务处对照.Text = "中类和业务处对照";
            this.button中类和业务处对照.UseVisualStyleBackColor = true;
            this.button中类和业务处对照.Visible = false;
            this.button中类和业务处对照.Click += new System.EventHandler(this.button中类和业务处对照_Click);
            // 
            // button产品对应企业库
            // 
            this.button产品对应企业库.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button产品对应企业库.Location = new System.Drawing.Point(394, 154);
            this.button产品对应企业库.Name = "button产品对应企业库";
            this.button产品对应企业库.Size = new System.Drawing.Size(162, 34);
            this.button产品对应企业库.TabIndex = 26;
            this.button产品对应企业库.Text = "产品对应企业库";
            this.button产品对应企业库.UseVisualStyleBackColor = true;
            this.button产品对应企业库.Visible = false;
            this.button产品对应企业库.Click += new System.EventHandler(this.button产品对应企业库_Click);
            // 
            // button上传配置计划
            // 
            this.button上传配置计划.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button上传配置计划.Location = new System.Drawing.Point(391, 253);
            this.button上传配置计划.Name = "button上传配置计划";
            this.button上传配置计划.Size = new System.Drawing.Size(168, 32);
            this.button上传配置计划.TabIndex = 32;
            this.button上传配置计划.Text = "上传配置计划";
            this.button上传配置计划.UseVisualStyleBackColor = true;
            this.button上传配置计划.Visible = false;
            this.button上传配置计划.Click += new System.EventHandler(this.button上传配置计划_Click);
            // 
            // button上传调运计划
            // 
            this.button上传调运计划.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button上传调运计划.Location = new System.Drawing.Point(214, 252);
            this.button上传调运计划.Name = "button上传调运计划";
            this.button上传调运计划.Size = new System.Drawing.Size(142, 34);
            this.button上传调运计划.TabIndex = 28;
            this.button上传调运计划.Text = "上传调运计划";
            this.button上传调运计划.UseVisualStyleBackColor = true;
            this.button上传调运计划.Visible = false;
            this.button上传调运计划.Click += new System.EventHandler(this.button上传调运计划_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "流通费产品",
            "流通费基础费用",
            "流通费类型",
            "企业库维护"});
            this.comboBox2.Location = new System.Drawing.Point(3, 353);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(184, 28);
            this.comboBox2.TabIndex = 40;
            this.comboBox2.Text = "流通费维护";
            this.comboBox2.Visible = false;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(193, 346);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 37);
            this.button1.TabIndex = 42;
            this.button1.Text = "button测试";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button上传客户台账
            // 
            this.button上传客户台账.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button上传客户台账.Location = new System.Drawing.Point(20, 300);
            this.button上传客户台账.Name = "button上传客户台账";
            this.button上传客户台账.Size = new System.Drawing.Size(150, 37);
            this.button上传客户台账.TabIndex = 44;
            this.button上传客户台账.Text = "上传客户台账";
            this.button上传客户台账.UseVisualStyleBackColor = true;
            this.button上传客户台账.Visible = false;
            this.button上传客户台账.Click += new System.EventHandler(this.button上传客户台账_Click);
            // 
            // button竞争对手台账
            // 
            this.button竞争对手台账.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button竞争对手台账.Location = new System.Drawing.Point(197, 300);
            this.button竞争对手台账.Name = "button竞争对手台账";
            this.button竞争对手台账.Size = new System.Drawing.Size(175, 36);
            this.button竞争对手台账.TabIndex = 45;
            this.button竞争对手台账.Text = "上传竞争对手台账";
            this.button竞争对手台账.UseVisualStyleBackColor = true;
            this.button竞争对手台账.Visible = false;
            this.button竞争对手台账.Click += new System.EventHandler(this.button竞争对手台账_Click);
            // 
            // buttonEXCEL表设置
            // 
            this.buttonEXCEL表设置.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonEXCEL表设置.Location = new System.Drawing.Point(391, 57);
            this.buttonEXCEL表设置.Name = "buttonEXCEL表设置";
            this.buttonEXCEL表设置.Size = new System.Drawing.Size(168, 32);
            this.buttonEXCEL表设置.TabIndex = 10;
            this.buttonEXCEL表设置.Text = "报表设置";
            this.buttonEXCEL表设置.UseVisualStyleBackColor = true;
            this.buttonEXCEL表设置.Visible = false;
            this.buttonEXCEL表设置.Click += new System.EventHandler(this.buttonEXCEL表设置_Click);
            // 
            // 树视图_报表上传
            // 
            this.树视图_报表上传.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.树视图_报表上传.Location = new System.Drawing.Point(206, 56);
            this.树视图_报表上传.Name = "树视图_报表上传";
            this.树视图_报表上传.Size = new System.Drawing.Size(158, 35);
            this.树视图_报表上传.TabIndex = 11;
            this.树视图_报表上传.Text = "树视图_报表";
            this.树视图_报表上传.UseVisualStyleBackColor = true;
            this.树视图_报表上传.Visible = false;
            this.树视图_报表上传.Click += new System.EventHandler(this.树视图_报表上传_Click);
            // 
            // button修改密码
            // 
            this.button修改密码.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button修改密码.Location = new System.Drawing.Point(20, 57);
            this.button修改密码.Name = "button修改密码";
            this.button修改密码.Size = new System.Drawing.Size(149, 32);
            this.button修改密码.TabIndex = 18;
            this.button修改密码.Text = "修改密码";
            this.button修改密码.UseVisualStyleBackColor = true;
            this.button修改密码.Click += new System.EventHandler(this.button修改密码_Click);
            // 
            // button客户属性调整
            // 
            this.button客户属性调整.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.button客户属性调整.Location = new System.Drawing.Point(383, 203);
            this.button客户属性调整.Name = "button客户属性调整";
            this.button客户属性调整.Size = new System.Drawing.Size(184, 34);
            this.button客户属性调整.TabIndex = 34;
            this.button客户属性调整.Text = "客户属性调整";
            this.button客户属性调整.UseVisualStyleBackColor = true;
            this.button客户属性调整.Visible = false;
            this.button客户属性调整.Click += new System.EventHandler(this.button客户属性调整_Click);
            // 
            // button数据表设置
            // 
            this.button数据表设置.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button数据表设置.Location = new System.Drawing.Point(401, 351);
            this.button数据表设置.Name = "button数据表设置";
            this.button数据表设置.Size = new System.Drawing.Size(147, 33);
            this.button数据表设置.TabIndex = 46;
            this.button数据表设置.Text = "数据表设置";
            this.button数据表设置.UseVisualStyleBackColor = true;
            this.button数据表设置.Visible = false;
            this.button数据表设置.Click += new System.EventHandler(this.button数据表设置_Click);
            // 
            // button产品信息
            // 
            this.button产品信息.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button产品信息.Location = new System.Drawing.Point(17, 105);
            this.button产品信息.Name = "button产品信息";
            this.button产品信息.Size = new System.Drawing.Size(155, 35);
            this.button产品信息.TabIndex = 9;
            this.button产品信息.Text = "产品信息";
            this.button产品信息.UseVisualStyleBackColor = true;
            this.button产品信息.Visible = false;
            this.button产品信息.Click += new System.EventHandler(this.button产品信息_Click);
            // 
            // button全部产品编码
            // 
            this.button全部产品编码.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button全部产品编码.Location = new System.Drawing.Point(213, 103);
            this.button全部产品编码.Name = "button全部产品编码";
            this.button全部产品编码.Size = new System.Drawing.Size(144, 38);
            this.button全部产品编码.TabIndex = 25;
            this.button全部产品编码.Text = "全部产品编码";
            this.button全部产品编码.UseVisualStyleBackColor = true;
            this.button全部产品编码.Visible = false;
            this.button全部产品编码.Click += new System.EventHandler(this.button全部产品编码_Click);
            // 
            // button_树视图_财务表
            // 
            this.button_树视图_财务表.Location = new System.Drawing.Point(573, 346);
            this.button_树视图_财务表.Name = "button_树视图_财务表";
            this.button_树视图_财务表.Size = new System.Drawing.Size(169, 35);
            this.button_树视图_财务表.TabIndex = 47;
            this.button_树视图_财务表.Text = "树视图_财务表";
            this.button_树视图_财务表.UseVisualStyleBackColor = true;
            this.button_树视图_财务表.Visible = false;
            this.button_树视图_财务表.Click += new System.EventHandler(this.button_树视图_财务表_Click);
            // 
            // richTextBox说明
            // 
            this.richTextBox说明.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox说明.Location = new System.Drawing.Point(770, 4);
            this.richTextBox说明.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBox说明.Name = "richTextBox说明";
            this.richTextBox说明.Size = new System.Drawing.Size(427, 442);
            this.richTextBox说明.TabIndex = 0;
            this.richTextBox说明.Text = "";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem,
            this.密码重置ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(139, 52);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Enabled = false;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 密码重置ToolStripMenuItem
            // 
            this.密码重置ToolStripMenuItem.Enabled = false;
            this.密码重置ToolStripMenuItem.Name = "密码重置ToolStripMenuItem";
            this.密码重置ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.密码重置ToolStripMenuItem.Text = "密码重置";
            this.密码重置ToolStripMenuItem.Click += new System.EventHandler(this.密码重置ToolStripMenuItem_Click);
            // 
            // rowMergeView1
            // 
            this.rowMergeView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowMergeView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.rowMergeView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.rowMergeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView1.Location = new System.Drawing.Point(3, 459);
            this.rowMergeView1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView1.MergeColumnNames")));
            this.rowMergeView1.Name = "rowMergeView1";
            this.rowMergeView1.RowTemplate.Height = 23;
            this.rowMergeView1.Size = new System.Drawing.Size(1201, 278);
            this.rowMergeView1.TabIndex = 7;
            this.rowMergeView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView1_CellMouseClick);
            this.rowMergeView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeView1_RowPostPaint);
            // 
            // 系统设置
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1207, 740);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "系统设置";
            this.Text = "系统设置";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel是否上传.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
