// Stands in for the Jet OLE DB provider: command parameters, bound by position as Jet does.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        Binary = 128,
        VarChar = 200,
        VarWChar = 202,
        LongVarWChar = 203
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter()
        {
            this.Direction = ParameterDirection.Input;
            this.SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, OleDbType dataType) : this()
        {
            this.ParameterName = name;
            this.OleDbType = dataType;
        }

        public OleDbParameter(string name, object value) : this()
        {
            this.ParameterName = name;
            this.Value = value;
        }

        public OleDbType OleDbType { get; set; }

        public override DbType DbType { get; set; }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value { get; set; }

        public override void ResetDbType()
        {
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            this.items.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            this.items.Add((OleDbParameter)value);
            return this.items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values) this.Add(value);
        }

        public override void Clear() { this.items.Clear(); }
        public override bool Contains(object value) { return this.IndexOf(value) >= 0; }
        public override bool Contains(string value) { return this.IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)this.items).CopyTo(array, index); }
        public override int Count { get { return this.items.Count; } }
        public override IEnumerator GetEnumerator() { return this.items.GetEnumerator(); }
        public override int IndexOf(object value) { return this.items.IndexOf(value as OleDbParameter); }
        public override int IndexOf(string parameterName) { return this.items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { this.items.Insert(index, (OleDbParameter)value); }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override object SyncRoot { get { return ((ICollection)this.items).SyncRoot; } }
        public override void Remove(object value) { this.items.Remove(value as OleDbParameter); }
        public override void RemoveAt(int index) { this.items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { this.items.RemoveAt(this.IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return this.items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this.items[this.IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { this.items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { this.items[this.IndexOf(parameterName)] = (OleDbParameter)value; }
    }
}
