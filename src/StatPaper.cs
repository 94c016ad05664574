/*
 * Builds and edits per-paper envelope statistics for an exam. The user picks an exam level, an
 * arrangement title (BiaoTi) and a test site (KaoDian). The form then counts candidates from the
 * Information tables, turns each exam room's head count into envelope numbers and stores the sums
 * in PaperStat. Load binds the level list, and the selection handlers cascade level → title →
 * site, each one refilling PaperTable. The grid shows PaperTable through its default view,
 * filtered on the Unify flag. One OleDbCommand and one adapter on the owner's connection serve
 * every query, so each step sets CommandText right before it runs. Save writes edited counts back,
 * export copies the visible grid rows to an Excel sheet, and two print layouts page the visible
 * rows 20 to a page through the shared Ye and rowNum counters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace gongkao2008
{
    /// <summary>
    /// Expects a MainForm as Owner, because Load takes its connection from it and both print titles
    /// read its year.
    /// </summary>
    public  class StatPaper : Form
    {
        /// <summary>
        /// Set in Load by casting Owner with "as", so any other owner leaves it null and Load fails
        /// on the very next line.
        /// </summary>
        private MainForm mf;
        /// <summary>
        /// Borrowed from MainForm and never opened or closed here. ExecuteReader and
        /// ExecuteNonQuery need it already open, whereas da.Fill opens and closes a closed
        /// connection by itself.
        /// </summary>
        private OleDbConnection conn;
        /// <summary>
        /// Shared by every query in the form and also serves as the adapter's SelectCommand, so
        /// da.Fill runs whatever CommandText was set last.
        /// </summary>
        private OleDbCommand cmd = new OleDbCommand();
        private OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Its rows line up one to one with the items of cGrade, so SelectedIndex indexes straight
        /// into this table to get ExamNoCode.
        /// </summary>
        private DataTable GradeTable = new DataTable();
        /// <summary>
        /// Holds the joined candidate rows for one site during a recount, read in two passes. It is
        /// cleared before each fill so rows from an earlier recount do not mix in.
        /// </summary>
        private DataTable InfoTable = new DataTable();
        /// <summary>
        /// Grid source. Its columns come from the schema query in Load plus three computed total
        /// columns, and every later refill only clears and reloads rows into that same schema.
        /// </summary>
        private DataTable PaperTable = new DataTable();
        /// <summary>
        /// Numeric level code of the current cGrade selection, used in Information queries.
        /// PaperStat rows are keyed by the level's display text instead.
        /// </summary>
        private byte GradeCode;
        /// <summary>
        /// Stays false until Load has bound cGrade, so the SelectedIndexChanged events raised by
        /// data binding during startup return at once.
        /// </summary>
        private bool DialogActive;
        /// <summary>
        /// Page number being drawn, shared by both print handlers. It is reset to 1 before each
        /// preview and after the last page.
        /// </summary>
        private int Ye;
        /// <summary>
        /// Index of the next grid row to print. Each page recomputes it as (Ye - 1) * 20.
        /// </summary>
        private int rowNum;
        /// <summary>
        /// Set at preview time from the grid's visible row count and printed in every page footer.
        /// </summary>
        private int allYe;     //总页数
        private System.ComponentModel.IContainer components;
        private Label label1;
        private ComboBox cBiaoTi;
        private ComboBox cKaoDian;
        private Label label2;
        private Button bStat;
        private Button bSave;
        private Button bPrint;
        private Button bPutOut;
        private Button bBack;
        private RadioButton rUnify;
        private RadioButton rNotUnify;
        private DataGridView dataGridView1;
        private ComboBox cGrade;
        private Label label3;
        private PrintDocument printDocument1;
        private Button bPrint2;
        private PrintDocument printDocument2;
        private Button bDelete;
        private Label label4;
        private TextBox tDiMing;

       

        public StatPaper()
        {
            // Only builds the controls. Data loading waits for the Load event, when Owner is
            // available.
            InitializeComponent();
        }

        //转义SQL字符串中的单引号
        private static string SqlText(object value)
        {
            // Convert.ToString gives an empty string for null or DBNull, and each single quote is
            // doubled so the value can sit inside a quoted SQL literal; for example ab'c becomes
            // ab''c.
            string s = Convert.ToString(value);
            return s == null ? "" : s.Replace("'", "''");
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            // Closes the form. Grid edits not yet written by bSave_Click stay only in PaperTable
            // and are not stored.
            this.Close();
        }

        private void StatPaper_Load(object sender, EventArgs e)
        {
            // Owner is whatever form showed this one; the connection and adapter wiring below
            // depend on it.
            mf = this.Owner as MainForm;
            conn = mf.conn;
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            // Level list is ordered by ExamNoCode. Binding it raises SelectedIndexChanged, which
            // DialogActive still blocks at this point.
            cmd.CommandText = string.Format("select * from ExamNo order by ExamNoCode");
            da.Fill(GradeTable);
            cGrade.DataSource = GradeTable;
            cGrade.DisplayMember = "ExamNoName";
            // Handlers are enabled only after cGrade has its data, and the first selection is
            // replayed by hand at the end of Load.
            DialogActive = true;
            // Filters on empty Grade and BiaoTi so this fill mainly gives PaperTable its column
            // schema. Rows come back only if some PaperStat rows were stored with both fields
            // empty.
            cmd.CommandText = string.Format("select Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby from PaperStat where Grade='' and BiaoTi='' order by Unify,PaperCode,PaperName");
            da.Fill(PaperTable);

            // Expression columns recalculate from their source columns. TotalThirty copies Thirty,
            // TotalTen adds Ten and TenStandby, and TotalFive adds Five and FiveStandby, so Five 1
            // with FiveStandby 2 shows TotalFive 3.
            DataColumn dc1 = new DataColumn();
            dc1.ColumnName = "TotalThirty";
            dc1.DataType = Type.GetType("System.Int32");
            dc1.Expression = "Thirty";
            PaperTable.Columns.Add(dc1);

            DataColumn dc2 = new DataColumn();
            dc2.ColumnName = "TotalTen";
            dc2.DataType = Type.GetType("System.Int32");
            dc2.Expression = "Ten + TenStandby";
            PaperTable.Columns.Add(dc2);

            DataColumn dc3 = new DataColumn();
            dc3.ColumnName = "TotalFive";
            dc3.DataType = Type.GetType("System.Int32");
            dc3.Expression = "Five + FiveStandby";
            PaperTable.Columns.Add(dc3);

            // Binding fires dataGridView1_DataSourceChanged, which looks up the Total columns by
            // name, so they must be added before this line.
            dataGridView1.DataSource = PaperTable;
            dataGridView1.Columns["Unify"].Visible = false;
            // Raises rUnify_CheckedChanged, which sets the default-view filter so the grid starts
            // out showing only unified-exam rows.
            rUnify.Checked = true;
            // The binding-time event was skipped because of DialogActive, so the title list for
            // the first level is loaded here. If the ExamNo table is empty, nothing is selected
            // and this call is skipped.
            if (cGrade.SelectedIndex >= 0) cGrade_SelectedIndexChanged(cGrade, EventArgs.Empty);
        }

        private void cGrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!DialogActive) return;
            // Convert.ToByte throws OverflowException for a code above 255.
            GradeCode = Convert.ToByte(GradeTable.Rows[cGrade.SelectedIndex]["ExamNoCode"]);        //取得考试级别代码
            // Titles taken from candidate data carry Accept false, meaning they can be recounted
            // from Information.
            cmd.CommandText = string.Format("select distinct BiaoTi,false as Accept from Information where BiaoTi is not null and BiaoTi<>'' and ExamNoCode={0} order by BiaoTi", GradeCode);     //按考试级别代码查询编排标题
            DataTable dtCommonTitle = new DataTable();
            da.Fill(dtCommonTitle);
            // A primary key on BiaoTi lets Rows.Contains below look titles up by value.
            dtCommonTitle.PrimaryKey = new DataColumn[] { dtCommonTitle.Columns["BiaoTi"] };
            // PaperStat titles for this level (matched by level text) that have no candidate data
            // are added with Accept true. bStat_Click refuses to recount such titles, and
            // cBiaoTi_SelectedIndexChanged shows their stored rows directly.
            cmd.CommandText = string.Format("select distinct BiaoTi from PaperStat where Grade='{0}' order by BiaoTi", SqlText(cGrade.Text));
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // The trimmed value is compared against the key, so a stored title with trailing
                // spaces still matches its Information twin and is not listed twice.
                if (!dtCommonTitle.Rows.Contains(dr["BiaoTi"].ToString().Trim()))
                {
                    DataRow row = dtCommonTitle.NewRow();
                    row["BiaoTi"] = dr["BiaoTi"].ToString().Trim();
                    row["Accept"] = true;
                    dtCommonTitle.Rows.Add(row);
                }
            }
            // Closed before the shared command runs its next statement.
            dr.Close();

            // The all-titles row carries Accept true, so selecting it loads stored rows rather
            // than a site list.
            if (!dtCommonTitle.Rows.Contains("所有编排标题"))        //如果列表中不存在'所有编排标题'记录，则添加该记录
            {
                DataRow dr1 = dtCommonTitle.NewRow();               //建立‘所有编排标题’的新行
                dr1["BiaoTi"] = "所有编排标题";
                dr1["Accept"] = true;
            dtCommonTitle.Rows.Add(dr1);                    //增加该行到数据表中
            }
            // Rebinding raises cBiaoTi_SelectedIndexChanged for the first title, which refills
            // either the grid or the site list.
            cBiaoTi.DataSource = dtCommonTitle;
            cBiaoTi.DisplayMember = "BiaoTi";
        }

        private void cBiaoTi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DialogActive == false) return;
            // Reads the Accept flag of the bound row, since the title text alone cannot tell
            // candidate titles from stored ones.
            DataRowView drv = cBiaoTi.Items[cBiaoTi.SelectedIndex] as DataRowView;
            // Accept titles show every stored row for this level and title across all sites;
            // cKaoDian keeps whatever list it had before.
            if (Convert.ToBoolean(drv["Accept"]))
            {
                cmd.CommandText = string.Format("select Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby from PaperStat where Grade='{0}' and BiaoTi='{1}' order by Unify,PaperCode,PaperName", SqlText(cGrade.Text), SqlText(cBiaoTi.Text));
                // Clear removes rows only, so the schema and computed columns from Load stay in
                // place.
                PaperTable.Clear();
                da.Fill(PaperTable);
            }
            else
            {
                // Candidate titles list the sites found in Information for this title and level,
                // and the all-sites entry is appended after them.
                cmd.CommandText = string.Format("select distinct KaoDian from Information where BiaoTi='{0}' and KaoDian is not null and KaoDian<>'' and ExamNoCode={1} order by KaoDian", SqlText(cBiaoTi.Text), GradeCode);
                DataTable dtKaoDian = new DataTable();
                da.Fill(dtKaoDian);
                DataRow dr = dtKaoDian.NewRow();
                dr["KaoDian"] = "所有考点";
                dtKaoDian.Rows.Add(dr);
                // Binding the site list raises cKaoDian_SelectedIndexChanged, which loads the grid
                // for the first site.
                cKaoDian.DataSource = dtKaoDian;
                cKaoDian.DisplayMember = "KaoDian";
            }
        }

        private void cKaoDian_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DialogActive == false) return;
            // Loads the stored rows for the exact level, title and site. Before a first recount
            // the site may have none, leaving the grid empty.
            cmd.CommandText = string.Format("select Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby from PaperStat where Grade='{0}' and BiaoTi='{1}' and KaoDian='{2}' order by Unify,PaperCode,PaperName", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text));
            PaperTable.Clear();
            da.Fill(PaperTable);
        }

        private void bStat_Click(object sender, EventArgs e)
        {
            // All three combo boxes are drop-down lists, so an empty Text means nothing is
            // selected.
            if (cGrade.Text == "" || cBiaoTi.Text == "") return;
            // The grid count covers only the filtered view, so stored rows of the other Unify kind
            // do not trigger the confirmation.
            if (dataGridView1.Rows.Count != 0)
            {
                if (MessageBox.Show("是否要重新统计", "确认", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;
            }
            PaperTable.Clear();
            DataRowView drv = cBiaoTi.Items[cBiaoTi.SelectedIndex] as DataRowView;
            // Disabled while the statements run, and each return path below enables it again.
            bStat.Enabled = false;
            if (cBiaoTi.Text == "所有编排标题")
            {
                // All-titles recount removes the old all-titles rows first, then rebuilds the sums
                // from the rows each title stored under the all-sites entry. A title never summed
                // over all its sites therefore adds nothing here.
                cmd.CommandText = string.Format("delete * from PaperStat where Grade='{0}' and BiaoTi='所有编排标题'", SqlText(cGrade.Text));
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format("insert into PaperStat select '{0}' as Grade,'所有编排标题' as BiaoTi,'' as KaoDian,PaperName,PaperCode,Unify,sum(PersonNum) as PersonNum,sum(ChujiNum) as ChujiNum,sum(ZhongjiNum) as ZhongjiNum,sum(GaojiNum) as GaojiNum,sum(JishiNum) as JishiNum,sum(GaojishiNum) as GaojishiNum,sum(Thirty) as Thirty,sum(Ten) as Ten,sum(Five) as Five,sum(TenStandby) as TenStandby,sum(FiveStandby) as FiveStandby from PaperStat where Grade='{0}' and KaoDian='所有考点' group by PaperName,PaperCode,Unify", SqlText(cGrade.Text));
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format("select Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby from PaperStat where Grade='{0}' and BiaoTi='{1}' order by Unify,PaperCode,PaperName", SqlText(cGrade.Text), SqlText(cBiaoTi.Text));
                da.Fill(PaperTable);
            }
            else
            {
                // Accept titles have no candidate rows in Information to count from.
                if (Convert.ToBoolean(drv["Accept"]))       //接收的编排标题信息不能重新统计
                {
                    MessageBox.Show("该试卷信息为接收信息，不能从该基本信息库中统计！");
                    bStat.Enabled = true;
                    return;
                }
                // All-sites recount deletes the old all-sites rows first so they stay out of the
                // sum, which then adds up every per-site row of this title. Each site therefore
                // needs its own recount before this step.
                if (cKaoDian.Text == "所有考点")
                {
                    cmd.CommandText = string.Format("delete * from PaperStat where Grade='{0}' and BiaoTi='{1}' and KaoDian='所有考点'", SqlText(cGrade.Text), SqlText(cBiaoTi.Text));
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("insert into PaperStat select '{0}' as Grade,'{1}' as BiaoTi,'所有考点' as KaoDian,PaperName,PaperCode,Unify,sum(PersonNum) as PersonNum,sum(ChujiNum) as ChujiNum,sum(ZhongjiNum) as ZhongjiNum,sum(GaojiNum) as GaojiNum,sum(JishiNum) as JishiNum,sum(GaojishiNum) as GaojishiNum,sum(Thirty) as Thirty,sum(Ten) as Ten,sum(Five) as Five,sum(TenStandby) as TenStandby,sum(FiveStandby) as FiveStandby from PaperStat where Grade='{0}' and BiaoTi='{1}' group by PaperName,PaperCode,Unify", SqlText(cGrade.Text), SqlText(cBiaoTi.Text));
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("select Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby from PaperStat where Grade='{0}' and BiaoTi='{1}' and KaoDian='{2}' order by Unify,PaperCode,PaperName", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text));
                    da.Fill(PaperTable);
                }
                else
                {
                    // Single-site recount removes the site's old rows, then reloads the candidates
                    // and counts them in two passes through PaperStatT.
                    cmd.CommandText = string.Format("delete * from PaperStat where Grade='{0}' and BiaoTi='{1}' and KaoDian='{2}'", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text));
                    cmd.ExecuteNonQuery();
                    // Candidates are joined to their work-type papers and unified-paper data by
                    // work-type code and level, and the inner join to GongZhong drops candidates
                    // whose work-type code has no GongZhong row. Ordering by room, paper name and
                    // work-type name keeps each counted group in consecutive rows.
                    cmd.CommandText = string.Format("select * from GongZhong w inner join (Information i left join (PaperforWorktype pw left join PaperUnify pu on (pw.PaperCode=pu.PaperCode and pw.ExamNoCode=pu.ExamNoCode)) on (i.BaoKaoGZCode=pw.WorktypeCode and i.ExamNoCode=pw.ExamNoCode)) on i.BaoKaoGZCode=w.Xgz where i.ExamNoCode={0} and i.BiaoTi='{1}' and i.KaoDian='{2}' order by i.KaoChang,pu.PaperName,w.Gzmc", GradeCode, SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text));
                    InfoTable.Clear();
                    da.Fill(InfoTable);
                    // With no candidates the site ends up with no rows, since its old rows were
                    // already deleted above.
                    if (InfoTable.Rows.Count == 0)
                    {
                        bStat.Enabled = true;
                        return;
                    }
                    // These counters hold one group's totals. A candidate whose work type links to
                    // several papers yields one joined row per paper, so they count joined rows
                    // rather than distinct people.
                    int num = 0;     //人数
                    int chu = 0;     //初级数
                    int zhong = 0;   //中级数
                    int gao = 0;     //高级数
                    int ji = 0;      //技师数
                    int gaoji = 0;   //高级技师数
                    // PaperStatT is a scratch table: it is emptied before each pass, and its rows
                    // are summed into PaperStat at the end of the pass.
                    cmd.CommandText = "delete * from PaperStatT";
                    cmd.ExecuteNonQuery();

                    // Pass one groups by exam room only. For the levels "五至三级" and "二级" each room
                    // gets the two fixed rows below, counting everyone seated there; other levels
                    // add nothing in this pass.
                    string kaochang = InfoTable.Rows[0]["KaoChang"].ToString().Trim();
                    foreach (DataRow dr in InfoTable.Rows)
                    {
                        // Same room: count the row and bump its level counter. Codes 1 to 5 map to
                        // the five level columns; any other code adds to num only.
                        if (dr["KaoChang"].ToString().Trim() == kaochang)
                        {
                            num++;
                            int gzjb = Convert.ToInt32(dr["BaoKaoJBCode"]);
                            switch (gzjb)
                            {
                                case 1:
                                    chu++;
                                    break;
                                case 2:
                                    zhong++;
                                    break;
                                case 3:
                                    gao++;
                                    break;
                                case 4:
                                    ji++;
                                    break;
                                case 5:
                                    gaoji++;
                                    break;
                            }
                        }
                        else
                        {
                            if (cGrade.Text == "五至三级")
                            {
                                // Both rows use fixed paper names and codes, are marked unified,
                                // and receive the same counts for the finished room.
                                AddPaperRow("职业道德", "444", "", num, chu, zhong, gao, ji, gaoji, true);
                                AddPaperRow("工勤技能岗位职业能力测试", "555", "", num, chu, zhong, gao, ji, gaoji, true);
                            }
                            else if (cGrade.Text == "二级")
                            {
                                AddPaperRow("职业道德", "666", "", num, chu, zhong, gao, ji, gaoji, true);
                                AddPaperRow("工勤技能岗位职业能力测试", "777", "", num, chu, zhong, gao, ji, gaoji, true);
                            }
                            // A new room starts here, and the counters restart from this one row.
                            kaochang = dr["KaoChang"].ToString().Trim();
                            num = 1;
                            int gzjb = Convert.ToInt32(dr["BaoKaoJBCode"]);
                            switch (gzjb)
                            {
                                case 1:
                                    chu = 1;
                                    zhong = 0;
                                    gao = 0;
                                    ji = 0;
                                    gaoji = 0;
                                    break;
                                case 2:
                                    chu = 0;
                                    zhong = 1;
                                    gao = 0;
                                    ji = 0;
                                    gaoji = 0;
                                    break;
                                case 3:
                                    chu = 0;
                                    zhong = 0;
                                    gao = 1;
                                    ji = 0;
                                    gaoji = 0;
                                    break;
                                case 4:
                                    chu = 0;
                                    zhong = 0;
                                    gao = 0;
                                    ji = 1;
                                    gaoji = 0;
                                    break;
                                case 5:
                                    chu = 0;
                                    zhong = 0;
                                    gao = 0;
                                    ji = 0;
                                    gaoji = 1;
                                    break;
                            }
                        }
                    }
                    // The loop writes a room only when the next one begins, so the last room is
                    // written here.
                    if (num > 0)
                    {
                        if (cGrade.Text == "五至三级")
                        {
                            AddPaperRow("职业道德", "444", "", num, chu, zhong, gao, ji, gaoji, true);
                            AddPaperRow("工勤技能岗位职业能力测试", "555", "", num, chu, zhong, gao, ji, gaoji, true);
                        }
                        else if (cGrade.Text == "二级")
                        {
                            AddPaperRow("职业道德", "666", "", num, chu, zhong, gao, ji, gaoji, true);
                            AddPaperRow("工勤技能岗位职业能力测试", "777", "", num, chu, zhong, gao, ji, gaoji, true);
                        }
                    }
                    // Sums the per-room rows into one PaperStat row per paper; for example, rooms
                    // of 25 and 8 give that paper Thirty 1 and Ten 1.
                    cmd.CommandText = "insert into PaperStat Select Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,sum(t.PersonNum) as PersonNum,sum(t.ChujiNum) as ChujiNum,sum(t.ZhongjiNum) as ZhongjiNum,sum(t.GaojiNum) as GaojiNum,sum(t.JishiNum) as JishiNum,sum(t.GaojishiNum) as GaojishiNum,sum(Thirty) as Thirty,sum(Ten) as Ten,sum(Five) as Five,sum(TenStandby) as TenStandby,sum(FiveStandby) as FiveStandby from PaperStatT t group by Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify";
                    cmd.ExecuteNonQuery();

                    // Pass two starts from the first row's keys. A group is one room, paper name
                    // and paper code, and rows without a paper name are split further by work-type
                    // name.
                    kaochang = InfoTable.Rows[0]["KaoChang"].ToString().Trim();
                    string paperName = InfoTable.Rows[0]["PaperName"].ToString().Trim();
                    // The joined rows hold more than one PaperCode column, so the unified-paper
                    // table's column is read by its qualified name.
                    string paperCode = InfoTable.Rows[0]["pu.PaperCode"].ToString().Trim();
                    string workType = InfoTable.Rows[0]["Gzmc"].ToString().Trim();
                    // A missing IsUnify, as the left join gives when no unified-paper row matches,
                    // counts as not unified.
                    bool isUnify = InfoTable.Rows[0]["IsUnify"] != DBNull.Value && Convert.ToBoolean(InfoTable.Rows[0]["IsUnify"]);
                    num = 0;     
                    chu = 0;     
                    zhong = 0;   
                    gao = 0;     
                    ji = 0;      
                    gaoji = 0;   
                    cmd.CommandText = "delete * from PaperStatT";
                    cmd.ExecuteNonQuery();
                    foreach (DataRow dr in InfoTable.Rows)
                    {
                        // Same room, paper name and code continues the current group.
                        if (kaochang == dr["KaoChang"].ToString().Trim() && paperName==dr["PaperName"].ToString().Trim() && paperCode == dr["pu.PaperCode"].ToString().Trim())
                        {
                            // No paper name means the candidate's work type has no paper. Groups
                            // are then cut further by work-type name, and the work-type name is
                            // later stored in place of a paper name.
                            if (dr["PaperName"].ToString().Trim() == "")
                            {
                                if (dr["Gzmc"].ToString().Trim() == workType)
                                {
                                    num++;
                                    int gzjb = Convert.ToInt32(dr["BaoKaoJBCode"]);
                                    switch (gzjb)
                                    {
                                        case 1:
                                            chu++;
                                            break;
                                        case 2:
                                            zhong++;
                                            break;
                                        case 3:
                                            gao++;
                                            break;
                                        case 4:
                                            ji++;
                                            break;
                                        case 5:
                                            gaoji++;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Writes the finished work type with Unify false and restarts
                                    // counting from this row.
                                    AddPaperRow(paperName, paperCode, workType, num, chu, zhong, gao, ji, gaoji, false);
                                    workType = dr["Gzmc"].ToString().Trim();
                                    num = 1;
                                    int gzjb = Convert.ToInt32(dr["BaoKaoJBCode"]);
                                    switch (gzjb)
                                    {
                                        case 1:
                                            chu = 1;
                                            zhong = 0;
                                            gao = 0;
                                            ji = 0;
                                            gaoji = 0;
                                            break;
                                        case 2:
                                            chu = 0;
                                            zhong = 1;
                                            gao = 0;
                                            ji = 0;
                                            gaoji = 0;
                                            break;
                                        case 3:
                                            chu = 0;
                                            zhong = 0;
                                            gao = 1;
                                            ji = 0;
                                            gaoji = 0;
                                            break;
                                        case 4:
                                            chu = 0;
                                            zhong = 0;
                                            gao = 0;
                                            ji = 1;
                                            gaoji = 0;
                                            break;
                                        case 5:
                                            chu = 0;
                                            zhong = 0;
                                            gao = 0;
                                            ji = 0;
                                            gaoji = 1;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // With a paper name, all work types sharing this paper in the room
                                // are counted together.
                                num++;
                                int gzjb = Convert.ToInt32(dr["BaoKaoJBCode"]);
                                switch (gzjb)
                                {
                                    case 1:
                                        chu++;
                                        break;
                                    case 2:
                                        zhong++;
                                        break;
                                    case 3:
                                        gao++;
                                        break;
                                    case 4:
                                        ji++;
                                        break;
                                    case 5:
                                        gaoji++;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // On a key change the finished group is written, and this row's room,
                            // paper, code, work type and Unify flag start the new group.
                            AddPaperRow(paperName, paperCode, workType, num, chu, zhong, gao, ji, gaoji, isUnify);
                            kaochang = dr["KaoChang"].ToString().Trim();
                            paperName = dr["PaperName"].ToString().Trim();
                            paperCode = dr["pu.PaperCode"].ToString().Trim();
                            workType = dr["Gzmc"].ToString().Trim();
                            isUnify = dr["IsUnify"] != DBNull.Value && Convert.ToBoolean(dr["IsUnify"]);
                            num =1;
                            int gzjb = Convert.ToInt32(dr["BaoKaoJBCode"]);
                            switch (gzjb)
                            {
                                case 1:
                                    chu = 1;
                                    zhong = 0;
                                    gao = 0;
                                    ji = 0;
                                    gaoji = 0;
                                    break;
                                case 2:
                                    chu = 0;
                                    zhong = 1;
                                    gao = 0;
                                    ji = 0;
                                    gaoji = 0;
                                    break;
                                case 3:
                                    chu = 0;
                                    zhong = 0;
                                    gao = 1;
                                    ji = 0;
                                    gaoji = 0;
                                    break;
                                case 4:
                                    chu = 0;
                                    zhong = 0;
                                    gao = 0;
                                    ji = 1;
                                    gaoji = 0;
                                    break;
                                case 5:
                                    chu = 0;
                                    zhong = 0;
                                    gao = 0;
                                    ji = 0;
                                    gaoji = 1;
                                    break;
                            }
                        }
                    } //foreach
                    // Writes the last group, since the loop only flushes a group on a key change.
                    if (num > 0)
                    {
                        if (paperName == "")                //无试卷名称时按工种统计
                        {
                            AddPaperRow(paperName, paperCode, workType, num, chu, zhong, gao, ji, gaoji, false);
                        }
                        else
                        {
                            AddPaperRow(paperName, paperCode, workType, num, chu, zhong, gao, ji, gaoji, isUnify);      //有试卷名称时按是否统考统计
                        }
                    }
                    // Same summing step as pass one, turning pass-two rows from all rooms into one
                    // PaperStat row per paper or work type.
                    cmd.CommandText = "insert into PaperStat Select Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,sum(t.PersonNum) as PersonNum,sum(t.ChujiNum) as ChujiNum,sum(t.ZhongjiNum) as ZhongjiNum,sum(t.GaojiNum) as GaojiNum,sum(t.JishiNum) as JishiNum,sum(t.GaojishiNum) as GaojishiNum,sum(Thirty) as Thirty,sum(Ten) as Ten,sum(Five) as Five,sum(TenStandby) as TenStandby,sum(FiveStandby) as FiveStandby from PaperStatT t group by Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify";
                    cmd.ExecuteNonQuery();
                    // Reloads the site's rows so the grid shows the results of both passes.
                    cmd.CommandText = string.Format("select Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby from PaperStat where Grade='{0}' and BiaoTi='{1}' and KaoDian='{2}' order by Unify,PaperCode,PaperName", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text));
                    da.Fill(PaperTable);
                }
            }
            bStat.Enabled = true;   
        }

        /// <summary>
        /// Stores one group as a PaperStatT row and picks envelopes from the head count. Under 6
        /// gives one five-copy envelope, 6–10 one ten, 11–15 one ten plus one five, 16–20 two tens,
        /// and 21 or more one thirty-copy envelope; both standby counts start at 0. For example,
        /// num 13 gives Ten 1 and Five 1.
        /// </summary>
        private void AddPaperRow(string pn, string pc, string gz,int num, int chu, int zhong,int gao,int ji,int gaoji,bool Unify)
        {
            // With a paper name, the row keeps the paper name, code and the Unify flag passed in.
            if (pn != "")
            {
                // Placeholder {5} receives the bool Unify, which formats as the text True or
                // False.
                if (num < 6)
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(pn), SqlText(pc), Unify, num, chu, zhong, gao, ji, gaoji, 0, 0, 1,0,0);
                else if (num < 11)
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(pn), SqlText(pc), Unify, num, chu, zhong, gao, ji, gaoji, 0, 1, 0, 0, 0);
                else if (num < 16)
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(pn), SqlText(pc), Unify, num, chu, zhong, gao, ji, gaoji, 0, 1, 1, 0, 0);
                else if (num < 21)
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(pn), SqlText(pc), Unify, num, chu, zhong, gao, ji, gaoji, 0, 2, 0, 0, 0);
                else
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(pn), SqlText(pc), Unify, num, chu, zhong, gao, ji, gaoji,1, 0, 0, 0, 0); 
            }
            else
            {
                // Without a paper name, the work-type name is stored as PaperName, the code is
                // empty and Unify is false whatever was passed.
                if (num < 6)
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(gz), "",false, num, chu, zhong, gao, ji, gaoji, 0, 0, 1,0,0);
                else if (num < 11)
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(gz), "",false, num, chu, zhong, gao, ji, gaoji, 0, 1, 0, 0, 0);
                else if (num < 16)
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(gz), "", false, num, chu, zhong, gao, ji, gaoji, 0, 1, 1, 0, 0);
                else if (num < 21)
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(gz), "", false, num, chu, zhong, gao, ji, gaoji, 0, 2, 0, 0, 0);
                else
                    cmd.CommandText = string.Format("insert into PaperStatT(Grade,BiaoTi,KaoDian,PaperName,PaperCode,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text), SqlText(gz), "", false, num, chu, zhong, gao, ji, gaoji, 1, 0, 0, 0, 0);
            }     
            // Runs whichever insert was chosen. Level, title and site come from the combo boxes as
            // they read at this moment.
            cmd.ExecuteNonQuery();
        }

        private void rUnify_CheckedChanged(object sender, EventArgs e)
        {
            // The grid is bound to PaperTable, so this default-view filter decides which rows the
            // grid, the export and both printouts see. rNotUnify has no handler of its own:
            // checking it unchecks rUnify, which runs this method.
            if (rUnify.Checked)
                PaperTable.DefaultView.RowFilter = "Unify=true";
            else
                PaperTable.DefaultView.RowFilter = "Unify=false or Unify is null";
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            bSave.Enabled = false;
            // Walks every row of PaperTable, including rows hidden by the Unify filter, and writes
            // back only those edited since the last fill or save.
            foreach(DataRow dr in PaperTable.Rows)
            {
                if (dr.RowState == DataRowState.Modified)
                {
                    // Rows are matched on level, title, site and paper name, and only the envelope
                    // counts are written.
                    cmd.CommandText = string.Format("update PaperStat set Thirty={0},Ten={1},Five={2},TenStandby={3},FiveStandby={4} where Grade='{5}' and BiaoTi='{6}' and KaoDian='{7}' and PaperName='{8}'", 
                        Convert.ToInt32(dr["Thirty"]),
                        Convert.ToInt32(dr["Ten"]),
                        Convert.ToInt32(dr["Five"]),
                        Convert.ToInt32(dr["TenStandby"]),
                        Convert.ToInt32(dr["FiveStandby"]),
                        SqlText(dr["Grade"].ToString()),
                        SqlText(dr["BiaoTi"].ToString()),
                        SqlText(dr["KaoDian"].ToString()),
                        SqlText(dr["PaperName"].ToString()));
                    cmd.ExecuteNonQuery();
                }
            }
            // AcceptChanges marks the rows Unchanged, so the next save does not send them again.
            PaperTable.AcceptChanges();
            bSave.Enabled = true;
        }

        /// <summary>
        /// Sets titles, visibility and read-only state by column name, so PaperTable must already
        /// hold every named column when DataSource is set. FiveStandby is the visible column left
        /// editable; editing it changes TotalFive and is written back by bSave_Click.
        /// </summary>
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            //隐藏的字段
            dataGridView1.Columns["Grade"].Visible = false;
            dataGridView1.Columns["BiaoTi"].Visible = false;
            dataGridView1.Columns["KaoDian"].Visible = false;

            //试卷名称
            dataGridView1.Columns["PaperName"].ReadOnly = true;
            dataGridView1.Columns["PaperName"].HeaderText = "试卷";

            dataGridView1.Columns["PaperCode"].ReadOnly = true;
            dataGridView1.Columns["PaperCode"].HeaderText = "试卷代码";

            //人数
            dataGridView1.Columns["PersonNum"].ReadOnly = true;
            dataGridView1.Columns["PersonNum"].HeaderText = "人数";

            // Level counts stay hidden in the grid, but printDocument2_PrintPage reads three of
            // them.
            dataGridView1.Columns["ChujiNum"].Visible = false;
            dataGridView1.Columns["ChujiNum"].HeaderText = "五级";

            dataGridView1.Columns["ZhongjiNum"].Visible = false;    //初始设定不显示中级数
            dataGridView1.Columns["ZhongjiNum"].HeaderText = "四级";

            dataGridView1.Columns["GaojiNum"].Visible = false;
            dataGridView1.Columns["GaojiNum"].HeaderText = "三级";

            dataGridView1.Columns["JishiNum"].Visible = false;
            dataGridView1.Columns["JishiNum"].HeaderText = "二级";

            dataGridView1.Columns["GaojishiNum"].Visible = false;
            dataGridView1.Columns["GaojishiNum"].HeaderText = "一级";


            //标准考场
            dataGridView1.Columns["Thirty"].ReadOnly = true;
            dataGridView1.Columns["Thirty"].HeaderText = "三十份袋";

            //非标准考场
            dataGridView1.Columns["Ten"].ReadOnly = true;
            dataGridView1.Columns["Ten"].HeaderText = "十份袋";

            dataGridView1.Columns["Five"].ReadOnly = true;
            dataGridView1.Columns["Five"].HeaderText = "五份袋";

            dataGridView1.Columns["TotalThirty"].ReadOnly = true;
            dataGridView1.Columns["TotalThirty"].HeaderText = "三十份袋合计";

            dataGridView1.Columns["TotalTen"].ReadOnly = true;
            dataGridView1.Columns["TotalTen"].HeaderText = "十份袋合计";

            dataGridView1.Columns["TotalFive"].ReadOnly = true;
            dataGridView1.Columns["TotalFive"].HeaderText = "五份袋合计";

            // TenStandby is hidden but still adds into TotalTen.
            dataGridView1.Columns["TenStandby"].Visible = false;        //备用卷份数

            dataGridView1.Columns["FiveStandby"].HeaderText = "备用卷五份袋";
        }


        private void bPutOut_Click(object sender, EventArgs e)
        {
            // Exports only the rows the grid shows, that is the Unify-filtered rows.
            if (dataGridView1.Rows.Count == 0) return;
            SaveFileDialog s = new SaveFileDialog();
            s.Filter = "Excel文件格式(*.xls)|*.xls";
            s.FilterIndex = 1;
            s.ValidateNames = true;
            if (s.ShowDialog(this) == DialogResult.OK)
            {
                OleDbConnection conn1 = new OleDbConnection();
                // Jet opens the chosen .xls file as a database through the Excel 8.0 driver, with
                // the table name standing for a sheet.
                conn1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+s.FileName+"; Extended Properties=Excel 8.0;";
                OleDbCommand cmd1 = new OleDbCommand();
                cmd1.Connection = conn1;
                //判断文件是否存在，存在就打开，不存在则创建并建立表
                if (!File.Exists(s.FileName))
                {
                    conn1.Open();
                    // A new file gets a PaperStat sheet with this column list. An existing file is
                    // opened as it is, and the inserts below expect that sheet to be there
                    // already.
                    cmd1.CommandText = string.Format("create table PaperStat(Grade varchar(10),BiaoTi char(50),KaoDian varchar(10),PaperName varchar(30),PaperCode char(3),PersonNum int,Thirty int,Ten int,Five int,TenStandby int,FiveStandby int)");
                    cmd1.ExecuteNonQuery();
                }
                else
                    conn1.Open();
                bool OutComplete = true;        //导出记录状态
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    // One sheet row per grid row, with text values quoted through SqlText. The
                    // Unify flag and the level counts are not exported.
                    cmd1.CommandText = string.Format("insert into PaperStat(Grade,BiaoTi,KaoDian,PaperName,PaperCode,PersonNum,Thirty,Ten,Five,TenStandby,FiveStandby) values('{0}','{1}','{2}','{3}','{4}',{5},{6},{7},{8},{9},{10})", SqlText(dr.Cells["Grade"].Value), SqlText(dr.Cells["BiaoTi"].Value), SqlText(dr.Cells["KaoDian"].Value), SqlText(dr.Cells["PaperName"].Value), SqlText(dr.Cells["PaperCode"].Value), Convert.ToInt32(dr.Cells["PersonNum"].Value), Convert.ToInt32(dr.Cells["Thirty"].Value), Convert.ToDouble(dr.Cells["Ten"].Value), Convert.ToDouble(dr.Cells["Five"].Value), Convert.ToDouble(dr.Cells["TenStandby"].Value), Convert.ToDouble(dr.Cells["FiveStandby"].Value));
                    try
                    {
                        cmd1.ExecuteNonQuery();
                    }
                    catch (Exception ee)
                    {
                        // The first failed insert shows its message and stops the export; rows
                        // inserted before it stay in the file.
                        OutComplete = false;
                        MessageBox.Show(ee.Message);
                        break;
                    }

                }
                if (OutComplete) MessageBox.Show("导出数据完成");
                conn1.Close();
            } 
        }

        
        //打印预览
        private void bPrint_Click(object sender, EventArgs e)
        {
            // Previews the per-paper layout, which needs a region name for its title.
            if(dataGridView1.Rows.Count == 0)  return;
            if (tDiMing.Text.Trim() == "")               //没有填写地市名
            {
                MessageBox.Show("请输入地市名称后再打印");
                return;
            }
            // Ye and rowNum are reset so the preview starts at page 1 even if an earlier job ended
            // early.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl printPreviewControl1 = new PrintPreviewControl();
            printPreviewControl1.Document = this.printDocument1;
            printPreviewControl1.Zoom = 0.1;        //默认值 0.1 0.25 0.5 1 1.5 2 4
            printPreviewControl1.Name = "PrintPreview";
            printPreviewControl1.Location = new Point(0, 40);
            printPreviewControl1.StartPage = 0;
            // Pages hold 20 rows, so this rounds up: 41 rows give (41 - 1) / 20 + 1 = 3 pages, and
            // 20 rows give 1.
            allYe = (dataGridView1.Rows.Count - 1) / 20 + 1;
            // Page range shown to the print settings. PrintPage reads FromPage and ToPage to
            // decide which pages to draw.
            printPreviewControl1.Document.PrinterSettings.MinimumPage = 1;
            printPreviewControl1.Document.PrinterSettings.MaximumPage = allYe; //总页数
            printPreviewControl1.Document.PrinterSettings.FromPage = 1;
            printPreviewControl1.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview pp = new PrintPreview();
                printPreviewControl1.Size = pp.PreferredSize;
                printPreviewControl1.AutoZoom = true;
                pp.Controls.Add(printPreviewControl1);
                // Both this form and its owner are hidden while the modal preview is open.
                this.Hide();
                this.Owner.Hide();
                pp.ShowDialog(this);
            }
            catch
            {
                // On an exception the forms are shown again, and OnEndPrint is called on the
                // document's print controller.
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());    //打印终止后，下一次预览打印，会从上一次的用户选择“到页”开始，修正此情况
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument sd = (PrintDocument)sender;
            // Skips page numbers below FromPage so printing starts at the chosen page. The row
            // index is derived from Ye later, so skipped rows are not drawn.
            while (Ye < sd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past ToPage nothing is drawn, and the counters are reset for the next job.
            if (Ye > sd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily f = new FontFamily("Arial");
            FontFamily f1 = new FontFamily("黑体");
            Font font1 = new Font(f, 5.0f, FontStyle.Bold, GraphicsUnit.Millimeter);   //标题字体
            Font font2 = new Font(f1, 3.3f, FontStyle.Bold, GraphicsUnit.Millimeter);   //黑体
            Font font3 = new Font(f, 3.3f, FontStyle.Regular, GraphicsUnit.Millimeter);   //正常字体,内容字体

            // MarginBounds is in hundredths of an inch; the quotient by 10 is used as a coordinate
            // once PageUnit switches to millimetres.
            int LeftMargin = e.MarginBounds.Left / 10;       //页左边距,以毫米为单位
            int TopMargin = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen pen = new Pen(Color.Black, 0.1f);
            // The table starts 10 units right of the margin and is 250 units wide.
            int x = LeftMargin + 10;
            int y = TopMargin;
            RectangleF rectF1 = new RectangleF(x, y, 250, 6);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            string statMode="";
            if (rUnify.Checked) statMode = "统考";
            else statMode = "非统考";
            // The title combines the region name, the owner's year and the mode set by the Unify
            // filter.
            g.DrawString(string.Format("{0}{1}年全省{2}二级工勤岗位技能考核试卷订单表", tDiMing.Text.Trim(), mf.year, statMode), font1, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Height = 4;
                rectF1.Offset(0, 8);
                sf.Alignment = StringAlignment.Near;
            g.DrawString("填报单位盖章:", font2, new SolidBrush(Color.Black), rectF1, sf);
                sf.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("打印日期:{0}", DateTime.Now), font2, new SolidBrush(Color.Black), rectF1, sf);
                sf.Alignment = StringAlignment.Center;

            //画表头
            y += 12;
            // The header band runs from y to y + 12. Single columns use its full height, while
            // grouped columns put the group name in the upper part and sub-titles below.
            g.DrawLine(pen, x, y, x + 250, y);             //画横线基准线      
            int lineNum = 1;
            int lineHeight = 8;
            rectF1.Height = 10;
            rectF1.Offset(0,6);
            rectF1.Width = 10;
            // Column widths from the left are number 10, paper name 60, code 20, people 20,
            // thirty-copy 20, the non-standard pair 2 × 20, standby 20 and the totals trio 3 × 20,
            // adding up to the 250-unit width.
            g.DrawString("序号", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(10, 0);
            rectF1.Width = 60;
            g.DrawString("试卷名称", font2, new SolidBrush(Color.Black), rectF1, sf);

            rectF1.Offset(60,0);
            rectF1.Width = 20;
            g.DrawString("试卷代码",font2,new SolidBrush(Color.Black),rectF1,sf);

            rectF1.Offset(20,0);
            g.DrawString("人数",font2,new SolidBrush(Color.Black),rectF1,sf);

            rectF1.Offset(20, 0);
            g.DrawString("标准考场\n30份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, 0);
            rectF1.Width = 40;
            rectF1.Height = 5;
            g.DrawString("非标准考场", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(0,5);
            rectF1.Width = 20;
            g.DrawString("10份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, 0);
            g.DrawString("5份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, -5);
            g.DrawString("备用卷",font2,new SolidBrush(Color.Black),rectF1,sf);
            rectF1.Offset(0,5);
            g.DrawString("5份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, -5);
            rectF1.Width = 60;
            g.DrawString("合计", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(0, 5);
            rectF1.Width = 20;
            g.DrawString("30份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, 0);
            g.DrawString("10份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, 0);
            g.DrawString("5份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);

            // Short lines at y + 6, from x + 130 to x + 250, separate group names from their
            // sub-titles.
            g.DrawLine(pen, x, y + 12, x + 250, y + 12);    	//画横线，标题与列标题的分隔线
            g.DrawLine(pen, x + 130, y + 6, x + 250, y + 6);  //画分组列标题下的横线
            // Moves the cell back from the last column (x + 230) to the left edge and down to the
            // first data row at y + 12.
            rectF1.Offset(-230, 5);
            // Page Ye starts at row (Ye - 1) * 20; page 3, for example, starts at row 40.
            rowNum = (Ye - 1) * 20;                         //每页20行，最后一页可能不足20行

            // Draws at most 20 rows and stops early on the last page. Values come from grid cells,
            // so they follow the grid's filter and sort.
            for (; lineNum < 21 && rowNum< dataGridView1.Rows.Count; lineNum++)
            {
                rectF1.Width = 10;
                rectF1.Height = 8;
                sf.Alignment = StringAlignment.Center;
                // The printed number is the row's overall position, so numbering continues across
                // pages.
                g.DrawString((rowNum+1).ToString(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(10, 0);
                rectF1.Width = 60;
                sf.Alignment = StringAlignment.Center;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["PaperName"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(60, 0);
                rectF1.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["PaperCode"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["PersonNum"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Thirty"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Ten"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Five"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["FiveStandby"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["TotalThirty"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["TotalTen"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["TotalFive"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                // Line under data row lineNum, at y + 12 + lineNum × 8.
                g.DrawLine(pen, x, y + 12 + lineNum * lineHeight, x + 250, y + 12 + lineNum * lineHeight);    	//画表格的行分割线
                rectF1.Offset(-230, lineHeight);
                rowNum++;
            }
            // The loop ends one past the last drawn row, so after this decrement lineNum is the
            // count of drawn rows and the vertical lines end at the bottom of the last row.
            lineNum--;
            // Full-height lines bound the columns, while lines starting at y + 6 (x + 150, 210 and
            // 230) split only the sub-titles inside a group.
            g.DrawLine(pen, x, y, x, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 10, y, x + 10, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 70, y, x + 70, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 90, y, x + 90, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 110, y, x + 110, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 130, y, x + 130, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 150, y + 6, x + 150, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 170, y, x + 170, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 190, y, x + 190, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 210, y + 6, x + 210, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 230, y + 6, x + 230, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 250, y, x + 250, y + 12 + lineNum * lineHeight);

            //画页码
            rectF1.Width = 250;
            rectF1.Height = 12;
            // Moves the footer down by the rows a short page lacks, so it sits at y + 172 on every
            // page; 7 rows leave the cell at y + 68 and add 13 × 8 = 104.
            rectF1.Offset(0, (20 - lineNum) * lineHeight);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), font3, new SolidBrush(Color.Black), rectF1, sf);
            
            // Requests another page until ToPage is reached, then resets Ye and rowNum so the next
            // preview or print starts over.
            Ye++;
            if (Ye <= sd.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }


        //打印预览
        private void bPrint2_Click(object sender, EventArgs e)
        {
            // Same preview setup as bPrint_Click, but for printDocument2 and without the
            // region-name check.
            if (dataGridView1.Rows.Count == 0) return;
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl printPreviewControl1 = new PrintPreviewControl();
            printPreviewControl1.Document = this.printDocument2;
            printPreviewControl1.Zoom = 0.1;        //默认值 0.1 0.25 0.5 1 1.5 2 4
            printPreviewControl1.Name = "PrintPreview";
            printPreviewControl1.Location = new Point(0, 40);
            printPreviewControl1.StartPage = 0;
            // Same rounding up to whole 20-row pages as in bPrint_Click.
            allYe = (dataGridView1.Rows.Count - 1) / 20 + 1;
            printPreviewControl1.Document.PrinterSettings.MinimumPage = 1;
            printPreviewControl1.Document.PrinterSettings.MaximumPage = allYe; //总页数
            printPreviewControl1.Document.PrinterSettings.FromPage = 1;
            printPreviewControl1.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview pp = new PrintPreview();
                printPreviewControl1.Size = pp.PreferredSize;
                printPreviewControl1.AutoZoom = true;
                pp.Controls.Add(printPreviewControl1);
                this.Hide();
                this.Owner.Hide();
                pp.ShowDialog(this);
            }
            catch
            {
                this.Show();
                this.Owner.Show();
                printDocument2.PrintController.OnEndPrint(printDocument2, new PrintEventArgs());    //打印终止后，下一次预览打印，会从上一次的用户选择“到页”开始，修正此情况
            }
        }

        /// <summary>
        /// Same paging rules as printDocument1_PrintPage. This layout replaces the paper code with
        /// head counts by level and uses 17-unit envelope columns.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument sd = (PrintDocument)sender;
            while (Ye < sd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            if (Ye > sd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily f = new FontFamily("Arial");
            FontFamily f1 = new FontFamily("黑体");
            Font font1 = new Font(f, 5.0f, FontStyle.Bold, GraphicsUnit.Millimeter);   //标题字体
            Font font2 = new Font(f1, 3.3f, FontStyle.Bold, GraphicsUnit.Millimeter);   //黑体
            Font font3 = new Font(f, 3.3f, FontStyle.Regular, GraphicsUnit.Millimeter);   //正常字体,内容字体

            int LeftMargin = e.MarginBounds.Left / 10;       //页左边距,以毫米为单位
            int TopMargin = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen pen = new Pen(Color.Black, 0.1f);
            // Starts at the margin itself, without the extra 10-unit indent of the other layout.
            int x = LeftMargin;
            int y = TopMargin;
            RectangleF rectF1 = new RectangleF(x, y, 250, 6);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("{0}示范省机关事业单位工勤技能岗位等级考核试卷订单表", mf.year), font1, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Height = 4;
            rectF1.Offset(0, 8);
            sf.Alignment = StringAlignment.Near;
            // The sub-title shows the current title and site, and labels the papers as theory
            // papers when the unified filter is on and as practical papers otherwise.
            if (rUnify.Checked)
                g.DrawString(string.Format(string.Format("编排标题:{0}    考点:{1}    理论考试试卷", cBiaoTi.Text, cKaoDian.Text)), font2, new SolidBrush(Color.Black), rectF1, sf);
            else
                g.DrawString(string.Format(string.Format("编排标题:{0}    考点:{1}    实操考核试卷", cBiaoTi.Text, cKaoDian.Text)), font2, new SolidBrush(Color.Black), rectF1, sf);
            sf.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}", DateTime.Now)), font2, new SolidBrush(Color.Black), rectF1, sf);
            sf.Alignment = StringAlignment.Center;

            //画表头
            y += 12;
            g.DrawLine(pen, x, y, x + 250, y);             //画横线基准线      
            int lineNum = 1;
            int lineHeight = 8;
            rectF1.Height = 10;
            rectF1.Offset(0, 6);
            // Widths from the left are number 8, paper name 43, the people group 4 × 20 (total
            // plus three levels), thirty-copy 17, the non-standard pair 2 × 17, standby 17 and the
            // totals trio 3 × 17, again 250 in all.
            rectF1.Width = 8;
            g.DrawString("序号", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(8, 0);
            rectF1.Width = 43;
            g.DrawString("试卷名称", font2, new SolidBrush(Color.Black), rectF1, sf);

            rectF1.Offset(43, 0);
            rectF1.Width = 80;
            rectF1.Height = 5;
            g.DrawString("人数", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(0, 5);
            rectF1.Width = 20;
            g.DrawString("合计", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, 0);
            g.DrawString("五级", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, 0);
            g.DrawString("四级", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, 0);
            g.DrawString("三级", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(20, -5);
            rectF1.Width = 17;
            rectF1.Height = 10;
            g.DrawString("标准考场\n30份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(17, 0);
            rectF1.Width = 34;
            rectF1.Height = 5;
            g.DrawString("非标准考场", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(0, 5);
            rectF1.Width = 17;
            g.DrawString("10份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(17, 0);
            g.DrawString("5份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(17, -5);
            rectF1.Width = 17;
            rectF1.Height = 10;
            g.DrawString("备用卷\n5份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(17, 0);
            rectF1.Width = 51;
            rectF1.Height = 5;
            g.DrawString("合计", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(0, 5);
            rectF1.Width = 17;
            g.DrawString("30份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(17, 0);
            g.DrawString("10份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
            rectF1.Offset(17, 0);
            g.DrawString("5份(袋)", font2, new SolidBrush(Color.Black), rectF1, sf);
          

            g.DrawLine(pen, x, y + 12, x + 250, y + 12);    	//画横线，标题与列标题的分隔线
            // Group underlines at y + 6 span the people group (51 to 131), the non-standard group
            // (148 to 182) and the totals group (199 to 250).
            g.DrawLine(pen, x + 51, y + 6, x + 131, y + 6);  //画人数分组下的横线
            g.DrawLine(pen, x + 148, y + 6, x + 182, y + 6);  //画非标准考场分组下的横线
            g.DrawLine(pen, x + 199, y + 6, x + 250, y + 6);  //画合计分组下的横线

            // The last column starts at x + 233, so this returns the cell to the left edge and
            // down to the first data row.
            rectF1.Offset(-233, 5);
            rowNum = (Ye - 1) * 20;                         //每页20行，最后一页可能不足20行

            for (; lineNum < 21 && rowNum < dataGridView1.Rows.Count; lineNum++)
            {
                rectF1.Width = 8;
                rectF1.Height = 8;
                sf.Alignment = StringAlignment.Center;
                g.DrawString((rowNum+1).ToString(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(8, 0);
                rectF1.Width = 43;
                sf.Alignment = StringAlignment.Center;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["PaperName"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(43, 0);
                rectF1.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["PersonNum"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                // The three level columns print ChujiNum, ZhongjiNum and GaojiNum under the 五级, 四级
                // and 三级 headings; JishiNum and GaojishiNum are not printed.
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ChujiNum"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ZhongjiNum"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GaojiNum"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(20, 0);
                rectF1.Width = 17;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Thirty"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(17, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Ten"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(17, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Five"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(17, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["FiveStandby"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(17, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["TotalThirty"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(17, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["TotalTen"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                rectF1.Offset(17, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["TotalFive"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rectF1, sf);
                g.DrawLine(pen, x, y + 12 + lineNum * lineHeight, x + 250, y + 12 + lineNum * lineHeight);    	//画表格的行分割线
                rectF1.Offset(-233, lineHeight);
                rowNum++;
            }
            // After the decrement lineNum is the count of drawn rows, so the vertical lines stop
            // at the last row.
            lineNum--;
            g.DrawLine(pen, x, y, x, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 8, y, x + 8, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 51, y, x + 51, y + 12 + lineNum * lineHeight);
            // Lines starting at y + 6 split sub-columns inside a group, while full-height lines
            // bound groups and single columns.
            g.DrawLine(pen, x + 71, y + 6, x + 71, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 91, y + 6, x + 91, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 111, y + 6, x + 111, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 131, y, x + 131, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 148, y, x + 148, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 165, y + 6, x + 165, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 182, y, x + 182, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 199, y, x + 199, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 216, y + 6, x + 216, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 233, y + 6, x + 233, y + 12 + lineNum * lineHeight);
            g.DrawLine(pen, x + 250, y, x + 250, y + 12 + lineNum * lineHeight);

            //画页码
            rectF1.Width = 250;
            rectF1.Height = 12;
            // Pushes the footer down by the missing rows so it lands in the same place as on a
            // full page.
            rectF1.Offset(0, (20 - lineNum) * lineHeight);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), font3, new SolidBrush(Color.Black), rectF1, sf);

            Ye++;
            if (Ye <= sd.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (cBiaoTi.Text == "") return;
            // The confirmation names both the title and the site that the delete will affect.
            if (MessageBox.Show(string.Format("是否真的删除'{0}''{1}'的试卷统计信息", cBiaoTi.Text, cKaoDian.Text), "是否删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DataRowView drv = cBiaoTi.Items[cBiaoTi.SelectedIndex] as DataRowView;   
                // For Accept titles, every row stored for this level and title is deleted,
                // whatever site is selected.
                if (Convert.ToBoolean(drv["Accept"]))       //如果是接收的编排标题信息，则删除该标题的所有统计记录
                {
                    cmd.CommandText = string.Format("delete from PaperStat where Grade='{0}' and BiaoTi='{1}'", SqlText(cGrade.Text), SqlText(cBiaoTi.Text));
                    cmd.ExecuteNonQuery();
                    PaperTable.Clear();
                    // The reload still filters on the selected site, so after this delete the grid
                    // comes back empty.
                    cmd.CommandText = string.Format("select Grade,BiaoTi,KaoDian,PaperName,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby from PaperStat where Grade='{0}' and BiaoTi='{1}' and KaoDian='{2}' order by Unify,PaperCode,PaperName", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text));
                    da.Fill(PaperTable);
                }
                else
                {
                    // For other titles, only the selected site's rows are deleted, or the
                    // all-titles rows of the level.
                    if (cBiaoTi.Text == "所有编排标题")
                    {
                        cmd.CommandText = string.Format("delete from PaperStat where Grade='{0}' and BiaoTi='所有编排标题'", SqlText(cGrade.Text));
                    }
                    else
                    {
                        cmd.CommandText = string.Format("delete from PaperStat where Grade='{0}' and BiaoTi='{1}' and KaoDian='{2}'", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text));
                    }
                    cmd.ExecuteNonQuery();
                    PaperTable.Clear();
                    cmd.CommandText = string.Format("select Grade,BiaoTi,KaoDian,PaperName,Unify,PersonNum,ChujiNum,ZhongjiNum,GaojiNum,JishiNum,GaojishiNum,Thirty,Ten,Five,TenStandby,FiveStandby from PaperStat where Grade='{0}' and BiaoTi='{1}' and KaoDian='{2}' order by Unify,PaperCode,PaperName", SqlText(cGrade.Text), SqlText(cBiaoTi.Text), SqlText(cKaoDian.Text));
                    da.Fill(PaperTable);
                }
            }
        }


        /// <summary>
        /// Disposes the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, which also wires the event handlers used above. The combo boxes are
        /// drop-down lists, so their Text is always one of the bound items or empty, and only
        /// rUnify has a CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cBiaoTi = new System.Windows.Forms.ComboBox();
            this.cKaoDian = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bStat = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.bPutOut = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.rUnify = new System.Windows.Forms.RadioButton();
            this.rNotUnify = new System.Windows.Forms.RadioButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cGrade = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.bPrint2 = new System.Windows.Forms.Button();
            this.printDocument2 = new System.Drawing.Printing.PrintDocument();
            this.bDelete = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tDiMing = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(194, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "编排标题";
            // 
            // cBiaoTi
            // 
            this.cBiaoTi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBiaoTi.FormattingEnabled = true;
            this.cBiaoTi.Location = new System.Drawing.Point(272, 16);
            this.cBiaoTi.Name = "cBiaoTi";
            this.cBiaoTi.Size = new System.Drawing.Size(265, 24);
            this.cBiaoTi.TabIndex = 1;
            this.cBiaoTi.SelectedIndexChanged += new System.EventHandler(this.cBiaoTi_SelectedIndexChanged);
            // 
            // cKaoDian
            // 
            this.cKaoDian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cKaoDian.FormattingEnabled = true;
            this.cKaoDian.Location = new System.Drawing.Point(621, 16);
            this.cKaoDian.Name = "cKaoDian";
            this.cKaoDian.Size = new System.Drawing.Size(61, 24);
            this.cKaoDian.TabIndex = 3;
            this.cKaoDian.SelectedIndexChanged += new System.EventHandler(this.cKaoDian_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(543, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "考点代码";
            // 
            // bStat
            // 
            this.bStat.Location = new System.Drawing.Point(12, 46);
            this.bStat.Name = "bStat";
            this.bStat.Size = new System.Drawing.Size(98, 33);
            this.bStat.TabIndex = 4;
            this.bStat.Text = "重新统计";
            this.bStat.UseVisualStyleBackColor = true;
            this.bStat.Click += new System.EventHandler(this.bStat_Click);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(116, 46);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(98, 33);
            this.bSave.TabIndex = 5;
            this.bSave.Text = "保存";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(584, 85);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(98, 33);
            this.bPrint.TabIndex = 6;
            this.bPrint.Text = "技师打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bPutOut
            // 
            this.bPutOut.Location = new System.Drawing.Point(220, 46);
            this.bPutOut.Name = "bPutOut";
            this.bPutOut.Size = new System.Drawing.Size(98, 33);
            this.bPutOut.TabIndex = 7;
            this.bPutOut.Text = "导出";
            this.bPutOut.UseVisualStyleBackColor = true;
            this.bPutOut.Click += new System.EventHandler(this.bPutOut_Click);
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(428, 46);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(98, 33);
            this.bBack.TabIndex = 8;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // rUnify
            // 
            this.rUnify.AutoSize = true;
            this.rUnify.Location = new System.Drawing.Point(20, 91);
            this.rUnify.Name = "rUnify";
            this.rUnify.Size = new System.Drawing.Size(90, 20);
            this.rUnify.TabIndex = 9;
            this.rUnify.TabStop = true;
            this.rUnify.Text = "统考试卷";
            this.rUnify.UseVisualStyleBackColor = true;
            this.rUnify.CheckedChanged += new System.EventHandler(this.rUnify_CheckedChanged);
            // 
            // rNotUnify
            // 
            this.rNotUnify.AutoSize = true;
            this.rNotUnify.Location = new System.Drawing.Point(116, 91);
            this.rNotUnify.Name = "rNotUnify";
            this.rNotUnify.Size = new System.Drawing.Size(106, 20);
            this.rNotUnify.TabIndex = 10;
            this.rNotUnify.TabStop = true;
            this.rNotUnify.Text = "非统考试卷";
            this.rNotUnify.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 124);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(694, 443);
            this.dataGridView1.TabIndex = 11;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            // 
            // cGrade
            // 
            this.cGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cGrade.FormattingEnabled = true;
            this.cGrade.Location = new System.Drawing.Point(90, 16);
            this.cGrade.Name = "cGrade";
            this.cGrade.Size = new System.Drawing.Size(98, 24);
            this.cGrade.TabIndex = 13;
            this.cGrade.SelectedIndexChanged += new System.EventHandler(this.cGrade_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 12;
            this.label3.Text = "考试级别";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // bPrint2
            // 
            this.bPrint2.Location = new System.Drawing.Point(584, 46);
            this.bPrint2.Name = "bPrint2";
            this.bPrint2.Size = new System.Drawing.Size(98, 33);
            this.bPrint2.TabIndex = 14;
            this.bPrint2.Text = "等级打印";
            this.bPrint2.UseVisualStyleBackColor = true;
            this.bPrint2.Click += new System.EventHandler(this.bPrint2_Click);
            // 
            // printDocument2
            // 
            this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(324, 46);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(98, 33);
            this.bDelete.TabIndex = 15;
            this.bDelete.Text = "删除";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(294, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 16);
            this.label4.TabIndex = 16;
            this.label4.Text = "请填写市县名称:";
            // 
            // tDiMing
            // 
            this.tDiMing.Location = new System.Drawing.Point(428, 90);
            this.tDiMing.Name = "tDiMing";
            this.tDiMing.Size = new System.Drawing.Size(98, 26);
            this.tDiMing.TabIndex = 17;
            // 
            // StatPaper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 568);
            this.Controls.Add(this.tDiMing);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.bPrint2);
            this.Controls.Add(this.cGrade);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.rNotUnify);
            this.Controls.Add(this.rUnify);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.bPutOut);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.bStat);
            this.Controls.Add(this.cKaoDian);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cBiaoTi);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatPaper";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "试卷统计";
            this.Load += new System.EventHandler(this.StatPaper_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
