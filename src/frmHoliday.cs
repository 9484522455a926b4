using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia
{
    /// <summary>
    /// 节假日信息（新增/编辑）
    /// </summary>
    public partial class frmHoliday : Form
    {
        private DataGridViewRow _CurrRow = null;

        /// <summary>
        /// 要编辑的节假日行，为null时新增，只写属性
        /// </summary>
        public DataGridViewRow CurrRow
        {
            set { _CurrRow = value; }
        }

        public frmHoliday()
        {
            InitializeComponent();
        }

        private void frmHoliday_Load(object sender, EventArgs e)
        {
            if (_CurrRow == null)
            {
                return;
            }
            this.Text = "编辑节假日";
            if (_CurrRow.Cells["StartDate"].Value != null && _CurrRow.Cells["StartDate"].Value.ToString().Length > 0)
            {
                dtpStartDate.Value = Convert.ToDateTime(_CurrRow.Cells["StartDate"].Value);
            }
            if (_CurrRow.Cells["EndDate"].Value != null && _CurrRow.Cells["EndDate"].Value.ToString().Length > 0)
            {
                dtpEndDate.Value = Convert.ToDateTime(_CurrRow.Cells["EndDate"].Value);
            }
            txtRemark.Text = Convert.ToString(_CurrRow.Cells["Remark"].Value);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dtpEndDate.Value.Date < dtpStartDate.Value.Date)
            {
                MessageBox.Show("结束日期不能早于起始日期！", "节假日", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string sql;
            if (_CurrRow == null)
            {
                sql = "Insert into sHoliday(StartDate,EndDate,Remark) Values(?,?,?)";
            }
            else
            {
                sql = "Update sHoliday Set StartDate = ?,EndDate = ?,Remark = ? Where ID = " + Convert.ToInt32(_CurrRow.Cells["ID"].Value);
            }
            int ret;
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                OleDbCommand command = new OleDbCommand(sql, conn);
                OleDbParameter param = new OleDbParameter("StartDate", OleDbType.VarWChar);
                param.Value = dtpStartDate.Value.ToString("yyyy-MM-dd");
                command.Parameters.Add(param);
                param = new OleDbParameter("EndDate", OleDbType.VarWChar);
                param.Value = dtpEndDate.Value.ToString("yyyy-MM-dd");
                command.Parameters.Add(param);
                param = new OleDbParameter("Remark", OleDbType.VarWChar);
                param.Value = txtRemark.Text.Trim();
                command.Parameters.Add(param);
                conn.Open();
                ret = command.ExecuteNonQuery();
                command.Dispose();
            }
            if (ret > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("节假日信息保存失败！", "节假日", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
