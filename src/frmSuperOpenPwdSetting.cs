using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;
using gFunction;

namespace IxroTia
{
    /// <summary>
    /// 控制器的超级开门密码（mDoorSuperPwd，密码加密保存）
    /// </summary>
    public partial class frmSuperOpenPwdSetting : Form
    {
        private ADOFactory dal = new ADOFactory();
        private int _xTerminalNum;

        /// <summary>
        /// 控制器编号，只写属性
        /// </summary>
        public int xTerminalNum
        {
            set { _xTerminalNum = value; }
        }

        public frmSuperOpenPwdSetting()
        {
            InitializeComponent();
        }

        private void frmSuperOpenPwdSetting_Load(object sender, EventArgs e)
        {
            this.Text = this.Text + "（" + _xTerminalNum + "）";
            DataSet ds = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + _xTerminalNum + " Order by DoorNum");
            cmbDoorNum.ValueMember = "DoorNum";
            cmbDoorNum.DisplayMember = "DoorName";
            cmbDoorNum.DataSource = ds.Tables[0];
            ds.Dispose();
            GetData();
        }

        private void GetData()
        {
            dgData.Rows.Clear();
            DataSet ds = dal.GetDataSet("Select * from mDoorSuperPwd Where TerminalNum = " + _xTerminalNum + " Order by DoorNum,ID");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dgData.Rows.Add(dr["ID"], dr["DoorNum"], EncryptDecrypt.Decrypt(dr["SuperPwd"].ToString()));
            }
            ds.Dispose();
            dgData.ClearSelection();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cmbDoorNum.SelectedIndex < 0)
            {
                MessageBox.Show("请选择门！", "超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string Pwd = txtPwd.Text.Trim();
            if (!Match.IsNumber(Pwd))
            {
                MessageBox.Show("密码必须为数字！", "超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPwd.Focus();
                return;
            }
            int DoorNum = Convert.ToInt32(((DataRowView)cmbDoorNum.SelectedItem)["DoorNum"]);
            int ret;
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                OleDbCommand command = new OleDbCommand("Insert into mDoorSuperPwd(TerminalNum,DoorNum,SuperPwd) Values(" + _xTerminalNum + "," + DoorNum + ",?)", conn);
                OleDbParameter param = new OleDbParameter("SuperPwd", OleDbType.VarWChar);
                param.Value = EncryptDecrypt.Encrypt(Pwd);
                command.Parameters.Add(param);
                conn.Open();
                ret = command.ExecuteNonQuery();
                command.Dispose();
            }
            if (ret > 0)
            {
                txtPwd.Text = "";
                GetData();
            }
            else
            {
                MessageBox.Show("密码添加失败！", "超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.CurrentRow == null || dgData.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择要删除的密码！", "超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("确定删除选中的超级开门密码吗？", "超级开门密码", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            int ID = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);
            if (dal.ExecSQL("Delete from mDoorSuperPwd Where ID = " + ID) > 0)
            {
                GetData();
            }
            else
            {
                MessageBox.Show("密码删除失败！", "超级开门密码", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
