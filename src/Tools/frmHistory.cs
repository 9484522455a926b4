using System;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    public partial class frmHistory : Form
    {
        public frmHistory()
        {
            InitializeComponent();
        }
    }
}
