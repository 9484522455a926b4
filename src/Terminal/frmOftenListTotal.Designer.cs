namespace IxroTia.Terminal
{
    partial class frmOftenListTotal
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.colTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoorNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatusName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colsTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coleTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // Set before SuspendLayout, so that Mono moves the anchored controls with it.
            this.ClientSize = new System.Drawing.Size(560, 380);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTerminalNum,
            this.colDoorNum,
            this.colDoorName,
            this.colStatusName,
            this.colsTime,
            this.coleTime});
            // 
            // colTerminalNum
            // 
            this.colTerminalNum.DataPropertyName = "TerminalNum";
            this.colTerminalNum.HeaderText = "控制器编号";
            this.colTerminalNum.Name = "colTerminalNum";
            this.colTerminalNum.Width = 90;
            // 
            // colDoorNum
            // 
            this.colDoorNum.DataPropertyName = "DoorNum";
            this.colDoorNum.HeaderText = "门号";
            this.colDoorNum.Name = "colDoorNum";
            this.colDoorNum.Width = 60;
            // 
            // colDoorName
            // 
            this.colDoorName.DataPropertyName = "DoorName";
            this.colDoorName.HeaderText = "门名称";
            this.colDoorName.Name = "colDoorName";
            this.colDoorName.ReadOnly = true;
            this.colDoorName.Width = 110;
            // 
            // colStatusName
            // 
            this.colStatusName.DataPropertyName = "StatusName";
            this.colStatusName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colStatusName.Items.AddRange(new object[] {
            "常开",
            "常闭"});
            this.colStatusName.HeaderText = "状态";
            this.colStatusName.Name = "colStatusName";
            this.colStatusName.Width = 70;
            // 
            // colsTime
            // 
            this.colsTime.DataPropertyName = "sTime";
            this.colsTime.MaxInputLength = 5;
            this.colsTime.HeaderText = "开始时间";
            this.colsTime.Name = "colsTime";
            this.colsTime.Width = 80;
            // 
            // coleTime
            // 
            this.coleTime.DataPropertyName = "eTime";
            this.coleTime.MaxInputLength = 5;
            this.coleTime.HeaderText = "结束时间";
            this.coleTime.Name = "coleTime";
            this.coleTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // frmOftenListTotal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmOftenListTotal";
            this.Text = "常开常闭设置";
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoorNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoorName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colsTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn coleTime;
    }
}
