using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using gFunction;

namespace IxroTia
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 依次执行交易数组中的交易：IP地址的控制器经TCP，其他经串口
        /// </summary>
        void TransTxcode(int TerminalNum)
        {
            DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
            if (ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("控制器 [" + TerminalNum + "] 不存在！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRow drTerminal = ds.Tables[0].Rows[0];
            ds.Dispose();
            string ComID = drTerminal["tComID"].ToString();

            IsCommunicationNow = true;
            StopMonitor = true;
            StopComm = false;
            mnuCommunication.Enabled = false;
            mnuBatchOperation.Enabled = false;
            mnu1111.Enabled = false;
            picMark.Visible = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (Match.IsValidIP(ComID))
                {
                    NetTrans(TerminalNum, ComID, drTerminal["PortNum"] == DBNull.Value ? 1001 : Convert.ToInt32(drTerminal["PortNum"]));
                }
                else if (!OpenComm(Convert.ToInt16(ComID), drTerminal["BaudRate"].ToString()))
                {
                    txtResult.SelectedText = TerminalNum + "> 串口COM" + ComID + "无法打开！\r\n";
                }
                else
                {
                    btnStopComm.Enabled = true;
                    foreach (byte xTxcode in TradeArray)
                    {
                        if (StopComm) break;
                        ComTrade(TerminalNum, xTxcode);
                    }
                    btnStopComm.Enabled = false;
                    ColseComm();
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                mnuCommunication.Enabled = true;
                mnuBatchOperation.Enabled = true;
                mnu1111.Enabled = true;
                StopMonitor = false;
                IsCommunicationNow = false;
            }
        }

        /// <summary>
        /// 经串口执行一个交易，特殊交易与NetTrans相同
        /// </summary>
        void ComTrade(int TerminalNum, byte xTxcode)
        {
            int Doors = Convert.ToInt32(TerminalNum.ToString().Substring(0, 1));
            if (!new NormalFunction().CheckTxcode(TerminalNum, xTxcode))
            {
                if (ResultType == 1 || ResultType == 3)
                    MessageBox.Show("该交易在板卡属性中未被支持！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (xTxcode == 0x22)
                DownloadDoorInfo(TerminalNum, false);
            else if (xTxcode == 0x88)
                InstepWarrant(TerminalNum, false);
            else if (xTxcode == 0x01)
            {
                string Version = new NormalFunction().GetVersion();
                int Delay = Version.StartsWith("0801") || Version.StartsWith("2009") ? 6 : 3;
                for (int i = 0; i < Doors; i++)
                {
                    txtResult.SelectedText = "> 初始化" + (i + 1) + "号门出门延时时间(" + (Delay == 6 ? "0.6" : "3") + "秒)：";
                    CommitComTrade(0x22, (i << 8) + Delay, TerminalNum, null);
                }
            }
            else if (xTxcode == 0x02)
            {
                for (int i = 0; i < Doors; i++)
                {
                    txtResult.SelectedText = "> 初始化" + (i + 1) + "号门开门超时时间(4秒)：";
                    CommitComTrade(0xE1, (i << 8) + 4, TerminalNum, null);
                }
            }
            else if (xTxcode == 0x03)
            {
                txtResult.SelectedText = "> 初始化报警延时时间(10秒)：";
                CommitComTrade(0x23, 10, TerminalNum, null);
            }
            else if (xTxcode == 0x08)
                CommitComTrade(xTxcode, 0, TerminalNum, gDataBuff0x08);
            else if (!CommitComTrade(xTxcode, GetTxData(xTxcode, TerminalNum, 0, 0), TerminalNum, null) && ResultType >= 2)
                txtResult.SelectedText = "∶0x" + Convert.ToString(xTxcode, 16) + "交易 无返回！\r\n";
        }

        /// <summary>
        /// 处理控制器对一个交易的应答(ReceiveBuf)
        /// </summary>
        void ProcessData(byte Txcode, int TerminalNum, bool IsTcp, int PortNum)
        {
            byte[] RecvData = new byte[ReceiveBufLen];
            Array.Copy(ReceiveBuf, RecvData, ReceiveBufLen);
            byte[] Data = null;
            string Result = new Trade().Decoder(RecvData, TerminalNum, ref Data);
            if (Data == null)
            {
                ShowResult(TerminalNum, "×" + Result);
                return;
            }
            switch (Txcode)
            {
                case 0x10:
                case 0x11:
                case 0xD1:
                    if (Result != "0533") ShowResult(TerminalNum, "×" + Result);
                    return;
                case 0x30:
                    Result = Data.Length < 6 ? Result : "控制器时间：20" + Data[0].ToString("X2") + "-" + Data[1].ToString("X2") + "-" + Data[2].ToString("X2") + " "
                        + Data[3].ToString("X2") + ":" + Data[4].ToString("X2") + ":" + Data[5].ToString("X2");
                    break;
                case 0x31:
                    int Count = Word(Data, 0, Data.Length);
                    if (ReceiveDataFlag || ReceiveDataFlagAuto)
                    {
                        txtResult.SelectedText = TerminalNum + "> 控制器内共有 " + Count + " 条流水\r\n";
                        ReceiveRecords(TerminalNum, IsTcp, PortNum, Count);
                        return;
                    }
                    Result = "流水记录数：" + Count;
                    break;
                case 0xD0:
                    SaveRecords(TerminalNum, Data);
                    return;
                case 0x3B:
                    if (Data.Length < 4) break;
                    if (WriteToInnerWarrantTable || WriteTxt)
                    {
                        ReadInnerWarrant(TerminalNum, IsTcp, PortNum, Word(Data, 0, 2) + Word(Data, 2, 2));
                        return;
                    }
                    if (!ShowQueryInfo) return;
                    Result = "权限数：" + (Word(Data, 0, 2) + Word(Data, 2, 2)) + "（已排序 " + Word(Data, 0, 2) + "，未排序 " + Word(Data, 2, 2) + "）";
                    break;
                case 0x3D:
                    string[] Versions = Encoding.ASCII.GetString(Data).Split(',');
                    if (Versions.Length == 2)
                    {
                        UpdateTerminal("Update sTerminal Set InnerVersion = ?, HardVersion = ? Where TerminalNum = " + TerminalNum, Versions[0], Versions[1]);
                        Result = "内部版本：" + Versions[0] + "，硬件版本：" + Versions[1];
                    }
                    break;
                case 0xC2:
                    Result = "离线卡数：" + Data.Length / 3;
                    if (ReceiveOfflineWarrant)
                        for (int i = 0; i + 3 <= Data.Length; i += 3)
                            Result += "\r\n  " + Word(Data, i, 3).ToString("X8");
                    break;
                case 0x75:
                case 0x96:
                    if (Data.Length == 0) Result = "控制器内没有时段";
                    break;
                default:
                    if (Result == "0533")
                        Result = "√";
                    else if (WriteDB && Data.Length >= 4)
                        Result = UploadValue(Txcode, TerminalNum, Data);
                    break;
            }
            ShowResult(TerminalNum, Result);
        }

        /// <summary>
        /// 按ResultType显示结果：2 写入结果框，1、3 另以对话框提示(批量、自动采集时只写入结果框)
        /// </summary>
        void ShowResult(int TerminalNum, string Result)
        {
            txtResult.SelectedText = Result + "\r\n";
            if ((ResultType == 1 || ResultType == 3) && !IsBatchOption && !ReceiveDataFlagAuto)
                MessageBox.Show("[" + TerminalNum + "] " + Result, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        static int Word(byte[] Data, int Start, int Length)
        {
            int Value = 0;
            for (int i = Start; i < Start + Length && i < Data.Length; i++)
                Value = (Value << 8) + Data[i];
            return Value;
        }

        /// <summary>
        /// 上传控制器信息(WriteDB)：把控制器返回的参数写入sTerminal、sDoor、sReader；门参数每4字节为 (门号-1)&lt;&lt;8 | 值，读头参数同(门号-1)*2+读头序号，40000以上的控制器每门一个
        /// </summary>
        string UploadValue(byte Txcode, int TerminalNum, byte[] Data)
        {
            string Column = null, Table = "sTerminal";
            switch (Txcode)
            {
                case 0x3E: Column = "WarnTime"; break;
                case 0x3A: Column = "InterLock"; break;
                case 0x43: Column = "WarnRecord"; break;
                case 0x72: Column = "DssMode"; break;
                case 0x74: Column = "RelayMode"; break;
                case 0xF2: Column = "DoorLockDivide"; break;
                case 0x40: Column = "DoorDelay"; Table = "sDoor"; break;
                case 0x41: Column = "BtnOutRecord"; Table = "sDoor"; break;
                case 0x42: Column = "AntiBack"; Table = "sDoor"; break;
                case 0xE3: Column = "DoorOpenTooLongFlag"; Table = "sDoor"; break;
                case 0xE4: Column = "DoorOpenTooLong"; Table = "sDoor"; break;
                case 0xE5: Column = "DoorInvalidOpen"; Table = "sDoor"; break;
                case 0x3F: Column = "DoorOpenStyle"; Table = "sReader"; break;
                case 0x3C: Column = "BreachWarn"; Table = "sReader"; break;
                case 0xE6: Column = "FirstCard"; Table = "sReader"; break;
            }
            string Result = "";
            for (int i = 0; i + 4 <= Data.Length; i += 4)
            {
                int Slot = Data[i + 2], Value = Table == "sTerminal" ? Word(Data, i, 4) : Data[i + 3];
                Result += (Table == "sTerminal" ? "" : (Slot + 1) + "：") + Value + " ";
                if (Column == null) continue;
                if (Table == "sTerminal")
                    dal.ExecSQL("Update sTerminal Set " + Column + " = " + Value + " Where TerminalNum = " + TerminalNum);
                else if (Table == "sDoor")
                    dal.ExecSQL("Update sDoor Set " + Column + " = " + (Column == "DoorDelay" ? Value * 10 : Value) + " Where TerminalNum = " + TerminalNum + " and DoorNum = " + (Slot + 1));
                else if (TerminalNum >= 40000)
                    dal.ExecSQL("Update sReader Set " + Column + " = " + Value + " Where TerminalNum = " + TerminalNum + " and ReaderNum Like 'R" + (Slot + 1) + "-%'");
                else
                {
                    DataTable dtReader = dal.GetDataSet("Select * from sReader Where TerminalNum = " + TerminalNum + " and ReaderNum Like 'R" + (Slot / 2 + 1) + "-%' Order by ReaderNum").Tables[0];
                    if (Slot % 2 < dtReader.Rows.Count)
                        UpdateTerminal("Update sReader Set " + Column + " = " + Value + " Where TerminalNum = " + TerminalNum + " and ReaderNum = ?", dtReader.Rows[Slot % 2]["ReaderNum"].ToString());
                }
            }
            return Result;
        }

        void UpdateTerminal(string SQL, params string[] Values)
        {
            using (OleDbConnection conn = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
            {
                OleDbCommand cmd = new OleDbCommand(SQL, conn);
                foreach (string Value in Values)
                    cmd.Parameters.Add(new OleDbParameter("Value", OleDbType.VarChar)).Value = Value;
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        #region 采集流水
        /// <summary>
        /// 每次读取的流水条数
        /// </summary>
        const int RecordsPerTrade = 100;

        /// <summary>
        /// 按xTopNumber(RecStartIndex起RecLength条)或全部读取控制器内的流水
        /// </summary>
        void ReceiveRecords(int TerminalNum, bool IsTcp, int PortNum, int Count)
        {
            int Start = 1, Total = Count;
            if (xTopNumber > 0)
            {
                Start = Math.Max(RecStartIndex, 1);
                Total = Math.Min(RecLength, Count - Start + 1);
            }
            FirstReceive = true;
            sPbNum.Maximum = Math.Max(Total, 1);
            sPbNum.Value = 0;
            for (int Done = 0; Done < Total && !StopComm; )
            {
                int n = Math.Min(RecordsPerTrade, Total - Done);
                bool ok = IsTcp ? DataWalker(TerminalNum, n, Start + Done, ServerIP, PortNum, 24)
                                : SendTrans(false, TerminalNum, 0xD0, (n << 24) + Start + Done, null, PortNum);
                if (!ok) break;
                Done += n;
                sPbNum.Value = Done;
            }
            txtResult.SelectedText = TerminalNum + "> 采集完成\r\n";
        }

        /// <summary>
        /// 保存收到的流水：按门的设置写入mData(及sSystemPara.DatabaseName指定的表)、Data目录下的文本文件
        /// </summary>
        void SaveRecords(int TerminalNum, byte[] Data)
        {
            DataTable dtTerminal = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum).Tables[0];
            bool HW32 = dtTerminal.Columns.Contains("InnerVersion") && dtTerminal.Rows.Count > 0 && NormalFunction.inTheHW32List(dtTerminal.Rows[0]["InnerVersion"].ToString());
            int Width = HW32 ? 19 : 10;
            if (FirstReceive)
            {
                DataToDatabase = new bool[5];
                DataToFile = new bool[5];
                foreach (DataRow dr in dal.GetDataSet("Select * from sDoor Where TerminalNum = " + TerminalNum).Tables[0].Rows)
                {
                    int Door = Convert.ToInt32(dr["DoorNum"]);
                    if (Door < 1 || Door > 4) continue;
                    DataToDatabase[Door] = dr["DataToDatabase"] == DBNull.Value || Convert.ToBoolean(dr["DataToDatabase"]);
                    DataToFile[Door] = dr.Table.Columns.Contains("DataToFile") && dr["DataToFile"] != DBNull.Value && Convert.ToBoolean(dr["DataToFile"]);
                }
                DataTable dtPara = dal.GetDataSet("Select * from sSystemPara").Tables[0];
                pDataToDB = dtPara.Rows.Count > 0 && dtPara.Columns.Contains("enToDatabase") && dtPara.Rows[0]["enToDatabase"] != DBNull.Value && Convert.ToBoolean(dtPara.Rows[0]["enToDatabase"]);
                TempTable = pDataToDB ? dtPara.Rows[0]["DatabaseName"].ToString() : "";
                FirstReceive = false;
            }
            int Doors = Convert.ToInt32(TerminalNum.ToString().Substring(0, 1));
            for (int i = 0; i + Width <= Data.Length; i += Width)
            {
                ParseRecord(Data, i, HW32, TerminalNum, Doors);
                if (DataToDatabase[CurrData.DoorNum])
                {
                    InsertRecord("mData", CurrData);
                    if (TempTable.Length > 0) InsertRecord(TempTable, CurrData);
                }
                if (DataToFile[CurrData.DoorNum])
                {
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Data"));
                    File.AppendAllText(Path.Combine(Path.Combine(Application.StartupPath, "Data"), "d" + DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                        RecordLine(CurrData) + "\r\n", RecordEncoding);
                }
            }
            txtResult.SelectedText = ".";
        }

        /// <summary>
        /// 流水导出的临时表(sSystemPara.enToDatabase时为DatabaseName)
        /// </summary>
        string TempTable = "";

        /// <summary>
        /// 一条流水：[2-4]卡号(HW32为[3-9]取后4字节)，其后4字节时间(年6位&lt;&lt;26|月&lt;&lt;22|日&lt;&lt;17|时&lt;&lt;12|分&lt;&lt;6|秒)，再1字节 读头&lt;&lt;6|操作码
        /// </summary>
        void ParseRecord(byte[] Data, int Start, bool HW32, int TerminalNum, int Doors)
        {
            int p = Start + (HW32 ? 3 : 2);
            CurrData.CardID = (HW32 ? Word(Data, p + 3, 4) : Word(Data, p, 3)).ToString("X8");
            p += HW32 ? 11 : 3;
            int t = Word(Data, p, 4);
            CurrData.sDateTime = string.Format("20{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", (t >> 26) & 0x3F, (t >> 22) & 0x0F, (t >> 17) & 0x1F, (t >> 12) & 0x1F, (t >> 6) & 0x3F, t & 0x3F);
            CurrData.ReaderNum = Data[p + 4] >> 6;
            CurrData.OperaCode = Data[p + 4] & 0x3F;
            CurrData.OperaResult = new Trade().ParseOperaCode(CurrData.OperaCode);
            CurrData.TerminalNum = TerminalNum;
            CurrData.DoorNum = Doors >= 4 ? CurrData.ReaderNum + 1 : Doors >= 2 ? CurrData.ReaderNum / 2 + 1 : 1;
            CurrData.Account = AccountOf(CurrData.CardID);
        }

        /// <summary>
        /// 卡号所属人员的Account，未登记的卡为"0"
        /// </summary>
        internal static string AccountOf(string CardID)
        {
            DataTable dtEmployee = ADODAL.ADOFactory.GetTable("Select Account from sEmployee Where CardID = ?", CardID);
            return dtEmployee.Rows.Count > 0 ? dtEmployee.Rows[0]["Account"].ToString() : "0";
        }

        /// <summary>
        /// 流水文件(Data\d&lt;yyyyMMdd&gt;.txt)的一行：卡号,刷卡时间,控制器,门号,读头,结果
        /// </summary>
        internal static string RecordLine(mData Record)
        {
            return Record.CardID + "," + Record.sDateTime + "," + Record.TerminalNum + "," + Record.DoorNum + "," + Record.ReaderNum + "," + Record.OperaResult;
        }

        /// <summary>
        /// 流水文件的编码：GBK，即中文Windows的Encoding.Default
        /// </summary>
        internal static readonly Encoding RecordEncoding = Encoding.GetEncoding(936);

        /// <summary>
        /// 读回RecordLine写的一行，操作码由结果文字得出，Account同采集；读不出时返回false
        /// </summary>
        internal static bool ReadRecordLine(string Line, out mData Record)
        {
            Record = new mData();
            string[] Fields = Line.Split(',');
            DateTime Time;
            if (Fields.Length != 6 || Fields[0].Length != 8 || !DateTime.TryParse(Fields[1], out Time)
                || !int.TryParse(Fields[2], out Record.TerminalNum) || !int.TryParse(Fields[3], out Record.DoorNum) || !int.TryParse(Fields[4], out Record.ReaderNum))
                return false;
            Record.CardID = Fields[0];
            Record.sDateTime = Time.ToString("yyyy-MM-dd HH:mm:ss");
            Record.OperaResult = Fields[5];
            Record.OperaCode = 0;
            while (Record.OperaCode < 64 && new Trade().ParseOperaCode(Record.OperaCode) != Record.OperaResult) Record.OperaCode++;
            Record.Account = AccountOf(Record.CardID);
            return Record.OperaCode < 64;
        }

        internal static void InsertRecord(string Table, mData CurrData)
        {
            using (OleDbConnection conn = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
            {
                OleDbCommand cmd = new OleDbCommand("Insert into " + Table + "(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,ReaderNum,OperaResult,OperaCode,Account) Values(?,?,?,?,?,?,?,?,?)", conn);
                foreach (object Value in new object[] { CurrData.CardID, DateTime.Parse(CurrData.sDateTime), DateTime.Now, CurrData.TerminalNum, CurrData.DoorNum,
                                                        CurrData.ReaderNum, CurrData.OperaResult, CurrData.OperaCode, Convert.ToInt32(CurrData.Account) })
                    cmd.Parameters.Add(new OleDbParameter("Value", Value));
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
        #endregion

        /// <summary>
        /// 读取控制器内的权限：每次最多50条，每条为 交易码(0x10/0x11) + 权限记录；写入mInnerWarrant2013、rwText
        /// </summary>
        void ReadInnerWarrant(int TerminalNum, bool IsTcp, int PortNum, int Count)
        {
            txtResult.SelectedText = TerminalNum + "> 控制器内共有 " + Count + " 条权限\r\n";
            DataTable dtTerminal = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum).Tables[0];
            int Width = dtTerminal.Rows.Count > 0 && NormalFunction.inTheHW32List(dtTerminal.Rows[0]["InnerVersion"].ToString()) ? 32 : 16;
            bool ToTable = WriteToInnerWarrantTable, ToText = WriteTxt;
            WriteToInnerWarrantTable = WriteTxt = ShowQueryInfo = false;
            try
            {
                for (int Done = 0; Done < Count && !StopComm; )
                {
                    int n = Math.Min(50, Count - Done);
                    if (!SendTrans(IsTcp, TerminalNum, 0x3B, (n << 24) + Done + 1, null, PortNum)) break;
                    byte[] Reply = new byte[ReceiveBufLen];
                    Array.Copy(ReceiveBuf, Reply, ReceiveBufLen);
                    byte[] Data = null;
                    new Trade().Decoder(Reply, TerminalNum, ref Data);
                    if (Data == null || Data.Length < Width + 1) break;
                    for (int i = 0; i + Width + 1 <= Data.Length; i += Width + 1, Done++)
                        SaveInnerWarrant(TerminalNum, Data[i], Data, i + 1, Width, ToTable, ToText);
                }
            }
            finally
            {
                WriteToInnerWarrantTable = ToTable;
                WriteTxt = ToText;
                ShowQueryInfo = true;
            }
        }

        /// <summary>
        /// 一条控制器内权限(16字节：[0-2]卡号 [3]状态 [4-6]密码 [8-10]有效期 [11-14]各门时段 [15]各门权限2位)
        /// </summary>
        void SaveInnerWarrant(int TerminalNum, byte Code, byte[] Data, int p, int Width, bool ToTable, bool ToText)
        {
            int o = Width == 32 ? 4 : 0;
            string CardID = Word(Data, p + o, 3).ToString("X8");
            string Status = Data[p + o + 3].ToString();
            string OpenPwd = Data[p + o + 4].ToString("X2") + Data[p + o + 5].ToString("X2") + Data[p + o + 6].ToString("X2");
            int d = p + (Width == 32 ? 24 : 8);
            string ActiveDate = "20" + Data[d].ToString("X2") + "-" + Data[d + 1].ToString("X2") + "-" + Data[d + 2].ToString("X2");
            int Warrants = Data[p + Width - 1];
            for (int Door = 1; Door <= 4; Door++)
            {
                int Warrant = (Warrants >> ((Door - 1) * 2)) & 3;
                if (Warrant == 0) continue;
                if (ToTable)
                {
                    using (OleDbConnection conn = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
                    {
                        OleDbCommand cmd = new OleDbCommand("Insert into mInnerWarrant2013(TerminalNum,CardID,AccountStatus,OpenPwd,ActiveDate,DoorNum,Warrant,xTxcode) Values(?,?,?,?,?,?,?,?)", conn);
                        foreach (object Value in new object[] { TerminalNum, CardID, Status, OpenPwd, ActiveDate, Door, Warrant, (int)Code })
                            cmd.Parameters.Add(new OleDbParameter("Value", Value));
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                }
                if (ToText && rwText != null)
                    rwText.WriteLine(TerminalNum + "," + CardID + "," + Status + "," + ActiveDate + "," + Door + "," + Warrant + ",0x" + Code.ToString("X2"));
            }
        }

        #region 实时监控
        /// <summary>
        /// 监听控制器主动上传的流水(UDP，sSystemPara.PortNum)
        /// </summary>
        UdpClient MonitorClient;

        /// <summary>
        /// ImageIndex 0 开始监控并置1，1 停止监控并置0
        /// </summary>
        private void btnControl_Click(object sender, EventArgs e)
        {
            if (btnControl.ImageIndex == 0)
            {
                if (MonitorClient == null)
                {
                    try
                    {
                        MonitorClient = new UdpClient(new IPEndPoint(IPAddress.Any, ListenPort));
                    }
                    catch (SocketException ex)
                    {
                        MessageBox.Show("端口 " + ListenPort + " 无法监听：" + ex.Message, "实时监控", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    MonitorClient.BeginReceive(MonitorReceive, MonitorClient);
                }
                btnControl.ImageIndex = 1;
                MonitorStartTime = DateTime.Now;
                txtResult.SelectedText = "> 开始监控(端口 " + ListenPort + ")\r\n";
            }
            else
            {
                if (MonitorClient != null)
                {
                    MonitorClient.Close();
                    MonitorClient = null;
                }
                btnControl.ImageIndex = 0;
                txtResult.SelectedText = "> 停止监控\r\n";
            }
        }

        private void mnuMonitor_Click(object sender, EventArgs e)
        {
            btnControl_Click(sender, e);
        }

        void MonitorReceive(IAsyncResult ar)
        {
            UdpClient Client = (UdpClient)ar.AsyncState;
            IPEndPoint From = null;
            byte[] Frame;
            try
            {
                Frame = Client.EndReceive(ar, ref From);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException)
            {
                Frame = null;
            }
            if (Frame != null)
                BeginInvoke((MethodInvoker)delegate { ShowMonitorFrame(Frame); });
            try
            {
                Client.BeginReceive(MonitorReceive, Client);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// 找出发送该帧的控制器，把其中的流水显示在监控表中
        /// </summary>
        void ShowMonitorFrame(byte[] Frame)
        {
            foreach (DataRow dr in dal.GetDataSet("Select * from sTerminal").Tables[0].Rows)
            {
                int TerminalNum = Convert.ToInt32(dr["TerminalNum"]);
                byte[] Data = null;
                new Trade().Decoder(Frame, TerminalNum, ref Data);
                if (Data == null) continue;
                bool HW32 = dr.Table.Columns.Contains("InnerVersion") && NormalFunction.inTheHW32List(dr["InnerVersion"].ToString());
                int Width = HW32 ? 19 : 10;
                for (int i = 0; i + Width <= Data.Length; i += Width)
                {
                    ParseRecord(Data, i, HW32, TerminalNum, Convert.ToInt32(TerminalNum.ToString().Substring(0, 1)));
                    dgData.Rows.Insert(0, CurrData.CardID, CurrData.sDateTime, CurrData.TerminalNum, CurrData.DoorNum, CurrData.ReaderNum, CurrData.OperaResult);
                }
                return;
            }
        }
        #endregion
    }
}
