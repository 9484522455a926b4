namespace IxroTia
{
    partial class frmSetDevice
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
            this.gbType = new System.Windows.Forms.GroupBox();
            this.rbReader = new System.Windows.Forms.RadioButton();
            this.rbBatch = new System.Windows.Forms.RadioButton();
            this.rbController = new System.Windows.Forms.RadioButton();
            this.gbController = new System.Windows.Forms.GroupBox();
            this.cmbDoorNum = new System.Windows.Forms.ComboBox();
            this.cmbTerminalNum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbType.SuspendLayout();
            this.gbController.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.rbReader);
            this.gbType.Controls.Add(this.rbBatch);
            this.gbType.Controls.Add(this.rbController);
            this.gbType.Location = new System.Drawing.Point(12, 12);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(290, 96);
            this.gbType.TabIndex = 0;
            this.gbType.TabStop = false;
            this.gbType.Text = "发卡方式";
            // 
            // rbReader
            // 
            this.rbReader.AutoSize = true;
            this.rbReader.Location = new System.Drawing.Point(20, 70);
            this.rbReader.Name = "rbReader";
            this.rbReader.Size = new System.Drawing.Size(161, 16);
            this.rbReader.TabIndex = 2;
            this.rbReader.Text = "发卡器读卡或手工输入卡号";
            this.rbReader.UseVisualStyleBackColor = true;
            this.rbReader.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // rbBatch
            // 
            this.rbBatch.AutoSize = true;
            this.rbBatch.Location = new System.Drawing.Point(20, 46);
            this.rbBatch.Name = "rbBatch";
            this.rbBatch.Size = new System.Drawing.Size(155, 16);
            this.rbBatch.TabIndex = 1;
            this.rbBatch.Text = "从采集的刷卡记录批量发卡";
            this.rbBatch.UseVisualStyleBackColor = true;
            this.rbBatch.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // rbController
            // 
            this.rbController.AutoSize = true;
            this.rbController.Location = new System.Drawing.Point(20, 22);
            this.rbController.Name = "rbController";
            this.rbController.Size = new System.Drawing.Size(131, 16);
            this.rbController.TabIndex = 0;
            this.rbController.Text = "在控制器的门上刷卡";
            this.rbController.UseVisualStyleBackColor = true;
            this.rbController.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // gbController
            // 
            this.gbController.Controls.Add(this.cmbDoorNum);
            this.gbController.Controls.Add(this.cmbTerminalNum);
            this.gbController.Controls.Add(this.label2);
            this.gbController.Controls.Add(this.label1);
            this.gbController.Location = new System.Drawing.Point(12, 116);
            this.gbController.Name = "gbController";
            this.gbController.Size = new System.Drawing.Size(290, 84);
            this.gbController.TabIndex = 1;
            this.gbController.TabStop = false;
            this.gbController.Text = "发卡控制器";
            // 
            // cmbDoorNum
            // 
            this.cmbDoorNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoorNum.Location = new System.Drawing.Point(80, 50);
            this.cmbDoorNum.Name = "cmbDoorNum";
            this.cmbDoorNum.Size = new System.Drawing.Size(190, 20);
            this.cmbDoorNum.TabIndex = 3;
            // 
            // cmbTerminalNum
            // 
            this.cmbTerminalNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerminalNum.Location = new System.Drawing.Point(80, 22);
            this.cmbTerminalNum.Name = "cmbTerminalNum";
            this.cmbTerminalNum.Size = new System.Drawing.Size(190, 20);
            this.cmbTerminalNum.TabIndex = 1;
            this.cmbTerminalNum.SelectedIndexChanged += new System.EventHandler(this.cmbTerminalNum_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "门：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "控制器：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(156, 212);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(232, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSetDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 248);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbController);
            this.Controls.Add(this.gbType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设定发卡设备";
            this.Load += new System.EventHandler(this.frmSetDevice_Load);
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            this.gbController.ResumeLayout(false);
            this.gbController.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbType;
        private System.Windows.Forms.RadioButton rbReader;
        private System.Windows.Forms.RadioButton rbBatch;
        private System.Windows.Forms.RadioButton rbController;
        private System.Windows.Forms.GroupBox gbController;
        private System.Windows.Forms.ComboBox cmbDoorNum;
        private System.Windows.Forms.ComboBox cmbTerminalNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
