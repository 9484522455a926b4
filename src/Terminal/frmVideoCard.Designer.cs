namespace IxroTia.Terminal
{
    partial class frmVideoCard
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTerminal = new System.Windows.Forms.ComboBox();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.colTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPipeName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPipeName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPipeName3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPipeName4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBaud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevicePara = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "控制器：";
            // 
            // cmbTerminal
            // 
            this.cmbTerminal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerminal.FormattingEnabled = true;
            this.cmbTerminal.Location = new System.Drawing.Point(71, 12);
            this.cmbTerminal.Name = "cmbTerminal";
            this.cmbTerminal.Size = new System.Drawing.Size(200, 20);
            this.cmbTerminal.TabIndex = 1;
            this.cmbTerminal.SelectedIndexChanged += new System.EventHandler(this.cmbTerminal_SelectedIndexChanged);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTerminalNum,
            this.colDeviceID,
            this.colDeviceName,
            this.colPipeName1,
            this.colPipeName2,
            this.colPipeName3,
            this.colPipeName4,
            this.colComID,
            this.colBaud,
            this.colDevicePara});
            this.dgData.Location = new System.Drawing.Point(12, 40);
            this.dgData.Name = "dgData";
            this.dgData.RowHeadersWidth = 25;
            this.dgData.RowTemplate.Height = 23;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(736, 315);
            this.dgData.TabIndex = 2;
            this.dgData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgData_DataError);
            // 
            // colTerminalNum
            // 
            this.colTerminalNum.DataPropertyName = "TerminalNum";
            this.colTerminalNum.HeaderText = "控制器编号";
            this.colTerminalNum.Name = "colTerminalNum";
            this.colTerminalNum.Width = 80;
            // 
            // colDeviceID
            // 
            this.colDeviceID.DataPropertyName = "DeviceID";
            this.colDeviceID.HeaderText = "设备号";
            this.colDeviceID.Name = "colDeviceID";
            this.colDeviceID.Width = 55;
            // 
            // colDeviceName
            // 
            this.colDeviceName.DataPropertyName = "DeviceName";
            this.colDeviceName.HeaderText = "设备名称";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.Width = 90;
            // 
            // colPipeName1
            // 
            this.colPipeName1.DataPropertyName = "PipeName1";
            this.colPipeName1.HeaderText = "通道1";
            this.colPipeName1.Name = "colPipeName1";
            this.colPipeName1.Width = 70;
            // 
            // colPipeName2
            // 
            this.colPipeName2.DataPropertyName = "PipeName2";
            this.colPipeName2.HeaderText = "通道2";
            this.colPipeName2.Name = "colPipeName2";
            this.colPipeName2.Width = 70;
            // 
            // colPipeName3
            // 
            this.colPipeName3.DataPropertyName = "PipeName3";
            this.colPipeName3.HeaderText = "通道3";
            this.colPipeName3.Name = "colPipeName3";
            this.colPipeName3.Width = 70;
            // 
            // colPipeName4
            // 
            this.colPipeName4.DataPropertyName = "PipeName4";
            this.colPipeName4.HeaderText = "通道4";
            this.colPipeName4.Name = "colPipeName4";
            this.colPipeName4.Width = 70;
            // 
            // colComID
            // 
            this.colComID.DataPropertyName = "ComID";
            this.colComID.HeaderText = "串口号";
            this.colComID.Name = "colComID";
            this.colComID.Width = 55;
            // 
            // colBaud
            // 
            this.colBaud.DataPropertyName = "Baud";
            this.colBaud.HeaderText = "波特率";
            this.colBaud.Name = "colBaud";
            this.colBaud.Width = 60;
            // 
            // colDevicePara
            // 
            this.colDevicePara.DataPropertyName = "DevicePara";
            this.colDevicePara.HeaderText = "设备参数";
            this.colDevicePara.Name = "colDevicePara";
            this.colDevicePara.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(688, 367);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(623, 367);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(55, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(558, 367);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(55, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(493, 367);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(55, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmVideoCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(760, 400);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.cmbTerminal);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "frmVideoCard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "视频卡设置";
            this.Load += new System.EventHandler(this.frmVideoCard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTerminal;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPipeName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPipeName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPipeName3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPipeName4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBaud;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevicePara;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
