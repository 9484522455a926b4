using System;
using System.Windows.Forms;

namespace gFunction
{
    public static class Reg
    {
        /// <summary>
        /// 网络版(SQL Server数据库)为true，本地版(Access数据库)为false：Setup.ini [Database] NetDataBase=1
        /// </summary>
        public static bool isNet_DataBase()
        {
            return new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini").GetInt("Database", "NetDataBase", 0) == 1;
        }
    }
}
