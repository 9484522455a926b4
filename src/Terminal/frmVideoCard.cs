using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 视频卡设置：表mVideoCard，每个控制器的视频采集设备及其通道
    /// </summary>
    public partial class frmVideoCard : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 网格中的数据，列与mVideoCard相同
        /// </summary>
        private DataTable dtData;

        public frmVideoCard()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmVideoCard_Load

        private void frmVideoCard_Load(object sender, EventArgs e)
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
        /// 读取所选控制器(或全部)的视频卡
        /// </summary>
        private void GetData()
        {
            int TerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);

            dtData = new DataTable();
            dtData.Columns.Add("TerminalNum", typeof(int));
            dtData.Columns.Add("DeviceID", typeof(int));
            dtData.Columns.Add("DeviceName", typeof(string));
            dtData.Columns.Add("PipeName1", typeof(string));
            dtData.Columns.Add("PipeName2", typeof(string));
            dtData.Columns.Add("PipeName3", typeof(string));
            dtData.Columns.Add("PipeName4", typeof(string));
            dtData.Columns.Add("ComID", typeof(int));
            dtData.Columns.Add("Baud", typeof(int));
            dtData.Columns.Add("DevicePara", typeof(int));

            string sql = "Select * from mVideoCard";
            object[] values = new object[0];
            if (TerminalNum > 0)
            {
                sql += " Where TerminalNum = ?";
                values = new object[] { TerminalNum };
            }
            sql += " Order by TerminalNum,DeviceID";
            foreach (DataRow dr in ADOFactory.GetTable(sql, values).Rows)
            {
                dtData.Rows.Add(dr["TerminalNum"], dr["DeviceID"], dr["DeviceName"], dr["PipeName1"], dr["PipeName2"],
                    dr["PipeName3"], dr["PipeName4"], dr["ComID"], dr["Baud"], dr["DevicePara"]);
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
                MessageBox.Show("请选择控制器！", "视频卡设置", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The new device takes the next free DeviceID of this controller.
            int DeviceID = 1;
            foreach (DataRow dr in dtData.Select("TerminalNum = " + TerminalNum))
            {
                if (Convert.ToInt32(dr["DeviceID"]) >= DeviceID) DeviceID = Convert.ToInt32(dr["DeviceID"]) + 1;
            }
            dtData.Rows.Add(TerminalNum, DeviceID, "视频卡" + DeviceID, "通道1", "通道2", "通道3", "通道4", 1, 9600, 0);
        }
        #endregion

        #region 删除--btnDelete_Click

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.SelectedRows.Count == 0) return;
            if (MessageBox.Show("确定删除选中的视频卡吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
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

            // Rows are found again by the key (TerminalNum,DeviceID) they were read with.
            const string KeyWhere = " Where TerminalNum = ? and DeviceID = ?";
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
                                ADOFactory.ExecSQL(conn, tran, "Delete from mVideoCard" + KeyWhere,
                                    dr["TerminalNum", DataRowVersion.Original], dr["DeviceID", DataRowVersion.Original]);
                                break;
                            case DataRowState.Added:
                                ADOFactory.ExecSQL(conn, tran, "Insert into mVideoCard(TerminalNum,DeviceID,DeviceName,PipeName1,PipeName2,PipeName3,PipeName4,ComID,Baud,DevicePara) Values(?,?,?,?,?,?,?,?,?,?)",
                                    dr["TerminalNum"], dr["DeviceID"], dr["DeviceName"], dr["PipeName1"], dr["PipeName2"],
                                    dr["PipeName3"], dr["PipeName4"], dr["ComID"], dr["Baud"], dr["DevicePara"]);
                                break;
                            case DataRowState.Modified:
                                ADOFactory.ExecSQL(conn, tran, "Update mVideoCard Set TerminalNum = ?,DeviceID = ?,DeviceName = ?,PipeName1 = ?,PipeName2 = ?,PipeName3 = ?,PipeName4 = ?,ComID = ?,Baud = ?,DevicePara = ?" + KeyWhere,
                                    dr["TerminalNum"], dr["DeviceID"], dr["DeviceName"], dr["PipeName1"], dr["PipeName2"],
                                    dr["PipeName3"], dr["PipeName4"], dr["ComID"], dr["Baud"], dr["DevicePara"],
                                    dr["TerminalNum", DataRowVersion.Original], dr["DeviceID", DataRowVersion.Original]);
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
            MessageBox.Show("输入的数据格式不正确！", "视频卡设置", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

    }
}
