namespace zentedor.功能窗体.子窗体
{
    partial class 修改密码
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
            this.label3 = new System.Windows.Forms.Label();
            this.textBox原密码 = new System.Windows.Forms.TextBox();
            this.textBox新密码 = new System.Windows.Forms.TextBox();
            this.textBox确认密码 = new System.Windows.Forms.TextBox();
            this.button确定 = new System.Windows.Forms.Button();
            this.button取消 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "原密码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 70);
            this.label2.Name = "label2";
            this.label2.Text = "新密码";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 110);
            this.label3.Name = "label3";
            this.label3.Text = "确认新密码";
            // 
            // textBox原密码
            // 
            this.textBox原密码.Location = new System.Drawing.Point(110, 26);
            this.textBox原密码.Name = "textBox原密码";
            this.textBox原密码.PasswordChar = '*';
            this.textBox原密码.Size = new System.Drawing.Size(160, 21);
            this.textBox原密码.TabIndex = 0;
            // 
            // textBox新密码
            // 
            this.textBox新密码.Location = new System.Drawing.Point(110, 66);
            this.textBox新密码.Name = "textBox新密码";
            this.textBox新密码.PasswordChar = '*';
            this.textBox新密码.Size = new System.Drawing.Size(160, 21);
            this.textBox新密码.TabIndex = 1;
            // 
            // textBox确认密码
            // 
            this.textBox确认密码.Location = new System.Drawing.Point(110, 106);
            this.textBox确认密码.Name = "textBox确认密码";
            this.textBox确认密码.PasswordChar = '*';
            this.textBox确认密码.Size = new System.Drawing.Size(160, 21);
            this.textBox确认密码.TabIndex = 2;
            // 
            // button确定
            // 
            this.button确定.Location = new System.Drawing.Point(110, 150);
            this.button确定.Name = "button确定";
            this.button确定.Size = new System.Drawing.Size(80, 28);
            this.button确定.TabIndex = 3;
            this.button确定.Text = "确定";
            this.button确定.Click += new System.EventHandler(this.button确定_Click);
            // 
            // button取消
            // 
            this.button取消.Location = new System.Drawing.Point(190, 150);
            this.button取消.Name = "button取消";
            this.button取消.Size = new System.Drawing.Size(80, 28);
            this.button取消.TabIndex = 4;
            this.button取消.Text = "取消";
            this.button取消.Click += new System.EventHandler(this.button取消_Click);
            // 
            // 修改密码
            // 
            this.AcceptButton = this.button确定;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 200);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox原密码);
            this.Controls.Add(this.textBox新密码);
            this.Controls.Add(this.textBox确认密码);
            this.Controls.Add(this.button确定);
            this.Controls.Add(this.button取消);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "修改密码";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox原密码;
        private System.Windows.Forms.TextBox textBox新密码;
        private System.Windows.Forms.TextBox textBox确认密码;
        private System.Windows.Forms.Button button确定;
        private System.Windows.Forms.Button button取消;
    }
}
