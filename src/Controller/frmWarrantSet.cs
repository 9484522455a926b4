/*
 * Assigns door access permissions by writing rows to mWarrant, pairing people checked in tvData
 * with doors selected in lvDoor. On its first tick, timer1 fills tvData with groups, departments
 * or a hand-picked list, and fills lvDoor from the door-group tree or with all doors. Node tags
 * carry identity: "Account-CardID" for people, a bare DepartmentID for departments, "0-GroupID"
 * for groups, and "TerminalNum-DoorNum" for doors. The permission buttons go through InsertData,
 * which saves rows, shows everything saved above the previous top ID, and can start a sync.
 * Removals set Warrant 0, dFlag 0 and enDelete 1 rather than deleting rows, and _TerminalNumList
 * is shared by the door filter and the sync step.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace IxroTia.Controller
{
	public partial class frmWarrantSet : System.Windows.Forms.Form
	{
        /// <summary>
        /// Only builds the controls; no data is read here, because loading waits for the first
        /// timer tick.
        /// </summary>
        public frmWarrantSet()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Reads three feature switches. enClearWarrant changes two paths: SaveWarrantS retires all
        /// of a person's rows before writing, and btnInstep adds terminals that hold retired rows
        /// to the sync list.
        /// </summary>
        private void frmWarrantSet_Load(object sender, EventArgs e)
        {
            gFunction.NormalFunction NormalFun = new gFunction.NormalFunction();
            btnExpandTime.Visible = NormalFun.HaveExpandTimeArea();
            btnFirstCard.Visible = NormalFun.enFirstCard();
            enClearWarrant = NormalFun.enClearWarrant();
        }

        /// <summary>
        /// Lists every door joined to its terminal, or only doors whose TerminalNum is in
        /// _TerminalNumList when that text is not empty. Each item's text puts terminal and door on
        /// two lines, and each Tag is "TerminalNum-DoorNum", which later handlers split on '-'.
        /// </summary>
        private void GetDoors()
        {
            lvDoor.Items.Clear();
            string strSql = "SELECT sDoor.TerminalNum, sTerminal.TerminalName, sDoor.DoorNum, sDoor.DoorName ";
            strSql += " FROM sDoor INNER JOIN sTerminal ON sDoor.TerminalNum = sTerminal.TerminalNum ";
            if (_TerminalNumList.Length>0)
            {
                // The comma list goes into the IN clause as it stands, so it must already be plain
                // numbers, as btnInstep builds it.
                strSql += " Where sDoor.TerminalNum in (" + _TerminalNumList + ")";
            }
            strSql += " Order by sDoor.TerminalNum,sDoor.DoorNum";
            DataSet ds = dal.GetDataSet(strSql);
            ListViewItem lvi;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // imageList1 has a single keyed slot, index 0, and the line after next sets that
                // slot.
                lvi = lvDoor.Items.Add(dr["TerminalName"] + "\r\n" + dr["DoorName"], 1);

                lvi.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
                lvi.ImageIndex = 0;
            }
            ds.Dispose();
        }

        /// <summary>
        /// Builds the department tree from the first row whose ParentID is '000', ordered by
        /// DepartmentID. Any further top-level rows are not shown. The root's own people are loaded
        /// first, then its sub-departments recursively, and the root is then expanded.
        /// </summary>
        private void GetDepartment()
        {
            tvData.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by DepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                // An empty top level is seeded with department '001', so the tree always has a
                // root to hang people and sub-departments on.
                dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001','总部','000')");
                tvData.Nodes.Add("001-总部");
                tvData.Nodes[0].Tag = "001";
            }
            else
            {
                tvData.Nodes.Add(ds.Tables[0].Rows[0]["DepartmentID"] + "-" + ds.Tables[0].Rows[0]["DepartmentName"]);
                tvData.Nodes[0].Tag = ds.Tables[0].Rows[0]["DepartmentID"];
            }
            tvData.Nodes[0].ImageIndex = 0;
            tvData.Nodes[0].SelectedImageIndex = 0;
            // People are added before sub-departments, so under every department node the
            // employees come first.
            GetEmployee(tvData.Nodes[0].Tag.ToString(), tvData.Nodes[0]);
            ds.Dispose();
            FindChildNode(tvData.Nodes[0], tvData.Nodes[0].Tag.ToString());
            tvData.Nodes[0].Expand();
        }

        /// <summary>
        /// Depth-first walk of the department table. Each child department becomes a node tagged
        /// with its bare DepartmentID, gets its people, and is then searched for its own children.
        /// The walk ends only where a department has no children, so the ParentID links must not
        /// form a loop.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode, string ParentID)
        {
            DataSet ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + SqlText(ParentID) + "' order by DepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                tvData.Refresh();
                ds.Dispose();
                return;
            }
            TreeNode tnChildNode;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                tnChildNode = new TreeNode(dr["DepartmentID"] + "-" + dr["DepartmentName"]);
                tnChildNode.Tag = dr["DepartmentID"];
                tnChildNode.ImageIndex = 0;
                tnChildNode.SelectedImageIndex = 0;
                ParentNode.Nodes.Add(tnChildNode);
                GetEmployee(dr["DepartmentID"].ToString(), tnChildNode);
                FindChildNode(tnChildNode, dr["DepartmentID"].ToString());
            }
            ds.Dispose();
        }

        /// <summary>
        /// Adds a department's people as image-1 nodes. Only rows with a CardID that is not null,
        /// not empty and not '00000000', and with Status not 'X', are added. The image index is how
        /// the counting, saving and menu code tells a person from a department or group.
        /// </summary>
        private void GetEmployee(string DepartmentID, TreeNode ParentNode)
        {
            string strSql = "Select Account,CardID,EmployeeID,EmployeeName from sEmployee ";
            strSql += " Where DepartmentID = '" + SqlText(DepartmentID) + "' ";
            strSql += " And CardID is not null and CardID <> '00000000' and CardID <> '' ";
            strSql += " And Status <> 'X' Order by EmployeeID";
            DataSet ds = dal.GetDataSet(strSql);
            TreeNode tmpNode;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                tmpNode = new TreeNode(dr["EmployeeID"] + "-" + dr["EmployeeName"]);
                // The "Account-CardID" tag is split by every per-person handler: part 0 goes into
                // SQL unquoted, and part 1 goes in quoted through SqlText.
                tmpNode.Tag = dr["Account"] + "-" + dr["CardID"];
                tmpNode.ImageIndex = 1;
                tmpNode.SelectedImageIndex = 1;
                ParentNode.Nodes.Add(tmpNode);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Makes a value usable inside a quoted SQL literal. A null object becomes an empty string,
        /// and each single quote is doubled, so O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma list into a list of numbers only. Each part is trimmed, and only parts
        /// that parse as long are kept. For example " 3, x,12," becomes "3,12". If no part parses,
        /// the result is empty, and GetGroup checks for that before building its IN clause.
        /// </summary>
        private static string SqlNumberList(string list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string part in list.Split(','))
            {
                long n;
                if (long.TryParse(part.Trim(), out n))
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(',');
                    }
                    sb.Append(n);
                }
            }
            return sb.ToString();
        }

        #region 节点选中
        /// <summary>
        /// Sets every descendant to the same state. Checked set from code raises AfterCheck with
        /// Action Unknown, which tvData_AfterCheck ignores, so this recursion has to reach the
        /// whole subtree itself.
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

        /// <summary>
        /// Acts only on user clicks, since code-driven checks arrive as Unknown. A node with
        /// children first cascades its state downward. Then each level from the node up to just
        /// below the root updates its parent. For example, unchecking the last checked child clears
        /// the parent, and the loop then re-evaluates the grandparent.
        /// </summary>
        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = SystemColors.WindowText;
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }

                if (e.Node.Parent != null)
                {
                    // Each pass moves one level up, so every ancestor is brought into line with
                    // its children before the loop stops under the root.
                    for (TreeNode tnNode = e.Node; tnNode.Parent != null; tnNode = tnNode.Parent)
                    {
                        //父节点动作
                        SetParentChecked(tnNode);
                    }
                }
            }
        }

        /// <summary>
        /// A checked node always checks its parent. An unchecked node clears the parent, and the
        /// parent is checked again if any other direct child is still checked. Only direct siblings
        /// are looked at, not deeper descendants.
        /// </summary>
        private void SetParentChecked(TreeNode tn)
        {
            //判断结点的父节点不为空
            if (tn.Parent != null)
            {
                //根据 tn 结点设置 tn.Parent
                if (tn.Checked)
                {

                    tn.Parent.Checked = true;
                }
                else
                {
                    //设置设置 tn.Parent ,检查 tn.Parent的父节点否应该是非选中状态；
                    tn.Parent.Checked = false;
                    foreach (TreeNode tnc in tn.Parent.Nodes)
                    {
                        if (tnc.Checked && tnc != tn)
                        {
                            tn.Parent.Checked = true;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Code 1 means free passage; dgData_DataBindingComplete shows it as 自由通行.
        /// </summary>
        private void btnAllow_Click(object sender, EventArgs e)
        {
            InsertData(1, false);
        }

        /// <summary>
        /// Appends the Tag and a trailing comma for every checked person node below ParentNode, at
        /// any depth, to the string passed by reference. ParentNode itself is not tested.
        /// </summary>
        private void GetEmployeeList(ref string EmployeeList, TreeNode ParentNode)
        {
            foreach (TreeNode tnData in ParentNode.Nodes)
            {
                if (tnData.Checked && tnData.ImageIndex == 1)
                {
                    EmployeeList = EmployeeList + tnData.Tag + ",";
                }
                if (tnData.Nodes.Count > 0)
                {
                    GetEmployeeList(ref EmployeeList, tnData);
                }
            }
        }

        /// <summary>
        /// Walks the same way as GetSelectedNodeCount and writes each checked person through
        /// SaveWarrantS. Because AfterCheck keeps ancestors checked, the people reached here match
        /// the ones InsertData counted under checked roots.
        /// </summary>
        private void SaveWarrant(TreeNode ParentNode, int xWarrant, bool FirstCard, int TimeNum)
        {
            foreach (TreeNode tnData in ParentNode.Nodes)
            {
                if (tnData.Checked && tnData.ImageIndex == 1)
                {
                    SaveWarrantS(tnData, xWarrant, FirstCard, TimeNum);
                }
                if (tnData.Nodes.Count > 0)
                {
                    SaveWarrant(tnData, xWarrant, FirstCard, TimeNum);
                }
            }
        }

        /// <summary>
        /// Counts checked person nodes (image 1) at any depth below ParentNode, leaving ParentNode
        /// itself out. For example, a department holding two checked people and one unchecked
        /// person gives 2.
        /// </summary>
        private int GetSelectedNodeCount(TreeNode ParentNode)
        {
            int SelectedNodeCount = 0;
            foreach (TreeNode tnData in ParentNode.Nodes)
            {
                if (tnData.Checked && tnData.ImageIndex == 1)
                {
                    SelectedNodeCount++;
                }
                if (tnData.Nodes.Count > 0)
                {
                    SelectedNodeCount += GetSelectedNodeCount(tnData);
                }
            }
            return SelectedNodeCount;
        }

        /// <summary>
        /// Warrant codes are 0 for no entry, 1 for free entry and 2 for a time segment. The method
        /// validates the selection, marks the current top ID, writes the rows, shows only the new
        /// rows and offers to sync. It returns early with a message when no person or no door is
        /// selected.
        /// </summary>
        private void InsertData(int Warrant,bool FirstCard)
        {
            int SaveCount = 0;
            if (tvData.CheckBoxes == true)
            {
                foreach (TreeNode tnData in tvData.Nodes)
                {
                    if (tnData.Checked == true)
                    {
                        // Only people under checked roots are counted; an unchecked root adds
                        // nothing to SaveCount.
                        SaveCount += GetSelectedNodeCount(tnData);
                    }
                }
            }
            else if (tvData.SelectedNode != null)
            {
                SaveCount++;
            }

            if (SaveCount == 0)
            {
                MessageBox.Show("请选择待设置权限的人员或组信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
             }
            if (lvDoor.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择门信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            int CurrMaxID = 0;
            // The top ID is the mark that GetData later filters on; an empty table gives 0. The
            // display relies on new rows getting IDs above the mark. For example, with a mark of
            // 120 and six rows saved, the grid shows IDs 121 to 126.
            DataSet dsT = dal.GetDataSet("Select Top 1 * from mWarrant Order by ID desc");
            if (dsT.Tables[0].Rows.Count > 0)
            {
                CurrMaxID = Convert.ToInt32(dsT.Tables[0].Rows[0]["ID"]);
            }
            dsT.Dispose();

            // Keeps the mark on the grid as well as in CurrMaxID.
            dgData.Tag = CurrMaxID;

            // For code 2 the segment number comes from txtTimeArea, which only the pickers fill,
            // so callers pass 2 only once it holds a number. For codes 0 and 1, TimeNum is simply
            // the code itself.
            int TimeNum = Warrant == 2 ? Convert.ToInt32(txtTimeArea.Text) : Warrant;

            // One step per door per person, matching the increments in SaveWarrantS. For example,
            // 3 doors and 4 people give 12 steps.
            tsProcess.Maximum = lvDoor.SelectedItems.Count * SaveCount;
            tsProcess.Value = 0;
            // The minute hint uses integer division plus one: 12 steps give 1, and 25000 steps
            // give 3.
            tsInfo.Text = "正在保存权限……如果假死，给它[" + (tsProcess.Maximum / 10000+1) + "]分钟活过来的时间。";
            // Painting now is needed because the save loop that follows runs on the UI thread and
            // blocks further repaints.
            statusStrip1.Refresh();
            foreach (TreeNode tnData in tvData.Nodes)
            {
                SaveWarrant(tnData, Warrant, FirstCard, TimeNum);
            }
            this.Text = "权限设置";
            tsInfo.Text = "正在获取保存的权限信息，请稍候……";
            GetData(CurrMaxID);
            // Answering Yes runs the same code as the sync button, which may close this form
            // through DialogResult.
            if (MessageBox.Show("权限保存完毕！需要立即同步权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                btnInstep_Click(new Object(), new EventArgs());
            }
            btnInstep.Visible = true;
            tsInfo.Text = "";
            tsProcess.Value = 0;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes one person's rows for every selected door. Account goes in unquoted and CardID
        /// goes in quoted. Any exception is shown in a message box; it stops the remaining doors
        /// for this person, but the walk in SaveWarrant carries on with the next person.
        /// </summary>
        private void SaveWarrantS(TreeNode tnNode,  int xWarrant, bool FirstCard, int TimeNum)
        {
            try
            {
                // For example, a tag "57-12345678" gives Account 57 and CardID 12345678.
                string Account = tnNode.Tag.ToString().Split('-')[0];
                string CardID = SqlText(tnNode.Tag.ToString().Split('-')[1]);
                if (enClearWarrant == true)
                {
                    // All of this person's existing rows are retired first, so after the loop only
                    // the doors chosen in this run stay active.
                    dal.ExecSQL("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 where Account = " + Account + " and CardID = '" + CardID + "'");
                }
                string TerminalNum;
                string DoorNum;
                foreach (ListViewItem lvi in lvDoor.SelectedItems)
                {
                    TerminalNum = lvi.Tag.ToString().Split('-')[0];
                    DoorNum = lvi.Tag.ToString().Split('-')[1];
                    tsInfo.Text = "正在处理 <" + lvi.Text.Replace("\r\n", "-") + "> 的权限信息……";
                    string[] tmpSQL = new string[3];
                    // The batch deletes any row for this person and door, inserts the new one with
                    // dFlag 0 and enDelete 0, then sets dFlag 0 on every row with this card on the
                    // same terminal. FirstCard is stored as 0 or 1.
                    tmpSQL[0] = "Delete from mWarrant Where Account = " + Account + " and CardID = '" + CardID + "' and TerminalNum = " + TerminalNum + " and DoorNum = " + DoorNum;
                    tmpSQL[1] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,FirstCard,enDelete) Values(" + Account + ",'" + CardID + "'," + TerminalNum + "," + DoorNum + "," + TimeNum + "," + xWarrant + ",0," + Convert.ToInt32(FirstCard) + ",0)";
                    tmpSQL[2] = "Update mWarrant Set dFlag = 0 Where CardID = '" + CardID + "' and TerminalNum = " + TerminalNum;
                    dal.ExecSQL(tmpSQL);
                     // Advances once per door, in step with the Maximum set in InsertData, and the
                     // title shows the done/total count.
                     tsProcess.Value++;
                    this.Text = "权限设置 [" + tsProcess.Value + "/" + tsProcess.Maximum + "]";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n建议清除数据库内当前控制器权限再重试！", "出错提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Loads rows with ID greater than the mark. In department mode it reads vWarrant limited
        /// to Account &gt; 0; in group mode it reads vGroupWarrant. Turning off AutoGenerateColumns
        /// means only the designer columns appear, matched by DataPropertyName. Binding then fires
        /// DataBindingComplete, which fills 序号 and 权限.
        /// </summary>
        private void GetData(int ID)
        {
            string StrSql = "Select * from vWarrant Where ID > " + ID + " and Account >0 Order by ID";
            // The view mode lives only in these menu item colours: GradientActiveCaption marks the
            // active mode.
            if (mnuPerGroup.ForeColor == SystemColors.GradientActiveCaption)
            {
                StrSql = "Select * from vGroupWarrant Where ID > " + ID + "  Order by ID";
            }
            DataSet ds = dal.GetDataSet(StrSql);
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        /// <summary>
        /// Code 0 means no entry, shown as 禁止通行.
        /// </summary>
        private void btnDisable_Click(object sender, EventArgs e)
        {
            InsertData(0, false);
        }

        /// <summary>
        /// If a segment is already entered, the user is asked to use it. Declining, or an empty
        /// box, opens frmTimeList. A CurrTimeNum above 0 means a segment was picked; it is stored
        /// and confirmed again before saving with code 2.
        /// </summary>
        private void btnTime_Click(object sender, EventArgs e)
        {
            if (txtTimeArea.Text.Length > 0)
            {
                if (MessageBox.Show("已选择时段：" + txtTimeArea.Text + "\r\n\r\n以该时段设置权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InsertData(2, false);
                    return;
                }
            }
            frmTimeList F = new frmTimeList();
            F.ShowDialog();
            if (F.CurrTimeNum > 0)
            {
                txtTimeArea.Text = F.CurrTimeNum.ToString();
                if (MessageBox.Show("已选择时段：" + txtTimeArea.Text + "\r\n\r\n以该时段设置权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InsertData(2, false);
                }
            }
        }

        /// <summary>
        /// Every button click selects the node under the pointer, or nothing when the click misses.
        /// On a right click, the four per-person items are disabled and the menu is shown, and the
        /// items are then enabled for person nodes. Show returns at once, so these settings take
        /// effect in the open menu.
        /// </summary>
        private void tvData_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode tn = tvData.GetNodeAt(e.X, e.Y);
            tvData.SelectedNode = tn;
            if (e.Button == MouseButtons.Right)
            {
                mnuCopy.Enabled = false;
                mnuDelete.Enabled = false;
                mnuQuery.Enabled = false;
                mnuPaste.Enabled = false;
                cmMenu.Show((Control)sender, new Point(e.X, e.Y));
                if (tn == null)
                {
                    mnuReName.Enabled = false;
                    return;
                }
                mnuReName.Enabled = true;
                // Copy, paste, clear and query act on an Account-CardID tag, while department nodes
                // carry a bare DepartmentID. In department view only tags with a dash qualify; in
                // group view, where group tags are "0-GroupID", only employee nodes (image 1).
                if ((tn.Tag.ToString().Split('-').Length > 1 && mnuPerDepartment.ForeColor == SystemColors.GradientActiveCaption) ||
                    (tn.ImageIndex == 1 && mnuPerGroup.ForeColor == SystemColors.GradientActiveCaption))
                {
                    mnuCopy.Enabled = true;
                    mnuDelete.Enabled = true;
                    mnuQuery.Enabled = true;
                    // Paste becomes available only after mnuCopy has stored a source tag.
                    mnuPaste.Enabled = _CopyTag.Length > 0;
                }

            }
        }

        /// <summary>
        /// Switches the mode marker to department view and rebuilds the tree with checkboxes.
        /// </summary>
        private void mnuPerDepartment_Click(object sender, EventArgs e)
        {
            mnuPerDepartment.ForeColor = SystemColors.GradientActiveCaption;
            mnuPerGroup.ForeColor = SystemColors.ControlText;
            tvData.CheckBoxes = true ;
            GetDepartment();
        }

        /// <summary>
        /// Switches the mode marker to group view and rebuilds the group tree.
        /// </summary>
        private void mnuPerGroup_Click(object sender, EventArgs e)
        {
            mnuPerDepartment.ForeColor = SystemColors.ControlText;
            mnuPerGroup.ForeColor = SystemColors.GradientActiveCaption;
            GetGroup();
        }

        /// <summary>
        /// Builds a flat list of every door group, sorted by name, with both Tag and Name holding
        /// DoorGroupID. GetRootGroup builds a nested tree whose Tag holds the member list instead,
        /// so handlers that must work on either tree read Name.
        /// </summary>
        private void GetDoorGroup()
        {
            tvGroupDoor.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor Order by DoorGroupName");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                TreeNode tn = new TreeNode(ds.Tables[0].Rows[i]["DoorGroupName"].ToString());
                tn.Tag = ds.Tables[0].Rows[i]["DoorGroupID"].ToString();
                // The ID is the node's Name too, as in GetRootGroup, where the handlers read it.
                tn.Name = tn.Tag.ToString();
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 0;
                tvGroupDoor.Nodes.Add(tn);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Builds one root per group, tagged "0-GroupID", with its members as person nodes. When
        /// there are no groups, the cleared tree tells timer1_Tick to fall back to departments.
        /// Members come from GroupMember account numbers, with no card or status filter. For
        /// example, "5,9" becomes IN (5,9).
        /// </summary>
        private void GetGroup()
        {
            tvData.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sGroup Order by GroupName");
            if (ds.Tables[0].Rows.Count <= 0)
            {
                return;
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string GroupName = dr["GroupName"].ToString();
                string GroupMember = dr["GroupMember"].ToString();
                TreeNode tn = new TreeNode(GroupName);
                tn.Tag = "0-" + dr["GroupID"];
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 0;
                tvData.Nodes.Add(tn);
                // Cleaning the list first keeps anything that is not a number out of the IN
                // clause, and an empty result skips the query.
                GroupMember = SqlNumberList(GroupMember);
                if (GroupMember.Length > 0)
                {
                    DataSet dsE = dal.GetDataSet("Select Account,CardID,EmployeeID,EmployeeName from sEmployee Where Account in (" + GroupMember + ") order by EmployeeID");
                    foreach (DataRow drE in dsE.Tables[0].Rows)
                    {
                        TreeNode tnE = new TreeNode(drE["EmployeeID"] + "-" + drE["EmployeeName"]);
                        tnE.Tag = drE["Account"] + "-" + drE["CardID"];
                        tnE.ImageIndex = 1;
                        tnE.SelectedImageIndex = 1;
                        tn.Nodes.Add(tnE);
                    }
                    dsE.Dispose();
                }
            }
            ds.Dispose();
        }

        /// <summary>
        /// In group mode, passes the selected group's name to frmGroup; for a person node, that is
        /// its parent group. Whatever the dialog did, the tree is then switched to group mode and
        /// rebuilt.
        /// </summary>
        private void mnuGroup_Click(object sender, EventArgs e)
        {
            frmGroup F = new frmGroup();
            if (tvData.SelectedNode != null && mnuPerGroup.ForeColor == SystemColors.GradientActiveCaption)
            {
                if (tvData.SelectedNode.Parent == null)
                {
                    F.CurrGroupName = tvData.SelectedNode.Text;
                }
                else
                {
                    F.CurrGroupName = tvData.SelectedNode.Parent.Text;
                }
            }
            F.ShowDialog();
            mnuPerDepartment.ForeColor = SystemColors.ControlText;
            mnuPerGroup.ForeColor = SystemColors.GradientActiveCaption;
            GetGroup();
        }

        private void tvData_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null Label means the edit ended without any change.
            if (e.Label == null)
            {
                return;
            }
            TreeNode tn = e.Node;
            if (e.Label.Trim().Equals(""))
            {
                MessageBox.Show("请填写节点名称！", "重命名",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                tvData.SelectedNode = e.Node;
                e.CancelEdit = true;
                return;
            }
            // The name saved is the text after the last '-', since node text reads "ID-Name". For
            // example, "0012-Zhang" saves "Zhang". Split always returns at least one element, so
            // text without a '-' is kept whole.
            string NewValue = e.Label.Trim();
            if (NewValue.Split('-').Length>0)
            {
                NewValue = NewValue.Split('-')[NewValue.Split('-').Length - 1];
            }
            NewValue = NewValue.Replace("'", "''");
            //部门节点重命名
            if (tn.Tag.ToString().Split('-').Length == 1)
            {
                dal.UpdateRecordset("Update sDepartment Set DepartmentName = '" + NewValue + "' Where DepartmentID = '" + SqlText(tn.Tag) + "'");
            }
            else if (tn.Tag.ToString().Split('-')[0].Equals("0"))
            {
                dal.UpdateRecordset("Update sGroup Set GroupName = '" + NewValue + "' Where GroupID = " + tn.Tag.ToString().Split('-')[1]);
            }
            else
            {
                dal.UpdateRecordset("Update sEmployee Set EmployeeName = '" + NewValue + "' Where Account = " + tn.Tag.ToString().Split('-')[0]);
            }
            return;

        }

        /// <summary>
        /// Every typed key is swallowed, so the box holds only numbers set by the pickers, which
        /// InsertData can convert.
        /// </summary>
        private void txtTimeArea_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Opens the segment picker; cancelling, or a CurrTimeNum of 0, leaves the current text as
        /// it is.
        /// </summary>
        private void txtTimeArea_DoubleClick(object sender, EventArgs e)
        {
            frmTimeList F = new frmTimeList();
            F.ShowDialog();
            if (F.CurrTimeNum > 0)
            {
                txtTimeArea.Text = F.CurrTimeNum.ToString();
            }
        }

        /// <summary>
        /// Numbers the rows from 1 and fills the unbound 权限 column from Warrant. "0" and "1" get
        /// fixed labels, and any other code shows its TimeNum; for example, Warrant 2 with TimeNum
        /// 3 gives 按时段3通行. This runs on every bind, so the numbering restarts each time.
        /// </summary>
        private void dgData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgData.RowCount; i++)
            {
                dgData.Rows[i].Cells["colSnr"].Value = (i+1).ToString();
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

        private void mnuReName_Click(object sender, EventArgs e)
        {
            // Starts inline editing of the selected node; the new name is handled in
            // tvData_AfterLabelEdit.
            tvData.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Only a click in the last column, the 撤消 image column, does anything. The row is retired
        /// by ID after a role check and a confirmation. The cell is updated in place without a
        /// reload, so the other cells keep their old values until the next query.
        /// </summary>
        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgData.CurrentCell == null)
            {
                return;
            }
            if (dgData.CurrentCell.ColumnIndex == dgData.ColumnCount -1)
            {
                if (frmLogin.GetOperaRole() == (int)IxroTia.frmLogin.OperaRole.poDepartmentOffer)
                {
                    MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                DialogResult DR = MessageBox.Show("确定删除此条权限信息吗？", "删除权限", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DR == DialogResult.No)
                {
                    return;
                }
                int ID = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);
                dal.UpdateRecordset("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where ID = " + ID);
                dgData.CurrentRow.Cells["权限"].Value = "禁止通行";
            }
        }

        /// <summary>
        /// A right click on a row adds that row to the selection and opens the delete menu. Clicks
        /// on headers or empty space do nothing.
        /// </summary>
        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = dgData.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dgData.Rows[hit.RowIndex].Selected = true;
                    cmWarrant.Show((Control)sender, new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Retires every selected row by ID in one batch and relabels each row locally. Cancel
        /// leaves everything unchanged. For the department-offer role, timer1_Tick disables this
        /// item.
        /// </summary>
        private void mnuDeleteWarrant_Click(object sender, EventArgs e)
        {
            DialogResult DR = MessageBox.Show("确定删除选定权限信息吗？", "删除权限", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (DR == DialogResult.Cancel)
            {
                return;
            }
            string[] SQL = new string[dgData.SelectedRows.Count];
            for (int i = 0; i < dgData.SelectedRows.Count; i++)
            {
                int ID = Convert.ToInt32(dgData.SelectedRows[i].Cells["ID"].Value);
                SQL[i] = "Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where ID = " + ID;
                dgData.SelectedRows[i].Cells["权限"].Value = "禁止通行";
            }
            dal.ExecSQL(SQL);
        }

        /// <summary>
        /// Stores the selected person's "Account-CardID" as the paste source. The department-offer
        /// role is refused.
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (frmLogin.GetOperaRole() == (int)IxroTia.frmLogin.OperaRole.poDepartmentOffer)
            {
                MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _CopyTag = tvData.SelectedNode.Tag.ToString();
            mnuPaste.Enabled = true;
        }

        /// <summary>
        /// Gives the selected person a copy of the source's active rows. The target's rows are all
        /// retired first. Its rows on any terminal the source uses are then removed, and copies of
        /// the source rows with enDelete 0 are inserted with the target's Account and CardID and
        /// dFlag 0. For example, if the target has terminals 1 and 2 and the source has 2 and 3,
        /// the target's terminal-1 rows stay retired, and copies for terminals 2 and 3 are added.
        /// </summary>
        private void mnuPaste_Click(object sender, EventArgs e)
        {
            string Account = tvData.SelectedNode.Tag.ToString().Split('-')[0];
            string CardID = SqlText(tvData.SelectedNode.Tag.ToString().Split('-')[1]);
            string CopyCardID = SqlText(_CopyTag.Split('-')[1]);

            string[] sql = new string[3];
            sql[0] = "Update mWarrant Set Warrant = 0,enDelete = 1,dFlag = 0 Where Account = " + Account + " and CardID = '" + CardID + "'";
            sql[1] = "Delete from mWarrant Where Account = " + Account + " and CardID = '" + CardID + "' and TerminalNum in ";
            sql[1]+= "( Select TerminalNum from mWarrant Where Account = " + _CopyTag.Split('-')[0] + " and CardID = '" + CopyCardID + "')";
            sql[2] = " Select " + Account + ",'" + CardID + "',TerminalNum,DoorNum,TimeNum,Warrant,0,0 from mWarrant Where Account = " + _CopyTag.Split('-')[0] + " and CardID = '" + CopyCardID + "' and enDelete = 0";
            sql[2] = "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,TimeNum,Warrant,dFlag,enDelete) " + sql[2];
            // A positive result reports success and re-queries the target; otherwise the user is
            // told that nothing was copied.
            if (dal.ExecSQL(sql) > 0)
            {
                MessageBox.Show("权限复制成功！", "粘贴权限", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mnuQuery_Click(sender, e);
                return;
            }
            MessageBox.Show("没有权限信息被复制！","粘贴权限",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Retires every row of the selected person after a role check and a confirmation, reports
        /// the count from UpdateRecordset, and re-queries so the rows show as no entry.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (frmLogin.GetOperaRole() == (int)IxroTia.frmLogin.OperaRole.poDepartmentOffer)
            {
                MessageBox.Show("你没有权限！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定清除当前人员的权限设置吗？", "清除权限", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            string Account = tvData.SelectedNode.Tag.ToString().Split('-')[0];
            string CardID = SqlText(tvData.SelectedNode.Tag.ToString().Split('-')[1]);
            int ReturnData = dal.UpdateRecordset("Update mWarrant Set Warrant = 0,dFlag = 0,enDelete = 1 Where Account = " + Account + " and CardID = '" + CardID + "'");
            MessageBox.Show("共清除 " + ReturnData + " 条权限信息！清除权限需要重新同步控制器权限。", "清除权限", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mnuQuery_Click(sender, e);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only unbinds the grid; the database is not touched.
            dgData.DataSource = null;
        }

        /// <summary>
        /// Shows all vWarrant rows for the selected person, even in group mode. The tag must hold a
        /// dash, which is why tvData_MouseDown enables this item only for such nodes.
        /// </summary>
        private void mnuQuery_Click(object sender, EventArgs e)
        {
            string Account = tvData.SelectedNode.Tag.ToString().Split('-')[0];
            string CardID = SqlText(tvData.SelectedNode.Tag.ToString().Split('-')[1]);
            string StrSql = "Select * from vWarrant Where Account = " + Account + " and CardID = '" + CardID + "' and Account >0 Order by Account,CardID";
            DataSet ds = dal.GetDataSet(StrSql);
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        private void btnInstep_Click(object sender, EventArgs e)
        {
            
            if (lvDoor.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择门信息！", "权限设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Builds the terminal list from the selected doors, starting with the first door's
            // terminal. Each later terminal is appended unless its text already occurs in the
            // list. For example, doors 10001-1, 10001-2 and 10002-1 give "10001,10002".
            _TerminalNumList = lvDoor.SelectedItems[0].Tag.ToString().Split('-')[0];
            for (int i = 1; i < lvDoor.SelectedItems.Count; i++)
            {
                string TmpVal = lvDoor.SelectedItems[i].Tag.ToString().Split('-')[0];
                if (_TerminalNumList.IndexOf(TmpVal)<0)
                {
                    _TerminalNumList = _TerminalNumList + "," + TmpVal;
                }
            }
            if (enClearWarrant == true)
            {
                // With enClearWarrant on, every terminal holding retired rows is appended too, so
                // their removals reach the controllers; these entries are not checked for repeats.
                DataSet dsTerminal = dal.GetDataSet("Select Distinct(TerminalNum) as TerminalNum from mWarrant Where enDelete <> 0");
                for (int i = 0; i < dsTerminal.Tables[0].Rows.Count; i++)
                {
                    _TerminalNumList = _TerminalNumList + "," + dsTerminal.Tables[0].Rows[i]["TerminalNum"];
                }
                dsTerminal.Dispose();
            }
            // Yes (incremental) sets DialogResult OK, which closes this modal form with the list
            // available through TerminalNumList. No (full) marks every row on those terminals as
            // unsynced and then clears each listed controller directly.
            if (MessageBox.Show("增量同步权限请点击“是”\r\n重新同步全部权限请点击“否”\r\n请选择！", "同步权限选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                dal.UpdateRecordset("Update mWarrant Set dFlag = 0 Where TerminalNum in (" + _TerminalNumList + ")");
                for (int i = 0; i < _TerminalNumList.Split(',').Length; i++)
                {
                    // Each list entry is cut to its first five characters before being converted
                    // to a terminal number.
                    ClearInnerWarrant2013(Convert.ToInt32(_TerminalNumList.Split(',')[i].Substring(0, 5)));
                }
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sends a fixed frame, built by csjTrade.Encoder, to one terminal. A tComID that is a
        /// valid IP is reached by socket on PortNum. Anything else is used as a serial port number,
        /// with the first comma part of BaudRate as the speed; for example, "9600,n,8,1" gives
        /// 9600. A decoded reply of "0533" sets DialogResult OK, any other reply sets Cancel, and
        /// no reply leaves it unchanged.
        /// </summary>
        private void ClearInnerWarrant2013(int pTerminalNum)
        {
            byte[] ReceiveBuffer = null;
            gFunction.Trade csjTrade = new gFunction.Trade();
            DataSet ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + pTerminalNum);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                pTerminalNum = Convert.ToInt32(pTerminalNum.ToString().Substring(0, 5));
                if (gFunction.Match.IsValidIP(dr["tComID"].ToString()))
                {
                    MyTrans2013.ToSocket tmpComm = new MyTrans2013.ToSocket();
                    if (tmpComm.csjConnectSocket(dr["tComID"].ToString(), Convert.ToInt32(dr["PortNum"])))
                    {
                        ReceiveBuffer = tmpComm.csjSendTrans(pTerminalNum, csjTrade.Encoder(pTerminalNum, 18, 0, null), 3);
                        tmpComm.csjDisConnectSocket();
                    }
                }
                else
                {
                    MyTrans2013.ToCom tmpComm = new MyTrans2013.ToCom();
                    if (tmpComm.ComOpen(Convert.ToInt32(dr["tComID"]), Convert.ToInt32(dr["BaudRate"].ToString().Split(',')[0]), 1000))
                    {
                        ReceiveBuffer = tmpComm.SendMsg(csjTrade.Encoder(pTerminalNum, 18, 0, null), 3);
                    }
                }
            }
            ds.Dispose();
            if (ReceiveBuffer != null)
            {
                string ReturnCode = csjTrade.Decoder(ReceiveBuffer, pTerminalNum, ref ReceiveBuffer);
                if (ReturnCode.Equals("0533"))
                {
                    // Setting DialogResult only marks the modal form to close once the handler
                    // returns. When several terminals are cleared in one loop, the last terminal
                    // that replied decides the result.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        private void btnFirstCard_Click(object sender, EventArgs e)
        {
            // Code 1, free entry, with the FirstCard flag stored as 1.
            InsertData(1, true);
        }

        /// <summary>
        /// Takes the first sEmployee row whose name, CardID or EmployeeID equals the text, and
        /// looks for its "Account-CardID" tag under the first root node only. In group view, people
        /// in later groups are not found. A match expands the whole tree and focuses the node.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearchInfo.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入查询条件，可以是编号、卡号或者姓名！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (tvData.Nodes.Count == 0)
            {
                MessageBox.Show("没有可定位的人员信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string Filter = txtSearchInfo.Text.Trim().Replace("'", "''");
            DataSet ds = dal.GetDataSet("Select Account,CardID from sEmployee Where EmployeeName = '" + Filter + "' OR CardID = '" + Filter + "' OR EmployeeID = '" + Filter + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                string tmpTag = ds.Tables[0].Rows[0]["Account"] + "-" + ds.Tables[0].Rows[0]["CardID"];
                TreeNode funTreeNode = GetDestineNode(tvData.Nodes[0], tmpTag);
                if (funTreeNode != null)
                {
                    tvData.ExpandAll();
                    tvData.SelectedNode = funTreeNode;
                    tvData.Focus();
                }
                else
                {
                    MessageBox.Show("没有符合查询条件的信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("没有符合查询条件的信息！", "查询信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Depth-first, pre-order search that returns the first node whose Tag equals NodeTag,
        /// starting with tnData itself. It returns null when nothing matches.
        /// </summary>
        private TreeNode GetDestineNode(TreeNode tnData, string NodeTag)
        {
            if (tnData.Tag.ToString().Equals(NodeTag))
            {
                return tnData;
            }
            foreach (TreeNode tn in tnData.Nodes)
            {
                if (tn.Tag.ToString().Equals(NodeTag))
                {
                    return tn;
                }
                if (tn.Nodes.Count > 0)
                {
                    TreeNode tnd = GetDestineNode(tn, NodeTag);
                    if (tnd != null)
                    {
                        return tnd;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs once: the timer stops itself first, so the form can appear before the slow loads
        /// begin. The department-offer role gets its editing controls hidden. Groups are loaded
        /// first. The door list is filled only when no door-group tree was built. Department view
        /// is used only when there are no groups.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            this.Text = this.Text + " > 正在加载信息，请稍候……";
            if (frmLogin.GetOperaRole() == (int)IxroTia.frmLogin.OperaRole.poDepartmentOffer)
            {
                btnTime.Visible = false;
                btnAllow.Visible = false;
                btnDisable.Visible = false;
                btnFirstCard.Visible = false;
                btnInstep.Visible = false;
                mnuCopy.Visible = false;
                mnuDelete.Visible = false;
                mnuPaste.Visible = false;
                mnuDeleteWarrant.Enabled = false;
                tvData.LabelEdit = false;
                mnuReName.Visible = false;
            }
            gFunction.NormalFunction NF = new gFunction.NormalFunction();
            // For version strings starting with either prefix, only the captions of two menu items
            // change.
            if (NF.GetVersion().StartsWith("1111") || NF.GetVersion().StartsWith("9999"))
            {
                mnuPerDepartment.Text = "按物业列表";
                mnuGroup.Text = "住户分组";
            }
            GetGroup();
            tvData.Refresh();
            if (NF.HaveGroupDoor())
            {
                GetRootGroup();
                tvGroupDoor.Refresh();
            }
            else
            {
                tvGroupDoor.Enabled = false;
            }
            if (tvGroupDoor.Nodes.Count == 0)
            {
                GetDoors();
                lvDoor.Refresh();
            }
            if (tvData.Nodes.Count == 0)
            {
                DataSet ds = dal.GetDataSet("Select Count(*) from sEmployee");
                // Above 10000 employees, No still builds the full department tree, while Yes opens
                // frmQueryCondition and leaves tvData empty for btnGetEmployee to fill.
                if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 10000)
                {
                    if (MessageBox.Show("系统内人员数量过万，建议采用自定义选择人员进行权限设置。\r\n\r\n自定义选择“是”,照常显示请按“否”", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        GetDepartment();
                    }
                    else
                    {
                        IxroTia.Report.frmQueryCondition F = new Report.frmQueryCondition();
                        F.ShowDialog();
                    }
                }
                else
                {
                    GetDepartment();
                }
                ds.Dispose();
            }
            else
            {
                // Groups exist, so the marker switches to group mode to match what GetGroup
                // loaded.
                mnuPerDepartment.ForeColor = SystemColors.ControlText;
                mnuPerGroup.ForeColor = SystemColors.GradientActiveCaption;
            }
            this.Text = this.Text.Replace(" > 正在加载信息，请稍候……", "");
            Cursor.Current = Cursors.Default; 
        }

        /// <summary>
        /// Lists every vWarrant row with Account &gt; 0 for the selected doors. The doors' "T-D"
        /// tags are compared against cstr(TerminalNum) + '-' + cstr(DoorNum). For example, two
        /// doors give ('10001-1','10001-2'). With nothing selected the handler returns without
        /// querying.
        /// </summary>
        private void menuQueryDoorWarrant_Click(object sender, EventArgs e)
        {
            string filter = "";
            for (int i = 0; i < lvDoor.SelectedItems.Count; i++)
            {
                filter += "'" + lvDoor.SelectedItems[i].Tag + "',";
            }
            if (filter.Length > 0)
            {
                filter = filter.Substring(0, filter.Length - 1);
            }
            if (filter.Length == 0)
            {
                return;
            }
            string strSql = "Select * from vWarrant Where (cstr(TerminalNum) + '-' + cstr(DoorNum)) in (" + filter + ") and Account>0 Order by Account,CardID";
            // On the database type that isNet_DataBase detects, cstr is called with the dbo
            // prefix.
            if (gFunction.Reg.isNet_DataBase())
            {
                strSql = strSql.Replace("cstr", "dbo.cstr");
            }
            DataSet ds = dal.GetDataSet(strSql);
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        /// <summary>
        /// Opens the door menu on a right click, but only when the click is on an item or something
        /// is already selected, so the query always has doors to work with.
        /// </summary>
        private void lvDoor_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem iLvi = lvDoor.GetItemAt(e.X, e.Y);
            if (lvDoor.SelectedItems.Count <= 0 && iLvi == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                cmDoor.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Same flow as btnTime_Click, but the segment comes from frmExpandTimeList. It still saves
        /// with code 2, and the number goes into the same TimeNum column.
        /// </summary>
        private void btnExpandTime_Click(object sender, EventArgs e)
        {
            if (txtTimeArea.Text.Length > 0)
            {
                if (MessageBox.Show("已选择时段：" + txtTimeArea.Text + "\r\n\r\n以该时段设置权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InsertData(2, false);
                    return;
                }
            }
            frmExpandTimeList F = new frmExpandTimeList();
            F.ShowDialog();
            if (F.CurrTimeNum > 0)
            {
                txtTimeArea.Text = F.CurrTimeNum.ToString();
                if (MessageBox.Show("已选择时段：" + txtTimeArea.Text + "\r\n\r\n以该时段设置权限吗？", "权限设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InsertData(2, false);
                }
            }
        }

        /// <summary>
        /// A right click opens the group menu and leaves the selection alone. Any other click
        /// selects the node under the pointer and loads its doors by Name, which holds DoorGroupID
        /// in both tree builders.
        /// </summary>
        private void tvGroupDoor_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cmDoorGroup.Show((Control)sender, new Point(e.X, e.Y));
                return;
            }
            TreeNode tn = tvGroupDoor.GetNodeAt(e.X, e.Y);
            tvGroupDoor.SelectedNode = tn;
            if (tn != null)
            {
                GetCurrItems(tvGroupDoor.SelectedNode.Name);
            }
        }

        /// <summary>
        /// Replaces the door list with the members of one door group, all selected so that the
        /// permission buttons can use them at once. DoorGroupMember is a comma list of
        /// "TerminalNum-DoorNum"; for example, "10001-1,10001-2" becomes ('10001-1','10001-2'). An
        /// unknown group leaves the list empty.
        /// </summary>
        private void GetCurrItems(string DoorGroupID)
        {
            lvDoor.Items.Clear();
            string SQL = "Select * from sGroupDoor Where DoorGroupID = " + DoorGroupID;
            DataSet ds = dal.GetDataSet(SQL);
            if (ds.Tables[0].Rows.Count > 0)
            {
                string GroupMember = ds.Tables[0].Rows[0]["DoorGroupMember"].ToString();
                ds.Dispose();

                SQL = "Select sTerminal.TerminalNum,sTerminal.TerminalName,sDoor.DoorNum,sDoor.DoorName from sTerminal,sDoor ";
                SQL += " Where sTerminal.TerminalNum = sDoor.TerminalNum ";
                SQL += " and (cstr(sDoor.TerminalNum) + '-' + cstr(sDoor.DoorNum)) in ('" + SqlText(GroupMember).Replace(",", "','") + "')";
                SQL += " Order by sTerminal.TerminalNum,sDoor.DoorNum";
                if (gFunction.Reg.isNet_DataBase())
                {
                    SQL = SQL.Replace("cstr", "dbo.cstr");
                }
                ds = dal.GetDataSet(SQL);
                ListViewItem lvi;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lvi = lvDoor.Items.Add(dr["TerminalName"] + "\r\n" + dr["DoorName"], 1);
                    lvi.Tag = dr["TerminalNum"] + "-" + dr["DoorNum"];
                    lvi.ImageIndex = 0;
                    lvi.Selected = true;
                }
            }
            // This disposes whichever DataSet ds last held: the group row when no group matched,
            // or the door rows when one did.
            ds.Dispose();
        }

        /// <summary>
        /// Opens frmGroupDoor for a new group. On OK, the door list is cleared and the flat group
        /// list is rebuilt.
        /// </summary>
        private void tsNewGroup_Click(object sender, EventArgs e)
        {
            frmGroupDoor F = new frmGroupDoor();
            F.SetGroupName = ",";
            if (F.ShowDialog() == DialogResult.OK)
            {
                lvDoor.Items.Clear();
                GetDoorGroup();
                tvGroupDoor.Refresh();
            }
        }

        /// <summary>
        /// Rebuilds the nested group tree after the dialog closes, whatever the dialog returned.
        /// </summary>
        private void tsEditGroup_Click(object sender, EventArgs e)
        {
            frmGroupDoor F = new frmGroupDoor();
            F.ShowDialog();
            GetRootGroup();
        }

        /// <summary>
        /// Deletes the selected door group by its Name (its DoorGroupID). On success, the door list
        /// is cleared and the flat group list is rebuilt.
        /// </summary>
        private void tsDeleteGroup_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除组信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            if (dal.ExecSQL("Delete from sGroupDoor where DoorGroupID = " + tvGroupDoor.SelectedNode.Name) > 0)
            {
                MessageBox.Show("组删除成功！");
                lvDoor.Items.Clear();
                GetDoorGroup();
                tvGroupDoor.Refresh();
            }
        }

        /// <summary>
        /// Builds the door-group tree from groups with ParentGroupID 0, ordered by DoorGroupID.
        /// Nodes.Add(key, text) makes the ID the node's Name, and Tag holds the member list. Each
        /// subtree is filled recursively, and then everything is expanded.
        /// </summary>
        private void GetRootGroup()
        {
            tvGroupDoor.Nodes.Clear();
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = 0 order by DoorGroupID");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                TreeNode tn = tvGroupDoor.Nodes.Add(dr["DoorGroupID"].ToString(), dr["DoorGroupName"].ToString());
                tn.Tag = dr["DoorGroupMember"].ToString();
                tn.ImageIndex = 0;
                FindChildNode(tn);
            }
            ds.Dispose();
            tvGroupDoor.ExpandAll();
        }

        /// <summary>
        /// The door-group overload: it finds children whose ParentGroupID equals the node's Name
        /// and recurses into each. The walk ends only if ParentGroupID links form no loop.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode)
        {
            DataSet ds = dal.GetDataSet("Select * from sGroupDoor Where ParentGroupID = " + ParentNode.Name + " order by DoorGroupID");
            TreeNode tn;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                tn = ParentNode.Nodes.Add(dr["DoorGroupID"].ToString(), dr["DoorGroupName"].ToString());
                tn.Tag = dr["DoorGroupMember"];
                tn.ImageIndex = 0;
                FindChildNode(tn);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Same as 编辑组: edit groups in frmGroupDoor, then rebuild the nested tree.
        /// </summary>
        private void btnDeviceGroup_Click(object sender, EventArgs e)
        {
            frmGroupDoor F = new frmGroupDoor();
            F.ShowDialog();
            GetRootGroup();
        }

        private void tvData_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
			// Setting Checked from code arrives with Unknown, so the children are not unchecked.
			// The node's Tag serves as the department ID when its children are loaded, which
			// happens only while it has none, so a loaded subtree is not added twice.
			e.Node.Checked = false;
			if (e.Node.Nodes.Count == 0)
				FindChildNode(e.Node, e.Node.Tag.ToString());
			e.Node.Expand();
        }

        /// <summary>
        /// Adds people picked in frmEmployeeList under a single root whose text shows the running
        /// total. EmployeeList and EmployeeShowList are parallel comma lists, matched by index into
        /// tag and text. Each picked person becomes a checked image-1 node, so InsertData counts
        /// them under the checked root. For example, 3 people already listed plus 2 picked shows
        /// [5].
        /// </summary>
        private void btnGetEmployee_Click(object sender, EventArgs e)
        {
            Account.frmEmployeeList F = new Account.frmEmployeeList();
            Cursor.Current = Cursors.WaitCursor;
            DialogResult DR = F.ShowDialog();
            Cursor.Current = Cursors.Default;
            if (DR == DialogResult.OK)
            {
                string[]xAccount = F.EmployeeList.Split(',');
                string[] xAccountName = F.EmployeeShowList.Split(',');
                if (tvData.Nodes.Count == 0)
                {
                    tvData.Nodes.Add("共选取了 [" + xAccount.Length + "] 名人员信息");
                    // An empty tag: the root is no department, group or person, and the tree
                    // handlers read every node's tag.
                    tvData.Nodes[0].Tag = "";
                    tvData.Nodes[0].ImageIndex = 0;
                    tvData.Nodes[0].SelectedImageIndex = 0;
                    // Checking the root from code raises AfterCheck with Unknown, so nothing
                    // cascades; each child is checked on its own below.
                    tvData.Nodes[0].Checked = true;
                }
                else
                {
                    tvData.Nodes[0].Text = "共选取了 [" + (xAccount.Length+tvData.Nodes[0].Nodes.Count) + "] 名人员信息";
                }
                for (int i=0;i<xAccount.Length;i++)
                {
                    TreeNode tn = new TreeNode(xAccountName[i], 1, 1);
                    tn.Tag = xAccount[i];
                    tn.Checked = true;
                    tvData.Nodes[0].Nodes.Add(tn);
                }
                tvData.Nodes[0].ExpandAll();
            }
        }

        /// <summary>
        /// Empties only the tree shown on screen after confirmation; no data is changed.
        /// </summary>
        private void btnClearNodes_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定清除列表中的人员信息吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            tvData.Nodes.Clear();
        }

        private void tvData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Shows the selected node's text in the label above the tree.
            lblGroupName.Text = tvData.SelectedNode.Text;
        }
    }
}
