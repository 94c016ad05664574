/*
 * Drives the unit, worktype-book, worktype-paper and count screens end to end. Each test seeds
 * tables with Execute, opens a form, presses its buttons through the helpers below, and then
 * checks the rows read back with Query and the values in the grids. A click whose handler opens a
 * modal window goes through Run, which answers that window and waits for the click to finish.
 * Modeless input dialogs go through Input, which fills their combo boxes and waits until they
 * close. SeedWorktypes and SeedPapers lay down the rows several tests build on. The exported .doc,
 * .mdb and .xls files are written under Ui.Dir and deleted by the test that makes them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace gongkao2008.Tests
{
    /// <summary>Units, books and papers: the 设置 and 教材试卷 screens.</summary>
    public class UnitBookPaperTests
    {
        /// <summary>
        /// Looks a button up by name through the ui instance. Test code uses this overload between
        /// steps, while the static overload below is the one called from inside ui.Do lambdas.
        /// </summary>
        static Button Btn(Ui ui, Form f, string name)
        {
            return ui.Get<Button>(f, name);
        }

        static Button Btn(Form f, string name)
        {
            return Ui.Find<Button>(f, name);
        }

        /// <summary>Clicks the button, answers the modal windows it opens, and waits till its handler is through.</summary>
        static void Run(Ui ui, Button b, Action answer)
        {
            // done is set only after PerformClick returns, so the Wait below keeps polling until
            // the whole handler has finished. If answer leaves open a window the handler waits on,
            // done stays false and the Wait does not end. The lambda yields "" when finished and
            // null while still running.
            bool done = false;
            ui.Post(() => { b.PerformClick(); done = true; });
            answer();
            ui.Wait(() => done ? "" : null, b.Text);
        }

        /// <summary>Answers the unit dialog the click opens with this code and name.</summary>
        static void NameAndCode(Ui ui, Button b, string code, string name)
        {
            Run(ui, b, () =>
            {
                // Both text boxes are filled and OK is pressed in one step, so the confirm handler
                // sees the new code and name together.
                SetWorkplace_NameAndCode d = ui.Form<SetWorkplace_NameAndCode>();
                Button ok = Btn(ui, d, "buttonConfirm");
                ui.Do(() => { d.textBoxCode.Text = code; d.textBoxName.Text = name; ok.PerformClick(); });
            });
        }

        [Fact]
        public void UnitsAreAddedRenamedDeletedPrintedExportedAndImported()
        {
            // Targets for the list export and for the source database of the import. Both are
            // deleted once the ui is disposed.
            string doc = Path.Combine(Ui.Dir, "units.doc"), other = Path.Combine(Ui.Dir, "units.mdb");
            using (Ui ui = new Ui())
            {
                // Seeds the first-level unit 41 with nine values in column order. Its tree node is
                // keyed "41" and hangs under the root node "00".
                ui.Execute("insert into BelongFor values(?,?,?,?,?,?,?,?,?)", "4100000000", "41", "郑州市", "000", "", "000", "", "00", "");
                SetWorkplace f = ui.Open<SetWorkplace>("单位设置");
                TreeView tree = ui.Get<TreeView>(f, "treeView1");
                // Searches every level for the node key and throws if none matches, so a missing
                // unit fails the test at once.
                Func<string, TreeNode> node = name => tree.Nodes.Find(name, true).First();
                ui.Do(() => tree.SelectedNode = tree.Nodes["00"].Nodes["41"]);
                // Adding codes 001, 002 and 03 under each new node builds the keys 41001 and
                // 41001002 and the ten-digit AllCode 41+001+002+03 = 4100100203. Higher levels are
                // zero-padded, as in 4100100000.
                NameAndCode(ui, Btn(ui, f, "buttonAdd"), "001", "教育局");
                ui.Do(() => tree.SelectedNode = node("41001"));
                NameAndCode(ui, Btn(ui, f, "buttonAdd"), "002", "一中");
                ui.Do(() => tree.SelectedNode = node("41001002"));
                NameAndCode(ui, Btn(ui, f, "buttonAdd"), "03", "初三");
                Assert.Equal(new[] { "4100000000", "4100100000", "4100100200", "4100100203" }, Ui.Col(ui.Query("select AllCode from BelongFor order by AllCode")));
                // Each row carries the names of its ancestors, so the fourth-level row holds No4
                // 初三 and also No2 教育局.
                Assert.Equal("初三", ui.Query("select No4 from BelongFor where AllCode=?", "4100100203").Rows[0][0]);
                Assert.Equal("教育局", ui.Query("select No2 from BelongFor where AllCode=?", "4100100203").Rows[0][0]);

                // rename (and recode) the second-level unit: its whole branch follows
                ui.Execute("insert into Information(BianHao,AllCode,XingMing) values(?,?,?)", "4100100203y", "4100100203", "李四");
                ui.Do(() => tree.SelectedNode = node("41001"));
                // Recoding 001 to 005 rewrites every AllCode in the branch from 41001… to 41005…,
                // and the candidate inserted above moves with it. The name change reaches all
                // three rows of the branch, but not the root, whose No2 stays empty.
                NameAndCode(ui, Btn(ui, f, "buttonEdit"), "005", "教体局");
                Assert.Equal(new[] { "4100000000|", "4100500000|教体局", "4100500200|教体局", "4100500203|教体局" }, Ui.Rows(ui.Query("select AllCode,No2 from BelongFor order by AllCode")));
                Assert.Equal(new[] { "4100500203" }, Ui.Col(ui.Query("select AllCode from Information")));
                // A second candidate one level higher, so the later delete has to remove
                // candidates at two levels.
                ui.Execute("insert into Information(BianHao,AllCode,XingMing) values(?,?,?)", "4100500200x", "4100500200", "张三");

                // print the branch
                ui.Do(() => tree.SelectedNode = node("41"));
                // Printing first shows a message that is answered OK, then a preview.
                ui.Click(Btn(ui, f, "buttonPrint"));
                ui.Message("OK");
                ui.Preview();

                // export the branch's list
                File.Delete(doc);
                ui.Click(Btn(ui, f, "bOutput"));
                ui.ChooseFile(doc);
                Assert.Contains("导出成功", ui.Message());
                // Each level is indented two more spaces than its parent. Blank lines in the file
                // are dropped before comparing.
                Assert.Equal(new[] { "单位名称及工考报名单位代码清单", "单位名称\t单位代码", "郑州市\t4100000000", "  教体局\t4100500000", "    一中\t4100500200", "      初三\t4100500203" },
                    File.ReadAllLines(doc).Where(l => l != "").ToArray());

                // delete the third-level unit: its rows and its candidates go
                ui.Do(() => tree.SelectedNode = node("41005").Nodes[0]);
                // The only child of 41005 is 一中 (4100500200). The delete shows a message, so it
                // goes through Run with OK as the answer.
                Run(ui, Btn(ui, f, "buttonDelete"), () => ui.Message("OK"));
                // 一中 and its child 初三 are both gone, and so are the candidates under 4100500200
                // and 4100500203, which leaves Information empty.
                Assert.Equal(new[] { "4100000000", "4100500000" }, Ui.Col(ui.Query("select AllCode from BelongFor order by AllCode")));
                Assert.Empty(ui.Query("select * from Information").Rows);

                // import units from another database: new rows added, existing ones updated
                Ui.MakeDatabase(other);
                // Builds a second database holding a changed root row (No1 郑州) and a unit
                // 4200100000 that is not in the main database.
                var c = Ui.Connect(other);
                Ui.Execute(c, "insert into BelongFor values(?,?,?,?,?,?,?,?,?)", "4100000000", "41", "郑州", "000", "", "000", "", "00", "");
                Ui.Execute(c, "insert into BelongFor values(?,?,?,?,?,?,?,?,?)", "4200100000", "42", "开封市", "001", "财政局", "000", "", "00", "");
                c.Close();
                ui.Click(Btn(ui, f, "bAccept"));
                ui.ChooseFile(other);
                Assert.Equal("接收完毕", ui.Message());
                // The root row with the same AllCode takes the new No1. 4100500000 keeps 郑州市
                // because the source has no row with its AllCode. 4200100000 is added.
                Assert.Equal(new[] { "4100000000|郑州", "4100500000|郑州市", "4200100000|开封市" },
                    Ui.Rows(ui.Query("select AllCode,No1 from BelongFor order by AllCode")));
            }
            // Runs after the using block, once the ui is disposed.
            File.Delete(doc);
            File.Delete(other);
        }

        /// <summary>Opens the modeless input dialog with the button, picks the combos' texts and confirms.</summary>
        static void Input<T>(Ui ui, Button b, params string[] texts) where T : Form
        {
            // Click returns while the dialog is still open, because the dialog is modeless, so the
            // form can be fetched afterwards.
            ui.Click(b);
            T d = ui.Form<T>();
            // The combo boxes are sorted by control name, so texts must be given in that name
            // order, not in screen order. Fewer texts leave the remaining boxes untouched, and
            // more texts than boxes throw.
            ComboBox[] boxes = ui.On(() => d.Controls.OfType<ComboBox>().OrderBy(c => c.Name).ToArray());
            ui.Do(() => { for (int i = 0; i < texts.Length; i++) boxes[i].Text = texts[i]; });
            // Find searches nested controls as well, and First throws if there is no button named
            // buttonConfirm.
            ui.Do(() => d.Controls.Find("buttonConfirm", true).OfType<Button>().First().PerformClick());
            ui.Gone(d);
            ui.Do(() => { });
        }

        /// <summary>
        /// Two worktypes used by most tests: 101 车工 with JiShi true and 102 电工 with JiShi false.
        /// </summary>
        static void SeedWorktypes(Ui ui)
        {
            ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "101", "车工", "机械", true);
            ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "102", "电工", "机械", false);
        }

        [Fact]
        public void WorktypeBooksAreAddedChangedDeletedAndPrinted()
        {
            using (Ui ui = new Ui())
            {
                SeedWorktypes(ui);
                // Three books, and only 001 is marked unified.
                ui.Execute("insert into BookUnify(BookCode,BookName,BookPrice,IsUnify) values(?,?,?,?)", "001", "车工教材", 20.0, true);
                ui.Execute("insert into BookUnify(BookCode,BookName,BookPrice,IsUnify) values(?,?,?,?)", "002", "电工教材", 25.0, false);
                ui.Execute("insert into BookUnify(BookCode,BookName,BookPrice,IsUnify) values(?,?,?,?)", "003", "安全教材", 15.0, false);
                SetBookForWorktype f = ui.Open<SetBookForWorktype>("设置工种对应的教材");
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                // Texts go book first, then worktype. The stored rows hold the codes looked up
                // from the seeded names.
                Input<SetBookForWorktype_Input>(ui, Btn(ui, f, "buttonAdd"), "车工教材", "车工");
                Input<SetBookForWorktype_Input>(ui, Btn(ui, f, "buttonAdd"), "车工教材", "电工");
                Assert.Equal(new[] { "101|001", "102|001" }, Ui.Rows(ui.Query("select WorktypeCode,BookCode from BookForWorktype order by WorktypeCode")));
                // Row 1 in the grid is the 102 pairing, matching the order asserted just above.
                ui.Do(() => grid.CurrentCell = grid.Rows[1].Cells[0]);
                // The edit changes only the book of the current row: 102|001 becomes 102|002.
                Input<SetBookForWorktype_Input>(ui, Btn(ui, f, "buttonEdit"), "电工教材", "电工");
                Assert.Equal(new[] { "101|001", "102|002" }, Ui.Rows(ui.Query("select WorktypeCode,BookCode from BookForWorktype order by WorktypeCode")));
                Assert.Equal("电工教材", ui.On(() => grid.Rows[1].Cells[1].Value));
                // Delete opens no window here, so the row is selected and the button clicked in
                // one step without Run.
                ui.Do(() => { grid.CurrentCell = grid.Rows[0].Cells[0]; Btn(f, "buttonDelete").PerformClick(); });
                Assert.Equal(new[] { "102|002" }, Ui.Rows(ui.Query("select WorktypeCode,BookCode from BookForWorktype")));
                // The grid shows names again after the delete, which means it was reloaded.
                Assert.Equal(new[] { "电工|电工教材" }, ui.On(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray()));
                // 电工 with two books: 修改 and 删除 touch only the row's own pairing
                Input<SetBookForWorktype_Input>(ui, Btn(ui, f, "buttonAdd"), "车工教材", "电工");
                // Row 1 is now 电工's 001 pairing, which the result shows. Editing it to 安全教材 leaves
                // 002 alone and yields 102|002 and 102|003.
                ui.Do(() => grid.CurrentCell = grid.Rows[1].Cells[0]);
                Input<SetBookForWorktype_Input>(ui, Btn(ui, f, "buttonEdit"), "安全教材", "电工");
                Assert.Equal(new[] { "102|002", "102|003" }, Ui.Rows(ui.Query("select WorktypeCode,BookCode from BookForWorktype order by BookCode")));
                // Deleting row 1 removes only the 003 pairing.
                ui.Do(() => { grid.CurrentCell = grid.Rows[1].Cells[0]; Btn(f, "buttonDelete").PerformClick(); });
                Assert.Equal(new[] { "102|002" }, Ui.Rows(ui.Query("select WorktypeCode,BookCode from BookForWorktype")));
                ui.Click(Btn(ui, f, "buttonPrint"));
                ui.Preview();
            }
        }

        [Fact]
        public void WorktypePapersAreAddedChangedDeletedAndPrinted()
        {
            using (Ui ui = new Ui())
            {
                SeedWorktypes(ui);
                // Two papers with ExamNoCode 1 and one with 2. Only 601 is marked unified.
                ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values(?,?,?,?)", "601", "车工等级卷", 1, true);
                ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values(?,?,?,?)", "602", "电工等级卷", 1, false);
                ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values(?,?,?,?)", "701", "车工技师卷", 2, false);
                SetPaperForWorktype f = ui.Open<SetPaperForWorktype>("设置试卷对应工种");
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                // Texts go grade, paper, worktype. The expected rows show 五至三级 stored as
                // ExamNoCode 1 and 二级 as 2.
                Input<SetPaperForWorktype_Input>(ui, Btn(ui, f, "buttonAdd"), "五至三级", "车工等级卷", "车工");
                Input<SetPaperForWorktype_Input>(ui, Btn(ui, f, "buttonAdd"), "二级", "车工技师卷", "车工");
                Input<SetPaperForWorktype_Input>(ui, Btn(ui, f, "buttonAdd"), "五至三级", "车工等级卷", "电工");
                Assert.Equal(new[] { "101|1|601", "101|2|701", "102|1|601" }, Ui.Rows(ui.Query("select WorktypeCode,ExamNoCode,PaperCode from PaperForWorktype order by WorktypeCode,ExamNoCode")));
                // Row 2 is 102|1|601, the third row in the WorktypeCode, ExamNoCode order.
                ui.Do(() => grid.CurrentCell = grid.Rows[2].Cells[0]);
                Input<SetPaperForWorktype_Input>(ui, Btn(ui, f, "buttonEdit"), "五至三级", "电工等级卷", "电工");
                Assert.Equal(new[] { "101|1|601", "101|2|701", "102|1|602" }, Ui.Rows(ui.Query("select WorktypeCode,ExamNoCode,PaperCode from PaperForWorktype order by WorktypeCode,ExamNoCode")));
                Assert.Equal("电工等级卷", ui.On(() => grid.Rows[2].Cells[1].Value));
                ui.Do(() => grid.CurrentCell = grid.Rows[0].Cells[0]);
                // This delete shows a message, which Run answers.
                Run(ui, Btn(ui, f, "buttonDelete"), () => ui.Message());
                Assert.Equal(new[] { "101|2|701", "102|1|602" }, Ui.Rows(ui.Query("select WorktypeCode,ExamNoCode,PaperCode from PaperForWorktype order by WorktypeCode,ExamNoCode")));
                // After the delete, the second grid column holds the paper names of the two
                // remaining rows.
                Assert.Equal(new[] { "车工技师卷", "电工等级卷" }, ui.On(() => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray()));
                // the edit dialog is modeless: a row clicked before 确定 is left alone, the row it was opened on changes
                ui.Do(() => grid.CurrentCell = grid.Rows[1].Cells[0]);
                // Opens the edit dialog on row 1 (102|1|602). The dialog stays open after Click
                // returns.
                ui.Click(Btn(ui, f, "buttonEdit"));
                SetPaperForWorktype_Input d = ui.Form<SetPaperForWorktype_Input>();
                // The current row moves to row 0 while the dialog is open.
                ui.Do(() => { grid.CurrentCell = grid.Rows[0].Cells[0]; d.comboBoxPaperName.Text = "车工等级卷"; });
                ui.Click(Btn(ui, d, "buttonConfirm"));
                ui.Gone(d);
                // The 102 row changed from 602 to 601, and 101|2|701 is unchanged.
                Assert.Equal(new[] { "101|2|701", "102|1|601" }, Ui.Rows(ui.Query("select WorktypeCode,ExamNoCode,PaperCode from PaperForWorktype order by WorktypeCode,ExamNoCode")));
                ui.Click(Btn(ui, f, "buttonPrint"));
                ui.Preview();
            }
        }

        /// <summary>
        /// BianHao is allCode + id, so ids only need to be unique within one unit. jc and zy go to
        /// JiaoCaiJC and JiaoCaiZY.
        /// </summary>
        static void Candidate(Ui ui, string id, string allCode, string worktype, bool jc, bool zy)
        {
            ui.Execute("insert into Information(BianHao,AllCode,XingMing,BaoKaoGZCode,JiaoCaiJC,JiaoCaiZY) values(?,?,?,?,?,?)", allCode + id, allCode, "考生" + id, worktype, jc, zy);
        }

        [Fact]
        public void BooksAreCountedPrintedExportedAndTheFiguresAccepted()
        {
            string xls = Path.Combine(Ui.Dir, "books.xls");
            File.Delete(xls);
            using (Ui ui = new Ui())
            {
                SeedWorktypes(ui);
                ui.Execute("insert into BelongFor values(?,?,?,?,?,?,?,?,?)", "4100100000", "41", "郑州市", "001", "教育局", "000", "", "00", "");
                ui.Execute("insert into BookUnify(BookCode,BookName,BookPrice,IsUnify) values(?,?,?,?)", "001", "车工教材", 20.0, true);
                ui.Execute("insert into BookUnify(BookCode,BookName,BookPrice,IsUnify) values(?,?,?,?)", "002", "职业道德", 10.0, true);
                // Only 车工 is paired with a book.
                ui.Execute("insert into BookForWorktype(WorktypeCode,BookCode) values(?,?)", "101", "001");
                // Candidates 1–3 are 车工 in unit 4100100000 with different flag pairs. Candidate 4
                // is 电工, and candidate 5 belongs to 4200100000, which has no BelongFor row.
                Candidate(ui, "1", "4100100000", "101", true, true);
                Candidate(ui, "2", "4100100000", "101", true, false);
                Candidate(ui, "3", "4100100000", "101", false, true);
                Candidate(ui, "4", "4100100000", "102", true, true);
                Candidate(ui, "5", "4200100000", "101", true, true);
                StatBook f = ui.Open<StatBook>("教材统计");
                // The unit picker sits inside the panel GetWorkplacePanel. Find searches
                // recursively, and the first GetInfoWorkplace in that panel is used.
                GetInfoWorkplace unit = ui.On(() => f.Controls.Find("GetWorkplacePanel", true)[0].Controls.OfType<GetInfoWorkplace>().First());
                ComboBox no1 = ui.Get<ComboBox>(unit, "comboBoxNo1");
                ui.Do(() => no1.SelectedIndex = 0);
                Button confirm = Btn(ui, f, "bConfirmWorkplace");
                ui.Do(() => confirm.PerformClick());
                ComboBox worktype = ui.Get<ComboBox>(f, "cApplyWorktype");
                // FindStringExact returns -1 when the text is absent, which would leave no
                // worktype selected.
                ui.Do(() => worktype.SelectedIndex = worktype.FindStringExact("车工"));
                // The statistics click opens the StatStyle modal window, which is answered inside
                // Run.
                Run(ui, Btn(ui, f, "bStat"), () =>
                {
                    StatStyle style = ui.Form<StatStyle>();
                    Button ok = Btn(ui, style, "bConfirm");
                    // 确定 with no choice made leaves the dialog on screen
                    ui.Do(() => { style.rFromInformation.Checked = style.rFromLowNumber.Checked = false; ok.PerformClick(); });
                    Assert.True(ui.On(() => style.Visible && ok.CanFocus));
                    ui.Do(() => { style.rFromInformation.Checked = true; ok.PerformClick(); });
                });
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                ui.Do(() =>
                {
                    // First throws if no row has that book name.
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["BookName"].Value.Equals("车工教材"));
                    row.Cells["ManualNumber"].Value = 3;
                    ((DataRowView)row.DataBoundItem).EndEdit();
                });
                // 车工教材's count of 2 matches candidates 1 and 2 (JiaoCaiJC true), and 职业道德's count
                // of 2 matches candidates 1 and 3 (JiaoCaiZY true). TotalMoney is (count + manual)
                // × price: (2+3)×20 = 100 and (2+0)×10 = 20. Ordinal sorting makes the order
                // fixed.
                Assert.Equal(new[] { "职业道德|2|0|20", "车工教材|2|3|100" }, ui.On(() => grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("|", new[] { "BookName", "BookNumber", "ManualNumber", "TotalMoney" }.Select(c => Convert.ToString(r.Cells[c].Value)))).OrderBy(x => x, StringComparer.Ordinal).ToArray()));
                ui.Click(Btn(ui, f, "bSave"));
                Assert.Equal("保存成功", ui.Message());
                // Stored as unit code 41, worktype, book code, count and manual figure.
                Assert.Equal(new[] { "41|101|001|2|3", "41|101|002|2|0" }, Ui.Rows(ui.Query("select * from BookStat order by BookCode")));

                ui.Click(Btn(ui, f, "bPrint"));
                ui.Preview();
                // button1 exports the figures to a workbook.
                ui.Click(Btn(ui, f, "button1"));
                ui.ChooseFile(xls);
                Assert.Equal("导出数据完成", ui.Message());
                // The message can come before the file is on disk, so the test waits for the file.
                ui.Wait(() => File.Exists(xls) ? "" : null, "the workbook");
                var c = Ui.Connect(xls);
                // The workbook adds the book name, price and money to the stored columns.
                Assert.Equal(new[] { "41|101|001|车工教材|2|3|20|100", "41|101|002|职业道德|2|0|10|20" }, Ui.Rows(Ui.Query(c, "select * from BookStat order by BookCode")));
                // the figures come back changed: they replace the unit's rows
                Ui.Execute(c, "update BookStat set ManualNumber=? where BookCode=?", 7, "002");
                c.Close();
                // a figure changed after 保存 is stored by the next 保存
                ui.Do(() =>
                {
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["BookName"].Value.Equals("车工教材"));
                    // A figure changed after the first save, to 4, is stored by the second save.
                    row.Cells["ManualNumber"].Value = 4;
                    ((DataRowView)row.DataBoundItem).EndEdit();
                });
                ui.Click(Btn(ui, f, "bSave"));
                Assert.Equal("保存成功", ui.Message());
                Assert.Equal(new[] { "41|101|001|2|4", "41|101|002|2|0" }, Ui.Rows(ui.Query("select * from BookStat order by BookCode")));
                // Two extra rows, one under worktype 101 and one under 102, to show which rows the
                // import replaces.
                ui.Execute("insert into BookStat values(?,?,?,?,?)", "41", "101", "009", 1, 1);
                ui.Execute("insert into BookStat values(?,?,?,?,?)", "41", "102", "001", 5, 5);
                ui.Do(() => f.Close());
                AcceptBookNumber a = ui.Open<AcceptBookNumber>("接收教材信息");
                ui.Click(Btn(ui, a, "bOpenFile"));
                ui.ChooseFile(xls);
                DataGridView rows = ui.Get<DataGridView>(a, "dataGridView1");
                // Accepting waits until both workbook rows appear in the grid.
                ui.Wait(() => rows.Rows.Count == 2 ? "" : null, "the workbook's rows");
                ui.Click(Btn(ui, a, "bAccept"));
                Assert.Equal("接收完毕", ui.Message());
                // The workbook's figures replace the 101 rows: 001 returns to 3, 002 takes the 7,
                // and the seeded 009 row is gone. The 102 row is untouched.
                Assert.Equal(new[] { "41|101|001|2|3", "41|101|002|2|7", "41|102|001|5|5" },
                    Ui.Rows(ui.Query("select * from BookStat order by WorktypeCode,BookCode")));
                // a workbook whose second row has an empty count changes nothing and says why
                ui.Do(() => a.Close());
                c = Ui.Connect(xls);
                // Empties one manual figure in the workbook.
                Ui.Execute(c, "update BookStat set ManualNumber=null where BookCode=?", "002");
                c.Close();
                a = ui.Open<AcceptBookNumber>("接收教材信息");
                ui.Click(Btn(ui, a, "bOpenFile"));
                ui.ChooseFile(xls);
                rows = ui.Get<DataGridView>(a, "dataGridView1");
                ui.Wait(() => rows.Rows.Count == 2 ? "" : null, "the workbook's rows");
                ui.Click(Btn(ui, a, "bAccept"));
                // Accepting reports something other than completion, and the rows below are
                // unchanged, including 001, which has a valid figure.
                Assert.NotEqual("接收完毕", ui.Message());
                Assert.Equal(new[] { "41|101|001|2|3", "41|101|002|2|7", "41|102|001|5|5" },
                    Ui.Rows(ui.Query("select * from BookStat order by WorktypeCode,BookCode")));
            }
            File.Delete(xls);
        }

        /// <summary>
        /// Exam kind 1 under the name StatPaper switches on; papers 601 (unified, 车工) and 602 (电工),
        /// none for 钳工. Title 第一批, site 01: room 01 has 12 车工 (三级) and 3 电工 (四级), room 02
        /// has 1 钳工 (四级) and 7 车工 (三级).
        /// </summary>
        static void SeedPapers(Ui ui)
        {
            SeedWorktypes(ui);
            ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "103", "钳工", "机械", false);
            ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values(?,?,?,?)", "601", "车工卷", 1, true);
            ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values(?,?,?,?)", "602", "电工卷", 1, false);
            ui.Execute("insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values(?,?,?)", "101", "601", 1);
            ui.Execute("insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values(?,?,?)", "102", "602", 1);
            // n runs across all groups, so the 23 BianHao values are distinct.
            int n = 0;
            // Each tuple is room, worktype, level code and head count. Level 3 is the 三级 group and
            // level 2 the 四级 group, as described above.
            foreach (var g in new[] { Tuple.Create("01", "101", 3, 12), Tuple.Create("01", "102", 2, 3), Tuple.Create("02", "103", 2, 1), Tuple.Create("02", "101", 3, 7) })
                for (int k = 0; k < g.Item4; k++, n++)
                    ui.Execute("insert into Information(BianHao,AllCode,XingMing,BaoKaoGZCode,BaoKaoJBCode,ExamNoCode,BiaoTi,KaoDian,KaoChang) values(?,?,?,?,?,?,?,?,?)",
                        "4100100000" + n, "4100100000", "考生" + n, g.Item2, g.Item3, 1, "第一批", "01", g.Item1);
        }

        /// <summary>
        /// An absent text gives index -1, which clears the selection.
        /// </summary>
        static void Pick(Ui ui, ComboBox c, string text)
        {
            ui.Do(() => c.SelectedIndex = c.FindStringExact(text));
        }

        [Fact]
        public void PaperPacketsAreCountedPerSitePrintedAndExported()
        {
            string xls = Path.Combine(Ui.Dir, "papers.xls");
            File.Delete(xls);
            using (Ui ui = new Ui())
            {
                SeedPapers(ui);
                StatPaper f = ui.Open<StatPaper>("试卷统计");
                ComboBox grade = ui.Get<ComboBox>(f, "cGrade");
                // Picking 二级 first makes the pick of 五至三级 a change of selection even if that grade
                // was already shown.
                Pick(ui, grade, "二级");
                Pick(ui, grade, "五至三级");
                Pick(ui, ui.Get<ComboBox>(f, "cBiaoTi"), "第一批");
                Pick(ui, ui.Get<ComboBox>(f, "cKaoDian"), "01");
                ui.Do(() => Btn(f, "bStat").PerformClick());
                // PaperName, code, unified, people, 四级, 三级, 30-, 10-, 5-copy packets; per room: 1-5 → 5, 6-10 → 10, 11-15 → 10+5
                Assert.Equal(new[] { "钳工||False|1|1|0|0|0|1", "职业道德|444|True|23|4|19|0|2|1", "工勤技能岗位职业能力测试|555|True|23|4|19|0|2|1",
                    "车工卷|601|True|19|0|19|0|2|1", "电工卷|602|False|3|3|0|0|0|1" },
                    Ui.Rows(ui.Query("select PaperName,PaperCode,Unify,PersonNum,ZhongjiNum,GaojiNum,Thirty,Ten,Five from PaperStat where Grade=? and BiaoTi=? and KaoDian=? order by PaperCode", "五至三级", "第一批", "01")));
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                // The grid holds three rows, matching the three rows whose Unify is True and which
                // are also the ones exported below.
                Assert.Equal(3, ui.On(() => grid.Rows.Count));

                // The place name is filled in before either print.
                ui.Do(() => Ui.Find<TextBox>(f, "tDiMing").Text = "郑州市");
                ui.Click(Btn(ui, f, "bPrint"));
                ui.Preview();
                ui.Click(Btn(ui, f, "bPrint2"));
                ui.Preview();
                ui.Click(Btn(ui, f, "bPutOut"));
                ui.ChooseFile(xls);
                Assert.Equal("导出数据完成", ui.Message());
                ui.Wait(() => File.Exists(xls) ? "" : null, "the workbook");
                var c = Ui.Connect(xls);
                // The export holds those same three rows for the chosen grade, title and site.
                Assert.Equal(new[] { "五至三级|第一批|01|职业道德|444|23|0|2|1|0|0", "五至三级|第一批|01|工勤技能岗位职业能力测试|555|23|0|2|1|0|0", "五至三级|第一批|01|车工卷|601|19|0|2|1|0|0" },
                    Ui.Rows(Ui.Query(c, "select * from PaperStat order by PaperCode")));
                c.Close();
            }
            File.Delete(xls);
        }

        [Fact]
        public void PaperHeadCountsAreCountedPrintedAndExported()
        {
            string xls = Path.Combine(Ui.Dir, "heads.xls");
            File.Delete(xls);
            using (Ui ui = new Ui())
            {
                SeedPapers(ui);
                StatPaperPerson f = ui.Open<StatPaperPerson>("StatPaperPerson");
                ui.Do(() => Btn(f, "bStat").PerformClick());
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                // The only expected row is 车工卷 with its 19 三级 candidates (12 in room 01 + 7 in
                // room 02).
                Assert.Equal(new[] { "车工卷|三级|19" }, ui.On(() => grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(x => x.Value))).ToArray()));
                ui.Click(Btn(ui, f, "bPrint"));
                ui.Preview();
                ui.Click(Btn(ui, f, "bOutput"));
                ui.ChooseFile(xls);
                Assert.Equal("导出数据完成", ui.Message());
                ui.Wait(() => File.Exists(xls) ? "" : null, "the workbook");
                var c = Ui.Connect(xls);
                Assert.Equal(new[] { "车工卷|三级|19" }, Ui.Rows(Ui.Query(c, "select * from RenShu")));
                c.Close();
            }
            File.Delete(xls);
        }

        [Fact]
        public void UnitCodesMustFitTheirLevelAndBeNew()
        {
            using (Ui ui = new Ui())
            {
                // A full four-level chain with AllCode 4100100203 and keys 00, 41, 41001, 41001002
                // and 4100100203.
                ui.Execute("insert into BelongFor values(?,?,?,?,?,?,?,?,?)", "4100000000", "41", "郑州市", "000", "", "000", "", "00", "");
                ui.Execute("insert into BelongFor values(?,?,?,?,?,?,?,?,?)", "4100100000", "41", "郑州市", "001", "教育局", "000", "", "00", "");
                ui.Execute("insert into BelongFor values(?,?,?,?,?,?,?,?,?)", "4100100200", "41", "郑州市", "001", "教育局", "002", "一中", "00", "");
                ui.Execute("insert into BelongFor values(?,?,?,?,?,?,?,?,?)", "4100100203", "41", "郑州市", "001", "教育局", "002", "一中", "03", "初三");
                SetWorkplace f = ui.Open<SetWorkplace>("单位设置");
                TreeView tree = ui.Get<TreeView>(f, "treeView1");
                Button add = Btn(ui, f, "buttonAdd");
                // Each case gives the node key, the new code and a piece of the expected message.
                // Second- and third-level codes need 3 digits and fourth-level codes need 2,
                // matching the 2+3+3+2 layout of AllCode. The last case, 002, already exists under
                // 41001. Its empty expected text matches any message, so what counts for it are
                // the totals checked at the end.
                foreach (var c in new[] { Tuple.Create("41", "01", "本级代码应为3位"), Tuple.Create("41001", "0001", "本级代码应为3位"), Tuple.Create("41001002", "003", "本级代码应为2位"),
                    Tuple.Create("41001", "002", "") })
                {
                    ui.Do(() => tree.SelectedNode = tree.Nodes.Find(c.Item1, true).First());
                    ui.Click(add);
                    SetWorkplace_NameAndCode d = ui.Form<SetWorkplace_NameAndCode>();
                    Button ok = Btn(ui, d, "buttonConfirm");
                    ui.Do(() => { d.textBoxCode.Text = c.Item2; d.textBoxName.Text = "新单位"; ok.PerformClick(); });
                    Assert.Contains(c.Item3, ui.Message(), StringComparison.OrdinalIgnoreCase);
                }
                // Neither the root node nor a fourth-level unit accepts a child, and the click
                // shows a message instead of the dialog.
                foreach (string name in new[] { "00", "4100100203" })
                {
                    ui.Do(() => tree.SelectedNode = tree.Nodes.Find(name, true).First());
                    ui.Click(add);
                    Assert.Contains("下面不能再添加单位", ui.Message());
                }
                // Every attempt was refused: four rows remain, and 41001 still has only 一中.
                Assert.Equal(4, ui.Query("select * from BelongFor").Rows.Count);
                Assert.Equal(1, ui.On(() => tree.Nodes.Find("41001", true).First().Nodes.Count));
            }
        }

        [Fact]
        public void PaperPacketsFollowTheHeadCount()
        {
            using (Ui ui = new Ui())
            {
                StatPaper f = ui.Open<StatPaper>("试卷统计");
                // The lookup reaches the form's non-public instance method. A null result here
                // fails at the first Invoke.
                var add = typeof(StatPaper).GetMethod("AddPaperRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // Sizes on both sides of each packet limit: 5, 10, 15, 20 and 30.
                int[] sizes = { 1, 5, 6, 10, 11, 15, 16, 20, 21, 30 };
                // Each size n is passed in two of the argument positions. Names 卷01… keep the rows
                // distinct.
                ui.Do(() => { foreach (int n in sizes) add.Invoke(f, new object[] { "卷" + n.ToString("D2"), "601", "", n, 0, 0, n, 0, 0, true }); });
                // 30-, 10-, 5-copy packets
                Assert.Equal(new[] { "1|0|0|1", "5|0|0|1", "6|0|1|0", "10|0|1|0", "11|0|1|1", "15|0|1|1", "16|0|2|0", "20|0|2|0", "21|1|0|0", "30|1|0|0" },
                    Ui.Rows(ui.Query("select PersonNum,Thirty,Ten,Five from PaperStatT order by PersonNum")));
            }
        }
    }
}
