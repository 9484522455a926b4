/*
 * A Windows Forms dialog that reads an employee's contact CPU card through the reader class,
 * derives a per-card key, checks the card number against the employee table, and can rewrite the
 * card's basic-information file. Reading starts in btnReadCard_Click. It opens the reader, puts
 * the card serial into txtData, selects directory, application and file with commands sent through
 * SendAPDU, and fills the name, card ID and date boxes from the record. It then calls
 * btnCompute_Click, which derives the key into txtResult with GetRootKey and queries the database.
 * The write path in btnUpdateBinary_Click repeats the same selection and authenticates with the
 * key already in txtResult, so a read must come first. The text boxes are the state the two paths
 * share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace IxroTia
{
    public class frmDES : Form
    {
        /// <summary>
        /// These backing fields are filled by the property setters; the name, date and card-ID
        /// getters read the controls instead, so a value set through those properties does not come
        /// back from the getter.
        /// </summary>
        private string _EmplooyeeName = "";
        /// <summary>
        /// Default validity date fifteen years ahead, in the same yyyy-MM-dd form the ActiveDate
        /// getter returns.
        /// </summary>
        private string _ActiveDate = DateTime.Now.AddYears(15).ToString("yyyy-MM-dd");
        private string _LogicCardID = "";
        private int _Account = 0;
        /// <summary>
        /// When true, frmDES_Load hides both write buttons and btnCompute_Click leaves the update
        /// button hidden for unknown cards; it has to be set before the form loads.
        /// </summary>
        private bool _CardReadOnly = false;
        private int _OperationType = 0;

        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip1;
        private Label label1;
        private TextBox txtKey;
        private TextBox txtData;
        private Label label2;
        private TextBox txtResult;
        private Label label3;
        private Label label4;
        private RadioButton rb1;
        private RadioButton rb2;
        private RadioButton rb3;
        private Button btnCompute;
        private Button btnReadCard;
        private TextBox txtEmployeeName;
        private Label label6;
        private TextBox txtLogicCardID;
        private Label label7;
        private Label label8;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button btnUpdateBinary;
        private Button btnInitCard;
        private DateTimePicker dtpActiveDate;
        private Panel panel1;
        private Panel panel2;
        private CheckBox chkTest;
        private Label lblNotExist;

        /// <summary>
        /// Returns the trimmed name box text, which is either what the card held or what the
        /// operator typed.
        /// </summary>
        public string EmployeeName
        {
            get { return this.txtEmployeeName.Text.Trim(); }
            set { _EmplooyeeName = value; }
        }
        /// <summary>
        /// Formats the picker value rather than returning the backing field.
        /// </summary>
        public string ActiveDate
        {
            get { return this.dtpActiveDate.Value.ToString("yyyy-MM-dd"); }
            set { _ActiveDate = value; }
        }
        public string LogicCardID
        {
            get { return this.txtLogicCardID.Text.Trim(); }
            set { _LogicCardID = value; }
        }
        public int Account
        {
            set { _Account = value; }
        }
        public bool CardReadOnly
        {
            get { return _CardReadOnly; }
            set { _CardReadOnly = value; }
        }
        public int OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }

        /// <summary>
        /// Data-access object used for the employee lookup in btnCompute_Click and for the
        /// highest-ID query in getNewCardID.
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        public frmDES()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The round count comes from the radio buttons. rb1 and rb3 start disabled and rb2 starts
        /// checked, so normally two rounds run: the first uses txtKey and the second uses the card
        /// serial in txtData.
        /// </summary>
        private void btnCompute_Click(object sender, EventArgs e)
        {
            int computeCount = 1;//1,2,3
            if (this.rb2.Checked)
                computeCount = 2;
            if (this.rb3.Checked)
                computeCount = 3;
            string[] factors = { this.txtKey.Text.Trim(), this.txtData.Text.Trim() }; //因子

            // GetRootKey overwrites the entries of this local array with their inverted forms, so
            // the array must not be reused afterwards.
            txtResult.Text = GetRootKey(computeCount, factors);
            String SQL = "Select E.*,D.DepartmentName from sEmployee E,sDepartment D Where E.DepartmentID = D.DepartmentID ";
            // Single quotes in the card ID are doubled before being put into the literal, and rows
            // whose status is X are excluded.
            SQL += " and CardID = '" + this.txtLogicCardID.Text.Trim().Replace("'", "''") + "' and E.Status <> 'X'";
            DataSet ds = dal.GetDataSet(SQL);
            // A match shows the department and employee name. With no match the update button is
            // revealed, unless the form is read-only, so the card can be reset.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.lblNotExist.Text = "数据库内信息：" + ds.Tables[0].Rows[0]["DepartmentName"] + " - " + ds.Tables[0].Rows[0]["EmployeeName"];
            }
            else
            {
                this.btnUpdateBinary.Visible = !_CardReadOnly;
                this.lblNotExist.Text = "卡片信息在数据库不存在或已销户！";
            }
            ds.Dispose();
        }
        /// <summary>
        /// Replaces each hex digit with 15 minus its value and returns uppercase hex. For example
        /// "1A3F" becomes "E5C0": 1→E, A→5, 3→C, F→0. A non-hex character makes Convert.ToInt32
        /// throw a FormatException.
        /// </summary>
        private String ReverseData(String xSourceData)
        {
            String vResult = "";
            for (int iLoop = 0; iLoop < xSourceData.Length; iLoop++)
            {
                vResult += (15 - Convert.ToInt32(xSourceData.Substring(iLoop, 1), 16)).ToString("X");
            }
            return vResult;
        }
        /// <summary>
        /// Every failure after the reader opens resets the reader and returns early, leaving the
        /// boxes partly filled.
        /// </summary>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            this.btnCompute.Visible = false;
            this.btnUpdateBinary.Visible = false;
            this.btnInitCard.Visible = false;
            this.txtData.Text = "";
            this.txtResult.Text = "";
            this.txtEmployeeName.Text = "";
            this.txtLogicCardID.Text = "";
            lblNotExist.Text = "";
            this.dtpActiveDate.Value = DateTime.Now.AddYears(15);
            // Repaints the cleared controls before the blocking reader calls start.
            this.Refresh();

            MyReader.csRD800 CpuObj = new MyReader.csRD800(100, 115200);
            
            // A positive device value is treated as an open reader; anything else shows the
            // connection message.
            if (CpuObj.IcDevCpu > 0)
            {
                byte rLen = 0;
                byte[] rBuff = new byte[256];
                byte Ver = 0;
                CpuObj.dc_cardAB(ref rLen, ref rBuff, ref Ver);
                // Only a 16-byte reply counts as a found card. Bytes 8 to 15 become the 16 hex
                // characters of the serial in txtData.
                if (rLen != 0x10)
                {
                    CpuObj.ReSet_RD800M();
                    MessageBox.Show("寻卡失败 ，请重新放置卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    this.txtData.Text = "";
                    for (int iLoop = 8; iLoop < rLen; iLoop++)
                    {
                        this.txtData.Text += rBuff[iLoop].ToString("X2");
                    }
                }
                //选根目录1PAY.SYS.DDF01
                byte[] sBuff = { 0x00, 0xA4, 0x04, 0x00, 0x0E, 0x31, 0x50, 0x41, 0x59, 0x2E, 0x53, 0x59, 0x53, 0x2E, 0x44, 0x44, 0x46, 0x30, 0x31 };
                if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                {
                    MessageBox.Show("选择根目录失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CpuObj.ReSet_RD800M();
                    return;
                }
                //选BELTETEC.SYS.0000001应用
                byte[] DF_Names = Encoding.Default.GetBytes("BELTETEC.SYS.0000001");
                // The command is the four header bytes, one length byte, then the name bytes, so
                // the name must fit in a byte-sized length.
                sBuff = new byte[DF_Names.Length + 5];
                sBuff[0] = 0x00;
                sBuff[1] = 0xA4;
                sBuff[2] = 0x04;
                sBuff[3] = 0x00;
                sBuff[4] = (byte)DF_Names.Length;
                for (int iLoop = 0; iLoop < DF_Names.Length; iLoop++)
                {
                    sBuff[5 + iLoop] = DF_Names[iLoop];
                }
                if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                {
                    MessageBox.Show("选择应用失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CpuObj.ReSet_RD800M();
                    return;
                }

                //选基本信息文件
                sBuff = new byte[7] { 0x00, 0xA4, 0x00, 0x00, 0x02, 0x00, 0x16 };
                if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                {
                    MessageBox.Show("选择文件失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CpuObj.ReSet_RD800M();
                    return;
                }
                //读基本信息文件
                sBuff = new byte[5] { 0x00, 0xB0, 0x00, 0x00, 0x42 };
                if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                {
                    MessageBox.Show("读文件失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CpuObj.ReSet_RD800M();
                    return;
                }
                else
                {
                    // Record layout: name in bytes 0–14, card ID in bytes 15–22 and date from byte
                    // 23, with NULs stripped and whitespace trimmed.
                    string EmployeeName = Encoding.Default.GetString(rBuff, 0, 15).Replace("\0", "").Trim();
                    string LogicCardID = Encoding.Default.GetString(rBuff, 15, 8).Replace("\0", "").Trim();
                    string ActiveDate = Encoding.Default.GetString(rBuff, 23, 10).Replace("\0", "").Trim();
                    this.txtEmployeeName.Text = EmployeeName;
                    this.txtLogicCardID.Text = LogicCardID;
                    DateTime CardDate;
                    // The date must be exactly eight yyyyMMdd digits; if it isn't, the picker
                    // keeps its fifteen-year default.
                    if (DateTime.TryParseExact(ActiveDate, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out CardDate))
                        this.dtpActiveDate.Value = CardDate;
                    // Runs key derivation and the database lookup directly, so txtResult holds
                    // this card's key for a later write.
                    btnCompute_Click(this.btnCompute, new EventArgs());
                }
                // The reader is reset on the success path as well.
                CpuObj.ReSet_RD800M();
            }
            else
            {
                MessageBox.Show("读卡器打开失败，请检查是否开机或已连接到操作电脑上！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Encrypts the factor under the hex key and keeps only the first half of the cipher bytes
        /// as uppercase hex. A 16-byte cipher, for example, yields 8 bytes, that is 16 hex
        /// characters.
        /// </summary>
        private String get3DES(String xKey, String xFactor)
        {
            MyDES.DES3 des3 = new MyDES.DES3();
            string strResult = "";
            byte[] cipherBytes = des3.EncryptString(xFactor, xKey);
            for (int iLoop = 0; iLoop < cipherBytes.Length / 2; iLoop++)
            {
                strResult += cipherBytes[iLoop].ToString("X2");
            }
            return strResult;
        }
        /// <summary>
        /// Each round encrypts the factor under the current key, then encrypts its digit-inverted
        /// form, and keeps the first half of each result. The two halves joined become the key for
        /// the next round. If each half is 8 bytes, a round produces 32 hex characters, the same
        /// length as the starting key.
        /// </summary>
        private String GetRootKey(int xComputeCount, String[] xFactor)
        {
            String baseKey = "00112233445566778899AABBCCDDEEFF";
            MyDES.DES3 des3 = new MyDES.DES3();
            //分散计算因子:对DATA取反
            for (int iLoop = 0; iLoop < xComputeCount; iLoop++)
            {
                string strResult = "";
                byte[] cipherBytes = des3.EncryptString(xFactor[iLoop], baseKey);
                for (int i = 0; i < cipherBytes.Length / 2; i++)
                {
                    strResult += cipherBytes[i].ToString("X2");
                }
                xFactor[iLoop] = ReverseData(xFactor[iLoop]);
                cipherBytes = des3.EncryptString(xFactor[iLoop], baseKey);
                for (int i = 0; i < cipherBytes.Length / 2; i++)
                {
                    strResult += cipherBytes[i].ToString("X2");
                }
                baseKey = strResult;
            }
            return baseKey;
        }
        /// <summary>
        /// Succeeds only when the reply has at least two bytes and ends with status 90 00, the ISO
        /// 7816 success word; a shorter reply counts as failure. The reply data lies in rBuff ahead
        /// of those two bytes.
        /// </summary>
        private bool SendAPDU(MyReader.csRD800 CpuObj, byte[] sBuff, ref byte rLen, ref byte[] rBuff)
        {
            bool Result = false;
            // Convert.ToByte throws an OverflowException for a command longer than 255 bytes.
            byte sLen = System.Convert.ToByte(sBuff.Length);
            CpuObj.dc_pro_commandlink(sLen, sBuff, ref rLen, ref rBuff, 7, 40);
            if (rLen >= 2)
            {
                if (rBuff[rLen - 2].Equals(0x90) && rBuff[rLen - 1].Equals(0x00))
                {
                    Result = true;
                }
                else
                {
                    Result = false;
                }
            }
            return Result;
        }
        private void btnUpdateBinary_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定还原卡片初始化信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // Resets the boxes to placeholder values before the card is touched, so it is these
            // values that get written back.
            btnNewEmployeeInfo_Click(btnInitCard, e);
            MyReader.csRD800 CpuObj = new MyReader.csRD800(100, 115200);
            if (CpuObj.IcDevCpu > 0)
            {
                byte rLen = 0;
                byte[] rBuff = new byte[256];
                byte Ver = 0;
                CpuObj.dc_cardAB(ref rLen, ref rBuff, ref Ver);
                if (rLen != 0x10)
                {
                    CpuObj.ReSet_RD800M();
                    MessageBox.Show("寻卡失败 ，请重新放置卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    this.txtData.Text = "";
                    for (int iLoop = 8; iLoop < rLen; iLoop++)
                    {
                        this.txtData.Text += rBuff[iLoop].ToString("X2");
                    }
                }
                //选根目录1PAY.SYS.DDF01
                byte[] sBuff = { 0x00, 0xA4, 0x04, 0x00, 0x0E, 0x31, 0x50, 0x41, 0x59, 0x2E, 0x53, 0x59, 0x53, 0x2E, 0x44, 0x44, 0x46, 0x30, 0x31 };
                if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                {
                    MessageBox.Show("选择根目录失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CpuObj.ReSet_RD800M();
                    return;
                }
                //选BELTETEC.SYS.0000001应用
                byte[] DF_Names = Encoding.Default.GetBytes("BELTETEC.SYS.0000001");
                sBuff = new byte[DF_Names.Length + 5];
                sBuff[0] = 0x00;
                sBuff[1] = 0xA4;
                sBuff[2] = 0x04;
                sBuff[3] = 0x00;
                sBuff[4] = (byte)DF_Names.Length;
                for (int iLoop = 0; iLoop < DF_Names.Length; iLoop++)
                {
                    sBuff[5 + iLoop] = DF_Names[iLoop];
                }
                if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                {
                    MessageBox.Show("选择应用失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CpuObj.ReSet_RD800M();
                    return;
                }

                //选基本信息文件
                sBuff = new byte[7] { 0x00, 0xA4, 0x00, 0x00, 0x02, 0x00, 0x16 };
                if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                {
                    MessageBox.Show("选择文件失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CpuObj.ReSet_RD800M();
                    return;
                }
                //读基本信息文件
                sBuff = new byte[5] { 0x00, 0xB0, 0x00, 0x00, 0x42 };
                byte[] OriBuff;
                if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                {
                    MessageBox.Show("读文件失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CpuObj.ReSet_RD800M();
                    return;
                }
                else
                {
                    // Copies the record, status bytes included, because rBuff is overwritten by
                    // the commands that follow.
                    OriBuff = new byte[rLen];
                    for (int iLoop = 0; iLoop < rLen; iLoop++)
                    {
                        OriBuff[iLoop] = rBuff[iLoop];
                    }
                }
                //取随机数
                sBuff = new byte[5] { 0x00, 0x84, 0x00, 0x00, 0x04 };
                if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                {
                    MessageBox.Show("取随机数失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CpuObj.ReSet_RD800M();
                    return;
                }
                else
                {
                    String RandomData = "";
                    // Leaves out the two status bytes and right-pads with zeros to 16 hex
                    // characters. A four-byte challenge gives 8 hex characters plus 8 zeros.
                    for (int iLoop = 0; iLoop < rLen-2; iLoop++)
                    {
                        RandomData += rBuff[iLoop].ToString("X2");
                    }
                    RandomData = RandomData.PadRight(16, '0');
                    //求DES结果
                    String RootKey = this.txtResult.Text.Trim();
                    String SessionKey = get3DES(RootKey, RandomData);

                    // Five header bytes plus eight data bytes. The loop expects get3DES to return
                    // exactly 16 hex characters to fill bytes 5 to 12.
                    sBuff = new byte[13];
                    sBuff[0] = 0x00;
                    sBuff[1] = 0x82;
                    sBuff[2] = 0x00;
                    sBuff[3] = 0x02;
                    sBuff[4] = 0x08;
                    for (int iLoop = 0; iLoop < SessionKey.Length; iLoop += 2)
                    {
                        sBuff[5 + iLoop / 2] = System.Convert.ToByte(SessionKey.Substring(iLoop, 2), 16);
                    }
                    if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                    {
                        MessageBox.Show("内部认证失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CpuObj.ReSet_RD800M();
                        return;
                    }
                    
                    // The write length equals the record length read earlier, minus the two status
                    // bytes.
                    sBuff = new byte[5 + (OriBuff.Length -2)];
                    sBuff[0] = 0x00;
                    sBuff[1] = 0xD6;
                    sBuff[2] = 0x00;
                    sBuff[3] = 0x00;
                    sBuff[4] = System.Convert.ToByte(OriBuff.Length -2 );
                    // Pre-fills the first 33 data bytes with spaces, so shorter fields end up
                    // space-padded rather than keeping old content.
                    for (int j = 0; j < 33; j++)
                    {
                        sBuff[5 + j] = 0x20;
                    }

                    byte[] byte_value = Encoding.Default.GetBytes(this.txtEmployeeName.Text.Trim());
                    for (int j = 0; j < byte_value.Length; j++)
                    {
                        // Writes at the same offsets the read uses: name at 0, card ID at 15
                        // (buffer 20) and date at 23 (buffer 28), with the date as eight yyyyMMdd
                        // digits.
                        sBuff[5 + j] = byte_value[j];
                    }

                    byte_value = Encoding.Default.GetBytes(this.txtLogicCardID.Text.Trim());
                    for (int j = 0; j < byte_value.Length; j++)
                    {
                        sBuff[20 + j] = byte_value[j];
                    }

                    byte_value = Encoding.Default.GetBytes(this.dtpActiveDate.Value.ToString("yyyyMMdd"));
                    for (int j = 0; j < byte_value.Length; j++)
                    {
                        sBuff[28 + j] = byte_value[j];
                    }
                    this.Refresh();

                    // Bytes after the first 33 are copied unchanged from the original record.
                    for (int j = 33; j < OriBuff.Length - 2; j++)
                    {
                        sBuff[5 + j] = OriBuff[j];
                    }

                    if (!SendAPDU(CpuObj, sBuff, ref rLen, ref rBuff))
                    {
                        // Shows the two status bytes when the reply carried them.
                        MessageBox.Show(rLen < 2 ? "写文件失败！" : "写文件失败！错误码：" + rBuff[rLen - 2].ToString("X2") + " " + rBuff[rLen - 1].ToString("X2"), "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CpuObj.ReSet_RD800M();
                        return;
                    }
                }
                

                CpuObj.ReSet_RD800M();
                MessageBox.Show("卡片信息初始化成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.btnUpdateBinary.Visible = false;
            }
            else
            {
                MessageBox.Show("读卡器打开失败，请检查是否开机或已连接到操作电脑上！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Placeholder name, a card ID of eight zeros, and a date fifteen years ahead. This is
        /// wired to btnInitCard and also called before each write.
        /// </summary>
        private void btnNewEmployeeInfo_Click(object sender, EventArgs e)
        {
            this.txtEmployeeName.Text = "未知姓名";
            this.txtLogicCardID.Text = "".PadLeft(8,'0');
            this.dtpActiveDate.Value = DateTime.Now.AddYears(15);
        }

        /// <summary>
        /// The four-hex-digit prefix is days since a fixed reference date divided by 360, modulo
        /// 15, as three digits, followed by days divided by 30, modulo 12, as one digit. For 400
        /// days that gives "001" then "1", so "0011". The highest matching ID's last four hex
        /// digits plus one are appended. "00110009" becomes "0011000A", and no match gives
        /// "00110001"; past FFFF, X4 yields five digits.
        /// </summary>
        private string getNewCardID()
        {
            DateTime now = DateTime.Now;
            TimeSpan span = now.Subtract(new DateTime(2014, 11, 26, 0, 0, 0));
            string cardIDV = (span.Days / 360 % 15).ToString("X3");
            cardIDV += (span.Days / 30 % 12).ToString("X");

            int maxid = 1;
            DataSet ds = dal.GetDataSet("Select Top 1 * from sEmployee Where CardID Like '" + cardIDV + "%' Order by CardID DESC");
            if (ds.Tables[0].Rows.Count == 0)
            {
                maxid = 1;
            }
            else
            {
                maxid = System.Convert.ToInt32(ds.Tables[0].Rows[0]["CardID"].ToString().PadLeft(8, '0').Substring(4), 16) + 1;
            }
            ds.Dispose();
            cardIDV += maxid.ToString("X4");
            return cardIDV;
        }

        /// <summary>
        /// Runs once at load, so a later change to CardReadOnly does not hide the buttons.
        /// </summary>
        private void frmDES_Load(object sender, EventArgs e)
        {
            if (_CardReadOnly)
            {
                this.btnUpdateBinary.Visible = false;
                this.btnInitCard.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panel2 is added before panel1 at an overlapping position, so it sits in
        /// front and covers the key-derivation controls. Both write buttons start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.label1 = new Label();
            this.txtKey = new TextBox();
            this.txtData = new TextBox();
            this.label2 = new Label();
            this.txtResult = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.rb1 = new RadioButton();
            this.rb2 = new RadioButton();
            this.rb3 = new RadioButton();
            this.btnCompute = new Button();
            this.btnReadCard = new Button();
            this.txtEmployeeName = new TextBox();
            this.label6 = new Label();
            this.txtLogicCardID = new TextBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.btnUpdateBinary = new Button();
            this.btnInitCard = new Button();
            this.dtpActiveDate = new DateTimePicker();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.chkTest = new CheckBox();
            this.lblNotExist = new Label();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1 });
            this.statusStrip1.Location = new Point(0, 210);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(392, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = Color.FromArgb(192, 192, 255);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(377, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "企业代码：";
            // 
            // txtKey
            // 
            this.txtKey.Enabled = false;
            this.txtKey.Location = new Point(72, 54);
            this.txtKey.MaxLength = 16;
            this.txtKey.Name = "txtKey";
            this.txtKey.PasswordChar = '*';
            this.txtKey.Size = new Size(279, 21);
            this.txtKey.TabIndex = 2;
            this.txtKey.Text = "1202000000000001";
            // 
            // txtData
            // 
            this.txtData.Enabled = false;
            this.txtData.Location = new Point(72, 81);
            this.txtData.Name = "txtData";
            this.txtData.Size = new Size(279, 21);
            this.txtData.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 85);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "物理卡号：";
            // 
            // txtResult
            // 
            this.txtResult.Enabled = false;
            this.txtResult.Location = new Point(72, 108);
            this.txtResult.Name = "txtResult";
            this.txtResult.PasswordChar = '*';
            this.txtResult.Size = new Size(160, 21);
            this.txtResult.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 112);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "加密结果：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 31);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "分散次数：";
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Enabled = false;
            this.rb1.Location = new Point(72, 31);
            this.rb1.Name = "rb1";
            this.rb1.Size = new Size(47, 16);
            this.rb1.TabIndex = 8;
            this.rb1.Text = "一次";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Checked = true;
            this.rb2.Location = new Point(130, 32);
            this.rb2.Name = "rb2";
            this.rb2.Size = new Size(47, 16);
            this.rb2.TabIndex = 9;
            this.rb2.TabStop = true;
            this.rb2.Text = "二次";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Enabled = false;
            this.rb3.Location = new Point(185, 32);
            this.rb3.Name = "rb3";
            this.rb3.Size = new Size(47, 16);
            this.rb3.TabIndex = 10;
            this.rb3.Text = "三次";
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // btnCompute
            // 
            this.btnCompute.BackColor = Color.FromArgb(192, 192, 255);
            this.btnCompute.FlatStyle = FlatStyle.Flat;
            this.btnCompute.ForeColor = Color.White;
            this.btnCompute.Location = new Point(238, 107);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new Size(113, 23);
            this.btnCompute.TabIndex = 11;
            this.btnCompute.Text = "求卡密钥";
            this.btnCompute.UseVisualStyleBackColor = false;
            this.btnCompute.Click += new EventHandler(this.btnCompute_Click);
            // 
            // btnReadCard
            // 
            this.btnReadCard.BackColor = Color.FromArgb(42, 87, 165);
            this.btnReadCard.Cursor = Cursors.Hand;
            this.btnReadCard.FlatStyle = FlatStyle.Flat;
            this.btnReadCard.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnReadCard.ForeColor = Color.White;
            this.btnReadCard.Location = new Point(250, 152);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new Size(114, 32);
            this.btnReadCard.TabIndex = 14;
            this.btnReadCard.Text = "读 卡";
            this.btnReadCard.UseVisualStyleBackColor = false;
            this.btnReadCard.Click += new EventHandler(this.btnReadCard_Click);
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Location = new Point(72, 32);
            this.txtEmployeeName.MaxLength = 15;
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new Size(280, 21);
            this.txtEmployeeName.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(36, 36);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "姓名：";
            // 
            // txtLogicCardID
            // 
            this.txtLogicCardID.Location = new Point(72, 59);
            this.txtLogicCardID.MaxLength = 8;
            this.txtLogicCardID.Name = "txtLogicCardID";
            this.txtLogicCardID.ReadOnly = true;
            this.txtLogicCardID.Size = new Size(160, 21);
            this.txtLogicCardID.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(36, 63);
            this.label7.Name = "label7";
            this.label7.Size = new Size(41, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "卡号：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(24, 90);
            this.label8.Name = "label8";
            this.label8.Size = new Size(53, 12);
            this.label8.TabIndex = 20;
            this.label8.Text = "有效期：";
            // 
            // btnUpdateBinary
            // 
            this.btnUpdateBinary.BackColor = Color.Red;
            this.btnUpdateBinary.Cursor = Cursors.Hand;
            this.btnUpdateBinary.FlatStyle = FlatStyle.Flat;
            this.btnUpdateBinary.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateBinary.ForeColor = Color.White;
            this.btnUpdateBinary.Location = new Point(84, 152);
            this.btnUpdateBinary.Name = "btnUpdateBinary";
            this.btnUpdateBinary.Size = new Size(160, 32);
            this.btnUpdateBinary.TabIndex = 25;
            this.btnUpdateBinary.Text = "卡片信息初始化";
            this.btnUpdateBinary.UseVisualStyleBackColor = false;
            this.btnUpdateBinary.Visible = false;
            this.btnUpdateBinary.Click += new EventHandler(this.btnUpdateBinary_Click);
            // 
            // btnInitCard
            // 
            this.btnInitCard.BackColor = Color.Red;
            this.btnInitCard.Cursor = Cursors.Hand;
            this.btnInitCard.FlatAppearance.BorderColor = Color.White;
            this.btnInitCard.FlatStyle = FlatStyle.Flat;
            this.btnInitCard.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnInitCard.ForeColor = Color.White;
            this.btnInitCard.Location = new Point(238, 58);
            this.btnInitCard.Name = "btnInitCard";
            this.btnInitCard.Size = new Size(114, 23);
            this.btnInitCard.TabIndex = 26;
            this.btnInitCard.Text = "还原初始信息";
            this.btnInitCard.UseVisualStyleBackColor = false;
            this.btnInitCard.Visible = false;
            this.btnInitCard.Click += new EventHandler(this.btnNewEmployeeInfo_Click);
            // 
            // dtpActiveDate
            // 
            this.dtpActiveDate.CustomFormat = "yyyy-MM-dd";
            this.dtpActiveDate.Format = DateTimePickerFormat.Custom;
            this.dtpActiveDate.Location = new Point(72, 86);
            this.dtpActiveDate.Name = "dtpActiveDate";
            this.dtpActiveDate.Size = new Size(279, 21);
            this.dtpActiveDate.TabIndex = 27;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtKey);
            this.panel1.Controls.Add(this.txtData);
            this.panel1.Controls.Add(this.txtResult);
            this.panel1.Controls.Add(this.rb1);
            this.panel1.Controls.Add(this.rb2);
            this.panel1.Controls.Add(this.rb3);
            this.panel1.Controls.Add(this.btnCompute);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new Point(12, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(368, 133);
            this.panel1.TabIndex = 28;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblNotExist);
            this.panel2.Controls.Add(this.txtEmployeeName);
            this.panel2.Controls.Add(this.dtpActiveDate);
            this.panel2.Controls.Add(this.btnInitCard);
            this.panel2.Controls.Add(this.txtLogicCardID);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new Point(12, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(368, 120);
            this.panel2.TabIndex = 29;
            // 
            // chkTest
            // 
            this.chkTest.AutoSize = true;
            this.chkTest.Location = new Point(12, 168);
            this.chkTest.Name = "chkTest";
            this.chkTest.Size = new Size(60, 16);
            this.chkTest.TabIndex = 30;
            this.chkTest.Text = "测试卡";
            this.chkTest.UseVisualStyleBackColor = true;
            this.chkTest.Visible = false;
            // 
            // lblNotExist
            // 
            this.lblNotExist.Font = new Font("黑体", 10.5F);
            this.lblNotExist.ForeColor = Color.Red;
            this.lblNotExist.Location = new Point(72, 12);
            this.lblNotExist.Name = "lblNotExist";
            this.lblNotExist.Size = new Size(280, 14);
            this.lblNotExist.TabIndex = 28;
            // 
            // frmDES
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(392, 232);
            this.Controls.Add(this.chkTest);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnUpdateBinary);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDES";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "读CPU卡";
            this.Load += new EventHandler(this.frmDES_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
