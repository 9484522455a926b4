using System;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    public partial class frmImportData : Form
    {
        public frmImportData()
        {
            InitializeComponent();
        }
    }
}
