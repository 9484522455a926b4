using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Controller
{
    /// <summary>
    /// 首卡开门设置：控制器内各卡权限的首卡标志(mWarrant.FirstCard)，确定后由主窗体同步该控制器
    /// </summary>
    public partial class frmFirstCard : Form
    {
        #region pTerminalNum 参数定义
        private int _pTerminalNum = 0;

        /// <summary>
        /// 设置首卡的控制器编号，确定后读取
        /// </summary>
        public int pTerminalNum
        {
            get { return _pTerminalNum; }
        }
        #endregion

        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 网格中的数据：vWarrant的ID,EmployeeID,EmployeeName,CardID,DoorName,Warrant与FirstCard
        /// </summary>
        private DataTable dtData;

        public frmFirstCard()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmFirstCard_Load

        private void frmFirstCard_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;

            DataTable dt = dal.GetDataSet("Select TerminalNum,TerminalName from sTerminal Order by TerminalNum").Tables[0];
            cmbTerminal.ValueMember = "TerminalNum";
            cmbTerminal.DisplayMember = "TerminalName";
            cmbTerminal.DataSource = dt;

            // Role 1 (configuration staff) may look but not sync.
            if (frmLogin.GetOperaRole() == (int)frmLogin.OperaRole.poDepartmentOffer)
            {
                btnOk.Visible = false;
            }
        }
        #endregion

        private void cmbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// 读取所选控制器的人员权限
        /// </summary>
        private void GetData()
        {
            dtData = new DataTable();
            dtData.Columns.Add("ID", typeof(int));
            dtData.Columns.Add("EmployeeID", typeof(string));
            dtData.Columns.Add("EmployeeName", typeof(string));
            dtData.Columns.Add("CardID", typeof(string));
            dtData.Columns.Add("DoorName", typeof(string));
            dtData.Columns.Add("WarrantName", typeof(string));
            dtData.Columns.Add("FirstCard", typeof(bool));

            if (cmbTerminal.SelectedValue != null)
            {
                DataTable dt = ADOFactory.GetTable("Select * from vWarrant Where TerminalNum = ? Order by CardID,DoorNum", Convert.ToInt32(cmbTerminal.SelectedValue));
                foreach (DataRow dr in dt.Rows)
                {
                    // Same wording as the rights column of frmWarrantList.
                    int Warrant = Convert.ToInt32(dr["Warrant"]);
                    string WarrantName = Warrant == 0 ? "禁止通行" : (Warrant == 1 ? "自由通行" : "按时段" + dr["TimeNum"] + "通行");
                    dtData.Rows.Add(dr["ID"], dr["EmployeeID"], dr["EmployeeName"], dr["CardID"], dr["DoorName"], WarrantName,
                        dr["FirstCard"] != DBNull.Value && Convert.ToInt32(dr["FirstCard"]) != 0);
                }
            }
            dtData.AcceptChanges();
            dgData.DataSource = dtData;
        }

        #region 保存并同步--btnOk_Click

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cmbTerminal.SelectedValue == null)
            {
                MessageBox.Show("请选择控制器！", "首卡开门", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            dgData.EndEdit();
            BindingContext[dtData].EndCurrentEdit();

            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (DataRow dr in dtData.Rows)
                    {
                        if (dr.RowState == DataRowState.Modified)
                        {
                            OleDbCommand cmd = new OleDbCommand("Update mWarrant Set FirstCard = ? Where ID = ?", conn, tran);
                            cmd.Parameters.Add(new OleDbParameter("FirstCard", Convert.ToInt32(dr["FirstCard"])));
                            cmd.Parameters.Add(new OleDbParameter("ID", dr["ID"]));
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("信息保存失败！\r\n" + ex.Message, "首卡开门", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            _pTerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);
            this.DialogResult = DialogResult.OK;
        }
        #endregion

    }
}
