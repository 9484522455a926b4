using System;
using System.Data;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Controller
{
    /// <summary>
    /// 扩展时段列表（sTimeAreaExpand）
    /// </summary>
    public partial class frmExpandTimeList : Form
    {
        private ADOFactory dal = new ADOFactory();
        private int _CurrTimeNum = 0;

        /// <summary>
        /// 选中的扩展时段号，未选择时为0，只读属性
        /// </summary>
        public int CurrTimeNum
        {
            get { return _CurrTimeNum; }
        }

        public frmExpandTimeList()
        {
            InitializeComponent();
        }

        private void frmExpandTimeList_Load(object sender, EventArgs e)
        {
            DataSet ds = dal.GetDataSet("Select * from sTimeAreaExpand Order by TimeNum,TerminalNum");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                object[] values = new object[10];
                values[0] = dr["TerminalNum"];
                values[1] = dr["TimeNum"];
                // TimeArea<i>1..<i>4 of period i are shown as "1:2-3:4"; an all-zero period stays blank.
                for (int i = 1; i < 9; i++)
                {
                    string Area = Part(dr["TimeArea" + i + "1"]) + ":" + Part(dr["TimeArea" + i + "2"]) + "-"
                        + Part(dr["TimeArea" + i + "3"]) + ":" + Part(dr["TimeArea" + i + "4"]);
                    values[i + 1] = Area.Equals("00:00-00:00") ? "" : Area;
                }
                dgData.Rows.Add(values);
            }
            ds.Dispose();
            dgData.ClearSelection();
        }

        private string Part(object Value)
        {
            return Value.ToString().PadLeft(2, '0');
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null || dgData.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择扩展时段！", "扩展时段列表", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
