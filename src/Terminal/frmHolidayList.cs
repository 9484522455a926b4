/*
 * Lists holiday periods from the sHoliday table in a read-only grid and edits them through
 * frmHoliday. GetData reloads the whole table after each dialog and after each successful delete,
 * so the grid shows the database rather than local edits. A right-click selects the clicked row,
 * so the context menu's Edit and Delete act on that row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
	public class frmHolidayList : Form
	{
        private System.ComponentModel.IContainer components;
        private DataGridView dgData;
        private ContextMenuStrip cmMenu;
        private ToolStripMenuItem mnuNew;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuDelete;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn StartDate;
        private DataGridViewTextBoxColumn EndDate;
        private DataGridViewTextBoxColumn Remark;

        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public frmHolidayList()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle startDateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle endDateStyle = new DataGridViewCellStyle();
            this.dgData = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.StartDate = new DataGridViewTextBoxColumn();
            this.EndDate = new DataGridViewTextBoxColumn();
            this.Remark = new DataGridViewTextBoxColumn();
            this.cmMenu = new ContextMenuStrip(this.components);
            this.mnuNew = new ToolStripMenuItem();
            this.mnuEdit = new ToolStripMenuItem();
            this.mnuDelete = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.cmMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeColumns = false;
            this.dgData.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgData.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgData.ColumnHeadersHeight = 18;
            this.dgData.Columns.AddRange(new DataGridViewColumn[] { this.ID, this.StartDate, this.EndDate, this.Remark });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = cellStyle;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(12, 12);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgData.RowHeadersWidth = 21;
            // 20 px: at 18 the 9 pt text of the font that stands in for 宋体 is not drawn at all.
            this.dgData.RowTemplate.Height = 20;
            this.dgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new System.Drawing.Size(447, 260);
            this.dgData.TabIndex = 1;
            this.dgData.MouseDown += new MouseEventHandler(this.dgData_MouseDown);
            this.dgData.DoubleClick += new EventHandler(this.dgData_DoubleClick);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // StartDate
            // 
            this.StartDate.DataPropertyName = "StartDate";
            startDateStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.StartDate.DefaultCellStyle = startDateStyle;
            this.StartDate.HeaderText = "起始日期";
            this.StartDate.Name = "StartDate";
            this.StartDate.ReadOnly = true;
            // 
            // EndDate
            // 
            this.EndDate.DataPropertyName = "EndDate";
            endDateStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.EndDate.DefaultCellStyle = endDateStyle;
            this.EndDate.HeaderText = "结束日期";
            this.EndDate.Name = "EndDate";
            this.EndDate.ReadOnly = true;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 200;
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new ToolStripItem[] { this.mnuNew, this.mnuEdit, this.mnuDelete });
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(101, 70);
            // 
            // mnuNew
            // 
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Size = new System.Drawing.Size(100, 22);
            this.mnuNew.Text = "新增";
            this.mnuNew.Click += new EventHandler(this.mnuNew_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(100, 22);
            this.mnuEdit.Text = "编辑";
            this.mnuEdit.Click += new EventHandler(this.mnuEdit_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(100, 22);
            this.mnuDelete.Text = "删除";
            this.mnuDelete.Click += new EventHandler(this.mnuDelete_Click);
            // 
            // frmHolidayList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 284);
            this.Controls.Add(this.dgData);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHolidayList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "节假日列表";
            this.Load += new EventHandler(this.frmHolidayList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.cmMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmHolidayList_Load(object sender, EventArgs e)
        {
            GetData();
            // Role 1 loses only the Delete item; New and Edit stay available.
            if (frmLogin.GetOperaRole() == 1)
            {
                this.mnuDelete.Visible = false;
            }
        }

        private void GetData()
        {
            DataSet crs = dal.GetDataSet("Select * from sHoliday Order by StartDate");
            // Without this, the grid would add a column for every table field; with it, only the
            // four designer columns bind, each through its DataPropertyName.
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = crs.Tables[0];
            crs.Dispose();
        }

        private void dgData_DoubleClick(object sender, EventArgs e)
        {
            // Setting CurrRow makes frmHoliday work on that row, as in mnuEdit_Click; the list
            // reloads whatever the dialog result is.
            frmHoliday frm = new frmHoliday();
            frm.CurrRow = dgData.CurrentRow;
            frm.ShowDialog();
            frm.Dispose();
            GetData();
        }

        private void mnuNew_Click(object sender, EventArgs e)
        {
            // No CurrRow is set here, unlike in the edit paths.
            frmHoliday frm = new frmHoliday();
            frm.ShowDialog();
            frm.Dispose();
            GetData();
        }

        private void mnuEdit_Click(object sender, EventArgs e)
        {
            frmHoliday frm = new frmHoliday();
            frm.CurrRow = dgData.CurrentRow;
            frm.ShowDialog();
            frm.Dispose();
            GetData();
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            DialogResult dResult = MessageBox.Show("确定该条节假日信息吗？", "删除节假日", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dResult == DialogResult.No)
            {
                return;
            }
            // The key comes from the hidden ID column of CurrentRow, which dgData_MouseDown moves
            // to the right-clicked row; the menu item is disabled when the click missed a cell.
            int ID = Convert.ToInt32(dgData.CurrentRow.Cells["ID"].Value);
            // The count from UpdateRecordset decides the outcome: above zero reloads the grid,
            // otherwise an error box appears and the grid is left as it is.
            if (dal.UpdateRecordset("Delete from sHoliday Where ID = " + ID) > 0)
            {
                GetData();
            }
            else
            {
                MessageBox.Show("未删除指定节假日信息", "删除节假日", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgData_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs for every mouse button, not only the right one.
            this.dgData.ClearSelection();

            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo rightHit = this.dgData.HitTest(e.X, e.Y);
                // RowIndex or ColumnIndex is -1 on headers and empty space, e.g. a click below the
                // last row disables Edit and Delete.
                if (rightHit.RowIndex >= 0 && rightHit.ColumnIndex >= 0)
                {
                    this.dgData.Rows[rightHit.RowIndex].Selected = true;
                    // Moving CurrentCell also moves CurrentRow, which the Edit and Delete handlers
                    // read.
                    this.dgData.CurrentCell = (this.dgData.Rows[rightHit.RowIndex].Cells[rightHit.ColumnIndex]);
                    this.mnuEdit.Enabled = true;
                    this.mnuDelete.Enabled = true;
                }
                else
                {
                    this.mnuEdit.Enabled = false;
                    this.mnuDelete.Enabled = false;
                }
                cmMenu.Show((Control)sender, new System.Drawing.Point(e.X, e.Y));
            }
        }

	}//END
}
