using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ADODAL;
using IxroTia.Account;
using IxroTia.Terminal;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// Slips and unjoined parts found by use (issue 16), each run through the forms' own handlers on a new database.
    /// </summary>
    public class SlipTests : IDisposable
    {
        readonly ADOFactory dal = new ADOFactory();
        readonly List<Device> devices = new List<Device>();
        frmMain main;

        public SlipTests()
        {
            Ui.NewDatabase();
        }

        public void Dispose()
        {
            if (main != null) main.Dispose();
            foreach (Device d in devices) d.Dispose();
            File.Delete(Path.Combine(Application.StartupPath, "Setup.ini"));
        }

        /// <summary>
        /// Controller 21001 on a new stand-in with two doors added by hand (their settings left to the
        /// table's defaults), and person 1 with card 00123456 in the shipped department 001.
        /// </summary>
        Device AddController()
        {
            Device device = new Device(21001);
            devices.Add(device);
            dal.ExecSQL(new string[] {
                "Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum, WarnTime, InterLock, WarnRecord, DssMode, RelayMode) Values (21001, 'A', '127.0.0.1', " + device.Port + ", 5, 0, 0, 0, 0)",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName, DoorDelay, ForcePwd, ForceWarnType, DoorOpenTooLong) Values (21001, 1, 'A1', 30, '', 0, 10)",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName, DoorDelay, ForcePwd, ForceWarnType, DoorOpenTooLong) Values (21001, 2, 'A2', 30, '', 0, 10)",
                "Insert into sReader (TerminalNum, ReaderNum, ReaderName, DoorOpenStyle) Values (21001, 'R1-A', 'A', 1)",
                "Insert into sReader (TerminalNum, ReaderNum, ReaderName, DoorOpenStyle) Values (21001, 'R1-B', 'B', 1)",
                "Insert into sReader (TerminalNum, ReaderNum, ReaderName, DoorOpenStyle) Values (21001, 'R2-A', 'A', 1)",
                "Insert into sReader (TerminalNum, ReaderNum, ReaderName, DoorOpenStyle) Values (21001, 'R2-B', 'B', 1)",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, ActiveDate, OpenPwd, Status) Values (1, 'E1', 'Li', '001', '00123456', '2030-12-31', '', 'N')" });
            return device;
        }

        /// <summary>
        /// Person 1's warrants on both doors of 21001, not yet sent.
        /// </summary>
        void AddWarrants()
        {
            dal.ExecSQL(new string[] {
                "Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag, FirstCard) Values (1, '00123456', 21001, 1, 0, 1, 0, 0)",
                "Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag, FirstCard) Values (1, '00123456', 21001, 2, 0, 1, 0, 0)" });
        }

        /// <summary>
        /// The main window as the program loads it on the shipped rows, with the first controller selected.
        /// </summary>
        void Open()
        {
            new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini").WriteString("UserCardAB", "UserCardAB", "1");
            main = new frmMain();
            IntPtr handle = main.Handle;
            Assert.Empty(Ui.Answer(() => Ui.Run(main, "frmMain_Load")));
            TreeView tree = Ui.Get<TreeView>(main, "tvData");
            if (tree.Nodes[0].Nodes.Count > 0) tree.SelectedNode = tree.Nodes[0].Nodes[0];
        }

        string Result { get { return Ui.Get<TextBox>(main, "txtResult").Text; } }

        void Run(string handler, params DialogResult[] answers)
        {
            Ui.Get<TextBox>(main, "txtResult").Text = "";
            Ui.Answer(() => Ui.Run(main, handler), answers);
        }

        List<string> Rows(string sql)
        {
            List<string> rows = new List<string>();
            foreach (DataRow dr in dal.GetDataSet(sql).Tables[0].Rows)
                rows.Add(string.Join(",", Array.ConvertAll(dr.ItemArray, Convert.ToString)));
            return rows;
        }

        [Fact]
        public void BatchCardCollectionStoresEachSwipe()
        {
            Device device = AddController();
            dal.ExecSQL("ALTER table sTerminal add InnerVersion varchar(20) null");
            string[] cards = { "00A10001", "00A10002", "00A10003", "00A10004" };
            foreach (string card in cards) device.Command("swipe " + card + " 1", "record");
            using (frmGetCardID form = new frmGetCardID())
            {
                form.Show();
                Ui.Run(form, "timer2_Tick");
                Ui.Answer(() => Ui.Run(form, "btnReceiveData_Click"), DialogResult.Yes);
            }
            Assert.Equal(new List<string>(cards), Rows("Select CardID from mData Order by ID"));
        }

        [Fact]
        public void WarrantSetSyncSendsTheWarrantsOfItsControllers()
        {
            Device device = AddController();
            AddWarrants();
            Open();
            Ui.Work(() => Ui.Run(main, "mnuWarrantSet_Click"), f =>
            {
                if (Ui.Get<Timer>(f, "timer1").Enabled) Ui.Run(f, "timer1_Tick");
                foreach (ListViewItem door in Ui.Get<ListView>(f, "lvDoor").Items) door.Selected = true;
                Ui.Run(f, "btnInstep_Click");
            }, DialogResult.Yes);
            Assert.Contains("warrants 1,", device.State());
            Assert.Equal(new List<string> { "1", "1" }, Rows("Select dFlag from mWarrant"));
        }

        [Fact]
        public void EmployeeListButtonsFindAPersonAndInvertTheTicks()
        {
            dal.ExecSQL("Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, Status) Values (1, 'E1', 'Li', '001', '00123456', 'N')");
            dal.ExecSQL("Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, Status) Values (2, 'E2', 'Wang', '001', '00654321', 'N')");
            using (frmEmployeeList list = new frmEmployeeList())
            {
                list.Show();
                Ui.Run(list, "timer1_Tick");
                TreeView tree = Ui.Get<TreeView>(list, "tvData");
                Ui.Get<TextBox>(list, "txtSearchInfo").Text = "Wang";
                Ui.Get<Button>(list, "btnSearch").PerformClick();
                Assert.Equal("2-00654321", tree.SelectedNode.Tag);

                tree.Nodes[0].Nodes[0].Checked = true;
                Ui.Get<Button>(list, "btnReverse").PerformClick();
                Assert.False(tree.Nodes[0].Nodes[0].Checked);
                Assert.True(tree.Nodes[0].Nodes[1].Checked);
            }
        }

        [Fact]
        public void DeleteRemovesALoadedPerson()
        {
            dal.ExecSQL("Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, Status, ActiveDate) Values (2, 'E2', 'Wang', '001', '00654321', 'N', '2030-01-01')");
            Open();
            using (frmEmployee form = new frmEmployee())
            {
                form.Account = 2;
                form.Show();
                Button delete = Ui.Get<Button>(form, "btnDelete");
                Assert.True(delete.Visible);
                Assert.Equal(new[] { "删除: 确定删除 Wang 吗？", "删除: 删除人员成功，刷卡权限重新同步控制器权限信息后生效！" },
                    Ui.Answer(() => delete.PerformClick(), DialogResult.OK));
            }
            Assert.Empty(Rows("Select * from sEmployee"));
        }

        [Fact]
        public void SyncAfterReadingTheControllersWarrantsCountsThemAgain()
        {
            AddController();
            AddWarrants();
            Open();
            Run("mnuInstepWarrant_Click");
            Run("tmReadWarrantFromHard_Click");
            int inner = Rows("Select * from mInnerWarrant2013").Count;
            dal.ExecSQL("Update mWarrant Set dFlag = 0");
            Run("mnuInstepWarrant_Click");
            Assert.Contains("权限数：1（", Result);
            Assert.Equal(inner, Rows("Select * from mInnerWarrant2013").Count);
        }

        [Fact]
        public void ANewDatabaseRegistersAPersonAndSavesTheSystemSettingsFirstTime()
        {
            Open();
            using (frmEmployee form = new frmEmployee())
            {
                form.Account = 0;
                form.Show();
                Assert.Equal("001", Ui.Get<ComboBox>(form, "cmbDepartment").SelectedValue);
            }
            using (frmDeviceJoin join = new frmDeviceJoin())
            {
                join.Show();
                Ui.Get<NumericUpDown>(join, "nudDeviceJoinType").Value = 800;
                Assert.Empty(Ui.Answer(() => Ui.Run(join, "btnSave_Click")));
            }
            Assert.Equal(new List<string> { "800,True" }, Rows("Select DeviceJoinType, Extend_WarnFlag from sSystemPara"));
        }

        [Fact]
        public void RecordsOfADoorAddedByHandAreStored()
        {
            Device device = AddController();
            Open();
            device.Command("swipe 00123456 1", "record");
            Run("mnuReceiveData_Click", DialogResult.Yes);
            Assert.Equal(new List<string> { "00123456" }, Rows("Select CardID from mData"));
        }
    }
}
