namespace IxroTia.Terminal
{
    partial class frmSuperOpenPwdList
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.colTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoorNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuperPwd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // Set before SuspendLayout, so that Mono moves the anchored controls with it.
            this.ClientSize = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTerminalNum,
            this.colDoorNum,
            this.colDoorName,
            this.colSuperPwd});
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
            this.colDoorName.Width = 120;
            // 
            // colSuperPwd
            // 
            this.colSuperPwd.DataPropertyName = "SuperPwd";
            this.colSuperPwd.MaxInputLength = 6;
            this.colSuperPwd.HeaderText = "超级开门密码";
            this.colSuperPwd.Name = "colSuperPwd";
            this.colSuperPwd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // frmSuperOpenPwdList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmSuperOpenPwdList";
            this.Text = "超级开门密码";
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoorNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSuperPwd;
    }
}
