/*
 * Tests the registration screens against the program's database and against .mdb exchange files.
 * The screens covered are: reading text cards into Information, accepting candidates from an
 * exchange file, comparing two files, editing and deleting, the SFZHCF checks, the workbook, photo
 * and encrypted exports, industry-wide accept and delete, the protected store file, and a plain
 * name list. Candidates are written either straight through ui.Main.conn inside ui.Do or into a
 * file built by Exchange, which a screen then opens through a dialog answered by ui.ChooseFile.
 * Card composes one card line. Seed and Person write the trade, the unit chain and candidate rows.
 * AllOfUnit, SelectRow and Choose drive the filters. Files built under Ui.Dir are removed in
 * finally blocks.
 */
extern alias app;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using app::System.Data.OleDb;
using Xunit;

namespace gongkao2008.Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// Unit is the ten-digit code of the seeded 养护站 entry. Id is 张三's ID, for which Exchange
        /// makes the ticket 2008150011.
        /// </summary>
        const string Unit = "0100100101", Id = "410102197512150011";

        // A registration card as the reader returns it (layout of ReadInfomation.Check): unit,
        // name as GB2312 area/position pairs less 160, sex, schooling, ID, birth, joined work,
        // work years, current trade, its years, current grade and date, applied grade and trade,
        // textbook flags, unit level and nature.
        static string Card(string unit, string name, string id, string applyGrade = "3", string nowGrade = "2", string gradeDate = "20000601", string overflow = "0")
        {
            // Each GB2312 byte of the name minus 160 becomes two digits, so each Chinese character
            // takes four. 张三 fills 8 of the 12 places and gets 4 dots, while a three-character
            // name fills all 12.
            byte[] b = Encoding.GetEncoding("GB2312").GetBytes(name);
            string n = string.Concat(b.Select(x => (x - 160).ToString("00"))).PadRight(12, '.');
            // overflow 1 flags a name longer than the card holds, which makes the reader ask for
            // the full name. A 15-digit ID is padded with dots to 18. gradeDate 20000601 is stored
            // as ZhengShuSJ 2000.06.01, and applyGrade 3 as BaoKaoJBCode 3.
            return "0" + unit + n + overflow + "13" + id.PadRight(18, '.') + "19751215" + "19950701" + "13" + "101" + "10"
                + nowGrade + gradeDate + applyGrade + "101" + "01" + "21";
        }

        // Seeds the trade and unit the candidates name, on the program's database or an exchange file.
        static void Seed(OleDbConnection c)
        {
            // The unit row carries the chain 01/001/001/01 (省直, 交通厅, 公路局, 养护站). An accept copies
            // this chain into BelongFor, four codes in all.
            Ui.Execute(c, "insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "101", "车工", "机械", true);
            Ui.Execute(c, "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)",
                Unit, "01", "省直", "001", "交通厅", "001", "公路局", "01", "养护站");
        }

        static void Person(OleDbConnection c, string name, string id, string kaoHao = "", string trade = "101")
        {
            // BianHao is the unit plus the ID. The grade and exam-kind columns take byte values.
            // The current grade is 2 since 2000.06.01, the applied grade 3 for 2008, and ShenHe is
            // empty.
            Ui.Execute(c, "insert into Information(BianHao,XingMing,XingBie,KaoHao,ShenFenZH,AllCode,ChuShengSJ,WenHuaCD,GongZuoSJ,GongZuoNX,GongZuoNowNX,ZhengShuJBCode,ZhengShuSJ,ZhengShuGZCode,BaoKaoGZCode,BaoKaoJBCode,NianCi,ExamNoCode,JiaoCaiJC,JiaoCaiZY,ZhaoPian,isSpecial,CheckResult,InputNo,RandomNum,HeJi,ShenHe,DanWeiJB,WorkplaceType) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                Unit + id, name, "男", kaoHao, id, Unit, "1975.12.15", "高中", "1995.07.01", "13", "10", (byte)2, "2000.06.01", "101", trade, (byte)3, "2008", (byte)1, true, false, false, false, (byte)0, 0, 7, 0.0, "", "省直", "行政");
        }

        static string Exchange(string file, params string[] people)
        {
            // Builds a fresh .mdb under Ui.Dir with the trade, the unit and one candidate per
            // name/ID pair.
            string path = Path.Combine(Ui.Dir, file);
            Ui.MakeDatabase(path);
            OleDbConnection c = Ui.Connect(path);
            Seed(c);
            for (int i = 0; i < people.Length; i += 2)
                Person(c, people[i], people[i + 1], "2008" + people[i + 1].Substring(12));
            c.Close();
            return path;
        }

        /// <summary>
        /// Clicks once and returns without a ui.Do round trip. Callers wait on a control or read a
        /// message before checking results.
        /// </summary>
        static void Press(Ui ui, Form f, string name)
        {
            ui.Click(ui.Get<Button>(f, name));
        }

        [Fact]
        public void ReadCardsStoresCandidatesReportsBadCardAndPrintsBatch()
        {
            string cards = Path.Combine(Ui.Dir, "cards.txt");
            try
            {
                using (Ui ui = new Ui())
                {
                    // Seeding runs inside ui.Do on the main connection, before the screen is
                    // opened.
                    ui.Do(() => Seed(ui.Main.conn));
                    // The four cards are a good one, one with a 15-digit ID, one whose name
                    // overflowed, and one for the unseeded unit 0999999999, which is refused and
                    // named in a message.
                    File.WriteAllLines(cards, new[] { Card(Unit, "张三", Id), Card(Unit, "欧阳明", "410102751215002"),
                        Card(Unit, "司马", "410102197512150041", overflow: "1"), Card("0999999999", "李四", "410102197512150033") });
                    ReadInfomation f = ui.Open<ReadInfomation>("读入报名信息卡");
                    Press(ui, f, "buttonRead");
                    // the name that overflowed the card is typed in
                    ReadInformation_InputName name = ui.Form<ReadInformation_InputName>();
                    ui.Do(() => name.TName.Text = "司马相如");
                    ui.Click(ui.Get<Button>(name, "buttonConfirm"));
                    Assert.Contains("0999999999", ui.Message());
                    // InputNo keeps the reading order. The refused unit leaves three rows.
                    DataTable t = ui.Query("select XingMing,ShenFenZH,AllCode,BaoKaoGZCode,BaoKaoJBCode,XingBie,ZhengShuSJ from Information order by InputNo");
                    Assert.Equal(3, t.Rows.Count);
                    // BaoKaoJBCode comes back as a byte, so the expected value is cast to match.
                    Assert.Equal(new object[] { "张三", Id, Unit, "101", (byte)3, "男", "2000.06.01" }, t.Rows[0].ItemArray);
                    Assert.Equal(new object[] { "欧阳明", "410102751215002" }, new[] { t.Rows[1][0], t.Rows[1][1] });
                    Assert.Equal("司马相如", t.Rows[2][0]);
                    Press(ui, f, "buttonPrint");
                    ui.Preview();
                    // a blocked candidate whose name overflowed the card is refused once the name is typed in
                    ui.Execute("insert into InfoCanntApply(XingMing,ShenFenZH) values(?,?)", "欧阳修文", "410102197512150051");
                    File.WriteAllLines(cards, new[] { Card(Unit, "欧阳", "410102197512150051", overflow: "1") });
                    Press(ui, f, "buttonRead");
                    name = ui.Form<ReadInformation_InputName>();
                    ui.Do(() => name.TName.Text = "欧阳修文");
                    ui.Click(ui.Get<Button>(name, "buttonConfirm"));
                    Assert.Equal("该人员不能报考", ui.Message());
                    // The row count stays at three: the refused candidate is not stored.
                    Assert.Equal(3, ui.Query("select * from Information").Rows.Count);
                }
            }
            finally
            {
                File.Delete(cards);
            }
        }
    
        // Opens an exchange file in an accept screen, picks its unit and all grades and trades, accepts
        // (agreeing to overwrite known candidates) and prints the list.
        static void Accept(Ui ui, Form f, string file)
        {
            Press(ui, f, "bOpenFile");
            ui.ChooseFile(file);
            // AllOfUnit runs only after tOpenFile shows the chosen path.
            ui.Wait(() => Ui.Find<TextBox>(f, "tOpenFile").Text == file ? "" : null, "the file open");
            AllOfUnit(ui, f);
            Press(ui, f, "bAccept");
            // The first message is only read. The second is answered Yes, and the third must
            // report completion.
            ui.Message();
            ui.Message("Yes");
            Assert.Contains("接收完毕", ui.Message());
            Press(ui, f, "bPrint");
            ui.Preview();
        }

        static void AcceptInsertsNewUpdatesKnown<T>(int nth) where T : Form
        {
            // The program already holds 张山 under 张三's ID. The accept must turn that row into 张三,
            // insert 李四 and add the unit's BelongFor chain.
            string file = Exchange("exchange.mdb", "张三", Id, "李四", "410102198001010022");
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "101", "车工", "机械", true);
                    ui.Do(() => Person(ui.Main.conn, "张山", Id));
                    // Both accept screens share this caption, and nth picks which entry opens.
                    T f = ui.Open<T>("接收报名基本信息", nth);
                    Accept(ui, f, file);
                    Assert.Equal(new[] { "张三", "李四" }, ui.Query("select XingMing from Information order by ShenFenZH").Rows.Cast<DataRow>().Select(r => (string)r[0]));
                    // Trimming trailing zeros makes the parent codes read as 01, 01001 and
                    // 01001001. Unit ends in 1 and stays whole.
                    Assert.Equal(new[] { "01", "01001", "01001001", Unit }, ui.Query("select AllCode from BelongFor order by AllCode").Rows.Cast<DataRow>().Select(r => ((string)r[0]).TrimEnd('0')));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AcceptInfoInsertsNewUpdatesKnownAddsUnitsAndPrints()
        {
            AcceptInsertsNewUpdatesKnown<AcceptInfo>(0);
            // a candidate whose check fails (no work date) is stored as 未知错误, not as passed (empty ShenHe)
            string file = Exchange("exchange.mdb", "王五", "410102198501010033");
            OleDbConnection c = Ui.Connect(file);
            // Blanking GongZuoSJ in the exchange file is what makes 王五's check fail.
            Ui.Execute(c, "update Information set GongZuoSJ=''");
            c.Close();
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "101", "车工", "机械", true);
                    AcceptInfo f = ui.Open<AcceptInfo>("接收报名基本信息");
                    Press(ui, f, "bOpenFile");
                    ui.ChooseFile(file);
                    ui.Wait(() => Ui.Find<TextBox>(f, "tOpenFile").Text == file ? "" : null, "the file open");
                    AllOfUnit(ui, f);
                    Press(ui, f, "bAccept");
                    // Only two messages follow here: one naming 王五, then the completion message.
                    // No overwrite question is asked.
                    Assert.Contains("王五", ui.Message());
                    Assert.Contains("接收完毕", ui.Message());
                    Assert.Equal("王五|未知错误", Ui.Rows(ui.Query("select XingMing,ShenHe from Information")).Single());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AcceptOldInfoInsertsNewUpdatesKnownAddsUnitsAndPrints()
        {
            AcceptInsertsNewUpdatesKnown<AcceptOldInfo>(1);
            // 李四 without a work start date fails the check: a message, nothing taken, and a later accept works
            string file = Exchange("exchange.mdb", "张三", Id, "李四", "410102198001010022");
            try
            {
                OleDbConnection c = Ui.Connect(file);
                // Only 李四 loses the work start date, and 张三 stays valid.
                Ui.Execute(c, "update Information set GongZuoSJ='' where XingMing=?", "李四");
                c.Close();
                using (Ui ui = new Ui())
                {
                    ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "101", "车工", "机械", true);
                    ui.Do(() => Person(ui.Main.conn, "张山", Id));
                    AcceptOldInfo f = ui.Open<AcceptOldInfo>("接收报名基本信息", 1);
                    Press(ui, f, "bOpenFile");
                    ui.ChooseFile(file);
                    ui.Wait(() => Ui.Find<TextBox>(f, "tOpenFile").Text == file ? "" : null, "the file open");
                    AllOfUnit(ui, f);
                    Press(ui, f, "bAccept");
                    ui.Message();
                    ui.Message("Yes");
                    // The same first two messages as in Accept come, but the third lacks the
                    // completion text.
                    Assert.DoesNotContain("接收完毕", ui.Message());
                    // 张山 is not updated and BelongFor stays empty: the failed accept stored
                    // neither candidates nor the unit chain.
                    Assert.Equal(new[] { "张山" }, ui.Query("select XingMing from Information").Rows.Cast<DataRow>().Select(r => (string)r[0]));
                    Assert.Empty(ui.Query("select AllCode from BelongFor").Rows);
                    // The accept button must be enabled again before the retry.
                    ui.Wait(() => Ui.Find<Button>(f, "bAccept").Enabled ? "" : null, "全部接收 enabled again");
                    // 李四's grade 2 of 2005 is too recent for grade 3 in 2008: the check's result is stored
                    c = Ui.Connect(file);
                    Ui.Execute(c, "update Information set GongZuoSJ=?,ZhengShuSJ=? where XingMing=?", "1995.07.01", "2005.06.01", "李四");
                    c.Close();
                    Accept(ui, f, file);
                    // 张三 passes with an empty ShenHe. 李四's stored result names the certificate
                    // date, with a trailing semicolon.
                    Assert.Equal(new[] { "张三|", "李四|证书时间;" }, Ui.Rows(ui.Query("select XingMing,ShenHe from Information order by ShenFenZH")));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    
        [Fact]
        public void CompareInformationShowsDifferencesAndTakesNamesFromSecondFile()
        {
            // the second file corrects 李四's name and 王五's ID, which then sorts first (same exam number)
            string a = Exchange("compare1.mdb", "张三", Id, "李四", "410102198001010022", "王五", "410102198501010033", "赵六", "410102199001010044");
            // 410102198501010033 and 410102195001010033 share their last six digits, so both files
            // give 王五 the ticket 2008010033.
            string b = Exchange("compare2.mdb", "张三", Id, "李思", "410102198001010022", "王五", "410102195001010033", "赵六", "410102199001010044");
            try
            {
                using (Ui ui = new Ui())
                {
                    CompareInformation f = ui.Open<CompareInformation>("比较报名基本信息");
                    // The two grids are captured once on the UI thread. names reads XingMing from
                    // both, first list then second.
                    DataGridView[] grids = ui.On(() => new[] { Ui.Find<DataGridView>(f, "dataGridView1"), Ui.Find<DataGridView>(f, "dataGridView2") });
                    Func<object[]> names = () => ui.On(() => grids.SelectMany(g => g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["XingMing"].Value)).ToArray());
                    Press(ui, f, "bOpenDatabase1");
                    ui.ChooseFile(a);
                    Press(ui, f, "bOpenDatabase2");
                    ui.ChooseFile(b);
                    ui.Wait(() => Ui.Find<TextBox>(f, "tDatabase2").Text == b ? "" : null, "the files open");
                    // The filter texts are typed into the combos directly instead of being picked.
                    ui.Do(() => { Ui.Find<ComboBox>(f, "comboBox1").Text = "01"; Ui.Find<ComboBox>(f, "cGrade").Text = "三级"; });
                    Press(ui, f, "bCompare");
                    ui.Wait(() => Ui.Find<TextBox>(f, "tDatabase1DifferentPersonNum").Text == "2" && Ui.Find<TextBox>(f, "tDatabase2DifferentPersonNum").Text == "2" ? "" : null, "2 differences in each");
                    // Each list shows its own two differing rows: file a's 李四 and 王五, then file
                    // b's 王五 (earlier ID) and 李思.
                    Assert.Equal(new object[] { "李四", "王五", "王五", "李思" }, names());
                    Press(ui, f, "bPrint1");
                    ui.Preview();
                    Press(ui, f, "bAcceptXingMing");
                    // 删除行 drops the selected row of each list: 李四 and 李思
                    ui.Do(() => { foreach (DataGridView g in grids) g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => ((string)r.Cells["XingMing"].Value).StartsWith("李")).Cells["XingMing"]; });
                    Press(ui, f, "button1");
                    Assert.Equal(new object[] { "王五", "王五" }, names());
                    Press(ui, f, "bCompare");
                    // Comparing again now finds no difference in either file.
                    ui.Wait(() => Ui.Find<TextBox>(f, "tDatabase1DifferentPersonNum").Text == "0" && Ui.Find<TextBox>(f, "tDatabase2DifferentPersonNum").Text == "0" ? "" : null, "no difference left");
                    ui.Do(() => f.Close());
                    ui.Gone(f);
                }
                OleDbConnection c = Ui.Connect(a);
                // File a holds file b's values for both people: 李思 in place of 李四, and 王五's ID
                // 410102195001010033, which sorts first.
                Assert.Equal(new[] { "王五|410102195001010033", "张三|" + Id, "李思|410102198001010022", "赵六|410102199001010044" }, Ui.Rows(Ui.Query(c, "select XingMing,ShenFenZH from Information order by ShenFenZH")));
                c.Close();
            }
            finally
            {
                File.Delete(a);
                File.Delete(b);
            }
        }
    
        // Picks the first unit of a screen's unit picker and confirms it, then all grades and trades.
        static void AllOfUnit(Ui ui, Form f)
        {
            // The unit is confirmed before the grade and trade lists are set, and bConfirm then
            // applies the filter.
            ui.Do(() => Ui.Find<ComboBox>(f, "comboBoxNo1").SelectedIndex = 0);
            Press(ui, f, "bConfirmWorkplace");
            ui.Do(() =>
            {
                ComboBox g = Ui.Find<ComboBox>(f, "cApplyGrade"), w = Ui.Find<ComboBox>(f, "cApplyWorktype");
                g.SelectedIndex = g.Items.Count - 1;
                w.SelectedIndex = w.Items.Count - 1;
            });
            Press(ui, f, "bConfirm");
        }

        /// <summary>
        /// Makes the named candidate's XingMing cell current in dataGridView1. Single fails the
        /// test if the name is missing or listed twice.
        /// </summary>
        static void SelectRow(Ui ui, Form f, string name)
        {
            ui.Do(() =>
            {
                DataGridView g = Ui.Find<DataGridView>(f, "dataGridView1");
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["XingMing"].Value == name).Cells["XingMing"];
            });
        }

        [Fact]
        public void EditInformationFiltersEditsDeletesAndPrints()
        {
            using (Ui ui = new Ui())
            {
                ui.Do(() =>
                {
                    // 31 candidates in all: 张三, 李四 and 考生0 to 考生28, whose IDs end in 00 to 28.
                    Seed(ui.Main.conn); Person(ui.Main.conn, "张三", Id); Person(ui.Main.conn, "李四", "410102198001010022");
                    Ui.Execute(ui.Main.conn, "update Information set ChuShengSJ='1975.3.5' where ShenFenZH=?", Id);
                    // 钳工 gives the trade lists a second entry, at index 1.
                    Ui.Execute(ui.Main.conn, "insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "102", "钳工", "机械", true);
                    for (int n = 0; n < 29; n++)
                        Person(ui.Main.conn, "考生" + n, "4101021990010100" + n.ToString("D2"));
                });
                EditInformation f = ui.Open<EditInformation>("查询修改信息");
                AllOfUnit(ui, f);
                // tCondition shows the listed count, 31.
                ui.Wait(() => Ui.Find<TextBox>(f, "tCondition").Text == "31" ? "" : null, "31 candidates listed");
                SelectRow(ui, f, "张三");
                Press(ui, f, "bEdit");
                InputInformation d = ui.Form<InputInformation>();
                // a birth date stored without leading zeros opens as year, month and day
                Assert.Equal("1975|3|5", ui.On(() => string.Join("|", new[] { "textBoxBirthYear", "textBoxBirthMonth", "textBoxBirthDay" }.Select(n => Ui.Find<TextBox>(d, n).Text))));
                // name; current trade 钳工 and grade 三级; applied trade 钳工 and grade 二级
                ui.Do(() =>
                {
                    Ui.Find<TextBox>(d, "textBoxName").Text = "张叁";
                    // Index 1 is 钳工 (102) in both trade lists. Index 3 is 三级 in the current-grade
                    // list but 二级 in the applied list, stored as level code 4.
                    Ui.Find<ComboBox>(d, "comboBoxNowWorktypeCode").SelectedIndex = Ui.Find<ComboBox>(d, "comboBoxApplyWorktypeCode").SelectedIndex = 1;
                    Ui.Find<ComboBox>(d, "comboBoxNowGrade").SelectedIndex = Ui.Find<ComboBox>(d, "comboBoxApplyGrade").SelectedIndex = 3;
                });
                Press(ui, d, "buttonConfirm");
                ui.Gone(d);
                Assert.Equal("张叁|102|4", Ui.Rows(ui.Query("select XingMing,BaoKaoGZCode,BaoKaoJBCode from Information where ShenFenZH=?", Id)).Single());
                // The edited row stays current and shows the trade and grade names, current ones
                // first, then applied ones.
                ui.Wait(() => string.Join("|", new[] { "w1.Gzmc", "g1.GradeName", "w2.Gzmc", "g2.GradeName" }.Select(c => Ui.Find<DataGridView>(f, "dataGridView1").CurrentRow.Cells[c].Value)) == "钳工|三级|钳工|二级" ? "" : null, "the edited row showing 钳工|三级|钳工|二级");
                SelectRow(ui, f, "李四");
                Press(ui, f, "bDelete");
                // Delete asks for OK, after which 30 candidates remain.
                ui.Message("OK");
                ui.Do(() => { });
                Assert.Equal(30, ui.Query("select XingMing from Information").Rows.Count);
                // the list, which the printout prints, is the rows left
                Assert.DoesNotContain("李四", ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["XingMing"].Value).ToArray()));
                // The deleted candidate is copied into DeleteInformation.
                Assert.Equal("李四", ui.Query("select XingMing from DeleteInformation").Rows.Cast<DataRow>().Single()[0]);
                // the 30 rows left fill one page
                Press(ui, f, "bPrint");
                PrintPreview p = ui.Form<PrintPreview>();
                Assert.Equal(1, ui.On(() => p.Controls.OfType<PrintPreviewControl>().Single().Document.PrinterSettings.ToPage));
                ui.Preview();
                // 删除全部 after a name lookup deletes the one candidate shown, not the whole filter
                ui.Do(() => Ui.Find<TextBox>(f, "tCondition").Text = "考生0");
                Press(ui, f, "bLookfor");
                // After the name lookup the grid holds only 考生0, and that is the one 删除全部 removes.
                Press(ui, f, "bDeleteAll");
                ui.Message("OK");
                string[] left = Ui.Col(ui.Query("select XingMing from Information"));
                Assert.Equal(29, left.Length);
                Assert.DoesNotContain("考生0", left);
                // Both deleted candidates are in DeleteInformation, in ID order.
                Assert.Equal(new[] { "李四", "考生0" }, Ui.Col(ui.Query("select XingMing from DeleteInformation order by ShenFenZH")));
            }
        }
    
        [Fact]
        public void SFZHCFChecksEachListTheirRows()
        {
            string file = Exchange("checks.mdb", "张三", Id, "李四", "410102198001010022");
            OleDbConnection c = Ui.Connect(file);
            // one room with seats 01 and 03, a repeated exam number, 张三 not passed though over the line and under 30 in JiChu
            Ui.Execute(c, "update Information set BiaoTi='T',KaoDian='01',KaoChang='001',ZuoHao=?,KaoHao=?,HeGe=?,HeJi=?,HeJiXian='60',JiChu=? where XingMing=?", "01", "2008150011", "不合格", 70.0, "20", "张三");
            Ui.Execute(c, "update Information set BiaoTi='T',KaoDian='01',KaoChang='001',ZuoHao=?,KaoHao=?,HeGe=?,HeJi=?,HeJiXian='60',JiChu=? where XingMing=?", "03", "3008150011", "合格", 80.0, "80", "李四");
            c.Close();
            try
            {
                using (Ui ui = new Ui())
                {
                    SFZHCF f = ui.Open<SFZHCF>("身份证号重复");
                    Press(ui, f, "bOpenFile");
                    ui.ChooseFile(file);
                    ui.Wait(() => Ui.Find<TextBox>(f, "tOpenFile").Text == file ? "" : null, "the file open");
                    // Each step names a button, the grid row count expected after it, and the
                    // expected textBox1 text. bCheck and button1 leave textBox1 as it was, button2
                    // writes 1, and button3 writes 1/2=0.500, which is 1 divided by 2 to three
                    // places.
                    foreach (var check in new[] { Tuple.Create("bCheck", 2, ""), Tuple.Create("button1", 1, ""), Tuple.Create("button2", 1, "1"),
                        Tuple.Create("button3", 1, "1/2=0.500"), Tuple.Create("bCheck", 2, "1/2=0.500"), Tuple.Create("button3", 1, "1/2=0.500"), Tuple.Create("button1", 1, "1/2=0.500") })
                    {
                        // radioButton1 is checked again before every run.
                        ui.Do(() => Ui.Find<RadioButton>(f, "radioButton1").Checked = true);
                        Press(ui, f, check.Item1);
                        // A check has ended once its button is enabled again.
                        ui.Wait(() => Ui.Find<Button>(f, check.Item1).Enabled ? "" : null, check.Item1);
                        Assert.Equal(check.Item2 + " " + check.Item3, ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count + " " + Ui.Find<TextBox>(f, "textBox1").Text));
                        // the grid shows the columns of the check just run (the shared table holds every check's)
                        DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                        Assert.Equal(ui.On(() => ((DataTable)grid.DataSource).Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray()), ui.On(() => grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray()));
                    }
                    // a failed candidate with no total yet is not listed by the score check, which still ends
                    c = Ui.Connect(file);
                    // 李四 is now 不合格 with a null HeJi, and button2 still lists one row and shows 1.
                    Ui.Execute(c, "update Information set HeGe='不合格',HeJi=null where XingMing=?", "李四");
                    c.Close();
                    Press(ui, f, "button2");
                    ui.Wait(() => Ui.Find<Button>(f, "button2").Enabled ? "" : null, "button2");
                    Assert.Equal("1 1", ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count + " " + Ui.Find<TextBox>(f, "textBox1").Text));
                    // candidates without a seat are no break for the seat check, which still ends
                    c = Ui.Connect(file);
                    // With no seats at all, bCheck ends with an empty grid.
                    Ui.Execute(c, "update Information set ZuoHao=null");
                    c.Close();
                    Press(ui, f, "bCheck");
                    ui.Wait(() => Ui.Find<Button>(f, "bCheck").Enabled ? "" : null, "bCheck");
                    Assert.Equal(0, ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    
        [Fact]
        public void OutputInformationExportsWorkbookAndPhotos()
        {
            // jg stays null unless the encrypted export reports a path, so finally deletes only
            // what was made.
            string xls = Path.Combine(Ui.Dir, "export.xls"), photos = Path.Combine(Ui.Dir, "photo"), jg = null;
            File.Delete(xls);
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.Do(() => { Seed(ui.Main.conn); Person(ui.Main.conn, "张三", Id); Person(ui.Main.conn, "李四", "410102198001010022"); });
                    // Only 张三 has a photo file, named by ID with .JPG.
                    File.WriteAllText(Ui.Photos + Id + ".JPG", "photo");
                    OutputInformation f = ui.Open<OutputInformation>("导出报名基本信息");
                    AllOfUnit(ui, f);
                    ui.Wait(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count == 2 ? "" : null, "2 candidates listed");
                    // a second export to the same workbook appends
                    for (int run = 0; run < 2; run++)
                    {
                        Press(ui, f, "bOutput");
                        ui.ChooseFile(xls);
                        if (run == 1)
                            Assert.Contains("overwrite", ui.Message());
                        Assert.Equal("导出基本信息完成", ui.Message());
                    }
                    Assert.Equal(new[] { "张三 省直", "张三 省直", "李四 省直", "李四 省直" }, ui.On(() =>
                    {
                        OleDbConnection c = Ui.Connect(xls);
                        // Column 一 holds the top unit name 省直.
                        DataTable t = Ui.Query(c, "select 姓名,一 from Information order by 身份证号");
                        c.Close();
                        return t;
                    }).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
                    // Photo export makes a new numbered folder under photo: with n folders already
                    // there, it writes folder n+1. That folder holds one file, named unit + ID
                    // with a lower-case .jpg.
                    int n = Directory.Exists(photos) ? Directory.GetDirectories(photos).Length : 0;
                    Press(ui, f, "bOutputPhoto");
                    Assert.Equal("导出完成", ui.Message());
                    Assert.Equal("photo", File.ReadAllText(Path.Combine(photos, (n + 1).ToString(), Unit + Id + ".jpg")));
                    Assert.Single(Directory.GetFiles(Path.Combine(photos, (n + 1).ToString())));
                    // the privileged operator's encrypted export is the pass file of the certificate screen
                    ui.Execute("update Information set HeGe='合格' where ShenFenZH=?", Id);
                    // The screen is reopened with manager set to h. Its encrypted export shows the
                    // path of the .jg file it wrote.
                    ui.Do(() => { f.Close(); ui.Main.manager = "h"; });
                    f = ui.Open<OutputInformation>("导出报名基本信息");
                    AllOfUnit(ui, f);
                    Press(ui, f, "bJiaMiDaoChu");
                    jg = ui.Message();
                    Assert.EndsWith(".jg", jg);
                    PrintDengJiBiao p = ui.Open<PrintDengJiBiao>("打印晋升登记表和证书");
                    Press(ui, p, "bOpenFile");
                    ui.ChooseFile(jg);
                    // Only 张三 was set to 合格, so one row is listed, with 省直 in comboBox1.
                    ui.Wait(() => Ui.Find<DataGridView>(p, "dataGridView1").Rows.Count == 1 ? "" : null, "the passed candidate listed");
                    Assert.Equal("张三|省直", ui.On(() => Ui.Find<DataGridView>(p, "dataGridView1").Rows[0].Cells["XingMing"].Value + "|" + Ui.Find<ComboBox>(p, "comboBox1").Text));
                }
            }
            finally
            {
                File.Delete(xls);
                if (jg != null)
                    File.Delete(jg);
                if (Directory.Exists(photos))
                    Directory.Delete(photos, true);
            }
        }
    
        // 张三 applies for 车工 (industry 机械), 李四 for 驾驶员 (industry 交通).
        static void TwoIndustries(OleDbConnection c)
        {
            Seed(c);
            Ui.Execute(c, "insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "201", "驾驶员", "交通", true);
            Person(c, "张三", Id);
            Person(c, "李四", "410102198001010022", "", "201");
        }

        static void Choose(Ui ui, Form f, string combo, string text)
        {
            // FindStringExact gives -1 for a missing text, which clears the selection instead of
            // failing.
            ui.Do(() => { ComboBox b = Ui.Find<ComboBox>(f, combo); b.SelectedIndex = b.FindStringExact(text); });
        }

        [Fact]
        public void AcceptHangYeTakesOneIndustrysCandidates()
        {
            string file = Path.Combine(Ui.Dir, "hangye.mdb");
            Ui.MakeDatabase(file);
            OleDbConnection c = Ui.Connect(file);
            TwoIndustries(c);
            c.Close();
            try
            {
                using (Ui ui = new Ui())
                {
                    AcceptHangYe f = ui.Open<AcceptHangYe>("接收行业工种");
                    Press(ui, f, "bOpenFile");
                    ui.ChooseFile(file);
                    ui.Wait(() => Ui.Find<TextBox>(f, "tOpenFile").Text == file ? "" : null, "the file open");
                    // checkBox1 on lists by training site and keeps both candidates. checkBox1 off
                    // with 机械 chosen keeps only 张三, whose 车工 is of that type. cApplyGrade holds
                    // the industry here.
                    ui.Do(() => Ui.Find<ComboBox>(f, "comboBoxNo1").SelectedIndex = 0);
                    // first both (by their empty training site), then the one industry: the count follows the list
                    foreach (bool site in new[] { true, false })
                    {
                        ui.Do(() => Ui.Find<CheckBox>(f, "checkBox1").Checked = site);
                        Press(ui, f, "bConfirmWorkplace");
                        Choose(ui, f, "cApplyGrade", site ? "" : "机械");
                        Press(ui, f, "bConfirm");
                        Assert.Equal(site ? "2 共2人" : "1 共1人", ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count + " " + Ui.Find<TextBox>(f, "tPersonNum").Text));
                    }
                    Press(ui, f, "bAccept");
                    Assert.Equal("接收完毕", ui.Message());
                    Assert.Equal("张三", ui.Query("select XingMing from Information").Rows.Cast<DataRow>().Single()[0]);
                    // BelongFor gets four rows: Unit and its three parents.
                    Assert.Equal(4, ui.Query("select AllCode from BelongFor").Rows.Count);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DeleteHangYeDeletesOneIndustrysCandidates()
        {
            using (Ui ui = new Ui())
            {
                ui.Do(() =>
                {
                    TwoIndustries(ui.Main.conn);
                    // 电工 is inserted with no Type value.
                    Ui.Execute(ui.Main.conn, "insert into GongZhong(Xgz,Gzmc,JiShi) values(?,?,?)", "301", "电工", true);
                    Person(ui.Main.conn, "王五", "410102198501010033", "", "301");
                });
                DeleteHangYe f = ui.Open<DeleteHangYe>("删除行业工种人员");
                // the blank industry takes in worktypes with no type at all
                Choose(ui, f, "cHangYe", "");
                Press(ui, f, "bConfirm");
                ui.Wait(() => Ui.Find<TextBox>(f, "tRenShu").Text == "1" ? "" : null, "1 candidate listed");
                Press(ui, f, "bDelete");
                ui.Wait(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count == 0 ? "" : null, "the list emptied");
                // Only 王五 was deleted, and 张三 and 李四 remain.
                Assert.Equal(new[] { "张三", "李四" }, Ui.Col(ui.Query("select XingMing from Information order by ShenFenZH")));
                Choose(ui, f, "cHangYe", "机械");
                Press(ui, f, "bConfirm");
                ui.Wait(() => Ui.Find<TextBox>(f, "tRenShu").Text == "1" ? "" : null, "1 candidate listed");
                Press(ui, f, "bDelete");
                ui.Wait(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count == 0 ? "" : null, "the list emptied");
                Assert.Equal("李四", ui.Query("select XingMing from Information").Rows.Cast<DataRow>().Single()[0]);
            }
        }
    
        /// <summary>
        /// Reads one column's values as text from every non-new row of dataGridView1.
        /// </summary>
        static string[] Names(Ui ui, Form f, string column)
        {
            return ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[column].Value.ToString()).ToArray());
        }

        [Fact]
        public void StoreDataWritesCandidatesToProtectedFile()
        {
            string file = Path.Combine(Ui.Dir, "store.dat");
            File.Delete(file);
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.Do(() => { Seed(ui.Main.conn); Person(ui.Main.conn, "张三", Id); Person(ui.Main.conn, "李四", "410102198001010022"); });
                    StoreData f = ui.Open<StoreData>("StoreData");
                    // textBox1 shows the number of candidates, 2.
                    Assert.Equal("2", ui.On(() => Ui.Find<TextBox>(f, "textBox1").Text));
                    Press(ui, f, "bOutput");
                    ui.ChooseFile(file);
                    Assert.StartsWith("导出数据完毕", ui.Message());
                    // The file must not contain the name as UTF-16 text.
                    Assert.DoesNotContain("张三", Encoding.Unicode.GetString(File.ReadAllBytes(file)));
                    // the screen's own import, with the password the export took, reads the candidates back
                    Press(ui, f, "bInput");
                    ui.ChooseFile(file);
                    // The import is done once its table holds both rows.
                    ui.Wait(() => ((DataTable)Ui.Find<DataGridView>(f, "dataGridView1").DataSource).Rows.Count == 2 ? "" : null, "2 rows read back");
                    Assert.Equal(new[] { "张三", "李四" }, Names(ui, f, "XingMing"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReadWordListsNamesAndExamNumbers()
        {
            string file = Path.Combine(Ui.Dir, "names.doc");
            // A plain text file with a .doc name. Each name is followed directly by its number,
            // and entries are separated by spaces.
            File.WriteAllText(file, "张三123 李四456 王五");
            try
            {
                using (Ui ui = new Ui())
                {
                    ReadWord f = ui.Open<ReadWord>("读取word文档");
                    Press(ui, f, "bOpenFile");
                    ui.ChooseFile(file);
                    ui.Wait(() => Ui.Find<DataGridView>(f, "dataGridView1").DataSource != null ? "" : null, "the list");
                    // the last name has no number of its own
                    Assert.Equal(new[] { "张三", "李四", "王五" }, Names(ui, f, "XingMing"));
                    Assert.Equal(new[] { "123", "456", "" }, Names(ui, f, "KaoHao"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    
        [Fact]
        public void CardChecksRefuseBadIdBadNameDuplicateAndTooEarlyPromotion()
        {
            string cards = Path.Combine(Ui.Dir, "cards.txt");
            // badId puts a dot inside the ID. badName keeps the card's length but replaces the
            // first two digits of the name field with 90.
            string good = Card(Unit, "张三", Id), badId = Card(Unit, "李四", "4101021980.1010022"), badName = "0" + Unit + "90" + good.Substring(13);
            // 二级 held since 2006 is too short for 一级 in 2008 (five years needed)
            string early = Card(Unit, "王五", "410102197001010033", "5", "4", "20060601");
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.Do(() => Seed(ui.Main.conn));
                    // The good card appears twice, so the second copy meets the stored first.
                    File.WriteAllLines(cards, new[] { badId, badName, good, good, early });
                    ReadInfomation f = ui.Open<ReadInfomation>("读入报名信息卡");
                    // Five cards meet four presses. The bad ID and bad name cards are reported by
                    // their own text, the repeat is refused as already stored, and the early
                    // promotion as not allowed. Only the first good card ends up stored.
                    foreach (string message in new[] { badId, badName, "不能存入数据库，请确认该人信息是否已存在？", "该人员不能报考" })
                    {
                        Press(ui, f, "buttonRead");
                        // Messages are compared with trailing NUL characters trimmed.
                        Assert.Equal(message, ui.Message().TrimEnd('\0'));
                    }
                    Assert.Equal(Id, ui.Query("select ShenFenZH from Information").Rows.Cast<DataRow>().Single()[0]);
                }
            }
            finally
            {
                File.Delete(cards);
            }
        }
    }
}
