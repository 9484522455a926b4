// Stands in for the Jet OLE DB provider: the data adapter that fills a DataSet through OleDbCommand.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString)))
        {
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
