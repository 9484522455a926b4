/*
 * Builds controller trades and sends them over TCP or a serial port from the main form. Menu
 * handlers fill TradeArray with trade codes, set flags such as StopMonitor, ResultType and
 * ReceiveDataFlag, and pass the selected node's TerminalNum to TransTxcode. NetTrans connects to a
 * controller and walks TradeArray. It turns some codes into multi-step actions and takes each
 * plain trade's value from GetTxData. CommitTcpTrade and CommitComTrade send one encoded frame and
 * collect the reply in the shared ReceiveBuf and ReceiveBufLen until a byte 0xB7 ends it, then
 * hand it to ProcessData. StopComm is the shared stop signal, checked between Application.DoEvents
 * calls by the trade and receive loops.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using ADODAL;
using gFunction;

namespace IxroTia
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 下传参数的值
        /// </summary>
        private int GetTxData(byte Txcode, int TerminalNum,int DoorNum,int ReaderNum)
        {
            // Stays 0 for every code whose case does not set it, which includes all the clear,
            // query and time-calibration codes below.
            int TxData = 0;
            DataSet xDS=new DataSet();
            NormalFunction xNF;
            switch (Txcode)
            {
                // 0x93 and 0x86 both send the OpenOrClose flag as 1 or 0. Only 0x93 writes a
                // label, which names the terminal and the chosen state.
                case 0x93:
                    TxData = OpenOrClose ? 1 : 0;
                    // Labels go in through SelectedText, so they are inserted at the caret of
                    // txtResult instead of replacing its contents.
                    txtResult.SelectedText = "> 「" + TerminalNum + "」" +(OpenOrClose?"开启":"关闭")+ "主动发起功能：";
                    break;
                case 0x94:
                    txtResult.SelectedText = "> 查询主动发起功能是否开启：";
                    break;
                case 0x12:
                    txtResult.SelectedText = "> 清除权限：";
                    break;
                case 0x14:
                    txtResult.SelectedText = "> 清除时段表：";
                    break;
                case 0x18:
                    txtResult.SelectedText = "> 清除节假日表：";
                    break;
                case 0x76:
                    txtResult.SelectedText = string.Format("{0}> 清除胁迫卡：",TerminalNum);
                    break;
                case 0x86:
                    TxData = OpenOrClose ? 1 : 0;
                    break;
                case 0x1C:
                    txtResult.SelectedText = string.Format("{0}> 校准时间：",TerminalNum);
                    break;
                case 0x1D:
                    txtResult.SelectedText = "> 清除流水：";
                    break;
                case 0xE9:
                    txtResult.SelectedText = "> 清除首卡区权限：";
                    break;
                case 0x23:
                    txtResult.SelectedText = new string('-', 25) + "【同步控制器信息】" + new string('-', 25) + "\r\n";
                     // The 0x23, 0x29, 0x2C, 0x71, 0x73 and 0xF1 cases each send one column of
                     // this terminal's sTerminal row. With no row the value stays 0, and a DBNull
                     // column makes Convert.ToInt32 throw.
                     xDS = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + (TerminalNum));
                    if (xDS.Tables[0].Rows.Count > 0)
                    {
                        TxData = Convert.ToInt32(xDS.Tables[0].Rows[0]["WarnTime"]);
                    }
                    txtResult.SelectedText = "> 同步报警持续时间：";
                    break;
                case 0x29:
                     xDS = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + (TerminalNum));
                    if (xDS.Tables[0].Rows.Count > 0)
                    {
                        TxData = Convert.ToInt32(xDS.Tables[0].Rows[0]["InterLock"]);
                    }
                    txtResult.SelectedText = "> 同步门互锁方式：";
                    break;
                case 0x2C:
                     xDS = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + (TerminalNum));
                    if (xDS.Tables[0].Rows.Count > 0)
                    {
                        TxData = Convert.ToInt32(xDS.Tables[0].Rows[0]["WarnRecord"]);
                    }
                    txtResult.SelectedText = "> 同步报警流水使能标志：";
                    break;
                case 0x71:
                    xDS = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + (TerminalNum));
                    if (xDS.Tables[0].Rows.Count > 0)
                    {
                        TxData = Convert.ToInt32(xDS.Tables[0].Rows[0]["DssMode"]);
                    }
                    txtResult.SelectedText = string.Format("> 同步门磁模式：");
                    break;
                case 0x73:
                     xDS = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + (TerminalNum));
                    if (xDS.Tables[0].Rows.Count > 0)
                    {
                        TxData = Convert.ToInt32(xDS.Tables[0].Rows[0]["RelayMode"]);
                    }
                    txtResult.SelectedText = "> 同步继电器模式：";
                    break;
                case 0xF1:
                    xDS = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + (TerminalNum));
                    if (xDS.Tables[0].Rows.Count > 0)
                    {
                        TxData = Convert.ToInt32(xDS.Tables[0].Rows[0]["DoorLockDivide"]);
                    }
                    txtResult.SelectedText = "> 设置门锁状态是否分开：";
                    break;
                case 0xF2:
                    txtResult.SelectedText = "> 查询门锁状态是否分开：";
                    break;
                case 0x1E:
                    txtResult.SelectedText = "> 清空常开常闭信息：";
                    break;
                case 0x2A:
                    txtResult.SelectedText = "> 清空超级开门密码：";
                    break;
                case 0x2F:
                    txtResult.SelectedText = "> 防潜入进出门数清零：";
                    break;
                case 0x51:
                    xNF = new NormalFunction();
                    if (xNF.GetVersion().StartsWith("2009"))
                    {
                        // The door comes from the node selected in tvData, not from the DoorNum
                        // argument, so that node's Tag must be a DataRow with a DoorNum column.
                        // Door 3 gives (3 - 1) * 2 = 4 on a version starting with "2009", and 2
                        // otherwise.
                        TxData = (Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["DoorNum"]) - 1) * 2;
                    }
                    else
                    {
                        TxData = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["DoorNum"]) - 1;
                    }
                    break;
                case 0x75:
                    txtResult.SelectedText = "> 查询时段↓";
                    break;
                case 0x96:
                    txtResult.SelectedText = "> 查询扩展时段↓";
                    break;
                default:
                    TxData = 0;
                    break;
            }
            xDS.Dispose();
            return TxData;
        }
        
        #region 主动采集菜单
        /// <summary>
        /// Queues the status queries for the selected terminal. The list depends on the version
        /// prefix, the Extend_WarnFlag setting and whether the expanded time area exists.
        /// </summary>
        private void mnuCallTerminal_Click(object sender, EventArgs e)
        {
                      
            // CommitTcpTrade turns ShowQueryInfo off only while its own internal 0x3B query runs
            // and sets it back to true afterwards.
            this.ShowQueryInfo = true;
            
            ReceiveDataFlag = false;
            //操作中止
            StopMonitor = true;
            //提示完整信息
            ResultType = 2;
            //构造交易
            DataSet xDS = dal.GetDataSet("Select * from sSystemPara");
            // An empty sSystemPara table gets one default row, so the re-read below finds a row.
            // Extend_WarnFlag is not in the insert list, so its value comes from the table's
            // column default.
            if (xDS.Tables[0].Rows.Count == 0)
            {
                string xSql="Insert into sSystemPara(SuperOpenPwd,AutoReceiveTime1,AutoReceiveTime2,AutoAdjustTime,AutoExitSystem,PortNum,AutoGive,";
                xSql += "EnFirstCard,RefreshTime,DeviceJoinType,enSnapImage,enAutoListen,ccLetMeGo,ccWaitTime,ccOpenDoorTime,enToDatabase,DatabaseName,enDeadline,enClearWarrant,enSnapImageToSD) Values(";
                xSql += "'"+EncryptDecrypt.Encrypt("FFFFFF")+"','06:00','22:00',0,0,20001,0,0,30,500,0,0,0,60,30,0,'mDataTemp',0,0,0)";

                dal.ExecSQL(xSql);                            
                                
            }
            xDS.Dispose();
            xDS = dal.GetDataSet("Select * from sSystemPara");
            // If the table still has no row, TradeArray keeps whatever the previous operation left
            // in it.
            if(xDS.Tables[0].Rows.Count>0)
            {
                bool Extend_WarnFlag = (bool)xDS.Tables[0].Rows[0]["Extend_WarnFlag"];
                NormalFunction xNF=new NormalFunction();
                // In the 7878 and default branches Extend_WarnFlag adds 0xE3, 0xE4 and 0xE5, and
                // 0x3D stays last. Whenever the expanded time area exists, 0x96 is placed right
                // after 0x75. The 7878 lists carry 0x3A and 0xE6, and the default lists carry 0xF2
                // instead.
                if(xNF.GetVersion().StartsWith("7878"))
                {

                    if (Extend_WarnFlag)
                    {
                        TradeArray = new byte[] {0x30, 0x31, 0x3A, 0x3B, 0x3C, 0x3E, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94,
                            0xe6, 0xe3, 0xe4, 0xe5,0x75
                            ,0x3d};
                        if (xNF.HaveExpandTimeArea())
                        {
                            TradeArray = new byte[] {0x30, 0x31, 0x3A, 0x3B, 0x3C, 0x3E, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94,
                            0xe6, 0xe3, 0xe4, 0xe5,0x75,0x96
                            ,0x3d};
                        }
                    }
                    else
                    {
                        TradeArray = new byte[] {0x30, 0x31, 0x3A, 0x3B, 0x3C, 0x3E, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94,
                            0xe6,0x75
                            ,0x3d};
                        if (xNF.HaveExpandTimeArea())
                        {
                            TradeArray = new byte[] {0x30, 0x31, 0x3A, 0x3B, 0x3C, 0x3E, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0x94,
                            0xe6,0x75,0x96
                            ,0x3d};
                        }
                    }
                }
                else if (xNF.GetVersion().StartsWith("1111") || xNF.GetVersion().StartsWith("9999"))
                {
                    // The 1111 and 9999 list is shorter, has no 0x3D and ignores Extend_WarnFlag.
                    TradeArray = new byte[] { 0x30, 0x31,  0x3B, 0x3E, 0x43, 0x72, 0x74, 0x40, 0x41, 0x75};
                    if (xNF.HaveExpandTimeArea())
                    {
                        TradeArray = new byte[] {0x30, 0x31,  0x3B, 0x3E, 0x43, 0x72, 0x74, 0x40, 0x41, 0x75,0x96};
                    }
                } 
                else
                {
                    if (Extend_WarnFlag)
                    {
                        TradeArray = new byte[] {0x30, 0x31, 0x3B, 0x3C, 0x3E, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xF2, 0x94,
                            0xe3, 0xe4, 0xe5,0x75
                            ,0x3d};
                        if (xNF.HaveExpandTimeArea())
                        {
                            TradeArray = new byte[] {0x30, 0x31, 0x3B, 0x3C, 0x3E, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xF2, 0x94,
                            0xe3, 0xe4, 0xe5,0x75,0x96
                            ,0x3d};
                        }
                    }
                    else
                    {
                        TradeArray = new byte[] { 0x30, 0x31, 0x3B, 0x3C, 0x3E, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xF2, 0x94,
                            0x75
                            ,0x3d};
                        if (xNF.HaveExpandTimeArea())
                        {
                            TradeArray = new byte[] {0x30, 0x31, 0x3B, 0x3C, 0x3E, 0x43, 0x72, 0x74, 0x38, 0x39, 0x40, 0x41, 0x42, 0x3f, 0xF2, 0x94,
                            0x75,0x96
                            ,0x3d};
                        }
                    }
                }

            }
            xDS.Dispose();            
            // Needs a node selected in tvData whose Tag is a DataRow with a TerminalNum column.
            // The other menu handlers here read the terminal the same way.
            TransTxcode(Convert.ToInt32(((DataRow)this.tvData.SelectedNode.Tag)["TerminalNum"]));           
        }        
        #endregion

        #region 其他测试
        /// <summary>
        /// 禁止用户更改
        /// </summary>
        private void txtResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled keeps typed characters out of the box, while the
            // code can still write to it through SelectedText.
            e.Handled = true;
        }
        /// <summary>
        /// 光标放到结果上显示背景灰色，离开则显示原来的背景颜色
        /// </summary>
        private void txtResult_MouseMove(object sender, MouseEventArgs e)
        {
            this.txtResult.BackColor = Color.LightGray;
        }

        private void txtResult_MouseLeave(object sender, EventArgs e)
        {
            this.txtResult.BackColor = SystemColors.Control;
        }

        private void btnCloseInfo_Click(object sender, EventArgs e)
        {
            // In this code btnStopComm is enabled only while NetTrans walks its trade list, so
            // closing is refused during a TCP run.
            if (btnStopComm.Enabled)
            {
                MessageBox.Show("请先停止通讯！");
                return;
            }
            this.StopComm = true;
            picMark.Visible = true;
        }
        #endregion

        #region 串行口

        private void axMSComm1_OnComm(object sender,EventArgs e)
        {
        }

        /// <summary>
        /// 开启通讯串口
        /// </summary>
        /// <param name="CommPort">串口号</param>
        /// <param name="Settings">串口通讯参数：波特率，奇偶校验，数据长度，停止位</param>
        bool OpenComm(short CommPort,string Settings)
        {
            try
            {
                // The port is closed first because SerialPort does not allow PortName to change
                // while it is open. This lets the method reopen the port with new settings.
                if (SerialPort1.IsOpen) 
                { 
                    SerialPort1.Close(); 
                }

                SerialPort1.PortName = "COM" + CommPort;
                // Only the first comma-separated field is used, as the baud rate. "9600,n,8,1"
                // gives 9600, and the rest of Settings is not applied.
                SerialPort1.BaudRate = Convert.ToInt32(Settings.Split(',')[0]);
                SerialPort1.ReadTimeout = 1000;
                SerialPort1.Open();
                return true;
            }
            catch
            {
                // Any failure, such as a missing or busy port or a non-numeric first field,
                // returns false instead of throwing.
                return false;
            }
        }

        /// <summary>
        /// 关闭通讯串口
        /// </summary>
        bool ColseComm()
        {
            try
            {
                // An already closed port is left alone, so repeated calls return true.
                if (SerialPort1.IsOpen) 
                { 
                    SerialPort1.Close(); 
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion 

        #region 停止通讯
        private void btnStopComm_Click(object sender, EventArgs e)
        {
            // The NetTrans loop, WaitComm and the TCP receive loop check StopComm between steps,
            // so the trade in progress finishes before anything stops.
            StopComm = true;
            txtResult.SelectedText = "\r\n ···············停止通讯命令已接受，请等待当前交易完成！················\r\n";
            // Menus and the progress value are reset right away, before the running trade has
            // ended.
            mnuBatchOperation.Enabled = true;
            mnuCommunication.Enabled = true;
            sPbNum.Value = 0;
            mnu1111.Enabled = true;
        }
        #endregion

        #region 清除流水菜单
        /// <summary>
        /// 清除指定控制器的数据
        /// </summary>
        private void mnuClearData_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("当前交易将清空控制器内所有流水数据！\r\n\r\n确定要执行本交易吗？", "清除数据", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            
            StopMonitor = true;
            //全部提示
            ResultType = 1;
            // A single 0x1D trade, which GetTxData gives the value 0.
            TradeArray = new byte[]{0x1D};
            TransTxcode(Convert.ToInt32(((DataRow)this.tvData.SelectedNode.Tag)["TerminalNum"]));                        
        }
        #endregion

        #region 查询流水

        private void mnuQueryDataCount_Click(object sender, EventArgs e)
        {
          
            ReceiveDataFlag = false;
            //操作中止
            StopMonitor = true;
            //全部提示
            ResultType = 1;
            //构造交易
            TradeArray = new byte[]{0x31};
            // Same 0x31 trade that ReceiveData sends, but here ReceiveDataFlag is false and
            // ResultType is 1.
            TransTxcode(Convert.ToInt32(((DataRow)this.tvData.SelectedNode.Tag)["TerminalNum"]));
            
        }

        #endregion

        #region 采集数据
       
        private void mnuReceiveData_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定采集数据？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // xTopNumber is reset to 0 before each manual collection.
                xTopNumber = 0;
                ReceiveData(Convert.ToInt32(((DataRow)this.tvData.SelectedNode.Tag)["TerminalNum"]));
            }
        }

        void ReceiveData(int TerminalNum)
        {
            // ReceiveDataFlag is true only while TransTxcode runs and is reset afterwards.
            // mnuQueryDataCount_Click sends the same 0x31 trade with it false.
            ReceiveDataFlag = true;
            //操作中止
            StopMonitor = true;

            ResultType = 2;

            // With OpenOrClose cleared, a later 0x93 or 0x86 sends 0 unless the flag is set again.
            OpenOrClose = false;
            //构造交易
            TradeArray = new byte[]{0x31};
            TransTxcode(TerminalNum);

            ReceiveDataFlag = false;
        }

        /// <summary>
        /// Packs the count above the start index. DataCount 10, xMoveLeft 16 and StartData 5 give
        /// (10 &lt;&lt; 16) + 5 = 655365, and bits shifted past bit 31 are lost. The trade uses the
        /// socket and ServerIP that NetTrans set up.
        /// </summary>
        bool DataWalker(int TerminalNum, int DataCount, int StartData, string xIP, int PortNum,int xMoveLeft)
        {
            //发送消息
            return CommitTcpTrade(0xD0, ((DataCount << xMoveLeft) + StartData), TerminalNum, null, PortNum);
        }

        #endregion

        #region 下载权限
        private void mnuInstepTerminal_Click(object sender, EventArgs e)
        {

            StopMonitor = true;
            ResultType = 2;

            //构造交易
            NormalFunction xNF = new NormalFunction();
            // 0x22 is run by DownloadDoorInfo inside NetTrans. 0x23, 0x29, 0x2C, 0x71, 0x73 and
            // 0xF1 take their values from sTerminal through GetTxData, and 0x1E, 0x2A, 0x18 and
            // 0x14 send 0. The 1111 and 9999 list drops 0x29, 0x1E, 0x2A and 0x18, and only the
            // default list has 0xF1.
            if(xNF.GetVersion().StartsWith("7878"))
            {
                TradeArray = new byte[] { 0x23, 0x29, 0x2C, 0x71, 0x73, 0x1E, 0x2A, 0x22, 0x18, 0x14 };
            }
            else if (xNF.GetVersion().StartsWith("1111") || xNF.GetVersion().StartsWith("9999"))
            {
                TradeArray = new byte[] { 0x23, 0x2C, 0x71, 0x73, 0x22, 0x14 };
            }
            else
            {
                TradeArray = new byte[] { 0x23, 0x29, 0x2C, 0x71, 0x73, 0x1E, 0x2A, 0x22, 0x18, 0x14, 0xF1 };
            }
            TransTxcode(Convert.ToInt32(((DataRow)this.tvData.SelectedNode.Tag)["TerminalNum"]));
            
        }
        #endregion
        
        #region 通讯处理公共方法

        /// <summary>
        /// 通过串口提交交易
        /// </summary>
        bool CommitComTrade(byte xTxcode, int xTxData, int xTerminalNum, byte[] DataBuff)
        {
            // The 100 ms pause and DoEvents give the first reply bytes a chance to arrive before
            // the wait starts.
            SendComTrans(xTerminalNum, xTxcode, xTxData, DataBuff);
            Sleep(100);
            Application.DoEvents();
            // When StopComm is already set, the wait is skipped, but any bytes that came in during
            // the pause are still processed.
            if (!StopComm)
            {
                if (!WaitComm(5)) { ReceiveBufLen = 0; }
            }
            sPb.Value = 0;
            // A timeout, even with part of a frame received, or nothing received after a stop
            // counts as failure and skips ProcessData.
            if (ReceiveBufLen == 0)
            {
                return false;
            }
            // The last two arguments are false and 0 here, where CommitTcpTrade passes true and
            // its port.
            ProcessData(xTxcode, xTerminalNum, false, 0);
            return true;
        }

        /// <summary>
        /// 等待串口返回数据
        /// </summary>
        /// <param name="WaitSeconds">等待秒数</param>
        bool WaitComm(int WaitSeconds)
        {
            try
            {
                DateTime StartTime = DateTime.Now;
                sPb.Value = 0;
                sPb.Maximum = WaitSeconds;
                do
                {
                    // A stop leaves the loop and returns true even with no reply, so callers must
                    // check ReceiveBufLen, as CommitComTrade does.
                    if (StopComm)
                    {
                        break;
                    }
                    // Nothing in this loop writes ReceiveBuf or ReceiveBufLen. They can change
                    // only while DoEvents lets other handlers run.
                    Application.DoEvents();
                    TimeSpan Span = DateTime.Now.Subtract(StartTime);
                    // Span.Seconds is the whole-seconds part of the elapsed time. With WaitSeconds
                    // 5, the timeout fires once 6 seconds have passed.
                    if (Span.Seconds > WaitSeconds)
                    {
                        txtResult.SelectedText = "通讯超时！\r\n";
                        sPb.Value = 0;
                        return false;
                    }
                    // A "…… " marker is added each time a new whole second starts, before the
                    // progress bar moves to it.
                    if (Span.Seconds > sPb.Value)
                    {
                        txtResult.SelectedText += "…… ";
                    }
                    sPb.Value = Span.Seconds;
                } while (ReceiveBufLen <= 0 || ReceiveBuf[ReceiveBufLen - 1] != 0xB7);
                return true;
            }
            catch
            {
                // Any exception returns false, which CommitComTrade treats the same as a timeout.
                return false;
            }
        }

        /// <summary>
        /// 通过串口发送交易
        /// </summary>
        void SendComTrans(int TerminalNum, byte Txcode, int TxcodeData, byte[] DataBuff)
        {
            ReceiveBuf.Initialize();
            // ReceiveBufLen is zeroed before the write, so the wait that follows cannot take an
            // earlier reply for this one.
            ReceiveBufLen = 0;
            Trade xTrade = new Trade();
            // Trade.Encoder builds the whole frame from the terminal, code, value and the optional
            // data buffer.
            byte[] SendBuff = xTrade.Encoder(TerminalNum, Txcode, TxcodeData, DataBuff);
            SerialPort1.Write(SendBuff, 0, SendBuff.Length);
        }

        /// <summary>
        /// 通过TCP连接控制器并依次执行交易数组中的交易
        /// </summary>
        bool NetTrans(int xTerminalNum, string xIP, int PortNum)
        {
            // ServerIP is stored so that CommitTcpTrade can reconnect to the same controller when
            // a trade fails.
            ServerIP = xIP;
            // Starting at -1 makes the first pass attempt 0. Connects are tried at 0, 1 and 2, and
            // the pass that reaches 3 gives up.
            int ErrCount = -1;
            bool Connected = false;
            while (!Connected)
            {
                txtResult.SelectedText = xTerminalNum + "> 正在连接设备……\r\n";
                ErrCount++;
                if (ErrCount > 2)
                {
                    // Batch and automatic runs log the failure to the result box instead of
                    // blocking on a message box.
                    if (IsBatchOption || ReceiveDataFlagAuto)
                    {
                        txtResult.SelectedText = xTerminalNum + "> TCP通讯故障，暂时无法连接！\r\n";
                    }
                    else
                    {
                        MessageBox.Show(xTerminalNum + "> TCP通讯故障，暂时无法连接！", "TCP通讯故障", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    return false;
                }
                xSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Receives wait at most 3000 ms, and CommitTcpTrade uses this timeout as its reply
                // window.
                xSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 3000);
                //远程ip地址
                RemoteAddress = IPAddress.Parse(xIP);
                //远程端口
                RemoteIPEndPoint = new IPEndPoint(RemoteAddress, PortNum);

                tempRemoteEP = RemoteIPEndPoint;
                // A non-blocking connect lets the wait be bounded by the 1 s Poll below instead of
                // the system connect timeout.
                xSocket.Blocking = false;
                try
                {
                    xSocket.Connect(tempRemoteEP);
                    Connected = true;
                }
                catch (SocketException ex)
                {
                    //WSAEWOULDBLOCK 错误代码 10035
                    if (ex.NativeErrorCode.Equals(10035) && xSocket.Poll(1000000, SelectMode.SelectWrite) && (int)xSocket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error) == 0)
                    {
                        // The WSAEWOULDBLOCK (10035) error of a non-blocking connect counts as
                        // success when the socket turns writable within 1,000,000 µs and SO_ERROR
                        // reads 0. The socket is then switched back to blocking for the trades.
                        xSocket.Blocking = true;
                        Connected = true;
                    }
                    else if (ReceiveDataFlagAuto)
                    {
                        // Automatic collection gives up after the first failed connect and logs a
                        // timestamped line to rtErrorReport instead of retrying.
                        xSocket.Close();
                        rtErrorReport.SelectedText = xTerminalNum + "：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + " 自动采集数据时，TCP通讯失败！\r\n";
                        rtErrorReport.Visible = true;
                        return false;
                    }
                    else
                    {
                        xSocket.Close();
                        // Other failures wait 3 s and retry with a fresh socket.
                        Sleep(3000);
                    }
                }
            }

            // btnStopComm stays enabled only while the trade list runs, and btnCloseInfo_Click
            // relies on this.
            btnStopComm.Enabled = true;
            foreach (byte xTxcode in TradeArray)
            {
                // The stop is checked before each trade, so a trade already sent runs to its end.
                if (StopComm)
                {
                    break;
                }
                NormalFunction xNF = new NormalFunction();
                // Codes that CheckTxcode rejects for this terminal are skipped, and the notice
                // appears only for ResultType 1 or 3.
                if (!xNF.CheckTxcode(xTerminalNum, xTxcode))
                {
                    if (ResultType == 1 || ResultType == 3)
                    {
                        MessageBox.Show("该交易在板卡属性中未被支持！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (xTxcode == 0x22)
                {
                    DownloadDoorInfo(xTerminalNum, true);
                }
                else if (xTxcode == 0x88)
                {
                    InstepWarrant(xTerminalNum, true);
                }
                else if (xTxcode == 0x01)
                {
                    // The first decimal digit of the terminal number is the door count, so
                    // terminal 4123 loops over doors 0 to 3. Each door sends 0x22 directly with
                    // its index in the high byte. Door 2 on a 0801 or 2009 version sends (2 << 8)
                    // + 6 = 518.
                    for (int i = 0; i < Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++)
                    {
                        string Version = xNF.GetVersion();
                        if (Version.StartsWith("0801") || Version.StartsWith("2009"))
                        {
                            txtResult.SelectedText = "> 初始化" + (i + 1) + "号门出门延时时间(0.6秒)：";
                            CommitTcpTrade(0x22, (i << 8) + 6, xTerminalNum, null, PortNum);
                        }
                        else
                        {
                            txtResult.SelectedText = "> 初始化" + (i + 1) + "号门出门延时时间(3秒)：";
                            CommitTcpTrade(0x22, (i << 8) + 3, xTerminalNum, null, PortNum);
                        }
                    }
                }
                else if (xTxcode == 0x02)
                {
                    // Same per-door loop for the open-door timeout, sending 0xE1 with the value 4.
                    for (int i = 0; i < Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)); i++)
                    {
                        txtResult.SelectedText = "> 初始化" + (i + 1) + "号门开门超时时间(4秒)：";
                        CommitTcpTrade(0xE1, (i << 8) + 4, xTerminalNum, null, PortNum);
                    }
                }
                else if (xTxcode == 0x03)
                {
                    txtResult.SelectedText = "> 初始化报警延时时间(10秒)：";
                    // Sends trade 0x23 with a fixed 10, unlike a queued 0x23, which takes WarnTime
                    // from sTerminal through GetTxData.
                    CommitTcpTrade(0x23, 10, xTerminalNum, null, PortNum);
                }
                else if (xTxcode == 0x08)
                {
                    // 0x08 sends its payload from gDataBuff0x08 with value 0.
                    CommitTcpTrade(xTxcode, 0, xTerminalNum, gDataBuff0x08, PortNum);
                }
                else
                {
                    // GetTxData also writes the code's label. CommitTcpTrade returns false only
                    // after its reconnects run out or the 0x10/0x11 record check fails, and the
                    // no-reply note appears only when ResultType is 2 or more.
                    if (!CommitTcpTrade(xTxcode, GetTxData(xTxcode, xTerminalNum, 0, 0), xTerminalNum, null, PortNum) && ResultType >= 2)
                    {
                        // Convert.ToString with base 16 gives lowercase hex without padding, so
                        // 0x1D prints as 0x1d.
                        txtResult.SelectedText = "∶0x" + Convert.ToString(xTxcode, 16) + "交易 无返回！\r\n";
                    }
                }
            }
            btnStopComm.Enabled = false;
            try
            {
                // Shutdown can throw when the connection is already gone. The exception is ignored
                // so the method still finishes.
                xSocket.Shutdown(SocketShutdown.Both);
                xSocket.Close();
            }
            catch
            {
            }
            xSocket.Close();
            // Returns true once connected, even when StopComm ended the list early or some trades
            // got no reply.
            return true;
        }

        /// <summary>
        /// 通过TCP提交交易，失败时重新连接
        /// </summary>
        bool CommitTcpTrade(byte xTxcode, int xTxData, int xTerminalNum, byte[] DataBuff, int PortNum)
        {
            // Each outer pass reconnects if needed, then sends the frame once and reads the reply.
            // With no reply it sets Reconnect and goes round again, so the trade is resent on a
            // fresh connection until it answers or the reconnects run out.
            bool Reconnect = false;
            int ErrCount = 0;
            while (true)
            {
                if (Reconnect)
                {
                    // Before 0x10 or 0x11 is resent, a 0x3B query reads the controller's record
                    // counts, with ShowQueryInfo off while it runs. The query goes through
                    // SendTrans and so back into this method.
                    if (xTxcode == 0x10 || xTxcode == 0x11)
                    {
                        ShowQueryInfo = false;
                        if (!SendTrans(true, xTerminalNum, 0x3B, 0, null, PortNum))
                        {
                            ShowQueryInfo = true;
                            return false;
                        }
                        ShowQueryInfo = true;
                        // The reply to 0x3B is copied out of ReceiveBuf and decoded by
                        // Trade.Decoder into OutData.
                        byte[] RecvData = new byte[ReceiveBufLen];
                        Array.Copy(ReceiveBuf, RecvData, ReceiveBufLen);
                        byte[] OutData = null;
                        Trade xDecoder = new Trade();
                        xDecoder.Decoder(RecvData, xTerminalNum, ref OutData);
                        // A decoded reply shorter than 4 bytes fails the trade.
                        if (OutData.Length < 4)
                        {
                            return false;
                        }
                        // Adds two big-endian 16-bit counts: bytes 01 02 00 10 give 258 + 16 =
                        // 274. If the sum exceeds sPbNum.Tag, the method returns true without
                        // resending and without calling ProcessData.
                        int RecordCount = (OutData[0] << 8) + OutData[1] + (OutData[2] << 8) + OutData[3];
                        if (RecordCount > Convert.ToInt32(sPbNum.Tag))
                        {
                            return true;
                        }
                    }
                    Reconnect = false;
                    ErrCount++;
                    // ErrCount grows by one per reconnect, so at most three reconnects are tried
                    // before the method returns false.
                    if (ErrCount > 3)
                    {
                        return false;
                    }
                    try
                    {
                        // If Shutdown, Close or the new socket setup throws, the outer catch waits
                        // 3 s and counts the pass as another reconnect attempt.
                        xSocket.Shutdown(SocketShutdown.Both);
                        xSocket.Close();
                        Sleep(125);

                        xSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        xSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 3000);
                        //远程ip地址
                        RemoteAddress = IPAddress.Parse(ServerIP);
                        //远程端口
                        RemoteIPEndPoint = new IPEndPoint(RemoteAddress, PortNum);

                        tempRemoteEP = RemoteIPEndPoint;
                        xSocket.Blocking = false;
                        try
                        {
                            xSocket.Connect(tempRemoteEP);
                        }
                        catch (SocketException ex)
                        {
                            //WSAEWOULDBLOCK 错误代码 10035
                            if (!ex.NativeErrorCode.Equals(10035) || !xSocket.Poll(1000000, SelectMode.SelectWrite) || (int)xSocket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error) != 0)
                            {
                                // Uses the same non-blocking connect test as NetTrans. A failure
                                // waits 3 s and counts as another reconnect attempt.
                                Sleep(3000);
                                Reconnect = true;
                                continue;
                            }
                            xSocket.Blocking = true;
                        }
                    }
                    catch
                    {
                        Sleep(3000);
                        Reconnect = true;
                        continue;
                    }
                }

                bool SendErr = false;
                bool RestartTrade = false;
                sPb.Value = 0;
                sPb.Maximum = 3;
                // The loop allows three passes, but every path leaves it after one send. Success
                // breaks at its end, and an error pass is followed by a pass that sees SendErr,
                // waits 3 s and restarts the outer loop to reconnect.
                int RetryCount = 3;
                for (int i = 0; i < RetryCount; i++)
                {
                    if (SendErr)
                    {
                        Sleep(3000);
                        RestartTrade = true;
                        break;
                    }
                    // ReceiveBufLen is cleared before each send, so an old value cannot pass as
                    // this trade's reply.
                    ReceiveBuf.Initialize();
                    ReceiveBufLen = 0;
                    Trade xTrade = new Trade();
                    byte[] SendBuff = xTrade.Encoder(xTerminalNum, xTxcode, xTxData, DataBuff);
                    try
                    {
                        xSocket.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, tempRemoteEP);
                    }
                    catch
                    {
                        SendErr = true;
                        Reconnect = true;
                        continue;
                    }
                    // The second decimal digit of the terminal number decides the pause before
                    // reading. Terminal 4723 reads at once, while 4123 and 4 wait 125 ms.
                    if (xTerminalNum.ToString().Length < 2 || xTerminalNum.ToString().Substring(1, 1) != "7")
                    {
                        Sleep(125);
                    }
                    try
                    {
                        // Chunks are gathered in the 1024-byte RecvBuff until one ends with 0xB7,
                        // for up to ReceiveTimeout, which is 3000 ms on sockets made here.
                        byte[] RecvBuff = new byte[1024];
                        int RecvLen = 0;
                        DateTime StartTime = DateTime.Now;
                        while (DateTime.Now.Subtract(StartTime).TotalMilliseconds < xSocket.ReceiveTimeout)
                        {
                            Application.DoEvents();
                            if (StopComm)
                            {
                                break;
                            }
                            try
                            {
                                // A receive error is written to the console and does not end the
                                // loop.
                                ReceiveBufLen = xSocket.ReceiveFrom(ReceiveBuf, ReceiveBuf.Length, SocketFlags.None, ref tempRemoteEP);
                            }
                            catch
                            {
                                Console.WriteLine("Socket Receive Error!");
                            }
                            // A zero length means the peer closed the connection or nothing was
                            // read, and the loop stops waiting.
                            if (ReceiveBufLen <= 0)
                            {
                                break;
                            }
                            // A reply that would overflow either buffer is dropped by zeroing
                            // ReceiveBufLen. The outer loop treats that as no reply and
                            // reconnects.
                            if (RecvLen + ReceiveBufLen > RecvBuff.Length || RecvLen + ReceiveBufLen > ReceiveBuf.Length)
                            {
                                ReceiveBufLen = 0;
                                break;
                            }
                            for (int k = 0; k < ReceiveBufLen; k++)
                            {
                                RecvBuff[RecvLen++] = ReceiveBuf[k];
                            }
                            // The gathered frame is copied back to the start of ReceiveBuf, and
                            // ReceiveBufLen becomes its full length for ProcessData. CopyTo copies
                            // all 1024 bytes of RecvBuff, so ReceiveBuf must be at least that long
                            // or the copy throws.
                            if (ReceiveBufLen > 1 && ReceiveBuf[ReceiveBufLen - 1] == 0xB7)
                            {
                                RecvBuff.CopyTo(ReceiveBuf, 0);
                                ReceiveBufLen = RecvLen;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception while reading waits 3 s, advances the progress bar and
                        // marks the connection for renewal.
                        Sleep(3000);
                        Reconnect = true;
                        SendErr = true;
                        sPb.Value += 1;
                        continue;
                    }
                    // Reached when the receive loop ends without an exception, so only one send
                    // happens per outer pass.
                    break;
                }
                // Goes back to the top with Reconnect set, so the connection is renewed before the
                // trade is sent again.
                if (RestartTrade)
                {
                    continue;
                }
                sPb.Value = 0;
                if (SendErr)
                {
                    Sleep(3000);
                    continue;
                }
                // Any nonzero ReceiveBufLen counts as a reply. Zero leads to a reconnect and a
                // resend.
                if (ReceiveBufLen != 0)
                {
                    break;
                }
                Reconnect = true;
            }
            // The last two arguments are true and the port, where CommitComTrade passes false and
            // 0.
            ProcessData(xTxcode, xTerminalNum, true, PortNum);
            return true;
        }
        
        /// <summary>
        /// 发送指定的交易
        /// </summary>
        /// <param name="IsTcp">是否是TCP通讯</param>
        /// <param name="TerminalNum">控制器号</param>
        /// <param name="TxData">交易数据</param>
        bool SendTrans(bool IsTcp, int TerminalNum, byte TxCode, int TxData, byte[] DataBuff, int PortNum)
        {
            // Picks the TCP or the serial path. Each path sends one frame and passes any reply it
            // gets to ProcessData.
            if (IsTcp)
            {
                return CommitTcpTrade(TxCode, TxData, TerminalNum, DataBuff, PortNum);
            }
            return CommitComTrade(TxCode, TxData, TerminalNum, DataBuff);
        }
        #endregion
    }
}
