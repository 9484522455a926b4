using System;
using System.Data;
using System.Data.OleDb;

namespace ADODAL
{
    /// <summary>
    /// 数据库访问类：本地版为Access数据库，网络版(gFunction.Reg.isNet_DataBase())交给SQLDAL.SQLFactory
    /// </summary>
    public class ADOFactory
    {
        private SQLDAL.SQLFactory sqlServer = gFunction.Reg.isNet_DataBase() ? new SQLDAL.SQLFactory() : null;

        public ADOFactory()
        {
        }

        public DataSet GetDataSet(string MyText)
        {
            if (sqlServer != null) return sqlServer.GetDataSet(MyText);
            DataSet ds = new DataSet();
            using (OleDbConnection tConn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand(MyText, tConn));
                da.Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// 返回的读取器关闭时同时关闭它的连接
        /// </summary>
        public OleDbDataReader GetRecordset(CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            OleDbConnection tConn = new OleDbConnection(ADOHelper.CONN_ACCESS);
            OleDbCommand cmd = new OleDbCommand(cmdText, tConn);
            cmd.CommandType = cmdType;
            if (cmdParms != null) cmd.Parameters.AddRange(cmdParms);
            tConn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 只执行一条SQL语句。
        /// </summary>
        public int UpdateRecordset(string MyText)
        {
            if (sqlServer != null) return sqlServer.UpdateRecordset(MyText);
            return ExecSQL(MyText);
        }

        /// <summary>
        /// 在一个事务中执行一条SQL语句，出错时回滚并抛出
        /// </summary>
        public int ExecSQL(string MyText)
        {
            if (sqlServer != null) return sqlServer.ExecSQL(MyText);
            using (OleDbConnection tConn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                tConn.Open();
                OleDbTransaction tTran = tConn.BeginTransaction();
                try
                {
                    int iAffected = new OleDbCommand(MyText, tConn, tTran).ExecuteNonQuery();
                    tTran.Commit();
                    return iAffected;
                }
                catch
                {
                    tTran.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务：跳过空语句，返回影响的行数之和，出错时全部回滚并返回0
        /// </summary>
        public int ExecSQL(string[] tSQLs)
        {
            if (sqlServer != null) return sqlServer.ExecSQL(tSQLs);
            try
            {
                using (OleDbConnection tConn = new OleDbConnection(ADOHelper.CONN_ACCESS))
                {
                    tConn.Open();
                    OleDbTransaction tTran = tConn.BeginTransaction();
                    int rAffected = 0;
                    try
                    {
                        foreach (string tSQL in tSQLs)
                        {
                            if (string.IsNullOrEmpty(tSQL)) continue;
                            rAffected += new OleDbCommand(tSQL, tConn, tTran).ExecuteNonQuery();
                        }
                        tTran.Commit();
                        return rAffected;
                    }
                    catch
                    {
                        tTran.Rollback();
                        throw;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 以参数执行查询，参数按顺序对应SQL中的"?"
        /// </summary>
        public static DataTable GetTable(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.Add(new OleDbParameter("p" + i, values[i]));
                }
                new OleDbDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 在事务中以参数执行一条SQL语句
        /// </summary>
        public static int ExecSQL(OleDbConnection conn, OleDbTransaction tran, string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, conn, tran);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.Add(new OleDbParameter("p" + i, values[i]));
            }
            return cmd.ExecuteNonQuery();
        }
    }
}
