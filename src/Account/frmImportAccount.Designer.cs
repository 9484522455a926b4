namespace IxroTia.Account
{
    partial class frmImportAccount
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
            this.SuspendLayout();
            // 
            // frmImportAccount
            // 
            this.Name = "frmImportAccount";
            this.Text = "导入人员信息（已有的部门和人员保留，缺少的部门添加，编号或卡号已被使用的人员不导入）";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
