using System;
using System.Data;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Account
{
    /// <summary>
    /// 卡号信息查询：一张卡(8位十六进制卡号)的持卡人(sEmployee)和它可以通行的门(vWarrant)
    /// </summary>
    public partial class frmQueryCardInfo : Form
    {
        public frmQueryCardInfo()
        {
            InitializeComponent();
        }

        private void frmQueryCardInfo_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            txtEmployeeID.Text = txtEmployeeName.Text = txtDepartmentName.Text = txtStatus.Text = txtActiveDate.Text = lblInfo.Text = "";
            dgData.DataSource = null;
            if (txtCardID.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入卡号！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Card numbers are kept as eight upper-case hex digits, padded as frmEmployee pads them.
            string CardID = txtCardID.Text.Trim().PadLeft(8, '0').ToUpper();
            DataTable dt = ADOFactory.GetTable("Select sEmployee.EmployeeID,sEmployee.EmployeeName,sDepartment.DepartmentName,sEmployee.Status,sEmployee.ActiveDate"
                + " from sEmployee left join sDepartment on sEmployee.DepartmentID = sDepartment.DepartmentID Where sEmployee.CardID = ?", CardID);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("卡号[" + CardID + "]没有发给任何人员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow dr = dt.Rows[0];
            txtEmployeeID.Text = dr["EmployeeID"].ToString();
            txtEmployeeName.Text = dr["EmployeeName"].ToString();
            txtDepartmentName.Text = dr["DepartmentName"].ToString();
            txtStatus.Text = dr["Status"].ToString().Replace("N", "正常").Replace("X", "销户").Replace("G", "挂失").Replace("J", "解挂").Replace("H", "换卡");
            txtActiveDate.Text = (dr["ActiveDate"] is DateTime) ? ((DateTime)dr["ActiveDate"]).ToString("yyyy-MM-dd") : dr["ActiveDate"].ToString();

            DataTable dtDoor = ADOFactory.GetTable("Select TerminalName,DoorName,TimeNum,Warrant from vWarrant Where CardID = ? and Warrant <> 0 Order by TerminalNum,DoorNum", CardID);
            dtDoor.Columns.Add("WarrantName", typeof(string));
            foreach (DataRow drDoor in dtDoor.Rows)
            {
                // Same wording as the rights column of frmWarrantList.
                drDoor["WarrantName"] = Convert.ToInt32(drDoor["Warrant"]) == 1 ? "自由通行" : "按时段" + drDoor["TimeNum"] + "通行";
            }
            dgData.DataSource = dtDoor;
            lblInfo.Text = "可以通行 " + dtDoor.Rows.Count + " 个门";
        }
    }
}
