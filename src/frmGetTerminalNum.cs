using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 输入控制器编号
    /// </summary>
    public partial class frmGetTerminalNum : Form
    {
        /// <summary>
        /// 输入的控制器编号
        /// </summary>
        public decimal TerminalNum
        {
            get { return nudTerminalNum.Value; }
        }

        public frmGetTerminalNum()
        {
            InitializeComponent();
        }
    }
}
