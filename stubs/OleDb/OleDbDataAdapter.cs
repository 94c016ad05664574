// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): fills a DataTable from the
// select command's result (read from SQLite, named and typed as Jet gave them, OleDbCommand.cs)
// with the standard DbDataAdapter rules (added columns, rows merged on the table's PrimaryKey;
// a closed connection is opened for the fill and closed again).
using System.Data.Common;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : DbDataAdapter
    {
        public new OleDbCommand SelectCommand { get; set; }

        public new int Fill(DataTable dataTable)
        {
            OleDbConnection conn = SelectCommand.Connection;
            bool closed = conn != null && conn.State == ConnectionState.Closed;
            if (closed)
                conn.Open();
            try
            {
                using (DataTableReader reader = SelectCommand.Execute().CreateDataReader())
                    return Fill(dataTable, reader);
            }
            finally
            {
                if (closed)
                    conn.Close();
            }
        }
    }
}
