/*
 * Loads one terminal's door and reader settings from the sDoor and sReader tables into the dialog,
 * saves edits back with two UPDATE statements, and can then push each setting to the controller
 * one command at a time. TerminalNum must be set before the form loads, because Load, save and
 * sync all key on _TerminalNum. After a save the user may choose to sync. The sync looks up the
 * terminal's address in sTerminal and sends each setting through InstepInfo over TCP or a serial
 * port. Each command's outcome is appended to txtReport, which covers the form until it is
 * double-clicked.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using gFunction;

namespace IxroTia.Terminal
{
    public partial class frmTerminalBatch : Form
    {
        /// <summary>
        /// One data-access object serves the three lookups and the save.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// Starts as Cancel and changes only through the Ret setter.
        /// </summary>
        private DialogResult _Ret = DialogResult.Cancel;

        public frmTerminalBatch()
        {
            InitializeComponent();
        }

        public DialogResult Ret
        {
            get { return _Ret; }
            set { _Ret = value; }
        }

        /// <summary>
        /// Write-only; set it before showing the form, since Load builds the title and both queries
        /// from it.
        /// </summary>
        public int TerminalNum
        {
            set { _TerminalNum = value; }
        }

        #region 窗体事件
        private void frmTerminalBatch_Load(object sender, EventArgs e)
        {
            cmbOpenStyle.Items.Add("单卡开门");
            cmbOpenStyle.Items.Add("卡+密码");
            cmbOpenStyle.Items.Add("双卡开门");
            gFunction.NormalFunction cml = new NormalFunction();
            // The list order defines the stored DoorOpenStyle value and the value sent with
            // command 0x26. Versions starting "2009" offer only the first three styles (indexes
            // 0–2).
            if (!cml.GetVersion().StartsWith("2009"))
            {
                cmbOpenStyle.Items.Add("三卡开门");
                cmbOpenStyle.Items.Add("四卡开门");
                cmbOpenStyle.Items.Add("五卡开门");
            }

            // For example, terminal 41234 gives a title ending "(41234)".
            Text += "(" + _TerminalNum + ")";
            cmbForceWarnType.SelectedIndex = 0;
            cmbOpenStyle.SelectedIndex = 0;
            // Role 1 can view the settings but gets no save button, so it can never reach the
            // sync.
            if (frmLogin.GetOperaRole() == 1)
            {
                btnSave.Visible = false;
            }
            // Controls hidden here also skip their sync command later, because the save checks
            // Visible for first-card and anti-passback.
            chkFirstCard.Visible = cml.enFirstCard();
            if (cml.GetVersion().StartsWith("1111") || cml.GetVersion().StartsWith("9999"))
            {
                label4.Visible = false;
                txtForceWarnPwd.Visible = false;
                cmbForceWarnType.Visible = false;
                chkAntiBack.Visible = false;
                cmbOpenStyle.Enabled = false;
            }
            #region 门基本信息选项
            // Default used only when no sDoor row exists. 0801 and 2009 start at 0.6 s, the others
            // at 3 s.
            mupDelay.Value = 3;
            string strVersion = cml.GetVersion();
            if (strVersion.StartsWith("0801") || strVersion.StartsWith("2009"))
            {
                mupDelay.Value = (decimal)0.6;
            }
            // Only the first matching door row fills the controls, but the save updates every
            // sDoor row with this terminal number.
            System.Data.DataSet ds = dal.GetDataSet("Select Top 1 * from sDoor Where TerminalNum = " + _TerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow row = ds.Tables[0].Rows[0];
                // DoorDelay is stored in tenths of a second: a stored 30 shows as 3.0, and the
                // save multiplies by 10 again.
                mupDelay.Value = (Convert.ToDecimal(row["DoorDelay"]) / 10);
                chkAntiBack.Checked = Convert.ToBoolean(row["AntiBack"]);
                // The password is stored encrypted and decrypted for display. The save encrypts it
                // again before writing.
                txtForceWarnPwd.Text = EncryptDecrypt.Decrypt(row["ForcePwd"].ToString());
                // The stored index maps onto the three designer items in order: not enabled, open
                // with alarm, open without alarm.
                cmbForceWarnType.SelectedIndex = Convert.ToInt32(row["ForceWarnType"]);
                //门开启时间过长时间；报警时间设置
                mnuDoorOpenTooLong.Value = Convert.ToDecimal(row["DoorOpenTooLong"]);
                //控制门是否允许记录出的按钮记录
                chkBtnOutRecord.Checked = Convert.ToBoolean(row["BtnOutRecord"]);
                //控制门是否需要存储到数据库
                chkDataToDatabase.Checked = Convert.ToBoolean(row["DataToDatabase"]);
            }
            ds.Dispose();
            #endregion
            #region 读头基本信息选项
            // The reader row supplies the open style and first-card flag, overriding the index-0
            // default set above.
            System.Data.DataSet dsReader = dal.GetDataSet("Select Top 1 * from sReader Where TerminalNum = " + _TerminalNum);
            if (dsReader.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow row = dsReader.Tables[0].Rows[0];
                cmbOpenStyle.SelectedIndex = Convert.ToInt32(row["DoorOpenStyle"]);
                chkFirstCard.Checked = Convert.ToBoolean(row["FirstCard"]);
            }
            dsReader.Dispose();
            #endregion
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            #region 检查输入信息
            // Both updates go to ExecSQL together. A positive result counts as saved; anything
            // else falls through to the "nothing saved" message.
            string[] strInsert = new string[2];
            strInsert[0] = @"Update sDoor Set DoorDelay = " + (mupDelay.Value * 10) + @",AntiBack = " + Convert.ToInt32(chkAntiBack.Checked) + @","
                + @"ForcePwd = '" + gFunction.EncryptDecrypt.Encrypt(txtForceWarnPwd.Text.Trim()) + @"'," + @"ForceWarnType = " + cmbForceWarnType.SelectedIndex + @",DoorOpenTooLong = " + mnuDoorOpenTooLong.Value + @","
                + @"BtnOutRecord = " + Convert.ToInt32(chkBtnOutRecord.Checked) + @",DataToDatabase = " + Convert.ToInt32(chkDataToDatabase.Checked)
                + @" Where TerminalNum = " + _TerminalNum;
            strInsert[1] = @"Update sReader Set DoorOpenStyle = " + cmbOpenStyle.SelectedIndex + @",FirstCard = " + Convert.ToInt32(chkFirstCard.Checked)
                + @" Where TerminalNum = " + _TerminalNum;
            if (dal.ExecSQL(strInsert) > 0)
            {
                // Answering No keeps the saved data but sends nothing to the controller.
                if (MessageBox.Show("设置保存成功！需要立即同步控制器信息吗？", "保存", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                txtReport.Text = "\r\n【关闭本信息框，请双击本信息框的任意位置！】";
                txtReport.Visible = true;
                txtReport.BringToFront();
                txtReport.Enabled = false;
                // These defaults apply only when sTerminal has no row for this terminal.
                int xPortNum = 20001;
                string xIP = "203.0.113.78";
                string xSetting = "9600,n,8,1";
                bool bIP = false;
                System.Data.DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + _TerminalNum);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    xIP = row["tComID"].ToString();
                    // tComID holds either an IP address or a COM port number. A valid IP selects
                    // TCP; otherwise InstepInfo parses this value as the COM port number.
                    bIP = Match.IsValidIP(xIP);
                    // An empty PortNum keeps the default 20001.
                    if (row["PortNum"].ToString().Length > 0)
                    {
                        xPortNum = Convert.ToInt32(row["PortNum"]);
                    }
                    // Only the first comma-separated field, the baud rate, is used on the serial
                    // path.
                    xSetting = row["BaudRate"].ToString();
                }
                ds.Dispose();
                int lWorkMode = 0;
                // A shorter password is padded with leading zeros to six digits, as the full sync
                // does, so an empty one is sent as 000000.
                string strForcePwd = txtForceWarnPwd.Text.Trim().PadLeft(6, '0');
                string strVersion = new NormalFunction().GetVersion();
                // The first digit of the terminal number is the door count, e.g. 41234 gives four
                // doors. With two doors or fewer, each door j has readers j*2 and j*2+1; with
                // more, door j has a single reader j.
                for (int j = 0; j < Convert.ToInt32(_TerminalNum.ToString().Substring(0, 1)); j++)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        int nDoorID = j * 2 + i;
                        if (Convert.ToInt32(_TerminalNum.ToString().Substring(0, 1)) > 2)
                        {
                            nDoorID = j;
                        }
                        #region 胁迫码
                        // The reader ID goes in the top byte and the six password digits follow as
                        // three BCD bytes, e.g. reader 1 with "123456" gives 0x01123456.
                        lWorkMode = (nDoorID << 8) + Convert2BCD(strForcePwd.Substring(0, 2));
                        // Each shift moves the previous bytes up so the next BCD pair fills the
                        // low byte.
                        lWorkMode = (lWorkMode << 8) + Convert2BCD(strForcePwd.Substring(2, 2));
                        lWorkMode = (lWorkMode << 8) + Convert2BCD(strForcePwd.Substring(4, 2));
                        InstepInfo(bIP, _TerminalNum, xIP, 0x25, xSetting, lWorkMode, null, xPortNum, 3, "读头" + (nDoorID + 1) + "胁迫码");//25号命令
                        #endregion
                        #region 胁迫码工作模式
                        // The reader ID goes in the high byte and the choice in the low byte, e.g.
                        // reader 1 with index 2 gives 0x0102.
                        lWorkMode = (nDoorID << 8) + cmbForceWarnType.SelectedIndex;
                        InstepInfo(bIP, _TerminalNum, xIP, 0x2E, xSetting, lWorkMode, null, xPortNum, 3, "读头" + (nDoorID + 1) + "胁迫码工作模式");//2E号命令
                        #endregion

                        #region 出入模式
                        lWorkMode = (nDoorID << 8) + cmbOpenStyle.SelectedIndex;
                        InstepInfo(bIP, _TerminalNum, xIP, 0x26, xSetting, lWorkMode, null, xPortNum, 3, "读头" + (nDoorID + 1) + "工作模式");//26号命令
                        #endregion
                        #region 首卡工作模式
                        // Sent only where the version enables first-card opening, matching the
                        // check box's visibility set in Load.
                        if (chkFirstCard.Visible)
                        {
                            lWorkMode = (nDoorID << 8) + Convert.ToInt32(chkFirstCard.Checked);
                            InstepInfo(bIP, _TerminalNum, xIP, 0xE8, xSetting, lWorkMode, null, xPortNum, 3, "读头" + (nDoorID + 1) + "首卡开门");//E8号命令
                        }
                        #endregion
                        // Keeps one reader per door when there are more than two doors.
                        if (Convert.ToInt32(_TerminalNum.ToString().Substring(0, 1)) > 2)
                        {
                            break;
                        }
                    }
                    #region 门状态延时设置
                    // Sent in whole seconds, but in tenths on 0801 and 2009, whose default 0.6 s
                    // is initialised as 6.
                    lWorkMode = (j << 8) + Convert.ToInt32(mupDelay.Value * (strVersion.StartsWith("0801") || strVersion.StartsWith("2009") ? 10 : 1));
                    InstepInfo(bIP, _TerminalNum, xIP, 0x22, xSetting, lWorkMode, null, xPortNum, 3, (j + 1) + "号门出门延时");//22号命令
                    #endregion
                    #region 门开启时间过长时间；报警时间设置
                    // The timeout is whole seconds from 0 to 255, which fits the low byte.
                    lWorkMode = (j << 8) + Convert.ToInt32(mnuDoorOpenTooLong.Value);
                    InstepInfo(bIP, _TerminalNum, xIP, 0xE1, xSetting, lWorkMode, null, xPortNum, 3, (j + 1) + "号门开门超时时间");//E1号命令
                    #endregion
                    #region 防反潜
                    // Skipped on 1111 and 9999 versions, where Load hides this check box.
                    if (chkAntiBack.Visible)
                    {
                        lWorkMode = (j << 8) + Convert.ToInt32(chkAntiBack.Checked);
                        InstepInfo(bIP, _TerminalNum, xIP, 0x28, xSetting, lWorkMode, null, xPortNum, 3, (j + 1) + "号门防潜入功能");//28号命令
                    }
                    #endregion
                    #region 控制门是否允许记录出的按钮记录
                    // Door-level commands use the door index j in the high byte, not the reader
                    // ID.
                    lWorkMode = (j << 8) + Convert.ToInt32(chkBtnOutRecord.Checked);
                    InstepInfo(bIP, _TerminalNum, xIP, 0x2B, xSetting, lWorkMode, null, xPortNum, 3, (j + 1) + "号门出门按钮流水记录开关");//2b号命令
                    #endregion
                }
                // Shown even if some commands failed; per-command results are only in txtReport.
                MessageBox.Show("控制器信息同步完成！", "同步控制器信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtReport.Enabled = true;
                Cursor.Current = Cursors.Default;
                return;
            }
            MessageBox.Show("没有信息被保存", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            #endregion
        }

        /// <summary> 
        /// 向控制器发送一条设置命令，并把结果写入信息框
        /// </summary>
        private void InstepInfo(bool IsTcp, int xTerminalNum, string xIP, byte xTxcode, string xSetting, int xTxData, byte[] xDataBuff, int xPortNum, int xTimeOut, string ErrInfo)
        {
            // Waits getDeviceJoinType() milliseconds before every command, on the UI thread,
            // spacing out consecutive commands.
            NormalFunction cml = new NormalFunction();
            System.Threading.Thread.Sleep(cml.getDeviceJoinType());
            byte[] ReturnDate = null;
            gFunction.Trade ThisTrade = new Trade();
            // Keeps the first five digits of the terminal number for encoding, e.g. 412345 becomes
            // 41234.
            xTerminalNum = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
            if (IsTcp)
            {
                #region
                MyTrans2013.ToSocket comTCP = new MyTrans2013.ToSocket();
                // Each command opens its own connection, sends, and disconnects, so no socket
                // stays open between calls.
                if (comTCP.csjConnectSocket(xIP, xPortNum))
                {
                    ReturnDate = comTCP.csjSendTrans(xTerminalNum, ThisTrade.Encoder(xTerminalNum, xTxcode, xTxData, xDataBuff), 3);
                    comTCP.csjDisConnectSocket();
                }
                #endregion
            }
            else
            {
                #region
                string[] mySetting = xSetting.Split(new char[] { ',' });
                MyTrans2013.ToCom ComPort = new MyTrans2013.ToCom();
                // On the serial path xIP holds the COM port number and mySetting[0] the baud rate.
                if (ComPort.ComOpen(Convert.ToInt32(xIP), Convert.ToInt32(mySetting[0]), 1000))
                {
                    ReturnDate = ComPort.SendMsg(ThisTrade.Encoder(xTerminalNum, xTxcode, xTxData, xDataBuff), 3);
                }
                #endregion
            }
            #region 如果通讯失败，报错
            // ReturnDate stays null if the socket or port cannot be opened; any null reply is
            // logged as a communication failure.
            if (ReturnDate == null)
            {
                // SelectedText inserts at the report box's current caret position.
                txtReport.SelectedText = "设置" + ErrInfo + "：" + "通讯失败！" + "\r\n";
                return;
            }
            #endregion
            // Decoder overwrites ReturnDate through the ref with the decoded reply, which the
            // checks below inspect.
            ThisTrade.Decoder(ReturnDate, xTerminalNum, ref ReturnDate);
            #region 检查设置ID号后的返回状态
            // Only a two-byte reply of 0x05, 0x33 counts as success. Any other two-byte reply is a
            // failure, and other lengths are reported as a bad reply.
            if (ReturnDate.Length == 2)
            {
                if (ReturnDate[0] == 0x05 && ReturnDate[1] == 0x33)
                {
                    txtReport.SelectedText = "设置" + ErrInfo + "：" + "成功！" + "\r\n";
                    return;
                }
                txtReport.SelectedText = "设置" + ErrInfo + "：" + "失败！" + "\r\n";
                return;
            }
            else
            {
                txtReport.SelectedText = "设置" + ErrInfo + "：" + "返回信息有误！" + "\r\n";
                return;
            }
            #endregion
        }
        /// <summary>
        /// Packs each character as a hex nibble, e.g. "12" gives 0x12 and "9A" gives 0x9A. Digits
        /// map to 0–9 and letters from "A" up map to 10 and above.
        /// </summary>
        private byte Convert2BCD(string Str)
        {
            //胁迫密码:6位二转十密码
            int m = 0;
            for (int j = 0; j < Str.Length; j++)
            {
                if (Convert.ToChar(Str.Substring(j, 1)) >= Convert.ToChar("A"))
                {
                    m = (m << 4) + Convert.ToChar(Str.Substring(j, 1)) - Convert.ToChar("A") + 10;
                }
                else
                {
                    m = (m << 4) + Convert.ToChar(Str.Substring(j, 1)) - Convert.ToChar("0");
                }
            }
            return Convert.ToByte(m);
        }

        /// <summary>
        /// Hides the report to show the settings again; this only works after the sync re-enables
        /// the box.
        /// </summary>
        private void txtReport_DoubleClick(object sender, EventArgs e)
        {
            txtReport.Visible = false;
        }
    }
}
