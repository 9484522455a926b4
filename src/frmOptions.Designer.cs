namespace IxroTia
{
    partial class frmOptions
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
            this.gbReceive = new System.Windows.Forms.GroupBox();
            this.lblAutoReceiveTime1 = new System.Windows.Forms.Label();
            this.dtpAutoReceiveTime1 = new System.Windows.Forms.DateTimePicker();
            this.lblAutoReceiveTime2 = new System.Windows.Forms.Label();
            this.dtpAutoReceiveTime2 = new System.Windows.Forms.DateTimePicker();
            this.lblTimeTip = new System.Windows.Forms.Label();
            this.chkAutoExitSystem = new System.Windows.Forms.CheckBox();
            this.gbMonitor = new System.Windows.Forms.GroupBox();
            this.chkEnAutoListen = new System.Windows.Forms.CheckBox();
            this.lblPortNum = new System.Windows.Forms.Label();
            this.nudPortNum = new System.Windows.Forms.NumericUpDown();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.chkEnFirstCard = new System.Windows.Forms.CheckBox();
            this.chkEnClearWarrant = new System.Windows.Forms.CheckBox();
            this.chkEnToDatabase = new System.Windows.Forms.CheckBox();
            this.txtDatabaseName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbReceive.SuspendLayout();
            this.gbMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNum)).BeginInit();
            this.gbOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbReceive
            // 
            this.gbReceive.Controls.Add(this.lblAutoReceiveTime1);
            this.gbReceive.Controls.Add(this.dtpAutoReceiveTime1);
            this.gbReceive.Controls.Add(this.lblAutoReceiveTime2);
            this.gbReceive.Controls.Add(this.dtpAutoReceiveTime2);
            this.gbReceive.Controls.Add(this.lblTimeTip);
            this.gbReceive.Controls.Add(this.chkAutoExitSystem);
            this.gbReceive.Location = new System.Drawing.Point(12, 12);
            this.gbReceive.Name = "gbReceive";
            this.gbReceive.Size = new System.Drawing.Size(306, 104);
            this.gbReceive.TabIndex = 0;
            this.gbReceive.TabStop = false;
            this.gbReceive.Text = "自动采集";
            // 
            // lblAutoReceiveTime1
            // 
            this.lblAutoReceiveTime1.AutoSize = true;
            this.lblAutoReceiveTime1.Location = new System.Drawing.Point(15, 24);
            this.lblAutoReceiveTime1.Name = "lblAutoReceiveTime1";
            this.lblAutoReceiveTime1.Size = new System.Drawing.Size(95, 12);
            this.lblAutoReceiveTime1.TabIndex = 0;
            this.lblAutoReceiveTime1.Text = "第一次采集时间：";
            // 
            // dtpAutoReceiveTime1
            // 
            this.dtpAutoReceiveTime1.CustomFormat = "HH:mm";
            this.dtpAutoReceiveTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAutoReceiveTime1.Location = new System.Drawing.Point(115, 20);
            this.dtpAutoReceiveTime1.Name = "dtpAutoReceiveTime1";
            this.dtpAutoReceiveTime1.ShowUpDown = true;
            this.dtpAutoReceiveTime1.Size = new System.Drawing.Size(70, 21);
            this.dtpAutoReceiveTime1.TabIndex = 1;
            this.dtpAutoReceiveTime1.Tag = "AutoReceiveTime1";
            // 
            // lblAutoReceiveTime2
            // 
            this.lblAutoReceiveTime2.AutoSize = true;
            this.lblAutoReceiveTime2.Location = new System.Drawing.Point(15, 51);
            this.lblAutoReceiveTime2.Name = "lblAutoReceiveTime2";
            this.lblAutoReceiveTime2.Size = new System.Drawing.Size(95, 12);
            this.lblAutoReceiveTime2.TabIndex = 2;
            this.lblAutoReceiveTime2.Text = "第二次采集时间：";
            // 
            // dtpAutoReceiveTime2
            // 
            this.dtpAutoReceiveTime2.CustomFormat = "HH:mm";
            this.dtpAutoReceiveTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAutoReceiveTime2.Location = new System.Drawing.Point(115, 47);
            this.dtpAutoReceiveTime2.Name = "dtpAutoReceiveTime2";
            this.dtpAutoReceiveTime2.ShowUpDown = true;
            this.dtpAutoReceiveTime2.Size = new System.Drawing.Size(70, 21);
            this.dtpAutoReceiveTime2.TabIndex = 3;
            this.dtpAutoReceiveTime2.Tag = "AutoReceiveTime2";
            // 
            // lblTimeTip
            // 
            this.lblTimeTip.AutoSize = true;
            this.lblTimeTip.Location = new System.Drawing.Point(195, 37);
            this.lblTimeTip.Name = "lblTimeTip";
            this.lblTimeTip.Size = new System.Drawing.Size(101, 12);
            this.lblTimeTip.TabIndex = 4;
            this.lblTimeTip.Text = "（00:00 不采集）";
            // 
            // chkAutoExitSystem
            // 
            this.chkAutoExitSystem.AutoSize = true;
            this.chkAutoExitSystem.Location = new System.Drawing.Point(17, 76);
            this.chkAutoExitSystem.Name = "chkAutoExitSystem";
            this.chkAutoExitSystem.Size = new System.Drawing.Size(156, 16);
            this.chkAutoExitSystem.TabIndex = 5;
            this.chkAutoExitSystem.Tag = "AutoExitSystem";
            this.chkAutoExitSystem.Text = "自动采集完成后关闭计算机";
            this.chkAutoExitSystem.UseVisualStyleBackColor = true;
            // 
            // gbMonitor
            // 
            this.gbMonitor.Controls.Add(this.chkEnAutoListen);
            this.gbMonitor.Controls.Add(this.lblPortNum);
            this.gbMonitor.Controls.Add(this.nudPortNum);
            this.gbMonitor.Location = new System.Drawing.Point(12, 122);
            this.gbMonitor.Name = "gbMonitor";
            this.gbMonitor.Size = new System.Drawing.Size(306, 74);
            this.gbMonitor.TabIndex = 1;
            this.gbMonitor.TabStop = false;
            this.gbMonitor.Text = "实时监控";
            // 
            // chkEnAutoListen
            // 
            this.chkEnAutoListen.AutoSize = true;
            this.chkEnAutoListen.Location = new System.Drawing.Point(17, 20);
            this.chkEnAutoListen.Name = "chkEnAutoListen";
            this.chkEnAutoListen.Size = new System.Drawing.Size(168, 16);
            this.chkEnAutoListen.TabIndex = 0;
            this.chkEnAutoListen.Tag = "enAutoListen";
            this.chkEnAutoListen.Text = "程序启动后自动开始实时监控";
            this.chkEnAutoListen.UseVisualStyleBackColor = true;
            // 
            // lblPortNum
            // 
            this.lblPortNum.AutoSize = true;
            this.lblPortNum.Location = new System.Drawing.Point(15, 47);
            this.lblPortNum.Name = "lblPortNum";
            this.lblPortNum.Size = new System.Drawing.Size(89, 12);
            this.lblPortNum.TabIndex = 1;
            this.lblPortNum.Text = "监听端口(UDP)：";
            // 
            // nudPortNum
            // 
            this.nudPortNum.Location = new System.Drawing.Point(115, 43);
            this.nudPortNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPortNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPortNum.Name = "nudPortNum";
            this.nudPortNum.Size = new System.Drawing.Size(70, 21);
            this.nudPortNum.TabIndex = 2;
            this.nudPortNum.Tag = "PortNum";
            this.nudPortNum.Value = new decimal(new int[] {
            20001,
            0,
            0,
            0});
            // 
            // gbOther
            // 
            this.gbOther.Controls.Add(this.chkEnFirstCard);
            this.gbOther.Controls.Add(this.chkEnClearWarrant);
            this.gbOther.Controls.Add(this.chkEnToDatabase);
            this.gbOther.Controls.Add(this.txtDatabaseName);
            this.gbOther.Location = new System.Drawing.Point(12, 202);
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(306, 92);
            this.gbOther.TabIndex = 2;
            this.gbOther.TabStop = false;
            this.gbOther.Text = "其他";
            // 
            // chkEnFirstCard
            // 
            this.chkEnFirstCard.AutoSize = true;
            this.chkEnFirstCard.Location = new System.Drawing.Point(17, 20);
            this.chkEnFirstCard.Name = "chkEnFirstCard";
            this.chkEnFirstCard.Size = new System.Drawing.Size(96, 16);
            this.chkEnFirstCard.TabIndex = 0;
            this.chkEnFirstCard.Tag = "EnFirstCard";
            this.chkEnFirstCard.Text = "启用首卡开门";
            this.chkEnFirstCard.UseVisualStyleBackColor = true;
            // 
            // chkEnClearWarrant
            // 
            this.chkEnClearWarrant.AutoSize = true;
            this.chkEnClearWarrant.Location = new System.Drawing.Point(17, 42);
            this.chkEnClearWarrant.Name = "chkEnClearWarrant";
            this.chkEnClearWarrant.Size = new System.Drawing.Size(144, 16);
            this.chkEnClearWarrant.TabIndex = 1;
            this.chkEnClearWarrant.Tag = "enClearWarrant";
            this.chkEnClearWarrant.Text = "授权前先清除原有权限";
            this.chkEnClearWarrant.UseVisualStyleBackColor = true;
            // 
            // chkEnToDatabase
            // 
            this.chkEnToDatabase.AutoSize = true;
            this.chkEnToDatabase.Location = new System.Drawing.Point(17, 64);
            this.chkEnToDatabase.Name = "chkEnToDatabase";
            this.chkEnToDatabase.Size = new System.Drawing.Size(132, 16);
            this.chkEnToDatabase.TabIndex = 2;
            this.chkEnToDatabase.Tag = "enToDatabase";
            this.chkEnToDatabase.Text = "流水同时保存到表：";
            this.chkEnToDatabase.UseVisualStyleBackColor = true;
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Location = new System.Drawing.Point(160, 61);
            this.txtDatabaseName.MaxLength = 20;
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(120, 21);
            this.txtDatabaseName.TabIndex = 3;
            this.txtDatabaseName.Tag = "DatabaseName";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(162, 302);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(243, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(330, 337);
            this.Controls.Add(this.gbReceive);
            this.Controls.Add(this.gbMonitor);
            this.Controls.Add(this.gbOther);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统参数设置";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.gbReceive.ResumeLayout(false);
            this.gbReceive.PerformLayout();
            this.gbMonitor.ResumeLayout(false);
            this.gbMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNum)).EndInit();
            this.gbOther.ResumeLayout(false);
            this.gbOther.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbReceive;
        private System.Windows.Forms.Label lblAutoReceiveTime1;
        private System.Windows.Forms.DateTimePicker dtpAutoReceiveTime1;
        private System.Windows.Forms.Label lblAutoReceiveTime2;
        private System.Windows.Forms.DateTimePicker dtpAutoReceiveTime2;
        private System.Windows.Forms.Label lblTimeTip;
        private System.Windows.Forms.CheckBox chkAutoExitSystem;
        private System.Windows.Forms.GroupBox gbMonitor;
        private System.Windows.Forms.CheckBox chkEnAutoListen;
        private System.Windows.Forms.Label lblPortNum;
        private System.Windows.Forms.NumericUpDown nudPortNum;
        private System.Windows.Forms.GroupBox gbOther;
        private System.Windows.Forms.CheckBox chkEnFirstCard;
        private System.Windows.Forms.CheckBox chkEnClearWarrant;
        private System.Windows.Forms.CheckBox chkEnToDatabase;
        private System.Windows.Forms.TextBox txtDatabaseName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
