using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Tools
{
    /// <summary>
    /// 条屏显示设置：编辑发送到条屏的内容(LedConfig\RecConfig*.ini的[RecConfig] RecContent、RecSpeed)，
    /// 并按控制器保存在mLed中
    /// </summary>
    public partial class frmLedControl : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 网格中的数据：xSnr(屏号),xContent(内容),RecSpeed(速度)
        /// </summary>
        private DataTable dtData;

        public frmLedControl()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmLedControl_Load

        private void frmLedControl_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;

            DataTable dt = dal.GetDataSet("Select TerminalNum,TerminalName from sTerminal Order by TerminalNum").Tables[0];
            cmbTerminal.ValueMember = "TerminalNum";
            cmbTerminal.DisplayMember = "TerminalName";
            cmbTerminal.DataSource = dt;

            dtData = new DataTable();
            dtData.Columns.Add("xSnr", typeof(int));
            dtData.Columns.Add("xContent", typeof(string));
            dtData.Columns.Add("RecSpeed", typeof(int));

            // The grid starts with what mnuLed/mnuLedBatch will send: one RecConfig*.ini per
            // screen, in file name order.
            if (Directory.Exists(Application.StartupPath + "\\LedConfig"))
            {
                DirectoryInfo OpenUrlIniDir = new DirectoryInfo(Application.StartupPath + "\\LedConfig\\");
                FileInfo[] FileAll = OpenUrlIniDir.GetFiles();
                Array.Sort(FileAll, delegate(FileInfo x, FileInfo y) { return string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase); });
                foreach (FileInfo tmpFile in FileAll)
                {
                    if (tmpFile.Name.EndsWith(".ini") && tmpFile.Name.StartsWith("RecConfig"))
                    {
                        RWini.ClassIniFile iniRecConfig = new RWini.ClassIniFile(tmpFile.FullName);
                        dtData.Rows.Add(dtData.Rows.Count + 1, iniRecConfig.GetString("RecConfig", "RecContent", ""), iniRecConfig.GetInt("RecConfig", "RecSpeed", 10));
                    }
                }
            }
            dgData.DataSource = dtData;
        }
        #endregion

        #region 读取控制器的条屏内容--btnLoad_Click

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (cmbTerminal.SelectedValue == null) return;

            DataTable dt = new DataTable();
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                OleDbCommand cmd = new OleDbCommand("Select * from mLed Where TerminalNum = ? Order by xSnr", conn);
                cmd.Parameters.Add(new OleDbParameter("TerminalNum", Convert.ToInt32(cmbTerminal.SelectedValue)));
                new OleDbDataAdapter(cmd).Fill(dt);
            }
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("该控制器没有保存的条屏内容！", "条屏显示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // mLed keeps no speed, so a screen keeps the speed it has in the grid, or 10.
            DataTable dtNew = dtData.Clone();
            foreach (DataRow dr in dt.Rows)
            {
                DataRow[] drs = dtData.Select("xSnr = " + Convert.ToInt32(dr["xSnr"]));
                dtNew.Rows.Add(dr["xSnr"], dr["xContent"], drs.Length > 0 ? drs[0]["RecSpeed"] : 10);
            }
            dtData = dtNew;
            dgData.DataSource = dtData;
        }
        #endregion

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int xSnr = 1;
            foreach (DataRow dr in dtData.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && Convert.ToInt32(dr["xSnr"]) >= xSnr) xSnr = Convert.ToInt32(dr["xSnr"]) + 1;
            }
            dtData.Rows.Add(xSnr, "", 10);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in dgData.SelectedRows)
            {
                ((DataRowView)dgvr.DataBoundItem).Row.Delete();
            }
        }

        #region 确定--btnOk_Click

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgData.EndEdit();
            BindingContext[dtData].EndCurrentEdit();

            DataRow[] Screens = dtData.Select("", "xSnr");

            #region 条屏配置文件
            if (!Directory.Exists(Application.StartupPath + "\\LedConfig"))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\LedConfig");
            }
            DirectoryInfo OpenUrlIniDir = new DirectoryInfo(Application.StartupPath + "\\LedConfig\\");
            foreach (FileInfo tmpFile in OpenUrlIniDir.GetFiles())
            {
                if (tmpFile.Name.EndsWith(".ini") && tmpFile.Name.StartsWith("RecConfig"))
                {
                    tmpFile.Delete();
                }
            }
            foreach (DataRow dr in Screens)
            {
                RWini.ClassIniFile iniRecConfig = new RWini.ClassIniFile(Application.StartupPath + "\\LedConfig\\RecConfig" + dr["xSnr"] + ".ini");
                iniRecConfig.WriteString("RecConfig", "RecContent", dr["xContent"].ToString());
                iniRecConfig.WriteString("RecConfig", "RecSpeed", dr["RecSpeed"].ToString());
            }
            #endregion

            #region 保存到所选控制器(mLed)
            if (cmbTerminal.SelectedValue != null)
            {
                int TerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);
                using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
                {
                    conn.Open();
                    OleDbTransaction tran = conn.BeginTransaction();
                    try
                    {
                        OleDbCommand cmd = new OleDbCommand("Delete from mLed Where TerminalNum = ?", conn, tran);
                        cmd.Parameters.Add(new OleDbParameter("TerminalNum", TerminalNum));
                        cmd.ExecuteNonQuery();
                        foreach (DataRow dr in Screens)
                        {
                            cmd = new OleDbCommand("Insert into mLed(TerminalNum,xSnr,xContent) Values(?,?,?)", conn, tran);
                            cmd.Parameters.Add(new OleDbParameter("TerminalNum", TerminalNum));
                            cmd.Parameters.Add(new OleDbParameter("xSnr", dr["xSnr"]));
                            cmd.Parameters.Add(new OleDbParameter("xContent", dr["xContent"]));
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        MessageBox.Show("信息保存失败！\r\n" + ex.Message, "条屏显示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            #endregion

            this.DialogResult = DialogResult.OK;
        }
        #endregion

        private void dgData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("输入的数据格式不正确！", "条屏显示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
