using System;
using System.Windows.Forms;

namespace IxroTia
{
    public partial class frmVersion : Form
    {
        public frmVersion()
        {
            InitializeComponent();
        }
    }
}
