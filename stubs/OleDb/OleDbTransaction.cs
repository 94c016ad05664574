// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): a local transaction, run as
// BEGIN/COMMIT/ROLLBACK on the SQLite database behind the connection. Once it has ended, commands
// that still carry it run without a transaction, as they did with OleDb.
namespace System.Data.OleDb
{
    public class OleDbTransaction
    {
        OleDbConnection conn;

        internal OleDbTransaction(OleDbConnection connection)
        {
            conn = connection;
        }

        public void Commit()
        {
            End("COMMIT");
        }

        public void Rollback()
        {
            End("ROLLBACK");
        }

        void End(string sql)
        {
            if (conn == null || conn.transaction != this)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            OleDbConnection c = conn;
            conn = null;
            c.transaction = null;
            c.Run(sql);
        }
    }
}
