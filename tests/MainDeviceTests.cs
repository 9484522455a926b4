using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ADODAL;
using gFunction;
using MyTrans2013;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The device menus of the main window, run against controller stand-ins.
    /// </summary>
    public class MainDeviceTests : IDisposable
    {
        readonly ADOFactory dal = new ADOFactory();
        readonly List<Device> devices = new List<Device>();
        frmMain main;

        public MainDeviceTests()
        {
            Ui.NewDatabase();
        }

        public void Dispose()
        {
            if (main != null) main.Dispose();
            foreach (Device d in devices) d.Dispose();
            File.Delete(Path.Combine(Path.Combine(Application.StartupPath, "LedConfig"), "RecConfig1.ini"));
            File.Delete(Path.Combine(Application.StartupPath, "Setup.ini"));
        }

        /// <summary>
        /// A controller row reaching a new stand-in: doors with their readers R&lt;door&gt;-A/B.
        /// </summary>
        Device AddController(int terminal, int monitorPort = 20001)
        {
            Device device = new Device(terminal, monitorPort);
            devices.Add(device);
            List<string> sql = new List<string>();
            sql.Add("Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum, WarnTime, InterLock, WarnRecord, DssMode, RelayMode) Values (" + terminal + ", 'T', '127.0.0.1', " + device.Port + ", 5, 0, 0, 0, 0)");
            for (int d = 1; d <= Math.Max(1, terminal / 10000); d++)
            {
                sql.Add("Insert into sDoor (TerminalNum, DoorNum, DoorName, DoorDelay, ForcePwd, ForceWarnType, DoorOpenTooLong, DataToDatabase) Values (" + terminal + ", " + d + ", 'D', 30, '', 0, 10, 1)");
                sql.Add("Insert into sReader (TerminalNum, ReaderNum, ReaderName, DoorOpenStyle) Values (" + terminal + ", 'R" + d + "-A', 'A', 1)");
                sql.Add("Insert into sReader (TerminalNum, ReaderNum, ReaderName, DoorOpenStyle) Values (" + terminal + ", 'R" + d + "-B', 'B', 1)");
            }
            dal.ExecSQL(sql.ToArray());
            return device;
        }

        /// <summary>
        /// Card 00123456 (account 1, password 1234) and 00654321 (account 2).
        /// </summary>
        void AddEmployees()
        {
            dal.ExecSQL(new string[] {
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, ActiveDate, OpenPwd, Status) Values (1, 'E1', 'Li', '001', '00123456', '2030-12-31', '" + EncryptDecrypt.Encrypt("1234") + "', 'N')",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, ActiveDate, OpenPwd, Status) Values (2, 'E2', 'Wang', '001', '00654321', '2030-12-31', '', 'N')" });
        }

        /// <summary>
        /// A warrant of a person (account, card) or of a group (account 0, the group's ID as card).
        /// </summary>
        void AddWarrant(int account, string card, int terminal, int door, int timeNum, int warrant)
        {
            dal.ExecSQL("Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag, FirstCard) Values (" + account + ", '" + card + "', " + terminal + ", " + door + ", " + timeNum + ", " + warrant + ", 0, 0)");
        }

        /// <summary>
        /// The main window as the program loads it, not shown, with the first controller selected.
        /// </summary>
        void Open(int listenPort = 20001, string autoTime1 = "00:00", string autoTime2 = "00:00")
        {
            dal.ExecSQL("Update sSystemPara Set PortNum = " + listenPort + ", AutoReceiveTime1 = '" + autoTime1 + "', AutoReceiveTime2 = '" + autoTime2 + "'");
            new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini").WriteString("UserCardAB", "UserCardAB", "1");
            main = new frmMain();
            IntPtr handle = main.Handle;
            Assert.Empty(Ui.Answer(() => Ui.Run(main, "frmMain_Load")));
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
        }

        TreeView Tree { get { return Ui.Get<TreeView>(main, "tvData"); } }

        string Result { get { return Ui.Get<TextBox>(main, "txtResult").Text; } }

        List<string> Run(string handler, params DialogResult[] answers)
        {
            Ui.Get<TextBox>(main, "txtResult").Text = "";
            return Ui.Answer(() => Ui.Run(main, handler), answers);
        }

        /// <summary>
        /// Runs a handler whose password box must be given "123456"; other windows get Yes.
        /// </summary>
        void RunWithPassword(string handler)
        {
            Ui.Answer(() => Ui.Run(main, handler), f =>
            {
                if (f is Tools.frmInputBox) Ui.Get<TextBox>(f, "txtInputText").Text = "123456";
                f.DialogResult = f is Tools.frmInputBox ? DialogResult.OK : DialogResult.Yes;
            });
        }

        List<string> Rows(string sql)
        {
            List<string> rows = new List<string>();
            foreach (DataRow dr in dal.GetDataSet(sql).Tables[0].Rows)
                rows.Add(string.Join(",", Array.ConvertAll(dr.ItemArray, Convert.ToString)));
            return rows;
        }

        /// <summary>
        /// Asserts that the stand-in's state holds every line given.
        /// </summary>
        static void AssertHolds(Device device, params string[] lines)
        {
            string state = device.State();
            foreach (string line in lines) Assert.Contains(line, state);
        }

        static void Pump()
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }

        static void WriteLedText(string text)
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "LedConfig"));
            RWini.ClassIniFile ini = new RWini.ClassIniFile(Application.StartupPath + @"\LedConfig\RecConfig1.ini");
            ini.WriteString("RecConfig", "RecContent", text);
            ini.WriteString("RecConfig", "RecSpeed", "5");
        }

        [Fact]
        public void SingleControllerCommandsActOnTheStandIn()
        {
            Device device = AddController(21001);
            Open();
            device.Command("swipe 00123456 1", "record");

            Assert.Contains("[21001] 控制器时间：" + DateTime.Now.ToString("yyyy-MM-dd"), Run("mnuQueryTime_Click")[0]);
            Assert.Equal("操作提示: [21001] 流水记录数：1", Run("mnuQueryDataCount_Click")[0]);
            Run("mnuCallTerminal_Click");
            Assert.Equal(new List<string> { "V3.2,H2.0" }, Rows("Select InnerVersion, HardVersion from sTerminal"));

            foreach (string handler in new[] { "mnuEnabledAutoGive_Click", "tmSpecialOpen_Click", "mnuLock_Click", "mnuReset_Click", "tmPinCode_Click" })
                Run(handler);
            Assert.Equal("操作提示: [21001] 00000001", Run("tmSpecialQuery_Click")[0]);
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0].Nodes[1];
            Run("mnuOpenDoor_Click");
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];

            Ui.Answer(() => Ui.Run(main, "tmTemperatureParaSet_Click"), f =>
            {
                if (!(f is Terminal.frmTempertureParaSet)) return;
                Ui.Get<NumericUpDown>(f, "nudCool").Value = 18;
                Ui.Get<NumericUpDown>(f, "nudHot").Value = -5;
                Ui.Get<NumericUpDown>(f, "nudHumidity").Value = 45.25m;
                Ui.Run(f, "btnOk_Click");
            });
            Assert.Equal("操作提示: [21001] 000018010005004525", Run("tmTemperatureParaQuery_Click")[0]);

            WriteLedText("Welcome");
            Run("mnuLed_Click");
            Assert.Contains("屏显1发送成功！", Result);
            Run("mnuClearDuressCard_Click", DialogResult.OK);
            Assert.Contains("清除胁迫卡：√", Result);
            Run("mnuClearData_Click", DialogResult.OK);
            Run("mnuDeviceRestart_Click");
            Assert.Equal("> 设备远程复位：√\r\n", Result);

            AssertHolds(device, "records 0,", "code 0x93 slot 0: 0x00000001", "code 0x86 slot 0: 0x00000001", "code 0x51 slot 0: 0x00000001",
                "code 0xB0 slot 0", "code 0xB2 slot 0", "code 0x60 slot 0", "payload 0x01: 0007050057656C636F6D65");
        }

        [Fact]
        public void ParametersGoDownComeBackUpAndInitClearsThem()
        {
            AddController(21001);
            Device device = AddController(41001);
            dal.ExecSQL(new string[] {
                "Update sTerminal Set WarnTime = 7, InterLock = 2, WarnRecord = 1, DssMode = 1, RelayMode = 1",
                "Update sDoor Set DoorDelay = 50, AntiBack = 1, BtnOutRecord = 1, DoorOpenTooLongFlag = 1, DoorOpenTooLong = 20, DoorInvalidOpen = 1 Where DoorNum = 2",
                "Update sReader Set DoorOpenStyle = 2, BreachWarn = 1 Where ReaderNum = 'R2-B' or (TerminalNum = 41001 and ReaderNum = 'R2-A')" });
            Open();
            Func<string> parameters = () => string.Join("\n", Rows("Select * from sTerminal Order by TerminalNum")) + "\n" + string.Join("\n", Rows("Select * from sDoor Order by TerminalNum, DoorNum"))
                + "\n" + string.Join("\n", Rows("Select * from sReader Order by TerminalNum, ReaderNum"));
            string before = parameters();

            foreach (TreeNode node in Tree.Nodes[0].Nodes)
            {
                Tree.SelectedNode = node;
                Run("mnuInstepTerminal_Click");
                Assert.DoesNotContain("无返回", Result);
            }
            dal.ExecSQL(new string[] {
                "Update sTerminal Set WarnTime = 0, InterLock = 0, WarnRecord = 0, DssMode = 0, RelayMode = 0",
                "Update sDoor Set DoorDelay = 0, AntiBack = 0, BtnOutRecord = 0, DoorOpenTooLongFlag = 0, DoorOpenTooLong = 0, DoorInvalidOpen = 0",
                "Update sReader Set DoorOpenStyle = 0, BreachWarn = 0" });
            foreach (TreeNode node in Tree.Nodes[0].Nodes)
            {
                Tree.SelectedNode = node;
                Assert.Equal(2, Run("mnuUploadTimernal_Click", DialogResult.OK, DialogResult.No).Count);
            }
            Assert.Equal(before, parameters());

            device.Command("swipe 00123456 1", "record");
            RunWithPassword("mnuInitTerminal_Click");
            AssertHolds(device, "records 0,", "code 0x22 slot 1: 0x00000103", "code 0x22 slot 3: 0x00000303", "code 0xE1 slot 3: 0x00000304", "code 0x23 slot 0: 0x0000000A");
        }

        [Fact]
        public void BatchCommandsReachTheCheckedControllersOnly()
        {
            Device a = AddController(21001), c = AddController(21002), b = AddController(41001);
            AddEmployees();
            AddWarrant(1, "00123456", 21001, 1, 1, 1);
            AddWarrant(1, "00123456", 21002, 1, 1, 1);
            AddWarrant(1, "00123456", 41001, 3, 1, 1);
            Open();
            foreach (Device d in devices)
            {
                ToSocket socket = new ToSocket();
                Assert.True(socket.csjConnectSocket("127.0.0.1", d.Port));
                socket.csjSendTrans(0, new Trade().Encoder(0, 0x1C, 0, new byte[] { 0x01, 0x01, 0x01, 0, 0, 0, 1 }), 3);
                socket.csjDisConnectSocket();
            }
            Tree.Nodes[0].Checked = true;
            Assert.Empty(Run("mnuInstepWarrantBatch_Click"));
            Tree.Nodes[0].Checked = Tree.Nodes[0].Nodes[0].Checked = Tree.Nodes[0].Nodes[2].Checked = true;
            WriteLedText("Hi");
            foreach (string handler in new[] { "mnuInstepTimeBatch_Click", "mnuEnabledAutoGiveBatch_Click", "tmPinCodeBatch_Click", "mnuInstepWarrantBatch_Click", "mnuLedBatch_Click" })
                Run(handler);
            a.Command("swipe 00123456 1", "record");
            b.Command("swipe 00123456 3", "record");
            c.Command("swipe 00123456 1", "record");
            Run("mnuReceiveDataBatch_Click", DialogResult.Yes);
            Assert.Equal(new List<string> { "00123456,21001,1,刷卡开门,1", "00123456,41001,3,刷卡开门,1" },
                Rows("Select CardID, TerminalNum, DoorNum, OperaResult, Account from mData Order by TerminalNum"));

            foreach (Device d in new[] { a, b })
                AssertHolds(d, "clock " + DateTime.Now.ToString("yyyy-MM-dd"), "warrants 1,", "code 0x93 slot 0: 0x00000001", "code 0x60 slot 0", "payload 0x01: 00020500");
            string stateC = c.State();
            Assert.Contains("clock 2001-01-01", stateC);
            Assert.Contains("warrants 0,", stateC);
            Assert.DoesNotContain("code 0x", stateC);
            Assert.DoesNotContain("payload", stateC);

            Run("mnuUnabledAutoGiveBatch_Click");
            foreach (Device d in new[] { a, b }) AssertHolds(d, "code 0x93 slot 0: 0x00000000");
        }

        [Fact]
        public void CollectionStoresTheSwipesByHandTopNAndOnSchedule()
        {
            Device device = AddController(21001);
            AddEmployees();
            Open(20001, DateTime.Now.ToString("HH:mm"), DateTime.Now.AddMinutes(1).ToString("HH:mm"));
            device.Command("swipe 00123456 1", "record");
            device.Command("swipe 00ABCDEF 2", "record");
            string sql = "Select CardID, TerminalNum, DoorNum, ReaderNum, OperaResult, OperaCode, Account from mData Where ID > ";

            Run("mnuReceiveData_Click", DialogResult.Yes);
            Assert.Contains("21001> 控制器内共有 2 条流水", Result);
            Assert.Equal(new List<string> { "00123456,21001,1,0,卡号未登记,9,1", "00ABCDEF,21001,2,2,卡号未登记,9,0" }, Rows(sql + "0 Order by ID"));

            Ui.Answer(() => Ui.Run(main, "mnuReceiveDataTopN_Click"), f =>
            {
                Ui.Get<NumericUpDown>(f, "nudStartIndex").Value = 2;
                Ui.Get<NumericUpDown>(f, "nudLength").Value = 1;
                f.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new List<string> { "00ABCDEF,21001,2,2,卡号未登记,9,0" }, Rows(sql + "2"));

            Run("mnuClearData_Click", DialogResult.OK);
            device.Command("swipe 00654321 2", "record");
            Run("timer1_Tick");
            Assert.Equal(new List<string> { "00654321,21001,2,2,卡号未登记,9,2" }, Rows(sql + "3"));
            Assert.Equal(0, Ui.Get<Button>(main, "btnControl").ImageIndex);
        }

        [Fact]
        public void WarrantsGoDownAndAreReadBack()
        {
            Device device = AddController(21001);
            AddEmployees();
            dal.ExecSQL(new string[] {
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, ActiveDate, OpenPwd, Status) Values (3, 'E3', 'Zhao', '001', '12345678', '2030-12-31', '', 'N')",
                "Insert into sGroup (GroupName, GroupMember) Values ('G', '2')" });
            AddWarrant(1, "00123456", 21001, 1, 1, 1);
            AddWarrant(1, "00123456", 21001, 2, 2, 2);
            AddWarrant(0, "1", 21001, 1, 1, 1);
            AddWarrant(0, "1", 21001, 2, 1, 1);
            AddWarrant(3, "12345678", 21001, 2, 1, 1);
            Open();
            dal.ExecSQL(new string[] { "Update sSystemPara Set EnFirstCard = 1", "Update mWarrant Set FirstCard = 1 Where ID = 1" });
            string card1 = "12345601001234003012310102000009", card2 = "65432101000000003012310101000005";

            Run("mnuInstepWarrant_Click");
            Assert.Contains("·同步第 1 条首卡开门信息：√", Result);
            AssertHolds(device, "warrants 2, records 0, first cards 1,", "warrant 0x10 " + card1, "warrant 0x10 " + card2);
            Assert.Equal(new List<string> { "1", "1", "1", "1", "1" }, Rows("Select dFlag from mWarrant"));
            Assert.Equal("操作提示: [21001] 离线卡数：2", Run("mnuQueryOfflineCardCount_Click")[0]);

            Assert.Contains("权限对比（21001）", Run("tmReadWarrantFromHard_Click"));
            Assert.Equal(new List<string> { "21001,00123456,1,1", "21001,00123456,2,2", "21001,00654321,1,1", "21001,00654321,2,1" },
                Rows("Select TerminalNum, CardID, DoorNum, Warrant from mInnerWarrant2013 Order by CardID, DoorNum"));
            Assert.Equal(new List<string> { "1,001234,2030-12-31,16" }, Rows("Select Distinct AccountStatus, OpenPwd, ActiveDate, xTxcode from mInnerWarrant2013 Where CardID = '00123456'"));
            Assert.DoesNotContain("权限数：", Result);

            RunWithPassword("tmClearWarrantInHard_Click");
            AssertHolds(device, "warrants 0,");

            dal.ExecSQL("Update mWarrant Set dFlag = 0");
            Run("tmInstepWarrantOften_Click");
            AssertHolds(device, "warrants 2,", "warrant 0x11 " + card1, "warrant 0x11 " + card2);

            RunWithPassword("tmClearWarrantInHard_Click");
            Ui.Get<CheckBox>(main, "chkBatch").Checked = true;
            Tree.Nodes[0].Checked = Tree.Nodes[0].Nodes[0].Checked = true;
            Run("tmInstepWarrantBatchOften_Click");
            AssertHolds(device, "warrants 2,", "warrant 0x10 " + card1, "warrant 0x10 " + card2);
        }

        [Fact]
        public void ControllersNumberedBelowTenTakeTheirWarrantsAnd7373RecordsCarryNoOtherCardsBytes()
        {
            Device one = AddController(1), twelve = AddController(12), device = AddController(21001);
            AddEmployees();
            AddWarrant(1, "00123456", 1, 1, 1, 1);
            AddWarrant(1, "00123456", 12, 1, 1, 1);
            AddWarrant(1, "00123456", 21001, 1, 3, 1);
            AddWarrant(5, "00777777", 21001, 1, 1, 1);
            Open();
            Ui.Get<CheckBox>(main, "chkOften").Checked = true;
            Ui.Answer(() => Ui.Run(main, "mnuWarrantInstep_Click"), f =>
            {
                if (f is Controller.frmWarrantList) ((Controller.frmWarrantList)f).TerminalNumList = "12-1,1-1";
                f.DialogResult = DialogResult.OK;
            });
            AssertHolds(twelve, "warrants 1,");
            AssertHolds(one, "warrants 1,");
            RunWithPassword("tmClearWarrantInHard_Click");
            dal.ExecSQL("Update mWarrant Set dFlag = 0");
            Run("tmInstepWarrantOften_Click");
            AssertHolds(one, "warrants 1,");

            Ui.Get<CheckBox>(main, "chkOften").Checked = false;
            dal.ExecSQL(new string[] { "Update sVersion Set xEnabled = 0", "Update sVersion Set xEnabled = 1 Where xVer = '7373'" });
            Tree.SelectedNode = Tree.Nodes[0].Nodes[2];
            Run("mnuInstepWarrant_Click");
            AssertHolds(device, "warrant 0x10 00123456FFFFFFFFFFFFFF013012310D", "warrant 0x10 00777777FFFFFFFFFFFFFF0000000000");
        }

        /// <summary>
        /// A controller that answers every request with the data 00 05 00 00 (five warrants held;
        /// no acknowledgement), except the codes given, which it leaves unanswered.
        /// </summary>
        static int Refusing(int terminal, params byte[] silent)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new System.Threading.Thread(() =>
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] frame = new byte[2048];
                        try
                        {
                            while (stream.Read(frame, 0, frame.Length) > 0)
                            {
                                if (Array.IndexOf(silent, frame[7]) >= 0) continue;
                                byte[] reply = new Trade().Encoder(terminal, frame[7], 0, new byte[] { 0, 5, 0, 0 });
                                stream.Write(reply, 0, reply.Length);
                            }
                        }
                        catch (IOException) { }
                        client.Close();
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// Runs a handler, stopping its communication after 40 s as the stop button would.
        /// </summary>
        List<string> RunStopped(string handler)
        {
            Timer stop = new Timer { Interval = 40000 };
            stop.Tick += delegate { main.GetType().GetField("StopComm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(main, true); };
            stop.Start();
            try { return Run(handler); }
            finally { stop.Dispose(); }
        }

        [Fact]
        public void WarrantDownloadGivesUpOnAControllerThatRefusesTheRecordsOrLeavesTheClearUnanswered()
        {
            AddEmployees();
            dal.ExecSQL(new string[] {
                "Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum) Values (21001, 'T', '127.0.0.1', " + Refusing(21001) + ")",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName) Values (21001, 1, 'D')" });
            AddWarrant(1, "00123456", 21001, 1, 1, 1);
            Open();
            Predicate<string> failed = s => s.Contains("TCP通讯故障，暂时无法与设备[21001]通讯");
            Assert.Contains(RunStopped("tmInstepWarrantOften_Click"), failed);
            Ui.Get<CheckBox>(main, "chkOften").Checked = true;
            Assert.Contains(RunStopped("mnuInstepWarrant_Click"), failed);

            Ui.Get<CheckBox>(main, "chkOften").Checked = false;
            dal.ExecSQL("Update sTerminal Set PortNum = " + Refusing(21001, 0x12));
            Run("mnuInstepWarrant_Click");
            Assert.Equal(new List<string> { "0" }, Rows("Select dFlag from mWarrant"));
        }

        [Fact]
        public void MonitoringShowsTheRecordsTheControllerPushes()
        {
            int port;
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            Device device = AddController(21001, port);
            AddEmployees();
            AddWarrant(1, "00123456", 21001, 1, 1, 1);
            Open(port);
            Run("mnuInstepWarrant_Click");
            Run("mnuEnabledAutoGive_Click");
            Run("btnControl_Click");
            Assert.Equal(1, Ui.Get<Button>(main, "btnControl").ImageIndex);

            DataGridView grid = Ui.Get<DataGridView>(main, "dgData");
            int rows = grid.Rows.Count;
            device.Command("swipe 00123456 1", "record");
            for (int i = 0; i < 100 && grid.Rows.Count == rows; i++) Pump();
            Assert.Equal(rows + 1, grid.Rows.Count);
            DataGridViewCellCollection cells = grid.Rows[0].Cells;
            Assert.Equal("00123456,21001,1,0,刷卡开门", string.Join(",", cells[0].Value, cells[2].Value, cells[3].Value, cells[4].Value, cells[5].Value));

            Run("btnControl_Click");
            Assert.Equal(0, Ui.Get<Button>(main, "btnControl").ImageIndex);
            device.Command("swipe 00123456 1", "record");
            for (int i = 0; i < 25; i++) Pump();
            Assert.Equal(rows + 1, grid.Rows.Count);
        }
    }
}
