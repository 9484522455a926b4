using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SQLDAL
{
    /// <summary>
    /// 网络版SQL Server数据库的访问：连接串来自Setup.ini [Database] ConnectionString
    /// </summary>
    public static class SQLHelper
    {
        public static readonly string CONN_SQL = GetConnectionString();

        public static string GetConnectionString()
        {
            return new RWini.ClassIniFile(Application.StartupPath + @"\Setup.ini").GetString("Database", "ConnectionString", "");
        }

        private static SqlCommand PrepareCommand(SqlConnection conn, SqlTransaction trans, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
        {
            SqlCommand cmd = new SqlCommand(cmdText, conn, trans);
            cmd.CommandType = cmdType;
            if (cmdParms != null) cmd.Parameters.AddRange(cmdParms);
            return cmd;
        }

        public static int ExecuteNonQuery(SqlTransaction trans, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            return PrepareCommand(trans.Connection, trans, cmdType, cmdText, cmdParms).ExecuteNonQuery();
        }

        /// <summary>
        /// 返回的读取器关闭时同时关闭它的连接
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            SqlConnection conn = new SqlConnection(connectionString);
            try
            {
                conn.Open();
                return PrepareCommand(conn, null, cmdType, cmdText, cmdParms).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }
    }
}
