using System;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia
{
    /// <summary>
    /// 初始化数据：清空人员、部门、控制器、权限、流水等数据表
    /// </summary>
    public partial class frmInitDatabase : Form
    {
        private ADOFactory dal = new ADOFactory();

        public frmInitDatabase()
        {
            InitializeComponent();
        }

        private void btnInit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("初始化将清空所有人员、部门、控制器、权限及采集记录等数据，且不能恢复！\r\n\r\n确定初始化数据吗？", "初始化数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            string[] tables = new string[] { "sEmployee", "sDepartment", "mCardType", "sGroup", "mWarrant", "mData", "mDataTemp",
                "sTerminal", "sDoor", "sReader", "sGroupDoor", "sTimeArea", "sTimeAreaExpand", "sHoliday",
                "mDuressCard", "mDoorSuperPwd", "mDoorOftenStatus", "mDeadline", "mIpDevice", "mVideoCard", "mLed",
                "mAffirmData2014", "mOpenDoorTeam2014" };
            string[] sqls = new string[tables.Length];
            // Tables that this database never created are left out, or the whole batch would fail.
            for (int i = 0; i < tables.Length; i++)
            {
                try
                {
                    dal.GetDataSet("Select * from " + tables[i] + " Where 1<>1").Dispose();
                    sqls[i] = "Delete from " + tables[i];
                }
                catch { }
            }
            int n = dal.ExecSQL(sqls);
            Cursor.Current = Cursors.Default;
            if (n > 0)
            {
                MessageBox.Show("数据初始化完成！", "初始化数据", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("没有数据被清除！", "初始化数据", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
