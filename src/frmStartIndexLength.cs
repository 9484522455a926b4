using System;
using System.Windows.Forms;

namespace IxroTia
{
    /// <summary>
    /// 选择采集记录的范围：起始记录号与记录条数
    /// </summary>
    public partial class frmStartIndexLength : Form
    {
        /// <summary>
        /// 起始记录号
        /// </summary>
        public int rStartIndex
        {
            get { return Convert.ToInt32(nudStartIndex.Value); }
        }

        /// <summary>
        /// 记录条数
        /// </summary>
        public int rLength
        {
            get { return Convert.ToInt32(nudLength.Value); }
        }

        public frmStartIndexLength()
        {
            InitializeComponent();
        }
    }
}
