using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 导入花名册时选择卡号格式
    /// </summary>
    public partial class frmCardType : Form
    {
        /// <summary>
        /// 花名册中卡号的进制（10或16），只读属性
        /// </summary>
        public int OriginalType
        {
            get { return rbOriginal16.Checked ? 16 : 10; }
        }

        /// <summary>
        /// 保存到数据库的卡号进制（10或16），只读属性
        /// </summary>
        public int TargetType
        {
            get { return rbTarget16.Checked ? 16 : 10; }
        }

        public frmCardType()
        {
            InitializeComponent();
        }
    }
}
