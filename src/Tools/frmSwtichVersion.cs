using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Tools
{
    /// <summary>
    /// 切换程序版本：sVersion中被选中的一行xEnabled = 1，其余为0
    /// </summary>
    public partial class frmSwtichVersion : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        public frmSwtichVersion()
        {
            InitializeComponent();
        }

        private void frmSwtichVersion_Load(object sender, EventArgs e)
        {
            DataSet ds = dal.GetDataSet("Select * from sVersion Order by xVer");
            lstVersion.Items.Clear();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int index = lstVersion.Items.Add(dr["xVer"].ToString());
                if (Convert.ToBoolean(dr["xEnabled"]))
                {
                    lstVersion.SelectedIndex = index;
                    lblCurrVersion.Text = "当前版本：" + dr["xVer"].ToString();
                }
            }
            ds.Dispose();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lstVersion.SelectedItem == null)
            {
                MessageBox.Show("请选择程序版本！", "切换版本", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    new OleDbCommand("Update sVersion Set xEnabled = 0", conn, tran).ExecuteNonQuery();
                    OleDbCommand cmd = new OleDbCommand("Update sVersion Set xEnabled = 1 Where xVer = ?", conn, tran);
                    cmd.Parameters.Add(new OleDbParameter("xVer", lstVersion.SelectedItem.ToString()));
                    int n = cmd.ExecuteNonQuery();
                    tran.Commit();
                    if (n > 0)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("版本切换失败：" + ex.Message, "切换版本", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
