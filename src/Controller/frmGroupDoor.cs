using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Controller
{
    /// <summary>
    /// 设备分组（sGroupDoor）
    /// </summary>
    public partial class frmGroupDoor : Form
    {
        private ADOFactory dal = new ADOFactory();
        private int _DoorGroupID = 0;
        private bool _Saved = false;
        private string _SetGroupName = null;

        /// <summary>
        /// 新建组的初始内容"组名称,成员列表"（","为空的新组），只写属性
        /// </summary>
        public string SetGroupName
        {
            set { _SetGroupName = value; }
        }

        public frmGroupDoor()
        {
            InitializeComponent();
        }

        private void frmGroupDoor_Load(object sender, EventArgs e)
        {
            GetDoors();
            GetGroups();
            NewGroup();
            if (_SetGroupName != null)
            {
                int i = _SetGroupName.IndexOf(',');
                txtGroupName.Text = i < 0 ? _SetGroupName : _SetGroupName.Substring(0, i);
                CheckMembers(i < 0 ? "" : _SetGroupName.Substring(i + 1));
            }
        }

        private void GetDoors()
        {
            lvDoor.Items.Clear();
            DataSet ds = dal.GetDataSet("Select sTerminal.TerminalNum,sTerminal.TerminalName,sDoor.DoorNum,sDoor.DoorName from sTerminal,sDoor Where sTerminal.TerminalNum = sDoor.TerminalNum Order by sTerminal.TerminalNum,sDoor.DoorNum");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ListViewItem lvi = lvDoor.Items.Add(dr["TerminalNum"] + "-" + dr["TerminalName"]);
                lvi.SubItems.Add(dr["DoorNum"] + "-" + dr["DoorName"]);
                lvi.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
            }
            ds.Dispose();
        }

        private void GetGroups()
        {
            tvGroup.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = 0 order by DoorGroupID");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode tn = tvGroup.Nodes.Add(dr["DoorGroupID"].ToString(), dr["DoorGroupName"].ToString());
                tn.Tag = dr["DoorGroupMember"].ToString();
                FindChildNode(tn);
            }
            ds.Dispose();
            tvGroup.ExpandAll();
        }

        private void FindChildNode(TreeNode ParentNode)
        {
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = " + Convert.ToInt32(ParentNode.Name) + " order by DoorGroupID");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode tn = ParentNode.Nodes.Add(dr["DoorGroupID"].ToString(), dr["DoorGroupName"].ToString());
                tn.Tag = dr["DoorGroupMember"].ToString();
                FindChildNode(tn);
            }
            ds.Dispose();
        }

        /// <summary>
        /// 上级组列表：除当前组及其下级组以外的所有组
        /// </summary>
        private void GetParents(int ParentGroupID)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DoorGroupID", typeof(int));
            dt.Columns.Add("DoorGroupName", typeof(string));
            dt.Rows.Add(0, "（无）");
            foreach (TreeNode tn in tvGroup.Nodes)
            {
                AddParent(dt, tn);
            }
            cmbParent.ValueMember = "DoorGroupID";
            cmbParent.DisplayMember = "DoorGroupName";
            cmbParent.DataSource = dt;
            cmbParent.SelectedValue = ParentGroupID;
        }

        private void AddParent(DataTable dt, TreeNode tn)
        {
            if (Convert.ToInt32(tn.Name) == _DoorGroupID)
                return;
            dt.Rows.Add(Convert.ToInt32(tn.Name), tn.FullPath);
            foreach (TreeNode child in tn.Nodes)
            {
                AddParent(dt, child);
            }
        }

        private void CheckMembers(string Members)
        {
            string[] list = Members.Split(',');
            foreach (ListViewItem lvi in lvDoor.Items)
            {
                lvi.Checked = Array.IndexOf(list, lvi.Tag.ToString()) >= 0;
            }
        }

        private void NewGroup()
        {
            _DoorGroupID = 0;
            tvGroup.SelectedNode = null;
            txtGroupName.Text = "";
            CheckMembers("");
            GetParents(0);
        }

        private void tvGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
                return;
            _DoorGroupID = Convert.ToInt32(e.Node.Name);
            txtGroupName.Text = e.Node.Text;
            CheckMembers(e.Node.Tag.ToString());
            GetParents(e.Node.Parent == null ? 0 : Convert.ToInt32(e.Node.Parent.Name));
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewGroup();
            txtGroupName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string GroupName = txtGroupName.Text.Trim();
            if (GroupName.Length == 0)
            {
                MessageBox.Show("组名称不能为空！", "设备分组", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtGroupName.Focus();
                return;
            }
            string Members = "";
            foreach (ListViewItem lvi in lvDoor.Items)
            {
                if (lvi.Checked)
                    Members += (Members.Length > 0 ? "," : "") + lvi.Tag;
            }
            int ParentGroupID = cmbParent.SelectedValue == null ? 0 : Convert.ToInt32(cmbParent.SelectedValue);

            string sql;
            if (_DoorGroupID == 0)
                sql = "Insert into sGroupDoor(DoorGroupName,DoorGroupMember,ParentGroupID) Values(?,?," + ParentGroupID + ")";
            else
                sql = "Update sGroupDoor Set DoorGroupName = ?,DoorGroupMember = ?,ParentGroupID = " + ParentGroupID + " Where DoorGroupID = " + _DoorGroupID;
            int ret;
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                OleDbCommand command = new OleDbCommand(sql, conn);
                OleDbParameter param = new OleDbParameter("DoorGroupName", OleDbType.VarWChar);
                param.Value = GroupName;
                command.Parameters.Add(param);
                param = new OleDbParameter("DoorGroupMember", OleDbType.LongVarWChar);
                param.Value = Members;
                command.Parameters.Add(param);
                conn.Open();
                ret = command.ExecuteNonQuery();
                command.Dispose();
            }
            if (ret <= 0)
            {
                MessageBox.Show("组信息保存失败！", "设备分组", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _Saved = true;
            if (_DoorGroupID == 0)
            {
                DataSet ds = dal.GetDataSet("Select Top 1 * from sGroupDoor Order by DoorGroupID desc");
                if (ds.Tables[0].Rows.Count > 0)
                    _DoorGroupID = Convert.ToInt32(ds.Tables[0].Rows[0]["DoorGroupID"]);
                ds.Dispose();
            }
            int CurrID = _DoorGroupID;
            GetGroups();
            TreeNode[] found = tvGroup.Nodes.Find(CurrID.ToString(), true);
            if (found.Length > 0)
                tvGroup.SelectedNode = found[0];
            MessageBox.Show("组信息保存成功！", "设备分组", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_DoorGroupID == 0)
            {
                MessageBox.Show("请选择要删除的组！", "设备分组", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("确定删除组【" + txtGroupName.Text + "】吗？", "设备分组", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            int ParentGroupID = tvGroup.SelectedNode == null || tvGroup.SelectedNode.Parent == null ? 0 : Convert.ToInt32(tvGroup.SelectedNode.Parent.Name);
            string[] sqls = new string[] {
                "Update sGroupDoor Set ParentGroupID = " + ParentGroupID + " Where ParentGroupID = " + _DoorGroupID,
                "Delete from sGroupDoor Where DoorGroupID = " + _DoorGroupID };
            if (dal.ExecSQL(sqls) > 0)
            {
                _Saved = true;
                GetGroups();
                NewGroup();
            }
            else
            {
                MessageBox.Show("组删除失败！", "设备分组", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = _Saved ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
