namespace zentedor.功能窗体.登录窗体
{
    partial class 登录
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox账号 = new System.Windows.Forms.TextBox();
            this.textBox密码 = new System.Windows.Forms.TextBox();
            this.button登录 = new System.Windows.Forms.Button();
            this.button取消 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "账号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 70);
            this.label2.Name = "label2";
            this.label2.Text = "密码";
            // 
            // textBox账号
            // 
            this.textBox账号.Location = new System.Drawing.Point(90, 26);
            this.textBox账号.Name = "textBox账号";
            this.textBox账号.Size = new System.Drawing.Size(180, 21);
            this.textBox账号.TabIndex = 0;
            // 
            // textBox密码
            // 
            this.textBox密码.Location = new System.Drawing.Point(90, 66);
            this.textBox密码.Name = "textBox密码";
            this.textBox密码.PasswordChar = '*';
            this.textBox密码.Size = new System.Drawing.Size(180, 21);
            this.textBox密码.TabIndex = 1;
            // 
            // button登录
            // 
            this.button登录.Location = new System.Drawing.Point(90, 110);
            this.button登录.Name = "button登录";
            this.button登录.Size = new System.Drawing.Size(80, 28);
            this.button登录.TabIndex = 2;
            this.button登录.Text = "登录";
            this.button登录.Click += new System.EventHandler(this.button登录_Click);
            // 
            // button取消
            // 
            this.button取消.Location = new System.Drawing.Point(190, 110);
            this.button取消.Name = "button取消";
            this.button取消.Size = new System.Drawing.Size(80, 28);
            this.button取消.TabIndex = 3;
            this.button取消.Text = "取消";
            this.button取消.Click += new System.EventHandler(this.button取消_Click);
            // 
            // 登录
            // 
            this.AcceptButton = this.button登录;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button取消;
            this.ClientSize = new System.Drawing.Size(310, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox账号);
            this.Controls.Add(this.textBox密码);
            this.Controls.Add(this.button登录);
            this.Controls.Add(this.button取消);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "登录";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox账号;
        private System.Windows.Forms.TextBox textBox密码;
        private System.Windows.Forms.Button button登录;
        private System.Windows.Forms.Button button取消;
    }
}
