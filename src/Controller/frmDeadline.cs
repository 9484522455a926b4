using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Controller
{
    /// <summary>
    /// 有效期限设置：表mDeadline，每张卡在每个门的起止日期与时段
    /// </summary>
    public partial class frmDeadline : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 网格中的数据，列与mDeadline相同，另加显示用的EmployeeName
        /// </summary>
        private DataTable dtData;

        public frmDeadline()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmDeadline_Load

        private void frmDeadline_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;

            // Item 0 (TerminalNum 0) lists the rows of every controller.
            DataTable dt = dal.GetDataSet("Select TerminalNum,TerminalName from sTerminal Order by TerminalNum").Tables[0];
            DataRow dr = dt.NewRow();
            dr["TerminalNum"] = 0;
            dr["TerminalName"] = "全部控制器";
            dt.Rows.InsertAt(dr, 0);
            cmbTerminal.ValueMember = "TerminalNum";
            cmbTerminal.DisplayMember = "TerminalName";
            cmbTerminal.DataSource = dt;

            if (frmLogin.GetOperaRole() == 1)
            {
                btnAdd.Visible = false;
                btnDelete.Visible = false;
                btnSave.Visible = false;
            }
        }
        #endregion

        private void cmbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// 读取所选控制器(或全部)的有效期限
        /// </summary>
        private void GetData()
        {
            int TerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);

            dtData = new DataTable();
            dtData.Columns.Add("Account", typeof(int));
            dtData.Columns.Add("CardID", typeof(string));
            dtData.Columns.Add("EmployeeName", typeof(string));
            dtData.Columns.Add("TerminalNum", typeof(int));
            dtData.Columns.Add("DoorNum", typeof(int));
            dtData.Columns.Add("StartDate", typeof(string));
            dtData.Columns.Add("EndDate", typeof(string));
            dtData.Columns.Add("TimeArea", typeof(string));

            string sql = "Select mDeadline.*,sEmployee.EmployeeName from mDeadline left join sEmployee on mDeadline.Account = sEmployee.Account";
            object[] values = new object[0];
            if (TerminalNum > 0)
            {
                sql += " Where mDeadline.TerminalNum = ?";
                values = new object[] { TerminalNum };
            }
            sql += " Order by mDeadline.TerminalNum,mDeadline.DoorNum,mDeadline.CardID";
            foreach (DataRow dr in ADOFactory.GetTable(sql, values).Rows)
            {
                dtData.Rows.Add(dr["Account"], dr["CardID"], dr["EmployeeName"], dr["TerminalNum"], dr["DoorNum"],
                    dr["StartDate"], dr["EndDate"], dr["TimeArea"]);
            }
            dtData.AcceptChanges();
            dgData.DataSource = dtData;
        }

        #region 添加--btnAdd_Click

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int TerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);
            if (TerminalNum == 0)
            {
                MessageBox.Show("请选择控制器！", "有效期限", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            IxroTia.Account.frmEmployeeList frm = new IxroTia.Account.frmEmployeeList();
            if (frm.ShowDialog() != DialogResult.OK) return;

            // EmployeeList holds "Account-CardID" and EmployeeShowList "EmployeeID-EmployeeName",
            // in the same order.
            string[] EmployeeArray = frm.EmployeeList.Split(',');
            string[] ShowArray = frm.EmployeeShowList.Split(',');
            for (int i = 0; i < EmployeeArray.Length; i++)
            {
                string ShowText = ShowArray[i];
                dtData.Rows.Add(Convert.ToInt32(EmployeeArray[i].Split('-')[0]), EmployeeArray[i].Split('-')[1],
                    ShowText.Substring(ShowText.IndexOf('-') + 1), TerminalNum, 1,
                    DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.AddYears(1).ToString("yyyy-MM-dd"), "");
            }
        }
        #endregion

        #region 删除--btnDelete_Click

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.SelectedRows.Count == 0) return;
            if (MessageBox.Show("确定删除选中的有效期限吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            foreach (DataGridViewRow dgvr in dgData.SelectedRows)
            {
                ((DataRowView)dgvr.DataBoundItem).Row.Delete();
            }
        }
        #endregion

        #region 保存--btnSave_Click

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgData.EndEdit();
            BindingContext[dtData].EndCurrentEdit();

            // Rows are found again by the key (CardID,TerminalNum,DoorNum,StartDate) they were
            // read with.
            const string KeyWhere = " Where CardID = ? and TerminalNum = ? and DoorNum = ? and StartDate = ?";
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (DataRow dr in dtData.Rows)
                    {
                        switch (dr.RowState)
                        {
                            case DataRowState.Deleted:
                                ADOFactory.ExecSQL(conn, tran, "Delete from mDeadline" + KeyWhere,
                                    dr["CardID", DataRowVersion.Original], dr["TerminalNum", DataRowVersion.Original],
                                    dr["DoorNum", DataRowVersion.Original], dr["StartDate", DataRowVersion.Original]);
                                break;
                            case DataRowState.Added:
                                ADOFactory.ExecSQL(conn, tran, "Insert into mDeadline(Account,CardID,TerminalNum,DoorNum,StartDate,EndDate,TimeArea) Values(?,?,?,?,?,?,?)",
                                    dr["Account"], dr["CardID"], dr["TerminalNum"], dr["DoorNum"], dr["StartDate"], dr["EndDate"], dr["TimeArea"]);
                                break;
                            case DataRowState.Modified:
                                ADOFactory.ExecSQL(conn, tran, "Update mDeadline Set TerminalNum = ?,DoorNum = ?,StartDate = ?,EndDate = ?,TimeArea = ?" + KeyWhere,
                                    dr["TerminalNum"], dr["DoorNum"], dr["StartDate"], dr["EndDate"], dr["TimeArea"],
                                    dr["CardID", DataRowVersion.Original], dr["TerminalNum", DataRowVersion.Original],
                                    dr["DoorNum", DataRowVersion.Original], dr["StartDate", DataRowVersion.Original]);
                                break;
                        }
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("信息保存失败！\r\n" + ex.Message, "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MessageBox.Show("信息保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
            GetData();
        }
        #endregion

        private void dgData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("输入的数据格式不正确！", "有效期限", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

    }
}
