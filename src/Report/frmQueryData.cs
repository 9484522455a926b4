using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Report
{
    /// <summary>
    /// 记录查询：按日期、卡号、控制器查询采集到的记录(mData，历史记录时为Table)
    /// </summary>
    public partial class frmQueryData : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 查询的记录表：mData，或历史记录的sSystemPara.DatabaseName
        /// </summary>
        public string Table = "mData";

        public frmQueryData()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmQueryData_Load

        private void frmQueryData_Load(object sender, EventArgs e)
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

            dtpStartDate.Value = DateTime.Today;
            dtpEndDate.Value = DateTime.Today;
            GetData();
        }
        #endregion

        private void btnQuery_Click(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// 按条件查询记录，结束日期当天的记录包含在内
        /// </summary>
        private void GetData()
        {
            List<object> values = new List<object>();
            string sql = "Select mData.CardID,sEmployee.EmployeeName,mData.sDateTime,mData.TerminalNum,sTerminal.TerminalName,mData.DoorNum,mData.ReaderNum,mData.OperaResult";
            sql += " from (" + Table + " as mData left join sEmployee on mData.Account = sEmployee.Account) left join sTerminal on mData.TerminalNum = sTerminal.TerminalNum";
            sql += " Where mData.sDateTime >= ? and mData.sDateTime < ?";
            values.Add(dtpStartDate.Value.Date);
            values.Add(dtpEndDate.Value.Date.AddDays(1));
            if (txtCardID.Text.Trim().Length > 0)
            {
                sql += " and mData.CardID Like ?";
                values.Add("%" + txtCardID.Text.Trim() + "%");
            }
            if (Convert.ToInt32(cmbTerminal.SelectedValue) > 0)
            {
                sql += " and mData.TerminalNum = ?";
                values.Add(Convert.ToInt32(cmbTerminal.SelectedValue));
            }
            sql += " Order by mData.sDateTime";

            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = ADOFactory.GetTable(sql, values.ToArray());
            dgData.DataSource = dt;
            lblInfo.Text = "共查询到 " + dt.Rows.Count + " 条记录";
            Cursor.Current = Cursors.Default;
        }

    }
}
