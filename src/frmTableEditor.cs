using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia
{
    /// <summary>
    /// 按控制器编辑一张表：选择控制器(或全部控制器)，在网格中添加、删除、修改后一并保存
    /// </summary>
    public partial class frmTableEditor : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        /// <summary>
        /// 提示框的标题
        /// </summary>
        protected string Caption;

        /// <summary>
        /// 删除确认中所删的内容
        /// </summary>
        protected string ItemName;

        /// <summary>
        /// 网格中的数据
        /// </summary>
        protected DataTable dtData;

        public frmTableEditor()
        {
            InitializeComponent();
        }

        #region 窗体加载事件--frmTableEditor_Load

        private void frmTableEditor_Load(object sender, EventArgs e)
        {
            dgData.AutoGenerateColumns = false;

            // Item 0 (TerminalNum 0) lists the rows of every controller.
            DataTable dt = dal.GetDataSet("Select TerminalNum,TerminalName from sTerminal Order by TerminalNum").Tables[0];
            DataRow dr = dt.NewRow();
            dr["TerminalNum"] = 0;
            dr["TerminalName"] = "全部控制器";
            dt.Rows.InsertAt(dr, 0);
            cmbTerminal.ValueMember = "TerminalNum";
            cmbTerminal.DisplayMember = "TerminalName";
            cmbTerminal.DataSource = dt;

            if (frmLogin.GetOperaRole() == 1)
            {
                btnAdd.Visible = false;
                btnDelete.Visible = false;
                btnSave.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 选定一个控制器
        /// </summary>
        protected void SelectTerminal(int TerminalNum)
        {
            cmbTerminal.SelectedValue = TerminalNum;
        }

        private void cmbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetData();
        }

        private void GetData()
        {
            dtData = ReadData(Convert.ToInt32(cmbTerminal.SelectedValue));
            dtData.AcceptChanges();
            dgData.DataSource = dtData;
        }

        /// <summary>
        /// 读取所选控制器(TerminalNum为0时全部控制器)的数据
        /// </summary>
        protected virtual DataTable ReadData(int TerminalNum)
        {
            return new DataTable();
        }

        /// <summary>
        /// 读取sql的结果，TerminalNum大于0时只取TerminalColumn等于它的行
        /// </summary>
        protected static DataTable ReadTable(string sql, string TerminalColumn, int TerminalNum, string OrderBy)
        {
            if (TerminalNum > 0)
                return ADOFactory.GetTable(sql + " Where " + TerminalColumn + " = ? Order by " + OrderBy, TerminalNum);
            return ADOFactory.GetTable(sql + " Order by " + OrderBy);
        }

        #region 添加--btnAdd_Click

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            int TerminalNum = Convert.ToInt32(cmbTerminal.SelectedValue);
            if (TerminalNum == 0)
            {
                MessageBox.Show("请选择控制器！", Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            AddRows(TerminalNum);
        }

        /// <summary>
        /// 为所选控制器添加新行
        /// </summary>
        protected virtual void AddRows(int TerminalNum)
        {
        }
        #endregion

        #region 删除--btnDelete_Click

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgData.SelectedRows.Count == 0) return;
            if (MessageBox.Show("确定删除选中的" + ItemName + "吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            foreach (DataGridViewRow dgvr in dgData.SelectedRows)
            {
                ((DataRowView)dgvr.DataBoundItem).Row.Delete();
            }
        }
        #endregion

        #region 保存--btnSave_Click

        protected void btnSave_Click(object sender, EventArgs e)
        {
            dgData.EndEdit();
            BindingContext[dtData].EndCurrentEdit();

            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (DataRow dr in dtData.Rows)
                    {
                        SaveRow(conn, tran, dr);
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show("信息保存失败！\r\n" + ex.Message, "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MessageBox.Show("信息保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
            GetData();
        }

        /// <summary>
        /// 按行的状态删除、插入或修改表中的一行；已删除和修改的行按读出时的键找到
        /// </summary>
        protected virtual void SaveRow(OleDbConnection conn, OleDbTransaction tran, DataRow dr)
        {
        }
        #endregion

        private void dgData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("输入的数据格式不正确！", Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

    }
}
