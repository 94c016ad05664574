// Stand-in for Microsoft Word's automation interface (Microsoft.Office.Interop.Word), with the
// members ReadWord and SetWorkplace use. Documents.Add(template) reads the template file as plain
// text (UTF-8 unless it has a byte-order mark), one paragraph a line; Word's own binary or .docx
// formats are not read. A document's paragraphs and tables are kept in memory; SaveAs writes
// its text as UTF-8 plain text under the given name: one line a paragraph, then each table's
// rows, cells separated by tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0
    }

    public interface _Application
    {
        Documents Documents { get; }
        void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument);
    }

    public class Application : _Application
    {
        readonly Documents documents = new Documents();

        public Documents Documents
        {
            get { return documents; }
        }

        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Documents
    {
        public _Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
        {
            _Document doc = new _Document();
            string path = template as string;
            if (path != null)
            {
                doc.Paragraphs.items.Clear();
                foreach (string line in File.ReadAllText(path).Replace("\r\n", "\r").Replace('\n', '\r').Split('\r'))
                {
                    doc.Paragraphs.items.Add(new Paragraph(line));
                }
            }
            return doc;
        }
    }

    public class _Document
    {
        readonly Paragraphs paragraphs = new Paragraphs();
        readonly Tables tables = new Tables();

        public Paragraphs Paragraphs
        {
            get { return paragraphs; }
        }

        public Tables Tables
        {
            get { return tables; }
        }

        // The whole text as Word gives it: each paragraph ended by '\r'.
        public Range Content
        {
            get { return new Range(Text()); }
        }

        public Range Range(ref object start, ref object end)
        {
            string text = Text();
            int s = Math.Min(Convert.ToInt32(start), text.Length);
            int e = Math.Min(Convert.ToInt32(end), text.Length);
            return new Range(text.Substring(s, Math.Max(0, e - s)));
        }

        public void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password,
            ref object addToRecentFiles, ref object writePassword, ref object readOnlyRecommended,
            ref object embedTrueTypeFonts, ref object saveNativePictureFormat, ref object saveFormsData,
            ref object saveAsAOCELetter, ref object encoding, ref object insertLineBreaks,
            ref object allowSubstitutions, ref object lineEnding, ref object addBiDiMarks)
        {
            StringBuilder text = new StringBuilder();
            foreach (Paragraph p in paragraphs.items)
            {
                text.Append(p.Range.Text).Append(Environment.NewLine);
            }
            foreach (Table t in tables.items)
            {
                for (int r = 1; r <= t.rows; r++)
                {
                    for (int c = 1; c <= t.columns; c++)
                    {
                        if (c > 1) text.Append('\t');
                        text.Append(t.Cell(r, c).Range.Text);
                    }
                    text.Append(Environment.NewLine);
                }
            }
            File.WriteAllText((string)fileName, text.ToString(), Encoding.UTF8);
        }

        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }

        string Text()
        {
            StringBuilder text = new StringBuilder();
            foreach (Paragraph p in paragraphs.items)
            {
                text.Append(p.Range.Text).Append('\r');
            }
            return text.ToString();
        }
    }

    public class Range
    {
        public Range(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public int End
        {
            get { return Text.Length; }
        }
    }

    public class Paragraph
    {
        public Paragraph(string text)
        {
            Range = new Range(text);
        }

        public Range Range { get; private set; }
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Paragraphs
    {
        // A new document holds one empty paragraph, as in Word.
        internal readonly List<Paragraph> items = new List<Paragraph> { new Paragraph("") };

        // 1-based, as in Word.
        public Paragraph this[int index]
        {
            get { return items[index - 1]; }
        }
    }

    public class Table
    {
        internal readonly int rows, columns;
        readonly Cell[,] cells;

        internal Table(int rows, int columns)
        {
            this.rows = rows;
            this.columns = columns;
            cells = new Cell[rows, columns];
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    cells[r, c] = new Cell();
                }
            }
        }

        // 1-based, as in Word.
        public Cell Cell(int row, int column)
        {
            return cells[row - 1, column - 1];
        }
    }

    public class Cell
    {
        readonly Range range = new Range("");

        public Range Range
        {
            get { return range; }
        }
    }

    public class Tables
    {
        internal readonly List<Table> items = new List<Table>();

        // The table is kept after the document's paragraphs, where SetWorkplace places it.
        public Table Add(Range range, int numRows, int numColumns, ref object defaultTableBehavior, ref object autoFitBehavior)
        {
            Table table = new Table(numRows, numColumns);
            items.Add(table);
            return table;
        }
    }
}
