/*
 * Menu, context-menu and timer handlers of the main form that drive communication with access
 * controllers. Most handlers set shared fields (StopMonitor, ResultType, TradeArray,
 * ReceiveDataFlag, OpenOrClose, WriteDB, initTerminal) and then call TransTxcode with a terminal
 * number, so those fields must be set before that call and some are cleared right after it. The
 * terminal number comes either from the DataRow in the selected tree node's Tag or, for batch
 * work, from the checked children of the tree's first root node. Batch handlers walk that list one
 * terminal at a time, pausing 250 ms and pumping messages between sends. timer1_Tick runs
 * unattended collection at two fixed clock times and at a repeating minute interval. Other
 * handlers open dialogs, move a controller's records to a new terminal number, or send a two-step
 * UDP restart sequence.
 */
using System;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region 事件处理程序

		#region 界面反馈

		/// <summary>
		/// Uploads stored controller information after confirmation. It first sends the code list
		/// chosen from the version prefix, Extend_WarnFlag and HaveExpandTimeArea with WriteDB set.
		/// It then optionally runs a second, collection-only pass on the same terminal.
		/// </summary>
		private void mnuUploadTimernal_Click(object sender, System.EventArgs e)
		{
			if ( DialogResult.Cancel == MessageBox.Show("上传控制器信息将改写该控制器已存储在数据库中的信息！\r\n\r\n需要继续吗？","上传控制器信息",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)) 
			{
				return;
			}
			ShowQueryInfo = true;
			ReceiveDataFlag = false;
			StopMonitor = true;
			ResultType = 2;
			WriteDB = true;
			WriteToInnerWarrantTable = false;
			// Only the first row of sSystemPara is read. When the table has no rows, TradeArray
			// keeps whatever value it held before this handler ran.
			System.Data.DataSet dsTemp = dal.GetDataSet("Select * from sSystemPara");
			if (dsTemp.Tables[0].Rows.Count > 0) 
			{
				// The cast to bool throws if the column holds DBNull.
				bool Extend_WarnFlag = (bool)dsTemp.Tables[0].Rows[0]["Extend_WarnFlag"];
				//获取软件版本说明
				gFunction.NormalFunction nf = new gFunction.NormalFunction();
				if ( nf.GetVersion().StartsWith("7878"))
				{
					if ( Extend_WarnFlag ) 
					{
						// Each HaveExpandTimeArea variant below is the base list with 150
						// appended. Here that turns 18 codes into 19.
						TradeArray = new byte[]{ 58,62,67,114,116,66,64,57,65,56,63,60,59,227,228,229,230,117 };
						if (nf.HaveExpandTimeArea())
						{
							TradeArray = new byte[]{ 58,62,67,114,116,66,64,57,65,56,63,60,59,227,228,229,230,117,150 };
						}
					}
					else
					{
						TradeArray = new byte[]{ 58,62,67,114,116,66,64,57,65,56,63,60,59,230,117 };
						if (nf.HaveExpandTimeArea())
						{
							TradeArray = new byte[]{ 58,62,67,114,116,66,64,57,65,56,63,60,59,230,117,150 };
						}
					}
				}
				else if (nf.GetVersion().StartsWith("1111") || nf.GetVersion().StartsWith("9999"))
				{
					// This version branch uses one fixed list and ignores both Extend_WarnFlag and
					// HaveExpandTimeArea.
					TradeArray = new byte[]{ 48, 49, 59, 62, 67, 114, 116, 64, 65 };
				}
				else
				{
					if ( Extend_WarnFlag ) 
					{
						TradeArray = new byte[]{ 62,67,114,116,66,64,57,65,56,63,60,59,242,227,228,229,117 };
						if (nf.HaveExpandTimeArea())
						{
							TradeArray = new byte[]{ 62,67,114,116,66,64,57,65,56,63,60,59,242,227,228,229,117,150 };
						}
					}
					else
					{
						TradeArray = new byte[]{ 62,67,114,116,66,64,57,65,56,63,60,59,242,117 };
						if (nf.HaveExpandTimeArea())
						{
							TradeArray = new byte[]{ 62,67,114,116,66,64,57,65,56,63,60,59,242,117,150 };
						}
					}
				}
			}
			dsTemp.Dispose();
			// This needs a selected node whose Tag is a DataRow with a TerminalNum column. With no
			// selection, SelectedNode is null and this line throws.
			TransTxcode( Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["TerminalNum"]) );
			// WriteDB is cleared before the optional collection pass, so that pass and any later
			// TransTxcode call run with it false.
			WriteDB = false;	
			if ( MessageBox.Show("其他信息已上传完毕，需要立刻进行数据采集吗？","上传控制器信息",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) 
			{
				// ReceiveDataFlag is true only around this single TransTxcode call and is reset
				// straight after it.
				ReceiveDataFlag = true;
				StopMonitor = true;
				ResultType = 2;
				TradeArray = new byte[]{ 49 };
				TransTxcode( Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["TerminalNum"]) );
				ReceiveDataFlag = false;
			} 
		}

		/// <summary>
		/// Initializes the selected controller after a password prompt and a confirmation.
		/// initTerminal is true only while TransTxcode runs.
		/// </summary>
		private void mnuInitTerminal_Click(object sender, System.EventArgs e)
		{
			IxroTia.Tools.frmInputBox inputBox1  = new IxroTia.Tools.frmInputBox();
			inputBox1.Caption = "输入密码" ;
			inputBox1.Prompt = "请输入初始化控制器的密码(请填写：123456)" ;
			inputBox1.PasswordChar = "*"; 
			inputBox1.MaxLength = 6 ; 
			// Repeats until the exact text is entered or the dialog is closed without OK, which
			// leaves the handler. DefaultText is reset each time so a wrong entry is not shown
			// again.
			while (true)
			{
				inputBox1.DefaultText = "";	
				if( inputBox1.ShowDialog()!= DialogResult.OK)
				{
					return ; 
				}	
				if (inputBox1.InputText.Equals("123456") )
				{
					break;	
				}	
				MessageBox.Show("密码填写错误，请重输！","输入密码",MessageBoxButtons.OK,MessageBoxIcon.Error);
			} 
			if ( DialogResult.Cancel == MessageBox.Show("初始化控制器将清除控制器内的所有设置信息！\r\n\r\n需要继续吗？","初始化控制器",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)) 
			{
				return ;
			}
			ResultType = 2; 
			StopMonitor = true;
			initTerminal = true;
			//获取软件版本说明
			gFunction.NormalFunction nf = new gFunction.NormalFunction();
			// The version prefix chooses the code list. The 7878 list and the default list differ
			// only by the extra 233 after 18.
			if ( nf.GetVersion().StartsWith("7878"))
			{
				TradeArray = new byte[]{ 29, 18, 233, 20, 24, 30, 42, 1, 2, 3 };
			}
			else if (nf.GetVersion().StartsWith("1111") || nf.GetVersion().StartsWith("9999"))
			{
				TradeArray = new byte[]{ 29, 18, 1, 3 };
			}
			else
			{
				TradeArray = new byte[]{ 29, 18, 20, 24, 30, 42, 1, 2, 3 };
			}
			TransTxcode( Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["TerminalNum"]) );
			initTerminal = false;
		}

		/// <summary>
		/// Runs scheduled collection. The timer is disabled on entry and re-enabled on every exit
		/// path, so the DoEvents calls inside AutoReceiveData cannot start a nested tick.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			// For image indexes 0 and 1 this gives the other value (0→1, 1→0). The flipped value
			// is written back before btnControl_Click is called after a collection.
			int rBtnNow = Math.Abs(this.btnControl.ImageIndex - 1 ) ;
		
			this.rtErrorReport.Text = "【关闭本信息框，请双击本信息框的任意位置！】";

			// "00:00" turns this slot off. Otherwise the slot matches when the current time
			// formatted as zero-padded 24-hour "HH:mm" equals the stored string exactly, e.g.
			// "08:30".
			if ( !AutoReceiveTime1.Equals("00:00")) 
			{
				DateTime dtTemp = System.DateTime.Now ;
				if ( dtTemp.ToString("HH:mm").CompareTo(AutoReceiveTime1) == 0 ) 
				{
					// A transfer already in progress cancels this slot's collection. A notice is
					// appended to txtResult and the timer resumes.
					if ( IsCommunicationNow ) 
					{
						this.txtResult.SelectedText = "\r\n --------（*^-^*）----------- 请注意：由于正在通讯，取消了 ["+AutoReceiveTime1+"] 的自动采集操作！ ------------（*^-^*）-----------\r\n" ;	
						this.timer1.Enabled = true;
						return ;
					}
					AutoReceiveData();	
					// After collection the machine is shut down when AutoExitSystem is set.
					// Otherwise the monitor button state is flipped and its click handler run.
					if (AutoExitSystem) 
					{
						ExitWindowsSystem();	
					}
					else 
					{
						this.timer1.Enabled = true;
						btnControl.ImageIndex = rBtnNow;
						btnControl_Click(sender,e);
					} 
					this.timer1.Enabled = true;
					return ;
				}
			}
		
			// Same handling as the first slot, for the second configured time.
			if ( !AutoReceiveTime2.Equals("00:00")) 
			{
				DateTime dtTemp = System.DateTime.Now ;
				if ( dtTemp.ToString("HH:mm").CompareTo(AutoReceiveTime2) == 0 ) 
				{
					if ( IsCommunicationNow ) 
					{
						this.txtResult.SelectedText = "\r\n --------（*^-^*）----------- 请注意：由于正在通讯，取消了 ["+AutoReceiveTime2+"] 的自动采集操作！ ------------（*^-^*）-----------\r\n" ;	
						this.timer1.Enabled = true;
						return ;
					}
					AutoReceiveData();	
					if (AutoExitSystem) 
					{
						ExitWindowsSystem();	
					}
					else 
					{
						this.timer1.Enabled = true;
						btnControl.ImageIndex = rBtnNow;
						btnControl_Click(sender,e);
					}
					this.timer1.Enabled = true;
					return ;
				}
			}	

			// Interval collection runs every OffsetTime minutes and is compared at minute
			// resolution. It is not reached in a tick where a fixed slot fired, because both slot
			// branches return early.
			if (OffsetTime > 0)
			{
				DateTime dtTemp = System.DateTime.Now ;
				if ( dtTemp.ToString("yyyy-MM-dd HH:mm").CompareTo(NextReceiveTime.ToString("yyyy-MM-dd HH:mm")) == 0 ) 
				{
					if ( IsCommunicationNow ) 
					{
						this.txtResult.SelectedText = "\r\n --------（*^-^*）----------- 请注意：由于正在通讯，取消了一次隔时自动采集操作！ ------------（*^-^*）-----------\r\n" ;	
						// The next time is counted from now even when this run is skipped. For
						// example, with OffsetTime 30 at 10:07 the next attempt is 10:37.
						NextReceiveTime = DateTime.Now.AddMinutes(OffsetTime);
						this.timer1.Enabled = true;
						return ;
					}
					AutoReceiveData();	
					NextReceiveTime = DateTime.Now.AddMinutes(OffsetTime);
					this.timer1.Enabled = true;
					btnControl.ImageIndex = rBtnNow;
					btnControl_Click(sender,e);
				}
			} 			
			this.timer1.Enabled = true;
		}

		/// <summary>
		/// 自动采集数据
		/// </summary>
		private void AutoReceiveData()
		{
			// Collects from either the checked children of the root or, when the root is
			// unchecked, every child. ReceiveDataFlagAuto stays true for the whole run.
			ReceiveDataFlagAuto = true;
			string strCtlList = "";
			if ( this.tvData.Nodes[0].Checked ) 
			{
				foreach ( TreeNode tn in this.tvData.Nodes[0].Nodes) 
				{
					if ( tn.Checked ) 
					{
						strCtlList = strCtlList  + ((DataRow)(tn.Tag))["TerminalNum"] + "," ; 
					}
				}
			}
			else 
			{
				foreach ( TreeNode tn in this.tvData.Nodes[0].Nodes) 
				{
					strCtlList = strCtlList  + ((DataRow)(tn.Tag))["TerminalNum"] + "," ; 
				}
			}

			// The list ends with a comma. "3001,3002," splits into three parts, so Length - 1
			// gives two iterations. An empty list gives one part and no iterations.
			for (int i = 0; i < strCtlList.Split(',').Length - 1; i++) 
			{
				// Pumps pending UI messages between terminals so the window stays responsive
				// during a long run.
				System.Windows.Forms.Application.DoEvents();

				string tid = strCtlList.Split(',')[i];
				if (tid.Length > 0 ) 
				{
					ReceiveDataFlag = true;
					StopMonitor = true;
					ResultType = 2;	
					TradeArray = new byte[]{ 49 };
					// Convert.ToInt32 throws if a tag's TerminalNum text is not an integer.
					TransTxcode(Convert.ToInt32(tid) );
					ReceiveDataFlag = false;
				}
			}
			ReceiveDataFlagAuto = false;
		}
		
		/// <summary>
		/// 显示关机对话框
		/// </summary>
		private void ExitWindowsSystem()
		{	
			//定义 process
			System.Diagnostics.Process p = new System.Diagnostics.Process();

			// define application and parameters
			p.StartInfo.FileName = "cmd.exe";
			// Redirecting standard input and output requires UseShellExecute to be false.
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.RedirectStandardInput = true;
			p.StartInfo.RedirectStandardOutput = true;
			p.StartInfo.CreateNoWindow = true;	//不显示命令行窗口

			//try - catch block for error handling
			try 
			{
				p.Start();
				// Sends a forced shutdown (-s -f) with a comment line through the hidden command
				// prompt, then exits the shell.
				p.StandardInput.WriteLine("shutdown.exe -s -f -c 中毒啦？不是！这是由门禁管理程序采集完数据后产生的自动关机功能！");
				p.StandardInput.WriteLine("exit");
				// Output is read to the end before WaitForExit, so a full output pipe cannot block
				// the child process. Any failure is swallowed by the empty catch.
				string str = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				p.Close();
			}
			catch 
			{    
			}
		}

		#endregion


		#region 公共方法

		/// <summary>
		/// 生成当前工资号
		/// </summary>
		/// <returns></returns>
		private int GetNewAccount() 
		{
			// Returns the highest Account plus one, e.g. 57 gives 58, or 1 when sEmployee is
			// empty. The (int) cast throws if the top value is DBNull or not an int.
			int intNewAccount = 1;
			DataSet dsTemp = dal.GetDataSet("Select Account from sEmployee Order by Account DESC");
			if ( dsTemp.Tables[0].Rows.Count > 0 ) 
			{
				intNewAccount = (int)dsTemp.Tables[0].Rows[0]["Account"]+1;
			}
			dsTemp.Dispose();
			return intNewAccount;
		}

		/// <summary>
		/// 生成当前工号（EmployeeID）
		/// </summary>
		/// <returns>EmployeeID</returns>
		private string GetNewEmployeeID() 
		{
			// Builds the next ID from the top EmployeeID in descending sort order, or returns
			// "E001" when the table is empty.
			string strNewEmployeeID = "E001";
			DataSet dsTemp = dal.GetDataSet("Select EmployeeID from sEmployee Order by EmployeeID DESC");
			if ( dsTemp.Tables[0].Rows.Count > 0 ) 
			{
				string strEmployeeID = dsTemp.Tables[0].Rows[0]["EmployeeID"].ToString();

				//从右到左查找，直到发现“第一”个非数字字符
				int leftLength = 0 ;	//右边“起点”

				// Scans leftward until gFunction.Match.IsNumber rejects the suffix starting at i.
				// leftLength is then the prefix length. If every suffix is accepted, leftLength
				// stays 0.
				for ( int i = strEmployeeID.Length-1 ; i >=0 ; i-- ) 
				{
					if (!gFunction.Match.IsNumber(strEmployeeID.Substring(i))) 
					{
						leftLength = i+1;
						break;
					}
				}

				strNewEmployeeID = strEmployeeID.Substring(0,leftLength) ;
				// If IsNumber accepts digit strings, "E009" gives prefix "E" and 9 + 1 = 10 padded
				// to three digits, "E010". "E999" becomes "E1000" because PadLeft never truncates.
				// An ID with no trailing digits leaves an empty suffix, and Convert.ToInt32
				// throws.
				strNewEmployeeID += Convert.ToString(Convert.ToInt32(strEmployeeID.Substring(leftLength))+1).PadLeft(strEmployeeID.Length-leftLength,'0') ;
			}
			dsTemp.Dispose();
			return strNewEmployeeID;
		}

		#endregion

		#region 控制器功能

		/// <summary>
		/// Moves every record of the selected controller to a new terminal number. "No" runs the
		/// upload handler first, and that handler asks for its own confirmation.
		/// </summary>
		private void mnuReplaceTerminal_Click(object sender, System.EventArgs e)
		{
			DialogResult dr =MessageBox.Show("直接更换控制器请点击「是」，\r\n上传该控制器信息后再更换请点击「否」","更换控制器",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);

			if ( dr == DialogResult.Cancel) return ;  //取消更换操作

			// The old number is read before the optional upload, while the selection still refers
			// to the controller being replaced.
			int OldTerminalNum = Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["TerminalNum"]);
			
			//上传该控制器信息
			if (dr == DialogResult.No) mnuUploadTimernal_Click(sender,e);

			frmGetTerminalNum f = new frmGetTerminalNum();
			if (f.ShowDialog() == DialogResult.Cancel) return ;
      
			int NewTerminalNum = (int)f.TerminalNum;

			// Only the first digit of each number is compared, as the door-count rule in the
			// message. For example, 3001 to 3005 passes and 3001 to 4001 is refused.
			if (NewTerminalNum.ToString().Substring(0,1) != OldTerminalNum.ToString().Substring(0,1) ) 
			{
				MessageBox.Show("互相更换的控制器必须具有相同的门数！","更换控制器",MessageBoxButtons.OK,MessageBoxIcon.Information);	
				return;
			}	

			// Index 8 is filled only when HaveExpandTimeArea is true.
			string[] strsUpdate = new string[9];
			strsUpdate[0] = "Update sTerminal Set TerminalNum = " + NewTerminalNum + " Where TerminalNum = " + OldTerminalNum ;
			strsUpdate[1] = "Update sDoor Set TerminalNum = " + NewTerminalNum + " Where TerminalNum = " + OldTerminalNum ;
			strsUpdate[2] = "Update sReader Set TerminalNum = " + NewTerminalNum + " Where TerminalNum = " + OldTerminalNum ;
			strsUpdate[3] = "Update mWarrant Set TerminalNum = " + NewTerminalNum + " Where TerminalNum = " + OldTerminalNum ;
			strsUpdate[4] = "Update mDoorSuperPwd Set TerminalNum = " + NewTerminalNum + " Where TerminalNum = " + OldTerminalNum ;
			strsUpdate[5] = "Update mData Set TerminalNum = " + NewTerminalNum + " Where TerminalNum = " + OldTerminalNum ;
			strsUpdate[6] = "Update mDoorOftenStatus Set TerminalNum = " + NewTerminalNum + " Where TerminalNum = " + OldTerminalNum ;	
			strsUpdate[7] = "Update sTimeArea Set TerminalNum = " + NewTerminalNum + " Where TerminalNum = " + OldTerminalNum ;	
			gFunction.NormalFunction nf = new gFunction.NormalFunction();
			if ( nf.HaveExpandTimeArea())
			{
				strsUpdate[8] = "Update sTimeAreaExpand Set TerminalNum = " + NewTerminalNum + " Where TerminalNum = " + OldTerminalNum ;	
			}

			// Success is judged by ExecSQL returning a positive count, after which GetTerminal is
			// called.
			if (dal.ExecSQL(strsUpdate) > 0) 
			{
				MessageBox.Show("控制器更换成功！","更换控制器",MessageBoxButtons.OK,MessageBoxIcon.Information);
				GetTerminal();
			}
			else 
			{
				MessageBox.Show("控制器更换失败！","更换控制器",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}

		#endregion

		private void mnuQueryTerminal2_Click(object sender, System.EventArgs e)
		{
			QueryTerminal();
		}

		private void mnuQueryTerminal_Click(object sender, System.EventArgs e)
		{
			QueryTerminal();
		}

		#region 功能操作

		//按控制器名称搜索
		private void QueryTerminal() 
		{
			// Selects the first child of the root whose TerminalNum equals the entered number. If
			// none matches, the selection is left unchanged.
			frmGetTerminalNum f = new frmGetTerminalNum();
			DialogResult dr = f.ShowDialog();
			if (dr == DialogResult.OK) 
			{
				int TerminalNum = (int)f.TerminalNum;
				foreach (TreeNode tn in this.tvData.Nodes[0].Nodes) 
				{
					if (Convert.ToInt32(((DataRow)(tn.Tag))["TerminalNum"])  == TerminalNum) 
					{
						this.tvData.SelectedNode = tn;
						break;
					}
				}		
			}
		}
		#endregion

		private void mnuOpenDoor_Click(object sender, System.EventArgs e)
		{
			StopMonitor = true;
			ResultType = 1;	
			TradeArray = new byte[]{ 81 };
			try 
			{
				// If this throws, the same call is retried with the column named
				// "sTerminal.TerminalNum" as it appears in a joined row. An exception raised
				// inside TransTxcode also leads to the retry.
				TransTxcode( Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["TerminalNum"]) );
			}
			catch 
			{
				TransTxcode( Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["sTerminal.TerminalNum"]) );
			}
		}

		/// <summary>
		/// Sends code 28 to each checked controller. IsBatchOption is set here and cleared only by
		/// dgData_MouseDown.
		/// </summary>
		private void mnuInstepTimeBatch_Click(object sender, System.EventArgs e)
		{
			if (!this.tvData.Nodes[0].Checked  ) 
			{
				MessageBox.Show("未发现有√选的控制器，请重新选择！","批量校准时间",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			string strCtlList = "";
			foreach ( TreeNode tn in this.tvData.Nodes[0].Nodes) 
			{
				if ( tn.Checked ) 
				{
					strCtlList = strCtlList  + Convert.ToInt32(((DataRow)(tn.Tag))["TerminalNum"]) + "," ; 
				}
			}

			IsBatchOption = true;

			for (int i = 0; i < strCtlList.Split(',').Length - 1 ; i++) 
			{
				//防止互锁
				Sleep(250);
				System.Windows.Forms.Application.DoEvents();

				string tid = strCtlList.Split(',')[i];
				if (tid.Length > 0 ) 
				{
					StopMonitor = true;
					ResultType = 2;	
					TradeArray = new byte[]{ 28 };
					TransTxcode(Convert.ToInt32(tid) );
				}
			}
		}

		/// <summary>
		/// 批量下载参数（联动规则）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuInstepWarrantBatch_Click(object sender, System.EventArgs e)
		{
			// Sends code 136 to each checked controller. Here the trailing comma is trimmed, so
			// the loop runs over Length without subtracting one.
			if (!this.tvData.Nodes[0].Checked  ) 
			{
				MessageBox.Show("未发现有√选的控制器，请重新选择！","批量同步权限",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			string strCtlList = "";
			foreach ( TreeNode tn in this.tvData.Nodes[0].Nodes) 
			{
				if ( tn.Checked ) 
				{
					strCtlList = strCtlList  + Convert.ToInt32(((DataRow)(tn.Tag))["TerminalNum"]) + "," ; 
				}
			}	
			strCtlList = strCtlList.TrimEnd(',');
			// These fields are set once before the loop rather than per terminal as in the other
			// batch handlers.
			StopMonitor = true;
			ResultType = 2;	
			TradeArray = new byte[]{ 136 };	

			IsBatchOption = true;

			// With nothing checked, the trimmed list is "" and splits into one empty part. That
			// part is skipped by the length test.
			for (int i = 0; i < strCtlList.Split(',').Length ; i++) 
			{
				//防止互锁
				Sleep(250);
				System.Windows.Forms.Application.DoEvents();

				string tid = strCtlList.Split(',')[i];
				if (tid.Length > 0 ) 
				{
					TransTxcode(Convert.ToInt32(tid) );
				}
			} 
		}

		/// <summary>
		/// 批量采集数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuReceiveDataBatch_Click(object sender, System.EventArgs e)
		{
			// Collects from each checked controller after a Yes/No confirmation.
			if (!this.tvData.Nodes[0].Checked  ) 
			{
				MessageBox.Show("未发现有√选的控制器，请重新选择！","批量采集数据",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			if ( DialogResult.No == MessageBox.Show("确定采集数据？","操作提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question)) 
			{
				return ;
			}

			string strCtlList = "";
			foreach ( TreeNode tn in this.tvData.Nodes[0].Nodes) 
			{
				if ( tn.Checked ) 
				{
					strCtlList = strCtlList  + Convert.ToInt32(((DataRow)(tn.Tag))["TerminalNum"]) + "," ; 
				}
			}	

			IsBatchOption = true;

			for (int i = 0; i < strCtlList.Split(',').Length - 1; i++) 
			{
				//防止互锁
				Sleep(250);
				System.Windows.Forms.Application.DoEvents();

				string tid = strCtlList.Split(',')[i];
				if (tid.Length > 0 ) 
				{
					// xTopNumber and OpenOrClose are reset before each terminal, and
					// ReceiveDataFlag wraps each call.
					xTopNumber = 0;
					ReceiveDataFlag = true;
					StopMonitor = true;
					ResultType = 2;	
					OpenOrClose = false;
					TradeArray = new byte[]{ 49 };
					TransTxcode(Convert.ToInt32(tid) );
					ReceiveDataFlag = false;
				}
			} 
		}

		private void mnuImportData_Click(object sender, System.EventArgs e)
		{
			IxroTia.Tools.frmImportData f = new  IxroTia.Tools.frmImportData();
			f.ShowDialog();
		}

		private void mnuQueryData_Click(object sender, System.EventArgs e)
		{
			IxroTia.Report.frmQueryData f = new  IxroTia.Report.frmQueryData();
			f.ShowDialog();
		}

		private void mnuQueryWarrant_Click(object sender, System.EventArgs e)
		{
			IxroTia.Report.frmQueryWarrant f = new  IxroTia.Report.frmQueryWarrant();
			f.ShowDialog();
		}

		private void mnuDeviceSetting_Click(object sender, System.EventArgs e)
		{
			//如果是7878则启用7878的网络设置
			gFunction.NormalFunction nf = new gFunction.NormalFunction();
			// Both branches open frmNetDeviceList.
			string strMode = nf.GetVersion();
			if ( strMode.StartsWith("7878")) 
			{
				IxroTia.Terminal.frmNetDeviceList f = new  IxroTia.Terminal.frmNetDeviceList();
				f.ShowDialog();
			}
			else 
			{
				IxroTia.Terminal.frmNetDeviceList f = new  IxroTia.Terminal.frmNetDeviceList();
				f.ShowDialog();
			} 
		}

		private void mnuHelp_Click(object sender, System.EventArgs e)
		{
			// Opens mHelp.Doc from the program folder with the program associated with that file
			// type.
			System.Diagnostics.Process.Start(Application.StartupPath+"\\mHelp.Doc"); 
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout f = new frmAbout();
			f.ShowDialog();
			// CheckReg runs after the About dialog closes.
			CheckReg();
		}

		private void mnuHoliday_Click(object sender, System.EventArgs e)
		{
			IxroTia.Terminal.frmHolidayList f = new  IxroTia.Terminal.frmHolidayList();
			f.ShowDialog();
		}

		private void mnuOftenSetting_Click(object sender, System.EventArgs e)
		{
			IxroTia.Terminal.frmOftenListTotal f = new  IxroTia.Terminal.frmOftenListTotal();
			f.ShowDialog();
		}

		private void mnuQueryCardInfo_Click(object sender, System.EventArgs e)
		{
			IxroTia.Account.frmQueryCardInfo f = new IxroTia.Account.frmQueryCardInfo();
			f.ShowDialog();
		}

		private void mnuImportAccount_Click(object sender, System.EventArgs e)
		{
			IxroTia.Account.frmImportAccount f = new  IxroTia.Account.frmImportAccount();
			f.ShowDialog();
		}

		private void mnuConvertDepartment_Click(object sender, System.EventArgs e)
		{
			IxroTia.Account.frmConvertDepartment f = new  IxroTia.Account.frmConvertDepartment();
			f.ShowDialog();
		}

		private void mnuPersonGroup_Click(object sender, System.EventArgs e)
		{
			IxroTia.Controller.frmGroup f = new IxroTia.Controller.frmGroup();
			f.ShowDialog();
		}

		/// <summary>
		/// After the warrant dialog returns OK, sends code 136 once to each distinct terminal in
		/// its TerminalNumList.
		/// </summary>
		private void mnuWarrantInstep_Click(object sender, System.EventArgs e)
		{
			IxroTia.Controller.frmWarrantList f = new IxroTia.Controller.frmWarrantList();
			DialogResult dr = f.ShowDialog();

			if ( dr == DialogResult.OK ) 
			{
				TradeArray = new byte[]{ 136 };	

				string[] Terminals = f.TerminalNumList.Split(',');
				for (int i  = 0 ; i < Terminals.Length ; i ++) 
				{
					StopMonitor = true;
					// The terminal number is the part of an entry before the first '-', with
					// underscores removed. An empty list makes this conversion throw.
					int TerminalNum = Convert.ToInt32(Terminals[i].Split('-')[0].Replace("_",""));  //终端号
					bool FinedTerminalNum = false;

					//剔除重复设定
					for (int a = 0 ; a < i ; a ++ ) 
					{
						if ( Convert.ToInt32(Terminals[a].Split('-')[0].Replace("_","")) == TerminalNum ) 
						{
							FinedTerminalNum = true;
							break;
						}
					}
					if (!FinedTerminalNum) 
					{
						TransTxcode(TerminalNum);
					}
				}
			}
		}

		private void mnuTimeSetting_Click(object sender, System.EventArgs e)
		{
			IxroTia.Controller.frmTimeList f = new IxroTia.Controller.frmTimeList();
			f.ShowDialog();
		}

		private void mnuWarnSetting2_Click(object sender, System.EventArgs e)
		{
			IxroTia.Terminal.frmWarnSet f = new IxroTia.Terminal.frmWarnSet();
			f.ShowDialog();
		}

		private void mnuProfController_Click(object sender, System.EventArgs e)
		{
			IxroTia.Terminal.frmProfController f = new IxroTia.Terminal.frmProfController();
			f.ShowDialog();
		}

		private void mnuBatchEmployee_Click(object sender, System.EventArgs e)
		{
			IxroTia.Account.frmGetDataFromDevice f = new IxroTia.Account.frmGetDataFromDevice();
			// The dialog is shown again after each collection with ShowData set. The loop ends
			// when it closes without OK.
			while (f.ShowDialog() == DialogResult.OK) 
			{
				ReceiveData(f.TerminalNum);
				f.ShowData = true;
			}
		}

		private void dgData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Any mouse press on the grid ends batch mode and clears the result text.
			IsBatchOption = false;
			this.txtResult.Text = "";

			if (e.Button == MouseButtons.Right)
			{
				// Image index 0 labels the menu item "开始监控" (start), any other index "停止监控"
				// (stop). The menu appears at the click point relative to the grid.
				if ( btnControl.ImageIndex == 0 )
				{
					mnuMonitor.Text = "开始监控";
				}
				else 
				{
					mnuMonitor.Text = "停止监控";
				}

				cmMonitorMenu.Show((Control) sender, new Point(e.X, e.Y));
			}
		}

		private void mnuQueryTime_Click(object sender, System.EventArgs e)
		{
			StopMonitor = true;
			ResultType = 1;
			TradeArray = new byte[]{ 48 };
			TransTxcode(Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["TerminalNum"]) );
		}

		private void mnuUnabledAutoGive_Click(object sender, System.EventArgs e)
		{
			// Shares code 147 with mnuEnabledAutoGive_Click. Only OpenOrClose, false here, tells
			// the two requests apart.
			StopMonitor = true;
			ResultType = 1;			
			OpenOrClose = false;
			TradeArray = new byte[]{ 147 };
			TransTxcode( Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["TerminalNum"]) );
		}

		//远程复位
		private void DeviceReStart(int TerminalNum) 
		{
			// The form is disabled and picInfo shown for the whole restart, and both are restored
			// at the end.
			picInfo.Visible = true;
			this.Refresh();
			this.Enabled = false;

			DataSet dsTemp = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
			if ( dsTemp.Tables[0].Rows.Count > 0 ) 
			{
				string tComID = dsTemp.Tables[0].Rows[0]["tComID"].ToString();
				// Port 1001 is used when PortNum is empty.
				int tPort =  1001;

				if (dsTemp.Tables[0].Rows[0]["PortNum"].ToString().Length > 0) 
				{
					tPort = Convert.ToInt32(dsTemp.Tables[0].Rows[0]["PortNum"]);
				}

				string[] ClientIPs = tComID.Split('.');

				string IHead = ("LSEASON");
				byte[] SendBuffer = new Byte[11];
				for (int i = 0; i < IHead.Length ; i++) 
				{
					SendBuffer[i] = Convert.ToByte(Convert.ToChar(IHead.Substring(i,1)));
				}
				for (int i = 0; i < ClientIPs.Length ; i++) 
				{
					SendBuffer[IHead.Length+i] = Convert.ToByte(ClientIPs[i]);
				}
				
				byte[] RecBuffer = new Byte[255];
				int RecLen = SocketTrans(tComID,tPort,SendBuffer,50,ref RecBuffer,ref tComID);
			
				// The "RSEASON" packet is sent only if the first packet got a reply. The 5 s wait
				// follows before the tick mark is appended.
				if (RecLen > 0) 
				{	
					SendBuffer = System.Text.Encoding.ASCII.GetBytes("RSEASON");					
					RecLen = SocketTrans(tComID,tPort,SendBuffer,50,ref RecBuffer,ref tComID);
					this.Enabled = false;
					Sleep(5000);
					this.txtResult.SelectedText = "√\r\n" ;
				}
			}
			dsTemp.Dispose();
			picInfo.Visible = false;
			this.Enabled = true;
		}

		/// <summary>
		///	收发网络数据
		/// </summary>
		/// <param name="strIP">网络地址</param>
		/// <param name="PortNum">端口号</param>
		/// <param name="SendBuff">发送的数据</param>
		/// <param name="SleepTime">接收的数据软挡时间</param>
		/// <param name="RecBuff">接收的数据</param>
		/// <param name="DeviceIP">接收数据的设备Ip地址，原地址返回</param>
		/// <returns></returns>
		private int SocketTrans(string strIP,int PortNum,byte[] SendBuff,int SleepTime,ref byte[] RecBuff,ref string DeviceIP)
		{
			// Sends one UDP datagram with broadcast enabled, waits SleepTime ms, then reads one
			// reply into RecBuff. It returns the reply length, or 0 after any exception, including
			// the 3 s receive timeout. Each exception is also shown in a message box.
			Cursor.Current = Cursors.WaitCursor;
			int RecLen = 0;
			try 
			{
				System.Net.Sockets.Socket udpSocket =  new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,System.Net.Sockets.SocketType.Dgram,System.Net.Sockets.ProtocolType.Udp);
				System.Net.IPAddress serverIP = System.Net.IPAddress.Parse(strIP); //创建IP地址
				udpSocket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.Broadcast, 255);
				udpSocket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, 3000); //测试信道是否畅通的标准是3秒钟
			
				System.Net.IPEndPoint iep = new System.Net.IPEndPoint(serverIP,PortNum);
				System.Net.EndPoint ep = iep;

				udpSocket.SendTo(SendBuff,0,SendBuff.Length,System.Net.Sockets.SocketFlags.None,ep);

				Sleep(SleepTime);

				// ReceiveFrom overwrites ep with the address that sent the reply.
				RecLen = udpSocket.ReceiveFrom(RecBuff,RecBuff.Length,System.Net.Sockets.SocketFlags.None,ref ep);
			
				udpSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
				udpSocket.Close();
			} 
			catch (Exception e) 
			{
				MessageBox.Show(e.Message,"Ds Manager",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
			return RecLen;
		}

		private void mnuDeviceRestart_Click(object sender, System.EventArgs e)
		{
			this.txtResult.Text = "";
			// The prompt is written first, and DeviceReStart appends "√" only when the device
			// answered.
			this.txtResult.SelectedText = "> 设备远程复位：";
			DeviceReStart(Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["TerminalNum"]) );
		}
		#endregion

		#region 其他功能

		/// <summary>
		/// 定时检测是否需要重新获取控制器列表
		/// </summary>
		private void frmMain_Activated(object sender, System.EventArgs e)
		{
			// Every activation queries sTerminal. The controller list is reloaded only when that
			// table is empty.
			DataSet TerminalList = dal.GetDataSet("Select * from sTerminal");	
			if (TerminalList.Tables[0].Rows.Count == 0)//未发现任何有关控制器信息
			{
				GetTerminal();
			}
			TerminalList.Dispose();
		}

		private void mnuCardType_Click(object sender, System.EventArgs e)
		{
			IxroTia.Account.frmEditCardType f = new IxroTia.Account.frmEditCardType();
			f.ShowDialog();
		}

		private void rtErrorReport_Click(object sender, System.EventArgs e)
		{
			rtErrorReport.Visible = false; 
		}

		#endregion

		private void mnuEnabledAutoGive_Click(object sender, System.EventArgs e)
		{
			StopMonitor = true;
			ResultType = 1;			
			// Same request as mnuUnabledAutoGive_Click with OpenOrClose true.
			OpenOrClose = true;
			TradeArray = new byte[]{ 147 };
			TransTxcode( Convert.ToInt32(((DataRow)(this.tvData.SelectedNode.Tag))["TerminalNum"]) );
		}

		/// <summary>
		/// 批量开启主动上传
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuEnabledAutoGiveBatch_Click(object sender, System.EventArgs e)
		{
			// Sends code 147 with OpenOrClose true to each checked controller, one at a time with
			// a 250 ms pause.
			if (!this.tvData.Nodes[0].Checked  ) 
			{
				MessageBox.Show("未发现有√选的控制器，请重新选择！","批量开启主动发起",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			string strCtlList = "";
			foreach ( TreeNode tn in this.tvData.Nodes[0].Nodes) 
			{
				if ( tn.Checked ) 
				{
					strCtlList = strCtlList  + Convert.ToInt32(((DataRow)(tn.Tag))["TerminalNum"]) + "," ; 
				}
			}

			IsBatchOption = true;

			for (int i = 0; i < strCtlList.Split(',').Length - 1 ; i++) 
			{
				//防止互锁
				Sleep(250);

				System.Windows.Forms.Application.DoEvents();

				string tid = strCtlList.Split(',')[i];
				if (tid.Length > 0 ) 
				{
					StopMonitor = true;
					ResultType = 2;	
					OpenOrClose = true;	
					TradeArray = new byte[]{ 147 };
					TransTxcode(Convert.ToInt32(tid) );
				}
			}
		}
	}
}
