// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): a forward-only reader over a
// query's rows. The rows are read from SQLite in full when the command runs (OleDbCommand.cs), so
// other commands may write on the same connection while the reader is open.
namespace System.Data.OleDb
{
    public class OleDbDataReader
    {
        DataTableReader rows;

        internal OleDbDataReader(DataTable result)
        {
            rows = result.CreateDataReader();
        }

        public object this[string name]
        {
            get { return rows[name]; }
        }

        public object this[int ordinal]
        {
            get { return rows[ordinal]; }
        }

        public bool Read()
        {
            return rows.Read();
        }

        public void Close()
        {
            rows.Close();
        }
    }
}
