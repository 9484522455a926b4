/*
 * Issues or rewrites an access card for one account. The caller puts the card number, community
 * code, user number, name and account into AccessibleDescription and the card kind into
 * AccessibleName, and a one-shot timer loads them once the form is shown. The account's saved
 * permissions are expanded into a 5760-character '0'/'1' string (15 sectors × 48 bytes × 8 bits)
 * that checks the nodes of a department tree built recursively from sDepartment. Each node's text
 * ends in "[ReaderID]", and ReaderID N maps to bit N-1. On the button, the checked tree, or one
 * terminal number when checkboxes are off, is folded back into bits, hex-encoded, stored for user
 * cards and written to the card through the reader.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Net.NetworkInformation;
using ADODAL;
using MyReader;

namespace IxroTia.SCA_6730
{
    public partial class frmCardUser : Form
    {
        /// <summary>
        /// Switches between two modes. With checkboxes the tree marks many readers; without them
        /// the terminal box appears and a node click picks one reader number.
        /// </summary>
        public bool CheckBoxesMode
        {
            set 
            { 
                tvData.CheckBoxes = value;
                lblTerminalNum.Visible = !value;
                txtTerminalNum.Visible = !value;
            }
        }

        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        /// <summary>
        /// xCardID, xXQDM and xAccount are filled by timer1_Tick; for system cards
        /// btnSignCard_Click replaces xAccount with the padded terminal number.
        /// </summary>
        private string xCardID = "";
        private string xXQDM = "";
        private string xAccount = "";
        /// <summary>
        /// Permission bit string: character N-1 is '1' when reader N is granted.
        /// </summary>
        private string xSecData = "";
        

        public frmCardUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Quotes a value for a SQL string literal by doubling single quotes, e.g. "a'b" gives
        /// "a''b"; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Passes a value into SQL unquoted only if it parses as a long, e.g. " 42 " gives "42";
        /// null or "12a" gives "0", which then matches account 0.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long n;
            return long.TryParse(value, out n) ? value.Trim() : "0";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The designer enables the timer, so it fires after the form shows; disabling it first
            // makes this body run once.
            timer1.Enabled = false;

            // Needs at least five comma-separated fields (card number, community code, user
            // number, user name, account); with fewer, an IndexOutOfRangeException is thrown.
            xCardID = this.AccessibleDescription.Split(',')[0];
            txtCardID.Text = this.AccessibleDescription.Split(',')[0];
            xXQDM = this.AccessibleDescription.Split(',')[1];
            txtXQDM.Text = this.AccessibleDescription.Split(',')[1];
            txtEmployeeID.Text = this.AccessibleDescription.Split(',')[2];
            txtEmployeeName.Text = this.AccessibleDescription.Split(',')[3];
            xAccount = this.AccessibleDescription.Split(',')[4];
            // AccessibleName doubles as the card kind tested in btnSignCard_Click ("userCard",
            // "serviceCard", "systemCard") and as the button's icon key.
            btnSignCard.ImageKey = this.AccessibleName;

            // Repaints the filled boxes before the blocking database work below.
            this.Refresh();

            DataSet ds;
            ds = dal.GetDataSet("Select * from mAffirmData2014 Where Account = " + SqlNumber(xAccount));
            // Default is all denied when the account has no saved row.
            xSecData = "".PadRight(5760, '0');
            if (ds.Tables[0].Rows.Count > 0)
            {
                xSecData = "";
                byte[] yd;
                // Each Sec1Data..Sec15Data hex column becomes 48 bytes, each written as 8 bits
                // high bit first, e.g. 5 gives "00000101". This is the same order
                // btnSignCard_Click reads back 8 characters at a time.
                for (int i = 1; i <= 15; i++)
                {
                    yd = new byte[48];
                    DES.strHex2arrayByte(ds.Tables[0].Rows[0]["Sec" + i + "Data"].ToString(), ref yd);
                    for (int k = 0; k < yd.Length; k++)
                    {
                        xSecData += Convert.ToString(yd[k], 2).PadLeft(8, '0');
                    }
                }
            }
            ds.Dispose();

            Cursor.Current = Cursors.WaitCursor;
            tsInfo.Text = "正在读取门禁机结构图，请稍候……";
            this.Refresh();
            GetDepartment(xSecData);
            Cursor.Current = Cursors.Default;
            tsInfo.Text = "";
        }

        /// <summary>
        /// Rebuilds the tree from the root. Only the first row with ParentID '000' becomes the
        /// root; if there is none, a '001' root with ReaderID 1 is inserted and left unchecked.
        /// </summary>
        private void GetDepartment(string xSecData)
        {
            tvData.Nodes.Clear();

            DataSet ds;
            ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '000' order by DepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                dal.UpdateRecordset("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values('001','总部','000',1)");
                tvData.Nodes.Add("总部[1]");
                tvData.Nodes[0].Tag = "001";
            }
            else
            {
                tvData.Nodes.Add(ds.Tables[0].Rows[0]["DepartmentName"] + "[" + ds.Tables[0].Rows[0]["ReaderID"] + "]");
                tvData.Nodes[0].Tag = ds.Tables[0].Rows[0]["DepartmentID"];

                int ReaderID = Convert.ToInt32(ds.Tables[0].Rows[0]["ReaderID"]);
                if (ReaderID > 0)
                {
                    // ReaderID N reads character N-1; a ReaderID above 5760 throws
                    // ArgumentOutOfRangeException.
                    tvData.Nodes[0].Checked = xSecData.Substring(ReaderID - 1, 1).Equals("1");
                }
            }
            ds.Dispose();

            // The text after '[' is e.g. "1]"; only "0]" marks a node without a reader.
            if (!tvData.Nodes[0].Text.Split('[')[1].Equals("0]"))
            {
                tvData.Nodes[0].ImageKey = "Reader";
                tvData.Nodes[0].SelectedImageKey = "Reader";
            }

            FindChildNode(tvData.Nodes[0], tvData.Nodes[0].Tag.ToString(), xSecData);
            tvData.Nodes[0].Expand();
        }

        /// <summary>
        /// Depth-first: for each child row of ParentID in DepartmentID order it adds a node,
        /// restores its check and recurses with that DepartmentID, one query per node.
        /// </summary>
        private void FindChildNode(TreeNode ParentNode, string ParentID, string xSecData)
        {
            DataSet ds;
            ds = dal.GetDataSet("Select * from sDepartment Where ParentID = '" + SqlText(ParentID) + "' order by DepartmentID");
            if (ds.Tables[0].Rows.Count == 0)
            {
                ds.Dispose();
                return;
            }

            TreeNode currentNode;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                currentNode = new TreeNode(dr["DepartmentName"] + "[" + dr["ReaderID"] + "]");
                currentNode.Tag = dr["DepartmentID"];

                ParentNode.Nodes.Add(currentNode);

                int ReaderID = Convert.ToInt32(dr["ReaderID"]);
                if (ReaderID > 0)
                {
                    currentNode.ImageKey = "Reader";
                    currentNode.SelectedImageKey = "Reader";
                    // A Checked set in code raises AfterCheck with Action Unknown, which the
                    // handler ignores, hence the explicit call with ByKeyboard. The node has no
                    // children yet, so only the ancestor walk runs and every ancestor of a granted
                    // reader ends up checked.
                    currentNode.Checked = xSecData.Substring(ReaderID - 1, 1).Equals("1");
                    if (currentNode.Checked)
                    {
                        tvData_AfterCheck(currentNode, new TreeViewEventArgs(currentNode, TreeViewAction.ByKeyboard));
                    }
                }
                FindChildNode(currentNode, dr["DepartmentID"].ToString(), xSecData);
            }
            ds.Dispose();
        }

        private void tvData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user-driven changes act. The Checked changes made inside CheckAllChildNodes and
            // SetParentChecked arrive as Unknown and are skipped, which stops the cascade from
            // re-entering.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ForeColor = SystemColors.WindowText;

                    /* Calls the CheckAllChildNodes method, passing in the current 
                Checked value of the TreeNode whose checked state changed. */
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }

                if (e.Node.Parent != null)
                {
                    TreeNode tn = e.Node;
                    // Climbs one level at a time, so each ancestor is set from its children after
                    // the level below has been updated.
                    while (tn.Parent != null)
                    {
                        SetParentChecked(tn);
                        tn = tn.Parent;
                    }
                }
            }
        } // END tvData_AfterCheck

        /// <summary>
        /// Gives every descendant the same state, recursing through all levels.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                node.ForeColor = SystemColors.WindowText;
                if (node.Nodes.Count > 0)
                {
                    // If the current node has child nodes, call the CheckAllChildsNodes method recursively.
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// A checked node checks its parent. An unchecked node leaves the parent checked only if
        /// another sibling is checked, so unchecking the last checked child unchecks the parent.
        /// </summary>
        private void SetParentChecked(TreeNode tn)
        {
            if (tn.Parent == null) return;
            if (tn.Checked)
            {
                tn.Parent.Checked = true;
                return;
            }

            tn.Parent.Checked = false;
            foreach (TreeNode tnChild in tn.Parent.Nodes)
            {
                if (tnChild.Checked && (tnChild != tn))
                {
                    tn.Parent.Checked = true;
                }
            }
        }

        private void frmCardUser_Load(object sender, EventArgs e)
        {

        }

        private void btnSignCard_Click(object sender, EventArgs e)
        {
            // System cards name a terminal rather than an account: terminal 12 becomes account
            // "00000012", which is later written as ASCII digits.
            if (this.AccessibleName.Equals("systemCard"))
            {
                if (txtTerminalNum.Text.Trim().Equals("0"))
                {
                    MessageBox.Show("请至小区门禁结构图中选择待设置的门禁机！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                xAccount = txtTerminalNum.Text.Trim().PadLeft(8, '0');
            }

            // Re-enabled at the end of every path past the check above.
            btnSignCard.Enabled = false;

            tsInfo.Text = "> 即将进行卡片信息写入，请将卡片放置于发卡设备上，2次蜂鸣声后再拿开！";
            statusStrip1.Refresh();           

            // Rebuilt from zeros, so readers not in the tree end up denied.
            xSecData = "".PadRight(5760, '0');
            if (tvData.CheckBoxes)
            {
                GetCheckedData(tvData.Nodes[0], ref xSecData);
            }
            else
            {
                int xReaderID = Convert.ToInt32(txtTerminalNum.Text);
                // Single-reader mode sets only bit N-1, e.g. terminal 3 gives "001" followed by
                // zeros.
                xSecData = xSecData.Substring(0, xReaderID - 1) + "1" + xSecData.Substring(xReaderID);
            }
            string xDes = "";
            // Each 8 characters are parsed as a base-2 byte and written as two hex digits: 5760
            // bits give 1440 characters, and "00000101" gives "05".
            for (int i = 0; i < xSecData.Length; i += 8)
            {
                xDes += Convert.ToInt32(xSecData.Substring(i, 8), 2).ToString("X2");
            }

            // Starts at 1 so service and system cards skip the database and go straight to the
            // card write.
            int xd = 1;
            if (this.AccessibleName.Equals("userCard"))
            {
                // The old row is deleted, then the new one inserted. The 1440 hex characters split
                // into 15 chunks of 96, one for each Sec1Data..Sec15Data.
                string[] SQL = new string[2];
                SQL[0] = "Delete from mAffirmData2014 Where Account = " + SqlNumber(xAccount);
                SQL[1] = "Insert into mAffirmData2014(Account,CardID";
                for (int i = 1; i <= 15; i++)
                {
                    SQL[1] = SQL[1] + ",Sec" + i + "Data";
                }
                SQL[1] = SQL[1] + ") Values(" + SqlNumber(xAccount) + ",'" + SqlText(xCardID) + "'";
                for (int i = 0; i < xDes.Length; i += 96)
                {
                    SQL[1] = SQL[1] + ",'" + xDes.Substring(i, 96) + "'";
                }
                SQL[1] = SQL[1] + ")";
                xd = dal.ExecSQL(SQL);
            }

            if (xd > 0)
            {
                tsInfo.Text = "> 正在进行卡信息写入，请保持卡片在发卡器上，2次蜂鸣声后再拿开！";
                statusStrip1.Refresh();

                bool xOpenGate;
                xOpenGate = false;
                csRD800 csrd800 = new csRD800(100, 115200);
                // IcDevCpu above zero is treated as the reader having opened; otherwise only a
                // message is shown.
                if (csrd800.IcDevCpu > 0)
                {
                    int xCardSN = 0;
                    csrd800.dc_card(0, ref xCardSN);
                    // Serial 0 means no card was found. The card must also match txtCardID as 8
                    // upper-case hex digits, so only the card read earlier is written.
                    if (xCardSN.Equals(0))
                    {
                        MessageBox.Show("寻卡失败 ，请重新操作！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (xCardSN.ToString("X8") != txtCardID.Text.Trim())
                    {
                        MessageBox.Show("新放置的卡片与刚才读取的卡片不是同一张，请重新放置卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Reads block 2 of sector 0 with a key derived from the serial; a reply
                        // starting "Err" is taken to mean the card does not belong to this system.
                        string Key = DES.GetSecKey0(xCardSN.ToString("X8"));
                        byte[] dbyte = new byte[16];
                        string i = csrd800.dc_Read_Data(0, Key, 2, ref dbyte);
                        if (i.StartsWith("Err"))
                        {
                            MessageBox.Show("此卡非本系统卡！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Block layout: byte 0 is the kind letter, bytes 1-2 are kept from the
                            // card, bytes 3-10 are xAccount's digits and bytes 11-15 are zero.
                            byte xBYTE0 = Convert.ToByte('U');
                            if (this.AccessibleName.Equals("serviceCard")) xBYTE0 = Convert.ToByte('W');
                            if (this.AccessibleName.Equals("systemCard")) xBYTE0 = Convert.ToByte('I');

                            byte[] d = new byte[16];
                            d[0] = xBYTE0;
                            for (int j = 1; j < 3; j++)
                            {
                                d[j] = dbyte[j];
                            }
                            for (int j = 3; j < 11; j++)
                            {
                                // Digit plus 48 gives its ASCII code, e.g. "7" gives 55. xAccount
                                // must hold at least 8 digits, or this throws.
                                d[j] = Convert.ToByte(Convert.ToInt32(xAccount.Substring(j - 3, 1)) + 48);
                            }

                            i = csrd800.dc_Write_Data(0, Key, 2, d);

                            if (i.StartsWith("Err"))
                            {
                                MessageBox.Show("写用户卡失败，具体原因：" + i, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                string KeyEmp = DES.GetUserKey(xXQDM, xCardID);
                                // Bytes 1-2 form 16 flags. Sector j is written when character j is
                                // '1'; character 0 is skipped, so only sectors 1-15 qualify.
                                string xKLQQXS = Convert.ToString(d[1], 2).PadLeft(8, '0');
                                xKLQQXS += Convert.ToString(d[2], 2).PadLeft(8, '0');
                                int x = 0;
                                bool xWriteFailed = false;
                                for (int j = 1; j < xKLQQXS.Length && !xWriteFailed; j++)
                                {
                                    if (xKLQQXS.Substring(j, 1).Equals("1"))
                                    {
                                        // x advances only for written sectors, so the data is
                                        // packed in order: the first flagged sector gets
                                        // xDes[0..96), the next gets [96..192), whatever their
                                        // numbers. Blocks 0-2 each take 32 hex characters (16
                                        // bytes), reusing d as the buffer.
                                        for (int k = 0; k < 3; k++)
                                        {
                                            DES.strHex2arrayByte(xDes.Substring(x, 32), ref d);
                                            i = csrd800.dc_Write_Data(j, KeyEmp, k, d);
                                            if (i.StartsWith("Err"))
                                            {
                                                MessageBox.Show(j + "写门禁权限失败，具体原因：" + i, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                // The flag is also in the outer loop's condition, so
                                                // the first failure ends both loops.
                                                xWriteFailed = true;
                                                break;
                                            }
                                            x += 32;
                                        }
                                    }
                                }

                                if (!xWriteFailed)
                                {
                                    if (this.AccessibleName.Equals("userCard"))
                                    {
                                        // User cards also record the card number on sEmployee;
                                        // success requires the update to touch a row.
                                        if (dal.ExecSQL("Update sEmployee Set CardID = '" + SqlText(xCardID) + "' Where Account = " + SqlNumber(xAccount)) > 0)
                                        {
                                            csrd800.dc_beep(50);
                                            xOpenGate = true;
                                            MessageBox.Show("操作已完成，请取走卡片！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else
                                        {
                                            MessageBox.Show("卡号信息写数据库不成功，请重新点击【写门禁卡权限】按钮进行尝试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        csrd800.dc_beep(50);
                                        xOpenGate = true;
                                    }
                                }
                            }
                        }
                    }
                    tsInfo.Text = "";

                    // Halt and reset run on every path once the reader has opened, errors
                    // included.
                    csrd800.dc_halt();
                    csrd800.ReSet_RD800M();
                    if (xOpenGate)
                    {
                        // Only a fully completed write sets OK, which closes the form when it is
                        // shown modally.
                        this.DialogResult = DialogResult.OK;
                    }
                } 
                else
                {
                    MessageBox.Show("读卡器打开失败，请检查是否开机或已连接到操作电脑上！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                btnSignCard.Enabled = true;
            }
            else
            {
                MessageBox.Show("门禁权限写数据库不成功，请重新点击【写门禁卡权限】按钮进行尝试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tsInfo.Text = "";
                btnSignCard.Enabled = true;
            }
        }

        /// <summary>
        /// Writes each node's check state into bit ReaderID-1 and recurses; nodes with ReaderID 0
        /// leave bits untouched. Children are visited both from their parent and again as CurrNode,
        /// writing the same value each time.
        /// </summary>
        private void GetCheckedData(TreeNode CurrNode,ref string xSecData)
        {
            string xx = CurrNode.Text.Split('[')[1];
            int ReaderID = Convert.ToInt32(xx.Split(']')[0]);
            if (ReaderID > 0)
            {
                xSecData = xSecData.Substring(0, ReaderID - 1) + (CurrNode.Checked ? "1" : "0") + xSecData.Substring(ReaderID);
            }

            foreach (TreeNode tn in CurrNode.Nodes)
            {
                xx = tn.Text.Split('[')[1];
                ReaderID = Convert.ToInt32(xx.Split(']')[0]);
                if (ReaderID > 0)
                {
                    xSecData = xSecData.Substring(0, ReaderID - 1) + (tn.Checked ? "1" : "0") + xSecData.Substring(ReaderID);
                }

                if (tn.Nodes.Count > 0)
                {
                    GetCheckedData(tn, ref xSecData);
                }
            }
        }

        private void tvData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // In single-reader mode a click copies the node's ReaderID into the box. A node
            // without a reader gives "0", which the button rejects for system cards.
            if (!tvData.CheckBoxes)
            {
                TreeNode node       = tvData.GetNodeAt(e.X, e.Y);
                tvData.SelectedNode = node;
                txtTerminalNum.Text = tvData.SelectedNode.Text.Split('[')[1].Split(']')[0];
            }
        }

        private void txtTerminalNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every keystroke is swallowed, so the box changes only through tree clicks.
            e.Handled = true;
        }
    }
}
