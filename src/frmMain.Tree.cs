using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using gFunction;

namespace IxroTia
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 下一次通讯(TransTxcode)要执行的交易
        /// </summary>
        byte[] TradeArray = new byte[0];
        /// <summary>
        /// 结果提示方式：1、3 对话框提示；2 提示完整信息
        /// </summary>
        int ResultType = 1;
        bool StopMonitor = false;
        bool StopComm = false;
        bool ReceiveDataFlag = false;
        bool ReceiveDataFlagAuto = false;
        bool ReceiveOfflineWarrant = false;
        bool OpenOrClose = false;
        bool IsBatchOption = false;
        bool IsCommunicationNow = false;
        bool WriteDB = false;
        bool WriteTxt = false;
        bool WriteToInnerWarrantTable = false;
        bool initTerminal = false;
        StreamWriter rwText;
        /// <summary>
        /// 采集的记录数(0为全部)及部分采集的起始记录、记录数
        /// </summary>
        int xTopNumber = 0;
        int RecStartIndex = 0;
        int RecLength = 0;
        int gCount = 0;
        /// <summary>
        /// 自动采集后是否关机，隔时采集的分钟数(0为不采集)
        /// </summary>
        bool AutoExitSystem = false;
        int OffsetTime = 0;
        /// <summary>
        /// 实时监控：是否启动时开始监控，监听的端口
        /// </summary>
        bool enAutoListen = false;
        int ListenPort = 20001;
        int _CopyTerminalNum = 0;
        IPAddress RemoteAddress;
        IPEndPoint RemoteIPEndPoint;
        EndPoint tempRemoteEP;
        Socket xSocket;

        void Sleep(int ms)
        {
            System.Threading.Thread.Sleep(ms);
        }

        /// <summary>
        /// 读取系统参数并启动计时器
        /// </summary>
        void GetSystemPara()
        {
            DataSet ds = dal.GetDataSet("Select * from sSystemPara");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                if (dr["AutoReceiveTime1"] != DBNull.Value) AutoReceiveTime1 = dr["AutoReceiveTime1"].ToString();
                if (dr["AutoReceiveTime2"] != DBNull.Value) AutoReceiveTime2 = dr["AutoReceiveTime2"].ToString();
                AutoExitSystem = dr["AutoExitSystem"] != DBNull.Value && Convert.ToBoolean(dr["AutoExitSystem"]);
                enAutoListen = dr["enAutoListen"] != DBNull.Value && Convert.ToBoolean(dr["enAutoListen"]);
                if (dr["PortNum"] != DBNull.Value) ListenPort = Convert.ToInt32(dr["PortNum"]);
            }
            ds.Dispose();
            NextReceiveTime = DateTime.Now.AddMinutes(OffsetTime);
            timer1.Enabled = true;
            if (enAutoListen && btnControl.ImageIndex == 0)
            {
                btnControl_Click(btnControl, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 按系统设置显示功能菜单
        /// </summary>
        void CheckReg()
        {
            NormalFunction g = new NormalFunction();
            mnuFirstCard.Visible = g.enFirstCard();
            mnuExpandTimeSetting.Visible = g.HaveExpandTimeArea();
            mnuDuress.Visible = g.HaveDuressCard();
            mnuClearDuressCard.Visible = g.HaveDuressCard();
            mnuMemoryManager.Visible = g.HaveTxcode();
        }

        void GetTerminal()
        {
            GetTerminal(0);
        }

        /// <summary>
        /// 加载控制器树：0 所有控制器及其门、读头；1 按设备分组
        /// </summary>
        void GetTerminal(int Mode)
        {
            if (Mode == 1)
            {
                GetRootGroup();
                return;
            }
            tvData.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");
            TreeNode root = tvData.Nodes.Add("已设置〈" + ds.Tables[0].Rows.Count + "〉个控制器");
            root.ImageIndex = 3;
            root.SelectedImageIndex = 3;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                root.Nodes.Add(TerminalNode(dr, true));
            }
            root.Expand();
            ds.Dispose();
        }

        /// <summary>
        /// 控制器节点(ImageIndex 0，Tag为sTerminal的行)，含门节点(Tag为sDoor的行)和读头节点(Tag为sReader的行)
        /// </summary>
        TreeNode TerminalNode(DataRow dr, bool WithDoors)
        {
            TreeNode tn = new TreeNode(dr["TerminalNum"] + "-" + dr["TerminalName"], 0, 0);
            tn.Tag = dr;
            if (!WithDoors) return tn;
            DataSet dsDoor = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + Convert.ToInt32(dr["TerminalNum"]) + " Order by DoorNum");
            foreach (DataRow drDoor in dsDoor.Tables[0].Rows)
            {
                TreeNode tnDoor = tn.Nodes.Add(drDoor["DoorNum"] + "-" + drDoor["DoorName"]);
                tnDoor.ImageIndex = tnDoor.SelectedImageIndex = 1;
                tnDoor.Tag = drDoor;
                DataSet dsReader = dal.GetDataSet("Select * from sReader Where TerminalNum = " + Convert.ToInt32(dr["TerminalNum"]) + " and ReaderNum Like 'R" + drDoor["DoorNum"] + "-%' Order by ReaderNum");
                foreach (DataRow drReader in dsReader.Tables[0].Rows)
                {
                    TreeNode tnReader = tnDoor.Nodes.Add(drReader["ReaderNum"] + "-" + drReader["ReaderName"]);
                    tnReader.ImageIndex = tnReader.SelectedImageIndex = 2;
                    tnReader.Tag = drReader;
                }
            }
            dsDoor.Dispose();
            return tn;
        }

        /// <summary>
        /// 按设备分组(sGroupDoor)加载设备树：每个分组下为其成员门所在的控制器；没有分组时加载所有控制器
        /// </summary>
        void GetRootGroup()
        {
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor Order by DoorGroupID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                GetTerminal(0);
                return;
            }
            tvData.Nodes.Clear();
            foreach (DataRow drGroup in ds.Tables[0].Rows)
            {
                TreeNode tnGroup = tvData.Nodes.Add(drGroup["DoorGroupName"].ToString());
                tnGroup.ImageIndex = tnGroup.SelectedImageIndex = 3;
                foreach (string member in drGroup["DoorGroupMember"].ToString().Split(','))
                {
                    int TerminalNum;
                    if (!int.TryParse(member.Split('-')[0], out TerminalNum)) continue;
                    bool Listed = false;
                    foreach (TreeNode tn in tnGroup.Nodes)
                        Listed |= Convert.ToInt32(((DataRow)tn.Tag)["TerminalNum"]) == TerminalNum;
                    DataSet dsTerminal = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + TerminalNum);
                    if (!Listed && dsTerminal.Tables[0].Rows.Count > 0)
                        tnGroup.Nodes.Add(TerminalNode(dsTerminal.Tables[0].Rows[0], true));
                }
                tnGroup.Expand();
            }
            ds.Dispose();
        }

        /// <summary>
        /// 选中或取消一个节点时，其下所有节点随之选中或取消
        /// </summary>
        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown) return;
            foreach (TreeNode tn in e.Node.Nodes)
            {
                tn.Checked = e.Node.Checked;
                tvData_AfterCheck(sender, new TreeViewEventArgs(tn, e.Action));
            }
        }

        /// <summary>
        /// 组队开门表(7202)，不存在时创建
        /// </summary>
        void CreateOpenDoorTeam2014()
        {
            try
            {
                dal.GetDataSet("Select * from mOpenDoorTeam2014 Where 1<>1").Dispose();
            }
            catch
            {
                if (Reg.isNet_DataBase())
                    dal.ExecSQL("CREATE TABLE [dbo].[mOpenDoorTeam2014] ([TeamID] [int] NOT NULL, [TerminalNum] [int] NOT NULL, [Account1] [int] NULL, [CardID1] [varchar] (50) NULL, [Account2] [int] NULL, [CardID2] [varchar] (50) NULL, [sTime] [varchar] (5) NULL, [eTime] [varchar] (5) NULL, [dFlag] [int] NULL, [isCopy] [int] NULL)");
                else
                    dal.ExecSQL("CREATE TABLE mOpenDoorTeam2014 (TeamID int not null, TerminalNum int not null, Account1 int null, CardID1 text(50) null, Account2 int null, CardID2 text(50) null, sTime text(5) null, eTime text(5) null, dFlag int null, isCopy int null)");
            }
        }

        private void mnuInstepWarrant_Click(object sender, EventArgs e)
        {
            StopMonitor = true;
            ResultType = 2;
            TradeArray = new byte[] { 0x88 };
            TransTxcode(Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]));
        }

        #region 菜单打开的窗体
        private void mnuDataBaseManager_Click(object sender, EventArgs e)
        {
            new Tools.frmDataBaseManager().ShowDialog();
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            if (new frmOptions().ShowDialog() == DialogResult.OK)
                GetSystemPara();
        }

        private void mnuSetDevice_Click(object sender, EventArgs e)
        {
            new frmSetDevice().ShowDialog();
        }

        private void mnuEmployee_Click(object sender, EventArgs e)
        {
            new Account.frmEmployee().ShowDialog();
        }

        /// <summary>
        /// 选择人员后打开其人员信息
        /// </summary>
        private void mnuEmployeeList_Click(object sender, EventArgs e)
        {
            Account.frmEmployeeList f = new Account.frmEmployeeList();
            if (f.ShowDialog() != DialogResult.OK || f.EmployeeList.Length == 0) return;
            Account.frmEmployee fe = new Account.frmEmployee();
            fe.Account = Convert.ToInt32(f.EmployeeList.Split(',')[0].Split('-')[0]);
            fe.ShowDialog();
        }

        /// <summary>
        /// 选择上级部门后新增下级部门
        /// </summary>
        private void mnuDepartment_Click(object sender, EventArgs e)
        {
            Account.frmDepartmentList f = new Account.frmDepartmentList();
            f.ShowDialog();
            if (f.DepartmentID.Length == 0) return;
            Account.frmDepartment fd = new Account.frmDepartment();
            fd.ParentID = f.DepartmentID;
            fd.ShowDialog();
        }

        private void mnuGetCardID_Click(object sender, EventArgs e)
        {
            new Account.frmGetCardID().ShowDialog();
        }

        private void mnuReadCPUCard_Click(object sender, EventArgs e)
        {
            new frmDES().ShowDialog();
        }

        private void mnuWarrantSet_Click(object sender, EventArgs e)
        {
            Controller.frmWarrantSet f = new Controller.frmWarrantSet();
            if (f.ShowDialog() != DialogResult.OK) return;
            // 同步权限 there sends the listed controllers' warrants as mnuWarrantInstep_Click does.
            TradeArray = new byte[] { 136 };
            string[] Terminals = f.TerminalNumList.Split(',');
            for (int i = 0; i < Terminals.Length; i++)
            {
                StopMonitor = true;
                int TerminalNum = Convert.ToInt32(Terminals[i].Split('-')[0].Replace("_", ""));
                if (Array.FindIndex(Terminals, 0, i, t => Convert.ToInt32(t.Split('-')[0].Replace("_", "")) == TerminalNum) < 0) TransTxcode(TerminalNum);
            }
        }

        private void mnuTerminalExpand_Click(object sender, EventArgs e)
        {
            Terminal.frmTerminalExpand f = new Terminal.frmTerminalExpand();
            f.TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            f.ShowDialog();
        }

        private void mnuTerminalBatch_Click(object sender, EventArgs e)
        {
            Terminal.frmTerminalBatch f = new Terminal.frmTerminalBatch();
            f.TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            f.ShowDialog();
        }
        #endregion

        /// <summary>
        /// 修改当前操作员的密码
        /// </summary>
        private void mnuUser_Click(object sender, EventArgs e)
        {
            Tools.frmInputBox f = new Tools.frmInputBox();
            f.Caption = "操作员管理";
            f.Prompt = "请输入操作员〈" + frmLogin.CurrOperaName + "〉的新密码：";
            f.PasswordChar = "*";
            if (f.ShowDialog() != DialogResult.OK) return;
            using (OleDbConnection conn = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
            {
                OleDbCommand cmd = new OleDbCommand("Update sOperator Set OperaPwd = ? Where OperaName = ?", conn);
                cmd.Parameters.Add(new OleDbParameter("OperaPwd", OleDbType.VarChar)).Value = f.InputText;
                cmd.Parameters.Add(new OleDbParameter("OperaName", OleDbType.VarChar)).Value = frmLogin.CurrOperaName;
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            MessageBox.Show("密码已修改！", "操作员管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 删除选定的控制器及其门、读头、权限
        /// </summary>
        private void mnuDeleteSelectNodeDepartment_Click(object sender, EventArgs e)
        {
            if (tvData.SelectedNode == null || tvData.SelectedNode.ImageIndex != 0) return;
            int TerminalNum = Convert.ToInt32(((DataRow)tvData.SelectedNode.Tag)["TerminalNum"]);
            if (MessageBox.Show("确定删除控制器〈" + tvData.SelectedNode.Text + "〉及其门、读头和权限吗？", "删除控制器", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            string[] SQL = new string[] { "Delete from sTerminal Where TerminalNum = " + TerminalNum,
                                          "Delete from sDoor Where TerminalNum = " + TerminalNum,
                                          "Delete from sReader Where TerminalNum = " + TerminalNum,
                                          "Delete from mWarrant Where TerminalNum = " + TerminalNum };
            dal.ExecSQL(SQL);
            GetTerminal();
        }

        #region 重命名控制器、门、读头
        private void mnuReNameTerminal_Click(object sender, EventArgs e)
        {
            BeginRename(0);
        }

        private void mnuReNameDoor_Click(object sender, EventArgs e)
        {
            BeginRename(1);
        }

        private void mnuReNameReader_Click(object sender, EventArgs e)
        {
            BeginRename(2);
        }

        void BeginRename(int ImageIndex)
        {
            if (tvData.SelectedNode == null || tvData.SelectedNode.ImageIndex != ImageIndex) return;
            tvData.LabelEdit = true;
            tvData.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// 节点名称为"编号-名称"，修改后保存名称部分
        /// </summary>
        private void tvData_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == null || e.Node.Tag == null) return;
            DataRow dr = (DataRow)e.Node.Tag;
            string Prefix = dr[e.Node.ImageIndex == 0 ? "TerminalNum" : e.Node.ImageIndex == 1 ? "DoorNum" : "ReaderNum"] + "-";
            string Name = e.Label.StartsWith(Prefix) ? e.Label.Substring(Prefix.Length) : e.Label;
            string SQL;
            if (e.Node.ImageIndex == 0)
                SQL = "Update sTerminal Set TerminalName = ? Where TerminalNum = " + Convert.ToInt32(dr["TerminalNum"]);
            else if (e.Node.ImageIndex == 1)
                SQL = "Update sDoor Set DoorName = ? Where TerminalNum = " + Convert.ToInt32(dr["TerminalNum"]) + " and DoorNum = " + Convert.ToInt32(dr["DoorNum"]);
            else
                SQL = "Update sReader Set ReaderName = ? Where TerminalNum = " + Convert.ToInt32(dr["TerminalNum"]) + " and ReaderNum = ?";
            using (OleDbConnection conn = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
            {
                OleDbCommand cmd = new OleDbCommand(SQL, conn);
                cmd.Parameters.Add(new OleDbParameter("Name", OleDbType.VarChar)).Value = Name;
                if (e.Node.ImageIndex == 2)
                    cmd.Parameters.Add(new OleDbParameter("ReaderNum", OleDbType.VarChar)).Value = dr["ReaderNum"].ToString();
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            e.CancelEdit = true;
            e.Node.Text = Prefix + Name;
        }
        #endregion
    }
}
