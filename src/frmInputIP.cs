using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 输入IP地址
    /// </summary>
    public partial class frmInputIP : Form
    {
        /// <summary>
        /// 输入的IP地址（点分十进制），只读属性
        /// </summary>
        public string IPAddress
        {
            get { return txtIP.Text.Trim(); }
        }

        public frmInputIP()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!gFunction.Match.IsValidIP(txtIP.Text.Trim()))
            {
                MessageBox.Show("请输入正确的IP地址！", "输入IP地址", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIP.Focus();
                txtIP.SelectAll();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
