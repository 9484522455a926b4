using System;
using System.Windows.Forms;

namespace IxroTia
{
    public partial class frmMain2013 : Form
    {
        public frmMain2013()
        {
            InitializeComponent();
        }
    }
}
