// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the Jet SQL dialect the program
// uses, mapped onto SQLite. Rewrite changes the Jet-only forms (delete * from, left/right/len/mid,
// + joining text, the two-table update, [Sheet$] names); Describe names and types a query's
// columns as Jet did, from the SQL text and the tables' declared column types.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    static class JetSql
    {
        const RegexOptions IgnoreCaseSingleline = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly Regex tokens = new Regex(@"--[^\n]*|/\*.*?\*/|'(?:[^']|'')*'|\[[^\]]*\]|""[^""]*""|\w+|\S", RegexOptions.Singleline);
        static readonly Regex twoTableUpdate = new Regex(@"^\s*update\s+(\w+)\s+(\w+)\s*,\s*(\w+)\s+(\w+)\s+set\s+(.*?)\s+where\s+(.*)$", IgnoreCaseSingleline);
        static bool registered;

        public static string Rewrite(string sql, bool excel)
        {
            // Jet joins any two texts with + and has a Mid function; here only the + forms named
            // below become ||, and mid( becomes substr( only right after ?+, so any other +
            // between texts adds them as numbers in SQLite and any other mid( call reaches SQLite
            // as written.
            sql = Regex.Replace(sql, @"\bdelete\s+\*\s*from\b", "delete from", IgnoreCaseSingleline);
            sql = Regex.Replace(sql, @"\b(left|right)\s*\(", "jet_$1(", IgnoreCaseSingleline);
            sql = Regex.Replace(sql, @"\blen\s*\(", "length(", IgnoreCaseSingleline);
            // + joining text: KaoChangJiLu=KaoChangJiLu+? and AllCode=?+No2Code+No3Code+No4Code (or No1Code+?+...)
            sql = Regex.Replace(sql, @"\bKaoChangJiLu\s*\+\s*\?", "KaoChangJiLu||?", IgnoreCaseSingleline);
            sql = Regex.Replace(sql, @"\s*\+\s*(?=No[234]Code\b)|(?<=\bNo[123]Code)\s*\+\s*(?=\?)", "||", IgnoreCaseSingleline);
            // and AllCode=?+mid(AllCode,?), a new prefix before the rest of the code
            sql = Regex.Replace(sql, @"\?\s*\+\s*mid\s*\(", "?||substr(", IgnoreCaseSingleline);
            Match m = twoTableUpdate.Match(sql);
            if (m.Success)
                sql = string.Format("update {0} as {1} set {4} from {2} as {3} where {5}",
                    m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value, m.Groups[5].Value, m.Groups[6].Value);
            // For the Excel provider Jet names a sheet as [Sheet$]; here the $ is dropped, so
            // [Sheet1$] is read from a table named Sheet1.
            if (excel)
                sql = Regex.Replace(sql, @"\[([^\]]+)\$\]", "[$1]");
            return sql;
        }

        static List<string> Tokens(string sql)
        {
            var list = new List<string>();
            foreach (Match t in tokens.Matches(sql))
                if (!t.Value.StartsWith("--") && !t.Value.StartsWith("/*"))
                    list.Add(t.Value);
            return list;
        }

        public static int CountParameters(string sql)
        {
            return Tokens(sql).FindAll(t => t == "?").Count;
        }

        public static void RegisterFunctions()
        {
            if (registered)
                return;
            SqliteFunction.RegisterFunction(typeof(JetLeft));
            SqliteFunction.RegisterFunction(typeof(JetRight));
            registered = true;
        }

        [SqliteFunction(Name = "jet_left", Arguments = 2, FuncType = FunctionType.Scalar)]
        class JetLeft : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull)
                    return DBNull.Value;
                string s = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                return s.Substring(0, Math.Min(s.Length, Convert.ToInt32(args[1])));
            }
        }

        [SqliteFunction(Name = "jet_right", Arguments = 2, FuncType = FunctionType.Scalar)]
        class JetRight : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull)
                    return DBNull.Value;
                string s = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int n = Math.Min(s.Length, Convert.ToInt32(args[1]));
                return s.Substring(s.Length - n);
            }
        }

        static string Unquote(string t)
        {
            if (t.Length > 1 && (t[0] == '[' || t[0] == '"'))
                return t.Substring(1, t.Length - 2);
            return t;
        }

        static bool IsName(string t)
        {
            return t[0] == '[' || t[0] == '"' || char.IsLetter(t[0]) || t[0] == '_';
        }

        static bool Is(string t, string word)
        {
            return string.Equals(t, word, StringComparison.OrdinalIgnoreCase);
        }

        class Source
        {
            public string Name, Qualifier;
            public List<string> Columns = new List<string>(), Types = new List<string>();
        }

        class Item
        {
            public string Qualifier, DeclType;
            public Type Type;
        }

        static readonly string[] stops = { "where", "group", "order", "having", "union" };
        static readonly string[] notAlias = { "inner", "left", "right", "outer", "join", "on", "where", "group", "order", "having", "union", "cross", "full" };

        // The tables after FROM, in the order `select *` lists their columns, with their aliases.
        static List<Source> Sources(List<string> t, int from, SqliteConnection conn)
        {
            var list = new List<Source>();
            var tableParen = new Stack<bool>();
            bool tableContext = true;
            for (int i = from + 1; i < t.Count; i++)
            {
                string x = t[i];
                if (tableParen.Count == 0 && Array.Exists(stops, w => Is(x, w)))
                    break;
                string prev = t[i - 1];
                bool afterTableWord = Is(prev, "from") || Is(prev, "join") || (prev == "," && tableContext) || (prev == "(" && tableContext);
                if (x == "(")
                {
                    tableParen.Push(tableContext);
                    tableContext = afterTableWord;
                    continue;
                }
                if (x == ")")
                {
                    tableContext = tableParen.Count > 0 ? tableParen.Pop() : true;
                    continue;
                }
                if (Is(x, "on"))
                    tableContext = false;
                else if (Is(x, "join") || (x == "," && tableParen.Count == 0))
                    tableContext = true;
                if (!afterTableWord || !IsName(x) || Is(x, "select"))
                    continue;
                var s = new Source { Name = Unquote(x), Qualifier = Unquote(x) };
                int a = i + 1;
                if (a < t.Count && Is(t[a], "as"))
                    a++;
                if (a < t.Count && IsName(t[a]) && !Array.Exists(notAlias, w => Is(t[a], w)))
                {
                    s.Qualifier = Unquote(t[a]);
                    i = a;
                }
                using (var c = conn.CreateCommand())
                {
                    c.CommandText = "pragma table_info([" + s.Name + "])";
                    using (var r = c.ExecuteReader())
                        while (r.Read())
                        {
                            s.Columns.Add(Convert.ToString(r["name"]));
                            s.Types.Add(Convert.ToString(r["type"]));
                        }
                }
                list.Add(s);
            }
            return list;
        }

        // Jet's names and types for the columns of a query result. Columns whose name occurs more than
        // once are named "alias.Column" (or "Table.Column"); declared types map to Byte, Int32, Double,
        // Boolean or String; constants and `?` columns take the type of their value.
        public static Type[] Describe(string sql, SqliteConnection conn, List<object> parameters, string[] names, List<object[]> rows)
        {
            int n = names.Length;
            var items = new List<Item>();
            List<string> t = Tokens(sql);
            if (t.Count > 0 && Is(t[0], "select"))
            {
                int depth = 0, from = -1;
                for (int i = 1; i < t.Count && from < 0; i++)
                {
                    if (t[i] == "(") depth++;
                    else if (t[i] == ")") depth--;
                    else if (depth == 0 && Is(t[i], "from")) from = i;
                }
                List<Source> sources = from > 0 ? Sources(t, from, conn) : new List<Source>();
                int start = 1;
                while (start < t.Count && (Is(t[start], "distinct") || Is(t[start], "distinctrow") || Is(t[start], "all")))
                    start++;
                int end = from > 0 ? from : t.Count;
                var part = new List<string>();
                int marks = 0;
                depth = 0;
                for (int i = start; i <= end; i++)
                {
                    if (i < end && !(t[i] == "," && depth == 0))
                    {
                        if (t[i] == "(") depth++;
                        else if (t[i] == ")") depth--;
                        part.Add(t[i]);
                        continue;
                    }
                    items.AddRange(Expand(part, sources, parameters, marks));
                    marks += part.FindAll(x => x == "?").Count;
                    part.Clear();
                }
            }
            if (items.Count != n)
            {
                items.Clear();
                for (int i = 0; i < n; i++)
                    items.Add(new Item());
            }
            var types = new Type[n];
            var seen = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < n; i++)
            {
                // SQLite names the second "Col" of a result "Col:1"
                names[i] = Regex.Replace(names[i], @":\d+$", "");
                seen[names[i]] = seen.ContainsKey(names[i]) ? seen[names[i]] + 1 : 1;
            }
            for (int i = 0; i < n; i++)
            {
                Item it = items[i];
                if (seen[names[i]] > 1 && it.Qualifier != null)
                    names[i] = it.Qualifier + "." + names[i];
                types[i] = it.Type ?? DeclaredType(it.DeclType) ?? ValueType(rows, i);
            }
            return types;
        }

        static IEnumerable<Item> Expand(List<string> p, List<Source> sources, List<object> parameters, int marks)
        {
            var result = new List<Item>();
            if (p.Count == 0)
                return result;
            bool aliased = p.Count > 2 && Is(p[p.Count - 2], "as");
            if (aliased)
                p = p.GetRange(0, p.Count - 2);
            if (p.Count == 1 && p[0] == "*")
            {
                foreach (Source s in sources)
                    for (int k = 0; k < s.Columns.Count; k++)
                        result.Add(new Item { Qualifier = s.Qualifier, DeclType = s.Types[k] });
                return result;
            }
            if (p.Count == 3 && p[1] == "." && p[2] == "*")
            {
                Source s = sources.Find(x => Is(x.Qualifier, Unquote(p[0])));
                if (s != null)
                    for (int k = 0; k < s.Columns.Count; k++)
                        result.Add(new Item { Qualifier = s.Qualifier, DeclType = s.Types[k] });
                return result;
            }
            var item = new Item();
            result.Add(item);
            string col = null;
            Source src = null;
            if (p.Count == 3 && p[1] == "." && IsName(p[0]) && IsName(p[2]))
            {
                col = Unquote(p[2]);
                src = sources.Find(x => Is(x.Qualifier, Unquote(p[0])));
            }
            else if (p.Count == 1 && IsName(p[0]) && !Is(p[0], "true") && !Is(p[0], "false") && !Is(p[0], "null"))
            {
                col = Unquote(p[0]);
                src = sources.Find(x => x.Columns.Exists(c => Is(c, col)));
            }
            if (src != null)
            {
                int k = src.Columns.FindIndex(c => Is(c, col));
                if (k >= 0)
                    item.DeclType = src.Types[k];
                if (!aliased)
                    item.Qualifier = src.Qualifier;
                return result;
            }
            string first = p[0];
            if (p.Count == 1 && (Is(first, "true") || Is(first, "false")))
                item.Type = typeof(bool);
            else if (p.Count == 1 && first.StartsWith("'"))
                item.Type = typeof(string);
            else if (p.Count == 1 && first == "?" && marks < parameters.Count && parameters[marks] != null && !(parameters[marks] is DBNull))
                item.Type = parameters[marks].GetType();
            else if (Regex.IsMatch(string.Concat(p), @"^-?\d+$"))
                item.Type = typeof(int);
            else if (Regex.IsMatch(string.Concat(p), @"^-?\d+\.\d+$"))
                item.Type = typeof(double);
            else if (Is(first, "count"))
                item.Type = typeof(int);
            return result;
        }

        static Type DeclaredType(string decl)
        {
            if (string.IsNullOrEmpty(decl))
                return null;
            decl = decl.ToUpperInvariant();
            if (decl.Contains("CHAR") || decl.Contains("TEXT") || decl.Contains("MEMO"))
                return typeof(string);
            if (decl.StartsWith("TINYINT") || decl == "BYTE")
                return typeof(byte);
            if (decl.Contains("BOOL") || decl == "BIT" || decl == "YESNO")
                return typeof(bool);
            if (decl.Contains("INT") || decl == "LONG" || decl == "COUNTER")
                return typeof(int);
            if (decl.Contains("DOUBLE") || decl.Contains("FLOAT") || decl.Contains("REAL") || decl.Contains("DEC")
                || decl.Contains("NUMERIC") || decl.Contains("CURRENCY") || decl.Contains("MONEY") || decl.Contains("SINGLE"))
                return typeof(double);
            return typeof(string);
        }

        // The type of an expression column, from the values SQLite returned for it.
        static Type ValueType(List<object[]> rows, int i)
        {
            Type type = null;
            foreach (object[] row in rows)
            {
                object v = row[i];
                if (v == null || v is DBNull)
                    continue;
                if (v is string || v is byte[])
                    return v.GetType();
                if (v is double || v is float || v is decimal)
                    type = typeof(double);
                else if (type == null)
                    type = Convert.ToInt64(v) >= int.MinValue && Convert.ToInt64(v) <= int.MaxValue ? typeof(int) : typeof(long);
                else if (type == typeof(int) && (Convert.ToInt64(v) < int.MinValue || Convert.ToInt64(v) > int.MaxValue))
                    type = typeof(long);
            }
            return type ?? typeof(string);
        }

        public static object ConvertValue(object v, Type type)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (v.GetType() == type)
                return v;
            try
            {
                if (type == typeof(bool))
                    return v is string ? (object)bool.Parse((string)v) : Convert.ToInt64(v) != 0;
                if (type == typeof(string) && v is double)
                    return ((double)v).ToString("R", CultureInfo.InvariantCulture);
                return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
            }
            catch (FormatException) { return DBNull.Value; }
            catch (InvalidCastException) { return DBNull.Value; }
            catch (OverflowException) { return DBNull.Value; }
        }
    }
}
