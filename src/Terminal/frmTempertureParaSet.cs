using System;
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 温控参数设置：确定后AccessibleDescription为"制冷温度,制热温度,湿度"
    /// </summary>
    public partial class frmTempertureParaSet : Form
    {
        public frmTempertureParaSet()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.AccessibleDescription = Convert.ToInt32(nudCool.Value) + "," + Convert.ToInt32(nudHot.Value) + "," + nudHumidity.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
