using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ADODAL;
using gFunction;
using RWini;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The forms that the main window opens, each doing its job through frmMain's handler or its own.
    /// </summary>
    public class MainFormsTests : IDisposable
    {
        internal static readonly ADOFactory dal = new ADOFactory();
        internal static readonly string Ini = Path.Combine(Application.StartupPath, "Setup.ini");

        public MainFormsTests()
        {
            Ui.NewDatabase();
            File.Delete(Ini);
        }

        public void Dispose()
        {
            File.Delete(Ini);
        }

        /// <summary>
        /// Controllers 21001 (doors 1, 2) and 41001 (door 1), department 001, Li (1) and Wang (2).
        /// </summary>
        internal static void Data(int port = 1001)
        {
            dal.ExecSQL(new string[] {
                "Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum) Values (21001, 'A', '127.0.0.1', " + port + ")",
                "Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum) Values (41001, 'B', '127.0.0.1', 1001)",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName, DataToDatabase) Values (21001, 1, 'A1', 1)",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName, DataToDatabase) Values (21001, 2, 'A2', 1)",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName, DataToDatabase) Values (41001, 1, 'B1', 1)",
                "Insert into sReader (TerminalNum, ReaderNum, ReaderName) Values (21001, 'R1-A', 'A1 in')",
                "Update sDepartment Set DepartmentName = 'HQ' Where DepartmentID = '001'",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID) Values (1, 'E001', 'Li', '001', '00A1B2C3')",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID) Values (2, 'E002', 'Wang', '001', '00D4E5F6')" });
        }

        /// <summary>
        /// The main window after its load (card type A chosen before): tables made, controllers in tvData.
        /// </summary>
        internal static frmMain Main()
        {
            new ClassIniFile(Ini).WriteString("UserCardAB", "UserCardAB", "1");
            frmMain main = new frmMain();
            Ui.Answer(() => Ui.Run(main, "frmMain_Load"));
            File.Delete(Ini);
            return main;
        }

        static void Select(frmMain main, int terminal)
        {
            TreeView tv = Ui.Get<TreeView>(main, "tvData");
            foreach (TreeNode tn in tv.Nodes[0].Nodes)
                if (tn.Text.StartsWith(terminal + "-")) tv.SelectedNode = tn;
        }

        internal static DataTable Table(string sql) { return dal.GetDataSet(sql).Tables[0]; }

        internal static object[] Cols(DataRow dr, params string[] names) { return Array.ConvertAll(names, n => dr[n]); }

        static string Warrant(int account, string card, int terminal, int door, int time, int warrant, int flag, int first)
        {
            return "Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag, FirstCard) Values ("
                + account + ", '" + card + "', " + terminal + ", " + door + ", " + time + ", " + warrant + ", " + flag + ", " + first + ")";
        }

        static string Record(string card, DateTime when, int terminal, int door, int account)
        {
            string t = when.ToString("yyyy-MM-dd HH:mm:ss");
            return "Insert into mData (CardID, sDateTime, rDateTime, TerminalNum, DoorNum, Account) Values ('" + card + "', '" + t + "', '" + t + "', " + terminal + ", " + door + ", " + account + ")";
        }

        /// <summary>Works frmEmployeeList as the user: the tree loaded, everyone ticked, OK.</summary>
        internal static void PickEveryone(Form f)
        {
            Ui.Run(f, "timer1_Tick");
            Ui.Run(f, "btnSelectAll_Click");
            Ui.Run(f, "btnOk_Click");
        }

        [Fact]
        public void CardTypeChosenAtTheFirstStartIsKeptForTheNext()
        {
            Data();
            Assert.Equal(new[] { "选择卡类" }, Ui.Work(() => Ui.Run(new frmMain(), "frmMain_Load"), f => { Ui.Get<RadioButton>(f, "rbCardB").Checked = true; Ui.Run(f, "btnOk_Click"); }));
            Assert.Equal(2, frmMain.UserCardAB);
            Assert.Equal(2, new ClassIniFile(Ini).GetInt("UserCardAB", "UserCardAB", 99));
            Assert.Empty(Ui.Answer(() => Ui.Run(new frmMain(), "frmMain_Load")));
        }

        [Fact]
        public void FindControllerSelectsTheNodeOfTheNumberGivenOrKeepsTheSelection()
        {
            Data();
            frmMain main = Main();
            foreach (decimal number in new decimal[] { 41001, 21002 })
                Ui.Work(() => Ui.Run(main, "mnuQueryTerminal_Click"), f => { Ui.Get<NumericUpDown>(f, "nudTerminalNum").Value = number; f.DialogResult = DialogResult.OK; });
            Assert.Equal("41001-B", Ui.Get<TreeView>(main, "tvData").SelectedNode.Text);
        }

        [Fact]
        public void CollectingTopNReadsOnlyTheRangeChosen()
        {
            using (Device device = new Device(21001))
            {
                Data(device.Port);
                for (int i = 1; i <= 5; i++) device.Command("swipe 00000" + i + " 1", "record");
                frmMain main = Main();
                Select(main, 21001);
                Ui.Work(() => Ui.Run(main, "mnuReceiveDataTopN_Click"), f =>
                {
                    Ui.Get<NumericUpDown>(f, "nudStartIndex").Value = 3;
                    Ui.Get<NumericUpDown>(f, "nudLength").Value = 2;
                    f.DialogResult = DialogResult.OK;
                });
                DataTable t = Table("Select * from mData Order by CardID");
                Assert.Equal(new object[] { "00000003", "00000004" }, Array.ConvertAll(t.Select(), dr => dr["CardID"]));
            }
        }

        [Fact]
        public void ModulePathIsSavedInTheSectionTheMenuNames()
        {
            frmMain main = Main();
            List<string> seen = Ui.Work(() => Ui.Run(main, "mnuConsumeEntance_Click"), f => { Ui.Get<TextBox>(f, "txtExePath").Text = "/opt/consume.exe"; Ui.Run(f, "btnSave_Click"); });
            Assert.Equal(new[] { ": 还未设置消费模块的路径！", "模块路径设置" }, seen);
            string shown = null;
            Ui.Work(() => Ui.Run(main, "mnuCarSetup_Click"), f =>
            {
                shown = Ui.Get<TextBox>(f, "txtExePath").Text;
                Ui.Get<TextBox>(f, "txtExePath").Text = "/opt/car.exe ";
                Ui.Run(f, "btnSave_Click");
            });
            Assert.Equal("", shown);
            ClassIniFile ini = new ClassIniFile(Ini);
            Assert.Equal(new[] { "/opt/consume.exe", "/opt/car.exe" }, new[] { ini.GetString("ConsumePath", "exePath", ""), ini.GetString("CarPath", "exePath", "") });
            Assert.Equal("操作提示: 考勤模块无法启用！", Ui.Answer(() => Ui.Run(main, "mnuAttendEntrance_Click"))[0]);
            main.Dispose();
        }

        [Fact]
        public void TemperatureSettingsArePackedDigitByDigitForTheController()
        {
            using (Device device = new Device(21001))
            {
                Data(device.Port);
                frmMain main = Main();
                Select(main, 21001);
                Ui.Work(() => Ui.Run(main, "tmTemperatureParaSet_Click"), f =>
                {
                    Ui.Get<NumericUpDown>(f, "nudCool").Value = -25;
                    Ui.Get<NumericUpDown>(f, "nudHot").Value = 30;
                    Ui.Get<NumericUpDown>(f, "nudHumidity").Value = 45.25m;
                    Ui.Run(f, "btnOk_Click");
                });
                Assert.Equal(new byte[] { 1, 0, 0x25, 0, 0, 0x30, 0, 0x45, 0x25 }, Ui.Get<byte[]>(main, "gDataBuff0x08"));
            }
        }

        [Fact]
        public void FirstCardMarksTheWarrantTickedAndNamesTheController()
        {
            Data();
            dal.ExecSQL(new[] { Warrant(1, "00A1B2C3", 41001, 1, 1, 1, 0, 0), Warrant(2, "00D4E5F6", 41001, 1, 1, 1, 0, 0), Warrant(2, "00D4E5F6", 21001, 1, 1, 1, 0, 0) });
            using (Controller.frmFirstCard f = new Controller.frmFirstCard())
            {
                f.Show();
                Ui.Get<ComboBox>(f, "cmbTerminal").SelectedValue = 41001;
                DataGridView grid = Ui.Get<DataGridView>(f, "dgData");
                Assert.Equal(2, grid.Rows.Count);
                grid.Rows[1].Cells["colFirstCard"].Value = true;
                Ui.Run(f, "btnOk_Click");
                Assert.Equal(new object[] { DialogResult.OK, 41001 }, new object[] { f.DialogResult, f.pTerminalNum });
            }
            Assert.Equal(new object[] { 0, 1, 0 }, Array.ConvertAll(Table("Select * from mWarrant Order by ID").Select(), dr => dr["FirstCard"]));
        }

        [Fact]
        public void CardsCollectedTodayWithoutAnOwnerBecomePeople()
        {
            Data();
            dal.ExecSQL(new[] { Record("00000A0B", DateTime.Now, 21001, 1, 0), Record("00000A0B", DateTime.Now, 21001, 2, 0),
                Record("00000C0D", DateTime.Now.AddDays(-2), 21001, 1, 0), Record("00000E0F", DateTime.Now, 41001, 1, 0), Record("00A1B2C3", DateTime.Now, 21001, 1, 0) });
            using (Account.frmGetDataFromDevice f = new Account.frmGetDataFromDevice())
            {
                f.Show();
                Ui.Get<ComboBox>(f, "cmbTerminal").SelectedValue = 21001;
                Ui.Run(f, "btnReceive_Click");
                Assert.Equal(21001, f.TerminalNum);
                f.ShowData = true;
                Assert.Equal(2, Ui.Get<DataGridView>(f, "dgData").Rows.Count);
                Assert.Equal(new[] { "批量生成人员: 共生成 1 名人员！" }, Ui.Answer(() => Ui.Run(f, "btnCreate_Click")));
            }
            Assert.Equal(new object[] { 3, "E003", "00000A0B", "001" }, Cols(Table("Select * from sEmployee Where CardID = '00000A0B'").Rows[0], "Account", "EmployeeID", "CardID", "DepartmentID"));
            Assert.Equal(3, Table("Select * from sEmployee").Rows.Count);
            Assert.Equal(2, Table("Select * from mData Where Account = 3").Rows.Count);
        }

        [Fact]
        public void CompareShowsWhereControllerAndDatabaseDisagree()
        {
            Data();
            dal.ExecSQL(new[] {
                "CREATE TABLE mInnerWarrant2013(uID counter(1,1),TerminalNum int,CardID text(50),AccountStatus text(5),OpenPwd text(6), ActiveDate text(10),DoorNum int,Warrant int,xTxcode int,primary key(uID))",
                Warrant(1, "00A1B2C3", 21001, 1, 1, 1, 1, 0), Warrant(1, "00A1B2C3", 21001, 2, 3, 2, 1, 0), Warrant(2, "00D4E5F6", 21001, 1, 1, 1, 1, 0),
                "Insert into mInnerWarrant2013 (TerminalNum, CardID, DoorNum, Warrant) Values (21001, '00A1B2C3', 1, 1)",
                "Insert into mInnerWarrant2013 (TerminalNum, CardID, DoorNum, Warrant) Values (21001, '00A1B2C3', 2, 1)",
                "Insert into mInnerWarrant2013 (TerminalNum, CardID, DoorNum, Warrant) Values (21001, '00999999', 1, 1)" });
            using (Report.frmCompareWarrant f = new Report.frmCompareWarrant())
            {
                f.xTerminalNum = 21001;
                f.Show();
                DataTable diff = (DataTable)Ui.Get<DataGridView>(f, "dgDiff").DataSource;
                Assert.Equal(3, diff.Rows.Count);
                Assert.Equal(new object[] { "按时段3通行", "自由通行", "权限不一致" }, Cols(diff.Select("[卡号] = '00A1B2C3' and [门号] = 2")[0], "数据库权限", "控制器权限", "说明"));
                Assert.Equal("控制器中没有该权限", diff.Select("[卡号] = '00D4E5F6'")[0]["说明"]);
                Assert.Equal("数据库中没有该权限", diff.Select("[卡号] = '00999999'")[0]["说明"]);
            }
        }

        /// <summary>Opens a query from its menu: the rows it lists first, then those after filter and 查询.</summary>
        static DataTable Query(string menu, Action<Form> filter, out int first)
        {
            int listed = 0;
            DataTable found = null;
            Ui.Work(() => Ui.Run(Main(), menu), f =>
            {
                listed = Ui.Get<DataGridView>(f, "dgData").Rows.Count;
                filter(f);
                Ui.Get<ComboBox>(f, "cmbTerminal").SelectedValue = 21001;
                Ui.Run(f, "btnQuery_Click");
                found = (DataTable)Ui.Get<DataGridView>(f, "dgData").DataSource;
                f.Close();
            });
            first = listed;
            return found;
        }

        [Fact]
        public void RecordQueryFiltersByCardControllerAndDay()
        {
            Data();
            DateTime late = DateTime.Today.AddHours(23.9);
            dal.ExecSQL(new[] { Record("00A1B2C3", late, 21001, 1, 1), Record("00A1B2C3", DateTime.Today.AddSeconds(-1), 21001, 1, 1),
                Record("00A1B2C3", late, 41001, 1, 1), Record("00D4E5F6", late, 21001, 1, 2) });
            int all;
            DataTable found = Query("mnuQueryData_Click", f => Ui.Get<TextBox>(f, "txtCardID").Text = "B2C", out all);
            Assert.Equal(3, all);
            Assert.Equal(new object[] { "Li", "A" }, Cols(found.Rows[0], "EmployeeName", "TerminalName"));
            Assert.Equal(1, found.Rows.Count);
        }

        [Fact]
        public void WarrantQueryFiltersByPersonAndController()
        {
            Data();
            dal.ExecSQL(new[] { Warrant(1, "00A1B2C3", 21001, 2, 5, 2, 1, 1), Warrant(1, "00A1B2C3", 41001, 1, 1, 1, 0, 0), Warrant(2, "00D4E5F6", 21001, 1, 1, 0, 0, 0) });
            int all;
            DataTable found = Query("mnuQueryWarrant_Click", f => Ui.Get<TextBox>(f, "txtEmployee").Text = "Li", out all);
            Assert.Equal(3, all);
            Assert.Equal(1, found.Rows.Count);
            Assert.Equal(new object[] { "A2", "按时段5通行", true, true }, Cols(found.Rows[0], "DoorName", "WarrantName", "FirstCard", "dFlag"));
        }

        [Fact]
        public void TeamSavedForOneControllerIsCopiedToAnother()
        {
            Data();
            frmMain main = Main();
            Ui.Work(() => Ui.Run(main, "tmGroup7202_Click"), f =>
            {
                if (f is Account.frmEmployeeList) { PickEveryone(f); return; }
                ((ComboBox)f.Controls.Find("cmbTerminal", true)[0]).SelectedValue = 21001;
                ((Button)f.Controls.Find("btnAdd", true)[0]).PerformClick();
                ((Button)f.Controls.Find("btnSave", true)[0]).PerformClick();
                f.Close();
            });
            Select(main, 21001);
            Ui.Run(main, "tmTeamCopy_Click");
            Select(main, 41001);
            int shown = 0;
            Assert.Equal(new[] { "操作提示: 粘贴完成，需要现在查看结果吗？", "组队开门设置（41001-B）" }, Ui.Work(() => Ui.Run(main, "tmTeamPaste_Click"), f =>
            {
                shown = Ui.Get<DataGridView>(f, "dgData").Rows.Count;
                f.Close();
            }, DialogResult.Yes));
            Assert.Equal(1, shown);
            DataTable t = Table("Select * from mOpenDoorTeam2014 Order by TerminalNum");
            Assert.Equal(new object[] { 21001, 41001 }, Array.ConvertAll(t.Select(), dr => dr["TerminalNum"]));
            foreach (DataRow dr in t.Rows)
                Assert.Equal(new object[] { 1, 1, "00A1B2C3", 2, "00D4E5F6", "00:00", "23:59", 0 }, Cols(dr, "TeamID", "Account1", "CardID1", "Account2", "CardID2", "sTime", "eTime", "isCopy"));
            Select(main, 21001);
            Ui.Run(main, "tmTeamCopy_Click");
            Assert.Contains("没有组队权限被粘贴", Ui.Answer(() => Ui.Run(main, "tmTeamPaste_Click"))[0]);
        }

        [Fact]
        public void SwitchingToSca6730ReadsTheAdminCardAndCreatesTheAdministrator()
        {
            List<string> seen = Ui.Work(() => Ui.Run(Main(), "tmSwitchVersion_Click"), f =>
            {
                if (f is Tools.frmSwtichVersion) Ui.Get<ListBox>(f, "lstVersion").SelectedItem = "SCA6730";
                if (f is Tools.frmSwtichVersion) Ui.Run(f, "btnOk_Click");
                else if (f is PublicCase.frmReadCard) Ui.Run(f, "btnRead_Click");
                else if (f is SCA_6730.frmXQInit)
                {
                    Ui.Get<TextBox>(f, "txtXQName").Text = "Garden";
                    Ui.Get<TextBox>(f, "txtEmployeeName").Text = "Admin";
                    Ui.Run(f, "btnOk_Click");
                }
                else f.Close();
            });
            Assert.Equal(new[] { "切换程序版本", "读取管理员卡", "系统初始化", "系统初始化: 系统初始化完成，管理员账户已创建！", "门禁管理系统（SCA6730版）" }, seen);
            Assert.Equal("SCA6730", new NormalFunction().GetVersion());
            Assert.Equal(new object[] { 1, "9D1E5A3C", "Admin", "001", "管理员" }, Cols(Table("Select * from sEmployee").Rows[0], "Account", "CardID", "EmployeeName", "DepartmentID", "Remark"));
            Assert.Equal("Garden", Table("Select * from sDepartment Where ParentID = '000'").Rows[0]["DepartmentName"]);
        }

        [Fact]
        public void SwitchingTo8080OpensThatEditionsMainWindowWithTheTree()
        {
            Data();
            frmMain main = Main();
            new ClassIniFile(Ini).WriteString("UserCardAB", "UserCardAB", "1");
            Ui.Work(() => Ui.Run(main, "tmSwitchVersion_Click"), f =>
            {
                Ui.Get<ListBox>(f, "lstVersion").SelectedItem = "8080";
                Ui.Run(f, "btnOk_Click");
            });
            Form opened = Application.OpenForms.Cast<Form>().Single(f => f is frmMain);
            Assert.IsType<frmMain2013>(opened);
            Assert.True(main.IsDisposed);
            Assert.Equal(2, ((TreeView)opened.Controls.Find("tvData", true)[0]).Nodes[0].Nodes.Count);
            opened.Dispose();
        }
    }

    /// <summary>
    /// The table editors the main window opens: rows added, changed and deleted reach their table.
    /// </summary>
    public class TableEditorTests
    {
        public TableEditorTests()
        {
            Ui.NewDatabase();
            MainFormsTests.Data();
            MainFormsTests.Main().Dispose();
        }

        /// <summary>Shows the editor on controller 21001 and returns its grid.</summary>
        static DataGridView Open(Form f)
        {
            f.Show();
            Ui.Get<ComboBox>(f, "cmbTerminal").SelectedValue = 21001;
            return Ui.Get<DataGridView>(f, "dgData");
        }

        static void Delete(Form f, int row)
        {
            DataGridView grid = Ui.Get<DataGridView>(f, "dgData");
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            Ui.Answer(() => Ui.Run(f, "btnDelete_Click"), DialogResult.OK);
        }

        static List<string> Run(Form f, params string[] handlers) { return Ui.Answer(() => Array.ForEach(handlers, h => Ui.Run(f, h))); }

        static DataTable Table(string sql) { return MainFormsTests.Table(sql); }

        [Fact]
        public void DeadlinesOfPeoplePickedAreSavedAndFoundAgainByTheirKey()
        {
            using (Controller.frmDeadline f = new Controller.frmDeadline())
            {
                DataGridView grid = Open(f);
                Ui.Work(() => Ui.Run(f, "btnAdd_Click"), MainFormsTests.PickEveryone);
                Assert.Equal(new[] { "保存: 信息保存成功！" }, Run(f, "btnSave_Click"));
                grid.Rows[0].Cells["colStartDate"].Value = "2030-01-01";
                grid.Rows[0].Cells["colDoorNum"].Value = 2;
                Delete(f, 1);
                Run(f, "btnSave_Click");
            }
            DataTable t = Table("Select * from mDeadline");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(new object[] { 1, "00A1B2C3", 21001, 2, "2030-01-01", DateTime.Now.AddYears(1).ToString("yyyy-MM-dd") },
                MainFormsTests.Cols(t.Rows[0], "Account", "CardID", "TerminalNum", "DoorNum", "StartDate", "EndDate"));
        }

        [Fact]
        public void VideoCardsTakeTheNextDeviceNumberOfTheController()
        {
            using (Terminal.frmVideoCard f = new Terminal.frmVideoCard())
            {
                DataGridView grid = Open(f);
                Run(f, "btnAdd_Click", "btnAdd_Click", "btnSave_Click");
                grid.Rows[1].Cells["colDeviceName"].Value = "Gate camera";
                Delete(f, 0);
                Run(f, "btnSave_Click", "btnAdd_Click", "btnSave_Click");
            }
            DataTable t = Table("Select * from mVideoCard Order by DeviceID");
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal(new object[] { 2, "Gate camera" }, MainFormsTests.Cols(t.Rows[0], "DeviceID", "DeviceName"));
            Assert.Equal(new object[] { 3, "视频卡3", 9600 }, MainFormsTests.Cols(t.Rows[1], "DeviceID", "DeviceName", "Baud"));
        }

        [Fact]
        public void SuperPasswordsAreKeptEncryptedOnePerDoor()
        {
            using (Terminal.frmSuperOpenPwdList f = new Terminal.frmSuperOpenPwdList())
            {
                DataGridView grid = Open(f);
                Assert.Contains("所有门都已设置", Run(f, "btnAdd_Click", "btnAdd_Click", "btnAdd_Click")[0]);
                grid.Rows[0].Cells["colSuperPwd"].Value = "1234";
                grid.Rows[1].Cells["colSuperPwd"].Value = "5678";
                Run(f, "btnSave_Click");
                grid.Rows[0].Cells["colSuperPwd"].Value = "4321";
                Delete(f, 1);
                Run(f, "btnSave_Click");
                Assert.Equal("4321", grid.Rows[0].Cells["colSuperPwd"].Value);
            }
            DataTable t = Table("Select * from mDoorSuperPwd");
            Assert.Equal(1, t.Rows.Count);
            Assert.NotEqual("4321", t.Rows[0]["SuperPwd"]);
            Assert.Equal("4321", EncryptDecrypt.Decrypt(t.Rows[0]["SuperPwd"].ToString()));
        }

        [Fact]
        public void OftenOpenOrClosedPeriodsAreSavedWithTheirStatus()
        {
            using (Terminal.frmOftenListTotal f = new Terminal.frmOftenListTotal())
            {
                DataGridView grid = Open(f);
                Run(f, "btnAdd_Click", "btnAdd_Click");
                grid.Rows[1].Cells["colsTime"].Value = "20:00";
                Run(f, "btnSave_Click");
                grid.Rows[0].Cells["colStatusName"].Value = "常闭";
                Delete(f, 1);
                Run(f, "btnSave_Click");
            }
            DataTable t = Table("Select * from mDoorOftenStatus");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(new object[] { 21001, 1, 2, "08:00", "18:00" }, MainFormsTests.Cols(t.Rows[0], "TerminalNum", "DoorNum", "OftenStatus", "sTime", "eTime"));
        }

        [Fact]
        public void LedTextsGoToTheConfigFilesAndToTheController()
        {
            string dir = Path.Combine(Application.StartupPath, "LedConfig");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            using (Tools.frmLedControl f = new Tools.frmLedControl())
            {
                DataGridView grid = Open(f);
                Run(f, "btnAdd_Click", "btnAdd_Click");
                grid.Rows[0].Cells["colxContent"].Value = "Welcome";
                grid.Rows[1].Cells["colxContent"].Value = "Mind the step";
                Run(f, "btnOk_Click");
            }
            using (Tools.frmLedControl f = new Tools.frmLedControl())
            {
                DataGridView grid = Open(f);
                Assert.Equal("Mind the step", grid.Rows[1].Cells["colxContent"].Value);
                Run(f, "btnLoad_Click");
                grid.Rows[1].Cells["colxContent"].Value = "Closed";
                Delete(f, 0);
                Run(f, "btnOk_Click");
            }
            DataTable t = Table("Select * from mLed");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(new object[] { 21001, 2, "Closed" }, MainFormsTests.Cols(t.Rows[0], "TerminalNum", "xSnr", "xContent"));
            Assert.Equal(new[] { "RecConfig2.ini" }, Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName));
            Assert.Equal("Closed", new ClassIniFile(Path.Combine(dir, "RecConfig2.ini")).GetString("RecConfig", "RecContent", ""));
            Directory.Delete(dir, true);
        }

        static Controller.frmTimeSet TimeSet()
        {
            Controller.frmTimeSet f = new Controller.frmTimeSet();
            f.CurrTerminalNum = "21001";
            f.Show();
            return f;
        }

        [Fact]
        public void TimeZoneOfAControllerIsSavedReadBackAndDeleted()
        {
            using (Controller.frmTimeSet f = TimeSet())
            {
                Ui.Get<ComboBox>(f, "cmbTimeNum").SelectedItem = "5";
                Ui.Get<CheckBox>(f, "chkWeek1").Checked = true;
                Assert.Contains("请至少让一个时区有效", Run(f, "btnSave_Click")[0]);
                Ui.Get<CheckBox>(f, "chkArea2").Checked = true;
                Ui.Get<DateTimePicker>(f, "dtpArea21").Value = DateTime.Today.AddHours(8);
                Ui.Get<DateTimePicker>(f, "dtpArea22").Value = DateTime.Today.AddHours(12.5);
                Run(f, "btnSave_Click");
            }
            DataRow dr = Table("Select * from sTimeArea Where TerminalNum = 21001 and TimeNum = 5").Rows[0];
            Assert.Equal(new object[] { true, false, "08:00", "12:30", "00:00" }, new object[] { Convert.ToBoolean(dr["Week1"]), Convert.ToBoolean(dr["Week2"]),
                Convert.ToDateTime(dr["sTime2"]).ToString("HH:mm"), Convert.ToDateTime(dr["eTime2"]).ToString("HH:mm"), Convert.ToDateTime(dr["sTime1"]).ToString("HH:mm") });
            using (Controller.frmTimeSet f = TimeSet())
            {
                Assert.Equal("5", Ui.Get<ComboBox>(f, "cmbTimeNum").SelectedItem);
                Assert.True(Ui.Get<CheckBox>(f, "chkWeek1").Checked && Ui.Get<CheckBox>(f, "chkArea2").Checked && !Ui.Get<CheckBox>(f, "chkArea1").Checked);
                Assert.Equal("12:30", Ui.Get<DateTimePicker>(f, "dtpArea22").Value.ToString("HH:mm"));
                Ui.Answer(() => Ui.Run(f, "btnDelete_Click"), DialogResult.OK);
            }
            Assert.Equal(0, Table("Select * from sTimeArea").Rows.Count);
        }
    }
}
