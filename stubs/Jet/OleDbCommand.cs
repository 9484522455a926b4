// Stands in for the Jet OLE DB provider: a command whose Jet SQL is rewritten and run by SQLite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            this.CommandTimeout = 30;
            this.CommandType = CommandType.Text;
        }

        public OleDbCommand(string cmdText) : this()
        {
            this.CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText)
        {
            this.Connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : this(cmdText, connection)
        {
            this.Transaction = transaction;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get { return this.Connection; }
            set { this.Connection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return this.parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return this.parameters; }
        }

        public new OleDbTransaction Transaction { get; set; }

        protected override DbTransaction DbTransaction
        {
            get { return this.Transaction; }
            set { this.Transaction = (OleDbTransaction)value; }
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        /// <summary>Rows affected by INSERT, UPDATE and DELETE; 0 for CREATE, ALTER and DROP.</summary>
        public override int ExecuteNonQuery()
        {
            try
            {
                using (SqliteCommand cmd = this.Build())
                {
                    int rows = cmd.ExecuteNonQuery();
                    return JetSql.IsDdl(this.CommandText) ? 0 : rows;
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        public override object ExecuteScalar()
        {
            using (OleDbDataReader r = this.ExecuteReader())
            {
                return r.Read() ? r.GetValue(0) : null;
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return this.ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (OleDbDataReader)this.ExecuteDbDataReader(behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            if (this.Connection != null && this.Connection.Workbook != null)
            {
                return new OleDbDataReader(JetExcel.Select(this.Connection.Workbook, this.CommandText), (behavior & CommandBehavior.CloseConnection) != 0 ? this.Connection : null);
            }
            try
            {
                using (SqliteCommand cmd = this.Build())
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    return new OleDbDataReader(r, (behavior & CommandBehavior.CloseConnection) != 0 ? this.Connection : null);
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        /// <summary>The SQLite command; parameters are bound by position, as Jet does.</summary>
        private SqliteCommand Build()
        {
            if (this.Connection == null || this.Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("The command requires an open and available Connection.");
            }
            SqliteCommand cmd = new SqliteCommand(JetSql.Rewrite(this.CommandText, this.Connection.Inner), this.Connection.Inner);
            if (this.Transaction != null) cmd.Transaction = this.Transaction.Inner;
            cmd.CommandTimeout = this.CommandTimeout;
            foreach (OleDbParameter p in this.parameters)
            {
                SqliteParameter sp = new SqliteParameter();
                sp.Value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }
    }
}
