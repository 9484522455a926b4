namespace IxroTia
{
    partial class frmNetDeviceConfig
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
            this.lblTerminalNum = new System.Windows.Forms.Label();
            this.txtTerminalNum = new System.Windows.Forms.TextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblMac = new System.Windows.Forms.Label();
            this.txtMac = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblGateWay = new System.Windows.Forms.Label();
            this.txtGateWay = new System.Windows.Forms.TextBox();
            this.lblSubNet = new System.Windows.Forms.Label();
            this.txtSubNet = new System.Windows.Forms.TextBox();
            this.lblDesIP = new System.Windows.Forms.Label();
            this.txtDesIP = new System.Windows.Forms.TextBox();
            this.lblDesIP2 = new System.Windows.Forms.Label();
            this.txtDesIP2 = new System.Windows.Forms.TextBox();
            this.lblDesPort = new System.Windows.Forms.Label();
            this.txtDesPort = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTerminalNum
            // 
            this.lblTerminalNum.AutoSize = true;
            this.lblTerminalNum.Location = new System.Drawing.Point(20, 22);
            this.lblTerminalNum.Name = "lblTerminalNum";
            this.lblTerminalNum.Size = new System.Drawing.Size(77, 12);
            this.lblTerminalNum.TabIndex = 0;
            this.lblTerminalNum.Text = "控制器编号：";
            // 
            // txtTerminalNum
            // 
            this.txtTerminalNum.Location = new System.Drawing.Point(106, 18);
            this.txtTerminalNum.MaxLength = 15;
            this.txtTerminalNum.Name = "txtTerminalNum";
            this.txtTerminalNum.Size = new System.Drawing.Size(150, 21);
            this.txtTerminalNum.TabIndex = 1;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(20, 50);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(77, 12);
            this.lblIP.TabIndex = 2;
            this.lblIP.Text = "IP地址：";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(106, 46);
            this.txtIP.MaxLength = 15;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(150, 21);
            this.txtIP.TabIndex = 3;
            // 
            // lblMac
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Location = new System.Drawing.Point(20, 78);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(77, 12);
            this.lblMac.TabIndex = 4;
            this.lblMac.Text = "MAC地址：";
            // 
            // txtMac
            // 
            this.txtMac.Location = new System.Drawing.Point(106, 74);
            this.txtMac.MaxLength = 17;
            this.txtMac.Name = "txtMac";
            this.txtMac.ReadOnly = true;
            this.txtMac.Size = new System.Drawing.Size(150, 21);
            this.txtMac.TabIndex = 5;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(20, 106);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(77, 12);
            this.lblPort.TabIndex = 6;
            this.lblPort.Text = "端口：";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(106, 102);
            this.txtPort.MaxLength = 15;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(150, 21);
            this.txtPort.TabIndex = 7;
            // 
            // lblGateWay
            // 
            this.lblGateWay.AutoSize = true;
            this.lblGateWay.Location = new System.Drawing.Point(20, 134);
            this.lblGateWay.Name = "lblGateWay";
            this.lblGateWay.Size = new System.Drawing.Size(77, 12);
            this.lblGateWay.TabIndex = 8;
            this.lblGateWay.Text = "网关：";
            // 
            // txtGateWay
            // 
            this.txtGateWay.Location = new System.Drawing.Point(106, 130);
            this.txtGateWay.MaxLength = 15;
            this.txtGateWay.Name = "txtGateWay";
            this.txtGateWay.Size = new System.Drawing.Size(150, 21);
            this.txtGateWay.TabIndex = 9;
            // 
            // lblSubNet
            // 
            this.lblSubNet.AutoSize = true;
            this.lblSubNet.Location = new System.Drawing.Point(20, 162);
            this.lblSubNet.Name = "lblSubNet";
            this.lblSubNet.Size = new System.Drawing.Size(77, 12);
            this.lblSubNet.TabIndex = 10;
            this.lblSubNet.Text = "子网掩码：";
            // 
            // txtSubNet
            // 
            this.txtSubNet.Location = new System.Drawing.Point(106, 158);
            this.txtSubNet.MaxLength = 15;
            this.txtSubNet.Name = "txtSubNet";
            this.txtSubNet.Size = new System.Drawing.Size(150, 21);
            this.txtSubNet.TabIndex = 11;
            // 
            // lblDesIP
            // 
            this.lblDesIP.AutoSize = true;
            this.lblDesIP.Location = new System.Drawing.Point(20, 190);
            this.lblDesIP.Name = "lblDesIP";
            this.lblDesIP.Size = new System.Drawing.Size(77, 12);
            this.lblDesIP.TabIndex = 12;
            this.lblDesIP.Text = "服务器IP：";
            // 
            // txtDesIP
            // 
            this.txtDesIP.Location = new System.Drawing.Point(106, 186);
            this.txtDesIP.MaxLength = 15;
            this.txtDesIP.Name = "txtDesIP";
            this.txtDesIP.Size = new System.Drawing.Size(150, 21);
            this.txtDesIP.TabIndex = 13;
            // 
            // lblDesIP2
            // 
            this.lblDesIP2.AutoSize = true;
            this.lblDesIP2.Location = new System.Drawing.Point(20, 218);
            this.lblDesIP2.Name = "lblDesIP2";
            this.lblDesIP2.Size = new System.Drawing.Size(77, 12);
            this.lblDesIP2.TabIndex = 14;
            this.lblDesIP2.Text = "服务器IP2：";
            // 
            // txtDesIP2
            // 
            this.txtDesIP2.Location = new System.Drawing.Point(106, 214);
            this.txtDesIP2.MaxLength = 15;
            this.txtDesIP2.Name = "txtDesIP2";
            this.txtDesIP2.Size = new System.Drawing.Size(150, 21);
            this.txtDesIP2.TabIndex = 15;
            // 
            // lblDesPort
            // 
            this.lblDesPort.AutoSize = true;
            this.lblDesPort.Location = new System.Drawing.Point(20, 246);
            this.lblDesPort.Name = "lblDesPort";
            this.lblDesPort.Size = new System.Drawing.Size(77, 12);
            this.lblDesPort.TabIndex = 16;
            this.lblDesPort.Text = "服务器端口：";
            // 
            // txtDesPort
            // 
            this.txtDesPort.Location = new System.Drawing.Point(106, 242);
            this.txtDesPort.MaxLength = 15;
            this.txtDesPort.Name = "txtDesPort";
            this.txtDesPort.Size = new System.Drawing.Size(150, 21);
            this.txtDesPort.TabIndex = 17;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 276);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(186, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmNetDeviceConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 314);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtTerminalNum);
            this.Controls.Add(this.lblTerminalNum);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.txtMac);
            this.Controls.Add(this.lblMac);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtGateWay);
            this.Controls.Add(this.lblGateWay);
            this.Controls.Add(this.txtSubNet);
            this.Controls.Add(this.lblSubNet);
            this.Controls.Add(this.txtDesIP);
            this.Controls.Add(this.lblDesIP);
            this.Controls.Add(this.txtDesIP2);
            this.Controls.Add(this.lblDesIP2);
            this.Controls.Add(this.txtDesPort);
            this.Controls.Add(this.lblDesPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNetDeviceConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改通讯配置";
            this.Load += new System.EventHandler(this.frmNetDeviceConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTerminalNum;
        private System.Windows.Forms.TextBox txtTerminalNum;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.TextBox txtMac;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblGateWay;
        private System.Windows.Forms.TextBox txtGateWay;
        private System.Windows.Forms.Label lblSubNet;
        private System.Windows.Forms.TextBox txtSubNet;
        private System.Windows.Forms.Label lblDesIP;
        private System.Windows.Forms.TextBox txtDesIP;
        private System.Windows.Forms.Label lblDesIP2;
        private System.Windows.Forms.TextBox txtDesIP2;
        private System.Windows.Forms.Label lblDesPort;
        private System.Windows.Forms.TextBox txtDesPort;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
