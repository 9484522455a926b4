using System;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    public partial class frmMemoryTxcode : Form
    {
        public frmMemoryTxcode()
        {
            InitializeComponent();
        }
    }
}
