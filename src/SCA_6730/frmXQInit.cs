using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.SCA_6730
{
    /// <summary>
    /// 系统初始化：以读取的管理员卡创建小区根部门和管理员账户；AccessibleName为"卡号,卡内信息"
    /// </summary>
    public partial class frmXQInit : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        public frmXQInit()
        {
            InitializeComponent();
        }

        private void frmXQInit_Load(object sender, EventArgs e)
        {
            txtCardID.Text = this.AccessibleName.Split(',')[0].Trim();
            txtCardData.Text = this.AccessibleName.Split(',')[1].Trim();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int NewAccount = 1;
            DataSet ds = dal.GetDataSet("Select * from sEmployee Order by Account DESC");
            if (ds.Tables[0].Rows.Count > 0)
            {
                NewAccount = Convert.ToInt32(ds.Tables[0].Rows[0]["Account"]) + 1;
            }
            ds.Dispose();
            ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' Order by DepartmentID");
            bool HaveRoot = ds.Tables[0].Rows.Count > 0;
            string DepartmentID = HaveRoot ? ds.Tables[0].Rows[0]["DepartmentID"].ToString() : "001";
            ds.Dispose();

            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    OleDbCommand cmd;
                    if (HaveRoot)
                    {
                        cmd = new OleDbCommand("Update sDepartment Set DepartmentName = ? Where DepartmentID = ?", conn, tran);
                        cmd.Parameters.Add(new OleDbParameter("DepartmentName", txtXQName.Text.Trim()));
                        cmd.Parameters.Add(new OleDbParameter("DepartmentID", DepartmentID));
                    }
                    else
                    {
                        // The same root that SCA_6730.frmCardUser creates when none exists.
                        cmd = new OleDbCommand("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values('001',?,'000',1)", conn, tran);
                        cmd.Parameters.Add(new OleDbParameter("DepartmentName", txtXQName.Text.Trim()));
                    }
                    cmd.ExecuteNonQuery();

                    cmd = new OleDbCommand("Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,Sex,CardID,OpenDate,ActiveDate,Remark,OpenPwd,CardType) Values(?,?,?,?,?,?,?,?,?,?,?)", conn, tran);
                    cmd.Parameters.Add(new OleDbParameter("Account", NewAccount));
                    cmd.Parameters.Add(new OleDbParameter("EmployeeID", "E" + NewAccount.ToString().PadLeft(3, '0')));
                    cmd.Parameters.Add(new OleDbParameter("EmployeeName", txtEmployeeName.Text.Trim()));
                    cmd.Parameters.Add(new OleDbParameter("DepartmentID", DepartmentID));
                    cmd.Parameters.Add(new OleDbParameter("Sex", "男"));
                    cmd.Parameters.Add(new OleDbParameter("CardID", txtCardID.Text.Trim()));
                    cmd.Parameters.Add(new OleDbParameter("OpenDate", DateTime.Now.ToString("yyyy-MM-dd")));
                    cmd.Parameters.Add(new OleDbParameter("ActiveDate", DateTime.Now.AddYears(10).ToString("yyyy-MM-dd")));
                    cmd.Parameters.Add(new OleDbParameter("Remark", "管理员"));
                    cmd.Parameters.Add(new OleDbParameter("OpenPwd", gFunction.EncryptDecrypt.Encrypt("FFFFFF")));
                    cmd.Parameters.Add(new OleDbParameter("CardType", "1"));
                    cmd.ExecuteNonQuery();

                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("系统初始化失败：" + ex.Message, "系统初始化", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MessageBox.Show("系统初始化完成，管理员账户已创建！", "系统初始化", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }
    }
}
