/*
 * Device-specific menu and button handlers for the main form. They send commands to controllers
 * over the network or a serial port, edit database tables for opening teams and departments, and
 * can replace this form with the main form that matches the configured version. Most device
 * commands follow one pattern: set StopMonitor, ResultType and TradeArray (sometimes also
 * ReceiveDataFlag, OpenOrClose or gDataBuff0x08), then call TransTxcode with the terminal number
 * from the DataRow in the selected tree node's Tag. The static ReceiveBuf and ReceiveBufLen are
 * shared by every instance and are filled by the serial DataReceived handler.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;

using gFunction;
using MyTrans2013;
using ADODAL;
using System.IO.Ports;

namespace IxroTia
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        //日志数据结构
        internal struct mData
        {
            public string CardID;
            public string sDateTime;
            public int TerminalNum;
            public int DoorNum;
            public int ReaderNum;
            public string OperaResult;
            public int OperaCode;
            public string Account;
        }

        /// <summary>
        /// Static, so every frmMain instance shares this 1024-byte buffer; the serial handler never
        /// lets ReceiveBufLen go past its length.
        /// </summary>
        static byte[] ReceiveBuf = new byte[1024];
        static int ReceiveBufLen = 0;
        public static int UserCardAB = 99; //1:A 2：B 默认启动属于AB视图

        #region 事件定义
        /// <summary>
        /// Builds and sends a one-record packet: byte 15 as the record address, then the
        /// incremented gCount padded to six digits. For example, gCount 6 becomes 7, then "000007",
        /// then 12 bytes, so b is 1 by 13.
        /// </summary>
        private void btnToOld_Click(object sender, System.EventArgs e)
        {
            string xSetting = "203.0.113.114";
            int xPortNum = 15000;
            int xTerminalNum = 10001;
            int i = 0;
            // The pre-increment changes the shared gCount on every click and every timer2 tick, so
            // each send carries the next number.
            string Args = "15·" + (++gCount).ToString();

            // Unicode encoding uses two bytes per character, so the six padded digits always give
            // 12 bytes unless the count grows past six digits.
            byte[] ASendBuff = System.Text.Encoding.Unicode.GetBytes(Args.Split('·')[1].PadLeft(6, '0'));

            byte[,] b;
            int Length;

            this.txtResult.Text = "";
            this.rtErrorReport.Visible = false;
            this.picMark.Visible = false;
            this.Refresh();

            // If the setting is not a valid IP address, nothing is sent and the result area simply
            // stays cleared.
            if (gFunction.Match.IsValidIP(xSetting))
            {
                RemoteAddress = IPAddress.Parse(xSetting);
                RemoteIPEndPoint = new IPEndPoint(RemoteAddress, xPortNum);
                // RemoteAddress, RemoteIPEndPoint and tempRemoteEP are form-level fields, so this
                // click also changes the endpoint any other code reads from them.
                tempRemoteEP = RemoteIPEndPoint;

                this.picInfo.Visible = true;
                this.picInfo.Refresh();

                #region 三分割包变长数据
                // Length is the number of rows in b, passed to csjNetTrans as a byte.
                Length = 1;
                b = new byte[1, ASendBuff.Length + 1];
                // The text before the separator ("15") becomes the single address byte 15.
                b[0, 0] = Convert.ToByte(Convert.ToInt32(Args.Split('·')[0])); //记录地址
                for (i = 0; i < ASendBuff.Length; i++)
                {
                    b[0, i + 1] = ASendBuff[i];
                }
                #endregion

                csjNetTrans(xTerminalNum, RemoteIPEndPoint.Address.ToString(), RemoteIPEndPoint.Port, (byte)Length, b);
                this.btnStopComm.Enabled = false; //无模态

                this.picInfo.Visible = false;
                this.sPbNum.Value = 0;
                // SelectedText inserts at the caret, so the line of 100 '^' characters separates
                // this run's output from the next.
                this.txtResult.SelectedText = "\r\n" + "".PadRight(100, '^') + "\r\n";
            }
        }

        /// <summary>
        /// Each tick repeats btnToOld_Click with the sender and arguments of the tick.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            this.btnToOld_Click(sender, e);
        }

        /// <summary>
        /// The prompt repeats until the input matches the fixed code, which opens frmVersion, or
        /// until the dialog is closed without OK, which returns without opening it.
        /// </summary>
        private void menuStrip1_DoubleClick(object sender, System.EventArgs e)
        {
            IxroTia.Tools.frmInputBox x = new IxroTia.Tools.frmInputBox();
            x.Caption = "本单元为开发商操作";
            x.Prompt = "请输入密码：";
            x.PasswordChar = "*";
            x.MaxLength = 7;
            do
            {
                // Clearing the default text on every pass means a rejected entry is not shown
                // again.
                x.DefaultText = "";
                if (x.ShowDialog() != DialogResult.OK) return;

                if (x.InputText.Equals("3682017")) break;

                MessageBox.Show("密码填写错误，请重输！", "输入密码", MessageBoxButtons.OK, MessageBoxIcon.Error);

            } while (true);

            frmVersion y = new frmVersion();
            y.ShowDialog();
        }

        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads no more than the free space. With ReceiveBufLen at 1000 and 50 bytes waiting,
            // n is 24. When the buffer is full, n is 0 and the bytes stay in the port.
            int n = Math.Min(((SerialPort)sender).BytesToRead, ReceiveBuf.Length - ReceiveBufLen);
            if (n <= 0) return;
            // Read may return fewer bytes than requested, so the count it returns is added, not n.
            ReceiveBufLen += SerialPort1.Read(ReceiveBuf, ReceiveBufLen, n);
        }

        //发送和接收数据
        //8080控制器
        private byte[] SendTrans2013(bool isTcp,int xTerminalNum,string xIP,string xSetting,int xPortNum,byte Txcode,int TxData)
        {
            // Stays null when the socket or port cannot be opened or no reply arrives. Otherwise
            // it ends up holding the decoded reply.
            byte[] Array = null;
            //生成指令
            gFunction.Trade aTrade = new gFunction.Trade();
            // Only the first five decimal digits form the trade terminal number; for example,
            // 1000123 becomes 10001. A number with fewer than five digits is used whole.
            Int32 TradeTerminalNum = Convert.ToInt32(xTerminalNum.ToString().Substring(0, Math.Min(5, xTerminalNum.ToString().Length)));
            // The frame is encoded with the shortened terminal number, the command code and the
            // data value.
            byte[] byteMsg = aTrade.Encoder(TradeTerminalNum, Txcode, TxData, null);

            if (isTcp)
            {
                ToSocket st = new ToSocket();
                if (st.csjConnectSocket(xIP, xPortNum))
                {
                    // The socket is disconnected right after this single exchange, so each call
                    // opens a new connection.
                    Array = st.csjSendTrans(TradeTerminalNum, byteMsg, 3);
                    st.csjDisConnectSocket();
                }
            }
            else
            {
                ToCom st = new ToCom();
                // In the serial branch, xIP must be an integer and xSetting must start with an
                // integer before any comma, or Convert.ToInt32 throws a FormatException.
                if (st.ComOpen(Convert.ToInt32(xIP), Convert.ToInt32(xSetting.Split(',')[0]), 1000))
                {
                    Array = st.SendMsg(byteMsg, 3);
                }
            }

            if (Array != null)
            {
                // Decoder writes its result back through the ref argument, replacing the raw bytes
                // with the decoded content.
                aTrade.Decoder(Array, TradeTerminalNum, ref Array);
            }
            return Array;
        }
        #endregion

        #region 萨基姆温控发送及响应数据包
        /// <summary>
        /// Needs a selected node whose Tag is a DataRow with a TerminalNum column. With no
        /// selection, SelectedNode is null and the handler throws.
        /// </summary>
        private void tmTemperatureQuery_Click(object sender, EventArgs e)
        {
            ReceiveDataFlag = false;
            StopMonitor = true;
            ResultType = 1;
            TradeArray = new byte[] { 0x0A };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        /// <summary>
        /// Same sequence as the temperature query, but with command code 0x09.
        /// </summary>
        private void tmTemperatureParaQuery_Click(object sender, EventArgs e)
        {
            ReceiveDataFlag = false;
            StopMonitor = true;
            ResultType = 1;
            TradeArray = new byte[] { 0x09 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        /// <summary>
        /// The dialog returns cool, hot and humidity values as one comma-separated string in
        /// AccessibleDescription. Each is packed into three bytes of gDataBuff0x08: a sign flag,
        /// then two digit bytes.
        /// </summary>
        private void tmTemperatureParaSet_Click(object sender, EventArgs e)
        {
            IxroTia.Terminal.frmTempertureParaSet x = new IxroTia.Terminal.frmTempertureParaSet();
            if (x.ShowDialog() == DialogResult.OK)
            {
                int CoolTemperature = Convert.ToInt32(x.AccessibleDescription.Split(',')[0]);
                int HotTemperature = Convert.ToInt32(x.AccessibleDescription.Split(',')[1]);
                decimal HumidityTemperature = Convert.ToDecimal(x.AccessibleDescription.Split(',')[2]);

                // Convert.ToByte(text, 16) reads the decimal digits as hex. For -18, the sign byte
                // is 1, the high byte is 0x00 and the low byte is 0x18. A part of 100 or more
                // overflows a byte and throws an OverflowException.
                this.gDataBuff0x08[2] = System.Convert.ToByte(Convert.ToString(Math.Abs(CoolTemperature) % 256), 16);
                this.gDataBuff0x08[1] = System.Convert.ToByte(Convert.ToString(Math.Abs(CoolTemperature) / 256), 16);
                this.gDataBuff0x08[0] = System.Convert.ToByte((CoolTemperature < 0) ? 1 : 0);

                this.gDataBuff0x08[5] = System.Convert.ToByte(Convert.ToString(Math.Abs(HotTemperature) % 256), 16);
                this.gDataBuff0x08[4] = System.Convert.ToByte(Convert.ToString(Math.Abs(HotTemperature) / 256), 16);
                this.gDataBuff0x08[3] = System.Convert.ToByte((HotTemperature < 0) ? 1 : 0);

                // For 45.25, the hundredths 4525 % 100 = 25 give 0x25 and the whole part 45 gives
                // 0x45. Convert.ToInt32 rounds a decimal to the nearest even integer rather than
                // truncating, so 45.5 gives 46.
                this.gDataBuff0x08[8] = System.Convert.ToByte(Convert.ToString(Math.Abs(Convert.ToInt32(HumidityTemperature * 100) % 100)), 16);
                this.gDataBuff0x08[7] = System.Convert.ToByte(Convert.ToString(Math.Abs(Convert.ToInt32(HumidityTemperature)) % 256), 16);
                this.gDataBuff0x08[6] = System.Convert.ToByte((HumidityTemperature < 0) ? 1 : 0);

                ReceiveDataFlag = false;
                StopMonitor = true;
                ResultType = 1;
                // gDataBuff0x08 is fully filled before TransTxcode runs with code 0x08.
                TradeArray = new byte[] { 0x08 };

                TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
            }
        }
        #endregion

        #region SCA6730智能梯控菜单
        private void tsInstepTime_Click(object sender, EventArgs e)
        {
            IxroTia.Controller.frmTimeSet78786 Obj = new Controller.frmTimeSet78786();
            // The terminal number is passed to the time-setting form as text in
            // AccessibleDescription.
            Obj.AccessibleDescription = ((DataRow)tvData.SelectedNode.Tag)["TerminalNum"].ToString();
            Obj.ShowDialog();
        }

        private void tmGroup7202_Click(object sender, EventArgs e)
        {
            // The team table is prepared before frmTeamSet2 opens.
            CreateOpenDoorTeam2014();

            IxroTia.Terminal7202.frmTeamSet2 x = new IxroTia.Terminal7202.frmTeamSet2();
            x.ShowDialog();
        }

        private void tmTeamSet_Click(object sender, EventArgs e)
        {
            IxroTia.Terminal7202.frmTeamSet x = new Terminal7202.frmTeamSet();
            x.TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            x.TerminalNode = this.tvData.SelectedNode;
            x.ShowDialog();
        }

        private void tmTeamCopy_Click(object sender, EventArgs e)
        {
            // The first statement clears every copy mark and the second marks only the selected
            // terminal's rows. The paste item is shown when ExecSQL's result converts to true,
            // meaning it is nonzero.
            string[] SQL = new string[]{  "Update mOpenDoorTeam2014 Set isCopy = 0",
                                          "Update mOpenDoorTeam2014 Set isCopy = 1 Where TerminalNum = " + Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"])};
            tmTeamPaste.Visible = Convert.ToBoolean(dal.ExecSQL(SQL));
        }

        private void tmTeamPaste_Click(object sender, EventArgs e)
        {
            int TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            // Inserts a copy of each marked row under this terminal, with the last two columns set
            // to 0. Rows already belonging to this terminal are excluded, so pasting onto the
            // terminal that was copied inserts nothing and falls to the message below.
            string SQL = "Insert into mOpenDoorTeam2014 Select TeamID,"  + TerminalNum +
                                                                 ",Account1,CardID1,Account2,CardID2,sTime,eTime,0,0 from mOpenDoorTeam2014 " +
                                                                 "Where isCopy = 1 and TerminalNum <> " + TerminalNum;

            if(dal.ExecSQL(SQL) > 0)
            {
                // A successful paste clears every mark, so another paste needs a new copy first.
                dal.ExecSQL("Update mOpenDoorTeam2014 Set isCopy = 0");
                tmTeamPaste.Visible = false;

                if (MessageBox.Show("粘贴完成，需要现在查看结果吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                IxroTia.Terminal7202.frmTeamSet x = new Terminal7202.frmTeamSet();
                x.TerminalNum = TerminalNum;
                x.TerminalNode = this.tvData.SelectedNode;
                x.ShowDialog();

                tmTeamPaste.Visible = false;
            }
            else
            {
                 MessageBox.Show("没有组队权限被粘贴，请核对是否是同一控制器进行复制！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Unlike the temperature handlers, the 0x86 and 0x87 handlers leave ReceiveDataFlag as it
        /// is.
        /// </summary>
        private void tmSpecialQuery_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 1;
            TradeArray = new byte[] { 0x87 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        private void tmSpecialOpen_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 1;
            // Open and close send the same code 0x86; only OpenOrClose tells them apart.
            OpenOrClose = true;
            TradeArray = new byte[] { 0x86 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        private void tmSpecialClose_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 1;
            OpenOrClose = false;
            TradeArray = new byte[] { 0x86 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }
        #endregion

        //切换程序版本
        private void tmSwitchVersion_Click(object sender, System.EventArgs e)
        {
            IxroTia.Tools.frmSwtichVersion frmSwtichVersion1 = new IxroTia.Tools.frmSwtichVersion();
            if (frmSwtichVersion1.ShowDialog() != DialogResult.OK) return;

            // The current form is disposed before the next one is chosen from the part of the
            // version string before the first '-'. For example, "72x2-…" opens frmMain72x2.
            this.Dispose();
            NormalFunction aNormalFunction = new NormalFunction();
            string aVersion = aNormalFunction.GetVersion();

            switch (aVersion.Split('-')[0])
            {
                case "8080":
                    frmMain2013 frmMain = new frmMain2013();
                    frmMain.Show();
                    break;

                case "72x2":
                    frmMain72x2 frmMain7202 = new frmMain72x2();
                    frmMain7202.Show();
                    break;

                case "SCA6730":
                    #region 初始化软件

                    // A department table with at most one row and an empty employee table means
                    // first use. The card-reading and initialisation dialogs must both return OK,
                    // or the application exits.
                    if (dal.GetDataSet("Select * from sDepartment").Tables[0].Rows.Count <= 1)
                    {
                        if (dal.GetDataSet("Select * from sEmployee").Tables[0].Rows.Count == 0)
                        {
                            //开始创建管理员账户
                            PublicCase.frmReadCard frmRC = new PublicCase.frmReadCard();
                            if (frmRC.ShowDialog() != DialogResult.OK)
                            {
                                Application.Exit();
                                return;
                            }
                            string CardID = frmRC.AccessibleDescription.Trim();
                            // AccessibleName must contain a comma; otherwise indexing [1] throws
                            // an IndexOutOfRangeException.
                            string ShowSendStr = frmRC.AccessibleName.Trim().Split(',')[0];
                            string ShowRecStr = frmRC.AccessibleName.Trim().Split(',')[1].Trim();

                            IxroTia.SCA_6730.frmXQInit xqi = new IxroTia.SCA_6730.frmXQInit();
                            xqi.AccessibleName = ShowSendStr + "," + ShowRecStr;

                            if (xqi.ShowDialog() != DialogResult.OK)
                            {
                                Application.Exit();
                                return;
                            }

                            IxroTia.frmMain6730 frmMain3_1 = new frmMain6730();
                            frmMain3_1.ShowDialog();
                            // This break ends the SCA6730 case straight after the modal form
                            // closes.
                            break;
                        }
                        else
                        {
                            //已创建管理员账户
                            IxroTia.frmMain6730 frmMain3_2 = new frmMain6730();
                            frmMain3_2.ShowDialog();
                        }
                    }
                    else
                    {
                        //这里已经怀疑是用户不按要求初始化了，可以让用户看看黑名单里的东东，如果就是自己创建的user账户，就是第二种情况。
                        IxroTia.frmMain6730 frmMain3_3 = new frmMain6730();
                        frmMain3_3.ShowDialog();
                    }
                    #endregion
                    break;

                default:
                    // For 7373, departments 001 to 004 are checked and each one that is missing is
                    // inserted; rows that already exist are left as they are.
                    if (aVersion.Split('-')[0].Equals("7373"))
                    {
                        #region 强制要求设置部门参数
                        string aSQL = "";
                        // The table is read once, so all four checks use this snapshot, not rows
                        // inserted during these steps.
                        DataTable xDt = dal.GetDataSet("Select * from sDepartment Order by DepartmentID").Tables[0];
                        if (xDt.Select("DepartmentID = '001'").Length == 0)
                        {
                            aSQL = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ForGate,ForAttend) Values('001','001','000',1,1)";
                            dal.ExecSQL(aSQL);
                        }
                        if (xDt.Select("DepartmentID = '002'").Length == 0)
                        {
                            aSQL = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ForGate,ForAttend) Values('002','黑名单','001',1,1)";
                            dal.ExecSQL(aSQL);
                        }
                        if (xDt.Select("DepartmentID = '003'").Length == 0)
                        {
                            aSQL = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ForGate,ForAttend) Values('003','贵宾卡类','001',1,1)";
                            dal.ExecSQL(aSQL);
                        }
                        if (xDt.Select("DepartmentID = '004'").Length == 0)
                        {
                            aSQL = "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ForGate,ForAttend) Values('004','贵宾用户','001',1,1)";
                            dal.ExecSQL(aSQL);
                        }
                        xDt.Dispose();
                        #endregion
                    }

                    // 7373 and any unrecognised version reopen this form non-modally, as 8080 and
                    // 72x2 open theirs; SCA6730 opens modally.
                    IxroTia.frmMain frmMain3 = new frmMain();
                    frmMain3.Show();
                    break;
            }
        }
        #region 密码键盘
        private void tmPinCode_Click(object sender, EventArgs e)
        {
            // The pin-pad commands use ResultType 2, where the other device menus use 1.
            StopMonitor = true; ResultType = 2; TradeArray = new byte[] { 0x60 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        private void tmPinCodeBatch_Click(object sender, EventArgs e)
        {
            // Only the direct children of the first root node are visited, and each checked one is
            // sent the command in turn; unchecked nodes and deeper nodes are skipped.
            foreach (TreeNode xTreeNode in tvData.Nodes[0].Nodes)
            {
                if (xTreeNode.Checked)
                {
                    StopMonitor = true; ResultType = 2; TradeArray = new byte[] { 0x60 };
                    TransTxcode(Convert.ToInt32(((DataRow)xTreeNode.Tag)["TerminalNum"]));
                }
            }

        }

        private void tmReadPinCode_Click(object sender, EventArgs e)
        {
            StopMonitor = true; ResultType = 2; TradeArray = new byte[] { 0x62 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }
        #endregion

        private void mnuReceiveDataTopN_Click(object sender, EventArgs e)
        {
            frmStartIndexLength x = new frmStartIndexLength();
            if (x.ShowDialog() == DialogResult.OK)
            {
                // xTopNumber limits only this ReceiveData call and is reset to 0 afterwards.
                // RecStartIndex and RecLength keep the dialog's values.
                xTopNumber = x.rLength;
                RecStartIndex = x.rStartIndex;
                RecLength = x.rLength;
                ReceiveData(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
                xTopNumber = 0;
            }
        }

        private void tsmVersion_Click(object sender, EventArgs e)
        {
        }
    }
}
