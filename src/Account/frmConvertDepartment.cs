using System;
using System.Windows.Forms;

namespace IxroTia.Account
{
    public partial class frmConvertDepartment : Form
    {
        public frmConvertDepartment()
        {
            InitializeComponent();
        }
    }
}
