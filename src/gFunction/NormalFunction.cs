using System;
using System.Data;
using ADODAL;

namespace gFunction
{
    /// <summary>
    /// 系统版本与功能开关
    /// </summary>
    public class NormalFunction
    {
        /// <summary>
        /// 使用32字节卡记录的控制器内部版本(InnerVersion)
        /// </summary>
        private static readonly string[] HW32List = new string[] { "HW32" };

        private ADOFactory dal = new ADOFactory();

        public NormalFunction()
        {
        }

        /// <summary>
        /// 当前启用的版本(sVersion中xEnabled = 1的xVer)，如"78785-2"；没有时为""
        /// </summary>
        public string GetVersion()
        {
            DataSet ds = dal.GetDataSet("Select * from sVersion Where xEnabled = 1");
            string ver = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["xVer"].ToString() : "";
            ds.Dispose();
            return ver;
        }

        /// <summary>
        /// 当前启用版本的公司信息(sVersion.CompanyInfo，版本设置中填写)，以'#'分隔；没有时为""
        /// </summary>
        public string GetCompanyInfo()
        {
            DataSet ds = dal.GetDataSet("Select * from sVersion Where xEnabled = 1");
            string info = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["CompanyInfo"].ToString() : "";
            ds.Dispose();
            return info;
        }

        /// <summary>
        /// 是否有板卡属性(表sTxcode：各板卡型号支持的交易码)
        /// </summary>
        public bool HaveTxcode()
        {
            return HaveTable("sTxcode");
        }

        /// <summary>
        /// 是否有扩展时段(表sTimeAreaExpand)
        /// </summary>
        public bool HaveExpandTimeArea()
        {
            return HaveTable("sTimeAreaExpand");
        }

        /// <summary>
        /// 是否启用首卡开门(sSystemPara.EnFirstCard)
        /// </summary>
        public bool enFirstCard()
        {
            return GetSystemPara("EnFirstCard");
        }

        /// <summary>
        /// 是否有胁迫卡(表mDuressCard)
        /// </summary>
        public bool HaveDuressCard()
        {
            return HaveTable("mDuressCard");
        }

        /// <summary>
        /// 授权前是否先清除原有权限(sSystemPara.enClearWarrant)
        /// </summary>
        public bool enClearWarrant()
        {
            return GetSystemPara("enClearWarrant");
        }

        /// <summary>
        /// 是否有门组(表sGroupDoor)
        /// </summary>
        public bool HaveGroupDoor()
        {
            return HaveTable("sGroupDoor");
        }

        /// <summary>
        /// 设备之间的通讯间隔(毫秒)，sSystemPara.DeviceJoinType，缺省500
        /// </summary>
        public int getDeviceJoinType()
        {
            try
            {
                DataSet ds = dal.GetDataSet("Select * from sSystemPara");
                int ms = 500;
                if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["DeviceJoinType"].ToString().Trim().Length > 0)
                    ms = Convert.ToInt32(ds.Tables[0].Rows[0]["DeviceJoinType"]);
                ds.Dispose();
                return ms;
            }
            catch
            {
                return 500;
            }
        }

        /// <summary>
        /// 控制器是否支持该交易码：控制器型号(sTerminal.ModelCode)在板卡属性中有交易码列表而该码不在其中时为false
        /// </summary>
        public bool CheckTxcode(int terminalNum, byte txcode)
        {
            DataTable dt = ADOFactory.GetTable("Select sTxcode.Txcode from sTxcode, sTerminal Where sTxcode.ModelCode = sTerminal.ModelCode and sTerminal.TerminalNum = ?", terminalNum);
            return dt.Rows.Count == 0 || dt.Select("Txcode = " + txcode).Length > 0;
        }

        /// <summary>
        /// 控制器内部版本是否在HW32列表中(使用32字节卡记录)
        /// </summary>
        public static bool inTheHW32List(string innerVersion)
        {
            return Array.IndexOf(HW32List, innerVersion.Trim()) >= 0;
        }

        private bool HaveTable(string tableName)
        {
            try
            {
                dal.GetDataSet("Select * from " + tableName + " Where 1<>1").Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool GetSystemPara(string columnName)
        {
            try
            {
                DataSet ds = dal.GetDataSet("Select * from sSystemPara");
                bool b = ds.Tables[0].Rows.Count > 0 && !Convert.IsDBNull(ds.Tables[0].Rows[0][columnName]) && Convert.ToBoolean(ds.Tables[0].Rows[0][columnName]);
                ds.Dispose();
                return b;
            }
            catch
            {
                return false;
            }
        }
    }
}
