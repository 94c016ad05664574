/*
 * Checks the score-band statistics screen end to end on a new database: it stores two units, one
 * trade and five candidates, chooses unit 01 and grade 三级 on the screen, and runs the statistics
 * with each of the two radio buttons checked. Candidates 4 and 5 differ from the chosen ones only
 * in grade or unit, so every grid row counts 3. The test then prints, goes through the preview,
 * and closes the screen.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace gongkao2008.Tests
{
    public class ScoreStatisticsTests
    {
        /// <summary>
        /// Stores one candidate whose BianHao is the unit code followed by the exam number, with
        /// HeJi 0 and HeGe fixed. The three marks are text, so '*', '/' and an empty mark can be
        /// stored beside numbers.
        /// </summary>
        static void Candidate(Ui ui, string kaoHao, string allCode, int grade, string jiChu, string zhuanYe, string shiCao)
        {
            ui.Execute("insert into Information(BianHao,XingMing,KaoHao,ShenFenZH,AllCode,BaoKaoGZCode,BaoKaoJBCode,ExamNoCode,JiChu,ZhuanYe,ShiCao,HeJi,HeGe) values(?,?,?,?,?,?,?,?,?,?,?,?,?)",
                allCode + kaoHao, "考生" + kaoHao, kaoHao, kaoHao, allCode, "101", grade, 1, jiChu, zhuanYe, shiCao, 0.0, "不合格");
        }

        // Grid rows as "name count absent band1..band5".
        static string[] Rows(Ui ui, DataGridView g)
        {
            // Reads every cell on the UI thread, because the grid belongs to that thread;
            // string.Join turns an empty cell into an empty word.
            return ui.On(() => g.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ",
                new[] { "GongZhong", "RenShu", "qkwj", "area0_30", "area30_45", "area45_60", "area60_80", "area80_100" }.Select(c => r.Cells[c].Value))).ToArray());
        }

        [Fact]
        public void CountsScoreBandsOfUnitAndGradeAndPrints()
        {
            using (Ui ui = new Ui())
            {
                foreach (string u in new[] { "01", "02" })
                    ui.Execute("insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)", u + "00000000", u, "单位" + u, "000", "", "000", "", "00", "");
                ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values('101','车工','机械',false)");
                ui.Execute("insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values('101','车工',1,false)");
                Candidate(ui, "1", "0100000000", 3, "25", "85", "65");
                Candidate(ui, "2", "0100000000", 3, "55", "/", "35");
                Candidate(ui, "3", "0100000000", 3, "*", "39.9995", "");
                Candidate(ui, "4", "0100000000", 4, "90", "90", "90");   // other grade
                Candidate(ui, "5", "0200000000", 3, "90", "90", "90");   // other unit

                PrintResultPersonNum f = ui.Open<PrintResultPersonNum>("成绩统计");
                GetInfoWorkplace w = ui.On(() => f.Controls.Find("GetWorkplacePanel", true)[0].Controls.OfType<GetInfoWorkplace>().First());
                ComboBox unit = ui.Get<ComboBox>(w, "comboBoxNo1"), grade = ui.Get<ComboBox>(f, "cApplyGrade");
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                Button stat = ui.Get<Button>(f, "bStatistic");
                RadioButton common = ui.Get<RadioButton>(f, "radioButton1"), special = ui.Get<RadioButton>(f, "radioButton2");
                // Sets all three choices in one UI call, so the first click sees the whole
                // selection.
                ui.Do(() => { unit.SelectedIndex = unit.FindStringExact("单位01"); grade.Text = "三级"; common.Checked = true; });
                ui.Do(() => stat.PerformClick());
                ui.Do(() => special.Checked = true);
                ui.Do(() => stat.PerformClick());
                // The two clicks with different radio buttons leave three rows together, one per
                // trade row, and each row has one of the three candidates absent.
                Assert.Equal(new[] { "职业道德 3 1 1 0 1 0 0", "职业能力 3 1 0 0 1 0 1", "车工 3 1 0 1 0 1 0" }, Rows(ui, grid));

                ui.Click(ui.Get<Button>(f, "bPrint"));
                ui.Preview();
                // Printing hides this screen and the main window while the preview is open
                // (StartTests checks this), so both must show again once Preview has closed it.
                ui.Wait(() => ui.Main.Visible && f.Visible ? "" : null, "the statistics and main windows back");
                ui.Do(() => f.Close());
                ui.Wait(() => ui.Main.Visible ? "" : null, "the main window back");
            }
        }
    }
}
