namespace zentedor
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据处理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.财务数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.维修管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.API比对ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.其它ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体检报告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.创建部门信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.远通基础信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工作记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统ToolStripMenuItem,
            this.数据处理ToolStripMenuItem,
            this.工作记录ToolStripMenuItem,
            this.其它ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1200, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // 工作记录ToolStripMenuItem（登录后按树视图_工作记录填充）
            // 
            this.工作记录ToolStripMenuItem.Name = "工作记录ToolStripMenuItem";
            this.工作记录ToolStripMenuItem.Text = "工作记录";
            // 
            // 系统ToolStripMenuItem
            // 
            this.系统ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统设置ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.系统ToolStripMenuItem.Name = "系统ToolStripMenuItem";
            this.系统ToolStripMenuItem.Text = "系统";
            // 
            // 系统设置ToolStripMenuItem
            // 
            this.系统设置ToolStripMenuItem.Name = "系统设置ToolStripMenuItem";
            this.系统设置ToolStripMenuItem.Text = "系统设置";
            this.系统设置ToolStripMenuItem.Click += new System.EventHandler(this.系统设置ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 数据处理ToolStripMenuItem
            // 
            this.数据处理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.财务数据ToolStripMenuItem,
            this.维修管理ToolStripMenuItem,
            this.API比对ToolStripMenuItem});
            this.数据处理ToolStripMenuItem.Name = "数据处理ToolStripMenuItem";
            this.数据处理ToolStripMenuItem.Text = "数据处理";
            // 
            // 财务数据ToolStripMenuItem
            // 
            this.财务数据ToolStripMenuItem.Name = "财务数据ToolStripMenuItem";
            this.财务数据ToolStripMenuItem.Text = "财务数据";
            this.财务数据ToolStripMenuItem.Click += new System.EventHandler(this.财务数据ToolStripMenuItem_Click);
            // 
            // 维修管理ToolStripMenuItem
            // 
            this.维修管理ToolStripMenuItem.Name = "维修管理ToolStripMenuItem";
            this.维修管理ToolStripMenuItem.Text = "维修管理";
            this.维修管理ToolStripMenuItem.Click += new System.EventHandler(this.维修管理ToolStripMenuItem_Click);
            // 
            // API比对ToolStripMenuItem
            // 
            this.API比对ToolStripMenuItem.Name = "API比对ToolStripMenuItem";
            this.API比对ToolStripMenuItem.Text = "API比对";
            this.API比对ToolStripMenuItem.Click += new System.EventHandler(this.API比对ToolStripMenuItem_Click);
            // 
            // 其它ToolStripMenuItem
            // 
            this.其它ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助ToolStripMenuItem,
            this.体检报告ToolStripMenuItem,
            this.创建部门信息ToolStripMenuItem,
            this.远通基础信息ToolStripMenuItem});
            this.其它ToolStripMenuItem.Name = "其它ToolStripMenuItem";
            this.其它ToolStripMenuItem.Text = "其它";
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Text = "帮助";
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItem_Click);
            // 
            // 体检报告ToolStripMenuItem
            // 
            this.体检报告ToolStripMenuItem.Name = "体检报告ToolStripMenuItem";
            this.体检报告ToolStripMenuItem.Text = "体检报告";
            this.体检报告ToolStripMenuItem.Click += new System.EventHandler(this.体检报告ToolStripMenuItem_Click);
            // 
            // 创建部门信息ToolStripMenuItem
            // 
            this.创建部门信息ToolStripMenuItem.Name = "创建部门信息ToolStripMenuItem";
            this.创建部门信息ToolStripMenuItem.Text = "创建部门信息";
            this.创建部门信息ToolStripMenuItem.Click += new System.EventHandler(this.创建部门信息ToolStripMenuItem_Click);
            // 
            // 远通基础信息ToolStripMenuItem
            // 
            this.远通基础信息ToolStripMenuItem.Name = "远通基础信息ToolStripMenuItem";
            this.远通基础信息ToolStripMenuItem.Text = "远通基础信息";
            this.远通基础信息ToolStripMenuItem.Click += new System.EventHandler(this.远通基础信息ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 675);
            this.panel1.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "EEM";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem 数据处理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 财务数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 维修管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem API比对ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其它ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体检报告ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 创建部门信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 远通基础信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工作记录ToolStripMenuItem;
    }
}
