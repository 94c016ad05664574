// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the connection.
// The data comes from the file named by "Data Source=" in the connection string: a Jet database
// (.mdb) is a SQLite file of that name, opened through Mono.Data.Sqlite (the database password is
// ignored). With "Extended Properties=Excel 8.0" the file is a real .xls workbook: its sheets are
// loaded into an in-memory SQLite database on Open and written back on Close (see ExcelWorkbook.cs).
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection sqlite;
        internal OleDbTransaction transaction;
        internal ExcelWorkbook excel;

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            if (sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            string file = null;
            bool isExcel = false;
            foreach (string part in (ConnectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0)
                    continue;
                string key = part.Substring(0, eq).Trim();
                string value = part.Substring(eq + 1).Trim();
                if (key.Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    file = value;
                else if (key.Equals("Extended Properties", StringComparison.OrdinalIgnoreCase))
                    isExcel = value.Trim('"').StartsWith("Excel", StringComparison.OrdinalIgnoreCase);
            }
            if (string.IsNullOrEmpty(file))
                throw new InvalidOperationException("The connection string names no Data Source.");
            JetSql.RegisterFunctions();
            var c = new SqliteConnection("Data Source=" + (isExcel ? ":memory:" : file));
            c.Open();
            if (isExcel)
            {
                var book = new ExcelWorkbook(Path.GetFullPath(file));
                try { book.Load(c); }
                catch { c.Close(); throw; }
                excel = book;
            }
            sqlite = c;
        }

        public void Close()
        {
            if (sqlite == null)
                return;
            if (transaction != null)
                transaction.Rollback();
            try
            {
                if (excel != null && excel.Dirty)
                    excel.Save(sqlite);
            }
            finally
            {
                sqlite.Close();
                sqlite = null;
                excel = null;
            }
        }

        public OleDbTransaction BeginTransaction()
        {
            if (sqlite == null)
                throw new InvalidOperationException("The connection is not open.");
            if (transaction != null)
                throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            Run("BEGIN");
            transaction = new OleDbTransaction(this);
            return transaction;
        }

        internal void Run(string sql)
        {
            using (var c = sqlite.CreateCommand())
            {
                c.CommandText = sql;
                c.ExecuteNonQuery();
            }
        }
    }
}
