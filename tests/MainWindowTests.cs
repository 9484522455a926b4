using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ADODAL;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The main window on a new database holding two 2-door controllers, 21001 and 21002, loaded
    /// as the program starts it.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        readonly ADOFactory dal = new ADOFactory();
        readonly frmMain main;
        readonly TreeView tree;
        readonly List<string> loadWindows;

        public MainWindowTests()
        {
            Ui.NewDatabase();
            List<string> sql = new List<string>();
            foreach (int t in new int[] { 21001, 21002 })
            {
                sql.Add("Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum, WarnTime, InterLock, DssMode, RelayMode) Values (" + t + ", 'T" + t + "', '127.0.0.1', 5001, 0, 0, 0, 0)");
                for (int d = 1; d <= 2; d++)
                {
                    sql.Add("Insert into sDoor (TerminalNum, DoorNum, DoorName, DoorDelay, ForceWarnType, DoorOpenTooLong) Values (" + t + ", " + d + ", 'Door" + d + "', 30, 0, 10)");
                    sql.Add("Insert into sReader (TerminalNum, ReaderNum, ReaderName, DoorOpenStyle) Values (" + t + ", 'R" + d + "-A', 'In" + d + "', 0)");
                    sql.Add("Insert into sReader (TerminalNum, ReaderNum, ReaderName, DoorOpenStyle) Values (" + t + ", 'R" + d + "-B', 'Out" + d + "', 0)");
                }
                sql.Add("Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, dFlag) Values (1, '12AB34', " + t + ", 1, 1, 0)");
            }
            dal.ExecSQL(sql.ToArray());
            LogIn("123456");
            main = new frmMain();
            loadWindows = Ui.Answer(() => Ui.Run(main, "frmMain_Load"));
            tree = Ui.Get<TreeView>(main, "tvData");
        }

        public void Dispose()
        {
            main.Dispose();
        }

        static List<string> LogIn(string password)
        {
            using (frmLogin login = new frmLogin())
            {
                Ui.Get<TextBox>(login, "txtOperaName").Text = "admin";
                Ui.Get<TextBox>(login, "txtOperaPwd").Text = password;
                return Ui.Answer(() => Ui.Run(login, "btnOK_Click"));
            }
        }

        TreeNode Controller(int index)
        {
            return tree.Nodes[0].Nodes[index];
        }

        int Count(string sql)
        {
            return dal.GetDataSet(sql).Tables[0].Rows.Count;
        }

        void Click(string item)
        {
            Ui.Get<ToolStripMenuItem>(main, item).PerformClick();
        }

        [Fact]
        public void StartUpUpgradesTheDatabaseAndShowsTheControllers()
        {
            Assert.Equal(new[] { "选择卡类" }, loadWindows);
            Assert.Equal("智能门禁管理软件（admin）", main.Text);
            dal.GetDataSet("Select EnFirstCard, DeviceJoinType, RefreshTime from sSystemPara");
            dal.GetDataSet("Select xEnUsed from sVersion");
            dal.GetDataSet("Select ModelCode, InnerVersion, HardVersion from sTerminal");
            dal.GetDataSet("Select CardID, OperaResult from mDataTemp");
            dal.GetDataSet("Select DoorGroupName, DoorGroupMember, ParentGroupID from sGroupDoor");
            Assert.Equal(1, Count("Select * from mCardType Where CardType = '104'"));

            Assert.Single(tree.Nodes);
            Assert.Equal("已设置〈2〉个控制器", tree.Nodes[0].Text);
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            Assert.Equal(21002, Convert.ToInt32(((DataRow)Controller(1).Tag)["TerminalNum"]));
            TreeNode first = Controller(0);
            Assert.Equal("21001-T21001", first.Text);
            Assert.Equal(21001, Convert.ToInt32(((DataRow)first.Tag)["TerminalNum"]));
            Assert.Equal(new[] { "1-Door1", "2-Door2" }, new[] { first.Nodes[0].Text, first.Nodes[1].Text });
            Assert.Equal(2, Convert.ToInt32(((DataRow)first.Nodes[1].Tag)["DoorNum"]));
            Assert.Equal(new[] { "R2-A-In2", "R2-B-Out2" }, new[] { first.Nodes[1].Nodes[0].Text, first.Nodes[1].Nodes[1].Text });
            Assert.Equal("R2-B", ((DataRow)first.Nodes[1].Nodes[1].Tag)["ReaderNum"]);
        }

        [Fact]
        public void TimeZonesCopyToTheOtherController()
        {
            dal.ExecSQL(new string[] {
                "Insert into sTimeArea (TerminalNum, TimeNum, Week1, sTime1, eTime1) Values (21001, 2, 1, '2000-01-01 08:00:00', '2000-01-01 18:00:00')",
                "Insert into sTimeArea (TerminalNum, TimeNum, Week7, sTime1, eTime1) Values (21001, 3, 1, '2000-01-01 09:30:00', '2000-01-01 12:00:00')",
                "Insert into sTimeArea (TerminalNum, TimeNum, Week1) Values (21002, 9, 1)",
                "Insert into sTimeAreaExpand (TerminalNum, TimeNum, TimeArea11, TimeArea84) Values (21001, 2, '08:00-12:00', '13:00-17:00')" });
            tree.SelectedNode = Controller(0);
            Click("tmCopyTimeArea");
            Assert.Equal(new[] { "拷贝时段: 目标控制器编号 与 源控制器编号 相同，无须拷贝！" }, Ui.Answer(() => Click("tmParseTimeArea")));

            tree.SelectedNode = Controller(1);
            Assert.Equal(new[] { "拷贝时段: 时段拷贝成功！" }, Ui.Answer(() => Click("tmParseTimeArea")));
            DataTable copied = dal.GetDataSet("Select * from sTimeArea Where TerminalNum = 21002 Order by TimeNum").Tables[0];
            Assert.Equal(2, copied.Rows.Count);
            Assert.Equal(3, Convert.ToInt32(copied.Rows[1]["TimeNum"]));
            Assert.True(Convert.ToBoolean(copied.Rows[1]["Week7"]));
            Assert.Equal("09:30", Convert.ToDateTime(copied.Rows[1]["sTime1"]).ToString("HH:mm"));
            DataTable expand = dal.GetDataSet("Select * from sTimeAreaExpand Where TerminalNum = 21002").Tables[0];
            Assert.Equal("13:00-17:00", ((DataRow)Assert.Single(expand.Rows))["TimeArea84"]);
            Assert.Equal(2, Count("Select * from sTimeArea Where TerminalNum = 21001"));
        }

        [Fact]
        public void ReplacingAControllerRenumbersItsRows()
        {
            dal.ExecSQL(new string[] {
                "Insert into sTimeArea (TerminalNum, TimeNum) Values (21001, 2)",
                "Insert into mData (CardID, TerminalNum, DoorNum) Values ('12AB34', 21001, 1)",
                "Insert into mDoorSuperPwd (TerminalNum, DoorNum, SuperPwd) Values (21001, 1, '8888')" });
            tree.SelectedNode = Controller(0);
            decimal number = 41009;
            Action<Form> answer = delegate (Form f)
            {
                if (f is frmGetTerminalNum) Ui.Get<NumericUpDown>(f, "nudTerminalNum").Value = number;
                f.DialogResult = f is frmGetTerminalNum ? DialogResult.OK : DialogResult.Yes;
            };
            Assert.Equal(new[] { "更换控制器: 直接更换控制器请点击「是」，\r\n上传该控制器信息后再更换请点击「否」", "控制器编号", "更换控制器: 互相更换的控制器必须具有相同的门数！" },
                Ui.Answer(() => Click("mnuReplaceTerminal"), answer));
            Assert.Equal(1, Count("Select * from sTerminal Where TerminalNum = 21001"));

            number = 21009;
            Assert.Equal("更换控制器: 控制器更换成功！", Ui.Answer(() => Click("mnuReplaceTerminal"), answer)[2]);
            foreach (string table in new[] { "sTerminal", "sDoor", "sReader", "mWarrant", "sTimeArea", "mData", "mDoorSuperPwd" })
                Assert.Equal(0, Count("Select * from " + table + " Where TerminalNum = 21001"));
            Assert.Equal(2, Count("Select * from sDoor Where TerminalNum = 21009"));
            Assert.Equal(4, Count("Select * from sReader Where TerminalNum = 21009"));
            Assert.Equal(1, Count("Select * from mWarrant Where TerminalNum = 21009 and CardID = '12AB34'"));
            Assert.Equal(1, Count("Select * from mDoorSuperPwd Where TerminalNum = 21009 and SuperPwd = '8888'"));
            Assert.Equal("21002-T21002", Controller(0).Text);
            Assert.Equal("21009-T21001", Controller(1).Text);
        }

        [Fact]
        public void EachMenuOpensItsForm()
        {
            tree.SelectedNode = Controller(0);
            string[][] items = {
                new[] { "mnuDataBaseManager", "数据库操作" }, new[] { "mnuSetDevice", "设定发卡设备" },
                new[] { "mnuEmployee", "人员信息" }, new[] { "mnuEmployeeList", "人员列表" },
                new[] { "mnuGetCardID", "批量发卡 -- 获取卡号" }, new[] { "mnuReadCPUCard", "读CPU卡" },
                new[] { "mnuWarrantSet", "权限设置" }, new[] { "mnuTerminalExpand", "控制器信息 - 扩展功能(21001)" },
                new[] { "mnuTerminalBatch", "批量设置门信息(21001)" }, new[] { "mnuOptions", "系统参数设置" },
                new[] { "mnuWarnSetting", "报警设置（）" } };
            foreach (string[] item in items)
                Assert.Equal(new[] { item[1] }, Ui.Answer(() => Click(item[0]), DialogResult.Cancel));

            Assert.Equal(new[] { "部门列表" }, Ui.Answer(() => Click("mnuDepartment"), DialogResult.Cancel));
            string parent = null;
            Assert.Equal(new[] { "部门列表", "部门管理" }, Ui.Answer(() => Click("mnuDepartment"), delegate (Form f)
            {
                if (f is Account.frmDepartmentList)
                {
                    TreeView departments = Ui.Get<TreeView>(f, "tvData");
                    departments.SelectedNode = departments.Nodes[0];
                    Ui.Run(f, "btnOk_Click");
                }
                else parent = Ui.Get<TextBox>(f, "txtParentDepartment").Text;
            }));
            Assert.Equal("总部", parent);
        }

        void Rename(TreeNode node, string label)
        {
            main.GetType().GetMethod("tvData_AfterLabelEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(main, new object[] { tree, new NodeLabelEditEventArgs(node, label) });
        }

        [Fact]
        public void RenamingANodeStoresTheNewName()
        {
            TreeNode terminal = Controller(0), door = terminal.Nodes[1], reader = door.Nodes[0];
            tree.SelectedNode = terminal;
            Click("mnuReNameTerminal");
            Rename(terminal, "21001-East gate");
            tree.SelectedNode = door;
            Click("mnuReNameDoor");
            Rename(door, "Back door");
            tree.SelectedNode = reader;
            Click("mnuReNameReader");
            Rename(reader, "R2-A-Card in");

            Assert.Equal(new[] { "21001-East gate", "2-Back door", "R2-A-Card in" }, new[] { terminal.Text, door.Text, reader.Text });
            Assert.Equal(1, Count("Select * from sTerminal Where TerminalName = 'East gate'"));
            Assert.Equal(1, Count("Select * from sDoor Where DoorName = 'Back door' and TerminalNum = 21001 and DoorNum = 2"));
            Assert.Equal(1, Count("Select * from sReader Where ReaderName = 'Card in' and TerminalNum = 21001 and ReaderNum = 'R2-A'"));
            Assert.Equal(1, Count("Select * from sDoor Where DoorName = 'Door2'"));
            Assert.Equal(1, Count("Select * from sReader Where ReaderName = 'In2'"));
        }

        [Fact]
        public void DeletingAControllerRemovesItsDoorsReadersAndWarrants()
        {
            tree.SelectedNode = Controller(1);
            Assert.Equal(new[] { "删除控制器: 确定删除控制器〈21002-T21002〉及其门、读头和权限吗？" }, Ui.Answer(() => Click("mnuDeleteSelectNodeDepartment"), DialogResult.Yes));
            foreach (string table in new[] { "sTerminal", "sDoor", "sReader", "mWarrant" })
            {
                Assert.Equal(0, Count("Select * from " + table + " Where TerminalNum = 21002"));
                Assert.NotEqual(0, Count("Select * from " + table + " Where TerminalNum = 21001"));
            }
            Assert.Equal("已设置〈1〉个控制器", tree.Nodes[0].Text);
        }

        [Fact]
        public void TheOperatorsNewPasswordIsTheOneLoginAccepts()
        {
            Assert.Equal(new[] { "操作员管理", "操作员管理: 密码已修改！" }, Ui.Answer(() => Click("mnuUser"), delegate (Form f)
            {
                if (f is Tools.frmInputBox) Ui.Get<TextBox>(f, "txtInputText").Text = "a1b2c3";
                f.DialogResult = DialogResult.OK;
            }));
            Assert.Single(LogIn("123456"));
            Assert.Empty(LogIn("a1b2c3"));
        }
    }
}
