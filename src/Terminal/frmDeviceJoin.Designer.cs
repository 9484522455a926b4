namespace IxroTia.Terminal
{
    partial class frmDeviceJoin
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
            this.nudDeviceJoinType = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceJoinType)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "设备之间的通讯间隔（毫秒）：";
            // 
            // nudDeviceJoinType
            // 
            this.nudDeviceJoinType.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudDeviceJoinType.Location = new System.Drawing.Point(190, 20);
            this.nudDeviceJoinType.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudDeviceJoinType.Name = "nudDeviceJoinType";
            this.nudDeviceJoinType.Size = new System.Drawing.Size(80, 21);
            this.nudDeviceJoinType.TabIndex = 1;
            this.nudDeviceJoinType.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(195, 60);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmDeviceJoin
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 100);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.nudDeviceJoinType);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeviceJoin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备联接设置";
            this.Load += new System.EventHandler(this.frmDeviceJoin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceJoinType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudDeviceJoinType;
        private System.Windows.Forms.Button btnSave;
    }
}
