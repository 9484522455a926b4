/*
 * Holds the main window's state for scheduled data collection and storage, and asks for
 * confirmation on close before ending the whole process.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxroTia
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 是否刷新设备状态指示图标
        /// </summary>
        private bool _RefreshTerminalShow;
        /// <summary>
        /// Write-only, so outside code can switch the indicator refresh on or off but never read it
        /// back.
        /// </summary>
        public bool RefreshTerminalShow { set { _RefreshTerminalShow = value; } }

        /// <summary>
        /// 声明数据库访问类
        /// </summary>
        ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// 声明窗体控制尺寸
        /// </summary>
        Point xLocation = new Point(0, 0);
        Size xSize = new Size(0, 0);

        /// <summary>
        /// 声明窗体计时器启动时间
        /// </summary>
        DateTime MonitorStartTime = DateTime.Now;

        /// <summary>
        /// 首次接收数据
        /// </summary>
        bool FirstReceive = true;

        /// <summary>
        /// 自动数据采集存储的设置
        /// </summary>
        bool[] DataToDatabase = new bool[5];
        /// <summary>
        /// Both five-element arrays start all false, so nothing is stored until set.
        /// </summary>
        bool[] DataToFile = new bool[5];
        string AutoReceiveTime1 = "00:00";
        string AutoReceiveTime2 = "00:00";
        /// <summary>
        /// 下次采集的时间
        /// </summary>
        DateTime NextReceiveTime = DateTime.Now;

        /// <summary>
        /// 采集的数据结构
        /// </summary>
        mData CurrData = new mData();

        /// <summary>
        /// 当前数据采集的服务器IP
        /// </summary>
        string ServerIP = "";


        public frmMain()
        {
            // Must run first so the designer-built controls exist before any handler uses them.
            InitializeComponent();
        }

        /// <summary>
        /// 用户可以进行选择是否现在开始采集数据 
        /// </summary>
        bool ShowQueryInfo = true;        

        /// <summary>
        /// 退出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (MessageBox.Show(@"确定退出本管理软件吗？", @"退出系统", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // Cancelling stops the form from closing, and the return skips the kill below.
                e.Cancel = true;
                return;
            }
            // Ends the process immediately instead of letting the normal shutdown after the form
            // closes run.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// 数据来源选项
        /// </summary>
        bool pDataToDB = true;

        /// <summary>
        /// Nine-byte buffer, zero-filled when the form is created.
        /// </summary>
        byte [] gDataBuff0x08=new byte [9];
    }
}
