/*
 * Drives a four-step wizard that assigns people to exam rooms and seats and then builds their exam
 * numbers. On the first tab, the combo boxes choose a title, a site code and an ExamNo name, and
 * bConfirm_Click loads the matching people into infoTable. bNext2_Click groups those people into
 * rooms of at most 30 and lists the rooms in kcTable, where the user can edit room names to merge
 * groups. bCombineKc_Click then writes a room and a seat onto each infoTable row, bMakeZkzh_Click
 * builds the exam number string, and bSave_Click writes all three values back. Every query shares
 * one OleDbCommand and one adapter, and nowActivePage keeps the user on the current step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class AssignExamroomAsPaper : Form
    {
        /// <summary>
        /// The owning MainForm, set in the Load handler. Its connection is the only database link
        /// this form uses.
        /// </summary>
        private MainForm mf;

        /// <summary>
        /// Borrowed from MainForm, not created here. ExecuteNonQuery needs it to be open already,
        /// while the adapter's Fill opens a closed connection and closes it again.
        /// </summary>
        private OleDbConnection conn;
        /// <summary>
        /// The single command behind every query and update in the form. Each caller must set
        /// CommandText and then rebind parameters through SetParameters before it runs.
        /// </summary>
        private OleDbCommand cmd = new OleDbCommand();
        private OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// One row per person taking part, keyed on BianHao once bConfirm_Click has filled it. The
        /// later steps add or fill KaoChang, ZuoHao and KaoHao on these rows.
        /// </summary>
        private DataTable infoTable = new DataTable();
        /// <summary>
        /// One row per room group shown on the merge tab. The Fill calls supply its columns, and
        /// AddKcRoom appends the rows built from infoTable.
        /// </summary>
        private DataTable kcTable = new DataTable();

        /// <summary>
        /// A working room group: where it is, what it groups by, how many people it holds and, in
        /// edit mode, which people they are.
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
            /// <summary>
            /// BianHao values of the group's members, filled only by EditRoom. The bNext2_Click
            /// path leaves it null.
            /// </summary>
            public string[] person;
            /// <summary>
            /// This group's own index in eRoom. It is copied into kcTable's Hang column so that
            /// bCombineKc_Click can find the member list again.
            /// </summary>
            public int Hang;
        }
        /// <summary>
        /// Fixed at 1000 groups. If EditRoom finds more groups than that, indexing past the end
        /// throws IndexOutOfRangeException.
        /// </summary>
        ROOM[] eRoom = new ROOM[1000];
        /// <summary>
        /// Set from cGrade, whose items are ExamNo rows shown by ExamNoName, so this holds an
        /// ExamNoName rather than a grade code. It, title and kd are captured at confirm time, so
        /// later changes to the combo boxes do not affect the queries of a run.
        /// </summary>
        private string grade;
        private string title;
        private string kd;
        /// <summary>
        /// Public and set from outside this file. The values 1, 2 and 3 choose how people are
        /// ordered and grouped into rooms. Any other value adds no ORDER BY and runs no grouping
        /// loop.
        /// </summary>
        public int assignStyle;
        /// <summary>
        /// Tab index of the current wizard step, from 0 to 3. Each tab's Enter handler reads it.
        /// </summary>
        private int nowActivePage;

        /// <summary>
        /// Occupancy marks. In the normal path a bare room name means that room's saved seats have
        /// been loaded, and room plus a two-digit seat means that seat is taken. The edit path uses
        /// room plus an unpadded seat number as its key.
        /// </summary>
        Dictionary<string, bool> kczw = new Dictionary<string, bool>();
        public AssignExamroomAsPaper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, so the values must come in the same order as
        /// the question marks in CommandText. Clearing first drops whatever the previous query left
        /// behind.
        /// </summary>
        private void SetParameters(params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value);
            }
        }

        /// <summary>
        /// Step 1. Loads everyone matching the chosen title, site and ExamNo name into infoTable
        /// and shows them on the second tab. Nothing happens unless all three combo boxes have a
        /// value and one mode is picked.
        /// </summary>
        private void bConfirm_Click(object sender, EventArgs e)
        {
            if (cGrade.Text == "" || cTitle.Text == "" || cExamplaceCode.Text == "")
                return;
            // One of new, continue or edit must be chosen, since every later step branches on
            // these radio buttons.
            if (!rAdd.Checked && !rNew.Checked && !rEdit.Checked)
                return;
            grade = cGrade.Text;
            title = cTitle.Text;
            kd = cExamplaceCode.Text;

            cmd.CommandText = "select i.BianHao,t.Xgz,g.GradeCode,i.AllCode," +
                        "i.BiaoTi,i.KaoDian,i.XingMing," +
                        "p.PaperName,t.Gzmc,g.GradeName from ExamNo e inner join (Grade g inner join " +
                        "(GongZhong t inner join (Information i left join (PaperforWorktype w left join " +
                        "PaperUnify p on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) on " +
                        "(i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=t.Xgz) " +
                        "on g.GradeCode=i.BaoKaoJBCode) on e.ExamNoCode=i.ExamNoCode where " +
                        "i.BiaoTi=? and i.KaoDian=? and e.ExamNoName=?";
            // Bound in the order of the WHERE clause: BiaoTi, KaoDian, ExamNoName.
            SetParameters(title, kd, grade);
            // In continue mode only people without a saved exam number are loaded, so earlier
            // assignments are left in place.
            if (rAdd.Checked)
                cmd.CommandText += " and (KaoHao is null or KaoHao='')";
            // The ORDER BY decides which people end up next to each other, and bNext2_Click cuts
            // rooms wherever the grouping key changes along that order. Styles 1 and 3 use the
            // same ordering.
            switch (assignStyle)
            {
                case 1:
                    cmd.CommandText += " order by i.PeiXunDian,p.PaperName,t.Gzmc,g.GradeCode," +
                        "i.RandomNum";
                    break;
                case 2:
                    cmd.CommandText += " order by g.GradeCode,i.PeiXunDian,p.PaperName,t.Gzmc," +
                        "i.RandomNum";
                    break;
                case 3:
                    cmd.CommandText += " order by i.PeiXunDian,p.PaperName,t.Gzmc,g.GradeCode," +
                        "i.RandomNum";
                    break;
            }
            // Edit mode replaces the whole query with one that also returns the saved KaoChang and
            // ZuoHao and sorts by room and seat. Its placeholders are in the same order, so the
            // parameters bound above still apply.
            if (rEdit.Checked)
            {
                cmd.CommandText = "select i.BianHao,t.Xgz,g.GradeCode,i.AllCode,i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao,i.XingMing," +
                        "p.PaperName,t.Gzmc,g.GradeName from ExamNo e inner " +
                        "join (Grade g inner join (GongZhong t inner join (Information i " +
                        "left join (PaperforWorktype w left join PaperUnify p on (w.PaperCode=p.PaperCode " +
                        "and w.ExamNoCode=p.ExamNoCode)) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on " +
                        "i.BaoKaoGZCode=t.Xgz) on g.GradeCode=i.BaoKaoJBCode) on e.ExamNoCode=i.ExamNoCode " +
                        "where i.BiaoTi=? and i.KaoDian=? and e.ExamNoName=? order by i.BiaoTi," +
                        "i.KaoDian,i.KaoChang,i.ZuoHao";
            }
            // Clear removes rows but keeps columns, so a second confirm refills the same schema.
            infoTable.Clear();
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
            // A BianHao primary key lets bCombineKc_Click look people up with Rows.Find.
            infoTable.PrimaryKey = new DataColumn[] { infoTable.Columns["BianHao"] };
            dataGridView1.Columns["BianHao"].Visible = false;
            dataGridView1.Columns["Xgz"].Visible = false;
            dataGridView1.Columns["GradeCode"].Visible = false;
            dataGridView1.Columns["AllCode"].Visible = false;
            dataGridView1.Columns["BiaoTi"].HeaderText = "编排标题";
            dataGridView1.Columns["KaoDian"].HeaderText = "考点代码";
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["PaperName"].HeaderText = "所用试卷";
            dataGridView1.Columns["Gzmc"].HeaderText = "申报工种";
            dataGridView1.Columns["GradeName"].HeaderText = "申报级别";
            // Shows the head count on the second tab. Zero later makes bNext2_Click do nothing.
            tPersonNum.Text = infoTable.Rows.Count.ToString();
            nowActivePage = 1;
            tabControl1.SelectTab(tabPage2);
        }

        /// <summary>
        /// Needs to be shown with a MainForm as Owner, or mf is null and the next line throws. It
        /// fills the title list and the ExamNo list and prepares the room arrays.
        /// </summary>
        private void AssignExamroomAsPaper_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            conn = mf.conn;
            cmd.Connection = conn;

            cmd.CommandText = "select distinct BiaoTi from Information where BiaoTi is not null and BiaoTi<>'' order by BiaoTi";
            DataTable dt = new DataTable();
            // From here on every da.Fill runs whatever the shared command currently holds.
            da.SelectCommand = cmd;
            da.Fill(dt);
            cTitle.DisplayMember = "BiaoTi";
            // Assigning the data source can raise SelectedIndexChanged, which overwrites the
            // command text and binds a title parameter.
            cTitle.DataSource = dt;

            cmd.CommandText="select * from ExamNo order by ExamNoCode";
            // Drops any parameter left on the shared command, such as the title bound by
            // cTitle_SelectedIndexChanged, before the parameterless ExamNo query runs.
            SetParameters();
            DataTable grade = new DataTable();
            da.Fill(grade);
            cGrade.DataSource = grade;
            cGrade.DisplayMember = "ExamNoName";

            nowActivePage = 0;
            // Each room gets 30 slots up front, matching the 30-per-room limit; EditRoom grows
            // them when a group holds more.
            for(int i=0;i<1000;i++)
            {
                eRoom[i].person=new string[30];
            }
               
        }

        /// <summary>
        /// Refills the site-code list with the distinct KaoDian values of the chosen title. The
        /// list is rebuilt every time the title changes.
        /// </summary>
        private void cTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmd.CommandText = "select distinct KaoDian " +
                "from Information where BiaoTi=?";
            SetParameters(cTitle.Text);
            DataTable dt = new DataTable();
            dt.Clear();
            da.Fill(dt);
            cExamplaceCode.DataSource = dt;
            cExamplaceCode.DisplayMember = "KaoDian";
        }

        /// <summary>
        /// Sends the tab control back to the current step when the user clicks a tab other than the
        /// active one, so the steps can only be reached through their buttons.
        /// </summary>
        private void tabPage2_Enter(object sender, EventArgs e)
        {
            if (nowActivePage != 1)
                tabControl1.SelectedIndex = nowActivePage;
        }

        private void tabPage1_Enter(object sender, EventArgs e)
        {
            if (nowActivePage != 0)
                tabControl1.SelectedIndex = nowActivePage;
        }

        /// <summary>
        /// Edit mode only. Rebuilds room groups from the assignments already saved in infoTable,
        /// which bConfirm_Click sorted by room and seat. Each run of consecutive people with the
        /// same KaoChang and Gzmc becomes one eRoom entry and one kcTable row.
        /// </summary>
        private void EditRoom()
        {
            cmd.CommandText = "select i.BiaoTi,i.KaoDian,i.KaoChang,p.PaperName," +
                "t.Gzmc,g.GradeName,count(*) as PersonNum," +
                "false as flag,0 as Hang from ExamNo e inner join (Grade g inner " +
                "join (GongZhong t inner join (Information i left join (PaperforWorktype w left " +
                "join PaperUnify p on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) " +
                "on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=t.Xgz) " +
                "on g.GradeCode=i.BaoKaoJBCode) on " +
                "e.ExamNoCode=i.ExamNoCode where e.ExamNoName=? and " +
                "i.BiaoTi=? and i.KaoDian=? and KaoHao='m' group by i.BiaoTi," +
                "i.KaoDian,i.KaoChang,p.PaperName,t.Gzmc,g.GradeName order by i.BiaoTi," +
                "i.KaoDian,i.KaoChang,p.PaperName,t.Gzmc";
            // Bound in WHERE order: ExamNoName, BiaoTi, KaoDian.
            SetParameters(grade, title, kd);

            // Fill appends to kcTable, which is never cleared here. It also gives the table every
            // column that AddKcRoom may write.
            da.Fill(kcTable);
            // Needs at least one row in infoTable; bNext2_Click returns early when it is empty.
            // eRoom holds 1000 rooms that start with 30 seats each, the arrays created in the Load handler.
            int i = 0;
            eRoom[i].title = infoTable.Rows[0]["BiaoTi"].ToString();
            eRoom[i].placecode = infoTable.Rows[0]["KaoDian"].ToString();
            eRoom[i].room = infoTable.Rows[0]["KaoChang"].ToString();
            eRoom[i].personnum = 0;
            eRoom[i].worktype = infoTable.Rows[0]["Gzmc"].ToString();
            eRoom[i].paper = infoTable.Rows[0]["PaperName"].ToString();
            eRoom[i].Grade = infoTable.Rows[0]["GradeName"].ToString();
            eRoom[i].Hang = i;
            // For example, rows (001,A), (001,A), (001,B) give eRoom[0] two people. The third row
            // closes it and opens eRoom[1] with Hang 1 and one person. When a group fills its
            // array, the array is doubled, so 30 slots grow to 60.
            foreach (DataRow dr in infoTable.Rows)
            {
                if (dr["KaoChang"].ToString() == eRoom[i].room && dr["Gzmc"].ToString() == eRoom[i].worktype)
                {
                    if (eRoom[i].personnum == eRoom[i].person.Length)
                        Array.Resize(ref eRoom[i].person, eRoom[i].person.Length * 2);
                    eRoom[i].person[eRoom[i].personnum] = dr["BianHao"].ToString();
                    eRoom[i].personnum++;
                }
                else
                {
                    // The previous group is finished, so it is written to kcTable before i moves
                    // on to a fresh slot.
                    AddKcRoom(eRoom[i]);
                    i++;
                    eRoom[i].title = dr["BiaoTi"].ToString();
                    eRoom[i].placecode = dr["KaoDian"].ToString();
                    eRoom[i].room = dr["KaoChang"].ToString();
                    eRoom[i].personnum = 0;
                    eRoom[i].worktype = dr["Gzmc"].ToString();
                    eRoom[i].paper = dr["PaperName"].ToString();
                    eRoom[i].Grade = dr["GradeName"].ToString();
                    eRoom[i].person[eRoom[i].personnum] = dr["BianHao"].ToString();
                    eRoom[i].personnum++;
                    eRoom[i].Hang = i;
                }
            }
            // The last group never meets a changed row inside the loop, so it is flushed here.
            AddKcRoom (eRoom[i]);
        }

        /// <summary>
        /// Step 2. Splits infoTable, in its current order, into rooms and lists them on the merge
        /// tab. Edit mode uses EditRoom instead of the grouping loops below.
        /// </summary>
        private void bNext2_Click(object sender, EventArgs e)
        {
            ROOM room;
            // The code below reads infoTable.Rows[0], so an empty table must stop here.
            if (infoTable.Rows.Count == 0)
                return;
            // In edit mode each group already has a room, so only the grid headers are set before
            // moving to the merge tab.
            if (rEdit.Checked)
            {
                EditRoom();
                dataGridView2.DataSource = kcTable;
                switch (assignStyle)
                {
                    case 1:
                        dataGridView2.Columns["PaperName"].HeaderText = "所用试卷";
                        dataGridView2.Columns["Gzmc"].HeaderText = "申报工种";
                        break;
                    case 2:
                        dataGridView2.Columns["GradeName"].HeaderText = "申报级别";
                        break;
                    case 3:
                        dataGridView2.Columns["Gzmc"].HeaderText = "申报工种";
                        dataGridView2.Columns["GradeName"].HeaderText = "申报级别";
                        break;
                }
                dataGridView2.Columns["BiaoTi"].HeaderText = "编排标题";
                dataGridView2.Columns["KaoDian"].HeaderText = "考点代码";
                dataGridView2.Columns["KaoChang"].HeaderText = "考场";
                dataGridView2.Columns["PersonNum"].HeaderText = "人数";
                nowActivePage = 2;
                tabControl1.SelectTab(tabPage3);
                return;
            }
            room.title = infoTable.Rows[0]["BiaoTi"].ToString();
            room.placecode = infoTable.Rows[0]["KaoDian"].ToString();
            // Continue mode first loads the rooms that already have exam numbers, grouped the same
            // way and marked with flag true. They appear greyed and locked, and bCombineKc_Click
            // skips them.
            if (rAdd.Checked)
            {
                switch (assignStyle)
                {
                    case 1:
                        cmd.CommandText = "select i.BiaoTi,i.KaoDian,i.KaoChang,p.PaperName," +
                            "t.Gzmc,count(*) as PersonNum," +
                            "true as flag,0 as Hang from ExamNo e inner join (Grade g inner " +
                            "join (GongZhong t inner join (Information i left join (PaperforWorktype w left " +
                            "join PaperUnify p on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) " +
                            "on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=t.Xgz) " +
                            "on g.GradeCode=i.BaoKaoJBCode) on " +
                            "e.ExamNoCode=i.ExamNoCode where e.ExamNoName=? and " +
                            "i.BiaoTi=? and i.KaoDian=? and KaoHao is not null and KaoHao<>'' group by i.BiaoTi," +
                            "i.KaoDian,i.KaoChang,p.PaperName,t.Gzmc order by i.BiaoTi," +
                            "i.KaoDian,i.KaoChang,p.PaperName,t.Gzmc";
                        break;
                    case 2:
                        cmd.CommandText = "select i.BiaoTi,i.KaoDian,i.KaoChang,g.GradeName,count(*) as PersonNum," +
                            "true as flag,0 as Hang from ExamNo e inner " +
                            "join (Grade g inner join (GongZhong t inner join (Information i " +
                            "left join (PaperforWorktype w left join PaperUnify p on (w.PaperCode=p.PaperCode " +
                            "and w.ExamNoCode=p.ExamNoCode)) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on " +
                            "i.BaoKaoGZCode=t.Xgz) on g.GradeCode=i.BaoKaoJBCode) on e.ExamNoCode=i.ExamNoCode " +
                            "where e.ExamNoName=? and i.BiaoTi=? and i.KaoDian=? and KaoHao is not null and KaoHao<>''" +
                            " group by i.BiaoTi," +
                            "i.KaoDian,i.KaoChang,g.GradeName order by i.BiaoTi,i.KaoDian,i.KaoChang,g.GradeName";
                        break;
                    case 3:
                        cmd.CommandText = "select i.BiaoTi,i.KaoDian,i.KaoChang,t.Gzmc,g.GradeName,g.GradeCode,count(*) as PersonNum," +
                            "true as flag,0 as Hang from ExamNo e inner " +
                            "join (Grade g inner join (GongZhong t inner join (Information i " +
                            "left join (PaperforWorktype w left join PaperUnify p on (w.PaperCode=p.PaperCode " +
                            "and w.ExamNoCode=p.ExamNoCode)) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on " +
                            "i.BaoKaoGZCode=t.Xgz) on g.GradeCode=i.BaoKaoJBCode) on e.ExamNoCode=i.ExamNoCode " +
                            "where e.ExamNoName=? and i.BiaoTi=? and i.KaoDian=? and KaoHao is not null and KaoHao<>''" +
                            " group by i.BiaoTi," +
                            "i.KaoDian,i.KaoChang,t.Gzmc,g.GradeName,g.GradeCode order by i.BiaoTi,i.KaoDian,i.KaoChang,t.Gzmc,g.GradeCode";
                        break;
                }
                SetParameters(grade, title, kd);
                // New rooms in continue mode start unnamed, and the user types room names into the
                // grid before going on.
                room.room = "";
            }
            else
            {
                // The columns of these queries match those of the continue queries for each style,
                // so AddKcRoom can write the same fields whichever mode built kcTable.
                switch (assignStyle)
                {
                    case 1:
                        cmd.CommandText = string.Format("select i.BiaoTi,i.KaoDian,i.KaoChang,p.PaperName," +
                            "t.Gzmc,count(*) as PersonNum," +
                            "true as flag,0 as Hang from Grade g inner join (GongZhong t inner join" +
                            " (Information i left join (PaperforWorktype w left join PaperUnify p on " +
                            "(w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) on " +
                            "(i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=t.Xgz) " +
                            "on g.GradeCode=i.BaoKaoJBCode where i.BianHao='' group by i.BiaoTi," +
                                "i.KaoDian,i.KaoChang,p.PaperName,t.Gzmc order by i.BiaoTi," +
                                "i.KaoDian,i.KaoChang,p.PaperName,t.Gzmc"); 
                        break;
                    case 2:
                        cmd.CommandText = string.Format("select i.BiaoTi,i.KaoDian,i.KaoChang,g.GradeName,count(*) as PersonNum," +
                            "true as flag,0 as Hang from Grade g inner join (GongZhong t inner " +
                            "join (Information i left join (PaperforWorktype w left join PaperUnify p on " +
                            "(w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) on " +
                            "(i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=t.Xgz) on " +
                            "g.GradeCode=i.BaoKaoJBCode where i.BianHao='' group by i.BiaoTi," +
                                "i.KaoDian,i.KaoChang,g.GradeName order by i.BiaoTi,i.KaoDian,i.KaoChang,g.GradeName"); 
                        break;
                    case 3:
                        cmd.CommandText = string.Format("select i.BiaoTi,i.KaoDian,i.KaoChang,t.Gzmc,g.GradeName,g.GradeCode,count(*) as PersonNum," +
                            "true as flag,0 as Hang from Grade g inner join (GongZhong t inner " +
                            "join (Information i left join (PaperforWorktype w left join PaperUnify p on " +
                            "(w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) on " +
                            "(i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=t.Xgz) on " +
                            "g.GradeCode=i.BaoKaoJBCode where i.BianHao='' group by i.BiaoTi," +
                                "i.KaoDian,i.KaoChang,t.Gzmc,g.GradeName,g.GradeCode order by i.BiaoTi,i.KaoDian,i.KaoChang,t.Gzmc,g.GradeCode"); 
                        break;
                }
                SetParameters();
                // New mode numbers rooms itself, starting from 001.
                room.room = "001";
            }
            da.Fill(kcTable);
            room.personnum = 0;
            room.worktype = infoTable.Rows[0]["Gzmc"].ToString();
            room.paper = infoTable.Rows[0]["PaperName"].ToString();
            room.Grade = infoTable.Rows[0]["GradeName"].ToString();
            // Only EditRoom fills member lists and Hang. Here the room needs no more than a head
            // count, because seats are handed out later in infoTable order.
            room.person = null;
            room.Hang = 0;
            // Walks people in order and closes a room when it reaches 30 or when the grouping key
            // changes. With one key in new mode, 65 people become room 001 with 30, 002 with 30
            // and 003 with 5. Style 1 groups by paper, style 2 by grade name, and style 3 by grade
            // name and work type together.
            switch (assignStyle)
            {
                case 1:
                    foreach (DataRow dr in infoTable.Rows)
                    {
                        if (dr["PaperName"].ToString() == room.paper)
                        {
                            // People with no paper are split by work type instead, so people of
                            // different types with no paper do not share a room.
                            if (dr["PaperName"].ToString() == "")
                            {
                                if (dr["Gzmc"].ToString() == room.worktype)
                                {
                                    room.personnum++;
                                    if (room.personnum == 30)
                                    {
                                        AddKcRoom(room);
                                        if (rNew.Checked)
                                        {
                                            // Adds one and pads back to three digits, so 009
                                            // becomes 010. In continue mode the name is left empty
                                            // for the user to fill in.
                                            room.room = (Convert.ToInt32(room.room) + 1).ToString().PadLeft(3, '0');
                                        }
                                        else
                                        {
                                            room.room = "";
                                        }
                                        room.personnum = 0;
                                    }
                                }
                                else
                                {
                                    if (room.personnum != 0)
                                    {
                                        AddKcRoom(room);
                                        if (rNew.Checked)
                                        {
                                            room.room = (Convert.ToInt32(room.room) + 1).ToString().PadLeft(3, '0');
                                        }
                                        else
                                        {
                                            room.room = "";
                                        }
                                        room.personnum = 0;
                                    }
                                    room.title = dr["BiaoTi"].ToString();
                                    room.placecode = dr["KaoDian"].ToString();
                                    room.personnum++;
                                    room.worktype = dr["Gzmc"].ToString();
                                    room.paper = dr["PaperName"].ToString();
                                }
                            }
                            else
                            {
                                room.personnum++;
                                if (room.personnum == 30)
                                {
                                    AddKcRoom(room);
                                    if (rNew.Checked)
                                    {
                                        room.room = (Convert.ToInt32(room.room) + 1).ToString().PadLeft(3, '0');
                                    }
                                    else
                                    {
                                        room.room = "";
                                    }
                                    room.personnum = 0;
                                }
                            }
                        }
                        else
                        {
                            // The key changed. A room that is partly full is closed first, and the
                            // current person then opens a new room with the new key, counted as
                            // its first member.
                            if (room.personnum != 0)
                            {
                                AddKcRoom(room);
                                if (rNew.Checked)
                                {
                                    room.room = (Convert.ToInt32(room.room) + 1).ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    room.room = "";
                                }
                                room.personnum = 0;
                            }
                            room.title = dr["BiaoTi"].ToString();
                            room.placecode = dr["KaoDian"].ToString();
                            room.personnum++;
                            room.worktype = dr["Gzmc"].ToString();
                            room.paper = dr["PaperName"].ToString();
                        }
                    }
                    break;
                case 2:
                    foreach (DataRow dr in infoTable.Rows)
                    {
                        if (dr["GradeName"].ToString() == room.Grade)
                        {
                            room.personnum++;
                            if (room.personnum == 30)
                            {
                                AddKcRoom(room);
                                if (rNew.Checked)
                                {
                                    room.room = (Convert.ToInt32(room.room) + 1).ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    room.room = "";
                                }
                                room.personnum = 0;
                            }
                        }
                        else
                        {
                            if (room.personnum != 0)
                            {
                                AddKcRoom(room);
                                if (rNew.Checked)
                                {
                                    room.room = (Convert.ToInt32(room.room) + 1).ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    room.room = "";
                                }
                                room.personnum = 0;
                            }
                            room.title = dr["BiaoTi"].ToString();
                            room.placecode = dr["KaoDian"].ToString();
                            room.personnum++;
                            room.worktype = dr["Gzmc"].ToString();
                            room.paper = dr["PaperName"].ToString();
                            room.Grade = dr["GradeName"].ToString();
                        }
                    }
                    break;
                case 3:
                    foreach (DataRow dr in infoTable.Rows)
                    {
                        if (dr["GradeName"].ToString() == room.Grade&&dr["Gzmc"].ToString()==room.worktype)
                        {
                            room.personnum++;
                            if (room.personnum == 30)
                            {
                                AddKcRoom(room);
                                if (rNew.Checked)
                                {
                                    room.room = (Convert.ToInt32(room.room) + 1).ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    room.room = "";
                                }
                                room.personnum = 0;
                            }
                        }
                        else
                        {
                            if (room.personnum != 0)
                            {
                                AddKcRoom(room);
                                if (rNew.Checked)
                                {
                                    room.room = (Convert.ToInt32(room.room) + 1).ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    room.room = "";
                                }
                                room.personnum = 0;
                            }
                            room.title = dr["BiaoTi"].ToString();
                            room.placecode = dr["KaoDian"].ToString();
                            room.personnum++;
                            room.worktype = dr["Gzmc"].ToString();
                            room.paper = dr["PaperName"].ToString();
                            room.Grade = dr["GradeName"].ToString();
                        }
                    }
                    break;
            }
            // Rooms that ended below 30 have not been written yet, so the last one is flushed
            // here.
            if (room.personnum != 0)
            {
                AddKcRoom(room);
            }
            dataGridView2.DataSource = kcTable;
            switch (assignStyle)
            {
                case 1:
                    dataGridView2.Columns["PaperName"].HeaderText = "所用试卷";
                    dataGridView2.Columns["Gzmc"].HeaderText = "申报工种";
                    break;
                case 2:
                    dataGridView2.Columns["GradeName"].HeaderText = "申报级别";
                    break;
                case 3:
                    dataGridView2.Columns["GradeCode"].Visible = false;
                    dataGridView2.Columns["Gzmc"].HeaderText = "申报工种";
                    dataGridView2.Columns["GradeName"].HeaderText = "申报级别";
                    break;
            }
            dataGridView2.Columns["BiaoTi"].HeaderText = "编排标题";
            dataGridView2.Columns["KaoDian"].HeaderText = "考点代码";
            dataGridView2.Columns["KaoChang"].HeaderText = "考场";
            dataGridView2.Columns["PersonNum"].HeaderText = "人数";
            nowActivePage = 2;
            tabControl1.SelectTab(tabPage3);
        }

        /// <summary>
        /// Appends one room to kcTable. It writes only the grouping columns of the current style,
        /// and those columns must exist from the Fill that shaped the table.
        /// </summary>
        private void AddKcRoom(ROOM room)
        {
            DataRow newrow = kcTable.NewRow();
            newrow["BiaoTi"] = room.title;
            newrow["KaoDian"] = room.placecode;
            newrow["KaoChang"] = room.room;
            switch (assignStyle)
            {
                case 1:
                    newrow["PaperName"] = room.paper;
                    newrow["Gzmc"] = room.worktype;
                    break;
                case 2:
                    newrow["GradeName"] = room.Grade;
                    break;
                case 3:
                    newrow["Gzmc"] = room.worktype;
                    newrow["GradeName"] = room.Grade;
                    break;
            }
            newrow["PersonNum"] = room.personnum;
            // Rooms made here are always editable. Only the rows that come from continue mode's
            // query carry flag true.
            newrow["flag"] = false;
            newrow["Hang"] = room.Hang;
            kcTable.Rows.Add(newrow);
        }

        /// <summary>
        /// Runs each time the grid binds. It locks the descriptive and count columns so that mainly
        /// the room name is left to edit, and it hides the flag.
        /// </summary>
        private void dataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dataGridView2.Columns["BiaoTi"].ReadOnly = true;
            dataGridView2.Columns["KaoDian"].ReadOnly = true;
            switch (assignStyle)
            {
                case 1:
                    dataGridView2.Columns["PaperName"].ReadOnly = true;
                    dataGridView2.Columns["Gzmc"].ReadOnly = true;
                    break;
                case 2:
                    dataGridView2.Columns["GradeName"].ReadOnly = true;
                    break;
                case 3:
                    dataGridView2.Columns["Gzmc"].ReadOnly = true;
                    dataGridView2.Columns["GradeName"].ReadOnly = true;
                    break;
            }
            dataGridView2.Columns["PersonNum"].ReadOnly = true;
            dataGridView2.Columns["flag"].Visible = false;
            // Rows with flag true, the rooms loaded in continue mode, are greyed and made
            // read-only so their names cannot change.
            foreach (DataGridViewRow dgvr in dataGridView2.Rows)
            {
                if (Convert.ToBoolean(dgvr.Cells["flag"].Value))
                {
                    dgvr.DefaultCellStyle.BackColor = Color.Gray;
                    dgvr.ReadOnly = true;
                }
            }
        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Sorting by room puts groups that share a room name next to each other, so merges are
        /// easy to see.
        /// </summary>
        private void bRefresh_Click(object sender, EventArgs e)
        {
            dataGridView2.Sort(dataGridView2.Columns["KaoChang"], System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Step 3. Checks the room totals and then writes a room and a seat onto every infoTable
        /// row. Edit mode seats members through their eRoom lists, and the other modes seat
        /// infoTable rows in order.
        /// </summary>
        private void bCombineKc_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count == 0)
                return;
            // Stops if a room name is empty or a merged room holds more than 30 people.
            if (!CheckKcPersonNum())
            {
                return;
            }
            // This loop goes through kcTable.Rows in the order they were added, not in the grid's
            // sorted order.
            if(rEdit.Checked)
            {
                // i is the next seat to try in room b. It restarts at 1 whenever the room name
                // changes from the previous row.
                int i = 1;
                string b = kcTable.Rows[0]["KaoChang"].ToString();
                foreach(DataRow dr in kcTable.Rows)
                {
                    if (dr["KaoChang"].ToString() == b)
                    {
                        int h = Convert.ToInt32(dr["Hang"]);
                        for (int j = 0; j < eRoom[h].personnum; j++)
                        {
                            // Skips seats already marked for this room. A room met again later,
                            // after other rooms, still avoids the seats handed out earlier. The
                            // search gives up past seat 30.
                            while (kczw.ContainsKey(b + i) && kczw[b + i])
                            {
                                i++;
                                if (i > 30)
                                {
                                    MessageBox.Show("");
                                    return;
                                }
                            }
                            kczw[b + i] = true;
                            // Hang leads back to the group's member list, and each member's row is
                            // found by BianHao.
                            infoTable.Rows.Find(eRoom[h].person[j])["KaoChang"] = b;
                            infoTable.Rows.Find(eRoom[h].person[j])["ZuoHao"] = i.ToString().PadLeft(2, '0');
                            i++;
                        }
                    }
                    else
                    {
                        // A different room from the previous row, so seat numbering starts again
                        // from 1 for room b.
                        i = 1;
                        b = dr["KaoChang"].ToString();
                        int h = Convert.ToInt32(dr["Hang"]);
                        for (int j = 0; j < eRoom[h].personnum; j++) {
                            while (kczw.ContainsKey(b + i) && kczw[b + i]) {
                                i++;
                                if (i > 30) {
                                    MessageBox.Show("");
                                    return;
                                }
                            }
                            kczw[b + i] = true;
                            string key=eRoom[h].person[j];
                            try
                            {
                                infoTable.Rows.Find(key)["KaoChang"] = b;
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(h.ToString() + "," + j.ToString());
                            }
                            infoTable.Rows.Find(eRoom[h].person[j])["ZuoHao"] = i.ToString().PadLeft(2, '0');
                            i++;
                        }
                    }
                }
                // The edit query has no KaoHao column, so one is added for bMakeZkzh_Click to
                // fill.
                DataColumn dc = new DataColumn();
                dc.ColumnName = "KaoHao";
                dc.DataType = Type.GetType("System.String");
                infoTable.Columns.Add(dc);
                dataGridView3.DataSource = infoTable;
                dataGridView3.Columns["BianHao"].Visible = false;
                dataGridView3.Columns["Xgz"].Visible = false;
                dataGridView3.Columns["GradeCode"].Visible = false;
                dataGridView3.Columns["AllCode"].Visible = false;
                switch (assignStyle)
                {
                    case 1://等级无用
                    case 3:
                        dataGridView3.Columns["GradeName"].Visible = false;
                        break;
                    case 2://工种无用
                        dataGridView3.Columns["Gzmc"].Visible = false;
                        dataGridView3.Columns["PaperName"].Visible = false;
                        dataGridView3.Columns["GradeName"].HeaderText = "申报级别";
                        break;
                }
                dataGridView3.Columns["BiaoTi"].HeaderText = "编排标题";
                dataGridView3.Columns["KaoDian"].HeaderText = "考点代码";
                dataGridView3.Columns["XingMing"].HeaderText = "姓名";
                dataGridView3.Columns["PaperName"].HeaderText = "所用试卷";
                dataGridView3.Columns["Gzmc"].HeaderText = "申报工种";
                dataGridView3.Columns["KaoChang"].HeaderText = "考场";
                dataGridView3.Columns["ZuoHao"].HeaderText = "座号";
                dataGridView3.Columns["KaoHao"].HeaderText = "准考证号";
                nowActivePage = 3;
                tabControl1.SelectTab(tabPage4);
                return;
            }
            // Index of the next infoTable row to seat. It only moves forward, so people are seated
            // in the same order in which bNext2_Click counted them into rooms.
            int persondex = 0;
            // The new and continue queries return neither KaoChang nor ZuoHao, so both columns are
            // added here before seats are written.
            DataColumn kcdc = new DataColumn();
            kcdc.ColumnName = "KaoChang";
            kcdc.DataType = Type.GetType("System.String");
            infoTable.Columns.Add(kcdc);
            DataColumn zwdc = new DataColumn();
            zwdc.ColumnName = "ZuoHao";
            zwdc.DataType = Type.GetType("System.String");
            infoTable.Columns.Add(zwdc);
            // This relies on kcTable.Rows being in infoTable order with PersonNum counts that add
            // up to the people loaded. Sorting the grid does not reorder kcTable.Rows.
            foreach (DataRow dr in kcTable.Rows)
            {
                // In continue mode, rooms that already exist only supply seat occupancy. Their
                // people are not in infoTable, so no row is consumed for them.
                if (rAdd.Checked && Convert.ToBoolean(dr["flag"]))
                    continue;
                string tempKc = dr["KaoChang"].ToString().Trim();
                // The first time a room appears, its saved seats are loaded into kczw once. Later
                // groups merged into the same room reuse those marks.
                if (!kczw.ContainsKey(tempKc))
                    kczw[tempKc] = false;
                if (!kczw[tempKc])
                {
                    kczw[tempKc] = true;
                    GetKcZw(tempKc);
                }
                int i, j;
                // Seats are tried from 01 to 30, taken ones are skipped, and the loop stops once
                // PersonNum people are seated. For example, if seats 01 to 12 of room 003 are
                // saved and a group of 5 comes in, those people get seats 13 to 17.
                for (i = 1, j = 0; i < 31 && j < Convert.ToInt32(dr["PersonNum"]); i++)
                {
                    string zwh = i.ToString().PadLeft(2, '0');
                    if (!kczw.ContainsKey(tempKc + zwh))
                        kczw[tempKc + zwh] = false;
                    if (kczw[tempKc + zwh])
                        continue;
                    kczw[tempKc + zwh] = true;
                    infoTable.Rows[persondex]["KaoChang"] = tempKc;
                    infoTable.Rows[persondex]["ZuoHao"] = zwh;
                    persondex++;
                    j++;
                }
            }
            // Empty until bMakeZkzh_Click fills it.
            DataColumn zkzhdc = new DataColumn();
            zkzhdc.ColumnName = "KaoHao";
            zkzhdc.DataType = Type.GetType("System.String");
            infoTable.Columns.Add(zkzhdc);
            dataGridView3.DataSource = infoTable;
            dataGridView3.Columns["BianHao"].Visible = false;
            dataGridView3.Columns["Xgz"].Visible = false;
            dataGridView3.Columns["GradeCode"].Visible = false;
            dataGridView3.Columns["AllCode"].Visible = false;
            switch (assignStyle)
            {
                case 1://等级无用
                case 3:
                    dataGridView3.Columns["GradeName"].Visible = false;
                    break;
                case 2://工种无用
                    dataGridView3.Columns["Gzmc"].Visible = false;
                    dataGridView3.Columns["PaperName"].Visible = false;
                    dataGridView3.Columns["GradeName"].HeaderText = "申报级别";
                    break;
            }
            dataGridView3.Columns["BiaoTi"].HeaderText = "编排标题";
            dataGridView3.Columns["KaoDian"].HeaderText = "考点代码";
            dataGridView3.Columns["XingMing"].HeaderText = "姓名";
            dataGridView3.Columns["PaperName"].HeaderText = "所用试卷";
            dataGridView3.Columns["Gzmc"].HeaderText = "申报工种";
            dataGridView3.Columns["KaoChang"].HeaderText = "考场";
            dataGridView3.Columns["ZuoHao"].HeaderText = "座号";
            dataGridView3.Columns["KaoHao"].HeaderText = "准考证号";
            nowActivePage = 3;
            tabControl1.SelectTab(tabPage4);
        }

        /// <summary>
        /// Marks seats already saved in the database for room tempKc, for continue mode only. New
        /// and edit modes return at once, since their rooms are assigned from scratch.
        /// </summary>
        private void GetKcZw(string tempKc)
        {
            if ( rNew.Checked||rEdit.Checked)
                return;
            DataTable dt = new DataTable();
            cmd.CommandText = "select ZuoHao from Information,ExamNo where " +
                "Information.ExamNoCode=ExamNo.ExamNoCode and BiaoTi=? and KaoDian=? and KaoChang=? and " +
                "ExamNoName=? order by ZuoHao";
            SetParameters(title, kd, tempKc, grade);
            da.Fill(dt);
            foreach (DataRow dr in dt.Rows)
            {
                // Stored seat values are used as they are, so they only line up with the two-digit
                // keys built in bCombineKc_Click when they are also two-digit.
                kczw[tempKc + dr["ZuoHao"]] = true;
            }
        }

        /// <summary>
        /// Sorts the grid by room and sums PersonNum over each run of rows with the same room name.
        /// It returns false, after showing a message, if the first room name is blank or any room
        /// totals more than 30.
        /// </summary>
        private bool CheckKcPersonNum()
        {
            dataGridView2.Sort(dataGridView2.Columns["KaoChang"], System.ComponentModel.ListSortDirection.Ascending);
            // Blank names sort to the top when ascending, so only the first row is checked for an
            // empty room.
            string tempKc = dataGridView2.Rows[0].Cells["KaoChang"].Value.ToString().Trim();
            if (tempKc == "")
            {
                MessageBox.Show(string.Format("考场不能空"));
                return false;
            }
            int personnum = 0;
            // For example, two rows of room 004 holding 18 and 14 people sum to 32 and fail. When
            // the name changes, the count restarts at that row's PersonNum.
            foreach (DataGridViewRow dgvr in dataGridView2.Rows)
            {
                if (dgvr.Cells["KaoChang"].Value.ToString().Trim() == tempKc)
                {
                    personnum += Convert.ToInt32(dgvr.Cells["PersonNum"].Value);
                    if (personnum <= 30)
                        continue;
                    MessageBox.Show(string.Format("考场{0}的人数多于30人，请核对", tempKc));
                    return false;
                }
                else
                {
                    tempKc = dgvr.Cells["KaoChang"].Value.ToString().Trim();
                    personnum = Convert.ToInt32(dgvr.Cells["PersonNum"].Value);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds each exam number from the first five characters of AllCode, followed by Xgz,
        /// GradeCode, KaoDian, KaoChang and ZuoHao. AllCode must have at least five characters or
        /// Substring throws. This only changes infoTable, and nothing reaches the database until
        /// bSave_Click.
        /// </summary>
        private void bMakeZkzh_Click(object sender, EventArgs e)
        {
            foreach (DataRow dr in infoTable.Rows)
            {
                // For example, AllCode "ABCDEFG", Xgz "X1", GradeCode "3", KaoDian "K", room "002"
                // and seat "07" give "ABCDEX13K00207".
                string zkzh = dr["AllCode"].ToString().Substring(0, 5) +
                    dr["Xgz"].ToString() + dr["GradeCode"].ToString() +
                    dr["KaoDian"].ToString()  + dr["KaoChang"].ToString() + dr["ZuoHao"].ToString();
                dr["KaoHao"] = zkzh;
            }
        }

        /// <summary>
        /// Hidden by the designer. It runs one update straight away on the open connection.
        /// </summary>
        private void bEditDatabase_Click(object sender, EventArgs e)
        {
            bEditDatabase.Enabled = false;
            // There is no WHERE clause, so every Information row gets these values.
            cmd.CommandText = "update Information set KaoChang='',ZuoHao='',ExamNoCode=1";
            SetParameters();
            cmd.ExecuteNonQuery();
            bEditDatabase.Enabled = true;
        }

        /// <summary>
        /// Keeps the user on the current step, as the other Enter handlers do.
        /// </summary>
        private void tabPage3_Enter(object sender, EventArgs e)
        {
            if(nowActivePage!=2)
                tabControl1.SelectedIndex = nowActivePage ;
        }

        private void tabPage4_Enter(object sender, EventArgs e)
        {
            if(nowActivePage!=3)
                tabControl1.SelectedIndex = nowActivePage ;
        }

        /// <summary>
        /// Writes room, seat and exam number back for every person in infoTable, one update per
        /// BianHao. The button is disabled while the loop runs.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            bSave.Enabled = false;
            foreach (DataRow dr in infoTable.Rows)
            {
                // Parameters are bound in placeholder order, with BianHao last for the WHERE
                // clause. Each value is converted to text first.
                cmd.CommandText = "update Information set KaoChang=?,ZuoHao=?,KaoHao=? where BianHao=?";
                SetParameters(dr["KaoChang"].ToString(), dr["ZuoHao"].ToString(), dr["KaoHao"].ToString(), dr["BianHao"].ToString());
                cmd.ExecuteNonQuery();
            }
            bSave.Enabled = true;
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the saved room, seat and exam number for everyone matching the chosen title, site
        /// and ExamNo name. It also updates grade, title and kd from the combo boxes.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            if (cGrade.Text == "" || cTitle.Text == "" || cExamplaceCode.Text == "")
                return;
            bDelete.Enabled = false;
            grade = cGrade.Text;
            title = cTitle.Text;
            kd = cExamplaceCode.Text;
            // The update joins Information to ExamNo so the ExamNo name can filter rows. It binds
            // BiaoTi, KaoDian and ExamNoName in that order.
            cmd.CommandText = "update Information i,ExamNo e set KaoChang='',ZuoHao='',KaoHao=''" +
                " where i.BiaoTi=? and i.KaoDian=? and e.ExamNoName=? and e.ExamNoCode=i.ExamNoCode";
            SetParameters(title, kd, grade);
            cmd.ExecuteNonQuery();
            bDelete.Enabled = true;
        }
    }
}
