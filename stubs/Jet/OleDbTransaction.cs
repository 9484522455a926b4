// Stands in for the Jet OLE DB provider: a transaction on the SQLite connection.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : DbTransaction
    {
        private OleDbConnection connection;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            this.Inner = inner;
        }

        internal SqliteTransaction Inner { get; private set; }

        public new OleDbConnection Connection
        {
            get { return this.connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return this.connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return this.Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            try
            {
                this.Inner.Commit();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        public override void Rollback()
        {
            try
            {
                this.Inner.Rollback();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) this.Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
