/*
 * Lets an operator view and change alarm settings for one or more doors. A caller can preset
 * TerminalNum, DoorNum and TerminalNumList before showing the form. frmWarnSet_Load then fills the
 * controls from sTerminal, sDoor and sReader and adds the door to lvTerminal. btnSelect_Click
 * replaces the list with doors picked in frmTerminalList, and double-clicking a door loads that
 * door's stored settings into the controls. btnSave_Click writes the displayed values to every
 * listed door. Each list item's Tag holds "terminal-door", and the handlers split it on '-' to
 * find the rows. The alarm-record flag and alarm duration live on the terminal, so every door of a
 * terminal shares them.
 */
using System;
using System.Windows.Forms;
using gFunction;
using ADODAL;

namespace IxroTia.Terminal
{
    public partial class frmWarnSet : Form
    {
        #region TerminalNumList 参数定义
        /// <summary>
        /// Comma-separated door list shown in the title; btnSelect_Click replaces it with the
        /// picker's list and also stores it in lvTerminal.Tag.
        /// </summary>
        private string _TerminalNumList = "";

        /// <summary>
        /// TerminalNumList参数的类型，读写属性
        /// </summary>
        public string TerminalNumList
        {
            set{ _TerminalNumList = value; }
            get{ return _TerminalNumList; }
        }
        #endregion

        #region TerminalNum 参数定义
        /// <summary>
        /// Read only by frmWarnSet_Load; a value of 0 or less skips preloading, so the list starts
        /// empty until doors are selected.
        /// </summary>
        private int _TerminalNum;

        /// <summary>
        /// TerminalNum参数的类型，只写属性
        /// </summary>
        public int TerminalNum
        {
            set{  _TerminalNum = value; }
        }
        #endregion

        #region DoorNum 参数定义
        /// <summary>
        /// Paired with _TerminalNum on load; it forms the item tag and the "R{door}-" prefix used
        /// to find the door's readers.
        /// </summary>
        private int _DoorNum;

        /// <summary>
        /// DoorNum参数的类型，只写属性
        /// </summary>
        public int DoorNum
        {
            set{  _DoorNum = value; }
        }
        #endregion

        /// <summary>
        /// Shared by every query here and by the batched save.
        /// </summary>
        ADODAL.ADOFactory dal = new ADOFactory();

        public frmWarnSet()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmWarnSet_Load

        private void frmWarnSet_Load(object sender, EventArgs e)
        {
            // Appends the list in full-width parentheses; an empty list leaves the parentheses
            // empty.
            this.Text = this.Text + "（" + _TerminalNumList + "）";

            if (_TerminalNum > 0)
            {
                ListViewItem lvi;
                System.Data.DataSet ds;
                System.Data.DataRow dr;

                // The item, with image index 0, is added before the queries so its text can be
                // filled from the names found; if no rows match, it stays blank but still gets its
                // tag.
                lvi = lvTerminal.Items.Add("", "", 0);
                ds = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + _TerminalNum);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dr = ds.Tables[0].Rows[0];
                    chkWarnRecord.Checked = Convert.ToBoolean(dr["WarnRecord"]);
                    // Setting Value raises mupWarnTime_ValueChanged, so a stored 603 shows as 600;
                    // a stored value above the 1200 Maximum makes NumericUpDown throw.
                    mupWarnTime.Value = Convert.ToDecimal(dr["WarnTime"]);
                    lvi.Text = dr["TerminalName"].ToString();
                }
                ds.Dispose();

                ds = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + _TerminalNum + " and DoorNum = " + _DoorNum);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dr = ds.Tables[0].Rows[0];
                    chkDoorOpenTooLong.Checked = Convert.ToBoolean(dr["DoorOpenTooLongFlag"]);
                    chkDoorInvalidOpen.Checked = Convert.ToBoolean(dr["DoorInvalidOpen"]);
                    // Only a stored 1 counts as checked; btnSave_Click writes 2 for unchecked.
                    chkForceWarnType.Checked = (Convert.ToInt32(dr["ForceWarnType"]) == 1 ? true : false);
                    // A stored value above the designer Maximum of 255 makes NumericUpDown throw.
                    mupOpenDoorTooLong.Value = Convert.ToInt32(dr["DoorOpenTooLong"]);
                    lvi.Text = lvi.Text + "-" + dr["DoorName"].ToString();
                }
                ds.Dispose();

                // Readers are matched by name prefix, e.g. door 2 matches R2-1 and R2-2 but not
                // R12-1; only the first row found sets the check box.
                ds = dal.GetDataSet("Select * from sReader Where TerminalNum = " + _TerminalNum + " and ReaderNum Like 'R" + _DoorNum + "-%'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    chkBreachWarn.Checked  = (bool)ds.Tables[0].Rows[0]["BreachWarn"];
                }
                ds.Dispose();

                lvTerminal.Tag = _TerminalNumList;
                // Tag format "terminal-door", e.g. "3-2", which the double-click and save handlers
                // split on '-'.
                lvi.Tag = _TerminalNum + "-" + _DoorNum;
            }
            // For role 1 the save button is hidden, so the dialog only displays settings.
            if (frmLogin.GetOperaRole() == 1)
            {
                btnSave.Visible = false;
            }
            NormalFunction nf = new NormalFunction();
            string sVer = nf.GetVersion();
            // This check runs after the database load, so the "2009" branch replaces any loaded
            // WarnRecord with checked and locks the box.
            if (sVer.StartsWith("0801"))
            {
                chkDoorInvalidOpen.Visible = false;
            }
            else if (sVer.StartsWith("2009"))
            {
                chkDoorInvalidOpen.Visible = true;
                chkWarnRecord.Checked = true;
                chkWarnRecord.Enabled = false;
            }
            else
            {
                chkDoorInvalidOpen.Visible = true;
            }
        }
        #endregion

        #region 选择终端门事件--btnSelect_Click

        private void btnSelect_Click(object sender, EventArgs e)
        {
            frmTerminalList frm = new frmTerminalList();
            System.Windows.Forms.DialogResult res = frm.ShowDialog();
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                lvTerminal.Items.Clear();
                lvTerminal.Tag = frm.TerminalNumList;
                _TerminalNumList = frm.TerminalNumList;
                // Each shown entry's '-' becomes a line break in the icon text, while the tag at
                // the same index comes from TerminalNumList, so both lists must have the same
                // count and order.
                for (int i = 0; i < frm.TerminalNumShowList.Split(',').Length; i++)
                {
                    ListViewItem lvi = lvTerminal.Items.Add(new ListViewItem(frm.TerminalNumShowList.Split(',')[i].Replace("-", "\r\n"), 0));
                    lvi.Tag = frm.TerminalNumList.Split(',')[i];
                }
            }
            
        }
        #endregion

        #region 双击门事件--lvTerminal_DoubleClick

        private void lvTerminal_DoubleClick(object sender, EventArgs e)
        {
            ListViewItem lvi = lvTerminal.FocusedItem;
            // The tag must contain a '-' so that both parts exist.
            string TerNum = lvi.Tag.ToString().Split('-')[0];
            string DorNum = lvi.Tag.ToString().Split('-')[1];
            int iTerNum, iDorNum;
            // Non-numeric parts leave the controls unchanged.
            if (!int.TryParse(TerNum, out iTerNum) || !int.TryParse(DorNum, out iDorNum))
            {
                return;
            }
            // Each of the three lookups updates controls only when a row is found, so a missing
            // row leaves the previous values on screen.
            System.Data.DataTable ret = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + iTerNum + " and DoorNum = " + iDorNum).Tables[0];
            if (ret.Rows.Count > 0)
            {
                mupOpenDoorTooLong.Value = Convert.ToDecimal(ret.Rows[0]["DoorOpenTooLong"]);
                chkDoorOpenTooLong.Checked = Convert.ToBoolean(ret.Rows[0]["DoorOpenTooLongFlag"]);
                chkDoorInvalidOpen.Checked = Convert.ToBoolean(ret.Rows[0]["DoorInvalidOpen"]);
                // As on Load: stored value 1 means checked; any other value leaves it unchecked.
                chkForceWarnType.Checked = (Convert.ToInt32(ret.Rows[0]["ForceWarnType"]) == 1);
            }
            ret.Clear();
            ret = dal.GetDataSet("Select * from sTerminal Where TerminalNum = " + iTerNum).Tables[0];
            if (ret.Rows.Count > 0)
            {
                chkWarnRecord.Checked = Convert.ToBoolean(ret.Rows[0]["WarnRecord"]);
                mupWarnTime.Value = Convert.ToDecimal(ret.Rows[0]["WarnTime"]);
            }
            ret.Clear();
            ret = dal.GetDataSet("Select * from sReader Where TerminalNum = " + iTerNum + " and ReaderNum Like 'R" + iDorNum + "-%'").Tables[0];
            if (ret.Rows.Count > 0)
            {
                chkBreachWarn.Checked = Convert.ToBoolean(ret.Rows[0]["BreachWarn"]);
            }
            ret.Clear();
        }
        #endregion

        #region 保存报警设置--btnSave_Click

        /// <summary>
        /// 把当前显示的设置写入列表中每个门：sTerminal、sDoor及该门的sReader
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int WarnRecord = Convert.ToInt32(chkWarnRecord.Checked);
            int WarnTime = Convert.ToInt32(mupWarnTime.Value);
            int DoorOpenTooLongFlag = Convert.ToInt32(chkDoorOpenTooLong.Checked);
            int DoorInvalidOpen = Convert.ToInt32(chkDoorInvalidOpen.Checked);
            // Force-code alarm is stored as 1 or 2, not 0 or 1; the loaders treat only 1 as
            // checked.
            int ForceWarnType = chkForceWarnType.Checked ? 1 : 2;
            int DoorOpenTooLong = Convert.ToInt32(mupOpenDoorTooLong.Value);
            int BreachWarn = Convert.ToInt32(chkBreachWarn.Checked);

            // Three statements per door: item i fills indexes i*3 to i*3+2, e.g. two doors give
            // six statements with the second door at 3, 4 and 5.
            string[] sqls = new string[lvTerminal.Items.Count * 3];
            for (int i = 0; i < lvTerminal.Items.Count; i++)
            {
                // Underscores are removed before splitting; int.Parse throws on a part that is
                // still not a number.
                string[] TD = lvTerminal.Items[i].Tag.ToString().Replace("_", "").Split('-');
                int iTerNum = int.Parse(TD[0]);
                int iDorNum = int.Parse(TD[1]);
                // The terminal update repeats for each listed door of the same terminal, always
                // with identical values.
                sqls[i * 3] = "Update sTerminal Set WarnRecord = " + WarnRecord + ",WarnTime = " + WarnTime + " Where TerminalNum = " + iTerNum;
                sqls[i * 3 + 1] = "Update sDoor Set DoorOpenTooLongFlag = " + DoorOpenTooLongFlag + ",DoorInvalidOpen = " + DoorInvalidOpen
                    + ",ForceWarnType = " + ForceWarnType + ",DoorOpenTooLong = " + DoorOpenTooLong + " Where TerminalNum = " + iTerNum + " and DoorNum = " + iDorNum;
                sqls[i * 3 + 2] = "Update sReader Set BreachWarn = " + BreachWarn + " Where TerminalNum = " + iTerNum + " and ReaderNum Like 'R" + iDorNum + "-%'";
            }
            // Success depends only on ExecSQL returning a positive count; setting DialogResult
            // closes the form when it was shown with ShowDialog.
            if (dal.ExecSQL(sqls) > 0)
            {
                MessageBox.Show("报警设置保存成功！", "报警设置", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("报警设置保存失败！", "报警设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 报警持续时间--mupWarnTime_ValueChanged

        private void mupWarnTime_ValueChanged(object sender, EventArgs e)
        {
            // Rounds down to a multiple of 5, e.g. a typed 603 becomes 600; that assignment raises
            // this event again, which then stops because the remainder is 0.
            if (mupWarnTime.Value % 5 > 0)
            {
                mupWarnTime.Value = mupWarnTime.Value - (mupWarnTime.Value % 5);
            }
        }
        #endregion

    }
}
