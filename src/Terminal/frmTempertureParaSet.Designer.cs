namespace IxroTia.Terminal
{
    partial class frmTempertureParaSet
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
            this.nudCool = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudHot = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudHumidity = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudCool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHumidity)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "制冷温度：";
            // 
            // nudCool
            // 
            this.nudCool.Location = new System.Drawing.Point(93, 20);
            this.nudCool.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.nudCool.Name = "nudCool";
            this.nudCool.Size = new System.Drawing.Size(80, 21);
            this.nudCool.TabIndex = 1;
            this.nudCool.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCool.Value = new decimal(new int[] {
            26,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "制热温度：";
            // 
            // nudHot
            // 
            this.nudHot.Location = new System.Drawing.Point(93, 47);
            this.nudHot.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.nudHot.Name = "nudHot";
            this.nudHot.Size = new System.Drawing.Size(80, 21);
            this.nudHot.TabIndex = 3;
            this.nudHot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudHot.Value = new decimal(new int[] {
            18,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "湿度：";
            // 
            // nudHumidity
            // 
            this.nudHumidity.DecimalPlaces = 2;
            this.nudHumidity.Location = new System.Drawing.Point(93, 74);
            this.nudHumidity.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.nudHumidity.Name = "nudHumidity";
            this.nudHumidity.Size = new System.Drawing.Size(80, 21);
            this.nudHumidity.TabIndex = 5;
            this.nudHumidity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudHumidity.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(47, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(60, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(113, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmTempertureParaSet
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(204, 150);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.nudHumidity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudHot);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudCool);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTempertureParaSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "温控参数设置";
            ((System.ComponentModel.ISupportInitialize)(this.nudCool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHumidity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudCool;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudHot;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudHumidity;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
