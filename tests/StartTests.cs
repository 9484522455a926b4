using System.Windows.Forms;
using ADODAL;
using gFunction;
using Xunit;

namespace IxroTia.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Ui.NewDatabase();
        }

        [Fact]
        public void LoginAcceptsTheStoredOperatorAndRefusesAWrongPassword()
        {
            using (frmLogin login = new frmLogin())
            {
                Ui.Get<TextBox>(login, "txtOperaName").Text = "admin";
                Ui.Get<TextBox>(login, "txtOperaPwd").Text = "654321";
                Assert.Single(Ui.Answer(() => Ui.Run(login, "btnOK_Click")));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);

                new ADOFactory().ExecSQL("Insert into sOperator (OperaName, OperaPwd, OperaRole) Values ('wang', '111111', 2)");
                Ui.Get<TextBox>(login, "txtOperaName").Text = "wang";
                Ui.Get<TextBox>(login, "txtOperaPwd").Text = "111111";
                Assert.Empty(Ui.Answer(() => Ui.Run(login, "btnOK_Click")));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(2, frmLogin.GetOperaRole());
                Assert.Equal("wang", frmLogin.CurrOperaName);
            }
        }

        [Fact]
        public void VersionAndDeviceJoinTypeFollowTheDatabase()
        {
            ADOFactory dal = new ADOFactory();
            NormalFunction nf = new NormalFunction();
            Assert.Equal("7878", nf.GetVersion());
            Assert.Equal(500, nf.getDeviceJoinType());

            dal.ExecSQL(new string[] { "Update sVersion Set xEnabled = 0", "Update sVersion Set xEnabled = 1 Where xVer = '78785-2'",
                "ALTER table sSystemPara add DeviceJoinType int null", "Update sSystemPara Set DeviceJoinType = 200" });
            Assert.Equal("78785-2", nf.GetVersion());
            Assert.Equal(200, nf.getDeviceJoinType());
        }
    }
}
