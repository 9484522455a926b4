using System;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    /// <summary>
    /// 模块路径设置：Setup.ini [ItemName] exePath
    /// </summary>
    public partial class frmConsumePathSetup : Form
    {
        #region ItemName 参数定义
        private string _ItemName = "";

        /// <summary>
        /// Setup.ini中保存路径的节名，如"ConsumePath"、"CarPath"
        /// </summary>
        public string ItemName
        {
            set { _ItemName = value; }
            get { return _ItemName; }
        }
        #endregion

        public frmConsumePathSetup()
        {
            InitializeComponent();
        }

        private void frmConsumePathSetup_Load(object sender, EventArgs e)
        {
            RWini.ClassIniFile iniFile = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            txtExePath.Text = iniFile.GetString(_ItemName, "exePath", "");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "选择模块程序";
            ofd.Filter = "可执行程序(*.exe)|*.exe|所有文件(*.*)|*.*";
            if (txtExePath.Text.Trim().Length > 0)
            {
                ofd.FileName = txtExePath.Text.Trim();
            }
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtExePath.Text = ofd.FileName;
            }
            ofd.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            RWini.ClassIniFile iniFile = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            iniFile.WriteString(_ItemName, "exePath", txtExePath.Text.Trim());
            this.DialogResult = DialogResult.OK;
        }
    }
}
