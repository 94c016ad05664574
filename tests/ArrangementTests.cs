/*
 * Drives the exam-arrangement screens end to end through the Ui harness. Each test writes the
 * units, worktypes, papers and candidate rows it needs into Information and the related tables,
 * then opens a screen by its menu caption. It picks combo items and presses buttons by control
 * name, then checks the database, the grids and the print preview's page count. Seed lays the
 * shared base rows and Person adds one candidate from defaults plus overrides. Pick, Press, Grid
 * and Rooms turn screen steps and query results into strings the asserts compare. Every write goes
 * through the test's own Ui, so it happens inside that Ui's using block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace gongkao2008.Tests
{
    public class ArrangementTests
    {
        // Units: 41 省直 -> 001 单位甲, 002 单位乙; worktypes 101 车工, 102 钳工, each with a unified paper for kind 1.
        static void Seed(Ui ui)
        {
            // The first row is the top-level 省直 entry with no second level. The two units under it
            // carry the codes 4100100000 (单位甲) and 4100200000 (单位乙), which Person takes as
            // AllCode.
            foreach (var b in new[] { new[] { "4100000000", "41", "省直", "000", "", "000", "", "00", "" },
                new[] { "4100100000", "41", "省直", "001", "单位甲", "000", "", "00", "" },
                new[] { "4100200000", "41", "省直", "002", "单位乙", "000", "", "00", "" } })
                ui.Execute("insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)", b);
            // Both worktypes are of type 机械 with JiShi true. Their codes 101 and 102 are what
            // Person stores in BaoKaoGZCode.
            ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "101", "车工", "机械", true);
            ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "102", "钳工", "机械", true);
            // Both papers are unified (IsUnify true) for ExamNoCode 1, the kind Person gives to
            // level codes up to 3.
            ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values(?,?,?,?)", "601", "车工卷", 1, true);
            ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values(?,?,?,?)", "602", "钳工卷", 1, true);
            // Ties 101 to paper 601 and 102 to paper 602 for kind 1. The by-paper room style
            // groups on these names.
            ui.Execute("insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values(?,?,?)", "101", "601", 1);
            ui.Execute("insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values(?,?,?)", "102", "602", 1);
        }

        // One candidate; extra columns as name/value pairs.
        static void Person(Ui ui, int n, string allCode, string gz, int grade, string peiXunDian, params object[] extra)
        {
            // The ID is twelve fixed digits plus n in six digits, so n=1 gives 410102198001000001.
            // IDs therefore sort in the order of n, which every "order by ShenFenZH" in these
            // tests relies on.
            string id = "410102198001" + n.ToString("D6");
            var cols = new[] { "BianHao", "XingMing", "XingBie", "ShenFenZH", "AllCode", "ChuShengSJ", "BaoKaoGZCode", "BaoKaoJBCode", "ExamNoCode", "PeiXunDian", "RandomNum", "KaoHao", "JiaoCaiJC", "JiaoCaiZY", "ZhaoPian" }.ToList();
            // The defaults line up with cols by position. BianHao is the unit code plus the ID,
            // and even n is 女. ExamNoCode is 1 for level codes up to 3 and the level minus 2 above
            // that (level 4 gives 2). RandomNum falls as n grows (n=5 gives 995), KaoHao starts
            // empty, and the two textbook flags are true and false.
            var vals = new object[] { allCode + id, "考生" + n, n % 2 == 0 ? "女" : "男", id, allCode, "1970.05", gz, grade, grade <= 3 ? 1 : grade - 2, peiXunDian, 1000 - n, "", true, false, false }.ToList();
            // Overrides are read as name/value pairs, so extra must have an even length.
            for (int i = 0; i < extra.Length; i += 2)
            {
                // A name already in cols, such as KaoHao, replaces its default in place. Any other
                // name, such as BiaoTi or KaoDian, is appended together with its value.
                int k = cols.IndexOf((string)extra[i]);
                if (k >= 0) vals[k] = extra[i + 1];
                else { cols.Add((string)extra[i]); vals.Add(extra[i + 1]); }
            }
            // Column names are joined into the SQL text, and the values go in as one ? parameter
            // per column, which keeps the two lists in step.
            ui.Execute("insert into Information(" + string.Join(",", cols) + ") values(" + string.Join(",", cols.Select(c => "?")) + ")", vals.ToArray());
        }

        /// <summary>
        /// Matches the combo's displayed item text, not its value, and selects the first equal
        /// item. A missing text throws with every item listed, so a failing test shows what the
        /// screen offered. Both the lookup and the selection run inside ui.Do.
        /// </summary>
        static void Pick(Ui ui, Form f, string combo, string text)
        {
            ComboBox c = ui.Get<ComboBox>(f, combo);
            ui.Do(() =>
            {
                string[] items = c.Items.Cast<object>().Select(c.GetItemText).ToArray();
                if (!items.Contains(text))
                    throw new Exception(combo + " lacks " + text + ": " + string.Join(",", items));
                c.SelectedIndex = Array.IndexOf(items, text);
            });
        }

        /// <summary>
        /// Candidates 1-4 are 三级 at 培训一 (2 is 钳工, 4 is in 单位乙), while 5 is 四级 at 培训二. The filter
        /// 三级, 培训一 and all worktypes therefore lists 4, and only those four get the title and
        /// place.
        /// </summary>
        [Fact]
        public void AssignExamPlaceSetsTitleAndPlaceViewCountsAndDeleteClears()
        {
            using (Ui ui = new Ui())
            {
                Seed(ui);
                for (int n = 1; n <= 4; n++)
                    Person(ui, n, n <= 3 ? "4100100000" : "4100200000", n == 2 ? "102" : "101", 3, "培训一");
                Person(ui, 5, "4100100000", "101", 2, "培训二");
                var f = ui.Open<AssignExamPlace>("分配理论考试地点");
                Pick(ui, f, "cApplyGrade", "三级");
                Pick(ui, f, "cPeiXunDian", "培训一");
                Pick(ui, f, "cApplyGongZhong", "所有工种");
                ui.Click(ui.Get<Button>(f, "bConfirm"));
                TextBox renShu = ui.Get<TextBox>(f, "tRenShu");
                // Each ui.Wait lambda here yields "" once its condition holds and null otherwise.
                // This one holds when tRenShu reads 4.
                ui.Wait(() => renShu.Text == "4" ? "" : null, "4 candidates");
                ComboBox title = ui.Get<ComboBox>(f, "cTitle"), place = ui.Get<ComboBox>(f, "cExamplaceCode");
                ui.Do(() => { title.Text = "2008年第一次"; place.Text = "01"; });
                ui.Click(ui.Get<Button>(f, "bAssign"));
                // An empty ui.Do after the assign click comes before the table is read.
                ui.Do(() => { });
                // Rows come in ID order, that is in order of n. Candidate 5 was outside the filter
                // and keeps no title or place, so both parts print empty and give "|".
                Assert.Equal(new[] { "2008年第一次|01", "2008年第一次|01", "2008年第一次|01", "2008年第一次|01", "|" },
                    ui.Query("select BiaoTi,KaoDian from Information order by ShenFenZH").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToArray());
                ui.Click(ui.Get<Button>(f, "bViewExamplace"));
                var v = ui.Form<AssignExamPlace_ViewExamplace>();
                DataGridView g = ui.Get<DataGridView>(v, "dataGridView1");
                // Each row is title, place, worktype and count. The untitled 车工 candidate 5 comes
                // first with empty title and place. Then come the three 车工 (1, 3, 4) and the one
                // 钳工 (2) at 2008年第一次/01.
                Assert.Equal(new[] { "||车工|1", "2008年第一次|01|车工|3", "2008年第一次|01|钳工|1" }, ui.On(() => g.Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray()));
                ui.Click(ui.Get<Button>(v, "bPrint"));
                ui.Preview();
                ui.Do(() => v.Close());
                // The view must be gone before the same button opens a new one.
                ui.Gone(v);
                // 28 more worktypes make the site's group exactly 30 rows, a full page: its 合计 goes on a second page.
                for (int n = 6; n <= 33; n++)
                {
                    ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", (200 + n).ToString(), "工种" + n, "机械", true);
                    // Each added candidate is inserted already titled and placed rather than
                    // assigned through the screen. Together with the 车工 and 钳工 rows, that gives 2
                    // + 28 = 30 rows for the place.
                    Person(ui, n, "4100100000", (200 + n).ToString(), 3, "培训一", "BiaoTi", "2008年第一次", "KaoDian", "01");
                }
                ui.Click(ui.Get<Button>(f, "bViewExamplace"));
                v = ui.Form<AssignExamPlace_ViewExamplace>();
                ui.Click(ui.Get<Button>(v, "bPrint"));
                Assert.Equal(2, ui.Preview());
                ui.Do(() => v.Close());
                ui.Gone(v);
                // Delete is confirmed with OK. The wait then polls through Ui.Query on the main
                // connection until no candidate has a non-empty BiaoTi.
                ui.Click(ui.Get<Button>(f, "bDelete"));
                ui.Message("OK");
                ui.Wait(() => Ui.Query(ui.Main.conn, "select * from Information where BiaoTi<>''").Rows.Count == 0 ? "" : null, "titles cleared");
            }
        }

        /// <summary>
        /// Each click is followed by an empty ui.Do, the same round trip the tests use before
        /// reading results, so the next button is pressed only after that round trip returns.
        /// </summary>
        static void Press(Ui ui, Form f, params string[] buttons)
        {
            foreach (string b in buttons)
            {
                ui.Click(ui.Get<Button>(f, b));
                ui.Do(() => { });
            }
        }

        // Room -> "count:groups" for the theory (KaoChang/ZuoHao) or practical (ShiCaoKC/ShiCaoZH) columns.
        static string[] Rooms(Ui ui, string kc, string zh, string group)
        {
            // The join on BaoKaoGZCode = Xgz lets the group expression use Gzmc. Rows with an
            // empty room are left out, and ordering by room and then seat lets the check below
            // read seats in sequence.
            DataTable t = ui.Query("select " + kc + "," + zh + "," + group + " from Information i,GongZhong g where i.BaoKaoGZCode=g.Xgz and " + kc + "<>'' order by " + kc + "," + zh);
            return t.Rows.Cast<DataRow>().GroupBy(r => (string)r[0]).Select(g =>
            {
                // Seats in each room must run 01, 02, … with no gap or repeat. A room of 30 needs
                // exactly 01 to 30.
                Assert.Equal(Enumerable.Range(1, g.Count()).Select(n => n.ToString("D2")), g.Select(r => (string)r[1]));
                // Example: 30 rows in room 001, all of 车工卷, give "001:30:车工卷". A room mixing
                // groups lists them comma-joined in first-seen order.
                return g.Key + ":" + g.Count() + ":" + string.Join(",", g.Select(r => Convert.ToString(r[2])).Distinct());
            }).ToArray();
        }

        // 32 车工 三级, 2 车工 四级, 3 钳工 三级 at one place and time (kind 五至三级), one 二级 (kind 二级) there too.
        static void SeedRooms(Ui ui, int from, int to)
        {
            // n 33 to 35 are 钳工 and the rest 车工. n 36-37 get level code 2, n 38 code 4, and all
            // others code 3, so a call for 39-40 adds 车工 三级 only. Every candidate gets both the
            // theory place (考务一/01) and the practical place (实操点一, 5月1日), so one seed serves both
            // screens.
            for (int n = from; n <= to; n++)
                Person(ui, n, "4100100000", n > 32 && n <= 35 ? "102" : "101", n <= 35 || n > 38 ? 3 : n <= 37 ? 2 : 4, "培训一",
                    "BiaoTi", "考务一", "KaoDian", "01", "ShiCaoKD", "实操点一", "ShiCaoSJ", "5月1日");
        }

        /// <summary>
        /// Opens the theory or practical room screen by the flag. Its title and place combos take
        /// 考务一/01 or 实操点一/5月1日 to match SeedRooms. The level 五至三级 leaves out the level-4 candidate,
        /// whose ExamNoCode is 2. mode names the radio button to check: rNew, rEdit or rAdd.
        /// </summary>
        static Form OpenRooms(Ui ui, string entry, bool theory, string mode)
        {
            Form f = theory ? (Form)ui.Open<AssignExamroomAsPaper>(entry) : ui.Open<AssignSCExamroom>(entry);
            Pick(ui, f, "cGrade", "五至三级");
            Pick(ui, f, "cTitle", theory ? "考务一" : "实操点一");
            Pick(ui, f, "cExamplaceCode", theory ? "01" : "5月1日");
            RadioButton r = ui.Get<RadioButton>(f, mode);
            ui.Do(() => r.Checked = true);
            return f;
        }

        // Styles: 1 by paper, 2 by level, 3 by worktype and level; rooms "room:count:groups", seats 01.. in each.
        [Theory]
        [InlineData("编排考场", 1, "001:30:车工卷|002:4:车工卷|003:3:钳工卷")]
        [InlineData("编排考场", 2, "001:2:2|002:30:3|003:5:3")]
        [InlineData("编排考场", 3, "001:2:车工2|002:30:车工3|003:2:车工3|004:3:钳工3")]
        [InlineData("编排实操考场", 1, "001:30:车工卷|002:4:车工卷|003:3:钳工卷")]
        [InlineData("编排实操考场", 2, "001:2:2|002:30:3|003:5:3")]
        [InlineData("编排实操考场", 3, "001:2:车工2|002:30:车工3|003:2:车工3|004:3:钳工3")]
        public void ExamRoomsGiveSeatsAndNumbersByStyleContinueAndClear(string entry, int style, string rooms)
        {
            // The expected rooms hold at most 30 each. Style 1 has 34 for 车工卷 (32 三级 + 2 四级),
            // giving 30 and 4, plus 3 for 钳工卷. Style 2 has 2 at level 2 and 35 at level 3, giving
            // 30 and 5. Style 3 splits 车工3's 32 into 30 and 2.
            using (Ui ui = new Ui())
            {
                Seed(ui);
                SeedRooms(ui, 1, 38);
                bool theory = entry == "编排考场";
                string kc = theory ? "KaoChang" : "ShiCaoKC", zh = theory ? "ZuoHao" : "ShiCaoZH";
                // The group column depends on the style. Style 1 uses the paper name through
                // PaperforWorktype, style 2 the level code, and style 3 the worktype name joined
                // to the level code, so 车工 and 3 give 车工3.
                string group = style == 1 ? "(select PaperName from PaperforWorktype w,PaperUnify p where w.PaperCode=p.PaperCode and w.WorktypeCode=i.BaoKaoGZCode)" : style == 2 ? "BaoKaoJBCode" : "Gzmc||BaoKaoJBCode";
                if (theory)
                {
                    // 修改 before any room is given: the 32 车工 三级 without a room stay one room row of 32.
                    Form e = OpenRooms(ui, entry + style, theory, "rEdit");
                    Press(ui, e, "bConfirm", "bNext2");
                    // Visible column 6 of each room row is its count: 32 车工 三级, 3 钳工 三级 and 2 车工
                    // 四级.
                    Assert.Equal(new[] { "32", "3", "2" }, Grid(ui, e, "dataGridView2").Select(r => r.Split('|')[6]));
                    ui.Do(() => e.Close());
                }
                Form f = OpenRooms(ui, entry + style, theory, "rNew");
                // The steps run in this order: confirm the filter, next, combine rooms, make
                // ticket numbers, save. The rooms are read only after the save.
                Press(ui, f, "bConfirm", "bNext2", "bCombineKc", "bMakeZkzh", "bSave");
                Assert.Equal(rooms.Split('|'), Rooms(ui, kc, zh, group));
                // Lists every name that breaks a rule, so an empty result means three things hold.
                // No ExamNoCode 2 candidate got a room. In theory each ticket is unit prefix +
                // worktype + level + place + room + seat (41001, 101, 3, 01, 001, 01 give
                // 4100110130100101), while practical arranging leaves every KaoHao empty. The
                // other kind's room column stays empty. AND binds before OR, so the three rules
                // are checked independently.
                Assert.Empty(Ui.Col(ui.Query("select XingMing||':'||KaoHao from Information where ExamNoCode=2 and " + kc + "<>'' or KaoHao<>'' and " +
                    (theory ? "KaoHao<>substr(AllCode,1,5)||BaoKaoGZCode||BaoKaoJBCode||KaoDian||KaoChang||ZuoHao" : "1") + " or " + (theory ? "ShiCaoKC" : "KaoChang") + "<>''")));
                ui.Do(() => f.Close());
                // 续编: two more 车工 三级 candidates join the last room after its taken seats.
                SeedRooms(ui, 39, 40);
                f = OpenRooms(ui, entry + style, theory, "rAdd");
                Press(ui, f, "bConfirm", "bNext2");
                // last is the code of the final expected room: 003 for styles 1 and 2, 004 for
                // style 3.
                string last = rooms.Split('|').Last().Split(':')[0];
                DataGridView g = ui.Get<DataGridView>(f, "dataGridView2");
                // Exactly one row has flag false, and its KaoChang cell is set to the last room.
                // Single fails the test if there are none or several.
                ui.Do(() => g.Rows.Cast<DataGridViewRow>().Single(r => !(bool)r.Cells["flag"].Value).Cells["KaoChang"].Value = last);
                Press(ui, f, "bCombineKc", "bMakeZkzh", "bSave");
                string[] after = Rooms(ui, kc, zh, group);
                // The last room grows by the two added candidates. In style 1, 003 goes from 3 to
                // a prefix of "003:5:". Rooms has already asserted that its seats still run 01 to
                // 05.
                Assert.StartsWith(last + ":" + (int.Parse(rooms.Split('|').Last().Split(':')[1]) + 2) + ":", after.Last());
                ui.Do(() => f.Close());
                // Delete is pressed on a fresh rNew screen without confirming a filter. Afterwards
                // no candidate may keep a ticket number or either room code.
                Press(ui, f = OpenRooms(ui, entry + style, theory, "rNew"), "bDelete");
                Assert.Empty(Ui.Col(ui.Query("select XingMing from Information where KaoHao<>'' or KaoChang<>'' or ShiCaoKC<>''")));
                if (style == 1)
                {
                    // 铣工 also takes 车工卷 but sorts after 钳工: its candidate still fills the 车工卷 rooms (30, 7), not a fourth room.
                    ui.Do(() => f.Close());
                    ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "103", "铣工", "机械", true);
                    ui.Execute("insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values(?,?,?)", "103", "601", 1);
                    Person(ui, 41, "4100100000", "103", 3, "培训一", "BiaoTi", "考务一", "KaoDian", "01", "ShiCaoKD", "实操点一", "ShiCaoSJ", "5月1日");
                    Press(ui, f = OpenRooms(ui, entry + style, theory, "rNew"), "bConfirm", "bNext2");
                    // 车工卷 now has 37 candidates (34 + the 2 added + 1 铣工), so its 30 and 7 plus
                    // the 钳工卷 room make 3 room rows.
                    Assert.Equal(3, Grid(ui, f, "dataGridView2").Length);
                }
            }
        }

        /// <summary>
        /// Joins the visible cells of each row with "|" and skips the new-row placeholder, so
        /// hidden columns don't shift the positions the tests index. The grid is read on the UI
        /// thread through ui.On.
        /// </summary>
        static string[] Grid(Ui ui, Form f, string name = "dataGridView1")
        {
            DataGridView g = ui.Get<DataGridView>(f, name);
            return ui.On(() => g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => Convert.ToString(c.Value)))).ToArray());
        }

        [Fact]
        public void RoomTableIsRebuiltAndPrinted()
        {
            using (Ui ui = new Ui())
            {
                Seed(ui);
                // Candidates 1-2 are in room 001 and 3-5 in room 002, with seats 01 to 05.
                // Candidate 4 trains at 培训二 and 5 is 钳工, so room 002 splits into three groups.
                for (int n = 1; n <= 5; n++)
                    Person(ui, n, "4100100000", n == 5 ? "102" : "101", 3, n == 4 ? "培训二" : "培训一", "BiaoTi", "考务一", "KaoDian", "01", "KaoChang", n <= 2 ? "001" : "002", "ZuoHao", "0" + n);
                // A stale row for room 009 is planted. The wait below can then tell the table was
                // rebuilt and not just added to.
                ui.Execute("insert into ExamPlace values(?,?,?,?,?,?,?)", "考务一", "01", "009", "旧", "旧", 99, "");
                var f = ui.Open<PrintAssignExamTable>("打印考场编排表");
                Pick(ui, f, "cBiaoTi", "考务一");
                Pick(ui, f, "cKaoDian", "01");
                Press(ui, f, "bMake");
                ui.Message("OK");
                ui.Wait(() => Ui.Query(ui.Main.conn, "select * from ExamPlace where KaoChang='009'").Rows.Count == 0 ? "" : null, "ExamPlace rebuilt");
                // Each row is room, worktype, paper, count and the column named GradeName, which
                // here holds the training site. Room 001 has candidates 1 and 2, both 车工 at 培训一,
                // so its count is 2.
                Assert.Equal(new[] { "001|车工|车工卷|2|培训一", "002|车工|车工卷|1|培训一", "002|车工|车工卷|1|培训二", "002|钳工|钳工卷|1|培训一" },
                    ui.Query("select KaoChang,Worktype,PaperName,RenShu,GradeName from ExamPlace order by KaoChang,Worktype,GradeName").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
                ui.Do(() => f.Close());
                f = ui.Open<PrintAssignExamTable>("打印考场编排表");
                // Reopened with only the place picked, the grid shows the 4 rebuilt rows.
                Pick(ui, f, "cKaoDian", "01");
                Assert.Equal(4, Grid(ui, f).Length);
                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
            }
        }

        // 培训一: 车工 三级 ×2 and 五级, 钳工 三级; 培训二: 车工 二级 (a paper for kind 二级, not unified). Units 单位甲 and 单位乙.
        static void SeedTraining(Ui ui)
        {
            Seed(ui);
            // Paper 701 for 车工 is kind 2, the ExamNoCode Person gives level code 4. Candidate 5
            // therefore falls under 701, not 601.
            ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values(?,?,?,?)", "701", "车工技师卷", 2, false);
            ui.Execute("insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values(?,?,?)", "101", "701", 2);
            // Candidate 1's ticket is preset and shows up again in the site export. Candidate 3
            // has level code 1 (五级).
            Person(ui, 1, "4100100000", "101", 3, "培训一", "KaoHao", "4100110130100101");
            Person(ui, 2, "4100200000", "101", 3, "培训一");
            Person(ui, 3, "4100100000", "101", 1, "培训一");
            Person(ui, 4, "4100100000", "102", 3, "培训一");
            Person(ui, 5, "4100200000", "101", 4, "培训二");
        }

        [Fact]
        public void TrainingSiteCountsPerWorktypeAndLevelArePrinted()
        {
            using (Ui ui = new Ui())
            {
                SeedTraining(ui);
                var f = ui.Open<AssignTrainplace_WorktypePersonNum>("培训点工种人数统计");
                Pick(ui, f, "cApplyGrade", "所有级别");
                Press(ui, f, "bStat");
                // Columns are site, worktype, a flag, the counts for level codes 1 to 5, and the
                // total. 培训一 车工 has candidate 3 at code 1 and candidates 1 and 2 at code 3, giving
                // 1|0|2|0|0|3.
                Assert.Equal(new[] { "培训一|车工|True|1|0|2|0|0|3", "培训一|钳工|True|0|0|1|0|0|1", "培训二|车工|False|0|0|0|1|0|1" }, Grid(ui, f));
                // The statistic is also kept in TrainPersonNum under the chosen level, three rows
                // here.
                Assert.Equal(3, ui.Query("select * from TrainPersonNum where ApplyGrade=?", "所有级别").Rows.Count);
                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
            }
        }

        [Fact]
        public void TrainingRostersBySiteAndUnitPrintAndExport()
        {
            string site = Path.Combine(Ui.Dir, "site.xls"), unit = Path.Combine(Ui.Dir, "unit.xls");
            // Both export files are removed first, so each run starts without them.
            File.Delete(site);
            File.Delete(unit);
            using (Ui ui = new Ui())
            {
                SeedTraining(ui);
                var f = ui.Open<AssignTrainList_Print>("AssignTrainList_Print");
                Pick(ui, f, "comboBoxNo1", "省直");
                Press(ui, f, "bConfirmWorkplace");
                Pick(ui, f, "cApplyGrade", "五至三级");
                Pick(ui, f, "cApplyWorktype", "车工");
                Press(ui, f, "bConfirm");
                // 五至三级 and 车工 within 省直 leave candidates 1, 2 and 3. Candidate 4 is 钳工 and 5 is
                // level 4.
                Assert.Equal("3", ui.On(() => f.Controls.Find("tXuanZhongRenShu", true)[0].Text));
                Pick(ui, f, "cPrintTrainPlace", "培训一");
                ui.Click(ui.Get<Button>(f, "bPrintTrainPlace"));
                ui.Preview();
                ui.Click(ui.Get<Button>(f, "bOutputTrainPlace"));
                ui.ChooseFile(site);
                Assert.Equal("导出信息完成", ui.Message());
                Pick(ui, f, "cPrintWorkplace", "单位乙");
                ui.Click(ui.Get<Button>(f, "bPrintWorkplace"));
                ui.Preview();
                ui.Click(ui.Get<Button>(f, "bOutputWorkplace"));
                ui.ChooseFile(unit);
                Assert.Equal("导出信息完成", ui.Message());
            }
            // The exports are read back after the Ui is disposed, each through its own connection.
            // Columns 一 and 二 hold the unit names, and √/× stand for the two textbook flags, which
            // are true and false in every seeded row.
            var c = Ui.Connect(site);
            Assert.Equal(new[] { "考生1|410102198001000001|三级|车工|4100110130100101|培训一|省直|单位甲|√|×", "考生2|410102198001000002|三级|车工||培训一|省直|单位乙|√|×", "考生3|410102198001000003|五级|车工||培训一|省直|单位甲|√|×" },
                Ui.Rows(Ui.Query(c, "select 姓名,身份证号,申报级别,申报工种,准考证号,培训点,一,二,职业道德,工勤技能岗位职业能力测试 from Information order by 身份证号")));
            c.Close();
            c = Ui.Connect(unit);
            // The unit roster of 单位乙 holds only 考生2, because that unit's 考生5 is outside 五至三级.
            Assert.Equal(new[] { "考生2|车工|三级|单位乙" }, Ui.Rows(Ui.Query(c, "select 姓名,申报工种,申报级别,二 from Information")));
            c.Close();
            File.Delete(site);
            File.Delete(unit);
        }

        // Place 01 of 考务一: 考生1-3 in room 001 (考生1 with a photo), 考生4 in 002; each with a ticket number.
        static void SeedTickets(Ui ui)
        {
            Seed(ui);
            // Tickets follow the theory rule: 41001 + worktype + 3 + 01 + room + seat. 考生4 gets
            // 41001102301002 followed by 04.
            for (int n = 1; n <= 4; n++)
                Person(ui, n, "4100100000", n == 4 ? "102" : "101", 3, "培训一", "BiaoTi", "考务一", "KaoDian", "01", "KaoChang", n <= 3 ? "001" : "002",
                    "ZuoHao", "0" + n, "KaoHao", "41001" + (n == 4 ? "102" : "101") + "301" + (n <= 3 ? "001" : "002") + "0" + n);
            // A blank 50×70 bitmap saved as JPEG under Ui.Photos, named by 考生1's ID, serves as
            // that candidate's photo.
            using (var b = new System.Drawing.Bitmap(50, 70))
                b.Save(Ui.Photos + "410102198001000001.JPG", System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        [Fact]
        public void TheoryTicketsSaveSessionsAndPrintTicketsRegisterSeatsAndPapers()
        {
            using (Ui ui = new Ui())
            {
                SeedTickets(ui);
                var f = ui.Open<PrintLiLunZKZ>("打印理论准考证");
                Pick(ui, f, "cBiaoTi", "考务一");
                Pick(ui, f, "cKaoDian", "01");
                string[] v = { "第一中学", "基础知识", "2008", "5", "10", "9:00", "10:30", "专业知识", "2008", "5", "10", "14:00", "15:30" };
                string[] boxes = { "tKaoDian", "tLiLun1", "tLiLun1Year", "tLiLun1Month", "tLiLun1Day", "tLiLun1Begin", "tLiLun1End", "tLiLun2", "tLiLun2Year", "tLiLun2Month", "tLiLun2Day", "tLiLun2Begin", "tLiLun2End" };
                // Text boxes and values pair by index. First comes the place name, then session 1
                // and session 2, each with subject, year, month, day, start and end.
                for (int i = 0; i < v.Length; i++)
                {
                    TextBox t = ui.Get<TextBox>(f, boxes[i]);
                    ui.Do(() => t.Text = v[i]);
                }
                Press(ui, f, "bSave");
                // Save writes one LiLunKaoDianXinXi row per session, ChangCi 1 and 2, each
                // carrying the title, place and place name.
                Assert.Equal(new[] { "考务一|01|第一中学|1|基础知识|2008|5|10|9:00|10:30", "考务一|01|第一中学|2|专业知识|2008|5|10|14:00|15:30" },
                    Ui.Rows(ui.Query("select * from LiLunKaoDianXinXi order by ChangCi")));
                RadioButton r = ui.Get<RadioButton>(f, "rKaoDian");
                ui.Do(() => r.Checked = true);
                Pick(ui, f, "cKaoChang", "所有考场");
                // Each print with all rooms chosen must reach a preview before the next button is
                // clicked.
                foreach (string b in new[] { "bPrintZKZ", "bPrintZKZB5", "bPrintDFC", "bPrintZCB1", "bPrintFFB" })
                {
                    ui.Click(ui.Get<Button>(f, b));
                    ui.Preview();
                }
                // one room's tickets, in a second preview of the same document
                Pick(ui, f, "cKaoChang", "001");
                ui.Click(ui.Get<Button>(f, "bPrintZKZ"));
                Assert.Equal(2, ui.Preview());
                // the saved sessions are shown on opening again
                ui.Do(() => f.Close());
                f = ui.Open<PrintLiLunZKZ>("打印理论准考证");
                Assert.Equal("第一中学|专业知识", ui.On(() => Ui.Find<TextBox>(f, "tKaoDian").Text + "|" + Ui.Find<TextBox>(f, "tLiLun2").Text));
            }
        }

        [Fact]
        public void TheoryTicketsAreReprintedForPeopleLookedUp()
        {
            using (Ui ui = new Ui())
            {
                SeedTickets(ui);
                var f = ui.Open<PrintLiLunZKZSupply>("补打理论准考证");
                TextBox t = ui.Get<TextBox>(f, "tCondition");
                // Three lookups add rows in order: by name (考生1), by ticket (考生4's) and by ID
                // (考生3's).
                foreach (string who in new[] { "考生1", "41001102301002" + "04", "410102198001000003" })
                {
                    ui.Do(() => t.Text = who);
                    Press(ui, f, "bQuery");
                }
                // The name is taken as the first visible cell starting with 考生, so the check
                // doesn't depend on column position.
                Func<string[]> names = () => Grid(ui, f, "dataGridView1").Select(r => r.Split('|').First(x => x.StartsWith("考生"))).ToArray();
                Assert.Equal(new[] { "考生1", "考生4", "考生3" }, names());
                DataGridView g = ui.Get<DataGridView>(f, "dataGridView1");
                // Row 1 is 考生4. Deleting it leaves 考生1 and 考生3 in the list.
                ui.Do(() => g.CurrentCell = g.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible));
                Press(ui, f, "bDelete");
                Assert.Equal(new[] { "考生1", "考生3" }, names());
                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
            }
        }

        // Waits for the print preview and returns its page count before it draws and closes.
        static int PreviewPages(Ui ui)
        {
            PrintPreview p = ui.Form<PrintPreview>();
            // The page count is the ToPage of the previewed document's printer settings.
            int pages = ui.On(() => p.Controls.OfType<PrintPreviewControl>().Single().Document.PrinterSettings.ToPage);
            ui.Preview();
            return pages;
        }

        [Fact]
        public void PracticalRegisterPrintsEveryRowThirtyAPage()
        {
            using (Ui ui = new Ui())
            {
                Seed(ui);
                // Candidates 1-32 are 车工 in room 001, and 33-34 are 钳工 in room 002. Only 34 is at
                // 实操点二. Seats come from n%30+1, so n=1 gives 02, n=29 gives 30, n=30 wraps to 01
                // and n=32 to 03, which repeats seats in 001.
                for (int n = 1; n <= 34; n++)
                    Person(ui, n, "4100100000", n > 32 ? "102" : "101", 3, "培训一", "ShiCaoKD", n == 34 ? "实操点二" : "实操点一", "ShiCaoSJ", "5月1日",
                        "BiaoTi", "考务一", "KaoDian", "01", "KaoChang", n > 32 ? "002" : "001", "ZuoHao", (n % 30 + 1).ToString("D2"));
                var f = ui.Open<PrintShiCaoZKZ>("打印实操登分册");
                Press(ui, f, "bConfirmWorkplace");
                Pick(ui, f, "cApplyGrade", "所有级别");
                Pick(ui, f, "cShiCaoKD", "实操点一");
                Press(ui, f, "bConfirm");
                // 33 candidates are at 实操点一.
                Assert.Equal(33, Grid(ui, f).Length);
                ui.Click(ui.Get<Button>(f, "bPrintDFC"));
                Assert.Equal(3, PreviewPages(ui));
                Press(ui, f, "button1");
                // button1 counts by site, time, worktype and level across both practical sites,
                // not only the chosen one.
                Assert.Equal(new[] { "实操点一|5月1日|车工|三级|32", "实操点一|5月1日|钳工|三级|1", "实操点二|5月1日|钳工|三级|1" }, Grid(ui, f, "dataGridView2"));
            }
        }

        [Fact]
        public void UnitCountsAreCountedShownAndPrinted()
        {
            using (Ui ui = new Ui())
            {
                SeedTraining(ui);
                var f = ui.Open<PrintWorkplacePersonNum>("打印各单位人数统计表");
                Pick(ui, f, "comboBoxNo1", "省直");
                Pick(ui, f, "cApplyGrade", "所有级别");
                Press(ui, f, "bStatistic");
                string[] counts = Grid(ui, f);
                // Columns are unit code, name, total, then level codes 1 to 5. 单位乙 has 2 (one at
                // code 3, one at code 4) and 单位甲 has 3 (one at code 1, two at code 3). Only the
                // first two rows and eight columns are compared.
                Assert.Equal(new[] { "002|单位乙|2|0|0|1|1|0", "001|单位甲|3|1|0|2|0|0" }, counts.Take(2).Select(r => string.Join("|", r.Split('|').Take(8))));
                ui.Do(() => f.Close());
                f = ui.Open<PrintWorkplacePersonNum>("打印各单位人数统计表");
                Pick(ui, f, "comboBoxNo1", "省直");
                Pick(ui, f, "cApplyGrade", "所有级别");
                Press(ui, f, "bConfirm");
                // bConfirm on a fresh screen brings back exactly the rows bStatistic produced.
                Assert.Equal(counts, Grid(ui, f));
                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
            }
        }

        [Fact]
        public void WorktypeCountsFollowTheChosenLevelAndPrint()
        {
            using (Ui ui = new Ui())
            {
                SeedTraining(ui);
                var f = ui.Open<PrintWorktypePersonNum>("打印工种人数统计表");
                Pick(ui, f, "comboBoxNo1", "省直");
                Pick(ui, f, "cApplyGrade", "三级");
                Press(ui, f, "bStatistic");
                // At 三级, 车工 counts candidates 1 and 2 and 钳工 counts candidate 4. All levels add
                // candidate 3 (code 1) and candidate 5 (code 4) to 车工, giving 4|1|0|2|1|0.
                Assert.Equal(new[] { "101|车工|2|0|0|2|0|0", "102|钳工|1|0|0|1|0|0" }, Grid(ui, f).Take(2));
                Pick(ui, f, "cApplyGrade", "所有级别");
                Press(ui, f, "bStatistic");
                Assert.Equal(new[] { "101|车工|4|1|0|2|1|0", "102|钳工|1|0|0|1|0|0" }, Grid(ui, f).Take(2));
                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
            }
        }

        [Fact]
        public void RosterShowsTheChosenUnitLevelAndWorktypeAndPrints()
        {
            using (Ui ui = new Ui())
            {
                Seed(ui);
                // Candidate 4 is in 单位乙 and 3 is 钳工, so 单位甲, 三级 and 车工 leave 1 and 2. Candidate
                // 1's non-empty ShenHe doesn't keep it out.
                for (int n = 1; n <= 4; n++)
                    Person(ui, n, n == 4 ? "4100200000" : "4100100000", n == 3 ? "102" : "101", 3, "培训一", "ZhengShuJBCode", 1, "ZhengShuGZCode", "101", "ShenHe", n == 1 ? "2008年审核" : "");
                var f = ui.Open<PrintPersonList>("打印技工名册表");
                Pick(ui, f, "comboBoxNo1", "省直");
                Pick(ui, f, "comboBoxNo2", "单位甲");
                Press(ui, f, "bConfirmWorkplace");
                Pick(ui, f, "cApplyGrade", "三级");
                Pick(ui, f, "cApplyWorktype", "车工");
                RadioButton r = ui.Get<RadioButton>(f, "rAsWorkplace");
                ui.Do(() => r.Checked = true);
                Press(ui, f, "bConfirm");
                Assert.Equal(new[] { "考生1", "考生2" }, Grid(ui, f).Select(x => x.Split('|')[0]));
                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
            }
        }
    }
}
