/*
 * Handles frmMain's menu and button clicks. These open dialog forms, run external programs while
 * the console is hidden, send one-byte commands to controllers chosen in tvData through
 * TransTxcode, copy time slot tables between controllers in the database, and download card
 * permissions to networked controllers. Each command handler sets StopMonitor, ResultType and
 * TradeArray immediately before calling TransTxcode. Permission download runs from
 * csjInstepWarrant through GetSelectedTerminal into csjNetTrans, which handshakes, packs 16-byte
 * records and sends them over a socket, resuming on retry. Time slot copying needs tmCopyTimeArea
 * to run before tmParseTimeArea.
 */
using System; 
using System.Windows.Forms; 
using System.Data; 
using System.Data.SqlClient; 
using System.Net.Sockets;

using System.Text; 
using System.Net;

using ADODAL;

namespace IxroTia
{  
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region WinFormCode
		/// <summary>
		/// Sends the same one-byte command to every checked controller under the first tree node,
		/// one after another. Nothing is sent unless that root node itself is checked.
		/// </summary>
		private void mnuUnabledAutoGiveBatch_Click(object sender, System.EventArgs e)
		{
			if (!tvData.Nodes[0].Checked)
			{
				MessageBox.Show("未发现有√选的控制器，请重新选择！","批量开启主动发起",
								MessageBoxButtons.OK,
								MessageBoxIcon.Hand);
				return;
			}
			// Terminal numbers are gathered as a comma list with a trailing comma, e.g. "3,7,".
			string csTerminals = "";
			foreach (TreeNode Node1 in tvData.Nodes[0].Nodes)
			{
				if (Node1.Checked)
				{
					csTerminals = csTerminals + ((DataRow)Node1.Tag)["TerminalNum"] + ",";
				}
			}

			// IsBatchOption is set here and is not cleared in this handler.
			IsBatchOption = true;
			// Splitting "3,7," yields three pieces, the last one empty, so the bound Length - 1
			// runs i over 0 and 1 and skips the trailing piece.
			for (int i = 0; i < csTerminals.Split(',').Length - 1; i++)
			{
				// A 250 ms pause plus DoEvents between commands spaces out the sends and keeps the
				// window responsive.
				Sleep(250);
				Application.DoEvents();
				string csTerminalNum = csTerminals.Split(',')[i];
				if (csTerminalNum.Length != 0)
				{
					// The shared fields are set again before each TransTxcode call, once per
					// terminal.
					StopMonitor = true;
					ResultType = 2;
					OpenOrClose = false;
					TradeArray = new byte[]{0x93};
					TransTxcode(Convert.ToInt32(csTerminalNum));
				}
			}
		}

		private void mnuLocateEmployee_Click(object sender, System.EventArgs e)
		{
			IxroTia.Account.frmFindEmployee form = new IxroTia.Account.frmFindEmployee();
			form.ShowDialog();
		}

		private void mnuSuperOpenPwdSetting_Click(object sender, System.EventArgs e)
		{
			IxroTia.Terminal.frmSuperOpenPwdList form = new IxroTia.Terminal.frmSuperOpenPwdList();
			form.ShowDialog();
		}

		private void mnuElecMap_Click(object sender, System.EventArgs e)
		{
			IxroTia.Terminal.frmElecMap form = new IxroTia.Terminal.frmElecMap();
			form.Show();
		}


		/// <summary>
		/// The query table name comes from DatabaseName in the first sSystemPara row; with no rows
		/// it falls back to mDataTemp.
		/// </summary>
		private void mnuHistory_Click(object sender, System.EventArgs e)
		{
			IxroTia.Report.frmQueryData form = new IxroTia.Report.frmQueryData();
			DataTable dtPara = dal.GetDataSet("Select DatabaseName from sSystemPara").Tables[0];
			form.Table = dtPara.Rows.Count > 0 ? dtPara.Rows[0]["DatabaseName"].ToString() : "mDataTemp";
			form.Text = "历史记录";
			form.ShowDialog();
		}

		private void mnuFirstCard_Click(object sender, System.EventArgs e)
		{
			IxroTia.Controller.frmFirstCard form = new IxroTia.Controller.frmFirstCard();
			// Only an OK result sends the command, aimed at the terminal the dialog returns in
			// pTerminalNum.
			if (form.ShowDialog() == DialogResult.OK)
			{
				TradeArray = new byte[]{0x88};
				StopMonitor = true;
				TransTxcode(form.pTerminalNum);
			}
		}

		/// <summary>
		/// Remembers the selected controller as the copy source and enables the paste item, so
		/// paste can only run after a copy.
		/// </summary>
		private void tmCopyTimeArea_Click(object sender, System.EventArgs e)
		{
			_CopyTerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
			tmParseTimeArea.Enabled = true;
		}

		private void tmParseTimeArea_Click(object sender, System.EventArgs e)
		{
			// Pasting onto the source itself is refused, because the delete-then-insert sequence
			// would remove the very rows it copies from.
			if (_CopyTerminalNum.Equals(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"])))
			{
				System.Windows.Forms.MessageBox.Show("目标控制器编号 与 源控制器编号 相同，无须拷贝！","拷贝时段",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				return;
			}

			int csTerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);

			// Statement order matters: the target's rows are deleted before the insert-select
			// copies the source rows in, with the target number written into the TerminalNum
			// column.
			string[] strArray = new string[4];
			strArray[0] = "Delete from sTimeArea Where TerminalNum = " + csTerminalNum;
			strArray[1] = "Insert into sTimeArea(TerminalNum,TimeNum,Week1,Week2,Week3,Week4,Week5,Week6,Week7,Holiday";
			strArray[1] += ",sTime1,eTime1,sTime2,eTime2,sTime3,eTime3,sTime4,eTime4,sTime5,eTime5,sTime6,eTime6,sTime7,eTime7)";
			strArray[1] += " Select " + csTerminalNum + ",TimeNum,Week1,Week2,Week3,Week4,Week5,Week6,Week7,Holiday";
			strArray[1] += ",sTime1,eTime1,sTime2,eTime2,sTime3,eTime3,sTime4,eTime4,sTime5,eTime5,sTime6,eTime6,sTime7,eTime7 "; 
			strArray[1] += " from sTimeArea Where TerminalNum = " + _CopyTerminalNum;
			gFunction.NormalFunction normalFunction = new gFunction.NormalFunction();
			// Expanded slots are copied only when HaveExpandTimeArea reports them; otherwise array
			// slots 2 and 3 stay null.
			if (normalFunction.HaveExpandTimeArea())
			{
				strArray[2] = "Delete from sTimeAreaExpand Where TerminalNum = " + csTerminalNum;
				strArray[3] = "Insert into sTimeAreaExpand(TerminalNum,TimeNum,";
				// The nested loops list 32 columns, TimeArea11 through TimeArea84 (i from 1 to 8,
				// j from 1 to 4); Substring then trims the last comma.
				for (int i = 1 ; i < 9 ; ++ i) 
					for (int j = 1 ; j < 5 ; ++ j) 
						strArray[3] += "TimeArea" + i + j + ",";
				strArray[3] = strArray[3].Substring(0,strArray[3].Length-1) + ") ";
				strArray[3] += "Select " + csTerminalNum + ",TimeNum,";
				for (int i = 1 ; i < 9 ; ++ i) 
					for (int j = 1 ; j < 5 ; ++ j) 
						strArray[3] += "TimeArea" + i + j + ",";
				strArray[3] = strArray[3].Substring(0,strArray[3].Length-1) + " from sTimeAreaExpand Where TerminalNum = " + _CopyTerminalNum;
			}
			// A positive count from ExecSQL is reported as success; any other count is reported as
			// nothing copied.
			if (dal.ExecSQL(strArray) > 0)
			{
				System.Windows.Forms.MessageBox.Show("时段拷贝成功！","拷贝时段",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("没有时段信息被拷贝！","拷贝时段",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
		}

		private void tmSetTimeArea_Click(object sender, System.EventArgs e)
		{
			IxroTia.Controller.frmTimeSet TimeForm = new IxroTia.Controller.frmTimeSet();
			TimeForm.CurrTerminalNum = ((DataRow)tvData.SelectedNode.Tag)["TerminalNum"].ToString();
			TimeForm.ShowDialog();
		}

		private void mnuAttendEntrance_Click(object sender, System.EventArgs e)
		{
			// The console stays hidden while the external module runs, because WaitForExit blocks
			// the UI thread until that process ends. A module that cannot start or wait is
			// reported, and the console is shown again in either case.
			this.Hide();
			try
			{
				System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo();
				procStartInfo.FileName ="智能考勤管理软件.exe";
				System.Diagnostics.Process proc = System.Diagnostics.Process.Start(procStartInfo);
				proc.WaitForInputIdle();
				proc.WaitForExit();
			}
			catch
			{
				MessageBox.Show("考勤模块无法启用！","操作提示",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
			this.Show();
		}

		/// <summary>
		/// Same hide, run, wait and show sequence as the attendance entry, for the patrol program.
		/// </summary>
		private void mnuPatrolEntrance_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			try
			{
				System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo();
				procStartInfo.FileName ="智能巡更管理软件.exe";
				System.Diagnostics.Process proc = System.Diagnostics.Process.Start(procStartInfo);
				proc.WaitForInputIdle();
				proc.WaitForExit();
			}
			catch
			{
				MessageBox.Show("巡更模块无法启用！","操作提示",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
			this.Show();
		}

		/// <summary>
		/// Like the other single-command items, it targets the controller selected in tvData,
		/// reading TerminalNum from the DataRow in its Tag.
		/// </summary>
		private void mnuQueryOfflineCardCount_Click(object sender, System.EventArgs e)
		{
			StopMonitor = true;

			ResultType = 1;
			TradeArray = new byte[]{0xc2};
			TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
		}

		/// <summary>
		/// ReceiveOfflineWarrant is raised only for the duration of the TransTxcode call and
		/// cleared right after it returns.
		/// </summary>
		private void mnuQueryOfflineWarrant_Click(object sender, System.EventArgs e)
		{
			StopMonitor = true;

			ResultType = 2;
			ReceiveOfflineWarrant = true;
			TradeArray = new byte[]{0xc2};
			TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
			ReceiveOfflineWarrant = false;
		}
		/// <summary>
		/// Opens the shared path setup form on the ConsumePath section; mnuCarSetup reuses the same
		/// form with CarPath.
		/// </summary>
		private void mnuConsumeSetup_Click(object sender, System.EventArgs e)  
		{
			IxroTia.Tools.frmConsumePathSetup form = new IxroTia.Tools.frmConsumePathSetup();
			form.ItemName = "ConsumePath";
			form.ShowDialog();
		}

		private void mnuConsumeEntance_Click(object sender, System.EventArgs e)
		{
			// The executable path is read from the exePath key of this section in Setup.ini in the
			// application's startup folder.
			string csSectionName = "ConsumePath";
			RWini.ClassIniFile iniFile = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
			string csStartPath = iniFile.GetString(csSectionName,"exePath","");
			// A blank or whitespace-only path opens the setup form instead and returns, so the
			// module starts only on a later click.
			if (csStartPath.Trim().Length == 0)
			{
				MessageBox.Show("还未设置消费模块的路径！");
				IxroTia.Tools.frmConsumePathSetup form = new IxroTia.Tools.frmConsumePathSetup();
				form.ItemName = csSectionName;
				form.ShowDialog();
				return;
			}
			else
			{
				this.Hide();
				try
				{
					System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo();
					procStartInfo.FileName = csStartPath;
					System.Diagnostics.Process proc = System.Diagnostics.Process.Start(procStartInfo);
					proc.WaitForInputIdle();
					proc.WaitForExit(); 
				}
				catch
				{
					MessageBox.Show("消费模块无法启用！","操作提示",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
				this.Show();
			}
		}

		private void mnuExpandTimeSetting_Click(object sender, System.EventArgs e)
		{
			IxroTia.Controller.frmExpandTimeList form = new IxroTia.Controller.frmExpandTimeList();
			form.ShowDialog();
		}

		/// <summary>
		/// Mirrors the consume entry, using the CarPath section and its own messages.
		/// </summary>
		private void mnuCarEntance_Click(object sender, System.EventArgs e)
		{
			string csSectionName = "CarPath";
			RWini.ClassIniFile iniFile = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
			string csStartPath = iniFile.GetString(csSectionName,"exePath","");
			if (csStartPath.Trim().Length == 0)
			{
				MessageBox.Show("还未设置停车场模块的路径！");
				IxroTia.Tools.frmConsumePathSetup form = new IxroTia.Tools.frmConsumePathSetup();
				form.ItemName = csSectionName;
				form.ShowDialog();
				return;
			}
			else
			{
				this.Hide();
				try
				{
					System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo();
					procStartInfo.FileName = csStartPath;
					System.Diagnostics.Process proc = System.Diagnostics.Process.Start(procStartInfo);
					proc.WaitForInputIdle();
					proc.WaitForExit(); 
				}
				catch
				{
					MessageBox.Show("停车场模块无法启用！","操作提示",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
				this.Show();
			}
		}

		private void mnuCarSetup_Click(object sender, System.EventArgs e)
		{
			IxroTia.Tools.frmConsumePathSetup form = new IxroTia.Tools.frmConsumePathSetup();
			form.ItemName = "CarPath";
			form.ShowDialog();
		}

		private void mnuDuress_Click(object sender, System.EventArgs e)
		{
			IxroTia.Terminal.frmDuress form = new IxroTia.Terminal.frmDuress();
			form.ShowDialog();
		}

		/// <summary>
		/// Asks for confirmation first, because the command clears every duress card held by the
		/// controller.
		/// </summary>
		private void mnuClearDuressCard_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			result = MessageBox.Show("当前交易将清空控制器内所有胁迫卡数据！\r\n\r\n" + "确定要执行本交易吗？", "清除胁迫卡",
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question);

			if (result == DialogResult.Cancel)
			{
				return;
			}

			StopMonitor = true;

			ResultType = 1;	//对交易结果进行普通的判断
			TradeArray = new byte[]{0x76};
			TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
		}

		private void mnuTxcode_Click(object sender, System.EventArgs e)
		{
			IxroTia.Tools.frmTxcode form = new IxroTia.Tools.frmTxcode();
			form.ShowDialog();
		}

		private void mnuMemory_Click(object sender, System.EventArgs e)
		{
			IxroTia.Tools.frmMemoryTxcode form = new IxroTia.Tools.frmMemoryTxcode();
			form.ShowDialog();
		}

		/// <summary>
		/// Same hide, run, wait and show sequence, for MessagesSet.exe.
		/// </summary>
		private void mnuMessage_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			try
			{
				System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo();
				procStartInfo.FileName = "MessagesSet.exe";
				System.Diagnostics.Process proc = System.Diagnostics.Process.Start(procStartInfo);
				proc.WaitForInputIdle();
				proc.WaitForExit();
			}
			catch
			{
				MessageBox.Show("短信模块无法启用！","操作提示",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
			this.Show();
		}

		/// <summary>
		/// Sends a one-byte command with ResultType 1 to the selected controller; mnuReset_Click
		/// follows the same steps with a different byte.
		/// </summary>
		private void mnuLock_Click(object sender, System.EventArgs e)
		{
			StopMonitor = true;

			ResultType = 1;
			TradeArray = new byte[]{0xb0};
			TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
		}

		private void mnuReset_Click(object sender, System.EventArgs e)
		{
			StopMonitor = true;

			ResultType = 1;
			TradeArray = new byte[]{0xb2};
			TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
		}

		private void mnuDeadline_Click(object sender, System.EventArgs e)
		{
			IxroTia.Controller.frmDeadline form = new IxroTia.Controller.frmDeadline();
			form.ShowDialog();
		}

		private void tmDeviceJoin_Click(object sender, System.EventArgs e)
		{
			IxroTia.Terminal.frmDeviceJoin form = new IxroTia.Terminal.frmDeviceJoin();
			form.ShowDialog();
		}

		/// <summary>
		/// AccessibleDescription holds a 0 or 1 flag here; 1 - x flips it (0 becomes 1, 1 becomes
		/// 0) and the new value goes to GetTerminal. It must hold a numeric string, or
		/// Convert.ToInt32 throws.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			btnRefresh.AccessibleDescription = Convert.ToString(1 - Convert.ToInt32(btnRefresh.AccessibleDescription));

			GetTerminal(Convert.ToInt32(btnRefresh.AccessibleDescription));
		}

		private void tmVideoCard_Click(object sender, System.EventArgs e)
		{
            IxroTia.Terminal.frmVideoCard form = new IxroTia.Terminal.frmVideoCard();

            form.ShowDialog();
		}

		#endregion

		/// <summary>
		/// Downloads pending permissions to each chosen controller. Controllers with a valid IP
		/// address in tComID go through csjNetTrans over the network; the others get a one-byte
		/// command through TransTxcode. isBatch picks checked nodes or the selected node, and
		/// isTestData is passed on to csjNetTrans.
		/// </summary>
		private void csjInstepWarrant(bool isBatch, bool isTestData)
		{
			DataTable terminalTable = GetSelectedTerminal(isBatch);
			if (terminalTable.Rows.Count == 0)
			{
				MessageBox.Show("请选择需要同步权限的控制器！","批量同步权限",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
				return;
			}

			// The result box, error report and mark picture are reset and the form repainted
			// before the first controller is contacted.
			txtResult.Text = "";
			rtErrorReport.Visible = false;
			picMark.Visible = false;
			this.Refresh();
           

			//local wincsj
			for (int i = 0; i < terminalTable.Rows.Count; i++)
			{
                int csjTerminalNum = Convert.ToInt32(terminalTable.Rows[i]["TerminalNum"]);
                string communicNo = terminalTable.Rows[i]["tComID"].ToString();
                int communicSub = Convert.ToInt32(terminalTable.Rows[i]["PortNum"]);
                // For networked controllers, tComID serves as the address and PortNum as the port.
                if (gFunction.Match.IsValidIP(communicNo))
                {
                    // The endpoint is stored in form fields, with tempRemoteEP set to the same
                    // object.
                    this.RemoteAddress = System.Net.IPAddress.Parse(communicNo);
                    this.RemoteIPEndPoint = new IPEndPoint(this.RemoteAddress, communicSub);
                    this.tempRemoteEP = this.RemoteIPEndPoint;
                    picInfo.Visible = true;
                    picInfo.Refresh();

                    // The batch checkbox, not isBatch, chooses the code: 0xD1 makes csjNetTrans
                    // pack up to 32 records per frame, while 0x11 sends one record per frame.
                    Byte gTxcode = Convert.ToByte((chkBatch.Checked) ? 0xD1 : 0x11);

                    csjNetTrans(csjTerminalNum, RemoteIPEndPoint.Address.ToString(), RemoteIPEndPoint.Port, gTxcode, isTestData);

                    btnStopComm.Enabled = false;
                    picInfo.Visible = false;
                    sPbNum.Value = 0;

                    // A line of 100 carets separates each controller's output in the result box.
                    txtResult.SelectedText = "\r\n" + "".PadRight(100, '^') + "\r\n";
                }
                else
                {

                    StopMonitor = true;
                    ResultType = 2;
                    TradeArray = new byte[] { 0x88 };
                    TransTxcode(csjTerminalNum);
                }
            }
        }

		/// <summary>
		/// Returns the sTerminal rows for the controllers to work on, selected through an IN list
		/// of terminal numbers.
		/// </summary>
		private DataTable GetSelectedTerminal(bool isBatch)
		{
			// The list starts with "0" so the IN clause is never empty; checked terminals 5 and 9
			// give "in (0,5,9)".
			string strWhere = "0";
			if (isBatch)
			{
				// In batch mode only children of checked top-level nodes are looked at, and each
				// child must be checked itself.
				foreach (TreeNode node0 in tvData.Nodes)
				{
					if (node0.Checked)
					{
						for (int j = 0; j < node0.Nodes.Count; j++)
						{
							if (node0.Nodes[j].Checked)
							{
								DataRow drNode = (DataRow)node0.Nodes[j].Tag;
								strWhere = strWhere + "," + drNode["TerminalNum"];
							}
						}
					}
				}
			}
			else
			{
				// Without a Tag on the selected node the list stays "0", which matches only a
				// terminal numbered 0.
				if (tvData.SelectedNode.Tag != null)
				{
					DataRow drNode = (DataRow)tvData.SelectedNode.Tag;
					strWhere = drNode["TerminalNum"].ToString();
				}
			}

			return dal.GetDataSet("Select * from sTerminal Where TerminalNum in (" + strWhere + ")").Tables[0];
		}

		/// <summary>
		/// Downloads the terminal's pending (dFlag = 0) permissions, or 1000 test records, to one
		/// controller. A handshake reads its counts, the records are packed at 16 bytes each, and
		/// they are sent over a socket with up to three connection attempts that resume where the
		/// last one stopped. Returns true when a send pass finishes without a failed send.
		/// </summary>
		private bool csjNetTrans(Int32 csjTerminalNum, string csjIP, int csjPortNum, Byte gTxcode, bool isTestData)
		{
			Cursor.Current = Cursors.WaitCursor;
			//停止通讯标志
			StopComm = false;

			//获取权限数据
			DataSet ds = dal.GetDataSet("Select * from vWarrant Where TerminalNum = " + csjTerminalNum + " and dFlag = 0");

			// Real downloads stop when nothing is pending; test data skips this check.
			if (!isTestData && ds.Tables[0].Rows.Count <= 0)
			{
				txtResult.SelectedText = "> [" + csjTerminalNum + "] 没有权限信息需要下载！\r\n";
				ds.Dispose();
				return false;
			}

			int sendCount = 0;
			byte[] s1 = null;
			// The handshake is tried up to three times and stops at the first 4-byte reply.
			while (sendCount++ < 3)
			{
				txtResult.SelectedText = "> 尝试与[" + csjTerminalNum + "] 通讯……";

				s1 = SendTrans2013(true, csjTerminalNum, csjIP, "", csjPortNum, 0x3B, 0);

				if (s1 != null && s1.Length == 4)
				{
					break;
				}

				txtResult.SelectedText = " 连接失败！\r\n";
			}
			// After the tries, a null reply or one shorter than 4 bytes ends the download.
			if (s1 == null)
			{
				ds.Dispose();
				return false;
			}
			if (s1.Length < 4)
			{
				txtResult.SelectedText = " 返回码有误，连接失败！\r\n";
				ds.Dispose();
				return false;
			}

			// The reply holds two big-endian 16-bit counts: bytes 01 02 00 05 give 258 sorted and
			// 5 unsorted permissions.
			int remainSortedCount = (s1[0] << 8) + s1[1];
			int remainUnsortedCount = (s1[2] << 8) + s1[3];

			txtResult.SelectedText = " 连接成功！\r\n";
			txtResult.SelectedText = "控制器内权限数："+(remainSortedCount+remainUnsortedCount)+"条，其中排序区权限数："+remainSortedCount+"条，非排序区权限数："+remainUnsortedCount+"条。\r\n";


			txtResult.SelectedText = "> 正在预组合下载到[" + csjTerminalNum + "]的权限信息……\r\n";

			// Test mode fills 1000 fixed records; real mode resizes the array to the number of
			// cards below.
			int arraySize = 1000;
			byte[,] DataArray = new byte[arraySize,16];
			DateTime currTime = DateTime.Now;

			if (isTestData)
			{
				for (int i = 0 ; i < arraySize ; i ++)
				{
					Application.DoEvents();
					if (StopComm)
					{
						return false;
					}

					// The record index fills bytes 0 to 2 as a big-endian 24-bit number; i = 300
					// gives 00 01 2C.
					DataArray[i,0] = Convert.ToByte(i >> 16);;		//用户索引号
					DataArray[i,1] = Convert.ToByte((i >> 8) % 256);
					DataArray[i,2] = Convert.ToByte(i % 256);

					DataArray[i,3] = 0x01;//操作码
					DataArray[i,4] = 0x12;//CHRID0
					DataArray[i,5] = 0x34;//敬CHRID1
					DataArray[i,6] = 0x56;//CHRID2
					DataArray[i,7] = 0x00;//胁迫标识　0x00正常卡; 0x55胁迫卡;

					DataArray[i,8] = 0x22;//设备号
					DataArray[i,9] = 0x11;//方式卡
					DataArray[i,10] = 0x12;//密码

					DataArray[i,11] = 0x01;//卡状态；0x01－正常卡所属范围　 0xFF－失效卡所属范围

					DataArray[i,12] = 0x00;//开锁时间段　范围1-6 DataArray[i,12] < 255＝0xff＝不保存锁内数据卡
					DataArray[i,13] = 0x00;//开锁时间段　
					DataArray[i,14] = 0x00;//开锁时间段　
					DataArray[i,15] = 0x01;//用户卡的逻辑卡ID号
					txtResult.SelectedText = ".";
				}

			}
			else
			{
				// The pending warrants, one record per card laid out as InstepWarrant lays them.
				DataRow[] drsCard = GetDownloadCardID(csjTerminalNum, 0).Select("CardID Like '00%'", "CardID");
				// dtData holds the warrant rows per card and door; dtEID holds the employee fields
				// that SetDataBuff draws on.
				DataTable dtData = GetData(csjTerminalNum, "");
				DataTable dtEID = dal.GetDataSet("Select CardID,OpenPwd,ActiveDate,Status,EmployeeName,Remark,Account,CardType,DepartmentID from sEmployee").Tables[0];
				arraySize = drsCard.Length;
				DataArray = new byte[arraySize, 16];
				byte[] DataBuff = new byte[16];
				for (int i = 0; i < arraySize; i++)
				{
					// DataBuff is one buffer reused for every card, so each record starts from
					// whatever SetDataBuff writes into it.
					SetDataBuff(ref DataBuff, drsCard[i]["CardID"].ToString(), dtEID);
					foreach (DataRow dr in dtData.Select("CardID = '" + drsCard[i]["CardID"] + "'"))
					{
						// Each door row puts its TimeNum at byte 10 + DoorNum and ORs its Warrant
						// into byte 15 at two bits per door: DoorNum 3 with Warrant 1 sets 1 << 4,
						// which is 0x10.
						DataBuff[10 + Convert.ToInt32(dr["DoorNum"])] = Convert.ToByte(dr["TimeNum"].ToString());
						DataBuff[15] = Convert.ToByte(DataBuff[15] | (Convert.ToInt32(dr["Warrant"]) << ((Convert.ToInt32(dr["DoorNum"]) - 1) * 2)));
					}
					// The buffer is copied out element by element because DataArray is
					// two-dimensional.
					for (int t = 0; t < 16; t++) DataArray[i, t] = DataBuff[t];
				}
			}

			ds.Dispose();
			txtResult.SelectedText = "\r\n> 组合完毕";


			// successCount survives failed attempts, so each new connection resumes from the first
			// unsent record.
			int retryCount = 3;
			int successCount = 0;
			DateTime beginTime = DateTime.Now;

			for (int i = 1 ; i <= retryCount ; i ++)
			{
				Application.DoEvents();
				if (StopComm)
				{
					return false;
				}
				txtResult.SelectedText = "\r\n" + "> 正在连接设备[" + csjTerminalNum + "]……";

				if (csjConnectSocket())
				{
					txtResult.SelectedText = "√\r\n> 连接完成，交易正在进行……";
					sPbNum.Maximum = arraySize;
					sPbNum.Value = successCount;

					bool isContinue = true;
					// connectedCount records where this connection began, so the retry reset below
					// fires only if this connection sent something.
					int connectedCount = successCount;
					gFunction.Trade trade = new gFunction.Trade();

					txtResult.SelectedText = "\r\n" + "> 有 " + (arraySize-successCount) + " 条权限信息需要下载！正在下载，请稍候……";

					switch(gTxcode)
					{
						case 0x11:
						{
							for(int j = successCount;j < arraySize;j ++)
							{
								// Each record is copied into its own 16-byte array and encoded as
								// one frame with the terminal number and code.
								byte[] bufdata = new byte[DataArray.GetLength(1)];
								for(int t = 0;t < DataArray.GetLength(1);t ++)
								{
									bufdata[t] = DataArray[j,t];
								}
								bufdata = trade.Encoder(csjTerminalNum,gTxcode,0,bufdata);

								//Socket发送
								if (!csjSendTrans(csjTerminalNum,bufdata))
								{
									isContinue = false;
									// Setting i to 0 makes the outer loop start again at 1, so a
									// send that breaks after this connection sent records gets
									// three fresh connection attempts.
									if (successCount > connectedCount) i = 0;
									break;
								}
								// The guard keeps the progress bar from going past its maximum.
								if (sPbNum.Value < sPbNum.Maximum)
								{
									sPbNum.Value += 1;
								}
								successCount ++;
							}

							if(isContinue)
							{
								txtResult.SelectedText = "\r\n" + "> 已下载 [" + arraySize + "] 条权限信息！";
								if(successCount == arraySize)
								{
									txtResult.SelectedText = "交易全部完成！";
								}
								txtResult.SelectedText = "\r\n";
							}
							else
							{
								txtResult.SelectedText = "\r\n" + "> 交易被中断，" + "已下载 [" + sPbNum.Value + "] 条权限信息，正在尝试断点续传……";
							}
							break;
						}
						case 0xD1:
						{
							// rowStart restarts from successCount on every connection, so a chunk
							// that failed to send is rebuilt on the retry.
							int rowStart = successCount;
							while(rowStart < arraySize)
							{
								// Chunks hold at most 32 records; 70 records go as 32, 32 and 6.
								int rowNum = (arraySize - rowStart >= 32)?32:(arraySize - rowStart);
								// Frame layout: one count byte followed by 16 bytes per record.
								byte[] bufdata = new byte[DataArray.GetLength(1) * rowNum + 1];
								bufdata[0] = Convert.ToByte(rowNum);
								int j = 1;
								// j starts at 1, past the count byte, so j / 16 reaches rowNum
								// exactly after rowNum records: for two records j goes 1, 17, 33
								// and stops at 33.
								while(j / DataArray.GetLength(1) < rowNum)
								{
									for(int t = 0;t < DataArray.GetLength(1);t ++)
									{
										bufdata[j ++] = DataArray[rowStart,t];
									}
									rowStart ++;
								}
								bufdata = trade.Encoder(csjTerminalNum,gTxcode,0,bufdata);

								//Socket发送
								if (!csjSendTrans(csjTerminalNum,bufdata))
								{
									isContinue = false;
									// Same retry reset as in the single-record case.
									if (successCount > connectedCount) i = 0;
									break;
								}
								sPbNum.Value += rowNum;
								successCount += rowNum;
							}

							if(isContinue)
							{
								txtResult.SelectedText = "\r\n" + "> 已下载 [" + arraySize + "] 条权限信息！";
								if(successCount == arraySize)
								{
									txtResult.SelectedText = "交易全部完成，" ;
								}
								txtResult.SelectedText = "\r\n";
							}
							else
							{
								txtResult.SelectedText = "\r\n" + "> 交易被中断，" + "已下载 [" + sPbNum.Value + "] 条权限信息，正在尝试断点续传……";
							}
							break;
						}
					}

					// Only a complete pass disconnects and returns; a failed connect or a broken
					// send falls through to the retry handling.
					if(isContinue)
					{
						csjDisConnectSocket(csjTerminalNum);
						return isContinue;
					}
				}

				// On the last attempt the failure is reported; earlier attempts wait three seconds
				// unless the user stopped the transfer.
				if (i == retryCount)
				{
					txtResult.SelectedText="交易失败！";
					MessageBox.Show("> TCP通讯故障，暂时无法与设备[" + csjTerminalNum + "]通讯，请稍后重试！","");
				}
				else if (!StopComm)
				{
					currTime = DateTime.Now;
					sPb.Maximum = 3;
					sPb.Value = 0;
					txtResult.SelectedText = "\r\n\r\n> " + sPb.Maximum + " 秒后尝试重新连接……";
					// The wait busy-loops with DoEvents so the UI stays live while the progress
					// bar shows elapsed seconds.
					while(DateTime.Now.Subtract(currTime).Seconds < sPb.Maximum)
					{
						Application.DoEvents();
						sPb.Value = DateTime.Now.Subtract(currTime).Seconds;//持续超时时间
					}
					sPb.Value = 0;
				}
			}
			Cursor.Current = Cursors.Default;

			// Reached when every attempt has failed.
			return false;

		}


	}
}
