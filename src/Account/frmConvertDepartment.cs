using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Account
{
    /// <summary>
    /// 部门转换：把原部门中勾选的人员转到目标部门(sEmployee.DepartmentID)
    /// </summary>
    public partial class frmConvertDepartment : Form
    {
        private string SourceID = "";
        private string TargetID = "";

        /// <summary>
        /// 原部门的人员：Selected,Account,EmployeeID,EmployeeName,CardID
        /// </summary>
        private DataTable dtData;

        public frmConvertDepartment()
        {
            InitializeComponent();
        }

        private void frmConvertDepartment_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Opens the department picker; shows the chosen one as "ID-Name" and returns its ID, or ""
        /// when the picker is closed without a choice.
        /// </summary>
        private string PickDepartment(TextBox txtDepartment)
        {
            frmDepartmentList f = new frmDepartmentList();
            f.ShowDialog();
            string DepartmentID = f.DepartmentID;
            if (DepartmentID.Length > 0)
                txtDepartment.Text = DepartmentID + "-" + ADOFactory.GetTable("Select DepartmentName from sDepartment Where DepartmentID = ?", DepartmentID).Rows[0]["DepartmentName"];
            return DepartmentID;
        }

        private void btnSource_Click(object sender, EventArgs e)
        {
            string DepartmentID = PickDepartment(txtSource);
            if (DepartmentID.Length == 0) return;
            SourceID = DepartmentID;
            GetData();
        }

        private void btnTarget_Click(object sender, EventArgs e)
        {
            string DepartmentID = PickDepartment(txtTarget);
            if (DepartmentID.Length > 0) TargetID = DepartmentID;
        }

        private void GetData()
        {
            dtData = ADOFactory.GetTable("Select Account,EmployeeID,EmployeeName,CardID from sEmployee Where DepartmentID = ? Order by EmployeeID", SourceID);
            dtData.Columns.Add("Selected", typeof(bool));
            foreach (DataRow dr in dtData.Rows) dr["Selected"] = false;
            dgData.DataSource = dtData;
            lblInfo.Text = "原部门共有 " + dtData.Rows.Count + " 名人员";
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            dgData.EndEdit();
            if (dtData != null) BindingContext[dtData].EndCurrentEdit();
            int Counter = 0;
            if (dtData != null)
                foreach (DataRow dr in dtData.Rows)
                    if (Convert.ToBoolean(dr["Selected"])) Counter++;
            if (Counter == 0)
            {
                MessageBox.Show("请选择要转换的人员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (TargetID.Length == 0)
            {
                MessageBox.Show("请选择目标部门！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (TargetID == SourceID)
            {
                MessageBox.Show("原部门与目标部门相同，请重新选择目标部门！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (DataRow dr in dtData.Rows)
                        if (Convert.ToBoolean(dr["Selected"]))
                            ADOFactory.ExecSQL(conn, tran, "Update sEmployee Set DepartmentID = ? Where Account = ?", TargetID, dr["Account"]);
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("部门转换失败！\r\n" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MessageBox.Show("共有 " + Counter + " 名人员转到 " + txtTarget.Text + "！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            GetData();
        }
    }
}
