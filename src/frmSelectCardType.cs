using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 选择系统使用的卡类：A类卡(1)或B类卡(2)
    /// </summary>
    public partial class frmSelectCardType : Form
    {
        public frmSelectCardType()
        {
            InitializeComponent();
        }

        #region 确定--btnOk_Click

        private void btnOk_Click(object sender, EventArgs e)
        {
            int UserCardAB = rbCardA.Checked ? 1 : 2;

            // frmMain_Load does not read Setup.ini again after this dialog, so the choice is
            // handed over through the static field as well as saved for the next start.
            frmMain.UserCardAB = UserCardAB;
            RWini.ClassIniFile IR = new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini");
            IR.WriteString("UserCardAB", "UserCardAB", UserCardAB.ToString());

            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
