using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace IxroTia
{
    public partial class frmMain6730 : Form
    {
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmMain6730()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 发卡&写卡权限：选一名人员，以其卡号、小区代码（根部门编号）、编号、姓名和8位账号打开写卡窗口
        /// </summary>
        private void mnuCardUser_Click(object sender, EventArgs e)
        {
            Account.frmEmployeeList dlg = new Account.frmEmployeeList();
            dlg.haveCheckBox = false;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            int xAccount = Convert.ToInt32(dlg.EmployeeList.Split('-')[0]);

            // frmCardUser takes the same root for its tree, and creates '001' when there is none.
            string XQDM = "001";
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by DepartmentID");
            if (ds.Tables[0].Rows.Count > 0)
            {
                XQDM = ds.Tables[0].Rows[0]["DepartmentID"].ToString();
            }
            ds.Dispose();

            string Info;
            using (OleDbDataReader dr = dal.GetRecordset(CommandType.Text, "Select * from sEmployee Where Account = ?", new OleDbParameter("Account", xAccount)))
            {
                if (!dr.Read())
                {
                    return;
                }
                Info = dr["CardID"] + "," + XQDM + "," + dr["EmployeeID"] + "," + dr["EmployeeName"] + "," + xAccount.ToString().PadLeft(8, '0');
            }

            SCA_6730.frmCardUser fcu = new SCA_6730.frmCardUser();
            fcu.AccessibleDescription = Info;
            fcu.AccessibleName = "userCard";
            fcu.CheckBoxesMode = true;
            fcu.ShowDialog();
        }
    }
}
