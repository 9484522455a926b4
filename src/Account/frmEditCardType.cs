using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;
using gFunction;

namespace IxroTia.Account
{
    /// <summary>
    /// 卡类型管理（mCardType）
    /// </summary>
    public partial class frmEditCardType : Form
    {
        private ADOFactory dal = new ADOFactory();

        public frmEditCardType()
        {
            InitializeComponent();
        }

        private void frmEditCardType_Load(object sender, EventArgs e)
        {
            GetData();
        }

        private void GetData()
        {
            string sql = "Select * from mCardType ORDER BY cdbl(CardType)";
            if (Reg.isNet_DataBase())
            {
                sql = sql.Replace("cdbl(", "Convert(int,");
            }
            DataSet ds = dal.GetDataSet(sql);
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgData.CurrentRow == null)
                return;
            txtCardType.Text = dgData.CurrentRow.Cells["CardType"].Value.ToString();
            txtCardTypeName.Text = dgData.CurrentRow.Cells["CardTypeName"].Value.ToString();
        }

        private int ExecParam(string sql, params string[] values)
        {
            int ret;
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                OleDbCommand command = new OleDbCommand(sql, conn);
                foreach (string value in values)
                {
                    OleDbParameter param = new OleDbParameter("?", OleDbType.VarWChar);
                    param.Value = value;
                    command.Parameters.Add(param);
                }
                conn.Open();
                ret = command.ExecuteNonQuery();
                command.Dispose();
            }
            return ret;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            string CardType = txtCardType.Text.Trim();
            string CardTypeName = txtCardTypeName.Text.Trim();
            if (!Match.IsInt(CardType))
            {
                MessageBox.Show("类型编号必须为数字！", "卡类型", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCardType.Focus();
                return;
            }
            if (CardTypeName.Length == 0)
            {
                MessageBox.Show("类型名称不能为空！", "卡类型", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCardTypeName.Focus();
                return;
            }
            foreach (DataGridViewRow row in dgData.Rows)
            {
                if (row.Cells["CardType"].Value.ToString().Equals(CardType))
                {
                    MessageBox.Show("类型编号【" + CardType + "】已存在！", "卡类型", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (ExecParam("Insert into mCardType(CardType,CardTypeName) Values(?,?)", CardType, CardTypeName) > 0)
            {
                GetData();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
            {
                MessageBox.Show("请选择要修改的卡类型！", "卡类型", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string CardTypeName = txtCardTypeName.Text.Trim();
            if (CardTypeName.Length == 0)
            {
                MessageBox.Show("类型名称不能为空！", "卡类型", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCardTypeName.Focus();
                return;
            }
            if (ExecParam("Update mCardType Set CardTypeName = ? Where CardType = ?", CardTypeName, dgData.CurrentRow.Cells["CardType"].Value.ToString()) > 0)
            {
                GetData();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null)
            {
                MessageBox.Show("请选择要删除的卡类型！", "卡类型", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string CardType = dgData.CurrentRow.Cells["CardType"].Value.ToString();
            if (MessageBox.Show("确定删除卡类型【" + dgData.CurrentRow.Cells["CardTypeName"].Value + "】吗？", "卡类型", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            if (ExecParam("Delete from mCardType Where CardType = ?", CardType) > 0)
            {
                txtCardType.Text = "";
                txtCardTypeName.Text = "";
                GetData();
            }
        }
    }
}
