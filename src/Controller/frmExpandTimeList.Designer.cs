namespace IxroTia.Controller
{
    partial class frmExpandTimeList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.dgData = new System.Windows.Forms.DataGridView();
            this.TerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgData.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgData.ColumnHeadersHeight = 20;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TerminalNum,
            this.TimeNum,
            this.Area1,
            this.Area2,
            this.Area3,
            this.Area4,
            this.Area5,
            this.Area6,
            this.Area7,
            this.Area8});
            this.dgData.Location = new System.Drawing.Point(12, 12);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersWidth = 21;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(820, 280);
            this.dgData.TabIndex = 0;
            this.dgData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellDoubleClick);
            // 
            // TerminalNum
            // 
            this.TerminalNum.HeaderText = "控制器编号";
            this.TerminalNum.Name = "TerminalNum";
            this.TerminalNum.ReadOnly = true;
            this.TerminalNum.Width = 80;
            // 
            // TimeNum
            // 
            this.TimeNum.HeaderText = "时段号";
            this.TimeNum.Name = "TimeNum";
            this.TimeNum.ReadOnly = true;
            this.TimeNum.Width = 60;
            // 
            // Area1
            // 
            this.Area1.HeaderText = "时间段1";
            this.Area1.Name = "Area1";
            this.Area1.ReadOnly = true;
            this.Area1.Width = 80;
            // 
            // Area2
            // 
            this.Area2.HeaderText = "时间段2";
            this.Area2.Name = "Area2";
            this.Area2.ReadOnly = true;
            this.Area2.Width = 80;
            // 
            // Area3
            // 
            this.Area3.HeaderText = "时间段3";
            this.Area3.Name = "Area3";
            this.Area3.ReadOnly = true;
            this.Area3.Width = 80;
            // 
            // Area4
            // 
            this.Area4.HeaderText = "时间段4";
            this.Area4.Name = "Area4";
            this.Area4.ReadOnly = true;
            this.Area4.Width = 80;
            // 
            // Area5
            // 
            this.Area5.HeaderText = "时间段5";
            this.Area5.Name = "Area5";
            this.Area5.ReadOnly = true;
            this.Area5.Width = 80;
            // 
            // Area6
            // 
            this.Area6.HeaderText = "时间段6";
            this.Area6.Name = "Area6";
            this.Area6.ReadOnly = true;
            this.Area6.Width = 80;
            // 
            // Area7
            // 
            this.Area7.HeaderText = "时间段7";
            this.Area7.Name = "Area7";
            this.Area7.ReadOnly = true;
            this.Area7.Width = 80;
            // 
            // Area8
            // 
            this.Area8.HeaderText = "时间段8";
            this.Area8.Name = "Area8";
            this.Area8.ReadOnly = true;
            this.Area8.Width = 80;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(686, 302);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(762, 302);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmExpandTimeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(844, 337);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgData);
            this.MinimizeBox = false;
            this.Name = "frmExpandTimeList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "扩展时段列表";
            this.Load += new System.EventHandler(this.frmExpandTimeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area8;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
