using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ADODAL;
using RWini;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// 控制器概况, 电子地图, 导入数据 and 历史记录.
    /// </summary>
    public class ToolFormsTests : IDisposable
    {
        static readonly ADOFactory dal = MainFormsTests.dal;
        static readonly string Ini = MainFormsTests.Ini;
        readonly frmMain main;

        public ToolFormsTests()
        {
            Ui.NewDatabase();
            File.Delete(Ini);
            main = MainFormsTests.Main();
            MainFormsTests.Data();
        }

        public void Dispose()
        {
            File.Delete(Ini);
        }

        static string Record(string table, string card, string time, int terminal, int account)
        {
            return "Insert into " + table + " (CardID, sDateTime, rDateTime, TerminalNum, DoorNum, ReaderNum, OperaResult, OperaCode, Account) Values ('"
                + card + "', '" + time + "', '" + time + "', " + terminal + ", 1, 0, '刷卡开门', 0, " + account + ")";
        }

        [Fact]
        public void ProfControllerListsEachControllerWithItsDoorsVersionsAndRecords()
        {
            dal.ExecSQL(new string[] { "Update sTerminal Set InnerVersion = 'V2.1', HardVersion = 'H3' Where TerminalNum = 21001",
                Record("mData", "00A1B2C3", "2026-12-01 08:00:00", 21001, 1), Record("mData", "00D4E5F6", "2026-12-01 09:00:00", 21001, 2) });
            Terminal.frmProfController f = new Terminal.frmProfController();
            Ui.Run(f, "frmProfController_Load");
            DataTable t = (DataTable)Ui.Get<DataGridView>(f, "dgTerminal").DataSource;
            Assert.Equal(new[] { "21001", "A", "127.0.0.1", "1001", "2", "1", "V2.1", "H3", "2" },
                Array.ConvertAll(MainFormsTests.Cols(t.Rows[0], "TerminalNum", "TerminalName", "tComID", "PortNum", "DoorCount", "ReaderCount", "InnerVersion", "HardVersion", "RecordCount"), Convert.ToString));
            Assert.Equal("41001,1,0,0", string.Join(",", MainFormsTests.Cols(t.Rows[1], "TerminalNum", "DoorCount", "ReaderCount", "RecordCount")));
        }

        [Fact]
        public void ElecMapKeepsThePictureAndWhereEachDoorWasDragged()
        {
            Terminal.frmElecMap f = new Terminal.frmElecMap();
            Assert.Equal(new[] { "操作提示: 还没有选择地图图片，请点击“选择图片”选择一张平面图！" }, Ui.Answer(() => Ui.Run(f, "frmElecMap_Load")));
            Label door = (Label)Ui.Get<PictureBox>(f, "picMap").Controls["T21001-2"];
            Assert.Equal("A-A2", door.Text);
            Mouse(f, "lblDoor_MouseDown", door, 5, 5);
            Mouse(f, "lblDoor_MouseMove", door, 205, 105);
            Mouse(f, "lblDoor_MouseUp", door, 205, 105);

            string picture = Path.Combine(Path.GetTempPath(), "plan18.png");
            new Bitmap(900, 700).Save(picture);
            new ClassIniFile(Ini).WriteString("ElecMap", "Picture", picture);
            f = new Terminal.frmElecMap();
            Assert.Empty(Ui.Answer(() => Ui.Run(f, "frmElecMap_Load")));
            Assert.Equal(new Size(900, 700), Ui.Get<PictureBox>(f, "picMap").Image.Size);
            Assert.Equal(new Point(210, 135), Ui.Get<PictureBox>(f, "picMap").Controls["T21001-2"].Location);
        }

        static void Mouse(Form f, string handler, Control sender, int x, int y)
        {
            f.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { sender, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void ImportDataLoadsNewLinesOfARecordFileAndNamesTheUnreadable()
        {
            dal.ExecSQL(Record("mData", "00D4E5F6", "2026-12-01 09:00:00", 21001, 2));
            string file = Path.Combine(Path.GetTempPath(), "d20261201.txt");
            File.WriteAllText(file, "00A1B2C3,2026-12-01 08:00:00,21001,2,1,无此门权限\r\n00D4E5F6,2026-12-01 09:00:00,21001,1,0,刷卡开门\r\n00D4E5F6,2026-12-01 10:00\r\n", Encoding.GetEncoding(936));
            Tools.frmImportData f = new Tools.frmImportData();
            Ui.Get<TextBox>(f, "txtFileName").Text = file;
            Assert.Equal(new[] { "操作提示: 导入完成！共导入 1 条记录，跳过已有记录 1 条，1 行无法读取(见窗口中的列表)。" }, Ui.Answer(() => Ui.Run(f, "btnImport_Click")));
            Assert.Equal("以下行无法读取：\r\n第 3 行：00D4E5F6,2026-12-01 10:00\r\n", Ui.Get<TextBox>(f, "txtResult").Text);
            DataTable t = MainFormsTests.Table("Select CardID, TerminalNum, DoorNum, ReaderNum, OperaResult, OperaCode, Account from mData Order by sDateTime");
            Assert.Equal("00A1B2C3,21001,2,1,无此门权限,12,1", string.Join(",", t.Rows[0].ItemArray));
            Assert.Equal(2, t.Rows.Count);
        }

        [Fact]
        public void HistoryShowsTheRecordsCopiedToTheTableNamedInTheParameters()
        {
            dal.ExecSQL(new string[] { Record("mData", "00D4E5F6", "2026-12-01 09:00:00", 21001, 2),
                Record("mDataTemp", "00A1B2C3", DateTime.Today.ToString("yyyy-MM-dd") + " 08:00:00", 21001, 1) });
            DataTable t = null;
            Assert.Equal(new[] { "历史记录" }, Ui.Work(() => Ui.Run(main, "mnuHistory_Click"), f => { t = (DataTable)Ui.Get<DataGridView>(f, "dgData").DataSource; f.Close(); }));
            Assert.Equal("00A1B2C3,Li,A", string.Join(",", MainFormsTests.Cols(t.Rows[0], "CardID", "EmployeeName", "TerminalName")));
            Assert.Equal(1, t.Rows.Count);
        }
    }
}
