/*
 * Runs SQL Server commands and queries through short-lived connections built from
 * SQLHelper.GetConnectionString() on every call. Connectivity checks and DataSet queries open a
 * connection, use it once and close it again. Reader queries are handed straight to
 * SQLHelper.ExecuteReader. Write methods wrap their text in a transaction on a fresh connection,
 * commit on success and roll back before rethrowing, except the array overload, which reports any
 * failure as 0. No connection or transaction outlives a single call, so callers need no set-up or
 * call order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SQLDAL
{
    public class SQLFactory
    {
        public SQLFactory()
        {
        }

        /// <summary>
        /// Opening a connection is the whole test: any exception, from a bad connection string or
        /// an unreachable server, gives false. The finally block closes the connection whether or
        /// not Open got that far.
        /// </summary>
        public bool IsCanConnected()
        {
            SqlConnection tConn = new SqlConnection();
            try
            {
                tConn.ConnectionString = SQLHelper.GetConnectionString();
                tConn.Open();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                tConn.Close();
            }
        }

        /// <summary>
        /// Runs MyText as plain text and fills a new DataSet with every result set it returns. The
        /// connection is opened before Fill, so the adapter leaves it open, and the finally block
        /// closes it after the return value is set. Errors go back to the caller.
        /// </summary>
        public DataSet GetDataSet(string MyText)
        {
            DataSet ds = new DataSet();
            SqlConnection tConn = new SqlConnection();
            try
            {
                tConn.ConnectionString = SQLHelper.GetConnectionString();
                tConn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = tConn;
                cmd.CommandText = MyText;
                cmd.CommandType = CommandType.Text;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                tConn.Close();
            }

        }

        /// <summary>
        /// Opens nothing itself: it passes a freshly read connection string and the parameters
        /// unchanged to SQLHelper.ExecuteReader.
        /// </summary>
        public SqlDataReader GetRecordset(CommandType cmdType , string cmdText, params SqlParameter[] cmdParms)
        {
            return SQLHelper.ExecuteReader(SQLHelper.GetConnectionString(), cmdType,cmdText,cmdParms);
        }

        /// <summary>
        /// 只执行一条SQL语句。
        /// </summary>
        /// <param name="MyText">字符串</param>
        public int UpdateRecordset(string MyText)
        {
            // Both using blocks dispose the transaction and connection even when the rethrow
            // leaves the method. The commit happens only after ExecuteNonQuery returns, so a
            // failing statement is rolled back before the exception reaches the caller.
            using (SqlConnection tConn = new SqlConnection(SQLHelper.GetConnectionString()))
            {
                tConn.Open();
                using (SqlTransaction tTran = tConn.BeginTransaction())
                {
                    try
                    {
                        int iAffected = SQLHelper.ExecuteNonQuery(tTran, CommandType.Text, MyText, null);
                        tTran.Commit();
                        return iAffected;
                    }
                    catch (Exception ex)
                    {
                        tTran.Rollback();                        
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        public int ExecSQL(string MyText)
        {
            // Same steps as UpdateRecordset. MyText may hold several statements in one batch, and
            // they share one commit or rollback.
            using ( SqlConnection tConn = new SqlConnection(SQLHelper.GetConnectionString()))
            {
                tConn.Open();
                using (SqlTransaction tTran = tConn.BeginTransaction())
                {
                    try
                    {
                        int iAffected = SQLHelper.ExecuteNonQuery(tTran, CommandType.Text, MyText, null);
                        tTran.Commit();
                        return iAffected;
                    }
                    catch (Exception ex)
                    {
                        tTran.Rollback();
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。（不会产生因为某条更新语句未执行而影响其他语句执行的情况）
        /// </summary>
        /// <param name="tSQLs">SQL数组</param>
        public int ExecSQL(string[] tSQLs)
        {
            // The outer catch also covers a failed Open or BeginTransaction, so every failure
            // gives 0. A 0 can therefore mean an error, with everything rolled back, or a
            // successful run that affected no rows.
            try
            {
                using (SqlConnection tConn = new SqlConnection(SQLHelper.GetConnectionString()))
                {
                    tConn.Open();
                    using (SqlTransaction tTran = tConn.BeginTransaction())
                    {
                        int rAffected = 0;
                        try
                        {
                            foreach (string tSQL in tSQLs)
                            {
                                // Null or empty entries are skipped without counting. An array
                                // holding only such entries commits an empty transaction and
                                // returns 0.
                                if (string.IsNullOrEmpty(tSQL)) continue;
                                rAffected += SQLHelper.ExecuteNonQuery(tTran, CommandType.Text, tSQL, null);
                            }
                            tTran.Commit();

                            return rAffected;
                        }
                        catch (Exception ex)
                        {
                            tTran.Rollback();
                            throw ex;
                        }
                    }
                }
            }
            catch
            {
                // Example: {"update … (3 rows)", "", "delete … (2 rows)"} returns 5. If the delete
                // failed, the update would be rolled back as well and the result would be 0.
                return 0;
            }
        }

    }
}
