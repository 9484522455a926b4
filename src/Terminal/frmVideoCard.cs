using System;
using System.Data;
using System.Data.OleDb;
using ADODAL;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 视频卡设置：表mVideoCard，每个控制器的视频采集设备及其通道
    /// </summary>
    public partial class frmVideoCard : frmTableEditor
    {
        public frmVideoCard()
        {
            InitializeComponent();
            Caption = "视频卡设置";
            ItemName = "视频卡";
        }

        /// <summary>
        /// 读取视频卡，列与mVideoCard相同
        /// </summary>
        protected override DataTable ReadData(int TerminalNum)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TerminalNum", typeof(int));
            dt.Columns.Add("DeviceID", typeof(int));
            dt.Columns.Add("DeviceName", typeof(string));
            dt.Columns.Add("PipeName1", typeof(string));
            dt.Columns.Add("PipeName2", typeof(string));
            dt.Columns.Add("PipeName3", typeof(string));
            dt.Columns.Add("PipeName4", typeof(string));
            dt.Columns.Add("ComID", typeof(int));
            dt.Columns.Add("Baud", typeof(int));
            dt.Columns.Add("DevicePara", typeof(int));

            foreach (DataRow dr in ReadTable("Select * from mVideoCard", "TerminalNum", TerminalNum, "TerminalNum,DeviceID").Rows)
            {
                dt.Rows.Add(dr["TerminalNum"], dr["DeviceID"], dr["DeviceName"], dr["PipeName1"], dr["PipeName2"],
                    dr["PipeName3"], dr["PipeName4"], dr["ComID"], dr["Baud"], dr["DevicePara"]);
            }
            return dt;
        }

        protected override void AddRows(int TerminalNum)
        {
            // The new device takes the next free DeviceID of this controller.
            int DeviceID = 1;
            foreach (DataRow dr in dtData.Select("TerminalNum = " + TerminalNum))
            {
                if (Convert.ToInt32(dr["DeviceID"]) >= DeviceID) DeviceID = Convert.ToInt32(dr["DeviceID"]) + 1;
            }
            dtData.Rows.Add(TerminalNum, DeviceID, "视频卡" + DeviceID, "通道1", "通道2", "通道3", "通道4", 1, 9600, 0);
        }

        protected override void SaveRow(OleDbConnection conn, OleDbTransaction tran, DataRow dr)
        {
            // The key is (TerminalNum,DeviceID).
            const string KeyWhere = " Where TerminalNum = ? and DeviceID = ?";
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
    }
}
