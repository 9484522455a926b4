using System;
using System.Data;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia
{
    /// <summary>
    /// 设定发卡设备（sSignCardDevice）
    /// </summary>
    public partial class frmSetDevice : Form
    {
        private ADOFactory dal = new ADOFactory();

        public frmSetDevice()
        {
            InitializeComponent();
        }

        private void frmSetDevice_Load(object sender, EventArgs e)
        {
            int SignType = 1;
            string SignPara = "";
            DataSet ds = dal.GetDataSet("Select * from sSignCardDevice");
            if (ds.Tables[0].Rows.Count > 0)
            {
                SignType = Convert.ToInt32(ds.Tables[0].Rows[0]["SignType"]);
                SignPara = ds.Tables[0].Rows[0]["SignPara"].ToString();
            }
            ds.Dispose();

            ds = dal.GetDataSet("Select * from sTerminal Order by TerminalNum");
            this.cmbTerminalNum.ValueMember = "TerminalNum";
            this.cmbTerminalNum.DisplayMember = "TerminalName";
            this.cmbTerminalNum.DataSource = ds.Tables[0];
            ds.Dispose();

            if (SignPara.IndexOf('-') > 0)
            {
                SelectItem(cmbTerminalNum, "TerminalNum", SignPara.Split('-')[0]);
                SelectItem(cmbDoorNum, "DoorNum", SignPara.Split('-')[1]);
            }
            if (SignType == 0)
                rbController.Checked = true;
            else if (SignType == 10)
                rbBatch.Checked = true;
            else
                rbReader.Checked = true;
            gbController.Enabled = rbController.Checked;
        }

        private void SelectItem(ComboBox cmb, string Column, string Value)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                if (((DataRowView)cmb.Items[i])[Column].ToString().Equals(Value))
                {
                    cmb.SelectedIndex = i;
                    return;
                }
            }
        }

        private void cmbTerminalNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbTerminalNum.SelectedIndex < 0)
                return;
            DataSet ds = dal.GetDataSet("Select * from sDoor Where TerminalNum = " + Convert.ToInt32(((DataRowView)this.cmbTerminalNum.SelectedItem)["TerminalNum"]) + " Order by DoorNum");
            this.cmbDoorNum.ValueMember = "DoorNum";
            this.cmbDoorNum.DisplayMember = "DoorName";
            this.cmbDoorNum.DataSource = ds.Tables[0];
            ds.Dispose();
        }

        private void rbType_CheckedChanged(object sender, EventArgs e)
        {
            gbController.Enabled = rbController.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int SignType = rbController.Checked ? 0 : (rbBatch.Checked ? 10 : 1);
            string SignPara = "";
            if (cmbTerminalNum.SelectedIndex >= 0 && cmbDoorNum.SelectedIndex >= 0)
            {
                SignPara = Convert.ToInt32(((DataRowView)cmbTerminalNum.SelectedItem)["TerminalNum"]) + "-" + Convert.ToInt32(((DataRowView)cmbDoorNum.SelectedItem)["DoorNum"]);
            }
            if (SignType == 0 && SignPara.Length == 0)
            {
                MessageBox.Show("请选择发卡控制器及门！", "设定发卡设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string[] sqls = new string[] { "Delete from sSignCardDevice",
                "Insert into sSignCardDevice(SignType,SignPara) Values(" + SignType + ",'" + SignPara + "')" };
            if (dal.ExecSQL(sqls) > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("发卡设备保存失败！", "设定发卡设备", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
