namespace zentedor.功能窗体.工作记录
{
    partial class 工作记录_工作记录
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(工作记录_工作记录));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutEEM记录 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rowMergeView日常管理相关文件 = new RowMergeView();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除文件ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rowMergeEEM信息 = new RowMergeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看完成记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看未完成记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看全部记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看预案ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出文档ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出全部记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.创建新记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除临时处置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richText信息 = new System.Windows.Forms.RichTextBox();
            this.tableLayoutEEM命令按钮 = new System.Windows.Forms.TableLayoutPanel();
            this.button相关记录 = new System.Windows.Forms.Button();
            this.richTextBox说明 = new System.Windows.Forms.RichTextBox();
            this.button查询 = new System.Windows.Forms.Button();
            this.tableLayoutEEM记录.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView日常管理相关文件)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeEEM信息)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutEEM命令按钮.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutEEM记录
            // 
            this.tableLayoutEEM记录.ColumnCount = 1;
            this.tableLayoutEEM记录.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutEEM记录.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutEEM记录.Controls.Add(this.richText信息, 0, 0);
            this.tableLayoutEEM记录.Controls.Add(this.tableLayoutEEM命令按钮, 0, 1);
            this.tableLayoutEEM记录.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutEEM记录.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutEEM记录.Name = "tableLayoutEEM记录";
            this.tableLayoutEEM记录.RowCount = 3;
            this.tableLayoutEEM记录.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutEEM记录.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutEEM记录.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutEEM记录.Size = new System.Drawing.Size(963, 592);
            this.tableLayoutEEM记录.TabIndex = 14;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.rowMergeView日常管理相关文件, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.rowMergeEEM信息, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 373);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(959, 217);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // rowMergeView日常管理相关文件
            // 
            this.rowMergeView日常管理相关文件.AllowUserToAddRows = false;
            this.rowMergeView日常管理相关文件.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowMergeView日常管理相关文件.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.rowMergeView日常管理相关文件.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.rowMergeView日常管理相关文件.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeView日常管理相关文件.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn1});
            this.rowMergeView日常管理相关文件.ContextMenuStrip = this.contextMenuStrip2;
            this.rowMergeView日常管理相关文件.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeView日常管理相关文件.Location = new System.Drawing.Point(691, 2);
            this.rowMergeView日常管理相关文件.Margin = new System.Windows.Forms.Padding(2);
            this.rowMergeView日常管理相关文件.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeView日常管理相关文件.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeView日常管理相关文件.MergeColumnNames")));
            this.rowMergeView日常管理相关文件.Name = "rowMergeView日常管理相关文件";
            this.rowMergeView日常管理相关文件.ReadOnly = true;
            this.rowMergeView日常管理相关文件.RowHeadersVisible = false;
            this.rowMergeView日常管理相关文件.RowTemplate.Height = 23;
            this.rowMergeView日常管理相关文件.Size = new System.Drawing.Size(266, 213);
            this.rowMergeView日常管理相关文件.TabIndex = 37;
            this.rowMergeView日常管理相关文件.Visible = false;
            this.rowMergeView日常管理相关文件.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeView日常管理相关文件_CellMouseClick);
            this.rowMergeView日常管理相关文件.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.rowMergeView日常管理相关文件_CellDoubleClick);
            // 
            // dataGridViewButtonColumn1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Text = "下载";
            this.dataGridViewButtonColumn1.ToolTipText = "下载";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 5;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除文件ToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(123, 26);
            // 
            // 删除文件ToolStripMenuItem1
            // 
            this.删除文件ToolStripMenuItem1.Name = "删除文件ToolStripMenuItem1";
            this.删除文件ToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.删除文件ToolStripMenuItem1.Text = "删除文件";
            this.删除文件ToolStripMenuItem1.Visible = false;
            this.删除文件ToolStripMenuItem1.Click += new System.EventHandler(this.删除文件ToolStripMenuItem1_Click);
            // 
            // rowMergeEEM信息
            // 
            this.rowMergeEEM信息.AllowUserToAddRows = false;
            this.rowMergeEEM信息.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowMergeEEM信息.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.rowMergeEEM信息.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.rowMergeEEM信息.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.rowMergeEEM信息.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeEEM信息.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.rowMergeEEM信息.DefaultCellStyle = dataGridViewCellStyle5;
            this.rowMergeEEM信息.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMergeEEM信息.Location = new System.Drawing.Point(3, 3);
            this.rowMergeEEM信息.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeEEM信息.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeEEM信息.MergeColumnNames")));
            this.rowMergeEEM信息.Name = "rowMergeEEM信息";
            this.rowMergeEEM信息.ReadOnly = true;
            this.rowMergeEEM信息.RowTemplate.Height = 23;
            this.rowMergeEEM信息.Size = new System.Drawing.Size(683, 211);
            this.rowMergeEEM信息.TabIndex = 7;
            this.rowMergeEEM信息.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeEEM信息_CellMouseClick);
            this.rowMergeEEM信息.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.rowMergeEEM信息_RowPostPaint);
            this.rowMergeEEM信息.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.rowMergeEEM信息_CellMouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看完成记录ToolStripMenuItem,
            this.查看未完成记录ToolStripMenuItem,
            this.查看全部记录ToolStripMenuItem,
            this.查看预案ToolStripMenuItem,
            this.刷新ToolStripMenuItem,
            this.导出文档ToolStripMenuItem,
            this.导出全部记录ToolStripMenuItem,
            this.创建新记录ToolStripMenuItem,
            this.删除临时处置ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(159, 202);
            // 
            // 查看完成记录ToolStripMenuItem
            // 
            this.查看完成记录ToolStripMenuItem.Name = "查看完成记录ToolStripMenuItem";
            this.查看完成记录ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.查看完成记录ToolStripMenuItem.Text = "查看完成作业";
            this.查看完成记录ToolStripMenuItem.Click += new System.EventHandler(this.查看完成记录ToolStripMenuItem_Click);
            // 
            // 查看未完成记录ToolStripMenuItem
            // 
            this.查看未完成记录ToolStripMenuItem.Enabled = false;
            this.查看未完成记录ToolStripMenuItem.Name = "查看未完成记录ToolStripMenuItem";
            this.查看未完成记录ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.查看未完成记录ToolStripMenuItem.Text = "查看未完成作业";
            this.查看未完成记录ToolStripMenuItem.Click += new System.EventHandler(this.查看未完成记录ToolStripMenuItem_Click);
            // 
            // 查看全部记录ToolStripMenuItem
            // 
            this.查看全部记录ToolStripMenuItem.Name = "查看全部记录ToolStripMenuItem";
            this.查看全部记录ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.查看全部记录ToolStripMenuItem.Text = "查看全部作业";
            this.查看全部记录ToolStripMenuItem.Click += new System.EventHandler(this.查看全部记录ToolStripMenuItem_Click);
            // 
            // 查看预案ToolStripMenuItem
            // 
            this.查看预案ToolStripMenuItem.Name = "查看预案ToolStripMenuItem";
            this.查看预案ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.查看预案ToolStripMenuItem.Text = "查看预案";
            this.查看预案ToolStripMenuItem.Click += new System.EventHandler(this.查看预案ToolStripMenuItem_Click);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // 导出文档ToolStripMenuItem
            // 
            this.导出文档ToolStripMenuItem.Name = "导出文档ToolStripMenuItem";
            this.导出文档ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.导出文档ToolStripMenuItem.Text = "导出文档";
            this.导出文档ToolStripMenuItem.Visible = false;
            this.导出文档ToolStripMenuItem.Click += new System.EventHandler(this.导出文档ToolStripMenuItem_Click);
            // 
            // 导出全部记录ToolStripMenuItem
            // 
            this.导出全部记录ToolStripMenuItem.Name = "导出全部记录ToolStripMenuItem";
            this.导出全部记录ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.导出全部记录ToolStripMenuItem.Text = "导出EXCEL表";
            this.导出全部记录ToolStripMenuItem.Click += new System.EventHandler(this.导出全部记录ToolStripMenuItem_Click);
            // 
            // 创建新记录ToolStripMenuItem
            // 
            this.创建新记录ToolStripMenuItem.Enabled = false;
            this.创建新记录ToolStripMenuItem.Name = "创建新记录ToolStripMenuItem";
            this.创建新记录ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.创建新记录ToolStripMenuItem.Text = "创建作业管理";
            this.创建新记录ToolStripMenuItem.Click += new System.EventHandler(this.创建维护记录ToolStripMenuItem_Click);
            // 
            // 删除临时处置ToolStripMenuItem
            // 
            this.删除临时处置ToolStripMenuItem.Enabled = false;
            this.删除临时处置ToolStripMenuItem.Name = "删除临时处置ToolStripMenuItem";
            this.删除临时处置ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.删除临时处置ToolStripMenuItem.Text = "删除作业管理";
            this.删除临时处置ToolStripMenuItem.Click += new System.EventHandler(this.删除临时处置ToolStripMenuItem_Click);
            // 
            // richText信息
            // 
            this.richText信息.ContextMenuStrip = this.contextMenuStrip1;
            this.richText信息.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richText信息.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richText信息.Location = new System.Drawing.Point(3, 3);
            this.richText信息.Name = "richText信息";
            this.richText信息.Size = new System.Drawing.Size(957, 325);
            this.richText信息.TabIndex = 11;
            this.richText信息.Text = "";
            this.richText信息.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.richText信息_MouseDoubleClick);
            // 
            // tableLayoutEEM命令按钮
            // 
            this.tableLayoutEEM命令按钮.ColumnCount = 3;
            this.tableLayoutEEM命令按钮.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutEEM命令按钮.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutEEM命令按钮.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutEEM命令按钮.Controls.Add(this.button相关记录, 2, 0);
            this.tableLayoutEEM命令按钮.Controls.Add(this.richTextBox说明, 0, 0);
            this.tableLayoutEEM命令按钮.Controls.Add(this.button查询, 1, 0);
            this.tableLayoutEEM命令按钮.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutEEM命令按钮.Location = new System.Drawing.Point(3, 334);
            this.tableLayoutEEM命令按钮.Name = "tableLayoutEEM命令按钮";
            this.tableLayoutEEM命令按钮.RowCount = 1;
            this.tableLayoutEEM命令按钮.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutEEM命令按钮.Size = new System.Drawing.Size(957, 34);
            this.tableLayoutEEM命令按钮.TabIndex = 12;
            // 
            // button相关记录
            // 
            this.button相关记录.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button相关记录.Location = new System.Drawing.Point(814, 3);
            this.button相关记录.Name = "button相关记录";
            this.button相关记录.Size = new System.Drawing.Size(140, 25);
            this.button相关记录.TabIndex = 21;
            this.button相关记录.Text = "未完成作业";
            this.button相关记录.UseVisualStyleBackColor = true;
            this.button相关记录.Visible = false;
            this.button相关记录.Click += new System.EventHandler(this.button相关记录_Click);
            // 
            // richTextBox说明
            // 
            this.richTextBox说明.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox说明.Location = new System.Drawing.Point(2, 2);
            this.richTextBox说明.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBox说明.Name = "richTextBox说明";
            this.richTextBox说明.Size = new System.Drawing.Size(751, 30);
            this.richTextBox说明.TabIndex = 22;
            this.richTextBox说明.Text = "精心呵护！";
            // 
            // button查询
            // 
            this.button查询.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button查询.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button查询.Location = new System.Drawing.Point(757, 2);
            this.button查询.Margin = new System.Windows.Forms.Padding(2);
            this.button查询.Name = "button查询";
            this.button查询.Size = new System.Drawing.Size(52, 30);
            this.button查询.TabIndex = 23;
            this.button查询.Text = "查询";
            this.button查询.UseVisualStyleBackColor = true;
            this.button查询.Click += new System.EventHandler(this.button查询_Click);
            // 
            // 工作记录_工作记录
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 592);
            this.Controls.Add(this.tableLayoutEEM记录);
            this.Name = "工作记录_工作记录";
            this.Text = "工作记录_工作记录";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutEEM记录.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeView日常管理相关文件)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeEEM信息)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutEEM命令按钮.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutEEM记录;
        private RowMergeView rowMergeEEM信息;
        private System.Windows.Forms.TableLayoutPanel tableLayoutEEM命令按钮;
        private System.Windows.Forms.RichTextBox richText信息;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 创建新记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看完成记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看全部记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看未完成记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.Button button相关记录;
        private System.Windows.Forms.ToolStripMenuItem 导出全部记录ToolStripMenuItem;
        private System.Windows.Forms.RichTextBox richTextBox说明;
        private System.Windows.Forms.ToolStripMenuItem 导出文档ToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private RowMergeView rowMergeView日常管理相关文件;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 删除文件ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除临时处置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看预案ToolStripMenuItem;
        private System.Windows.Forms.Button button查询;
    }
}
