using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ADODAL;
using gFunction;
using IxroTia.Account;
using MyTrans2013;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// What runs differently under Mono: self-closing dialogs, the person's expiry, swipe times in
    /// the program's culture, a controller that does not answer.
    /// </summary>
    public class MonoMendTests
    {
        readonly ADOFactory dal = new ADOFactory();

        public MonoMendTests()
        {
            Ui.NewDatabase();
            dal.ExecSQL(new string[] { "Delete from sDepartment", "Insert into sDepartment (DepartmentID, DepartmentName, ParentID) Values ('001', '总部', '000')" });
        }

        object Value(string sql)
        {
            return dal.GetDataSet(sql).Tables[0].Rows[0][0];
        }

        [Fact]
        public void MainWindowRespondsAfterTheDepartmentList()
        {
            using (frmMain main = new frmMain())
            {
                Ui.Answer(() => main.Show());
                string parent = null;
                Ui.Answer(() => Ui.Run(main, "mnuDepartment_Click"), f =>
                {
                    if (!(f is frmDepartmentList)) { parent = Ui.Get<TextBox>(f, "txtParentDepartment").Text; return; }
                    TreeView departments = Ui.Get<TreeView>(f, "tvData");
                    departments.SelectedNode = departments.Nodes[0];
                    Ui.Run(f, "btnOk_Click");
                });
                Assert.Equal("总部", parent);
                Assert.True(main.Enabled);
            }
        }

        [Fact]
        public void APersonReopensWithTheStoredExpiryAndKeepsItOnSave()
        {
            dal.ExecSQL(new string[] { "ALTER table mCardType add CardTypeName varchar(50) null",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, Sex, CardID, ActiveDate, OpenPwd, Remark, Status, CardType) Values (1, 'E1', '张三', '001', '男', '', '2030-12-31', '', '', 'N', '1')" });
            using (frmEmployee form = new frmEmployee())
            {
                form.Account = 1;
                form.Show();
                Assert.Equal(new DateTime(2030, 12, 31), Ui.Get<DateTimePicker>(form, "dtpActiveDate").Value.Date);
                Ui.Answer(() => Ui.Run(form, "btnSave_Click"));
            }
            Assert.Equal(new DateTime(2030, 12, 31), Convert.ToDateTime(Value("Select ActiveDate from sEmployee")));
        }

        [Fact]
        public void BatchCardCollectionStoresTheSwipeWithItsControllerTime()
        {
            using (Device device = new Device(21001))
            using (frmGetCardID form = new frmGetCardID())
            {
                dal.ExecSQL(new string[] { "ALTER table sTerminal add InnerVersion varchar(20) null",
                    "Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum) Values (21001, 'A', '127.0.0.1', " + device.Port + ")",
                    "Insert into sDoor (TerminalNum, DoorNum, DoorName) Values (21001, 1, 'D1')" });
                ToSocket socket = new ToSocket();
                Assert.True(socket.csjConnectSocket("127.0.0.1", device.Port));
                socket.csjSendTrans(21001, new Trade().Encoder(21001, 0x1C, 0, new byte[] { 0x30, 0x06, 0x01, 0x08, 0, 0, 6 }), 3);
                socket.csjDisConnectSocket();
                device.Command("swipe 0012AB34 1", "record");
                form.Show();
                Ui.Run(form, "timer2_Tick");
                Ui.Answer(() => Ui.Run(form, "btnReceiveData_Click"), DialogResult.Yes, DialogResult.OK);
            }
            Assert.Equal(new DateTime(2030, 6, 1), Convert.ToDateTime(Value("Select sDateTime from mData")).Date);
        }

        [Fact]
        public void AControllerThatRefusesGetsTheConnectionErrorWhileTheOtherAnswers()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int refused = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (Device device = new Device(21001))
            {
                dal.ExecSQL(new string[] {
                    "Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum, WarnTime, InterLock, WarnRecord, DssMode, RelayMode) Values (21001, 'A', '127.0.0.1', " + device.Port + ", 5, 0, 0, 0, 0)",
                    "Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum, WarnTime, InterLock, WarnRecord, DssMode, RelayMode) Values (21002, 'B', '127.0.0.1', " + refused + ", 5, 0, 0, 0, 0)" });
                using (frmMain main = new frmMain())
                {
                    IntPtr handle = main.Handle;
                    Ui.Answer(() => Ui.Run(main, "frmMain_Load"));
                    TreeView tree = Ui.Get<TreeView>(main, "tvData");
                    tree.SelectedNode = tree.Nodes[0].Nodes[1];
                    Assert.Equal(new[] { "TCP通讯故障: 21002> TCP通讯故障，暂时无法连接！" }, Ui.Answer(() => Ui.Run(main, "mnuQueryTime_Click")));
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    Assert.Contains("[21001] 控制器时间：", Ui.Answer(() => Ui.Run(main, "mnuQueryTime_Click"))[0]);
                }
            }
        }
    }
}
