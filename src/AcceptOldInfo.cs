/*
 * Imports applicant records from an Access .mdb file the user picks into the main database of the
 * owning MainForm, and prints them as a paged register. The user opens the file (bOpenFile), picks
 * an organisation prefix and builds the filter lists (bConfirmWorkplace), then loads matching rows
 * into acceptTable and the grid (bConfirm or bLookfor), which also stores the SQL tail in
 * condition. bAccept reuses that condition to copy four organisation levels into BelongFor and
 * every loaded row into Information inside one transaction on the main connection, scoring each
 * row with CheckApplyCondition and storing the result in ShenHe. The adapter da is shared, and its
 * SelectCommand is switched between the main and file commands, so these handlers depend on
 * running in that order. Printing draws the grid 30 rows a page, keeping the current page and row
 * in fields across PrintPage calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;//文件操作的命名空间
using System.Drawing.Printing;

namespace gongkao2008
{
    /// <summary>
    /// The designer code is in this same class, further down (InitializeComponent and the control
    /// fields), so the control names used in the handlers are declared at its end.
    /// </summary>
    public class AcceptOldInfo : Form
    {
        //初始化必要变量
        MainForm mf;
        /// <summary>
        /// Main database connection, taken from the owner in Load. The import transaction and all
        /// BelongFor and Information writes go through it via cmd.
        /// </summary>
        OleDbConnection conn;
        /// <summary>
        /// Command on conn, used for the GongZhong load, the HuiZongXinXi lookups in
        /// CheckApplyCondition and the inserts and updates in bAccept. Each user overwrites its
        /// text and parameters, so both must be set right before executing.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Connection to the file picked in bOpenFile. It is pointed at each newly chosen file and
        /// closed when the form closes.
        /// </summary>
        OleDbConnection connAccept = new OleDbConnection();
        /// <summary>
        /// Reads from the opened file. Its Connection stays null until a file has been opened once,
        /// and that null is the test most handlers use to return early.
        /// </summary>
        OleDbCommand cmdAccept = new OleDbCommand();          
        /// <summary>
        /// Rows currently shown in the grid. bAccept imports exactly these rows and writes each
        /// one's ShenHe back into them, and CheckApplyCondition reaches them by position.
        /// </summary>
        DataTable acceptTable = new DataTable();
        /// <summary>
        /// Embedded organisation picker. Its PreCode supplies the AllCode prefix used to filter the
        /// file.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        
        /// <summary>
        /// AllCode prefix taken from MyMenu by bConfirmWorkplace and reused by bConfirm. It is
        /// matched as like 'prefix%'.
        /// </summary>
        string preCode;
        /// <summary>
        /// Grade choices bound to cApplyGrade, plus two pseudo rows added after the fill. bConfirm
        /// reads GradeCode by SelectedIndex, so the row order must stay as bound.
        /// </summary>
        DataTable gradeTable = new DataTable();
        /// <summary>
        /// Work types bound to cApplyWorktype, plus one match-all row. bConfirm reads Xgz by
        /// SelectedIndex.
        /// </summary>
        DataTable worktypeTable = new DataTable();
        /// <summary>
        /// All work types from the main database, keyed on Xgz so that CheckApplyCondition can Find
        /// a code and read its JiShi flag.
        /// </summary>
        DataTable gongzhongTable = new DataTable();
        /// <summary>
        /// Scratch table for the HuiZongXinXi lookup of one person. It is cleared at the start of
        /// each check.
        /// </summary>
        DataTable ShenHeTable = new DataTable();
        /// <summary>
        /// Shared adapter. Load points its SelectCommand at cmd, and once a file is used it points
        /// at cmdAccept. bAccept fills from the file through it, so it must already point at
        /// cmdAccept.
        /// </summary>
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Bound to cmd in Load and used only for the HuiZongXinXi lookups. Those reads therefore
        /// run on the main connection, inside the import transaction once cmd.Transaction is set.
        /// </summary>
        OleDbDataAdapter da1 = new OleDbDataAdapter();

        /// <summary>
        /// FROM/WHERE tail built by bConfirm or bLookfor. bAccept puts different select lists in
        /// front of it, so an import always covers the selection loaded last.
        /// </summary>
        string condition;

        /// <summary>
        /// Next page number to draw. PrintPage advances it and resets it to 1 after the last page.
        /// </summary>
        int Ye;//不可与mf.Ye重复
        /// <summary>
        /// Index of the next grid row to print, recomputed from Ye at the start of each page.
        /// </summary>
        int rowNum;
        /// <summary>
        /// Total page count at 30 rows a page, set by bPrint and shown in each page footer.
        /// </summary>
        int allYe;//不可与mf中的allYe重复

        public AcceptOldInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is shown. Owner must be a MainForm, because mf.conn is read at once:
        /// a null Owner or another form type makes the cast yield null, and the next line throws.
        /// </summary>
        private void AcceptOldInfo_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            conn = mf.conn;

            //下面将MyMenu添加到GetWorkplacePanel中...
            MyMenu.TopLevel = false;
            // TopLevel is set to false before this Add, because a top-level form cannot be added
            // to a control collection.
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.Show();
            cmd.Connection = conn;

            // Loaded once from the main database. The primary key on Xgz is what makes Rows.Find
            // work in CheckApplyCondition.
            cmd.CommandText = "select * from GongZhong order by Xgz";
            da.SelectCommand = cmd;
            da.Fill(gongzhongTable); gongzhongTable.PrimaryKey = new DataColumn[] { gongzhongTable.Columns["Xgz"] };

            da1.SelectCommand = cmd;

            // Both radio buttons are hidden and grade/worktype mode is forced on, so only the
            // first of the two visibility blocks below runs here.
            rGradeAndWorktype.Visible = false;
            rPeiXunDian.Visible = false;
            rGradeAndWorktype.Checked = true;
            rPeiXunDian.Checked = false;

            if (rGradeAndWorktype.Checked)
            {
                lGrade.Visible = true;
                cApplyGrade.Visible = true;
                lWorktype.Visible = true;
                cApplyWorktype.Visible = true;
                lPeiXunDian.Visible = false;
                cPeiXunDian.Visible = false;
            }
            if (rPeiXunDian.Checked)
            {
                lGrade.Visible = false;
                cApplyGrade.Visible = false;
                lWorktype.Visible = false;
                cApplyWorktype.Visible = false;
                lPeiXunDian.Visible = true;
                cPeiXunDian.Visible = true;
            }
        }

        //点击“打开被接收文件”按钮
        private void bOpenFile_Click(object sender, EventArgs e)
        {
            // A previous file is closed first so that the same connection can take a new
            // ConnectionString, which cannot be changed while the connection is open.
            if (connAccept.State != ConnectionState.Closed)
            {
                connAccept.Close();
            }
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
            dlg.FilterIndex = 1;
            dlg.ValidateNames = true;
            // If the dialog is cancelled, cmdAccept keeps the connection it already had. The check
            // below stops only when no file was ever chosen.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Uses the Jet 4.0 OLE DB provider and opens the chosen .mdb with a database
                // password.
                connAccept.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                    "Data Source=" + dlg.FileName + ";Jet OLEDB:Database Password=<DB_PASSWORD>;";
                cmdAccept.Connection = connAccept;
                connAccept.Open();

                tOpenFile.Text = dlg.FileName;

                // Hands the file connection to the embedded picker and calls its GetNo1 before the
                // rest of this handler runs.
                MyMenu.conn = connAccept;
                MyMenu.GetNo1();
            }
            if (cmdAccept.Connection is null)
            {
                return;
            }

            // From here on, da reads from the file, and it stays that way for the later handlers.
            da.SelectCommand = cmdAccept;
            // Lists people in the file with BaoKaoJBCode 4 for a work type whose JiShi flag is
            // false. CheckApplyCondition marks the same case with 非二级考核工种.
            cmdAccept.CommandText = string.Format(
                "select * from Information,GongZhong where BaoKaoGZCode=Xgz and BaoKaoJBCode=4 and JiShi=false order by BianHao");
            DataTable sGZTable = new DataTable();
            da.Fill(sGZTable);
            // Such rows are shown only when some exist, and they replace whatever the grid held.
            // Otherwise the grid is left as it was.
            if (sGZTable.Rows.Count > 0)
            {
                dataGridView1.DataSource = sGZTable;
                MessageBox.Show("存在报考今年二级非开考工种的人员");
            }
        }

        /// <summary>
        /// Builds the three filter lists from the opened file for the organisation chosen in
        /// MyMenu. The button is disabled while this runs so that a second click cannot start
        /// another fill, and both return paths turn it back on.
        /// </summary>
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            bConfirmWorkplace.Enabled = false;

            if (cmdAccept.Connection is null)
            {
                bConfirmWorkplace.Enabled = true;
                return;
            }
            preCode = MyMenu.PreCode;
            da.SelectCommand = cmdAccept;

            // Selects the distinct grades actually applied for under the prefix. A preCode of 12,
            // for example, becomes like '12%'.
            cmdAccept.CommandText = string.Format(
                "select distinct GradeCode,GradeName from Information,Grade where BaoKaoJBCode=GradeCode and AllCode like '{0}%' order by GradeCode", preCode);
            // Clear removes the old rows but keeps the columns from the first fill, which the
            // pseudo rows below depend on.
            gradeTable.Clear();
            da.Fill(gradeTable);
            // Two pseudo entries follow the real grades. bConfirm recognises them by display text,
            // not by the codes 6 and 7: 等级 becomes BaoKaoJBCode in (1,2,3), and 所有级别 adds no grade
            // filter.
            DataRow dr = gradeTable.NewRow();
            dr["GradeCode"] = 6;
            dr["GradeName"] = "等级";
            gradeTable.Rows.Add(dr);

            DataRow dr1 = gradeTable.NewRow();
            dr1["GradeCode"] = 7;
            dr1["GradeName"] = "所有级别";
            gradeTable.Rows.Add(dr1);

            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";

            cmdAccept.CommandText = string.Format(
                "select distinct Xgz,Gzmc from Information,GongZhong where BaoKaoGZCode=Xgz and AllCode like '{0}%' order by Gzmc", preCode);
            worktypeTable.Clear();
            da.Fill(worktypeTable);
            // The empty Xgz turns bConfirm's like '{0}%' into like '%', which matches every work
            // type.
            DataRow dr2 = worktypeTable.NewRow();
            dr2["Xgz"] = "";
            dr2["Gzmc"] = "所有工种";
            worktypeTable.Rows.Add(dr2);

            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";

            // Unlike the two lists above, this query is not limited to preCode. It lists every
            // distinct PeiXunDian in the file.
            cmdAccept.CommandText = "select distinct PeiXunDian from Information order by PeiXunDian";
            DataTable peiXunDian = new DataTable();
            da.Fill(peiXunDian);
            cPeiXunDian.DataSource = peiXunDian;
            cPeiXunDian.DisplayMember = "PeiXunDian";

            bConfirmWorkplace.Enabled = true;
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {

            // Loads the rows to import into acceptTable and the grid, and keeps the filter in
            // condition for bAccept.
            if (cmdAccept.Connection is null)
            {
                return;
            }

            //对申报级别与工种还是空
            if (cApplyGrade.Text == "" || cApplyWorktype.Text == "")
            {
                // Empty combo text blocks the query only in grade/worktype mode. In training-site
                // mode, only the site box is checked below.
                if (rGradeAndWorktype.Checked)
                {
                    return;
                }
            }

            //对培训点空
            if (cPeiXunDian.Text == "" && rPeiXunDian.Checked)
            {
                return;
            }

            // Grade is joined twice, as gn on ZhengShuJBCode and as ga on BaoKaoJBCode, and
            // GongZhong likewise as wn and wa. With select *, the duplicate column names come back
            // qualified by alias (i.AllCode, gn.GradeName), and the grid setup and bAccept look
            // them up by those exact names.
            condition = string.Format(" from Information i,BelongFor b,Grade gn,Grade ga,GongZhong wn,GongZhong wa where "
                + "i.AllCode=b.AllCode and ZhengShuJBCode=gn.GradeCode and ZhengShuGZCode=wn.Xgz and BaoKaoJBCode=ga.GradeCode and BaoKaoGZCode=wa.Xgz and i.AllCode like '{0}%'",
                preCode);

            if (rGradeAndWorktype.Checked)
            {
                // Choices are matched by display text, so any change to the pseudo rows' names in
                // bConfirmWorkplace must be made here too.
                if (cApplyGrade.Text == "等级") 
                {
                    condition += " and BaoKaoJBCode in (1,2,3)";
                }
                else if (cApplyGrade.Text != "所有级别")
                {
                    // SelectedIndex indexes gradeTable directly, which holds because the combo is
                    // bound to it without sorting. Index 0, for example, picks the GradeCode of
                    // the first real grade.
                    condition += string.Format(" and BaoKaoJBCode={0}", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));

                }
                // Added in every grade branch. The 所有工种 row has an empty Xgz, so choosing it adds
                // like '%'.
                condition += string.Format(" and BaoKaoGZCode like '{0}%'", worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString());

            }
            else
            {
                // Single quotes are doubled so that a site name containing one stays inside the
                // SQL literal.
                condition += string.Format(" and PeiXunDian='{0}'", cPeiXunDian.Text.Replace("'", "''"));
            }
            // Clear keeps the schema, so each reload with the same join refills the same columns.
            acceptTable.Clear();
            // Rows are ordered by applied grade, then applied work type, then name. This order
            // carries into the import and the printed register.
            cmdAccept.CommandText = "select *" +
                condition +
                " order by BaoKaoJBCode,BaoKaoGZCode,XingMing";
            da.Fill(acceptTable);
            // An empty RowFilter shows every row of the default view.
            acceptTable.DefaultView.RowFilter = "";

            // Every column named below must exist in the result: a missing name returns no column,
            // and the property access then throws. bLookfor repeats the same list.
            dataGridView1.DataSource = acceptTable;
            dataGridView1.Columns["BianHao"].HeaderText = "编号";
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["KaoHao"].Visible = false;
            dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
            dataGridView1.Columns["i.AllCode"].Visible = false;
            dataGridView1.Columns["ChuShengSJ"].HeaderText = "出生日期";
            dataGridView1.Columns["WenHuaCD"].HeaderText = "文化程度";
            dataGridView1.Columns["GongZuoSJ"].HeaderText = "参加工作时间";
            dataGridView1.Columns["GongZuoNX"].HeaderText = "工作年限";
            dataGridView1.Columns["GongZuoNowNX"].HeaderText = "现岗位工作年限";

            dataGridView1.Columns["ZhengShuJBCode"].Visible = false;
            dataGridView1.Columns["ZhengShuSJ"].HeaderText = "证书获得时间";
            dataGridView1.Columns["ZhengShuGZCode"].Visible = false;
            dataGridView1.Columns["ShiCaoSJ"].Visible = false;
            dataGridView1.Columns["ShiCaoKD"].Visible = false;
            dataGridView1.Columns["BaoKaoGZCode"].Visible = false;
            dataGridView1.Columns["BaoKaoJBCode"].Visible = false;
            dataGridView1.Columns["PeiXunDian"].Visible = false;
            dataGridView1.Columns["JiChu"].Visible = false;
            dataGridView1.Columns["ZhuanYe"].Visible = false;
            dataGridView1.Columns["ShiCao"].Visible = false;
            dataGridView1.Columns["HeJi"].Visible = false;
            dataGridView1.Columns["KaoDian"].Visible = false;
            dataGridView1.Columns["KaoDianMC"].Visible = false;
            dataGridView1.Columns["KaoChang"].Visible = false;
            dataGridView1.Columns["ZuoHao"].Visible = false;
            dataGridView1.Columns["BiaoTi"].Visible = false;
            dataGridView1.Columns["ShiJuan"].Visible = false;
            dataGridView1.Columns["NianCi"].HeaderText = "考试年次";

            dataGridView1.Columns["ExamNoCode"].Visible = false;
            dataGridView1.Columns["JiaoCaiJC"].HeaderText = "职业道德";
            dataGridView1.Columns["JiaoCaiZY"].HeaderText = "工勤技能岗位职业能力测试";
            dataGridView1.Columns["HeGe"].Visible = false;
            dataGridView1.Columns["ZhaoPian"].HeaderText = "照片";
            dataGridView1.Columns["DanWeiJB"].HeaderText = "单位级别";
            dataGridView1.Columns["isSpecial"].Visible = false;
            dataGridView1.Columns["CheckResult"].Visible = false;
            dataGridView1.Columns["WorkplaceType"].HeaderText = "单位性质";

            dataGridView1.Columns["Manager"].Visible = false;
            dataGridView1.Columns["InputTime"].Visible = false;
            dataGridView1.Columns["InputNo"].Visible = false;
            dataGridView1.Columns["EditTime"].Visible = false;
            dataGridView1.Columns["RandomNum"].Visible = false;


            dataGridView1.Columns["b.AllCode"].Visible = false;
            dataGridView1.Columns["No1Code"].Visible = false;
            dataGridView1.Columns["No1"].HeaderText = "省辖市";
            dataGridView1.Columns["No2Code"].Visible = false;
            dataGridView1.Columns["No2"].HeaderText = "县区";
            dataGridView1.Columns["No3Code"].Visible = false;
            dataGridView1.Columns["No3"].HeaderText = "主管部门";
            dataGridView1.Columns["No4Code"].Visible = false;
            dataGridView1.Columns["No4"].HeaderText = "所属单位";

            dataGridView1.Columns["gn.GradeCode"].Visible = false;
            dataGridView1.Columns["ga.GradeCode"].Visible = false;
            dataGridView1.Columns["gn.GradeName"].HeaderText = "现岗位级别";
            dataGridView1.Columns["ga.GradeName"].HeaderText = "申报级别";
            dataGridView1.Columns["wn.Xgz"].Visible = false;
            dataGridView1.Columns["wn.Gzmc"].HeaderText = "现岗位工种";
            dataGridView1.Columns["wa.Xgz"].Visible = false;
            dataGridView1.Columns["wa.Gzmc"].HeaderText = "申报工种";
            dataGridView1.Columns["wn.Type"].Visible = false;
            dataGridView1.Columns["wn.JiShi"].Visible = false;
            dataGridView1.Columns["wa.Type"].Visible = false;
            dataGridView1.Columns["wa.JiShi"].Visible = false;
            dataGridView1.Columns["ZhengShuHao"].HeaderText = "证书编号";
        }

        /// <summary>
        /// Fires after each rebind. It shows the grid's row count and blanks the accepted count
        /// left from an earlier import.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        { 
            tPersonNum.Text=string.Format("共{0}人", dataGridView1.Rows.Count);
            tAcceptPersonNum.Text = "";
        }

        /// <summary>
        /// Builds year-month-day hour:minute:second with two-digit fields on a 24-hour clock. For
        /// example, month 3, day 2 at 9:05:07 gives the year followed by -03-02 09:05:07.
        /// </summary>
        private string GetTimeString(DateTime now)
        {
            string s = string.Empty;

            s += now.Year.ToString();
            s += "-";
            if (now.Month < 10)
            {
                s += "0" + now.Month.ToString();
            }
            else
            {
                s += now.Month.ToString();
            }
            s += "-";
            if (now.Day < 10)
            {
                s += "0" + now.Day.ToString();
            }
            else
            {
                s += now.Day.ToString();
            }
            s += " ";
            if (now.Hour < 10)
            {
                s += "0" + now.Hour.ToString();
            }
            else
            {
                s += now.Hour.ToString();
            }
            s += ":";
            if (now.Minute < 10)
            {
                s += "0" + now.Minute.ToString();
            }
            else
            {
                s += now.Minute.ToString();
            }
            s += ":";
            if (now.Second < 10)
            {
                s += "0" + now.Second.ToString();
            }
            else 
            {
                s += now.Second.ToString();
            }

            return s;
        }

        /// <summary>
        /// OleDb binds ? markers by position, not by name, so the values must come in the same
        /// order as the markers in CommandText. Clearing first stops the previous statement's
        /// parameters on this shared command from being bound again.
        /// </summary>
        private static void SetParameters(OleDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value);
            }
        }
        //点击“全部接收”按钮
        private void bAccept_Click(object sender, EventArgs e)
        {
            // Copies the rows loaded in acceptTable into the main database. condition and the file
            // command on da must already be set by bConfirm or bLookfor. An empty grid stops here.
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            // Disabled so that the same data cannot be imported twice at once. Every exit path
            // below turns it back on.
            bAccept.Enabled = false;

            DateTime Now;
            // Captured once, so every imported row gets the same InputTime.
            Now = DateTime.Now;

            OleDbTransaction tran = null;
            // One transaction on the main connection covers both the BelongFor and the Information
            // writes, so a refusal or failure at any step undoes all of them.
            tran = conn.BeginTransaction(); //为强一致性事物
            cmd.Transaction = tran;
            // Counts imported rows and is also the acceptTable index passed to
            // CheckApplyCondition, so it must advance in step with the foreach.
            int fileCount = 0;
            try
            {

            // Four passes write organisation rows, one per depth, from the distinct values among
            // the selected rows. At level 1, AllCode is No1Code padded with '0' to ten characters
            // (12 becomes 1200000000), and the lower levels get filler codes 000, 000 and 00 with
            // empty names.
            cmdAccept.CommandText = "select distinct No1,No1Code" + condition; //1
            DataTable orgTable = new DataTable();
            da.Fill(orgTable);

            string AllCode;
            foreach (DataRow dr in orgTable.Rows)
            {
                AllCode = dr["No1Code"].ToString().PadRight(10,'0');

                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) "
                    + "values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(), "000", "", "000", "", "00", "");

                // The insert is tried first. Any insert failure falls back to updating the row
                // with this AllCode, and only when that update also fails is the whole transaction
                // rolled back.
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)//意外
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd, dr["No1Code"].ToString(), dr["No1"].ToString(), "000", "", "000", "", "00", "", AllCode);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exp)//不可预想的错误
                    {
                        tran.Rollback();
                        MessageBox.Show(exp.Message);
                        bAccept.Enabled = true;
                        return;
                    }
                }
            }

            // At level 2, codes 12 and 034 give 1203400000, with fillers 000 and 00 for the two
            // lower levels.
            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code" + condition; //2
            orgTable.Clear();
            da.Fill(orgTable);

            foreach (DataRow dr in orgTable.Rows)
            {
                AllCode = (dr["No1Code"].ToString() + dr["No2Code"].ToString()).PadRight(10,'0');

                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) "
                    + "values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(),
                    dr["No2Code"].ToString(), dr["No2"].ToString(), "000", "", "00", "");
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)//意外
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd, dr["No1Code"].ToString(), dr["No1"].ToString(),
                         dr["No2Code"].ToString(), dr["No2"].ToString(), "000", "", "00", "", AllCode);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception er)//不可预想的错误
                    {
                        tran.Rollback();
                        MessageBox.Show(er.Message);
                        bAccept.Enabled = true;

                        return;
                    }
                }
            }

            // Level 3 adds No3Code, so 12, 034 and 056 give 1203405600, leaving only No4Code as
            // the 00 filler.
            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code,No3,No3Code" + condition;  //3
            orgTable.Clear();
            da.Fill(orgTable);

            foreach (DataRow dr in orgTable.Rows)
            {
                AllCode = (dr["No1Code"].ToString() +
                           dr["No2Code"].ToString() +
                           dr["No3Code"].ToString()).PadRight(10,'0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) "
                    + "values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(),
                    dr["No2Code"].ToString(), dr["No2"].ToString(),
                    dr["No3Code"].ToString(), dr["No3"].ToString(), "00", "");
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)//意外
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd, dr["No1Code"].ToString(), dr["No1"].ToString(),
                         dr["No2Code"].ToString(), dr["No2"].ToString(),
                         dr["No3Code"].ToString(), dr["No3"].ToString(), "00", "", AllCode);
                    try
                    {
                        cmd.ExecuteNonQuery();

                    }
                    catch (Exception exp)//不可预想的错误
                    {
                        tran.Rollback();
                        MessageBox.Show(exp.Message);
                        bAccept.Enabled = true;

                        return;
                    }
                }
            }

            // Level 4 uses all four codes: 12, 034, 056 and 78 give 1203405678 with no padding.
            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code,No3,No3Code,No4,No4Code" + condition; //4
            orgTable.Clear();
            da.Fill(orgTable);
            foreach (DataRow dr in orgTable.Rows)
            {
                AllCode = (dr["No1Code"].ToString() + 
                           dr["No2Code"].ToString() +
                           dr["No3Code"].ToString() +
                           dr["No4Code"].ToString()).PadRight(10,'0');

                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) "
                    + "values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(),
                    dr["No2Code"].ToString(), dr["No2"].ToString(),
                    dr["No3Code"].ToString(), dr["No3"].ToString(),
                    dr["No4Code"].ToString(), dr["No4"].ToString());
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)//意外
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd, dr["No1Code"].ToString(), dr["No1"].ToString(),
                         dr["No2Code"].ToString(), dr["No2"].ToString(),
                         dr["No3Code"].ToString(), dr["No3"].ToString(),
                         dr["No4Code"].ToString(), dr["No4"].ToString(), AllCode);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exp)
                    {
                        tran.Rollback();
                        MessageBox.Show(exp.Message);
                        bAccept.Enabled = true;

                        return;
                    }
                }
            }//至此，BelongFor表已经得到更新

            string randomTime = string.Empty;

            // Becomes true once the user agrees to overwrite the first duplicate. Later failed
            // inserts then go straight to the update without asking again.
            bool askCover = false;
            foreach (DataRow dr in acceptTable.Rows)
            {
                
                // Called before CommandText and the parameters are set, because the check reuses
                // cmd for its HuiZongXinXi lookups and would otherwise overwrite the insert.
                string checkResult = CheckApplyCondition(fileCount);

                // Lists 46 columns against 46 markers, and the values below must follow this
                // column order exactly.
                cmd.CommandText = "insert into Information(BianHao,XingMing,XingBie,KaoHao,ShenFenZH,AllCode,ChuShengSJ,"+
                "WenHuaCD,GongZuoSJ,GongZuoNX,GongZuoNowNX,ZhengShuJBCode,ZhengShuSJ,ZhengShuGZCode,ShiCaoSJ,ShiCaoKD,BaoKaoGZCode,"+
                "BaoKaoJBCode,PeiXunDian,JiChu,ZhuanYe,ShiCao,HeJi,KaoDian,KaoDianMC,KaoChang,ZuoHao,BiaoTi,ShiJuan,NianCi,ExamNoCode,"+
                "JiaoCaiJC,JiaoCaiZY,HeGe,ZhaoPian,DanWeiJB,isSpecial,CheckResult,WorkplaceType,Manager,InputTime,InputNo,EditTime,"+
                "RandomNum,ZhengShuHao,ShenHe) values" +
                "(?,?,?,?,?,?,?,?,?,?,?," +
                "?,?,?,?,?,?,?,?,?,?,?," +
                "?,?,?,?,?,?,?,?,?,?,?,?," +
                "?,?,?,?,?,?,?,?,?,?,?,?)";
                // JiChu, ZhuanYe and ShiCao are written as empty strings and HeJi as 0 instead of
                // the file's values. InputTime becomes the import time, and ShenHe receives the
                // check result.
                SetParameters(cmd,
                Convert.ToString(dr["BianHao"]), Convert.ToString(dr["XingMing"]), Convert.ToString(dr["XingBie"]), Convert.ToString(dr["KaoHao"]),
                Convert.ToString(dr["ShenFenZH"]), Convert.ToString(dr["i.AllCode"]), Convert.ToString(dr["ChuShengSJ"]),
                Convert.ToString(dr["WenHuaCD"]), Convert.ToString(dr["GongZuoSJ"]), Convert.ToString(dr["GongZuoNX"]), Convert.ToString(dr["GongZuoNowNX"]),
                dr["ZhengShuJBCode"],
                Convert.ToString(dr["ZhengShuSJ"]), Convert.ToString(dr["ZhengShuGZCode"]), Convert.ToString(dr["ShiCaoSJ"]), Convert.ToString(dr["ShiCaoKD"]),
                Convert.ToString(dr["BaoKaoGZCode"]),
                dr["BaoKaoJBCode"], Convert.ToString(dr["PeiXunDian"]), "", "", "", 0, Convert.ToString(dr["KaoDian"]), Convert.ToString(dr["KaoDianMC"]),
                Convert.ToString(dr["KaoChang"]), Convert.ToString(dr["ZuoHao"]), (dr["BiaoTi"] + randomTime), Convert.ToString(dr["ShiJuan"]),
                Convert.ToString(dr["NianCi"]), dr["ExamNoCode"],
                dr["JiaoCaiJC"], dr["JiaoCaiZY"], Convert.ToString(dr["HeGe"]), dr["ZhaoPian"], Convert.ToString(dr["DanWeiJB"]), dr["isSpecial"],
                dr["CheckResult"].Equals(DBNull.Value) ? 0 : dr["CheckResult"], Convert.ToString(dr["WorkplaceType"]),//如果CheckResult为null,判为0
                Convert.ToString(dr["Manager"]), GetTimeString(Now), dr["InputNo"], Convert.ToString(dr["EditTime"]), dr["RandomNum"],
                Convert.ToString(dr["ZhengShuHao"]), checkResult
                );

                try
                { 
                    cmd.ExecuteNonQuery(); 
                }
                catch(Exception ex)
                {
                    
                    // Any insert failure is treated as a duplicate. The first one shows the error
                    // and asks once: No rolls back everything written so far, BelongFor included,
                    // while Yes switches to overwriting for this failure and every later one.
                    if (!askCover)
                    {
                        MessageBox.Show(ex.Message);
                        if (MessageBox.Show(string.Format("{0}{1}数据库中有重复，是否覆盖?", dr["XingMing"], dr["ShenFenZH"]), 
                            "是否覆盖", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            tran.Rollback();
                            bAccept.Enabled = true;
                            return;
                        }
                        else {askCover = true; }
                    }

                    // Overwrites the row matched on BianHao with the same values as the insert,
                    // with BianHao moved to the last marker for the where clause. CheckResult is
                    // passed as read, without the null-to-0 substitution.
                    cmd.CommandText =
                        "update Information set XingMing=?,XingBie=?,KaoHao=?,ShenFenZH=?,AllCode=?,ChuShengSJ=?,"
                        + "WenHuaCD=?,GongZuoSJ=?,GongZuoNX=?,GongZuoNowNX=?,ZhengShuJBCode=?,ZhengShuSJ=?,ZhengShuGZCode=?,"
                        + "ShiCaoSJ=?,ShiCaoKD=?,BaoKaoGZCode=?,BaoKaoJBCode=?,PeiXunDian=?,JiChu=?,ZhuanYe=?,"
                        + "ShiCao=?,HeJi=?,KaoDian=?,KaoDianMC=?,KaoChang=?,ZuoHao=?,BiaoTi=?,ShiJuan=?,"
                        + "NianCi=?,ExamNoCode=?,JiaoCaiJC=?,JiaoCaiZY=?,HeGe=?,ZhaoPian=?,DanWeiJB=?,isSpecial=?,"
                        + "CheckResult=?,WorkplaceType=?,Manager=?,"
                        +"InputTime=?,InputNo=?,EditTime=?,RandomNum=?,ZhengShuHao=?,ShenHe=? where BianHao=?";
                    SetParameters(cmd,
                         Convert.ToString(dr["XingMing"]), Convert.ToString(dr["XingBie"]), Convert.ToString(dr["KaoHao"]),
                         Convert.ToString(dr["ShenFenZH"]), Convert.ToString(dr["i.AllCode"]), Convert.ToString(dr["ChuShengSJ"]),
                         Convert.ToString(dr["WenHuaCD"]), Convert.ToString(dr["GongZuoSJ"]), Convert.ToString(dr["GongZuoNX"]), Convert.ToString(dr["GongZuoNowNX"]),
                         dr["ZhengShuJBCode"],
                         Convert.ToString(dr["ZhengShuSJ"]), Convert.ToString(dr["ZhengShuGZCode"]), Convert.ToString(dr["ShiCaoSJ"]), Convert.ToString(dr["ShiCaoKD"]),
                         Convert.ToString(dr["BaoKaoGZCode"]),
                         dr["BaoKaoJBCode"], Convert.ToString(dr["PeiXunDian"]), "", "", "", 0, Convert.ToString(dr["KaoDian"]), Convert.ToString(dr["KaoDianMC"]),
                         Convert.ToString(dr["KaoChang"]), Convert.ToString(dr["ZuoHao"]), (dr["BiaoTi"] + randomTime), Convert.ToString(dr["ShiJuan"]),
                         Convert.ToString(dr["NianCi"]), dr["ExamNoCode"],
                         dr["JiaoCaiJC"], dr["JiaoCaiZY"], Convert.ToString(dr["HeGe"]), dr["ZhaoPian"], Convert.ToString(dr["DanWeiJB"]), dr["isSpecial"],
                         dr["CheckResult"], Convert.ToString(dr["WorkplaceType"]),
                         Convert.ToString(dr["Manager"]), GetTimeString(Now), dr["InputNo"], Convert.ToString(dr["EditTime"]), dr["RandomNum"],
                         Convert.ToString(dr["ZhengShuHao"]), checkResult, Convert.ToString(dr["BianHao"])
                        );
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exp)
                    {
                        // A failed overwrite aborts the whole import. The SQL text is shown after
                        // the error message.
                        tran.Rollback();
                        MessageBox.Show(exp.Message);
                        MessageBox.Show(cmd.CommandText);
                        bAccept.Enabled = true;

                        return;

                    }
                }

                // Writes the result back into the loaded row, so the grid and the printed register
                // (which stars rows with a non-empty ShenHe) show it without reloading.
                dr["ShenHe"] = checkResult;
                fileCount++;
                tAcceptPersonNum.Text = fileCount.ToString();
                // Forces a repaint so that the running count stays visible while the loop holds
                // the UI thread.
                this.Update();
            }
            }
            catch (Exception exc)
            {
                // Catches anything else thrown in the loop, for example a non-numeric year or an
                // unknown work-type code inside CheckApplyCondition, and undoes the whole import.
                tran.Rollback();
                MessageBox.Show(exc.Message);
                bAccept.Enabled = true;
                return;
            }

            // Reached only when no step failed, so fileCount then equals the number of rows in
            // acceptTable.
            tran.Commit();
            MessageBox.Show(string.Format("接收完毕,共接收{0}人", fileCount));
            bAccept.Enabled = true;
        }

        //检查身份证号
        private bool CheckShenFenZH(string sfzh)
        {
            // Expects at least 18 characters, with digits in the first 17; a non-digit there makes
            // Convert.ToInt32 throw. The weighted sum mod 11 picks the required last character:
            // 0→1, 1→0, 2→X or x, then 3→9 down to 10→2. For example, seventeen 1s sum the weights
            // to 100, and 100 % 11 = 1, so the last character must be 0.
            int checkSum = 0; //校验和
            int[] iWeight=new int[17] {7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2 };

            for (int i = 0; i < 17; i++)
            {
                checkSum += Convert.ToInt32(sfzh[i].ToString()) * iWeight[i];
            }

            int mod = checkSum % 11;
            switch (mod)
            {
                case 0:
                    if ((sfzh[17]).ToString() != "1") { return false; }
                    break;
                case 1:
                    if ((sfzh[17]).ToString() != "0") { return false; }
                    break;
                case 2:
                    if ((sfzh[17]).ToString() != "X" && (sfzh[17]).ToString() != "x") { return false; }
                    break;
                case 3:
                    if ((sfzh[17]).ToString() != "9") { return false; }
                    break;
                case 4:
                    if ((sfzh[17]).ToString() != "8") { return false; }
                    break;
                case 5:
                    if ((sfzh[17]).ToString() != "7") { return false; }
                    break;
                case 6:
                    if ((sfzh[17]).ToString() != "6") { return false; }
                    break;
                case 7:
                    if ((sfzh[17]).ToString() != "5") { return false; }
                    break;
                case 8:
                    if (sfzh[17].ToString() != "4") { return false; }
                    break;
                case 9:
                    if (sfzh[17].ToString() != "3") { return false; }
                    break;
                case 10:
                    if (sfzh[17].ToString() != "2") { return false; }
                    break;
            }
            return true;
        }
        

        //判断条件是否完全满足
        private string CheckApplyCondition(int num)
        {
            // Builds the text stored in ShenHe for acceptTable row num. Each failed rule appends a
            // marker ending in ';', so an empty result means no rule fired. mf.year is the
            // reference year, and the first four characters of ChuShengSJ and GongZuoSJ are parsed
            // as years, so a shorter or non-numeric value throws and aborts the import.
            string checkResult = "";
            string nian = "";
            int shenheNian = 0;
            // The lookup in HuiZongXinXi on the main database runs only when the 审核 box is ticked.
            // It may set nian, which is appended at the very end, and shenheNian, which replaces
            // the certificate year in the grade checks.
            if (cShenHe.Checked)
            {
                checkResult = "";
                ShenHeTable.Clear();
                cmd.CommandText = "select * from HuiZongXinXi where ShenFenZH=?";
                SetParameters(cmd, acceptTable.Rows[num]["ShenFenZH"].ToString().Trim());
                da1.Fill(ShenHeTable);
                // If the full number finds nothing, a length other than 18 is marked and the
                // lookup stops. Otherwise the check digit is tested, and a second lookup uses a
                // 15-character form built from characters 0–5 and 8–16, which drops characters 6–7
                // and the final check character.
                if (ShenHeTable.Rows.Count == 0)
                {
                    string sfzh = acceptTable.Rows[num]["ShenFenZH"].ToString().Trim();
                    if (sfzh.Length != 18)
                    {
                        checkResult += "身份证号";
                    }
                    else
                    {
                        if (!CheckShenFenZH(sfzh))
                        {
                            checkResult += "身份证号码错误";
                        }
                        sfzh = sfzh.Substring(0, 6) + sfzh.Substring(8, 9);
                        cmd.CommandText = "select * from HuiZongXinXi where ShenFenZH=?";
                        SetParameters(cmd, sfzh);
                        // ShenHeTable was still empty, so this fill's rows are the only ones, and
                        // only the first row found is used.
                        da1.Fill(ShenHeTable);
                    }
                }
                if (ShenHeTable.Rows.Count != 0)
                {
                    DataRow dr = ShenHeTable.Rows[0];
                    // The record counts only when the trimmed names agree. Otherwise nothing from
                    // it is used.
                    if (dr["XingMing"].ToString().Trim() == acceptTable.Rows[num]["XingMing"].ToString().Trim())
                    {
                        // A record whose HeGe is 合格 supplies the year from the first four
                        // characters of NianCi. Its BaoKaoGZCode and BaoKaoJBCode are compared
                        // with this row's certificate work type and grade.
                        if (dr["HeGe"].ToString().Trim() == "合格")
                        {
                            nian = dr["NianCi"].ToString().Trim().Substring(0, 4) + ";";
                            shenheNian = Convert.ToInt32(dr["NianCi"].ToString().Trim().Substring(0, 4));

                            if (dr["BaoKaoGZCode"].ToString().Trim() != acceptTable.Rows[num]["ZhengShuGZCode"].ToString().Trim())
                            {
                                checkResult += "工种不一致;";
                            }

                            if (Convert.ToByte(dr["BaoKaoJBCode"]) != Convert.ToByte(acceptTable.Rows[num]["ZhengShuJBCode"]))//审核中的级别非当前报名级别
                            {
                                checkResult += "级别不一致;";
                            }
                        }
                        else
                        {
                            // Otherwise the record's certificate year is used, marked with a
                            // leading * in nian, but only when ZhengShuSJ is longer than four
                            // characters. Its certificate work type and grade are compared with
                            // this row's.
                            if (dr["ZhengShuSJ"].ToString().Trim().Length > 4)
                            {
                                nian ="*"+ dr["ZhengShuSJ"].ToString().Trim().Substring(0, 4) + ";";
                                shenheNian = Convert.ToInt32(dr["ZhengShuSJ"].ToString().Trim().Substring(0, 4));
                            }
                            if (dr["ZhengShuGZCode"].ToString().Trim() != acceptTable.Rows[num]["ZhengShuGZCode"].ToString().Trim())
                            {
                                checkResult += "工种不一致;";
                            }
                            if (Convert.ToByte(dr["ZhengShuJBCode"]) != Convert.ToByte(acceptTable.Rows[num]["ZhengShuJBCode"]))
                            {
                                checkResult += "级别不一致;";
                            }
                        }
                        //审核工种与准考证工种不等
                        if (acceptTable.Rows[num]["ZhengShuGZCode"].ToString().Trim() != acceptTable.Rows[num]["BaoKaoGZCode"].ToString().Trim())
                        {
                            // A row whose certificate work type differs from its applied work type
                            // gets this marker here, even if a check above already added one.
                            checkResult += "工种不一致;";
                        }


                    }
                }
            }

            int curYear = 0, getYear = 0, gongNowNian = 0, gongNian = 0;
            // mf.year must be a plain integer string. It is the reference year for the
            // certificate-age and over-age checks.
            curYear = Int32.Parse(mf.year);

            gongNowNian = Convert.ToInt32(acceptTable.Rows[num]["GongZuoNowNX"]);

            byte ZhengShuJBCode = Convert.ToByte(acceptTable.Rows[num]["ZhengShuJBCode"]);

            // Years come from the first four characters. A GongZuoSJ year 13 above the birth year,
            // for example, fails the age test below because 13 < 14.
            gongNian = Convert.ToInt32(acceptTable.Rows[num]["GongZuoSJ"].ToString().Trim().Substring(0, 4));
            int birthYear = Int32.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0,4));

            // Each applied grade code has its own rules. Grade code 5 and unknown codes replace
            // any markers gathered so far instead of appending to them.
            switch (Convert.ToByte(acceptTable.Rows[num]["BaoKaoJBCode"]))
            {
                case 1:
                    birthYear = Int32.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0,4));
                    gongNowNian = Convert.ToInt32(acceptTable.Rows[num]["GongZuoNX"]);
                    // Flags starting work less than 14 years after birth. A difference of exactly
                    // 14 passes.
                    if (gongNian - birthYear<14)
                    {
                        checkResult += "年龄;";
                    }
                    break;
                case 2:
                    birthYear = Int32.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0,4));
                    
                    // getYear is the certificate year, or the review year when one was found. With
                    // no certificate date it stays 0, and the date rule below is skipped by its
                    // own null checks.
                    if (acceptTable.Rows[num]["ZhengShuSJ"] !=System.DBNull.Value && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim()!="")
                    { 
                        getYear = Int32.Parse(acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim().Substring(0,4));
                        if (shenheNian!=0)
                        {
                            getYear = shenheNian;
                        }

                    }
                    gongNowNian = Convert.ToInt32(acceptTable.Rows[num]["GongZuoNX"]);
                    // Flags a grade-1 certificate younger than five years: curYear - getYear of 4
                    // adds the marker, and 5 passes.
                    if (ZhengShuJBCode == 1 && acceptTable.Rows[num]["ZhengShuSJ"] != System.DBNull.Value && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim() != "" && curYear - getYear < 5)
                    {
                        checkResult += "证书时间;";
                    }

                    // A different certificate work type is tolerated only when the certificate and
                    // applied grade codes are equal as strings.
                    if (acceptTable.Rows[num]["ZhengShuGZCode"].ToString() != acceptTable.Rows[num]["BaoKaoGZCode"].ToString())//审核工种与目前报考工种不等
                    {
                        if (acceptTable.Rows[num]["ZhengShuJBCode"].ToString() == acceptTable.Rows[num]["BaoKaoJBCode"].ToString())//但级别却相等
                        {
                        }
                        else
                        {
                            checkResult += "工种不一致;";
                        }
                    }
                    if(gongNian-birthYear<14)
                    {
                        checkResult+= "年龄;";
                    }
                    break;
                case 3:
                    // Applies the same rules as grade 2, except that the five-year certificate
                    // rule applies to a grade-2 certificate.
                    birthYear = Int32.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0,4));
                    if (acceptTable.Rows[num]["ZhengShuSJ"] !=System.DBNull.Value && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim()!="")
                    {
                        getYear = Int32.Parse(acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim().Substring(0, 4));
                        if (shenheNian != 0)
                        {
                            getYear = shenheNian;
                        }
                    }
                    gongNowNian = Convert.ToInt32(acceptTable.Rows[num]["GongZuoNX"]);
                    if (ZhengShuJBCode == 2 && acceptTable.Rows[num]["ZhengShuSJ"] != System.DBNull.Value && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim() != "" && curYear - getYear < 5)
                    {
                        checkResult += "证书时间;";
                    }

                    if (acceptTable.Rows[num]["ZhengShuGZCode"].ToString() != acceptTable.Rows[num]["BaoKaoGZCode"].ToString())
                    {
                        if (acceptTable.Rows[num]["ZhengShuJBCode"].ToString() == acceptTable.Rows[num]["BaoKaoJBCode"].ToString())
                        {
                        }
                        else
                        {
                            checkResult += "工种不一致;";
                        }
                    }
                    if(gongNian-birthYear<14)
                    {
                        checkResult+= "年龄;";
                    }
                    break;
                case 4:
                    // Grade 4 needs a grade-3 certificate that is at least five years old, an
                    // education level above primary school, an allowed work type and the age rule.
                    // With no certificate date, getYear stays 0, so the five-year test passes and
                    // the before-2007 test adds 三级年限.
                    if (acceptTable.Rows[num]["ZhengShuSJ"] != System.DBNull.Value 
                        && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim() != "")
                    {
                        getYear = Int32.Parse(acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim().Substring(0, 4));
                        if (shenheNian != 0)
                        {
                            getYear = shenheNian;
                        }
                    }
                    if (ZhengShuJBCode != 3)
                    {
                        checkResult += "级别;";
                    }
                    if(curYear - getYear<5)
                    {
                        checkResult+="证书时间;";
                    }
                    // For certificates dated before 2007, the gap between starting work and the
                    // certificate must be at least 19 years. A gap of 18, for example, adds the
                    // marker.
                    if(getYear < 2007 && (getYear-gongNian<19))
                    {
                        checkResult+="三级年限;";
                    }

                    birthYear = Int32.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0,4));
                    // Primary school or below is always flagged. 初中 is flagged for men under 50
                    // and women under 45 in the reference year.
                    if (acceptTable.Rows[num]["WenHuaCD"].ToString().Trim() == "小学以下" || acceptTable.Rows[num]["WenHuaCD"].ToString().Trim() == "小学")
                    {
                        checkResult += "学历;";
                    }

                    if (acceptTable.Rows[num]["WenHuaCD"].ToString().Trim() == "初中")
                    {
                        if (acceptTable.Rows[num]["XingBie"].ToString().Trim() == "男" && (curYear - birthYear) < 50)
                        {
                            checkResult += "学历;";
                        }
                        if (acceptTable.Rows[num]["XingBie"].ToString().Trim() == "女" && (curYear - birthYear) < 45)
                        {
                            checkResult += "学历;";
                        }
                    }
                    // The applied work type must exist in gongzhongTable. For an unknown code Find
                    // returns null, the indexer then throws, and bAccept rolls back.
                    if (!Convert.ToBoolean(gongzhongTable.Rows.Find(acceptTable.Rows[num]["BaoKaoGZCode"])["JiShi"]))//报考工种不属于技师工种
                    {
                        checkResult += "非二级考核工种;";
                    }
                    if (gongNian - birthYear < 14)
                    {
                        checkResult += "年龄;";
                    }

                    if (acceptTable.Rows[num]["ZhengShuGZCode"].ToString() != acceptTable.Rows[num]["BaoKaoGZCode"].ToString())
                    {
                        if (acceptTable.Rows[num]["ZhengShuJBCode"].ToString() == acceptTable.Rows[num]["BaoKaoJBCode"].ToString())
                        {
                        }
                        else
                        {
                            checkResult += "工种不一致;";
                        }
                    }

                    break;
                case 5:
                    // Grade 5 is flagged outright, and earlier markers are discarded.
                    checkResult = "一级;";
                    break;
                default:
                    // Any other grade code replaces the result with 未知错误. birthYear still holds
                    // the value parsed above for the age checks.
                    checkResult = "未知错误";
                    break;
            }
            //判断年龄
            if (acceptTable.Rows[num]["XingBie"].ToString().Trim() == "男" && (curYear - birthYear) > 60)
            {
                // Men over 60 are flagged, with age taken as the reference year minus the birth
                // year: 61 flags, 60 passes.
                checkResult += "超龄;";
            }
            // Women over 50 are flagged the same way.
            if (acceptTable.Rows[num]["XingBie"].ToString().Trim() == "女" && (curYear - birthYear) > 50)
            {
                checkResult += "超龄;";
            }

            // The review year goes last, so a result can hold only that year text even when no
            // rule failed. The printed star is driven by any non-empty value.
            checkResult += nian;
            return checkResult;
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //点击打印 按钮
        private void bPrint_Click(object sender, EventArgs e)
        {
            // Sets up a preview of the register. Nothing happens when the grid is empty.
            if (dataGridView1.Rows.Count < 1)
            {
                return;
            }

            // Resetting the print state here lets each new preview start from page 1, even if an
            // earlier run stopped part way.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl p = new PrintPreviewControl();
            p.Document = printDocument1;
            p.Zoom = 0.1;
            p.Name = "PrintPreview";
            p.Location = new Point(0, 40);
            p.StartPage = 0;

            // Integer division gives the page count at 30 rows a page: 61 rows give 60/30+1 = 3.
            // It counts acceptTable while PrintPage draws grid rows, which are the same rows while
            // the grid is bound to acceptTable.
            allYe = (acceptTable.Rows.Count - 1) / 30 + 1;
            p.Document.PrinterSettings.MinimumPage = 1;
            p.Document.PrinterSettings.MaximumPage = allYe;
            p.Document.PrinterSettings.FromPage = 1;
            p.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview preform = new PrintPreview();

                p.Size = preform.PreferredSize;
                p.AutoZoom = true;
                preform.Controls.Add(p);
                // This form and its owner are both hidden while the modal preview is open.
                this.Hide();
                this.Owner.Hide();
                preform.ShowDialog(this);
            }
            catch
            {
                // On any failure, both forms are shown again and the print controller is told that
                // printing has ended.
                this.Show();
                this.Owner.Show();

                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        /// <summary>
        /// Draws one page of the register in millimetres: title, header row, up to 30 data rows of
        /// 8 mm each, grid lines and a footer. Ye and rowNum persist between calls, so pages must
        /// be drawn in order.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument doc = (PrintDocument)sender;
            // Skips forward to the first page requested in the printer settings. rowNum is then
            // derived from Ye, so earlier rows are not drawn.
            while (Ye < doc.PrinterSettings.FromPage)
            {
                Ye++;
            }

            // Past the last requested page, printing stops and the state is reset for the next
            // print.
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily kaiTi = new FontFamily("宋体");
            FontFamily heiTi = new FontFamily("黑体");
            Font font1 = new Font(kaiTi, 6, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fontTitle = new Font(heiTi, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fontMon = new Font(kaiTi, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int sort;

            Rectangle r = e.MarginBounds;
            int left, top;
            // MarginBounds are in hundredths of an inch. Dividing by 10 and then drawing in
            // millimetres turns a margin of 100 into 10 mm.
            left = r.Left / 10;
            top = e.MarginBounds.Top / 10;

            g.PageUnit = GraphicsUnit.Millimeter;
            Pen pen1 = new Pen(Color.Black, 0.1f);
            int x = left + 5;
            int y = top;
            // The table is 385 mm wide. The column widths below add up to that, and the vertical
            // lines near the end repeat the same column edges.
            Rectangle r1 = new Rectangle(x, y, 385, 7);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString(string.Format("河南省{0}年机关事业单位工勤技能岗位等级考核申报名册表",mf.year),
                font1, new SolidBrush(Color.Black), r1, sf);

            r1.Height = 5;
            r1.Offset(0, 10);
            
            sf.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("报名单位（盖章）"),
                fontTitle, new SolidBrush(Color.Black), r1, sf);

            sf.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}",DateTime.Now)),
                fontTitle, new SolidBrush(Color.Black), r1, sf);
            sf.Alignment = StringAlignment.Center;
            
            y += 16;
            g.DrawLine(pen1, x, y, x + 385, y);

            //第一行
            sort=1;
            // sort counts the rows drawn on this page, starting from 1, and each row is 8 mm high.
            int sortStep = 8;

            r1.Height = 10;
            r1.Offset(0, 6);
            r1.Width = 15;
            g.DrawString("序号", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(15, 0);

            g.DrawString("姓名", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(15, 0);
            r1.Width = 10; 
            g.DrawString("性别", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(10, 0);
            r1.Width = 40;
            g.DrawString("身份证号", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(40, 0);
            r1.Width = 20;
            g.DrawString("出生年月", fontTitle, new SolidBrush(Color.Black), r1, sf);

            r1.Offset(20, 0);
            g.DrawString("文化程度", fontTitle, new SolidBrush(Color.Black), r1, sf);

            // Two-line headings use a 6 mm box drawn twice, 4 mm apart, then step back up 4 mm
            // before the next column.
            r1.Height = 6;
            r1.Offset(20, 0);
            g.DrawString("参加工", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("作时间", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, -4);
            r1.Width = 10;
            g.DrawString("工作", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("年限", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Height = 10;

            r1.Width = 40;
            r1.Offset(10, -4);
            g.DrawString("现岗位工种", fontTitle, new SolidBrush(Color.Black), r1, sf);

            r1.Offset(40, 0);
            r1.Height = 6;
            r1.Width = 15;
            g.DrawString("现工种", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("年限", fontTitle, new SolidBrush(Color.Black), r1, sf);

            r1.Offset(15, -4);
            r1.Width = 20;
            g.DrawString("现技术", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("等级", fontTitle, new SolidBrush(Color.Black), r1, sf);

            r1.Offset(20, -4);
            r1.Width = 20;
            g.DrawString("现技术等级", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("取得时间", fontTitle, new SolidBrush(Color.Black), r1, sf);

            r1.Offset(20, -4);
            r1.Width = 40;
            r1.Height = 10;
            g.DrawString("申报工种", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(40, 0);
            r1.Width = 20;

            r1.Height = 6;
            g.DrawString("申报技", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("术等级", fontTitle, new SolidBrush(Color.Black), r1, sf);

            r1.Offset(20, -4);
            r1.Width = 40;
            r1.Height = 10;
            g.DrawString("工作单位", fontTitle, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(40, 0);
            r1.Width = 10;
            g.DrawString("职业道德", fontTitle, new SolidBrush(Color.Black), r1, sf);

            r1.Offset(10, 0);
            g.DrawString("工勤技能岗位职业能力测试", fontTitle, new SolidBrush(Color.Black), r1, sf);

            r1.Offset(10, 0);
            r1.Width=20;
            g.DrawString("初审结果", fontTitle, new SolidBrush(Color.Black), r1, sf);

            string result="";
            string unit;
            g.DrawLine(pen1, x, y+10, x + 385, y + 10);

            // Moving -365 returns to the left edge, because the last heading cell starts 365 mm to
            // the right of it. Each data row ends with the same step.
            r1.Offset(-365, 10);
            // Index of this page's first row: page 3, for example, starts at row 60.
            rowNum = (Ye - 1) * 30;
            // Stops after 30 rows or at the end of the grid, whichever comes first.
            for (; sort < 31 && rowNum<dataGridView1.Rows.Count; sort++)
            {
                r1.Width = 15;
                r1.Height = 8;
                string signSort = (rowNum + 1).ToString();
                // Rows with a non-empty check result get a * before their number.
                if(dataGridView1.Rows[rowNum].Cells["ShenHe"].Value.ToString().Trim()!=""){
                    signSort = "*" + signSort;
                }
                g.DrawString(signSort, fontMon, new SolidBrush(Color.Black), r1, sf);
                
                r1.Offset(15, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Offset(15, 0);
                r1.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Width = 40;
                r1.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShenFenZH"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Width = 20;
                r1.Offset(40, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Width = 10;
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Width = 40;
                r1.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["wn.Gzmc"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Width = 15;
                r1.Offset(40, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Offset(15, 0);
                r1.Width = 20;
                // Grade names 一级 to 五级 get a label appended, and 未定级 is shown as it is.
                switch (dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim())
                {
                    case "未定级":
                        result = "未定级"; break;
                    case "一级":
                        result = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim() + "(高级技师)"; break;
                    case "二级":
                        result = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim() + "(技师)"; break;
                    case "三级":
                        result = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim() + "(高级)"; break;
                    case "四级":
                        result = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim() + "(中级)"; break;
                    case "五级":
                        result = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim() + "(初级)"; break;
                }
                g.DrawString(result, fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Width = 20;
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ZhengShuSJ"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Width = 40;
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["wa.Gzmc"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Width = 20;
                r1.Offset(40, 0);
                switch (dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim())
                {
                    case "未定级":
                        result = "未定级"; break;
                    case "一级":
                        result = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(高级技师)"; break;
                    case "二级":
                        result = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(技师)"; break;
                    case "三级":
                        result = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(高级)"; break;
                    case "四级":
                        result = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(中级)"; break;
                    case "五级":
                        result = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(初级)"; break;
                }
                g.DrawString(result, fontMon, new SolidBrush(Color.Black), r1, sf);

                // Shows the most specific organisation level whose code is not a filler value (00
                // or 000), such as those bAccept writes for missing levels.
                if (dataGridView1.Rows[rowNum].Cells["No4Code"].Value.ToString().Trim() != "00") { unit = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim(); }
                else if (dataGridView1.Rows[rowNum].Cells["No3Code"].Value.ToString().Trim() != "000") { unit = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim(); }
                else if (dataGridView1.Rows[rowNum].Cells["No2Code"].Value.ToString().Trim() != "000") { unit = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim(); }
                else if (dataGridView1.Rows[rowNum].Cells["No1Code"].Value.ToString().Trim() != "00") { unit = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim(); }
                else { unit = ""; }
                r1.Width = 40;
                r1.Offset(20, 0);
                g.DrawString(unit, fontMon, new SolidBrush(Color.Black), r1, sf);

                r1.Width = 10;
                r1.Offset(40, 0);
                // Boolean columns are drawn as a check mark or a cross.
                if (Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["JiaoCaiJC"].Value))
                {
                    g.DrawString("√", fontMon, new SolidBrush(Color.Black), r1, sf);
                }
                else
                {
                    g.DrawString("×", fontMon, new SolidBrush(Color.Black), r1, sf);
                }

                r1.Offset(10, 0);
                if (Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["JiaoCaiZY"].Value))
                {
                    g.DrawString("√", fontMon, new SolidBrush(Color.Black), r1, sf);
                }
                else
                {
                    g.DrawString("×", fontMon, new SolidBrush(Color.Black), r1, sf);
                }

                r1.Width = 20;
                r1.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShenHe"].Value.ToString().Trim(), fontMon, new SolidBrush(Color.Black), r1, sf);
                // The rule under row sort sits at y + 10 + sort * 8, so the first row's rule is 18
                // mm below the top of the header row.
                g.DrawLine(pen1, x, y + 10 + sort * sortStep, x + 385, y + 10 + sort * sortStep);

                r1.Offset(-365, sortStep);
                rowNum++;
            }
            // After the loop, sort is one past the last drawn row, so decrementing it gives the
            // row count that ends the vertical lines.
            sort--;
            g.DrawLine(pen1, x, y, x, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 15, y, x + 15, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 30, y, x + 30, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 40, y, x + 40, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 80, y, x + 80, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 100, y, x + 100, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 120, y, x + 120, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 140, y, x + 140, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 150, y, x + 150, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 190, y, x + 190, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 205, y, x + 205, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 225, y, x + 225, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 245, y, x + 245, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 285, y, x + 285, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 305, y, x + 305, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 345, y, x + 345, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 355, y, x + 355, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 385, y, x + 385, y + 10 + sort * sortStep);
            g.DrawLine(pen1, x + 365, y, x + 365, y + 10 + sort * sortStep);

            r1.Width = 385;
            r1.Height = 16;
            // Moves the footer down past the unused rows so that it sits at the same height on a
            // short last page as on a full one.
            r1.Offset(0, (30 - sort) * sortStep);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), fontMon, new SolidBrush(Color.Black), r1, sf);

            // More pages follow only while Ye is within ToPage. Otherwise the state is reset for
            // the next print.
            Ye++;
            if (Ye <= doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                //初始化Ye，以便重打……
                Ye = 1;
                rowNum = 0;
            }
        }

        //点击“查找”按钮后
        private void bLookfor_Click(object sender, EventArgs e)
        {
            // Searches the opened file by exact name or exact ID text across the whole file,
            // ignoring the chosen organisation. It replaces condition, so a following import takes
            // the search results.
            if (cmdAccept.Connection is null)
            {
                return;
            }
            if (tCondition.Text.Trim() == "")
            {
                return;
            }

            // Uses the same join as bConfirm. The single input is used for both comparisons, with
            // single quotes doubled.
            condition = string.Format(" from Information i,BelongFor b,Grade gn,Grade ga,GongZhong wn,GongZhong wa where "
                + "i.AllCode=b.AllCode and ZhengShuJBCode=gn.GradeCode and ZhengShuGZCode=wn.Xgz and BaoKaoJBCode=ga.GradeCode and BaoKaoGZCode=wa.Xgz and (i.XingMing='{0}' or i.ShenFenZH='{0}')",
                tCondition.Text.Trim().Replace("'", "''"));
            
            acceptTable.Clear();
            cmdAccept.CommandText = "select *" +
                condition +
                " order by BianHao";
            da.Fill(acceptTable);
            acceptTable.DefaultView.RowFilter = "";
            // The column setup mirrors bConfirm and needs the same column names.
            dataGridView1.DataSource = acceptTable;
            dataGridView1.Columns["BianHao"].HeaderText = "编号";
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["KaoHao"].Visible = false;
            dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
            dataGridView1.Columns["i.AllCode"].Visible = false;
            dataGridView1.Columns["ChuShengSJ"].HeaderText = "出生日期";
            dataGridView1.Columns["WenHuaCD"].HeaderText = "文化程度";
            dataGridView1.Columns["GongZuoSJ"].HeaderText = "参加工作时间";
            dataGridView1.Columns["GongZuoNX"].HeaderText = "工作年限";
            dataGridView1.Columns["GongZuoNowNX"].HeaderText = "现岗位工作年限";

            dataGridView1.Columns["ZhengShuJBCode"].Visible = false;
            dataGridView1.Columns["ZhengShuSJ"].HeaderText = "证书获得时间";
            dataGridView1.Columns["ZhengShuGZCode"].Visible = false;
            dataGridView1.Columns["ShiCaoSJ"].Visible = false;
            dataGridView1.Columns["ShiCaoKD"].Visible = false;
            dataGridView1.Columns["BaoKaoGZCode"].Visible = false;
            dataGridView1.Columns["BaoKaoJBCode"].Visible = false;
            dataGridView1.Columns["PeiXunDian"].Visible = false;
            dataGridView1.Columns["JiChu"].Visible = false;
            dataGridView1.Columns["ZhuanYe"].Visible = false;
            dataGridView1.Columns["ShiCao"].Visible = false;
            dataGridView1.Columns["HeJi"].Visible = false;
            dataGridView1.Columns["KaoDian"].Visible = false;
            dataGridView1.Columns["KaoDianMC"].Visible = false;
            dataGridView1.Columns["KaoChang"].Visible = false;
            dataGridView1.Columns["ZuoHao"].Visible = false;
            dataGridView1.Columns["BiaoTi"].Visible = false;
            dataGridView1.Columns["ShiJuan"].Visible = false;
            dataGridView1.Columns["NianCi"].HeaderText = "考试年次";

            dataGridView1.Columns["ExamNoCode"].Visible = false;
            dataGridView1.Columns["JiaoCaiJC"].HeaderText = "职业道德";
            dataGridView1.Columns["JiaoCaiZY"].HeaderText = "工勤技能岗位职业能力测试";
            dataGridView1.Columns["HeGe"].Visible = false;
            dataGridView1.Columns["ZhaoPian"].HeaderText = "照片";
            dataGridView1.Columns["DanWeiJB"].HeaderText = "单位级别";
            dataGridView1.Columns["isSpecial"].Visible = false;
            dataGridView1.Columns["CheckResult"].Visible = false;
            dataGridView1.Columns["WorkplaceType"].HeaderText = "单位性质";

            dataGridView1.Columns["Manager"].Visible = false;
            dataGridView1.Columns["InputTime"].Visible = false;
            dataGridView1.Columns["InputNo"].Visible = false;
            dataGridView1.Columns["EditTime"].Visible = false;
            dataGridView1.Columns["RandomNum"].Visible = false;


            dataGridView1.Columns["b.AllCode"].Visible = false;

            dataGridView1.Columns["No1Code"].Visible = false;
            dataGridView1.Columns["No1"].HeaderText = "省辖市";
            dataGridView1.Columns["No2Code"].Visible = false;
            dataGridView1.Columns["No2"].HeaderText = "县区";
            dataGridView1.Columns["No3Code"].Visible = false;
            dataGridView1.Columns["No3"].HeaderText = "主管部门";
            dataGridView1.Columns["No4Code"].Visible = false;
            dataGridView1.Columns["No4"].HeaderText = "所属单位";
            dataGridView1.Columns["gn.GradeCode"].Visible = false;
            dataGridView1.Columns["ga.GradeCode"].Visible = false;
            dataGridView1.Columns["gn.GradeName"].HeaderText = "现岗位级别";
            dataGridView1.Columns["ga.GradeName"].HeaderText = "申报级别";

            dataGridView1.Columns["wn.Xgz"].Visible = false;
            dataGridView1.Columns["wn.Gzmc"].HeaderText = "现岗位工种";
            dataGridView1.Columns["wa.Xgz"].Visible = false;
            dataGridView1.Columns["wa.Gzmc"].HeaderText = "申报工种";
            dataGridView1.Columns["wn.Type"].Visible = false;
            dataGridView1.Columns["wn.JiShi"].Visible = false;
            dataGridView1.Columns["wa.Type"].Visible = false;
            dataGridView1.Columns["wa.JiShi"].Visible = false;
            dataGridView1.Columns["ZhengShuHao"].HeaderText = "证书编号";
        }

        /// <summary>
        /// Releases the file connection when the form closes. The main connection belongs to the
        /// owner and is not closed here.
        /// </summary>
        private void AcceptOldInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (connAccept.State != ConnectionState.Closed)
            {
                connAccept.Close();
            }

        }

        private void bCheck_Click(object sender, EventArgs e)
        {
            if (cmdAccept.Connection is null)
            {
                return;
            }
            bCheck.Enabled = false;
            cmdAccept.CommandText = "select * from Information order by AllCode,XingMing";
            da.SelectCommand = cmdAccept;
            acceptTable.Clear();
            bCheck.Enabled = true;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the grid's DataBindingComplete, each button's Click,
        /// printDocument1's PrintPage, and the form's Load and FormClosed to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bBack = new System.Windows.Forms.Button();
            this.bAccept = new System.Windows.Forms.Button();
            this.tOpenFile = new System.Windows.Forms.TextBox();
            this.bOpenFile = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bCheck = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lPeiXunDian = new System.Windows.Forms.Label();
            this.cPeiXunDian = new System.Windows.Forms.ComboBox();
            this.rPeiXunDian = new System.Windows.Forms.RadioButton();
            this.rGradeAndWorktype = new System.Windows.Forms.RadioButton();
            this.lWorktype = new System.Windows.Forms.Label();
            this.lGrade = new System.Windows.Forms.Label();
            this.bConfirm = new System.Windows.Forms.Button();
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.cApplyWorktype = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bConfirmWorkplace = new System.Windows.Forms.Button();
            this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tPersonNum = new System.Windows.Forms.TextBox();
            this.tAcceptPersonNum = new System.Windows.Forms.TextBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.tCondition = new System.Windows.Forms.TextBox();
            this.bLookfor = new System.Windows.Forms.Button();
            this.cShenHe = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 173);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(803, 389);
            this.dataGridView1.TabIndex = 19;
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // bBack
            // 
            this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBack.Location = new System.Drawing.Point(202, 12);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(86, 31);
            this.bBack.TabIndex = 18;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bAccept
            // 
            this.bAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAccept.Location = new System.Drawing.Point(18, 12);
            this.bAccept.Name = "bAccept";
            this.bAccept.Size = new System.Drawing.Size(86, 31);
            this.bAccept.TabIndex = 17;
            this.bAccept.Text = "接收";
            this.bAccept.UseVisualStyleBackColor = true;
            this.bAccept.Click += new System.EventHandler(this.bAccept_Click);
            // 
            // tOpenFile
            // 
            this.tOpenFile.Location = new System.Drawing.Point(154, 15);
            this.tOpenFile.Name = "tOpenFile";
            this.tOpenFile.ReadOnly = true;
            this.tOpenFile.Size = new System.Drawing.Size(649, 26);
            this.tOpenFile.TabIndex = 16;
            // 
            // bOpenFile
            // 
            this.bOpenFile.Location = new System.Drawing.Point(13, 11);
            this.bOpenFile.Name = "bOpenFile";
            this.bOpenFile.Size = new System.Drawing.Size(135, 31);
            this.bOpenFile.TabIndex = 15;
            this.bOpenFile.Text = "打开被接收文件";
            this.bOpenFile.UseVisualStyleBackColor = true;
            this.bOpenFile.Click += new System.EventHandler(this.bOpenFile_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.PeachPuff;
            this.panel3.Controls.Add(this.bCheck);
            this.panel3.Controls.Add(this.bPrint);
            this.panel3.Controls.Add(this.bBack);
            this.panel3.Controls.Add(this.bAccept);
            this.panel3.Location = new System.Drawing.Point(500, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(303, 49);
            this.panel3.TabIndex = 39;
            // 
            // bCheck
            // 
            this.bCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCheck.Location = new System.Drawing.Point(66, 11);
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(86, 31);
            this.bCheck.TabIndex = 20;
            this.bCheck.Text = "检查";
            this.bCheck.UseVisualStyleBackColor = true;
            this.bCheck.Visible = false;
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(110, 12);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(86, 31);
            this.bPrint.TabIndex = 19;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.Controls.Add(this.lPeiXunDian);
            this.panel2.Controls.Add(this.cPeiXunDian);
            this.panel2.Controls.Add(this.rPeiXunDian);
            this.panel2.Controls.Add(this.rGradeAndWorktype);
            this.panel2.Controls.Add(this.lWorktype);
            this.panel2.Controls.Add(this.lGrade);
            this.panel2.Controls.Add(this.bConfirm);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Controls.Add(this.cApplyWorktype);
            this.panel2.Location = new System.Drawing.Point(123, 79);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 45);
            this.panel2.TabIndex = 38;
            // 
            // lPeiXunDian
            // 
            this.lPeiXunDian.AutoSize = true;
            this.lPeiXunDian.Location = new System.Drawing.Point(402, 16);
            this.lPeiXunDian.Name = "lPeiXunDian";
            this.lPeiXunDian.Size = new System.Drawing.Size(72, 16);
            this.lPeiXunDian.TabIndex = 15;
            this.lPeiXunDian.Text = "申报级别";
            // 
            // cPeiXunDian
            // 
            this.cPeiXunDian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cPeiXunDian.FormattingEnabled = true;
            this.cPeiXunDian.Location = new System.Drawing.Point(480, 13);
            this.cPeiXunDian.Name = "cPeiXunDian";
            this.cPeiXunDian.Size = new System.Drawing.Size(101, 24);
            this.cPeiXunDian.TabIndex = 16;
            // 
            // rPeiXunDian
            // 
            this.rPeiXunDian.AutoSize = true;
            this.rPeiXunDian.Location = new System.Drawing.Point(6, 22);
            this.rPeiXunDian.Name = "rPeiXunDian";
            this.rPeiXunDian.Size = new System.Drawing.Size(58, 20);
            this.rPeiXunDian.TabIndex = 14;
            this.rPeiXunDian.TabStop = true;
            this.rPeiXunDian.Text = "培训";
            this.rPeiXunDian.UseVisualStyleBackColor = true;
            // 
            // rGradeAndWorktype
            // 
            this.rGradeAndWorktype.AutoSize = true;
            this.rGradeAndWorktype.Location = new System.Drawing.Point(6, 3);
            this.rGradeAndWorktype.Name = "rGradeAndWorktype";
            this.rGradeAndWorktype.Size = new System.Drawing.Size(58, 20);
            this.rGradeAndWorktype.TabIndex = 13;
            this.rGradeAndWorktype.TabStop = true;
            this.rGradeAndWorktype.Text = "级别";
            this.rGradeAndWorktype.UseVisualStyleBackColor = true;
            // 
            // lWorktype
            // 
            this.lWorktype.AutoSize = true;
            this.lWorktype.Location = new System.Drawing.Point(246, 16);
            this.lWorktype.Name = "lWorktype";
            this.lWorktype.Size = new System.Drawing.Size(72, 16);
            this.lWorktype.TabIndex = 10;
            this.lWorktype.Text = "申报工种";
            // 
            // lGrade
            // 
            this.lGrade.AutoSize = true;
            this.lGrade.Location = new System.Drawing.Point(61, 16);
            this.lGrade.Name = "lGrade";
            this.lGrade.Size = new System.Drawing.Size(72, 16);
            this.lGrade.TabIndex = 8;
            this.lGrade.Text = "申报级别";
            // 
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(587, 9);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(78, 30);
            this.bConfirm.TabIndex = 12;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // cApplyGrade
            // 
            this.cApplyGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyGrade.FormattingEnabled = true;
            this.cApplyGrade.Location = new System.Drawing.Point(139, 13);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new System.Drawing.Size(101, 24);
            this.cApplyGrade.TabIndex = 9;
            // 
            // cApplyWorktype
            // 
            this.cApplyWorktype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyWorktype.FormattingEnabled = true;
            this.cApplyWorktype.Location = new System.Drawing.Point(324, 13);
            this.cApplyWorktype.MaxDropDownItems = 16;
            this.cApplyWorktype.Name = "cApplyWorktype";
            this.cApplyWorktype.Size = new System.Drawing.Size(257, 24);
            this.cApplyWorktype.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bConfirmWorkplace);
            this.panel1.Location = new System.Drawing.Point(0, 79);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 45);
            this.panel1.TabIndex = 37;
            // 
            // bConfirmWorkplace
            // 
            this.bConfirmWorkplace.Location = new System.Drawing.Point(12, 6);
            this.bConfirmWorkplace.Name = "bConfirmWorkplace";
            this.bConfirmWorkplace.Size = new System.Drawing.Size(93, 30);
            this.bConfirmWorkplace.TabIndex = 7;
            this.bConfirmWorkplace.Text = "选定单位";
            this.bConfirmWorkplace.UseVisualStyleBackColor = true;
            this.bConfirmWorkplace.Click += new System.EventHandler(this.bConfirmWorkplace_Click);
            // 
            // GetWorkplacePanel
            // 
            this.GetWorkplacePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GetWorkplacePanel.Location = new System.Drawing.Point(0, 48);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 36;
            // 
            // tPersonNum
            // 
            this.tPersonNum.Location = new System.Drawing.Point(246, 140);
            this.tPersonNum.Name = "tPersonNum";
            this.tPersonNum.ReadOnly = true;
            this.tPersonNum.Size = new System.Drawing.Size(69, 26);
            this.tPersonNum.TabIndex = 40;
            // 
            // tAcceptPersonNum
            // 
            this.tAcceptPersonNum.Location = new System.Drawing.Point(321, 140);
            this.tAcceptPersonNum.Name = "tAcceptPersonNum";
            this.tAcceptPersonNum.ReadOnly = true;
            this.tAcceptPersonNum.Size = new System.Drawing.Size(77, 26);
            this.tAcceptPersonNum.TabIndex = 41;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // tCondition
            // 
            this.tCondition.Location = new System.Drawing.Point(12, 140);
            this.tCondition.Name = "tCondition";
            this.tCondition.Size = new System.Drawing.Size(136, 26);
            this.tCondition.TabIndex = 42;
            // 
            // bLookfor
            // 
            this.bLookfor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bLookfor.Location = new System.Drawing.Point(154, 136);
            this.bLookfor.Name = "bLookfor";
            this.bLookfor.Size = new System.Drawing.Size(86, 31);
            this.bLookfor.TabIndex = 43;
            this.bLookfor.Text = "查询";
            this.bLookfor.UseVisualStyleBackColor = true;
            this.bLookfor.Click += new System.EventHandler(this.bLookfor_Click);
            // 
            // cShenHe
            // 
            this.cShenHe.AutoSize = true;
            this.cShenHe.Location = new System.Drawing.Point(419, 142);
            this.cShenHe.Name = "cShenHe";
            this.cShenHe.Size = new System.Drawing.Size(59, 20);
            this.cShenHe.TabIndex = 44;
            this.cShenHe.Text = "审核";
            this.cShenHe.UseVisualStyleBackColor = true;
            // 
            // AcceptInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 562);
            this.Controls.Add(this.cShenHe);
            this.Controls.Add(this.bLookfor);
            this.Controls.Add(this.tCondition);
            this.Controls.Add(this.tAcceptPersonNum);
            this.Controls.Add(this.tPersonNum);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tOpenFile);
            this.Controls.Add(this.bOpenFile);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcceptInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接收报名基本信息";
            this.Load += new System.EventHandler(this.AcceptOldInfo_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AcceptOldInfo_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bAccept;
        private System.Windows.Forms.TextBox tOpenFile;
        private System.Windows.Forms.Button bOpenFile;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lWorktype;
        private System.Windows.Forms.Label lGrade;
        private System.Windows.Forms.Button bConfirm;
        private System.Windows.Forms.ComboBox cApplyGrade;
        private System.Windows.Forms.ComboBox cApplyWorktype;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bConfirmWorkplace;
        public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
        private System.Windows.Forms.TextBox tPersonNum;
        private System.Windows.Forms.TextBox tAcceptPersonNum;
        private System.Windows.Forms.Button bPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.TextBox tCondition;
        private System.Windows.Forms.Button bLookfor;
        private System.Windows.Forms.RadioButton rPeiXunDian;
        private System.Windows.Forms.RadioButton rGradeAndWorktype;
        private System.Windows.Forms.Label lPeiXunDian;
        private System.Windows.Forms.ComboBox cPeiXunDian;
        private System.Windows.Forms.Button bCheck;
        private System.Windows.Forms.CheckBox cShenHe;
    }
}
