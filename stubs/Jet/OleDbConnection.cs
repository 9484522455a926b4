// Stands in for the Jet OLE DB provider: the connection opens the .mdb path as an SQLite database.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Opens the Data Source of a Jet connection string as an SQLite file. A missing file is
    /// created from ElbeNix.sql, found beside it or in the program's folder.
    /// </summary>
    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString = "";
        private string dataSource = "";
        private SqliteConnection inner;
        private string workbook;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return this.connectionString; }
            set { this.connectionString = value ?? ""; }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string DataSource
        {
            get { return this.dataSource; }
        }

        public override string ServerVersion
        {
            get { return "04.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return this.inner == null && this.workbook == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SqliteConnection Inner
        {
            get { return this.inner; }
        }

        /// <summary>The workbook path while a connection with Extended Properties=Excel is open.</summary>
        internal string Workbook
        {
            get { return this.workbook; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = this.connectionString;
            object value;
            bool excel = builder.TryGetValue("Extended Properties", out value) && Convert.ToString(value).IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0;
            builder.TryGetValue("Data Source", out value);
            this.dataSource = Convert.ToString(value).Replace('\\', '/');
            if (excel)
            {
                if (!File.Exists(this.dataSource)) throw new OleDbException("Could not find file '" + this.dataSource + "'.", null);
                this.workbook = this.dataSource;
                return;
            }
            string script = null;
            if (!File.Exists(this.dataSource))
            {
                foreach (string dir in new string[] { Path.GetDirectoryName(Path.GetFullPath(this.dataSource)), AppDomain.CurrentDomain.BaseDirectory })
                {
                    if (script == null && File.Exists(Path.Combine(dir, "ElbeNix.sql"))) script = Path.Combine(dir, "ElbeNix.sql");
                }
                if (script == null) throw new OleDbException("Could not find file '" + this.dataSource + "'.", null);
            }
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = this.dataSource;
            this.inner = new SqliteConnection(sqlite.ToString());
            try
            {
                this.inner.Open();
                if (script != null) this.RunScript(script);
            }
            catch (Exception ex)
            {
                this.Close();
                if (script != null) File.Delete(this.dataSource);
                throw ex is OleDbException ? ex : new OleDbException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs the statements of the schema file: each ends with ';' at the end of a line, and
        /// lines starting with '--' are comments.
        /// </summary>
        private void RunScript(string path)
        {
            List<string> statements = new List<string>();
            StringBuilder sb = new StringBuilder();
            foreach (string raw in File.ReadAllText(path).Split('\n'))
            {
                string line = raw.TrimEnd();
                if (line.TrimStart().StartsWith("--")) continue;
                sb.Append(line).Append('\n');
                if (line.EndsWith(";"))
                {
                    statements.Add(sb.ToString().Trim().TrimEnd(';'));
                    sb.Length = 0;
                }
            }
            if (sb.ToString().Trim().Length > 0) statements.Add(sb.ToString().Trim());
            using (SqliteTransaction tran = this.inner.BeginTransaction())
            {
                foreach (string statement in statements)
                {
                    try
                    {
                        using (SqliteCommand cmd = new SqliteCommand(JetSql.Rewrite(statement, this.inner), this.inner, tran))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (SqliteException ex)
                    {
                        throw new OleDbException(OleDbException.Text(ex) + " in ElbeNix.sql: " + statement, ex);
                    }
                }
                tran.Commit();
            }
        }

        public override void Close()
        {
            this.workbook = null;
            if (this.inner != null)
            {
                this.inner.Dispose();
                this.inner = null;
            }
        }

        public new OleDbTransaction BeginTransaction()
        {
            return (OleDbTransaction)this.BeginDbTransaction(IsolationLevel.Unspecified);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new OleDbTransaction(this, this.inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand(null, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) this.Close();
            base.Dispose(disposing);
        }
    }
}
