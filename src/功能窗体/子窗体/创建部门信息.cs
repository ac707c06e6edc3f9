/*
 * Lets the user pick one or more workshop units from the grid, write a message and a planned
 * finish time, then create the message in the database and push a notice to each of those units'
 * users over UDP. The grid is filled from the '★'/'^'-delimited unit string in
 * Publec_Class.Userxxdw; the same string is edited and written back when units are removed. Both
 * create and remove run in two steps: button创建信息 or button删除 validates and stores a pending action
 * in shuangchuanneirong, then button是 carries that action out and button否 drops it. The confirm
 * panel panel是否上传 and button创建信息 swap visibility between those steps.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Data;
using zentedor.myclass;
using System.Net;

namespace zentedor.功能窗体.子窗体
{
    public partial class 创建部门信息 : Form
    {
        /// <summary>
        /// Kept for the form's lifetime and used for every query and statement in button是_Click.
        /// </summary>
        public ClassOptionData OptionData = new ClassOptionData(); //数据库操作对象
        /// <summary>
        /// Set by the create action to the sheetid of the master row just inserted, which also
        /// becomes the 信息ID of every per-unit row.
        /// </summary>
        public string xinxiID = "";

        /// <summary>
        /// Must be assigned by the caller before a message is created, because xinxifasong sends
        /// through it.
        /// </summary>
        public UDPSocket udpsocket;

        /// <summary>
        /// Pending action key, either "创建信息" or "删除单位", set by the create and delete buttons and
        /// read by the switch in button是_Click; any other value, including "", makes that switch do
        /// nothing.
        /// </summary>
        public string shuangchuanneirong;  //回传信息处理内容
        public string fileName;//选择文件的物理路径和名称
        public string shuangchuanwenjianName;//选择文件的名称
       
        public 创建部门信息()
        {
            InitializeComponent();

            chushijiemian();

            //时间选择器
            dateTimePicker1.Text = Form1.jichulei.thisdate();
            // The custom format puts hours and minutes into Text, which the unchanged-time check
            // compares against.
            dateTimePicker1.CustomFormat = "yyyy年MM月dd日HH时mm分";
            dateTimePicker1.Format = DateTimePickerFormat.Custom;

            richTextBox信息说明.Text = "请选择信息单位，录入信息内容，选择计划完成时间，再点击“创建信息”按钮。\r\n";
            string str信息说明 = "信息创建后，在开始处理前，可以由创建者删除，或者由系统管理员删除。";
            int a = richTextBox信息说明.Text .Length;
            //加入提示
            richTextBox信息说明.AppendText(str信息说明);
            // Selects the appended note so the colour change below applies to it.
            richTextBox信息说明.Select(a - 1, str信息说明.Length);
            richTextBox信息说明.SelectionColor = Color.Red;

           
        }

        /// <summary>
        /// Paints the 1-based row number into the row header, e.g. row index 0 shows "1"; the
        /// rectangle is 4 pixels narrower than the header column.
        /// </summary>
        private void rowMergeView1_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            //自动为表格显示行号
            System.Drawing.Rectangle rectangle;
            rectangle = new System.Drawing.Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, this.rowMergeView1.RowHeadersWidth - 4, e.RowBounds.Height);
            System.Windows.Forms.TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
            this.rowMergeView1.RowHeadersDefaultCellStyle.Font,
            rectangle, this.rowMergeView1.RowHeadersDefaultCellStyle.ForeColor,
            System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// Rebuilds the grid from Publec_Class.Userxxdw and is run again after units are removed so
        /// the grid matches the edited string.
        /// </summary>
        private void chushijiemian()
        {
            System.Data.DataTable dtThis = new System.Data.DataTable();

            dtThis.Columns.AddRange(new System.Data.DataColumn[4] { new System.Data.DataColumn("车间", typeof(String)),
                    new System.Data.DataColumn("工厂", typeof(String)),
                    new System.Data.DataColumn("公司", typeof(String)),
                    new System.Data.DataColumn("车间ID", typeof(String))});

            // The string is expected to begin and end with '★', e.g. "★s0^s1^s2^s3^s4^s5★" splits
            // into "", "s0^…^s5", "", so only the inner segments are units.
            string[] UserOrgs =Publec_Class.Userxxdw.Split('★');

           

            string[] org;
            // Skipping index 0 and the last index drops the empty pieces at both ends; an empty
            // Userxxdw splits into a single empty element and yields an empty grid.
            for (int k = 1; k < UserOrgs.Length-1; k++)
            {
                // Each segment needs at least six '^' fields; field 4 is the workshop, 2 the
                // factory, 0 the company and 5 the workshop ID.
                org = UserOrgs[k].Split('^');
                System.Data.DataRow newx = dtThis.NewRow();
                //组成权限对应信息
                newx[0] = org[4];
                newx[1] = org[2];
                newx[2] = org[0];
                newx[3] = org[5];

                dtThis.Rows.Add(newx);

            }

            // Sorting by workshop ID keeps units of one factory and company next to each other in
            // the grid.
            dtThis.DefaultView.Sort = "车间ID";

            // The designer's check-box column stays at index 0, so the bound columns follow it and
            // 车间ID ends up at cell index 4, which the delete action relies on.
            rowMergeView1.DataSource = dtThis.DefaultView;
            rowMergeView1.Columns["车间"].ReadOnly = true;
            rowMergeView1.Columns["工厂"].ReadOnly = true;
            rowMergeView1.Columns["公司"].ReadOnly = true;
            rowMergeView1.MergeColumnNames.Add("工厂");
            rowMergeView1.MergeColumnNames.Add("公司");



            //居中赋值
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.Font = rowMergeView1.Font;//Mono画表头时不从上级样式继承字体，没有字体会出错
            //表格头赋值
            rowMergeView1.TopLeftHeaderCell.Value = "ID";
            rowMergeView1.ColumnHeadersDefaultCellStyle = style;

            //隐藏列赋值
            rowMergeView1.Columns["车间ID"].Visible = false;

            // Any grid rebuild also shows the create button again, since the delete confirmation
            // hides it.
            button创建信息.Visible = true;
        }

        /// <summary>
        /// Cancels the pending action's confirmation and restores the original instructions with
        /// the red note.
        /// </summary>
        private void button否_Click(object sender, EventArgs e)
        {
            panel是否上传.Visible = false;
            button创建信息.Visible = true;
            richTextBox信息说明.Text = "请选择信息单位，录入信息内容，选择计划完成时间，再点击“创建信息”按钮。\r\n";
            string str信息说明 = "信息创建后，在开始处理前，可以由创建者删除，或者由系统管理员删除。";
            int a = richTextBox信息说明.Text.Length;
            //加入提示
            richTextBox信息说明.AppendText(str信息说明);
            richTextBox信息说明.Select(a - 1, str信息说明.Length);
            richTextBox信息说明.SelectionColor = Color.Red;
        }

        /// <summary>
        /// Carries out the action stored in shuangchuanneirong once the user confirms; the create
        /// branch re-checks its inputs because they can change while the panel is showing.
        /// </summary>
        private void button是_Click(object sender, EventArgs e)
        {


            // The catch rethrows unchanged, so on any error the panel-hiding lines at the end are
            // skipped and the panel stays visible.
            try
            {

                switch (shuangchuanneirong)
                {

                    case "创建信息"://创建信息

                        //内容非空判断
                        if (richTextBox信息内容.Text.Replace(" ", "") == "")
                        {
                            MessageBox.Show("请录入信息内容！");
                            panel是否上传.Visible = false;
                            return;
                        }

                        //判断时间是否修改
                        if (dateTimePicker1.Text == Form1.jichulei.thisdate() + "00时00分")
                        {
                            MessageBox.Show("请选择计划完成时间！");
                            panel是否上传.Visible = false;
                            return;
                        }

                        // Trailing whitespace is removed before both the duplicate lookup and the
                        // inserts, so they compare the same text.
                        string str内容 = richTextBox信息内容.Text.ToString().TrimEnd();//必须去除右边的回车
                        string str内容sql = str内容.Replace("'", "''");

                        // Finds a row from this user, dated today, with the same content; the
                        // query is reused after the insert to find the new row.
                        string sqlTemp = "select * from 基础表_部门信息_未完成 where 提报人ID ='" + sql文本(Publec_Class.UserID) + "' and 提报日期 ='" + Form1.jichulei.thisdate() + "'and 内容 ='" + str内容sql + "'";

                        System.Data.DataSet dstemp = OptionData.ExSQLDataSet(sqlTemp, "基础表_部门信息_未完成");

                        // Any match stops the creation so the same content is not created twice on
                        // one day.
                        if (dstemp.Tables[0].Rows.Count != 0)
                        {
                            MessageBox.Show("您今天已上传过同样的内容！");
                            panel是否上传.Visible = false;
                            return;
                        }


                        //获取选择的单位
                        string str权限 = "";
                        // Built by prepending each selected ID, e.g. IDs A then B give "^A^" and
                        // then "^B^A^"; it is stored in the master row's 进展说明.
                        string str权限ID = "^";
                        // Grows into an OR list such as 车间编码='A' or 车间编码='B' that selects the
                        // users to notify.
                        string str权限sql = "车间编码='";
                        foreach (DataGridViewRow dr in rowMergeView1.Rows)
                        {
                            // EditedFormattedValue includes a check the user is still editing,
                            // which Value may not yet reflect.
                            if (dr.Cells[0].EditedFormattedValue.ToString() == "True")
                            {
                                if (str权限 == "")
                                {
                                    // Each selected unit becomes
                                    // "workshop^factory^company^workshopID" with spaces removed;
                                    // units are joined by '★' and split again in the insert loop
                                    // below.
                                    str权限 = dr.Cells["车间"].Value.ToString().Replace(" ", "") + "^" + dr.Cells["工厂"].Value.ToString().Replace(" ", "") + "^" + dr.Cells["公司"].Value.ToString().Replace(" ", "") + "^" + dr.Cells["车间ID"].Value.ToString().Replace(" ", "");
                                    str权限sql = str权限sql + sql文本(dr.Cells["车间ID"].Value.ToString().Replace(" ", "")) + "'";
                                }
                                else
                                {
                                    str权限 = str权限 + "★" + dr.Cells["车间"].Value.ToString().Replace(" ", "") + "^" + dr.Cells["工厂"].Value.ToString().Replace(" ", "") + "^" + dr.Cells["公司"].Value.ToString().Replace(" ", "") + "^" + dr.Cells["车间ID"].Value.ToString().Replace(" ", "");
                                    str权限sql = str权限sql + " or 车间编码='" + sql文本(dr.Cells["车间ID"].Value.ToString().Replace(" ", "")) + "'";
                                }
                                //进展ID
                                str权限ID = "^" + dr.Cells["车间ID"].Value.ToString().Replace(" ", "") + str权限ID;

                                

                            }
                        }

                        //单位非空判断
                        if (str权限 == "")
                        {
                            MessageBox.Show("请选择信息单位！！");
                            panel是否上传.Visible = false;
                            return;

                        }

                        //先插入主表
                        string sqlins = "insert into 基础表_部门信息_未完成(提报车间,提报工厂,提报公司,提报车间ID,提报工厂ID,提报公司ID,提报人,提报人ID,内容,提报日期,提报时间,信息状态,信息车间,信息工厂,信息公司,信息车间ID,信息工厂ID,信息公司ID,进展说明,计划完成时间)" +
                               " values( '" + sql文本(Publec_Class.UserPlantName) + "','" + sql文本(Publec_Class.UserFactoryName) + "','" + sql文本(Publec_Class.UserCompanyName) + "','" + sql文本(Publec_Class.UserPlantID) + "','" + sql文本(Publec_Class.UserFactoryID) + "','" + sql文本(Publec_Class.UserCompanyID) + "','" + sql文本(Publec_Class.UserName) + "','" + sql文本(Publec_Class.UserID) + "','" + str内容sql + "','" + Form1.jichulei.thisdate() + "','" + Form1.jichulei.thistime() + "','" + "0待处理" + "','" + "" + "','" + "" + "','" + "" + "','" + "" + "','" + "" + "','" + "" + "','" + sql文本(str权限ID) + "','" + dateTimePicker1.Text  + "')";
                               

                        // The master row leaves the 信息 unit fields blank; one row per selected
                        // unit is added below.
                        OptionData.ExSQL(sqlins);

                        //插入成功后回应ID,由于流水号的产生不是窗体控件提供，无法clear处理，建立了时间条件

                        dstemp = OptionData.ExSQLDataSet(sqlTemp, "基础表_部门信息_未完成");
                        // Takes the first row matched by the duplicate query, which the check
                        // above left empty before this insert.
                        xinxiID = dstemp.Tables[0].Rows[0]["sheetid"].ToString().Trim();


                        //更新主表ID
                        string sqlupdate = "update 基础表_部门信息_未完成 set 信息ID='" + sql文本(xinxiID) + "' where sheetid='" + sql文本(xinxiID) + "'";
                        // The master row gets its own sheetid as 信息ID, linking it to the per-unit
                        // rows inserted next.
                        OptionData.ExSQL(sqlupdate);


                        //信息单位插入
                        string[] Orgs = new string[30];
                        Orgs = str权限.Split('★');

                        string[] temp = new string[30];


                        // One row per selected unit, each carrying the master's xinxiID.
                        for (int k = 0; k < Orgs.Length; k++)
                        {
                            temp = Orgs[k].Split('^');

                            // Factory and company IDs are the first 6 and 4 characters of the
                            // workshop ID, e.g. "12345678" gives "123456" and "1234"; a workshop
                            // ID shorter than 6 characters makes Substring throw.
                            string sqlins1 = "insert into 基础表_部门信息_未完成(提报车间,提报工厂,提报公司,提报车间ID,提报工厂ID,提报公司ID,提报人,提报人ID,内容,提报日期,提报时间,信息状态,信息ID,信息车间,信息工厂,信息公司,信息车间ID,信息工厂ID,信息公司ID,计划完成时间)" +
                              " values( '" + sql文本(Publec_Class.UserPlantName) + "','" + sql文本(Publec_Class.UserFactoryName) + "','" + sql文本(Publec_Class.UserCompanyName) + "','" + sql文本(Publec_Class.UserPlantID) + "','" + sql文本(Publec_Class.UserFactoryID) + "','" + sql文本(Publec_Class.UserCompanyID) + "','" + sql文本(Publec_Class.UserName) + "','" + sql文本(Publec_Class.UserID) + "','" + str内容sql + "','" + Form1.jichulei.thisdate() + "','" + Form1.jichulei.thistime() + "','" + "0待处理" + "','" + sql文本(xinxiID) + "','" + sql文本(temp[0]) + "','" + sql文本(temp[1]) + "','" + sql文本(temp[2]) + "','" + sql文本(temp[3]) + "','" + sql文本(temp[3].Substring(0, 6)) + "','" + sql文本(temp[3].Substring(0, 4)) + "','" + dateTimePicker1.Text + "')";

                            OptionData.ExSQL(sqlins1);


                        }

                        //推送信息 单位：车间-工厂-公司 美化信息内容
                        //创建推送内容
                        RichTextBox rich = new RichTextBox();
                        // The RichTextBox only converts this plain text into RTF markup; it is
                        // never shown.
                        rich.Text = "您的部门新增任务，点击主页面中的刷新按钮能够看到相关信息。" + "\r\n" + str内容;
                        //转换格式
                        var byteArray = System.Text.Encoding.Unicode.GetBytes(rich.Rtf);
                        //得到部门对应user,需要注意车间两个字的问题
                        string sqlss = "Select sheetid From 基础表用户信息 Where (" + str权限sql + ") and 用户状态 = '4'";
                        DataSet dss = OptionData.ExSQLDataSet(sqlss, "基础表用户信息");
                        //把信息发送个user
                        for (int k = 0; k < dss.Tables[0].Rows.Count; k++)
                        {
                            // Each user gets a separate send, and with it a new message ID.
                            xinxifasong(dss.Tables[0].Rows[k]["sheetid"].ToString(), byteArray);
                        }

                        richTextBox信息说明.Text = "您完成了部门信息的上传，点击主页面中的刷新按钮能够看到相关信息并上传相关文件。";

                        break;

                    // Removes the checked units from the user's unit list, saves the list and
                    // rebuilds the grid.
                    case "删除单位"://单位删除


                        // Split once before the loop, so indices keep referring to the original
                        // segments while Userxxdw is rewritten.
                        string[] UserOrgx = Publec_Class.Userxxdw.Split('★');

                        foreach (DataGridViewRow dr in rowMergeView1.Rows)
                        {


                            if (dr.Cells[0].EditedFormattedValue.ToString() == "True")
                            {
                                //循环找到对应单位，如果能找到，去掉，跳出循环，否则什么都不做
                                for (int k = 1; k < UserOrgx.Length - 1; k++)
                                {


                                    // Cell 4 holds the workshop ID; the first inner segment
                                    // containing that text, anywhere in it, is taken as the match.
                                    if (UserOrgx[k].Contains(dr.Cells[4].Value.ToString().Replace(" ", "")))
                                    {
                                        // Replacing "★segment★" with one "★" removes the unit but
                                        // keeps the string starting and ending with '★', which
                                        // chushijiemian relies on.
                                        Publec_Class.Userxxdw = Publec_Class.Userxxdw.Replace("★" + UserOrgx[k] + "★", "★");
                                        break;
                                    }

                                }

                            }
                        }
                        //更新单位信息
                        OptionData.ExSQL("update  基础表用户信息 set 消息单位='" + sql文本(Publec_Class.Userxxdw) + "' where sheetid='" + sql文本(Publec_Class.UserID) + "'");

                        //更新界面
                        chushijiemian();
                        break;

                }



            }
            catch (Exception)
            {//异常丢出来
                throw;

            }

            //隐藏面板
            panel是否上传.Visible = false;
            button创建信息.Visible = true;
        }

        /// <summary>
        /// Validates the inputs and opens the confirmation panel; the action key is set only at the
        /// end, so a failed check leaves nothing pending.
        /// </summary>
        private void button创建信息_Click(object sender, EventArgs e)
        {
            shuangchuanneirong = "";

            //内容非空判断
            if (richTextBox信息内容.Text.Replace(" ", "") == "")
            {
                MessageBox.Show("请录入信息内容！");
                return;
            }

            //时间非空
            //判断时间是否修改
            if (dateTimePicker1.Text == Form1.jichulei.thisdate() + "00时00分")
            {
                MessageBox.Show("请选择计划完成时间！");
                panel是否上传.Visible = false;
                return;
            }

            //checkbox是否选择
            Boolean isOneCheck = false;
            foreach (DataGridViewRow dr in rowMergeView1.Rows)
            {
                if (dr.Cells[0].EditedFormattedValue.ToString() == "True")
                {
                    isOneCheck = true;
                    break;
                }
            }

            if (isOneCheck == false)
            {
                MessageBox.Show("请选择信息单位！");
                return;

            }

            //弹出对话框提示是否创建
            panel是否上传.Visible = true;

            //提示信息
            richTextBox信息说明.Text = "请选择是否创建信息。\r\n";
            string str信息说明 = "信息创建后，在开始处理前，可以由创建者删除，或者由系统管理员删除。请注意计划完成时间！";
            int a = richTextBox信息说明.Text.Length;
            //加入提示
            richTextBox信息说明.AppendText(str信息说明);
            // Unlike the other two places that add the note, selection here starts exactly at the
            // appended text.
            richTextBox信息说明.Select(a, str信息说明.Length);
            richTextBox信息说明.SelectionColor = Color.Red;

            shuangchuanneirong = "创建信息";
        }

        /// <summary>
        /// Clearing the action key stops a confirmation already showing from running the earlier
        /// action when 是 is clicked.
        /// </summary>
        private void button全选_Click(object sender, EventArgs e)
        {
            shuangchuanneirong = "";

            foreach (DataGridViewRow dr in rowMergeView1.Rows)
            {
                dr.Cells[0].Value = true;
            }
        }

        private void button取消_Click(object sender, EventArgs e)
        {
            shuangchuanneirong = "";

            foreach (DataGridViewRow dr in rowMergeView1.Rows)
            {
                dr.Cells[0].Value = false;
            }
        }

        /// <summary>
        /// Asks for confirmation only if at least one row is checked; the create button is hidden
        /// while the delete confirmation is showing.
        /// </summary>
        private void button删除_Click(object sender, EventArgs e)
        {
            //是否选择
            panel是否上传.Visible = false;
            //checkbox是否选择
            Boolean isOneCheck = false;
            foreach (DataGridViewRow dr in rowMergeView1.Rows)
            {

                if (dr.Cells[0].EditedFormattedValue.ToString() == "True")
                {
                        //是否操作
                        panel是否上传.Visible = true;
                        //弹出对话框提示是否删除单位
                        //提示信息
                        richTextBox信息说明.Text = "请选择是否删除单位";


                        shuangchuanneirong = "删除单位";
                        button创建信息.Visible = false;
                        isOneCheck = true;
                        // Returns at the first checked row, so the message below is reached only
                        // when no row is checked.
                        return;
                   
                }
            }

            if (isOneCheck == false)
            {
                MessageBox.Show("请选择删除单位！");
                return;

            }

        }

        //推送
        private void xinxifasong(string revid, byte[] data)
        {
            ClassOptionData OptionData = new ClassOptionData();//数据库操作对象


            IPAddress ip = IPAddress.Parse(Publec_Class.ServerIP);
            string port = Publec_Class.ServerPort;
            string Sid = Publec_Class.UserID;
            string Rid = revid;//接收者只有一个人
            // One GUID per call, shared by every chunk of this payload, so the chunks can be
            // matched as one message.
            string Msgid = Guid.NewGuid().ToString();//消息ID唯一标识，生成一个消息，共同标志一条消息，利用16进制32长度字符串


            //创建ClassMsg-主动给服务器发送，
            ClassMsg cm = new ClassMsg();
            cm.sendKind = SendKind.SendMsg;
            cm.msgCommand = MsgCommand.SendToOne;
            cm.SID = Sid;
            cm.RID = Rid;
            cm.Data = data;
            cm.msgID = Msgid;

            //发送消息
            if (data.Length <= 1024)
            {
                // Payloads of up to 1024 bytes, including exactly 1024, go out in one packet.
                cm.sendState = SendState.Single;
                //单个界面发送单个信息
                udpsocket.Send(ip, Convert.ToInt32(port), new ClassSerializers().SerializeBinary(cm).ToArray());
            }
            else
            {
                //超过1024字节的分段发送，同一个msgID：第一段Start，中间Sending，最后一段End
                for (int i = 0; i < data.Length; i += 1024)
                {
                    // For 2500 bytes: i=0 sends 1024 bytes as Start, i=1024 sends 1024 as Sending
                    // since 2048 < 2500, i=2048 sends 452 as End since 3072 >= 2500; 1025 bytes
                    // gives just Start and a 1-byte End.
                    cm.sendState = i == 0 ? SendState.Start : (i + 1024 >= data.Length ? SendState.End : SendState.Sending);
                    cm.Data = new byte[Math.Min(1024, data.Length - i)];
                    Array.Copy(data, i, cm.Data, 0, cm.Data.Length);
                    // The same ClassMsg is changed and serialized again for each chunk, so each
                    // packet reflects only that chunk's state and data.
                    udpsocket.Send(ip, Convert.ToInt32(port), new ClassSerializers().SerializeBinary(cm).ToArray());
                }
            }

        }

        //SQL字符串常量中的单引号转义
        private static string sql文本(string s)
        {
            // Null becomes "" and each single quote is doubled, e.g. O'Neil becomes O''Neil, so
            // the value can sit inside a quoted SQL literal.
            return s == null ? "" : s.Replace("'", "''");
        }
    }
}
