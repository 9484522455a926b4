using System;
using System.Data;
using System.Data.OleDb;
using ADODAL;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 常开常闭设置：表mDoorOftenStatus，每个门在一个时间段内常开(1)或常闭(2)
    /// </summary>
    public partial class frmOftenListTotal : frmTableEditor
    {
        public frmOftenListTotal()
        {
            InitializeComponent();
            Caption = "常开常闭设置";
            ItemName = "常开常闭信息";
        }

        /// <summary>
        /// 读取常开常闭时间段：TerminalNum,DoorNum,DoorName,StatusName("常开"/"常闭"),sTime,eTime
        /// </summary>
        protected override DataTable ReadData(int TerminalNum)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TerminalNum", typeof(int));
            dt.Columns.Add("DoorNum", typeof(int));
            dt.Columns.Add("DoorName", typeof(string));
            dt.Columns.Add("StatusName", typeof(string));
            dt.Columns.Add("sTime", typeof(string));
            dt.Columns.Add("eTime", typeof(string));

            foreach (DataRow dr in ReadTable("Select mDoorOftenStatus.*,sDoor.DoorName from mDoorOftenStatus left join sDoor on (mDoorOftenStatus.TerminalNum = sDoor.TerminalNum and mDoorOftenStatus.DoorNum = sDoor.DoorNum)",
                "mDoorOftenStatus.TerminalNum", TerminalNum, "mDoorOftenStatus.TerminalNum,mDoorOftenStatus.DoorNum,mDoorOftenStatus.sTime").Rows)
            {
                dt.Rows.Add(dr["TerminalNum"], dr["DoorNum"], dr["DoorName"],
                    Convert.ToInt32(dr["OftenStatus"]) == 2 ? "常闭" : "常开", dr["sTime"], dr["eTime"]);
            }
            return dt;
        }

        protected override void AddRows(int TerminalNum)
        {
            DataTable dtDoor = ADOFactory.GetTable("Select * from sDoor Where TerminalNum = ? Order by DoorNum", TerminalNum);
            if (dtDoor.Rows.Count > 0)
            {
                dtData.Rows.Add(TerminalNum, dtDoor.Rows[0]["DoorNum"], dtDoor.Rows[0]["DoorName"], "常开", "08:00", "18:00");
            }
        }

        protected override void SaveRow(OleDbConnection conn, OleDbTransaction tran, DataRow dr)
        {
            // The key is (TerminalNum,DoorNum,sTime).
            const string KeyWhere = " Where TerminalNum = ? and DoorNum = ? and sTime = ?";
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
    }
}
