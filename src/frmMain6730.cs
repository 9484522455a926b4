using System;
using System.Windows.Forms;

namespace IxroTia
{
    public partial class frmMain6730 : Form
    {
        public frmMain6730()
        {
            InitializeComponent();
        }
    }
}
