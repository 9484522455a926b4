using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ADODAL;
using gFunction;
using IxroTia.Controller;
using IxroTia.Terminal;
using MyTrans2013;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The device jobs of the controller and terminal forms, run through the forms' own handlers
    /// against the controller stand-in.
    /// </summary>
    public class DeviceJobTests
    {
        readonly ADOFactory dal = new ADOFactory();

        public DeviceJobTests()
        {
            Ui.NewDatabase();
        }

        [Fact]
        public void DuressCardIsDownloadedToTheCheckedReadersAndDeleted()
        {
            using (Device device = new Device(21001))
            using (frmDuress form = new frmDuress())
            {
                AddTerminal(21001, device.Port);
                Ui.Run(form, "timer1_Tick");
                Assert.Empty(Fill<Tools.frmInputBox>(() => Ui.Run(form, "btnNew_Click"), f =>
                {
                    Ui.Get<TextBox>(f, "txtInputText").Text = "12AB34";
                    Ui.Run(f, "btnOk_Click");
                }));
                ListBox cards = Ui.Get<ListBox>(form, "lstDuressCard");
                cards.SelectedIndex = 0;
                Ui.Run(form, "lstDuressCard_DoubleClick");
                TreeNode door1 = Ui.Get<TreeView>(form, "tvData").Nodes[0].Nodes[0].Nodes[0];
                foreach (TreeNode reader in door1.Nodes) reader.Checked = true;

                List<string> said = Ui.Answer(() => Ui.Run(form, "btnSave_Click"), DialogResult.Yes, DialogResult.OK);

                Assert.Equal(2, said.Count);
                Assert.Contains("下载完成！", said[1]);
                Assert.Contains("duress cards 2,", device.State());
                Assert.Equal("21001-0,21001-1", Value("Select MemberValue from mDuressCard Where CardID = '0012AB34'"));
                Assert.Equal(1, Convert.ToInt32(Value("Select dFlag from mDuressCard Where CardID = '0012AB34'")));

                Ui.Answer(() => Ui.Run(form, "btnDelete_Click"), DialogResult.Yes);
                Assert.Empty(cards.Items);
                Assert.Null(Value("Select CardID from mDuressCard"));
            }
        }

        [Fact]
        public void TerminalBatchSavesTheDoorSettingsAndSendsThemToEachDoorAndReader()
        {
            using (Device device = new Device(21001))
            using (frmTerminalBatch form = new frmTerminalBatch())
            {
                AddTerminal(21001, device.Port);
                dal.ExecSQL(new string[] { "ALTER table sSystemPara add DeviceJoinType int null", "Update sSystemPara Set DeviceJoinType = 0" });
                form.TerminalNum = 21001;
                Ui.Answer(() => form.Show());
                Ui.Get<NumericUpDown>(form, "mupDelay").Value = 5;
                Ui.Get<TextBox>(form, "txtForceWarnPwd").Text = "123456";
                Ui.Get<ComboBox>(form, "cmbForceWarnType").SelectedIndex = 1;
                Ui.Get<ComboBox>(form, "cmbOpenStyle").SelectedIndex = 1;
                Ui.Get<CheckBox>(form, "chkAntiBack").Checked = true;
                Ui.Get<NumericUpDown>(form, "mnuDoorOpenTooLong").Value = 30;

                List<string> said = Ui.Answer(() => Ui.Run(form, "btnSave_Click"), DialogResult.Yes, DialogResult.OK);

                Assert.Equal(2, said.Count);
                Assert.DoesNotContain("失败", Ui.Get<TextBox>(form, "txtReport").Text);
                string state = device.State();
                foreach (string held in new[] { "0x25 slot 3: 0x03123456", "0x2E slot 3: 0x00000301", "0x26 slot 3: 0x00000301",
                    "0x22 slot 1: 0x00000105", "0xE1 slot 1: 0x0000011E", "0x28 slot 1: 0x00000101", "0x2B slot 1: 0x00000100" })
                    Assert.Contains("code " + held, state);
                Assert.Equal(50, Convert.ToInt32(Value("Select DoorDelay from sDoor Where TerminalNum = 21001 and DoorNum = 2")));
                Assert.Equal("123456", EncryptDecrypt.Decrypt(Value("Select ForcePwd from sDoor Where TerminalNum = 21001 and DoorNum = 2").ToString()));
                Assert.Equal(1, Convert.ToInt32(Value("Select DoorOpenStyle from sReader Where ReaderNum = 'R2-B'")));
            }
        }

        [Fact]
        public void TerminalExpandSavesTheAlarmTimeInterlockAndModesAndSendsThem()
        {
            using (Device device = new Device(21001))
            using (frmTerminalExpand form = new frmTerminalExpand())
            {
                AddTerminal(21001, device.Port);
                form.TerminalNum = 21001;
                Ui.Run(form, "frmTerminalExpand_Load");
                Ui.Get<NumericUpDown>(form, "mupWarnTimeMinu").Value = 5;
                Ui.Get<NumericUpDown>(form, "mupWarnTimeSec").Value = 30;
                Ui.Get<CheckBox>(form, "chkLock12").Checked = true;
                Ui.Get<ComboBox>(form, "cmbDssMode").SelectedIndex = 1;
                Ui.Get<ComboBox>(form, "cmbRelayMode").SelectedIndex = 1;

                List<string> said = Ui.Answer(() => Ui.Run(form, "btnSave_Click"), DialogResult.Yes, DialogResult.OK);

                Assert.Equal(2, said.Count);
                Assert.DoesNotContain("失败", Ui.Get<TextBox>(form, "txtReport").Text);
                string state = device.State();
                foreach (string held in new[] { "0x23 slot 0: 0x0000014A", "0x29 slot 0: 0x00000001", "0x71 slot 0: 0x00000001", "0x73 slot 0: 0x00000001" })
                    Assert.Contains("code " + held, state);
                Assert.Equal(330, Convert.ToInt32(Value("Select WarnTime from sTerminal Where TerminalNum = 21001")));
                Assert.Equal(1, Convert.ToInt32(Value("Select InterLock from sTerminal Where TerminalNum = 21001")));
            }
        }

        [Fact]
        public void DuressDownloadSkipsADoorWithoutReadersAndFailsWhenTheControllerIsUnreachable()
        {
            using (frmDuress form = new frmDuress())
            {
                AddTerminal(21001, ClosedPort());
                dal.ExecSQL("Delete from sReader Where ReaderNum Like 'R2-%'");
                dal.ExecSQL("Insert into mDuressCard (CardID, MemberValue, dFlag) Values ('0012AB34', '', 0)");
                Ui.Run(form, "timer1_Tick");
                Ui.Get<ListBox>(form, "lstDuressCard").SelectedIndex = 0;
                Ui.Run(form, "lstDuressCard_DoubleClick");
                TreeNode terminal = Ui.Get<TreeView>(form, "tvData").Nodes[0].Nodes[0];
                terminal.Nodes[0].Nodes[0].Checked = true;
                terminal.Nodes[1].Checked = true;

                List<string> said = Ui.Answer(() => Ui.Run(form, "btnSave_Click"), DialogResult.Yes, DialogResult.OK);

                Assert.Contains("有下载失败的情况发生", said.Last());
                Assert.Equal("21001-0", Value("Select MemberValue from mDuressCard"));
                Assert.Equal(0, Convert.ToInt32(Value("Select dFlag from mDuressCard")));
            }
        }

        [Fact]
        public void TerminalBatchSendsAShortDuressPasswordAndTheDelayInTenthsOn2009()
        {
            using (Device device = new Device(21001))
            using (frmTerminalBatch form = new frmTerminalBatch())
            {
                AddTerminal(21001, device.Port);
                dal.ExecSQL(new string[] { "ALTER table sSystemPara add DeviceJoinType int null", "Update sSystemPara Set DeviceJoinType = 0",
                    "Update sVersion Set xEnabled = 0", "Update sVersion Set xEnabled = 1 Where xVer = '2009'" });
                form.TerminalNum = 21001;
                Ui.Answer(() => form.Show());
                Ui.Get<NumericUpDown>(form, "mupDelay").Value = 0.6m;
                Ui.Get<TextBox>(form, "txtForceWarnPwd").Text = "1234";

                Ui.Answer(() => Ui.Run(form, "btnSave_Click"), DialogResult.Yes, DialogResult.OK);

                Assert.DoesNotContain("失败", Ui.Get<TextBox>(form, "txtReport").Text);
                string state = device.State();
                Assert.Contains("code 0x25 slot 3: 0x03001234", state);
                Assert.Contains("code 0x22 slot 1: 0x00000106", state);
            }
        }

        [Fact]
        public void TerminalExpandRefusesALoneThreeFourInterlockAndReportsAnUnreachableController()
        {
            using (frmTerminalExpand form = new frmTerminalExpand())
            {
                AddTerminal(41001, ClosedPort());
                form.TerminalNum = 41001;
                Ui.Run(form, "frmTerminalExpand_Load");
                Ui.Get<CheckBox>(form, "chkLock34").Checked = true;
                Assert.Equal(new[] { "保存: 3/4门互锁需与1/2门互锁同时选择！" }, Ui.Answer(() => Ui.Run(form, "btnSave_Click"), DialogResult.Yes, DialogResult.OK));
                Assert.Equal(0, Convert.ToInt32(Value("Select InterLock from sTerminal")));

                Ui.Get<CheckBox>(form, "chkLock12").Checked = true;
                Ui.Answer(() => Ui.Run(form, "btnSave_Click"), DialogResult.Yes, DialogResult.OK);
                Assert.Contains("通讯失败", Ui.Get<TextBox>(form, "txtReport").Text);
                Assert.Equal(2, Convert.ToInt32(Value("Select InterLock from sTerminal")));
            }
        }

        [Fact]
        public void NetDeviceListFindsTheModuleAndChangesItsAddress()
        {
            using (Device device = new Device(21001))
            using (frmNetDeviceList form = new frmNetDeviceList())
            {
                AddTerminal(21001, device.Port);
                new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini").WriteString("NetDevice", "SearchIP", "127.0.0.1");
                Ui.Run(form, "frmNetDeviceList_Load");
                DataGridView grid = Ui.Get<DataGridView>(form, "dgData");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["xPort"].Value.ToString() == device.Port.ToString());
                Assert.Equal("127.0.0.1", row.Cells["xIP"].Value);
                Assert.Equal("21001", row.Cells["xTerminalNum"].Value);
                grid.CurrentCell = row.Cells["xIP"];

                Assert.Empty(Fill<frmInputIP>(() => Ui.Run(form, "btnChangeIP_Click"), f =>
                {
                    Ui.Get<TextBox>(f, "txtIP").Text = "127.0.0.2";
                    Ui.Run(f, "btnOk_Click");
                }));

                Assert.Contains("module ip 127.0.0.2", device.State());
                Assert.Equal("127.0.0.2", Value("Select tComID from sTerminal Where TerminalNum = 21001"));
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["xIP"].Value.ToString() == "127.0.0.2");
            }
        }

        [Fact]
        public void TimeSet78786WritesTheTimePointsAndReadsThemBack()
        {
            using (Device device = new Device(21001))
            using (frmTimeSet78786 form = new frmTimeSet78786())
            using (frmTimeSet78786 reader = new frmTimeSet78786())
            {
                AddTerminal(21001, device.Port);
                form.AccessibleDescription = "21001";
                Ui.Answer(() => form.Show());
                Ui.Get<CheckBox>(form, "chkArea1").Checked = true;
                Ui.Get<DateTimePicker>(form, "dtpArea11").Value = DateTime.Today.AddHours(8);
                Ui.Get<DateTimePicker>(form, "dtpArea12").Value = DateTime.Today.AddHours(17.5);
                Ui.Get<CheckBox>(form, "chkArea2").Checked = true;
                Ui.Get<DateTimePicker>(form, "dtpArea21").Value = DateTime.Today.AddHours(12);
                Ui.Get<DateTimePicker>(form, "dtpArea22").Value = DateTime.Today.AddHours(13.25);

                List<string> said = Ui.Answer(() => Ui.Run(form, "btnSave_Click"), DialogResult.OK);

                Assert.Contains("下载完成！", Assert.Single(said));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(1, Convert.ToInt32(Value("Select count(*) from sTimeArea Where TerminalNum = 21001")));

                reader.CurrTerminalNum = "21001";
                Ui.Answer(() => reader.Show());
                Assert.Empty(Ui.Answer(() => Ui.Run(reader, "btnInstep_Click")));
                Assert.True(Ui.Get<CheckBox>(reader, "chkArea2").Checked);
                Assert.False(Ui.Get<CheckBox>(reader, "chkArea3").Checked);
                Assert.Equal("08:00", Ui.Get<DateTimePicker>(reader, "dtpArea11").Text);
                Assert.Equal("13:15", Ui.Get<DateTimePicker>(reader, "dtpArea22").Text);
            }
        }

        [Fact]
        public void TimeSet78786ShowsAPeriodFromMidnightAndDeletesTheSavedPoints()
        {
            dal.ExecSQL("Insert into sTimeArea (TerminalNum, TimeNum, sTime1, eTime1, sTime2, eTime2, sTime3, eTime3, sTime4, eTime4, sTime5, eTime5, sTime6, eTime6, sTime7, eTime7)"
                + " Values (21001, 2, '00:00', '17:30'" + string.Concat(Enumerable.Repeat(", '00:00'", 12)) + ")");
            using (frmTimeSet78786 form = new frmTimeSet78786())
            {
                form.AccessibleDescription = "21001";
                Ui.Answer(() => form.Show());
                Assert.True(Ui.Get<CheckBox>(form, "chkArea1").Checked);
                Assert.Equal("17:30", Ui.Get<DateTimePicker>(form, "dtpArea12").Text);

                Assert.Single(Ui.Answer(() => Ui.Run(form, "btnDelete_Click"), DialogResult.OK));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Null(Value("Select TerminalNum from sTimeArea"));
            }
        }

        [Fact]
        public void WarrantListHandsTheChosenDoorsToItsCallerAndClearsTheControllersWarrants()
        {
            using (Device device = new Device(21001))
            using (frmWarrantList form = new frmWarrantList())
            {
                AddTerminal(21001, device.Port);
                dal.ExecSQL("Create table sGroupDoor(DoorGroupID counter (1, 1),DoorGroupName text(50),DoorGroupMember Memo,ParentGroupID int,primary  key(DoorGroupID))");
                dal.ExecSQL("Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag) Values (1, '12AB34', 21001, 1, 1, 1, 1)");
                ToSocket socket = new ToSocket();
                Assert.True(socket.csjConnectSocket("127.0.0.1", device.Port));
                socket.csjSendTrans(21001, new Trade().Encoder(21001, 0x10, 0, new byte[] { 0x12, 0xAB, 0x34, 0x03 }), 3);
                socket.csjDisConnectSocket();
                Assert.Contains("warrants 1,", device.State());
                Ui.Run(form, "frmWarrantList_Load");

                Assert.Empty(Fill<frmTerminalList>(() => Ui.Run(form, "btnSelectTerminal_Click"), f =>
                {
                    if (Ui.Get<TreeView>(f, "tvData").Nodes.Count == 0) return;
                    Ui.Run(f, "btnSelectAll_Click");
                    Ui.Run(f, "btnOk_Click");
                }));
                Ui.Run(form, "btnInstep_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("21001-1,21001-2", form.TerminalNumList);

                Ui.Run(form, "btnInstepAll_Click");
                Assert.Contains("warrants 0,", device.State());
                Assert.Equal(0, Convert.ToInt32(Value("Select dFlag from mWarrant")));
                Assert.Equal("21001-1,21001-2", form.TerminalNumList);
            }
        }

        /// <summary>
        /// A controller row that reaches the stand-in, with its doors (the first digit of the
        /// number) and two readers per door.
        /// </summary>
        void AddTerminal(int terminal, int port)
        {
            dal.ExecSQL("Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum, BaudRate, WarnTime, InterLock, DssMode, RelayMode) Values ("
                + terminal + ", '大门', '127.0.0.1', " + port + ", '9600,n,8,1', 0, 0, 0, 0)");
            for (int door = 1; door <= terminal.ToString()[0] - '0'; door++)
            {
                dal.ExecSQL("Insert into sDoor (TerminalNum, DoorNum, DoorName, DoorDelay, ForcePwd, ForceWarnType, DoorOpenTooLong) Values ("
                    + terminal + ", " + door + ", '门" + door + "', 30, '', 0, 10)");
                foreach (string reader in new[] { "A", "B" })
                    dal.ExecSQL("Insert into sReader (TerminalNum, ReaderNum, ReaderName, DoorOpenStyle) Values ("
                        + terminal + ", 'R" + door + "-" + reader + "', '读头" + reader + "', 0)");
            }
        }

        /// <summary>
        /// A loopback port that nothing listens on, for a controller that cannot be reached.
        /// </summary>
        static int ClosedPort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        object Value(string sql)
        {
            DataTable table = dal.GetDataSet(sql).Tables[0];
            return table.Rows.Count > 0 ? table.Rows[0][0] : null;
        }

        /// <summary>
        /// Runs a handler; each dialog of type T it opens is handed to fill (which enters values and
        /// presses the dialog's own button), any other modal window is closed with OK. Returns the
        /// titles of the other windows.
        /// </summary>
        [Fact]
        public void NetDeviceListGivesUpTheSearchWhenTheConfiguredModuleNoLongerAnswers()
        {
            Device device = new Device(21001);
            using (frmNetDeviceList form = new frmNetDeviceList())
            {
                AddTerminal(21001, device.Port);
                new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini").WriteString("NetDevice", "SearchIP", "127.0.0.1");
                Ui.Run(form, "frmNetDeviceList_Load");
                DataGridView grid = Ui.Get<DataGridView>(form, "dgData");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["xPort"].Value.ToString() == device.Port.ToString()).Cells["xIP"];

                Fill<frmNetDeviceConfig>(() => Ui.Run(form, "btnConfig_Click"), f =>
                {
                    Ui.Run(f, "btnSave_Click");
                    device.Dispose();
                });
                Assert.Empty(grid.Rows);
            }
        }

        static List<string> Fill<T>(Action action, Action<T> fill) where T : Form
        {
            List<string> others = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || f.DialogResult != DialogResult.None) continue;
                    if (f is T)
                    {
                        fill((T)f);
                        continue;
                    }
                    others.Add(f.Text);
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return others;
        }
    }
}
