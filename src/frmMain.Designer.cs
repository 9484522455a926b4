namespace IxroTia
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.cmTreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmMonitorMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataBaseManager = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tmSwitchVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tmAccountManager = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportAccount2013 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConvertDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCardType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmployeeList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGetCardID = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadCPUCard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWarrantSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTerminalExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTerminalBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLocateEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryCardInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPersonGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tmController = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTimeSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExpandTimeSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHoliday = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeadline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFirstCard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDuress = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSuperOpenPwdSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOftenSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWarnSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWarnSetting2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfController = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tmDeviceJoin = new System.Windows.Forms.ToolStripMenuItem();
            this.tmVideoCard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuElecMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tmGroup7202 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCallTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUploadTimernal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInstepTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInitTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryTime = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryDataCount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReceiveData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReceiveDataTopN = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClearData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInstepWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWarrantInstep = new System.Windows.Forms.ToolStripMenuItem();
            this.tmInstepWarrantOften = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLed = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReset = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInstepTimeBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInstepWarrantBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.tmInstepWarrantBatchOften = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReceiveDataBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEnabledAutoGiveBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnabledAutoGiveBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLedBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.tmPinCodeBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu1111 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnabledAutoGive = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnabledAutoGive = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryOfflineCardCount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryOfflineWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tmReadWarrantFromHard = new System.Windows.Forms.ToolStripMenuItem();
            this.tmClearWarrantInHard = new System.Windows.Forms.ToolStripMenuItem();
            this.bmClearWarrantInDB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClearDuressCard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeviceRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.tmPinCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tmReadPinCode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tmTemperature = new System.Windows.Forms.ToolStripMenuItem();
            this.tmTemperatureQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tmTemperatureParaQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tmTemperatureParaSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tmElevator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsInstepTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tmSpecialQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tmSpecialOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tmSpecialClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tmReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryWarrant = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeviceSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemoryManager = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTxcode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAttendEntrance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPatrolEntrance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConsumeEntance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCarEntance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuConsumeSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCarSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryTerminal2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenDoor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReplaceTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tmSetTimeArea = new System.Windows.Forms.ToolStripMenuItem();
            this.tmCopyTimeArea = new System.Windows.Forms.ToolStripMenuItem();
            this.tmParseTimeArea = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.tmTeamSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tmTeamCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmTeamPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReNameTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReNameDoor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReNameReader = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteSelectNodeDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeviceGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sPb = new System.Windows.Forms.ToolStripProgressBar();
            this.sPbNum = new System.Windows.Forms.ToolStripProgressBar();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.tvData = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.txtSearchInfo = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlResult = new System.Windows.Forms.Panel();
            this.picMark = new System.Windows.Forms.PictureBox();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.rtErrorReport = new System.Windows.Forms.RichTextBox();
            this.gbWatch = new System.Windows.Forms.GroupBox();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.colCardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoorNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReaderNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperaResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnControl = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.pnlTools = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.btnStopComm = new System.Windows.Forms.Button();
            this.btnCloseInfo = new System.Windows.Forms.Button();
            this.chkOften = new System.Windows.Forms.CheckBox();
            this.chkBatch = new System.Windows.Forms.CheckBox();
            this.chkDot = new System.Windows.Forms.CheckBox();
            this.btnInstepWarrant = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnToOld = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip1.SuspendLayout();
            this.cmTreeMenu.SuspendLayout();
            this.cmMonitorMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMark)).BeginInit();
            this.gbWatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.pnlTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSystem,
            this.tmAccountManager,
            this.tmController,
            this.mnuCommunication,
            this.mnuBatchOperation,
            this.mnu1111,
            this.tmReport,
            this.mnuTools,
            this.tmHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.DoubleClick += new System.EventHandler(this.menuStrip1_DoubleClick);
            // 
            // cmTreeMenu
            // 
            this.cmTreeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQueryTerminal2,
            this.mnuOpenDoor,
            this.mnuReplaceTerminal,
            this.toolStripSeparator19,
            this.tmSetTimeArea,
            this.tmCopyTimeArea,
            this.tmParseTimeArea,
            this.toolStripSeparator20,
            this.tmTeamSet,
            this.tmTeamCopy,
            this.tmTeamPaste,
            this.toolStripSeparator21,
            this.mnuReNameTerminal,
            this.mnuReNameDoor,
            this.mnuReNameReader,
            this.mnuDeleteSelectNodeDepartment,
            this.toolStripSeparator22,
            this.mnuDeviceGroup});
            this.cmTreeMenu.Name = "cmTreeMenu";
            // 
            // cmMonitorMenu
            // 
            this.cmMonitorMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMonitor});
            this.cmMonitorMenu.Name = "cmMonitorMenu";
            // 
            // mnuSystem
            // 
            this.mnuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.mnuDataBaseManager,
            this.mnuUser,
            this.mnuOptions,
            this.toolStripSeparator1,
            this.mnuImportData,
            this.mnuHistory,
            this.toolStripSeparator2,
            this.tmSwitchVersion});
            this.mnuSystem.Name = "mnuSystem";
            this.mnuSystem.Text = "系统管理";
            // 
            // mnuDataBaseManager
            // 
            this.mnuDataBaseManager.Name = "mnuDataBaseManager";
            this.mnuDataBaseManager.Text = "数据库管理";
            this.mnuDataBaseManager.Click += new System.EventHandler(this.mnuDataBaseManager_Click);
            // 
            // mnuUser
            // 
            this.mnuUser.Name = "mnuUser";
            this.mnuUser.Text = "操作员管理";
            this.mnuUser.Click += new System.EventHandler(this.mnuUser_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Text = "系统参数设置";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mnuImportData
            // 
            this.mnuImportData.Name = "mnuImportData";
            this.mnuImportData.Text = "导入数据";
            this.mnuImportData.Click += new System.EventHandler(this.mnuImportData_Click);
            // 
            // mnuHistory
            // 
            this.mnuHistory.Name = "mnuHistory";
            this.mnuHistory.Text = "历史记录";
            this.mnuHistory.Click += new System.EventHandler(this.mnuHistory_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tmSwitchVersion
            // 
            this.tmSwitchVersion.Name = "tmSwitchVersion";
            this.tmSwitchVersion.Text = "切换版本";
            this.tmSwitchVersion.Click += new System.EventHandler(this.tmSwitchVersion_Click);
            // 
            // tmAccountManager
            // 
            this.tmAccountManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEmployee,
            this.mnuEmployeeList,
            this.mnuDepartment,
            this.mnuGetCardID,
            this.mnuReadCPUCard,
            this.mnuImportAccount,
            this.mnuImportAccount2013,
            this.mnuConvertDepartment,
            this.toolStripSeparator3,
            this.mnuCardType,
            this.mnuSetDevice,
            this.mnuBatchEmployee,
            this.toolStripSeparator4,
            this.mnuLocateEmployee,
            this.mnuQueryCardInfo,
            this.mnuPersonGroup});
            this.tmAccountManager.Name = "tmAccountManager";
            this.tmAccountManager.Text = "人事管理";
            // 
            // mnuImportAccount
            // 
            this.mnuImportAccount.Name = "mnuImportAccount";
            this.mnuImportAccount.Text = "导入人员信息";
            this.mnuImportAccount.Click += new System.EventHandler(this.mnuImportAccount_Click);
            // 
            // mnuImportAccount2013
            // 
            this.mnuImportAccount2013.Name = "mnuImportAccount2013";
            this.mnuImportAccount2013.Text = "导入花名册";
            this.mnuImportAccount2013.Click += new System.EventHandler(this.mnuImportAccount2013_Click);
            // 
            // mnuConvertDepartment
            // 
            this.mnuConvertDepartment.Name = "mnuConvertDepartment";
            this.mnuConvertDepartment.Text = "部门转换";
            this.mnuConvertDepartment.Click += new System.EventHandler(this.mnuConvertDepartment_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // mnuCardType
            // 
            this.mnuCardType.Name = "mnuCardType";
            this.mnuCardType.Text = "卡类设置";
            this.mnuCardType.Click += new System.EventHandler(this.mnuCardType_Click);
            // 
            // mnuEmployee
            // 
            this.mnuEmployee.Name = "mnuEmployee";
            this.mnuEmployee.Text = "人员登记";
            this.mnuEmployee.Click += new System.EventHandler(this.mnuEmployee_Click);
            // 
            // mnuEmployeeList
            // 
            this.mnuEmployeeList.Name = "mnuEmployeeList";
            this.mnuEmployeeList.Text = "人员列表";
            this.mnuEmployeeList.Click += new System.EventHandler(this.mnuEmployeeList_Click);
            // 
            // mnuDepartment
            // 
            this.mnuDepartment.Name = "mnuDepartment";
            this.mnuDepartment.Text = "部门管理";
            this.mnuDepartment.Click += new System.EventHandler(this.mnuDepartment_Click);
            // 
            // mnuGetCardID
            // 
            this.mnuGetCardID.Name = "mnuGetCardID";
            this.mnuGetCardID.Text = "批量发卡";
            this.mnuGetCardID.Click += new System.EventHandler(this.mnuGetCardID_Click);
            // 
            // mnuReadCPUCard
            // 
            this.mnuReadCPUCard.Name = "mnuReadCPUCard";
            this.mnuReadCPUCard.Text = "读CPU卡";
            this.mnuReadCPUCard.Click += new System.EventHandler(this.mnuReadCPUCard_Click);
            // 
            // mnuWarrantSet
            // 
            this.mnuWarrantSet.Name = "mnuWarrantSet";
            this.mnuWarrantSet.Text = "权限设置";
            this.mnuWarrantSet.Click += new System.EventHandler(this.mnuWarrantSet_Click);
            // 
            // mnuTerminalExpand
            // 
            this.mnuTerminalExpand.Name = "mnuTerminalExpand";
            this.mnuTerminalExpand.Text = "控制器扩展功能";
            this.mnuTerminalExpand.Click += new System.EventHandler(this.mnuTerminalExpand_Click);
            // 
            // mnuTerminalBatch
            // 
            this.mnuTerminalBatch.Name = "mnuTerminalBatch";
            this.mnuTerminalBatch.Text = "批量设置门信息";
            this.mnuTerminalBatch.Click += new System.EventHandler(this.mnuTerminalBatch_Click);
            // 
            // mnuSetDevice
            // 
            this.mnuSetDevice.Name = "mnuSetDevice";
            this.mnuSetDevice.Text = "发卡设备设置";
            this.mnuSetDevice.Click += new System.EventHandler(this.mnuSetDevice_Click);
            // 
            // mnuBatchEmployee
            // 
            this.mnuBatchEmployee.Name = "mnuBatchEmployee";
            this.mnuBatchEmployee.Text = "批量登记人员";
            this.mnuBatchEmployee.Click += new System.EventHandler(this.mnuBatchEmployee_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // mnuLocateEmployee
            // 
            this.mnuLocateEmployee.Name = "mnuLocateEmployee";
            this.mnuLocateEmployee.Text = "查找人员";
            this.mnuLocateEmployee.Click += new System.EventHandler(this.mnuLocateEmployee_Click);
            // 
            // mnuQueryCardInfo
            // 
            this.mnuQueryCardInfo.Name = "mnuQueryCardInfo";
            this.mnuQueryCardInfo.Text = "卡号信息查询";
            this.mnuQueryCardInfo.Click += new System.EventHandler(this.mnuQueryCardInfo_Click);
            // 
            // mnuPersonGroup
            // 
            this.mnuPersonGroup.Name = "mnuPersonGroup";
            this.mnuPersonGroup.Text = "人员分组";
            this.mnuPersonGroup.Click += new System.EventHandler(this.mnuPersonGroup_Click);
            // 
            // tmController
            // 
            this.tmController.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQueryTerminal,
            this.mnuWarrantSet,
            this.mnuTerminalExpand,
            this.mnuTerminalBatch,
            this.toolStripSeparator5,
            this.mnuTimeSetting,
            this.mnuExpandTimeSetting,
            this.mnuHoliday,
            this.mnuDeadline,
            this.toolStripSeparator6,
            this.mnuFirstCard,
            this.mnuDuress,
            this.mnuSuperOpenPwdSetting,
            this.mnuOftenSetting,
            this.toolStripSeparator7,
            this.mnuWarnSetting,
            this.mnuWarnSetting2,
            this.mnuProfController,
            this.toolStripSeparator8,
            this.tmDeviceJoin,
            this.tmVideoCard,
            this.mnuElecMap,
            this.tmGroup7202});
            this.tmController.Name = "tmController";
            this.tmController.Text = "控制器管理";
            // 
            // mnuQueryTerminal
            // 
            this.mnuQueryTerminal.Name = "mnuQueryTerminal";
            this.mnuQueryTerminal.Text = "查找控制器";
            this.mnuQueryTerminal.Click += new System.EventHandler(this.mnuQueryTerminal_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // mnuTimeSetting
            // 
            this.mnuTimeSetting.Name = "mnuTimeSetting";
            this.mnuTimeSetting.Text = "时段设置";
            this.mnuTimeSetting.Click += new System.EventHandler(this.mnuTimeSetting_Click);
            // 
            // mnuExpandTimeSetting
            // 
            this.mnuExpandTimeSetting.Name = "mnuExpandTimeSetting";
            this.mnuExpandTimeSetting.Text = "扩展时段设置";
            this.mnuExpandTimeSetting.Click += new System.EventHandler(this.mnuExpandTimeSetting_Click);
            // 
            // mnuHoliday
            // 
            this.mnuHoliday.Name = "mnuHoliday";
            this.mnuHoliday.Text = "节假日设置";
            this.mnuHoliday.Click += new System.EventHandler(this.mnuHoliday_Click);
            // 
            // mnuDeadline
            // 
            this.mnuDeadline.Name = "mnuDeadline";
            this.mnuDeadline.Text = "有效期设置";
            this.mnuDeadline.Click += new System.EventHandler(this.mnuDeadline_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // mnuFirstCard
            // 
            this.mnuFirstCard.Name = "mnuFirstCard";
            this.mnuFirstCard.Text = "首卡设置";
            this.mnuFirstCard.Click += new System.EventHandler(this.mnuFirstCard_Click);
            // 
            // mnuDuress
            // 
            this.mnuDuress.Name = "mnuDuress";
            this.mnuDuress.Text = "胁迫卡设置";
            this.mnuDuress.Click += new System.EventHandler(this.mnuDuress_Click);
            // 
            // mnuSuperOpenPwdSetting
            // 
            this.mnuSuperOpenPwdSetting.Name = "mnuSuperOpenPwdSetting";
            this.mnuSuperOpenPwdSetting.Text = "超级开门密码设置";
            this.mnuSuperOpenPwdSetting.Click += new System.EventHandler(this.mnuSuperOpenPwdSetting_Click);
            // 
            // mnuOftenSetting
            // 
            this.mnuOftenSetting.Name = "mnuOftenSetting";
            this.mnuOftenSetting.Text = "常开设置";
            this.mnuOftenSetting.Click += new System.EventHandler(this.mnuOftenSetting_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // mnuWarnSetting
            // 
            this.mnuWarnSetting.Name = "mnuWarnSetting";
            this.mnuWarnSetting.Text = "报警设置";
            this.mnuWarnSetting.Click += new System.EventHandler(this.mnuWarnSetting2_Click);
            // 
            // mnuWarnSetting2
            // 
            this.mnuWarnSetting2.Name = "mnuWarnSetting2";
            this.mnuWarnSetting2.Text = "门报警设置";
            this.mnuWarnSetting2.Click += new System.EventHandler(this.mnuWarnSetting2_Click);
            // 
            // mnuProfController
            // 
            this.mnuProfController.Name = "mnuProfController";
            this.mnuProfController.Text = "控制器概况";
            this.mnuProfController.Click += new System.EventHandler(this.mnuProfController_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // tmDeviceJoin
            // 
            this.tmDeviceJoin.Name = "tmDeviceJoin";
            this.tmDeviceJoin.Text = "设备联动设置";
            this.tmDeviceJoin.Click += new System.EventHandler(this.tmDeviceJoin_Click);
            // 
            // tmVideoCard
            // 
            this.tmVideoCard.Name = "tmVideoCard";
            this.tmVideoCard.Text = "视频卡设置";
            this.tmVideoCard.Click += new System.EventHandler(this.tmVideoCard_Click);
            // 
            // mnuElecMap
            // 
            this.mnuElecMap.Name = "mnuElecMap";
            this.mnuElecMap.Text = "电子地图";
            this.mnuElecMap.Click += new System.EventHandler(this.mnuElecMap_Click);
            // 
            // tmGroup7202
            // 
            this.tmGroup7202.Name = "tmGroup7202";
            this.tmGroup7202.Text = "组队开门设置";
            this.tmGroup7202.Click += new System.EventHandler(this.tmGroup7202_Click);
            // 
            // mnuCommunication
            // 
            this.mnuCommunication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.mnuCallTerminal,
            this.mnuUploadTimernal,
            this.mnuInstepTerminal,
            this.mnuInitTerminal,
            this.toolStripSeparator9,
            this.mnuQueryTime,
            this.mnuQueryDataCount,
            this.mnuReceiveData,
            this.mnuReceiveDataTopN,
            this.mnuClearData,
            this.toolStripSeparator10,
            this.mnuInstepWarrant,
            this.mnuWarrantInstep,
            this.tmInstepWarrantOften,
            this.toolStripSeparator11,
            this.mnuLed,
            this.mnuLock,
            this.mnuReset});
            this.mnuCommunication.Name = "mnuCommunication";
            this.mnuCommunication.Text = "通讯";
            // 
            // mnuCallTerminal
            // 
            this.mnuCallTerminal.Name = "mnuCallTerminal";
            this.mnuCallTerminal.Text = "读取控制器信息";
            this.mnuCallTerminal.Click += new System.EventHandler(this.mnuCallTerminal_Click);
            // 
            // mnuUploadTimernal
            // 
            this.mnuUploadTimernal.Name = "mnuUploadTimernal";
            this.mnuUploadTimernal.Text = "上传控制器信息";
            this.mnuUploadTimernal.Click += new System.EventHandler(this.mnuUploadTimernal_Click);
            // 
            // mnuInstepTerminal
            // 
            this.mnuInstepTerminal.Name = "mnuInstepTerminal";
            this.mnuInstepTerminal.Text = "下载控制器参数";
            this.mnuInstepTerminal.Click += new System.EventHandler(this.mnuInstepTerminal_Click);
            // 
            // mnuInitTerminal
            // 
            this.mnuInitTerminal.Name = "mnuInitTerminal";
            this.mnuInitTerminal.Text = "初始化控制器";
            this.mnuInitTerminal.Click += new System.EventHandler(this.mnuInitTerminal_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // mnuQueryTime
            // 
            this.mnuQueryTime.Name = "mnuQueryTime";
            this.mnuQueryTime.Text = "查询控制器时间";
            this.mnuQueryTime.Click += new System.EventHandler(this.mnuQueryTime_Click);
            // 
            // mnuQueryDataCount
            // 
            this.mnuQueryDataCount.Name = "mnuQueryDataCount";
            this.mnuQueryDataCount.Text = "查询记录数";
            this.mnuQueryDataCount.Click += new System.EventHandler(this.mnuQueryDataCount_Click);
            // 
            // mnuReceiveData
            // 
            this.mnuReceiveData.Name = "mnuReceiveData";
            this.mnuReceiveData.Text = "采集数据";
            this.mnuReceiveData.Click += new System.EventHandler(this.mnuReceiveData_Click);
            // 
            // mnuReceiveDataTopN
            // 
            this.mnuReceiveDataTopN.Name = "mnuReceiveDataTopN";
            this.mnuReceiveDataTopN.Text = "采集指定记录";
            this.mnuReceiveDataTopN.Click += new System.EventHandler(this.mnuReceiveDataTopN_Click);
            // 
            // mnuClearData
            // 
            this.mnuClearData.Name = "mnuClearData";
            this.mnuClearData.Text = "清除记录";
            this.mnuClearData.Click += new System.EventHandler(this.mnuClearData_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // mnuInstepWarrant
            // 
            this.mnuInstepWarrant.Name = "mnuInstepWarrant";
            this.mnuInstepWarrant.Text = "同步权限";
            this.mnuInstepWarrant.Click += new System.EventHandler(this.mnuInstepWarrant_Click);
            // 
            // mnuWarrantInstep
            // 
            this.mnuWarrantInstep.Name = "mnuWarrantInstep";
            this.mnuWarrantInstep.Text = "按门同步权限";
            this.mnuWarrantInstep.Click += new System.EventHandler(this.mnuWarrantInstep_Click);
            // 
            // tmInstepWarrantOften
            // 
            this.tmInstepWarrantOften.Name = "tmInstepWarrantOften";
            this.tmInstepWarrantOften.Text = "长连接同步权限";
            this.tmInstepWarrantOften.Click += new System.EventHandler(this.tmInstepWarrantOften_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // mnuLed
            // 
            this.mnuLed.Name = "mnuLed";
            this.mnuLed.Text = "条屏显示";
            this.mnuLed.Click += new System.EventHandler(this.mnuLed_Click);
            // 
            // mnuLock
            // 
            this.mnuLock.Name = "mnuLock";
            this.mnuLock.Text = "锁定控制器";
            this.mnuLock.Visible = false;
            this.mnuLock.Click += new System.EventHandler(this.mnuLock_Click);
            // 
            // mnuReset
            // 
            this.mnuReset.Name = "mnuReset";
            this.mnuReset.Text = "复位控制器";
            this.mnuReset.Visible = false;
            this.mnuReset.Click += new System.EventHandler(this.mnuReset_Click);
            // 
            // mnuBatchOperation
            // 
            this.mnuBatchOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.mnuInstepTimeBatch,
            this.mnuInstepWarrantBatch,
            this.tmInstepWarrantBatchOften,
            this.mnuReceiveDataBatch,
            this.toolStripSeparator12,
            this.mnuEnabledAutoGiveBatch,
            this.mnuUnabledAutoGiveBatch,
            this.toolStripSeparator13,
            this.mnuLedBatch,
            this.tmPinCodeBatch});
            this.mnuBatchOperation.Name = "mnuBatchOperation";
            this.mnuBatchOperation.Text = "批量操作";
            // 
            // mnuInstepTimeBatch
            // 
            this.mnuInstepTimeBatch.Name = "mnuInstepTimeBatch";
            this.mnuInstepTimeBatch.Text = "批量校准时间";
            this.mnuInstepTimeBatch.Click += new System.EventHandler(this.mnuInstepTimeBatch_Click);
            // 
            // mnuInstepWarrantBatch
            // 
            this.mnuInstepWarrantBatch.Name = "mnuInstepWarrantBatch";
            this.mnuInstepWarrantBatch.Text = "批量同步权限";
            this.mnuInstepWarrantBatch.Click += new System.EventHandler(this.mnuInstepWarrantBatch_Click);
            // 
            // tmInstepWarrantBatchOften
            // 
            this.tmInstepWarrantBatchOften.Name = "tmInstepWarrantBatchOften";
            this.tmInstepWarrantBatchOften.Text = "批量长连接同步权限";
            this.tmInstepWarrantBatchOften.Click += new System.EventHandler(this.tmInstepWarrantBatchOften_Click);
            // 
            // mnuReceiveDataBatch
            // 
            this.mnuReceiveDataBatch.Name = "mnuReceiveDataBatch";
            this.mnuReceiveDataBatch.Text = "批量采集数据";
            this.mnuReceiveDataBatch.Click += new System.EventHandler(this.mnuReceiveDataBatch_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // mnuEnabledAutoGiveBatch
            // 
            this.mnuEnabledAutoGiveBatch.Name = "mnuEnabledAutoGiveBatch";
            this.mnuEnabledAutoGiveBatch.Text = "批量开启主动发起";
            this.mnuEnabledAutoGiveBatch.Click += new System.EventHandler(this.mnuEnabledAutoGiveBatch_Click);
            // 
            // mnuUnabledAutoGiveBatch
            // 
            this.mnuUnabledAutoGiveBatch.Name = "mnuUnabledAutoGiveBatch";
            this.mnuUnabledAutoGiveBatch.Text = "批量关闭主动发起";
            this.mnuUnabledAutoGiveBatch.Click += new System.EventHandler(this.mnuUnabledAutoGiveBatch_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // mnuLedBatch
            // 
            this.mnuLedBatch.Name = "mnuLedBatch";
            this.mnuLedBatch.Text = "批量条屏显示";
            this.mnuLedBatch.Click += new System.EventHandler(this.mnuLedBatch_Click);
            // 
            // tmPinCodeBatch
            // 
            this.tmPinCodeBatch.Name = "tmPinCodeBatch";
            this.tmPinCodeBatch.Text = "批量下载密码键盘";
            this.tmPinCodeBatch.Click += new System.EventHandler(this.tmPinCodeBatch_Click);
            // 
            // mnu1111
            // 
            this.mnu1111.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.mnuEnabledAutoGive,
            this.mnuUnabledAutoGive,
            this.mnuQueryOfflineCardCount,
            this.mnuQueryOfflineWarrant,
            this.toolStripSeparator14,
            this.tmReadWarrantFromHard,
            this.tmClearWarrantInHard,
            this.bmClearWarrantInDB,
            this.mnuClearDuressCard,
            this.toolStripSeparator15,
            this.mnuDeviceRestart,
            this.tmPinCode,
            this.tmReadPinCode,
            this.toolStripSeparator16,
            this.tmTemperature,
            this.tmElevator});
            this.mnu1111.Name = "mnu1111";
            this.mnu1111.Text = "高级功能";
            // 
            // mnuEnabledAutoGive
            // 
            this.mnuEnabledAutoGive.Name = "mnuEnabledAutoGive";
            this.mnuEnabledAutoGive.Text = "开启主动发起";
            this.mnuEnabledAutoGive.Click += new System.EventHandler(this.mnuEnabledAutoGive_Click);
            // 
            // mnuUnabledAutoGive
            // 
            this.mnuUnabledAutoGive.Name = "mnuUnabledAutoGive";
            this.mnuUnabledAutoGive.Text = "关闭主动发起";
            this.mnuUnabledAutoGive.Click += new System.EventHandler(this.mnuUnabledAutoGive_Click);
            // 
            // mnuQueryOfflineCardCount
            // 
            this.mnuQueryOfflineCardCount.Name = "mnuQueryOfflineCardCount";
            this.mnuQueryOfflineCardCount.Text = "查询离线卡数";
            this.mnuQueryOfflineCardCount.Click += new System.EventHandler(this.mnuQueryOfflineCardCount_Click);
            // 
            // mnuQueryOfflineWarrant
            // 
            this.mnuQueryOfflineWarrant.Name = "mnuQueryOfflineWarrant";
            this.mnuQueryOfflineWarrant.Text = "读取离线权限";
            this.mnuQueryOfflineWarrant.Click += new System.EventHandler(this.mnuQueryOfflineWarrant_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // tmReadWarrantFromHard
            // 
            this.tmReadWarrantFromHard.Name = "tmReadWarrantFromHard";
            this.tmReadWarrantFromHard.Text = "读取控制器内权限";
            this.tmReadWarrantFromHard.Click += new System.EventHandler(this.tmReadWarrantFromHard_Click);
            // 
            // tmClearWarrantInHard
            // 
            this.tmClearWarrantInHard.Name = "tmClearWarrantInHard";
            this.tmClearWarrantInHard.Text = "清除控制器内权限";
            this.tmClearWarrantInHard.Click += new System.EventHandler(this.tmClearWarrantInHard_Click);
            // 
            // bmClearWarrantInDB
            // 
            this.bmClearWarrantInDB.Name = "bmClearWarrantInDB";
            this.bmClearWarrantInDB.Text = "清除数据库内权限";
            this.bmClearWarrantInDB.Click += new System.EventHandler(this.bmClearWarrantInDB_Click);
            // 
            // mnuClearDuressCard
            // 
            this.mnuClearDuressCard.Name = "mnuClearDuressCard";
            this.mnuClearDuressCard.Text = "清除胁迫卡";
            this.mnuClearDuressCard.Click += new System.EventHandler(this.mnuClearDuressCard_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // mnuDeviceRestart
            // 
            this.mnuDeviceRestart.Name = "mnuDeviceRestart";
            this.mnuDeviceRestart.Text = "网络模块远程复位";
            this.mnuDeviceRestart.Click += new System.EventHandler(this.mnuDeviceRestart_Click);
            // 
            // tmPinCode
            // 
            this.tmPinCode.Name = "tmPinCode";
            this.tmPinCode.Text = "下载密码键盘";
            this.tmPinCode.Click += new System.EventHandler(this.tmPinCode_Click);
            // 
            // tmReadPinCode
            // 
            this.tmReadPinCode.Name = "tmReadPinCode";
            this.tmReadPinCode.Text = "读取密码键盘";
            this.tmReadPinCode.Click += new System.EventHandler(this.tmReadPinCode_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            // 
            // tmTemperature
            // 
            this.tmTemperature.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.tmTemperatureQuery,
            this.tmTemperatureParaQuery,
            this.tmTemperatureParaSet});
            this.tmTemperature.Name = "tmTemperature";
            this.tmTemperature.Text = "温控";
            // 
            // tmTemperatureQuery
            // 
            this.tmTemperatureQuery.Name = "tmTemperatureQuery";
            this.tmTemperatureQuery.Text = "查询温度";
            this.tmTemperatureQuery.Click += new System.EventHandler(this.tmTemperatureQuery_Click);
            // 
            // tmTemperatureParaQuery
            // 
            this.tmTemperatureParaQuery.Name = "tmTemperatureParaQuery";
            this.tmTemperatureParaQuery.Text = "查询温控参数";
            this.tmTemperatureParaQuery.Click += new System.EventHandler(this.tmTemperatureParaQuery_Click);
            // 
            // tmTemperatureParaSet
            // 
            this.tmTemperatureParaSet.Name = "tmTemperatureParaSet";
            this.tmTemperatureParaSet.Text = "设置温控参数";
            this.tmTemperatureParaSet.Click += new System.EventHandler(this.tmTemperatureParaSet_Click);
            // 
            // tmElevator
            // 
            this.tmElevator.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.tsInstepTime,
            this.tmSpecialQuery,
            this.tmSpecialOpen,
            this.tmSpecialClose});
            this.tmElevator.Name = "tmElevator";
            this.tmElevator.Text = "智能梯控";
            // 
            // tsInstepTime
            // 
            this.tsInstepTime.Name = "tsInstepTime";
            this.tsInstepTime.Text = "时间点设置";
            this.tsInstepTime.Click += new System.EventHandler(this.tsInstepTime_Click);
            // 
            // tmSpecialQuery
            // 
            this.tmSpecialQuery.Name = "tmSpecialQuery";
            this.tmSpecialQuery.Text = "特殊状态查询";
            this.tmSpecialQuery.Click += new System.EventHandler(this.tmSpecialQuery_Click);
            // 
            // tmSpecialOpen
            // 
            this.tmSpecialOpen.Name = "tmSpecialOpen";
            this.tmSpecialOpen.Text = "特殊开启";
            this.tmSpecialOpen.Click += new System.EventHandler(this.tmSpecialOpen_Click);
            // 
            // tmSpecialClose
            // 
            this.tmSpecialClose.Name = "tmSpecialClose";
            this.tmSpecialClose.Text = "特殊关闭";
            this.tmSpecialClose.Click += new System.EventHandler(this.tmSpecialClose_Click);
            // 
            // tmReport
            // 
            this.tmReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.mnuQueryData,
            this.mnuQueryWarrant});
            this.tmReport.Name = "tmReport";
            this.tmReport.Text = "查询报表";
            // 
            // mnuQueryData
            // 
            this.mnuQueryData.Name = "mnuQueryData";
            this.mnuQueryData.Text = "记录查询";
            this.mnuQueryData.Click += new System.EventHandler(this.mnuQueryData_Click);
            // 
            // mnuQueryWarrant
            // 
            this.mnuQueryWarrant.Name = "mnuQueryWarrant";
            this.mnuQueryWarrant.Text = "权限查询";
            this.mnuQueryWarrant.Click += new System.EventHandler(this.mnuQueryWarrant_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.mnuDeviceSetting,
            this.mnuMemoryManager,
            this.toolStripSeparator17,
            this.mnuAttendEntrance,
            this.mnuPatrolEntrance,
            this.mnuConsumeEntance,
            this.mnuCarEntance,
            this.mnuMessage,
            this.toolStripSeparator18,
            this.mnuConsumeSetup,
            this.mnuCarSetup});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Text = "工具";
            // 
            // mnuDeviceSetting
            // 
            this.mnuDeviceSetting.Name = "mnuDeviceSetting";
            this.mnuDeviceSetting.Text = "网络设备设置";
            this.mnuDeviceSetting.Click += new System.EventHandler(this.mnuDeviceSetting_Click);
            // 
            // mnuMemoryManager
            // 
            this.mnuMemoryManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.mnuTxcode,
            this.mnuMemory});
            this.mnuMemoryManager.Name = "mnuMemoryManager";
            this.mnuMemoryManager.Text = "板卡指令管理";
            // 
            // mnuTxcode
            // 
            this.mnuTxcode.Name = "mnuTxcode";
            this.mnuTxcode.Text = "指令设置";
            this.mnuTxcode.Click += new System.EventHandler(this.mnuTxcode_Click);
            // 
            // mnuMemory
            // 
            this.mnuMemory.Name = "mnuMemory";
            this.mnuMemory.Text = "存储指令设置";
            this.mnuMemory.Click += new System.EventHandler(this.mnuMemory_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            // 
            // mnuAttendEntrance
            // 
            this.mnuAttendEntrance.Name = "mnuAttendEntrance";
            this.mnuAttendEntrance.Text = "考勤管理";
            this.mnuAttendEntrance.Click += new System.EventHandler(this.mnuAttendEntrance_Click);
            // 
            // mnuPatrolEntrance
            // 
            this.mnuPatrolEntrance.Name = "mnuPatrolEntrance";
            this.mnuPatrolEntrance.Text = "巡更管理";
            this.mnuPatrolEntrance.Click += new System.EventHandler(this.mnuPatrolEntrance_Click);
            // 
            // mnuConsumeEntance
            // 
            this.mnuConsumeEntance.Name = "mnuConsumeEntance";
            this.mnuConsumeEntance.Text = "消费管理";
            this.mnuConsumeEntance.Click += new System.EventHandler(this.mnuConsumeEntance_Click);
            // 
            // mnuCarEntance
            // 
            this.mnuCarEntance.Name = "mnuCarEntance";
            this.mnuCarEntance.Text = "停车场管理";
            this.mnuCarEntance.Click += new System.EventHandler(this.mnuCarEntance_Click);
            // 
            // mnuMessage
            // 
            this.mnuMessage.Name = "mnuMessage";
            this.mnuMessage.Text = "短信管理";
            this.mnuMessage.Click += new System.EventHandler(this.mnuMessage_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            // 
            // mnuConsumeSetup
            // 
            this.mnuConsumeSetup.Name = "mnuConsumeSetup";
            this.mnuConsumeSetup.Text = "消费模块路径设置";
            this.mnuConsumeSetup.Click += new System.EventHandler(this.mnuConsumeSetup_Click);
            // 
            // mnuCarSetup
            // 
            this.mnuCarSetup.Name = "mnuCarSetup";
            this.mnuCarSetup.Text = "停车场模块路径设置";
            this.mnuCarSetup.Click += new System.EventHandler(this.mnuCarSetup_Click);
            // 
            // tmHelp
            // 
            this.tmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.mnuHelp,
            this.tsmVersion,
            this.mnuAbout});
            this.tmHelp.Name = "tmHelp";
            this.tmHelp.Text = "帮助";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "帮助文档";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // tsmVersion
            // 
            this.tsmVersion.Name = "tsmVersion";
            this.tsmVersion.Text = "版本信息";
            this.tsmVersion.Click += new System.EventHandler(this.tsmVersion_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Text = "关于";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuQueryTerminal2
            // 
            this.mnuQueryTerminal2.Name = "mnuQueryTerminal2";
            this.mnuQueryTerminal2.Text = "查找控制器";
            this.mnuQueryTerminal2.Click += new System.EventHandler(this.mnuQueryTerminal2_Click);
            // 
            // mnuOpenDoor
            // 
            this.mnuOpenDoor.Name = "mnuOpenDoor";
            this.mnuOpenDoor.Text = "远程开门";
            this.mnuOpenDoor.Click += new System.EventHandler(this.mnuOpenDoor_Click);
            // 
            // mnuReplaceTerminal
            // 
            this.mnuReplaceTerminal.Name = "mnuReplaceTerminal";
            this.mnuReplaceTerminal.Text = "更换控制器";
            this.mnuReplaceTerminal.Click += new System.EventHandler(this.mnuReplaceTerminal_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            // 
            // tmSetTimeArea
            // 
            this.tmSetTimeArea.Name = "tmSetTimeArea";
            this.tmSetTimeArea.Text = "控制器时段设置";
            this.tmSetTimeArea.Click += new System.EventHandler(this.tmSetTimeArea_Click);
            // 
            // tmCopyTimeArea
            // 
            this.tmCopyTimeArea.Name = "tmCopyTimeArea";
            this.tmCopyTimeArea.Text = "复制时段";
            this.tmCopyTimeArea.Click += new System.EventHandler(this.tmCopyTimeArea_Click);
            // 
            // tmParseTimeArea
            // 
            this.tmParseTimeArea.Name = "tmParseTimeArea";
            this.tmParseTimeArea.Text = "粘贴时段";
            this.tmParseTimeArea.Enabled = false;
            this.tmParseTimeArea.Click += new System.EventHandler(this.tmParseTimeArea_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            // 
            // tmTeamSet
            // 
            this.tmTeamSet.Name = "tmTeamSet";
            this.tmTeamSet.Text = "组队设置";
            this.tmTeamSet.Click += new System.EventHandler(this.tmTeamSet_Click);
            // 
            // tmTeamCopy
            // 
            this.tmTeamCopy.Name = "tmTeamCopy";
            this.tmTeamCopy.Text = "复制组队";
            this.tmTeamCopy.Click += new System.EventHandler(this.tmTeamCopy_Click);
            // 
            // tmTeamPaste
            // 
            this.tmTeamPaste.Name = "tmTeamPaste";
            this.tmTeamPaste.Text = "粘贴组队";
            this.tmTeamPaste.Visible = false;
            this.tmTeamPaste.Click += new System.EventHandler(this.tmTeamPaste_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            // 
            // mnuReNameTerminal
            // 
            this.mnuReNameTerminal.Name = "mnuReNameTerminal";
            this.mnuReNameTerminal.Text = "重命名控制器";
            this.mnuReNameTerminal.Click += new System.EventHandler(this.mnuReNameTerminal_Click);
            // 
            // mnuReNameDoor
            // 
            this.mnuReNameDoor.Name = "mnuReNameDoor";
            this.mnuReNameDoor.Text = "重命名门";
            this.mnuReNameDoor.Click += new System.EventHandler(this.mnuReNameDoor_Click);
            // 
            // mnuReNameReader
            // 
            this.mnuReNameReader.Name = "mnuReNameReader";
            this.mnuReNameReader.Text = "重命名读头";
            this.mnuReNameReader.Click += new System.EventHandler(this.mnuReNameReader_Click);
            // 
            // mnuDeleteSelectNodeDepartment
            // 
            this.mnuDeleteSelectNodeDepartment.Name = "mnuDeleteSelectNodeDepartment";
            this.mnuDeleteSelectNodeDepartment.Text = "删除选定节点";
            this.mnuDeleteSelectNodeDepartment.Click += new System.EventHandler(this.mnuDeleteSelectNodeDepartment_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            // 
            // mnuDeviceGroup
            // 
            this.mnuDeviceGroup.Name = "mnuDeviceGroup";
            this.mnuDeviceGroup.Text = "设备分组";
            this.mnuDeviceGroup.Click += new System.EventHandler(this.mnuDeviceGroup_Click);
            // 
            // mnuMonitor
            // 
            this.mnuMonitor.Name = "mnuMonitor";
            this.mnuMonitor.Text = "开始监控";
            this.mnuMonitor.Click += new System.EventHandler(this.mnuMonitor_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sPb,
            this.sPbNum});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // sPb
            // 
            this.sPb.Name = "sPb";
            this.sPb.Size = new System.Drawing.Size(120, 16);
            this.sPb.ToolTipText = "重新连接等待";
            // 
            // sPbNum
            // 
            this.sPbNum.Name = "sPbNum";
            this.sPbNum.Size = new System.Drawing.Size(300, 16);
            this.sPbNum.ToolTipText = "通讯进度";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.tvData);
            this.pnlLeft.Controls.Add(this.pnlSearch);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 25);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(240, 653);
            this.pnlLeft.TabIndex = 1;
            // 
            // tvData
            // 
            this.tvData.CheckBoxes = true;
            this.tvData.ContextMenuStrip = this.cmTreeMenu;
            this.tvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvData.HideSelection = false;
            this.tvData.ImageList = this.imageList1;
            this.tvData.LabelEdit = true;
            this.tvData.Location = new System.Drawing.Point(0, 32);
            this.tvData.Name = "tvData";
            this.tvData.Size = new System.Drawing.Size(240, 621);
            this.tvData.TabIndex = 1;
            this.tvData.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterCheck);
            this.tvData.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvData_AfterLabelEdit);
            this.tvData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvData_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            foreach (System.Drawing.Color xColor in new System.Drawing.Color[] {
                System.Drawing.Color.SteelBlue,
                System.Drawing.Color.SeaGreen,
                System.Drawing.Color.DarkOrange,
                System.Drawing.Color.Gray,
                System.Drawing.Color.LimeGreen,
                System.Drawing.Color.Red})
            {
                System.Drawing.Bitmap xImage = new System.Drawing.Bitmap(16, 16);
                using (System.Drawing.Graphics xGraphics = System.Drawing.Graphics.FromImage(xImage))
                {
                    xGraphics.Clear(xColor);
                }
                this.imageList1.Images.Add(xImage);
            }
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.txtSearchInfo);
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Controls.Add(this.btnRefresh);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(240, 32);
            this.pnlSearch.TabIndex = 0;
            // 
            // txtSearchInfo
            // 
            this.txtSearchInfo.Location = new System.Drawing.Point(3, 5);
            this.txtSearchInfo.Name = "txtSearchInfo";
            this.txtSearchInfo.Size = new System.Drawing.Size(126, 21);
            this.txtSearchInfo.TabIndex = 0;
            this.txtSearchInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSearchInfo_MouseDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(132, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(50, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查找";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleDescription = "0";
            this.btnRefresh.Location = new System.Drawing.Point(185, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(50, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlResult);
            this.pnlRight.Controls.Add(this.gbWatch);
            this.pnlRight.Controls.Add(this.pnlTools);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(240, 25);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(760, 653);
            this.pnlRight.TabIndex = 2;
            // 
            // pnlResult
            // 
            this.pnlResult.Controls.Add(this.picMark);
            this.pnlResult.Controls.Add(this.txtResult);
            this.pnlResult.Controls.Add(this.rtErrorReport);
            this.pnlResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlResult.Location = new System.Drawing.Point(0, 56);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.Size = new System.Drawing.Size(760, 367);
            this.pnlResult.TabIndex = 1;
            // 
            // picMark
            // 
            this.picMark.BackColor = System.Drawing.Color.White;
            this.picMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMark.Location = new System.Drawing.Point(0, 0);
            this.picMark.Name = "picMark";
            this.picMark.Size = new System.Drawing.Size(760, 367);
            this.picMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMark.TabIndex = 2;
            this.picMark.TabStop = false;
            // 
            // txtResult
            // 
            this.txtResult.BackColor = System.Drawing.SystemColors.Control;
            this.txtResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResult.HideSelection = false;
            this.txtResult.Location = new System.Drawing.Point(0, 0);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.Size = new System.Drawing.Size(760, 367);
            this.txtResult.TabIndex = 0;
            this.txtResult.WordWrap = false;
            this.txtResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtResult_KeyPress);
            this.txtResult.MouseLeave += new System.EventHandler(this.txtResult_MouseLeave);
            this.txtResult.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtResult_MouseMove);
            // 
            // rtErrorReport
            // 
            this.rtErrorReport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtErrorReport.ForeColor = System.Drawing.Color.Red;
            this.rtErrorReport.Location = new System.Drawing.Point(0, 277);
            this.rtErrorReport.Name = "rtErrorReport";
            this.rtErrorReport.Size = new System.Drawing.Size(760, 90);
            this.rtErrorReport.TabIndex = 1;
            this.rtErrorReport.Text = "";
            this.rtErrorReport.Visible = false;
            this.rtErrorReport.Click += new System.EventHandler(this.rtErrorReport_Click);
            // 
            // gbWatch
            // 
            this.gbWatch.Controls.Add(this.dgData);
            this.gbWatch.Controls.Add(this.btnControl);
            this.gbWatch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbWatch.Location = new System.Drawing.Point(0, 423);
            this.gbWatch.Name = "gbWatch";
            this.gbWatch.Size = new System.Drawing.Size(760, 230);
            this.gbWatch.TabIndex = 2;
            this.gbWatch.TabStop = false;
            this.gbWatch.Text = "实时监控";
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCardID,
            this.colDateTime,
            this.colTerminalNum,
            this.colDoorNum,
            this.colReaderNum,
            this.colOperaResult});
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Location = new System.Drawing.Point(93, 17);
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersVisible = false;
            this.dgData.RowTemplate.Height = 23;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(664, 210);
            this.dgData.TabIndex = 1;
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgData_MouseDown);
            // 
            // colCardID
            // 
            this.colCardID.DataPropertyName = "CardID";
            this.colCardID.HeaderText = "卡号";
            this.colCardID.Name = "colCardID";
            this.colCardID.ReadOnly = true;
            // 
            // colDateTime
            // 
            this.colDateTime.DataPropertyName = "sDateTime";
            this.colDateTime.HeaderText = "时间";
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.ReadOnly = true;
            // 
            // colTerminalNum
            // 
            this.colTerminalNum.DataPropertyName = "TerminalNum";
            this.colTerminalNum.HeaderText = "控制器";
            this.colTerminalNum.Name = "colTerminalNum";
            this.colTerminalNum.ReadOnly = true;
            // 
            // colDoorNum
            // 
            this.colDoorNum.DataPropertyName = "DoorNum";
            this.colDoorNum.HeaderText = "门";
            this.colDoorNum.Name = "colDoorNum";
            this.colDoorNum.ReadOnly = true;
            // 
            // colReaderNum
            // 
            this.colReaderNum.DataPropertyName = "ReaderNum";
            this.colReaderNum.HeaderText = "读头";
            this.colReaderNum.Name = "colReaderNum";
            this.colReaderNum.ReadOnly = true;
            // 
            // colOperaResult
            // 
            this.colOperaResult.DataPropertyName = "OperaResult";
            this.colOperaResult.HeaderText = "事件";
            this.colOperaResult.Name = "colOperaResult";
            this.colOperaResult.ReadOnly = true;
            // 
            // btnControl
            // 
            this.btnControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnControl.ImageIndex = 0;
            this.btnControl.ImageList = this.imageList2;
            this.btnControl.Location = new System.Drawing.Point(3, 17);
            this.btnControl.Name = "btnControl";
            this.btnControl.Size = new System.Drawing.Size(90, 210);
            this.btnControl.TabIndex = 0;
            this.btnControl.Text = "监控";
            this.btnControl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnControl.UseVisualStyleBackColor = true;
            this.btnControl.Click += new System.EventHandler(this.btnControl_Click);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            foreach (System.Drawing.Color xColor in new System.Drawing.Color[] {
                System.Drawing.Color.Gray,
                System.Drawing.Color.LimeGreen})
            {
                System.Drawing.Bitmap xImage = new System.Drawing.Bitmap(32, 32);
                using (System.Drawing.Graphics xGraphics = System.Drawing.Graphics.FromImage(xImage))
                {
                    xGraphics.Clear(xColor);
                }
                this.imageList2.Images.Add(xImage);
            }
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.pic1);
            this.pnlTools.Controls.Add(this.pic2);
            this.pnlTools.Controls.Add(this.pic3);
            this.pnlTools.Controls.Add(this.pictureBox1);
            this.pnlTools.Controls.Add(this.picInfo);
            this.pnlTools.Controls.Add(this.btnStopComm);
            this.pnlTools.Controls.Add(this.btnCloseInfo);
            this.pnlTools.Controls.Add(this.chkOften);
            this.pnlTools.Controls.Add(this.chkBatch);
            this.pnlTools.Controls.Add(this.chkDot);
            this.pnlTools.Controls.Add(this.btnInstepWarrant);
            this.pnlTools.Controls.Add(this.button1);
            this.pnlTools.Controls.Add(this.btnToOld);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(760, 56);
            this.pnlTools.TabIndex = 0;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(3, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(50, 50);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic1.TabIndex = 0;
            this.pic1.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.Location = new System.Drawing.Point(56, 3);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(50, 50);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic2.TabIndex = 1;
            this.pic2.TabStop = false;
            // 
            // pic3
            // 
            this.pic3.Location = new System.Drawing.Point(109, 3);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(50, 50);
            this.pic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic3.TabIndex = 2;
            this.pic3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(162, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // picInfo
            // 
            this.picInfo.Location = new System.Drawing.Point(215, 3);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(50, 50);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picInfo.TabIndex = 4;
            this.picInfo.TabStop = false;
            this.picInfo.Visible = false;
            // 
            // btnStopComm
            // 
            this.btnStopComm.Enabled = false;
            this.btnStopComm.Location = new System.Drawing.Point(272, 3);
            this.btnStopComm.Name = "btnStopComm";
            this.btnStopComm.Size = new System.Drawing.Size(84, 23);
            this.btnStopComm.TabIndex = 5;
            this.btnStopComm.Text = "停止通讯";
            this.btnStopComm.UseVisualStyleBackColor = true;
            this.btnStopComm.Click += new System.EventHandler(this.btnStopComm_Click);
            // 
            // btnCloseInfo
            // 
            this.btnCloseInfo.Location = new System.Drawing.Point(272, 29);
            this.btnCloseInfo.Name = "btnCloseInfo";
            this.btnCloseInfo.Size = new System.Drawing.Size(84, 23);
            this.btnCloseInfo.TabIndex = 6;
            this.btnCloseInfo.Text = "关闭信息";
            this.btnCloseInfo.UseVisualStyleBackColor = true;
            this.btnCloseInfo.Click += new System.EventHandler(this.btnCloseInfo_Click);
            // 
            // chkOften
            // 
            this.chkOften.AutoSize = true;
            this.chkOften.Location = new System.Drawing.Point(364, 7);
            this.chkOften.Name = "chkOften";
            this.chkOften.Size = new System.Drawing.Size(108, 16);
            this.chkOften.TabIndex = 7;
            this.chkOften.Text = "长连接下载权限";
            this.chkOften.UseVisualStyleBackColor = true;
            this.chkOften.CheckedChanged += new System.EventHandler(this.chkOften_CheckedChanged);
            // 
            // chkBatch
            // 
            this.chkBatch.AutoSize = true;
            this.chkBatch.Location = new System.Drawing.Point(364, 33);
            this.chkBatch.Name = "chkBatch";
            this.chkBatch.Size = new System.Drawing.Size(96, 16);
            this.chkBatch.TabIndex = 8;
            this.chkBatch.Text = "打包批量下载";
            this.chkBatch.UseVisualStyleBackColor = true;
            this.chkBatch.CheckedChanged += new System.EventHandler(this.chkBatch_CheckedChanged);
            // 
            // chkDot
            // 
            this.chkDot.AutoSize = true;
            this.chkDot.Location = new System.Drawing.Point(480, 7);
            this.chkDot.Name = "chkDot";
            this.chkDot.Size = new System.Drawing.Size(96, 16);
            this.chkDot.TabIndex = 9;
            this.chkDot.Text = "显示下载进度";
            this.chkDot.UseVisualStyleBackColor = true;
            // 
            // btnInstepWarrant
            // 
            this.btnInstepWarrant.Location = new System.Drawing.Point(590, 3);
            this.btnInstepWarrant.Name = "btnInstepWarrant";
            this.btnInstepWarrant.Size = new System.Drawing.Size(84, 23);
            this.btnInstepWarrant.TabIndex = 10;
            this.btnInstepWarrant.Text = "测试下载权限";
            this.btnInstepWarrant.UseVisualStyleBackColor = true;
            this.btnInstepWarrant.Click += new System.EventHandler(this.btnInstepWarrant_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(590, 29);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "同步权限";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnToOld
            // 
            this.btnToOld.Location = new System.Drawing.Point(677, 3);
            this.btnToOld.Name = "btnToOld";
            this.btnToOld.Size = new System.Drawing.Size(75, 23);
            this.btnToOld.TabIndex = 12;
            this.btnToOld.Text = "发送测试";
            this.btnToOld.UseVisualStyleBackColor = true;
            this.btnToOld.Click += new System.EventHandler(this.btnToOld_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // SerialPort1
            // 
            this.SerialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort1_DataReceived);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智能门禁管理软件";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cmTreeMenu.ResumeLayout(false);
            this.cmMonitorMenu.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            this.pnlResult.ResumeLayout(false);
            this.pnlResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMark)).EndInit();
            this.gbWatch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.pnlTools.ResumeLayout(false);
            this.pnlTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ContextMenuStrip cmTreeMenu;
        private System.Windows.Forms.ContextMenuStrip cmMonitorMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuSystem;
        private System.Windows.Forms.ToolStripMenuItem mnuDataBaseManager;
        private System.Windows.Forms.ToolStripMenuItem mnuUser;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuImportData;
        private System.Windows.Forms.ToolStripMenuItem mnuHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tmSwitchVersion;
        private System.Windows.Forms.ToolStripMenuItem tmAccountManager;
        private System.Windows.Forms.ToolStripMenuItem mnuImportAccount;
        private System.Windows.Forms.ToolStripMenuItem mnuImportAccount2013;
        private System.Windows.Forms.ToolStripMenuItem mnuConvertDepartment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuCardType;
        private System.Windows.Forms.ToolStripMenuItem mnuSetDevice;
        private System.Windows.Forms.ToolStripMenuItem mnuEmployee;
        private System.Windows.Forms.ToolStripMenuItem mnuEmployeeList;
        private System.Windows.Forms.ToolStripMenuItem mnuDepartment;
        private System.Windows.Forms.ToolStripMenuItem mnuGetCardID;
        private System.Windows.Forms.ToolStripMenuItem mnuReadCPUCard;
        private System.Windows.Forms.ToolStripMenuItem mnuWarrantSet;
        private System.Windows.Forms.ToolStripMenuItem mnuTerminalExpand;
        private System.Windows.Forms.ToolStripMenuItem mnuTerminalBatch;
        private System.Windows.Forms.ToolStripMenuItem mnuBatchEmployee;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuLocateEmployee;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryCardInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuPersonGroup;
        private System.Windows.Forms.ToolStripMenuItem tmController;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryTerminal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuTimeSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuExpandTimeSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuHoliday;
        private System.Windows.Forms.ToolStripMenuItem mnuDeadline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuFirstCard;
        private System.Windows.Forms.ToolStripMenuItem mnuDuress;
        private System.Windows.Forms.ToolStripMenuItem mnuSuperOpenPwdSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuOftenSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuWarnSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuWarnSetting2;
        private System.Windows.Forms.ToolStripMenuItem mnuProfController;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem tmDeviceJoin;
        private System.Windows.Forms.ToolStripMenuItem tmVideoCard;
        private System.Windows.Forms.ToolStripMenuItem mnuElecMap;
        private System.Windows.Forms.ToolStripMenuItem tmGroup7202;
        private System.Windows.Forms.ToolStripMenuItem mnuCommunication;
        private System.Windows.Forms.ToolStripMenuItem mnuCallTerminal;
        private System.Windows.Forms.ToolStripMenuItem mnuUploadTimernal;
        private System.Windows.Forms.ToolStripMenuItem mnuInstepTerminal;
        private System.Windows.Forms.ToolStripMenuItem mnuInitTerminal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryTime;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryDataCount;
        private System.Windows.Forms.ToolStripMenuItem mnuReceiveData;
        private System.Windows.Forms.ToolStripMenuItem mnuReceiveDataTopN;
        private System.Windows.Forms.ToolStripMenuItem mnuClearData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mnuInstepWarrant;
        private System.Windows.Forms.ToolStripMenuItem mnuWarrantInstep;
        private System.Windows.Forms.ToolStripMenuItem tmInstepWarrantOften;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnuLed;
        private System.Windows.Forms.ToolStripMenuItem mnuLock;
        private System.Windows.Forms.ToolStripMenuItem mnuReset;
        private System.Windows.Forms.ToolStripMenuItem mnuBatchOperation;
        private System.Windows.Forms.ToolStripMenuItem mnuInstepTimeBatch;
        private System.Windows.Forms.ToolStripMenuItem mnuInstepWarrantBatch;
        private System.Windows.Forms.ToolStripMenuItem tmInstepWarrantBatchOften;
        private System.Windows.Forms.ToolStripMenuItem mnuReceiveDataBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnuEnabledAutoGiveBatch;
        private System.Windows.Forms.ToolStripMenuItem mnuUnabledAutoGiveBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mnuLedBatch;
        private System.Windows.Forms.ToolStripMenuItem tmPinCodeBatch;
        private System.Windows.Forms.ToolStripMenuItem mnu1111;
        private System.Windows.Forms.ToolStripMenuItem mnuEnabledAutoGive;
        private System.Windows.Forms.ToolStripMenuItem mnuUnabledAutoGive;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryOfflineCardCount;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryOfflineWarrant;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem tmReadWarrantFromHard;
        private System.Windows.Forms.ToolStripMenuItem tmClearWarrantInHard;
        private System.Windows.Forms.ToolStripMenuItem bmClearWarrantInDB;
        private System.Windows.Forms.ToolStripMenuItem mnuClearDuressCard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnuDeviceRestart;
        private System.Windows.Forms.ToolStripMenuItem tmPinCode;
        private System.Windows.Forms.ToolStripMenuItem tmReadPinCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem tmTemperature;
        private System.Windows.Forms.ToolStripMenuItem tmTemperatureQuery;
        private System.Windows.Forms.ToolStripMenuItem tmTemperatureParaQuery;
        private System.Windows.Forms.ToolStripMenuItem tmTemperatureParaSet;
        private System.Windows.Forms.ToolStripMenuItem tmElevator;
        private System.Windows.Forms.ToolStripMenuItem tsInstepTime;
        private System.Windows.Forms.ToolStripMenuItem tmSpecialQuery;
        private System.Windows.Forms.ToolStripMenuItem tmSpecialOpen;
        private System.Windows.Forms.ToolStripMenuItem tmSpecialClose;
        private System.Windows.Forms.ToolStripMenuItem tmReport;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryData;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryWarrant;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuDeviceSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuMemoryManager;
        private System.Windows.Forms.ToolStripMenuItem mnuTxcode;
        private System.Windows.Forms.ToolStripMenuItem mnuMemory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem mnuAttendEntrance;
        private System.Windows.Forms.ToolStripMenuItem mnuPatrolEntrance;
        private System.Windows.Forms.ToolStripMenuItem mnuConsumeEntance;
        private System.Windows.Forms.ToolStripMenuItem mnuCarEntance;
        private System.Windows.Forms.ToolStripMenuItem mnuMessage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem mnuConsumeSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuCarSetup;
        private System.Windows.Forms.ToolStripMenuItem tmHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmVersion;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryTerminal2;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenDoor;
        private System.Windows.Forms.ToolStripMenuItem mnuReplaceTerminal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem tmSetTimeArea;
        private System.Windows.Forms.ToolStripMenuItem tmCopyTimeArea;
        private System.Windows.Forms.ToolStripMenuItem tmParseTimeArea;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem tmTeamSet;
        private System.Windows.Forms.ToolStripMenuItem tmTeamCopy;
        private System.Windows.Forms.ToolStripMenuItem tmTeamPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem mnuReNameTerminal;
        private System.Windows.Forms.ToolStripMenuItem mnuReNameDoor;
        private System.Windows.Forms.ToolStripMenuItem mnuReNameReader;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteSelectNodeDepartment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem mnuDeviceGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuMonitor;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar sPb;
        private System.Windows.Forms.ToolStripProgressBar sPbNum;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.TreeView tvData;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.TextBox txtSearchInfo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlResult;
        private System.Windows.Forms.PictureBox picMark;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.RichTextBox rtErrorReport;
        private System.Windows.Forms.GroupBox gbWatch;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoorNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReaderNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperaResult;
        private System.Windows.Forms.Button btnControl;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel pnlTools;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.Button btnStopComm;
        private System.Windows.Forms.Button btnCloseInfo;
        private System.Windows.Forms.CheckBox chkOften;
        private System.Windows.Forms.CheckBox chkBatch;
        private System.Windows.Forms.CheckBox chkDot;
        private System.Windows.Forms.Button btnInstepWarrant;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnToOld;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.IO.Ports.SerialPort SerialPort1;
    }
}
