using System;
using System.Windows.Forms;
using MyReader;

namespace IxroTia.PublicCase
{
    /// <summary>
    /// 读取管理员卡：确定后AccessibleDescription为卡号，AccessibleName为"卡号,卡内信息"
    /// </summary>
    public partial class frmReadCard : Form
    {
        public frmReadCard()
        {
            InitializeComponent();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            btnRead.Enabled = false;
            tsInfo.Text = "> 正在读卡，请将管理员卡放置于发卡设备上……";
            statusStrip1.Refresh();

            csRD800 csrd800 = new csRD800(100, 115200);
            if (csrd800.IcDevCpu > 0)
            {
                int xCardSN = 0;
                csrd800.dc_card(0, ref xCardSN);
                // A serial of 0 means no card was found.
                if (xCardSN.Equals(0))
                {
                    MessageBox.Show("寻卡失败 ，请重新操作！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    string CardID = xCardSN.ToString("X8");
                    txtCardID.Text = CardID;

                    // Block 2 of sector 0 holds the card type and account (see
                    // SCA_6730.frmCardUser). A card not yet written with this system's key gives
                    // no data.
                    byte[] dbyte = new byte[16];
                    string RecStr = "";
                    string i = csrd800.dc_Read_Data(0, DES.GetSecKey0(CardID), 2, ref dbyte);
                    if (!i.StartsWith("Err"))
                    {
                        RecStr = BitConverter.ToString(dbyte).Replace("-", "");
                    }
                    txtCardData.Text = RecStr;

                    csrd800.dc_beep(50);
                    this.AccessibleDescription = CardID;
                    this.AccessibleName = CardID + "," + RecStr;
                    this.DialogResult = DialogResult.OK;
                }
                csrd800.dc_halt();
                csrd800.ReSet_RD800M();
            }
            else
            {
                MessageBox.Show("读卡器打开失败，请检查是否开机或已连接到操作电脑上！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            tsInfo.Text = "";
            btnRead.Enabled = true;
        }
    }
}
