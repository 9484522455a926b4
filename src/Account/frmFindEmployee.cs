using System;
using System.Windows.Forms;

namespace IxroTia.Account
{
    public partial class frmFindEmployee : Form
    {
        public frmFindEmployee()
        {
            InitializeComponent();
        }
    }
}
