using System;
using System.Data;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Controller
{
    /// <summary>
    /// 时段列表（sTimeArea）
    /// </summary>
    public partial class frmTimeList : Form
    {
        private ADOFactory dal = new ADOFactory();
        private int _CurrTimeNum = 0;

        /// <summary>
        /// 选中的时段号，未选择时为0，只读属性
        /// </summary>
        public int CurrTimeNum
        {
            get { return _CurrTimeNum; }
        }

        public frmTimeList()
        {
            InitializeComponent();
        }

        private void frmTimeList_Load(object sender, EventArgs e)
        {
            string WeekName = "一二三四五六日";
            DataSet ds = dal.GetDataSet("Select * from sTimeArea Order by TimeNum,TerminalNum");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string Week = "";
                for (int k = 1; k <= 7; k++)
                {
                    if (IsSet(dr["Week" + k]))
                        Week += WeekName.Substring(k - 1, 1);
                }
                string Times = "";
                for (int k = 1; k <= 7; k++)
                {
                    string sTime = ToTime(dr["sTime" + k]);
                    string eTime = ToTime(dr["eTime" + k]);
                    if (sTime.Length == 0 || (sTime == "00:00" && eTime == "00:00"))
                        continue;
                    Times += (Times.Length > 0 ? " " : "") + sTime + "-" + eTime;
                }
                dgData.Rows.Add(dr["TerminalNum"], dr["TimeNum"], Week, IsSet(dr["Holiday"]) ? "是" : "否", Times);
            }
            ds.Dispose();
            dgData.ClearSelection();
        }

        private bool IsSet(object Value)
        {
            return Value != DBNull.Value && Convert.ToInt32(Value) != 0;
        }

        private string ToTime(object Value)
        {
            if (Value == DBNull.Value || Value.ToString().Length == 0)
                return "";
            return Convert.ToDateTime(Value).ToString("HH:mm");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null || dgData.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择时段！", "时段列表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _CurrTimeNum = Convert.ToInt32(dgData.CurrentRow.Cells["TimeNum"].Value);
            this.DialogResult = DialogResult.OK;
        }

        private void dgData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            _CurrTimeNum = Convert.ToInt32(dgData.Rows[e.RowIndex].Cells["TimeNum"].Value);
            this.DialogResult = DialogResult.OK;
        }
    }
}
