/*
 * Manages named groups of employees. A check-box tree shows employees, and the accounts on its
 * checked employee leaves are saved as a comma-separated list in the sGroup table, keyed by group
 * name. GetDepartment builds the department hierarchy with employees under each department.
 * btnView_Click lists the members of the selected group, and btnGetEmployee_Click appends picks
 * from frmEmployeeList. btnSave_Click reads the tree back through GetGroupMember. Setup runs once
 * on the first timer tick, which calls GetGroup to bind the combo box to sGroup, and every query
 * goes through the shared ADOFactory field.
 */
#region # using *.*

using IxroTia.Account;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using ADODAL;
using gFunction;

#endregion

namespace IxroTia.Controller
{
    public partial class frmGroup : Form
    {
        #region # Field.

        ADOFactory dal = new ADOFactory();
        /// <summary>
        /// Group name to preselect when GetGroup binds the combo box; empty means no group is
        /// selected.
        /// </summary>
        private string _GroupName = "";

        #endregion

        #region # Constructor.

        public frmGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. Set it before the form's first timer tick, because GetGroup reads the
        /// backing field then and again after each save or delete.
        /// </summary>
        public string CurrGroupName
        {
            set { _GroupName = value; }
        }

        #endregion

        #region # SQL 文本.

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds an SQL IN list from comma-separated text, keeping only items that parse as whole
        /// numbers after trimming; for example " 12, x,7" yields "12,7".
        /// </summary>
        private static string SqlNumberList(string value)
        {
            List<string> items = new List<string>();
            foreach (string item in (value ?? "").Split(','))
            {
                long number;
                if (long.TryParse(item.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    items.Add(number.ToString(CultureInfo.InvariantCulture));
                }
            }
            // With no valid item the result is NULL, so IN (NULL) matches no rows rather than
            // leaving an empty, invalid list.
            return items.Count == 0 ? "NULL" : string.Join(",", items);
        }

        #endregion

        #region # 窗体载入.

        private void frmGroup_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region # 获取小组成员标志.

        private void SetEmployeeFlag()
        {

        }

        #endregion

        #region # 获取组.

        private void GetGroup()
        {
            // Clearing the source first lets the value and display members change without binding
            // against the previous table.
            cmbGroup.DataSource = null;
            DataSet ds = dal.GetDataSet("Select * from sGroup Order by GroupName");
            // Each item's value is the group's stored member list, which btnView_Click later reads
            // through SelectedValue.
            cmbGroup.ValueMember = "GroupMember";
            cmbGroup.DisplayMember = "GroupName";
            cmbGroup.DataSource = ds.Tables[0];
            ds.Dispose();

            if (_GroupName.Length > 0)
            {
                cmbGroup.Text = _GroupName;
            }
            else
            {
                // An index of -1 leaves no group selected, so SelectedValue stays null and
                // btnView_Click returns at once.
                cmbGroup.SelectedIndex = -1;
            }
        }

        #endregion

        #region # 获取部门.

        private void GetDepartment()
        {
            tvData.Nodes.Clear();

            // Only the first root department, the one with ParentID '000', becomes the top node.
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by DepartmentID");
            // An empty result seeds a default root department '001', whose name depends on whether
            // the version string starts with 9999.
            if (ds.Tables[0].Rows.Count == 0)
            {
                NormalFunction Normal = new NormalFunction();
                if (Normal.GetVersion().StartsWith("9999"))
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','物业','000')");
                    tvData.Nodes.Add("001-物业"); tvData.Nodes[0].Tag = "001";
                }
                else
                {
                    dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
                    tvData.Nodes.Add("001-总部"); tvData.Nodes[0].Tag = "001";
                }
            }
            else
            {
                tvData.Nodes.Add(ds.Tables[0].Rows[0]["DepartmentID"] + "-" + ds.Tables[0].Rows[0]["DepartmentName"]);
                tvData.Nodes[0].Tag = ds.Tables[0].Rows[0]["DepartmentID"];
            }
            tvData.Nodes[0].ImageIndex = 0;
            tvData.Nodes[0].SelectedImageIndex = 0;

            // A department's employees are added before its child departments, so under each node
            // the employees come first.
            GetEmployee(tvData.Nodes[0].Tag.ToString(), tvData.Nodes[0]);

            ds.Dispose();
            FindChildNode(tvData.Nodes[0], tvData.Nodes[0].Tag.ToString());

            tvData.Nodes[0].Expand();
        }

        /// <summary>
        /// Works depth first: for each child department it adds the node, then that department's
        /// employees, then recurses into its own children; recursion ends at a department with no
        /// children.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + SqlText(ParentID) + "' order by DepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                ds.Dispose(); return;
            }

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                TreeNode node = new TreeNode(row["DepartmentID"] + "-" + row["DepartmentName"]);
                node.Tag = row["DepartmentID"];
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                ParentNode.Nodes.Add(node);
                GetEmployee(row["DepartmentID"].ToString(), node);
                FindChildNode(node, row["DepartmentID"].ToString());
            }
            ds.Dispose();
        }

        #endregion

        #region # 获取员工.

        private void GetEmployee(string DepartmentID, TreeNode ParentNode)
        {
            // Only employees that have a card and a status other than X are listed.
            string SqlCmd = "Select * from sEmployee Where DepartmentID = '" + SqlText(DepartmentID) + "' And CardID is not null";
            SqlCmd += " And Status <> 'X' Order by EmployeeID";
            DataSet ds = dal.GetDataSet(SqlCmd);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                TreeNode node = new TreeNode(row["EmployeeID"] + "-" + row["EmployeeName"]);
                // The part of the tag before the first dash is the account, which ForeachNode
                // compares and GetGroupMember stores.
                node.Tag = row["Account"] + "-" + row["CardID"];
                // Image index 1 marks an employee node, and GetGroupMember collects only leaves
                // with this index.
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;
                ParentNode.Nodes.Add(node);
            }
            ds.Dispose();
        }

        #endregion

        #region # 人员选择.

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears every check under RootNode, then checks each leaf whose account equals an entry
        /// of GroupMember and marks that leaf's ancestors checked. Because these changes are made
        /// in code, tvData_AfterCheck sees them with Action Unknown and does not cascade them.
        /// </summary>
        private void ForeachNode(TreeNode RootNode, string[] GroupMember)
        {
            if (RootNode.GetNodeCount(true) == 0)
            {
                return;
            }

            foreach (TreeNode node in RootNode.Nodes)
            {
                node.Checked = false;
                if (node.Nodes.Count == 0)
                {
                    foreach (string member in GroupMember)
                    {
                        if (node.Tag.ToString().Split('-')[0].Equals(member))
                        {
                            node.Checked = true;
                            SetParentNode(node); break;
                        }
                    }
                }
                else
                {
                    ForeachNode(node, GroupMember);
                }
            }
        }

        /// <summary>
        /// Copies the node's state to its parent and keeps climbing until the parent is the root,
        /// which is set as well.
        /// </summary>
        private void SetParentNode(TreeNode node)
        {
            node.Parent.Checked = node.Checked;
            if (node.Parent.Parent != null) SetParentNode(node.Parent);
        }

        #endregion

        #region # 点击选中.

        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user clicks or key presses are handled. The Checked changes this handler makes
            // arrive with Action Unknown, so they do not re-enter it.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    /* Calls the CheckAllChildNodes method, passing in the current 
                Checked value of the TreeNode whose checked state changed. */
                    e.Node.ForeColor = SystemColors.WindowText;
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }

                if (e.Node.Parent != null)
                {
                    // Walks from the changed node up to a child of the root, recomputing each
                    // parent from the level just below it.
                    for (TreeNode tn = e.Node; tn.Parent != null; tn = tn.Parent)
                    {
                        this.SetParentChecked(tn);
                    }
                }
            }
        }

        /// <summary>
        /// A parent is checked when tn is checked. When tn is unchecked, the parent stays checked
        /// only if another sibling is still checked. For example, with siblings A and B both
        /// checked, unchecking A sets the parent false, then true again because B is checked.
        /// </summary>
        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent != null)
            {
                if (tn.Checked)
                {
                    tn.Parent.Checked = true;
                }
                else
                {
                    tn.Parent.Checked = false;
                    foreach (TreeNode tn1 in tn.Parent.Nodes)
                    {
                        if (tn1.Checked && tn1 != tn)
                        {
                            tn.Parent.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets every descendant to the given state, depth first.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        #endregion

        #region # 事件程序.

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cmbGroup.Text.Trim().Length == 0)
            {
                MessageBox.Show("请选择删除的组信息！", "删除人员组", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult tDialogResult = MessageBox.Show("删除组信息不删除人员信息，\r\n\r\n确定删除 【" + cmbGroup.Text + "】 组信息吗？", "删除帐户组",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (tDialogResult == DialogResult.No)
            {
                return;
            }

            // Removes the warrant rows stored with Account 0 and the group name in CardID, then
            // removes the group row; employee rows are not touched.
            string[] SqlCmd = new string[2];
            SqlCmd[0] = "Delete from mWarrant Where Account = 0 and CardID = '" + SqlText(cmbGroup.Text.Trim()) + "'";
            SqlCmd[1] = "Delete from sGroup Where GroupName = '" + SqlText(cmbGroup.Text.Trim()) + "'";
            // A positive count from ExecSQL counts as success, and the group list is then
            // reloaded.
            if (dal.ExecSQL(SqlCmd) > 0)
            {
                MessageBox.Show("删除组信息成功！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Information);
                GetGroup();
            }
            else
            {
                MessageBox.Show("删除组信息失败！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tvData.Nodes.Count == 0)
            {
                MessageBox.Show("请选取小组成员！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string GroupMember = "";
            // Appends the account of each checked employee leaf, each followed by a comma.
            GetGroupMember(tvData.Nodes[0], ref GroupMember);
            if (GroupMember.Length == 0)
            {
                MessageBox.Show("请选择小组成员！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string GroupName = cmbGroup.Text.Trim();
            if (GroupName.Length == 0)
            {
                MessageBox.Show("请填写组名！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Drops the trailing comma, so "15,22," becomes "15,22".
            GroupMember = GroupMember.Substring(0, GroupMember.Length - 1);

            //判断是否组名相同
            int index = cmbGroup.FindStringExact(GroupName);

            string Cmd = "Insert into sGroup(GroupName,GroupMember) Values('" + SqlText(GroupName) + "','" + SqlText(GroupMember) + "')";
            // A name already in the list, matched by FindStringExact without regard to case,
            // updates that group's members; otherwise a new group row is inserted.
            if (index >= 0)
            {
                Cmd = "Update sGroup Set GroupMember = '" + SqlText(GroupMember) + "' Where GroupName = '" + SqlText(cmbGroup.Text.Trim()) + "'";
            }
            if (dal.UpdateRecordset(Cmd) > 0)
            {
                tvData.Nodes.Clear();
                MessageBox.Show("保存组信息成功！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Information);
                GetGroup();
            }
            else
            {
                MessageBox.Show("保存组信息失败！", "人员分组", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Searches depth first through all descendants. Only checked leaves with image index 1
        /// count, so empty departments and summary nodes are skipped, and the value stored is
        /// whatever precedes the first dash in the tag.
        /// </summary>
        private void GetGroupMember(TreeNode RootNode, ref string GroupMember)
        {
            foreach (TreeNode node in RootNode.Nodes)
            {
                if (node.Nodes.Count == 0)
                {
                    if (node.Checked && node.ImageIndex == 1)
                    {
                        GroupMember = GroupMember + node.Tag.ToString().Split('-')[0] + ",";
                    }
                }
                else
                {
                    GetGroupMember(node, ref GroupMember);
                }
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            cmbGroup.Text = ""; cmbGroup.Focus();
        }

        #endregion

        #region # 根据Node的Tag查找对应的Node.

        /// <summary>
        /// Returns the first node whose tag text equals NodeTag, checking tnData itself and then
        /// searching depth first; returns null when nothing matches.
        /// </summary>
        private TreeNode GetDestineNode(TreeNode tnData, string NodeTag)
        {
            if (tnData.Tag.ToString().Equals(NodeTag)) return tnData;

            TreeNode retnTn;
            foreach (TreeNode tn in tnData.Nodes)
            {
                if (tn.Tag.ToString().Equals(NodeTag))
                {
                    return tn;
                }
                else
                {
                    if (tn.Nodes.Count > 0)
                    {
                        retnTn = GetDestineNode(tn, NodeTag);
                        if (retnTn != null)
                        {
                            return retnTn;
                        }
                    }
                }
            }
            return null;
        }

        #endregion

        #region # 清除节点.

        private void btnClearNodes_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定清除列表中的人员信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            tvData.Nodes.Clear();
        }

        #endregion

        #region # 选择人员信息.

        private void btnGetEmployee_Click(object sender, EventArgs e)
        {
            frmEmployeeList dlg = new frmEmployeeList();

            Cursor.Current = Cursors.WaitCursor;
            DialogResult tDialogResult = dlg.ShowDialog();
            Cursor.Current = Cursors.Default;
            if (tDialogResult == DialogResult.OK)
            {
                //显示数据
                string[] EmployeeArray = dlg.EmployeeList.Split(',');
                // EmployeeList and EmployeeShowList are read as parallel comma lists, and entry i
                // of each becomes one node, so the show list needs at least as many entries. An
                // empty list still splits into one empty entry.
                string[] EmployeeShowArray = dlg.EmployeeShowList.Split(',');
                // The first pick creates a summary root, and later picks append under it with no
                // duplicate check. The count adds the existing children: 3 already shown plus 2
                // picked shows 5.
                if (tvData.Nodes.Count == 0)
                {
                    tvData.Nodes.Add("共选取了 [" + EmployeeArray.Length + "] 名人员信息");
                    tvData.Nodes[0].ImageIndex = 0;
                    tvData.Nodes[0].SelectedImageIndex = 0;
                    tvData.Nodes[0].Checked = true;
                }
                else
                {
                    tvData.Nodes[0].Text = "共选取了 [" + (EmployeeArray.Length + tvData.Nodes[0].Nodes.Count) + "] 名人员信息";
                }

                for (int iEmployee = 0; iEmployee < EmployeeArray.Length; iEmployee++)
                {
                    TreeNode tnData = new TreeNode(EmployeeShowArray[iEmployee], 1, 1);
                    // The tag is the picked entry itself; GetGroupMember stores its part before
                    // the first dash.
                    tnData.Tag = EmployeeArray[iEmployee];
                    tnData.Checked = true;
                    tvData.Nodes[0].Nodes.Add(tnData);
                }
                tvData.Nodes[0].ExpandAll();
            }
        }

        #endregion

        #region # 窗体载入.

        /// <summary>
        /// 窗体载入
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled at once, so this body runs a single time, on the first tick
            // after the form starts, and serves as the form's load step.
            timer1.Enabled = false;
            // For the poDepartmentOffer role the save, delete and new buttons are hidden, leaving
            // only viewing and selection.
            if (frmLogin.GetOperaRole() == (int)frmLogin.OperaRole.poDepartmentOffer)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
                btnNew.Visible = false;
            }

            NormalFunction Normal = new NormalFunction();
            if (Normal.GetVersion().StartsWith("9999"))
            {
                this.Text = "住户分组";
            }

            GetGroup();


            // On this kind of database the GroupMember column's type is changed to text. Any
            // exception is swallowed, so the form still opens whether or not the change applies.
            if (Reg.isNet_DataBase())
            {
                try
                {
                    dal.ExecSQL(@"alter TABLE sGroup ALTER COLUMN GroupMember text");
                }
                catch
                {

                }
            }
        }

        #endregion

        #region # 查询小组员工信息.

        private void btnView_Click(object sender, EventArgs e)
        {
            // Nothing happens until a group is selected, because the selected value is the group's
            // member list.
            if (cmbGroup.SelectedValue == null) return;
            Cursor.Current = Cursors.WaitCursor;

            tvData.Nodes.Clear();
            // The stored member list passes through SqlNumberList, so only numeric accounts reach
            // the IN clause; rows come sorted by department, then by employee ID.
            DataSet ds = dal.GetDataSet("Select sEmployee.*,sDepartment.DepartmentName from sEmployee,sDepartment Where sEmployee.DepartmentID = sDepartment.DepartmentID and sEmployee.Account in (" + SqlNumberList(cmbGroup.SelectedValue.ToString()) + ") Order by sEmployee.DepartmentID,EmployeeID");
            tvData.Nodes.Add("【" + cmbGroup.Text + "】小组下有组员【" + ds.Tables[0].Rows.Count + "】名：");
            // The empty tag means tag comparisons on the root see an empty string. Checking the
            // root here in code does not cascade to other nodes.
            tvData.Nodes[0].Tag = ""; tvData.Nodes[0].Checked = true;
            tvData.Nodes[0].ImageIndex = 0; tvData.Nodes[0].SelectedImageIndex = 0;

            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                TreeNode tnParent = tvData.Nodes[0];

                TreeNode tn = new TreeNode(row["EmployeeID"] + "-" + row["EmployeeName"]);
                tn.Tag = row["Account"] + "-" + row["CardID"];
                tn.ImageIndex = 1;
                tn.SelectedImageIndex = 1;
                // Members are shown checked with image 1, so saving right after a view keeps the
                // same accounts unless some are unchecked.
                tn.Checked = true;
                tnParent.Nodes.Add(tn);

            }
            ds.Dispose();
            tvData.Nodes[0].Expand();
            Cursor.Current = Cursors.Default;
        }

        #endregion
    }
}
