using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Report
{
    /// <summary>
    /// 权限对比：从控制器读回的权限(mInnerWarrant2013)与数据库中的权限(mWarrant，含组权限)对比
    /// </summary>
    public partial class frmCompareWarrant : Form
    {
        #region xTerminalNum 参数定义
        private int _xTerminalNum;

        /// <summary>
        /// 对比的控制器编号
        /// </summary>
        public int xTerminalNum
        {
            set { _xTerminalNum = value; }
        }
        #endregion

        ADODAL.ADOFactory dal = new ADOFactory();

        public frmCompareWarrant()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 权限的文字：0禁止通行，1自由通行，2按时段通行
        /// </summary>
        private static string WarrantName(int Warrant, object TimeNum)
        {
            if (Warrant == 0) return "禁止通行";
            if (Warrant == 1) return "自由通行";
            return (TimeNum == null) ? "按时段通行" : "按时段" + TimeNum + "通行";
        }

        private void frmCompareWarrant_Load(object sender, EventArgs e)
        {
            this.Text = this.Text + "（" + _xTerminalNum + "）";
            Cursor.Current = Cursors.WaitCursor;

            #region 数据库中的权限

            DataTable dtDatabase = new DataTable();
            dtDatabase.Columns.Add("卡号", typeof(string));
            dtDatabase.Columns.Add("姓名", typeof(string));
            dtDatabase.Columns.Add("门号", typeof(int));
            dtDatabase.Columns.Add("门名称", typeof(string));
            dtDatabase.Columns.Add("权限", typeof(string));
            dtDatabase.Columns.Add("Warrant", typeof(int));

            // Personal rights first; a group right is added only for a card and door that has no
            // row yet, as frmWarrantList does.
            foreach (DataRow dr in ADOFactory.GetTable("Select * from vWarrant Where TerminalNum = ? Order by CardID,DoorNum", _xTerminalNum).Rows)
            {
                dtDatabase.Rows.Add(dr["CardID"], dr["EmployeeName"], dr["DoorNum"], dr["DoorName"],
                    WarrantName(Convert.ToInt32(dr["Warrant"]), dr["TimeNum"]), dr["Warrant"]);
            }
            DataTable dtGroup = dal.GetDataSet("Select * from sGroup").Tables[0];
            DataTable dtEmployee = dal.GetDataSet("Select Account,CardID,EmployeeName from sEmployee").Tables[0];
            foreach (DataRow dr in ADOFactory.GetTable("Select * from vGroupWarrant Where TerminalNum = ? Order by CardID,DoorNum", _xTerminalNum).Rows)
            {
                foreach (DataRow drGroup in dtGroup.Rows)
                {
                    if (drGroup["GroupID"].ToString() != dr["CardID"].ToString()) continue;
                    List<string> Members = new List<string>(drGroup["GroupMember"].ToString().Split(','));
                    foreach (DataRow drEmployee in dtEmployee.Rows)
                    {
                        if (!Members.Contains(drEmployee["Account"].ToString())) continue;
                        if (dtDatabase.Select("[卡号] = '" + drEmployee["CardID"].ToString().Replace("'", "''") + "' and [门号] = " + Convert.ToInt32(dr["DoorNum"])).Length > 0) continue;
                        dtDatabase.Rows.Add(drEmployee["CardID"], drEmployee["EmployeeName"], dr["DoorNum"], dr["DoorName"],
                            WarrantName(Convert.ToInt32(dr["Warrant"]), dr["TimeNum"]), dr["Warrant"]);
                    }
                }
            }
            #endregion

            #region 控制器中的权限

            DataTable dtTerminal = new DataTable();
            dtTerminal.Columns.Add("卡号", typeof(string));
            dtTerminal.Columns.Add("门号", typeof(int));
            dtTerminal.Columns.Add("权限", typeof(string));
            dtTerminal.Columns.Add("帐户状态", typeof(string));
            dtTerminal.Columns.Add("有效期限", typeof(string));
            dtTerminal.Columns.Add("Warrant", typeof(int));

            // mInnerWarrant2013 is emptied before every read from a controller, so it holds the
            // rights just read from this one.
            foreach (DataRow dr in dal.GetDataSet("Select * from mInnerWarrant2013 Order by CardID,DoorNum").Tables[0].Rows)
            {
                int Warrant = dr["Warrant"] == DBNull.Value ? 0 : Convert.ToInt32(dr["Warrant"]);
                dtTerminal.Rows.Add(dr["CardID"], dr["DoorNum"], WarrantName(Warrant, null), dr["AccountStatus"], dr["ActiveDate"], Warrant);
            }
            #endregion

            #region 差异

            DataTable dtDiff = new DataTable();
            dtDiff.Columns.Add("卡号", typeof(string));
            dtDiff.Columns.Add("姓名", typeof(string));
            dtDiff.Columns.Add("门号", typeof(int));
            dtDiff.Columns.Add("数据库权限", typeof(string));
            dtDiff.Columns.Add("控制器权限", typeof(string));
            dtDiff.Columns.Add("说明", typeof(string));

            // A card and door is compared by its warrant; a forbidden row counts as no right.
            foreach (DataRow dr in dtDatabase.Rows)
            {
                DataRow[] drs = dtTerminal.Select("[卡号] = '" + dr["卡号"].ToString().Replace("'", "''") + "' and [门号] = " + dr["门号"]);
                int TerminalWarrant = drs.Length > 0 ? Convert.ToInt32(drs[0]["Warrant"]) : 0;
                int DatabaseWarrant = Convert.ToInt32(dr["Warrant"]);
                if (TerminalWarrant == DatabaseWarrant) continue;
                string Note = TerminalWarrant == 0 ? "控制器中没有该权限" : (DatabaseWarrant == 0 ? "数据库中没有该权限" : "权限不一致");
                dtDiff.Rows.Add(dr["卡号"], dr["姓名"], dr["门号"], dr["权限"], drs.Length > 0 ? drs[0]["权限"] : "", Note);
            }
            foreach (DataRow dr in dtTerminal.Rows)
            {
                if (Convert.ToInt32(dr["Warrant"]) == 0) continue;
                if (dtDatabase.Select("[卡号] = '" + dr["卡号"].ToString().Replace("'", "''") + "' and [门号] = " + dr["门号"]).Length > 0) continue;
                dtDiff.Rows.Add(dr["卡号"], "", dr["门号"], "", dr["权限"], "数据库中没有该权限");
            }
            #endregion

            dtDatabase.Columns.Remove("Warrant");
            dtTerminal.Columns.Remove("Warrant");
            dgDiff.DataSource = dtDiff;
            dgDatabase.DataSource = dtDatabase;
            dgTerminal.DataSource = dtTerminal;
            tpDiff.Text = "权限差异（" + dtDiff.Rows.Count + "）";
            tpDatabase.Text = "数据库权限（" + dtDatabase.Rows.Count + "）";
            tpTerminal.Text = "控制器权限（" + dtTerminal.Rows.Count + "）";
            Cursor.Current = Cursors.Default;
        }

    }
}
