using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Account
{
    /// <summary>
    /// 批量生成人员：选择控制器采集数据，再从刚采集的无主卡记录(mData.Account = 0)批量生成人员
    /// </summary>
    public partial class frmGetDataFromDevice : Form
    {
        #region TerminalNum 参数定义
        private int _TerminalNum = 0;

        /// <summary>
        /// 要采集数据的控制器编号，确定后读取
        /// </summary>
        public int TerminalNum
        {
            get { return _TerminalNum; }
        }
        #endregion

        #region ShowData 参数定义
        private bool _ShowData = false;

        /// <summary>
        /// 为true时列出所选控制器今天采集到的无主卡
        /// </summary>
        public bool ShowData
        {
            set
            {
                _ShowData = value;
                if (_ShowData) GetData();
            }
        }
        #endregion

        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 网格中的数据：Selected,CardID,CardNo(十进制),DoorNum,sDateTime
        /// </summary>
        private DataTable dtData;

        public frmGetDataFromDevice()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmGetDataFromDevice_Load

        private void frmGetDataFromDevice_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;

            DataSet ds = dal.GetDataSet("Select * from sDepartment Order by ParentID,DepartmentID");
            cmbDepartment.ValueMember = "DepartmentID";
            cmbDepartment.DisplayMember = "DepartmentName";
            cmbDepartment.DataSource = ds.Tables[0];
            ds.Dispose();

            ds = dal.GetDataSet("Select TerminalNum,TerminalName from sTerminal Order by TerminalNum");
            cmbTerminal.ValueMember = "TerminalNum";
            cmbTerminal.DisplayMember = "TerminalName";
            cmbTerminal.DataSource = ds.Tables[0];
            ds.Dispose();

            if (frmLogin.GetOperaRole() == (int)frmLogin.OperaRole.poDepartmentOffer)
            {
                btnCreate.Visible = false;
            }
        }
        #endregion

        private void cmbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ShowData) GetData();
        }

        /// <summary>
        /// 读取所选控制器今天采集到的无主卡，每张卡只列最近的一次
        /// </summary>
        private void GetData()
        {
            dtData = new DataTable();
            dtData.Columns.Add("Selected", typeof(bool));
            dtData.Columns.Add("CardID", typeof(string));
            dtData.Columns.Add("CardNo", typeof(string));
            dtData.Columns.Add("DoorNum", typeof(int));
            dtData.Columns.Add("sDateTime", typeof(string));

            if (cmbTerminal.SelectedValue != null)
            {
                // rDateTime is the PC time of collection, so today's rows are the records just
                // collected (as in frmGetCardID).
                DataTable dt = ADOFactory.GetTable("Select * from mData Where TerminalNum = ? and Account = 0 and rDateTime >= ? Order by sDateTime DESC",
                    Convert.ToInt32(cmbTerminal.SelectedValue), DateTime.Today);
                foreach (DataRow dr in dt.Rows)
                {
                    string CardID = dr["CardID"].ToString().Trim();
                    long CardNo;
                    if (!long.TryParse(CardID, NumberStyles.HexNumber, null, out CardNo) || CardNo == 0) continue;
                    if (dtData.Select("CardID = '" + CardID.Replace("'", "''") + "'").Length > 0) continue;
                    dtData.Rows.Add(true, CardID, CardNo.ToString().PadLeft(10, '0'), dr["DoorNum"],
                        (dr["sDateTime"] is DateTime) ? ((DateTime)dr["sDateTime"]).ToString("yyyy-MM-dd HH:mm:ss") : dr["sDateTime"].ToString());
                }
            }
            dtData.AcceptChanges();
            dgData.DataSource = dtData;
            lblInfo.Text = "共有 " + dtData.Rows.Count + " 张无主卡";
        }

        #region 采集数据--btnReceive_Click

        private void btnReceive_Click(object sender, EventArgs e)
        {
            if (cmbTerminal.SelectedValue == null)
            {
                MessageBox.Show("请选择控制器！", "批量生成人员", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _TerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            if (dtData == null) return;
            foreach (DataRow dr in dtData.Rows)
            {
                dr["Selected"] = true;
            }
        }

        #region 生成人员--btnCreate_Click

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (dtData == null) return;
            dgData.EndEdit();
            BindingContext[dtData].EndCurrentEdit();
            if (cmbDepartment.SelectedValue == null)
            {
                MessageBox.Show("请选择部门！", "批量生成人员", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // New people get Account = max+1 and the first free EmployeeID "E001", "E002"...;
            // the name is the card number, as frmEmployee does for an empty name.
            int NewAccount = 1;
            DataSet ds = dal.GetDataSet("Select * from sEmployee Order by Account DESC");
            if (ds.Tables[0].Rows.Count > 0)
            {
                NewAccount = Convert.ToInt32(ds.Tables[0].Rows[0]["Account"]) + 1;
            }
            List<string> EmployeeIDs = new List<string>();
            List<string> CardIDs = new List<string>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                EmployeeIDs.Add(dr["EmployeeID"].ToString());
                CardIDs.Add(dr["CardID"].ToString());
            }
            ds.Dispose();

            int EmployeeNo = 1;
            int Counter = 0;
            string Pwd = gFunction.EncryptDecrypt.Encrypt("FFFFFF");
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (DataRow dr in dtData.Rows)
                    {
                        string CardID = dr["CardID"].ToString();
                        if (!Convert.ToBoolean(dr["Selected"]) || CardIDs.Contains(CardID)) continue;

                        while (EmployeeIDs.Contains("E" + EmployeeNo.ToString().PadLeft(3, '0'))) EmployeeNo++;
                        string EmployeeID = "E" + EmployeeNo.ToString().PadLeft(3, '0');
                        EmployeeIDs.Add(EmployeeID);
                        CardIDs.Add(CardID);

                        ADOFactory.ExecSQL(conn, tran, "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Sex,OpenDate,ActiveDate,Remark,OpenPwd,CardType) Values(?,?,?,?,?,?,?,?,?,?,?)",
                            NewAccount, EmployeeID, CardID, cmbDepartment.SelectedValue.ToString(), CardID, "男",
                            DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.AddYears(10).ToString("yyyy-MM-dd"), "", Pwd, "1");
                        // Links the records already collected for this card to the new person.
                        ADOFactory.ExecSQL(conn, tran, "Update mData Set Account = ? Where CardID = ?", NewAccount, CardID);
                        NewAccount++;
                        Counter++;
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("人员生成失败！\r\n" + ex.Message, "批量生成人员", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MessageBox.Show("共生成 " + Counter + " 名人员！", "批量生成人员", MessageBoxButtons.OK, MessageBoxIcon.Information);
            GetData();
        }
        #endregion

    }
}
