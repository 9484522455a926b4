using System;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    public partial class frmTxcode : Form
    {
        public frmTxcode()
        {
            InitializeComponent();
        }
    }
}
