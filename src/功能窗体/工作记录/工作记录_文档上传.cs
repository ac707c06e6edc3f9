/*
 * Uploads one local file as a work-record document and records it in a per-company table, or in
 * the resource-library table. The constructor fixes the attribute choices, the upload folder, the
 * table name and the window title from the project name and the level string. The select-file
 * button then checks size, extension and duplicates, and shows the Yes/No panel. The Yes button
 * checks the metadata, opens a transfer window keyed by the upload path and, if that window
 * reports success, inserts the row. For the resource library it also adds reminders for subscribed
 * users. The two button handlers share fileName, scwjmc and wenjianlength, so Yes can act only
 * after a file has passed the select step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using zentedor.myclass;
using zentedor.功能窗体.子窗体;

namespace zentedor.功能窗体.工作记录
{
	/// <summary>
	/// Holds the state that the constructor prepares and the two button handlers consume. There is
	/// one pending file per form instance.
	/// </summary>
	public class 工作记录_文档上传 : Form
	{
		/// <summary>
		/// scxm is the project name and selects both the attribute list and the path scheme. gs is
		/// either the "^"-joined folder and level for the resource library or a bare level word.
		/// tvi supplies the tree names that become folders and query keys.
		/// </summary>
		public 工作记录_文档上传(string scxm, ClassTreeviewInfo tvi, string gs)
		{
			InitializeComponent();
			this.shangchuanxiangmu = scxm;
			// Index 0 is the resource-library folder path and index 1 its level. Both are read
			// only on the resource-library path.
			this.xiangguanxinxi = gs.Split(new char[]
			{
				'^'
			});
			this.TreeviewInfo = tvi;
			string xiangmu = this.shangchuanxiangmu;
			// A project name with no branch here leaves the attribute list empty, so the user must
			// type an attribute. Only non-empty text is checked later.
			if (xiangmu == "资源库")
			{
				comboBox属性.Items.Add("0.简介");
				comboBox属性.Items.Add("1.技术");
				comboBox属性.Items.Add("2.教育");
				comboBox属性.Items.Add("3.管理");
				comboBox属性.Items.Add("4.图表");
			}
			else if (xiangmu == "管理人员")
			{
				comboBox属性.Items.Add("0.负责人");
				comboBox属性.Items.Add("1.方针目标");
				comboBox属性.Items.Add("2.机构设置");
				comboBox属性.Items.Add("3.职责");
				comboBox属性.Items.Add("4.生产投入");
				comboBox属性.Items.Add("5.保险");
			}
			else if (xiangmu == "风险管理")
			{
				comboBox属性.Items.Add("0.范围与评价方法");
				comboBox属性.Items.Add("1.风险评价");
				comboBox属性.Items.Add("2.风险控制");
				comboBox属性.Items.Add("3.隐患治理");
				comboBox属性.Items.Add("4.重大危险源");
				comboBox属性.Items.Add("5.风险信息更新");
			}
			else if (xiangmu == "法规制度")
			{
				comboBox属性.Items.Add("1.法律法规");
				comboBox属性.Items.Add("2.符合性评价");
				comboBox属性.Items.Add("3.规章制度");
				comboBox属性.Items.Add("4.操作规程");
				comboBox属性.Items.Add("5.修订");
			}
			else if (xiangmu == "培训教育")
			{
				comboBox属性.Items.Add("0.培训教育管理");
				comboBox属性.Items.Add("1.管理人员培训教育");
				comboBox属性.Items.Add("2.从业人员培训教育");
				comboBox属性.Items.Add("3.新从业人员培训教育");
				comboBox属性.Items.Add("4.其它人员人员培训教育");
				comboBox属性.Items.Add("5.日常教育");
			}
			else if (xiangmu == "作业安全")
			{
				comboBox属性.Items.Add("0.作业许可");
				comboBox属性.Items.Add("1.警示标志");
				comboBox属性.Items.Add("2.从业人员培训教育");
				comboBox属性.Items.Add("3.作业环节");
				comboBox属性.Items.Add("4.承包商与供应商");
				comboBox属性.Items.Add("5.变更");
			}
			else if (xiangmu == "检查考核")
			{
				comboBox属性.Items.Add("0.检查");
				comboBox属性.Items.Add("1.检查形式与内容");
				comboBox属性.Items.Add("2.隐患整改");
				comboBox属性.Items.Add("3.绩效考核");
			}
			if (this.shangchuanxiangmu == "资源库")
			{
				// Example: a folder field "a//b//" gives "resourcelibrary//a//b//", and the file
				// name is later appended directly. Company, factory, plant and their IDs stay null
				// on this path.
				this.fileuploadpath = "resourcelibrary//" + this.xiangguanxinxi[0];
				this.biaoming = "基础表_资源库文件";
			}
			else
			{
				string jibie;
				// For other projects the whole of gs is compared as the level, so it must be
				// exactly "公司", "工厂" or "车间". Any other value leaves the path and IDs null, and
				// the path then starts with the tree content.
				if ((jibie = gs) != null)
				{
					if (!(jibie == "公司"))
					{
						if (!(jibie == "工厂"))
						{
							if (jibie == "车间")
							{
								// Plant level copies all three names and IDs of the logged-in user
								// into the fields that the duplicate query and the insert use.
								this.company = Publec_Class.UserCompanyName;
								this.factory = Publec_Class.UserFactoryName;
								this.plant = Publec_Class.UserPlantName;
								this.companyID = Publec_Class.UserCompanyID;
								this.factoryID = Publec_Class.UserFactoryID;
								this.plantID = Publec_Class.UserPlantID;
								this.fileuploadpath = string.Concat(new string[]
								{
									"managefile//",
									this.companyID,
									"//",
									this.factoryID,
									"//",
									this.plantID,
									"//"
								});
							}
						}
						else
						{
							// Factory level blanks the plant name and ID, so rows at this level
							// are stored and matched with an empty 车间ID.
							this.company = Publec_Class.UserCompanyName;
							this.factory = Publec_Class.UserFactoryName;
							this.plant = "";
							this.companyID = Publec_Class.UserCompanyID;
							this.factoryID = Publec_Class.UserFactoryID;
							this.plantID = "";
							this.fileuploadpath = string.Concat(new string[]
							{
								"managefile//",
								this.companyID,
								"//",
								this.factoryID,
								"//"
							});
						}
					}
					else
					{
						// Company level keeps only the company, and the factory and plant keys
						// become empty text.
						this.company = Publec_Class.UserCompanyName;
						this.factory = "";
						this.plant = "";
						this.companyID = Publec_Class.UserCompanyID;
						this.factoryID = "";
						this.plantID = "";
						this.fileuploadpath = "managefile//" + this.companyID + "//";
					}
				}
				// Example: company level with company ID "C1", content "X" and first name "Y"
				// gives "managefile//C1//X//Y//". The upload adds the project folder and file name
				// after that.
				this.fileuploadpath = this.fileuploadpath + this.TreeviewInfo.treeviewContent + "//";
				// ToString is called on treeviewFirstName, so it must not be null here. An empty
				// name adds no folder level.
				if (this.TreeviewInfo.treeviewFirstName.ToString() != "")
				{
					this.fileuploadpath = this.fileuploadpath + this.TreeviewInfo.treeviewFirstName.ToString() + "//";
				}
				// Holds organisation names, then a dash, then the tree names. It is used for the
				// window title and the upload prompt, and stays null for the resource library.
				this.gzjlnr = string.Concat(new string[]
				{
					this.company,
					this.factory,
					this.plant,
					"—",
					this.TreeviewInfo.treeviewContent,
					this.TreeviewInfo.treeviewFirstName,
					this.TreeviewInfo.treeviewSecondName,
					this.TreeviewInfo.treeviewThirdName
				});
				// The resource library never reaches this line and keeps the designer's title.
				this.Text = this.gzjlnr + "—" + this.shangchuanxiangmu + "  文档上传";
			}
			// Shown beside the level combo box to explain the three confidentiality levels that
			// the Yes handler accepts.
			this.label_保密等级说明.Text = "1、公司文件分为绝密、机密、秘密三个等级。\r\n2、绝密级，其查阅人仅限于公司总经理，高层管理人员及事件相关负责人；\r\n3、机密级，其查阅人仅限于公司总经理，高层管理人员，部门经理、副经理及事件相关负责人；\r\n4、秘密级，其查阅人为公司内部所有员工。";
		}

		/// <summary>
		/// Doubles backslashes and single quotes for values placed inside single-quoted MySQL
		/// literals. Null stays null, which concatenates as empty.
		/// </summary>
		private static string SqlText(string value)
		{
			if (value == null)
			{
				return null;
			}
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}

		/// <summary>
		/// On success this leaves fileName, scwjmc and wenjianlength set, the file name label
		/// filled and the confirm panel visible. The Yes handler reads all of them.
		/// </summary>
		private void button上传_Click(object sender, EventArgs e)
		{
			// Each rejection, including a duplicate, reopens the dialog. The method leaves only on
			// cancel or once a file passes every check.
			while (true)
			{
				// Clearing these first means a cancelled or rejected pick cannot leave an earlier
				// file ready to confirm.
				this.label名称.Text = "";
				this.panel是否上传.Visible = false;
				string extensions = ",doc,xls,ppt,pptx,wps,et,docx,xlsx,bpm,dib,txt,jpg,jpeg,png,jpeg,bat,rar,zip,pdf,";
				// Cleared so the dialog does not start with the previous choice filled in.
				this.openFileDialog1.FileName = "";
				this.openFileDialog1.Filter = "文档:doc,xls,ppt,pptx,wps,et,docx,xlsx,bpm,dib,txt,jpg,jpeg,png,jpeg,bat,rar,zip,pdf|*.zip;*.rar;*.bat;*.jpg;*.txt;*.png;*.gif;*.txt;*.bpm;*.dib;*.docx;*.xlsx;*.doc;*.xls;*.ppt;*.pptx;*.wps;*.et;*.pdf";
				if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// Full local path, used as the transfer source and shown in the confirm and
				// success messages.
				this.fileName = this.openFileDialog1.FileName;
				FileInfo fileInfo = new FileInfo(this.fileName);
				// Sizes are whole kilobytes, rounded down, so a file up to 30,720,000 + 1023 bytes
				// still counts as 30000K and passes. A file of 30,000,999 bytes is recorded as
				// "29297K".
				long size = fileInfo.Length / 1024L;
				// The kilobyte count fits in an int because anything above 30000 is rejected next.
				int sizeK = int.Parse(size.ToString());
				if (sizeK > 30000)
				{
					MessageBox.Show("该文件" + sizeK.ToString() + "K，大于30M，超过了系统限制，请重新选择！");
					continue;
				}
				// Stored as text such as "512K" and written unescaped into the size column, which
				// is safe only because it is digits plus "K".
				this.wenjianlength = sizeK.ToString() + "K";
				// Splitting on both separators and taking the last segment leaves the bare file
				// name whatever slash style the path uses.
				string[] pathParts = this.fileName.Split(new char[]
				{
					'\\', '/'
				});
				// "^" is the field separator in the reminder text built on upload, so it is
				// swapped out of the stored name along with "_".
				this.scwjmc = pathParts[pathParts.Length - 1].Replace("_", "-").Replace("^", "~");
				if (!this.scwjmc.Contains("."))
				{
					MessageBox.Show("该文件没有扩展名，请重新选择！");
					continue;
				}
				// Spaces are removed after the dot check, so "a b.doc" is stored, checked for
				// duplicates and uploaded as "ab.doc".
				this.scwjmc = this.scwjmc.Replace(" ", "");
				// Only the text after the final dot counts as the extension. For example,
				// "r.v1.docx" yields "docx".
				string[] nameParts = this.scwjmc.Split(new char[]
				{
					'.'
				});
				// Wrapping both sides in commas forces a whole-extension match, so "doc" cannot
				// match inside "docx". The check is case-sensitive, and this list decides, not the
				// dialog filter.
				if (!extensions.Contains("," + nameParts[nameParts.Length - 1] + ","))
				{
					MessageBox.Show("该文件扩展名错误，请重新选择！");
					continue;
				}
				this.label名称.Text = "文件名称：" + this.scwjmc;
				string queryString = string.Concat(new string[]
				{
					"select sheetid,上传人信息,上传时间 from ",
					this.biaoming,
					" where 记录项目='",
					SqlText(this.shangchuanxiangmu),
					"' and  公司ID='",
					SqlText(this.companyID),
					"' and 工厂ID='",
					SqlText(this.factoryID),
					"' and 车间ID='",
					SqlText(this.plantID),
					"' and 记录内容='",
					SqlText(this.TreeviewInfo.treeviewContent),
					"' and 记录大类='",
					SqlText(this.TreeviewInfo.treeviewFirstName),
					"'  and  名称='",
					SqlText(this.scwjmc),
					"'"
				});
				// Resource-library duplicates are keyed only on folder path and file name. Other
				// projects use project, organisation IDs, tree content, first category and name.
				if (this.shangchuanxiangmu == "资源库")
				{
					queryString = string.Concat(new string[]
					{
						"select sheetid,上传人信息,上传时间 from ",
						this.biaoming,
						" where 文件路径='",
						SqlText(this.xiangguanxinxi[0]),
						"'   and  文件名称='",
						SqlText(this.scwjmc),
						"'"
					});
				}
				// Only the first table of the result is read, and its row count decides between
				// new and duplicate.
				DataSet dataSet = this.OptionData.ExSQLDataSet(queryString, this.biaoming);
				// No matching row means the file is new: the confirm panel is shown and the loop
				// ends. Otherwise the first match's uploader, time and id are reported.
				if (dataSet.Tables[0].Rows.Count == 0)
				{
					this.label上传说明.Visible = true;
					this.label上传说明.Text = string.Concat(new string[]
					{
						"您将上传“",
						this.gzjlnr,
						"—",
						this.shangchuanxiangmu,
						"”文件。请录入文件内容摘要、属性、作者、版本、保密等级等信息，其中文件内容摘要、保密等级必须录入。请选择是否上传。"
					});
					// Showing the panel is the only way the Yes and No buttons become reachable
					// for this file.
					this.panel是否上传.Visible = true;
					return;
				}
				// After the message the loop reopens the file dialog, so the duplicate name is
				// never kept as pending.
				MessageBox.Show(string.Concat(new string[]
				{
					"文件",
					this.scwjmc,
					"在系统中已存在，由",
					dataSet.Tables[0].Rows[0]["上传人信息"].ToString(),
					"于",
					dataSet.Tables[0].Rows[0]["上传时间"].ToString(),
					"上传，继续导入该文件，请联系管理员删除已有文件，该文件的ID号是“",
					dataSet.Tables[0].Rows[0]["sheetid"].ToString(),
					"”！"
				}));
			}
		}

		/// <summary>
		/// Checks the metadata, asks once more, starts the transfer and, if the transfer window's
		/// flag is set, writes the record. The resource library also gets subscriber reminders.
		/// </summary>
		private void button是_Click(object sender, EventArgs e)
		{
			try
			{
				// Spaces are removed before the emptiness test, so whitespace-only input counts as
				// missing.
				if (this.richTextBox内容摘要.Text.Replace(" ", "") == "" || this.comboBox属性.Text.Replace(" ", "") == "" || this.richTextBox版本.Text.Replace(" ", "") == "" || this.richTextBox作者.Text.Replace(" ", "") == "")
				{
					MessageBox.Show("烦请录入文件内容摘要、属性、版本和作者！！！");
					return;
				}
				else
				{
					// The text is read, not the selected index, so a typed value passes only if it
					// matches a level string exactly.
					string baomidengji = this.comboBox_保密等级.Text;
					// The combo box is editable, so typed text must equal one of the three levels
					// exactly.
					if (baomidengji != "绝密级" && baomidengji != "机密级" && baomidengji != "秘密级")
					{
						MessageBox.Show("烦请选择保密等级！！！");
						return;
					}
					else if (MessageBox.Show(string.Concat(new string[]
					{
						"您将上传文件：",
						this.fileName,
						"，\r\n文件名 ：",
						this.scwjmc,
						"，\r\n文件属性 ：",
						this.comboBox属性.Text.Replace(" ", ""),
						"，\r\n版本 ：",
						this.richTextBox版本.Text.Replace(" ", ""),
						"，\r\n作者 ：",
						this.richTextBox作者.Text.Replace(" ", ""),
						"，\r\n内容摘要：",
						this.richTextBox内容摘要.Text
					}), "请选择是否上传", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Resource-library files go straight into the folder path with no project
						// subfolder.
						string uploadPath = this.fileuploadpath + this.shangchuanxiangmu + "//" + this.scwjmc;
						if (this.shangchuanxiangmu == "资源库")
						{
							uploadPath = this.fileuploadpath + this.scwjmc;
						}
						Form form = null;
						// A non-null result means a window for this exact path is already open,
						// and no second transfer starts.
						form = Form1.jichulei.FindForm(uploadPath);
						if (form != null)
						{
							MessageBox.Show("正在上传，请等候！");
							return;
						}
						else
						{
							// The arguments are the remote path, the local source file and the
							// action word.
							form = new FTP上传下载窗口(uploadPath, this.fileName, "上传");
							// The tag carries the upload path, the key FindForm is given above, so
							// one path has one transfer window.
							form.Tag = uploadPath;
							form.Show();
						}
						// The transfer window's flag alone decides whether the database row is
						// written. The window is closed either way.
						if ((form as FTP上传下载窗口).ftppanduan)
						{
							(form as FTP上传下载窗口).Close();
							string queryString = "";
							// One timestamp is taken and reused for the row and every reminder, so
							// they carry the same upload time.
							string uploadTime = Form1.jichulei.this_datetime();
							if (this.shangchuanxiangmu == "资源库")
							{
								// The 级别 value comes from the second "^" field of gs, so the
								// resource-library string needs at least two fields or this
								// indexing throws.
								queryString = string.Concat(new string[]
								{
									"Insert into ",
									this.biaoming,
									" (文件路径, 级别, 属性, 文件名称, 文件大小, 上传时间,  内容简介, 上传人信息,作者, 版本,状态) values('",
									SqlText(this.xiangguanxinxi[0]),
									"','",
									SqlText(this.xiangguanxinxi[1]),
									"','",
									SqlText(this.comboBox属性.Text.Replace(" ", "")),
									"','",
									SqlText(this.scwjmc),
									"','",
									this.wenjianlength,
									"','",
									SqlText(uploadTime),
									"','",
									SqlText(this.richTextBox内容摘要.Text.TrimEnd(new char[0])),
									"','",
									SqlText(Publec_Class.UserName),
									"(",
									SqlText(Publec_Class.UserAccount),
									")','",
									SqlText(this.richTextBox作者.Text.Replace(" ", "")),
									"','",
									SqlText(this.richTextBox版本.Text.Replace(" ", "")),
									"','')"
								});
								// The file row is written before any reminder, so a failure in the
								// reminder loop still leaves the file recorded.
								this.OptionData.ExSQL(queryString);
								// Distinct company codes pick which per-company record tables are
								// scanned for subscribers.
								DataSet dataSet = this.OptionData.ExSQLDataSet("select sheetid,公司编码, 工作记录个人管理, 工作记录个人收藏, 账号,公司名称,工厂名称,车间名称,用户名 from 基础表用户信息 order by  公司编码 ", "基础表用户信息");
								// ToTable with distinct set to true keeps one row per company
								// code. These codes name the per-company record tables scanned
								// below.
								DataTable dataTable = dataSet.Tables[0].DefaultView.ToTable(true, new string[]
								{
									"公司编码"
								});
								// Drops the last two characters, the trailing "//", and joins the
								// remaining segments with "_". For example, "a//b//" becomes
								// "a_b". The value needs at least two characters or Substring
								// throws.
								string resourcePath = this.xiangguanxinxi[0].Substring(0, this.xiangguanxinxi[0].Length - 2).Replace("//", "_");
								for (int i = 0; i < dataTable.Rows.Count; i++)
								{
									// Example: company code "7" gives the table name "表7工作记录基础信息".
									string queryString2 = "表" + dataTable.Rows[i]["公司编码"].ToString() + "工作记录基础信息";
									// In LIKE, "_" matches any single character, so the first
									// pattern matches the path followed by any character. The
									// second matches the path followed by "△" exactly.
									string strTiaojian = " 资源库 like '%" + SqlText(resourcePath) + "_%' or 资源库 like '%" + SqlText(resourcePath) + "△%'";
									// Returns the ids of the work records whose 资源库 field refers
									// to this resource path.
									DataSet dataSetRecords = this.OptionData.ExSQLDataSet("select  sheetid  from " + queryString2 + "  where " + strTiaojian + " ", queryString2);
									for (int j = 0; j < dataSetRecords.Tables[0].Rows.Count; j++)
									{
										// The 收藏 and 管理 fields hold "^"-delimited sheetid lists,
										// so wrapping the id in "^" matches whole ids only. For
										// example, "^12^40^" matches 40 but not 4. Users are also
										// limited to the company code of the table being scanned.
										dataSet.Tables[0].DefaultView.RowFilter = string.Concat(new string[]
										{
											"(工作记录个人收藏 like '%^",
											dataSetRecords.Tables[0].Rows[j]["sheetid"].ToString().Replace("'", "''"),
											"^%' or 工作记录个人管理 like '%^",
											dataSetRecords.Tables[0].Rows[j]["sheetid"].ToString().Replace("'", "''"),
											"^%') and 公司编码 = '",
											dataTable.Rows[i]["公司编码"].ToString().Replace("'", "''"),
											"'"
										});
										// The view now shows only the users in this company who
										// have collected or manage the current record. The filter
										// is replaced for every record.
										DataView defaultView = dataSet.Tables[0].DefaultView;
										for (int k = 0; k < defaultView.Count; k++)
										{
											// Looks only for this account's pending reminder, the
											// one whose 标识 is still empty.
											DataSet dataSetReminder = this.OptionData.ExSQLDataSet("select sheetid ,内容 from 基础表工作提醒 where 标识='' and 被提醒人账号 = '" + SqlText(defaultView[k]["账号"].ToString()) + "' ", "基础表工作提醒");
											// The reminder is "★" followed by "^"-separated
											// fields: path, attribute, name, level, author,
											// version, time, size and uploader.
											string reminder = string.Concat(new string[]
											{
												"★",
												resourcePath,
												"^",
												this.comboBox属性.Text.Replace(" ", ""),
												"^",
												this.scwjmc,
												"^",
												this.xiangguanxinxi[1],
												"^作者：",
												this.richTextBox作者.Text.Replace(" ", ""),
												"^版本：",
												this.richTextBox版本.Text.Replace(" ", ""),
												"^",
												uploadTime,
												"^",
												this.wenjianlength,
												"^上传人：",
												Publec_Class.UserName,
												"(",
												Publec_Class.UserAccount,
												")"
											});
											string reminderSql = string.Concat(new string[]
											{
												"insert into 基础表工作提醒(标识,时间,姓名,内容,被提醒人ID,公司,工厂,装置,被提醒人账号) values('', '",
												SqlText(uploadTime),
												"', '",
												SqlText(defaultView[k]["用户名"].ToString()),
												"','",
												SqlText(reminder),
												"','",
												SqlText(defaultView[k]["sheetid"].ToString()),
												"','",
												SqlText(defaultView[k]["公司名称"].ToString()),
												"','",
												SqlText(defaultView[k]["工厂名称"].ToString()),
												"','",
												SqlText(defaultView[k]["车间名称"].ToString()),
												"','",
												SqlText(defaultView[k]["账号"].ToString()),
												"')"
											});
											// An existing reminder whose 标识 is still empty gets
											// the new line placed before its old content, and that
											// row is updated. Otherwise the insert built above is
											// used, so each account keeps at most one such pending
											// row from this path.
											if (dataSetReminder.Tables[0].Rows.Count != 0)
											{
												// A user matched by several records gets one line
												// per record, and every line is gathered into the
												// same pending row.
												reminder = reminder + "\r\n" + dataSetReminder.Tables[0].Rows[0]["内容"].ToString();
												reminderSql = string.Concat(new string[]
												{
													"update 基础表工作提醒 set  内容 = '",
													SqlText(reminder),
													"' where sheetid = '",
													SqlText(dataSetReminder.Tables[0].Rows[0]["sheetid"].ToString()),
													"'"
												});
											}
											// Runs once for each matched user and record, either
											// as an insert or as an update of the pending row.
											this.OptionData.ExSQL(reminderSql);
										}
									}
								}
							}
							else
							{
								// 上传人信息 here is factory, plant and user name joined with no
								// separator, and 文件状态 is left empty.
								queryString = string.Concat(new string[]
								{
									"Insert into ",
									this.biaoming,
									" (记录项目,记录内容,记录大类, 记录大类ID, 公司, 工厂, 车间, 公司ID, 工厂ID, 车间ID, 名称, 上传人信息, 上传人ID, 上传时间, 文件状态, 属性, 版本,作者,内容简介,大小,保密等级) values('",
									SqlText(this.shangchuanxiangmu),
									" ','",
									SqlText(this.TreeviewInfo.treeviewContent),
									" ','",
									SqlText(this.TreeviewInfo.treeviewFirstName),
									"','",
									SqlText(this.TreeviewInfo.treeviewFirstID),
									"','",
									SqlText(this.company),
									"','",
									SqlText(this.factory),
									"','",
									SqlText(this.plant),
									"','",
									SqlText(this.companyID),
									"','",
									SqlText(this.factoryID),
									"','",
									SqlText(this.plantID),
									"','",
									SqlText(this.scwjmc),
									"','",
									SqlText(Publec_Class.UserFactoryName),
									SqlText(Publec_Class.UserPlantName),
									SqlText(Publec_Class.UserName),
									"','",
									SqlText(Publec_Class.UserID),
									"','",
									SqlText(uploadTime),
									"','','",
									SqlText(this.comboBox属性.Text.Replace(" ", "")),
									"','",
									SqlText(this.richTextBox版本.Text.Replace(" ", "")),
									"','",
									SqlText(this.richTextBox作者.Text.Replace(" ", "")),
									"','",
									SqlText(this.richTextBox内容摘要.Text.TrimEnd(new char[0])),
									"','",
									this.wenjianlength,
									"','",
									SqlText(this.comboBox_保密等级.Text),
									"')"
								});
								// This branch writes no reminders, only the document row in the
								// per-company table.
								this.OptionData.ExSQL(queryString);
							}
							// The success text names the full local path, not the stored file
							// name.
							this.label上传说明.Text = "您完成了文件“" + this.fileName.ToString() + "”的上传！";
						}
						else
						{
							(form as FTP上传下载窗口).Close();
							MessageBox.Show("上传失败，烦请检查！");
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			// Runs only once the confirm dialog was answered. Validation failures return earlier
			// and keep the entered text.
			this.panel是否上传.Visible = false;
			// The confidentiality combo box is not cleared, and label上传说明 stays visible with its
			// last message.
			this.richTextBox内容摘要.Text = "";
			this.comboBox属性.Text = "";
			this.richTextBox作者.Text = "";
			this.richTextBox版本.Text = "";
			this.label名称.Text = "文件名称";
		}

		/// <summary>
		/// Drops the pending file from view. Its fields are left set, but with the panel hidden Yes
		/// cannot reach them until a new file passes the select step.
		/// </summary>
		private void button否_Click(object sender, EventArgs e)
		{
			this.panel是否上传.Visible = false;
			this.label上传说明.Visible = false;
			this.richTextBox内容摘要.Text = "";
			this.comboBox属性.Text = "";
			this.richTextBox作者.Text = "";
			this.richTextBox版本.Text = "";
			this.label名称.Text = "文件名称";
		}

		/// <summary>
		/// Disposes the designer container, if one exists, before the base form releases its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out four fixed-height rows: buttons and prompt, name, attribute, version and
		/// author, then confidentiality, then the summary box. It also wires the three click
		/// handlers. The level combo box starts at "秘密级".
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.label上传说明 = new Label();
			this.button上传 = new Button();
			this.panel是否上传 = new Panel();
			this.button否 = new Button();
			this.button是 = new Button();
			this.groupBox1 = new GroupBox();
			this.richTextBox内容摘要 = new RichTextBox();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.richTextBox作者 = new RichTextBox();
			this.label3 = new Label();
			this.label4 = new Label();
			this.richTextBox版本 = new RichTextBox();
			this.label5 = new Label();
			this.label名称 = new Label();
			this.comboBox属性 = new ComboBox();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.label1 = new Label();
			this.comboBox_保密等级 = new ComboBox();
			this.label_保密等级说明 = new Label();
			this.openFileDialog1 = new OpenFileDialog();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel是否上传.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new Padding(6, 7, 6, 7);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 123f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 44f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 101f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 162f));
			this.tableLayoutPanel1.Size = new Size(1284, 699);
			this.tableLayoutPanel1.TabIndex = 2;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 133f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180f));
			this.tableLayoutPanel2.Controls.Add(this.label上传说明, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.button上传, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel是否上传, 2, 0);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(6, 7);
			this.tableLayoutPanel2.Margin = new Padding(6, 7, 6, 7);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.Size = new Size(1272, 109);
			this.tableLayoutPanel2.TabIndex = 1;
			this.label上传说明.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label上传说明.AutoSize = true;
			this.label上传说明.Location = new Point(137, 44);
			this.label上传说明.Margin = new Padding(4, 0, 4, 0);
			this.label上传说明.Name = "label上传说明";
			this.label上传说明.Size = new Size(951, 20);
			this.label上传说明.TabIndex = 5;
			this.label上传说明.Text = "请选择上传文件。";
			this.label上传说明.TextAlign = ContentAlignment.MiddleLeft;
			this.button上传.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.button上传.Location = new Point(4, 32);
			this.button上传.Margin = new Padding(4);
			this.button上传.Name = "button上传";
			this.button上传.Size = new Size(125, 45);
			this.button上传.TabIndex = 6;
			this.button上传.Text = "选择文件";
			this.button上传.UseVisualStyleBackColor = true;
			this.button上传.Click += new EventHandler(this.button上传_Click);
			this.panel是否上传.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.panel是否上传.Controls.Add(this.button否);
			this.panel是否上传.Controls.Add(this.button是);
			this.panel是否上传.Location = new Point(1096, 32);
			this.panel是否上传.Margin = new Padding(4);
			this.panel是否上传.Name = "panel是否上传";
			this.panel是否上传.Size = new Size(172, 45);
			this.panel是否上传.TabIndex = 4;
			this.panel是否上传.Visible = false;
			this.button否.Location = new Point(92, 5);
			this.button否.Margin = new Padding(4);
			this.button否.Name = "button否";
			this.button否.Size = new Size(63, 33);
			this.button否.TabIndex = 1;
			this.button否.Text = "否";
			this.button否.UseVisualStyleBackColor = true;
			this.button否.Click += new EventHandler(this.button否_Click);
			this.button是.Location = new Point(22, 6);
			this.button是.Margin = new Padding(4);
			this.button是.Name = "button是";
			this.button是.Size = new Size(62, 32);
			this.button是.TabIndex = 0;
			this.button是.Text = "是";
			this.button是.UseVisualStyleBackColor = true;
			this.button是.Click += new EventHandler(this.button是_Click);
			this.groupBox1.Controls.Add(this.richTextBox内容摘要);
			this.groupBox1.Location = new Point(3, 271);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(1229, 168);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "内容摘要";
			this.richTextBox内容摘要.Dock = DockStyle.Fill;
			this.richTextBox内容摘要.Location = new Point(3, 26);
			this.richTextBox内容摘要.Name = "richTextBox内容摘要";
			this.richTextBox内容摘要.Size = new Size(1223, 139);
			this.richTextBox内容摘要.TabIndex = 1;
			this.richTextBox内容摘要.Text = "";
			this.tableLayoutPanel4.ColumnCount = 7;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 437f));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77f));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220f));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 86f));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 89f));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69f));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300f));
			this.tableLayoutPanel4.Controls.Add(this.richTextBox作者, 6, 0);
			this.tableLayoutPanel4.Controls.Add(this.label3, 5, 0);
			this.tableLayoutPanel4.Controls.Add(this.label4, 3, 0);
			this.tableLayoutPanel4.Controls.Add(this.richTextBox版本, 4, 0);
			this.tableLayoutPanel4.Controls.Add(this.label5, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.label名称, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.comboBox属性, 2, 0);
			this.tableLayoutPanel4.Location = new Point(3, 126);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel4.Size = new Size(1210, 38);
			this.tableLayoutPanel4.TabIndex = 3;
			this.richTextBox作者.Dock = DockStyle.Fill;
			this.richTextBox作者.Location = new Point(981, 3);
			this.richTextBox作者.Name = "richTextBox作者";
			this.richTextBox作者.Size = new Size(294, 32);
			this.richTextBox作者.TabIndex = 0;
			this.richTextBox作者.Text = "";
			this.label3.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(912, 9);
			this.label3.Name = "label3";
			this.label3.Size = new Size(63, 20);
			this.label3.TabIndex = 3;
			this.label3.Text = "作者";
			this.label3.TextAlign = ContentAlignment.MiddleCenter;
			this.label4.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label4.AutoSize = true;
			this.label4.Location = new Point(737, 9);
			this.label4.Name = "label4";
			this.label4.Size = new Size(80, 20);
			this.label4.TabIndex = 4;
			this.label4.Text = "版本";
			this.label4.TextAlign = ContentAlignment.MiddleCenter;
			this.richTextBox版本.Dock = DockStyle.Fill;
			this.richTextBox版本.Location = new Point(823, 3);
			this.richTextBox版本.Name = "richTextBox版本";
			this.richTextBox版本.Size = new Size(83, 32);
			this.richTextBox版本.TabIndex = 5;
			this.richTextBox版本.Text = "";
			this.label5.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label5.AutoSize = true;
			this.label5.Location = new Point(440, 9);
			this.label5.Name = "label5";
			this.label5.Size = new Size(71, 20);
			this.label5.TabIndex = 7;
			this.label5.Text = "属性";
			this.label5.TextAlign = ContentAlignment.MiddleCenter;
			this.label名称.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label名称.AutoSize = true;
			this.label名称.Location = new Point(3, 9);
			this.label名称.Name = "label名称";
			this.label名称.Size = new Size(431, 20);
			this.label名称.TabIndex = 2;
			this.label名称.Text = "文件名称";
			this.label名称.TextAlign = ContentAlignment.MiddleCenter;
			this.comboBox属性.Dock = DockStyle.Fill;
			this.comboBox属性.FormattingEnabled = true;
			this.comboBox属性.Location = new Point(517, 3);
			this.comboBox属性.Name = "comboBox属性";
			this.comboBox属性.Size = new Size(214, 28);
			this.comboBox属性.TabIndex = 8;
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 593f));
			this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.comboBox_保密等级, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.label_保密等级说明, 2, 0);
			this.tableLayoutPanel3.Location = new Point(3, 170);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel3.Size = new Size(1115, 95);
			this.tableLayoutPanel3.TabIndex = 4;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(169, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "保密等级（必选）";
			this.comboBox_保密等级.FormattingEnabled = true;
			this.comboBox_保密等级.Items.AddRange(new object[]
			{
				"绝密级",
				"机密级",
				"秘密级"
			});
			this.comboBox_保密等级.Location = new Point(264, 3);
			this.comboBox_保密等级.Name = "comboBox_保密等级";
			this.comboBox_保密等级.Size = new Size(197, 28);
			this.comboBox_保密等级.TabIndex = 1;
			this.comboBox_保密等级.Text = "秘密级";
			this.label_保密等级说明.AutoSize = true;
			this.label_保密等级说明.Location = new Point(525, 0);
			this.label_保密等级说明.Name = "label_保密等级说明";
			this.label_保密等级说明.Size = new Size(0, 20);
			this.label_保密等级说明.TabIndex = 2;
			this.openFileDialog1.FileName = "openFileDialog1";
			base.AutoScaleDimensions = new SizeF(10f, 20f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1284, 699);
			base.Controls.Add(this.tableLayoutPanel1);
			this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Margin = new Padding(5);
			base.Name = "工作记录_文档上传";
			this.Text = "工作记录_信息上传";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel是否上传.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Project name. It selects the attribute list, forms a folder in the upload path and is
		/// stored as 记录项目.
		/// </summary>
		public string shangchuanxiangmu;

		public ClassTreeviewInfo TreeviewInfo;

		/// <summary>
		/// Local path of the selected file, which is the transfer source.
		/// </summary>
		public string fileName;

		/// <summary>
		/// Stored file name, with "_" changed to "-", "^" to "~" and spaces removed. It is the
		/// duplicate key and the last path segment.
		/// </summary>
		public string scwjmc;

		/// <summary>
		/// Organisation and tree description used in the title and the upload prompt.
		/// </summary>
		public string gzjlnr;

		public string company;

		public string factory;

		public string plant;

		/// <summary>
		/// Organisation IDs that form the folder levels and duplicate keys. All three are null for
		/// the resource library.
		/// </summary>
		public string companyID;

		public string factoryID;

		public string plantID;

		/// <summary>
		/// Remote folder ending in "//". The file name, and for non-library projects the project
		/// folder, are appended on upload.
		/// </summary>
		public string fileuploadpath;

		/// <summary>
		/// Fields of gs split on "^". Only the resource-library path reads them.
		/// </summary>
		public string[] xiangguanxinxi;

		/// <summary>
		/// Every query and command in this form goes through this single instance.
		/// </summary>
		public ClassOptionData OptionData = new ClassOptionData();

		/// <summary>
		/// Built when the form is created from the logged-in company. The resource library replaces
		/// it in the constructor.
		/// </summary>
		public string biaoming = "表" + Publec_Class.UserCompanyID + "工作记录_管理文档";

		/// <summary>
		/// File size in whole kilobytes followed by "K", set when a file passes the size check.
		/// </summary>
		private string wenjianlength;

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel2;

		private Panel panel是否上传;

		private Button button否;

		private Button button是;

		private Label label上传说明;

		private Button button上传;

		private OpenFileDialog openFileDialog1;

		private TableLayoutPanel tableLayoutPanel4;

		private RichTextBox richTextBox作者;

		private Label label名称;

		private Label label3;

		private Label label4;

		private RichTextBox richTextBox版本;

		private Label label5;

		private GroupBox groupBox1;

		private RichTextBox richTextBox内容摘要;

		private ComboBox comboBox属性;

		private TableLayoutPanel tableLayoutPanel3;

		private Label label1;

		private ComboBox comboBox_保密等级;

		private Label label_保密等级说明;
	}
}
