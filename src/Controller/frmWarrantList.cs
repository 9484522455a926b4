/*
 * Shows the access entries stored for the controllers and doors a user picks, and lets the user
 * mark entries deleted or send them for synchronisation. btnSelectTerminal_Click fills
 * _TerminalNumList and lvTerminal, and GetData reads the filtered entries through that list.
 * GetData merges personal rows from vWarrant with rows from vGroupWarrant, which it expands into
 * one row per group member. Both delete paths update mWarrant and then call GetData again. The two
 * sync buttons close the dialog with OK; btnInstepAll_Click first resets dFlag and sends a command
 * to each listed controller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using ADODAL;
using gFunction;

namespace IxroTia.Controller
{
    public partial class frmWarrantList : Form
    {
        /// <summary>
        /// Every query and update in the form goes through this one data-access object.
        /// </summary>
        ADOFactory dal = new ADOFactory();

        /// <summary>
        /// Comma-separated "terminal-door" entries with underscores removed; GetData turns them
        /// into an IN list, and btnInstepAll_Click takes the terminal part of each.
        /// </summary>
        private string _TerminalNumList = "";
        public string TerminalNumList
        {
            get { return _TerminalNumList; }
            set { _TerminalNumList=value; }
        }

        public frmWarrantList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index 1 is preselected, so the first query shows only rows whose dFlag is 0.
        /// </summary>
        private void frmWarrantList_Load(object sender, EventArgs e)
        {
            cmbWarrantType.SelectedIndex = 1;
          
            if (frmLogin.GetOperaRole() == (int)frmLogin.OperaRole.poDepartmentOffer)//=1,表示配置人员，看不到《立即同步》按钮
            {
                btnInstep.Visible = false;
            }
            
        }

        private void GetData()
        {
            // An empty lvTerminal means no controllers have been picked, so no query runs.
            if (lvTerminal.Items.Count==0)
            {
                MessageBox.Show("请选择控制器信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            string sql = "Select * from vWarrant Where 1=1";

            if (cmbWarrantType.SelectedIndex>0)
            {
                // Index 1 becomes 1-1=0, then false, then dFlag = 0; index 2 becomes 1, then true,
                // then dFlag = 1; index 0 adds no filter.
                sql += " and dFlag = " + Convert.ToInt32(Convert.ToBoolean(cmbWarrantType.SelectedIndex - 1));
            }

            if (_TerminalNumList.Length>0)
            {
                // A list such as 10001-1,10001-2 becomes ('10001-1','10001-2') and is matched
                // against the terminal and door numbers joined by a hyphen.
                sql += " and cstr(TerminalNum) + '-' + cstr(DoorNum) in ('" + _TerminalNumList.Replace(",", "','") + "')";
            }

            if (gFunction.Reg.isNet_DataBase())
            {
                // For a SQL Server database the scalar function cstr has to be called with its dbo
                // schema prefix.
                sql = sql.Replace("cstr", "dbo.cstr");
            }

            //先读出个人的权限信息                                  
            DataSet ds = dal.GetDataSet(sql + "  Order by CardID");
            //复制一份出来，然后通过组权限再添加权限
            DataSet ds2 = ds.Copy();
            ds.Dispose();

            // The same filters run against vGroupWarrant, and there the CardID column holds a
            // group ID that the loop looks up in sGroup.
            ds = dal.GetDataSet(sql.Replace("vWarrant","vGroupWarrant") + "  Order by CardID");               
            //添加个人的权限信息
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                OleDbDataReader dr2 = dal.GetRecordset(CommandType.Text, "Select * from sGroup Where GroupID = " + dr["CardID"], null);
                // A group with no members adds no rows; its empty list would make the IN list
                // invalid.
                if (dr2.Read() && dr2["GroupMember"].ToString().Trim().Length > 0)
                {
                    // GroupMember is placed into the SQL text as the IN list of employee Accounts.
                    OleDbDataReader dr3 = dal.GetRecordset(CommandType.Text, "Select * from sEmployee Where Account in (" + dr2["GroupMember"] + ")", null);
                    while (dr3.Read())
                    {
                        // These rows never set ID, and the delete handlers use a DBNull ID to
                        // recognise a group row.
                        DataRow dr4 = ds2.Tables[0].NewRow();
                        dr4["Account"] = dr3["Account"];                        
                        dr4["CardID"] = dr3["CardID"];
                        dr4["EmployeeID"] = dr3["EmployeeID"];
                        dr4["EmployeeName"] = dr3["EmployeeName"];
                        dr4["DepartmentID"] = dr3["DepartmentID"];
                        dr4["DepartmentName"] = "";
                        dr4["TerminalNum"] = dr["TerminalNum"];
                        dr4["TerminalName"] = dr["TerminalName"];
                        dr4["DoorNum"] = dr["DoorNum"];
                        dr4["DoorName"] = dr["DoorName"];
                        dr4["TimeNum"] = dr["TimeNum"];
                        dr4["Warrant"] = dr["Warrant"];
                        dr4["dFlag"] = dr["dFlag"];

                        // A member who already has a row for the same Account, TerminalNum and
                        // DoorNum is skipped, so personal rows, which were copied in first, take
                        // precedence over group rows.
                        bool canAdd=true;
                        foreach (DataRow dr5 in ds2.Tables[0].Rows)
                        {
                            if (dr5["Account"].Equals(dr4["Account"]) && dr5["TerminalNum"].Equals(dr4["TerminalNum"]) && dr5["DoorNum"].Equals(dr4["DoorNum"]))
                            {
                                canAdd = false;
                                break;
                            }
                        }
                        if (canAdd)
                        {
                            ds2.Tables[0].Rows.Add(dr4);
                        }
                    }
                    dr3.Close();
                }
                dr2.Close();
            }
                        
            // Columns come only from the Designer, and their DataPropertyName values bind them to
            // the view fields.
            dgData.AutoGenerateColumns = false;

            dgData.DataSource = ds2.Tables[0];
            ds.Dispose();
        }

        /// <summary>
        /// Clicking a cell highlights the whole row, and a click in the last column, DeleteWarrant,
        /// deletes that row's entry.
        /// </summary>
        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgData.CurrentCell==null)
            {
                return;
            }

            dgData.ClearSelection();
            dgData.CurrentRow.Selected = true;

            if (dgData.CurrentCell.ColumnIndex == dgData.ColumnCount-1)
            {
                if (dgData.CurrentRow.Cells["ID"].Value is DBNull)
                {
                    MessageBox.Show("这是一条组权限，不允许删除！", "删除权限", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DialogResult dr = MessageBox.Show("确定删除此条权限信息吗？", "删除权限", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr==DialogResult.No)
                {
                    return;
                }

                int ID = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);

                DelRecord(ID);

            }
        }

        /// <summary>
        /// The row is kept and marked with enDelete = 1 and dFlag = 0 so a later synchronisation
        /// can act on it, and the grid is then reloaded.
        /// </summary>
        private void DelRecord(int ID)
        {                                                           
            dal.UpdateRecordset("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where ID = "+ID);                      
            GetData();          
        }

        private void cmbWarrantType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The 权限 column is unbound, so its text is rebuilt after every binding; for example
        /// Warrant 2 with TimeNum 3 gives 按时段3通行.
        /// </summary>
        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgData.RowCount;i++ )
            {
                if (dgData.Rows[i].Cells["Warrant"].Value.ToString().Equals("0"))
                {
                    dgData.Rows[i].Cells["权限"].Value = "禁止通行";
                }
                else if (dgData.Rows[i].Cells["Warrant"].Value.ToString().Equals("1"))
                {
                    dgData.Rows[i].Cells["权限"].Value = "自由通行";
                }
                else
                {
                    dgData.Rows[i].Cells["权限"].Value = "按时段" + dgData.Rows[i].Cells["TimeNum"].Value + "通行";
                }
            }
        }

        /// <summary>
        /// A right-click adds the row under the pointer to the selection before the menu opens, so
        /// the menu delete includes that row.
        /// </summary>
        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button==MouseButtons.Right)
            {
                DataGridView.HitTestInfo hInfo;                
                hInfo = dgData.HitTest(e.X, e.Y);
                if (hInfo.RowIndex >= 0)
                {                    
                    dgData.Rows[hInfo.RowIndex].Selected = true;  
                    cmWarrant.Show((Control)sender, new System.Drawing.Point(e.X, e.Y));
                }
            }
        }

        private void mnuDeleteWarrant_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("确定删除选定权限信息吗？\r\n（由组继承来的权限将不被删除！）", "删除权限", 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.Cancel)
            {
                return;
            }

            // Rows with a DBNull ID came from groups and are skipped, so only personal entries are
            // marked deleted.
            for (int i = 0; i < dgData.SelectedRows.Count; i++)
            {                
                if (!(dgData.SelectedRows[i].Cells["ID"].Value is DBNull))
                {
                    int ID = Convert.ToInt32(dgData.SelectedRows[i].Cells["ID"].Value);
                    dal.UpdateRecordset("Update mWarrant Set Warrant =0,dFlag = 0,enDelete = 1 Where ID = "+ID);                                       
                }                
            }

            GetData();

        }

        /// <summary>
        /// Only checks that controllers are chosen and returns OK; the caller acts on that result.
        /// </summary>
        private void btnInstep_Click(object sender, EventArgs e)
        {
            if (lvTerminal.Items.Count == 0)
            {
                MessageBox.Show("请选择控制器信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void btnInstepAll_Click(object sender, EventArgs e)
        {
            if (lvTerminal.Items.Count == 0)
            {
                MessageBox.Show("请选择控制器信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // For an entry such as 10001-1 the terminal part 10001 is taken, all of its entries
            // are marked unsynchronised, and the first five digits are passed on. This runs once
            // per entry, so a controller listed with two doors is handled twice.
            for (int Count = 0; Count < _TerminalNumList.Split(',').Length;Count++ )
            {
                int TerminalNum = Convert.ToInt32(_TerminalNumList.Split(',')[Count].Split('-')[0].Replace("_",""));
                dal.UpdateRecordset("Update mWarrant Set dFlag = 0 Where TerminalNum in ("+TerminalNum+")");
                ClearInnerWarrant2013(Convert.ToInt32(TerminalNum.ToString().Substring(0,5)));
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Looks up the controller's connection in sTerminal and sends it the encoded 0x12 command;
        /// if no row matches, nothing is sent.
        /// </summary>
        private void ClearInnerWarrant2013(int pTerminalNum)
        {
            Trade T2013 = new Trade();
            DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + pTerminalNum);
            if (ds.Tables[0].Rows.Count>0)
	        {
                DataRow dr=ds.Tables[0].Rows[0];
                pTerminalNum=Convert.ToInt32(pTerminalNum.ToString().Substring(0,5));
                // When tComID is an IP address the command goes over a socket to PortNum;
                // otherwise tComID is read as a serial port number and the first comma-separated
                // part of BaudRate as the baud rate.
                if (Match.IsValidIP(dr["tComID"].ToString()))//网络
                {
                    MyTrans2013.ToSocket ts = new MyTrans2013.ToSocket();
                    if (ts.csjConnectSocket(dr["tComID"].ToString(), Convert.ToInt32(dr["PortNum"])))
                    {
                        ts.csjSendTrans(pTerminalNum, T2013.Encoder(pTerminalNum, 0x12, 0, null), 3);
                        ts.csjDisConnectSocket();
                    }
                }
                else
                {
                    MyTrans2013.ToCom tc = new MyTrans2013.ToCom();
                    if (tc.ComOpen(Convert.ToInt32(dr["tComID"]), Convert.ToInt32(dr["BaudRate"].ToString().Split(',')[0]), 1000))
                    {
                        tc.SendMsg(T2013.Encoder(pTerminalNum, 0x12, 0, null), 3);
                    }      
                }
	        }

            ds.Dispose();
        }

        /// <summary>
        /// Replaces the current controller choice only when the picker returns OK, and both the
        /// list and the ListView tag store the list with underscores removed.
        /// </summary>
        private void btnSelectTerminal_Click(object sender, EventArgs e)
        {
            Terminal.frmTerminalList Wfrm = new Terminal.frmTerminalList();
            DialogResult dr = Wfrm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                lvTerminal.Items.Clear();
                lvTerminal.Tag = Wfrm.TerminalNumList.Replace("_","");

                _TerminalNumList = Wfrm.TerminalNumList.Replace("_", "");

                for (int i = 0; i < Wfrm.TerminalNumShowList.Split(',').Length; i++)
                {
                    // Each display entry becomes an icon using image index 0, with the hyphen
                    // turned into a line break in the caption.
                    lvTerminal.Items.Add(new ListViewItem(Wfrm.TerminalNumShowList.Split(',')[i].Replace("-", "\r\n"), 0));                    
                }
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            GetData();
        }
    }
}
