/*
 * Lists card numbers read today at one controller door whose records have Account 0, and returns
 * one picked card as an eight-digit uppercase hex string through CardID. A one-shot timer binds
 * the controller list, which cascades into the door list and then GetData, so the door combo's
 * value drives every reload. The collect button asks a controller for its record count, over TCP
 * when its address is an IP and over a serial port otherwise. ParseData then fetches each record,
 * turns it into an insert statement and saves the batch before the list is refreshed. btnCancel's
 * visibility is shared state: it is shown while collecting and hidden to stop the record loop.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Account
{
    /// <summary>
    /// 获取卡号窗体
    /// </summary>
    public class frmGetCardID :System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;			// 必须的设计器变量。

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmGetCardID()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        private void frmGetCardID_Load(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 提取数据
        /// </summary>
        /// <param name="TerminalNum"></param>
        /// <param name="DoorNum"></param>
        private void GetData(int TerminalNum, int DoorNum)
        {
            // Rebuilds the list from scratch on each call, so repeated selections or refreshes
            // never pile up entries.
            this.lstCardID.Items.Clear();
            
            // Selects records for one terminal and door whose Account is 0, the value ParseData
            // stores when sEmployee has no row for the card.
            string strSQL = "Select * from mData Where TerminalNum = " + TerminalNum + " and DoorNum = " + DoorNum +
                " and Account = 0 ";
            // Limits rows to those received since midnight today (rDateTime is the PC time written
            // by ParseData) and orders them by swipe time, newest first, so the duplicate check
            // below keeps each card's latest swipe.
            strSQL += " and rDateTime >= cdate('" + System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00") + "') Order by sDateTime DESC";

            if (gFunction.Reg.isNet_DataBase())
            {
                // On the networked database the cdate function is called with its dbo schema
                // prefix; the rest of the statement is unchanged.
                strSQL = strSQL.Replace("cdate", "dbo.cdate");
            }

            DataSet ds = this.dal.GetDataSet(strSQL);
            for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
            {
                // CardID is stored as hex, e.g. 00BC614E parses to 12345678 and pads to
                // 0012345678; a row that fails to convert is skipped by the empty catch and the
                // loop goes on.
                try
                {
                    // 转成十进制卡号
                    string strCardID = (Convert.ToInt32(ds.Tables[0].Rows[i]["CardID"].ToString(), 16)).ToString().PadLeft(10, '0');
                    // 是否已存在
                    bool bExist = false;
                    // 全零卡不管
                    if (strCardID.Equals("".PadLeft(10, '0')))
                    {
                        bExist = true;
                    }
                    else
                    {
                        // Items are number, tab, time, and every number is padded to ten
                        // characters, so StartsWith finds an earlier entry for the same card.
                        for (int j = 0; j <= this.lstCardID.Items.Count - 1; j++)
                        {
                            if (this.lstCardID.Items[j].ToString().StartsWith(strCardID))
                            {
                                bExist = true;
                                break;
                            }
                        }
                    }
                    // The tab separator is what lstCardID_DoubleClick and btnQuery_Click split on
                    // to recover the number.
                    if (!bExist) this.lstCardID.Items.Add(strCardID + "\t" + ds.Tables[0].Rows[i]["sDateTime"]);
                }
                catch
                {
                }
            }
            ds.Dispose();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTerminalNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Loads the selected controller's doors sorted by DoorNum; SelectedValue is the
            // TerminalNum column bound in timer2_Tick.
            DataSet ds = this.dal.GetDataSet("Select * from sDoor Where TerminalNum = " + Convert.ToInt32(this.cmbTerminalNum.SelectedValue) + " Order by DoorNum");
            // The members are set before DataSource so that, when binding changes the selection
            // and cmbDoorNum_SelectedIndexChanged calls GetData, SelectedValue already yields
            // DoorNum, which Convert.ToInt32 needs.
            this.cmbDoorNum.ValueMember = "DoorNum";
            this.cmbDoorNum.DisplayMember = "DoorName";
            this.cmbDoorNum.DataSource = ds.Tables[0];
            ds.Dispose();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDevice_Click(object sender, System.EventArgs e)
        {
            // frmSetDevice runs modally first; the SignType read afterwards from sSignCardDevice
            // decides which reader form follows.
            frmSetDevice f = new frmSetDevice();
            f.ShowDialog();
            // This form is hidden first, which ends its dialog. SignType 10 reopens a new instance
            // of this form, and any other type opens frmReadCardID with that type. The card chosen
            // there is this form's CardID.
            this.Hide();
            
            // Only the first row of sSignCardDevice is used; with no rows nothing opens and
            // _CardID keeps its old value.
            DataSet dsTemp = this.dal.GetDataSet("Select * from sSignCardDevice");
            if (dsTemp.Tables[0].Rows.Count > 0)
            {
                int iSignType = Convert.ToInt32(dsTemp.Tables[0].Rows[0]["SignType"]);
                if (iSignType == 10)
                {
                    frmGetCardID f1 = new frmGetCardID();
                    f1.ShowDialog();
                    this._CardID = f1.CardID;
                }
                else
                {
                    // DeviceType passes the SignType on, and whatever CardID that form ends with
                    // replaces _CardID.
                    frmReadCardID f1 = new frmReadCardID();
                    f1.DeviceType = iSignType;
                    f1.ShowDialog();
                    this._CardID = f1.CardID;
                }
            }

            dsTemp.Dispose();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstCardID_DoubleClick(object sender, System.EventArgs e)
        {
            // With no item selected, the double-click clears _CardID instead of leaving the last
            // pick.
            if (this.lstCardID.SelectedItem != null)
            {
                // 转成16进制卡号
                this._CardID = (Convert.ToInt32(this.lstCardID.SelectedItem.ToString().Split('\t')[0])).ToString("X").PadLeft(8, '0').ToUpper();

                // The selection was converted back to stored hex form first: 0012345678 parses to
                // 12345678, formats as BC614E and pads to 00BC614E; frmEmployee receives it
                // through xCardID.
                frmEmployee f = new frmEmployee();
                f.xCardID = this._CardID;
                f.ShowDialog();

                // After the employee form closes, the list is reloaded for the current controller
                // and door so it reflects any Account changes made meanwhile.
                this.GetData(Convert.ToInt32(this.cmbTerminalNum.SelectedValue), Convert.ToInt32(this.cmbDoorNum.SelectedValue));
            }
            else
            {
                this._CardID = "";
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDoorNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The wait cursor brackets the reload because GetData runs its query on the UI thread.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.GetData(Convert.ToInt32(this.cmbTerminalNum.SelectedValue), Convert.ToInt32(this.cmbDoorNum.SelectedValue));
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Uses the same decimal-to-hex conversion as the double-click handler, but with
            // nothing selected it warns and returns without closing, leaving _CardID as it was.
            if (this.lstCardID.SelectedItem != null)
            {
                // 转成16进制卡号
                this._CardID = (Convert.ToInt32(this.lstCardID.SelectedItem.ToString().Split('\t')[0])).ToString("X").PadLeft(8, '0').ToUpper();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选择卡号信息！", "数据操作", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            // CardID stays readable after Close because it is a plain field.
            this.Close();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReceiveData_Click(object sender, System.EventArgs e)
        {
            // SelectedValue is the TerminalNum column; Convert.ToInt32 gives 0 for a null value,
            // which then matches no sTerminal row and ends in the not-found message.
            int TerminalNum = Convert.ToInt32(this.cmbTerminalNum.SelectedValue);

            // Defaults for a controller row lacking values: TCP port 1001 and a serial setting
            // string whose first comma field is the baud rate.
            string TcpIp = ""; int Port = 1001;
            string ComConfig = "9600,n,8,1";
            DataSet ds = this.dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);

            if (ds.Tables[0].Rows.Count > 0)
            {
                // tComID holds either an IP address or a serial port number; IsValidIP below picks
                // the transport from it.
                TcpIp = ds.Tables[0].Rows[0]["tComID"].ToString();
                if (ds.Tables[0].Rows[0]["PortNum"].ToString().Length > 0)
                {
                    Port = Convert.ToInt32(ds.Tables[0].Rows[0]["PortNum"]);
                }
                // BaudRate replaces the default setting whenever a row exists.
                ComConfig = ds.Tables[0].Rows[0]["BaudRate"].ToString();
                // Kept for ParseData, which chooses the record layout from it.
                xInnerVersion = ds.Tables[0].Rows[0]["innerVersion"].ToString();
            }
            ds.Dispose();
            // An empty tComID, or no row at all, aborts before anything is sent.
            if (TcpIp.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("编号为“" + TerminalNum + "”的控制器不存在！", "通讯测试", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            DialogResult dr = MessageBox.Show("要开始采集数据喽？","采集数据",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                // While collecting, the main controls are disabled and btnCancel is shown; its
                // visibility is the flag the record loop in ParseData polls.
                this.gbContent.Enabled = false;
                this.btnCancel.Visible = true;
                this.tsInfo.Text = "通讯正在进行中……";

                byte[] RetBuff = null;
                bool IsTcp = false;
                gFunction.Trade myTrade = new gFunction.Trade();
                // A terminal number with fewer than five digits makes Substring throw here.
                int TerminalKey = Convert.ToInt32(TerminalNum.ToString().Substring(0, 5));
                if (gFunction.Match.IsValidIP(TcpIp))
                {
                    IsTcp = true;
                    // Code 147 is sent before code 49 on one connection; RetBuff is overwritten,
                    // so only the reply to 49, which ParseData reads as the record count, is kept.
                    MyTrans2013.ToSocket mySocket = new MyTrans2013.ToSocket();
                    if (mySocket.csjConnectSocket(TcpIp, Port))
                    {
                        RetBuff = mySocket.csjSendTrans(TerminalKey, myTrade.Encoder(TerminalKey, 147, 0, null), 3);
                        RetBuff = mySocket.csjSendTrans(TerminalKey, myTrade.Encoder(TerminalKey, 49, 0, null), 3);
                        mySocket.csjDisConnectSocket();
                    }
                }
                else
                {
                    // lblCount starts a five-second countdown that timer1 decrements during the
                    // serial exchange.
                    this.lblCount.Text = "5";
                    this.timer1.Enabled = true;
                    MyTrans2013.ToCom myCom = new MyTrans2013.ToCom();
                    // Opens the port numbered by tComID at the baud taken from the first comma
                    // field, e.g. 9600 from 9600,n,8,1, with 5000 as the last argument.
                    if (myCom.ComOpen(Convert.ToInt32(TcpIp), Convert.ToInt32(ComConfig.Split(',')[0]), 5000))
                    {
                        RetBuff = myCom.SendMsg(myTrade.Encoder(TerminalKey, 147, 0, null), 5);
                        // A one-second pause separates the two serial requests.
                        System.Threading.Thread.Sleep(1000);
                        RetBuff = myCom.SendMsg(myTrade.Encoder(TerminalKey, 49, 0, null), 5);
                    }
                    this.timer1.Enabled = false;
                }
                // A null reply to the second request, or a transport that never opened, reports
                // failure and skips parsing.
                if (RetBuff == null)
                {
                    System.Windows.Forms.MessageBox.Show("通讯失败！", "通讯测试", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    // ParseData with code 49 drives the whole fetch-and-save loop; its return
                    // value is not used here.
                    this.ParseData(49, TerminalNum, IsTcp, RetBuff, TcpIp, Port, ComConfig);
                }
                // Restores the idle UI whether collection succeeded, failed or was cancelled.
                this.tsInfo.Text = "";
                this.lblCount.Text = "";
                this.tsCount.Text = "";
                this.gbContent.Enabled = true;
                this.btnCancel.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Inner version of the selected controller, set in btnReceiveData_Click and starting as
        /// "0"; when inTheHW32List accepts it, ParseData reads the longer record layout.
        /// </summary>
        private string xInnerVersion = "0";
        /// <summary>
        /// 数据发卡
        /// </summary>
        /// <param name="xTxcode"></param>
        /// <param name="xTerminalNum"></param>
        /// <param name="IsTcp"></param>
        /// <param name="RetBuff"></param>
        /// <param name="tComID"></param>
        /// <param name="PortNum"></param>
        /// <param name="xSetting"></param>
        /// <returns></returns>
        private string ParseData(byte xTxcode, int xTerminalNum, bool IsTcp, byte[] RetBuff, string tComID, int PortNum, string xSetting)
        {
            // Decodes a controller reply and acts on xTxcode: 49 reads the payload as a record
            // count, fetches each record and calls itself with 50, while 50 turns one record into
            // an INSERT for mData and returns it. Every other path returns an empty string.
            gFunction.Trade myTrade = new gFunction.Trade();
            byte[] RxMessage = null;
            myTrade.Decoder(RetBuff, xTerminalNum, ref RxMessage);
            // A reply that Decoder cannot unpack shows an error and yields an empty string; inside
            // the record loop that empty string is still added to the batch.
            if (RxMessage == null)
            {
                System.Windows.Forms.MessageBox.Show("通讯失败！", "读卡", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return "";
            }

            string[] SqlList = null;
            #region "TxCode"
            switch (xTxcode)
            {
                case 49:
                    int nTotNum = 0;
                    for (int i = 0; i < RxMessage.Length; i++)
                    {
                        // Payload bytes are read big-endian: [0x01, 0x2C] gives 1*256 + 44 = 300.
                        nTotNum = (nTotNum << 8) + RxMessage[i];
                    }
                    // A payload long enough to overflow the int can turn it negative; that case is
                    // treated as no records.
                    if (nTotNum < 0)
                    {
                        nTotNum = 0;
                    }
                    List<string> sqlItems = new List<string>();
                    gFunction.Trade myTrade1 = new gFunction.Trade();
                    // The controller address: the first five digits of the terminal number.
                    int TerminalKey = Convert.ToInt32(xTerminalNum.ToString().Substring(0, 5));
                    // Record indexes run from 1 to nTotNum inclusive, and each index is sent as
                    // the argument of code 50.
                    for (int i = 1; i <= nTotNum; i++)
                    {
                        // Stops once btnCancel is hidden, as btnCancel_Click does; records fetched
                        // so far stay in sqlItems.
                        if (! this.btnCancel.Visible) break;
                        
                        // Status shows remaining/current, e.g. 297/3 on the third of 300 records.
                        this.tsCount.Text = (nTotNum - i) + "/" + i;

                        // 1头 2地址 3地址 4地址 5地址 6帧标识 7帧标识 8功能码
                        byte[] sendInfo = new byte[RxMessage.Length];
                        for (int j = 0; j < sendInfo.Length; j++)
                        {
                            sendInfo[j] = Convert.ToByte((nTotNum >> (sendInfo.Length - 1 - j) * 8) % 256);
                        }
                        // The frame actually sent is Encoder's code-50 request for record i.
                        sendInfo = myTrade1.Encoder(TerminalKey, 50, i, null);

                        if (IsTcp)
                        {
                            // Each record gets its own connection, opened and closed around a
                            // single request; the serial path passes 1000 as the open's last
                            // argument.
                            MyTrans2013.ToSocket mySocket = new MyTrans2013.ToSocket();
                            if (mySocket.csjConnectSocket(tComID, PortNum))
                            {
                                sendInfo = mySocket.csjSendTrans(TerminalKey, sendInfo, 3);
                                mySocket.csjDisConnectSocket();
                            }
                        }
                        else
                        {
                            MyTrans2013.ToCom myCom = new MyTrans2013.ToCom();
                            if (myCom.ComOpen(Convert.ToInt32(tComID), Convert.ToInt32(xSetting.Split(',')[0]), 1000))
                            {
                                sendInfo = myCom.SendMsg(sendInfo, 3);
                            }
                        }
                        // A reply is parsed into an INSERT, and no reply adds null, so SqlList
                        // keeps one slot per requested record.
                        if (sendInfo != null)
                        {
                            sqlItems.Add(this.ParseData(50, xTerminalNum, IsTcp, sendInfo, tComID, PortNum, xSetting));
                        }
                        else
                        {
                            sqlItems.Add(null);
                        }
                    }
                    SqlList = sqlItems.ToArray();
                    // With zero records nothing is saved and the user is told there is nothing to
                    // collect.
                    if (nTotNum > 0)
                    {
                        // After a cancel, the user chooses whether to keep the partial batch;
                        // answering No leaves the switch, skipping the save, code 29 and the list
                        // refresh.
                        if ( ! this.btnCancel.Visible)
                        {
                            if (System.Windows.Forms.MessageBox.Show("停止采集数据，已采集的数据需要保存吗？", "采集数据", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            {
                                break;
                            }
                        }
                        // The whole batch, including null and empty entries, goes to ExecSQL,
                        // whose returned count is shown and compared with nTotNum.
                        int nSaveNum = this.dal.ExecSQL(SqlList);
                        System.Windows.Forms.MessageBox.Show(nSaveNum + "条数据被保存！", "采集数据", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        // Code 29 is sent to the controller only when the saved count equals
                        // nTotNum.
                        if (nTotNum == nSaveNum)
                        {
                            if (IsTcp)
                            {
                                MyTrans2013.ToSocket mySocket = new MyTrans2013.ToSocket();
                                if (mySocket.csjConnectSocket(tComID, PortNum))
                                {
                                    mySocket.csjSendTrans(TerminalKey, myTrade1.Encoder(TerminalKey, 29, 0, null), 3);
                                    mySocket.csjDisConnectSocket();
                                }
                            }
                            else
                            {
                                MyTrans2013.ToCom myCom = new MyTrans2013.ToCom();
                                if (myCom.ComOpen(Convert.ToInt32(tComID), Convert.ToInt32(xSetting.Split(',')[0]), 1000))
                                {
                                    myCom.SendMsg(myTrade1.Encoder(TerminalKey, 29, 0, null), 3);
                                }
                            }
                        }
                        // Refreshes the list for the current door so newly saved cards with
                        // Account 0 appear.
                        this.GetData(xTerminalNum, Convert.ToInt32(this.cmbDoorNum.SelectedValue));
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("无记录可采集！", "采集数据", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    break;
                case 50:
                    try
                    {
                        //用法：0-WIEGAND26报表输出格式（默认） 1-前10位卡号格式 2-后8位卡号(洗浴使用)
                        int nPack = RxMessage[0];
                        //卡片有效期检查模式
                        int nPackMode = RxMessage[1];

                        // 控制器型别
                        int iType = 0x01;

                        // The first two payload bytes are the pack format and the validity-check
                        // mode, so the card number starts at byte 2.
                        int nPointer = 2;
                        // For inner versions in the HW32 list, the payload has one more header
                        // byte and a longer card field, so iType becomes 2 and reading starts at
                        // byte 3.
                        if (gFunction.NormalFunction.inTheHW32List(xInnerVersion))
                        {
                            //用法：0-WIEGAND26报表输出格式（默认） 1-前10位卡号格式 2-后8位卡号(洗浴使用)
                            nPack = RxMessage[0];
                            //卡片有效期检查模式
                            nPackMode = RxMessage[1];
                            //钱包配置号
                            int iECash = RxMessage[2];

                            // 控制器型别
                            iType = 0x02;

                            nPointer = 3;
                        }
                        #region "卡号"
                        // 原十进制卡号
                        string strCardID = "";
                        // Layout 1 reads bytes 2 to 4 as six hex digits; padding to 14 and
                        // dropping the first 6 leaves eight, e.g. 12 34 56 becomes 00123456.
                        if (iType == 0x01)
                        {
                            nPointer += 0;
                            while (nPointer <= 4)
                            {
                                strCardID += RxMessage[nPointer++].ToString("X2");
                            }
                            strCardID = strCardID.PadLeft(14, '0').Substring(6);
                        }
                        else
                        {
                            // Layout 2 reads bytes 3 to 9 as fourteen hex digits and keeps the
                            // last eight, i.e. the last four bytes; the pointer then skips four
                            // more bytes, so the time starts at byte 14.
                            while (nPointer <= 9)
                            {
                                strCardID += RxMessage[nPointer++].ToString("X2");
                            }
                            // 取后8位卡号
                            strCardID = strCardID.PadLeft(14, '0').Substring(6);
                            // 用户卡程序版本
                            nPointer += 4;
                        }
                        #endregion
                        #region "日期及时间"
                        // 4字节操作时间
                        int tempTime = 0;
                        // The 4-byte time is big-endian and packed from the low bits: second 6
                        // bits, minute 6, hour 5, day 5, month 4, and year 6 as an offset from
                        // 2000.
                        for (int j = 0; j < 4; j++)
                        {
                            tempTime = (tempTime << 8) + RxMessage[nPointer++];
                        }
                        // Example: low bits 0x7CF give second 0x7CF & 0x3F = 15 and minute 0x7CF
                        // >> 6 = 31.
                        int iSecond = tempTime & 0x003F;
                        int iMinute = tempTime >> 6 & 0x003F;
                        int iHour = tempTime >> 12 & 0x001F;
                        int iDay = tempTime >> 17 & 0x001F;
                        int iMonth = tempTime >> 22 & 0x000F;
                        int iYear = tempTime >> 26 & 0x003F;
                        // If the fields do not form a valid date, e.g. month 0, Convert.ToDateTime
                        // throws and this fallback string is stored.
                        string strDateTime = "2001-01-01 01:01:01";
                        try
                        {
                            System.DateTime dte = Convert.ToDateTime((2000 + iYear) + "-" + iMonth + "-" + iDay + " " +
                                iHour + ":" + iMinute + ":" + iSecond);
                            strDateTime = dte.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                        }
                        #endregion
                        #region "信息"
                        // The byte after the time holds the reader in its top two bits and the
                        // operation code in its low six, e.g. 0xC5 gives reader 3 and code 5. The
                        // door follows from the terminal number's first digit: 4 or more maps
                        // readers 0-3 to doors 1-4, 2 or 3 puts two readers on each door (reader 3
                        // gives door 2), and lower gives door 1.
                        int iReaderNum = (RxMessage[nPointer] >> 6) & 3;	// 读头号 0-3
                        // 门点代码
                        int iDoorPoint = ((Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1))) >= 4 ? iReaderNum : ((Convert.ToInt32(xTerminalNum.ToString().Substring(0, 1))) >= 2 ? (iReaderNum / 2) : 0)) + 1;
                        // 操作码
                        int iOperaCode = (RxMessage[nPointer] & 0x3f);
                        #endregion

                        // The account comes from sEmployee by the eight-digit hex card; without a
                        // match it stays 0, the value GetData lists.
                        int Account = 0;	// 从人事档案中提取对应卡的账号
                        DataSet ds = this.dal.GetDataSet("Select Account from sEmployee Where CardID = '" + strCardID + "'");
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            Account = Convert.ToInt32(ds.Tables[0].Rows[0]["Account"]);
                        }
                        ds.Dispose();
                        // The INSERT stores the record's swipe time as sDateTime and the PC clock
                        // as rDateTime, the latter being what GetData's today filter compares.
                        string strOpearaCode = myTrade.ParseOperaCode(iOperaCode);
                        string strSQL = "Insert into mData(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,ReaderNum,OperaResult,OperaCode,Account) Values(";
                        strSQL += "'" + strCardID + "','" + strDateTime + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + xTerminalNum;

                        strSQL += "," + iDoorPoint + "," + iReaderNum + ",'" + strOpearaCode + "'," + iOperaCode + "," + Account + ")";
                        return strSQL;
                    }
                    catch (Exception)
                    {
                    }
                    // Any exception while parsing a record falls through to an empty string for
                    // that slot.
                    break;
            }
            #endregion
            return "";
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Counts lblCount down to zero, once per tick at the designer interval of 1000 ms.
            if (int.Parse(this.lblCount.Text) > 0)
            {
                this.lblCount.Text = Convert.ToString(Convert.ToInt32(this.lblCount.Text) - 1);
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Hiding btnCancel is the stop signal polled by ParseData's record loop; tsCount shows
            // 0.
            this.timer1.Enabled = false;
            this.btnCancel.Visible = false;
            this.gbContent.Enabled = true;
            this.tsCount.Text = "0";
        }
        /// <summary>
        /// 由于关联性问题，主动赋值，防止触发上边的函数造成错误。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // 上传界面的时候控制器才被获取
            this.timer2.Enabled = false;
            // timer2 starts enabled from InitializeComponent and turns itself off on its first
            // tick, so this binding runs once after the form appears.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DataSet ds = this.dal.GetDataSet("Select * from sTerminal Order by TerminalNum");
            // ValueMember is set before DataSource so SelectedValue is TerminalNum when binding
            // raises cmbTerminalNum_SelectedIndexChanged, which cascades to the doors and GetData.
            this.cmbTerminalNum.ValueMember = "TerminalNum";
            this.cmbTerminalNum.DisplayMember = "TerminalName";
            this.cmbTerminalNum.DataSource = ds.Tables[0];
            ds.Dispose();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns both timers, then the base form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTerminalNum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDoorNum = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lstCardID = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnReceiveData = new System.Windows.Forms.Button();
            this.btnSetDevice = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbContent = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "控制器：";
            // 
            // cmbTerminalNum
            // 
            this.cmbTerminalNum.FormattingEnabled = true;
            this.cmbTerminalNum.Location = new System.Drawing.Point(73, 19);
            this.cmbTerminalNum.Name = "cmbTerminalNum";
            this.cmbTerminalNum.Size = new System.Drawing.Size(121, 20);
            this.cmbTerminalNum.TabIndex = 1;
            this.cmbTerminalNum.SelectedIndexChanged += new System.EventHandler(this.cmbTerminalNum_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "门名称：";
            // 
            // cmbDoorNum
            // 
            this.cmbDoorNum.FormattingEnabled = true;
            this.cmbDoorNum.Location = new System.Drawing.Point(73, 45);
            this.cmbDoorNum.Name = "cmbDoorNum";
            this.cmbDoorNum.Size = new System.Drawing.Size(121, 20);
            this.cmbDoorNum.TabIndex = 3;
            this.cmbDoorNum.SelectedIndexChanged += new System.EventHandler(this.cmbDoorNum_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "无主卡列表";
            // 
            // lstCardID
            // 
            this.lstCardID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCardID.FormattingEnabled = true;
            this.lstCardID.ItemHeight = 12;
            this.lstCardID.Location = new System.Drawing.Point(16, 129);
            this.lstCardID.Name = "lstCardID";
            this.lstCardID.Size = new System.Drawing.Size(310, 232);
            this.lstCardID.TabIndex = 6;
            this.lstCardID.DoubleClick += new System.EventHandler(this.lstCardID_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReceiveData);
            this.groupBox1.Controls.Add(this.btnSetDevice);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbTerminalNum);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbDoorNum);
            this.groupBox1.Location = new System.Drawing.Point(16, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 79);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // btnReceiveData
            // 
            this.btnReceiveData.ForeColor = System.Drawing.Color.Red;
            this.btnReceiveData.Location = new System.Drawing.Point(200, 18);
            this.btnReceiveData.Name = "btnReceiveData";
            this.btnReceiveData.Size = new System.Drawing.Size(95, 23);
            this.btnReceiveData.TabIndex = 7;
            this.btnReceiveData.Text = "数据采集";
            this.btnReceiveData.UseVisualStyleBackColor = true;
            this.btnReceiveData.Click += new System.EventHandler(this.btnReceiveData_Click);
            // 
            // btnSetDevice
            // 
            this.btnSetDevice.Location = new System.Drawing.Point(200, 18);
            this.btnSetDevice.Name = "btnSetDevice";
            this.btnSetDevice.Size = new System.Drawing.Size(95, 23);
            this.btnSetDevice.TabIndex = 5;
            this.btnSetDevice.Text = "设定发卡设备";
            this.btnSetDevice.UseVisualStyleBackColor = true;
            this.btnSetDevice.Click += new System.EventHandler(this.btnSetDevice_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(131, 338);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(79, 23);
            this.btnQuery.TabIndex = 6;
            this.btnQuery.Text = "确定选择";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(79, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "（双击可选择）：";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount.ForeColor = System.Drawing.Color.Red;
            this.lblCount.Location = new System.Drawing.Point(341, 383);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 12);
            this.lblCount.TabIndex = 21;
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 377);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(369, 22);
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // tsCount
            // 
            this.tsCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.tsCount.ForeColor = System.Drawing.Color.Red;
            this.tsCount.Name = "tsCount";
            this.tsCount.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // gbContent
            // 
            this.gbContent.Controls.Add(this.lstCardID);
            this.gbContent.Controls.Add(this.btnQuery);
            this.gbContent.Controls.Add(this.label3);
            this.gbContent.Controls.Add(this.groupBox1);
            this.gbContent.Controls.Add(this.label4);
            this.gbContent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbContent.Location = new System.Drawing.Point(12, 5);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new System.Drawing.Size(342, 369);
            this.gbContent.TabIndex = 23;
            this.gbContent.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(228, 65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "取消采集";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // frmGetCardID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 399);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbContent);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetCardID";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量发卡 -- 获取卡号";
            this.Load += new System.EventHandler(this.frmGetCardID_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbContent.ResumeLayout(false);
            this.gbContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Chosen card as uppercase eight-digit hex, set by the list handlers or by the reader
        /// forms in btnSetDevice_Click; empty after a double-click with no selection.
        /// </summary>
        private string _CardID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTerminalNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDoorNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lstCardID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSetDevice;
        /// <summary>
        /// 获取卡号
        /// </summary>
        public string CardID 
        {
            // Null until some path assigns _CardID.
            get { return this._CardID; }
        }
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnReceiveData;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        /// <summary>
        /// Runs the serial countdown in lblCount and is enabled only around the serial exchange in
        /// btnReceiveData_Click.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel tsCount;
        private System.Windows.Forms.GroupBox gbContent;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// One-shot startup timer that binds the controller list; see timer2_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer2;

        // 数据类库对象
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
    }
}
