using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Report
{
    /// <summary>
    /// 权限查询：按人员(编号、姓名或卡号)与控制器查询人员权限(vWarrant)
    /// </summary>
    public partial class frmQueryWarrant : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        public frmQueryWarrant()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmQueryWarrant_Load

        private void frmQueryWarrant_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;

            // Item 0 (TerminalNum 0) queries every controller.
            DataTable dt = dal.GetDataSet("Select TerminalNum,TerminalName from sTerminal Order by TerminalNum").Tables[0];
            DataRow dr = dt.NewRow();
            dr["TerminalNum"] = 0;
            dr["TerminalName"] = "全部控制器";
            dt.Rows.InsertAt(dr, 0);
            cmbTerminal.ValueMember = "TerminalNum";
            cmbTerminal.DisplayMember = "TerminalName";
            cmbTerminal.DataSource = dt;

            GetData();
        }
        #endregion

        private void btnQuery_Click(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// 按条件查询权限
        /// </summary>
        private void GetData()
        {
            List<object> values = new List<object>();
            string sql = "Select * from vWarrant Where 1=1";
            if (txtEmployee.Text.Trim().Length > 0)
            {
                sql += " and (EmployeeID Like ? or EmployeeName Like ? or CardID Like ?)";
                values.Add("%" + txtEmployee.Text.Trim() + "%");
                values.Add("%" + txtEmployee.Text.Trim() + "%");
                values.Add("%" + txtEmployee.Text.Trim() + "%");
            }
            if (Convert.ToInt32(cmbTerminal.SelectedValue) > 0)
            {
                sql += " and TerminalNum = ?";
                values.Add(Convert.ToInt32(cmbTerminal.SelectedValue));
            }
            sql += " Order by TerminalNum,DoorNum,EmployeeID";

            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = ADOFactory.GetTable(sql, values.ToArray());

            // Same wording as the rights column of frmWarrantList.
            DataTable dtData = new DataTable();
            dtData.Columns.Add("EmployeeID", typeof(string));
            dtData.Columns.Add("EmployeeName", typeof(string));
            dtData.Columns.Add("DepartmentName", typeof(string));
            dtData.Columns.Add("CardID", typeof(string));
            dtData.Columns.Add("TerminalName", typeof(string));
            dtData.Columns.Add("DoorName", typeof(string));
            dtData.Columns.Add("WarrantName", typeof(string));
            dtData.Columns.Add("FirstCard", typeof(bool));
            dtData.Columns.Add("dFlag", typeof(bool));
            foreach (DataRow dr in dt.Rows)
            {
                int Warrant = Convert.ToInt32(dr["Warrant"]);
                string WarrantName = Warrant == 0 ? "禁止通行" : (Warrant == 1 ? "自由通行" : "按时段" + dr["TimeNum"] + "通行");
                dtData.Rows.Add(dr["EmployeeID"], dr["EmployeeName"], dr["DepartmentName"], dr["CardID"], dr["TerminalName"], dr["DoorName"], WarrantName,
                    dr["FirstCard"] != DBNull.Value && Convert.ToInt32(dr["FirstCard"]) != 0,
                    dr["dFlag"] != DBNull.Value && Convert.ToInt32(dr["dFlag"]) != 0);
            }
            dgData.DataSource = dtData;
            lblInfo.Text = "共查询到 " + dtData.Rows.Count + " 条权限";
            Cursor.Current = Cursors.Default;
        }

    }
}
