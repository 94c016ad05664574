/*
 * Drives the program's grading, score-entry, checking, answer-import, review, comparison, lookup
 * and printing screens through the Ui helper, acting as a user would, and then asserts on the
 * database rows and on what the screens show. Each test opens its own Ui on a fresh database and
 * seeds it with SQL. Helpers add a grade-3 candidate, build an encrypted answer file with a
 * screen's own encrypt method, and format answer-card lines at fixed offsets. They also write
 * those cards to cards.txt for the reader. Many asserts recompute the MD5 check values that the
 * program stores with card answers and with ChengJiRiZhi log rows.
 */
extern alias app;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using app::System.Data.OleDb;
using Xunit;

namespace gongkao2008.Tests
{
    public class ScoreTests
    {
        /// <summary>
        /// A 16-digit exam number; other candidates swap in their own last digit through
        /// Substring(0, 15) plus a single digit.
        /// </summary>
        const string KaoHao = "2008001001001001";

        static string Md5(string s)
        {
            // Lowercase hex of the MD5 of the string's Encoding.Default bytes, 32 characters. The
            // asserts compare program-made check values against it, so the encoding and the "x2"
            // format have to produce the same text the program stores.
            return string.Concat(MD5.Create().ComputeHash(Encoding.Default.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        // One grade-3 candidate of worktype 101 in room 001 of site 01, whose practical paper is 101;
        // KaoChangJiLu is not written, as by the card reader.
        static void SeedCandidate(Ui ui, string kaoHao = KaoHao, string name = "张三", string zuoHao = "01")
        {
            // The not-exists guard inserts worktype 101 only into an empty GongZhong, so seeding a
            // second or third candidate adds no duplicate.
            ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) select '101','车工','机械',false where not exists (select * from GongZhong)");
            // BianHao is AllCode followed by the exam number, giving a distinct key per candidate;
            // the three subject scores start blank and HeJi starts at 0.0.
            ui.Execute("insert into Information(BianHao,XingMing,XingBie,KaoHao,ShenFenZH,AllCode,BaoKaoGZCode,BaoKaoJBCode,ExamNoCode,BiaoTi,KaoDian,KaoChang,ZuoHao,JiChu,ZhuanYe,ShiCao,HeJi) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                "0100000000" + kaoHao, name, "男", kaoHao, kaoHao, "0100000000", "101", 3, 1, "2008考试", "01", "001", zuoHao, "", "", "", 0.0);
        }

        // The answer file (.ygk) of papers 101 and 444 for 三级: two items in each part (1 point each in
        // parts 1-2, 2 points in part 3), encrypted by the grading screen's own code.
        static string MakeAnswerFile(Action<DataSet, string> encrypt)
        {
            DataTable t = new DataTable("Answer");
            foreach (string c in new[] { "PaperCode", "PaperName", "Grade", "PaperType" })
                t.Columns.Add(c, typeof(string));
            t.Columns.Add("DaTi", typeof(int));
            t.Columns.Add("XiaoTi", typeof(int));
            t.Columns.Add("Answer", typeof(string));
            t.Columns.Add("Score", typeof(double));
            // Each paper gets six items worth 1+1+1+1+2+2 = 8 points, so a fully right card scores
            // 8.0.
            foreach (string p in new[] { "101", "444" })
            {
                t.Rows.Add(p, "试卷", "三级", "A", 1, 1, "1", 1.0);
                t.Rows.Add(p, "试卷", "三级", "A", 1, 2, "0", 1.0);
                t.Rows.Add(p, "试卷", "三级", "A", 2, 1, "A", 1.0);
                t.Rows.Add(p, "试卷", "三级", "A", 2, 2, "B", 1.0);
                t.Rows.Add(p, "试卷", "三级", "A", 3, 1, "F", 2.0);
                t.Rows.Add(p, "试卷", "三级", "A", 3, 2, "G", 2.0);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            string file = Path.Combine(Ui.Dir, "answer.ygk");
            // The old file is removed first, so the delegate always writes a fresh one.
            File.Delete(file);
            // The delegate is a screen's static EncryptDataSetToXml, so the file is in the format
            // that screen expects to read back.
            encrypt(ds, file);
            return file;
        }

        // An answer card as the reader gives it: paper code at 2, exam number at 5, parts at 22/72/122.
        static string Card(string paper, string p1, string p2, string p3, string kaoHao = KaoHao)
        {
            // Length trace: "00" (2) + paper (3) puts the exam number at 5..20, "." fills 21, and
            // the three 50-character parts start at 22, 72 and 122. The trailing "..." brings the
            // total to 175. With a 25-character MD5 stamp the stored answer is 200 characters.
            return "00" + paper + kaoHao + "." + p1.PadRight(50, '.') + p2.PadRight(50, '.') + p3.PadRight(50, '.') + "...";
        }

        /// <summary>
        /// Counts PutCards calls across all tests in the run; being static, it never repeats a
        /// timestamp.
        /// </summary>
        static int cardFiles;

        static void PutCards(params string[] cards)
        {
            string f = Path.Combine(Ui.Dir, "cards.txt");
            File.WriteAllLines(f, cards);
            // Each batch gets a write time one minute after the previous batch, starting from
            // 2008-01-01, so no two batches share a timestamp.
            File.SetLastWriteTimeUtc(f, new DateTime(2008, 1, 1).AddMinutes(++cardFiles));
        }

        [Fact]
        public void GradePaperScoresCardsStoresAndPrints()
        {
            using (Ui ui = new Ui())
            {
                try
                {
                    SeedCandidate(ui);
                    ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values('101','车工',1,false)");
                    ui.Execute("insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values('101','101',1)");
                    // The answer file is encrypted by GradePaper's own method and loaded through
                    // the real Open button and file dialog.
                    string ygk = MakeAnswerFile(GradePaper.EncryptDataSetToXml);
                    GradePaper f = ui.Open<GradePaper>("评卷");
                    ui.Click(ui.Get<Button>(f, "bOpenAnswer"));
                    ui.ChooseFile(ygk);
                    TextBox file = ui.Get<TextBox>(f, "tAnswerFile");
                    ui.Wait(() => file.Text == ygk ? "" : null, "the answer file");
                    RadioButton first = ui.Get<RadioButton>(f, "radioButton1"), second = ui.Get<RadioButton>(f, "radioButton2");
                    CheckBox one = ui.Get<CheckBox>(f, "cbIsOnePage");
                    // radioButton1 selects the first reading and cbIsOnePage reads a single sheet
                    // per click.
                    ui.Do(() => { first.Checked = true; one.Checked = true; });

                    // first reading: all right but part 2 item 2 -> 1+1+1+0+2+2
                    string card1 = Card("101", "10", "AC", "FG");
                    PutCards(card1);
                    ui.Click(ui.Get<Button>(f, "bRead"));
                    // Inside Wait the lambda already runs on the UI thread, so it queries
                    // Main.conn through the static Query; ui.Query would post to that same thread
                    // and wait on itself.
                    ui.Wait(() => Ui.Query(ui.Main.conn, "select * from ChengJiRiZhi").Rows.Count == 1 ? "" : null, "the log row");
                    DataRow i = ui.Query("select * from Information").Rows[0];
                    Assert.Equal("7.0", i["ShiCao"]);
                    // The stored answer is the raw card line followed by the first 25 hex
                    // characters of its own MD5.
                    Assert.Equal(card1 + Md5(card1).Substring(0, 25), i["ShiCaoAnswer"]);
                    DataRow log = ui.Query("select * from ChengJiRiZhi").Rows[0];
                    // CaoZuo 1 marks a first entry, and KeMu 3 is the practical subject that
                    // ShiCao holds.
                    Assert.Equal(new object[] { 1, 3, "7.0" }, new[] { log["CaoZuo"], log["KeMu"], log["ChengJi"] });
                    // The log check value is the MD5 of exam number, score text and the row's own
                    // RiQi, concatenated in that order.
                    Assert.Equal(Md5(KaoHao + "7.0" + log["RiQi"]), log["JiaoYan"]);

                    // second reading, another answer in part 3: asks which to keep; the second is kept
                    ui.Do(() => second.Checked = true);
                    // Part 3 item 2 is now blank, so 7 - 2 = 5 and the two readings differ.
                    PutCards(Card("101", "10", "AC", "F."));
                    ui.Click(ui.Get<Button>(f, "bRead"));
                    OneOrTwo ot = ui.Form<OneOrTwo>();
                    // OneOrTwo shows the stored 7.0 beside the new 5.0 and names the differing
                    // item.
                    Assert.Equal(new[] { "7.0", "5.0" }, ui.On(() => new[] { ot.textBox1.Text, ot.textBox2.Text }));
                    Assert.Contains("第三大题，第2小题", ui.On(() => ot.richTextBox1.Text));
                    ui.Click(ui.Get<Button>(ot, "buttonSecond"));
                    ui.Wait(() => Ui.Query(ui.Main.conn, "select * from ChengJiRiZhi").Rows.Count == 2 ? "" : null, "the second log row");
                    // After buttonSecond, the second reading's 5.0 replaces the score, and a
                    // CaoZuo 2 log row is written with its own check value.
                    Assert.Equal("5.0", ui.Query("select ShiCao from Information").Rows[0][0]);
                    log = ui.Query("select * from ChengJiRiZhi where CaoZuo=2").Rows[0];
                    Assert.Equal(Md5(KaoHao + "5.0" + log["RiQi"]), log["JiaoYan"]);

                    // second reading of a sheet that agrees, single sheet: the next card stays in the hopper
                    PutCards(Card("101", "10", "AC", "F."), Card("101", "10", "AC", "F."));
                    ui.Click(ui.Get<Button>(f, "bRead"));
                    // An empty round trip returns only after the posted click, which opens no
                    // modal window here, has run on the UI thread.
                    ui.Do(() => { });
                    Assert.Equal("第一、二次读卡结果一致", ui.On(() => Ui.Find<TextBox>(f, "tKaoHao").Text));
                    // An agreeing second reading just reports the result in tKaoHao and shows no
                    // message box.
                    Assert.DoesNotContain("MessageBoxForm", ui.On(() => Application.OpenForms.Cast<Form>().Select(o => o.GetType().Name).ToArray()));

                    // first reading again over a score: asks for the reason
                    ui.Do(() => first.Checked = true);
                    PutCards(card1);
                    // A first reading over a stored score opens InputText to ask for a reason
                    // before anything is saved.
                    ui.Click(ui.Get<Button>(f, "bRead"));
                    InputText it = ui.Form<InputText>();
                    ui.Do(() => it.textBox1.Text = "重读");
                    ui.Click(ui.Get<Button>(it, "buttonConfirm"));
                    ui.Wait(() => Ui.Query(ui.Main.conn, "select * from ChengJiRiZhi").Rows.Count == 3 ? "" : null, "the third log row");
                    // card1 is scored again as 7.0, and KaoChangJiLu holds the fixed note followed
                    // by the typed reason "重读".
                    Assert.Equal(new object[] { "7.0", "第二次阅卡为准重读" }, ui.Query("select ShiCao,KaoChangJiLu from Information").Rows[0].ItemArray);

                    ui.Click(ui.Get<Button>(f, "bPrint"));
                    ui.Preview();
                }
                finally
                {
                    // cards.txt is removed even when an assert fails, so no later test reads stale
                    // cards.
                    File.Delete(Path.Combine(Ui.Dir, "cards.txt"));
                }
            }
        }

        [Fact]
        public void InputResultSavesTypedAndChangedScoresWithLog()
        {
            using (Ui ui = new Ui())
            {
                SeedCandidate(ui);
                SeedCandidate(ui, "2008001001001002", "李四", "02");
                // Candidate 01 lacks a practical score; candidate 02 has a non-numeric practical
                // entry, '有效'.
                ui.Execute("update Information set JiChu='80',ZhuanYe='70' where ZuoHao='01'");
                ui.Execute("update Information set JiChu='85',ZhuanYe='75',ShiCao='有效' where ZuoHao='02'");
                GradePaper g = ui.Open<GradePaper>("评卷");
                ui.Click(ui.Get<Button>(g, "button1"));
                InputResult f = ui.Form<InputResult>();
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                Assert.Equal(2, ui.On(() => grid.Rows.Count));
                ui.Do(() =>
                {
                    // Types 60 into row 0's ShiCao, then leaves row 1's ZhuanYe as the current
                    // cell; bEdit edits whichever cell is current.
                    grid.CurrentCell = grid.Rows[0].Cells["ShiCao"];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "60";
                    grid.EndEdit();
                    grid.CurrentCell = grid.Rows[1].Cells["ZhuanYe"];
                });
                ui.Click(ui.Get<Button>(f, "bEdit"));
                EditResult er = ui.Form<EditResult>();
                // EditResult shows the cell's current value 75 in textBox1; the new value goes
                // into textBox2.
                Assert.Equal("75", ui.On(() => er.textBox1.Text));
                ui.Do(() => er.textBox2.Text = "76");
                ui.Click(ui.Get<Button>(er, "buttonConfirm"));
                ui.Wait(() => grid.Rows[1].Cells["ZhuanYe"].Value.ToString() == "76" ? "" : null, "the changed score");
                ui.Click(ui.Get<Button>(f, "bSave"));
                Assert.Equal("保存成功", ui.Message());
                // Row 01 sums to 80+70+60 = 210.0; row 02 keeps HeJi 0.0 while its ShiCao stays
                // '有效'.
                Assert.Equal(new object[] { "80", "70", "60", 210.0, "85", "76", "有效", 0.0 },
                    ui.Query("select JiChu,ZhuanYe,ShiCao,HeJi from Information order by ZuoHao").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).ToArray());
                DataTable log = ui.Query("select KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan from ChengJiRiZhi order by KaoHao");
                // Only the first four columns are compared, because RiQi and JiaoYan differ per
                // run. A typed score logs CaoZuo 1 with KeMu 3, and a changed ZhuanYe logs CaoZuo
                // 2 with KeMu 2.
                Assert.Equal(new object[] { KaoHao, 1, 3, "60", "2008001001001002", 2, 2, "76" },
                    log.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray.Take(4)).ToArray());
                // Each log row's check value must match MD5(KaoHao + ChengJi + RiQi).
                Assert.All(log.Rows.Cast<DataRow>(), r => Assert.Equal(Md5(r["KaoHao"] + (string)r["ChengJi"] + r["RiQi"]), r["JiaoYan"]));
                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
                ui.Do(() => f.Close());
                // Closing InputResult has to bring the grading screen back into view.
                ui.Wait(() => g.Visible ? "" : null, "the grading screen back");
            }
        }

        // Grade-3 candidates: 01 complete, 02 with a cut-off subject-1 answer, 03 without a practical score.
        // The screen's level-3 check lists 02 and 03 (KaoHao and its note) and prints them.
        static string[] CheckThree<T>(string entry) where T : Form
        {
            using (Ui ui = new Ui())
            {
                string answer = Card("444", "10", "AB", "FG");
                // The 175-character card plus a 25-character stamp makes a 200-character stored
                // answer for paper 444.
                answer += Md5(answer).Substring(0, 25);
                for (int n = 1; n <= 3; n++)
                {
                    SeedCandidate(ui, KaoHao.Substring(0, 15) + n, "考生" + n, "0" + n);
                    // Candidate 3 gets an empty ShiCao; candidate 2's JiChuAnswer is cut to 180
                    // characters, while its ZhuanYeAnswer stays whole.
                    ui.Execute("update Information set JiChu='8.0',ZhuanYe='8.0',ShiCao=?,JiChuAnswer=?,ZhuanYeAnswer=? where ZuoHao=?",
                        n == 3 ? "" : "60", n == 2 ? answer.Substring(0, 180) : answer, answer, "0" + n);
                }
                // Generic over the form type, because CheckResult and ReportResult share the
                // bCheckThree button and the KaoHao and s grid columns.
                T f = ui.Open<T>(entry);
                ui.Click(ui.Get<Button>(f, "bCheckThree"));
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                ui.Do(() => { });
                // Each grid row becomes its exam number and its s cell, separated by one space.
                string[] rows = ui.On(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["KaoHao"].Value + " " + r.Cells["s"].Value).ToArray());
                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
                return rows;
            }
        }

        [Fact]
        public void CheckResultListsIncompleteScoresAndPrints()
        {
            // CheckResult puts a text note in s for each fault, each ending with ';'.
            Assert.Equal(new[] { "2008001001001002 科目1阅卡信息长度错误;", "2008001001001003 科目3成绩空白;" }, CheckThree<CheckResult>("检查成绩"));
        }

        [Fact]
        public void ReportResultListsIncompleteScoresAndPrints()
        {
            // ReportResult flags the same two candidates, with True in s.
            Assert.Equal(new[] { "2008001001001002 True", "2008001001001003 True" }, CheckThree<ReportResult>("上报成绩"));
        }

        [Fact]
        public void AcceptAnswerReplacesPapersAndAnswersFromFile()
        {
            string mdb = Path.Combine(Ui.Dir, "answers.mdb");
            // The source file is built from the program's schema, then filled with one paper, one
            // worktype link and two scored answers.
            Ui.MakeDatabase(mdb);
            OleDbConnection c = Ui.Connect(mdb);
            Ui.Execute(c, "insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values('444','职业道德',1,true)");
            Ui.Execute(c, "insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values('101','101',1)");
            Ui.Execute(c, "insert into Answer(PaperCode,PaperName,PaperType,Grade,DaTi,XiaoTi,Answer,Score) values('444','职业道德','A','三级',1,1,'1',1.5)");
            Ui.Execute(c, "insert into Answer(PaperCode,PaperName,PaperType,Grade,DaTi,XiaoTi,Answer,Score) values('444','职业道德','A','三级',3,1,'F',2)");
            c.Close();
            using (Ui ui = new Ui())
            {
                // A paper already in the target, which the import has to remove.
                ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values('999','旧',1,false)");
                AcceptAnswer f = ui.Open<AcceptAnswer>("接收答案");
                ui.Click(ui.Get<Button>(f, "bOpenFile"));
                ui.ChooseFile(mdb);
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                ui.Wait(() => grid.Rows.Count == 2 ? "" : null, "the answers shown");
                ui.Click(ui.Get<Button>(f, "bAccept"));
                Assert.Equal("接收完毕", ui.Message());
                // After accepting, PaperUnify holds only paper 444; ExamNoCode reads back as a
                // byte, which is the column's type in the schema.
                Assert.Equal(new object[] { "444", "职业道德", (byte)1, true }, ui.Query("select PaperCode,PaperName,ExamNoCode,IsUnify from PaperUnify").Rows.Cast<DataRow>().Single().ItemArray);
                Assert.Equal(new object[] { "101", "101", (byte)1 }, ui.Query("select WorktypeCode,PaperCode,ExamNoCode from PaperforWorktype").Rows.Cast<DataRow>().Single().ItemArray);
                Assert.Equal(new object[] { "三级", 1, 1, "1", 1.5, "三级", 3, 1, "F", 2.0 },
                    ui.Query("select Grade,DaTi,XiaoTi,Answer,Score from Answer order by DaTi").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).ToArray());
                // an answer without a score: a message, and the answers stay as they were
                c = Ui.Connect(mdb);
                // Score is left out, so this answer has no score.
                Ui.Execute(c, "insert into Answer(PaperCode,PaperName,PaperType,Grade,DaTi,XiaoTi,Answer) values('444','职业道德','A','三级',2,1,'A')");
                c.Close();
                ui.Click(ui.Get<Button>(f, "bOpenFile"));
                ui.ChooseFile(mdb);
                ui.Wait(() => grid.Rows.Count == 3 ? "" : null, "the answers shown");
                ui.Click(ui.Get<Button>(f, "bAccept"));
                ui.Message();
                // The import with the unscored answer is refused, and the two earlier answers
                // remain.
                Assert.Equal(2, ui.Query("select * from Answer").Rows.Count);
            }
        }

        [Fact]
        public void PingDingFenShuScoresOneAnswerSheetAndPrints()
        {
            using (Ui ui = new Ui())
            {
                SeedCandidate(ui);
                ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values('101','车工',1,false)");
                ui.Execute("insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values('101','101',1)");
                string card = Card("101", "10", "AC", "FG");
                // The stored practical answer is card plus stamp, with score 7.0, matching what
                // the answer file gives for this card.
                ui.Execute("update Information set ShiCao='7.0',ShiCaoAnswer=?", card + Md5(card).Substring(0, 25));
                string ygk = MakeAnswerFile(PingDingFenShu.EncryptDataSetToXml);
                PingDingFenShu f = ui.Open<PingDingFenShu>("评定分数");
                ui.Click(ui.Get<Button>(f, "bOpenAnswer"));
                ui.ChooseFile(ygk);
                TextBox file = ui.Get<TextBox>(f, "tAnswerFile");
                ui.Wait(() => file.Text == ygk ? "" : null, "the answer file");
                RadioButton shiCao = ui.Get<RadioButton>(f, "radioButton3");
                TextBox kaoHao = ui.Get<TextBox>(f, "tKaoHao");
                // radioButton3 selects the practical subject, and the exam number picks the
                // candidate to score.
                ui.Do(() => { shiCao.Checked = true; kaoHao.Text = KaoHao; });
                ui.Click(ui.Get<Button>(f, "button1"));
                ui.Preview();
                // tScore is private, so it is read by reflection; rescoring the stored card gives
                // 7.0 again.
                Assert.Equal("7.0", ui.On(() => typeof(PingDingFenShu).GetField("tScore", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)));
            }
        }

        // A score file: 1 passed below its subject-1 line, 2 failed above every line, 3 passed rightly.
        static string MakeScoreFile(string name, string zhuanYe2 = "70")
        {
            string mdb = Path.Combine(Ui.Dir, name);
            Ui.MakeDatabase(mdb);
            OleDbConnection c = Ui.Connect(mdb);
            // Row 1 passes with JiChu 50 under its 60 line; row 2 fails while every score is at or
            // over its line, with HeJi 210 against 180. Row 3 passes at exactly 60/60/60/180.
            foreach (object[] r in new[] { new object[] { "1", "合格", "50", "70", "70", 190.0 }, new object[] { "2", "不合格", "70", zhuanYe2, "70", 210.0 }, new object[] { "3", "合格", "60", "60", "60", 180.0 } })
                Ui.Execute(c, "insert into Information(BianHao,XingMing,KaoHao,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,JiChuXian,ZhuanYeXian,ShiCaoXian,HeJiXian,BaoKaoJBCode,AllCode) values(?,?,?,?,?,?,?,?,'60','60','60','180',3,'0100000000')",
                    r[0], "考生" + r[0], KaoHao.Substring(0, 15) + r[0], r[1], r[2], r[3], r[4], r[5]);
            // The same log row is inserted twice, so tidying the log should leave a single copy.
            Ui.Execute(c, "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan) values('1',1,1,'50','2008-01-01 00:00:00','x')");
            Ui.Execute(c, "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan) values('1',1,1,'50','2008-01-01 00:00:00','x')");
            c.Close();
            return mdb;
        }

        [Fact]
        public void ShenHeChengJiListsResultsAgainstPassLinesAndTidiesLog()
        {
            string mdb = MakeScoreFile("scores.mdb");
            // 4 passed with a marked subject-1 score: listed, as a score below the line is
            OleDbConnection c = Ui.Connect(mdb);
            // A passing row whose JiChu is the marked text '/缺考' instead of a number.
            Ui.Execute(c, "insert into Information(BianHao,XingMing,KaoHao,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,JiChuXian,ZhuanYeXian,ShiCaoXian,HeJiXian) values('4','考生4',?,'合格','/缺考','70','70',200,'60','60','60','180')", KaoHao.Substring(0, 15) + "4");
            c.Close();
            using (Ui ui = new Ui())
            {
                ShenHeChengJi f = ui.Open<ShenHeChengJi>("审核成绩");
                ui.Click(ui.Get<Button>(f, "bOpenDatabase"));
                ui.ChooseFile(mdb);
                TextBox file = ui.Get<TextBox>(f, "textBox1");
                ui.Wait(() => file.Text == mdb ? "" : null, "the score file");
                ui.Click(ui.Get<Button>(f, "bShenHe"));
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                ui.Do(() => { });
                // Rows 1, 2 and 4 are listed; row 3, right at every line, is not.
                Assert.Equal(new[] { "考生1", "考生2", "考生4" }, ui.On(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["XingMing"].Value).ToArray()));
                ui.Click(ui.Get<Button>(f, "button1"));
                ui.Do(() => { });
                ui.Do(() => f.Close());
                ui.Gone(f);
            }
            c = Ui.Connect(mdb);
            // After review, the duplicated log rows are reduced to one.
            Assert.Equal(1, Ui.Query(c, "select * from ChengJiRiZhi").Rows.Count);
            c.Close();
        }

        [Fact]
        public void CompareResultListsDifferencesAndStoresCorrections()
        {
            // The two files differ only in candidate 2's ZhuanYe: 70 against 71.
            string mdb1 = MakeScoreFile("scores.mdb"), mdb2 = MakeScoreFile("scores2.mdb", "71");
            using (Ui ui = new Ui())
            {
                CompareResult f = ui.Open<CompareResult>("比对成绩");
                ui.Click(ui.Get<Button>(f, "bSave"));
                // Saving before both files are open only shows a message.
                Assert.Equal("请先打开两个数据库", ui.Message());
                ui.Click(ui.Get<Button>(f, "bOpenDatabase1"));
                ui.ChooseFile(mdb1);
                ui.Click(ui.Get<Button>(f, "bOpenDatabase2"));
                ui.ChooseFile(mdb2);
                TextBox file2 = ui.Get<TextBox>(f, "textBox2");
                ui.Wait(() => file2.Text == mdb2 ? "" : null, "the second file");
                ui.Click(ui.Get<Button>(f, "bCompare"));
                // The single differing record is reported, and it alone appears in the second
                // grid.
                Assert.Equal("错误记录 1 条", ui.Message());
                DataGridView grid2 = ui.Get<DataGridView>(f, "dataGridView2");
                Assert.Equal("考生2", ui.On(() => grid2.Rows.Cast<DataGridViewRow>().Single().Cells["XingMing"].Value));
                // The correction is made in the second file's grid only.
                ui.Do(() => grid2.Rows[0].Cells["ZhuanYe"].Value = "70.5");
                ui.Click(ui.Get<Button>(f, "bSave"));
                Assert.Equal("保存成功", ui.Message());
            }
            // The first file is unchanged; the second gets 70.5, and HeJi is recomputed as 70 +
            // 70.5 + 70 = 210.5.
            foreach (var e in new[] { Tuple.Create(mdb1, "70", 210.0), Tuple.Create(mdb2, "70.5", 210.5) })
            {
                OleDbConnection c = Ui.Connect(e.Item1);
                Assert.Equal(new object[] { e.Item2, e.Item3 }, Ui.Query(c, "select ZhuanYe,HeJi from Information where XingMing='考生2'").Rows[0].ItemArray);
                c.Close();
            }
        }

        [Fact]
        public void KuaiSuChengJiChaXunFillsWorkbookWithResults()
        {
            string xls = Path.Combine(Ui.Dir, "lookup.xls");
            File.Delete(xls);
            OleDbConnection c = Ui.Connect(xls);
            // The workbook has columns for name, exam number, result, two score blocks and a note;
            // rows go through the [Sheet1$] sheet name.
            Ui.Execute(c, "create table Sheet1 (xm text, kh text, jg text, dd1 text, nl1 text, sc1 text, hj1 text, dd2 text, nl2 text, sc2 text, hj2 text, bz text)");
            foreach (string n in new[] { "1", "2", "9" })
                Ui.Execute(c, "insert into [Sheet1$](xm,kh,jg) values(?,?,'')", "考生" + n, KaoHao.Substring(0, 15) + n);
            c.Close();
            using (Ui ui = new Ui())
            {
                SeedCandidate(ui, KaoHao.Substring(0, 15) + "1", "考生1", "01");
                SeedCandidate(ui, KaoHao.Substring(0, 15) + "2", "考生2", "02");
                // Candidate 1 fails with scores and pass lines set; candidate 2 passes with blank
                // scores.
                ui.Execute("update Information set HeGe='不合格',JiChu='50',ZhuanYe='70',ShiCao='70',HeJi=190,JiChuXian='60',ZhuanYeXian='60',ShiCaoXian='60',HeJiXian='180' where ZuoHao='01'");
                ui.Execute("update Information set HeGe='合格' where ZuoHao='02'");
                KuaiSuChengJiChaXun f = ui.Open<KuaiSuChengJiChaXun>("快速成绩查询");
                ui.Click(ui.Get<Button>(f, "bChengJiChaXun"));
                ui.ChooseFile(xls);
                Assert.Equal("查询完成", ui.Message());
            }
            c = Ui.Connect(xls);
            // For a failing row the first seven values are checked, otherwise three. dd2 and hj2
            // hold 60 and 180, the values seeded as JiChuXian and HeJiXian. The unknown exam
            // number gets "无此考号".
            Assert.Equal(new object[] { "不合格", "50", "70", "70", "190", "60", "180", "合格", "", "", "无此考号", "", "" },
                Ui.Query(c, "select jg,dd1,nl1,sc1,hj1,dd2,hj2 from [Sheet1$] order by kh").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray.Take(r["jg"].ToString() == "不合格" ? 7 : 3)).Select(o => o.ToString()).ToArray());
            c.Close();
        }

        [Fact]
        public void PrintResultShowsScoresAndPrints()
        {
            using (Ui ui = new Ui())
            {
                // A BelongFor row for the candidate's AllCode, which the workplace step of this
                // screen reads.
                ui.Execute("insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values('0100000000','01','省直','000','','000','','00','')");
                SeedCandidate(ui);
                ui.Execute("update Information set JiChu='80',ZhuanYe='70',ShiCao='60',HeJi=210");
                PrintResult f = ui.Open<PrintResult>("打印成绩表");
                ui.Click(ui.Get<Button>(f, "bConfirmWorkplace"));
                ComboBox grade = ui.Get<ComboBox>(f, "cApplyGrade"), worktype = ui.Get<ComboBox>(f, "cApplyWorktype");
                // The first grade and the last worktype entry are chosen.
                ui.Do(() => { grade.SelectedIndex = 0; worktype.SelectedIndex = worktype.Items.Count - 1; });
                ui.Click(ui.Get<Button>(f, "bConfirm"));
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                ui.Wait(() => grid.Rows.Count == 1 ? "" : null, "the candidate's row");
                // The grid shows the seeded name, the ShiCao text and the numeric HeJi 210.0.
                Assert.Equal(new object[] { "张三", "60", 210.0 }, ui.On(() => new[] { "XingMing", "ShiCao", "HeJi" }.Select(c => grid.Rows[0].Cells[c].Value).ToArray()));
                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
            }
        }
    }
}
