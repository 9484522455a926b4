using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using ADODAL;
using SQLDAL;

namespace IxroTia
{
    public partial class frmLogin : Form
    {
        /// <summary>
        /// 操作员角色，即sOperator.OperaRole
        /// </summary>
        public enum OperaRole
        {
            /// <summary>
            /// 系统管理员
            /// </summary>
            poAdministrator = 0,
            /// <summary>
            /// 配置人员，权限最少
            /// </summary>
            poDepartmentOffer = 1,
            /// <summary>
            /// 操作员，不能管理用户和数据库
            /// </summary>
            poOperator = 2
        }

        private static int _OperaRole = (int)OperaRole.poAdministrator;
        private static string _CurrOperaName = "";

        /// <summary>
        /// 当前登录操作员的角色
        /// </summary>
        public static int GetOperaRole()
        {
            return _OperaRole;
        }

        /// <summary>
        /// 当前登录操作员的名称
        /// </summary>
        public static string CurrOperaName
        {
            get { return _CurrOperaName; }
        }

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            if (gFunction.Reg.isNet_DataBase())
            {
                using (SqlConnection conn = new SqlConnection(SQLHelper.CONN_SQL))
                {
                    SqlCommand command = new SqlCommand("Select OperaName,OperaRole from sOperator Where OperaName = @OperaName and OperaPwd = @OperaPwd", conn);
                    command.Parameters.Add(new SqlParameter("@OperaName", SqlDbType.VarChar)).Value = txtOperaName.Text.Trim();
                    command.Parameters.Add(new SqlParameter("@OperaPwd", SqlDbType.VarChar)).Value = txtOperaPwd.Text;
                    new SqlDataAdapter(command).Fill(ds);
                }
            }
            else
            {
                using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
                {
                    OleDbCommand command = new OleDbCommand("Select OperaName,OperaRole from sOperator Where OperaName = ? and OperaPwd = ?", conn);
                    OleDbParameter param = new OleDbParameter("@OperaName", OleDbType.VarChar);
                    param.Value = txtOperaName.Text.Trim();
                    command.Parameters.Add(param);
                    param = new OleDbParameter("@OperaPwd", OleDbType.VarChar);
                    param.Value = txtOperaPwd.Text;
                    command.Parameters.Add(param);
                    new OleDbDataAdapter(command).Fill(ds);
                }
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                ds.Dispose();
                MessageBox.Show("操作员名称或密码错误，请重新输入！", "系统登录", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOperaPwd.Focus();
                return;
            }
            _OperaRole = Convert.ToInt32(ds.Tables[0].Rows[0]["OperaRole"]);
            _CurrOperaName = ds.Tables[0].Rows[0]["OperaName"].ToString();
            ds.Dispose();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
