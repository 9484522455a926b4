// Stands in for the Jet OLE DB provider: a data reader over the rows SQLite returned.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Holds every row of the result, so the SQLite statement is finished at once and a reader
    /// that is never closed keeps no lock on the file. Close closes the connection when the
    /// command ran with CommandBehavior.CloseConnection.
    /// </summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        private DataTableReader reader;
        private OleDbConnection connection;
        private int recordsAffected;

        internal OleDbDataReader(SqliteDataReader r, OleDbConnection closeConnection)
        {
            List<DataTable> tables = new List<DataTable>();
            do
            {
                if (r.FieldCount > 0) tables.Add(Load(r));
            }
            while (r.NextResult());
            if (tables.Count == 0) tables.Add(new DataTable());
            this.recordsAffected = r.RecordsAffected;
            this.reader = new DataTableReader(tables.ToArray());
            this.connection = closeConnection;
        }

        internal OleDbDataReader(DataTable table, OleDbConnection closeConnection)
        {
            this.recordsAffected = -1;
            this.reader = new DataTableReader(table);
            this.connection = closeConnection;
        }

        /// <summary>
        /// Jet has no 64-bit integers, so Int64 columns (counters, Count(*)) come back as Int32.
        /// A name that two columns share is given as table.column, as Jet does.
        /// </summary>
        private static DataTable Load(SqliteDataReader r)
        {
            DataTable t = new DataTable();
            DataTable schema = null;
            for (int i = 0; i < r.FieldCount; i++)
            {
                string name = r.GetName(i);
                for (int j = 0; j < r.FieldCount; j++)
                {
                    if (j != i && string.Equals(name, r.GetName(j), StringComparison.OrdinalIgnoreCase))
                    {
                        if (schema == null) schema = r.GetSchemaTable();
                        string table = Convert.ToString(schema.Rows[i]["BaseTableName"]);
                        if (table.Length > 0) name = table + "." + name;
                        break;
                    }
                }
                if (t.Columns.Contains(name)) name = "Expr" + (1000 + i);
                Type type = r.GetFieldType(i);
                if (type == typeof(long)) type = typeof(int);
                if (type == typeof(DBNull)) type = typeof(object);
                t.Columns.Add(name, type);
            }
            object[] values = new object[r.FieldCount];
            while (r.Read())
            {
                r.GetValues(values);
                t.Rows.Add(values);
            }
            return t;
        }

        public override void Close()
        {
            this.reader.Close();
            if (this.connection != null)
            {
                this.connection.Close();
                this.connection = null;
            }
        }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return this.reader.FieldCount; } }
        public override bool HasRows { get { return this.reader.HasRows; } }
        public override bool IsClosed { get { return this.reader.IsClosed; } }
        public override int RecordsAffected { get { return this.recordsAffected; } }
        public override object this[int ordinal] { get { return this.reader[ordinal]; } }
        public override object this[string name] { get { return this.reader[name]; } }
        public override bool Read() { return this.reader.Read(); }
        public override bool NextResult() { return this.reader.NextResult(); }
        public override DataTable GetSchemaTable() { return this.reader.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return this.reader.GetEnumerator(); }
        public override string GetName(int ordinal) { return this.reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return this.reader.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return this.reader.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return this.reader.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return this.reader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return this.reader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return this.reader.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return this.reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return this.reader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return this.reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return this.reader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return this.reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return this.reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return this.reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return this.reader.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return this.reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return this.reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return this.reader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return this.reader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return this.reader.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return this.reader.GetString(ordinal); }
    }
}
