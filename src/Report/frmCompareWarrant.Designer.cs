namespace IxroTia.Report
{
    partial class frmCompareWarrant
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDiff = new System.Windows.Forms.TabPage();
            this.dgDiff = new System.Windows.Forms.DataGridView();
            this.tpDatabase = new System.Windows.Forms.TabPage();
            this.dgDatabase = new System.Windows.Forms.DataGridView();
            this.tpTerminal = new System.Windows.Forms.TabPage();
            this.dgTerminal = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpDiff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiff)).BeginInit();
            this.tpDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDatabase)).BeginInit();
            this.tpTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTerminal)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpDiff);
            this.tabControl1.Controls.Add(this.tpDatabase);
            this.tabControl1.Controls.Add(this.tpTerminal);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(616, 346);
            this.tabControl1.TabIndex = 0;
            // 
            // tpDiff
            // 
            this.tpDiff.Controls.Add(this.dgDiff);
            this.tpDiff.Location = new System.Drawing.Point(4, 22);
            this.tpDiff.Name = "tpDiff";
            this.tpDiff.Size = new System.Drawing.Size(608, 320);
            this.tpDiff.TabIndex = 0;
            this.tpDiff.Text = "权限差异";
            this.tpDiff.UseVisualStyleBackColor = true;
            // 
            // dgDiff
            // 
            this.dgDiff.AllowUserToAddRows = false;
            this.dgDiff.AllowUserToDeleteRows = false;
            this.dgDiff.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDiff.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgDiff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDiff.Location = new System.Drawing.Point(0, 0);
            this.dgDiff.Name = "dgDiff";
            this.dgDiff.ReadOnly = true;
            this.dgDiff.RowHeadersWidth = 25;
            this.dgDiff.RowTemplate.Height = 23;
            this.dgDiff.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDiff.Size = new System.Drawing.Size(608, 320);
            this.dgDiff.TabIndex = 0;
            // 
            // tpDatabase
            // 
            this.tpDatabase.Controls.Add(this.dgDatabase);
            this.tpDatabase.Location = new System.Drawing.Point(4, 22);
            this.tpDatabase.Name = "tpDatabase";
            this.tpDatabase.Size = new System.Drawing.Size(608, 320);
            this.tpDatabase.TabIndex = 1;
            this.tpDatabase.Text = "数据库权限";
            this.tpDatabase.UseVisualStyleBackColor = true;
            // 
            // dgDatabase
            // 
            this.dgDatabase.AllowUserToAddRows = false;
            this.dgDatabase.AllowUserToDeleteRows = false;
            this.dgDatabase.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDatabase.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgDatabase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDatabase.Location = new System.Drawing.Point(0, 0);
            this.dgDatabase.Name = "dgDatabase";
            this.dgDatabase.ReadOnly = true;
            this.dgDatabase.RowHeadersWidth = 25;
            this.dgDatabase.RowTemplate.Height = 23;
            this.dgDatabase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDatabase.Size = new System.Drawing.Size(608, 320);
            this.dgDatabase.TabIndex = 0;
            // 
            // tpTerminal
            // 
            this.tpTerminal.Controls.Add(this.dgTerminal);
            this.tpTerminal.Location = new System.Drawing.Point(4, 22);
            this.tpTerminal.Name = "tpTerminal";
            this.tpTerminal.Size = new System.Drawing.Size(608, 320);
            this.tpTerminal.TabIndex = 2;
            this.tpTerminal.Text = "控制器权限";
            this.tpTerminal.UseVisualStyleBackColor = true;
            // 
            // dgTerminal
            // 
            this.dgTerminal.AllowUserToAddRows = false;
            this.dgTerminal.AllowUserToDeleteRows = false;
            this.dgTerminal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgTerminal.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTerminal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTerminal.Location = new System.Drawing.Point(0, 0);
            this.dgTerminal.Name = "dgTerminal";
            this.dgTerminal.ReadOnly = true;
            this.dgTerminal.RowHeadersWidth = 25;
            this.dgTerminal.RowTemplate.Height = 23;
            this.dgTerminal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTerminal.Size = new System.Drawing.Size(608, 320);
            this.dgTerminal.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(573, 367);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmCompareWarrant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControl1);
            this.MinimizeBox = false;
            this.Name = "frmCompareWarrant";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限对比";
            this.Load += new System.EventHandler(this.frmCompareWarrant_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpDiff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDiff)).EndInit();
            this.tpDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDatabase)).EndInit();
            this.tpTerminal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTerminal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpDiff;
        private System.Windows.Forms.DataGridView dgDiff;
        private System.Windows.Forms.TabPage tpDatabase;
        private System.Windows.Forms.DataGridView dgDatabase;
        private System.Windows.Forms.TabPage tpTerminal;
        private System.Windows.Forms.DataGridView dgTerminal;
        private System.Windows.Forms.Button btnClose;
    }
}
