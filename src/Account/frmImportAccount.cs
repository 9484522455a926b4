using System;
using System.Windows.Forms;

namespace IxroTia.Account
{
    /// <summary>
    /// 导入人员信息：与导入花名册读取同样的表格，但不清除已有的部门和人员
    /// </summary>
    public partial class frmImportAccount : frmImportAccount2013
    {
        public frmImportAccount()
        {
            AddOnly = true;
            InitializeComponent();
        }
    }
}
