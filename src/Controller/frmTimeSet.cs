using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Controller
{
    /// <summary>
    /// 时段设置：一个控制器的时段(sTimeArea)，每个时段编号有周有效、节假日和7个时间段
    /// </summary>
    public partial class frmTimeSet : Form
    {
        /// <summary>
        /// 设置的控制器编号
        /// </summary>
        public string CurrTerminalNum
        {
            set { this.txtTerminalNum.Text = value; }
        }

        /// <summary>
        /// 星期一至星期天，然后是节假日，与Week1–Week7、Holiday列的顺序相同
        /// </summary>
        private CheckBox[] MyWeek;
        private CheckBox[] MyTime;
        /// <summary>
        /// [时间段0–6, 0 = 开始, 1 = 结束]
        /// </summary>
        private DateTimePicker[,] MyTimeValue;

        public frmTimeSet()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmTimeSet_Load

        private void frmTimeSet_Load(object sender, EventArgs e)
        {
            MyWeek = new CheckBox[] { chkWeek1, chkWeek2, chkWeek3, chkWeek4, chkWeek5, chkWeek6, chkWeek7, chkHoliday };
            MyTime = new CheckBox[] { chkArea1, chkArea2, chkArea3, chkArea4, chkArea5, chkArea6, chkArea7 };
            MyTimeValue = new DateTimePicker[,] { { dtpArea11, dtpArea12 }, { dtpArea21, dtpArea22 }, { dtpArea31, dtpArea32 },
                { dtpArea41, dtpArea42 }, { dtpArea51, dtpArea52 }, { dtpArea61, dtpArea62 }, { dtpArea71, dtpArea72 } };

            // Time zone numbers start at 2 (0 and 1 mean forbidden and free). The upper bound is
            // 127, or 63 for the "1111" and "9999" editions, as in frmTimeSet78786.
            int iMax = 128;
            gFunction.NormalFunction bas = new gFunction.NormalFunction();
            if (bas.GetVersion().StartsWith("1111") || bas.GetVersion().StartsWith("9999"))
                iMax = 64;
            for (int i = 2; i < iMax; i++)
                cmbTimeNum.Items.Add(i.ToString());

            GetTimeNumList();
            cmbTimeNum.SelectedIndex = lstTimeNum.Items.Count > 0 ? cmbTimeNum.Items.IndexOf(lstTimeNum.Items[0].ToString()) : 0;

            if (frmLogin.GetOperaRole() == (int)frmLogin.OperaRole.poDepartmentOffer)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 列出该控制器已设置的时段编号
        /// </summary>
        private void GetTimeNumList()
        {
            lstTimeNum.Items.Clear();
            foreach (DataRow dr in ADOFactory.GetTable("Select TimeNum from sTimeArea Where TerminalNum = ? Order by TimeNum", Convert.ToInt32(txtTerminalNum.Text.Trim())).Rows)
            {
                lstTimeNum.Items.Add(dr["TimeNum"].ToString());
            }
        }

        private void lstTimeNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstTimeNum.SelectedItem != null)
                cmbTimeNum.SelectedItem = lstTimeNum.SelectedItem.ToString();
        }

        /// <summary>
        /// 显示所选时段编号的设置，未设置的编号显示为空
        /// </summary>
        private void cmbTimeNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int k = 0; k < MyWeek.Length; k++) MyWeek[k].Checked = false;
            for (int k = 0; k < MyTime.Length; k++)
            {
                MyTime[k].Checked = false;
                MyTimeValue[k, 0].Value = DateTime.Today;
                MyTimeValue[k, 1].Value = DateTime.Today;
            }
            lblStatus.Text = "（未设置）";

            DataTable dt = ADOFactory.GetTable("Select * from sTimeArea Where TerminalNum = ? and TimeNum = ?",
                Convert.ToInt32(txtTerminalNum.Text.Trim()), Convert.ToInt32(cmbTimeNum.SelectedItem));
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                for (int k = 1; k <= 7; k++)
                {
                    MyWeek[k - 1].Checked = dr["Week" + k] != DBNull.Value && Convert.ToBoolean(dr["Week" + k]);
                }
                chkHoliday.Checked = dr["Holiday"] != DBNull.Value && Convert.ToBoolean(dr["Holiday"]);
                for (int k = 1; k <= 7; k++)
                {
                    string sTime = dr["sTime" + k] == DBNull.Value ? "00:00" : Convert.ToDateTime(dr["sTime" + k]).ToString("HH:mm");
                    string eTime = dr["eTime" + k] == DBNull.Value ? "00:00" : Convert.ToDateTime(dr["eTime" + k]).ToString("HH:mm");
                    // A period counts as set unless both ends are 00:00, the same rule as the save
                    // below.
                    if (sTime != "00:00" || eTime != "00:00")
                    {
                        MyTime[k - 1].Checked = true;
                        MyTimeValue[k - 1, 0].Value = DateTime.Today.Add(TimeSpan.Parse(sTime));
                        MyTimeValue[k - 1, 1].Value = DateTime.Today.Add(TimeSpan.Parse(eTime));
                    }
                }
                lblStatus.Text = "（已设置）";
            }
            lstTimeNum.SelectedItem = lstTimeNum.Items.Contains(cmbTimeNum.SelectedItem) ? cmbTimeNum.SelectedItem : null;
        }

        private void chkArea_CheckedChanged(object sender, EventArgs e)
        {
            for (int k = 0; k < MyTime.Length; k++)
            {
                MyTimeValue[k, 0].Enabled = MyTime[k].Checked;
                MyTimeValue[k, 1].Enabled = MyTime[k].Checked;
            }
        }

        #region 保存--btnSave_Click

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An unchecked period is stored as 00:00-00:00.
            string[] sTime = new string[7];
            string[] eTime = new string[7];
            bool HaveArea = false;
            for (int k = 0; k < 7; k++)
            {
                sTime[k] = MyTime[k].Checked ? MyTimeValue[k, 0].Value.ToString("HH:mm") : "00:00";
                eTime[k] = MyTime[k].Checked ? MyTimeValue[k, 1].Value.ToString("HH:mm") : "00:00";
                if (sTime[k] != "00:00" || eTime[k] != "00:00") HaveArea = true;
            }
            if (!HaveArea)
            {
                MessageBox.Show("请至少让一个时区有效！\r\n\r\n起始时间和结束时间都为“00：00”视为无效时区！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int TerminalNum = Convert.ToInt32(txtTerminalNum.Text.Trim());
            int TimeNum = Convert.ToInt32(cmbTimeNum.SelectedItem);
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Delete from sTimeArea Where TerminalNum = ? and TimeNum = ?", conn, tran);
                    cmd.Parameters.Add(new OleDbParameter("TerminalNum", TerminalNum));
                    cmd.Parameters.Add(new OleDbParameter("TimeNum", TimeNum));
                    cmd.ExecuteNonQuery();

                    string sql = "Insert into sTimeArea(TerminalNum,TimeNum,Week1,Week2,Week3,Week4,Week5,Week6,Week7,Holiday";
                    sql += ",sTime1,eTime1,sTime2,eTime2,sTime3,eTime3,sTime4,eTime4,sTime5,eTime5,sTime6,eTime6,sTime7,eTime7)";
                    sql += " Values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    cmd = new OleDbCommand(sql, conn, tran);
                    cmd.Parameters.Add(new OleDbParameter("TerminalNum", TerminalNum));
                    cmd.Parameters.Add(new OleDbParameter("TimeNum", TimeNum));
                    for (int k = 0; k < MyWeek.Length; k++)
                    {
                        cmd.Parameters.Add(new OleDbParameter("Week" + (k + 1), Convert.ToInt32(MyWeek[k].Checked)));
                    }
                    for (int k = 0; k < 7; k++)
                    {
                        cmd.Parameters.Add(new OleDbParameter("sTime" + (k + 1), sTime[k]));
                        cmd.Parameters.Add(new OleDbParameter("eTime" + (k + 1), eTime[k]));
                    }
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("信息保存失败！\r\n" + ex.Message, "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            GetTimeNumList();
            lblStatus.Text = "（已设置）";
            lstTimeNum.SelectedItem = cmbTimeNum.SelectedItem;
            MessageBox.Show("时段 " + TimeNum + " 保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region 删除--btnDelete_Click

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除时段 " + cmbTimeNum.SelectedItem + " 吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                OleDbCommand cmd = new OleDbCommand("Delete from sTimeArea Where TerminalNum = ? and TimeNum = ?", conn);
                cmd.Parameters.Add(new OleDbParameter("TerminalNum", Convert.ToInt32(txtTerminalNum.Text.Trim())));
                cmd.Parameters.Add(new OleDbParameter("TimeNum", Convert.ToInt32(cmbTimeNum.SelectedItem)));
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            GetTimeNumList();
            cmbTimeNum_SelectedIndexChanged(sender, e);
        }
        #endregion

    }
}
