using System;
using System.IO;
using System.Windows.Forms;

namespace ADODAL
{
    /// <summary>
    /// 本地Access数据库的连接信息
    /// </summary>
    public static class ADOHelper
    {
        /// <summary>
        /// 当前使用的数据库，Setup.ini [Database] DatabaseName，缺省为程序目录下的ElbeNix.mdb；重新启动程序后生效
        /// </summary>
        public static readonly string CONN_ACCESS = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + GetDbName() + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";

        public static string GetDbName()
        {
            string dbName = new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini").GetString("Database", "DatabaseName", "");
            return dbName.Equals("") ? Path.Combine(Application.StartupPath, "ElbeNix.mdb") : dbName;
        }
    }
}
