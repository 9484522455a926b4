using System;
using System.Windows.Forms;

namespace IxroTia.Controller
{
    partial class frmWarrantSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWarrantSet));
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            this.tvData = new System.Windows.Forms.TreeView();
            this.lvDoor = new System.Windows.Forms.ListView();
            this.btnTime = new System.Windows.Forms.Button();
            this.btnAllow = new System.Windows.Forms.Button();
            this.btnDisable = new System.Windows.Forms.Button();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSp = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPerDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPerGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReName = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtTimeArea = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmWarrant = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnInstep = new System.Windows.Forms.Button();
            this.btnFirstCard = new System.Windows.Forms.Button();
            this.txtSearchInfo = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProcess = new System.Windows.Forms.ToolStripProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmDoor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuQueryDoorWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.btnExpandTime = new System.Windows.Forms.Button();
            this.tvGroupDoor = new System.Windows.Forms.TreeView();
            this.cmDoorGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsEditGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.lblProcess = new System.Windows.Forms.Label();
            this.btnDeviceGroup = new System.Windows.Forms.Button();
            this.btnGetEmployee = new System.Windows.Forms.Button();
            this.btnClearNodes = new System.Windows.Forms.Button();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.cmMenu.SuspendLayout();
            this.cmWarrant.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmDoor.SuspendLayout();
            this.cmDoorGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvData
            // 
            this.tvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tvData.BackColor = System.Drawing.SystemColors.Control;
            this.tvData.CheckBoxes = true;
            this.tvData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvData.HideSelection = false;
            this.tvData.ImageIndex = 0;
            this.tvData.ImageList = this.imageList2;
            this.tvData.ItemHeight = 18;
            this.tvData.Location = new System.Drawing.Point(12, 12);
            this.tvData.Name = "tvData";
            this.tvData.SelectedImageIndex = 0;
            this.tvData.Size = new System.Drawing.Size(247, 486);
            this.tvData.TabIndex = 6;
            this.tvData.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvData_NodeMouseDoubleClick);
            this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
            this.tvData.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvData_AfterLabelEdit);
            this.tvData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterSelect);
            this.tvData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvData_MouseDown);
            // 
            // imageList2
            // 
            // The resource holds no image stream: blank icons fill the slots that the key names below address.
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.Images.AddStrip(new System.Drawing.Bitmap(32, 16));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Group.gif");
            this.imageList2.Images.SetKeyName(1, "Employee.gif");
            // 
            // lvDoor
            // 
            this.lvDoor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDoor.BackColor = System.Drawing.SystemColors.Control;
            this.lvDoor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lvDoor.LargeImageList = this.imageList1;
            this.lvDoor.Location = new System.Drawing.Point(528, 11);
            this.lvDoor.Name = "lvDoor";
            this.lvDoor.Size = new System.Drawing.Size(554, 249);
            this.lvDoor.TabIndex = 7;
            this.lvDoor.UseCompatibleStateImageBehavior = false;
            this.lvDoor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvDoor_MouseDown);
            // 
            // imageList1
            // 
            // The resource holds no image stream: blank icons fill the slots that the key names below address.
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Door.gif");
            // 
            // btnTime
            // 
            this.btnTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTime.Location = new System.Drawing.Point(464, 267);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(75, 23);
            this.btnTime.TabIndex = 8;
            this.btnTime.Text = "按时段通行";
            this.btnTime.UseVisualStyleBackColor = true;
            this.btnTime.Click += new System.EventHandler(this.btnTime_Click);
            // 
            // btnAllow
            // 
            this.btnAllow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllow.Location = new System.Drawing.Point(798, 267);
            this.btnAllow.Name = "btnAllow";
            this.btnAllow.Size = new System.Drawing.Size(71, 23);
            this.btnAllow.TabIndex = 9;
            this.btnAllow.Text = "自由通行";
            this.btnAllow.UseVisualStyleBackColor = true;
            this.btnAllow.Click += new System.EventHandler(this.btnAllow_Click);
            // 
            // btnDisable
            // 
            this.btnDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisable.Location = new System.Drawing.Point(869, 267);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(71, 23);
            this.btnDisable.TabIndex = 10;
            this.btnDisable.Text = "禁止通行";
            this.btnDisable.UseVisualStyleBackColor = true;
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToOrderColumns = true;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle23;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dgData.ColumnHeadersHeight = 21;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.colSnr,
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
            this.dgData.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle25;
            this.dgData.GridColor = System.Drawing.SystemColors.Control;
            this.dgData.Location = new System.Drawing.Point(265, 296);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dgData.RowHeadersWidth = 21;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle27;
            // 20 px: at 18 the 9 pt text of the font that stands in for 宋体 is not drawn at all.
            this.dgData.RowTemplate.Height = 20;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.ShowCellToolTips = false;
            this.dgData.Size = new System.Drawing.Size(817, 248);
            this.dgData.TabIndex = 11;
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            this.dgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellClick);
            this.dgData.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgData_DataBindingComplete);
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuery,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuDelete,
            this.mnuSp,
            this.mnuPerDepartment,
            this.mnuPerGroup,
            this.toolStripSeparator2,
            this.mnuGroup,
            this.mnuReName});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(137, 192);
            // 
            // mnuQuery
            // 
            this.mnuQuery.Name = "mnuQuery";
            this.mnuQuery.Size = new System.Drawing.Size(136, 22);
            this.mnuQuery.Text = "查询权限";
            this.mnuQuery.Click += new System.EventHandler(this.mnuQuery_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(136, 22);
            this.mnuCopy.Text = "拷贝权限";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Enabled = false;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(136, 22);
            this.mnuPaste.Text = "粘贴权限";
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(136, 22);
            this.mnuDelete.Text = "清除权限";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuSp
            // 
            this.mnuSp.Name = "mnuSp";
            this.mnuSp.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuPerDepartment
            // 
            this.mnuPerDepartment.BackColor = System.Drawing.SystemColors.Control;
            this.mnuPerDepartment.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mnuPerDepartment.Name = "mnuPerDepartment";
            this.mnuPerDepartment.Size = new System.Drawing.Size(136, 22);
            this.mnuPerDepartment.Text = "按部门列表";
            this.mnuPerDepartment.Click += new System.EventHandler(this.mnuPerDepartment_Click);
            // 
            // mnuPerGroup
            // 
            this.mnuPerGroup.Name = "mnuPerGroup";
            this.mnuPerGroup.Size = new System.Drawing.Size(136, 22);
            this.mnuPerGroup.Text = "按分组列表";
            this.mnuPerGroup.Click += new System.EventHandler(this.mnuPerGroup_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuGroup
            // 
            this.mnuGroup.Name = "mnuGroup";
            this.mnuGroup.Size = new System.Drawing.Size(136, 22);
            this.mnuGroup.Text = "人员分组";
            this.mnuGroup.Click += new System.EventHandler(this.mnuGroup_Click);
            // 
            // mnuReName
            // 
            this.mnuReName.Name = "mnuReName";
            this.mnuReName.Size = new System.Drawing.Size(136, 22);
            this.mnuReName.Text = "重命名";
            this.mnuReName.Visible = false;
            this.mnuReName.Click += new System.EventHandler(this.mnuReName_Click);
            // 
            // txtTimeArea
            // 
            this.txtTimeArea.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtTimeArea.Location = new System.Drawing.Point(425, 268);
            this.txtTimeArea.Name = "txtTimeArea";
            this.txtTimeArea.Size = new System.Drawing.Size(33, 21);
            this.txtTimeArea.TabIndex = 12;
            this.txtTimeArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeArea.DoubleClick += new System.EventHandler(this.txtTimeArea_DoubleClick);
            this.txtTimeArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeArea_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(364, 272);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "通行时段：";
            // 
            // cmWarrant
            // 
            this.cmWarrant.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteWarrant});
            this.cmWarrant.Name = "cmWarrant";
            this.cmWarrant.Size = new System.Drawing.Size(125, 26);
            // 
            // mnuDeleteWarrant
            // 
            this.mnuDeleteWarrant.Name = "mnuDeleteWarrant";
            this.mnuDeleteWarrant.Size = new System.Drawing.Size(124, 22);
            this.mnuDeleteWarrant.Text = "删除权限";
            this.mnuDeleteWarrant.Click += new System.EventHandler(this.mnuDeleteWarrant_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(940, 267);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(71, 23);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "清空列表";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnInstep
            // 
            this.btnInstep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstep.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInstep.ForeColor = System.Drawing.Color.DarkRed;
            this.btnInstep.Location = new System.Drawing.Point(1011, 267);
            this.btnInstep.Name = "btnInstep";
            this.btnInstep.Size = new System.Drawing.Size(71, 23);
            this.btnInstep.TabIndex = 15;
            this.btnInstep.Text = "立即同步";
            this.btnInstep.UseVisualStyleBackColor = true;
            this.btnInstep.Click += new System.EventHandler(this.btnInstep_Click);
            // 
            // btnFirstCard
            // 
            this.btnFirstCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirstCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFirstCard.ForeColor = System.Drawing.Color.Crimson;
            this.btnFirstCard.Location = new System.Drawing.Point(727, 267);
            this.btnFirstCard.Name = "btnFirstCard";
            this.btnFirstCard.Size = new System.Drawing.Size(71, 23);
            this.btnFirstCard.TabIndex = 16;
            this.btnFirstCard.Text = "首卡开门";
            this.btnFirstCard.UseVisualStyleBackColor = true;
            this.btnFirstCard.Visible = false;
            this.btnFirstCard.Click += new System.EventHandler(this.btnFirstCard_Click);
            // 
            // txtSearchInfo
            // 
            this.txtSearchInfo.Location = new System.Drawing.Point(12, 41);
            this.txtSearchInfo.Name = "txtSearchInfo";
            this.txtSearchInfo.Size = new System.Drawing.Size(166, 21);
            this.txtSearchInfo.TabIndex = 17;
            this.txtSearchInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(184, 40);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 18;
            this.btnSearch.Text = "查找人员";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsProcess});
            this.statusStrip1.Location = new System.Drawing.Point(0, 547);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1094, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.AutoSize = false;
            this.tsInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tsInfo.ForeColor = System.Drawing.Color.Red;
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(350, 17);
            this.tsInfo.Text = ">";
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsProcess
            // 
            this.tsProcess.Name = "tsProcess";
            this.tsProcess.Size = new System.Drawing.Size(600, 16);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmDoor
            // 
            this.cmDoor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuQueryDoorWarrant});
            this.cmDoor.Name = "cmMenu";
            this.cmDoor.Size = new System.Drawing.Size(125, 26);
            // 
            // menuQueryDoorWarrant
            // 
            this.menuQueryDoorWarrant.Name = "menuQueryDoorWarrant";
            this.menuQueryDoorWarrant.Size = new System.Drawing.Size(124, 22);
            this.menuQueryDoorWarrant.Text = "查询权限";
            this.menuQueryDoorWarrant.Click += new System.EventHandler(this.menuQueryDoorWarrant_Click);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // colSnr
            // 
            this.colSnr.HeaderText = "序号";
            this.colSnr.Name = "colSnr";
            this.colSnr.ReadOnly = true;
            this.colSnr.Width = 50;
            // 
            // EmployeeID
            // 
            this.EmployeeID.DataPropertyName = "EmployeeID";
            this.EmployeeID.HeaderText = "编号";
            this.EmployeeID.Name = "EmployeeID";
            this.EmployeeID.ReadOnly = true;
            this.EmployeeID.Width = 80;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "姓名";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 75;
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
            this.TerminalName.Width = 150;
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
            this.TimeNum.Width = 50;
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
            this.DeleteWarrant.HeaderText = "撤消";
            this.DeleteWarrant.Image = ((System.Drawing.Image)(resources.GetObject("DeleteWarrant.Image")));
            this.DeleteWarrant.Name = "DeleteWarrant";
            this.DeleteWarrant.ReadOnly = true;
            this.DeleteWarrant.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeleteWarrant.Width = 35;
            // 
            // btnExpandTime
            // 
            this.btnExpandTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExpandTime.Location = new System.Drawing.Point(539, 267);
            this.btnExpandTime.Name = "btnExpandTime";
            this.btnExpandTime.Size = new System.Drawing.Size(104, 23);
            this.btnExpandTime.TabIndex = 20;
            this.btnExpandTime.Text = "按扩展时段通行";
            this.btnExpandTime.UseVisualStyleBackColor = true;
            this.btnExpandTime.Click += new System.EventHandler(this.btnExpandTime_Click);
            // 
            // tvGroupDoor
            // 
            this.tvGroupDoor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tvGroupDoor.BackColor = System.Drawing.SystemColors.Control;
            this.tvGroupDoor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvGroupDoor.HideSelection = false;
            this.tvGroupDoor.ImageIndex = 0;
            this.tvGroupDoor.ImageList = this.imageList2;
            this.tvGroupDoor.ItemHeight = 18;
            this.tvGroupDoor.Location = new System.Drawing.Point(265, 12);
            this.tvGroupDoor.Name = "tvGroupDoor";
            this.tvGroupDoor.SelectedImageIndex = 0;
            this.tvGroupDoor.ShowRootLines = false;
            this.tvGroupDoor.Size = new System.Drawing.Size(257, 249);
            this.tvGroupDoor.TabIndex = 21;
            this.tvGroupDoor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvGroupDoor_MouseDown);
            // 
            // cmDoorGroup
            // 
            this.cmDoorGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNewGroup,
            this.tsDeleteGroup,
            this.tsEditGroup});
            this.cmDoorGroup.Name = "cmDoorGroup";
            this.cmDoorGroup.Size = new System.Drawing.Size(113, 70);
            // 
            // tsNewGroup
            // 
            this.tsNewGroup.Enabled = false;
            this.tsNewGroup.Name = "tsNewGroup";
            this.tsNewGroup.Size = new System.Drawing.Size(112, 22);
            this.tsNewGroup.Text = "新建组";
            this.tsNewGroup.Visible = false;
            this.tsNewGroup.Click += new System.EventHandler(this.tsNewGroup_Click);
            // 
            // tsDeleteGroup
            // 
            this.tsDeleteGroup.Enabled = false;
            this.tsDeleteGroup.Name = "tsDeleteGroup";
            this.tsDeleteGroup.Size = new System.Drawing.Size(112, 22);
            this.tsDeleteGroup.Text = "删除组";
            this.tsDeleteGroup.Visible = false;
            this.tsDeleteGroup.Click += new System.EventHandler(this.tsDeleteGroup_Click);
            // 
            // tsEditGroup
            // 
            this.tsEditGroup.Name = "tsEditGroup";
            this.tsEditGroup.Size = new System.Drawing.Size(112, 22);
            this.tsEditGroup.Text = "编辑组";
            this.tsEditGroup.Click += new System.EventHandler(this.tsEditGroup_Click);
            // 
            // lblProcess
            // 
            this.lblProcess.AutoSize = true;
            this.lblProcess.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProcess.ForeColor = System.Drawing.Color.Red;
            this.lblProcess.Location = new System.Drawing.Point(647, 272);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(0, 12);
            this.lblProcess.TabIndex = 22;
            // 
            // btnDeviceGroup
            // 
            this.btnDeviceGroup.Location = new System.Drawing.Point(265, 266);
            this.btnDeviceGroup.Name = "btnDeviceGroup";
            this.btnDeviceGroup.Size = new System.Drawing.Size(84, 23);
            this.btnDeviceGroup.TabIndex = 23;
            this.btnDeviceGroup.Text = "设备分组";
            this.btnDeviceGroup.UseVisualStyleBackColor = true;
            this.btnDeviceGroup.Click += new System.EventHandler(this.btnDeviceGroup_Click);
            // 
            // btnGetEmployee
            // 
            this.btnGetEmployee.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetEmployee.ForeColor = System.Drawing.Color.Red;
            this.btnGetEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btnGetEmployee.Image")));
            this.btnGetEmployee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGetEmployee.Location = new System.Drawing.Point(95, 504);
            this.btnGetEmployee.Name = "btnGetEmployee";
            this.btnGetEmployee.Size = new System.Drawing.Size(164, 40);
            this.btnGetEmployee.TabIndex = 24;
            this.btnGetEmployee.Text = "选取人员";
            this.btnGetEmployee.UseVisualStyleBackColor = true;
            this.btnGetEmployee.Click += new System.EventHandler(this.btnGetEmployee_Click);
            // 
            // btnClearNodes
            // 
            this.btnClearNodes.Location = new System.Drawing.Point(12, 504);
            this.btnClearNodes.Name = "btnClearNodes";
            this.btnClearNodes.Size = new System.Drawing.Size(80, 40);
            this.btnClearNodes.TabIndex = 25;
            this.btnClearNodes.Text = "清除列表";
            this.btnClearNodes.UseVisualStyleBackColor = true;
            this.btnClearNodes.Click += new System.EventHandler(this.btnClearNodes_Click);
            // 
            // lblGroupName
            // 
            this.lblGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGroupName.ForeColor = System.Drawing.Color.Salmon;
            this.lblGroupName.Location = new System.Drawing.Point(12, 13);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(244, 25);
            this.lblGroupName.TabIndex = 27;
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmWarrantSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 569);
            this.Controls.Add(this.btnClearNodes);
            this.Controls.Add(this.btnGetEmployee);
            this.Controls.Add(this.tvData);
            this.Controls.Add(this.btnDeviceGroup);
            this.Controls.Add(this.tvGroupDoor);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.btnFirstCard);
            this.Controls.Add(this.btnExpandTime);
            this.Controls.Add(this.btnInstep);
            this.Controls.Add(this.txtSearchInfo);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDisable);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtTimeArea);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAllow);
            this.Controls.Add(this.btnTime);
            this.Controls.Add(this.lvDoor);
            this.Controls.Add(this.lblGroupName);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWarrantSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限设置";
            this.Load += new System.EventHandler(this.frmWarrantSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.cmMenu.ResumeLayout(false);
            this.cmWarrant.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmDoor.ResumeLayout(false);
            this.cmDoorGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public string TerminalNumList
        {
            get { return _TerminalNumList; }
            set { _TerminalNumList = value; }
        }

        private ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        private TreeView tvData;
        private ListView lvDoor;
        private ImageList imageList1;
        private Button btnTime;
        private Button btnAllow;
        private Button btnDisable;
        private DataGridView dgData;
        private ContextMenuStrip cmMenu;
        private ToolStripMenuItem mnuCopy;
        private ToolStripMenuItem mnuPaste;
        private ToolStripMenuItem mnuDelete;
        private ToolStripSeparator mnuSp;
        private ToolStripMenuItem mnuPerDepartment;
        private ToolStripMenuItem mnuPerGroup;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuGroup;
        private ImageList imageList2;
        private TextBox txtTimeArea;
        private Label label1;
        private ToolStripMenuItem mnuReName;
        private String _TerminalNumList = "";
        private String _CopyTag = "";
        private ContextMenuStrip cmWarrant;
        private ToolStripMenuItem mnuDeleteWarrant;
        private ToolStripMenuItem mnuQuery;
        private Button btnClear;
        private Button btnInstep;
        private Button btnFirstCard;
        private TextBox txtSearchInfo;
        private Button btnSearch;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsInfo;
        private ToolStripProgressBar tsProcess;
        private Timer timer1;
        private ContextMenuStrip cmDoor;
        private ToolStripMenuItem menuQueryDoorWarrant;
        private Button btnExpandTime;
        private TreeView tvGroupDoor;
        private ContextMenuStrip cmDoorGroup;
        private ToolStripMenuItem tsDeleteGroup;
        private ToolStripMenuItem tsNewGroup;
        private ToolStripMenuItem tsEditGroup;
        private bool enClearWarrant;
        private Label lblProcess;
        private Button btnDeviceGroup;
        private Button btnGetEmployee;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn colSnr;
        private DataGridViewTextBoxColumn EmployeeID;
        private DataGridViewTextBoxColumn EmployeeName;
        private DataGridViewTextBoxColumn CardID;
        private DataGridViewTextBoxColumn TerminalName;
        private DataGridViewTextBoxColumn DoorName;
        private DataGridViewTextBoxColumn TimeNum;
        private DataGridViewTextBoxColumn Warrant;
        private DataGridViewTextBoxColumn 权限;
        private DataGridViewCheckBoxColumn FirstCard;
        private DataGridViewCheckBoxColumn dFlag;
        private DataGridViewImageColumn DeleteWarrant;
        private Button btnClearNodes;
        private Label lblGroupName;
    }
}
