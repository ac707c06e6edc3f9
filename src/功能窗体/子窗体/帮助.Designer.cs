namespace zentedor.功能窗体.子窗体
{
    partial class 帮助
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.树视图 = new System.Windows.Forms.TreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.信息上传说明 = new System.Windows.Forms.RichTextBox();
            this.树视图上传 = new System.Windows.Forms.Button();
            this.信息不上传 = new System.Windows.Forms.Button();
            this.信息确定上传 = new System.Windows.Forms.Button();
            this.信息上传 = new System.Windows.Forms.Button();
            this.信息显示 = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1240, 732);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 271F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tabControl1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1234, 726);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // 树视图
            // 
            this.树视图.Dock = System.Windows.Forms.DockStyle.Fill;
            this.树视图.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.树视图.Location = new System.Drawing.Point(3, 3);
            this.树视图.Name = "树视图";
            this.树视图.Size = new System.Drawing.Size(259, 504);
            this.树视图.TabIndex = 0;
            this.树视图.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.树视图_AfterSelect);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(274, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(957, 720);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.信息显示);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage1.Size = new System.Drawing.Size(949, 691);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "信息显示";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // 信息上传说明
            // 
            this.信息上传说明.Location = new System.Drawing.Point(14, 109);
            this.信息上传说明.Name = "信息上传说明";
            this.信息上传说明.Size = new System.Drawing.Size(224, 92);
            this.信息上传说明.TabIndex = 5;
            this.信息上传说明.Text = "";
            // 
            // 树视图上传
            // 
            this.树视图上传.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.树视图上传.Location = new System.Drawing.Point(129, 13);
            this.树视图上传.Name = "树视图上传";
            this.树视图上传.Size = new System.Drawing.Size(109, 35);
            this.树视图上传.TabIndex = 0;
            this.树视图上传.Text = "树视图上传";
            this.树视图上传.UseVisualStyleBackColor = true;
            this.树视图上传.Click += new System.EventHandler(this.树视图上传_Click);
            // 
            // 信息不上传
            // 
            this.信息不上传.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.信息不上传.Location = new System.Drawing.Point(143, 54);
            this.信息不上传.Name = "信息不上传";
            this.信息不上传.Size = new System.Drawing.Size(67, 35);
            this.信息不上传.TabIndex = 3;
            this.信息不上传.Text = "否";
            this.信息不上传.UseVisualStyleBackColor = true;
            this.信息不上传.Visible = false;
            this.信息不上传.Click += new System.EventHandler(this.信息不上传_Click);
            // 
            // 信息确定上传
            // 
            this.信息确定上传.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.信息确定上传.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.信息确定上传.Location = new System.Drawing.Point(37, 54);
            this.信息确定上传.Name = "信息确定上传";
            this.信息确定上传.Size = new System.Drawing.Size(70, 35);
            this.信息确定上传.TabIndex = 2;
            this.信息确定上传.Text = "是";
            this.信息确定上传.UseVisualStyleBackColor = true;
            this.信息确定上传.Visible = false;
            this.信息确定上传.Click += new System.EventHandler(this.信息确定上传_Click);
            // 
            // 信息上传
            // 
            this.信息上传.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.信息上传.Location = new System.Drawing.Point(14, 13);
            this.信息上传.Name = "信息上传";
            this.信息上传.Size = new System.Drawing.Size(109, 35);
            this.信息上传.TabIndex = 1;
            this.信息上传.Text = "信息上传";
            this.信息上传.UseVisualStyleBackColor = true;
            this.信息上传.Click += new System.EventHandler(this.信息上传_Click);
            // 
            // 信息显示
            // 
            this.信息显示.Dock = System.Windows.Forms.DockStyle.Fill;
            this.信息显示.Location = new System.Drawing.Point(3, 3);
            this.信息显示.Name = "信息显示";
            this.信息显示.Size = new System.Drawing.Size(943, 685);
            this.信息显示.TabIndex = 1;
            this.信息显示.Text = "";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.树视图, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(265, 720);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.信息上传说明);
            this.panel1.Controls.Add(this.信息上传);
            this.panel1.Controls.Add(this.信息不上传);
            this.panel1.Controls.Add(this.信息确定上传);
            this.panel1.Controls.Add(this.树视图上传);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 513);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(259, 204);
            this.panel1.TabIndex = 0;
            // 
            // 帮助
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1240, 732);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "帮助";
            this.Text = "帮助";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TreeView 树视图;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.RichTextBox 信息上传说明;
        private System.Windows.Forms.Button 树视图上传;
        private System.Windows.Forms.Button 信息不上传;
        private System.Windows.Forms.Button 信息确定上传;
        private System.Windows.Forms.Button 信息上传;
        private System.Windows.Forms.RichTextBox 信息显示;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
    }
}
