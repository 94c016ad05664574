/*
 * Runs the photo, pass-list and certificate screens end to end. Each test seeds the database
 * through ui.Execute, opens a screen, presses its buttons, then checks grids, messages, saved
 * files and the Information or HuiZongXinXi rows. The stubbed devices and imports are fed from
 * files the tests write and delete themselves: camera.jpg, idcard.txt, and .mdb, .xls and pass
 * files. Photos are JPEG files named by ID number plus ".JPG", and the ZhaoPian flag is expected
 * to follow whether that file exists. Private fields and hidden handlers are reached by reflection
 * where a screen offers no visible control.
 */
extern alias app;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace gongkao2008.Tests
{
    public class PhotoCertificateTests
    {
        /// <summary>
        /// The three candidates' ID numbers sort as Id1 &lt; Id2 &lt; Id3, which every "order by
        /// ShenFenZH" check relies on, and the photo files are named after them.
        /// </summary>
        const string Id1 = "110101197501010011", Id2 = "110101198002020022", Id3 = "110101198503030033";

        // Two candidates of unit 一厂 applying for 车工 五级; ZhaoPian set as given.
        static void Seed(Ui ui, bool photo1 = false, bool photo2 = false)
        {
            ui.Execute("insert into GongZhong(Xgz,Gzmc,Type,JiShi) values(?,?,?,?)", "101", "车工", "机械", true);
            // One unit, 一厂, under AllCode 0100000000, the code both seeded candidates carry; its
            // lower levels hold zero codes and empty names.
            ui.Execute("insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)",
                "0100000000", "01", "一厂", "000", "", "000", "", "00", "");
            // Numbers the exam numbers: 张三 gets KaoHao 08101001 and 李四 08101002.
            int i = 0;
            // Each tuple is name, sex, ID number and ZhaoPian flag; BianHao is the unit code
            // followed by the ID number.
            foreach (var p in new[] { ("张三", "男", Id1, photo1), ("李四", "女", Id2, photo2) })
                ui.Execute("insert into Information(BianHao,XingMing,XingBie,KaoHao,ShenFenZH,AllCode,ChuShengSJ,BaoKaoGZCode,BaoKaoJBCode,ZhengShuGZCode,ZhengShuJBCode,ZhaoPian,NianCi,HeGe,KaoDian,BiaoTi) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    "0100000000" + p.Item3, p.Item1, p.Item2, "0810100" + (++i), p.Item3, "0100000000", "1975.01", "101", 1, "101", 0, p.Item4, "2008", "合格", "", "");
        }

        /// <summary>
        /// Hands the button to ui.Click instead of clicking it inside ui.Do as Press does; the
        /// tests use it for buttons followed by a file dialog, print preview or message check.
        /// </summary>
        static void Click(Ui ui, Form f, string button)
        {
            ui.Click(ui.Get<Button>(f, button));
        }

        static void Press(Ui ui, Form f, string button)
        {
            // PerformClick raises Click as a user press would, but only when the button is visible
            // and enabled, which is why later tests invoke hidden buttons' handlers by reflection.
            Button b = ui.Get<Button>(f, button);
            ui.Do(() => b.PerformClick());
        }

        // The photo screens' search by unit: level 1 chosen in the embedded picker, all grades and
        // worktypes; returns the grid's row count.
        static int FindByUnit(Ui ui, Form f)
        {
            // Find with true searches nested controls, and the picker is the first
            // GetInfoWorkplace in the panel; the [0] index throws if no panel of that name exists.
            GetInfoWorkplace w = ui.On(() => f.Controls.Find("GetWorkplacePanel", true)[0].Controls.OfType<GetInfoWorkplace>().First());
            ui.Do(() => Ui.Find<ComboBox>(w, "comboBoxNo1").SelectedIndex = 0);
            Press(ui, f, "bConfirmWorkplace");
            // The grade and worktype boxes are set by text to their catch-all entries, so that
            // only the unit narrows the search.
            ui.Do(() => { Ui.Find<ComboBox>(f, "cApplyGrade").Text = "所有级别"; Ui.Find<ComboBox>(f, "cApplyWorktype").Text = "所有工种"; });
            Press(ui, f, "bConfirm");
            // Both callers expect 2, one row for each seeded candidate.
            return ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count);
        }

        static string Flags(Ui ui)
        {
            return string.Join(" ", ui.Query("select XingMing,ZhaoPian from Information order by ShenFenZH").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
        }

        // The camera's picture: red is x / 5 and green y / 3 of the pixel.
        static void Camera()
        {
            // At 1056 wide the capture scale is 1056 / 640 = 1.65.
            using (Bitmap b = new Bitmap(1056, 704))
            {
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                        b.SetPixel(x, y, Color.FromArgb(x / 5, y / 3, 0));
                // Saved under the name the camera stub loads at each start of live view, so it
                // must exist before btnUse is pressed.
                b.Save(Path.Combine(Ui.Dir, "camera.jpg"), ImageFormat.Jpeg);
            }
        }

        [Fact]
        public void TakePhotoFindsCandidateCapturesAndChecksIdCard()
        {
            Camera();
            try
            {
                using (Ui ui = new Ui())
                {
                    Seed(ui);
                    TakePhoto f = ui.Open<TakePhoto>("拍摄数码照片");
                    Assert.Equal(2, FindByUnit(ui, f));
                    // by name
                    ui.Do(() => Ui.Find<TextBox>(f, "tCondition").Text = "李四");
                    Press(ui, f, "bLookfor");
                    // Searching by name puts 李四's number, Id2, in the ID box, and that number
                    // later names the captured photo.
                    Assert.Equal(Id2, ui.On(() => Ui.Find<TextBox>(f, "tShenFenZH").Text));
                    // connect, preview, capture
                    Press(ui, f, "btnConnect");
                    Press(ui, f, "btnUse");
                    TakePhoto_Evf evf = ui.Form<TakePhoto_Evf>();
                    // The stub's timer raises a frame every 200 ms. Capture crops the image loaded
                    // when live view starts, so the test waits for the preview form's first
                    // PictureBox to show a frame.
                    ui.Wait(() => evf.Controls.OfType<PictureBox>().First().Image != null ? "" : null, "a live frame");
                    Press(ui, f, "btnCapture");
                    string jpg = Ui.Photos + Id2 + ".JPG";
                    Assert.True(File.Exists(jpg));
                    using (Image img = Image.FromFile(jpg))
                        Assert.Equal(new Size(227, 344), img.Size);
                    Assert.NotNull(ui.On(() => Ui.Find<PictureBox>(f, "pictureBox2").Image));
                    // the ID card of 张三 with another name selects him and warns
                    File.WriteAllText(Path.Combine(Ui.Dir, "idcard.txt"), "张山\t" + Id1);
                    Click(ui, f, "bReadCard2");
                    Assert.Equal("身份证上姓名和数据库中姓名不一致，请确认", ui.Message());
                    Assert.Equal(Id1, ui.On(() => Ui.Find<TextBox>(f, "tShenFenZH").Text));
                }
            }
            finally
            {
                // Deleted in finally, so a failing assert leaves no picture or card file behind
                // for the next test.
                File.Delete(Path.Combine(Ui.Dir, "camera.jpg"));
                File.Delete(Path.Combine(Ui.Dir, "idcard.txt"));
            }
        }
    
        [Fact]
        public void TakePhotoEdsdkCapturesSyncsFlagsAndExportsList()
        {
            Camera();
            string xls = Path.Combine(Ui.Dir, "nophoto.xls");
            // Deleted first so the export creates the workbook afresh and the final read sees only
            // this run's rows.
            File.Delete(xls);
            try
            {
                using (Ui ui = new Ui())
                {
                    // 李四 starts flagged although no photo file is written for her, so the export
                    // must clear her flag; 张三 starts unflagged and gets his photo from the
                    // capture.
                    Seed(ui, photo2: true);
                    TakePhotoEDSDK f = ui.Open<TakePhotoEDSDK>("数码拍照");
                    Assert.Equal(2, FindByUnit(ui, f));
                    ui.Do(() => Ui.Find<TextBox>(f, "tCondition").Text = Id1);
                    Press(ui, f, "bLookfor");
                    Assert.Equal("张三", ui.On(() => Ui.Find<TextBox>(f, "tName").Text));
                    Press(ui, f, "bSession");
                    Press(ui, f, "bLiveView");
                    // Waits until the screen's private adjusted field, read by reflection, turns
                    // true.
                    ui.Wait(() => (bool)typeof(TakePhotoEDSDK).GetField("adjusted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f) ? "" : null, "a live frame");
                    Press(ui, f, "btnCapture");
                    // the photo is the area framed on screen: its corners are the frame's in the picture
                    float r = (float)typeof(TakePhotoEDSDK).GetField("trueRatio", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                    using (Bitmap p = new Bitmap(Ui.Photos + Id1 + ".JPG"))
                        foreach (var (c, x, y) in new[] { (p.GetPixel(0, 0), f.left, f.top), (p.GetPixel(p.Width - 1, p.Height - 1), f.left + f.width, f.top + f.height) })
                            Assert.True(Math.Abs(c.R * 5 - x * r) < 12 && Math.Abs(c.G * 3 - y * r) < 12, c + " at " + x * r + "," + y * r);
                    Assert.NotNull(ui.On(() => Ui.Find<PictureBox>(f, "pictureBox2").Image));
                    // the ID card of 李四 selects her
                    File.WriteAllText(Path.Combine(Ui.Dir, "idcard.txt"), "李四\n" + Id2);
                    Press(ui, f, "bReadCard");
                    Assert.Equal(Id2, ui.On(() => Ui.Find<TextBox>(f, "tShenFenZH").Text));
                    // flags follow the files; those without a photo go to the workbook
                    Click(ui, f, "bOutputInfo");
                    // The export's save dialog is answered with the workbook path deleted above.
                    ui.ChooseFile(xls);
                    Assert.Equal("导出基本信息完成", ui.Message());
                    // Flags now follow the files: 张三 has the captured JPG and 李四 has none.
                    Assert.Equal("张三:True 李四:False", Flags(ui));
                    // Waits for the export button to be enabled again before the workbook is
                    // opened.
                    ui.Wait(() => Ui.Find<Button>(f, "bOutputInfo").Enabled ? "" : null, "the export to end");
                    DataTable t = ui.On(() => { var c = Ui.Connect(xls); DataTable r = Ui.Query(c, "select * from Information"); c.Close(); return r; });
                    // Single throws unless exactly one row, 李四's, was exported; the column is
                    // named by the workbook's Chinese header, not by the database field.
                    Assert.Equal(Id2, t.Rows.Cast<DataRow>().Single()["身份证号"]);
                }
            }
            finally
            {
                foreach (string x in new[] { "camera.jpg", "idcard.txt", "nophoto.xls" })
                    File.Delete(Path.Combine(Ui.Dir, x));
            }
        }
    
        [Fact]
        public void StatPhotoCorrectsFlagsListsAndPrintsThoseWithout()
        {
            using (Ui ui = new Ui())
            {
                Seed(ui, photo2: true);
                // 王五 as the card reader stores him, without ZhaoPian, and without a photo
                ui.Execute("insert into Information(BianHao,XingMing,XingBie,ShenFenZH,AllCode,BaoKaoGZCode,BaoKaoJBCode,ZhengShuGZCode,ZhengShuJBCode) values(?,?,?,?,?,?,?,?,?)",
                    "0100000000" + Id3, "王五", "男", Id3, "0100000000", "101", 1, "101", 0);
                // A one-byte file is enough, since 张三 is expected to count as having a photo: only
                // the file's presence is tested, not its content.
                File.WriteAllBytes(Ui.Photos + Id1 + ".JPG", new byte[] { 1 });
                StatPhoto f = ui.Open<StatPhoto>("统计照片信息");
                Click(ui, f, "bAddPhoto");
                Assert.Equal("添加完成", ui.Message());
                // bAddPhoto sets each flag from the files: 张三 True, 李四's stale True cleared, and
                // 王五's missing ZhaoPian written as False.
                Assert.Equal("张三:True 李四:False 王五:False", Flags(ui));
                Press(ui, f, "bStatNoPhoto");
                // Those without photos are listed in ID order, 李四 then 王五.
                Assert.Equal(new[] { Id2, Id3 }, ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ShenFenZH"].Value).ToArray()));
                Click(ui, f, "bPrint");
                ui.Preview();
            }
        }
    
        [Fact]
        public void AcceptHeGeTakesChosenPassRowsIntoHuiZongXinXi()
        {
            string mdb = Path.Combine(Ui.Dir, "hege.mdb");
            File.Delete(mdb);
            // the pass file: units, and a table Information laid out as HuiZongXinXi
            var c = Ui.Connect(mdb);
            // Each CREATE TABLE is cut from its heading to the ')' of the first ");" after it, so
            // the semicolon is dropped; a missing heading makes IndexOf return -1 and Substring
            // throw.
            string sql = File.ReadAllText(Path.Combine(Ui.Dir, "gongkao2008.sql"));
            foreach (string t in new[] { "BelongFor", "HuiZongXinXi" })
            {
                int at = sql.IndexOf("CREATE TABLE " + t);
                // HuiZongXinXi is renamed Information, so the file's table has the summary table's
                // columns under the other name.
                Ui.Execute(c, sql.Substring(at, sql.IndexOf(");", at) + 1 - at).Replace("HuiZongXinXi", "Information"));
            }
            // Four pass rows: two of unit 01 in 2008, one of unit 02 and one of 2007, so filtering
            // by unit 01 and year 2008 leaves two of the four.
            foreach (var p in new[] { ("张三", Id1, "0100000000", "2008"), ("李四", Id2, "0100000000", "2008"), ("王五", "110101197003030033", "0200000000", "2008"), ("赵六", "110101197004040044", "0100000000", "2007") })
                Ui.Execute(c, "insert into Information(XingMing,XingBie,ShenFenZH,HeGe,AllCode,DanWei,ZhengShuJBCode,BaoKaoJBCode,BaoKaoJB,BaoKaoGZCode,BaoKaoGZ,ZhengShuHao,NianCi) values(?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    p.Item1, "男", p.Item2, "合格", p.Item3, "一厂", "0", "1", "五级", "101", "车工", "0810100001", p.Item4);
            c.Close();
            try
            {
                using (Ui ui = new Ui())
                {
                    // 张三 already stands in HuiZongXinXi as failed; this provokes the overwrite
                    // prompt, and the pass row replaces it.
                    ui.Execute("insert into HuiZongXinXi(XingMing,ShenFenZH,HeGe) values(?,?,?)", "张三", Id1, "不合格");
                    AcceptHeGe f = ui.Open<AcceptHeGe>("接收合格信息");
                    Click(ui, f, "bOpenFile");
                    ui.ChooseFile(mdb);
                    ui.Wait(() => Ui.Find<ComboBox>(f, "comboBox2").Items.Count == 3 ? "" : null, "the units of the file");
                    // all of the file, then unit 01 of 2008: the count follows the list
                    foreach (var pick in new[] { ("所有单位", "所有年度", "4 共4人"), ("01", "2008", "2 共2人") })
                    {
                        ui.Do(() => { Ui.Find<ComboBox>(f, "comboBox2").Text = pick.Item1; Ui.Find<ComboBox>(f, "comboBox1").Text = pick.Item2; });
                        Press(ui, f, "bConfirm");
                        Assert.Equal(pick.Item3, ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count + " " + Ui.Find<TextBox>(f, "tPersonNum").Text));
                    }
                    // The loop's last pick stays selected, unit 01 of 2008, so 2 people are
                    // accepted, not 4.
                    Click(ui, f, "bAccept");
                    // The first message is dismissed without checking its text.
                    ui.Message();
                    // Answering Yes overwrites 张三's existing row instead of keeping it.
                    Assert.Contains("数据库中有重复，是否覆盖", ui.Message("Yes"));
                    Assert.Equal("接收完毕,共接收2人", ui.Message());
                    // One row each: no duplicate of 张三 remains, and the pass file's worktype,
                    // certificate number and year came across.
                    Assert.Equal(new[] { "张三|合格|车工|0810100001|2008", "李四|合格|车工|0810100001|2008" }, ui.Query("select * from HuiZongXinXi order by ShenFenZH").Rows.Cast<DataRow>()
                        .Select(r => string.Join("|", r["XingMing"], r["HeGe"], r["BaoKaoGZ"], r["ZhengShuHao"], r["NianCi"])).ToArray());
                }
            }
            finally
            {
                File.Delete(mdb);
            }
        }
    
        [Fact]
        public void PrintHeGePrintsPassedAndFailedBrokenByUnitLevel()
        {
            using (Ui ui = new Ui())
            {
                Seed(ui);
                ui.Execute("insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)", "0200000000", "02", "二厂", "000", "", "000", "", "00", "");
                ui.Execute("insert into Information(BianHao,XingMing,XingBie,ShenFenZH,AllCode,BaoKaoGZCode,BaoKaoJBCode,ZhengShuGZCode,ZhengShuJBCode,HeGe) values(?,?,?,?,?,?,?,?,?,?)",
                    "0200000000x", "王五", "男", "x", "0200000000", "101", 1, "101", 0, "合格");
                // With 王五 passed in unit 02 and 李四 turned to failed, the passed list spans two
                // units and the failed list holds only 李四.
                ui.Execute("update Information set HeGe=? where ShenFenZH=?", "不合格", Id2);
                PrintHeGe f = ui.Open<PrintHeGe>("打印考核结果名册表");
                Press(ui, f, "bConfirmWorkplace");
                ui.Do(() => { Ui.Find<ComboBox>(f, "cApplyGrade").Text = "五级"; Ui.Find<ComboBox>(f, "cApplyWorktype").Text = "车工"; Ui.Find<ComboBox>(f, "comboBox1").Text = "省辖市"; });
                Press(ui, f, "bConfirm");
                DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                Assert.Equal(new object[] { "张三", "王五" }, ui.On(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["XingMing"].Value).ToArray()));
                Assert.Equal("共2人", ui.On(() => Ui.Find<TextBox>(f, "tPersonNum").Text));
                Click(ui, f, "bPrint");
                ui.Preview();
                // allYe, a private field read by reflection after the preview, is expected to be 2
                // for two passed candidates in different units.
                Assert.Equal(2, ui.On(() => typeof(PrintHeGe).GetField("allYe", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)));
                // Checking rBuHeGe switches the grid to the failed candidates without pressing
                // bConfirm again.
                ui.Do(() => Ui.Find<RadioButton>(f, "rBuHeGe").Checked = true);
                Assert.Equal(new object[] { "李四" }, ui.On(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["XingMing"].Value).ToArray()));
                Click(ui, f, "bPrint");
                ui.Preview();
            }
        }
    
        [Fact]
        public void PrintDengJiBiaoOpensPassFileFiltersPrintsAndExportsPhotos()
        {
            // photo is the export folder; it is cleared before and after so the listing below sees
            // only this run's files.
            string jg = Path.Combine(Ui.Dir, "pass.jg"), photo = Path.Combine(Ui.Dir, "photo");
            if (Directory.Exists(photo))
                Directory.Delete(photo, true);
            try
            {
                using (Ui ui = new Ui())
                {
                    Seed(ui);
                    ui.Execute("insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)", "0200000000", "02", "二厂", "000", "", "000", "", "00", "");
                    ui.Execute("insert into Information(BianHao,XingMing,XingBie,ShenFenZH,AllCode,BaoKaoGZCode,BaoKaoJBCode,ZhengShuGZCode,ZhengShuJBCode,HeGe,NianCi) values(?,?,?,?,?,?,?,?,?,?,?)",
                        "0200000000x", "王五", "男", "x", "0200000000", "101", 1, "101", 0, "合格", "2008");
                    // A new Bitmap is transparent black, so 张三's JPEG photo is black; 李四 has no
                    // photo yet.
                    using (Bitmap b = new Bitmap(100, 140))
                        b.Save(Ui.Photos + Id1 + ".JPG", ImageFormat.Jpeg);
                    // the pass file as OutputInformation lays it out, encrypted by the reading screen's own writer
                    DataSet ds = new DataSet();
                    // The '' and 0 columns hold places for the score fields. GongZhong is joined
                    // twice, as n for the certificate worktype and a for the applied one (sbgz),
                    // and Grade supplies the level name.
                    ds.Tables.Add(ui.Query("select '' as XuHao,XingMing,KaoHao,HeGe,'' as JiChu,'' as ZhuanYe,'' as ShiCao,0 as HeJi,XingBie,ChuShengSJ,WenHuaCD,No1,No2,No3,No4,GongZuoSJ,n.Gzmc,GradeName,GradeCode,a.Gzmc as sbgz,GongZuoNowNX,GongZuoNX,ZhengShuHao,ZhengShuSJ,ShenFenZH,NianCi,ExamNoCode,BianHao,'' as JiChuXian,'' as ZhuanYeXian,'' as ShiCaoXian,'' as HeJiXian from BelongFor,Information i,Grade,GongZhong n,GongZhong a "
                        + "where BelongFor.AllCode=i.AllCode and BaoKaoJBCode=GradeCode and ZhengShuGZCode=n.Xgz and BaoKaoGZCode=a.Xgz order by i.AllCode,XingMing"));
                    // Written with the reading screen's own static writer, so the screen decrypts
                    // its own format.
                    PrintDengJiBiao.EncryptDataSetToXml(ds, jg);
                    PrintDengJiBiao f = ui.Open<PrintDengJiBiao>("打印晋升登记表和证书");
                    // 查询 of all units (its panel is kept hidden, so its handlers are called) fills the applied worktype
                    ui.Do(() =>
                    {
                        Action<string> handler = h => typeof(PrintDengJiBiao).GetMethod(h, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                        handler("bConfirmWorkplace_Click");
                        Ui.Find<ComboBox>(f, "cApplyGrade").Text = "所有级别";
                        Ui.Find<ComboBox>(f, "cApplyWorktype").Text = "所有工种";
                        handler("bConfirm_Click");
                    });
                    // All three seeded candidates appear, each with 车工 as applied worktype.
                    Assert.Equal(new object[] { "车工", "车工", "车工" }, ui.On(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sbgz"].Value).ToArray()));
                    Click(ui, f, "bOpenFile");
                    ui.ChooseFile(jg);
                    DataGridView grid = ui.Get<DataGridView>(f, "dataGridView1");
                    // Waits until the unit filter is filled and the grid shows the pass file's
                    // three rows.
                    ui.Wait(() => Ui.Find<ComboBox>(f, "comboBox1").Items.Count > 0 && grid.Rows.Count == 3 ? "" : null, "the pass file's rows");
                    // unit 一厂 chosen in the first filter box
                    ui.Do(() =>
                    {
                        ComboBox c = Ui.Find<ComboBox>(f, "comboBox1");
                        c.SelectedIndex = c.FindStringExact("一厂");
                        // WinForms raises SelectionChangeCommitted only for user changes, not when
                        // SelectedIndex is set in code, so OnSelectionChangeCommitted is invoked
                        // by reflection.
                        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
                    });
                    // Filtering to 一厂 keeps 张三 and 李四 and numbers XuHao from 1.
                    Assert.Equal(new object[] { "1|张三", "2|李四" }, ui.On(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["XuHao"].Value + "|" + r.Cells["XingMing"].Value).ToArray()));
                    foreach (string b in new[] { "bPrint", "bPrintZhengShu", "bPrintPhoto", "bPrintHeGe" })
                    {
                        Click(ui, f, b);
                        ui.Preview();
                    }
                    Click(ui, f, "bOutputPhoto");
                    Assert.Equal("导出完成", ui.Message());
                    // Only 张三 has a photo at this point; it is exported under folder 1 with a
                    // lowercase .jpg name.
                    Assert.Equal(new[] { Id1 + ".jpg" }, Directory.GetFiles(Path.Combine(photo, "1")).Select(Path.GetFileName).ToArray());
                    // 打印照片 from the selected second row: 李四's (red) photo comes first, not 张三's (black)
                    using (Bitmap b = new Bitmap(100, 140))
                    {
                        using (Graphics g = Graphics.FromImage(b))
                            g.Clear(Color.Red);
                        // 李四's red photo differs from 张三's black one, so the preview's colour
                        // shows whose photo comes first.
                        b.Save(Ui.Photos + Id2 + ".JPG", ImageFormat.Jpeg);
                    }
                    ui.Do(() => grid.CurrentCell = grid.Rows[1].Cells["XingMing"]);
                    Click(ui, f, "bPrintPhoto");
                    PrintPreview pv = ui.Form<PrintPreview>();
                    PrintPreviewControl ppc = ui.On(() => pv.Controls.OfType<PrintPreviewControl>().Single());
                    Assert.Equal(1, ui.Preview());
                    // page_infos, a private field of PrintPreviewControl read by reflection, holds
                    // the rendered pages; pixel (35, 45) of the first page is checked.
                    Color first = ui.On(() => ((Bitmap)((System.Drawing.Printing.PreviewPageInfo[])typeof(PrintPreviewControl).GetField("page_infos", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ppc))[0].Image).GetPixel(35, 45));
                    // Red above 200 and green below 60 tell red from black despite JPEG error.
                    Assert.True(first.R > 200 && first.G < 60, "the first photo is " + first);
                }
            }
            finally
            {
                File.Delete(jg);
                if (Directory.Exists(photo))
                    Directory.Delete(photo, true);
            }
        }
    
        // Certificate numbers: year (2 digits) + province code + level + 5-digit serial from the
        // start number, skipping serials with a 4, for the passed of the chosen level only. The
        // screen keeps its button hidden, so its handler is called.
        [Fact]
        public void CertificateNumbersCountFromStartNumberSkippingFours()
        {
            using (Ui ui = new Ui())
            {
                Seed(ui);
                ui.Execute("insert into Information(BianHao,XingMing,ShenFenZH,AllCode,BaoKaoGZCode,BaoKaoJBCode,HeGe,NianCi) values(?,?,?,?,?,?,?,?)", "b3", "王五", "3", "0100000000", "101", 1, "不合格", "2008");
                // 王五 failed and 赵六 is of level 2, so neither gets a number when the first grade is
                // chosen.
                ui.Execute("insert into Information(BianHao,XingMing,ShenFenZH,AllCode,BaoKaoGZCode,BaoKaoJBCode,HeGe,NianCi) values(?,?,?,?,?,?,?,?)", "b4", "赵六", "4", "0100000000", "101", 2, "合格", "2008");
                PrintDengJiBiao f = ui.Open<PrintDengJiBiao>("打印晋升登记表和证书");
                // The hidden button's handler is posted, and the start-number dialog it opens is
                // then fetched with ui.Form.
                ui.Post(() => typeof(PrintDengJiBiao).GetMethod("bMadeZhengShuHao_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty }));
                PrintDengJiBiao_StartNumber d = ui.Form<PrintDengJiBiao_StartNumber>();
                ui.Do(() => { Ui.Find<TextBox>(d, "tStartNumber").Text = "13"; Ui.Find<ComboBox>(d, "cApplyGrade").SelectedIndex = 0; });
                Press(ui, d, "bConfirm");
                Assert.Equal("生成证书号完成", ui.Message());
                // 张三 takes serial 13, and 14 is skipped for its 4, so 李四 takes 15. Sorting by
                // BianHao puts the codes that begin with digits before b3 and b4.
                Assert.Equal(new[] { "张三:0801100013", "李四:0801100015", "王五:", "赵六:" }, ui.Query("select XingMing,ZhengShuHao from Information order by BianHao").Rows.Cast<DataRow>()
                    .Select(r => r[0] + ":" + r[1]).ToArray());
            }
        }
    }
}
