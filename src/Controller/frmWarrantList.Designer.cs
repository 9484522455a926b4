namespace IxroTia.Controller
{
    partial class frmWarrantList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWarrantList));
            this.cmbWarrantType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInstep = new System.Windows.Forms.Button();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Warrant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.权限 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstCard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DeleteWarrant = new System.Windows.Forms.DataGridViewImageColumn();
            this.cmWarrant = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.btnInstepAll = new System.Windows.Forms.Button();
            this.lvTerminal = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnSelectTerminal = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.cmWarrant.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbWarrantType
            // 
            this.cmbWarrantType.FormattingEnabled = true;
            this.cmbWarrantType.Items.AddRange(new object[] {
            "所有的权限",
            "未同步的权限",
            "已同步的权限"});
            this.cmbWarrantType.Location = new System.Drawing.Point(473, 36);
            this.cmbWarrantType.Name = "cmbWarrantType";
            this.cmbWarrantType.Size = new System.Drawing.Size(135, 20);
            this.cmbWarrantType.TabIndex = 0;
            this.cmbWarrantType.SelectedIndexChanged += new System.EventHandler(this.cmbWarrantType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(376, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "显示的权限类型：";
            // 
            // btnInstep
            // 
            this.btnInstep.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInstep.ForeColor = System.Drawing.Color.DarkRed;
            this.btnInstep.Location = new System.Drawing.Point(376, 93);
            this.btnInstep.Name = "btnInstep";
            this.btnInstep.Size = new System.Drawing.Size(91, 23);
            this.btnInstep.TabIndex = 10;
            this.btnInstep.Text = "立即同步";
            this.btnInstep.UseVisualStyleBackColor = true;
            this.btnInstep.Click += new System.EventHandler(this.btnInstep_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 18;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.EmployeeID,
            this.EmployeeName,
            this.CardID,
            this.TerminalName,
            this.DoorName,
            this.TimeNum,
            this.Warrant,
            this.权限,
            this.FirstCard,
            this.dFlag,
            this.DeleteWarrant});
            this.dgData.Cursor = System.Windows.Forms.Cursors.Arrow;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(17, 136);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowHeadersWidth = 21;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle5;
            // 20 px: at 18 the 9 pt text of the font that stands in for 宋体 is not drawn at all.
            this.dgData.RowTemplate.Height = 20;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new System.Drawing.Size(702, 335);
            this.dgData.TabIndex = 8;
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            this.dgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellClick);
            this.dgData.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgData_DataBindingComplete);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // EmployeeID
            // 
            this.EmployeeID.DataPropertyName = "EmployeeID";
            this.EmployeeID.HeaderText = "编号";
            this.EmployeeID.Name = "EmployeeID";
            this.EmployeeID.ReadOnly = true;
            this.EmployeeID.Width = 60;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "姓名";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 60;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            // 
            // TerminalName
            // 
            this.TerminalName.DataPropertyName = "TerminalName";
            this.TerminalName.HeaderText = "控制器名称";
            this.TerminalName.Name = "TerminalName";
            this.TerminalName.ReadOnly = true;
            // 
            // DoorName
            // 
            this.DoorName.DataPropertyName = "DoorName";
            this.DoorName.HeaderText = "门名称";
            this.DoorName.Name = "DoorName";
            this.DoorName.ReadOnly = true;
            // 
            // TimeNum
            // 
            this.TimeNum.DataPropertyName = "TimeNum";
            this.TimeNum.HeaderText = "时段";
            this.TimeNum.Name = "TimeNum";
            this.TimeNum.ReadOnly = true;
            this.TimeNum.Visible = false;
            // 
            // Warrant
            // 
            this.Warrant.DataPropertyName = "Warrant";
            this.Warrant.HeaderText = "权限";
            this.Warrant.Name = "Warrant";
            this.Warrant.ReadOnly = true;
            this.Warrant.Visible = false;
            this.Warrant.Width = 60;
            // 
            // 权限
            // 
            this.权限.HeaderText = "权限";
            this.权限.Name = "权限";
            this.权限.ReadOnly = true;
            // 
            // FirstCard
            // 
            this.FirstCard.DataPropertyName = "FirstCard";
            this.FirstCard.HeaderText = "首卡";
            this.FirstCard.Name = "FirstCard";
            this.FirstCard.ReadOnly = true;
            this.FirstCard.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FirstCard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.FirstCard.Width = 50;
            // 
            // dFlag
            // 
            this.dFlag.DataPropertyName = "dFlag";
            this.dFlag.HeaderText = "已同步";
            this.dFlag.Name = "dFlag";
            this.dFlag.ReadOnly = true;
            this.dFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dFlag.Width = 50;
            // 
            // DeleteWarrant
            // 
            this.DeleteWarrant.HeaderText = "";
            this.DeleteWarrant.Image = ((System.Drawing.Image)(resources.GetObject("DeleteWarrant.Image")));
            this.DeleteWarrant.Name = "DeleteWarrant";
            this.DeleteWarrant.ReadOnly = true;
            this.DeleteWarrant.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeleteWarrant.Width = 35;
            // 
            // cmWarrant
            // 
            this.cmWarrant.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteWarrant});
            this.cmWarrant.Name = "cmWarrant";
            this.cmWarrant.Size = new System.Drawing.Size(123, 26);
            // 
            // mnuDeleteWarrant
            // 
            this.mnuDeleteWarrant.Name = "mnuDeleteWarrant";
            this.mnuDeleteWarrant.Size = new System.Drawing.Size(122, 22);
            this.mnuDeleteWarrant.Text = "删除权限";
            this.mnuDeleteWarrant.Click += new System.EventHandler(this.mnuDeleteWarrant_Click);
            // 
            // btnInstepAll
            // 
            this.btnInstepAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInstepAll.ForeColor = System.Drawing.Color.DarkRed;
            this.btnInstepAll.Location = new System.Drawing.Point(473, 93);
            this.btnInstepAll.Name = "btnInstepAll";
            this.btnInstepAll.Size = new System.Drawing.Size(135, 23);
            this.btnInstepAll.TabIndex = 11;
            this.btnInstepAll.Text = "重新同步所有权限";
            this.btnInstepAll.UseVisualStyleBackColor = true;
            this.btnInstepAll.Click += new System.EventHandler(this.btnInstepAll_Click);
            // 
            // lvTerminal
            // 
            this.lvTerminal.BackColor = System.Drawing.SystemColors.Control;
            this.lvTerminal.LargeImageList = this.imageList1;
            this.lvTerminal.Location = new System.Drawing.Point(17, 11);
            this.lvTerminal.Name = "lvTerminal";
            this.lvTerminal.Size = new System.Drawing.Size(343, 119);
            this.lvTerminal.TabIndex = 17;
            this.lvTerminal.UseCompatibleStateImageBehavior = false;
            // 
            // imageList1
            // 
            // The resource holds no image stream: blank icons fill the slots that the key names below address.
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(32, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Door.gif");
            this.imageList1.Images.SetKeyName(1, "Employee.gif");
            // 
            // btnSelectTerminal
            // 
            this.btnSelectTerminal.Location = new System.Drawing.Point(376, 64);
            this.btnSelectTerminal.Name = "btnSelectTerminal";
            this.btnSelectTerminal.Size = new System.Drawing.Size(91, 23);
            this.btnSelectTerminal.TabIndex = 18;
            this.btnSelectTerminal.Text = "控制器选择";
            this.btnSelectTerminal.UseVisualStyleBackColor = true;
            this.btnSelectTerminal.Click += new System.EventHandler(this.btnSelectTerminal_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(527, 62);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(81, 23);
            this.btnQuery.TabIndex = 19;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // frmWarrantList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 483);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.lvTerminal);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.cmbWarrantType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnInstepAll);
            this.Controls.Add(this.btnInstep);
            this.Controls.Add(this.btnSelectTerminal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWarrantList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限列表";
            this.Load += new System.EventHandler(this.frmWarrantList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.cmWarrant.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cmbWarrantType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnInstep;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.ContextMenuStrip cmWarrant;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteWarrant;
        private System.Windows.Forms.Button btnInstepAll;
        private System.Windows.Forms.ListView lvTerminal;
        private System.Windows.Forms.Button btnSelectTerminal;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DoorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Warrant;
        private System.Windows.Forms.DataGridViewTextBoxColumn 权限;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FirstCard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dFlag;
        private System.Windows.Forms.DataGridViewImageColumn DeleteWarrant;
    }
}
