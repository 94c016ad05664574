// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): runs the command's Jet SQL on
// the SQLite database behind its connection, after JetSql.Rewrite turns the Jet-only forms into
// SQLite ones. `?` marks take the parameters in order; .NET Boolean values are stored as 1/0.
// A query's rows are read in full and come back named and typed as Jet gave them (JetSql.Describe).
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = Prepare())
            {
                if (Connection.excel != null)
                    Connection.excel.Dirty = true;
                return c.ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Execute());
        }

        // Runs the query and returns its rows in a DataTable whose columns carry Jet's names and types.
        internal DataTable Execute()
        {
            var result = new DataTable();
            result.Locale = Globalization.CultureInfo.InvariantCulture;
            using (SqliteCommand c = Prepare())
            using (SqliteDataReader r = c.ExecuteReader())
            {
                int n = r.FieldCount;
                var names = new string[n];
                for (int i = 0; i < n; i++)
                    names[i] = r.GetName(i);
                var rows = new List<object[]>();
                while (r.Read())
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                        row[i] = r.GetValue(i);
                    rows.Add(row);
                }
                Type[] types = JetSql.Describe(c.CommandText, Connection.sqlite, Parameters.values, names, rows);
                for (int i = 0; i < n; i++)
                {
                    string name = names[i];
                    for (int k = 1; result.Columns.Contains(name); k++)
                        name = names[i] + k;
                    result.Columns.Add(name, types[i]);
                }
                result.BeginLoadData();
                foreach (object[] row in rows)
                {
                    for (int i = 0; i < n; i++)
                        row[i] = JetSql.ConvertValue(row[i], types[i]);
                    result.Rows.Add(row);
                }
                result.EndLoadData();
            }
            result.AcceptChanges();
            return result;
        }

        SqliteCommand Prepare()
        {
            if (Connection == null || Connection.sqlite == null)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            string sql = JetSql.Rewrite(CommandText, Connection.excel != null);
            int marks = JetSql.CountParameters(sql);
            if (marks > Parameters.values.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            SqliteCommand c = Connection.sqlite.CreateCommand();
            c.CommandText = sql;
            for (int i = 0; i < marks; i++)
            {
                object v = Parameters.values[i];
                if (v is bool)
                    v = (bool)v ? 1 : 0;
                else if (v == null)
                    v = DBNull.Value;
                c.Parameters.Add(new SqliteParameter { Value = v });
            }
            return c;
        }
    }
}
