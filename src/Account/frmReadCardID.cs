/*
 * Gets a card number for the caller, either typed in and converted or captured from a controller
 * set up as the card-issuing device. When DeviceType is 0, the one-shot timer1 loads that device's
 * terminal and door from the database and sends a first record-count query (code 49). timer2 then
 * repeats that query each second while counting tsCount down. ParseData treats a rise in the count
 * as a new swipe, fetches that record (code 50), and accepts its card number only after the level
 * and issue checks pass. Callers read CardID after the dialog closes with OK; Cancel clears it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using MyTrans2013;
using gFunction;
using ADODAL;

namespace IxroTia.Account 
{
    public partial class frmReadCardID : Form
    {
        /// <summary>
        /// Only 0 switches on controller polling in timer1_Tick; any other value leaves the dialog
        /// as a manual-entry form.
        /// </summary>
        private int _DeviceType = 1;
        private bool _IsCreateNew = true;                          //是否是开卡？
        /// <summary>
        /// The accepted card number; stays empty until a typed entry, a controller record or the
        /// nested dialog in btnSetDevice_Click supplies one.
        /// </summary>
        private string _CardID = "";
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// True until the first code-49 reply arrives; that reply only sets the baseline count, so
        /// a swipe made before the dialog opened is never taken as the card.
        /// </summary>
        private bool _FirstDetection = true;
        /// <summary>
        /// tComID holds either an IP address (TCP) or a serial port number; only the first comma
        /// field of xSetting, the baud rate, is used. xInnerVersion picks the frame layout in
        /// ParseData.
        /// </summary>
        private string tComID = "", xSetting = "9600,n,8,1", xInnerVersion = "0";
        /// <summary>
        /// TCP port, replaced by sTerminal.PortNum when that column is not empty.
        /// </summary>
        private int PortNum = 1001;
        /// <summary>
        /// Record count last seen on the controller; a later reply above it means a new swipe.
        /// </summary>
        private int _ExistDataCount;
        private int TerminalNum;
        private int DoorNum;
        /// <summary>
        /// Loaded from the enabled sVersion row; 7373 selects the long card-number layout in
        /// ParseData.
        /// </summary>
        private int MyVersion;

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr wHandle, int bReset);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern IntPtr RemoveMenu(IntPtr wHandle, int nPosition, int wFlags);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern IntPtr DrawMenuBar(IntPtr wHandle);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern IntPtr GetMenuItemCount(IntPtr wHandle);

        /// <summary>
        /// Win32 flag telling RemoveMenu that nPosition is a zero-based item position rather than a
        /// command ID.
        /// </summary>
        private const int MF_BYPOSITION = 0x0400;
        private const int MF_DISABLED = 2;

        private static void Sleep(int dwMilliseconds) { System.Threading.Thread.Sleep(dwMilliseconds); }

        public frmReadCardID()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; must be set before ShowDialog, because timer1 reads it on its first tick.
        /// </summary>
        public int DeviceType
        {
            set
            {
                _DeviceType = value;
            }
        }

        /// <summary>
        /// Read after the dialog closes; empty on Cancel, and stays empty on timeout or when no
        /// card passed the checks.
        /// </summary>
        public string CardID
        {
            get
            {
                return _CardID;
            }
        }

        /// <summary>
        /// When true (the default), cards already issued to an employee, already stored in the
        /// controller, or whose level differs from the device's door number are refused.
        /// </summary>
        public bool IsCreateNew
        {
            set
            {
                _IsCreateNew = value;
            }
        }

        private void frmReadCardID_Load(object sender, System.EventArgs e)
        {
            RWini.ClassIniFile ci = new RWini.ClassIniFile(System.Windows.Forms.Application.StartupPath + "\\Setup.ini");
            // Restores the last number base from Setup.ini, with "10" passed as the fallback; "10"
            // and "16" select those radio buttons and any other value selects rbIntact.
            string CardType = ci.GetString("CardType", "CardType", "10");
            if (CardType.Equals("10"))
                this.rb10.Checked = true;
            else if (CardType.Equals("16"))
                this.rb16.Checked = true;
            else
                this.rbIntact.Checked = true;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // timer1 fires once: disabling it first keeps this setup from running again while its
            // database and device calls are in progress.
            timer1.Enabled = false;
            this.txtCardID.Focus();

            // Only the first enabled row counts; with no row MyVersion stays 0 and the short
            // layout is used.
            System.Data.DataSet ds = dal.GetDataSet("Select * from sVersion Where xEnabled = 1");
            if (ds.Tables[0].Rows.Count > 0)
                MyVersion = System.Convert.ToInt32(ds.Tables[0].Rows[0]["xVer"]);
            ds.Dispose();

            if (_DeviceType.Equals(0))
            {
                gbContent.Enabled = false;
                // While polling, the group box (text entry, OK and Set Device) is disabled and the
                // close box removed, leaving Cancel as the only button.
                DisableX(this);

                ds = dal.GetDataSet("Select * from sSignCardDevice");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string SignPara = ds.Tables[0].Rows[0]["SignPara"].ToString();

                    // SignPara is "terminal-door": "12345-2" gives TerminalNum 12345 and DoorNum
                    // 2, and an empty part falls back to 0 or 1. A value without '-' makes
                    // Split()[1] throw.
                    this.TerminalNum = System.Convert.ToInt32(SignPara.Split('-')[0].Length <= 0 ? "0" : SignPara.Split('-')[0]);
                    this.DoorNum = System.Convert.ToInt32(SignPara.Split('-')[1].Length <= 0 ? "1" : SignPara.Split('-')[1]);

                    // Field 2 of this tag, the door number, is what ParseData compares with the
                    // level read from a card.
                    gbContent.Tag = DateTime.Now + "," + TerminalNum + "," + DoorNum;

                    ds.Dispose();
                    ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        tComID = ds.Tables[0].Rows[0]["tComID"].ToString();
                        // PortNum keeps its 1001 default when the column is empty.
                        if (ds.Tables[0].Rows[0]["PortNum"].ToString().Length > 0)
                            PortNum = System.Convert.ToInt32(ds.Tables[0].Rows[0]["PortNum"]);
                        xSetting = ds.Tables[0].Rows[0]["BaudRate"].ToString();
                        xInnerVersion = ds.Tables[0].Rows[0]["InnerVersion"].ToString();
                    }
                    ds.Dispose();

                    // No sTerminal row leaves tComID empty: the error is shown and timer2 never
                    // starts, so no countdown runs.
                    if (tComID.Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("编号为“" + TerminalNum + "”的控制器不存在！", "通讯测试", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // The first poll sets _ExistDataCount as the baseline before timer2 begins
                    // repeating the query.
                    SendTrans();
                    System.Console.WriteLine(this._ExistDataCount.ToString());
                    timer2.Enabled = true;
                }
                ds.Dispose();

            }
            else
            {
                // Manual entry: nothing is polled, so the countdown strip is hidden.
                timer2.Enabled = false;
                statusStrip1.Visible = false;
            }
        }

        /// <summary>
        /// Decodes a controller reply and handles it by transaction code: 49 is a record-count
        /// reply, 50 a single card record. When Decoder yields no payload the reply is ignored.
        /// </summary>
        private void ParseData(byte xTxcode, int xTerminalNum, bool IsTcp, byte[] RetBuff, string tComID, int PortNum, string xSetting)
        {
            gFunction.Trade funcTrade = new gFunction.Trade();
            byte[] MyByte = null;

            funcTrade.Decoder(RetBuff, xTerminalNum, ref MyByte);
            if (MyByte == null)
                return;

            switch (xTxcode)
            {
                case 49:
                    int ExistDataCount = 0;
                    // The payload is a big-endian count: bytes {0x00,0x01,0x02} give 0, then 1,
                    // then 258.
                    for (int i = 0; i < MyByte.Length; i++)
                    {
                        ExistDataCount = (ExistDataCount << 8) + MyByte[i];
                    }
                    lblExistDataCount.Text = ExistDataCount.ToString();
                    // Above 36000 records the warning is shown and nothing else changes, so it
                    // reappears on each later poll until the controller's records are cleared.
                    if (ExistDataCount > 36000)
                    {
                        System.Windows.Forms.MessageBox.Show("被设定为发卡设备的控制器，记录已超负荷！\r\n\r\n请采集或清除后再刷卡！", "读卡", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (_FirstDetection)
                    {
                        _ExistDataCount = ExistDataCount;
                        _FirstDetection = false;
                    }
                    else if (ExistDataCount > _ExistDataCount)
                    {
                        // The count rose since the last reply, so the newest record is requested
                        // by its number with code 50.
                        gFunction.NormalFunction funcNormal = new gFunction.NormalFunction();
                        System.Threading.Thread.Sleep(funcNormal.getDeviceJoinType());   //延时结束后从设备处读取读写性质，解决可能存在的数据交流冲突
                        // The terminal key is the first five digits of the terminal number;
                        // Substring throws if it has fewer than five.
                        int xT_TerminalKey = System.Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
                        byte[] cData = new byte[MyByte.Length];
                        for (int i = 0; i < cData.Length; i++)
                        {
                            cData[i] = System.Convert.ToByte((ExistDataCount >> (cData.Length - 1 - i) * 8) % 256);
                        }
                        gFunction.Trade funcEncoder = new gFunction.Trade();
                        cData = funcEncoder.Encoder(xT_TerminalKey, 50, ExistDataCount, null);   //读取控制器中的卡信息
                        if (IsTcp)    //网络通讯
                        {
                            try
                            {
                                MyTrans2013.ToSocket MySocket = new MyTrans2013.ToSocket();
                                if (MySocket.csjConnectSocket(tComID, PortNum))
                                {
                                    cData = MySocket.csjSendTrans(xT_TerminalKey, cData, 3);
                                    MySocket.csjDisConnectSocket();
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("请检查通讯间隔时间是否不恰当！\r\n在“系统工具>选项…”中修改参数！");
                            }
                        }
                        else   //串口通讯
                        {
                            MyTrans2013.ToCom MyCom = new MyTrans2013.ToCom();
                            // 打开通讯接口
                            if (MyCom.ComOpen(System.Convert.ToInt32(tComID), System.Convert.ToInt32(xSetting.Split(',')[0]), 1000))
                            {
                                cData = MyCom.SendMsg(cData, 3);
                            }
                        }
                        if (cData != null)
                        {
                            // The recursive call runs case 50, which sets _CardID only if the card
                            // passes every check.
                            ParseData(50, xTerminalNum, IsTcp, cData, tComID, PortNum, xSetting);
                        }

                        // An accepted card closes the dialog with OK; otherwise the baseline moves
                        // up so this record is not fetched again on the next poll.
                        if (_CardID.Length > 0)
                        {
                            timer2.Enabled = false;
                            tsCount.Text = "0";
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            _ExistDataCount = ExistDataCount;
                        }
                    }
                    break;
                case 50:
                    try
                    {
                        string CardID = "";
                        int CardLevel = 0;
                        int CardStatus = 0;
                        // Long layout: bytes 2..12 give an 11-byte card number as 22 hex digits,
                        // bytes 13..16 a packed time and byte 17 the level/status byte.
                        if (MyVersion.Equals(7373))
                        {
                            for (int i = 2; i <= 12; i++)
                            {
                                CardID += MyByte[i].ToString("X2");
                            }

                            // The four bytes form a big-endian word with seconds in bits 0-5,
                            // minutes 6-11, hour 12-16, day 17-21, month 22-25 and year 26-31; a
                            // combination that is not a valid date is swallowed by the empty
                            // catch.
                            int tDate = 0;
                            for (int i = 13; i <= 16; i++)
                            {
                                tDate = (tDate << 8) + MyByte[i];
                            }
                            int xSecond = tDate & 0x3f;
                            int xMinute = tDate >> 6 & 0x3f;
                            int xHour = tDate >> 12 & 0x1f;
                            int xDay = tDate >> 17 & 0x1f;
                            int xMonth = tDate >> 22 & 0x0f;
                            int xYear = tDate >> 26 & 0x3f;
                            try
                            {
                                string xTime = Convert.ToDateTime(xYear + "-" + xMonth + "-" + xDay + " " + xHour + ":" + xMinute + ":" + xSecond).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            catch { }

                            // The low six bits are the card status, and only status 9 passes the
                            // issue check below; the top two bits are the level type.
                            int xLevelStatus = MyByte[17];
                            CardStatus = xLevelStatus & 0x3f;
                            int xLevelType = xLevelStatus >> 6 & 0x03;
                            // Level depends on the terminal number's first digit: 4 or more uses
                            // the type as is, 2 or 3 halves it, lower gives 0; after +1 the level
                            // is 1 to 4. E.g. type 3 on a terminal starting with 2 gives 3/2 = 1,
                            // level 2.
                            CardLevel = (System.Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 4) ? xLevelType :
                                (System.Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 2) ? xLevelType / 2 : 0;
                            CardLevel += 1;
                        }
                        else
                        {
                            // Short layout: the first two bytes (three for inner versions in the
                            // HW32 list) are a length, and the card number follows at index 2..4
                            // (3 bytes) or 3..9 (7 bytes).
                            int T_Length = (MyByte[0] << 8) + MyByte[1];
                            int EndID = 8;
                            int i = 2;
                            if (NormalFunction.inTheHW32List(xInnerVersion))
                            {
                                T_Length = (T_Length << 8) + MyByte[2];
                                EndID = 16;
                                i = 3;
                            }
                            CardID = "";
                            while (i <= (EndID.Equals(8) ? 4 : 9))
                            {
                                CardID += MyByte[i++].ToString("X2");
                            }
                            // Padding to 14 and dropping 6 keeps the last 8 hex digits: "12AB34"
                            // becomes "0012AB34", and a 14-digit number keeps its low 8.
                            CardID = CardID.PadLeft(14, '0').Substring(6);
                            // In the longer form four more bytes sit between card number and time,
                            // so the time starts at index 14 instead of 5 and the level/status
                            // byte follows at 18 or 9.
                            if (EndID.Equals(16))
                                i += 4;

                            int tDate = 0;
                            for (int j = 0; j < 4; j++)
                            {
                                tDate = (tDate << 8) + MyByte[i++];
                            }
                            int xSecond = tDate & 0x3f;
                            int xMinute = tDate >> 6 & 0x3f;
                            int xHour = tDate >> 12 & 0x1f;
                            int xDay = tDate >> 17 & 0x1f;
                            int xMonth = tDate >> 22 & 0x0f;
                            int xYear = tDate >> 26 & 0x3f;
                            try
                            {
                                string xTime = Convert.ToDateTime(xYear + "-" + xMonth + "-" + xDay + " " + xHour + ":" + xMinute + ":" + xSecond).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            catch { }

                            int xLevelStatus = MyByte[i];
                            CardStatus = xLevelStatus & 0x3f;
                            int xLevelType = xLevelStatus >> 6 & 0x03;
                            CardLevel = (System.Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 4) ? xLevelType :
                                (System.Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1)) >= 2) ? xLevelType / 2 : 0;
                            CardLevel += 1;
                        }
                        // When issuing, a card whose level differs from the device's door number
                        // is ignored without a message.
                        if (!this.gbContent.Tag.ToString().Split(',')[2].Equals(CardLevel.ToString()) && this._IsCreateNew)
                        {
                            break;
                        }

                        // GetEmployeeName pads to 8 digits, which matches the short layout's card
                        // number.
                        string xEmployeeName = this.GetEmployeeName(CardID);
                        if (xEmployeeName.Length > 0 && this._IsCreateNew)
                        {
                            System.Windows.Forms.MessageBox.Show("该卡已经发给【" + xEmployeeName + "】！", "发卡", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                        else if (CardStatus != 9 && this._IsCreateNew)
                        {
                            // Any status other than 9 refuses the card while issuing; when
                            // IsCreateNew is false all three checks are skipped and the card is
                            // accepted.
                            System.Windows.Forms.MessageBox.Show("该卡号信息已经存在于控制器中！", "发卡", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            this._CardID = CardID;
                        }
                    }
                    catch { }
                    // An exception above, such as a reply shorter than the indexes read, is
                    // swallowed and leaves _CardID unchanged, so polling continues.
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the name of the employee holding this card number, padded to eight digits, or an
        /// empty string when none does; quotes are doubled before the value goes into the SQL.
        /// </summary>
        private string GetEmployeeName(string CardID)
        {
            CardID = CardID.PadLeft(8, '0');
            string EmployeeName = "";
            System.Data.DataSet ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + CardID.Replace("'", "''") + "'");
            if (ds.Tables[0].Rows.Count > 0)
                EmployeeName = ds.Tables[0].Rows[0]["EmployeeName"].ToString();
            ds.Dispose();
            return EmployeeName;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (this.txtCardID.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入卡号！", "读卡", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtCardID.Focus();
                return;
            }
            try
            {
                // Input is padded to 8 digits first; in decimal mode it goes through Int32 and
                // comes out as 8 upper-case hex digits, e.g. "12345678" becomes "00BC614E". Hex
                // letters or a value above Int32.MaxValue throw and land in the catch below.
                string newCardID = this.txtCardID.Text.Trim().PadLeft(8, '0');
                if (this.rb10.Checked)
                {
                    newCardID = System.Convert.ToString(System.Convert.ToInt32(newCardID), 16).PadLeft(8, '0').ToUpper();
                }
                // Decimal and hex numbers must fit 8 hex digits; rbIntact accepts the text as
                // typed, up to the box's 19 characters.
                if (!this.rbIntact.Checked && newCardID.Length > 8)
                {
                    System.Windows.Forms.MessageBox.Show("请检查卡号长度是否正确！", "卡号出错了", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtCardID.Focus();
                    this.txtCardID.SelectAll();
                }
                else
                {
                    // The duplicate check runs only when issuing a new card.
                    if (this._IsCreateNew)
                    {
                        System.Data.DataSet ds = dal.GetDataSet("Select * from sEmployee Where CardID = '" + newCardID.Replace("'", "''") + "'");
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            System.Windows.Forms.MessageBox.Show("该卡已经发给 " + ds.Tables[0].Rows[0]["EmployeeName"].ToString() + " ！", "读卡", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this.txtCardID.Focus();
                            this.txtCardID.SelectAll();
                            ds.Dispose();
                            return;
                        }
                        ds.Dispose();
                    }
                    this._CardID = newCardID.ToUpper();
                    this.lblCount.Text = "0";
                    // Setting DialogResult closes the modal dialog; timer2 is stopped first so no
                    // further poll runs.
                    timer2.Enabled = false;
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "卡号出错了", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtCardID.Focus();
                this.txtCardID.SelectAll();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Clearing _CardID makes callers see an empty CardID after Cancel.
            timer2.Enabled = false;
            this._CardID = "";
            this.tsCount.Text = "0";
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSetDevice_Click(object sender, System.EventArgs e)
        {
            timer2.Enabled = false;
            tsCount.Text = "0";
            frmSetDevice frmSD = new frmSetDevice();
            frmSD.ShowDialog();
            // This dialog is hidden, which ends it, and a new reader dialog is opened for the saved
            // SignType. Type 10 uses frmGetCardID and every other type uses this form. The card
            // read there is this dialog's result.
            this.Hide();
            System.Data.DataSet ds = dal.GetDataSet("Select * from sSignCardDevice");
            if (ds.Tables[0].Rows.Count > 0)
            {
                int DeviceType = System.Convert.ToInt32(ds.Tables[0].Rows[0]["SignType"]);
                if(DeviceType == 10)
                {
                    frmGetCardID frmGCI = new frmGetCardID();
                    frmGCI.ShowDialog();
                    this._CardID = frmGCI.CardID ?? "";
                }
                else
                {
                    frmReadCardID frmRC = new frmReadCardID();
                    frmRC.DeviceType = DeviceType;
                    frmRC.IsCreateNew = this._IsCreateNew;
                    frmRC.ShowDialog();
                    this._CardID = frmRC.CardID;
                }
                // OK is set only when the nested dialog produced a card; with no sSignCardDevice
                // row _CardID stays as it was.
                if (this._CardID.Length > 0)
                    this.DialogResult = DialogResult.OK;
                
            }
            ds.Dispose();
        }

        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped during the tick so a slow poll cannot overlap the next tick, and
            // started again only while the dialog has no result.
            timer2.Enabled = false;
            // Each tick takes one from tsCount, which starts at 30 with a one-second interval;
            // reaching 0 cancels the dialog, so polling gives up after about 30 seconds.
            tsCount.Text = System.Convert.ToString(System.Convert.ToInt32(this.tsCount.Text) - 1);
            if (System.Convert.ToInt32(this.tsCount.Text) <= 0)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                // A short pause before the next query; it blocks the UI thread for 150 ms.
                Sleep(150);
                SendTrans();
            }
            if (this.DialogResult == DialogResult.None)
                timer2.Enabled = true;
        }

        /// <summary>
        /// Sends one record-count query (code 49) to the issuing terminal, over TCP when tComID is
        /// a valid IP and otherwise over the serial port, and passes any reply to ParseData; with
        /// no reply this poll is simply skipped.
        /// </summary>
        private void SendTrans()
        {
            byte[] MyByte = null;
            bool IsTcp = false;
            int xT_TerminalKey = System.Convert.ToInt32(TerminalNum.ToString().Substring(0, 5));
            gFunction.Trade funcTrade = new gFunction.Trade();
            if(gFunction.Match.IsValidIP(tComID))    //以太网
            {
                IsTcp = true;
                MyTrans2013.ToSocket MySocket = new MyTrans2013.ToSocket();
                if (MySocket.csjConnectSocket(tComID, PortNum))
                {
                    MyByte = MySocket.csjSendTrans(xT_TerminalKey, funcTrade.Encoder(xT_TerminalKey, 49, 0, null), 3);
                    MySocket.csjDisConnectSocket();
                }
            }
            else                                                    //串口
            {
                MyTrans2013.ToCom MyCom = new MyTrans2013.ToCom();
                if (MyCom.ComOpen(System.Convert.ToInt32(tComID), System.Convert.ToInt32(xSetting.Split(',')[0]), 5000))
                {
                    MyByte = MyCom.SendMsg(funcTrade.Encoder(xT_TerminalKey, 49, 0, null), 3);
                }
            }
            if (MyByte != null)
                ParseData(49, TerminalNum, IsTcp, MyByte, tComID, PortNum, xSetting);
        }

        private void txtCardID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter submits like OK; digits, a-f, A-F and backspace (char 8) pass and everything
            // else is swallowed. Hex letters get through even in decimal mode, where btnOk_Click
            // then reports the conversion error.
            if (e.KeyChar == '\r')
            {
                btnOk_Click(sender, e);
            }
            else if((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {

            }
            else if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
            {

            }
            else if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
            {

            }
            else if (e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Removes the last system-menu item by position, which the code treats as Close; nothing
        /// is removed if the menu has no items.
        /// </summary>
        private void DisableX(Form Wnd)
        {
            // The system menu is Windows' own; elsewhere the close box goes with the control box.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) { Wnd.ControlBox = false; return; }
            IntPtr HMenu;

            HMenu = GetSystemMenu(Wnd.Handle, 0);

            IntPtr iCount = GetMenuItemCount(HMenu);

            if (iCount.ToInt32() > 0)
            {
                //移除“关闭”菜单
                RemoveMenu(HMenu, iCount.ToInt32() - 1, MF_BYPOSITION | MF_DISABLED);
                //绘制菜单条
                DrawMenuBar(Wnd.Handle);
            }

        }

        /// <summary>
        /// Every message, WM_SYSCOMMAND included, still reaches base.WndProc, so no system command
        /// is blocked here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //WM_SYSCOMMAND 消息对应的ID值
            const int WM_SYSCOMMAND = 0x0112;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    {
                        // For WM_SYSCOMMAND the low four bits of wParam are used internally by
                        // Windows, so they are masked off to get the command value.
                        int SC = ((int)m.WParam) & 0xFFF0;
                        break;
                    }
            }

            //最后将未处理的消息交给原先的DefWndProc过程处理
            base.WndProc(ref m);

        }

        /// <summary>
        /// Saves the chosen base to Setup.ini so the next dialog opens with it; rb16_Click does the
        /// same with "16".
        /// </summary>
        private void rb10_Click(object sender, EventArgs e)
        {
            this.txtCardID.Focus();
            RWini.ClassIniFile ci = new RWini.ClassIniFile(System.Windows.Forms.Application.StartupPath + "\\Setup.ini");
            ci.WriteString("CardType", "CardType", "10");
        }

        private void rb16_Click(object sender, EventArgs e)
        {
            this.txtCardID.Focus();
            RWini.ClassIniFile ci = new RWini.ClassIniFile(System.Windows.Forms.Application.StartupPath + "\\Setup.ini");
            ci.WriteString("CardType", "CardType", "16");
        }
    }
}
