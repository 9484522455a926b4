using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Tools
{
    /// <summary>
    /// 指令设置(板卡属性)：为一个板卡型号(sTerminal.ModelCode)勾选它支持的交易码(表sTxcode)；
    /// 不勾选任何交易码时该型号没有列表，所有交易都执行
    /// </summary>
    public partial class frmTxcode : Form
    {
        /// <summary>
        /// 存储指令(sMemoryTxcode)，与clbTxcode的各项依次对应
        /// </summary>
        private DataTable dtTxcode;

        public frmTxcode()
        {
            InitializeComponent();
        }

        private void frmTxcode_Load(object sender, EventArgs e)
        {
            dtTxcode = ADOFactory.GetTable("Select * from sMemoryTxcode Order by Txcode");
            foreach (DataRow dr in dtTxcode.Rows)
            {
                clbTxcode.Items.Add("0x" + Convert.ToInt32(dr["Txcode"]).ToString("X2") + "  " + dr["TxName"].ToString());
            }
            foreach (DataRow dr in ADOFactory.GetTable("Select ModelCode from sTerminal Where ModelCode <> '' Union Select ModelCode from sTxcode").Rows)
            {
                cmbModel.Items.Add(dr["ModelCode"].ToString());
            }
        }

        private void cmbModel_TextChanged(object sender, EventArgs e)
        {
            DataTable dt = ADOFactory.GetTable("Select Txcode from sTxcode Where ModelCode = ?", cmbModel.Text.Trim());
            for (int i = 0; i < dtTxcode.Rows.Count; i++)
            {
                clbTxcode.SetItemChecked(i, dt.Select("Txcode = " + dtTxcode.Rows[i]["Txcode"]).Length > 0);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string ModelCode = cmbModel.Text.Trim();
            if (ModelCode.Length == 0)
            {
                MessageBox.Show("请输入板卡型号！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    ADOFactory.ExecSQL(conn, tran, "Delete from sTxcode Where ModelCode = ?", ModelCode);
                    foreach (int i in clbTxcode.CheckedIndices)
                    {
                        ADOFactory.ExecSQL(conn, tran, "Insert into sTxcode(ModelCode,Txcode) Values(?,?)", ModelCode, Convert.ToInt32(dtTxcode.Rows[i]["Txcode"]));
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("信息保存失败！\r\n" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (!cmbModel.Items.Contains(ModelCode)) cmbModel.Items.Add(ModelCode);
            MessageBox.Show("信息保存成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
