using System;
using System.Data;
using ADODAL;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The data layer as the forms call it, on the database made from ElbeNix.sql.
    /// </summary>
    public class DataLayerTests
    {
        ADOFactory dal = new ADOFactory();

        public DataLayerTests()
        {
            Ui.NewDatabase();
        }

        [Fact]
        public void TableProbeThrowsOnlyForAMissingTable()
        {
            Assert.ThrowsAny<Exception>(() => dal.GetDataSet("Select * from mNoSuchTable Where 1<>1"));
            DataSet ds = dal.GetDataSet("Select * from sTerminal Where 1<>1");
            Assert.Equal(0, ds.Tables[0].Rows.Count);
            Assert.True(ds.Tables[0].Columns.Contains("tComID"));
        }

        [Fact]
        public void BatchSkipsNullsSumsRowsAndRollsBackOnError()
        {
            string[] s = new string[4];
            s[0] = "Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum) Values (2101, 'A', '127.0.0.1', 1001)";
            s[1] = "Insert into sTerminal (TerminalNum, TerminalName, tComID, PortNum) Values (2102, 'B', '3', 0)";
            s[3] = "Update sTerminal Set WarnTime = 5";
            Assert.Equal(4, dal.ExecSQL(s));

            s = new string[] { "Update sTerminal Set WarnTime = 9", "Insert into sTerminal (TerminalNum) Values (2101)" };
            Assert.Equal(0, dal.ExecSQL(s));
            Assert.Equal(5, Convert.ToInt32(dal.GetDataSet("Select * from sTerminal Where TerminalNum = 2101").Tables[0].Rows[0]["WarnTime"]));
        }

        [Fact]
        public void ReaderIsReadAfterTheCallReturned()
        {
            dal.ExecSQL("Insert into sGroup (GroupName, GroupMember) Values ('G', '1,2')");
            var dr = dal.GetRecordset(CommandType.Text, "Select * from sGroup Where GroupID = 1", null);
            Assert.True(dr.Read());
            Assert.Equal("1,2", dr["GroupMember"]);
            Assert.Equal(1, dal.UpdateRecordset("Update sGroup Set GroupName = 'H'"));
        }

        [Fact]
        public void CounterNumbersRowsForTopOneOrderByIdDesc()
        {
            for (int i = 1; i <= 3; i++)
                dal.ExecSQL("Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag) Values (" + i + ", 'C" + i + "', 2101, 1, 1, 1, 0)");
            DataRow dr = dal.GetDataSet("Select Top 1 * from mWarrant Order by ID desc").Tables[0].Rows[0];
            Assert.Equal(3, dr["ID"]);
            Assert.Equal("C3", dr["CardID"]);
        }

        [Fact]
        public void WarrantViewFiltersOnTerminalDashDoor()
        {
            dal.ExecSQL(new string[] {
                "Insert into sTerminal (TerminalNum, TerminalName) Values (2101, 'A')",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName) Values (2101, 1, 'A1')",
                "Insert into sDoor (TerminalNum, DoorNum, DoorName) Values (2101, 2, 'A2')",
                "Insert into sEmployee (Account, EmployeeName, CardID) Values (7, 'Li', '0000ABCD')",
                "Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag) Values (7, '0000ABCD', 2101, 1, 1, 1, 0)",
                "Insert into mWarrant (Account, CardID, TerminalNum, DoorNum, TimeNum, Warrant, dFlag) Values (7, '0000ABCD', 2101, 2, 1, 1, 0)" });
            DataTable t = dal.GetDataSet("Select * from vWarrant Where (cstr(TerminalNum) + '-' + cstr(DoorNum)) in ('2101-2') and Account>0 Order by Account,CardID").Tables[0];
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("A2", t.Rows[0]["DoorName"]);
            Assert.Equal("Li", t.Rows[0]["EmployeeName"]);
        }

        [Fact]
        public void SeveralColumnsAddedInOneAlter()
        {
            dal.ExecSQL("ALTER table sTerminal add ModelCode varchar(20) null, InnerVersion varchar(20) null, HardVersion varchar(20) null");
            DataColumnCollection c = dal.GetDataSet("Select * from sTerminal").Tables[0].Columns;
            Assert.True(c.Contains("ModelCode") && c.Contains("InnerVersion") && c.Contains("HardVersion"));
        }
    }
}
