/*
 * Brings the database schema up to date and then sets up the main form on load. frmMain_Load runs
 * a fixed series of checks. Each check reads a table's columns or probes for a table, and only
 * when something is absent does it run ALTER or CREATE statements through dal.ExecSQL. The
 * statements are chosen by gFunction.Reg.isNet_DataBase(): bracketed SQL Server DDL in one branch,
 * Access DDL in the other. After the schema steps it reads Setup.ini, picks logos and images, sets
 * menu access by operator role and version prefix, and loads terminals and system parameters. Any
 * exception escaping the outer try shows a diagnostic message and kills the process.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using IxroTia.Tools;
namespace IxroTia
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Order matters: every schema step runs before GetTerminal and GetSystemPara at the end,
        /// so those calls see the columns and tables added here. Because each step first checks
        /// whether its column or table exists, loading again on an already upgraded database adds
        /// nothing.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // g is the source of the version string and of the feature flags (HaveTxcode,
                // HaveExpandTimeArea, HaveDuressCard and others) that steer the rest of the
                // method.
                gFunction.NormalFunction g = new gFunction.NormalFunction();
                string v = g.GetVersion().Split('-')[0];

                // The card-type migration is keyed on the column count. A two-column mCardType
                // (ID, CardType) gets converted. After the conversion the table has three columns,
                // so this block does not run again.
                DataSet ds = dal.GetDataSet("Select * from mCardType");
                // A table with exactly 2 columns is treated as the pre-migration layout. Any other
                // count, including a table that already has CardTypeName, skips the whole block.
                if (ds.Tables[0].Columns.Count == 2)
                {
                    string[] s = null;
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        s = new string[ds.Tables[0].Rows.Count];
                        for (int i = 0; i < s.Length; i++)
                        {
                            s[i] = ds.Tables[0].Rows[i]["ID"] + "," + ds.Tables[0].Rows[i]["CardType"];
                        }
                    }
                    string[] strIn = new string[8];
                    // These three statements must run in this order: CardTypeName has to exist
                    // before the old names are copied into it, and the copy must happen before
                    // CardType is overwritten with ID. Swapping the two updates would replace every old
                    // name with its ID.
                    strIn[0] = "ALTER table mCardType add CardTypeName varchar(50) null";
                    strIn[1] = "Update mCardType Set CardTypeName = CardType";
                    strIn[2] = "Update mCardType Set CardType = ID";
                    strIn[3] = "Insert into mCardType(CardType,CardTypeName) Values('100','包年停车卡')";
                    strIn[4] = "Insert into mCardType(CardType,CardTypeName) Values('101','包月停车卡')";
                    strIn[5] = "Insert into mCardType(CardType,CardTypeName) Values('102','计次停车卡')";
                    strIn[6] = "Insert into mCardType(CardType,CardTypeName) Values('103','计时停车卡')";
                    strIn[7] = "Insert into mCardType(CardType,CardTypeName) Values('104','免费停车卡')";
                    // All eight statements go to ExecSQL as one array, in index order. The five
                    // inserts use fixed codes 100 to 104 and land after existing IDs have been
                    // copied into CardType.
                    dal.ExecSQL(strIn);
                }
                // The DataSet is disposed before the same variable is reused for the next query.
                ds.Dispose();
                // This branch runs on every load, not just once. With a version prefix of 78785,
                // mCardType is emptied and refilled with exactly two rows, coded 787851 and
                // 787852.
                if (g.GetVersion().StartsWith("78785"))
                {
                    string[] s2 = new string[]{
                    "Delete from mCardType",
                    "Insert into mCardType(CardType,CardTypeName) Values('787851','分行卡')",
                    "Insert into mCardType(CardType,CardTypeName) Values('787852','支行卡')" };
                    dal.ExecSQL(s2);
                }
                else
                {
                    // For any other version, rows still carrying the 787851 or 787852 codes are
                    // recoded to 1 and 2 with new names. When no such rows exist, both updates
                    // change nothing.
                    string[] s2 = new string[]{
                    "Update mCardType Set CardType = '1',CardTypeName = '正式员工卡' Where CardType = '787851'",
                    "Update mCardType Set CardType = '2',CardTypeName = '编外员工卡' Where CardType = '787852'"};
                    dal.ExecSQL(s2);
                }
                // This is the pattern most steps below repeat. isList starts true, which here
                // means "column not found". The column names are compared in lower case, so a
                // column stored as "EnFirstCard" or "ENFIRSTCARD" still counts as present. When
                // the column is missing, an ALTER adds it and an Update fills existing rows so
                // they do not stay null.
                bool isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("enfirstcard"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sSystemPara add EnFirstCard bit null";
                    // Existing system-parameter rows get 0 in the new bit column. Only rows
                    // present at migration time are filled, because the column itself is nullable.
                    s[1] = "Update sSystemPara Set EnFirstCard = 0";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("devicejointype"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sSystemPara add DeviceJoinType int null";
                    // DeviceJoinType defaults to 500 for existing rows, unlike the 0 used for the
                    // flag columns.
                    s[1] = "Update sSystemPara Set DeviceJoinType = 500";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                // The two transaction-code tables are created whenever g.HaveTxcode() reports
                // false. Unlike the other steps, this one does not first check whether the tables
                // exist.
                if (!g.HaveTxcode())
                {
                    // 板卡属性：各板卡型号(sTerminal.ModelCode)支持的交易码；存储指令：交易码及其名称
                    string[] s = new string[2];
                    if (gFunction.Reg.isNet_DataBase())
                    {
                        // This branch uses SQL Server DDL, with the [dbo] schema and clustered
                        // composite primary keys. sTxcode is keyed on the pair (ModelCode,
                        // Txcode), so one model can list many codes but each code only once.
                        s[0] = "Create table [dbo].[sTxcode]([ModelCode] [varchar] (20) NOT NULL ,[Txcode] [int] NOT NULL ," +
                            "CONSTRAINT [PK_sTxcode] PRIMARY KEY CLUSTERED ([ModelCode],[Txcode])) ON [PRIMARY]";
                        s[1] = "Create table [dbo].[sMemoryTxcode]([Txcode] [int] NOT NULL ,[TxName] [varchar] (50) NULL ," +
                            "CONSTRAINT [PK_sMemoryTxcode] PRIMARY KEY CLUSTERED ([Txcode])) ON [PRIMARY]";
                    }
                    else
                    {
                        // This branch uses Access DDL, with text(n) for strings. It defines the
                        // same keys as the other branch.
                        s[0] = "Create table sTxcode(ModelCode text(20),Txcode int,primary key(ModelCode,Txcode))";
                        s[1] = "Create table sMemoryTxcode(Txcode int,TxName text(50),primary key(Txcode))";
                    }
                    dal.ExecSQL(s);
                }

                isList = true;
                ds = dal.GetDataSet("Select * from sTerminal");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("modelcode"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sTerminal add ModelCode varchar(20) null";
                    // New ModelCode values start as an empty string rather than null.
                    s[1] = "Update sTerminal Set ModelCode = ''";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                isList = true;
                ds = dal.GetDataSet("Select * from sTerminal");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    // Only InnerVersion is checked, yet the block adds both InnerVersion and
                    // HardVersion. A table that already has InnerVersion is therefore assumed to
                    // have HardVersion too.
                    if (dc.ColumnName.ToLower().Equals("innerversion"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[4];
                    s[0] = "ALTER table sTerminal add InnerVersion varchar(20) null";
                    // Each Update comes right after its own ALTER in the array, so the column
                    // exists before it is filled with '0'.
                    s[1] = "Update sTerminal Set InnerVersion = '0'";
                    s[2] = "ALTER table sTerminal add HardVersion varchar(20) null";
                    s[3] = "Update sTerminal Set HardVersion = '0'";
                    dal.ExecSQL(s);
                }
                ds.Dispose();

                isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("ensnapimage"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    // enSnapImage is an int column here, while the other switch columns added to
                    // sSystemPara are bit.
                    s[0] = "ALTER table sSystemPara add enSnapImage int null";
                    s[1] = "Update sSystemPara Set enSnapImage = 0";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                isList = true;
                ds = dal.GetDataSet("Select * from sReader");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("snapimage"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    // SnapImage is added to sReader, the per-reader table, with existing readers
                    // defaulting to 0.
                    s[0] = "ALTER table sReader add SnapImage bit null";
                    s[1] = "Update sReader Set SnapImage = 0";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                isList = true;
                ds = dal.GetDataSet("Select * from sReader");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("voicefile"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sReader add VoiceFile varchar(100) null";
                    // VoiceFile starts as an empty string for existing readers.
                    s[1] = "Update sReader Set VoiceFile = ''";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("enautolisten"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sSystemPara add enAutoListen bit null";
                    s[1] = "Update sSystemPara Set enAutoListen = 0";
                    dal.ExecSQL(s);
                }
                ds.Dispose();

                // This shows the table-probe pattern. "Where 1<>1" can never match, so the query
                // returns no rows and only fails when mDeadline does not exist. The catch treats
                // any failure of the probe as "table missing" and creates the table.
                try
                {
                    ds = dal.GetDataSet("Select * from mDeadline Where 1<>1");
                }
                catch
                {
                    string[] s12 = new string[3];
                    if (gFunction.Reg.isNet_DataBase())
                    {
                        // mDeadline has an identity ID, but its primary key is (CardID,
                        // TerminalNum, DoorNum, StartDate). A card can hold only one entry per
                        // door for a given start date.
                        s12[0] = "Create table [dbo].[mDeadline]([ID] [int] IDENTITY (1, 1) NOT NULL ," +
                            "[Account] [int] NULL ,[CardID] [varchar] (8) NOT NULL ,";
                        s12[0] += "[TerminalNum] [int] NOT NULL ,[DoorNum] [int] NOT NULL ,[StartDate] [varchar](10) NOT NULL ," +
                            "[EndDate] [varchar](10) NULL ,";
                        s12[0] += "[TimeArea] [varchar] (50) NULL ) ON [PRIMARY]";
                        s12[1] = "ALTER TABLE [dbo].[mDeadline] ADD CONSTRAINT [PK_mDeadline] PRIMARY KEY  CLUSTERED ([CardID],[TerminalNum],[DoorNum],[StartDate]) ON [PRIMARY]";
                    }
                    else
                    {
                        // In Access, counter (1, 1) gives the auto-numbered ID. The same composite
                        // key is declared inline.
                        s12[0] = "Create table mDeadline(ID counter (1, 1),Account int,CardID text(8),TerminalNum int,DoorNum int,StartDate text(10),EndDate text(10),TimeArea text(50)";
                        s12[0] += ",primary  key(CardID,TerminalNum,DoorNum,StartDate))";
                    }
                    dal.ExecSQL(s12);
                }
                isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("ccletmego"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    // A single ALTER adds three columns, keyed on the presence of ccLetMeGo alone.
                    // The defaults are 0 for ccLetMeGo, 60 for ccWaitTime and 30 for
                    // ccOpenDoorTime.
                    s[0] = "ALTER table sSystemPara add ccLetMeGo bit null,ccWaitTime int null,ccOpenDoorTime int null";
                    s[1] = "Update sSystemPara Set ccLetMeGo = 0,ccWaitTime = 60,ccOpenDoorTime = 30";
                    dal.ExecSQL(s);
                }
                ds.Dispose();

                isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("entodatabase"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sSystemPara add enToDatabase bit null,DatabaseName varchar(20) ";
                    // DatabaseName defaults to 'mDataTemp', which is the table the next step
                    // creates when it is absent.
                    s[1] = "Update sSystemPara Set enToDatabase = 0,DatabaseName = 'mDataTemp'";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                // This probes for mDataTemp with the never-true filter and creates the table when
                // the probe throws.
                try
                {
                    ds = dal.GetDataSet("Select * from mDataTemp Where 1<>1");
                }
                catch
                {
                    string[] s12 = new string[3];
                    if (gFunction.Reg.isNet_DataBase())
                    {
                        // mDataTemp is keyed on its identity ID alone. Unlike mDeadline, it allows
                        // any number of rows with the same card, terminal and door.
                        s12[0] = "Create table [dbo].[mDataTemp]([ID] [int] IDENTITY (1, 1) NOT NULL ,[CardID] [varchar] (8)," +
                            "[sDateTime] [Datetime] ,[rDateTime] [DateTime] ,";
                        s12[0] += "[TerminalNum] [int] ,[DoorNum] [int],[ReaderNum] [int],";
                        s12[0] += "[OperaResult] [varchar] (50),[OperaCode] [int],[Account] [int]) ON [PRIMARY]";
                        s12[1] = "ALTER TABLE [dbo].[mDataTemp] ADD CONSTRAINT [PK_mDataTemp] PRIMARY KEY  CLUSTERED ([ID]) ON [PRIMARY]";
                    }
                    else
                    {
                        s12[0] = "Create table mDataTemp(ID counter (1, 1),CardID text(8),sDateTime datetime,rDateTime datetime,TerminalNum int,DoorNum int,ReaderNum int,";
                        s12[0] += "OperaResult text(50),OperaCode int,Account int";
                        s12[0] += ",primary  key(ID))";
                    }
                    dal.ExecSQL(s12);
                }
                try
                {
                    // This probes for mIpDevice. It is created with a primary key on (HostIP,
                    // TerminalNum), so each terminal number appears at most once per host address.
                    ds = dal.GetDataSet("Select * from mIpDevice Where 1<>1");
                }
                catch
                {
                    string[] s13 = new string[3];
                    if (gFunction.Reg.isNet_DataBase())
                    {
                        // HostIP is 15 characters, which fits a dotted IPv4 address such as
                        // 192.168.100.200.
                        s13[0] = "Create table [dbo].[mIpDevice]([ID] [int] IDENTITY (1, 1) NOT NULL ,[HostIP] [varchar] (15) NOT NULL," +
                            "[TerminalNum] [int] NOT NULL) ON [PRIMARY]";
                        s13[1] = "ALTER TABLE [dbo].[mIpDevice] ADD CONSTRAINT [PK_mIpDevice] PRIMARY KEY  CLUSTERED ([HostIP],[TerminalNum]) ON [PRIMARY]";
                    }
                    else
                    {
                        s13[0] = "Create table mIpDevice(ID counter (1, 1),HostIP text(15),TerminalNum int";
                        s13[0] += ",primary  key(HostIP,TerminalNum))";
                    }
                    dal.ExecSQL(s13);
                }
                isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("endeadline"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sSystemPara add enDeadline bit null";
                    s[1] = "Update sSystemPara Set enDeadline = 0";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                isList = true;
                ds = dal.GetDataSet("Select * from mWarrant");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("endelete"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    // mWarrant gets its enDelete flag with a default of 0 for existing rows.
                    s[0] = "ALTER table mWarrant add enDelete bit null";
                    s[1] = "Update mWarrant Set enDelete = 0";
                    dal.ExecSQL(s);
                }
                ds.Dispose();

                isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("enclearwarrant"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sSystemPara add enClearWarrant bit null";
                    s[1] = "Update sSystemPara Set enClearWarrant = 0";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                isList = true;
                ds = dal.GetDataSet("Select * from sDoor");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("datatofile"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sDoor add DataToFile bit null";
                    // DataToFile defaults to 1 for existing doors, whereas the other new flags
                    // default to 0.
                    s[1] = "Update sDoor Set DataToFile = 1";
                    dal.ExecSQL(s);
                }
                ds.Dispose();

                // The column check and the creation are merged in one try. Any exception in the
                // try, whether the SELECT fails because sGroupDoor is missing or the ALTER fails,
                // sends control to the catch, which tries to create the whole table.
                isList = true;
                try
                {
                    ds = dal.GetDataSet("Select * from sGroupDoor");
                    foreach (DataColumn dc in ds.Tables[0].Columns)
                    {
                        if (dc.ColumnName.ToLower().Equals("parentgroupid"))
                        {
                            isList = false;
                            break;
                        }
                    }
                    if (isList)
                    {
                        string[] s = new string[2];
                        s[0] = "ALTER table sGroupDoor add ParentGroupID int null";
                        s[1] = "Update sGroupDoor Set ParentGroupID = 0";
                        dal.ExecSQL(s);
                    }
                    ds.Dispose();
                }
                catch
                {
                    string[] s12 = new string[2];
                    if (gFunction.Reg.isNet_DataBase())
                    {
                        // A newly created sGroupDoor already includes ParentGroupID, declared NOT
                        // NULL, so a fresh table never needs the ALTER path above.
                        s12[0] = "Create table [dbo].[sGroupDoor]([DoorGroupID] [int] IDENTITY (1, 1) NOT NULL ,";
                        s12[0] += "[DoorGroupName] [varchar](50) NULL ,[DoorGroupMember] [varchar](5000) NULL ,";
                        s12[0] += "[ParentGroupID] [int] NOT NULL) ON [PRIMARY]";
                        s12[1] = "ALTER TABLE [dbo].[sGroupDoor] ADD CONSTRAINT [PK_sGroupDoor] PRIMARY KEY  CLUSTERED ([DoorGroupID]) ON [PRIMARY]";
                    }
                    else
                    {
                        s12[0] = "Create table sGroupDoor(DoorGroupID counter (1, 1),";
                        // DoorGroupMember is Memo in Access, which has no fixed limit. The SQL
                        // Server branch uses varchar(5000) instead.
                        s12[0] += "DoorGroupName text(50),DoorGroupMember Memo,ParentGroupID int";
                        s12[0] += ",primary  key(DoorGroupID))";
                    }
                    dal.ExecSQL(s12);
                }

                isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("ensnapimagetosd"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    // enSnapImageToSD is a separate flag from enSnapImage. It is added with a
                    // default of 0.
                    s[0] = "ALTER table sSystemPara add enSnapImageToSD bit null";
                    s[1] = "Update sSystemPara Set enSnapImageToSD = 0";
                    dal.ExecSQL(s);
                }
                ds.Dispose();

                try
                {
                    // This probes for mVideoCard. When missing, it is created with a key of
                    // (TerminalNum, DeviceID), so one terminal can list several devices but each
                    // DeviceID only once.
                    ds = dal.GetDataSet("Select * from mVideoCard Where 1<>1");
                }
                catch
                {
                    string[] s13 = new string[3];
                    if (gFunction.Reg.isNet_DataBase())
                    {
                        s13[0] = "Create table [dbo].[mVideoCard]([ID] [int] IDENTITY (1, 1) NOT NULL ," +
                            "[TerminalNum] [int] NOT NULL ,[DeviceID] [int] NOT NULL ,[DeviceName] [varchar] (50) NULL ,";
                        s13[0] += "[PipeName1] [varchar](50) NULL ,[PipeName2] [varchar](50) NULL ,[PipeName3] [varchar](50) NULL ," +
                            "[PipeName4] [varchar](50) NULL ,";
                        // ComID, Baud and DevicePara are NOT NULL on SQL Server but unconstrained
                        // in the Access branch. Inserts must therefore supply them for the SQL
                        // Server schema.
                        s13[0] += "[ComID] [int] NOT NULL , [Baud] [int] NOT NULL ," +
                            "[DevicePara][int] NOT NULL) ON [PRIMARY]";
                        s13[1] = "ALTER TABLE [dbo].[mVideoCard] ADD CONSTRAINT [PK_mVideoCard] PRIMARY KEY  CLUSTERED ([TerminalNum],[DeviceID]) ON [PRIMARY]";
                    }
                    else
                    {
                        s13[0] = "Create table mVideoCard(ID counter (1, 1),TerminalNum int,DeviceID int,DeviceName text(50),PipeName1 text(50),";
                        s13[0] += "PipeName2 text(50),PipeName3 text(50),PipeName4 text(50),ComID int,Baud int,DevicePara int";
                        s13[0] += ",primary  key(TerminalNum,DeviceID))";
                    }
                    dal.ExecSQL(s13);
                }
                isList = true;
                ds = dal.GetDataSet("Select * from sDepartment");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("tnote"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    // sDepartment gains a 200-character tNote column, filled with an empty string
                    // for existing departments.
                    s[0] = "ALTER table sDepartment add tNote varchar(200) null";
                    s[1] = "Update sDepartment Set tNote = ''";
                    dal.ExecSQL(s);
                }
                ds.Dispose();

                try
                {
                    // This probes for mLed. It is created with key (TerminalNum, xSnr), so each
                    // sequence number is unique per terminal.
                    ds = dal.GetDataSet("Select * from mLed Where 1<>1");
                }
                catch
                {
                    string[] s13 = new string[3];
                    if (gFunction.Reg.isNet_DataBase())
                    {
                        s13[0] = "Create table [dbo].[mLed]([uID] [int] IDENTITY (1, 1) NOT NULL ,[TerminalNum] [int] NOT NULL ," +
                            "[xSnr] [int] NOT NULL,";
                        s13[0] += "[xContent] [varchar](255) NULL) ON [PRIMARY]";
                        s13[1] = "ALTER TABLE [dbo].[mLed] ADD CONSTRAINT [PK_mLed] PRIMARY KEY  CLUSTERED ([TerminalNum],[xSnr]) ON [PRIMARY]";
                    }
                    else
                    {
                        s13[0] = "Create table mLed(uID counter (1, 1),TerminalNum int,xSnr int,xContent text(255),";
                        s13[0] += "primary  key(TerminalNum,xSnr))";
                    }
                    dal.ExecSQL(s13);
                }

                // This step changes sEmployee.CardType from an integer column to a 50-character
                // string column. The change fits with mCardType codes, which may be string values
                // such as '787851'.
                try
                {
                    bool isR = false;
                    ds = dal.GetDataSet("Select * from sEmployee");
                    foreach (DataColumn dc in ds.Tables[0].Columns)
                    {
                        if (dc.ColumnName.ToLower().Equals("cardtype"))
                        {
                            // The loop stops at the CardType column. isR becomes true only when
                            // that column's .NET type name ends with "Int32". If the type is
                            // already a string or the column is absent, isR stays false and
                            // nothing is altered.
                            if (!dc.DataType.Name.EndsWith("Int32"))
                                break;
                            isR = true;
                            break;

                        }
                    }
                    ds.Dispose();
                    if (isR)
                    {
                        // A failing ALTER COLUMN is swallowed, and loading continues with the
                        // column unchanged.
                        try
                        {
                            if (gFunction.Reg.isNet_DataBase())
                                dal.ExecSQL("ALTER TABLE sEmployee ALTER COLUMN CardType varchar(50)");
                            else
                                dal.ExecSQL("ALTER TABLE sEmployee ALTER COLUMN CardType Text(50)");
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from this step only show a message box. Unlike the outer catch, this
                    // one does not end the process, so the remaining steps still run.
                    MessageBox.Show(ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                isList = true;
                ds = dal.GetDataSet("Select * from sVersion");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("xenused"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    s[0] = "ALTER table sVersion add xEnUsed bit null";
                    // The new xEnUsed column is filled from the existing xEnabled column. This
                    // relies on xEnabled already being present in sVersion.
                    s[1] = "Update sVersion Set xEnUsed = xEnabled";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                isList = true;
                ds = dal.GetDataSet("Select * from sVersion");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("companyinfo"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    // CompanyInfo is added without an Update, so existing rows keep null until the
                    // value is entered.
                    dal.ExecSQL("ALTER table sVersion add CompanyInfo varchar(255) null");	//公司信息，版本设置中填写
                }
                ds.Dispose();
                isList = true;
                ds = dal.GetDataSet("Select * from sSystemPara");
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (dc.ColumnName.ToLower().Equals("refreshtime"))
                    {
                        isList = false;
                        break;
                    }
                }
                if (isList)
                {
                    string[] s = new string[2];
                    // RefreshTime is added as a bit column with a default of 0.
                    s[0] = "ALTER table sSystemPara add RefreshTime bit null";
                    s[1] = "Update sSystemPara Set RefreshTime = 0";
                    dal.ExecSQL(s);
                }
                ds.Dispose();
                // This runs unconditionally on every load and sets the flag on all sSystemPara
                // rows. It requires the Extend_WarnFlag column to exist already.
                dal.ExecSQL("Update sSystemPara Set Extend_WarnFlag = 1");	//字段已启用
                // The settings come from Setup.ini in the application's startup folder. GetInt
                // returns the given default when the key is absent.
                RWini.ClassIniFile IR = new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini");
                // Convert.ToBoolean on an int gives true for any nonzero value. A stored 2 checks
                // the box just as 1 does.
                chkOften.Checked = Convert.ToBoolean(IR.GetInt("InstepWarrant", "OftenSocket", 0));
                chkBatch.Checked = Convert.ToBoolean(IR.GetInt("InstepWarrant", "IsBatch", 0));
                // Batch mode is only allowed together with OftenSocket. With OftenSocket off,
                // batch is cleared whatever IsBatch says.
                if (!chkOften.Checked)
                {
                    chkBatch.Checked = false;
                }

                // 99 serves as the "not chosen" value. If the key is missing or still 99, the
                // operator must pick a card type in frmSelectCardType.
                UserCardAB = IR.GetInt("UserCardAB", "UserCardAB", 99);
                if (UserCardAB.Equals(99))
                {
                    frmSelectCardType frmsct = new frmSelectCardType();
                    if (frmsct.ShowDialog() != DialogResult.OK)
                    {
                        MessageBox.Show("你没有选择系统使用的卡类信息，被强制退出，需要重新登录！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // If the dialog closes with anything but OK, the process is killed right
                        // after the warning, with no normal shutdown of the form.
                        Process.GetCurrentProcess().Kill();
                    }
                }
                // Every version except prefix 78784 first gets bLogo.gif. Image.FromFile throws
                // when that file is missing, which reaches the outer catch and ends the process.
                if (!g.GetVersion().StartsWith("78784"))
                    picMark.Image = Image.FromFile(Path.Combine(Application.StartupPath, "bLogo.gif"));

                string ver = g.GetVersion().Split('-')[0];
                // A version-specific logo overrides the default when present. For example,
                // GetVersion() returning "12345-6" gives ver "12345" and the file b12345.gif.
                string logoFile = Path.Combine(Application.StartupPath, "b" + ver + ".gif");
                if (File.Exists(logoFile))
                    picMark.Image = Image.FromFile(logoFile);

                // The file's existence is checked first, so a missing ReStart.jpg simply leaves
                // picInfo unchanged.
                if (File.Exists(Application.StartupPath + @"\ReStart.jpg"))
                    picInfo.Image = Image.FromFile(Path.Combine(Application.StartupPath, "ReStart.jpg"));

                // The group box's location and size as laid out at load time are recorded in the
                // form fields xLocation and xSize.
                xLocation = gbWatch.Location;
                xSize = gbWatch.Size;

                // Any role above 0 loses database management and user management. Role 0 keeps
                // every menu enabled.
                if (frmLogin.GetOperaRole() > 0)
                {
                    mnuDataBaseManager.Enabled = false;
                    mnuUser.Enabled = false;
                }
                // The current operator's name is appended to the title inside full-width
                // parentheses.
                this.Text += "（" + frmLogin.CurrOperaName + "）";

                // Role 1 gets the most limited view. Beyond the role>0 limits, it hides or
                // disables communication, device, rename, door-opening and import items, and it
                // turns off label editing in tvData.
                if (frmLogin.GetOperaRole() == 1)
                {
                    mnuCommunication.Visible = false;
                    mnuBatchOperation.Visible = false;
                    mnu1111.Enabled = false;
                    mnuReplaceTerminal.Visible = false;
                    mnuDeleteSelectNodeDepartment.Visible = false;
                    mnuReNameTerminal.Visible = false;
                    mnuReNameDoor.Visible = false;
                    mnuReNameReader.Visible = false;
                    mnuOpenDoor.Visible = false;
                    tvData.LabelEdit = false;
                    mnuOptions.Enabled = false;
                    mnuDeviceSetting.Enabled = false;
                    mnuSetDevice.Enabled = false;
                    mnuImportData.Enabled = false;
                    mnuHistory.Enabled = false;
                    mnuOpenDoor.Enabled = false;
                    mnuImportAccount.Enabled = false;
                    mnuConvertDepartment.Enabled = false;
                    tmController.Enabled = false;
                }
                else if (frmLogin.GetOperaRole() == 2)
                {
                    // Role 2 loses user management, database management, data import and options,
                    // and keeps the other menus.
                    mnuUser.Enabled = false;
                    mnuDataBaseManager.Enabled = false;
                    mnuImportData.Enabled = false;
                    mnuOptions.Enabled = false;
                }
                mnuExpandTimeSetting.Visible = g.HaveExpandTimeArea();
                // The feature flags below are read from g. They decide which optional menus show.
                CheckReg();
                mnuFirstCard.Visible = g.enFirstCard();
                mnuExpandTimeSetting.Visible = g.HaveExpandTimeArea();
                mnuDuress.Visible = g.HaveDuressCard();
                mnuClearDuressCard.Visible = g.HaveDuressCard();
                mnuMemoryManager.Visible = g.HaveTxcode();

                // This Visible setting is separate from the Enabled setting made by role above. A
                // disabled item can still be visible, and on a network database the item is hidden
                // whatever the role.
                mnuDataBaseManager.Visible = (!gFunction.Reg.isNet_DataBase());			//是否当前运行网络版,如果 是,则菜单不可见

                // Version prefix 78784 takes its three pictures from the images4 folder and hides
                // the first-card and memory menus. Every other version uses the images folder. new
                // Bitmap throws if a file is missing, which reaches the outer catch.
                if (g.GetVersion().StartsWith("78784"))
                {
                    this.pic1.Image = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, "images4"), "pic1.png"));
                    this.pic2.Image = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, "images4"), "pic2.png"));
                    this.pic3.Image = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, "images4"), "pic3.png"));
                    mnuFirstCard.Visible = false;
                    mnuMemoryManager.Visible = false;
                }
                else
                {
                    this.pic1.Image = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, "images"), "pic1.png"));
                    this.pic2.Image = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, "images"), "pic2.png"));
                    this.pic3.Image = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, "images"), "pic3.png"));
                }
                // Repainting first shows the updated form before the terminal tree and system
                // parameters load. Those two calls come after every schema step above.
                this.Refresh();
                GetTerminal(0);
                GetSystemPara();

                if (g.GetVersion().StartsWith("78785"))
                {
                    // For prefix 78785, the professional-controller handler is invoked directly
                    // with the load event's arguments, as if the menu item had been clicked.
                    mnuProfController_Click(sender, e);
                }

                // Prefix 78786 hides most optional menus and pictures and shows mnuLock and
                // mnuReset. Where an item is assigned twice in this block, the later assignment
                // decides. As a result tmTemperature ends hidden and mnuDeviceGroup ends visible.
                if (g.GetVersion().StartsWith("78786"))
                {
                    mnuSuperOpenPwdSetting.Visible = false;
                    mnuHoliday.Visible = false;
                    mnuDuress.Visible = false;
                    tmAccountManager.Visible = false;
                    tmController.Visible = false;
                    mnuTools.Visible = false;
                    mnuQueryWarrant.Visible = false;
                    pic1.Visible = false;
                    pic2.Visible = false;
                    pic3.Visible = false;
                    pictureBox1.Visible = false;
                    mnuLock.Visible = true;
                    mnuReset.Visible = true;
                    mnuInstepWarrant.Visible = false;
                    mnuInstepWarrantBatch.Visible = false;
                    mnuClearDuressCard.Visible = false;
                    tmSetTimeArea.Visible = false;
                    tmCopyTimeArea.Visible = false;
                    tmParseTimeArea.Visible = false;
                    tmDeviceJoin.Visible = false;
                    tmVideoCard.Visible = false;
                    mnuWarnSetting2.Visible = false;
                    mnuOftenSetting.Visible = false;
                    mnuProfController.Visible = false;
                    mnuWarnSetting.Visible = false;
                    tmTemperature.Visible = true;
                    mnuElecMap.Visible = false;
                    mnuDeviceGroup.Visible = false;
                    tmTemperature.Visible = false;
                    tmReport.Visible = false;
                    tmHelp.Visible = false;
                    mnuDeviceGroup.Visible = true;
                }
                string StrCompanyInfo = g.GetCompanyInfo();
                // Only the text before the first '#' is used. For example, "ABC#123" appends "
                // (ABC)" to the title, while a value that is empty or blank before the '#' leaves
                // the title unchanged.
                if (StrCompanyInfo.Split('#')[0].Trim().Length > 0)
                {
                    this.Text = this.Text + " (" + StrCompanyInfo.Split('#')[0] + ")";
                }

                // The three PIN-code items appear only when the version starts with 7373.
                tmPinCode.Visible = g.GetVersion().StartsWith("7373");
                tmPinCodeBatch.Visible = g.GetVersion().StartsWith("7373");
                tmReadPinCode.Visible = g.GetVersion().StartsWith("7373");

            }
            catch (Exception ex)
            {
                // The message box title is the current time as yyyy-MM-dd HH:mm:ss. The text joins
                // the startup path, message, source and stack trace with full-width semicolons.
                // Killing the process afterwards means that any failed schema step or missing
                // image stops the application.
                MessageBox.Show(Application.StartupPath + "；" + ex.Message + "；" + ex.Source + "；" + ex.StackTrace, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Process.GetCurrentProcess().Kill();
            }
        }
    }
}
