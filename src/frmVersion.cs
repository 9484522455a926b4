using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia
{
    /// <summary>
    /// 版本设置(开发商)：当前启用版本的公司信息，每行一项(名称、地址、电话……)，以'#'连接存入sVersion.CompanyInfo；
    /// 启用哪个版本由"切换版本"选择
    /// </summary>
    public partial class frmVersion : Form
    {
        public frmVersion()
        {
            InitializeComponent();
        }

        private void frmVersion_Load(object sender, EventArgs e)
        {
            gFunction.NormalFunction g = new gFunction.NormalFunction();
            lblCurrVersion.Text = "当前版本：" + g.GetVersion();
            txtCompanyInfo.Text = g.GetCompanyInfo().Replace("#", "\r\n");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                ADOFactory.ExecSQL(conn, null, "Update sVersion Set CompanyInfo = ? Where xEnabled = 1", txtCompanyInfo.Text.Trim().Replace("\r", "").Replace('\n', '#'));
            }
            MessageBox.Show("信息保存成功！重新启动程序后生效。", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }
    }
}
