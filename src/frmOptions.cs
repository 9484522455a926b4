using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;
using gFunction;

namespace IxroTia
{
    /// <summary>
    /// 系统参数设置：编辑sSystemPara中程序读取的字段，控件的Tag为字段名
    /// </summary>
    public partial class frmOptions : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 表中存在而显示出来的字段的控件
        /// </summary>
        private List<Control> ShownEditors = new List<Control>();

        public frmOptions()
        {
            InitializeComponent();
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            DataSet ds = dal.GetDataSet("Select * from sSystemPara");
            if (ds.Tables[0].Rows.Count == 0)
            {
                string xSql="Insert into sSystemPara(SuperOpenPwd,AutoReceiveTime1,AutoReceiveTime2,AutoAdjustTime,AutoExitSystem,PortNum,AutoGive,";
                xSql += "EnFirstCard,RefreshTime,DeviceJoinType,enSnapImage,enAutoListen,ccLetMeGo,ccWaitTime,ccOpenDoorTime,enToDatabase,DatabaseName,enDeadline,enClearWarrant,enSnapImageToSD) Values(";
                xSql += "'"+EncryptDecrypt.Encrypt("FFFFFF")+"','06:00','22:00',0,0,20001,0,0,30,500,0,0,0,60,30,0,'mDataTemp',0,0,0)";

                dal.ExecSQL(xSql);
                ds.Dispose();
                ds = dal.GetDataSet("Select * from sSystemPara");
            }
            DataTable dt = ds.Tables[0];
            Control[] editors = new Control[] { this.dtpAutoReceiveTime1, this.dtpAutoReceiveTime2, this.chkAutoExitSystem,
                this.chkEnAutoListen, this.nudPortNum, this.chkEnFirstCard, this.chkEnClearWarrant, this.chkEnToDatabase, this.txtDatabaseName };
            foreach (Control c in editors)
            {
                string col = c.Tag.ToString();
                if (!dt.Columns.Contains(col))
                {
                    c.Visible = false;
                    foreach (Control lbl in this.Controls.Find("lbl" + col, true)) lbl.Visible = false;
                    continue;
                }
                ShownEditors.Add(c);
                object v = dt.Rows[0][col];
                if (v == DBNull.Value) continue;
                if (c is CheckBox) ((CheckBox)c).Checked = Convert.ToBoolean(v);
                else if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(v);
                else if (c is DateTimePicker) ((DateTimePicker)c).Value = DateTime.Today.Add(TimeSpan.Parse(v.ToString()));
                else c.Text = v.ToString();
            }
            ds.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
                {
                    string xSql = "";
                    OleDbCommand command = new OleDbCommand();
                    foreach (Control c in ShownEditors)
                    {
                        string col = c.Tag.ToString();
                        xSql += (xSql.Length == 0 ? "Update sSystemPara Set " : ",") + col + " = ?";
                        OleDbParameter param;
                        if (c is CheckBox)
                        {
                            param = new OleDbParameter(col, OleDbType.Integer);
                            param.Value = ((CheckBox)c).Checked ? 1 : 0;
                        }
                        else if (c is NumericUpDown)
                        {
                            param = new OleDbParameter(col, OleDbType.Integer);
                            param.Value = Convert.ToInt32(((NumericUpDown)c).Value);
                        }
                        else if (c is DateTimePicker)
                        {
                            param = new OleDbParameter(col, OleDbType.VarChar);
                            param.Value = ((DateTimePicker)c).Value.ToString("HH:mm");
                        }
                        else
                        {
                            param = new OleDbParameter(col, OleDbType.VarChar);
                            param.Value = c.Text.Trim();
                        }
                        command.Parameters.Add(param);
                    }
                    command.CommandText = xSql;
                    command.Connection = conn;
                    conn.Open();
                    command.ExecuteNonQuery();
                    command.Dispose();
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置未保存成功！\n\n具体原因：" + ex.Message, "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
