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
        const string Unit = "0100100100", Id = "410102197512150011";

        // A registration card as the reader returns it (layout of ReadInfomation.Check): unit,
        // name as GB2312 area/position pairs less 160, sex, schooling, ID, birth, joined work,
        // work years, current trade, its years, current grade and date, applied grade and trade,
        // textbook flags, unit level and nature.
        static string Card(string unit, string name, string id, string applyGrade = "3", string applyTrade = "101")
        {
            byte[] b = Encoding.GetEncoding("GB2312").GetBytes(name);
            string n = string.Concat(b.Select(x => (x - 160).ToString("00"))).PadRight(12, '.');
            return "0" + unit + n + "0" + "13" + id.PadRight(18, '.') + "19751215" + "19950701" + "13" + "101" + "10"
                + "2" + "20000601" + applyGrade + applyTrade + "01" + "21";
        }

        static void Seed(Ui ui)
        {
            ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "101", "车工", "机械", true);
            ui.Execute("insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)",
                Unit, "01", "省直", "001", "交通厅", "001", "公路局", "00", "");
        }

        static T Find<T>(Ui ui, Form f, string name) where T : Control
        {
            return ui.On(() => f.Controls.Find(name, true).OfType<T>().First());
        }

        [Fact]
        public void ReadCardsStoresCandidatesReportsBadCardAndPrintsBatch()
        {
            string cards = Path.Combine(Ui.Dir, "cards.txt");
            try
            {
                using (Ui ui = new Ui())
                {
                    Seed(ui);
                    File.WriteAllLines(cards, new[] { Card(Unit, "张三", Id), Card(Unit, "欧阳明", "410102751215002"), Card("0999999999", "李四", "410102197512150033") });
                    ReadInfomation f = ui.Open<ReadInfomation>("读入报名信息卡");
                    ui.Click(Find<Button>(ui, f, "buttonRead"));
                    Assert.Contains("0999999999", ui.Message());
                    DataTable t = ui.Query("select XingMing,ShenFenZH,AllCode,BaoKaoGZCode,BaoKaoJBCode,XingBie,ZhengShuSJ from Information order by InputNo");
                    Assert.Equal(2, t.Rows.Count);
                    Assert.Equal(new object[] { "张三", Id, Unit, "101", (byte)3, "男", "2000.06.01" }, t.Rows[0].ItemArray);
                    Assert.Equal(new object[] { "欧阳明", "410102751215002" }, new[] { t.Rows[1][0], t.Rows[1][1] });
                    ui.Click(Find<Button>(ui, f, "buttonPrint"));
                    ui.Preview();
                }
            }
            finally
            {
                File.Delete(cards);
            }
        }
    }
}
