namespace IxroTia.Terminal
{
    partial class frmProfController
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dgTerminal = new System.Windows.Forms.DataGridView();
            this.colTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltComID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPortNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoorCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReaderCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModelCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInnerVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHardVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgTerminal)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTerminal
            // 
            this.dgTerminal.AllowUserToAddRows = false;
            this.dgTerminal.AllowUserToDeleteRows = false;
            this.dgTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTerminal.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTerminal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTerminal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTerminalNum,
            this.colTerminalName,
            this.coltComID,
            this.colPortNum,
            this.colDoorCount,
            this.colReaderCount,
            this.colModelCode,
            this.colInnerVersion,
            this.colHardVersion,
            this.colRecordCount});
            this.dgTerminal.Location = new System.Drawing.Point(12, 12);
            this.dgTerminal.Name = "dgTerminal";
            this.dgTerminal.ReadOnly = true;
            this.dgTerminal.RowHeadersWidth = 25;
            this.dgTerminal.RowTemplate.Height = 23;
            this.dgTerminal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTerminal.Size = new System.Drawing.Size(736, 403);
            this.dgTerminal.TabIndex = 0;
            // 
            // colTerminalNum
            // 
            this.colTerminalNum.DataPropertyName = "TerminalNum";
            this.colTerminalNum.HeaderText = "编号";
            this.colTerminalNum.Name = "colTerminalNum";
            this.colTerminalNum.ReadOnly = true;
            this.colTerminalNum.Width = 70;
            // 
            // colTerminalName
            // 
            this.colTerminalName.DataPropertyName = "TerminalName";
            this.colTerminalName.HeaderText = "名称";
            this.colTerminalName.Name = "colTerminalName";
            this.colTerminalName.ReadOnly = true;
            this.colTerminalName.Width = 100;
            // 
            // coltComID
            // 
            this.coltComID.DataPropertyName = "tComID";
            this.coltComID.HeaderText = "地址";
            this.coltComID.Name = "coltComID";
            this.coltComID.ReadOnly = true;
            this.coltComID.Width = 100;
            // 
            // colPortNum
            // 
            this.colPortNum.DataPropertyName = "PortNum";
            this.colPortNum.HeaderText = "端口";
            this.colPortNum.Name = "colPortNum";
            this.colPortNum.ReadOnly = true;
            this.colPortNum.Width = 50;
            // 
            // colDoorCount
            // 
            this.colDoorCount.DataPropertyName = "DoorCount";
            this.colDoorCount.HeaderText = "门数";
            this.colDoorCount.Name = "colDoorCount";
            this.colDoorCount.ReadOnly = true;
            this.colDoorCount.Width = 45;
            // 
            // colReaderCount
            // 
            this.colReaderCount.DataPropertyName = "ReaderCount";
            this.colReaderCount.HeaderText = "读头数";
            this.colReaderCount.Name = "colReaderCount";
            this.colReaderCount.ReadOnly = true;
            this.colReaderCount.Width = 55;
            // 
            // colModelCode
            // 
            this.colModelCode.DataPropertyName = "ModelCode";
            this.colModelCode.HeaderText = "型号";
            this.colModelCode.Name = "colModelCode";
            this.colModelCode.ReadOnly = true;
            this.colModelCode.Width = 70;
            // 
            // colInnerVersion
            // 
            this.colInnerVersion.DataPropertyName = "InnerVersion";
            this.colInnerVersion.HeaderText = "内部版本";
            this.colInnerVersion.Name = "colInnerVersion";
            this.colInnerVersion.ReadOnly = true;
            this.colInnerVersion.Width = 70;
            // 
            // colHardVersion
            // 
            this.colHardVersion.DataPropertyName = "HardVersion";
            this.colHardVersion.HeaderText = "硬件版本";
            this.colHardVersion.Name = "colHardVersion";
            this.colHardVersion.ReadOnly = true;
            this.colHardVersion.Width = 70;
            // 
            // colRecordCount
            // 
            this.colRecordCount.DataPropertyName = "RecordCount";
            this.colRecordCount.HeaderText = "记录数";
            this.colRecordCount.Name = "colRecordCount";
            this.colRecordCount.ReadOnly = true;
            this.colRecordCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(688, 427);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 432);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 12);
            this.lblInfo.TabIndex = 2;
            // 
            // frmProfController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(760, 460);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgTerminal);
            this.MinimizeBox = false;
            this.Name = "frmProfController";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "控制器概况";
            this.Load += new System.EventHandler(this.frmProfController_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTerminal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgTerminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn coltComID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPortNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoorCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReaderCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModelCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInnerVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHardVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordCount;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblInfo;
    }
}
