using System;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    public partial class frmElecMap : Form
    {
        public frmElecMap()
        {
            InitializeComponent();
        }
    }
}
