using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ADODAL;
using gFunction;
using IxroTia.Account;
using IxroTia.Controller;
using IxroTia.Terminal;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The dialogs that the first commit's forms open, driven through those forms' own handlers.
    /// </summary>
    public class DialogTests
    {
        public DialogTests()
        {
            Ui.NewDatabase();
        }

        static void Exec(params string[] sqls)
        {
            new ADOFactory().ExecSQL(sqls);
        }

        /// <summary>
        /// The rows of a query as "a b, c d", yes/no values as 1 and 0.
        /// </summary>
        static string Table(string sql)
        {
            return string.Join(", ", new ADOFactory().GetDataSet(sql).Tables[0].Rows.Cast<DataRow>()
                .Select(r => string.Join(" ", r.ItemArray.Select(v => v is bool ? ((bool)v ? "1" : "0") : v.ToString()))));
        }

        /// <summary>
        /// Controller 21001 (two doors, its readers) at the given port, a department and two people.
        /// </summary>
        static void Data(int port = 5001)
        {
            Exec("Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum, BaudRate, WarnTime, InterLock, WarnRecord) Values (21001, '大楼', '127.0.0.1', " + port + ", '9600,n,8,1', 600, 0, 0)",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName, ForceWarnType, DoorOpenTooLong) Values (21001, 1, '前门', 2, 10)",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName, ForceWarnType, DoorOpenTooLong) Values (21001, 2, '后门', 2, 10)",
                "Insert into sReader (TerminalNum, ReaderNum) Values (21001, 'R1-A')", "Insert into sReader (TerminalNum, ReaderNum) Values (21001, 'R1-B')",
                "Insert into sReader (TerminalNum, ReaderNum) Values (21001, 'R2-A')",
                "Insert into sDepartment (DepartmentID, DepartmentName, ParentID) Values ('002', '财务部', '001')",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, Status) Values (1, 'E001', '张三', '001', '000000A1', 'N')",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, Status) Values (2, 'E002', '李四', '002', '000000A2', 'N')");
        }

        /// <summary>
        /// Fills each T the action opens with fill and answers the other windows in order.
        /// </summary>
        static List<string> Drive<T>(Action action, Action<T> fill, params DialogResult[] answers) where T : Form
        {
            int n = 0;
            return Ui.Answer(action, f =>
            {
                if (f is T) { fill((T)f); return; }
                f.DialogResult = n < answers.Length ? answers[n++] : DialogResult.OK;
            });
        }

        [Fact]
        public void HolidayListAddsAndEditsHolidaysThroughTheHolidayDialog()
        {
            using (frmHolidayList list = new frmHolidayList())
            {
                list.Show();
                DataGridView grid = Ui.Get<DataGridView>(list, "dgData");
                Drive<frmHoliday>(() => Ui.Run(list, "mnuNew_Click"), f =>
                {
                    Ui.Get<DateTimePicker>(f, "dtpStartDate").Value = new DateTime(2024, 10, 1);
                    Ui.Get<DateTimePicker>(f, "dtpEndDate").Value = new DateTime(2024, 9, 30);
                    Assert.Equal(new[] { "节假日: 结束日期不能早于起始日期！" }, Ui.Answer(() => Ui.Run(f, "btnSave_Click")));
                    Assert.Equal("0", Table("Select Count(*) from sHoliday"));
                    Ui.Get<DateTimePicker>(f, "dtpEndDate").Value = new DateTime(2024, 10, 7);
                    Ui.Get<TextBox>(f, "txtRemark").Text = "国庆";
                    Ui.Run(f, "btnSave_Click");
                });
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("2024-10-01 2024-10-07", grid.Rows[0].Cells["StartDate"].Value + " " + grid.Rows[0].Cells["EndDate"].Value);

                grid.CurrentCell = grid.Rows[0].Cells["Remark"];
                Drive<frmHoliday>(() => Ui.Run(list, "mnuEdit_Click"), f =>
                {
                    Assert.Equal("编辑节假日", f.Text);
                    Assert.Equal("2024-10-07 国庆", Ui.Get<DateTimePicker>(f, "dtpEndDate").Value.ToString("yyyy-MM-dd ") + Ui.Get<TextBox>(f, "txtRemark").Text);
                    Ui.Get<TextBox>(f, "txtRemark").Text = "国庆节";
                    Ui.Run(f, "btnSave_Click");
                });
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("国庆节", grid.Rows[0].Cells["Remark"].Value);
            }
        }

        static readonly string[] Checks = { "chkWarnRecord", "chkDoorOpenTooLong", "chkDoorInvalidOpen", "chkForceWarnType", "chkBreachWarn" };

        static frmWarnSet WarnSet()
        {
            frmWarnSet w = new frmWarnSet();
            w.TerminalNumList = "21001-1";
            w.TerminalNum = 21001;
            w.DoorNum = 1;
            w.Show();
            return w;
        }

        [Fact]
        public void WarnSetSavesTheShownSettingsForItsDoorAndReopensWithThem()
        {
            Data();
            using (frmWarnSet w = WarnSet())
            {
                foreach (string c in Checks)
                    Ui.Get<CheckBox>(w, c).Checked = true;
                Ui.Get<NumericUpDown>(w, "mupWarnTime").Value = 300;
                Ui.Get<NumericUpDown>(w, "mupOpenDoorTooLong").Value = 30;
                Assert.Equal(new[] { "报警设置: 报警设置保存成功！" }, Ui.Answer(() => Ui.Run(w, "btnSave_Click")));
                Assert.Equal(DialogResult.OK, w.DialogResult);
            }
            Assert.Equal("1 300", Table("Select WarnRecord, WarnTime from sTerminal"));
            Assert.Equal("1 1 1 30, 0 0 2 10", Table("Select DoorOpenTooLongFlag, DoorInvalidOpen, ForceWarnType, DoorOpenTooLong from sDoor Order by DoorNum"));
            Assert.Equal("1, 1, 0", Table("Select BreachWarn from sReader Order by ReaderNum"));
            using (frmWarnSet w = WarnSet())
                Assert.Equal("True True True True True 300 30", string.Join(" ", Checks.Select(c => Ui.Get<CheckBox>(w, c).Checked))
                    + " " + Ui.Get<NumericUpDown>(w, "mupWarnTime").Value + " " + Ui.Get<NumericUpDown>(w, "mupOpenDoorTooLong").Value);
        }

        [Fact]
        public void EmployeeListChecksThePeopleOfTheQueryCondition()
        {
            Data();
            using (frmEmployeeList list = new frmEmployeeList())
            {
                list.Show();
                Ui.Run(list, "timer1_Tick");
                Assert.Equal(new[] { "自定义查询", "查询信息: 没有符合查询条件的信息！" },
                    Drive<Report.frmQueryCondition>(() => Ui.Run(list, "btnQueryEx_Click"), f => { Ui.Get<TextBox>(f, "txtEmployeeName").Text = "王"; Ui.Run(f, "btnOk_Click"); }));
                Drive<Report.frmQueryCondition>(() => Ui.Run(list, "btnQueryEx_Click"), f => { Ui.Get<TextBox>(f, "txtEmployeeName").Text = "李"; Ui.Run(f, "btnOk_Click"); });
                Ui.Run(list, "btnOk_Click");
                Assert.Equal(DialogResult.OK, list.DialogResult);
                Assert.Equal("2-000000A2", list.EmployeeList);
            }
        }

        [Fact]
        public void WarrantSetGrantsWithTheTimeZonePickedFromEitherTimeList()
        {
            Data();
            Exec("ALTER table mWarrant add enDelete bit null",
                "Insert into sTimeArea (TerminalNum, TimeNum, Week1, sTime1, eTime1) Values (21001, 3, 1, '08:00', '12:00')",
                "Insert into sTimeArea (TerminalNum, TimeNum, Week1, sTime1, eTime1) Values (21001, 4, 1, '13:00', '18:00')",
                "Insert into sTimeAreaExpand (TerminalNum, TimeNum, TimeArea11, TimeArea12, TimeArea13, TimeArea14) Values (21001, 5, '8', '0', '17', '30')");
            using (frmWarrantSet w = new frmWarrantSet())
            {
                w.Show();
                Ui.Run(w, "timer1_Tick");
                TreeView tree = Ui.Get<TreeView>(w, "tvData");
                tree.Nodes[0].Checked = true;
                foreach (TreeNode n in tree.Nodes[0].Nodes)
                    if ("1-000000A1".Equals(n.Tag)) n.Checked = true;
                ListView doors = Ui.Get<ListView>(w, "lvDoor");
                doors.Items[0].Selected = true;
                Drive<frmTimeList>(() => Ui.Run(w, "btnTime_Click"), f =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(f, "dgData");
                    Assert.Equal("08:00-12:00", grid.Rows[0].Cells["Times"].Value);
                    grid.CurrentCell = grid.Rows[1].Cells["TimeNum"];
                    grid.Rows[1].Selected = true;
                    Ui.Run(f, "btnOk_Click");
                }, DialogResult.Yes, DialogResult.No);
                doors.Items[0].Selected = false;
                doors.Items[1].Selected = true;
                Drive<frmExpandTimeList>(() => Ui.Run(w, "btnExpandTime_Click"), f =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(f, "dgData");
                    grid.CurrentCell = grid.Rows[0].Cells["TimeNum"];
                    grid.Rows[0].Selected = true;
                    Ui.Run(f, "btnOk_Click");
                }, DialogResult.No, DialogResult.Yes, DialogResult.No);
            }
            Assert.Equal("1 21001 1 4 2, 1 21001 2 5 2", Table("Select Account, TerminalNum, DoorNum, TimeNum, Warrant from mWarrant Order by DoorNum"));
        }

        [Fact]
        public void WarrantSetShowsTheDoorGroupsSavedInTheGroupDialog()
        {
            Data();
            Exec("Create table sGroupDoor(DoorGroupID counter (1, 1),DoorGroupName text(50),DoorGroupMember Memo,ParentGroupID int,primary  key(DoorGroupID))");
            using (frmWarrantSet w = new frmWarrantSet())
            {
                w.Show();
                Ui.Run(w, "timer1_Tick");
                Drive<frmGroupDoor>(() => Ui.Run(w, "btnDeviceGroup_Click"), f =>
                {
                    ListView doors = Ui.Get<ListView>(f, "lvDoor");
                    Ui.Get<TextBox>(f, "txtGroupName").Text = "大楼";
                    doors.Items[0].Checked = doors.Items[1].Checked = true;
                    Assert.Equal(new[] { "设备分组: 组信息保存成功！" }, Ui.Answer(() => Ui.Run(f, "btnSave_Click")));
                    Ui.Run(f, "btnNew_Click");
                    Ui.Get<TextBox>(f, "txtGroupName").Text = "后门组";
                    Ui.Get<ComboBox>(f, "cmbParent").SelectedIndex = 1;
                    doors.Items[1].Checked = true;
                    Ui.Answer(() => Ui.Run(f, "btnSave_Click"));
                    Ui.Run(f, "btnClose_Click");
                });
                TreeView groups = Ui.Get<TreeView>(w, "tvGroupDoor");
                Assert.Equal(1, groups.Nodes.Count);
                Assert.Equal("大楼", groups.Nodes[0].Text);
                Assert.Equal("后门组", groups.Nodes[0].Nodes[0].Text);
                w.GetType().GetMethod("GetCurrItems", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w, new object[] { groups.Nodes[0].Nodes[0].Name });
                ListView shown = Ui.Get<ListView>(w, "lvDoor");
                Assert.Equal(new object[] { "21001-2" }, shown.Items.Cast<ListViewItem>().Select(i => i.Tag).ToArray());
                Assert.True(shown.Items[0].Selected);
            }
        }

        static void OnTree(frmWarrantSet w, string tree, string handler, EventArgs e)
        {
            w.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w, new object[] { Ui.Get<TreeView>(w, tree), e });
        }

        static void RightClick(frmWarrantSet w, TreeNode n)
        {
            OnTree(w, "tvData", "tvData_MouseDown", new MouseEventArgs(MouseButtons.Right, 1, n.Bounds.X + 2, n.Bounds.Y + 2, 0));
            Ui.Get<ContextMenuStrip>(w, "cmMenu").Close();
        }

        [Fact]
        public void WarrantSetPeopleTreeKeepsItsNodesAndMenusForEachKindOfNode()
        {
            Data();
            using (frmWarrantSet w = new frmWarrantSet())
            {
                w.Show();
                Ui.Run(w, "timer1_Tick");
                TreeView tree = Ui.Get<TreeView>(w, "tvData");
                tree.ExpandAll();
                OnTree(w, "tvData", "tvData_NodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(tree.Nodes[0], MouseButtons.Left, 2, 0, 0));
                Assert.Equal(2, tree.Nodes[0].Nodes.Count);
                RightClick(w, tree.Nodes[0].Nodes[0]);
                Ui.Run(w, "mnuCopy_Click");
                RightClick(w, tree.Nodes[0]);
                Assert.False(Ui.Get<ToolStripMenuItem>(w, "mnuPaste").Enabled);

                Ui.Answer(() => Ui.Run(w, "btnClearNodes_Click"), DialogResult.Yes);
                Drive<frmEmployeeList>(() => Ui.Run(w, "btnGetEmployee_Click"), f =>
                {
                    Ui.Run(f, "timer1_Tick");
                    Ui.Run(f, "btnSelectAll_Click");
                    Ui.Run(f, "btnOk_Click");
                });
                RightClick(w, tree.Nodes[0]);
                Ui.Get<TextBox>(w, "txtSearchInfo").Text = "李四";
                Assert.Empty(Ui.Answer(() => Ui.Run(w, "btnSearch_Click")));
                Assert.Equal("2-000000A2", tree.SelectedNode.Tag);
            }
        }

        [Fact]
        public void WarrantSetDeletesTheChosenDoorGroupAndShowsTheDoorsOfANewOne()
        {
            Data();
            Exec("Create table sGroupDoor(DoorGroupID counter (1, 1),DoorGroupName text(50),DoorGroupMember Memo,ParentGroupID int,primary  key(DoorGroupID))",
                "Insert into sGroupDoor (DoorGroupName, DoorGroupMember, ParentGroupID) Values ('前门组', '21001-1', 0)");
            using (frmWarrantSet w = new frmWarrantSet())
            {
                w.Show();
                Ui.Run(w, "timer1_Tick");
                TreeView groups = Ui.Get<TreeView>(w, "tvGroupDoor");
                groups.SelectedNode = groups.Nodes[0];
                Ui.Answer(() => Ui.Run(w, "tsDeleteGroup_Click"), DialogResult.Yes);
                Assert.Equal("", Table("Select DoorGroupName from sGroupDoor"));
                Drive<frmGroupDoor>(() => Ui.Run(w, "tsNewGroup_Click"), f =>
                {
                    Ui.Get<TextBox>(f, "txtGroupName").Text = "后门组";
                    Ui.Get<ListView>(f, "lvDoor").Items[1].Checked = true;
                    Ui.Answer(() => Ui.Run(f, "btnSave_Click"));
                    Ui.Run(f, "btnClose_Click");
                });
                Rectangle b = groups.Nodes[0].Bounds;
                OnTree(w, "tvGroupDoor", "tvGroupDoor_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, b.X + 2, b.Y + 2, 0));
                Assert.Equal(new object[] { "21001-2" }, Ui.Get<ListView>(w, "lvDoor").Items.Cast<ListViewItem>().Select(i => i.Tag).ToArray());
            }
        }

        [Fact]
        public void DataBaseManagerInitialisesTheDataOnlyWhenConfirmed()
        {
            Data();
            Exec("Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant) Values (1, '000000A1', 21001, 1, 1, 1)",
                "Insert into sHoliday (StartDate, EndDate, Remark) Values ('2024-10-01', '2024-10-07', '国庆')");
            List<string> said = new List<string>();
            using (Tools.frmDataBaseManager m = new Tools.frmDataBaseManager())
            {
                Drive<frmInitDatabase>(() => Ui.Run(m, "picInitDatabase_Click"), f =>
                {
                    said.AddRange(Ui.Answer(() => Ui.Run(f, "btnInit_Click"), DialogResult.No));
                    Assert.Equal("2", Table("Select Count(*) from sEmployee"));
                    said.AddRange(Ui.Answer(() => Ui.Run(f, "btnInit_Click"), DialogResult.Yes, DialogResult.OK));
                });
            }
            Assert.Equal("初始化数据: 数据初始化完成！", said[2]);
            foreach (string t in new[] { "sEmployee", "sDepartment", "sTerminal", "sDoor", "sReader", "mWarrant", "sHoliday" })
                Assert.Equal("0", Table("Select Count(*) from " + t));
            Assert.Equal("admin", Table("Select OperaName from sOperator"));
        }

        [Fact]
        public void InputBoxMasksTheTextWhenGivenAPasswordChar()
        {
            using (Tools.frmInputBox f = new Tools.frmInputBox())
            {
                f.PasswordChar = "*";
                f.Show();
                TextBox box = Ui.Get<TextBox>(f, "txtInputText");
                box.Text = "123456";
                // What Mono's box draws for each character; a multiline box draws the text itself.
                object drawn = typeof(TextBoxBase).GetField("document", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                Assert.Equal("*", drawn.GetType().GetProperty("PasswordChar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(drawn));
            }
        }

        [Fact]
        public void EmployeeListsTheCardTypesAddedInTheCardTypeDialog()
        {
            Data();
            Exec("ALTER table mCardType add CardTypeName varchar(50) null");
            using (frmEmployee e = new frmEmployee())
            {
                e.Show();
                Drive<frmEditCardType>(() => Ui.Run(e, "btnEditCardType_Click"), f =>
                {
                    Ui.Get<TextBox>(f, "txtCardType").Text = "1";
                    Ui.Get<TextBox>(f, "txtCardTypeName").Text = "临时卡";
                    Assert.Equal(new[] { "卡类型: 类型编号【1】已存在！" }, Ui.Answer(() => Ui.Run(f, "btnNew_Click")));
                    Ui.Get<TextBox>(f, "txtCardType").Text = "10";
                    Ui.Run(f, "btnNew_Click");
                    Ui.Get<TextBox>(f, "txtCardType").Text = "2";
                    Ui.Get<TextBox>(f, "txtCardTypeName").Text = "访客卡";
                    Ui.Run(f, "btnNew_Click");
                });
                ComboBox types = Ui.Get<ComboBox>(e, "cmbCardType");
                Assert.Equal("员工卡 访客卡 临时卡", string.Join(" ", types.Items.Cast<DataRowView>().Select(r => r["CardTypeName"])));
            }
        }

        [Fact]
        public void ANewPersonIsSavedWithThePhotoChosenFirst()
        {
            frmMain.UserCardAB = 99;
            Exec("ALTER table mCardType add CardTypeName varchar(50) null");
            string pic = System.IO.Path.Combine(Application.StartupPath, "Photo.bmp");
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(12, 16))
                b.Save(pic, System.Drawing.Imaging.ImageFormat.Bmp);
            using (frmEmployee e = new frmEmployee())
            {
                e.Show();
                Ui.Drive(() => Ui.Run(e, "picPhoto_DoubleClick"), ImportTests.Reply(pic));
                Ui.Get<TextBox>(e, "txtEmployeeName").Text = "王五";
                Ui.Get<TextBox>(e, "txtCardID").Text = "1234ABCD";
                Ui.Answer(() => Ui.Run(e, "btnSave_Click"));
            }
            Assert.Equal("1", Table("Select Count(*) from sEmployee Where EmployeeName = '王五' and Photo is not null"));
            System.IO.File.Delete(pic);
        }

        [Fact]
        public void ACardReadAfterChangingTheReaderComesBackToThePerson()
        {
            frmMain.UserCardAB = 99;
            Exec("ALTER table mCardType add CardTypeName varchar(50) null", "Insert into sSignCardDevice(SignType,SignPara) Values(1,'')");
            using (frmEmployee e = new frmEmployee())
            {
                e.Show();
                int readers = 0;
                Ui.Work(() => Ui.Run(e, "btnGetCardID_Click"), f =>
                {
                    if (f is frmSetDevice) Ui.Run(f, "btnSave_Click");
                    else if (readers++ == 0) Ui.Run(f, "btnSetDevice_Click");
                    else
                    {
                        Ui.Get<RadioButton>(f, "rb16").Checked = true;
                        Ui.Get<TextBox>(f, "txtCardID").Text = "1234";
                        Ui.Run(f, "btnOk_Click");
                    }
                });
                Assert.Equal("00001234", Ui.Get<TextBox>(e, "txtCardID").Text);
            }
        }

        /// <summary>
        /// Imports one sheet row with the card number given, choosing the bases in frmCardType
        /// (null: cancel); returns the card number stored last.
        /// </summary>
        static string Import(bool? original16, string card)
        {
            using (frmImportAccount2013 imp = new frmImportAccount2013())
            {
                imp.Show();
                DataTable dt = new DataTable();
                foreach (string c in new[] { "编号", "卡号", "姓名", "部门号", "部门", "性别", "开门密码", "备注" })
                    dt.Columns.Add(c);
                dt.Rows.Add("E1", card, "张三", "001", "总部", "男", "", "");
                Ui.Get<DataGridView>(imp, "dgData").DataSource = dt;
                Ui.Get<ToolStripProgressBar>(imp, "sPb").Maximum = 1;
                Drive<frmCardType>(() => Ui.Run(imp, "btnImport_Click"), f =>
                {
                    if (original16 == null) { Ui.Get<Button>(f, "btnCancel").PerformClick(); return; }
                    Ui.Get<RadioButton>(f, original16.Value ? "rbOriginal16" : "rbOriginal10").Checked = true;
                    Ui.Get<RadioButton>(f, original16.Value ? "rbTarget10" : "rbTarget16").Checked = true;
                    Ui.Get<Button>(f, "btnOk").PerformClick();
                });
            }
            return Table("Select Top 1 CardID from sEmployee Order by Account desc");
        }

        [Fact]
        public void ImportStoresCardNumbersInTheBasesChosenInTheCardTypeDialog()
        {
            Assert.Equal("", Import(null, "255"));
            Assert.Equal("000000FF", Import(false, "255"));
            Assert.Equal("00000255", Import(true, "FF"));
        }

        [Fact]
        public void ReaderDialogsFollowTheDeviceSavedInTheSetDeviceDialog()
        {
            using (Device dev = new Device(21001))
            {
                Exec("ALTER table sTerminal add InnerVersion varchar(20) null");
                Data(dev.Port);
                dev.Command("swipe 000000A1 1", "record");
                string read = null;
                using (frmGetCardID g = new frmGetCardID())
                    Ui.Answer(() => Ui.Run(g, "btnSetDevice_Click"), f =>
                    {
                        if (f is frmSetDevice)
                        {
                            Ui.Get<RadioButton>(f, "rbController").Checked = true;
                            Ui.Get<ComboBox>(f, "cmbDoorNum").SelectedIndex = 1;
                            Ui.Run(f, "btnSave_Click");
                            return;
                        }
                        while (Ui.Get<Timer>(f, "timer1").Enabled) Application.DoEvents();
                        read = Ui.Get<int>(f, "TerminalNum") + "-" + Ui.Get<int>(f, "DoorNum") + " " + Ui.Get<Label>(f, "lblExistDataCount").Text;
                        Ui.Run(f, "btnCancel_Click");
                    });
                Assert.Equal("21001-2 1", read);

                using (frmReadCardID r = new frmReadCardID())
                    Assert.Equal(new[] { "设定发卡设备", "批量发卡 -- 获取卡号" }, Drive<frmSetDevice>(() => Ui.Run(r, "btnSetDevice_Click"), f =>
                    {
                        Assert.True(Ui.Get<RadioButton>(f, "rbController").Checked);
                        Assert.Equal("后门", Ui.Get<ComboBox>(f, "cmbDoorNum").Text);
                        Ui.Get<RadioButton>(f, "rbBatch").Checked = true;
                        Ui.Run(f, "btnSave_Click");
                    }));
                Assert.Equal("10 21001-2", Table("Select SignType, SignPara from sSignCardDevice"));
            }
        }

        [Fact]
        public void TerminalExpandShowsTheSuperPasswordsOfItsControllerOnly()
        {
            Data();
            Exec("Insert into sTerminal (TerminalNum, TerminalName) Values (41001, '仓库')");
            foreach (string row in new[] { "41001, 1, 999999", "21001, 2, 222222", "21001, 1, 111111" })
                Exec("Insert into mDoorSuperPwd (TerminalNum, DoorNum, SuperPwd) Values (" + row.Substring(0, 9) + "'" + EncryptDecrypt.Encrypt(row.Substring(10)) + "')");
            string shown = null;
            using (frmTerminalExpand t = new frmTerminalExpand())
            {
                t.TerminalNum = 21001;
                Drive<frmSuperOpenPwdSetting>(() => Ui.Run(t, "btnOpenPwdSetting_Click"), f =>
                {
                    DataGridView grid = (DataGridView)f.Controls.Find("dgData", true)[0];
                    shown = f.Controls.Find("cmbTerminal", true)[0].Text + ": " + string.Join(", ", grid.Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["colTerminalNum"].Value + "-" + r.Cells["colDoorNum"].Value + " " + r.Cells["colDoorName"].Value + " " + r.Cells["colSuperPwd"].Value));
                });
            }
            Assert.Equal("大楼: 21001-1 前门 111111, 21001-2 后门 222222", shown);
        }
    }
}
