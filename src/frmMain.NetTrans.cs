/*
 * WinForms half of a form class that talks to door controllers over TCP and wires the related menu
 * and button handlers. csjNetTrans drives one transaction: csjConnectSocket opens a connection to
 * the shared endpoint tempRemoteEP, each encoded packet goes through csjSendTrans, which reads
 * until a frame ending in 0xb7 and hands it to ParseReceivedData, and csjDisConnectSocket closes
 * the link after success. The socket xSocket, the receive buffer fields and the StopComm flag are
 * shared by these methods, so callers must set tempRemoteEP before csjNetTrans runs. The remaining
 * handlers clear or read warrants, search the device tree and push LED display text through the
 * same path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Text;
using IxroTia.Controller;
using System.Data;
using System.Media;

namespace IxroTia
{
	#region 通讯类

	public partial class frmMain : System.Windows.Forms.Form
	{
		#region 主要代码

		/// <summary>
		/// 这段代码保证无论是对Server.IP还是GPRS modem.IP都是不中断通讯而被强行断开的
		/// 连接建立 ->数据传输 -> 断开连接
		/// 返回 true 交易成功结束
		/// 返回 false 交易不成功
		/// </summary>
		/// <param name="csjTerminalNum">厂生机编号</param>
		/// <param name="csjIP">厂生机IP</param>
		/// <param name="csjPortNum">厂生机端口号</param>
		/// <param name="gTxcode">厂生机交易码</param>
		/// <param name="xWarrantBuff">帐号信息数组</param>
		private bool csjNetTrans(int csjTerminalNum, string csjIP, int csjPortNum, byte gTxcode, byte[,] xWarrantBuff)
		{
			// The wait cursor is restored only on the final failure path at the end. StopComm is
			// reset first so a stop request from an earlier run does not cancel this one.
			Cursor.Current = Cursors.WaitCursor;
			StopComm = false;

			int RetryTimes = 3 ;	// 门禁的TCP通讯 无论是服务器还是GPRS modem 都有定时脉冲维护连接 通讯错误重连意义不大
			// next survives reconnects, so each new connection resumes the download after the last
			// row sent instead of at row 0. n counts only rows actually sent, so skipped all-zero
			// rows keep it below MaxNum.
			int n = 0 ;				// 数据传输的数量计数
			int next = 0 ;			// 下一条待传输的行号
			// Each row of xWarrantBuff is one record and its column count is the record width; for
			// the LED call only the row count matters.
			int MaxNum = xWarrantBuff.GetLength(0);
			DateTime dtStartTime = DateTime.Now ;

			// Each pass is one connection attempt. A stop request is checked at the top so a
			// cancelled run returns false without reconnecting.
			for (int j = 1; j <= RetryTimes; j++)
			{
                Application.DoEvents();

				#region Break Code
				if (StopComm)		// 停止通讯
				{
					return false ;
				}
				#endregion

				txtResult.SelectedText = "\r\n> 正在与 [" + csjTerminalNum + "] 建立常连接 ……" ;

				#region 连接建立 -> 数据传输 -> 断开连接

				// On a failed connect the switch is skipped and control falls to the retry and
				// wait block below.
				if (csjConnectSocket())
				{
					#region 数据传输

                    txtResult.SelectedText = "√\r\n· 连接完成，交易正在进行……";
                    // The bar restarts from n, so a resumed download shows the rows already sent
                    // on earlier connections.
                    sPbNum.Maximum = MaxNum;
                    sPbNum.Value = n;

					// TransSuccess stays true unless a warrant send fails, so the LED case, which
					// never clears it, always ends by disconnecting and returning true.
					bool TransSuccess = true ;
					// Comparing n with this snapshot shows whether the current connection made
					// progress, which decides whether the retry count is reset.
					int nConnected = n ;	// 本次连接前已下载的数量
					string OldText = this.Text ;

					gFunction.Trade objTrade = new gFunction.Trade();

					switch (gTxcode)
					{
						case 16:
						case 17:		// door warrant download
							#region 权限
							txtResult.SelectedText = "\r\n· 有 " + (MaxNum - n) + " 条权限信息需要下载！正在下载，请稍候……";

							// Starting at next rather than 0 skips rows already confirmed on a
							// previous connection.
							for (int i = next; i < MaxNum; i++)
							{
								byte[] gWarrantBuff = new byte[xWarrantBuff.GetLength(1)];
								for (int s = 0; s < xWarrantBuff.GetLength(1); s++)
								{
									gWarrantBuff[s] = xWarrantBuff[i, s];
								}

								// A row of only zero bytes is treated as empty and not sent, and
								// it does not advance n or the bar.
								bool IsAllZero = true ;
								for (int i3 = 0; i3 < gWarrantBuff.Length; i3++)
								{
									if (gWarrantBuff[i3] != 0)
									{
										IsAllZero = false ;
										break ;
									}
								}

								if (!IsAllZero)
								{
									// The raw row is wrapped by Encoder with the terminal number
									// and trade code before sending; the packet is sent as Encoder
									// returns it.
									gWarrantBuff = objTrade.Encoder(csjTerminalNum, gTxcode, 0, gWarrantBuff);

									if (!csjSendTrans(csjTerminalNum, gWarrantBuff))
									{
										TransSuccess = false ;
										// Setting j to 0 restarts the retry count once the loop's
										// j++ runs, so a transfer broken after this connection
										// sent rows gets three fresh connection attempts. Three
										// attempts in a row that send nothing end the loop.
										if (n > nConnected) j = 0 ;
										break;
									}

									// The guard keeps Value within Maximum, since assigning past
									// it would throw.
									if (this.sPbNum.Value < this.sPbNum.Maximum)
									{
										this.sPbNum.Value += 1 ;
									}
									n++;
									// next is advanced only after a confirmed send, so a failed
									// row is resent first on the next connection.
									next = i + 1 ;
									this.Text = OldText + " [" + this.sPbNum.Value + "/" + this.sPbNum.Maximum + "]" ;
								}
							}

							if (TransSuccess)
							{
								txtResult.SelectedText = "\r\n· 已下载 [" + MaxNum + "] 条权限信息！" ;
								// The completion phrase is added only when every row was sent,
								// which fails if any row was all-zero even though the line above
								// reports MaxNum.
								if (n == MaxNum)
								{
									txtResult.SelectedText = "交易全部完成！" ;
								}
								txtResult.SelectedText = "\r\n" ;
							}
							else
							{
								txtResult.SelectedText = "\r\n· 交易被中断，已下载 [" + this.sPbNum.Value + "] 条权限信息，正在尝试断点续传……" ;
							}
							#endregion

							break;
						case 209:
							#region 批量授权下载
							txtResult.SelectedText = "\r\n· 有 " + (MaxNum - n) + " 条权限信息需要下载！正在下载，请稍候……";

							// Records of width 16 go 32 per packet, any other width 16 per packet.
							// Example: 70 rows of width 16 are sent as batches of 32, 32 and 6.
							int BatchNum = (xWarrantBuff.GetLength(1).Equals(16) ? 32 : 16) ;
							
							// In this mode every row is counted, so n equals the next unsent row.
							// A failed batch leaves n unchanged and is resent whole after
							// reconnecting.
							for (int i = n; i < MaxNum; )
							{
								// ThisNum is the smaller of BatchNum and the rows left, so the
								// last batch carries the remainder.
								int ThisNum = MaxNum - i >= BatchNum ? BatchNum : MaxNum -i ;
								// The packet is one count byte followed by ThisNum records. For 32
								// records of width 16 that is 16 * 32 + 1 = 513 bytes.
								byte[] gWarrantBuff = new byte[xWarrantBuff.GetLength(1) * ThisNum + 1];

								gWarrantBuff[0] = Convert.ToByte(ThisNum) ;
								int i3 = 1 ;
								// i3 starts at 1 because byte 0 holds the count. With width 16 and
								// 32 records, i3 reaches 513 after the last record, 513 / 16 = 32,
								// and the loop stops.
								while (i3 / xWarrantBuff.GetLength(1) < ThisNum)
								{
									for (int s = 0; s < xWarrantBuff.GetLength(1); s++)
									{
										gWarrantBuff[i3++] = xWarrantBuff[i, s] ;
									}
									i++ ;
								}

								gWarrantBuff = objTrade.Encoder(csjTerminalNum, gTxcode, 0, gWarrantBuff);

								if (!csjSendTrans(csjTerminalNum, gWarrantBuff))
								{
									TransSuccess = false ;
									if (n > nConnected) j = 0 ;
									break;
								}
								// No bound check is needed here because n + ThisNum never exceeds
								// MaxNum.
								this.sPbNum.Value += ThisNum ;
								n += ThisNum;
								this.Text = OldText + " [" + this.sPbNum.Value + "/" + this.sPbNum.Maximum + "]" ;
							}

							if (TransSuccess)
							{
								txtResult.SelectedText = "\r\n· 已下载 [" + MaxNum + "] 条权限信息！" ;
								if (n == MaxNum)
								{
									txtResult.SelectedText = "交易全部完成！" ;
								}
								txtResult.SelectedText = "\r\n" ;
							}
							else
							{
								txtResult.SelectedText = "\r\n· 交易被中断，已下载 [" + this.sPbNum.Value + "] 条权限信息，正在尝试断点续传……" ;
							}
							#endregion

							break;
						case 1:		// Led神屏控制
							#region 条屏显示
							// Case 1 ignores xWarrantBuff and reads its content from the LedConfig
							// folder under the program directory. A missing folder throws here;
							// both LED menu handlers create it first.
							DirectoryInfo OpenUrlIniDir = new DirectoryInfo(Application.StartupPath + "\\LedConfig\\");
							FileInfo[] FileAll = OpenUrlIniDir.GetFiles();
			
							int index = 0 ;
							txtResult.SelectedText = "\r\n" ;
							// index counts every file in the folder, not only the matching ones,
							// so a message number follows the file's place in the listing.
							foreach(FileInfo tmpFile in FileAll)
							{
								// Only files named RecConfig*.ini are sent. The text and speed
								// come from keys in their RecConfig section, with speed defaulting
								// to 10.
								if (tmpFile.Name.EndsWith(".ini") && tmpFile.Name.StartsWith("RecConfig"))
								{
									RWini.ClassIniFile iniRecConfig = new RWini.ClassIniFile(tmpFile.FullName);
									string strContent = iniRecConfig.GetString("RecConfig", "RecContent", "");
									int intSpeed = iniRecConfig.GetInt("RecConfig", "RecSpeed", 10);

									// Encoding.Default is the system ANSI code page, so the byte
									// count can differ from the character count for Chinese text.
									byte[] Content = Encoding.Default.GetBytes(strContent) ;

									byte[] RecBuffer = new byte[Content.Length + 4] ;
									// Header bytes 0 and 1 hold the content length high byte
									// first; for 300 bytes they are 1 and 44. Convert.ToByte
									// throws if the length is 65536 or more, or if speed or index
									// exceeds 255.
									RecBuffer[0] = Convert.ToByte(Content.Length / 256) ;
									RecBuffer[1] = Convert.ToByte(Content.Length % 256) ;

									RecBuffer[2] = Convert.ToByte(intSpeed) ;
									RecBuffer[3] = Convert.ToByte(index);

									for (int sti = 0; sti < Content.Length; sti++)
									{
										RecBuffer[sti + 4] = Content[sti] ;
									}

									RecBuffer = objTrade.Encoder(csjTerminalNum, gTxcode, 0, RecBuffer) ;

									// A failed LED message is only reported, and the loop goes on
									// to the next file on the same connection.
									if (csjSendTrans(csjTerminalNum, RecBuffer))
									{
										txtResult.SelectedText = "屏显" + (index + 1) + "发送成功！\r\n" ;
									}
									else
									{
										txtResult.SelectedText = "屏显" + (index + 1) + "发送失败！\r\n" ;
									}
								}
								index++ ;
							}
							#endregion
							break;
					}

					// The title had a progress suffix appended during the download; the saved text
					// is put back whatever the outcome.
					this.Text = OldText ;

					#endregion

					#region 连接断开

					// After a failure the socket is left open here; the next csjConnectSocket call
					// closes it before reconnecting.
					if (TransSuccess)
					{
						csjDisConnectSocket(csjTerminalNum);
						return TransSuccess ;
					}

					#endregion
				}

				#region 通讯出错

				// j reaches RetryTimes here only after the third straight attempt that failed to
				// connect or sent nothing.
				if (j == RetryTimes) 
				{
					// Reached after the last allowed attempt; the loop then ends and the method
					// returns false.
					txtResult.SelectedText = "交易失败！";
					MessageBox.Show("> TCP通讯故障，暂时无法与设备[" + csjTerminalNum + "]通讯，请稍后重试！");
				}
				else
				{
					#region Break Code
					if (!StopComm)		// 停止通讯
					{
						// The three-second pause is a busy wait that pumps messages, so the window
						// stays responsive and the stop button can still set StopComm.
						DateTime dtNow = DateTime.Now ;
						this.sPb.Maximum = 3;
						sPb.Value = 0 ;
						txtResult.SelectedText = "\r\n\r\n> " + sPb.Maximum + " 秒后尝试重新连接……" ;
						try
						{
							// Seconds is the seconds component of the elapsed span, which for a
							// wait under a minute equals the whole seconds elapsed.
							while (DateTime.Now.Subtract(dtNow).Seconds < sPb.Maximum)
							{
								Application.DoEvents();
								sPb.Value = DateTime.Now.Subtract(dtNow).Seconds ;
							}
						}
						catch {}

						sPb.Value = 0 ;
					}
					#endregion
				}
				#endregion
				#endregion
			}

			Cursor.Current = Cursors.Default;
			return false;
		}

		/// <summary>
		/// 这里数据处理包括:
		/// 【1】发送交易 -> 接收返回 
		/// 【2】对返回的交易进行解包处理并对错包进行挑选
		/// 【3】比对后一步发送交易
		/// </summary>
		/// <param name="csjTerminalNum">厂生机编号</param>
		/// <param name="xDataBuff">数据包</param>
		/// <returns>true 交易成功  false 交易失败</returns>
		private bool csjSendTrans(int csjTerminalNum, byte[] xDataBuff)
		{
			// With Retry at 1 the packet is sent once per call; retrying happens at the connection
			// level in csjNetTrans.
			int Retry = 1 ;
			for (int j = 1; j <= Retry; j++)	
			{
                Application.DoEvents();
				#region Break Code
				if (StopComm)		// 停止通讯
				{
					return false ;
				}
				#endregion

				// ReceiveBufLen is reset to 0 so a failed read does not leave the length of an
				// earlier reply behind.
				ReceiveBuf.Initialize() ; ReceiveBufLen = 0 ;
				try
				{
					// The socket is already connected, so SendTo writes the whole packet to the
					// same peer given in tempRemoteEP.
					xSocket.SendTo(xDataBuff, 0, xDataBuff.Length, SocketFlags.None, tempRemoteEP);
					// Controllers whose number has 7 as its second digit get no 125 ms pause
					// before reading; a single-digit number has no second digit and pauses.
					if (csjTerminalNum.ToString().Length < 2 || !csjTerminalNum.ToString().Substring(1, 1).Equals("7"))
					{
						System.Threading.Thread.Sleep(125);
					}

					// The loop is bounded by ReceiveTimeout, which csjConnectSocket sets to 3000
					// ms. A read that times out or fails throws, and the catch below turns that
					// into a false return after the loop.
					DateTime dtStartTime = DateTime.Now ;
					byte[] TempBuff = new byte[1024] ;
					int TempBufflong = 0 ;

					while(DateTime.Now.Subtract(dtStartTime).TotalMilliseconds < xSocket.ReceiveTimeout)	// 3秒钟没有收到数据则退出
					{
                        Application.DoEvents();
						#region Break Code
						if (StopComm)		// 停止通讯
						{
							return false ;
						}
						#endregion

						// A TCP reply can arrive in several pieces, so each chunk is appended to
						// TempBuff until a complete frame is seen.
						ReceiveBufLen = xSocket.ReceiveFrom(ReceiveBuf, ReceiveBuf.Length, SocketFlags.None, ref tempRemoteEP);
						if (ReceiveBufLen > 0)
						{
							#region 插入并且解析数据

							for (int i2 = 0; i2 < ReceiveBufLen; i2++)
							{
								TempBuff[TempBufflong++] = ReceiveBuf[i2] ;
							}

							// A frame counts as complete when its last received byte is 0xb7;
							// until then the loop keeps reading within the time limit.
							if ((TempBuff[TempBufflong - 1] == 0xb7))
							{
								// The assembled frame replaces the contents of ReceiveBuf because
								// ParseReceivedData reads from ReceiveBuf and ReceiveBufLen.
								TempBuff.CopyTo(ReceiveBuf, 0);
								ReceiveBufLen = TempBufflong ;
								return ParseReceivedData(csjTerminalNum);
							}
							#endregion
						}
					}
				}
				catch (Exception)
				{
					if (j != Retry)
					{
						System.Threading.Thread.Sleep(1000);
					}
				}
			}

			return false;
		}

		/// <summary>
		/// 解析端口收到的数据报，并根据交易码作不同处理。
		/// </summary>
		private bool ParseReceivedData(int xTerminalNum)
		{
			// Only the first ReceiveBufLen bytes are copied, so the decoder sees exactly one
			// frame.
			byte[] gReceiveBuff = new byte[ReceiveBufLen] ;
			for (int i = 0; i < ReceiveBufLen ; i++)
			{
				gReceiveBuff[i] = ReceiveBuf[i];		// ReceiveBuffer 必须复制出去 因为其他线程会修改这个数组
			}

			gFunction.Trade objTrade = new gFunction.Trade();
			byte[] Parameter = null ;
			// Decoder returns a status code and fills Parameter; a null Parameter means the frame
			// was not accepted, and the code is then shown as text in the log.
			string ReturnCode = objTrade.Decoder(gReceiveBuff, xTerminalNum, ref Parameter);
			if (Parameter == null)
			{
				txtResult.SelectedText = ReturnCode + "\r\n" ;
				return false;
			}

			// Only the status "0533" counts as success; any other decoded status gives false and
			// csjNetTrans treats the send as failed.
			if (ReturnCode.Equals("0533"))
				return true ;
			else
				return false ;
		}
		#endregion

		#region 套接字连接及复位

		/// <summary>
		/// 只是连接端口
		/// </summary>
		/// <returns>是否连接成功</returns>
		private bool csjConnectSocket()
		{
			// Only one socket is kept in xSocket, so a new connection always replaces the previous
			// one.
			if (xSocket != null) xSocket.Close();	// 关闭上一次的连接
			xSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			xSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 3000);	
			// Non-blocking mode makes Connect return at once, so an unreachable device costs at
			// most the one-second poll below instead of the system connect timeout.
			xSocket.Blocking = false;
			
			try
			{
				xSocket.Connect(tempRemoteEP);
			}
			catch(SocketException sex)
			{	
				// 10035 is the Winsock would-block code that a non-blocking connect raises while
				// the connection is still in progress; any other socket error fails at once.
				if(sex.NativeErrorCode.Equals(10035)) //非阻塞连接尚未完成
				{
					// Waits up to 1,000,000 µs (1 s), and a writable socket with no error means the
					// connect finished. Blocking is restored so the 3000 ms receive timeout applies to
					// later reads.
					if(xSocket.Poll(1000000,SelectMode.SelectWrite) && (int)xSocket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error) == 0)//先建立连接,后轮询可写
					{
						xSocket.Blocking = true;
						return true ;
					}
					else
					{
						xSocket.Close();
						return false ;
					}
				}
				else
				{
					xSocket.Close();
					return false ;
				}
			}

			// If Connect completes without throwing, true is returned with the socket still in
			// non-blocking mode.
			return true ;
		}

		private void csjDisConnectSocket(int csjTerminalNum)
		{	
			// Shutdown errors are ignored because this runs only after a successful transaction;
			// the socket is closed either way.
			try
			{
				// The log line is written before Shutdown so the disconnect is logged even when
				// shutting down throws.
				txtResult.SelectedText = "> 断开与 [" + csjTerminalNum + "] 的常连接！" ;
				xSocket.Shutdown(SocketShutdown.Both);
				xSocket.Close();
			}
			catch {}
			xSocket.Close();
		}
		#endregion

		#region 权限下载

		/// <summary>
		/// The three download handlers differ only in the two flags passed to csjInstepWarrant: the
		/// first button passes (false, true), the repeat item (false, false) and the batch item
		/// (true, false).
		/// </summary>
		private void btnInstepWarrant_Click(object sender, System.EventArgs e)
		{
            csjInstepWarrant(false, true);
		}

		private void tmInstepWarrantOften_Click(object sender, System.EventArgs e)
		{
            csjInstepWarrant(false, false);
		}

		private void tmInstepWarrantBatchOften_Click(object sender, System.EventArgs e)
		{
            csjInstepWarrant(true, false);
		}

		/// <summary>
		/// The button forwards to the menu handler with its own sender and arguments.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.mnuInstepWarrant_Click(sender, e) ;
		}

		private void chkOften_CheckedChanged(object sender, System.EventArgs e)
		{
			// Clearing the repeat box also clears the batch box, so batch is never left on without
			// repeat.
			if (!chkOften.Checked)
			{
				chkBatch.Checked = false ;
			}
		}

		private void chkBatch_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking batch forces repeat on. Each handler changes the other box only in a
			// direction that does not trigger a change back, so the pair does not loop.
			if (chkBatch.Checked)
			{
				chkOften.Checked = true ;
			}
		}
		#endregion

		#region 清除数据库中权限

		private void bmClearWarrantInDB_Click(object sender, System.EventArgs e)
		{
			IxroTia.Tools.frmInputBox Form = new IxroTia.Tools.frmInputBox();

			#region 输入密码

			Form.Caption = "输入密码";
			Form.Prompt = "请输入操作密码(请填写：123456)";
			Form.PasswordChar = "*";
			Form.MaxLength = 6;
		
			// The prompt is shown again after each wrong entry; only Cancel or any result other
			// than OK leaves without deleting.
			while (true)
			{
				Form.DefaultText = "";
				if (Form.ShowDialog() != DialogResult.OK) 
				{
					return ;
				}
				else
				{
					if (Form.InputText.Equals("123456"))
					{
						break;
					}
					else
					{
						MessageBox.Show("密码填写错误，请重输！", "输入密码", 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}	
			}
			#endregion

			// The selected tree node must exist and carry a DataRow with a TerminalNum column, or
			// this cast or lookup throws.
			int TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]) ;
			if (MessageBox.Show("确定清除数据库内关于 [" + TerminalNum + "] 的权限信息？", "操作提示", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No)) 
			{
				return  ;
			}
			Cursor.Current = Cursors.WaitCursor ;
			// Only rows for this terminal are deleted from mWarrant. ExecSQL returning below zero
			// is treated as failure, and zero deleted rows still count as done.
			if (dal.ExecSQL("Delete from mWarrant Where TerminalNum = " + TerminalNum) < 0)
			{
				MessageBox.Show("权限操作未完成，请重试！", "操作提示");
			}
			else
			{
				MessageBox.Show("操作完成！", "操作提示");
			}
			Cursor.Current = Cursors.Default ;
		}

		private void tmClearWarrantInHard_Click(object sender, System.EventArgs e)
		{
			IxroTia.Tools.frmInputBox Form = new IxroTia.Tools.frmInputBox();

			#region 输入密码

			Form.Caption = "输入密码";
			Form.Prompt = "请输入操作密码(请填写：123456)";
			Form.PasswordChar = "*";
			Form.MaxLength = 6;
		
			while (true)
			{
				Form.DefaultText = "";
				if (Form.ShowDialog() != DialogResult.OK) 
				{
					return ;
				}
				else
				{
					if (Form.InputText.Equals("123456"))
					{
						break;
					}
					else
					{
						MessageBox.Show("密码填写错误，请重输！", "输入密码", 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}	
			}
			#endregion

			int TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]) ;
			if (MessageBox.Show("确定清除控制器 [" + TerminalNum + "] 内的权限信息？", "操作提示", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No)) 
			{
				return  ;
			}

			// These shared fields are set before TransTxcode is called with the selected terminal
			// number, and the trade array holds the single code 0x12.
			StopMonitor = true ;
			ResultType = 1 ;
			TradeArray = new byte[]{0x12} ;

			this.TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
		}

		private void tmReadWarrantFromHard_Click(object sender, System.EventArgs e)
		{
			// The flags set here switch on database and text output for the read, using trade code
			// 0x3b, and they are all reset at the end of the method.
			StopMonitor = true ;
			ResultType = 2 ;

			OpenOrClose = false ;
			WriteDB = true ;
			WriteTxt = true ;
			TradeArray = new byte[]{0x3b} ;

            WriteToInnerWarrantTable = false;
			DirectoryInfo Dir = new DirectoryInfo(Application.StartupPath + "\\Data");
			if (!Dir.Exists)
			{
				Dir.Create() ;
			}
			// The file name is stamped to the hour, so reads started within the same hour append
			// to one file.
			string FileName = DateTime.Now.ToString("yyyyMMddHH") + ".txt" ;

			// The writer opens in append mode and stays open until after TransTxcode returns; it
			// is closed at the end on both the success and the failure path.
			rwText = new StreamWriter(Application.StartupPath + "\\Data\\w" + FileName, true);

			#region 推出交易时，创建数据库内部存储权限的临时表

            // Creatable stays true unless building the temporary table or view fails, and only
            // then is the read run.
            bool Creatable = true;
		    try
		    {
                // The 1<>1 condition returns no rows, so the query only checks that
                // mInnerWarrant2013 exists; an exception means it does not and the catch creates
                // it.
                DataSet DS = dal.GetDataSet("Select * from mInnerWarrant2013 Where 1<>1");
                DS.Dispose();
                WriteToInnerWarrantTable = true;		// 如果群存在，则在之前该权限查询时就接收数据
                // Existing rows are cleared so the table holds only the warrants read in this
                // session, and the AccountStatus column is widened to 5 characters in the syntax
                // of the active database.
                dal.ExecSQL("Delete from mInnerWarrant2013") ;

                // isNet_DataBase picks between the SQL Server and the Access statements, both here
                // and in the creation branch below.
                if (gFunction.Reg.isNet_DataBase())
			    {
                    dal.ExecSQL("Alter table mInnerWarrant2013 Alter column AccountStatus varchar(5)");
			    }
			    else
			    {
                    dal.ExecSQL("Alter table mInnerWarrant2013 Alter column AccountStatus text(5)");
                }
            }
            catch
            {
                if (gFunction.Reg.isNet_DataBase())
                {
                    string SQL = "/****** Object:  Table [dbo].[mInnerWarrant2013]    Script Date: 2013-03-22 10:11:30 ******/";
                    SQL += @" CREATE TABLE [dbo].[mInnerWarrant2013] (";
                    SQL += @" 	[uID] [int] IDENTITY (1, 1) NOT NULL ,";
                    SQL += @"	[TerminalNum] [int] NOT NULL ,";
                    SQL += @"	[CardID] [varchar] (50) COLLATE Chinese_PRC_CI_AS NOT NULL ,";
                    SQL += @"	[AccountStatus] [varchar] (5) COLLATE Chinese_PRC_CI_AS NULL ,";
                    SQL += @"	[OpenPwd] [varchar] (6) COLLATE Chinese_PRC_CI_AS NULL ,";
                    SQL += @"	[ActiveDate] [varchar] (10) COLLATE Chinese_PRC_CI_AS NULL ,";
                    SQL += @"	[DoorNum] [int] NULL ,";
                    SQL += @"	[Warrant] [int] NULL ,";
                    SQL += @"	[xTxcode] [int] NULL ";
                    SQL += @" ) ON [PRIMARY]";

                    SQL += @" ALTER TABLE [dbo].[mInnerWarrant2013] WITH NOCHECK ADD ";
                    SQL += @" CONSTRAINT [PK_mInnerWarrant2013] PRIMARY KEY  CLUSTERED ";
                    SQL += @" 	(";
                    SQL += @" 		[uID]";
                    SQL += @"  )  ON [PRIMARY] ";

                    SQL += @" ALTER TABLE [dbo].[mInnerWarrant2013] ADD ";
                    SQL += @" CONSTRAINT [DF_mInnerWarrant2013_AccountStatus] DEFAULT ('N') FOR [AccountStatus],";
                    SQL += @" CONSTRAINT [DF_mInnerWarrant2013_OpenPwd] DEFAULT ('FFFFFF') FOR [OpenPwd],";
                    SQL += @" CONSTRAINT [DF_mInnerWarrant2013_ActiveDate] DEFAULT ('2013-04-01') FOR [ActiveDate],";
                    SQL += @" CONSTRAINT [DF_mInnerWarrant2013_DoorNum] DEFAULT (0) FOR [DoorNum],";
                    SQL += @" CONSTRAINT [DF_mInnerWarrant2013_Warrant] DEFAULT (0) FOR [Warrant],";
                    SQL += @" CONSTRAINT [DF_mInnerWarrant2013_xTxcode] DEFAULT (0) FOR [xTxcode]";

                    SQL += @" exec sp_addextendedproperty N'MS_Description', N'帐户状态', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'AccountStatus'";
                    SQL += @" exec sp_addextendedproperty N'MS_Description', N'有限期限', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'ActiveDate'";
                    SQL += @" exec sp_addextendedproperty N'MS_Description', N'卡号', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'CardID'";
                    SQL += @" exec sp_addextendedproperty N'MS_Description', N'门号', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'DoorNum'";
                    SQL += @" exec sp_addextendedproperty N'MS_Description', N'交易码', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'xTxcode'";
                    SQL += @" exec sp_addextendedproperty N'MS_Description', N'门权限', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'Warrant'";
                    SQL += @" exec sp_addextendedproperty N'MS_Description', N'开门密码', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'OpenPwd'";
                    SQL += @" exec sp_addextendedproperty N'MS_Description', N'控制器编号', N'user', N'dbo', N'table', N'mInnerWarrant2013', N'column', N'TerminalNum'";

                    try
                    {
                        // An ExecSQL result of 0 is taken as failure of the batch that creates the
                        // table, its keys, defaults and column descriptions.
                        if (dal.ExecSQL(SQL) == 0)
                        {
                            Creatable = false;
                        }
                        else
                        {
                            #region 创建统一视图

                            // The view left-joins the read warrants onto mWarrant by terminal,
                            // door and card, so rows with no match get 0 for xWarrant and xTxcode.
                            SQL = @"CREATE VIEW dbo.vInnerWarrant2013";
                            SQL += @" AS";
                            SQL += @" SELECT dbo.mWarrant.*, ISNULL(dbo.mInnerWarrant2013.Warrant, 0) AS xWarrant, ";
                            SQL += @" ISNULL(dbo.mInnerWarrant2013.xTxcode, 0) AS xTxcode, ";
                            SQL += @" dbo.sEmployee.EmployeeName, dbo.sDepartment.DepartmentName, ";
                            SQL += @" dbo.sDoor.DoorName";
                            SQL += @" FROM dbo.mWarrant INNER JOIN";
                            SQL += @" dbo.sEmployee ON dbo.mWarrant.CardID = dbo.sEmployee.CardID INNER JOIN";
                            SQL += @" dbo.sDepartment ON ";
                            SQL += @" dbo.sEmployee.DepartmentID = dbo.sDepartment.DepartmentID INNER JOIN";
                            SQL += @" dbo.sDoor ON dbo.mWarrant.TerminalNum = dbo.sDoor.TerminalNum AND ";
                            SQL += @" dbo.mWarrant.DoorNum = dbo.sDoor.DoorNum LEFT OUTER JOIN";
                            SQL += @" dbo.mInnerWarrant2013 ON ";
                            SQL += @" dbo.mWarrant.TerminalNum = dbo.mInnerWarrant2013.TerminalNum AND ";
                            SQL += @" dbo.mWarrant.DoorNum = dbo.mInnerWarrant2013.DoorNum AND ";
                            SQL += @" dbo.mWarrant.CardID = dbo.mInnerWarrant2013.CardID";

                            // WriteToInnerWarrantTable is set only after both the table and the
                            // view exist.
                            if (dal.ExecSQL(SQL) == 0)
			                {
                                Creatable = false;
			                }
			                else
			                {
                                WriteToInnerWarrantTable = true;
			                }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        Creatable = false;
                    }
                }
                else
                {
                    // The Access branch creates only the table, with a counter key, and no view.
                    try
                    {
                        string SQL = "CREATE TABLE mInnerWarrant2013(uID counter(1,1),TerminalNum int,CardID text(50),AccountStatus text(5),OpenPwd text(6),";
                        SQL += " ActiveDate text(10),DoorNum int,Warrant int,xTxcode int,primary key(uID))";

                        dal.ExecSQL(SQL);
                        WriteToInnerWarrantTable = true;
                    }
                    catch
                    {
                        Creatable = false;
                    }
		        }
		    }
            #endregion

		    if (Creatable)
			{
				#region 下载交易

				TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));		// 权限查询
				#endregion

				#region 尝试弹出权限对比提示

                gFunction.NormalFunction Normal = new gFunction.NormalFunction();
                // The comparison form opens after the read unless GetVersion returns text starting
                // with "7373".
                if (!Normal.GetVersion().StartsWith("7373"))
                {
                    Report.frmCompareWarrant frmCompareWarrant = new Report.frmCompareWarrant();
                    frmCompareWarrant.xTerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
                    frmCompareWarrant.ShowDialog();
                }
				#endregion
			}
			else
			{
				MessageBox.Show("权限查询临时表建立失败，请重试或联系管理员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// WriteTxt, WriteDB and WriteToInnerWarrantTable are all cleared after the writer
			// closes.
			rwText.Close();
			WriteTxt = false ;
			WriteDB = false ;
			WriteToInnerWarrantTable = false;
		}
		#endregion

		private void mnuImportAccount2013_Click(object sender, System.EventArgs e)
		{
            IxroTia.Account.frmImportAccount2013 Form = new IxroTia.Account.frmImportAccount2013();
			Form.ShowDialog();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			#region 判断查询条件

			// Blank input and an empty tree both stop the search before any query runs.
			if (txtSearchInfo.Text.Trim().Length == 0)
			{
				MessageBox.Show("请输入查询条件，可以是控制器编号、IP地址或者名称！", 
					"查询信息", MessageBoxButtons.OK, MessageBoxIcon.Information) ;
				return ;
			}

			if (this.tvData.Nodes.Count == 0)
			{
				MessageBox.Show("没有可定位的人员信息！", 
					"查询信息", MessageBoxButtons.OK, MessageBoxIcon.Information) ;
				return ;
			}
			#endregion

			#region 清除当前选定菜单

			// Each root node is unchecked and its AfterCheck handler is called as if by a mouse
			// click, which passes the change on to that handler.
			for (int i = 0 ; i < tvData.Nodes.Count ; i++)
			{
				tvData.Nodes[i].Checked = false ;
				this.tvData_AfterCheck(tvData.Nodes[i], new TreeViewEventArgs(tvData.Nodes[i], TreeViewAction.ByMouse));
			}

			#endregion
			
			#region 查询数据库

			string SearchInfo = txtSearchInfo.Text.Trim() ;
			string SQL = "" ;

			// Digits search by terminal number and a valid IP searches tComID; any other text does
			// a name search with single quotes doubled.
			if (gFunction.Match.IsNumber(SearchInfo))
			{
				SQL = "Select * from sTerminal Where TerminalNum = " + SearchInfo ;
			}
			else
			{
				if (gFunction.Match.IsValidIP(SearchInfo))
				{
					SQL = "Select * from sTerminal Where tComID = '" + SearchInfo + "'" ;
				}
				else
				{
					SQL = "Select * from sTerminal Where TerminalName Like '%" + SearchInfo.Replace("'", "''") + "%'" ;
				}
			}

			// Every matching row is looked up under every root node, so several terminals can end
			// up marked.
			DataSet DS1 = dal.GetDataSet(SQL);
			if (DS1.Tables[0].Rows.Count <= 0)
			{
				MessageBox.Show("没有符合查询条件的信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Information) ;
			}
			else
			{
				for (int i = 0 ; i < this.tvData.Nodes.Count ; i++)
				{
					for (int j = 0 ; j < DS1.Tables[0].Rows.Count ; j++)
					{
						DataRow DataRow1 =DS1.Tables[0].Rows[j];
						GetDestineNode(tvData.Nodes[i], DataRow1["TerminalNum"].ToString() + "," + 
							DataRow1["tComID"].ToString());
					}
				}

				tvData.Focus();
			}
			DS1.Dispose();
			#endregion
		}

		private void GetDestineNode(TreeNode tnData, string NodeTag)
		{
			// ImageIndex 0 marks a terminal node whose Tag is a DataRow; any other node is a group
			// whose children are searched.
			if (tnData.ImageIndex == 0) 
			{
				DataRow DataRow1 = (DataRow)tnData.Tag;

				// Nodes are matched on the key "TerminalNum,tComID" built the same way as the
				// caller's NodeTag, so both fields must agree.
				if ((DataRow1["TerminalNum"].ToString() + "," + DataRow1["tComID"].ToString()).Equals(NodeTag))
				{
					// Each match is selected, checked and shown in red, and the last match found
					// keeps the selection.
					this.tvData.SelectedNode = tnData ;
					tnData.Checked = true ;
					tnData.ForeColor = Color.Red ;
				}
			} 
			else 
			{
				foreach (TreeNode tnTemp in tnData.Nodes) 
				{
					if (tnTemp.ImageIndex == 0) 
					{
						DataRow DataRow1 = (DataRow)tnTemp.Tag;
						if ((DataRow1["TerminalNum"].ToString() + "," + DataRow1["tComID"].ToString()).Equals(NodeTag))
						{
							this.tvData.SelectedNode = tnTemp ;
							tnTemp.Checked = true ;
							tnTemp.ForeColor = Color.Red ;
						}
					} 
					else 
					{
						// Only group nodes that have children are searched further, recursing as
						// deep as the tree goes.
						if (tnTemp.Nodes.Count > 0) 
						{
							GetDestineNode(tnTemp, NodeTag);
						}
					}
				} 
			}
		}

		private void txtSearchInfo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.txtSearchInfo.SelectAll() ;
		}

		private void mnuDeviceGroup_Click(object sender, System.EventArgs e)
		{
            IxroTia.Controller.frmGroupDoor FrmGroupDoor = new IxroTia.Controller.frmGroupDoor();
            FrmGroupDoor.ShowDialog();
            // The device tree is reloaded after the group dialog closes, so group changes show at
            // once.
            GetRootGroup();			// 加载设备树
		}

		private void tvData_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{

		}

		private void mnuLedBatch_Click(object sender, System.EventArgs e)
		{
			// GetSelectedTerminal is called with true; an empty result means no controller is
			// selected and nothing is sent.
			DataTable DT = GetSelectedTerminal(true);
			if (DT.Rows.Count == 0)
			{
				MessageBox.Show("请选择需要发送条屏显示的控制器！", "批量条屏显示", MessageBoxButtons.OK, MessageBoxIcon.Error) ;
				return ;
			}

			IxroTia.Tools.frmLedControl Form = new IxroTia.Tools.frmLedControl();
			if (Form.ShowDialog() != DialogResult.OK) 
			{
				return ;
			}

			#region Create Directory If No Exist
			// The LedConfig folder is created on first use, and the send is skipped when it holds
			// no files.
			if (!Directory.Exists(Application.StartupPath + "\\LedConfig"))
			{
				Directory.CreateDirectory(Application.StartupPath + "\\LedConfig");
			}
			#endregion

			DirectoryInfo OpenUrlIniDir = new DirectoryInfo(Application.StartupPath + "\\LedConfig\\");
			FileInfo[] FileAll = OpenUrlIniDir.GetFiles();
			if (FileAll.Length == 0)
			{
				return ;
			}

			#region 复位断点续传环境变量
            
			txtResult.Text = "" ;
			rtErrorReport.Visible = false;
			picMark.Visible = false ;
			this.Refresh();
			#endregion

			// Each selected controller is sent on its own connection in turn; rows whose tComID is
			// not a valid IP are skipped without a message.
			for(int i = 0; i < DT.Rows.Count; i++)
			{
				int TerminalNum = Convert.ToInt32(DT.Rows[i]["TerminalNum"]);
				string IPStr = DT.Rows[i]["tComID"].ToString() ;
				int PortNum = Convert.ToInt32(DT.Rows[i]["PortNum"]);

				if (gFunction.Match.IsValidIP(IPStr))
				{      
					#region 初始化发送数据

					// tempRemoteEP must be set before csjNetTrans, since csjConnectSocket and
					// csjSendTrans connect and send to it.
					RemoteAddress = IPAddress.Parse(IPStr);	            //must use remote ip address
					RemoteIPEndPoint = new IPEndPoint(RemoteAddress,PortNum);    
					tempRemoteEP = RemoteIPEndPoint;
					this.picInfo.Visible = true ;
					this.picInfo.Refresh();
					#endregion

					#region 连接远端设备

					byte Txcode = 1;	
					// The array passed only sets MaxNum to the file count, as case 1 reads the
					// files itself; that count includes files in the folder that are not
					// RecConfig*.ini.
					csjNetTrans(TerminalNum, RemoteIPEndPoint.Address.ToString(), RemoteIPEndPoint.Port, Txcode, new byte[FileAll.Length, 1]);
					#endregion

					this.btnStopComm.Enabled = false ;
					this.picInfo.Visible = false ;

					// The progress bar and a separator line are reset after each controller, so
					// the next one starts from a clean state.
					this.sPbNum.Value = 0 ;

					this.txtResult.SelectedText = "\r\n" + "".PadRight(100, '^') + "\r\n" ;
				}
			}
		}

		private void mnuLed_Click(object sender, System.EventArgs e)
		{
			IxroTia.Tools.frmLedControl Form = new IxroTia.Tools.frmLedControl();
			if (Form.ShowDialog() != DialogResult.OK) 
			{
				return ;
			}

			#region 复位断点续传环境变量
            
			txtResult.Text = "" ;
			rtErrorReport.Visible = false;
			picMark.Visible = false ;
			this.Refresh();
			#endregion

			#region Create Directory If No Exist
			if (!Directory.Exists(Application.StartupPath + "\\LedConfig"))
			{
				Directory.CreateDirectory(Application.StartupPath + "\\LedConfig");
			}
			#endregion

			DirectoryInfo OpenUrlIniDir = new DirectoryInfo(Application.StartupPath + "\\LedConfig\\");
			FileInfo[] FileAll = OpenUrlIniDir.GetFiles();
			if (FileAll.Length == 0)
			{
				return ;
			}

			// The selected node must be a terminal node whose Tag is a DataRow with TerminalNum,
			// tComID and PortNum.
			int TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
			string IPStr = ((DataRow)tvData.SelectedNode.Tag)["tComID"].ToString() ;
			int PortNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["PortNum"]);

			if (gFunction.Match.IsValidIP(IPStr))
			{      
				#region 初始化发送数据

				RemoteAddress = IPAddress.Parse(IPStr);	            //must use remote ip address
				RemoteIPEndPoint = new IPEndPoint(RemoteAddress,PortNum);    
				tempRemoteEP = RemoteIPEndPoint;
				this.picInfo.Visible = true ;
				this.picInfo.Refresh();
				#endregion

				#region 连接远端设备

				byte Txcode = 1;	
				csjNetTrans(TerminalNum, RemoteIPEndPoint.Address.ToString(), RemoteIPEndPoint.Port, Txcode, new byte[FileAll.Length, 1]);
				#endregion
			}

			// Unlike the batch handler, this reset and the separator run even when the IP is
			// invalid and nothing was sent.
			this.btnStopComm.Enabled = false ;
			this.picInfo.Visible = false ;

			this.sPbNum.Value = 0 ;

			this.txtResult.SelectedText = "\r\n" + "".PadRight(100, '^') + "\r\n" ;
		}
	}

	#endregion
}
