/*
 * Assigns the candidates of one practical-exam site (ShiCaoKD), session (ShiCaoSJ) and exam
 * (ExamNoName) to rooms of at most 30 people and to two-digit seats, through a four-tab wizard.
 * Load fills the pickers, and bConfirm_Click loads the candidates into infoTable in an order set
 * by assignStyle. bNext2_Click cuts that ordered list into room rows in kcTable, where the user
 * may renumber rooms to merge them. bCombineKc_Click then walks kcTable and infoTable in step to
 * give each person a room and a seat, and bSave_Click writes both back to Information. All queries
 * share one OleDbCommand that is also the adapter's SelectCommand, and nowActivePage keeps the
 * user on the current step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
namespace gongkao2008
{
    public partial class AssignSCExamroom : Form
    {
        /// <summary>
        /// Taken from Owner in Load, so the form must be shown with a MainForm as its owner, or
        /// Load fails when it reads mf.conn.
        /// </summary>
        private MainForm mf;
        OleDbConnection conn;
        /// <summary>
        /// Shared by every query and update in the form. Each user clears Parameters and resets
        /// CommandText first, because OleDb binds the ? markers by position, in the order the
        /// parameters were added.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Its SelectCommand is set to cmd in Load, so each Fill runs cmd with whatever text and
        /// parameters it holds at that moment.
        /// </summary>
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// The ExamNoName picked in cGrade. It is captured by bConfirm_Click or bDelete_Click and
        /// reused by bNext2_Click and GetKcZw.
        /// </summary>
        private string grade;
        /// <summary>
        /// The ShiCaoKD value picked in cTitle.
        /// </summary>
        private string title;
        /// <summary>
        /// The ShiCaoSJ value picked in cExamplaceCode.
        /// </summary>
        private string kd;
        /// <summary>
        /// Set from outside before the form is used. 1 groups people by PaperName, falling back to
        /// Gzmc when there is no paper; 2 groups by GradeName; 3 groups by Gzmc and GradeName
        /// together. Any other value matches no case in the switches below.
        /// </summary>
        public int assignStyle;
        /// <summary>
        /// Index of the only tab the user may stay on. Each tab's Enter handler jumps back to it,
        /// and each step's button raises it before selecting the next tab.
        /// </summary>
        private int nowActivePage;
        /// <summary>
        /// The candidates, one row per person, in the order assignStyle sets. bCombineKc_Click adds
        /// KaoChang, ZuoHao and KaoHao columns to this table.
        /// </summary>
        private DataTable infoTable = new DataTable();
        /// <summary>
        /// The room rows. When continuing, the rooms already saved come first with flag true; the
        /// rooms bNext2_Click computes follow with flag false. Each row carries a PersonNum count.
        /// </summary>
        private DataTable kcTable = new DataTable();
        /// <summary>
        /// Seat occupancy, keyed two ways. A room number alone means that room's saved seats have
        /// been loaded; a room number plus a two-digit seat means that seat is taken. For example,
        /// "003" and "00305".
        /// </summary>
        Dictionary<string, bool> kczw = new Dictionary<string, bool>();

        /// <summary>
        /// Running state of the room being built in bNext2_Click. title holds the ShiCaoKD value,
        /// placecode the ShiCaoSJ value, room the KaoChang, and worktype, paper and Grade the
        /// group's Gzmc, PaperName and GradeName. Being a struct, it is copied into each AddKcRoom
        /// call, so the loop can go on changing r afterwards.
        /// </summary>
        struct ROOM
        {
            public string title;
            public string placecode;
            public string room;
            public int personnum;
            public string worktype;
            public string paper;
            public string Grade;
        }
        public AssignSCExamroom()
        {
            InitializeComponent();
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {
            // Returns silently unless all three pickers show text and one of the two modes is
            // chosen.
            if (cGrade.Text == "" || cTitle.Text == "" || cExamplaceCode.Text == "") return;
            if (!rAdd.Checked && !rNew.Checked) return;
            grade = cGrade.Text;
            title = cTitle.Text;
            kd = cExamplaceCode.Text;
            cmd.Parameters.Clear();
            // The left joins attach the paper set for the person's work type and exam, so people
            // with no paper still appear, with a null PaperName.
            cmd.CommandText="select i.BianHao,t.Xgz,g.GradeCode,i.AllCode,i.ShiCaoKD,i.ShiCaoSJ,"+
                                          "i.XingMing,PaperName,t.Gzmc,g.GradeName "+
                                          "from ExamNo e inner join "+
                                              "(Grade g inner join "+
                                                  "(GongZhong t inner join "+
                                                      "(Information i left join "+
                                                          "(PaperforWorktype w left join PaperUnify p "+
                                                            "on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode))"+
                                                        "on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode))"+
                                                   "on i.BaoKaoGZCode=t.Xgz) "+
                                               "on g.GradeCode=i.BaoKaoJBCode) "+
                                            "on e.ExamNoCode=i.ExamNoCode "+
                                           "where i.ShiCaoKD=? and i.ShiCaoSJ=? and e.ExamNoName=?";
            // Added in the order of the ? markers: ShiCaoKD, ShiCaoSJ, then ExamNoName.
            cmd.Parameters.AddWithValue("?", title);
            cmd.Parameters.AddWithValue("?", kd);
            cmd.Parameters.AddWithValue("?", grade);
            // Continuing keeps only people who have no room yet. The filter is appended before the
            // ORDER BY so the SQL stays well formed.
            if (rAdd.Checked) cmd.CommandText += " and (ShiCaoKC is null or ShiCaoKC='')";

            // The sort decides who can share a room, because bNext2_Click cuts this order into
            // consecutive runs. RandomNum, the last key, orders people within a group.
            switch (assignStyle)
            {
                case 1: cmd.CommandText += " order by p.PaperName,t.Gzmc,g.GradeCode,i.RandomNum"; break;
                case 2: cmd.CommandText += " order by g.GradeCode,i.PeiXunDian,p.PaperName,t.Gzmc,i.RandomNum"; break;
                case 3: cmd.CommandText += " order by t.Gzmc,g.GradeCode,i.RandomNum"; break;
            }
            // Clear drops rows only, so columns from an earlier Fill stay in the table.
            infoTable.Clear();
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
            // The code columns stay in infoTable for later steps, because BianHao keys the save
            // and the others feed bMakeZkzh_Click. They are only hidden from view.
            dataGridView1.Columns["BianHao"].Visible = false;
            dataGridView1.Columns["Xgz"].Visible = false;
            dataGridView1.Columns["GradeCode"].Visible = false;
            dataGridView1.Columns["AllCode"].Visible = false;
            dataGridView1.Columns["ShiCaoKD"].HeaderText = "实操考点";
            dataGridView1.Columns["ShiCaoSJ"].HeaderText = "考试时间";
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["PaperName"].Visible = false;
            dataGridView1.Columns["Gzmc"].HeaderText = "申报工种";
            dataGridView1.Columns["GradeName"].HeaderText = "申报级别";
            tPersonNum.Text = infoTable.Rows.Count.ToString();
            // Unlocks step two and moves to it; tabPage2_Enter would otherwise send the user back.
            nowActivePage = 1;
            tabControl1.SelectTab(tabPage2);
        }

        private void AssignExamroomAsPaper_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            conn = mf.conn;
            // The connection and da.SelectCommand are set before cTitle is bound. Binding can
            // raise cTitle_SelectedIndexChanged, which runs a Fill of its own.
            cmd.Connection = conn;
            cmd.CommandText = "select distinct ShiCaoKD from Information where ShiCaoKD is not null and ShiCaoKD<>'' order by ShiCaoKD";
            DataTable tempTable = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(tempTable);
            // DisplayMember is set before DataSource so that the text the handler reads is already
            // the ShiCaoKD value.
            cTitle.DisplayMember = "ShiCaoKD";
            cTitle.DataSource = tempTable;
            // The binding above may have run cTitle_SelectedIndexChanged, which leaves a parameter
            // on cmd. The exam query takes none.
            cmd.Parameters.Clear();
            cmd.CommandText = "select * from ExamNo order by ExamNoCode";
            DataTable tempTable2 = new DataTable();

            da.Fill(tempTable2);
            cGrade.DataSource = tempTable2;
            cGrade.DisplayMember = "ExamNoName";
            nowActivePage = 0;
        }

        /// <summary>
        /// Refills the session picker with the distinct ShiCaoSJ values of the site now shown in
        /// cTitle, so only sessions that exist for that site can be chosen.
        /// </summary>
        private void cTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmd.Parameters.Clear();
            cmd.CommandText = "select distinct ShiCaoSJ from Information where ShiCaoKD=?";
            cmd.Parameters.AddWithValue("?", cTitle.Text);
            DataTable tempTable = new DataTable();
            tempTable.Clear();
            da.Fill(tempTable);
            cExamplaceCode.DataSource = tempTable;
            cExamplaceCode.DisplayMember = "ShiCaoSJ";
        }

        private void tabPage2_Enter(object sender, EventArgs e)
        {
            // Entering this tab out of turn jumps back to the page in nowActivePage, so the tabs
            // can only be reached through the step buttons.
            if (nowActivePage != 1) tabControl1.SelectedIndex = nowActivePage;
        }

        private void tabPage1_Enter(object sender, EventArgs e)
        {
            // Same guard as tabPage2_Enter, for the first tab.
            if (nowActivePage != 0) tabControl1.SelectedIndex = nowActivePage;
        }

        /// <summary>
        /// Builds the room list. It first loads kcTable's columns and, when continuing, the rooms
        /// already saved. It then walks infoTable in order, counting the people of the current
        /// group and closing a room at 30 people or when the group changes.
        /// </summary>
        private void bNext2_Click(object sender, EventArgs e)
        {
            // Nothing to arrange; this also protects the Rows[0] reads below.
            if (infoTable.Rows.Count == 0) return;
            ROOM r;
            // Row 0 seeds the running room, so the first person matches the current group.
            r.title = infoTable.Rows[0]["ShiCaoKD"].ToString();
            r.placecode = infoTable.Rows[0]["ShiCaoSJ"].ToString();

            cmd.Parameters.Clear();
            // When continuing, saved rooms are grouped from ShiCaoKC and marked flag true, so they
            // show greyed and locked. The parameters follow the order e.ExamNoName, i.ShiCaoKD,
            // i.ShiCaoSJ, which differs from the order in bConfirm_Click.
            if (rAdd.Checked)
            {
                switch (assignStyle)
                {
                    case 1: 
                        cmd.CommandText = "select i.ShiCaoKD,i.ShiCaoSJ,i.ShiCaoKC as KaoChang,p.PaperName,t.Gzmc," +
                                                    "count(*) as PersonNum,true as flag " +
                                                    "from ExamNo e inner join "+
                                                    "(Grade g inner join "+
                                                      "(GongZhong t inner join "+
                                                          "(Information i left join "+
                                                              "(PaperforWorktype w left join PaperUnify p "+
                                                                "on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) "+
                                                            "on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) "+
                                                        "on i.BaoKaoGZCode=t.Xgz) "+
                                                    "on g.GradeCode=i.BaoKaoJBCode) "+
                                                "on e.ExamNoCode=i.ExamNoCode "+
                                                    "where e.ExamNoName=? and i.ShiCaoKD=? and i.ShiCaoSJ=? and ShiCaoKC is not null and ShiCaoKC<>'' " +
                                           "group by i.ShiCaoKD,i.ShiCaoSJ,i.ShiCaoKC,p.PaperName,t.Gzmc "+
                                           "order by i.ShiCaoKD,i.ShiCaoSJ,i.ShiCaoKC,p.PaperName,t.Gzmc";
                            break;
                    case 2: cmd.CommandText = "select i.ShiCaoKD,i.ShiCaoSJ,i.ShiCaoKC as KaoChang,g.GradeName,count(*) as PersonNum,true as flag "+
                                                    "from ExamNo e inner join  "+
                                                   "(Grade g inner join  "+
                                                       "(GongZhong t inner join  "+
                                                           "(Information i left join "+
                                                               "(PaperforWorktype w left join PaperUnify p "+
                                                                 "on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) "+
                                                            "on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) "+
                                                        "on i.BaoKaoGZCode=t.Xgz) "+
                                                    "on g.GradeCode=i.BaoKaoJBCode)  "+
                                                "on e.ExamNoCode=i.ExamNoCode "+
                                                    "where e.ExamNoName=? and i.ShiCaoKD=? and i.ShiCaoSJ=? and ShiCaoKC is not null and ShiCaoKC<>'' "+
                                           "group by i.ShiCaoKD,i.ShiCaoSJ,i.ShiCaoKC,g.GradeName "+
                                           "order by i.ShiCaoKD,i.ShiCaoSJ,i.ShiCaoKC,g.GradeName";
                            break;
                    case 3: cmd.CommandText = "select i.ShiCaoKD,i.ShiCaoSJ,i.ShiCaoKC as KaoChang,t.Gzmc,g.GradeName,g.GradeCode,count(*) as PersonNum,true as flag " +
                                                    "from ExamNo e inner join  "+
                                                   "(Grade g inner join  "+
                                                       "(GongZhong t inner join  "+
                                                           "(Information i left join "+
                                                               "(PaperforWorktype w left join PaperUnify p  "+
                                                                  "on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) "+
                                                            "on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) "+
                                                        "on i.BaoKaoGZCode=t.Xgz) "+
                                                    "on g.GradeCode=i.BaoKaoJBCode) "+
                                                "on e.ExamNoCode=i.ExamNoCode "+
                                                   "where e.ExamNoName=? and i.ShiCaoKD=? and i.ShiCaoSJ=? and ShiCaoKC is not null and ShiCaoKC<>'' "+
                                           "group by i.ShiCaoKD,i.ShiCaoSJ,i.ShiCaoKC,t.Gzmc,g.GradeName,g.GradeCode "+
                                           "order by i.ShiCaoKD,i.ShiCaoSJ,i.ShiCaoKC,t.Gzmc,g.GradeCode ";
                            break;
                }
                cmd.Parameters.AddWithValue("?", grade);
                cmd.Parameters.AddWithValue("?", title);
                cmd.Parameters.AddWithValue("?", kd);
                // New rooms start blank here. The user must type a room number in step three,
                // because CheckKcPersonNum refuses a blank one.
                r.room = "";
            }
            else
            {
                // When arranging anew, the query filters on an empty BianHao and takes KaoChang
                // straight from Information. It runs with no parameters and gives kcTable its
                // columns, which AddKcRoom then fills.
                switch (assignStyle)
                {
                    case 1: cmd.CommandText = string.Format("select i.ShiCaoKD,i.ShiCaoSJ,i.KaoChang,p.PaperName,t.Gzmc,"+
                                                    "count(*) as PersonNum,true as flag "+
                                                    "from Grade g inner join  "+
                                                  "(GongZhong t inner join  "+
                                                      "(Information i left join "+
                                                      "(PaperforWorktype w left join PaperUnify p "+
                                                       "on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) "+
                                                    "on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) "+
                                                    "on i.BaoKaoGZCode=t.Xgz) "+
                                                "on g.GradeCode=i.BaoKaoJBCode "+
                                                    "where i.BianHao=''  " +
                                           "group by i.ShiCaoKD,i.ShiCaoSJ,i.KaoChang,p.PaperName,t.Gzmc "+
                                           "order by i.ShiCaoKD,i.ShiCaoSJ,i.KaoChang,p.PaperName,t.Gzmc");
                            break;
                    case 2: cmd.CommandText = string.Format("select i.ShiCaoKD,i.ShiCaoSJ,i.KaoChang,g.GradeName,count(*) as PersonNum,true as flag  " +
                                                    "from Grade g inner join  "+
                                                  "(GongZhong t inner join  "+
                                                      "(Information i left join "+
                                                       "(PaperforWorktype w left join PaperUnify p "+
                                                         "on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) "+
                                                      "on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode))  "+
                                                 "on i.BaoKaoGZCode=t.Xgz) "+
                                               "on g.GradeCode=i.BaoKaoJBCode  "+
                                                    "where i.BianHao=''  " +
                                           "group by i.ShiCaoKD,i.ShiCaoSJ,i.KaoChang,g.GradeName "+
                                           "order by i.ShiCaoKD,i.ShiCaoSJ,i.KaoChang,g.GradeName ");
                            break;
                    case 3: cmd.CommandText = string.Format("select i.ShiCaoKD,i.ShiCaoSJ,i.KaoChang,t.Gzmc,g.GradeName,g.GradeCode,count(*) as PersonNum,true as flag  " +
                                                    "from Grade g inner join  "+
                                                  "(GongZhong t inner join  "+
                                                      "(Information i left join "+
                                                        "(PaperforWorktype w left join PaperUnify p  "+
                                                         "on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) "+
                                                     "on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) "+
                                                  "on i.BaoKaoGZCode=t.Xgz) "+
                                               "on g.GradeCode=i.BaoKaoJBCode "+
                                                    "where i.BianHao=''  " +
                                           "group by i.ShiCaoKD,i.ShiCaoSJ,i.KaoChang,t.Gzmc,g.GradeName,g.GradeCode "+
                                           "order by i.ShiCaoKD,i.ShiCaoSJ,i.KaoChang,t.Gzmc,g.GradeCode ");
                            break;
                }
                // Numbering starts at 001 and goes up by one for each room closed.
                r.room = "001";
            }
            // Fill appends rows; kcTable is not cleared here.
            da.Fill(kcTable);

            // personnum starts at zero even though row 0 seeds the group, because the loop counts
            // row 0 itself on its first pass.
            r.personnum = 0;
            r.worktype = infoTable.Rows[0]["Gzmc"].ToString();
            r.paper = infoTable.Rows[0]["PaperName"].ToString();
            r.Grade = infoTable.Rows[0]["GradeName"].ToString();
            switch (assignStyle)
            {
                // Style 1: a group is one PaperName. People without a paper (an empty PaperName)
                // are split further by Gzmc.
                case 1:
                    foreach (DataRow row in infoTable.Rows)
                    {
                        if (row["PaperName"].ToString() == r.paper)
                        {
                            if (row["PaperName"].ToString() == "")
                            {
                                // With no paper, the work type decides whether this person stays
                                // in the open room.
                                if (row["Gzmc"].ToString() == r.worktype)
                                {
                                    r.personnum++;
                                    // A room closes at its 30th person. When arranging anew, the
                                    // next number is computed, so "001" becomes "002"; when
                                    // continuing, it resets to blank.
                                    if (r.personnum == 30)
                                    {
                                        AddKcRoom(r);
                                        if (rNew.Checked) r.room = (Convert.ToInt32(r.room) + 1).ToString().PadLeft(3, '0');
                                        else r.room = "";
                                        r.personnum = 0;
                                    }
                                }
                                else
                                {
                                    // A change of work type closes the open room if anyone is in
                                    // it, then opens a new one for this row, which is counted at
                                    // once.
                                    if (r.personnum != 0)
                                    {
                                        AddKcRoom(r);
                                        if (rNew.Checked) r.room = (Convert.ToInt32(r.room) + 1).ToString().PadLeft(3, '0');
                                        else r.room = "";
                                        r.personnum = 0;
                                    }
                                    r.title = row["ShiCaoKD"].ToString();
                                    r.placecode = row["ShiCaoSJ"].ToString();
                                    r.personnum++;
                                    r.worktype = row["Gzmc"].ToString();
                                    r.paper = row["PaperName"].ToString();
                                }
                            }
                            else
                            {
                                r.personnum++;
                                if (r.personnum == 30)
                                {
                                    AddKcRoom(r);
                                    if (rNew.Checked) r.room = (Convert.ToInt32(r.room) + 1).ToString().PadLeft(3, '0');
                                    else r.room = "";
                                    r.personnum = 0;
                                }
                            }
                        }
                        else
                        {
                            // A different paper closes the open room if anyone is in it, and this
                            // row starts the next room.
                            if (r.personnum != 0)
                            {
                                AddKcRoom(r);
                                if (rNew.Checked) r.room = (Convert.ToInt32(r.room) + 1).ToString().PadLeft(3, '0');
                                else r.room = "";
                                r.personnum = 0;
                            }
                            r.title = row["ShiCaoKD"].ToString();
                            r.placecode = row["ShiCaoSJ"].ToString();
                            r.personnum++;
                            r.worktype = row["Gzmc"].ToString();
                            r.paper = row["PaperName"].ToString();
                        }
                    }
                    break;
                // Style 2 splits rooms on GradeName and at 30 people. For example, 65 people of
                // one grade followed by 10 of another give rooms of 30, 30, 5 and 10, numbered 001
                // to 004 when arranging anew.
                case 2:
                    foreach (DataRow row in infoTable.Rows)
                    {
                        if (row["GradeName"].ToString() == r.Grade)
                        {
                            r.personnum++;
                            if (r.personnum == 30)
                            {
                                AddKcRoom(r);
                                if (rNew.Checked) r.room = (Convert.ToInt32(r.room) + 1).ToString().PadLeft(3, '0');
                                else r.room = "";
                                r.personnum = 0;
                            }
                        }
                        else
                        {
                            if (r.personnum != 0)
                            {
                                AddKcRoom(r);
                                if (rNew.Checked) r.room = (Convert.ToInt32(r.room) + 1).ToString().PadLeft(3, '0');
                                else r.room = "";
                                r.personnum = 0;
                            }
                            r.title = row["ShiCaoKD"].ToString();
                            r.placecode = row["ShiCaoSJ"].ToString();
                            r.personnum++;
                            r.worktype = row["Gzmc"].ToString();
                            r.paper = row["PaperName"].ToString();
                            r.Grade = row["GradeName"].ToString();
                        }
                    }
                    break;
                // Style 3 keeps a person in the open room only if both GradeName and Gzmc match.
                case 3:
                    foreach (DataRow row in infoTable.Rows)
                    {
                        if (row["GradeName"].ToString() == r.Grade && row["Gzmc"].ToString() == r.worktype)
                        {
                            r.personnum++;
                            if (r.personnum == 30)
                            {
                                AddKcRoom(r);
                                if (rNew.Checked) r.room = (Convert.ToInt32(r.room) + 1).ToString().PadLeft(3, '0');
                                else r.room = "";
                                r.personnum = 0;
                            }
                        }
                        else
                        {
                            if (r.personnum != 0)
                            {
                                AddKcRoom(r);
                                if (rNew.Checked) r.room = (Convert.ToInt32(r.room) + 1).ToString().PadLeft(3, '0');
                                else r.room = "";
                                r.personnum = 0;
                            }
                            r.title = row["ShiCaoKD"].ToString();
                            r.placecode = row["ShiCaoSJ"].ToString();
                            r.personnum++;
                            r.worktype = row["Gzmc"].ToString();
                            r.paper = row["PaperName"].ToString();
                            r.Grade = row["GradeName"].ToString();
                        }
                    }
                    break;
            }
            // The last room is still open after the loop and would be lost without this step.
            if (r.personnum != 0) AddKcRoom(r);
            
            dataGridView2.DataSource = kcTable;
            switch (assignStyle)
            {
                case 1: dataGridView2.Columns["PaperName"].HeaderText = "所用试卷";
                    dataGridView2.Columns["Gzmc"].HeaderText = "申报工种";break;
                case 2: dataGridView2.Columns["GradeName"].HeaderText = "申报级别"; break;
                case 3: 
                    dataGridView2.Columns["GradeCode"].Visible = false;dataGridView2.Columns["Gzmc"].HeaderText = "申报工种";
                    dataGridView2.Columns["GradeName"].HeaderText = "申报级别"; 
                    break;
            }
            dataGridView2.Columns["ShiCaoKD"].HeaderText = "实操考点";
            dataGridView2.Columns["ShiCaoSJ"].HeaderText = "考试时间";
            dataGridView2.Columns["KaoChang"].HeaderText = "考场";            
            dataGridView2.Columns["PersonNum"].HeaderText = "人数";
            nowActivePage = 2;
            tabControl1.SelectTab(tabPage3);
        }

        /// <summary>
        /// Appends one computed room to kcTable with flag false, so it stays editable in step
        /// three. Only the columns that the current assignStyle's query created are set, because
        /// the others do not exist in kcTable.
        /// </summary>
        private void AddKcRoom(ROOM room)
        {
            DataRow r = kcTable.NewRow();
            r["ShiCaoKD"] = room.title;
            r["ShiCaoSJ"] = room.placecode;
            r["KaoChang"] = room.room;
            switch (assignStyle)
            {
                case 1: r["PaperName"] = room.paper; r["Gzmc"] = room.worktype; break;
                case 2: r["GradeName"] = room.Grade; break;
                case 3: r["Gzmc"] = room.worktype; r["GradeName"] = room.Grade; break;
            }
            r["PersonNum"] = room.personnum;
            r["flag"] = false;
            kcTable.Rows.Add(r);
        }

        /// <summary>
        /// Locks every visible column except KaoChang, so the only change the user can make is to
        /// renumber rooms, for example giving two small rooms the same number to merge them. Rows
        /// loaded from the database (flag true) are greyed and locked entirely.
        /// </summary>
        private void dataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dataGridView2.Columns["ShiCaoKD"].ReadOnly = true;
            dataGridView2.Columns["ShiCaoSJ"].ReadOnly = true;
            switch (assignStyle)
            {
                case 1: dataGridView2.Columns["PaperName"].ReadOnly = true;
                    dataGridView2.Columns["Gzmc"].ReadOnly = true;
                    break;
                case 2: dataGridView2.Columns["GradeName"].ReadOnly = true;
                    break;
                case 3: dataGridView2.Columns["Gzmc"].ReadOnly = true; 
                    dataGridView2.Columns["GradeName"].ReadOnly = true;
                    break;
            }
            dataGridView2.Columns["PersonNum"].ReadOnly = true;
            dataGridView2.Columns["flag"].Visible = false;
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                if (Convert.ToBoolean(row.Cells["flag"].Value))
                {
                    row.DefaultCellStyle.BackColor = Color.Gray;
                    row.ReadOnly = true;
                }
            }
        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            // Sorts only the grid's view. The order of kcTable.Rows is unchanged, and
            // bCombineKc_Click depends on that order.
            dataGridView2.Sort(dataGridView2.Columns["KaoChang"], System.ComponentModel.ListSortDirection.Ascending);
        }

        private void bCombineKc_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count == 0) return;
            // CheckKcPersonNum shows its own message before refusing.
            if (!CheckKcPersonNum()) return;
            // rowIndex walks infoTable. The computed rows of kcTable were made from consecutive
            // runs of infoTable in the same order, so handing out PersonNum seats per room row
            // keeps the two tables in step.
            int rowIndex = 0;
            DataColumn cKc = new DataColumn();
            cKc.ColumnName = "KaoChang";
            cKc.DataType = Type.GetType("System.String");
            infoTable.Columns.Add(cKc);
            DataColumn cZw = new DataColumn();
            cZw.ColumnName = "ZuoHao";
            cZw.DataType = Type.GetType("System.String");
            infoTable.Columns.Add(cZw);
            string tempKc;
            foreach (DataRow row in kcTable.Rows)
            {
                // Rooms saved earlier hold people who are not in infoTable, so they take no part
                // in seating.
                if (rAdd.Checked && Convert.ToBoolean(row["flag"])) continue;
                tempKc = row["KaoChang"].ToString().Trim();
                // The first time a room number is seen, its saved seats are marked taken. Later
                // rows merged into the same room reuse those marks, so seats are not handed out
                // twice.
                if (!kczw.ContainsKey(tempKc)) kczw[tempKc] = false;
                if (!kczw[tempKc])
                {
                    kczw[tempKc] = true;
                    GetKcZw(tempKc);
                }
                // Seats 01 to 30 are tried in order, and free ones are handed out until this row's
                // PersonNum people are seated. For example, continuing into room "003" with saved
                // seats 01 and 02, a row of 3 people gets seats 03, 04 and 05.
                for (int j = 1, personIndex = 0; j < 31 && personIndex < Convert.ToInt32(row["PersonNum"]); j++)
                {
                    string S = j.ToString().PadLeft(2, '0');

                    if (!kczw.ContainsKey(tempKc + S)) kczw[tempKc + S] = false;
                    if (!kczw[tempKc + S])
                    {
                        kczw[tempKc + S] = true;
                        infoTable.Rows[rowIndex]["KaoChang"] = tempKc;
                        infoTable.Rows[rowIndex]["ZuoHao"] = S;
                        rowIndex++;
                        personIndex++;
                    }
                }
            }

            // KaoHao is added empty and hidden; bMakeZkzh_Click fills it.
            DataColumn cKh = new DataColumn();
            cKh.ColumnName = "KaoHao";
            cKh.DataType = Type.GetType("System.String");
            infoTable.Columns.Add(cKh);
            dataGridView3.DataSource = infoTable;
            dataGridView3.Columns["BianHao"].Visible = false;
            dataGridView3.Columns["Xgz"].Visible = false;
            dataGridView3.Columns["GradeCode"].Visible = false;
            dataGridView3.Columns["AllCode"].Visible = false;
            switch (assignStyle)
            {
                case 1:
                case 3: dataGridView3.Columns["GradeName"].Visible = false; break;
                case 2: dataGridView3.Columns["Gzmc"].Visible = false;
                    dataGridView3.Columns["PaperName"].Visible = false;
                    dataGridView3.Columns["GradeName"].HeaderText = "申报级别";
                    break;
            }
            dataGridView3.Columns["ShiCaoKD"].HeaderText = "编排标题";
            dataGridView3.Columns["ShiCaoSJ"].HeaderText = "考点代码";
            dataGridView3.Columns["XingMing"].HeaderText = "姓名";
            dataGridView3.Columns["PaperName"].HeaderText = "所用试卷";
            dataGridView3.Columns["Gzmc"].HeaderText = "申报工种";
            dataGridView3.Columns["KaoChang"].HeaderText = "考场";
            dataGridView3.Columns["ZuoHao"].HeaderText = "座号";
            dataGridView3.Columns["KaoHao"].Visible = false;
            // Unlocks the last step and moves to it.
            nowActivePage = 3;
            tabControl1.SelectTab(tabPage4);
        }

        /// <summary>
        /// Marks the seats already saved in room tempKc, for the current exam, site and session, as
        /// taken in kczw. When arranging anew it returns at once, because every selected person is
        /// then seated afresh.
        /// </summary>
        private void GetKcZw(string tempKc)
        {
            if (rNew.Checked) return;
            DataTable dt = new DataTable();
            cmd.Parameters.Clear();
            cmd.CommandText = "select ShiCaoZH as ZuoHao from Information,ExamNo "+
                                            "where Information.ExamNoCode=ExamNo.ExamNoCode and ShiCaoKD=? and ShiCaoSJ=? and ShiCaoKC=? and ExamNoName=? order by ShiCaoZH";
            // Added in marker order: ShiCaoKD, ShiCaoSJ, ShiCaoKC, ExamNoName.
            cmd.Parameters.AddWithValue("?", title);
            cmd.Parameters.AddWithValue("?", kd);
            cmd.Parameters.AddWithValue("?", tempKc);
            cmd.Parameters.AddWithValue("?", grade);
            da.Fill(dt);
            foreach (DataRow row in dt.Rows)
            {
                // The key is the room plus the saved ShiCaoZH text. It matches the keys in
                // bCombineKc_Click only when the saved seat is a two-digit string, as bSave_Click
                // writes it.
                kczw[tempKc + row["ZuoHao"]] = true;
            }
        }

        /// <summary>
        /// Sorts the grid by KaoChang and sums PersonNum over each run of equal room numbers. It
        /// refuses if the first room is blank or any room goes over 30 people. A blank value sorts
        /// ahead of any number, so checking row 0 catches blank rooms. Saved rooms in the grid are
        /// counted too, so people added to an existing room are checked against those already
        /// seated. For example, rows "001" with 20 and "001" with 12 sum to 32 and are refused.
        /// </summary>
        private bool CheckKcPersonNum()
        {
            dataGridView2.Sort(dataGridView2.Columns["KaoChang"], System.ComponentModel.ListSortDirection.Ascending);
            string tempKc = dataGridView2.Rows[0].Cells["KaoChang"].Value.ToString().Trim();
            if (tempKc == "")
            {
                MessageBox.Show(string.Format("考场不能空"));
                return false;
            }
            int personNum = 0;
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                if (row.Cells["KaoChang"].Value.ToString().Trim() == tempKc)
                {
                    personNum += Convert.ToInt32(row.Cells["PersonNum"].Value);
                    if (personNum > 30)
                    {
                        MessageBox.Show(string.Format("考场{0}的人数多于30人，请核对", tempKc));
                        return false;
                    }
                }
                else
                {
                    // A new room number restarts the sum with this row's count.
                    tempKc = row.Cells["KaoChang"].Value.ToString().Trim();
                    personNum = Convert.ToInt32(row.Cells["PersonNum"].Value);
                }
            }
            return true;
        }
        /// <summary>
        /// Builds each person's KaoHao by joining the first five characters of AllCode with Xgz,
        /// GradeCode, KaoDian, KaoChang and ZuoHao. Substring throws if AllCode has fewer than five
        /// characters. KaoHao stays in infoTable only, because bSave_Click does not write it.
        /// </summary>
        private void bMakeZkzh_Click(object sender, EventArgs e)
        {
            string s;
            foreach (DataRow row in infoTable.Rows)
            {
                s = row["AllCode"].ToString().Substring(0, 5) +
                    row["Xgz"].ToString() +
                    row["GradeCode"].ToString() +
                    row["KaoDian"].ToString() +
                    row["KaoChang"].ToString() + 
                    row["ZuoHao"].ToString();
                row["KaoHao"] = s;
            }
        }

        /// <summary>
        /// Runs one update with no WHERE clause, so every row of Information gets an empty KaoChang
        /// and ZuoHao and ExamNoCode 1. The button is disabled around the synchronous call; if the
        /// call throws, the re-enable line is not reached.
        /// </summary>
        private void bEditDatabase_Click(object sender, EventArgs e)
        {
            bEditDatabase.Enabled = false;
            cmd.Parameters.Clear();
            cmd.CommandText = "update Information set KaoChang='',ZuoHao='',ExamNoCode=1";
            cmd.ExecuteNonQuery();
            bEditDatabase.Enabled = true;
        }

        private void tabPage3_Enter(object sender, EventArgs e)
        {
            if(nowActivePage != 2) tabControl1.SelectedIndex = nowActivePage;
        }

        private void tabPage4_Enter(object sender, EventArgs e)
        {
            if (nowActivePage != 3) tabControl1.SelectedIndex = nowActivePage;
        }

        /// <summary>
        /// Writes each person's KaoChang and ZuoHao back to ShiCaoKC and ShiCaoZH, matched by
        /// BianHao. A person left without a seat holds DBNull, which ToString turns into an empty
        /// string. Each row is its own command with no transaction, so a failure partway through
        /// leaves the earlier rows saved.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            bSave.Enabled = false;
            foreach (DataRow row in infoTable.Rows)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "update Information set ShiCaoKC=?,ShiCaoZH=? where BianHao=?";
                cmd.Parameters.AddWithValue("?", row["KaoChang"].ToString());
                cmd.Parameters.AddWithValue("?", row["ZuoHao"].ToString());
                cmd.Parameters.AddWithValue("?", row["BianHao"].ToString());
                cmd.ExecuteNonQuery();
            }
            bSave.Enabled = true;
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Clears the saved rooms and seats of everyone at the chosen site, session and exam, using
        /// a multi-table UPDATE joined through ExamNoCode. Unlike bConfirm_Click, it needs no mode
        /// selected. It overwrites grade, title and kd, which the later steps read.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            bDelete.Enabled = false;
            if (cGrade.Text == "" || cTitle.Text == "" || cExamplaceCode.Text == "")
            {
                bDelete.Enabled = true;
                return;
            }
            grade = cGrade.Text;
            title = cTitle.Text;
            kd = cExamplaceCode.Text;
            cmd.Parameters.Clear();
            cmd.CommandText = "update Information i,ExamNo e set ShiCaoKC='',ShiCaoZH='' " +
                                            "where i.ShiCaoKD=? and i.ShiCaoSJ=? and e.ExamNoName=? and e.ExamNoCode=i.ExamNoCode";
            // Added in marker order: ShiCaoKD, ShiCaoSJ, then ExamNoName.
            cmd.Parameters.AddWithValue("?", title);
            cmd.Parameters.AddWithValue("?", kd);
            cmd.Parameters.AddWithValue("?", grade);
            cmd.ExecuteNonQuery();
            bDelete.Enabled = true;
        }
    }
}
