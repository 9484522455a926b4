using System;

namespace IxroTia
{
    /// <summary>
    /// 一个控制器的超级开门密码：超级开门密码列表，选定该控制器
    /// </summary>
    public class frmSuperOpenPwdSetting : Terminal.frmSuperOpenPwdList
    {
        private int _xTerminalNum;

        /// <summary>
        /// 控制器编号
        /// </summary>
        public int xTerminalNum
        {
            set { _xTerminalNum = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SelectTerminal(_xTerminalNum);
        }
    }
}
