using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ADODAL;
using gFunction;

/*
 * 用于设备选择：
 * 1、可依据控制器编号；
 * 2、可依据门编号；
 * 3、反选功能选择；
 */
namespace IxroTia.Terminal
{
    public partial class frmTerminalList : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();
        string _TerminalNumList = "";
        string _TerminalNumShowList = "";
        bool _MultiSelect = true;	//勾选框模式有两种：复选、单选

        public frmTerminalList()
        {
            InitializeComponent();
        }

        private void frmTerminalList_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the tree in one of two layouts. If sGroupDoor has rows, each door group becomes a
        /// root holding terminal nodes with their doors. Otherwise a single root holds every
        /// terminal from sTerminal.
        /// </summary>
        private void GetTerminal()
        {
            tvData.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor");
            NormalFunction func;
            if (ds.Tables[0].Rows.Count > 0)
            {
                func = new NormalFunction();
                string dataver = func.GetVersion().Split('-')[0];
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    TreeNode tn = tvData.Nodes.Add(ds.Tables[0].Rows[i]["DoorGroupName"].ToString());
                    tn.ImageIndex = 3;
                    tn.SelectedImageIndex = 3;
                    tn.ForeColor = Color.RosyBrown;
                    string groupmem = ds.Tables[0].Rows[i]["DoorGroupMember"].ToString();
                    if (groupmem.Trim().Length == 0)
                        continue;
                    List<string> members = new List<string>();
                    foreach (string member in groupmem.Split(','))
                    {
                        decimal memberValue;
                        // A member such as "12345-2" becomes "12345.2", matching TerminalNum +
                        // DoorNum/10.0 in the query below. Only entries that parse as plain digits
                        // with a decimal point are kept, because they are joined straight into the
                        // SQL text.
                        string memberText = member.Trim().Replace("-", ".");
                        if (decimal.TryParse(memberText, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out memberValue))
                            members.Add(memberText);
                    }
                    // Skips the group when nothing valid is left, so the query never gets an empty
                    // IN ().
                    if (members.Count == 0)
                        continue;
                    string sql = "Select sDoor.TerminalNum,TerminalName,DoorNum,DoorName from sTerminal,sDoor Where sTerminal.TerminalNum = sDoor.TerminalNum";
                    sql += " and (sDoor.TerminalNum + (sDoor.DoorNum/10.0)) in (" + string.Join(",", members) + ")";
                    DataSet dsgroupmem = dal.GetDataSet(sql);
                    for (int j = 0; j < dsgroupmem.Tables[0].Rows.Count; j++)
                    {
                        string TerminalNum = dsgroupmem.Tables[0].Rows[j]["TerminalNum"].ToString();
                        TreeNode ctn = null;
                        // Reuses a terminal node already added under this group, so several doors
                        // of one terminal share one parent.
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            DataRow dr = (DataRow)tn1.Tag;
                            if (dr["TerminalNum"].ToString().Equals(TerminalNum))
                            {
                                ctn = tn1;
                                break;
                            }
                        }
                        if (ctn == null)
                        {
                            // TerminalNum must have at least five characters or Substring throws.
                            // For example, "1234567" with name "A" shows as "12345_67-A".
                            // btnOk_Click reads the number and the name back by splitting on '-',
                            // so '-' must stay the separator.
                            ctn = new TreeNode(TerminalNum.Substring(0, 5) + (TerminalNum.Substring(5).Length > 0 ? "_" + TerminalNum.Substring(5) : "") +
                                "-" + dsgroupmem.Tables[0].Rows[j]["TerminalName"]);
                            ctn.Tag = dsgroupmem.Tables[0].Rows[j];
                            ctn.ForeColor = Color.Red;
                            ctn.ToolTipText = "Update sTerminal Set TerminalName = '$NewName$'";
                            ctn.ImageIndex = 0;
                            ctn.SelectedImageIndex = 0;
                            tn.Nodes.Add(ctn);
                        }
                        TreeNode ctn1 = new TreeNode(dsgroupmem.Tables[0].Rows[j]["DoorNum"] + "-" + dsgroupmem.Tables[0].Rows[j]["DoorName"]);
                        ctn1.Tag = dsgroupmem.Tables[0].Rows[j];
                        ctn1.ToolTipText = "Update sDoor Set DoorName = '$NewName$'";
                        ctn1.ImageIndex = 1;
                        ctn1.SelectedImageIndex = 1;
                        ctn.Nodes.Add(ctn1);
                    }
                    dsgroupmem.Dispose();
                    tvData.Refresh();
                }
            }
            else
            {
                ds = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");
                tvData.Nodes.Add("已设置〈" + ds.Tables[0].Rows.Count + "〉个控制器");
                TreeNode ptn = tvData.Nodes[0];
                ptn.ForeColor = Color.RosyBrown;
                func = new NormalFunction();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    string TerminalNum = dr["TerminalNum"].ToString();
                    TreeNode tn = new TreeNode(TerminalNum.Substring(0, 5) + (TerminalNum.Length > 5 ? "_" + TerminalNum.Substring(5) : "") +
                        "-" + dr["TerminalName"]);
                    tn.Tag = dr;
                    tn.ToolTipText = "Update sTerminal Set TerminalName = '$NewName$'";
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;

                    ptn.Nodes.Add(tn);
                    // In single-terminal mode doors are not loaded, so terminals are leaves and
                    // btnOk_Click returns terminal numbers only.
                    if (_ShowTerminalSingle)
                        continue;
                    long terminalNumValue;
                    // Only an all-digit TerminalNum is put into the door query, since it is
                    // concatenated into the SQL. Any other terminal is listed without doors.
                    if (!long.TryParse(TerminalNum, NumberStyles.None, CultureInfo.InvariantCulture, out terminalNumValue))
                        continue;
                    string sql = "Select * from sDoor Where TerminalNum = " + TerminalNum + " Order by DoorNum";
                    // For this version, only door 1 of each terminal is listed.
                    if (func.GetVersion().StartsWith("78786"))
                        sql = sql.Replace("Where", "Where DoorNum = 1 And ");
                    DataSet ds2 = dal.GetDataSet(sql);
                    foreach (DataRow dr2 in ds2.Tables[0].Rows)
                    {
                        TreeNode tn1 = new TreeNode(dr2["DoorNum"] + "-" + dr2["DoorName"]);
                        tn1.Tag = dr2;
                        tn1.ToolTipText = "Update sDoor Set DoorName = '$NewName$'";
                        tn1.ImageIndex = 1;
                        tn1.SelectedImageIndex = 1;
                        tn.Nodes.Add(tn1);
                    }
                    ds2.Dispose();
                }
                ds.Dispose();
                ptn.Expand();
            }
            // With checkboxes off, single-select mode works through SelectedNode instead of check
            // states.
            tvData.CheckBoxes = _MultiSelect;	//勾选框模式有两种：复选、单选
        }

        /// <summary>
        /// Set by CheckAllChildNodes when any descendant ends up checked. btnReverse_Click uses it
        /// to set each root after inverting.
        /// </summary>
        bool RootChecked;

        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode tn in treeNode.Nodes)
            {
                // When inverting, each node flips on its own and nodeChecked is ignored. isReverse
                // stays set after 反选 until 全选 is pressed.
                if (isReverse)  //如果按钮为反选   用当前选择的取反
                    tn.Checked = !tn.Checked;
                else
                    tn.Checked = nodeChecked;
                if (tn.Checked) RootChecked = true;
                if (tn.Nodes.Count > 0)
                {
                    // If the current node has child nodes, call the CheckAllChildsNodes method recursively.
                    this.CheckAllChildNodes(tn, nodeChecked);
                }
            }
        }

        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Programmatic Checked changes, including those made below, raise AfterCheck with
            // Action Unknown. Returning here keeps them from cascading again.
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            if (e.Node.Nodes.Count > 0)
            {
                /* Calls the CheckAllChildsNodes method, passing in the current 
                Checked value of the TreeNode whose checked state changed. */
                e.Node.ForeColor = System.Drawing.SystemColors.WindowText;
                this.CheckAllChildNodes(e.Node, e.Node.Checked);
            }
            if (e.Node.Parent != null)
            {
                // Walks up to the root, so every ancestor reflects whether any of its children is
                // checked.
                for (var lp = e.Node; lp.Parent != null; lp = lp.Parent)
                {
                    this.SetParentChecked(lp);
                }
            }
        }
        /// <summary>
        /// The parent is checked if tn or any sibling of tn is checked, and unchecked otherwise.
        /// </summary>
        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent == null) return;
            if (tn.Checked)
                tn.Parent.Checked = true;
            else
            {
                tn.Parent.Checked = false;
                foreach (TreeNode ctn in tn.Parent.Nodes)
                {
                    if (ctn.Checked && ctn != tn)
                    {
                        tn.Parent.Checked = true;
                    }
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_MultiSelect)
            {
                bool check = false;
                // Roots are checked whenever any descendant is checked, so looking at the roots is
                // enough.
                foreach (TreeNode tn in tvData.Nodes)
                {
                    if (tn.Checked)
                    {
                        check = true;
                        break;
                    }
                }
                if (!check)
                {
                    MessageBox.Show("请选择门信息！", "选择门", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (tvData.SelectedNode == null)
                {
                    MessageBox.Show("请选择控制器信息！", "选择控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Rejects root nodes, which carry no number.
                if (tvData.SelectedNode.Parent == null)
                {
                    MessageBox.Show("请选择控制器信息！", "选择控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _TerminalNumList = tvData.SelectedNode.Text.Split('-')[0];
                _TerminalNumShowList = tvData.SelectedNode.Text.Split('-')[1];
                DialogResult = DialogResult.OK;

                return;
            }

            // Fails when no root has any terminal under it.
            int childCount = 0;
            foreach (TreeNode tn in tvData.Nodes)
                childCount += tn.Nodes.Count;

            if (childCount == 0)
            {
                MessageBox.Show("请添加设备！", "选择门", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (TreeNode tn in tvData.Nodes)
            {
                foreach (TreeNode ctn in tn.Nodes)
                {
                    if (!ctn.Checked)
                        continue;
                    if (_ShowTerminalSingle)
                    {
                        _TerminalNumList += ctn.Text.Split('-')[0] + ",";
                        _TerminalNumShowList += ctn.Text.Split('-')[1] + ",";
                        continue;
                    }
                    // Returns "terminal-door" pairs, for example "12345-1,12345-2", with names in
                    // the same order in TerminalNumShowList.
                    foreach (TreeNode ctn1 in ctn.Nodes)
                    {
                        if (ctn1.Checked)
                        {
                            _TerminalNumList += ctn.Text.Split('-')[0] + "-" + ctn1.Text.Split('-')[0] + ",";
                            _TerminalNumShowList += ctn.Text.Split('-')[1] + "-" + ctn1.Text.Split('-')[1] + ",";
                        }
                    }
                }
            }
            // Removes the trailing comma left by the loop.
            _TerminalNumList = _TerminalNumList.Substring(0, _TerminalNumList.Length - 1);
            _TerminalNumShowList = _TerminalNumShowList.Substring(0, _TerminalNumShowList.Length - 1);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        public string TerminalNumList { get { return _TerminalNumList; } }
        public string TerminalNumShowList { get { return _TerminalNumShowList; } }

        public bool ShowTerminalSingle { set { _ShowTerminalSingle = value; } }

        //设置控制器列表弹出的模式为能够复选（默认）或单选
        public bool MultiSelect { set { _MultiSelect = value; } }

        private void tvData_DoubleClick(object sender, EventArgs e)
        {
            if (!_MultiSelect)
            {
                if (tvData.SelectedNode == null)
                {
                    MessageBox.Show("请选择控制器信息！", "选择控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (tvData.SelectedNode.Parent == null)
                {
                    MessageBox.Show("请选择控制器信息！", "选择控制器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _TerminalNumList = tvData.SelectedNode.Text.Split('-')[0];
                _TerminalNumShowList = tvData.SelectedNode.Text.Split('-')[1];
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Loading happens on the first tick, so the form is shown before the queries run. This
        /// also lets MultiSelect and ShowTerminalSingle be set after construction. Disabling the
        /// timer first makes it run only once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            GetTerminal();
            Cursor.Current = Cursors.Default;
        }

        //全选
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            isReverse = false;
            for (int i = 0; i < tvData.Nodes.Count; i++)
            {
                tvData.Nodes[i].Checked = true;
                // Setting Checked raises AfterCheck with Unknown, which is ignored. The handler is
                // then called with ByMouse so the cascade to the children runs.
                tvData_AfterCheck(tvData.Nodes[i], new TreeViewEventArgs(tvData.Nodes[i], TreeViewAction.ByMouse));
            }
        }

        //反选
        private void btnReverse_Click(object sender, EventArgs e)
        {
            isReverse = true;
            for (int i = 0; i < tvData.Nodes.Count; i++)
            {
                // Clears the flag, inverts the children, then checks the root only if some
                // descendant ended up checked.
                RootChecked = false;
                tvData_AfterCheck(tvData.Nodes[i], new TreeViewEventArgs(tvData.Nodes[i], TreeViewAction.ByMouse));
                tvData.Nodes[i].Checked = RootChecked;
            }
        }
    }
}
