using System;
using System.Data;
using System.Windows.Forms;
using ADODAL;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 控制器概况：每个控制器的编号、名称、地址、门数、读头数、型号、版本(上传控制器信息所存)和mData中的记录数
    /// </summary>
    public partial class frmProfController : Form
    {
        ADODAL.ADOFactory dal = new ADOFactory();

        public frmProfController()
        {
            InitializeComponent();
        }

        private void frmProfController_Load(object sender, EventArgs e)
        {
            dgTerminal.AutoGenerateColumns = false;
            string sql = "Select TerminalNum,TerminalName,tComID,PortNum,ModelCode,InnerVersion,HardVersion,";
            sql += "(Select Count(*) from sDoor Where sDoor.TerminalNum = sTerminal.TerminalNum) as DoorCount,";
            sql += "(Select Count(*) from sReader Where sReader.TerminalNum = sTerminal.TerminalNum) as ReaderCount,";
            sql += "(Select Count(*) from mData Where mData.TerminalNum = sTerminal.TerminalNum) as RecordCount";
            sql += " from sTerminal Order by TerminalNum";
            DataTable dt = dal.GetDataSet(sql).Tables[0];
            dgTerminal.DataSource = dt;
            lblInfo.Text = "共 " + dt.Rows.Count + " 个控制器";
        }
    }
}
