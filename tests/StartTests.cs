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
                Assert.Equal(new[] { "未定级", "五级", "四级", "三级", "二级", "一级" },
                    ui.Query("select GradeName from Grade order by GradeCode").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray());
                SetWorkplace f = ui.Open<SetWorkplace>("单位设置");
                Assert.Equal("2008", ui.Main.year);
                ui.Do(() => f.Close());
                ui.Gone(f);
                Assert.True(ui.On(() => ui.Main.Visible));
            }
        }
    }
}
