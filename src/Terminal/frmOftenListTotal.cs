using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 常开常闭设置：表mDoorOftenStatus，每个门在一个时间段内常开(1)或常闭(2)
    /// </summary>
    public partial class frmOftenListTotal : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 网格中的数据：TerminalNum,DoorNum,DoorName,StatusName("常开"/"常闭"),sTime,eTime
        /// </summary>
        private DataTable dtData;

        public frmOftenListTotal()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmOftenListTotal_Load

        private void frmOftenListTotal_Load(object sender, EventArgs e)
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
        /// 读取所选控制器(或全部)的常开常闭时间段
        /// </summary>
        private void GetData()
        {
            int TerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);

            dtData = new DataTable();
            dtData.Columns.Add("TerminalNum", typeof(int));
            dtData.Columns.Add("DoorNum", typeof(int));
            dtData.Columns.Add("DoorName", typeof(string));
            dtData.Columns.Add("StatusName", typeof(string));
            dtData.Columns.Add("sTime", typeof(string));
            dtData.Columns.Add("eTime", typeof(string));

            string sql = "Select mDoorOftenStatus.*,sDoor.DoorName from mDoorOftenStatus left join sDoor on (mDoorOftenStatus.TerminalNum = sDoor.TerminalNum and mDoorOftenStatus.DoorNum = sDoor.DoorNum)";
            object[] values = new object[0];
            if (TerminalNum > 0)
            {
                sql += " Where mDoorOftenStatus.TerminalNum = ?";
                values = new object[] { TerminalNum };
            }
            sql += " Order by mDoorOftenStatus.TerminalNum,mDoorOftenStatus.DoorNum,mDoorOftenStatus.sTime";
            foreach (DataRow dr in ADOFactory.GetTable(sql, values).Rows)
            {
                dtData.Rows.Add(dr["TerminalNum"], dr["DoorNum"], dr["DoorName"],
                    Convert.ToInt32(dr["OftenStatus"]) == 2 ? "常闭" : "常开", dr["sTime"], dr["eTime"]);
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
                MessageBox.Show("请选择控制器！", "常开常闭设置", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DataTable dtDoor = ADOFactory.GetTable("Select * from sDoor Where TerminalNum = ? Order by DoorNum", TerminalNum);
            if (dtDoor.Rows.Count > 0)
            {
                dtData.Rows.Add(TerminalNum, dtDoor.Rows[0]["DoorNum"], dtDoor.Rows[0]["DoorName"], "常开", "08:00", "18:00");
            }
        }
        #endregion

        #region 删除--btnDelete_Click

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.SelectedRows.Count == 0) return;
            if (MessageBox.Show("确定删除选中的常开常闭信息吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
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

            // Rows are found again by the key (TerminalNum,DoorNum,sTime) they were read with.
            const string KeyWhere = " Where TerminalNum = ? and DoorNum = ? and sTime = ?";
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
                                ADOFactory.ExecSQL(conn, tran, "Delete from mDoorOftenStatus" + KeyWhere,
                                    dr["TerminalNum", DataRowVersion.Original], dr["DoorNum", DataRowVersion.Original], dr["sTime", DataRowVersion.Original]);
                                break;
                            case DataRowState.Added:
                                ADOFactory.ExecSQL(conn, tran, "Insert into mDoorOftenStatus(TerminalNum,DoorNum,OftenStatus,sTime,eTime) Values(?,?,?,?,?)",
                                    dr["TerminalNum"], dr["DoorNum"], dr["StatusName"].Equals("常闭") ? 2 : 1, dr["sTime"], dr["eTime"]);
                                break;
                            case DataRowState.Modified:
                                ADOFactory.ExecSQL(conn, tran, "Update mDoorOftenStatus Set TerminalNum = ?,DoorNum = ?,OftenStatus = ?,sTime = ?,eTime = ?" + KeyWhere,
                                    dr["TerminalNum"], dr["DoorNum"], dr["StatusName"].Equals("常闭") ? 2 : 1, dr["sTime"], dr["eTime"],
                                    dr["TerminalNum", DataRowVersion.Original], dr["DoorNum", DataRowVersion.Original], dr["sTime", DataRowVersion.Original]);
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
            MessageBox.Show("输入的数据格式不正确！", "常开常闭设置", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

    }
}
