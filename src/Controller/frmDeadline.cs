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
    public partial class frmDeadline : frmTableEditor
    {
        public frmDeadline()
        {
            InitializeComponent();
            Caption = "有效期限";
            ItemName = "有效期限";
        }

        /// <summary>
        /// 读取有效期限，列与mDeadline相同，另加显示用的EmployeeName
        /// </summary>
        protected override DataTable ReadData(int TerminalNum)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Account", typeof(int));
            dt.Columns.Add("CardID", typeof(string));
            dt.Columns.Add("EmployeeName", typeof(string));
            dt.Columns.Add("TerminalNum", typeof(int));
            dt.Columns.Add("DoorNum", typeof(int));
            dt.Columns.Add("StartDate", typeof(string));
            dt.Columns.Add("EndDate", typeof(string));
            dt.Columns.Add("TimeArea", typeof(string));

            foreach (DataRow dr in ReadTable("Select mDeadline.*,sEmployee.EmployeeName from mDeadline left join sEmployee on mDeadline.Account = sEmployee.Account",
                "mDeadline.TerminalNum", TerminalNum, "mDeadline.TerminalNum,mDeadline.DoorNum,mDeadline.CardID").Rows)
            {
                dt.Rows.Add(dr["Account"], dr["CardID"], dr["EmployeeName"], dr["TerminalNum"], dr["DoorNum"],
                    dr["StartDate"], dr["EndDate"], dr["TimeArea"]);
            }
            return dt;
        }

        protected override void AddRows(int TerminalNum)
        {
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

        protected override void SaveRow(OleDbConnection conn, OleDbTransaction tran, DataRow dr)
        {
            // The key is (CardID,TerminalNum,DoorNum,StartDate).
            const string KeyWhere = " Where CardID = ? and TerminalNum = ? and DoorNum = ? and StartDate = ?";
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
    }
}
