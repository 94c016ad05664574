// Stands in for the Jet OLE DB provider's Excel 8.0 driver: an .xls workbook, read and written
// with NPOI (HSSF). On Open each sheet becomes a table of an in-memory SQLite database (first row
// = column names; a column of numbers is DOUBLE, one with text TEXT, an empty one untyped so it
// keeps what is written to it); the program's SQL runs there (`create table X` makes sheet X).
// On Close, after any change, every table is written back to its sheet, numbers as numeric cells
// and text as text cells.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    class ExcelWorkbook
    {
        readonly string file;
        HSSFWorkbook book;
        public bool Dirty;

        public ExcelWorkbook(string path)
        {
            file = path;
        }

        public void Load(SqliteConnection db)
        {
            if (!File.Exists(file))
                return;
            using (FileStream fs = File.OpenRead(file))
                book = new HSSFWorkbook(fs);
            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet sheet = book.GetSheetAt(s);
                IRow head = sheet.GetRow(sheet.FirstRowNum);
                if (head == null || head.LastCellNum <= 0)
                    continue;
                int n = head.LastCellNum;
                var names = new string[n];
                for (int c = 0; c < n; c++)
                {
                    ICell cell = head.GetCell(c);
                    names[c] = cell == null || cell.ToString().Trim() == "" ? "F" + (c + 1) : cell.ToString().Trim();
                }
                var rows = new List<object[]>();
                var numeric = new bool[n];
                var text = new bool[n];
                for (int r = head.RowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                        continue;
                    var values = new object[n];
                    for (int c = 0; c < n; c++)
                    {
                        values[c] = Value(row.GetCell(c));
                        if (values[c] is double)
                            numeric[c] = true;
                        else if (values[c] != null)
                            text[c] = true;
                    }
                    rows.Add(values);
                }
                var columns = new string[n];
                for (int c = 0; c < n; c++)
                {
                    // Any text cell makes the whole column TEXT, and its numbers are turned into
                    // strings. The Jet Excel driver instead guesses a column's type from its first
                    // rows (eight by default) and, without IMEX=1, reads cells of the other type
                    // as null.
                    columns[c] = "[" + names[c] + "]" + (text[c] ? " TEXT" : numeric[c] ? " DOUBLE" : "");
                    if (text[c])
                        foreach (object[] values in rows)
                            if (values[c] is double)
                                values[c] = ((double)values[c]).ToString("R", Globalization.CultureInfo.InvariantCulture);
                }
                using (SqliteCommand cmd = db.CreateCommand())
                {
                    cmd.CommandText = "create table [" + sheet.SheetName + "] (" + string.Join(",", columns) + ")";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into [" + sheet.SheetName + "] values (" + string.Join(",", Array.ConvertAll(names, x => "?")) + ")";
                    foreach (object[] values in rows)
                    {
                        cmd.Parameters.Clear();
                        foreach (object v in values)
                            cmd.Parameters.Add(new SqliteParameter { Value = v ?? DBNull.Value });
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        static object Value(ICell cell)
        {
            if (cell == null)
                return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "True" : "False";
                case CellType.String:
                    string s = cell.StringCellValue;
                    return s == "" ? null : s;
                default:
                    return null;
            }
        }

        public void Save(SqliteConnection db)
        {
            if (book == null)
                book = new HSSFWorkbook();
            var tables = new List<string>();
            using (SqliteCommand cmd = db.CreateCommand())
            {
                cmd.CommandText = "select name from sqlite_master where type='table' order by rowid";
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        tables.Add(r.GetString(0));
                foreach (string table in tables)
                {
                    ISheet sheet = book.GetSheet(table);
                    if (sheet == null)
                        sheet = book.CreateSheet(table);
                    else
                        for (int r = sheet.LastRowNum; r >= 0; r--)
                            if (sheet.GetRow(r) != null)
                                sheet.RemoveRow(sheet.GetRow(r));
                    cmd.CommandText = "select * from [" + table + "]";
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        IRow head = sheet.CreateRow(0);
                        for (int c = 0; c < r.FieldCount; c++)
                            head.CreateCell(c).SetCellValue(r.GetName(c));
                        for (int i = 1; r.Read(); i++)
                        {
                            IRow row = sheet.CreateRow(i);
                            for (int c = 0; c < r.FieldCount; c++)
                            {
                                object v = r.GetValue(c);
                                if (v is string)
                                    row.CreateCell(c).SetCellValue((string)v);
                                else if (v is bool)
                                    row.CreateCell(c).SetCellValue((bool)v);
                                else if (v != null && !(v is DBNull) && !(v is byte[]))
                                    row.CreateCell(c).SetCellValue(Convert.ToDouble(v));
                            }
                        }
                    }
                }
            }
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
                book.Write(fs);
            Dirty = false;
        }
    }
}
