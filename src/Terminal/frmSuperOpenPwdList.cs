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
    public partial class frmSuperOpenPwdList : frmTableEditor
    {
        public frmSuperOpenPwdList()
        {
            InitializeComponent();
            Caption = "超级开门密码";
            ItemName = "超级开门密码";
        }

        /// <summary>
        /// 读取超级开门密码：TerminalNum,DoorNum,DoorName,SuperPwd(解密后)
        /// </summary>
        protected override DataTable ReadData(int TerminalNum)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TerminalNum", typeof(int));
            dt.Columns.Add("DoorNum", typeof(int));
            dt.Columns.Add("DoorName", typeof(string));
            dt.Columns.Add("SuperPwd", typeof(string));

            foreach (DataRow dr in ReadTable("Select mDoorSuperPwd.*,sDoor.DoorName from mDoorSuperPwd left join sDoor on (mDoorSuperPwd.TerminalNum = sDoor.TerminalNum and mDoorSuperPwd.DoorNum = sDoor.DoorNum)",
                "mDoorSuperPwd.TerminalNum", TerminalNum, "mDoorSuperPwd.TerminalNum,mDoorSuperPwd.DoorNum").Rows)
            {
                dt.Rows.Add(dr["TerminalNum"], dr["DoorNum"], dr["DoorName"], EncryptDecrypt.Decrypt(dr["SuperPwd"].ToString()));
            }
            return dt;
        }

        protected override void AddRows(int TerminalNum)
        {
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

        protected override void SaveRow(OleDbConnection conn, OleDbTransaction tran, DataRow dr)
        {
            // The key is (TerminalNum,DoorNum).
            const string KeyWhere = " Where TerminalNum = ? and DoorNum = ?";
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
    }
}
