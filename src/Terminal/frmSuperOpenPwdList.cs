using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;
using gFunction;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 超级开门密码列表：表mDoorSuperPwd，每个门一个超级开门密码(加密保存)
    /// </summary>
    public partial class frmSuperOpenPwdList : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 网格中的数据：TerminalNum,DoorNum,DoorName,SuperPwd(解密后)
        /// </summary>
        private DataTable dtData;

        public frmSuperOpenPwdList()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmSuperOpenPwdList_Load

        private void frmSuperOpenPwdList_Load(object sender, EventArgs e)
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

        /// <summary>
        /// 选定一个控制器
        /// </summary>
        protected void SelectTerminal(int TerminalNum)
        {
            cmbTerminal.SelectedValue = TerminalNum;
        }

        private void cmbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// 读取所选控制器(或全部)的超级开门密码
        /// </summary>
        private void GetData()
        {
            int TerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);

            dtData = new DataTable();
            dtData.Columns.Add("TerminalNum", typeof(int));
            dtData.Columns.Add("DoorNum", typeof(int));
            dtData.Columns.Add("DoorName", typeof(string));
            dtData.Columns.Add("SuperPwd", typeof(string));

            string sql = "Select mDoorSuperPwd.*,sDoor.DoorName from mDoorSuperPwd left join sDoor on (mDoorSuperPwd.TerminalNum = sDoor.TerminalNum and mDoorSuperPwd.DoorNum = sDoor.DoorNum)";
            object[] values = new object[0];
            if (TerminalNum > 0)
            {
                sql += " Where mDoorSuperPwd.TerminalNum = ?";
                values = new object[] { TerminalNum };
            }
            sql += " Order by mDoorSuperPwd.TerminalNum,mDoorSuperPwd.DoorNum";
            foreach (DataRow dr in ADOFactory.GetTable(sql, values).Rows)
            {
                dtData.Rows.Add(dr["TerminalNum"], dr["DoorNum"], dr["DoorName"], EncryptDecrypt.Decrypt(dr["SuperPwd"].ToString()));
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
                MessageBox.Show("请选择控制器！", "超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The new row takes the first door of this controller that has no password yet.
            foreach (DataRow drDoor in ADOFactory.GetTable("Select * from sDoor Where TerminalNum = ? Order by DoorNum", TerminalNum).Rows)
            {
                if (dtData.Select("TerminalNum = " + TerminalNum + " and DoorNum = " + Convert.ToInt32(drDoor["DoorNum"])).Length == 0)
                {
                    dtData.Rows.Add(TerminalNum, drDoor["DoorNum"], drDoor["DoorName"], "");
                    return;
                }
            }
            MessageBox.Show("该控制器的所有门都已设置超级开门密码！", "超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region 删除--btnDelete_Click

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.SelectedRows.Count == 0) return;
            if (MessageBox.Show("确定删除选中的超级开门密码吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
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

            // Rows are found again by the key (TerminalNum,DoorNum) they were read with.
            const string KeyWhere = " Where TerminalNum = ? and DoorNum = ?";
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
                                ADOFactory.ExecSQL(conn, tran, "Delete from mDoorSuperPwd" + KeyWhere,
                                    dr["TerminalNum", DataRowVersion.Original], dr["DoorNum", DataRowVersion.Original]);
                                break;
                            case DataRowState.Added:
                                ADOFactory.ExecSQL(conn, tran, "Insert into mDoorSuperPwd(TerminalNum,DoorNum,SuperPwd) Values(?,?,?)",
                                    dr["TerminalNum"], dr["DoorNum"], EncryptDecrypt.Encrypt(dr["SuperPwd"].ToString().Trim()));
                                break;
                            case DataRowState.Modified:
                                ADOFactory.ExecSQL(conn, tran, "Update mDoorSuperPwd Set TerminalNum = ?,DoorNum = ?,SuperPwd = ?" + KeyWhere,
                                    dr["TerminalNum"], dr["DoorNum"], EncryptDecrypt.Encrypt(dr["SuperPwd"].ToString().Trim()),
                                    dr["TerminalNum", DataRowVersion.Original], dr["DoorNum", DataRowVersion.Original]);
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
            MessageBox.Show("输入的数据格式不正确！", "超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

    }
}
