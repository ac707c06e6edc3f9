using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using zentedor.myclass;
using zentedor.功能窗体.子窗体;

namespace zentedor.功能窗体.工作记录
{
    partial class 工作记录_信息明细
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        public string gongzuojiluID;
        public ClassTreeviewInfo TreeviewInfo;
        public string jichuxinxiID;
        public string jichuxinximingcheng;
        public string wanchengqingkuang;
        public string xiangguanjilu;

        private System.ComponentModel.IContainer components = null;
        #region 
        public string sheetname = "表" + Publec_Class.UserCompanyID + "工作记录";//处理完成记录用
        public DataSet zhuzhijigouds;
        public string chulicompany;
        public string chulifactory;
        public string chuliplant;
        public string factoryID, plantID;
        public ClassOptionData OptionData = new ClassOptionData();
        public string str = "";
        public string shangchuanneirong = "";
        public string shangchuanwenben = "";
        public string gongzoleibie = "";
        public string anquangoutong = "^";//工作前安全分析内容
        private string tjwjname;//提交文件名
        public DataSet ds = new DataSet();
        #endregion
        #region 窗体初始化
        public 工作记录_信息明细(string gzjlid, ClassTreeviewInfo TrInfo, string jcxxid, string jcxxmc, string xgjl, string wcqk)
        {
            InitializeComponent();
            gongzuojiluID = gzjlid;
            TreeviewInfo = TrInfo;
            jichuxinxiID = jcxxid;
            jichuxinximingcheng = jcxxmc;
            wanchengqingkuang = wcqk;
            xiangguanjilu = xgjl;
            dateTimePicker发现时间.CustomFormat = "yyyy年MM月dd日HH时mm分";//格式设置yyyy年MM月dd日HH时mm分ss秒
            dateTimePicker发现时间.Format = DateTimePickerFormat.Custom;
            dateTimePicker开始处理.CustomFormat = "yyyy年MM月dd日HH时mm分";
            dateTimePicker开始处理.Format = DateTimePickerFormat.Custom;
            dateTimePicker结束处理.CustomFormat = "yyyy年MM月dd日HH时mm分";
            dateTimePicker结束处理.Format = DateTimePickerFormat.Custom;
            if (jichuxinxiID!="") { button相关记录.Visible = true; }
            chushijiemian();
        }

        #endregion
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label14 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.dateTimePicker结束处理 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dateTimePicker发现时间 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker开始处理 = new System.Windows.Forms.DateTimePicker();
            this.label记录提报时间 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.button规章制度 = new System.Windows.Forms.Button();
            this.button相关记录 = new System.Windows.Forms.Button();
            this.button上传文档 = new System.Windows.Forms.Button();
            this.button补充 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.richTextBoxwhere = new System.Windows.Forms.RichTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.richTextBoxhow = new System.Windows.Forms.RichTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.richTextBoxwhy = new System.Windows.Forms.RichTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.richTextBoxdo = new System.Windows.Forms.RichTextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.richTextBoxplan = new System.Windows.Forms.RichTextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.richTextBoxaction = new System.Windows.Forms.RichTextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.richTextBoxcheck = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBox危险源 = new System.Windows.Forms.RichTextBox();
            this.comboBox工作类别 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.richTextBoxwhat = new System.Windows.Forms.RichTextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox处理公司 = new System.Windows.Forms.ComboBox();
            this.comboBox处理工厂 = new System.Windows.Forms.ComboBox();
            this.comboBox处理车间 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.richTextBox处理人员 = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.richTextBox发现人员 = new System.Windows.Forms.RichTextBox();
            this.label记录提报人员 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox信息录入 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox上传内容 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.button上传信息 = new System.Windows.Forms.Button();
            this.tableLayoutPanel是否上传 = new System.Windows.Forms.TableLayoutPanel();
            this.button否 = new System.Windows.Forms.Button();
            this.button是 = new System.Windows.Forms.Button();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label上传说明 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox录入内容 = new System.Windows.Forms.GroupBox();
            this.richTextBox录入内容 = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出文档ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox信息录入.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel是否上传.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox录入内容.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(6, 84);
            this.label14.TabIndex = 1;
            this.label14.Text = "label14";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.label9, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.dateTimePicker结束处理, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label7, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.dateTimePicker发现时间, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.dateTimePicker开始处理, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label记录提报时间, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 26);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.92523F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56.07477F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(584, 95);
            this.tableLayoutPanel4.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(295, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 41);
            this.label9.TabIndex = 6;
            this.label9.Text = "提报时间：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePicker结束处理
            // 
            this.dateTimePicker结束处理.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker结束处理.Location = new System.Drawing.Point(389, 53);
            this.dateTimePicker结束处理.Name = "dateTimePicker结束处理";
            this.dateTimePicker结束处理.Size = new System.Drawing.Size(192, 30);
            this.dateTimePicker结束处理.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 54);
            this.label1.TabIndex = 4;
            this.label1.Text = "开始处理：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(295, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 54);
            this.label7.TabIndex = 5;
            this.label7.Text = "结束处理：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePicker发现时间
            // 
            this.dateTimePicker发现时间.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker发现时间.Location = new System.Drawing.Point(97, 5);
            this.dateTimePicker发现时间.Name = "dateTimePicker发现时间";
            this.dateTimePicker发现时间.Size = new System.Drawing.Size(192, 30);
            this.dateTimePicker发现时间.TabIndex = 8;
            // 
            // dateTimePicker开始处理
            // 
            this.dateTimePicker开始处理.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker开始处理.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker开始处理.Location = new System.Drawing.Point(97, 53);
            this.dateTimePicker开始处理.Name = "dateTimePicker开始处理";
            this.dateTimePicker开始处理.Size = new System.Drawing.Size(192, 30);
            this.dateTimePicker开始处理.TabIndex = 2;
            // 
            // label记录提报时间
            // 
            this.label记录提报时间.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label记录提报时间.AutoSize = true;
            this.label记录提报时间.Location = new System.Drawing.Point(389, 10);
            this.label记录提报时间.Name = "label记录提报时间";
            this.label记录提报时间.Size = new System.Drawing.Size(192, 20);
            this.label记录提报时间.TabIndex = 9;
            this.label记录提报时间.Text = "label22";
            this.label记录提报时间.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 41);
            this.label10.TabIndex = 7;
            this.label10.Text = "发现时间：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 163F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.button规章制度, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.button相关记录, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.button上传文档, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.button补充, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(598, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(590, 34);
            this.tableLayoutPanel3.TabIndex = 16;
            // 
            // button规章制度
            // 
            this.button规章制度.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button规章制度.Location = new System.Drawing.Point(3, 3);
            this.button规章制度.Name = "button规章制度";
            this.button规章制度.Size = new System.Drawing.Size(116, 28);
            this.button规章制度.TabIndex = 5;
            this.button规章制度.Text = "规章制度";
            this.button规章制度.UseVisualStyleBackColor = true;
            this.button规章制度.Click += new System.EventHandler(this.button规章制度_Click);
            // 
            // button相关记录
            // 
            this.button相关记录.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button相关记录.Location = new System.Drawing.Point(125, 3);
            this.button相关记录.Name = "button相关记录";
            this.button相关记录.Size = new System.Drawing.Size(184, 28);
            this.button相关记录.TabIndex = 4;
            this.button相关记录.Text = "已完成相关记录";
            this.button相关记录.UseVisualStyleBackColor = true;
            this.button相关记录.Visible = false;
            this.button相关记录.Click += new System.EventHandler(this.button相关记录_Click);
            // 
            // button上传文档
            // 
            this.button上传文档.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button上传文档.Location = new System.Drawing.Point(315, 3);
            this.button上传文档.Name = "button上传文档";
            this.button上传文档.Size = new System.Drawing.Size(157, 28);
            this.button上传文档.TabIndex = 2;
            this.button上传文档.Text = "上传文件";
            this.button上传文档.UseVisualStyleBackColor = true;
            this.button上传文档.Click += new System.EventHandler(this.button上传文档_Click);
            // 
            // button补充
            // 
            this.button补充.Location = new System.Drawing.Point(478, 3);
            this.button补充.Name = "button补充";
            this.button补充.Size = new System.Drawing.Size(82, 28);
            this.button补充.TabIndex = 6;
            this.button补充.Text = "补充";
            this.button补充.UseVisualStyleBackColor = true;
            this.button补充.Click += new System.EventHandler(this.button补充_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(4, 358);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(587, 40);
            this.label2.TabIndex = 1;
            this.label2.Text = "质量管理（PDCA）";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(589, 40);
            this.label6.TabIndex = 14;
            this.label6.Text = "基本信息（5W1H）";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.groupBox6, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.groupBox7, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.groupBox8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel9, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox9, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox10, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox信息录入, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.groupBox录入内容, 1, 8);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1191, 740);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.richTextBoxwhere);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(598, 43);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(590, 84);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "位置和岗位_Where（位置、岗位、风险点等）";
            // 
            // richTextBoxwhere
            // 
            this.richTextBoxwhere.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxwhere.Location = new System.Drawing.Point(3, 26);
            this.richTextBoxwhere.Name = "richTextBoxwhere";
            this.richTextBoxwhere.Size = new System.Drawing.Size(584, 55);
            this.richTextBoxwhere.TabIndex = 0;
            this.richTextBoxwhere.Text = "";
            this.richTextBoxwhere.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.richTextBoxhow);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(598, 133);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(590, 84);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "工作方法_How（工作方法、采取的措施、注意事项等）";
            // 
            // richTextBoxhow
            // 
            this.richTextBoxhow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxhow.Location = new System.Drawing.Point(3, 26);
            this.richTextBoxhow.Name = "richTextBoxhow";
            this.richTextBoxhow.Size = new System.Drawing.Size(584, 55);
            this.richTextBoxhow.TabIndex = 0;
            this.richTextBoxhow.Text = "";
            this.richTextBoxhow.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.richTextBoxwhy);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 133);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(589, 84);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "原因_Why(问题出现的原因、处理的原因等)";
            // 
            // richTextBoxwhy
            // 
            this.richTextBoxwhy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxwhy.Location = new System.Drawing.Point(3, 26);
            this.richTextBoxwhy.Name = "richTextBoxwhy";
            this.richTextBoxwhy.Size = new System.Drawing.Size(583, 55);
            this.richTextBoxwhy.TabIndex = 0;
            this.richTextBoxwhy.Text = "";
            this.richTextBoxwhy.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.richTextBoxdo);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(598, 401);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(590, 84);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "执行_Do（相关工作的执行情况和过程等）";
            // 
            // richTextBoxdo
            // 
            this.richTextBoxdo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxdo.Location = new System.Drawing.Point(3, 26);
            this.richTextBoxdo.Name = "richTextBoxdo";
            this.richTextBoxdo.Size = new System.Drawing.Size(584, 55);
            this.richTextBoxdo.TabIndex = 0;
            this.richTextBoxdo.Text = "";
            this.richTextBoxdo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.richTextBoxplan);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(3, 401);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(589, 84);
            this.groupBox6.TabIndex = 31;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "计划_Plan（工作计划、风险控制、多方协同作业等）";
            // 
            // richTextBoxplan
            // 
            this.richTextBoxplan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxplan.Location = new System.Drawing.Point(3, 26);
            this.richTextBoxplan.Name = "richTextBoxplan";
            this.richTextBoxplan.Size = new System.Drawing.Size(583, 55);
            this.richTextBoxplan.TabIndex = 0;
            this.richTextBoxplan.Text = "";
            this.richTextBoxplan.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.richTextBoxaction);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(598, 491);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(590, 84);
            this.groupBox7.TabIndex = 32;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "处理和反馈_Action（工作总结、成功和失败的经验、未解决的问题等）";
            // 
            // richTextBoxaction
            // 
            this.richTextBoxaction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxaction.Location = new System.Drawing.Point(3, 26);
            this.richTextBoxaction.Name = "richTextBoxaction";
            this.richTextBoxaction.Size = new System.Drawing.Size(584, 55);
            this.richTextBoxaction.TabIndex = 0;
            this.richTextBoxaction.Text = "";
            this.richTextBoxaction.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.richTextBoxcheck);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Location = new System.Drawing.Point(3, 491);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(589, 84);
            this.groupBox8.TabIndex = 33;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "检查_Check（分析对错、明确效果、找出问题等）";
            // 
            // richTextBoxcheck
            // 
            this.richTextBoxcheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxcheck.Location = new System.Drawing.Point(3, 26);
            this.richTextBoxcheck.Name = "richTextBoxcheck";
            this.richTextBoxcheck.Size = new System.Drawing.Size(583, 55);
            this.richTextBoxcheck.TabIndex = 0;
            this.richTextBoxcheck.Text = "";
            this.richTextBoxcheck.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.richTextBox危险源, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.comboBox工作类别, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label19, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(598, 361);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(590, 34);
            this.tableLayoutPanel9.TabIndex = 22;
            // 
            // richTextBox危险源
            // 
            this.richTextBox危险源.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox危险源.Location = new System.Drawing.Point(355, 3);
            this.richTextBox危险源.Name = "richTextBox危险源";
            this.richTextBox危险源.Size = new System.Drawing.Size(232, 28);
            this.richTextBox危险源.TabIndex = 2;
            this.richTextBox危险源.Text = "";
            this.richTextBox危险源.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            // 
            // comboBox工作类别
            // 
            this.comboBox工作类别.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox工作类别.FormattingEnabled = true;
            this.comboBox工作类别.Items.AddRange(new object[] {
            "转机",
            "化机",
            "土建",
            "技术",
            "仪表",
            "电气",
            "生产",
            "调研",
            "检查",
            "管理",
            "考核",
            "商务",
            "体系",
            "其它"});
            this.comboBox工作类别.Location = new System.Drawing.Point(121, 3);
            this.comboBox工作类别.Name = "comboBox工作类别";
            this.comboBox工作类别.Size = new System.Drawing.Size(138, 28);
            this.comboBox工作类别.TabIndex = 1;
            this.comboBox工作类别.SelectedIndexChanged += new System.EventHandler(this.comboBox工作类别_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(265, 7);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(84, 20);
            this.label19.TabIndex = 3;
            this.label19.Text = "危险源:";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(112, 20);
            this.label17.TabIndex = 0;
            this.label17.Text = "工作类别：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(598, 353);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(590, 2);
            this.panel2.TabIndex = 23;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 353);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(589, 2);
            this.panel3.TabIndex = 24;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTextBoxwhat);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(589, 84);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "内容_What（现象、影响、紧急程度、应急预案等）";
            // 
            // richTextBoxwhat
            // 
            this.richTextBoxwhat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxwhat.Location = new System.Drawing.Point(3, 26);
            this.richTextBoxwhat.Name = "richTextBoxwhat";
            this.richTextBoxwhat.Size = new System.Drawing.Size(583, 55);
            this.richTextBoxwhat.TabIndex = 0;
            this.richTextBoxwhat.Text = "";
            this.richTextBoxwhat.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.文本窗口_MouseDoubleClick);
            this.richTextBoxwhat.TextChanged += new System.EventHandler(this.richTextBoxwhat_TextChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.tableLayoutPanel10);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(3, 223);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(589, 124);
            this.groupBox9.TabIndex = 34;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "责任人_Who（发现问题、提报记录、处理问题等人员）";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 589F));
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel11, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 26);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 3;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(583, 95);
            this.tableLayoutPanel10.TabIndex = 25;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel8.Controls.Add(this.label18, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.comboBox处理公司, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.comboBox处理工厂, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.comboBox处理车间, 3, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 34);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(583, 25);
            this.tableLayoutPanel8.TabIndex = 20;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Location = new System.Drawing.Point(3, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(118, 25);
            this.label18.TabIndex = 0;
            this.label18.Text = "处理单位：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox处理公司
            // 
            this.comboBox处理公司.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox处理公司.FormattingEnabled = true;
            this.comboBox处理公司.Location = new System.Drawing.Point(127, 3);
            this.comboBox处理公司.Name = "comboBox处理公司";
            this.comboBox处理公司.Size = new System.Drawing.Size(147, 28);
            this.comboBox处理公司.TabIndex = 1;
            this.comboBox处理公司.Text = "请选择公司";
            this.comboBox处理公司.SelectedIndexChanged += new System.EventHandler(this.comboBox处理公司_SelectedIndexChanged);
            // 
            // comboBox处理工厂
            // 
            this.comboBox处理工厂.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox处理工厂.FormattingEnabled = true;
            this.comboBox处理工厂.Location = new System.Drawing.Point(280, 3);
            this.comboBox处理工厂.Name = "comboBox处理工厂";
            this.comboBox处理工厂.Size = new System.Drawing.Size(147, 28);
            this.comboBox处理工厂.TabIndex = 2;
            this.comboBox处理工厂.Text = "请选择工厂";
            this.comboBox处理工厂.SelectedIndexChanged += new System.EventHandler(this.comboBox处理工厂_SelectedIndexChanged);
            // 
            // comboBox处理车间
            // 
            this.comboBox处理车间.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox处理车间.FormattingEnabled = true;
            this.comboBox处理车间.Location = new System.Drawing.Point(433, 3);
            this.comboBox处理车间.Name = "comboBox处理车间";
            this.comboBox处理车间.Size = new System.Drawing.Size(147, 28);
            this.comboBox处理车间.TabIndex = 3;
            this.comboBox处理车间.Text = "请选择车间";
            this.comboBox处理车间.SelectedIndexChanged += new System.EventHandler(this.comboBox处理车间_SelectedIndexChanged);
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.richTextBox处理人员, 1, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 65);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(583, 27);
            this.tableLayoutPanel11.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(3, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 27);
            this.label13.TabIndex = 0;
            this.label13.Text = "问题处理人员：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // richTextBox处理人员
            // 
            this.richTextBox处理人员.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox处理人员.Location = new System.Drawing.Point(129, 3);
            this.richTextBox处理人员.Name = "richTextBox处理人员";
            this.richTextBox处理人员.Size = new System.Drawing.Size(451, 21);
            this.richTextBox处理人员.TabIndex = 1;
            this.richTextBox处理人员.Text = "";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 4;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.label21, 2, 0);
            this.tableLayoutPanel12.Controls.Add(this.richTextBox发现人员, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.label记录提报人员, 3, 0);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(583, 25);
            this.tableLayoutPanel12.TabIndex = 22;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(118, 25);
            this.label20.TabIndex = 0;
            this.label20.Text = "问题发现人员:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.Location = new System.Drawing.Point(297, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(113, 25);
            this.label21.TabIndex = 1;
            this.label21.Text = "记录提报人员:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // richTextBox发现人员
            // 
            this.richTextBox发现人员.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox发现人员.Location = new System.Drawing.Point(127, 3);
            this.richTextBox发现人员.Name = "richTextBox发现人员";
            this.richTextBox发现人员.Size = new System.Drawing.Size(164, 19);
            this.richTextBox发现人员.TabIndex = 2;
            this.richTextBox发现人员.Text = "";
            // 
            // label记录提报人员
            // 
            this.label记录提报人员.AutoSize = true;
            this.label记录提报人员.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label记录提报人员.Location = new System.Drawing.Point(416, 0);
            this.label记录提报人员.Name = "label记录提报人员";
            this.label记录提报人员.Size = new System.Drawing.Size(164, 25);
            this.label记录提报人员.TabIndex = 3;
            this.label记录提报人员.Text = "label22";
            this.label记录提报人员.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.tableLayoutPanel4);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox10.Location = new System.Drawing.Point(598, 223);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(590, 124);
            this.groupBox10.TabIndex = 35;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "时间_When（发现时间、提报时间、处理时间等）";
            // 
            // groupBox信息录入
            // 
            this.groupBox信息录入.Controls.Add(this.tableLayoutPanel2);
            this.groupBox信息录入.Location = new System.Drawing.Point(3, 581);
            this.groupBox信息录入.Name = "groupBox信息录入";
            this.groupBox信息录入.Size = new System.Drawing.Size(589, 144);
            this.groupBox信息录入.TabIndex = 36;
            this.groupBox信息录入.TabStop = false;
            this.groupBox信息录入.Text = "信息录入";
            this.groupBox信息录入.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 244F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 26);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(583, 115);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.comboBox上传内容, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(342, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.6055F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 73.39449F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(238, 109);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // comboBox上传内容
            // 
            this.comboBox上传内容.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox上传内容.FormattingEnabled = true;
            this.comboBox上传内容.Items.AddRange(new object[] {
            "内容",
            "位置和岗位",
            "原因",
            "工作方法",
            "责任人",
            "时间",
            "危险源",
            "计划",
            "执行",
            "检查",
            "处理和反馈",
            "完成"});
            this.comboBox上传内容.Location = new System.Drawing.Point(3, 3);
            this.comboBox上传内容.Name = "comboBox上传内容";
            this.comboBox上传内容.Size = new System.Drawing.Size(232, 28);
            this.comboBox上传内容.TabIndex = 2;
            this.comboBox上传内容.Text = "请选择录入内容";
            this.comboBox上传内容.SelectedIndexChanged += new System.EventHandler(this.comboBox上传内容_SelectedIndexChanged);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.button上传信息, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel是否上传, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 31);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(232, 75);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // button上传信息
            // 
            this.button上传信息.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button上传信息.Location = new System.Drawing.Point(6, 23);
            this.button上传信息.Name = "button上传信息";
            this.button上传信息.Size = new System.Drawing.Size(104, 28);
            this.button上传信息.TabIndex = 0;
            this.button上传信息.Text = "上传信息";
            this.button上传信息.UseVisualStyleBackColor = true;
            this.button上传信息.Click += new System.EventHandler(this.button上传信息_Click);
            // 
            // tableLayoutPanel是否上传
            // 
            this.tableLayoutPanel是否上传.ColumnCount = 1;
            this.tableLayoutPanel是否上传.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel是否上传.Controls.Add(this.button否, 0, 1);
            this.tableLayoutPanel是否上传.Controls.Add(this.button是, 0, 0);
            this.tableLayoutPanel是否上传.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel是否上传.Location = new System.Drawing.Point(119, 3);
            this.tableLayoutPanel是否上传.Name = "tableLayoutPanel是否上传";
            this.tableLayoutPanel是否上传.RowCount = 2;
            this.tableLayoutPanel是否上传.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel是否上传.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel是否上传.Size = new System.Drawing.Size(110, 69);
            this.tableLayoutPanel是否上传.TabIndex = 1;
            this.tableLayoutPanel是否上传.Visible = false;
            // 
            // button否
            // 
            this.button否.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button否.Location = new System.Drawing.Point(3, 37);
            this.button否.Name = "button否";
            this.button否.Size = new System.Drawing.Size(104, 29);
            this.button否.TabIndex = 3;
            this.button否.Text = "否";
            this.button否.UseVisualStyleBackColor = true;
            this.button否.Click += new System.EventHandler(this.button否_Click);
            // 
            // button是
            // 
            this.button是.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button是.Location = new System.Drawing.Point(3, 3);
            this.button是.Name = "button是";
            this.button是.Size = new System.Drawing.Size(104, 28);
            this.button是.TabIndex = 1;
            this.button是.Text = "是";
            this.button是.UseVisualStyleBackColor = true;
            this.button是.Click += new System.EventHandler(this.button是_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.label上传说明, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(333, 109);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // label上传说明
            // 
            this.label上传说明.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label上传说明.AutoSize = true;
            this.label上传说明.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label上传说明.Location = new System.Drawing.Point(3, 70);
            this.label上传说明.Name = "label上传说明";
            this.label上传说明.Size = new System.Drawing.Size(327, 19);
            this.label上传说明.TabIndex = 1;
            this.label上传说明.Text = "上传说明";
            this.label上传说明.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(327, 44);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.Visible = false;
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            // 
            // groupBox录入内容
            // 
            this.groupBox录入内容.Controls.Add(this.richTextBox录入内容);
            this.groupBox录入内容.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox录入内容.Location = new System.Drawing.Point(598, 581);
            this.groupBox录入内容.Name = "groupBox录入内容";
            this.groupBox录入内容.Size = new System.Drawing.Size(590, 156);
            this.groupBox录入内容.TabIndex = 37;
            this.groupBox录入内容.TabStop = false;
            this.groupBox录入内容.Text = "录入内容";
            this.groupBox录入内容.Visible = false;
            // 
            // richTextBox录入内容
            // 
            this.richTextBox录入内容.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox录入内容.Location = new System.Drawing.Point(3, 26);
            this.richTextBox录入内容.Name = "richTextBox录入内容";
            this.richTextBox录入内容.Size = new System.Drawing.Size(584, 127);
            this.richTextBox录入内容.TabIndex = 0;
            this.richTextBox录入内容.Text = "";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出文档ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(139, 28);
            // 
            // 导出文档ToolStripMenuItem
            // 
            this.导出文档ToolStripMenuItem.Name = "导出文档ToolStripMenuItem";
            this.导出文档ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.导出文档ToolStripMenuItem.Text = "导出文档";
            this.导出文档ToolStripMenuItem.Visible = false;
            this.导出文档ToolStripMenuItem.Click += new System.EventHandler(this.导出文档ToolStripMenuItem_Click);
            // 
            // 工作记录_信息明细
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1191, 740);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "工作记录_信息明细";
            this.Text = "临时处置_创建信息";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox信息录入.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel是否上传.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox录入内容.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dateTimePicker结束处理;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dateTimePicker发现时间;
        private System.Windows.Forms.DateTimePicker dateTimePicker开始处理;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox处理公司;
        private System.Windows.Forms.ComboBox comboBox处理工厂;
        private System.Windows.Forms.ComboBox comboBox处理车间;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RichTextBox richTextBox危险源;
        private System.Windows.Forms.ComboBox comboBox工作类别;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RichTextBox richTextBox处理人员;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RichTextBox richTextBox发现人员;
        private System.Windows.Forms.Label label记录提报人员;
        private System.Windows.Forms.Label label记录提报时间;
        private System.Windows.Forms.Button button上传文档;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox richTextBoxwhat;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox richTextBoxwhere;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox richTextBoxhow;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RichTextBox richTextBoxwhy;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RichTextBox richTextBoxdo;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RichTextBox richTextBoxplan;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RichTextBox richTextBoxaction;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RichTextBox richTextBoxcheck;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox信息录入;
        private System.Windows.Forms.GroupBox groupBox录入内容;
        private System.Windows.Forms.Button button是;
        private System.Windows.Forms.Button button上传信息;
        private System.Windows.Forms.RichTextBox richTextBox录入内容;
        private System.Windows.Forms.ComboBox comboBox上传内容;
        private System.Windows.Forms.Button button否;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel是否上传;
        private System.Windows.Forms.Label label上传说明;
        private System.Windows.Forms.Button button相关记录;
        private System.Windows.Forms.Button button规章制度;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button补充;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 导出文档ToolStripMenuItem;
    }
}
