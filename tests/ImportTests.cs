using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ADODAL;
using IxroTia.Account;
using IxroTia.Tools;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The roster import from a workbook (frmImportAccount2013) and the database file jobs of
    /// frmDataBaseManager, through their own handlers.
    /// </summary>
    public class ImportTests
    {
        ADOFactory dal = new ADOFactory();

        public ImportTests()
        {
            Ui.NewDatabase();
            // frmMain_Load adds this column on a database that lacks it.
            dal.ExecSQL(new string[] { "ALTER table sDepartment add tNote varchar(200) null", "Update sDepartment Set tNote = ''" });
        }

        const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

        static string Live { get { return Path.Combine(Application.StartupPath, "ElbeNix.mdb"); } }

        /// <summary>People.xlsx: 总公司\销售部 and 总公司\技术部, three people and a fourth without a card number.</summary>
        static string Workbook { get { return Path.Combine(Application.StartupPath, "People.xlsx"); } }

        /// <summary>
        /// Gives a file dialog the file (through its Open button), an input box the next of the
        /// texts (through its OK button), and answers any other window with OK.
        /// </summary>
        internal static Action<Form> Reply(string file, params string[] inputs)
        {
            Queue<string> texts = new Queue<string>(inputs);
            return f =>
            {
                if (f is frmInputBox)
                {
                    Ui.Get<TextBox>(f, "txtInputText").Text = texts.Dequeue();
                    Ui.Run(f, "btnOk_Click");
                    return;
                }
                FieldInfo owner = f.GetType().GetField("owner", Hidden);
                FileDialog dialog = owner == null ? null : owner.GetValue(f) as FileDialog;
                if (dialog == null)
                {
                    f.DialogResult = DialogResult.OK;
                    return;
                }
                // Mono's dialog: the name typed into its box, then its Open button.
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Hidden).GetValue(dialog)).Text = file;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Hidden).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
        }

        static DataTable Table(string sql)
        {
            return new ADOFactory().GetDataSet(sql).Tables[0];
        }

        [Fact]
        public void ImportRebuildsDepartmentsAndPeopleFromTheWorkbookAndReportsTheRowWithoutACard()
        {
            dal.ExecSQL(new string[] {
                "Update sDepartment Set DepartmentName = '旧部门' Where DepartmentID = '001'",
                "Insert into sEmployee (Account, EmployeeID, EmployeeName, DepartmentID, CardID) Values (5, '009', '旧人', '001', '0000ABCD')" });
            using (frmImportAccount2013 form = new frmImportAccount2013())
            {
                form.Show();
                Assert.Equal(new string[] { "Open" }, Ui.Drive(() => Ui.Run(form, "btnOpenFile_Click"), Reply(Workbook)));
                DataGridView grid = Ui.Get<DataGridView>(form, "dgData");
                Assert.Equal(4, grid.Rows.Count);

                List<string> seen = Ui.Drive(() => Ui.Run(form, "btnParseDepartment_Click"), Reply(null, "111111", "123456"));
                Assert.Equal(new string[] { "输入密码", "输入密码: 密码填写错误，请重输！", "输入密码", ": 部门结构解析完毕！" }, seen);
                seen = Ui.Drive(() => Ui.Run(form, "btnImport_Click"), Reply(null));
                Assert.Equal(new string[] { "卡号格式", "数据操作: 共导入3条记录！" }, seen);

                DataTable d = Table("Select DepartmentID, DepartmentName, ParentID, tNote from sDepartment Order by DepartmentID");
                Assert.Equal(3, d.Rows.Count);
                Assert.Equal(new object[] { "00001", "总公司", "000", "" }, d.Rows[0].ItemArray);
                Assert.Equal(new object[] { "00001", "总公司" }, new object[] { d.Rows[1]["ParentID"], d.Rows[1]["tNote"] });
                Assert.Equal(new object[] { "00001", "总公司" }, new object[] { d.Rows[2]["ParentID"], d.Rows[2]["tNote"] });

                DataTable p = Table("Select EmployeeID, EmployeeName, DepartmentName, CardID, Sex, Remark, OpenPwd, Status from sEmployee, sDepartment Where sEmployee.DepartmentID = sDepartment.DepartmentID Order by EmployeeID");
                Assert.Equal(3, p.Rows.Count);
                string pwd = gFunction.EncryptDecrypt.Encrypt("FFFFFF");
                Assert.Equal(new object[] { "001", "张三", "销售部", "00BC614E", "男", "组长", pwd, "N" }, p.Rows[0].ItemArray);
                Assert.Equal(new object[] { "012", "王五", "销售部", "05397FB1", "男", "O'Neil", pwd, "N" }, p.Rows[1].ItemArray);
                Assert.Equal(new object[] { "A007", "李四", "技术部", "000000FF", "女", "", pwd, "N" }, p.Rows[2].ItemArray);
                Assert.Equal(30000006, Convert.ToInt32(Table("Select sum(Account) from sEmployee").Rows[0][0]));

                int bad = 0;
                while (!"赵六".Equals(grid.Rows[bad].Cells["姓名"].Value)) bad++;
                Assert.Contains("第<" + (bad + 1) + ">条数据必须输入卡号！", Ui.Get<RichTextBox>(form, "rtErrorReport").Text);
                Assert.True(Ui.Get<Button>(form, "btnErrorReport").Visible);
            }
        }

        [Fact]
        public void CardNumbersReadAsHexAreStoredInDecimal()
        {
            using (frmImportAccount2013 form = new frmImportAccount2013())
            {
                form.Show();
                Ui.Drive(() => Ui.Run(form, "btnOpenFile_Click"), Reply(Workbook));
                Ui.Drive(() => Ui.Run(form, "btnParseDepartment_Click"), Reply(null, "123456"));
                Action<Form> ok = Reply(null);
                Ui.Drive(() => Ui.Run(form, "btnImport_Click"), f =>
                {
                    if (f is frmCardType)
                    {
                        Ui.Get<RadioButton>(f, "rbOriginal16").Checked = true;
                        Ui.Get<RadioButton>(f, "rbTarget10").Checked = true;
                    }
                    ok(f);
                });
            }
            DataTable p = Table("Select EmployeeName, CardID from sEmployee Order by EmployeeID");
            Assert.Equal(new object[] { "张三", "305419896" }, p.Rows[0].ItemArray);
            Assert.Equal(new object[] { "王五", "2271560481" }, p.Rows[1].ItemArray);
            Assert.Equal(new object[] { "李四", "00000597" }, p.Rows[2].ItemArray);
        }

        [Fact]
        public void ARootOnlyPathGetsTheRootAndAClickOnImportMidRunIsNotTaken()
        {
            using (frmImportAccount2013 form = new frmImportAccount2013())
            {
                form.Show();
                DataTable dt = new DataTable();
                foreach (string c in new[] { "编号", "卡号", "姓名", "部门号", "部门", "性别", "开门密码", "备注" })
                    dt.Columns.Add(c);
                dt.Rows.Add("E1", "11", "张三", "", "总公司\\销售部", "男", "", "");
                dt.Rows.Add("E2", "12", "李四", "", "总公司", "女", "", "");
                Ui.Get<DataGridView>(form, "dgData").DataSource = dt;
                Ui.Get<ToolStripProgressBar>(form, "sPb").Maximum = 2;
                Ui.Drive(() => Ui.Run(form, "btnParseDepartment_Click"), Reply(null, "123456"));
                // 导入 is clicked again while the first import is on its second row.
                Button import = Ui.Get<Button>(form, "btnImport");
                form.TextChanged += delegate { if (form.Text.EndsWith(" 1\\2")) form.BeginInvoke((MethodInvoker)import.PerformClick); };
                Ui.Drive(() => Ui.Run(form, "btnImport_Click"), Reply(null));
            }
            DataTable p = Table("Select EmployeeName, DepartmentID from sEmployee Order by EmployeeID");
            Assert.Equal(2, p.Rows.Count);
            Assert.Equal(new object[] { "李四", "00001" }, p.Rows[1].ItemArray);
        }

        [Fact]
        public void RestoreCopiesTheChosenFileOverTheDatabaseButNotTheDatabaseOntoItself()
        {
            string copy = Path.Combine(Application.StartupPath, "Copy.mdb");
            dal.ExecSQL("Update sDepartment Set DepartmentName = '备份时' Where DepartmentID = '001'");
            File.Copy(Live, copy, true);
            dal.ExecSQL(new string[] { "Delete from sDepartment", "Insert into sDepartment (DepartmentID, DepartmentName, ParentID) Values ('002', '恢复前', '000')" });
            using (frmDataBaseManager form = new frmDataBaseManager())
            {
                form.Show();
                Assert.Equal(Live, Ui.Get<TextBox>(form, "txtFileName").Text);

                List<string> seen = Ui.Drive(() => Ui.Run(form, "btnRestoreDB_Click"), Reply(Live));
                Assert.Equal(new string[] { "Open", "恢复数据库……: 源文件与目标文件相同，不可恢复！" }, seen);
                Assert.Equal("恢复前", Table("Select DepartmentName from sDepartment").Rows[0][0]);

                seen = Ui.Drive(() => Ui.Run(form, "btnRestoreDB_Click"), Reply(copy));
                Assert.Equal(new string[] { "Open", "恢复数据库……: 确定将数据库：\r\n" + copy + "\r\n\r\n恢复为当前数据库吗？", "恢复数据库……: 数据库恢复成功！" }, seen);
            }
            DataTable d = Table("Select DepartmentID, DepartmentName from sDepartment");
            Assert.Equal(1, d.Rows.Count);
            Assert.Equal(new object[] { "001", "备份时" }, d.Rows[0].ItemArray);
            File.Delete(copy);
        }

        [Fact]
        public void BackupOntoTheDatabaseItselfLeavesTheDatabaseInPlace()
        {
            dal.ExecSQL("Update sDepartment Set DepartmentName = '在用' Where DepartmentID = '001'");
            using (frmDataBaseManager form = new frmDataBaseManager())
            {
                form.Show();
                List<string> seen = Ui.Drive(() => Ui.Run(form, "btnBackupDB_Click"), Reply(Live));
                Assert.Equal("备份数据库……: 源文件与目标文件相同，不可备份！", seen[seen.Count - 1]);
            }
            Assert.Equal("在用", Table("Select DepartmentName from sDepartment").Rows[0][0]);
        }

        [Fact]
        public void SwitchWritesTheChosenFileToSetupIniForTheNextStart()
        {
            string copy = Path.Combine(Application.StartupPath, "Other.mdb");
            string ini = Path.Combine(Application.StartupPath, "Setup.ini");
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            File.Copy(Live, copy, true);
            try
            {
                using (frmDataBaseManager form = new frmDataBaseManager())
                {
                    form.Show();
                    List<string> seen = Ui.Drive(() => Ui.Run(form, "btnSwitchDB_Click"), Reply(copy));
                    Assert.Equal(new string[] { "Open", "切换数据库: 确定将当前数据库切换到：\r\n" + copy + "吗？", "切换数据库: 切换数据库成功！\r\n\r\n重新启动应用程序后生效！" }, seen);
                }
                Assert.Equal(copy, new RWini.ClassIniFile(ini).GetString("Database", "DatabaseName", ""));
                using (frmDataBaseManager form = new frmDataBaseManager())
                {
                    form.Show();
                    Assert.Equal(copy, Ui.Get<TextBox>(form, "txtFileName").Text);
                }
                Assert.Contains("Data Source=" + Live + ";", ADOHelper.CONN_ACCESS);
            }
            finally
            {
                if (saved == null) File.Delete(ini); else File.WriteAllText(ini, saved);
                File.Delete(copy);
            }
        }
    }
}
