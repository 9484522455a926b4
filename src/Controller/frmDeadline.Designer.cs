namespace IxroTia.Controller
{
    partial class frmDeadline
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.colEmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoorNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // Set before SuspendLayout, so that Mono moves the anchored controls with it.
            this.ClientSize = new System.Drawing.Size(640, 400);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEmployeeName,
            this.colCardID,
            this.colTerminalNum,
            this.colDoorNum,
            this.colStartDate,
            this.colEndDate,
            this.colTimeArea});
            // 
            // colEmployeeName
            // 
            this.colEmployeeName.DataPropertyName = "EmployeeName";
            this.colEmployeeName.HeaderText = "姓名";
            this.colEmployeeName.Name = "colEmployeeName";
            this.colEmployeeName.ReadOnly = true;
            this.colEmployeeName.Width = 90;
            // 
            // colCardID
            // 
            this.colCardID.DataPropertyName = "CardID";
            this.colCardID.HeaderText = "卡号";
            this.colCardID.Name = "colCardID";
            this.colCardID.ReadOnly = true;
            this.colCardID.Width = 80;
            // 
            // colTerminalNum
            // 
            this.colTerminalNum.DataPropertyName = "TerminalNum";
            this.colTerminalNum.HeaderText = "控制器编号";
            this.colTerminalNum.Name = "colTerminalNum";
            this.colTerminalNum.Width = 85;
            // 
            // colDoorNum
            // 
            this.colDoorNum.DataPropertyName = "DoorNum";
            this.colDoorNum.HeaderText = "门号";
            this.colDoorNum.Name = "colDoorNum";
            this.colDoorNum.Width = 50;
            // 
            // colStartDate
            // 
            this.colStartDate.DataPropertyName = "StartDate";
            this.colStartDate.HeaderText = "开始日期";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.Width = 85;
            // 
            // colEndDate
            // 
            this.colEndDate.DataPropertyName = "EndDate";
            this.colEndDate.HeaderText = "结束日期";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Width = 85;
            // 
            // colTimeArea
            // 
            this.colTimeArea.DataPropertyName = "TimeArea";
            this.colTimeArea.HeaderText = "时段";
            this.colTimeArea.Name = "colTimeArea";
            this.colTimeArea.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // frmDeadline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmDeadline";
            this.Text = "有效期限设置";
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoorNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeArea;
    }
}
