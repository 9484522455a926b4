/*
 * Finds network controllers by UDP and lists them in a grid. The search sends one 'Z' byte to port
 * 65535, either to a broadcast address or to a single typed address, and turns each reply into one
 * row of dotted addresses and 16-bit numbers. Selecting a row reveals buttons that return the row
 * to the caller, change the controller's IP address or open its configuration dialog. Each of
 * these can trigger a new search. The IP change logs in, sends the new address and a restart
 * command, and updates the sTerminal table. After an IP change or a confirmed configuration, the
 * form keeps searching for up to 5 s until the restarted controller answers again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using ADODAL;
using System.Data.SqlClient;

namespace IxroTia.Terminal
{
    public partial class frmNetDeviceList : Form
    {
        string _CurrDevice = "";
        public String CurrDevice { get { return _CurrDevice; } }
        /// <summary>
        /// Used only to write the new address into sTerminal after an IP change.
        /// </summary>
        ADOFactory dal = new ADOFactory();

        public frmNetDeviceList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the grid from the replies to one broadcast. Any exception is swallowed and
        /// leaves the rows gathered so far: an unparsable SearchIP value in Setup.ini, a send
        /// error, or the receive timeout that normally ends the search. The command buttons are
        /// hidden afterwards because the earlier selection is gone.
        /// </summary>
        private void SearchNode()
        {
            dgData.Rows.Clear();
            try
            {
                Socket recSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Broadcast to Setup.ini [NetDevice] SearchIP, 255.255.255.255 unless set.
                IPAddress bipa = IPAddress.Parse(new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini").GetString("NetDevice", "SearchIP", "255.255.255.255"));
                // Broadcast must be enabled before sending to an address such as 255.255.255.255.
                // The 250 ms timeout makes ReceiveFrom throw once no more replies arrive.
                recSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                recSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                EndPoint bip = new IPEndPoint(bipa, 65535);

                // A single 'Z' byte is the whole search request. Every controller that hears it
                // answers with a separate datagram.
                byte[] SendBuff = new byte[1];
                SendBuff[0] = Convert.ToByte('Z');
                recSocket.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, bip);

                int SearchBytes;
                // Reads at most 255 replies. The loop usually ends earlier, through the timeout
                // exception, or through the break on the first reply that is too short or lacks
                // the '*' marker. ReceiveFrom overwrites bip with the sender's endpoint on each
                // call.
                for (short i = 0; i < 255; i++)
                {
                    byte[] RecBuff = new byte[255];
                    SearchBytes = recSocket.ReceiveFrom(RecBuff, RecBuff.Length, SocketFlags.None, ref bip);
                    if (SearchBytes < 30 || !RecBuff[1].Equals((byte)'*'))
                        break;
                    string MAC = RecBuff[2].ToString();
                    for (int j = 3; j < 8; j++)
                    {
                        MAC = MAC + "." + RecBuff[j].ToString();
                    }
                    // Two-byte fields are big-endian: bytes 0x1F and 0x90 give (31 << 8) + 144 =
                    // 8080. The MAC and the IP fields are written as dotted decimal bytes, so a
                    // MAC reads like "0.17.34.51.68.85".
                    string Port = Convert.ToString(((RecBuff[8] << 8) + RecBuff[9]));

                    string IP = RecBuff[10].ToString();
                    for (int j = 11; j < 14; j++)
                    {
                        IP = IP + "." + RecBuff[j].ToString();
                    }
                    string GateWay = RecBuff[14].ToString();
                    for (int j = 15; j < 18; j++)
                    {
                        GateWay = GateWay + "." + RecBuff[j].ToString();
                    }
                    string SubNet = RecBuff[18].ToString();
                    for (int j = 19; j < 22; j++)
                    {
                        SubNet = SubNet + "." + RecBuff[j].ToString();
                    }
                    string DesIP = RecBuff[22].ToString();
                    for (int j = 23; j < 26; j++)
                    {
                        DesIP = DesIP + "." + RecBuff[j].ToString();
                    }
                    string TerminalNum = Convert.ToString(((RecBuff[26] << 8) + RecBuff[27]));
                    string DesPort = Convert.ToString(((RecBuff[28] << 8) + RecBuff[29]));

                    // The second server address sits after the terminal number and server port, at
                    // bytes 30 to 33, and is not adjacent to DesIP at 22 to 25.
                    string DesIP2 = RecBuff[30].ToString();
                    for (int j = 31; j < 34; j++)
                    {
                        DesIP2 = DesIP2 + "." + RecBuff[j].ToString();
                    }

                    //判断是否已存在设备
                    bool Exists = false;
                    // A device that answers more than once, for example on several interfaces, is
                    // listed once. It counts as a duplicate only when both IP and MAC match an
                    // existing row.
                    foreach (DataGridViewRow row in dgData.Rows)
                    {
                        if (row.Cells["xIP"].Value.ToString().Equals(IP) && row.Cells["xMac"].Value.ToString().Equals(MAC))
                        {
                            Exists = true;
                            break;
                        }
                    }
                    if (Exists)
                        continue;

                    int RowIndex = dgData.Rows.Add();
                    DataGridViewRow drow = dgData.Rows[RowIndex];
                    drow.Cells["xIP"].Value = IP;
                    drow.Cells["xMac"].Value = MAC;
                    drow.Cells["xPort"].Value = Port;
                    drow.Cells["xGateWay"].Value = GateWay;
                    drow.Cells["xSubNet"].Value = SubNet;
                    drow.Cells["xDesIP"].Value = DesIP;
                    drow.Cells["xDesPort"].Value = DesPort;
                    drow.Cells["xTerminalNum"].Value = TerminalNum;
                    drow.Cells["xDesIP2"].Value = DesIP2;
                    dgData.ClearSelection();
                    // Odd rows get the Control background, giving alternating row colours against
                    // the default white.
                    if (RowIndex % 2 == 1)
                        dgData.Rows[RowIndex].DefaultCellStyle.BackColor = SystemColors.Control;
                }
                recSocket.Shutdown(SocketShutdown.Both);
                recSocket.Close();
            }
            catch { }
            
            // These buttons act on dgData.CurrentRow. They stay hidden until dgData_MouseDown
            // shows them again.
            btnOk.Visible = false;
            btnChangeIP.Visible = false;
            btnConfig.Visible = false;
        }

        private void frmNetDeviceList_Load(object sender, EventArgs e)
        {
            SearchNode();
        }

        /// <summary>
        /// Sends SendBuff to strIP:PortNum, waits SleepTime ms, then reads one reply into RecBuff
        /// and returns its length. On any error, including the 250 ms receive timeout, it shows the
        /// message and returns 0, so callers test for a result of 0 or less. DeviceIP is passed
        /// through unchanged.
        /// </summary>
        private int SocketTrans(string strIP, int PortNum, Byte[] SendBuff, int SleepTime, ref Byte[] RecBuff, ref string DeviceIP)
        {
            Cursor.Current = Cursors.WaitCursor;
            int Item = 0;
            try
            {
                Socket UDPclient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                IPAddress RemoteIP = IPAddress.Parse(strIP);
                UDPclient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                UDPclient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                EndPoint tmp = new IPEndPoint(RemoteIP, PortNum);
                UDPclient.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, tmp);
                // Gives the controller time to answer before the short receive timeout starts
                // counting.
                Sleep(SleepTime);
                Item = UDPclient.ReceiveFrom(RecBuff, RecBuff.Length, SocketFlags.None, ref tmp);

                UDPclient.Shutdown(SocketShutdown.Both);
                UDPclient.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Ds Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
            return Item;
        }


        private static void Sleep(int dwMilliseconds) { System.Threading.Thread.Sleep(dwMilliseconds); }

        /// <summary>
        /// Changes the selected controller's address in three exchanges on its current IP and port:
        /// log in, send the new address, then send the restart command. It then records the new
        /// address in sTerminal and waits for the device to come back. Only a failed login stops
        /// the sequence. The later replies are not checked.
        /// </summary>
        private void btnChangeIP_Click(object sender, EventArgs e)
        {
            frmInputIP f = new frmInputIP();
            if (f.ShowDialog() == DialogResult.OK)
            {
                Byte[] SendBuff = null;
                Byte[] RecBuff = new Byte[255];
                string strIP = f.IPAddress;
                string DeviceIP = dgData.CurrentRow.Cells["xIP"].Value.ToString();
                int Port = Convert.ToInt32(dgData.CurrentRow.Cells["xPort"].Value);
                string[] strIPArr = DeviceIP.Split('.');
                String Command = "LSEASON";
                // Eleven bytes: the seven characters of "LSEASON" followed by the four octets of
                // the controller's current IP. Example: "LSEASON" + 192,168,1,50. Each octet must
                // parse as a byte, or Convert.ToByte throws.
                SendBuff = new byte[11];
                int i;
                for (i = 0; i < Command.Length; i++)
                {
                    SendBuff[i] = Convert.ToByte(Convert.ToChar(Command.Substring(i, 1)));
                }
                for (i = 0; i < strIPArr.Length; i++)
                {
                    SendBuff[Command.Length + i] = Convert.ToByte(strIPArr[i]);
                }

                int TransBytes = SocketTrans(DeviceIP, Port, SendBuff, 50, ref RecBuff, ref DeviceIP);
                if (TransBytes <= 0) { MessageBox.Show("登录网络设备失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                string strRec = Encoding.ASCII.GetString(RecBuff, 0, TransBytes);
                // The login counts as accepted only if the ASCII reply begins with "A".
                if (!strRec.StartsWith("A"))
                { MessageBox.Show("登录网络设备失败！", "DS Manager", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                SendBuff.Initialize();
                // Bytes 2 to 5 carry the new address octet by octet. strIP must have four dotted
                // parts, each 0 to 255.
                SendBuff[0] = Convert.ToByte('P');
                SendBuff[1] = 5;
                for (int j = 0; j < 4; j++)
                {
                    SendBuff[j + 2] = Convert.ToByte(strIP.Split('.')[j]);
                }
                TransBytes = SocketTrans(DeviceIP, Port, SendBuff, 50, ref RecBuff, ref DeviceIP);

                // Replaces the 11-byte buffer with the 7 ASCII bytes of the restart command.
                SendBuff = Encoding.ASCII.GetBytes("RSEASON");
                TransBytes = SocketTrans(DeviceIP, Port, SendBuff, 50, ref RecBuff, ref DeviceIP);

                // The new address is stored with any single quotes doubled, keyed by the terminal
                // number from the selected row.
                dal.UpdateRecordset("Update sTerminal Set tComID = '" + strIP.Replace("'", "''") + "' Where TerminalNum = " + dgData.CurrentRow.Cells["xTerminalNum"].Value);
                tsInfo.Text = "设备正在重启中，请稍候……";
                // Refresh paints the status text before the 5 s Sleep blocks the UI thread, which
                // would otherwise leave the message unseen until the wait is over.
                this.Refresh();
                Sleep(5000);
                tsInfo.Text = "";

                dgData.Rows.Clear();
                // Searches again until at least one controller answers, for at most as long again
                // as the restart wait above. If none answers by then, the grid stays empty.
                DateTime Until = DateTime.Now.AddMilliseconds(5000);
                while (dgData.Rows.Count == 0 && DateTime.Now < Until)
                {
                    SearchNode();
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
            {
                MessageBox.Show("请选择设备", "Ds Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Builds the "TerminalNum,IP,Port,DesPort" string from the selected row. The caller
            // reads it through CurrDevice.
            _CurrDevice = dgData.CurrentRow.Cells["xTerminalNum"].Value.ToString() + "," + dgData.CurrentRow.Cells["xIP"].Value.ToString();
            _CurrDevice += "," + dgData.CurrentRow.Cells["xPort"].Value.ToString()+"," +dgData.CurrentRow.Cells["xDesPort"].Value.ToString();
            // Close ends the dialog, and CurrDevice keeps its value on the closed form.
            this.Close();
        }

        private void btnSearchNode_Click(object sender, EventArgs e)
        {
            SearchNode();
        }

        private void dgData_DoubleClick(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
                return;
            // A non-null Tag puts the form in selection mode, where a double-click picks the row
            // as btnOk_Click does. Without a Tag, a double-click opens the configuration dialog
            // for that row instead.
            if (this.Tag != null)
            {
                _CurrDevice = dgData.CurrentRow.Cells["xTerminalNum"].Value.ToString() + "," + dgData.CurrentRow.Cells["xIP"].Value.ToString();
                _CurrDevice += "," + dgData.CurrentRow.Cells["xPort"].Value.ToString() + "," + dgData.CurrentRow.Cells["xDesPort"].Value.ToString();
                this.Close();
                return;
            }
            btnConfig_Click(sender,e);
        }

        /// <summary>
        /// The action buttons are shown only once the grid has a current row, so their handlers
        /// have a row to read.
        /// </summary>
        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (dgData.CurrentRow == null)
                return;
            btnChangeIP.Visible = true;
            btnConfig.Visible = true;
            btnOk.Visible = true;
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            frmNetDeviceConfig frm = new frmNetDeviceConfig();
            // The configuration dialog receives the grid row itself, not a copy of its values.
            frm.CurrRow = dgData.CurrentRow;
            if ( frm.ShowDialog()== DialogResult.OK)
            {
                tsInfo.Text = "正在查找设备，请稍候……";
                this.Refresh();
                dgData.Rows.Clear();
                // As after an address change: the module restarts, so it is searched for up to
                // the same 5 s before the grid is left empty.
                DateTime Until = DateTime.Now.AddMilliseconds(5000);
                while (dgData.Rows.Count == 0 && DateTime.Now < Until)
                {
                    SearchNode();
                }
                tsInfo.Text = "";
            }

        }

        private void btnSearchByIP_Click(object sender, EventArgs e)
        {
            frmInputIP frm = new frmInputIP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                SearchByIP(frm.IPAddress);
            }
        }

        /// <summary>
        /// Asks a single typed address instead of the ini broadcast address, with the same request,
        /// reply layout and error handling as SearchNode. Unlike SearchNode, it adds every reply
        /// without checking for duplicates.
        /// </summary>
        private void SearchByIP(string IP)
        {
            dgData.Rows.Clear();
            try
            {
                Socket recSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                IPAddress bipa = IPAddress.Parse(IP);
                recSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                recSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                // An unparsable address makes IPAddress.Parse throw, which leaves the grid empty.
                EndPoint bip = new IPEndPoint(bipa, 65535);

                byte[] SendBuff = new byte[1];
                SendBuff[0] = Convert.ToByte('Z');
                recSocket.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, bip);
                int SearchBytes;
                for (short i = 0; i < 255; i++)
                {
                    byte[] RecBuff = new byte[255];
                    SearchBytes = recSocket.ReceiveFrom(RecBuff, RecBuff.Length, SocketFlags.None, ref bip);
                    if (SearchBytes < 30 || !RecBuff[1].Equals((byte)'*'))
                        break;
                    string MAC = RecBuff[2].ToString();
                    for (int j = 3; j < 8; j++)
                    {
                        MAC = MAC + "." + RecBuff[j].ToString();
                    }
                    string Port = Convert.ToString(((RecBuff[8] << 8) + RecBuff[9]));

                    string IP2 = RecBuff[10].ToString();
                    for (int j = 11; j < 14; j++)
                    {
                        IP2 = IP2 + "." + RecBuff[j].ToString();
                    }
                    string GateWay = RecBuff[14].ToString();
                    for (int j = 15; j < 18; j++)
                    {
                        GateWay = GateWay + "." + RecBuff[j].ToString();
                    }
                    string SubNet = RecBuff[18].ToString();
                    for (int j = 19; j < 22; j++)
                    {
                        SubNet = SubNet + "." + RecBuff[j].ToString();
                    }
                    string DesIP = RecBuff[22].ToString();
                    for (int j = 23; j < 26; j++)
                    {
                        DesIP = DesIP + "." + RecBuff[j].ToString();
                    }
                    string TerminalNum = Convert.ToString(((RecBuff[26] << 8) + RecBuff[27]));
                    string DesPort = Convert.ToString(((RecBuff[28] << 8) + RecBuff[29]));

                    string DesIP2 = RecBuff[30].ToString();
                    for (int j = 31; j < 34; j++)
                    {
                        DesIP2 = DesIP2 + "." + RecBuff[j].ToString();
                    }

                    // The reply's own address goes into the row as IP2, which can differ from the
                    // address that was searched.
                    int RowIndex = dgData.Rows.Add();
                    DataGridViewRow drow = dgData.Rows[RowIndex];
                    drow.Cells["xIP"].Value = IP2;
                    drow.Cells["xMac"].Value = MAC;
                    drow.Cells["xPort"].Value = Port;
                    drow.Cells["xGateWay"].Value = GateWay;
                    drow.Cells["xSubNet"].Value = SubNet;
                    drow.Cells["xDesIP"].Value = DesIP;
                    drow.Cells["xDesPort"].Value = DesPort;
                    drow.Cells["xTerminalNum"].Value = TerminalNum;
                    drow.Cells["xDesIP2"].Value = DesIP2;
                    dgData.ClearSelection();
                    if (RowIndex % 2 == 1)
                        dgData.Rows[RowIndex].DefaultCellStyle.BackColor = SystemColors.Control;
                }
                recSocket.Shutdown(SocketShutdown.Both);
                recSocket.Close();
            }
            catch { }

            btnOk.Visible = false;
            btnChangeIP.Visible = false;
            btnConfig.Visible = false;
        }

    }
}
