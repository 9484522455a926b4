using System;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    public partial class frmProfController : Form
    {
        public frmProfController()
        {
            InitializeComponent();
        }
    }
}
