-- ElbeNix: the empty database that an installation ships, in the Jet DDL the program itself uses.
-- Columns and tables that frmMain_Load adds on start are left out here.

CREATE TABLE sOperator (ID counter (1, 1), OperaName text(20), OperaPwd text(50), OperaRole int,
primary key (ID));

CREATE TABLE sVersion (xVer text(20), xEnabled bit default 0,
primary key (xVer));

CREATE TABLE sSystemPara (SuperOpenPwd text(50), AutoReceiveTime1 text(5), AutoReceiveTime2 text(5),
AutoAdjustTime bit default 0, AutoExitSystem bit default 0, PortNum int, AutoGive bit default 0,
Extend_WarnFlag bit default 0);

CREATE TABLE sDepartment (DepartmentID text(20), DepartmentName text(50), ParentID text(20),
ForGate bit default 0, ForAttend bit default 0, ReaderID int default 0,
primary key (DepartmentID));

CREATE TABLE sEmployee (Account int, EmployeeID text(20), EmployeeName text(50), DepartmentID text(20),
Sex text(10), CardID text(50), CardType text(50), ActiveDate datetime, OpenDate datetime,
OpenPwd text(50), Status text(1) default 'N', Remark text(255), Photo image,
primary key (Account));

CREATE TABLE mCardType (ID counter (1, 1), CardType text(50),
primary key (ID));

CREATE TABLE sGroup (GroupID counter (1, 1), GroupName text(50), GroupMember Memo,
primary key (GroupID));

CREATE TABLE sTerminal (TerminalNum int, TerminalName text(50), tComID text(50), PortNum int,
BaudRate text(20), WarnTime int, InterLock int, WarnRecord bit default 0, DssMode int, RelayMode int,
DoorLockDivide bit default 0, SuperPwdEnabled bit default 0,
primary key (TerminalNum));

CREATE TABLE sDoor (TerminalNum int, DoorNum int, DoorName text(50), DoorDelay int,
AntiBack bit default 0, ForcePwd text(50), ForceWarnType int, DoorOpenTooLong int,
BtnOutRecord bit default 0, DataToDatabase bit default 1, DoorOpenTooLongFlag bit default 0,
DoorInvalidOpen bit default 0,
primary key (TerminalNum, DoorNum));

CREATE TABLE sReader (TerminalNum int, ReaderNum text(10), ReaderName text(50),
BreachWarn bit default 0, DoorOpenStyle int, FirstCard bit default 0,
primary key (TerminalNum, ReaderNum));

CREATE TABLE mWarrant (ID counter (1, 1), Account int, CardID text(50), TerminalNum int, DoorNum int,
TimeNum int, Warrant int, dFlag int, FirstCard int,
primary key (ID));

CREATE TABLE sTimeArea (TerminalNum int, TimeNum int,
Week1 bit default 0, Week2 bit default 0, Week3 bit default 0, Week4 bit default 0,
Week5 bit default 0, Week6 bit default 0, Week7 bit default 0, Holiday bit default 0,
sTime1 datetime, eTime1 datetime, sTime2 datetime, eTime2 datetime, sTime3 datetime, eTime3 datetime,
sTime4 datetime, eTime4 datetime, sTime5 datetime, eTime5 datetime, sTime6 datetime, eTime6 datetime,
sTime7 datetime, eTime7 datetime,
primary key (TerminalNum, TimeNum));

CREATE TABLE sTimeAreaExpand (TerminalNum int, TimeNum int,
TimeArea11 text(20), TimeArea12 text(20), TimeArea13 text(20), TimeArea14 text(20),
TimeArea21 text(20), TimeArea22 text(20), TimeArea23 text(20), TimeArea24 text(20),
TimeArea31 text(20), TimeArea32 text(20), TimeArea33 text(20), TimeArea34 text(20),
TimeArea41 text(20), TimeArea42 text(20), TimeArea43 text(20), TimeArea44 text(20),
TimeArea51 text(20), TimeArea52 text(20), TimeArea53 text(20), TimeArea54 text(20),
TimeArea61 text(20), TimeArea62 text(20), TimeArea63 text(20), TimeArea64 text(20),
TimeArea71 text(20), TimeArea72 text(20), TimeArea73 text(20), TimeArea74 text(20),
TimeArea81 text(20), TimeArea82 text(20), TimeArea83 text(20), TimeArea84 text(20),
primary key (TerminalNum, TimeNum));

CREATE TABLE sHoliday (ID counter (1, 1), StartDate text(10), EndDate text(10), Remark text(50),
primary key (ID));

CREATE TABLE sSignCardDevice (SignType int, SignPara text(50));

CREATE TABLE mData (ID counter (1, 1), CardID text(50), sDateTime datetime, rDateTime datetime,
TerminalNum int, DoorNum int, ReaderNum int, OperaResult text(50), OperaCode int, Account int,
primary key (ID));

CREATE TABLE mDuressCard (CardID text(50), MemberValue Memo, dFlag int,
primary key (CardID));

CREATE TABLE mAffirmData2014 (Account int, CardID text(50),
Sec1Data text(96), Sec2Data text(96), Sec3Data text(96), Sec4Data text(96), Sec5Data text(96),
Sec6Data text(96), Sec7Data text(96), Sec8Data text(96), Sec9Data text(96), Sec10Data text(96),
Sec11Data text(96), Sec12Data text(96), Sec13Data text(96), Sec14Data text(96), Sec15Data text(96),
primary key (Account));

CREATE TABLE mDoorSuperPwd (TerminalNum int, DoorNum int, SuperPwd text(50),
primary key (TerminalNum, DoorNum));

CREATE TABLE mDoorOftenStatus (TerminalNum int, DoorNum int, OftenStatus int, sTime text(5), eTime text(5),
primary key (TerminalNum, DoorNum, sTime));

INSERT INTO sOperator (OperaName, OperaPwd, OperaRole) VALUES ('admin', '123456', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('0801', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('1111', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('2009', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('7373', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('7878', 1);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('78784', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('78785-2', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('78786', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('9999', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('8080', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('72x2', 0);

INSERT INTO sVersion (xVer, xEnabled) VALUES ('SCA6730', 0);

CREATE VIEW vWarrant AS
SELECT mWarrant.ID, mWarrant.Account, mWarrant.CardID, sEmployee.EmployeeID, sEmployee.EmployeeName,
sEmployee.DepartmentID, sDepartment.DepartmentName, mWarrant.TerminalNum, sTerminal.TerminalName,
mWarrant.DoorNum, sDoor.DoorName, mWarrant.TimeNum, mWarrant.Warrant, mWarrant.dFlag, mWarrant.FirstCard
FROM (((mWarrant INNER JOIN sTerminal ON mWarrant.TerminalNum = sTerminal.TerminalNum)
INNER JOIN sDoor ON (mWarrant.TerminalNum = sDoor.TerminalNum AND mWarrant.DoorNum = sDoor.DoorNum))
LEFT JOIN sEmployee ON mWarrant.Account = sEmployee.Account)
LEFT JOIN sDepartment ON sEmployee.DepartmentID = sDepartment.DepartmentID
WHERE mWarrant.Account > 0;

CREATE VIEW vGroupWarrant AS
SELECT mWarrant.ID, mWarrant.Account, mWarrant.CardID, mWarrant.TerminalNum, sTerminal.TerminalName,
mWarrant.DoorNum, sDoor.DoorName, mWarrant.TimeNum, mWarrant.Warrant, mWarrant.dFlag, mWarrant.FirstCard
FROM (mWarrant INNER JOIN sTerminal ON mWarrant.TerminalNum = sTerminal.TerminalNum)
INNER JOIN sDoor ON (mWarrant.TerminalNum = sDoor.TerminalNum AND mWarrant.DoorNum = sDoor.DoorNum)
WHERE mWarrant.Account = 0;

-- Board attributes and stored commands: frmMain_Load also creates them where HaveTxcode() finds sTxcode missing.
CREATE TABLE sTxcode (ModelCode text(20), Txcode int,
primary key (ModelCode, Txcode));

CREATE TABLE sMemoryTxcode (Txcode int, TxName text(50),
primary key (Txcode));

INSERT INTO sSystemPara (SuperOpenPwd, AutoReceiveTime1, AutoReceiveTime2, AutoAdjustTime, AutoExitSystem, PortNum, AutoGive, Extend_WarnFlag)
VALUES ('6789AB', '06:00', '22:00', 0, 0, 20001, 0, 0);

INSERT INTO sDepartment (DepartmentID, DepartmentName, ParentID) VALUES ('001', '总部', '000');
