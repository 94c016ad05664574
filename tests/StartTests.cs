/*
 * Starts the program on a new database and checks that the startup data and windows are there,
 * that printing goes through the preview to the print server, and that every menu entry opens a
 * window the main window owns. The print test counts the server's jobs before and after pressing
 * OK in the print dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace gongkao2008.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensDatabaseAndMenuOpensScreens()
        {
            using (Ui ui = new Ui())
            {
                // A new database already holds these six grade names in GradeCode order.
                Assert.Equal(new[] { "未定级", "五级", "四级", "三级", "二级", "一级" },
                    ui.Query("select GradeName from Grade order by GradeCode").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray());
                SetWorkplace f = ui.Open<SetWorkplace>("单位设置");
                Assert.Equal("2008", ui.Main.year);
                ui.Do(() => f.Close());
                ui.Gone(f);
                Assert.True(ui.On(() => ui.Main.Visible));
            }
        }

        // The print server's jobs, done or not.
        static int Jobs()
        {
            // lpstat lists every job, finished or not, on its own line, so the count only grows
            // when a job is added.
            var lpstat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-W all -o") { UseShellExecute = false, RedirectStandardOutput = true });
            string jobs = lpstat.StandardOutput.ReadToEnd();
            lpstat.WaitForExit();
            return jobs.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries).Length;
        }

        [Fact]
        public void PrintOpensPreviewAndClosingBringsWindowsBack()
        {
            using (Ui ui = new Ui())
            {
                ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "101", "车工", "机械", true);
                ui.Execute("insert into BookUnify(BookCode,BookName,BookPrice,IsUnify) values(?,?,?,?)", "001", "车工教材", 20.0, false);
                ui.Execute("insert into BookForWorktype(WorktypeCode,BookCode) values(?,?)", "101", "001");
                SetBookForWorktype f = ui.Open<SetBookForWorktype>("设置工种对应的教材");
                ui.Click(ui.Get<Button>(f, "buttonPrint"));
                ui.Form<PrintPreview>();
                // While the preview is open, both the screen and the main window are hidden.
                Assert.False(ui.On(() => f.Visible || ui.Main.Visible));
                // 打印 in the preview sends the pages to the printer
                PrintPreview p = ui.Form<PrintPreview>();
                // Has the preview draw its pages before they are sent to the printer.
                ui.Do(() => p.Controls.OfType<PrintPreviewControl>().Single().Refresh());
                int jobs = Jobs();
                ui.Click(ui.Get<Button>(p, "bPrint"));
                Form d = ui.Wait(() => Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o.Text == "Print"), "the print dialog");
                ui.Click(ui.On(() => d.Controls.OfType<Button>().First(b => b.Text == "OK")));
                // Waits until the job count is above the count taken before the click, which shows
                // that a new job reached the server.
                ui.Wait(() => Jobs() > jobs ? "" : null, "a job at the printer");
                ui.Preview();
                Assert.True(ui.On(() => f.Visible && ui.Main.Visible));
            }
        }

        [Fact]
        public void EveryMenuEntryOpensItsScreenOnANewDatabase()
        {
            using (Ui ui = new Ui())
            {
                // Takes the second-level items under every top-level menu; the assertion below
                // fixes their number at 51.
                ToolStripItem[] entries = ui.On(() => ui.Main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).ToArray());
                Assert.Equal(51, entries.Length);
                var failed = new System.Collections.Generic.List<string>();
                foreach (ToolStripItem entry in entries)
                    try
                    {
                        // Posted without waiting, because an entry can open a modal window and its
                        // click only returns once that window closes.
                        ui.Post(() => entry.PerformClick());
                        // The opened screen is the last visible form owned by the main window.
                        Form f = ui.Wait(() => Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o != ui.Main && o.Owner == ui.Main), entry.Text);
                        ui.Do(() => f.Close());
                        ui.Gone(f);
                    }
                    catch (System.Exception e)
                    {
                        // Keeps the first line of the error and of its stack trace, then moves on
                        // to the next entry, so one run reports every entry that fails. After a
                        // time-out on the UI thread, On throws at once, so each later entry fails
                        // too.
                        failed.Add(entry.Text + ": " + (e.InnerException ?? e).ToString().Split('\n')[0] + (e.InnerException ?? e).StackTrace.Split('\n')[0]);
                    }
                Assert.True(failed.Count == 0, string.Join("\n", failed));
            }
        }
    }
}
