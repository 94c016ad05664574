// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the command's parameters.
// As with Jet, the names are ignored; the values bind to the `?` marks in the order they were added.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection
    {
        internal readonly List<object> values = new List<object>();

        public int Count
        {
            get { return values.Count; }
        }

        public void AddWithValue(string parameterName, object value)
        {
            values.Add(value);
        }

        public void Clear()
        {
            values.Clear();
        }
    }
}
