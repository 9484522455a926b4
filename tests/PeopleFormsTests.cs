using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ADODAL;
using IxroTia.Account;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// 人事管理's 查找人员, 卡号信息查询, 部门转换 and 导入人员信息, through their own handlers.
    /// </summary>
    public class PeopleFormsTests
    {
        public PeopleFormsTests()
        {
            Ui.NewDatabase();
            Exec("Insert into sDepartment (DepartmentID, DepartmentName, ParentID) Values ('002', '销售部', '001')",
                "Insert into sDepartment (DepartmentID, DepartmentName, ParentID) Values ('003', '技术部', '001')",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, Status, ActiveDate) Values (1, '012', '张三', '002', '0000ABCD', 'N', '2036-12-13')",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID, Status, ActiveDate) Values (2, '020', '李四', '002', '0000BCDE', 'G', '2030-06-30')",
                "Insert into sTerminal (TerminalNum, TerminalName, tComID) Values (10001, '大门', '127.0.0.1')",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName) Values (10001, 1, '前门')",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName) Values (10001, 2, '后门')");
        }

        static void Exec(params string[] sqls)
        {
            new ADOFactory().ExecSQL(sqls);
        }

        /// <summary>
        /// The rows of a query as "a b, c d".
        /// </summary>
        static string Table(string sql)
        {
            return string.Join(", ", new ADOFactory().GetDataSet(sql).Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }

        /// <summary>
        /// The grid's rows as "a b, c d", from the given columns.
        /// </summary>
        static string Rows(DataGridView grid, params string[] columns)
        {
            return string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", columns.Select(c => r.Cells[c].Value))));
        }

        [Fact]
        public void FindListsTheMatchingPeopleWithWhereTheyWereLastSeen()
        {
            Exec("Insert into mData (CardID, sDateTime, TerminalNum, DoorNum, OperaResult, Account) Values ('0000ABCD', '2026-12-13 09:30:10', 10001, 2, '正常开门', 1)",
                "Insert into mData (CardID, sDateTime, TerminalNum, DoorNum, OperaResult, Account) Values ('0000ABCD', '2026-12-12 08:00:00', 10001, 1, '正常开门', 1)");
            using (frmFindEmployee form = new frmFindEmployee())
            {
                form.Show();
                Ui.Get<TextBox>(form, "txtSearchInfo").Text = "0";
                Assert.Empty(Ui.Answer(() => Ui.Run(form, "btnSearch_Click")));
                Assert.Equal("012 张三 销售部 2026-12-13 09:30:10 大门 后门 正常开门, 020 李四 销售部    ",
                    Rows(Ui.Get<DataGridView>(form, "dgData"), "colEmployeeID", "colEmployeeName", "colDepartmentName", "colsDateTime", "colTerminalName", "colDoorName", "colOperaResult"));

                Ui.Get<TextBox>(form, "txtSearchInfo").Text = "王";
                Assert.Equal(new[] { "查询信息: 没有符合查询条件的信息！" }, Ui.Answer(() => Ui.Run(form, "btnSearch_Click")));
            }
        }

        [Fact]
        public void CardInfoShowsTheHolderAndTheDoorsTheCardOpens()
        {
            Exec("Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag, FirstCard) Values (1, '0000ABCD', 10001, 1, 0, 1, 1, 0)",
                "Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag, FirstCard) Values (1, '0000ABCD', 10001, 2, 3, 2, 1, 0)",
                "Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag, FirstCard) Values (2, '0000BCDE', 10001, 1, 0, 0, 1, 0)");
            using (frmQueryCardInfo form = new frmQueryCardInfo())
            {
                form.Show();
                Ui.Get<TextBox>(form, "txtCardID").Text = "abcd";
                Assert.Empty(Ui.Answer(() => Ui.Run(form, "btnQuery_Click")));
                Assert.Equal("012 张三 销售部 正常 2036-12-13", string.Join(" ", new[] { "txtEmployeeID", "txtEmployeeName", "txtDepartmentName", "txtStatus", "txtActiveDate" }.Select(n => Ui.Get<TextBox>(form, n).Text)));
                Assert.Equal("大门 前门 自由通行, 大门 后门 按时段3通行", Rows(Ui.Get<DataGridView>(form, "dgData"), "colTerminalName", "colDoorName", "colWarrantName"));

                Ui.Get<TextBox>(form, "txtCardID").Text = "12345678";
                Assert.Equal(new[] { "操作提示: 卡号[12345678]没有发给任何人员！" }, Ui.Answer(() => Ui.Run(form, "btnQuery_Click")));
                Assert.Equal("", Ui.Get<TextBox>(form, "txtEmployeeName").Text);
            }
        }

        /// <summary>
        /// Picks a department in frmDepartmentList as a user would: selects its node, then OK.
        /// </summary>
        static Action<Form> Pick(string departmentID)
        {
            return f =>
            {
                TreeView tree = Ui.Get<TreeView>(f, "tvData");
                tree.ExpandAll();
                tree.SelectedNode = Nodes(tree.Nodes).First(n => departmentID.Equals(n.Tag));
                Ui.Run(f, "btnOk_Click");
            };
        }

        static TreeNode[] Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes))).ToArray();
        }

        [Fact]
        public void ConvertMovesTheTickedPeopleToTheTargetButNotIntoTheSameDepartment()
        {
            using (frmConvertDepartment form = new frmConvertDepartment())
            {
                form.Show();
                Assert.Equal(new[] { "部门列表" }, Ui.Answer(() => Ui.Run(form, "btnSource_Click"), Pick("002")));
                // The picker closes as a dialog does, so this window takes input again.
                Assert.True(form.Enabled);
                DataGridView grid = Ui.Get<DataGridView>(form, "dgData");
                Assert.Equal("012 张三, 020 李四", Rows(grid, "colEmployeeID", "colEmployeeName"));
                grid.Rows[1].Cells["colSelected"].Value = true;

                Ui.Answer(() => Ui.Run(form, "btnTarget_Click"), Pick("002"));
                Assert.Equal(new[] { "操作提示: 原部门与目标部门相同，请重新选择目标部门！" }, Ui.Answer(() => Ui.Run(form, "btnConvert_Click")));
                Assert.Equal("1 002, 2 002", Table("Select Account, DepartmentID from sEmployee Order by Account"));

                Ui.Answer(() => Ui.Run(form, "btnTarget_Click"), Pick("003"));
                Assert.Equal(new[] { "操作提示: 共有 1 名人员转到 003-技术部！" }, Ui.Answer(() => Ui.Run(form, "btnConvert_Click")));
                Assert.Equal("1 002, 2 003", Table("Select Account, DepartmentID from sEmployee Order by Account"));
                Assert.Equal("012 张三", Rows(grid, "colEmployeeID", "colEmployeeName"));
            }
        }

        /// <summary>
        /// Runs a handler frmImportAccount takes over from frmImportAccount2013.
        /// </summary>
        static void Run(frmImportAccount form, string handler)
        {
            typeof(frmImportAccount2013).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ImportAddsTheMissingDepartmentsAndNewPeopleAndReportsARowWhoseNumberIsUsed()
        {
            // frmMain_Load adds this column on a database that lacks it.
            Exec("ALTER table sDepartment add tNote varchar(200) null", "Update sDepartment Set DepartmentName = '行政部' Where DepartmentID = '003'");
            string workbook = Path.Combine(Application.StartupPath, "People.xlsx");
            using (frmImportAccount form = new frmImportAccount())
            {
                form.Show();
                Ui.Drive(() => Run(form, "btnOpenFile_Click"), f =>
                {
                    // Mono's file dialog: the name typed into its box, then its Open button.
                    BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
                    FileDialog dialog = (FileDialog)f.GetType().GetField("owner", hidden).GetValue(f);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", hidden).GetValue(dialog)).Text = workbook;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", hidden).Invoke(dialog, new object[] { null, EventArgs.Empty });
                });
                Ui.Drive(() => Run(form, "btnParseDepartment_Click"), f =>
                {
                    if (f is Tools.frmInputBox)
                    {
                        Ui.Get<TextBox>(f, "txtInputText").Text = "123456";
                        Ui.Run(f, "btnOk_Click");
                    }
                });
                Assert.Equal(new[] { "卡号格式", "数据操作: 共导入2条记录！" }, Ui.Drive(() => Run(form, "btnImport_Click"), f => f.DialogResult = DialogResult.OK));

                // People.xlsx: 张三 (1) and 王五 (12) in 总公司\销售部, 李四 (A7) in 总公司\技术部, 赵六 without a card.
                Assert.Equal("001 总部 000, 002 销售部 001, 003 行政部 001, 10001 技术部 001",
                    Table("Select DepartmentID, DepartmentName, ParentID from sDepartment Order by DepartmentID"));
                Assert.Equal("001 张三 002 00BC614E, 012 张三 002 0000ABCD, 020 李四 002 0000BCDE, A007 李四 10001 000000FF",
                    Table("Select EmployeeID, EmployeeName, DepartmentID, CardID from sEmployee Order by EmployeeID"));
                Assert.Contains("条数据的编号或卡号已被[张三]使用！", ((RichTextBox)typeof(frmImportAccount2013).GetField("rtErrorReport", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text);
            }
        }
    }
}
