using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using gFunction;
using ADODAL;
using SQLDAL;

namespace IxroTia.Terminal
{
    /// <summary>
    /// Edits sSystemPara.DeviceJoinType, the pause in milliseconds between commands to the
    /// devices (added by frmMain_Load with 500, read by NormalFunction.getDeviceJoinType).
    /// </summary>
    public partial class frmDeviceJoin : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        public frmDeviceJoin()
        {
            InitializeComponent();
        }

        private void frmDeviceJoin_Load(object sender, EventArgs e)
        {
            DataSet ds = dal.GetDataSet("Select * from sSystemPara");
            if (ds.Tables[0].Rows.Count > 0 && !Convert.IsDBNull(ds.Tables[0].Rows[0]["DeviceJoinType"]))
            {
                this.nudDeviceJoinType.Value = Convert.ToDecimal(ds.Tables[0].Rows[0]["DeviceJoinType"]);
            }
            ds.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (Reg.isNet_DataBase())
                {
                    using (SqlConnection conn = new SqlConnection(SQLHelper.CONN_SQL))
                    {
                        SqlCommand command = new SqlCommand("Update sSystemPara Set DeviceJoinType = @DeviceJoinType", conn);
                        SqlParameter param = new SqlParameter("@DeviceJoinType", SqlDbType.Int);
                        param.Value = Convert.ToInt32(this.nudDeviceJoinType.Value);
                        command.Parameters.Add(param);
                        conn.Open();
                        command.ExecuteNonQuery();
                        command.Dispose();
                    }
                }
                else
                {
                    using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
                    {
                        OleDbCommand command = new OleDbCommand("Update sSystemPara Set DeviceJoinType = ?", conn);
                        OleDbParameter param = new OleDbParameter("DeviceJoinType", OleDbType.Integer);
                        param.Value = Convert.ToInt32(this.nudDeviceJoinType.Value);
                        command.Parameters.Add(param);
                        conn.Open();
                        command.ExecuteNonQuery();
                        command.Dispose();
                    }
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置未保存成功！\n\n具体原因：" + ex.Message, "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
