// Stands in for the Jet OLE DB provider: the error a failed statement throws.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception innerException) : base(message, innerException)
        {
        }

        internal OleDbException(SqliteException innerException) : base(Text(innerException), innerException)
        {
        }

        /// <summary>SQLite's message without its leading "SQLite error" line.</summary>
        internal static string Text(SqliteException ex)
        {
            return ex.Message.Replace("SQLite error", "").Trim();
        }
    }
}
