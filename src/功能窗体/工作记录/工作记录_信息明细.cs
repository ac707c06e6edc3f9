/*
 * Shows one work record as 5W1H and PDCA text fields and lets the user write it to the database
 * one field at a time. The constructor calls chushijiemian, which works in one of two modes. When
 * gongzuojiluID is empty it is in creation mode: the user enters a name, picks a work category and
 * toggles pre-work safety analysis items in dataGridView1, which builds anquangoutong. When
 * gongzuojiluID is set, it loads the record from the unfinished table, or from sheetname once the
 * record is completed. Every write takes three steps: a field is chosen into shangchuanneirong,
 * button上传信息_Click checks it and shows the yes/no panel, and button是_Click runs the SQL and then
 * reloads through chushijiemian. The shared state that ties these steps together is ds,
 * shangchuanneirong, the chuli* unit strings and wanchengqingkuang, which picks the table.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using zentedor.myclass;
using zentedor.功能窗体.子窗体;

namespace zentedor.功能窗体.工作记录
{
    public partial class 工作记录_信息明细 : Form
    {

        #region 录入信息
        /// <summary>
        /// Only checks the pending upload and reveals the yes/no panel; nothing is written here.
        /// The write happens in button是_Click, which reads the same shangchuanneirong.
        /// </summary>
        private void button上传信息_Click(object sender, EventArgs e)
        {
            // shangchuanneirong stays empty until a field is chosen, and is also cleared when a
            // "完成" request is refused, so the button then does nothing.
            if (shangchuanneirong== ""){return;}
            // Removing spaces makes text made only of spaces count as empty. "责任人", "时间" and "完成"
            // take their values from other controls or from none, so they skip this check.
            if (richTextBox录入内容.Text.Replace(" ","")=="" && shangchuanneirong!= "责任人" && shangchuanneirong!= "时间" && shangchuanneirong != "完成")//时间和责任人，在右侧无输入
            {
                MessageBox.Show("请在右侧文本框中录入上传内容！");
                return;
            }
            // "名称" is set only by chushijiemian in creation mode, so these checks apply only to
            // the first upload that creates the record.
            if (shangchuanneirong=="名称")
            {
                if (gongzoleibie =="")
                {
                    MessageBox.Show("请选择工作类别。请注意，工作类别上传后，不能再修改！");
                    return;
                }
                // anquangoutong starts as "^" and goes back to "^" when every chosen item is
                // toggled off. This branch only warns and does not return, so creation can go on
                // without any analysis items.
                if (anquangoutong=="^")
                {
                    MessageBox.Show("您未选择“工作前安全分析”内容。请注意，不选择或选择以后，不能再修改！");
                }
            }
            label上传说明.Text = "您将上传工作记录的“" + shangchuanneirong + "”。请选择是否上传。";
            if (shangchuanneirong=="责任人")
            {
                // chuliplant is cleared whenever the company or factory changes, so this test
                // forces company, factory and workshop to be chosen in that order.
                if (chuliplant=="")
                {
                    MessageBox.Show("请选择处理单位。请注意，上传后，不能再修改！");
                    return;
                }
                label上传说明.Text = "您将上传工作记录的“责任人”。请注意，处理单位上传后，不能再修改！请选择是否上传。";
            }
            if (shangchuanneirong=="完成")
            {
                label上传说明.Text = "该记录完成后，将不能再修改，请务必慎重选择！请选择是否上传。";
            }
            // "^" and "★" are the separators in stored strings: signatures, the 检查 history and the
            // file list. Letting them into user text would shift later Split results.
            if (richTextBox录入内容.Text.Contains("^") || richTextBox录入内容.Text.Contains("★"))
            {
                MessageBox.Show("上传内容中不能有字符“^”和“★”，烦请检查！");
                return;
            }
            // The yes/no panel is the only path to button是_Click and button否_Click.
            tableLayoutPanel是否上传.Visible = true;
        }

        /// <summary>
        /// Resets the input and the pending field, then loads the chosen field's stored value into
        /// the right-hand box for editing.
        /// </summary>
        private void comboBox上传内容_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBox录入内容.Text = "";
            shangchuanneirong = "";
            if (comboBox上传内容.Text == "完成")
            {
                // Only the user whose ID matches the record's 提报人员ID may complete the record;
                // spaces are stripped from the stored ID before comparing.
                if (ds.Tables[0].Rows[0]["提报人员ID"].ToString().Replace(" ", "") != Publec_Class.UserID )
                {
                    MessageBox.Show("只能由提报人员做完成处理！该记录的提报人员是：" + ds.Tables[0].Rows[0]["提报人员"].ToString().Replace(" ", ""));
                    // shangchuanneirong is left empty, so a later click on 上传信息 returns at once.
                    comboBox上传内容.Text = "";
                    shangchuanneirong = "";
                    return;
                }
                // These columns are written by the creation insert and by the "时间" upload.
                // Returning with shangchuanneirong still empty blocks completion.
                if (ds.Tables[0].Rows[0]["发现时间"].ToString() == "" || ds.Tables[0].Rows[0]["开始处理时间"].ToString() == "" || ds.Tables[0].Rows[0]["结束处理时间"].ToString() == "")
                {
                    MessageBox.Show("时间记录不完整，烦请检查！");
                    return;
                }
                // Both people fields must hold more than spaces before completion is allowed.
                if (ds.Tables[0].Rows[0]["发现人员"].ToString().Replace(" ", "") == "" || ds.Tables[0].Rows[0]["处理人员"].ToString().Replace(" ", "") =="")
                {
                    MessageBox.Show("必须录入处理人员和发现人员，烦请检查！");
                    return;
                }
                 


                label上传说明.Text = "该记录完成后，将不能再修改，请务必慎重选择！";
                // For "完成" the text box stays empty and the group title is not changed; only the
                // pending field is set.
                shangchuanneirong = comboBox上传内容.Text;
                return;
            }
            // The other choices double as column names in ds and in the update built by
            // button是_Click.
            shangchuanneirong = comboBox上传内容.Text;
            groupBox录入内容.Text = "录入内容："+ shangchuanneirong;
            label上传说明.Text = "请在右侧文本框中录入相关内容，然后点击信息上传。请注意，上传后，不能修改。";
            // Time and responsible-person values come from the pickers and text boxes above, so
            // there is nothing to prefill.
            if (shangchuanneirong == "时间")
            {
                label上传说明.Text = "请选择时间，然后点击信息上传。";
                return;
            }
            if (shangchuanneirong == "责任人")
            {
                label上传说明.Text = "请在上面的责任人文本框中录入责任人，然后点击信息上传。";
                return;
            }
            if (shangchuanneirong=="名称")
            {
                richTextBox录入内容.Text = "";
                return;
            }
            // Indexes the loaded row by the field name. This needs ds to hold a row, which is true
            // only after a record exists, and the combo is hidden until then.
            richTextBox录入内容.Text = Form1.jichulei.wenbenchuli(ds.Tables[0].Rows[0][shangchuanneirong].ToString().TrimEnd(), 0);
            
        }

        /// <summary>
        /// Runs the write chosen earlier. There are five paths: create ("名称"), complete, times,
        /// responsible unit and persons, or any other text column. Every path except completion
        /// ends by reloading through chushijiemian.
        /// </summary>
        private void button是_Click(object sender, EventArgs e)
        {
            try
            {
                // str is reused for each SQL statement built below.
                str = ""; 
                shangchuanwenben = richTextBox录入内容.Text.TrimEnd();
                // Checked again because the text can be edited after 上传信息 was pressed; the panel
                // is hidden so the user must confirm again.
                if (shangchuanwenben.Contains("^") || shangchuanwenben.Contains("★"))
                {
                    MessageBox.Show("上传内容中不能有字符“^”或“★”，烦请检查！");
                    tableLayoutPanel是否上传.Visible = false;
                    return;
                }
                if (shangchuanneirong=="名称")
                {
                    // b becomes the new record's 检查 column. It starts with "★", then gets one
                    // header line plus that item's 内容 from 基础表_观察与沟通 for each chosen analysis
                    // name.
                    string b = "★"; string[] c; int i;
                    if (anquangoutong != "^")//“工作前安全分析”不为空
                    {
                        // For "^A^B^" the split gives ["", "A", "B", ""], so i runs from 1 to
                        // Length-2 and visits only A and B, skipping the empty ends.
                        c = anquangoutong.Split(new char[] { '^' });//分割字符串
                        for (i = 1; i < c.Length - 1; i++)
                        {
                            // Rows[0] expects the name to exist; the names come from the same
                            // table through the grid built in chushijiemian.
                            DataSet dsi = OptionData.ExSQLDataSet("Select * From 基础表_观察与沟通 where 名称='" + SqlText(c[i]) + "'", "基础表_观察与沟通");//在基础表中，查找工作前安全分析的内容,每种名称都找到
                            b =  b + "\r\n****"+ c[i] + "****\r\n" + dsi.Tables[0].Rows[0]["内容"].ToString();
                        }
                    }
                    // One server time fills 提报时间 and all three process times, so a new record
                    // passes the completeness check on times at once.
                    string jitime = Form1.jichulei.this_datetime();//获取服务器当前时间
                    // 相关文档 and 相关照片 start empty; the file list in 相关文档 is later extended by
                    // button上传文档_Click.
                    this.str = "insert into 基础表_工作记录_未完成工作(记录公司,记录工厂,记录车间,记录公司ID,记录工厂ID,记录车间ID,记录内容,记录大类,记录大类ID,名称,提报人员,提报人员ID,提报时间,基础信息ID,基础信息名称,工作类别,相关文档,相关照片,检查,发现时间,开始处理时间,结束处理时间) values('" + SqlText(Publec_Class.UserCompanyName) + "','" + SqlText(Publec_Class.UserFactoryName) + "','" + SqlText(Publec_Class.UserPlantName) + "','" + SqlText(Publec_Class.UserCompanyID) + "','" + SqlText(Publec_Class.UserFactoryID) + "','" + SqlText(Publec_Class.UserPlantID) + "','" + SqlText(TreeviewInfo.treeviewContent) + "','" + SqlText(TreeviewInfo.treeviewFirstName) + "','" + SqlText(TreeviewInfo.treeviewFirstID) + "','" + SqlText(shangchuanwenben) + "','" + SqlText(Publec_Class.UserName) + "','" + SqlText(Publec_Class.UserID) + "','" + SqlText(jitime) + "','" + SqlText(jichuxinxiID) + "','" + SqlText(jichuxinximingcheng) + "','" + SqlText(gongzoleibie) + "','','','"+ SqlText(b) + "','"+SqlText(jitime)+"','"+SqlText(jitime)+"','"+SqlText(jitime)+"')";
                    OptionData.ExSQL(str);
                    label记录提报人员.Text = Publec_Class.UserName;
                    label记录提报时间.Text = Form1.jichulei.this_datetime();

                    // After creation the user may pick further fields, which "名称" mode kept
                    // hidden.
                    comboBox上传内容.Visible = true;
                    // Finds the new row by its creator, name and tree node; ordering by sheetid
                    // descending takes the newest match if the same user created rows with the
                    // same name there before.
                    str = "Select sheetid From 基础表_工作记录_未完成工作 where 提报人员ID= '" + SqlText(Publec_Class.UserID) + "' and 名称= '" + SqlText(shangchuanwenben) + "' and 记录内容= '" + SqlText(TreeviewInfo.treeviewContent) + "' and 记录大类= '" + SqlText(TreeviewInfo.treeviewFirstName)+ "' order by sheetid desc";
                    DataSet dsx = OptionData.ExSQLDataSet(str, "基础表_工作记录_未完成工作");
                    // From here on the record is addressed by this ID; chushijiemian reads by
                    // 记录ID, so the update below that sets 记录ID must run before the reload.
                    gongzuojiluID = dsx.Tables[0].Rows[0]["sheetid"].ToString().Replace(" ", "");//获取新增的记录的ID 
                    string p = "";
                    // Links the record to its base-information row: the new ID is put in front of
                    // 相关工作记录, so "^12^7" with new ID 15 becomes "^15^12^7", and 状态 is set to '检修'.
                    if (jichuxinxiID != "")//存在基础信息
                    {
                        string biaoname = "表" + Publec_Class.UserCompanyID + "工作记录基础信息";
                        str = "Select 相关工作记录,位置 From " + biaoname + " where sheetid= '" + SqlText(jichuxinxiID) + "'";
                        DataSet dsb = OptionData.ExSQLDataSet(str, biaoname);
                        OptionData.ExSQL("update  " + biaoname + "  set 状态='检修',相关工作记录='" + SqlText("^" + gongzuojiluID + dsb.Tables[0].Rows[0]["相关工作记录"].ToString().Replace(" ", "")) + "' where sheetid='" + SqlText(jichuxinxiID) + "'");
                        // The base row's location is copied into the new record as 基础信息位置; without
                        // base information it stays empty.
                        p = dsb.Tables[0].Rows[0]["位置"].ToString().Replace(" ", "");
                    }
                    // 记录ID is set equal to sheetid, which ties the later updates, loads and file
                    // uploads to this row.
                    OptionData.ExSQL("update 基础表_工作记录_未完成工作 set 记录ID='" + SqlText(gongzuojiluID) + "',基础信息位置='" + SqlText(p) + "' where sheetid='" + SqlText(gongzuojiluID) + "'");

                    button上传文档.Visible = true;
                    // The analysis grid is used only before creation.
                    dataGridView1.Visible = false;
                }
                else
                {
                    // Completion moves the row: it is inserted into sheetname and then deleted
                    // from the unfinished table.
                    if (shangchuanneirong == "完成")//工作完成后，使前端数据库往后端上传
                    {
                        this.str = "insert into " + sheetname + "(";
                        // 记录ID is written from gongzuojiluID, and the loop starts at column 2, so
                        // columns 0 and 1 of the loaded row are not copied.
                        string neirongmingcheng = "'" + SqlText(gongzuojiluID) + "'";
                        string zhi1 = "记录ID";
                        // Example: for columns [c0, c1, 名称, 内容] the statement becomes insert into
                        // sheetname(记录ID,名称,内容) values('15','n','t'). Every value is written as a
                        // quoted string.
                        for (int i = 2; i < ds.Tables[0].Columns.Count; i++)
                        {
                            zhi1 = zhi1 + "," + ds.Tables[0].Columns[i].ColumnName.ToString();
                            neirongmingcheng = neirongmingcheng + ",'" + SqlText(ds.Tables[0].Rows[0][i].ToString()) + "'";
                        }
                        zhi1 = zhi1 + ") values(";
                        neirongmingcheng = neirongmingcheng + ")";
                        this.str = this.str + zhi1 + neirongmingcheng;
                        OptionData.ExSQL(this.str);
                        // The delete runs only after the insert; if the insert throws, the catch
                        // rethrows and the unfinished row stays.
                        this.str = "delete from 基础表_工作记录_未完成工作 where sheetid='" + SqlText(gongzuojiluID) + "'";
                        OptionData.ExSQL(this.str);
                        // From now on this flag sends loads, text updates and file-list updates to
                        // sheetname.
                        wanchengqingkuang = "完成";
                        groupBox信息录入.Visible = false;
                        groupBox录入内容.Visible = false;
                        // Returns before the reload and before the panel is hidden; the whole
                        // input area is hidden instead.
                        return;
                    }
                    else if (shangchuanneirong == "时间")
                    {
                        // Stores the pickers' display text in the custom format set in the
                        // constructor, not DateTime values.
                        this.str = "update 基础表_工作记录_未完成工作 set 发现时间='" + SqlText(dateTimePicker发现时间.Text) + "',开始处理时间='" + SqlText(dateTimePicker开始处理.Text) + "',结束处理时间='" + SqlText(dateTimePicker结束处理.Text) + "' where sheetid='" + SqlText(gongzuojiluID) + "'";
                    }
                    else if (shangchuanneirong == "责任人")
                    {
                        // Each unit string is "name^code", so [0] is the name and [1] the code.
                        // All three strings must hold a "^", which the chuliplant check and the
                        // company-then-factory order provide.
                        string[] chulishuxing = chulicompany.Split(new char[] { '^' });
                        string[] chulifactoryshuxing = chulifactory.Split(new char[] { '^' });
                        string[] chuliplantshuxing = chuliplant.Split(new char[] { '^' });
                        this.str = "update 基础表_工作记录_未完成工作 set 发现人员='" + SqlText(richTextBox发现人员.Text) + "',处理人员='" + SqlText(richTextBox处理人员.Text) + "',处理公司='" + SqlText(chulishuxing[0]) + "',处理工厂='" + SqlText(chulifactoryshuxing[0]) + "',处理车间='" + SqlText(chuliplantshuxing[0]) + "',处理公司ID='" + SqlText(chulishuxing[1]) + "',处理工厂ID='" + SqlText(chulifactoryshuxing[1]) + "',处理车间ID='" + SqlText(chuliplantshuxing[1]) + "' where sheetid='" + SqlText(gongzuojiluID) + "'";
                    }
                    else
                    {
                        // The field name is put into the SQL as a column name, so only names still
                        // listed in the combo are accepted.
                        if (!comboBox上传内容.Items.Contains(shangchuanneirong))
                        {
                            tableLayoutPanel是否上传.Visible = false;
                            return;
                        }
                        string biaoname1 = "基础表_工作记录_未完成工作";
                        // Used after 补充 on a completed record: edits then go to the completed
                        // table.
                        if (wanchengqingkuang == "完成") { biaoname1 = sheetname; }//当完成的时候，数据库上传到后端数据库上，原前端数据库内的数据自动删除
                        string yonghushuru;
                        if (shangchuanneirong == "检查")
                        {
                            // 检查 keeps its history. The new text, a "^name^account（time）"
                            // signature and "★" are put in front of the old content after it
                            // passes through wenbenchuli with mode 1.
                            yonghushuru = shangchuanwenben + "\r\n^" + Publec_Class.UserName + "^" + Publec_Class.UserAccount + "（" + Form1.jichulei.this_datetime() + "）★" + Form1.jichulei.wenbenchuli(ds.Tables[0].Rows[0]["检查"].ToString().TrimEnd(), 1);
                        }
                        else
                        {
                            // Every other field is replaced by the new text plus the same
                            // signature, for example "ok\r\n^name^account（time）".
                            yonghushuru = shangchuanwenben + "\r\n^" + Publec_Class.UserName + "^" + Publec_Class.UserAccount + "（" + Form1.jichulei.this_datetime() + "）";
                        }

                        // Matched by 记录ID, which the creation path set equal to sheetid.
                        this.str = "update " + biaoname1 + " set " + shangchuanneirong + "='" + SqlText(yonghushuru) + "' where 记录ID='" + SqlText(gongzuojiluID) + "'";
                    }
                    OptionData.ExSQL(this.str);
                }
                // The reload shows the stored values, including the appended signature.
                chushijiemian();
                label上传说明.Text = "完成了工作记录“" + shangchuanneirong + "”的上传。";
            }
            catch (Exception)
            {

                // Rethrows unchanged, so the clean-up lines after the try are skipped on error.
                throw;
            }
            // Runs only on success: it clears the input and hides the confirmation panel.
            richTextBox录入内容.Text = "";
            tableLayoutPanel是否上传.Visible = false;

        }

        private void button否_Click(object sender, EventArgs e)
        {
            // Dismisses the confirmation without writing; the pending field and text stay for a
            // retry.
            tableLayoutPanel是否上传.Visible = false;
        }

        /// <summary>
        /// Company change: clears both lower combos and fills factories whose 上一级编码 equals the
        /// company code after "^". For example, "A厂^0101" lists the units with parent 0101.
        /// </summary>
        private void comboBox处理公司_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox处理工厂.Items.Clear();
            comboBox处理工厂.Text = "请选择工厂";
            comboBox处理车间.Items.Clear();
            comboBox处理车间.Text = "请选择车间";
            string txt2 = comboBox处理公司.Text;
            string[] strArray2 = txt2.Split(new char[] { '^' });
            for (int i = 0; i < zhuzhijigouds.Tables[0].Rows.Count; i++)
            {
                if (zhuzhijigouds.Tables[0].Rows[i]["上一级编码"].ToString().Replace(" ", "") == strArray2[1])
                {
                    comboBox处理工厂.Items.Add(zhuzhijigouds.Tables[0].Rows[i]["机构名称"].ToString().Replace(" ", "") + "^" + zhuzhijigouds.Tables[0].Rows[i]["机构编码"].ToString().Replace(" ", ""));
                }
            }
            // The lower levels are reset, so the 责任人 upload needs factory and workshop chosen
            // again.
            chulicompany = comboBox处理公司.Text;
            chulifactory = "";
            chuliplant = "";
        }

        /// <summary>
        /// Same as the company step one level down: it lists the workshops whose parent is the
        /// chosen factory's code.
        /// </summary>
        private void comboBox处理工厂_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox处理车间.Items.Clear();
            comboBox处理车间.Text = "请选择车间";
            string txt2 = comboBox处理工厂.Text;
            string[] strArray2 = txt2.Split(new char[] { '^' });
            for (int i = 0; i < zhuzhijigouds.Tables[0].Rows.Count; i++)
            {
                if (zhuzhijigouds.Tables[0].Rows[i]["上一级编码"].ToString().Replace(" ", "") == strArray2[1])
                {
                    comboBox处理车间.Items.Add(zhuzhijigouds.Tables[0].Rows[i]["机构名称"].ToString().Replace(" ", "") + "^" + zhuzhijigouds.Tables[0].Rows[i]["机构编码"].ToString().Replace(" ", ""));
                }
            }
            chulifactory = comboBox处理工厂.Text;
            chuliplant = "";
        }

        private void comboBox处理车间_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The workshop string enables the 责任人 upload, because button上传信息_Click tests it.
            chuliplant = comboBox处理车间.Text;

        }

        private void comboBox工作类别_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Creation refuses to continue while this is empty.
            gongzoleibie = comboBox工作类别.Text;
        }
        #endregion
        #region 初始界面
        /// <summary>
        /// Rebuilds the form state from the database. It is called by the constructor and after
        /// each upload, so any field not reloaded here keeps its old value.
        /// </summary>
        private void chushijiemian()
        {
            // A fresh empty DataSet means creation mode has no tables; 文本窗口_MouseDoubleClick
            // checks Tables.Count for this.
            ds = new DataSet();
            comboBox处理公司.Items.Clear();
            comboBox处理工厂.Items.Clear();
            comboBox处理车间.Items.Clear();
            chulicompany = "";
            chulifactory = "";
            chuliplant = "";
            // Unfinished records show the input area; completed ones show only 补充, which re-opens
            // it.
            if (wanchengqingkuang != "完成")
            {
                button补充.Visible = false;
                groupBox信息录入.Visible = true;
                groupBox录入内容.Visible = true;
            }
            else
            {
                button补充.Visible = true;
            }
            // An empty ID means no row exists yet, so the form goes into creation mode.
            if (gongzuojiluID == "")//隐患完成后，如果责任人员没有点击上传，完成按钮会消失，此时，创建的记录ID就会是空的，该记录不上传
            {
                button上传文档.Visible = false;
                shangchuanneirong = "名称";//上传内容
                groupBox录入内容.Text = "录入内容：名称";
                label上传说明.Text = "请在右侧文本框中录入记录的名称，选择“工作类别”，选择上表中“工作前安全分析”内容，然后点击“上传信息”按钮，创建新记录。上传后，不能修改！";
                // Hidden so the only upload possible is "名称"; the creation path in button是_Click
                // shows it again.
                comboBox上传内容.Visible = false; //记录创建后，可输入的内容中不再有“名称”

                plantID = Publec_Class.UserPlantID;
                factoryID = Publec_Class.UserFactoryID;
                chulidanwei();//初始化处理单位
                // Builds a one-row grid with one column per analysis name, in sheetid order. For
                // example, three names give columns " 列0", " 列1" and " 列2", and the row holds the
                // names.
                DataSet dstitle = OptionData.ExSQLDataSet("Select 名称 From 基础表_观察与沟通 order by sheetid", "基础表_观察与沟通");
                DataTable dt = new DataTable();//创建一个空的表
                for (int i = 0; i < dstitle.Tables[0].Rows.Count; i++)
                {
                    dt.Columns.AddRange(new DataColumn[] { new DataColumn(" 列"+ i.ToString(), typeof(string))});
                }
                DataRow dataRow = dt.NewRow();
                for (int i = 0; i < dstitle.Tables[0].Rows.Count; i++)
                {
                    dataRow[i] = dstitle.Tables[0].Rows[i][0].ToString();
                }
                dt.Rows.Add(dataRow);
                dataGridView1.DataSource = dt;
                dataGridView1.Visible = true;
                this.Text = jichuxinximingcheng + "__" + jichuxinxiID + "__工作记录";
            }
            else//当前记录信息有记录ID
            {

                string biaoname = " 基础表_工作记录_未完成工作";
                // Checks the unfinished table first unless the caller says the record is
                // completed.
                if (wanchengqingkuang == "完成") { biaoname = sheetname; }
                导出文档ToolStripMenuItem.Visible = true;
                str = "Select * From " + biaoname + " where 记录ID= '" + SqlText(gongzuojiluID) + "'";
                ds = OptionData.ExSQLDataSet(str, biaoname);
                // A record missing from the unfinished table is treated as completed and read from
                // sheetname; wanchengqingkuang is switched so later writes go there too.
                if (ds.Tables[0].Rows.Count == 0)//未搜索到记录
                {
                    wanchengqingkuang = "完成";
                    biaoname = sheetname;
                    str = "Select * From " + biaoname + " where 记录ID= '" + SqlText(gongzuojiluID) + "'";
                    ds = OptionData.ExSQLDataSet(str, biaoname);
                }
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("该记录有问题，烦请检查！");
                    return;
                }
                // tjwjname holds the ★-separated file list that button上传文档_Click edits.
                tjwjname = ds.Tables[0].Rows[0]["相关文档"].ToString().Replace(" ", "");
                plantID = ds.Tables[0].Rows[0]["记录车间ID"].ToString().Replace(" ", "");
                factoryID = ds.Tables[0].Rows[0]["记录工厂ID"].ToString().Replace(" ", "");
                // Replace(" ", "") removes every space, interior ones included, from what is
                // displayed.
                richTextBoxwhat.Text = ds.Tables[0].Rows[0]["内容"].ToString().Replace(" ", "");
                richTextBoxwhere.Text = ds.Tables[0].Rows[0]["位置和岗位"].ToString().Replace(" ", "");
                richTextBoxwhy.Text = ds.Tables[0].Rows[0]["原因"].ToString().Replace(" ", "");
                richTextBoxhow.Text = ds.Tables[0].Rows[0]["工作方法"].ToString().Replace(" ", "");
                richTextBoxplan.Text = ds.Tables[0].Rows[0]["计划"].ToString().Replace(" ", "");
                richTextBoxdo.Text = ds.Tables[0].Rows[0]["执行"].ToString().Replace(" ", "");
                richTextBoxcheck.Text = ds.Tables[0].Rows[0]["检查"].ToString().Replace(" ", "");
                richTextBoxaction.Text = ds.Tables[0].Rows[0]["处理和反馈"].ToString().Replace(" ", "");
                richTextBox发现人员.Text = ds.Tables[0].Rows[0]["发现人员"].ToString().Replace(" ", "");
                label记录提报人员.Text = ds.Tables[0].Rows[0]["提报人员"].ToString().Replace(" ", "");
                richTextBox处理人员.Text = ds.Tables[0].Rows[0]["处理人员"].ToString().Replace(" ", "");
                dateTimePicker发现时间.Text = ds.Tables[0].Rows[0]["发现时间"].ToString().Replace(" ", "");
                dateTimePicker开始处理.Text = ds.Tables[0].Rows[0]["开始处理时间"].ToString().Replace(" ", "");
                dateTimePicker结束处理.Text = ds.Tables[0].Rows[0]["结束处理时间"].ToString().Replace(" ", "");
                label记录提报时间.Text = ds.Tables[0].Rows[0]["提报时间"].ToString().Replace(" ", "");
                comboBox工作类别.Text = ds.Tables[0].Rows[0]["工作类别"].ToString().Replace(" ", "");
                richTextBox危险源.Text = ds.Tables[0].Rows[0]["危险源"].ToString().Replace(" ", "");
                TreeviewInfo.treeviewContent = ds.Tables[0].Rows[0]["记录内容"].ToString().Replace(" ", "");
                TreeviewInfo.treeviewFirstName = ds.Tables[0].Rows[0]["记录大类"].ToString().Replace(" ", "");
                // An empty stored time would leave the picker unset, so a fixed value in the same
                // custom format is shown instead.
                if (ds.Tables[0].Rows[0]["发现时间"].ToString().Replace(" ", "") == "")
                {
                    dateTimePicker发现时间.Text = "2000年01月01日01时01分";
                }
                if (ds.Tables[0].Rows[0]["开始处理时间"].ToString().Replace(" ", "") == "")
                {
                    dateTimePicker开始处理.Text = "2000年01月01日01时01分";
                }
                if (ds.Tables[0].Rows[0]["结束处理时间"].ToString().Replace(" ", "") == "")
                {
                    dateTimePicker结束处理.Text = "2000年01月01日01时01分";
                }

                // An empty workshop ID means no unit is assigned yet, so the organization tree is
                // loaded for choosing.
                if (ds.Tables[0].Rows[0]["处理车间ID"].ToString().Replace(" ", "") == "")//还不知道该记录由哪个责任人处理
                {
                    chulidanwei();//初始化处理单位
                }
                else//已知道责任人。各地区名称显示，需加上地区ID，方便后面直接取地区ID
                {
                    // An assigned unit is shown as "name^code" text with empty item lists, so it
                    // cannot be re-chosen. The chuli* strings are filled so the 责任人 upload still
                    // passes its check and splits cleanly.
                    comboBox处理公司.Text = ds.Tables[0].Rows[0]["处理公司"].ToString().Replace(" ", "") + "^" + ds.Tables[0].Rows[0]["处理公司ID"].ToString().Replace(" ", "");
                    comboBox处理工厂.Text = ds.Tables[0].Rows[0]["处理工厂"].ToString().Replace(" ", "") + "^" + ds.Tables[0].Rows[0]["处理工厂ID"].ToString().Replace(" ", "");
                    comboBox处理车间.Text = ds.Tables[0].Rows[0]["处理车间"].ToString().Replace(" ", "") + "^" + ds.Tables[0].Rows[0]["处理车间ID"].ToString().Replace(" ", "");
                    chulicompany = comboBox处理公司.Text;
                    chulifactory = comboBox处理工厂.Text;
                    chuliplant = comboBox处理车间.Text;

                }
                // The window title adds the base-information name only when the record was opened
                // with one.
                if (jichuxinxiID == "")
                {
                    this.Text = ds.Tables[0].Rows[0]["名称"].ToString().Replace(" ", "") + "__" + ds.Tables[0].Rows[0]["记录内容"].ToString().Replace(" ", "") + ds.Tables[0].Rows[0]["记录大类"].ToString().Replace(" ", "") + "__工作记录";
                }
                else
                {
                    this.Text = ds.Tables[0].Rows[0]["名称"].ToString().Replace(" ", "") + "__" + ds.Tables[0].Rows[0]["记录内容"].ToString().Replace(" ", "") + ds.Tables[0].Rows[0]["记录大类"].ToString().Replace(" ", "") + "__" + jichuxinximingcheng + "__工作记录";
                }
            }
        }
        #endregion
        #region 辅助函数
        /// <summary>
        /// Loads every organization unit into zhuzhijigouds; the factory and workshop handlers
        /// later filter it by parent code. Only companies are added here.
        /// </summary>
        private void chulidanwei()//初始化处理单位
        {
            str = "select 机构编码,机构名称,上一级编码 from 基础表组织机构编码 order by 机构名称";
            zhuzhijigouds = OptionData.ExSQLDataSet(str, "基础表组织机构编码");
            for (int i = 0; i < zhuzhijigouds.Tables[0].Rows.Count; i++)
            {
                // Companies are the units whose parent code equals the first two characters of
                // SystemCompanyID; for example, "0105" selects parent "01". This needs an ID at
                // least two characters long.
                if (zhuzhijigouds.Tables[0].Rows[i]["上一级编码"].ToString().Replace(" ", "") == Publec_Class.SystemCompanyID.Substring(0, 2))
                {
                    comboBox处理公司.Items.Add(zhuzhijigouds.Tables[0].Rows[i]["机构名称"].ToString().Replace(" ", "") + "^" + zhuzhijigouds.Tables[0].Rows[i]["机构编码"].ToString().Replace(" ", ""));
                }
            }
            comboBox处理公司.Text = "请选择公司";
            comboBox处理工厂.Text = "请选择工厂";
            comboBox处理车间.Text = "请选择车间";
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, so "a'b" becomes
        /// "a''b". A null input is returned as null.
        /// </summary>
        private static string SqlText(string text)//转义单引号
        {
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Opens an enlarged view of any PDCA or 5W1H box for a loaded record.
        /// </summary>
        private void 文本窗口_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RichTextBox tbox = sender as RichTextBox;
            // Does nothing in creation mode (no tables or rows) or when the box holds only spaces.
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count==0 ||tbox.Text.Replace(" ","")=="")
            {
                return;
            }
            // Substring(11) drops the 11-character "richTextBox" prefix, so "richTextBoxwhat"
            // gives "what" and "richTextBox危险源" gives "危险源".
            工作记录_文档窗口放大 form1 = new 工作记录_文档窗口放大(tbox.Text, tbox.Name.ToString().Substring(11) + "—" + ds.Tables[0].Rows[0]["名称"].ToString().Replace(" ", ""),"");
            form1.Show();
        }
        #endregion
        #region 按钮

        private void button相关记录_Click(object sender, EventArgs e)
        {
            // This table name uses SystemCompanyID, while the creation path in button是_Click uses
            // UserCompanyID.
            string biaoname = "表" + Publec_Class.SystemCompanyID + "工作记录基础信息";
            DataSet ds1 = OptionData.ExSQLDataSet("select * from " + biaoname + " where sheetid ='" + SqlText(jichuxinxiID) + "'", biaoname);
            // Passes "工厂ID^车间ID^位置" of the base row and "完成"; Rows[0] expects the base row to
            // exist.
            new 工作记录_工作记录(new Form1(), this.TreeviewInfo, "", "", ds1.Tables[0].Rows[0]["工厂ID"].ToString().Replace(" ", "") + "^" + ds1.Tables[0].Rows[0]["车间ID"].ToString().Replace(" ", "") + "^" + ds1.Tables[0].Rows[0]["位置"].ToString().Replace(" ", ""), "完成").Show();
            
        }

        private void button规章制度_Click(object sender, EventArgs e)
        {
            // factoryID and plantID come from the user in creation mode or from the record's 记录
            // IDs otherwise.
            new 工作记录_文档(new Form1(), "规章制度", TreeviewInfo, factoryID, plantID, "1").Show();
        }

        private void button上传文档_Click(object sender, EventArgs e)
        {
        // Every validation failure jumps back here and reopens the dialog; the method ends only
        // when the dialog is cancelled, a confirmation is refused or the upload finishes.
        L2:
            OpenFileDialog ofile = new OpenFileDialog(); //打开文件对话框
            ofile.FileName = "";
            string thewenjianlx;
            //2007办公软件工作文档以x结尾
            thewenjianlx = ",doc,xls,ppt,pptx,wps,et,docx,xlsx,bpm,dib,txt,jpg,jpeg,png,jpeg,bat,rar,pdf,zip,";
            ofile.Filter = "文档:doc,xls,ppt,pptx,wps,et,docx,xlsx,bpm,dib,txt,jpg,jpeg,png,jpeg,bat,rar,zip,pdf|*.zip;*.rar;*.bat;*.jpg;*.txt;*.png;*.gif;*.txt;*.bpm;*.dib;*.docx;*.xlsx;*.doc;*.xls;*.ppt;*.pptx;*.wps;*.et;*.pdf";
            if (ofile.ShowDialog() == DialogResult.OK)
            {
                string filename = ofile.FileName;
                //获取文件路径
                FileInfo finfo = new FileInfo(filename);
                // Whole decimal megabytes: 31,500,000 bytes gives 31 and is rejected, while
                // 30,999,999 gives 30 and is accepted.
                int dx1 = int.Parse((finfo.Length / 1000000).ToString());
                if (dx1 > 30) { MessageBox.Show("该文件" + dx1.ToString() + "M，大于30M，超过了系统限制，请重新选择！"); goto L2; }
                // Shown size in KiB: 2,048,000 bytes gives "2000K".
                string dxstr = ((int)(finfo.Length / 1024)).ToString() + "K";

                // The last segment after either slash is the bare file name.
                string[] strName = filename.Split('\\', '/');
                string wjname = strName[strName.Length - 1];
                // Files without an extension are refused before the split below.
                if (!wjname.Contains(".") )
                {
                    MessageBox.Show("该文件没有扩展名，请重新选择！"); goto L2;
                }

                // Spaces are removed before checking and storing. The test is case-sensitive, so
                // "a.PDF" is refused.
                wjname = wjname.Replace(" ", "");
                string[] strlx = wjname.Split('.');
                // The commas around the list force a whole-extension match: "do" fails because
                // ",do," is not present.
                if (!thewenjianlx.Contains("," + strlx[strlx.Length - 1] + ","))
                {
                    MessageBox.Show("该文件扩展名错误，请重新选择！"); goto L2;
                }
                if (MessageBox.Show("您将上传文件：" + wjname, "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // One file-list entry with nine "^" fields: name, plant, factory, company,
                    // record ID, time, size, user name and account.
                    string filag = wjname + "^" + Publec_Class.UserPlantName + "^" + Publec_Class.UserFactoryName + "^" + Publec_Class.UserCompanyName + "^" + gongzuojiluID + "^" + Form1.jichulei.this_datetime() + "^" + dxstr + "^" + Publec_Class.UserName + "^" + Publec_Class.UserAccount;
                    string tjwjname1 = "";
                    // The same name already listed: the list is rebuilt in tjwjname1 with that
                    // entry replaced.
                    if (tjwjname.ToString().Contains("★" + wjname + "^")) //前端已上传过，名字一致
                    {
                        string[] wjlis = tjwjname.ToString().Split(new char[] { '★' });
                        // wjlis[0] is the text before the first "★" and is skipped.
                        for (int i = 1; i < wjlis.Length; i++)
                        {
                            string wjlis_i = "★" + wjlis[i].ToString();
                            if (wjlis_i.ToString().Contains("★" + wjname + "^"))
                            {
                                // Only an entry carrying the current user's name and account may
                                // be replaced.
                                if (!wjlis_i.ToString().Contains("^" + Publec_Class.UserName + "^" + Publec_Class.UserAccount))
                                {
                                    MessageBox.Show("该文件已存在，只能由上传者替换，若想继续上传，请与管理员联系删除原文件。请重新选择！");
                                    goto L2;
                                }
                                else
                                {
                                    if (MessageBox.Show("系统中已有该文件，选择上传将替换旧文件，请慎重选择！", "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                    {
                                        goto L2;
                                    }
                                    else
                                    {

                                        // Entries before the match were already copied by the else
                                        // branch; the new entry goes in its place and the
                                        // remaining entries follow unchanged.
                                        tjwjname1 = tjwjname1 + "★" + filag.ToString();
                                        for (int j = i + 1; j < wjlis.Length; j++)
                                        {
                                            tjwjname1 = tjwjname1 + "★" + wjlis[j].ToString();
                                        }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                tjwjname1 = tjwjname1 + "★" + wjlis[i].ToString();
                            }
                        }
                    }
                    // Server path per company and record, so files of different records do not
                    // collide.
                    string destPath = "linshichuzhijobfile//" + Publec_Class.SystemCompanyID + "//" + gongzuojiluID + "//" + wjname;
                    Form Fto = null;
                    // An open window tagged with the same path means this file is already being
                    // sent, so a second transfer is refused.
                    Fto = Form1.jichulei.FindForm(destPath);
                    if (Fto != null)
                    {
                        MessageBox.Show("正在上传，请等候！");
                        return;
                    }
                    else
                    {
                        Fto = new FTP上传下载窗口(destPath, filename, "上传");
                        Fto.Tag = destPath;
                        Fto.Show();
                    }
                    // Only a successful transfer changes the stored list, and the transfer window
                    // is closed either way.
                    if ((Fto as FTP上传下载窗口).ftppanduan)
                    {
                        (Fto as FTP上传下载窗口).Close();
                        // A replacement uses the rebuilt list; a new name is appended as "★" plus
                        // the entry.
                        if (tjwjname.ToString().Contains("★" + wjname + "^"))
                        {
                            tjwjname = tjwjname1;
                        }
                        else
                        {
                            tjwjname = tjwjname + "★" + filag;
                        }
                        string biaoname1 = " 基础表_工作记录_未完成工作";

                        // Completed records keep their file list in sheetname.
                        if (wanchengqingkuang == "完成") { biaoname1 = sheetname; }
                        OptionData.ExSQL("update  " + biaoname1 + " set 相关文档='" + SqlText(tjwjname) + "' where 记录ID = '" + SqlText(gongzuojiluID) + "'");
                        MessageBox.Show("您完成了文件“" + wjname.ToString() + "”的上传！");
                    }
                    else
                    {
                        (Fto as FTP上传下载窗口).Close();
                        MessageBox.Show("上传失败，烦请检查！");
                    }
                }
            }
        }



        /// <summary>
        /// Toggles the clicked analysis name in anquangoutong. From "^", clicking A gives "^A^",
        /// then B gives "^A^B^", and clicking A again replaces "^A^" with "^", leaving "^B^".
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (anquangoutong.Contains("^" + dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace(" ", "") + "^"))
            {
                anquangoutong = anquangoutong.Replace("^" + dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace(" ", "") + "^", "^");
            }
            else
            {
                anquangoutong = anquangoutong + dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace(" ", "") + "^";
            }
            // The label shows the current selection, so the user can see what the toggle did.
            label上传说明.Text = "工作前安全分析内容：" + anquangoutong;
        }

        /// <summary>
        /// Re-opens input for a completed record. Time, completion and responsible unit are removed
        /// from the list, so only text fields can be added to, and writes go to sheetname.
        /// </summary>
        private void button补充_Click(object sender, EventArgs e)
        {
            groupBox信息录入.Visible = true;
            groupBox录入内容.Visible = true;
            comboBox上传内容.Items.Remove("时间");
            comboBox上传内容.Items.Remove("完成");
            comboBox上传内容.Items.Remove("责任人");
            return;

        }

        private void richTextBoxwhat_TextChanged(object sender, EventArgs e)
        {

        }



        #endregion

        /// <summary>
        /// Fills a Word template with the loaded record and saves it as .doc. A framer control is
        /// added to the form only for this and removed after saving.
        /// </summary>
        private void 导出文档ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "WORD 文档|*.doc";//设置要选择的文件的类型

            AxDSOFramer.AxFramerControl wordControl = new AxDSOFramer.AxFramerControl();
            ((System.ComponentModel.ISupportInitialize)(wordControl)).BeginInit();
            this.Controls.Add(wordControl);
            ((System.ComponentModel.ISupportInitialize)(wordControl)).EndInit();

            try
            {
                //模板用文档，这个文档需要用WORD创建，且创建时需要写入标签
                string excelPath = Form1.DataPath + @"\template\工作记录模板.doc";//模板文件路径
                // The default file name is record content, category and "_" plus the name; this
                // needs ds to hold a row.
                saveFileDialog1.FileName = ds.Tables[0].Rows[0]["记录内容"].ToString().Replace(" ", "") + ds.Tables[0].Rows[0]["记录大类"].ToString().Replace(" ", "") + "_" + ds.Tables[0].Rows[0]["名称"].ToString().Replace(" ", "");
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (saveFileDialog1.FileName.ToString().Replace(" ", "") == "")
                    {
                        return;
                    }
                    // The template must contain named fields matching the first SetFieldValue
                    // arguments.
                    wordControl.Open(excelPath);//模板预设位置
                    wordControl.SetFieldValue("name", ds.Tables[0].Rows[0]["名称"].ToString().Replace(" ", ""), "");//第一个参数，相应单元格的标签，通过word内设置标签得到，第二个参数写入文本
                    
                    wordControl.SetFieldValue("what", ds.Tables[0].Rows[0]["内容"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("where", ds.Tables[0].Rows[0]["位置和岗位"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("how", ds.Tables[0].Rows[0]["工作方法"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("why", ds.Tables[0].Rows[0]["原因"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("do", ds.Tables[0].Rows[0]["执行"].ToString().Replace(" ", ""), "");
                    // 计划 and 检查 each go to two template fields, passed through wenbenchuli with
                    // different mode arguments.
                    wordControl.SetFieldValue("plan", Form1.jichulei.wenbenchuli(ds.Tables[0].Rows[0]["计划"].ToString().Replace(" ", ""), 1).TrimStart(), "");
                    wordControl.SetFieldValue("check", Form1.jichulei.wenbenchuli(ds.Tables[0].Rows[0]["检查"].ToString().Replace(" ", ""), 0).TrimEnd(), "");
                    wordControl.SetFieldValue("action", ds.Tables[0].Rows[0]["处理和反馈"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("chulirenyuan", ds.Tables[0].Rows[0]["处理人员"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("faxianrenyuan", ds.Tables[0].Rows[0]["发现人员"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("tibaorenyuan", ds.Tables[0].Rows[0]["提报人员"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("faxiantime", ds.Tables[0].Rows[0]["发现时间"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("kaishichulitime", ds.Tables[0].Rows[0]["开始处理时间"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("jieshuchulitime", ds.Tables[0].Rows[0]["结束处理时间"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("tibaotime", ds.Tables[0].Rows[0]["提报时间"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("wendangtime", Form1.jichulei.thisdate(), "");
                    // The unit fields join company, factory and workshop with only trailing spaces
                    // trimmed.
                    wordControl.SetFieldValue("chulidanwei", ds.Tables[0].Rows[0]["处理公司"].ToString().TrimEnd() + ds.Tables[0].Rows[0]["处理工厂"].ToString().TrimEnd() + ds.Tables[0].Rows[0]["处理车间"].ToString().TrimEnd(), "");
                    wordControl.SetFieldValue("wendangdanwei", ds.Tables[0].Rows[0]["记录公司"].ToString().TrimEnd() + ds.Tables[0].Rows[0]["记录工厂"].ToString().TrimEnd() + ds.Tables[0].Rows[0]["记录车间"].ToString().TrimEnd(), "");
                    wordControl.SetFieldValue("gongzuoleibie", ds.Tables[0].Rows[0]["工作类别"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("jichuxinxi", ds.Tables[0].Rows[0]["基础信息名称"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("xiangmu", ds.Tables[0].Rows[0]["记录内容"].ToString().Replace(" ", "") + ds.Tables[0].Rows[0]["记录大类"].ToString().Replace(" ", ""), "");
                    wordControl.SetFieldValue("guanchagoutongxianmu", Form1.jichulei.wenbenchuli(ds.Tables[0].Rows[0]["计划"].ToString().Replace(" ", ""), 0).TrimEnd(), "");
                    wordControl.SetFieldValue("guanchagoutongneirong", Form1.jichulei.wenbenchuli(ds.Tables[0].Rows[0]["检查"].ToString().Replace(" ", ""), 1), "");
                    wordControl.SetFieldValue("weixianyuan", ds.Tables[0].Rows[0]["危险源"].ToString().Replace(" ", ""), "");

                    // The file is saved only after every field is set, and the control is then
                    // closed and removed.
                    wordControl.Save(saveFileDialog1.FileName, true, "", "");
                    wordControl.Close();
                    this.Controls.Remove(wordControl);
                    // Asks before opening the saved file with the system's default handler.
                    if (MessageBox.Show("文件已下载到：" + saveFileDialog1.FileName.ToString(), "请选择是否打开", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(saveFileDialog1.FileName.ToString());
                    }
                }

            }
            catch (Exception)
            {
                // On any error the control is closed and removed before the exception is rethrown.
                wordControl.Close();
                this.Controls.Remove(wordControl);
                throw;
            }

        }
    }
}
