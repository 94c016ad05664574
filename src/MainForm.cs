using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class MainForm : Form
    {
        public OleDbConnection conn = new OleDbConnection();
        public string year;
        public string databasePath;//照片文件夹：数据库所在文件夹\数据库名(不带后缀)\
        public string manager;
        public string photoPath;//照片导出文件夹(末尾不带分隔符)

        public MainForm()
        {
            InitializeComponent();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(dir, Setting("DatabaseFile", "gongkao2008.mdb"));
            year = Setting("Year", DateTime.Now.Year.ToString());
            manager = Setting("Manager", "");
            databasePath = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file)) + Path.DirectorySeparatorChar;
            photoPath = Setting("PhotoPath", Path.Combine(Path.GetDirectoryName(file), "photo"));
            bool create = !File.Exists(file);
            conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";";
            conn.Open();
            if (create)
                CreateDatabase(conn);
            AddMenus();
        }

        static string Setting(string key, string value)
        {
            string s = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(s) ? value : s;
        }

        //按程序旁的架构文件gongkao2008.sql建立新数据库
        public static void CreateDatabase(OleDbConnection conn)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            foreach (string sql in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gongkao2008.sql")).Split(new string[] { ";\n", ";\r\n" }, StringSplitOptions.None))
            {
                if (sql.Trim().Length == 0)
                    continue;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        void AddMenus()
        {
            AddMenu("报名", new (string, Func<Form>)[] {
                ("读入报名信息卡", () => new ReadInfomation()), ("接收报名基本信息", () => new AcceptInfo()), ("接收报名基本信息", () => new AcceptOldInfo()),
                ("比较报名基本信息", () => new CompareInformation()), ("查询修改信息", () => new EditInformation()), ("身份证号重复", () => new SFZHCF()),
                ("导出报名基本信息", () => new OutputInformation()), ("接收行业工种", () => new AcceptHangYe()), ("删除行业工种人员", () => new DeleteHangYe()),
                ("StoreData", () => new StoreData()) });
            AddMenu("设置", new (string, Func<Form>)[] {
                ("单位设置", () => new SetWorkplace()), ("设置工种对应的教材", () => new SetBookForWorktype()), ("设置试卷对应工种", () => new SetPaperForWorktype()) });
            AddMenu("教材试卷", new (string, Func<Form>)[] {
                ("教材统计", () => new StatBook()), ("接收教材信息", () => new AcceptBookNumber()), ("试卷统计", () => new StatPaper()), ("StatPaperPerson", () => new StatPaperPerson()) });
            AddMenu("考务编排", new (string, Func<Form>)[] {
                ("分配理论考试地点", () => new AssignExamPlace()),
                ("编排考场1", () => new AssignExamroomAsPaper { assignStyle = 1 }), ("编排考场2", () => new AssignExamroomAsPaper { assignStyle = 2 }),
                ("编排考场3", () => new AssignExamroomAsPaper { assignStyle = 3 }),
                ("编排实操考场1", () => new AssignSCExamroom { assignStyle = 1 }), ("编排实操考场2", () => new AssignSCExamroom { assignStyle = 2 }),
                ("编排实操考场3", () => new AssignSCExamroom { assignStyle = 3 }),
                ("打印考场编排表", () => new PrintAssignExamTable()), ("培训点工种人数统计", () => new AssignTrainplace_WorktypePersonNum()),
                ("AssignTrainList_Print", () => new AssignTrainList_Print()) });
            AddMenu("打印", new (string, Func<Form>)[] {
                ("打印理论准考证", () => new PrintLiLunZKZ()), ("补打理论准考证", () => new PrintLiLunZKZSupply()), ("打印实操登分册", () => new PrintShiCaoZKZ()),
                ("打印技工名册表", () => new PrintPersonList()), ("打印各单位人数统计表", () => new PrintWorkplacePersonNum()), ("打印工种人数统计表", () => new PrintWorktypePersonNum()) });
            AddMenu("照片", new (string, Func<Form>)[] {
                ("拍摄数码照片", () => new TakePhoto()), ("数码拍照", () => new TakePhotoEDSDK()), ("统计照片信息", () => new StatPhoto()) });
            AddMenu("成绩", new (string, Func<Form>)[] {
                ("评卷", () => new GradePaper()), ("接收答案", () => new AcceptAnswer()), ("检查成绩", () => new CheckResult()), ("评定分数", () => new PingDingFenShu()),
                ("上报成绩", () => new ReportResult()), ("审核成绩", () => new ShenHeChengJi()), ("比对成绩", () => new CompareResult()),
                ("快速成绩查询", () => new KuaiSuChengJiChaXun()), ("打印成绩表", () => new PrintResult()), ("成绩统计", () => new PrintResultPersonNum()) });
            AddMenu("证书", new (string, Func<Form>)[] {
                ("接收合格信息", () => new AcceptHeGe()), ("打印考核结果名册表", () => new PrintHeGe()), ("打印晋升登记表和证书", () => new PrintDengJiBiao()), ("合格信息统计", () => new ViewPassStat()) });
            AddMenu("其他", new (string, Func<Form>)[] { ("读取word文档", () => new ReadWord()) });
        }

        //菜单项以窗体自身的标题命名；编排方式1、2、3各占一项
        void AddMenu(string text, (string, Func<Form>)[] forms)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            foreach ((string title, Func<Form> create) in forms)
                menu.DropDownItems.Add(title, null, delegate { ShowChild(create()); });
            menuStrip1.Items.Add(menu);
        }

        void ShowChild(Form f)
        {
            if (f is ReadInfomation reader)
            {
                reader.OmrS = SelectDukaqi.OmrS;
                reader.OmrG = SelectDukaqi.OmrG;
            }
            if (f is GradePaper grader)
            {
                grader.OmrS = SelectDukaqi.OmrS;
                grader.OmrG = SelectDukaqi.OmrG;
            }
            try
            {
                f.ShowDialog(this);
            }
            finally
            {
                f.Dispose();
                Show();
                Activate();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (conn.State == ConnectionState.Open)
                conn.Close();
        }
    }
}
