using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 控制器高级设置
    /// </summary>
    public partial class frmTerminalAdvance : Form
    {
        private int _TerminalNum;

        /// <summary>
        /// TerminalNum参数的类型，只写属性
        /// </summary>
        public int TerminalNum
        {
            set { _TerminalNum = value; }
        }

        public frmTerminalAdvance()
        {
            InitializeComponent();
        }
    }
}
