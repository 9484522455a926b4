using System;
using System.Windows.Forms;
using gFunction;

namespace IxroTia
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Company info is '#'-separated; each field is shown on its own line.
        /// </summary>
        private void frmAbout_Load(object sender, EventArgs e)
        {
            NormalFunction nf = new NormalFunction();
            this.lblVersion.Text = "版本：" + nf.GetVersion();
            this.lblCompany.Text = nf.GetCompanyInfo().Replace("#", "\r\n");
        }
    }
}
