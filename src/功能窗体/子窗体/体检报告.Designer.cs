namespace zentedor.功能窗体.子窗体
{
    partial class 体检报告
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private RowMergeView rowMergeView信息交流;
        private RowMergeView rowMergeView产品制造;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private RowMergeView rowMergeView日常管理;
        private RowMergeView rowMergeView临时处置;
        private System.Windows.Forms.Label label4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(体检报告));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rowMergeView信息交流 = new RowMergeView();
            this.label1 = new System.Windows.Forms.Label();
            this.rowMergeView临时处置 = new RowMergeView();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rowMergeView产品制造 = new RowMergeView();
            this.rowMergeView日常管理 = new RowMergeView();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView信息交流)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView临时处置)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView产品制造)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView日常管理)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.rowMergeView信息交流, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rowMergeView临时处置, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.rowMergeView产品制造, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.rowMergeView日常管理, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(877, 602);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // rowMergeView信息交流
            // 
            this.rowMergeView信息交流.AllowUserToAddRows = false;
            this.rowMergeView信息交流.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.rowMergeView信息交流.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView信息交流.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView信息交流.Location = new System.Drawing.Point(4, 50);
            this.rowMergeView信息交流.Margin = new System.Windows.Forms.Padding(4);
            this.rowMergeView信息交流.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView信息交流.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView信息交流.MergeColumnNames")));
            this.rowMergeView信息交流.Name = "rowMergeView信息交流";
            this.rowMergeView信息交流.ReadOnly = true;
            this.rowMergeView信息交流.RowHeadersVisible = false;
            this.rowMergeView信息交流.RowTemplate.Height = 23;
            this.rowMergeView信息交流.Size = new System.Drawing.Size(430, 248);
            this.rowMergeView信息交流.TabIndex = 0;
            this.rowMergeView信息交流.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView信息交流_CellMouseDoubleClick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label1.Location = new System.Drawing.Point(89, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 34);
            this.label1.TabIndex = 2;
            this.label1.Text = "部门信息超期处理情况";
            // 
            // rowMergeView临时处置
            // 
            this.rowMergeView临时处置.AllowUserToAddRows = false;
            this.rowMergeView临时处置.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.rowMergeView临时处置.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView临时处置.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView临时处置.Location = new System.Drawing.Point(4, 349);
            this.rowMergeView临时处置.Margin = new System.Windows.Forms.Padding(4);
            this.rowMergeView临时处置.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView临时处置.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView临时处置.MergeColumnNames")));
            this.rowMergeView临时处置.Name = "rowMergeView临时处置";
            this.rowMergeView临时处置.ReadOnly = true;
            this.rowMergeView临时处置.RowHeadersVisible = false;
            this.rowMergeView临时处置.RowTemplate.Height = 23;
            this.rowMergeView临时处置.Size = new System.Drawing.Size(430, 249);
            this.rowMergeView临时处置.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(114, 311);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(210, 34);
            this.label4.TabIndex = 7;
            this.label4.Text = "作业管理工作情况";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(527, 311);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(260, 34);
            this.label2.TabIndex = 3;
            this.label2.Text = "项目管理超期处理情况";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label3.Location = new System.Drawing.Point(552, 12);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(210, 34);
            this.label3.TabIndex = 6;
            this.label3.Text = "日常管理工作情况";
            // 
            // rowMergeView产品制造
            // 
            this.rowMergeView产品制造.AllowUserToAddRows = false;
            this.rowMergeView产品制造.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.rowMergeView产品制造.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView产品制造.Location = new System.Drawing.Point(442, 349);
            this.rowMergeView产品制造.Margin = new System.Windows.Forms.Padding(4);
            this.rowMergeView产品制造.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView产品制造.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView产品制造.MergeColumnNames")));
            this.rowMergeView产品制造.Name = "rowMergeView产品制造";
            this.rowMergeView产品制造.RowHeadersVisible = false;
            this.rowMergeView产品制造.RowTemplate.Height = 23;
            this.rowMergeView产品制造.Size = new System.Drawing.Size(431, 248);
            this.rowMergeView产品制造.TabIndex = 1;
            // 
            // rowMergeView日常管理
            // 
            this.rowMergeView日常管理.AllowUserToAddRows = false;
            this.rowMergeView日常管理.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.rowMergeView日常管理.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView日常管理.Location = new System.Drawing.Point(442, 50);
            this.rowMergeView日常管理.Margin = new System.Windows.Forms.Padding(4);
            this.rowMergeView日常管理.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView日常管理.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView日常管理.MergeColumnNames")));
            this.rowMergeView日常管理.Name = "rowMergeView日常管理";
            this.rowMergeView日常管理.RowHeadersVisible = false;
            this.rowMergeView日常管理.RowTemplate.Height = 23;
            this.rowMergeView日常管理.Size = new System.Drawing.Size(431, 248);
            this.rowMergeView日常管理.TabIndex = 5;
            // 
            // 体检报告
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 602);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "体检报告";
            this.Text = "体检报告";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView信息交流)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView临时处置)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView产品制造)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView日常管理)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
