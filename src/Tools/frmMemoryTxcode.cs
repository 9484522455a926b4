using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Tools
{
    /// <summary>
    /// 存储指令设置：程序存储的交易码及其名称(表sMemoryTxcode)，交易码按十六进制填写；指令设置从中为各板卡型号选择
    /// </summary>
    public partial class frmMemoryTxcode : Form
    {
        private DataTable dtTxcode = new DataTable();

        public frmMemoryTxcode()
        {
            InitializeComponent();
        }

        private void frmMemoryTxcode_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;
            dtTxcode.Columns.Add("Txcode");
            dtTxcode.Columns.Add("TxName");
            foreach (DataRow dr in ADOFactory.GetTable("Select * from sMemoryTxcode Order by Txcode").Rows)
            {
                dtTxcode.Rows.Add(Convert.ToInt32(dr["Txcode"]).ToString("X2"), dr["TxName"].ToString());
            }
            dgData.DataSource = dtTxcode;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            dtTxcode.Rows.Add("", "");
            dgData.CurrentCell = dgData.Rows[dgData.Rows.Count - 1].Cells[0];
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in dgData.SelectedRows)
            {
                ((DataRowView)dgvr.DataBoundItem).Row.Delete();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgData.EndEdit();
            BindingContext[dtTxcode].EndCurrentEdit();

            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    ADOFactory.ExecSQL(conn, tran, "Delete from sMemoryTxcode");
                    foreach (DataRow dr in dtTxcode.Rows)
                    {
                        if (dr.RowState == DataRowState.Deleted || dr["Txcode"].ToString().Trim().Length == 0) continue;
                        ADOFactory.ExecSQL(conn, tran, "Insert into sMemoryTxcode(Txcode,TxName) Values(?,?)",
                            (int)Convert.ToByte(dr["Txcode"].ToString().Trim(), 16), dr["TxName"].ToString().Trim());
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("信息保存失败！交易码为00至FF的十六进制数，且不能重复。\r\n" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MessageBox.Show("信息保存成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
