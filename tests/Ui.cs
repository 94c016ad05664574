extern alias app;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using app::System.Data.OleDb;
using gongkao2008;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gongkao2008.Tests
{
    /// <summary>
    /// Starts the program's main window on a new database (test.mdb beside the tests, made from the shipped
    /// schema) on one UI thread, and acts as a user would from the test's thread: opens menu entries, sets
    /// controls, clicks buttons, answers message boxes and file dialogs. Every wait ends with an error after
    /// a time-out, and an exception that reaches the UI thread fails the test.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Photos = Path.Combine(Dir, "test") + Path.DirectorySeparatorChar;
        static readonly Control ui = StartUiThread();
        static readonly List<Exception> errors = new List<Exception>();
        static bool stuck;
        public readonly MainForm Main;
        readonly List<object> posted = new List<object>();//posted actions not yet ended, innermost last (a click that opened a modal window runs till it closes)

        public Ui()
        {
            File.Delete(Path.Combine(Dir, "test.mdb"));
            if (Directory.Exists(Photos))
                Directory.Delete(Photos, true);
            Directory.CreateDirectory(Photos);
            lock (errors)
                errors.Clear();
            Main = On(() => { MainForm m = new MainForm(); m.Show(); return m; });
        }

        static Control StartUiThread()
        {
            Control c = null;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread t = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => { lock (errors) errors.Add(e.Exception); };
                c = new Control();
                c.CreateControl();
                IntPtr h = c.Handle;
                ready.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.Wait();
            return c;
        }

        /// <summary>Runs f on the UI thread and returns its result.</summary>
        public T On<T>(Func<T> f)
        {
            if (stuck)
                throw new TimeoutException("the UI thread is stuck since an earlier test");
            IAsyncResult r = ui.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(60000))
            {
                stuck = true;
                throw new TimeoutException("the UI thread did not answer");
            }
            return (T)ui.EndInvoke(r);
        }

        public void Do(Action a)
        {
            On(() => { a(); return 0; });
        }

        /// <summary>Starts a on the UI thread without waiting: for actions that open a modal window.</summary>
        public void Post(Action a)
        {
            object token = new object();
            lock (posted)
                posted.Add(token);
            ui.BeginInvoke((Action)(() =>
            {
                try { a(); }
                catch (Exception e) { lock (errors) errors.Add(e); }
                finally { lock (posted) posted.Remove(token); }
            }));
        }

        public T Wait<T>(Func<T> f, string what, int ms = 30000) where T : class
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                CheckErrors();
                T x = On(f);
                if (x != null)
                    return x;
                Thread.Sleep(100);
            }
            throw new TimeoutException("waited in vain for " + what + "; open: " + string.Join(", ", On(() => Forms().Select(o => o.GetType().Name + " '" + o.Text + "'").ToArray())));
        }

        static List<Form> Forms()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.IsDisposed).ToList();
        }

        /// <summary>Clicks the main window's menu entry with this text (the nth of that name).</summary>
        public T Open<T>(string entry, int nth = 0) where T : Form
        {
            Post(() =>
            {
                ToolStripItem item = Main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Where(i => i.Text == entry).ElementAt(nth);
                item.PerformClick();
            });
            return Form<T>();
        }

        public T Form<T>() where T : Form
        {
            return Wait(() => Forms().OfType<T>().LastOrDefault(), typeof(T).Name);
        }

        /// <summary>A control of a window by its name, on the UI thread.</summary>
        public static T Find<T>(Control f, string name) where T : Control
        {
            return f.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>A control of a window by its name, from the test's thread.</summary>
        public T Get<T>(Control f, string name) where T : Control
        {
            return On(() => Find<T>(f, name));
        }

        /// <summary>One column of a table's rows as text.</summary>
        public static string[] Col(DataTable t, int k = 0)
        {
            return t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[k])).ToArray();
        }

        /// <summary>Each of a table's rows as its values joined by "|".</summary>
        public static string[] Rows(DataTable t)
        {
            return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(Convert.ToString))).ToArray();
        }

        /// <summary>Clicks a button of an open form without waiting, as the click may open a modal window.</summary>
        public void Click(Button b)
        {
            Post(() => b.PerformClick());
        }

        /// <summary>Waits for a message box, presses the button with this text (or the first), returns the message.</summary>
        public string Message(string button = null)
        {
            Form box = Wait(() => Forms().LastOrDefault(f => f.GetType().Name == "MessageBoxForm"), "a message box");
            object shower;
            lock (posted)
                shower = posted.LastOrDefault();
            List<Form> before = On(() => Forms());
            string message = On(() =>
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                Button b = box.Controls.OfType<Button>().First(x => button == null || x.Text == button);
                b.PerformClick();
                return text;
            });
            // the code that showed the box goes on, to its end or to its next window
            Wait(() =>
            {
                lock (posted)
                    if (!posted.Contains(shower))
                        return "";
                return Forms().Any(f => !before.Contains(f)) ? "" : null;
            }, "the program to go on after the message");
            return message;
        }

        /// <summary>Waits for a file dialog, types the file's name and presses Open or Save.</summary>
        public void ChooseFile(string path)
        {
            Form d = Wait(() => Forms().LastOrDefault(f => f.GetType().FullName.Contains("CommonDialog")), "a file dialog");
            Do(() => d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
            // posted: saving over a file asks first
            Click(On(() => d.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save")));
            // the program goes on once the dialog is gone (or asks first), not while the same name still shows from before
            Wait(() => !d.Visible || d.IsDisposed || Forms().Any(f => f.GetType().Name == "MessageBoxForm") ? "" : null, "the file dialog to close");
        }

        /// <summary>
        /// Waits for the print preview, has it draw its pages (the caller's print code runs), fails on the
        /// message box that an error in that code brings, then closes the preview; returns the pages it shows.
        /// </summary>
        public int Preview()
        {
            PrintPreview p = Form<PrintPreview>();
            PrintPreviewControl c = On(() => p.Controls.OfType<PrintPreviewControl>().Single());
            IAsyncResult r = ui.BeginInvoke((Action)(() => c.Refresh()));
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!r.IsCompleted)
            {
                if (On(() => Forms().Any(f => f.GetType().Name == "MessageBoxForm")))
                    throw new Exception("the print preview failed: " + Message());
                if (DateTime.Now > end)
                    throw new TimeoutException("the print preview did not draw");
                Thread.Sleep(100);
            }
            CheckErrors();
            int pages = On(() => ((Array)typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c)).Length);
            Do(() => p.Close());
            Gone(p);
            return pages;
        }

        /// <summary>Waits until the form is gone (closed or hidden).</summary>
        public void Gone(Form f)
        {
            Wait(() => f.Visible && !f.IsDisposed ? null : "", f.GetType().Name + " to close");
        }

        /// <summary>Runs a query on the program's own connection.</summary>
        public DataTable Query(string sql, params object[] values)
        {
            return On(() => Query(Main.conn, sql, values));
        }

        public void Execute(string sql, params object[] values)
        {
            Do(() => Execute(Main.conn, sql, values));
        }

        public static DataTable Query(OleDbConnection c, string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = c;
            cmd.CommandText = sql;
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v);
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
            DataTable t = new DataTable();
            da.Fill(t);
            return t;
        }

        /// <summary>Makes a database file from the shipped schema, as the program does for its own.</summary>
        public static void MakeDatabase(string file)
        {
            File.Delete(file);
            OleDbConnection c = Connect(file);
            MainForm.CreateDatabase(c);
            c.Close();
        }

        /// <summary>Opens another database or workbook (".xls") through the program's Jet stand-in.</summary>
        public static OleDbConnection Connect(string file)
        {
            OleDbConnection c = new OleDbConnection();
            c.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + (file.EndsWith(".xls") ? "; Extended Properties=Excel 8.0;" : ";");
            c.Open();
            return c;
        }

        /// <summary>Runs a statement on another database or workbook.</summary>
        public static void Execute(OleDbConnection c, string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = c;
            cmd.CommandText = sql;
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v);
            cmd.ExecuteNonQuery();
        }

        void CheckErrors()
        {
            lock (errors)
                if (errors.Count > 0)
                {
                    Exception e = errors[0];
                    errors.Clear();
                    throw new Exception("the program failed: " + e.Message, e);
                }
        }

        /// <summary>Closes every window the test left open (message boxes answered first), then the main window.</summary>
        public void Dispose()
        {
            for (int i = 0; i < 50; i++)
            {
                Form top = On(() => Forms().LastOrDefault(f => f != Main));
                if (top == null)
                    break;
                Do(() =>
                {
                    if (top.GetType().Name == "MessageBoxForm")
                        top.Controls.OfType<Button>().Last().PerformClick();
                    else
                        top.Close();
                });
                Thread.Sleep(50);
            }
            Wait(() => { lock (posted) return posted.Count == 0 ? "" : null; }, "the windows to close");
            Do(() => Main.Close());
            CheckErrors();
        }
    }
}
