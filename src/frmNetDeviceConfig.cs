using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;
using gFunction;

namespace IxroTia
{
    /// <summary>
    /// 修改网络模块的通讯配置
    /// </summary>
    public partial class frmNetDeviceConfig : Form
    {
        private DataGridViewRow _CurrRow = null;

        /// <summary>
        /// 查找控制器列表中的设备行（xTerminalNum,xIP,xMac,xPort,xGateWay,xSubNet,xDesIP,xDesIP2,xDesPort），只写属性
        /// </summary>
        public DataGridViewRow CurrRow
        {
            set { _CurrRow = value; }
        }

        public frmNetDeviceConfig()
        {
            InitializeComponent();
        }

        private string Cell(string Name)
        {
            object v = _CurrRow.Cells[Name].Value;
            return v == null ? "" : v.ToString();
        }

        private void frmNetDeviceConfig_Load(object sender, EventArgs e)
        {
            if (_CurrRow == null)
                return;
            txtTerminalNum.Text = Cell("xTerminalNum");
            txtIP.Text = Cell("xIP");
            txtMac.Text = Cell("xMac");
            txtPort.Text = Cell("xPort");
            txtGateWay.Text = Cell("xGateWay");
            txtSubNet.Text = Cell("xSubNet");
            txtDesIP.Text = Cell("xDesIP");
            txtDesIP2.Text = Cell("xDesIP2");
            txtDesPort.Text = Cell("xDesPort");
        }

        /// <summary>
        /// 发送一个UDP包，等待50毫秒后读取一个应答，返回应答字节数，失败或250毫秒内无应答时返回0
        /// </summary>
        private int SocketTrans(string strIP, int PortNum, byte[] SendBuff, ref byte[] RecBuff)
        {
            int Item = 0;
            try
            {
                Socket UDPclient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                UDPclient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 250);
                EndPoint tmp = new IPEndPoint(IPAddress.Parse(strIP), PortNum);
                UDPclient.SendTo(SendBuff, 0, SendBuff.Length, SocketFlags.None, tmp);
                Thread.Sleep(50);
                Item = UDPclient.ReceiveFrom(RecBuff, RecBuff.Length, SocketFlags.None, ref tmp);
                UDPclient.Close();
            }
            catch
            {
                Item = 0;
            }
            return Item;
        }

        private bool CheckIP(TextBox txt, string Caption)
        {
            if (Match.IsValidIP(txt.Text.Trim()))
                return true;
            MessageBox.Show(Caption + "格式不正确！", "通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
            txt.Focus();
            return false;
        }

        private bool CheckNum(TextBox txt, string Caption)
        {
            if (Match.IsInt(txt.Text.Trim()) && Convert.ToInt32(txt.Text.Trim()) <= 65535)
                return true;
            MessageBox.Show(Caption + "必须为0-65535的数字！", "通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
            txt.Focus();
            return false;
        }

        private byte[] IPBytes(string IP)
        {
            string[] s = IP.Split('.');
            return new byte[] { Convert.ToByte(s[0]), Convert.ToByte(s[1]), Convert.ToByte(s[2]), Convert.ToByte(s[3]) };
        }

        private byte[] NumBytes(string Num)
        {
            int n = Convert.ToInt32(Num);
            return new byte[] { (byte)(n >> 8), (byte)(n & 0xFF) };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckNum(txtTerminalNum, "控制器编号") || !CheckIP(txtIP, "IP地址") || !CheckNum(txtPort, "端口")
                || !CheckIP(txtGateWay, "网关") || !CheckIP(txtSubNet, "子网掩码") || !CheckIP(txtDesIP, "服务器IP")
                || !CheckIP(txtDesIP2, "服务器IP2") || !CheckNum(txtDesPort, "服务器端口"))
            {
                return;
            }
            string DeviceIP = Cell("xIP");
            int Port = Convert.ToInt32(Cell("xPort"));
            byte[] RecBuff = new byte[255];
            Cursor.Current = Cursors.WaitCursor;

            // 登录：“LSEASON”加设备当前IP，应答以“A”开头
            byte[] SendBuff = new byte[11];
            Encoding.ASCII.GetBytes("LSEASON").CopyTo(SendBuff, 0);
            IPBytes(DeviceIP).CopyTo(SendBuff, 7);
            int TransBytes = SocketTrans(DeviceIP, Port, SendBuff, ref RecBuff);
            if (TransBytes <= 0 || !Encoding.ASCII.GetString(RecBuff, 0, TransBytes).StartsWith("A"))
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("登录网络设备失败！", "通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 参数包：'P'，参数号，参数值（IP为4字节，端口及编号为2字节高位在前）
            byte[][] Paras = new byte[][] {
                new byte[] { 4 }, NumBytes(txtPort.Text.Trim()),
                new byte[] { 5 }, IPBytes(txtIP.Text.Trim()),
                new byte[] { 6 }, IPBytes(txtGateWay.Text.Trim()),
                new byte[] { 7 }, IPBytes(txtSubNet.Text.Trim()),
                new byte[] { 8 }, IPBytes(txtDesIP.Text.Trim()),
                new byte[] { 9 }, NumBytes(txtTerminalNum.Text.Trim()),
                new byte[] { 10 }, NumBytes(txtDesPort.Text.Trim()),
                new byte[] { 11 }, IPBytes(txtDesIP2.Text.Trim()) };
            bool AllOK = true;
            for (int i = 0; i < Paras.Length; i += 2)
            {
                SendBuff = new byte[2 + Paras[i + 1].Length];
                SendBuff[0] = Convert.ToByte('P');
                SendBuff[1] = Paras[i][0];
                Paras[i + 1].CopyTo(SendBuff, 2);
                if (SocketTrans(DeviceIP, Port, SendBuff, ref RecBuff) <= 0)
                {
                    AllOK = false;
                    break;
                }
            }
            SocketTrans(DeviceIP, Port, Encoding.ASCII.GetBytes("RSEASON"), ref RecBuff);
            Cursor.Current = Cursors.Default;
            if (!AllOK)
            {
                MessageBox.Show("网络设备没有应答，配置未完成！", "通讯配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!txtIP.Text.Trim().Equals(DeviceIP))
            {
                using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
                {
                    OleDbCommand command = new OleDbCommand("Update sTerminal Set tComID = ? Where TerminalNum = " + Convert.ToInt32(Cell("xTerminalNum")), conn);
                    OleDbParameter param = new OleDbParameter("tComID", OleDbType.VarWChar);
                    param.Value = txtIP.Text.Trim();
                    command.Parameters.Add(param);
                    conn.Open();
                    command.ExecuteNonQuery();
                    command.Dispose();
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
