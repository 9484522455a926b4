using System;
using System.Data;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Report
{
    /// <summary>
    /// 自定义人员查询条件
    /// </summary>
    public partial class frmQueryCondition : Form
    {
        private ADOFactory dal = new ADOFactory();
        private string _QuerySQL = "";

        /// <summary>
        /// 查询条件：空串或以" And "开头，作用于sEmployee、sDepartment，只读属性
        /// </summary>
        public string QuerySQL
        {
            get { return _QuerySQL; }
        }

        public frmQueryCondition()
        {
            InitializeComponent();
        }

        private void frmQueryCondition_Load(object sender, EventArgs e)
        {
            DataSet ds = dal.GetDataSet("Select DepartmentID,DepartmentName from sDepartment Order by DepartmentID");
            DataTable dt = ds.Tables[0];
            DataRow dr = dt.NewRow();
            dr["DepartmentID"] = "";
            dr["DepartmentName"] = "（全部部门）";
            dt.Rows.InsertAt(dr, 0);
            cmbDepartment.ValueMember = "DepartmentID";
            cmbDepartment.DisplayMember = "DepartmentName";
            cmbDepartment.DataSource = dt;
            ds.Dispose();
        }

        private string SqlText(string s)
        {
            return s.Replace("'", "''");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string sql = "";
            string DepartmentID = cmbDepartment.SelectedValue == null ? "" : cmbDepartment.SelectedValue.ToString();
            if (DepartmentID.Length > 0)
                sql += " And sEmployee.DepartmentID = '" + SqlText(DepartmentID) + "'";
            if (txtEmployeeName.Text.Trim().Length > 0)
                sql += " And sEmployee.EmployeeName Like '%" + SqlText(txtEmployeeName.Text.Trim()) + "%'";
            if (txtEmployeeID.Text.Trim().Length > 0)
                sql += " And sEmployee.EmployeeID Like '%" + SqlText(txtEmployeeID.Text.Trim()) + "%'";
            if (txtCardID.Text.Trim().Length > 0)
                sql += " And sEmployee.CardID Like '%" + SqlText(txtCardID.Text.Trim()) + "%'";
            _QuerySQL = sql;
            this.DialogResult = DialogResult.OK;
        }
    }
}
