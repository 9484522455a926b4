using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ADODAL;
using csBELTETEC;
using IxroTia.Account;
using IxroTia.SCA_6730;
using MyReader;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The card jobs against the reader stand-in: the CPU card (frmDES, frmEmployee through
    /// csBELTETEC.SYS) and the Mifare card (frmCardUser from the SCA6730 main window). The card
    /// lives for the whole run, so each test writes what it later reads.
    /// </summary>
    public class CardTests
    {
        const string App = "BELTETEC.SYS.0000001";
        const string PhysID = "3C5A1E9D20150801";
        /// <summary>Two rounds over 1202000000000001 and PhysID from 00112233..EEFF, by openssl des-ede.</summary>
        const string CardKey = "98A9C547F65F9379621303C331C79894";

        /// <summary>The column frmMain_Load adds before any form opens.</summary>
        const string CardTypeName = "ALTER table mCardType add CardTypeName varchar(50) null";

        readonly ADOFactory dal = new ADOFactory();

        public CardTests()
        {
            Ui.NewDatabase();
        }

        [Fact]
        public void Des3GivesTheKnownCryptogramAlsoForAKeyWithEqualHalves()
        {
            byte[] c = new MyDES.DES3().EncryptString("1202000000000001", "00112233445566778899AABBCCDDEEFF");
            Assert.Equal(16, c.Length);
            Assert.Equal("1F2B18D18067241C", Hex(c, 0, 8));
            Assert.Equal("F48DCB8782A6286E", Hex(new MyDES.DES3().EncryptString("1202000000000001", "0123456789ABCDEF0123456789ABCDEF"), 0, 8));
        }

        [Fact]
        public void FrmDesReadsTheCardDerivesItsKeyAndLooksItUp()
        {
            Assert.Equal("Ok", new SYS().WriteCardInfo(App, "1202000000000001", "张三", "0011000A", new DateTime(2030, 5, 6)));
            using (frmDES form = new frmDES())
            {
                form.Show();
                Assert.Empty(Ui.Answer(() => Ui.Run(form, "btnReadCard_Click")));
                Assert.Equal(PhysID, Ui.Get<TextBox>(form, "txtData").Text);
                Assert.Equal("张三", Ui.Get<TextBox>(form, "txtEmployeeName").Text);
                Assert.Equal("0011000A", Ui.Get<TextBox>(form, "txtLogicCardID").Text);
                Assert.Equal(new DateTime(2030, 5, 6), Ui.Get<DateTimePicker>(form, "dtpActiveDate").Value.Date);
                Assert.Equal(CardKey, Ui.Get<TextBox>(form, "txtResult").Text);
                Assert.Equal("卡片信息在数据库不存在或已销户！", Ui.Get<Label>(form, "lblNotExist").Text);
                Assert.True(Ui.Get<Button>(form, "btnUpdateBinary").Visible);

                dal.ExecSQL(new string[] {
                    "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID) Values(3,'E003','张三','001','0011000A')" });
                Ui.Run(form, "btnCompute_Click");
                Assert.Equal("数据库内信息：总部 - 张三", Ui.Get<Label>(form, "lblNotExist").Text);
            }
        }

        [Fact]
        public void FrmDesInitialiseWritesTheBlankFileAfterAYesAndKeepsTheTail()
        {
            Assert.Equal("Ok", new SYS().WriteCardInfo(App, "1202000000000001", "张三", "0011000A", new DateTime(2030, 5, 6)));
            using (frmDES form = new frmDES())
            {
                form.Show();
                Ui.Answer(() => Ui.Run(form, "btnReadCard_Click"));

                Ui.Answer(() => Ui.Run(form, "btnUpdateBinary_Click"), DialogResult.No);
                Assert.Equal(PhysID + ",张三,0011000A,20300506", new SYS().GetCardInfo(App));

                List<string> said = Ui.Answer(() => Ui.Run(form, "btnUpdateBinary_Click"), DialogResult.Yes, DialogResult.OK);
                Assert.Equal("操作提示: 卡片信息初始化成功！", said[1]);
            }
            Assert.Equal(PhysID + ",未知姓名,00000000," + DateTime.Now.AddYears(15).ToString("yyyyMMdd"), new SYS().GetCardInfo(App));
            byte[] file = CardFile();
            Assert.Equal("  ", Encoding.ASCII.GetString(file, 31, 2));
            Assert.Equal(new byte[33], Sub(file, 33, 33));
        }

        [Fact]
        public void FrmDesReadOnlyReadsABlankCardWithoutOfferingToWriteIt()
        {
            WriteCardFile(new byte[66]);
            try
            {
                using (frmDES form = new frmDES())
                {
                    form.CardReadOnly = true;
                    form.Show();
                    Assert.Empty(Ui.Answer(() => Ui.Run(form, "btnReadCard_Click")));
                    Assert.Equal("", Ui.Get<TextBox>(form, "txtEmployeeName").Text);
                    Assert.Equal("卡片信息在数据库不存在或已销户！", Ui.Get<Label>(form, "lblNotExist").Text);
                    Assert.False(Ui.Get<Button>(form, "btnUpdateBinary").Visible);
                }
            }
            finally
            {
                new SYS().WriteCardInfo(App, "1202000000000001", "未知姓名", "00000000", new DateTime(2040, 1, 1));
            }
        }

        [Fact]
        public void EmployeeReadsTheCardIntoANewPersonAndSavingWritesThePersonOntoIt()
        {
            frmMain.UserCardAB = 1;
            try
            {
                dal.ExecSQL(new string[] { CardTypeName });
                using (frmEmployee form = new frmEmployee())
                {
                    form.Account = 0;
                    form.Show();
                    Assert.Empty(Ui.Answer(() => Ui.Run(form, "btnGetCardID_Click")));
                    string cardID = Ui.Get<TextBox>(form, "txtCardID").Text;
                    Assert.Matches("^[0-9A-F]{4}0001$", cardID);
                    Ui.Get<TextBox>(form, "txtEmployeeID").Text = "E1";
                    Ui.Get<TextBox>(form, "txtEmployeeName").Text = "李四";
                    Ui.Get<DateTimePicker>(form, "dtpActiveDate").Value = new DateTime(2031, 2, 3);

                    List<string> said = Ui.Answer(() => Ui.Run(form, "btnSave_Click"));

                    Assert.Equal(new[] { "保存: 已将用户信息写入卡片并保存至数据库！" }, said);
                    Assert.Equal(PhysID + ",李四," + cardID + ",20310203", new SYS().GetCardInfo(App));
                    Assert.Equal(cardID, dal.GetDataSet("Select CardID from sEmployee Where EmployeeID = 'E001'").Tables[0].Rows[0][0]);
                }
            }
            finally
            {
                frmMain.UserCardAB = 99;
            }
        }

        [Fact]
        public void EmployeeRefusesACardIssuedToSomeoneElse()
        {
            frmMain.UserCardAB = 1;
            try
            {
                Assert.Equal("Ok", new SYS().WriteCardInfo(App, "1202000000000001", "王五", "A0000001", new DateTime(2030, 1, 1)));
                dal.ExecSQL(new string[] { CardTypeName,
                    "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID) Values(7,'E007','王五','001','A0000001')" });
                using (frmEmployee form = new frmEmployee())
                {
                    form.Account = 0;
                    form.Show();
                    Assert.Equal(new[] { "操作提示: 当前卡片已发放给：【王五】！" }, Ui.Answer(() => Ui.Run(form, "btnGetCardID_Click")));
                    Assert.Equal("", Ui.Get<TextBox>(form, "txtCardID").Text);
                }
            }
            finally
            {
                frmMain.UserCardAB = 99;
            }
        }

        [Fact]
        public void Main6730WritesTheCheckedReadersOntoThePickedPersonsCard()
        {
            dal.ExecSQL(new string[] { "Update sDepartment Set ReaderID = 1 Where DepartmentID = '001'",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values('002','东门','001',2)",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values('003','西门','001',3)",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(1,'E001','赵六','002','9D1E5A3C','N')" });
            string key0 = DES.GetSecKey0("9D1E5A3C"), userKey = DES.GetUserKey("001", "9D1E5A3C");
            // Issue the blank card: sector 0 flags sector 1 and both get this system's keys.
            csRD800 rd = new csRD800(100, 115200);
            int sn = 0;
            rd.dc_card(0, ref sn);
            Assert.Equal("写扇区信息成功！", rd.dc_Write_Data(0, "FFFFFFFFFFFF", 2, Bytes("0040" + new string('0', 28))));
            Assert.Equal("写扇区信息成功！", rd.dc_Write_Data(0, "FFFFFFFFFFFF", 3, Bytes(key0 + "FF078069FFFFFFFFFFFF")));
            Assert.Equal("写扇区信息成功！", rd.dc_Write_Data(1, "FFFFFFFFFFFF", 3, Bytes(userKey + "FF078069FFFFFFFFFFFF")));
            rd.ReSet_RD800M();

            List<string> said;
            DialogResult result = DialogResult.None;
            string shown = null;
            using (frmMain6730 main = new frmMain6730())
            {
                said = Ui.Answer(() => Ui.Run(main, "mnuCardUser_Click"), f =>
                {
                    if (f is frmEmployeeList)
                    {
                        Ui.Run(f, "timer1_Tick");
                        TreeView people = Ui.Get<TreeView>(f, "tvData");
                        people.SelectedNode = people.Nodes[0].Nodes[0].Nodes[0];
                        Ui.Run(f, "btnOk_Click");
                    }
                    else if (f is frmCardUser)
                    {
                        f.BeginInvoke((MethodInvoker)delegate
                        {
                            Ui.Run(f, "timer1_Tick");
                            shown = f.AccessibleDescription;
                            TreeNode root = Ui.Get<TreeView>(f, "tvData").Nodes[0];
                            root.Checked = root.Nodes[1].Checked = true;
                            Ui.Run(f, "btnSignCard_Click");
                            result = f.DialogResult;
                            f.Close();
                        });
                    }
                    else
                    {
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                });
            }

            Assert.Equal("9D1E5A3C,001,E001,赵六,00000001", shown);
            Assert.Equal("操作提示: 操作已完成，请取走卡片！", said[said.Count - 1]);
            Assert.Equal(DialogResult.OK, result);
            string map = "A0" + new string('0', 94);
            Assert.Equal(map, dal.GetDataSet("Select Sec1Data from mAffirmData2014 Where Account = 1").Tables[0].Rows[0][0]);
            rd = new csRD800(100, 115200);
            rd.dc_card(0, ref sn);
            byte[] block = new byte[16];
            rd.dc_Read_Data(0, key0, 2, ref block);
            Assert.Equal("55" + "4000" + "3030303030303031" + "0000000000", Hex(block, 0, 16));
            string written = "";
            for (int k = 0; k < 3; k++)
            {
                Assert.DoesNotContain("Err", rd.dc_Read_Data(1, userKey, k, ref block));
                written += Hex(block, 0, 16);
            }
            rd.ReSet_RD800M();
            Assert.Equal(map, written);
        }

        [Fact]
        public void CardUserSaysWhenThePermissionsAreNotSavedAndLetsTryAgain()
        {
            using (frmCardUser form = new frmCardUser())
            {
                form.AccessibleDescription = "9D1E5A3C,001,E001,赵六,00000001";
                form.AccessibleName = "userCard";
                form.CheckBoxesMode = true;
                form.Show();
                Ui.Run(form, "timer1_Tick");
                dal.ExecSQL(new string[] { "Drop table mAffirmData2014" });
                Assert.Equal(new[] { "操作提示: 门禁权限写数据库不成功，请重新点击【写门禁卡权限】按钮进行尝试！" }, Ui.Answer(() => Ui.Run(form, "btnSignCard_Click")));
                Assert.True(Ui.Get<Button>(form, "btnSignCard").Enabled);
                Assert.Equal("", Ui.Get<ToolStripStatusLabel>(form, "tsInfo").Text);
            }
        }

        /// <summary>Writes the whole file 0016 of the CPU card after an authentication the stand-in takes.</summary>
        static void WriteCardFile(byte[] file)
        {
            csRD800 rd = new csRD800(100, 115200);
            byte len = 0, type = 0;
            byte[] buf = new byte[256];
            rd.dc_cardAB(ref len, ref buf, ref type);
            foreach (string apdu in new[] { "00A404000E315041592E5359532E4444463031", "00A4040014" + Hex(Encoding.ASCII.GetBytes(App), 0, 20), "00A40000020016", "0084000004", "0082000208" + new string('0', 16), "00D6000042" + Hex(file, 0, 66) })
            {
                byte[] c = Bytes(apdu);
                rd.dc_pro_commandlink((byte)c.Length, c, ref len, ref buf, 7, 0x28);
                Assert.Equal("9000", Hex(buf, len - 2, 2));
            }
            rd.ReSet_RD800M();
        }

        /// <summary>
        /// The 66-byte file 0016 of the CPU card, read with the same commands as the program.
        /// </summary>
        static byte[] CardFile()
        {
            csRD800 rd = new csRD800(100, 115200);
            byte len = 0, type = 0;
            byte[] buf = new byte[256];
            rd.dc_cardAB(ref len, ref buf, ref type);
            foreach (string apdu in new[] { "00A404000E315041592E5359532E4444463031", "00A4040014" + Hex(Encoding.ASCII.GetBytes(App), 0, 20), "00A40000020016", "00B0000042" })
            {
                byte[] c = Bytes(apdu);
                rd.dc_pro_commandlink((byte)c.Length, c, ref len, ref buf, 7, 0x28);
            }
            rd.ReSet_RD800M();
            Assert.Equal(68, len);
            return Sub(buf, 0, 66);
        }

        static byte[] Sub(byte[] b, int start, int length)
        {
            byte[] r = new byte[length];
            Array.Copy(b, start, r, 0, length);
            return r;
        }

        static string Hex(byte[] b, int start, int length)
        {
            return BitConverter.ToString(b, start, length).Replace("-", "");
        }

        static byte[] Bytes(string hex)
        {
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return b;
        }
    }
}
