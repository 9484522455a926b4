using System;
using System.Windows.Forms;

namespace IxroTia.Account
{
    public partial class frmImportAccount : Form
    {
        public frmImportAccount()
        {
            InitializeComponent();
        }
    }
}
