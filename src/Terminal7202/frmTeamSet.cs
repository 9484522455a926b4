using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Terminal7202
{
    /// <summary>
    /// 组队开门设置：表mOpenDoorTeam2014，两人一组在时间段内共同开门
    /// </summary>
    public partial class frmTeamSet : Form
    {
        #region TerminalNum 参数定义
        private int _TerminalNum = 0;

        /// <summary>
        /// 设置的控制器编号；不设置(0)时可选择控制器或全部控制器
        /// </summary>
        public int TerminalNum
        {
            set { _TerminalNum = value; }
        }
        #endregion

        #region TerminalNode 参数定义
        private TreeNode _TerminalNode = null;

        /// <summary>
        /// 设备树中该控制器的节点，其文字显示在标题中
        /// </summary>
        public TreeNode TerminalNode
        {
            set { _TerminalNode = value; }
        }
        #endregion

        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 网格中的数据：mOpenDoorTeam2014的TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime，另加显示用的姓名
        /// </summary>
        private DataTable dtData;

        public frmTeamSet()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmTeamSet_Load

        private void frmTeamSet_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;
            if (_TerminalNode != null)
            {
                this.Text = this.Text + "（" + _TerminalNode.Text + "）";
            }

            // Item 0 (TerminalNum 0) lists the teams of every controller. With a controller
            // given by the caller the choice is fixed to it.
            DataTable dt = dal.GetDataSet("Select TerminalNum,TerminalName from sTerminal Order by TerminalNum").Tables[0];
            DataRow dr = dt.NewRow();
            dr["TerminalNum"] = 0;
            dr["TerminalName"] = "全部控制器";
            dt.Rows.InsertAt(dr, 0);
            cmbTerminal.ValueMember = "TerminalNum";
            cmbTerminal.DisplayMember = "TerminalName";
            cmbTerminal.DataSource = dt;
            if (_TerminalNum > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dt.Rows[i]["TerminalNum"]) == _TerminalNum) cmbTerminal.SelectedIndex = i;
                }
                cmbTerminal.Enabled = false;
            }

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
        /// sTime/eTime显示为"HH:mm"
        /// </summary>
        private static string TimeText(object Value)
        {
            return (Value is DateTime) ? ((DateTime)Value).ToString("HH:mm") : Value.ToString();
        }

        /// <summary>
        /// 读取所选控制器(或全部)的开门组
        /// </summary>
        private void GetData()
        {
            int TerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);

            dtData = new DataTable();
            dtData.Columns.Add("TeamID", typeof(int));
            dtData.Columns.Add("TerminalNum", typeof(int));
            dtData.Columns.Add("Account1", typeof(int));
            dtData.Columns.Add("CardID1", typeof(string));
            dtData.Columns.Add("EmployeeName1", typeof(string));
            dtData.Columns.Add("Account2", typeof(int));
            dtData.Columns.Add("CardID2", typeof(string));
            dtData.Columns.Add("EmployeeName2", typeof(string));
            dtData.Columns.Add("sTime", typeof(string));
            dtData.Columns.Add("eTime", typeof(string));

            string sql = "Select T.TeamID,T.TerminalNum,T.Account1,T.CardID1,E1.EmployeeName as EmployeeName1,T.Account2,T.CardID2,E2.EmployeeName as EmployeeName2,T.sTime,T.eTime";
            sql += " from (mOpenDoorTeam2014 T left join sEmployee E1 on T.Account1 = E1.Account) left join sEmployee E2 on T.Account2 = E2.Account";
            object[] values = new object[0];
            if (TerminalNum > 0)
            {
                sql += " Where T.TerminalNum = ?";
                values = new object[] { TerminalNum };
            }
            sql += " Order by T.TerminalNum,T.TeamID";
            foreach (DataRow dr in ADOFactory.GetTable(sql, values).Rows)
            {
                dtData.Rows.Add(dr["TeamID"], dr["TerminalNum"], dr["Account1"], dr["CardID1"], dr["EmployeeName1"],
                    dr["Account2"], dr["CardID2"], dr["EmployeeName2"], TimeText(dr["sTime"]), TimeText(dr["eTime"]));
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
                MessageBox.Show("请选择控制器！", "组队开门", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            IxroTia.Account.frmEmployeeList frm = new IxroTia.Account.frmEmployeeList();
            if (frm.ShowDialog() != DialogResult.OK) return;

            // EmployeeList holds "Account-CardID" and EmployeeShowList "EmployeeID-EmployeeName",
            // in the same order. A team is exactly two people.
            string[] EmployeeArray = frm.EmployeeList.Split(',');
            string[] ShowArray = frm.EmployeeShowList.Split(',');
            if (EmployeeArray.Length != 2)
            {
                MessageBox.Show("每组开门人员必须是两人！", "组队开门", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The new team takes the next free TeamID of this controller.
            int TeamID = 1;
            foreach (DataRow dr in dtData.Select("TerminalNum = " + TerminalNum))
            {
                if (Convert.ToInt32(dr["TeamID"]) >= TeamID) TeamID = Convert.ToInt32(dr["TeamID"]) + 1;
            }
            dtData.Rows.Add(TeamID, TerminalNum,
                Convert.ToInt32(EmployeeArray[0].Split('-')[0]), EmployeeArray[0].Split('-')[1], ShowArray[0].Substring(ShowArray[0].IndexOf('-') + 1),
                Convert.ToInt32(EmployeeArray[1].Split('-')[0]), EmployeeArray[1].Split('-')[1], ShowArray[1].Substring(ShowArray[1].IndexOf('-') + 1),
                "00:00", "23:59");
        }
        #endregion

        #region 删除--btnDelete_Click

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.SelectedRows.Count == 0) return;
            if (MessageBox.Show("确定删除选中的开门组吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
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

            // Rows are found again by the key (TerminalNum,TeamID) they were read with.
            const string KeyWhere = " Where TerminalNum = ? and TeamID = ?";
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
                                ADOFactory.ExecSQL(conn, tran, "Delete from mOpenDoorTeam2014" + KeyWhere,
                                    dr["TerminalNum", DataRowVersion.Original], dr["TeamID", DataRowVersion.Original]);
                                break;
                            case DataRowState.Added:
                                ADOFactory.ExecSQL(conn, tran, "Insert into mOpenDoorTeam2014(TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime,isCopy) Values(?,?,?,?,?,?,?,?,0)",
                                    dr["TeamID"], dr["TerminalNum"], dr["Account1"], dr["CardID1"], dr["Account2"], dr["CardID2"], dr["sTime"], dr["eTime"]);
                                break;
                            case DataRowState.Modified:
                                ADOFactory.ExecSQL(conn, tran, "Update mOpenDoorTeam2014 Set TeamID = ?,sTime = ?,eTime = ?" + KeyWhere,
                                    dr["TeamID"], dr["sTime"], dr["eTime"],
                                    dr["TerminalNum", DataRowVersion.Original], dr["TeamID", DataRowVersion.Original]);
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
            MessageBox.Show("输入的数据格式不正确！", "组队开门", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

    }
}
