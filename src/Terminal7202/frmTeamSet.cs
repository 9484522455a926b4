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
    public partial class frmTeamSet : frmTableEditor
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

        public frmTeamSet()
        {
            InitializeComponent();
            Caption = "组队开门";
            ItemName = "开门组";
        }

        #region 窗体加载事件--frmTeamSet_Load

        private void frmTeamSet_Load(object sender, EventArgs e)
        {
            if (_TerminalNode != null)
            {
                this.Text = this.Text + "（" + _TerminalNode.Text + "）";
            }

            // With a controller given by the caller the choice is fixed to it.
            if (_TerminalNum > 0)
            {
                SelectTerminal(_TerminalNum);
                cmbTerminal.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// sTime/eTime显示为"HH:mm"
        /// </summary>
        private static string TimeText(object Value)
        {
            return (Value is DateTime) ? ((DateTime)Value).ToString("HH:mm") : Value.ToString();
        }

        /// <summary>
        /// 读取开门组：mOpenDoorTeam2014的TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime，另加显示用的姓名
        /// </summary>
        protected override DataTable ReadData(int TerminalNum)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TeamID", typeof(int));
            dt.Columns.Add("TerminalNum", typeof(int));
            dt.Columns.Add("Account1", typeof(int));
            dt.Columns.Add("CardID1", typeof(string));
            dt.Columns.Add("EmployeeName1", typeof(string));
            dt.Columns.Add("Account2", typeof(int));
            dt.Columns.Add("CardID2", typeof(string));
            dt.Columns.Add("EmployeeName2", typeof(string));
            dt.Columns.Add("sTime", typeof(string));
            dt.Columns.Add("eTime", typeof(string));

            string sql = "Select T.TeamID,T.TerminalNum,T.Account1,T.CardID1,E1.EmployeeName as EmployeeName1,T.Account2,T.CardID2,E2.EmployeeName as EmployeeName2,T.sTime,T.eTime";
            sql += " from (mOpenDoorTeam2014 T left join sEmployee E1 on T.Account1 = E1.Account) left join sEmployee E2 on T.Account2 = E2.Account";
            foreach (DataRow dr in ReadTable(sql, "T.TerminalNum", TerminalNum, "T.TerminalNum,T.TeamID").Rows)
            {
                dt.Rows.Add(dr["TeamID"], dr["TerminalNum"], dr["Account1"], dr["CardID1"], dr["EmployeeName1"],
                    dr["Account2"], dr["CardID2"], dr["EmployeeName2"], TimeText(dr["sTime"]), TimeText(dr["eTime"]));
            }
            return dt;
        }

        protected override void AddRows(int TerminalNum)
        {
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

        protected override void SaveRow(OleDbConnection conn, OleDbTransaction tran, DataRow dr)
        {
            // The key is (TerminalNum,TeamID).
            const string KeyWhere = " Where TerminalNum = ? and TeamID = ?";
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
    }
}
