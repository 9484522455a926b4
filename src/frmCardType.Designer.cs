namespace IxroTia
{
    partial class frmCardType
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
            this.gbOriginal = new System.Windows.Forms.GroupBox();
            this.rbOriginal16 = new System.Windows.Forms.RadioButton();
            this.rbOriginal10 = new System.Windows.Forms.RadioButton();
            this.gbTarget = new System.Windows.Forms.GroupBox();
            this.rbTarget16 = new System.Windows.Forms.RadioButton();
            this.rbTarget10 = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbOriginal.SuspendLayout();
            this.gbTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOriginal
            // 
            this.gbOriginal.Controls.Add(this.rbOriginal16);
            this.gbOriginal.Controls.Add(this.rbOriginal10);
            this.gbOriginal.Location = new System.Drawing.Point(12, 12);
            this.gbOriginal.Name = "gbOriginal";
            this.gbOriginal.Size = new System.Drawing.Size(250, 52);
            this.gbOriginal.TabIndex = 0;
            this.gbOriginal.TabStop = false;
            this.gbOriginal.Text = "花名册中的卡号";
            // 
            // rbOriginal16
            // 
            this.rbOriginal16.AutoSize = true;
            this.rbOriginal16.Location = new System.Drawing.Point(130, 22);
            this.rbOriginal16.Name = "rbOriginal16";
            this.rbOriginal16.Size = new System.Drawing.Size(71, 16);
            this.rbOriginal16.TabIndex = 1;
            this.rbOriginal16.Text = "十六进制";
            this.rbOriginal16.UseVisualStyleBackColor = true;
            // 
            // rbOriginal10
            // 
            this.rbOriginal10.AutoSize = true;
            this.rbOriginal10.Checked = true;
            this.rbOriginal10.Location = new System.Drawing.Point(24, 22);
            this.rbOriginal10.Name = "rbOriginal10";
            this.rbOriginal10.Size = new System.Drawing.Size(59, 16);
            this.rbOriginal10.TabIndex = 0;
            this.rbOriginal10.TabStop = true;
            this.rbOriginal10.Text = "十进制";
            this.rbOriginal10.UseVisualStyleBackColor = true;
            // 
            // gbTarget
            // 
            this.gbTarget.Controls.Add(this.rbTarget16);
            this.gbTarget.Controls.Add(this.rbTarget10);
            this.gbTarget.Location = new System.Drawing.Point(12, 74);
            this.gbTarget.Name = "gbTarget";
            this.gbTarget.Size = new System.Drawing.Size(250, 52);
            this.gbTarget.TabIndex = 1;
            this.gbTarget.TabStop = false;
            this.gbTarget.Text = "保存的卡号";
            // 
            // rbTarget16
            // 
            this.rbTarget16.AutoSize = true;
            this.rbTarget16.Checked = true;
            this.rbTarget16.Location = new System.Drawing.Point(130, 22);
            this.rbTarget16.Name = "rbTarget16";
            this.rbTarget16.Size = new System.Drawing.Size(71, 16);
            this.rbTarget16.TabIndex = 1;
            this.rbTarget16.TabStop = true;
            this.rbTarget16.Text = "十六进制";
            this.rbTarget16.UseVisualStyleBackColor = true;
            // 
            // rbTarget10
            // 
            this.rbTarget10.AutoSize = true;
            this.rbTarget10.Location = new System.Drawing.Point(24, 22);
            this.rbTarget10.Name = "rbTarget10";
            this.rbTarget10.Size = new System.Drawing.Size(59, 16);
            this.rbTarget10.TabIndex = 0;
            this.rbTarget10.Text = "十进制";
            this.rbTarget10.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(116, 138);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmCardType
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(274, 175);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbTarget);
            this.Controls.Add(this.gbOriginal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCardType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "卡号格式";
            this.gbOriginal.ResumeLayout(false);
            this.gbOriginal.PerformLayout();
            this.gbTarget.ResumeLayout(false);
            this.gbTarget.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbOriginal;
        private System.Windows.Forms.RadioButton rbOriginal16;
        private System.Windows.Forms.RadioButton rbOriginal10;
        private System.Windows.Forms.GroupBox gbTarget;
        private System.Windows.Forms.RadioButton rbTarget16;
        private System.Windows.Forms.RadioButton rbTarget10;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
