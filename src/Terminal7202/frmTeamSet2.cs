using System;
using System.Windows.Forms;

namespace IxroTia.Terminal7202
{
    /// <summary>
    /// 组队开门设置(全部控制器)：与frmTeamSet相同，不指定控制器
    /// </summary>
    public partial class frmTeamSet2 : frmTeamSet
    {
        public frmTeamSet2()
        {
            InitializeComponent();
        }
    }
}
