using System;
using System.Windows.Forms;

namespace IxroTia
{
    public partial class frmMain72x2 : Form
    {
        public frmMain72x2()
        {
            InitializeComponent();
        }
    }
}
