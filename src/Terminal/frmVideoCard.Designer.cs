namespace IxroTia.Terminal
{
    partial class frmVideoCard
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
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
            // Set before SuspendLayout, so that Mono moves the anchored controls with it.
            this.ClientSize = new System.Drawing.Size(760, 400);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgData
            // 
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
            // frmVideoCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmVideoCard";
            this.Text = "视频卡设置";
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
    }
}
