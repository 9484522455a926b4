using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ADODAL;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The vendor's settings (版本设置, opened directly behind its password) and 板卡指令管理.
    /// </summary>
    public class VendorTests : IDisposable
    {
        readonly ADOFactory dal = new ADOFactory();
        readonly List<Device> devices = new List<Device>();
        frmMain main;

        public VendorTests()
        {
            Ui.NewDatabase();
            dal.ExecSQL("Update sSystemPara Set AutoReceiveTime1 = '00:00', AutoReceiveTime2 = '00:00'");
            new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini").WriteString("UserCardAB", "UserCardAB", "1");
        }

        public void Dispose()
        {
            if (main != null) main.Dispose();
            foreach (Device d in devices) d.Dispose();
            File.Delete(Path.Combine(Application.StartupPath, "Setup.ini"));
        }

        /// <summary>
        /// Starts the main window (not shown), as the program does after the login.
        /// </summary>
        void Start()
        {
            if (main != null) main.Dispose();
            main = new frmMain();
            IntPtr handle = main.Handle;
            Assert.Empty(Ui.Answer(() => Ui.Run(main, "frmMain_Load")));
        }

        void AddController(int terminal)
        {
            Device device = new Device(terminal);
            devices.Add(device);
            dal.ExecSQL("Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum) Values (" + terminal + ", 'T', '127.0.0.1', " + device.Port + ")");
        }

        List<string> RunOn(int terminal, string handler)
        {
            TreeView tree = Ui.Get<TreeView>(main, "tvData");
            foreach (TreeNode node in tree.Nodes[0].Nodes)
                if (Convert.ToInt32(((DataRow)node.Tag)["TerminalNum"]) == terminal) tree.SelectedNode = node;
            return Ui.Answer(() => Ui.Run(main, handler));
        }

        [Fact]
        public void CompanyInfoSetInVersionSettingsShowsInTheTitleAfterARestartAndInAbout()
        {
            Start();
            string title = main.Text;
            using (frmVersion form = new frmVersion())
            {
                Ui.Run(form, "frmVersion_Load");
                Assert.Equal("当前版本：7878", Ui.Get<Label>(form, "lblCurrVersion").Text);
                Ui.Get<TextBox>(form, "txtCompanyInfo").Text = "Acme\r\nRoad 1\r\n555-0100\r\n";
                Assert.Equal(new[] { "操作提示: 信息保存成功！重新启动程序后生效。" }, Ui.Answer(() => Ui.Run(form, "btnSave_Click")));
            }

            Start();
            Assert.Equal(title + " (Acme)", main.Text);
            string about = null;
            Ui.Work(() => Ui.Run(main, "mnuAbout_Click"), f => { about = Ui.Get<Label>(f, "lblCompany").Text; f.Close(); });
            Assert.Equal("Acme\r\nRoad 1\r\n555-0100", about);
        }

        [Fact]
        public void ACodeLeftOutOfAModelsListIsRefusedOnlyOnControllersOfThatModel()
        {
            AddController(21001);
            AddController(21002);
            dal.ExecSQL(new[] { "Drop table sTxcode", "Drop table sMemoryTxcode" });
            Start();
            Assert.True(Ui.Get<ToolStripMenuItem>(main, "mnuMemoryManager").Available);
            dal.ExecSQL("Update sTerminal Set ModelCode = 'M1' Where TerminalNum = 21001");

            List<string> seen = Ui.Work(() => Ui.Run(main, "mnuMemory_Click"), f =>
            {
                DataTable dt = (DataTable)Ui.Get<DataGridView>(f, "dgData").DataSource;
                dt.Rows.Add("30", "查询时间");
                dt.Rows.Add("0x31", "查询流水数");
                Ui.Run(f, "btnSave_Click");
                f.Close();
            });
            Assert.Equal(new[] { "存储指令设置", "操作提示: 信息保存成功！" }, seen);
            Ui.Work(() => Ui.Run(main, "mnuTxcode_Click"), f =>
            {
                Ui.Get<ComboBox>(f, "cmbModel").Text = "M1";
                Ui.Get<CheckedListBox>(f, "clbTxcode").SetItemChecked(1, true);
                Ui.Run(f, "btnSave_Click");
                f.Close();
            });
            Assert.Equal(49, Convert.ToInt32(dal.GetDataSet("Select * from sTxcode Where ModelCode = 'M1'").Tables[0].Rows[0]["Txcode"]));

            Assert.Equal(new[] { "操作提示: 该交易在板卡属性中未被支持！" }, RunOn(21001, "mnuQueryTime_Click"));
            Assert.Equal(new[] { "操作提示: [21001] 流水记录数：0" }, RunOn(21001, "mnuQueryDataCount_Click"));
            Assert.Contains("[21002] 控制器时间：", RunOn(21002, "mnuQueryTime_Click")[0]);
        }
    }
}
