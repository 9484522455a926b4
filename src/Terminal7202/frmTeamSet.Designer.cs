namespace IxroTia.Terminal7202
{
    partial class frmTeamSet
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.colTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTeamID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployeeName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployeeName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colsTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coleTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // Set before SuspendLayout, so that Mono moves the anchored controls with it.
            this.ClientSize = new System.Drawing.Size(640, 380);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTerminalNum,
            this.colTeamID,
            this.colEmployeeName1,
            this.colCardID1,
            this.colEmployeeName2,
            this.colCardID2,
            this.colsTime,
            this.coleTime});
            // 
            // colTerminalNum
            // 
            this.colTerminalNum.DataPropertyName = "TerminalNum";
            this.colTerminalNum.HeaderText = "控制器编号";
            this.colTerminalNum.Name = "colTerminalNum";
            this.colTerminalNum.ReadOnly = true;
            this.colTerminalNum.Width = 80;
            // 
            // colTeamID
            // 
            this.colTeamID.DataPropertyName = "TeamID";
            this.colTeamID.HeaderText = "组号";
            this.colTeamID.Name = "colTeamID";
            this.colTeamID.Width = 50;
            // 
            // colEmployeeName1
            // 
            this.colEmployeeName1.DataPropertyName = "EmployeeName1";
            this.colEmployeeName1.HeaderText = "人员1";
            this.colEmployeeName1.Name = "colEmployeeName1";
            this.colEmployeeName1.ReadOnly = true;
            this.colEmployeeName1.Width = 80;
            // 
            // colCardID1
            // 
            this.colCardID1.DataPropertyName = "CardID1";
            this.colCardID1.HeaderText = "卡号1";
            this.colCardID1.Name = "colCardID1";
            this.colCardID1.ReadOnly = true;
            this.colCardID1.Width = 75;
            // 
            // colEmployeeName2
            // 
            this.colEmployeeName2.DataPropertyName = "EmployeeName2";
            this.colEmployeeName2.HeaderText = "人员2";
            this.colEmployeeName2.Name = "colEmployeeName2";
            this.colEmployeeName2.ReadOnly = true;
            this.colEmployeeName2.Width = 80;
            // 
            // colCardID2
            // 
            this.colCardID2.DataPropertyName = "CardID2";
            this.colCardID2.HeaderText = "卡号2";
            this.colCardID2.Name = "colCardID2";
            this.colCardID2.ReadOnly = true;
            this.colCardID2.Width = 75;
            // 
            // colsTime
            // 
            this.colsTime.DataPropertyName = "sTime";
            this.colsTime.MaxInputLength = 5;
            this.colsTime.HeaderText = "开始时间";
            this.colsTime.Name = "colsTime";
            this.colsTime.Width = 70;
            // 
            // coleTime
            // 
            this.coleTime.DataPropertyName = "eTime";
            this.coleTime.MaxInputLength = 5;
            this.coleTime.HeaderText = "结束时间";
            this.coleTime.Name = "coleTime";
            this.coleTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // frmTeamSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmTeamSet";
            this.Text = "组队开门设置";
            this.Load += new System.EventHandler(this.frmTeamSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTeamID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colsTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn coleTime;
    }
}
