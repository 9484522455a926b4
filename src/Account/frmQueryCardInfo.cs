using System;
using System.Windows.Forms;

namespace IxroTia.Account
{
    public partial class frmQueryCardInfo : Form
    {
        public frmQueryCardInfo()
        {
            InitializeComponent();
        }
    }
}
