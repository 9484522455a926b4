using System;
using System.Data;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Account
{
    /// <summary>
    /// 人员定位：按姓名、编号或卡号查找人员，列出所在部门和最近一次刷卡记录(mData)
    /// </summary>
    public partial class frmFindEmployee : Form
    {
        public frmFindEmployee()
        {
            InitializeComponent();
        }

        private void frmFindEmployee_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearchInfo.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入查询条件，可以是编号、卡号或者姓名！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string strSearchInfo = "%" + txtSearchInfo.Text.Trim() + "%";
            DataTable dt = ADOFactory.GetTable("Select sEmployee.Account,sEmployee.EmployeeID,sEmployee.EmployeeName,sDepartment.DepartmentName,sEmployee.CardID"
                + " from sEmployee left join sDepartment on sEmployee.DepartmentID = sDepartment.DepartmentID"
                + " Where sEmployee.EmployeeName Like ? or sEmployee.CardID Like ? or sEmployee.EmployeeID Like ? Order by sEmployee.EmployeeID",
                strSearchInfo, strSearchInfo, strSearchInfo);
            dt.Columns.Add("sDateTime", typeof(string));
            dt.Columns.Add("TerminalName", typeof(string));
            dt.Columns.Add("DoorName", typeof(string));
            dt.Columns.Add("OperaResult", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                // The newest record of the person's account is where they were last seen.
                DataTable dtLast = ADOFactory.GetTable("Select Top 1 mData.sDateTime,sTerminal.TerminalName,sDoor.DoorName,mData.OperaResult"
                    + " from (mData left join sTerminal on mData.TerminalNum = sTerminal.TerminalNum)"
                    + " left join sDoor on (mData.TerminalNum = sDoor.TerminalNum and mData.DoorNum = sDoor.DoorNum)"
                    + " Where mData.Account = ? Order by mData.sDateTime DESC", dr["Account"]);
                if (dtLast.Rows.Count == 0) continue;
                dr["sDateTime"] = Convert.ToDateTime(dtLast.Rows[0]["sDateTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                dr["TerminalName"] = dtLast.Rows[0]["TerminalName"];
                dr["DoorName"] = dtLast.Rows[0]["DoorName"];
                dr["OperaResult"] = dtLast.Rows[0]["OperaResult"];
            }
            dgData.DataSource = dt;
            lblInfo.Text = "共查询到 " + dt.Rows.Count + " 名人员";
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("没有符合查询条件的信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
