/*
 * Moves applicant records from a separately opened Access .mdb file into the program's main
 * database, after the user narrows them by unit, grade and work type, or by a name or ID search.
 * Loading the form borrows the owner's main connection. Opening a file sets up a second
 * connection, and the unit and filter buttons then fill the combo boxes and the grid from that
 * file. The filter text kept in condition is reused by the accept step, which upserts the unit
 * hierarchy into BelongFor and each person into Information inside one transaction on the main
 * database, tagging each person with a check-result string. The same rows can be printed as a
 * register of 30 rows per page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using Word = Microsoft.Office.Interop.Word; 
namespace gongkao2008
{
    public partial class AcceptInfo : Form
    {
        /// <summary>
        /// Owner form whose conn and year are read, so this form must be shown with a MainForm as
        /// its owner.
        /// </summary>
        MainForm mf;
        /// <summary>
        /// Connection to the main database, taken from the owner in the load handler; the accept
        /// step writes through it inside a transaction.
        /// </summary>
        OleDbConnection conn;

        /// <summary>
        /// Command on the main database. It carries the accept transaction and is also reused by
        /// CheckApplyCondition for its lookups, which replace its text and parameters.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Connection to the received .mdb file. It is opened by bOpenFile_Click and closed both
        /// when another file is opened and when the form closes.
        /// </summary>
        OleDbConnection connAccept = new OleDbConnection();
        /// <summary>
        /// Command on the received file. Its Connection stays null until a file has been opened,
        /// and each handler that reads the file returns early on that null.
        /// </summary>
        OleDbCommand cmdAccept = new OleDbCommand();
        /// <summary>
        /// Rows currently offered for receipt. bConfirm_Click or bLookfor_Click fills it,
        /// bAccept_Click walks it, CheckApplyCondition indexes it by position and bPrint_Click
        /// counts it.
        /// </summary>
        DataTable acceptTable = new DataTable();

        /// <summary>
        /// Unit-selection form hosted inside GetWorkplacePanel; its PreCode supplies the AllCode
        /// prefix used by the filters.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        /// <summary>
        /// AllCode prefix of the chosen unit, captured by bConfirmWorkplace_Click and used in later
        /// LIKE filters.
        /// </summary>
        string preCode;
        /// <summary>
        /// Grade choices for cApplyGrade; its row order matches the combo's item order, so
        /// SelectedIndex can index it directly.
        /// </summary>
        DataTable gradeTable = new DataTable();
        /// <summary>
        /// Work-type choices for cApplyWorktype, indexed by SelectedIndex in the same way as
        /// gradeTable.
        /// </summary>
        DataTable worktypeTable = new DataTable();
        /// <summary>
        /// GongZhong table of the main database, keyed on Xgz in the load handler so
        /// CheckApplyCondition can look up a work type's JiShi flag by code.
        /// </summary>
        DataTable gongzhongTable = new DataTable();
        /// <summary>
        /// FROM/WHERE tail shared by the grid query and the four distinct-unit queries in
        /// bAccept_Click; whichever of bConfirm_Click or bLookfor_Click ran last decides which rows
        /// get received.
        /// </summary>
        string condition;
        /// <summary>
        /// Shared adapter whose SelectCommand is switched between cmd and cmdAccept. bConfirm_Click
        /// and bLookfor_Click rely on an earlier handler having pointed it at cmdAccept.
        /// </summary>
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Adapter bound to cmd in the load handler and used only for HuiZongXinXi lookups on the
        /// main database.
        /// </summary>
        OleDbDataAdapter da1 = new OleDbDataAdapter();
        /// <summary>
        /// Scratch table for those lookups; it is cleared once per person and may be filled a
        /// second time when the first lookup finds nothing.
        /// </summary>
        DataTable ShenHeTable = new DataTable();
        public AcceptInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is shown: it links to the owner's database, embeds the unit
        /// menu, loads the work-type table and fixes the filter mode.
        /// </summary>
        private void AcceptInfo_Load(object sender, EventArgs e)
        {
            // The as cast yields null when the owner is not a MainForm, and the next line would
            // then throw.
            mf = this.Owner as MainForm;
            //把与用户选择的数据库沟通
            conn = mf.conn;

            //初始化单位选择菜单
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.Show();
            //初始化工种码
            cmd.Connection = conn;
            // Work types are read from the main database, not from the received file, so the JiShi
            // check uses the local definitions.
            cmd.CommandText = "select * from GongZhong order by Xgz";
            da.SelectCommand = cmd;
            da.Fill(gongzhongTable);
            // Rows.Find in CheckApplyCondition needs this primary key; without it Find throws.
            gongzhongTable.PrimaryKey=new DataColumn[1] {gongzhongTable.Columns["Xgz"]};
            // da1 shares cmd, so its lookups run on the main connection and inside whatever
            // transaction cmd carries at that moment.
            da1.SelectCommand = cmd;
            // Both mode radios are hidden and the grade/work-type mode is forced on, so only the
            // grade and work-type combos are shown and bConfirm_Click filters by them.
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
            // Applies only when rPeiXunDian is checked, which the settings above rule out at load
            // time.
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

        /// <summary>
        /// Lets the user pick a received .mdb, opens it, points the unit menu at it and shows any
        /// applicants who trigger the second-level work-type warning.
        /// </summary>
        private void bOpenFile_Click(object sender, EventArgs e)
        {
            // A connection string can only be changed while the connection is closed, so any
            // previously opened file is closed first.
            if (connAccept.State != ConnectionState.Closed)
            {
                connAccept.Close();
            }
            OpenFileDialog mdbFile = new OpenFileDialog();
            mdbFile.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
            mdbFile.FilterIndex = 1;
            mdbFile.ValidateNames = true;
            // On cancel nothing is reassigned, and the check below decides from the state left by
            // any earlier open.
            if (mdbFile.ShowDialog(this) == DialogResult.OK)
            {
                // Jet 4.0 OLE DB provider string for the chosen file.
                connAccept.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbFile.FileName
                 + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;";
                cmdAccept.Connection = connAccept;
                connAccept.Open();
                tOpenFile.Text = mdbFile.FileName;
                // The unit menu then lists units from the received file rather than from the main
                // database.
                MyMenu.conn = connAccept;
                MyMenu.GetNo1();
            }
            // Still null only when no file has ever been opened successfully.
            if (cmdAccept.Connection==null)
            {
                return;
            }
            da.SelectCommand = cmdAccept;
            // Selects people applying for BaoKaoJBCode 4 in a work type whose JiShi is false;
            // CheckApplyCondition flags the same case with "非二级考核工种;". The format call has no
            // arguments, so the text is used as written.
            cmdAccept.CommandText = string.Format("select * from Information,GongZhong where BaoKaoGZCode=Xgz and BaoKaoJBCode=4 and JiShi=false order by BianHao");
            DataTable temp = new DataTable();
            da.Fill(temp);
            // The grid shows this list only when it is non-empty; otherwise the grid keeps
            // whatever it showed before.
            if (temp.Rows.Count > 0)
            {
                dataGridView1.DataSource = temp;
                MessageBox.Show("存在报考今年二级非开考工种的人员");
            }
        }

        /// <summary>
        /// Fills the grade, work-type and training-point combos from the received file for the unit
        /// currently chosen in the menu.
        /// </summary>
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            // Disabled while querying so repeated clicks cannot start overlapping fills; the last
            // line turns it back on.
            bConfirmWorkplace.Enabled = false;
            if (cmdAccept.Connection==null)
            {
                return;
            }
            // The prefix goes into LIKE 'prefix%', so the lists cover the chosen unit and every
            // unit below it. For example, preCode "12" matches AllCode "1234500000".
            preCode = MyMenu.PreCode;
            da.SelectCommand = cmdAccept;
            cmdAccept.CommandText = string.Format("select distinct GradeCode,GradeName from Information,Grade where BaoKaoJBCode=GradeCode and AllCode like '{0}%' order by GradeCode", preCode);
            // Clear keeps the columns, so refills after choosing another unit reuse the same
            // schema and binding.
            gradeTable.Clear();
            da.Fill(gradeTable);
            // Two extra rows with codes 6 and 7 follow the real grades. bConfirm_Click recognizes
            // them by display text: "等级" stands for codes 1 to 3 and "所有级别" for no grade filter.
            DataRow dr = gradeTable.NewRow();
            dr["GradeCode"] = 6;
            dr["GradeName"] = "等级";
            gradeTable.Rows.Add(dr);
            DataRow dr1 = gradeTable.NewRow();
            dr1["GradeCode"] = 7;
            dr1["GradeName"] = "所有级别";
            gradeTable.Rows.Add(dr1);
            // Binding after the extra rows are added keeps combo positions aligned with gradeTable
            // rows.
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";
                        
            cmdAccept.CommandText = string.Format("select distinct Xgz,Gzmc from Information,GongZhong where BaoKaoGZCode=Xgz and AllCode like '{0}%' order by Gzmc", preCode);
            worktypeTable.Clear();
            da.Fill(worktypeTable);
            // The appended "所有工种" row has a blank Xgz, so bConfirm_Click's pattern becomes a bare
            // '%' and matches every work type.
            DataRow dr2 = worktypeTable.NewRow();
            dr2["Xgz"] = "";
            dr2["Gzmc"] = "所有工种";
            worktypeTable.Rows.Add(dr2);
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";

            // This list is not narrowed by preCode, so it covers the whole received file.
            cmdAccept.CommandText = string.Format("select distinct PeiXunDian from Information order by PeiXunDian");
            DataTable peixunTable = new DataTable();
            da.Fill(peixunTable);
            cPeiXunDian.DataSource = peixunTable;
            cPeiXunDian.DisplayMember = "PeiXunDian";
            bConfirmWorkplace.Enabled = true;
        }

        /// <summary>
        /// Builds condition from the selected unit and filters, loads the matching rows into
        /// acceptTable and sets up the grid's column headers.
        /// </summary>
        private void bConfirm_Click(object sender, EventArgs e)
        {
            if (cmdAccept.Connection==null)
            {
                return;
            }
            // In grade/work-type mode both combos need a selection; an empty text stops the query.
            if (cApplyGrade.Text == "" || cApplyWorktype.Text == "")
            {
                if (rGradeAndWorktype.Checked)
                {
                    return;
                }
            }
            if (cPeiXunDian.Text == "" && rPeiXunDian.Checked)
            {
                return;
            }
            // Grade and GongZhong are each joined twice: gn and wn resolve the ZhengShu codes, ga
            // and wa resolve the BaoKao codes, so every row carries both the held and the applied
            // names.
            condition = string.Format(" from Information i,BelongFor b,Grade gn,Grade ga,GongZhong wn,GongZhong wa where i.AllCode=b.AllCode and ZhengShuJBCode=gn.GradeCode and ZhengShuGZCode=wn.Xgz and BaoKaoJBCode=ga.GradeCode and BaoKaoGZCode=wa.Xgz and i.AllCode like '{0}%'", preCode);
            if (rGradeAndWorktype.Checked)
            {
                // For example, "等级" adds "BaoKaoJBCode in (1,2,3)", a real grade row with
                // GradeCode 2 adds "BaoKaoJBCode=2", and "所有级别" adds nothing.
                if (cApplyGrade.Text == "等级")
                {
                    condition += " and BaoKaoJBCode in (1,2,3)";
                }
                else if (cApplyGrade.Text != "所有级别")
                {
                    // Convert.ToByte throws if the stored code is not numeric or exceeds 255.
                    condition += string.Format(" and BaoKaoJBCode={0}", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));
                }
                // The trailing % makes this a prefix match on the selected Xgz.
                condition += string.Format(" and BaoKaoGZCode like '{0}%'", worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString());
            }
            else
            {
                // The training-point branch compares against the combo's text exactly.
                condition += string.Format(" and PeiXunDian='{0}'", cPeiXunDian.Text);
            }

            // Clearing rows keeps the columns, so the grid's column set stays stable between
            // refreshes.
            acceptTable.Clear();
            // Ordered by applied grade, applied work type, then name; the accept loop and the
            // printed register follow this order.
            cmdAccept.CommandText = "select *" + condition + " order by BaoKaoJBCode,BaoKaoGZCode,XingMing";
            da.Fill(acceptTable);
            // Removes any row filter so the grid, the accept loop and the print routine all see
            // every fetched row.
            acceptTable.DefaultView.RowFilter = "";
            dataGridView1.DataSource = acceptTable;

            // With select * over joined tables, columns present in more than one table come back
            // prefixed by their alias, such as i.AllCode or gn.GradeName, and the grid is
            // addressed by those names. Each name set below must exist in the result, or the
            // assignment fails.
            dataGridView1.Columns["BianHao"].HeaderText = "编号";
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            // Code, score and bookkeeping columns are hidden; only descriptive columns keep
            // visible headers.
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
        /// Runs after every rebinding, including the warning list from bOpenFile_Click. It shows
        /// the row count and blanks the accepted count because the new rows have not been received
        /// yet.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            tPersonNum.Text = string.Format("共{0}人", dataGridView1.Rows.Count);
            tAcceptPersonNum.Text = "";
        }
        /// <summary>
        /// Formats a timestamp as year-month-day hour:minute:second, padding any part below 10 with
        /// a leading zero. A month of 3 becomes "03" and an hour of 9 becomes "09"; the year is
        /// written unpadded, and the hour comes from DateTime.Hour, so it runs 0 to 23.
        /// </summary>
        private string GetTimeString(DateTime now)
        {
            string stringDateTime = string.Empty;
            stringDateTime += now.Year.ToString();
            stringDateTime += "-";
            if (now.Month < 10)
            {
                stringDateTime += "0" + now.Month.ToString();
            }
            else
            {
                stringDateTime += now.Month.ToString();
            }
            stringDateTime += "-";
            if (now.Day < 10)
            {
                stringDateTime += "0" + now.Day.ToString();
            }
            else
            {
                stringDateTime += now.Day.ToString();
            }
            stringDateTime += " ";
            if (now.Hour < 10)
            {
                stringDateTime += "0" + now.Hour.ToString();
            }
            else
            {
                stringDateTime += now.Hour.ToString();
            }
            stringDateTime += ":";
            if (now.Minute < 10)
            {
                stringDateTime += "0" + now.Minute.ToString();
            }
            else
            {
                stringDateTime += now.Minute.ToString();
            }
            stringDateTime += ":";
            if (now.Second < 10)
            {
                stringDateTime += "0" + now.Second.ToString();
            }
            else
            {
                stringDateTime += now.Second.ToString();
            }
            return stringDateTime;
        }
        /// <summary>
        /// Copies every row of acceptTable, plus the unit hierarchy it refers to, into the main
        /// database in a single transaction. Any failure rolls back everything written in this run.
        /// </summary>
        private void bAccept_Click(object sender, EventArgs e)
        {
           
            // Tests the grid's row count, while the loop below walks acceptTable.
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }
            // Disabled for the duration of the run; each exit path below turns it back on.
            bAccept.Enabled = false;
            // One timestamp taken for the whole batch and written as InputTime for every person.
            DateTime now = DateTime.Now;
            OleDbTransaction tran = null;
            // The transaction covers only the main connection; reads from the received file
            // through cmdAccept stay outside it.
            tran = conn.BeginTransaction();
            int num = 0;
            try
            {
            // An OLE DB command on a connection with a pending transaction must be enlisted in it,
            // so cmd, and the da1 lookups that share it, carry tran.
            cmd.Transaction = tran;
            // First of four passes, one per level of the unit hierarchy. Each selects the distinct
            // names and codes for the rows matching condition and upserts one BelongFor row for
            // each.
            cmdAccept.CommandText = "select distinct No1,No1Code"+condition;
            DataTable No1Table = new DataTable();
            da.Fill(No1Table);
            foreach (DataRow drAccept in No1Table.Rows)
            {
                //对每个报到证<省辖市>，把mdb到MsAccess
                string codeAll = drAccept["No1Code"].ToString().PadRight(10, '0');
                // Inserts first; any failure of the insert falls through to an update keyed on
                // AllCode.
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd,
                    codeAll,
                    drAccept["No1Code"].ToString(), drAccept["No1"].ToString(),
                    "000", "", "000", "", "00", "");
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    // AllCode is passed last because OLE DB binds parameters by position and it
                    // fills the where clause's ? mark.
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd,
                    drAccept["No1Code"].ToString(), drAccept["No1"].ToString(),
                    "000", "", "000", "", "00", "",
                    codeAll);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch(Exception ex)
                    {
                        // A failure of both insert and update abandons the whole receipt,
                        // including rows written by earlier passes.
                        tran.Rollback();
                        MessageBox.Show(ex.Message);
                        bAccept.Enabled = true;
                        return;
                    }
                }
            }
            // Second level: AllCode is No1Code followed by No2Code, padded to ten.
            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code" + condition;
            DataTable No2Table = new DataTable();
            da.Fill(No2Table);
            foreach (DataRow drAccept in No2Table.Rows)
            {
                //对每个报到证<县区>，把mdb到MsAccess
                string codeAll = (drAccept["No1Code"].ToString() + drAccept["No2Code"].ToString()).PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd,
                    codeAll,
                    drAccept["No1Code"].ToString(), drAccept["No1"].ToString(), drAccept["No2Code"].ToString(), drAccept["No2"].ToString(),
                    "000", "", "00", "");
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd,
                    drAccept["No1Code"].ToString(), drAccept["No1"].ToString(), drAccept["No2Code"].ToString(), drAccept["No2"].ToString(),
                    "000", "", "00", "",
                    codeAll);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch(Exception ex)
                    {
                        tran.Rollback();
                        MessageBox.Show(ex.Message);
                        bAccept.Enabled = true;
                        return;
                    }
                }
            }
            // Third level: three codes concatenated and padded, with No4Code left at the "00"
            // placeholder.
            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code,No3,No3Code" + condition;
            DataTable No3Table = new DataTable();
            da.Fill(No3Table);
            foreach (DataRow drAccept in No3Table.Rows)
            {
                //对每个报到证<主管部门>，把mdb到MsAccess
                string codeAll = (drAccept["No1Code"].ToString() + drAccept["No2Code"].ToString() + drAccept["No3Code"].ToString()).PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd,
                    codeAll,
                    drAccept["No1Code"].ToString(), drAccept["No1"].ToString(), drAccept["No2Code"].ToString(), drAccept["No2"].ToString(), drAccept["No3Code"].ToString(), drAccept["No3"].ToString(), "00", "");
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd,
                    drAccept["No1Code"].ToString(), drAccept["No1"].ToString(), drAccept["No2Code"].ToString(), drAccept["No2"].ToString(), drAccept["No3Code"].ToString(), drAccept["No3"].ToString(), "00", "",
                    codeAll);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch(Exception ex)
                    {
                        tran.Rollback();
                        MessageBox.Show(ex.Message);
                        bAccept.Enabled = true;
                        return;
                    }
                }
            }
            // Fourth level: all four codes and names are copied as read.
            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code,No3,No3Code,No4,No4Code" + condition;
            DataTable No4Table = new DataTable();
            da.Fill(No4Table);
            foreach (DataRow drAccept in No4Table.Rows)
            {
                //对每个报到证<所属单位>，把mdb到MsAccess
                string codeAll = (drAccept["No1Code"].ToString() + drAccept["No2Code"].ToString() + drAccept["No3Code"].ToString() + drAccept["No4Code"].ToString()).PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd,
                    codeAll,
                    drAccept["No1Code"].ToString(), drAccept["No1"].ToString(), drAccept["No2Code"].ToString(), drAccept["No2"].ToString(), drAccept["No3Code"].ToString(), drAccept["No3"].ToString(), drAccept["No4Code"].ToString(), drAccept["No4"].ToString());
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd,
                    drAccept["No1Code"].ToString(), drAccept["No1"].ToString(), drAccept["No2Code"].ToString(), drAccept["No2"].ToString(), drAccept["No3Code"].ToString(), drAccept["No3"].ToString(), drAccept["No4Code"].ToString(), drAccept["No4"].ToString(),
                    codeAll);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch(Exception ex)
                    {
                        tran.Rollback();
                        MessageBox.Show(ex.Message);
                        bAccept.Enabled = true;
                        return;
                    }
                }
            }

            string allBiaoTi ="";
            // The duplicate prompt appears once per run; after the user agrees, later failed
            // inserts go straight to the update without asking.
            bool overwriteConfirmed = false;
            // num must equal dr's index in acceptTable, because CheckApplyCondition reads
            // acceptTable.Rows[num]; num advances once per stored row.
            foreach (DataRow dr in acceptTable.Rows)
            {
                // Must run before cmd's text and parameters are set here, because the check reuses
                // cmd for its lookups and replaces both.
                string tnextAck=CheckApplyCondition(num);
                // 54 columns and 54 ? marks; the values passed to SetParameters must follow
                // exactly this column order.
                cmd.CommandText = "insert into Information(BianHao,XingMing,XingBie,KaoHao,ShenFenZH,AllCode,ChuShengSJ,WenHuaCD,GongZuoSJ,GongZuoNX,GongZuoNowNX,ZhengShuJBCode,ZhengShuSJ,ZhengShuGZCode,ShiCaoSJ,ShiCaoKD,BaoKaoGZCode,BaoKaoJBCode,PeiXunDian,JiChu,ZhuanYe,ShiCao,HeJi,KaoDian,KaoDianMC,KaoChang,ZuoHao,BiaoTi,ShiJuan,NianCi,ExamNoCode,JiaoCaiJC,JiaoCaiZY,HeGe,ZhaoPian,DanWeiJB,isSpecial,CheckResult,WorkplaceType,Manager,InputTime,InputNo,EditTime,RandomNum,ZhengShuHao,JiChuAnswer,ZhuanYeAnswer,JiChuXian,ZhuanYeXian,ShiCaoXian,HeJiXian,KaoChangJiLu,ShiCaoAnswer,ShenHe) " +
                    "values(?,?,?,?,?,?,?,?,?,?,?," +
                    "?,?,?,?,?,?,?,?,?,?,?," +
                    "?,?,?,?,?,?" +
                    ",?,?,?,?,?,?,?,?,?,?,?," +
                    "?,?,?,?,?,?,?,?,?,?,?,?,?,?,? )";
                // Most values pass through Convert.ToString, which turns DBNull into an empty
                // string. Code, flag and photo columns go in as raw objects, null HeJi and
                // CheckResult become 0, InputTime gets the batch timestamp and ShenHe gets the
                // check result.
                SetParameters(cmd,
                    Convert.ToString(dr["BianHao"]), Convert.ToString(dr["XingMing"]), Convert.ToString(dr["XingBie"]), Convert.ToString(dr["KaoHao"]), Convert.ToString(dr["ShenFenZH"]), Convert.ToString(dr["i.AllCode"]),
                    Convert.ToString(dr["ChuShengSJ"]), Convert.ToString(dr["WenHuaCD"]), Convert.ToString(dr["GongZuoSJ"]), Convert.ToString(dr["GongZuoNX"]), Convert.ToString(dr["GongZuoNowNX"]),
                    dr["ZhengShuJBCode"], Convert.ToString(dr["ZhengShuSJ"]), Convert.ToString(dr["ZhengShuGZCode"]), Convert.ToString(dr["ShiCaoSJ"]), Convert.ToString(dr["ShiCaoKD"]), Convert.ToString(dr["BaoKaoGZCode"]), dr["BaoKaoJBCode"], Convert.ToString(dr["PeiXunDian"]),
                    Convert.ToString(dr["JiChu"]), Convert.ToString(dr["ZhuanYe"]), Convert.ToString(dr["ShiCao"]), dr["HeJi"] == DBNull.Value ? 0 : dr["HeJi"], Convert.ToString(dr["KaoDian"]), Convert.ToString(dr["KaoDianMC"]),
                    Convert.ToString(dr["KaoChang"]), Convert.ToString(dr["ZuoHao"]),
                    dr["BiaoTi"] + allBiaoTi,
                    Convert.ToString(dr["ShiJuan"]), Convert.ToString(dr["NianCi"]), dr["ExamNoCode"], dr["JiaoCaiJC"], dr["JiaoCaiZY"], Convert.ToString(dr["HeGe"]), dr["ZhaoPian"],
                    Convert.ToString(dr["DanWeiJB"]), dr["isSpecial"], dr["CheckResult"] == DBNull.Value ? 0 : dr["CheckResult"], Convert.ToString(dr["WorkplaceType"]), Convert.ToString(dr["Manager"]),
                    this.GetTimeString(now),
                    dr["InputNo"], Convert.ToString(dr["EditTime"]), dr["RandomNum"], Convert.ToString(dr["ZhengShuHao"]),
                    Convert.ToString(dr["JiChuAnswer"]), Convert.ToString(dr["ZhuanYeAnswer"]), Convert.ToString(dr["JiChuXian"]), Convert.ToString(dr["ZhuanYeXian"]), Convert.ToString(dr["ShiCaoXian"]), Convert.ToString(dr["HeJiXian"]), Convert.ToString(dr["KaoChangJiLu"]), Convert.ToString(dr["ShiCaoAnswer"]), tnextAck);

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Only the first failure shows the provider's message and asks to overwrite;
                    // any answer but Yes rolls back everything received so far.
                    if (!overwriteConfirmed)
                    {
                        MessageBox.Show(ex.Message);
                        if (MessageBox.Show(string.Format("{0}{1}数据库中有重复，是否覆盖?", dr["XingMing"], dr["ShenFenZH"]), "是否覆盖", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            tran.Rollback();
                            bAccept.Enabled = true;
                            return;
                        }
                        else
                        {
                            overwriteConfirmed = true;
                        }
                    }
                    // Updates every column except BianHao, which is passed last to match the where
                    // clause.
                    cmd.CommandText = "update Information set XingMing=?,XingBie=?,KaoHao=?,ShenFenZH=?,AllCode=?,ChuShengSJ=?,WenHuaCD=?,GongZuoSJ=?,GongZuoNX=?,GongZuoNowNX=?," +
                    "ZhengShuJBCode=?,ZhengShuSJ=?,ZhengShuGZCode=?,ShiCaoSJ=?,ShiCaoKD=?,BaoKaoGZCode=?,BaoKaoJBCode=?,PeiXunDian=?,JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,KaoDian=?,KaoDianMC=?,KaoChang=?,ZuoHao=?," +
                    "BiaoTi=?,ShiJuan=?,NianCi=?,ExamNoCode=?,JiaoCaiJC=?,JiaoCaiZY=?,HeGe=?,ZhaoPian=?,DanWeiJB=?,isSpecial=?,CheckResult=?," +
                    "WorkplaceType=?,Manager=?,InputTime=?,InputNo=?,EditTime=?,RandomNum=?,ZhengShuHao=?,JiChuAnswer=?,ZhuanYeAnswer=?," +
                    "JiChuXian=?,ZhuanYeXian=?,ShiCaoXian=?,HeJiXian=?,KaoChangJiLu=?,ShiCaoAnswer=?,ShenHe=?" +
                     " where BianHao=?";
                    SetParameters(cmd,
                    Convert.ToString(dr["XingMing"]), Convert.ToString(dr["XingBie"]), Convert.ToString(dr["KaoHao"]), Convert.ToString(dr["ShenFenZH"]), Convert.ToString(dr["i.AllCode"]), 
                    Convert.ToString(dr["ChuShengSJ"]), Convert.ToString(dr["WenHuaCD"]), Convert.ToString(dr["GongZuoSJ"]), Convert.ToString(dr["GongZuoNX"]), Convert.ToString(dr["GongZuoNowNX"]),
                    dr["ZhengShuJBCode"], Convert.ToString(dr["ZhengShuSJ"]), Convert.ToString(dr["ZhengShuGZCode"]), Convert.ToString(dr["ShiCaoSJ"]), Convert.ToString(dr["ShiCaoKD"]), Convert.ToString(dr["BaoKaoGZCode"]), dr["BaoKaoJBCode"], Convert.ToString(dr["PeiXunDian"]),
                    Convert.ToString(dr["JiChu"]), Convert.ToString(dr["ZhuanYe"]), Convert.ToString(dr["ShiCao"]), dr["HeJi"] == DBNull.Value ? 0 : dr["HeJi"], Convert.ToString(dr["KaoDian"]), Convert.ToString(dr["KaoDianMC"]),
                    Convert.ToString(dr["KaoChang"]), Convert.ToString(dr["ZuoHao"]),
                    dr["BiaoTi"] + allBiaoTi,
                    Convert.ToString(dr["ShiJuan"]), Convert.ToString(dr["NianCi"]), dr["ExamNoCode"], dr["JiaoCaiJC"], dr["JiaoCaiZY"], Convert.ToString(dr["HeGe"]), dr["ZhaoPian"],
                    Convert.ToString(dr["DanWeiJB"]), dr["isSpecial"], dr["CheckResult"], Convert.ToString(dr["WorkplaceType"]), Convert.ToString(dr["Manager"]),
                    GetTimeString(now),
                    dr["InputNo"], Convert.ToString(dr["EditTime"]), dr["RandomNum"], Convert.ToString(dr["ZhengShuHao"]),
                    Convert.ToString(dr["JiChuAnswer"]), Convert.ToString(dr["ZhuanYeAnswer"]), Convert.ToString(dr["JiChuXian"]), Convert.ToString(dr["ZhuanYeXian"]), Convert.ToString(dr["ShiCaoXian"]), Convert.ToString(dr["HeJiXian"]), Convert.ToString(dr["KaoChangJiLu"]), Convert.ToString(dr["ShiCaoAnswer"]), tnextAck,
                    Convert.ToString(dr["BianHao"]));
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }

                    catch (Exception ew)
                    {
                        // Showing the statement text alongside the error lets the user see which
                        // update failed before the rollback.
                        tran.Rollback();
                        MessageBox.Show(ew.Message);
                        MessageBox.Show(cmd.CommandText);
                        bAccept.Enabled = true;
                        return;
                    }
                }
                // Writing the result back into acceptTable lets the grid and the printed register
                // show it; the print routine stars any row whose ShenHe is non-empty.
                dr["ShenHe"] = tnextAck;
                num++;
                // this.Update repaints during the loop so the running count advances while rows
                // are stored.
                tAcceptPersonNum.Text = num.ToString();
                this.Update();
            }
            }
            catch (Exception ex)
            {
                // Any other exception inside the run, such as a failed read or a missing column,
                // also rolls back the whole receipt.
                tran.Rollback();
                MessageBox.Show(ex.Message);
                bAccept.Enabled = true;
                return;
            }
            // Committed only after every hierarchy level and every person has been written.
            tran.Commit();
            MessageBox.Show(string.Format("接收完毕,共接收{0}人",num));

            bAccept.Enabled = true;
        }

        /// <summary>
        /// OLE DB binds parameters by position, so every name is "?" and the order of values must
        /// match the order of ? marks in the statement. Clear drops the previous statement's
        /// parameters, and a null value becomes DBNull.Value.
        /// </summary>
        private void SetParameters(OleDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value ?? DBNull.Value);
            }
        }

        /// <summary>
        /// Validates the final character of an 18-character ID: the first 17 digits are multiplied
        /// by the weights and summed, and the sum modulo 11 selects the expected final character.
        /// For example, a sum of 200 gives 200 % 11 = 2, which requires X or x. The input needs at
        /// least 18 characters, and a non-digit among the first 17 makes Convert.ToInt32 throw,
        /// which the caller catches.
        /// </summary>
        bool CheckShenFenZH(string sfzh)
        {
            int sum = 0; //求和变量
            int[] ratearr = new int[] { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };//权重数组
            for (int i = 0; i < 17; i++)// 前17位与权重相乘求和
            {
                sum += Convert.ToInt32(sfzh[i].ToString()) * ratearr[i];
            }
            int mod = sum % 11;//总和除以11 取余数
            // Remainders 0 to 10 map to the final characters 1, 0, X, 9, 8, 7, 6, 5, 4, 3 and 2 in
            // turn; only remainder 2 accepts a letter, in either case.
            switch (mod)
            {
                //求出后的余数对应最后一位数字（0-9,X）
                case 0 :
                    if (sfzh[17].ToString() != "1") return false;
                    break;
                case 1:
                    if (sfzh[17].ToString() != "0") return false;
                    break ;
                case 2:
                    if(sfzh[17].ToString()!="X"&&sfzh[17].ToString()!="x")
                        return false;
                    break ;
                case 3:
                    if(sfzh[17].ToString()!="9") return false ;
                    break;
                case 4:
                    if (sfzh[17].ToString() != "8") return false;
                    break ;
                case 5:
                    if(sfzh[17].ToString()!="7")return false ;
                    break ;
                case 6:
                    if (sfzh[17].ToString() != "6") return false;
                    break;
                case 7:
                    if (sfzh[17].ToString() != "5") return false;
                    break ;
                case 8:
                    if (sfzh[17].ToString() != "4") return false;
                    break;
                case 9:
                    if (sfzh[17].ToString() != "3") return false;
                break;
                case 10:
                    if (sfzh[17].ToString() != "2")
                        return false;
                    break;
            }
            return true;

        }
        /// <summary>
        /// Returns the check string stored as ShenHe for the person at index num of acceptTable: an
        /// optional certificate-year prefix followed by semicolon-ended flags. An empty result
        /// means no check fired. Any exception is reported with the person's name and ID and
        /// returns "未知错误".
        /// </summary>
        private string CheckApplyCondition(int num)
        {
            try
            {
                string ShenHe = "";
                string ZhengShu = "";
                int ZhengShu_Nian = 0;
                // The lookup against HuiZongXinXi in the main database runs only while cShenHe is
                // ticked; the grade rules below always run.
                if (cShenHe.Checked)
                {
                    ShenHe = "";
                    ShenHeTable.Clear();
                    cmd.CommandText = "select * from HuiZongXinXi where ShenFenZH=?";
                    // The ID is trimmed before the lookup, so trailing spaces in the received data
                    // do not prevent a match.
                    SetParameters(cmd, acceptTable.Rows[num]["ShenFenZH"].ToString().Trim());
                    da1.Fill(ShenHeTable);
                    if (ShenHeTable.Rows.Count == 0)
                    {
                        string t = acceptTable.Rows[num]["ShenFenZH"].ToString().Trim();
                        // IDs that are not 18 characters long get flagged and are not looked up
                        // again.
                        if (t.Length != 18)
                        {
                            ShenHe += "身份证号";
                        }
                        else
                        {
                            if (!CheckShenFenZH(t))
                            {
                                ShenHe += "身份证号码错误";
                            }
                            // Retries the lookup with a 15-character form made of characters 0 to
                            // 5 followed by 8 to 16, dropping indexes 6, 7 and 17. The retry runs
                            // even after a checksum failure, and Fill appends to the still-empty
                            // table.
                            t = t.Substring(0, 6) + t.Substring(8, 9);
                            cmd.CommandText = "select * from HuiZongXinXi where ShenFenZH=?";
                            SetParameters(cmd, t);
                            da1.Fill(ShenHeTable);
                        }
                    }
                    if (ShenHeTable.Rows.Count != 0)
                    {
                        // Only the first match is used, and only when its trimmed name equals the
                        // applicant's; otherwise the lookup adds nothing.
                        DataRow dr = ShenHeTable.Rows[0];
                        if (dr["XingMing"].ToString().Trim() == acceptTable.Rows[num]["XingMing"].ToString().Trim())
                        {
                            // When HeGe is "合格", the year comes from the first four characters of
                            // NianCi and is prefixed without a star, and the record's BaoKao codes
                            // are compared with the applicant's ZhengShu codes.
                            if (dr["HeGe"].ToString().Trim() == "合格")
                            {
                                ZhengShu = dr["NianCi"].ToString().Trim().Substring(0, 4) + ";";
                                // ZhengShu_Nian, when non-zero, later replaces the applicant's own
                                // certificate year in grade cases 2 to 4.
                                ZhengShu_Nian = Convert.ToInt32(dr["NianCi"].ToString().Trim().Substring(0, 4));
                                if (dr["BaoKaoGZCode"].ToString().Trim() != acceptTable.Rows[num]["ZhengShuGZCode"].ToString().Trim())
                                {
                                    ShenHe += string.Format("工种不一致{0};", dr["BaoKaoGZCode"].ToString().Trim());

                                }
                                if (Convert.ToByte(dr["BaoKaoJBCode"])!=Convert.ToByte(acceptTable.Rows[num]["ZhengShuJBCode"]))
                                {
                                    ShenHe += "级别不一致;";
  
                                }

                                
                            }
                            else
                            {
                                // Otherwise a year is taken from the record's ZhengShuSJ only when
                                // it is longer than four characters and is prefixed with "*", and
                                // the record's ZhengShu codes are compared instead.
                                if (dr["ZhengShuSJ"].ToString().Trim().Length > 4)
                                {
                                    ZhengShu = "*" + dr["ZhengShuSJ"].ToString().Trim().Substring(0, 4) + ";";
                                    ZhengShu_Nian = Convert.ToInt32(dr["ZhengShuSJ"].ToString().Trim().Substring(0, 4));
                                }
                                if (dr["ZhengShuGZCode"].ToString().Trim() != acceptTable.Rows[num]["ZhengShuGZCode"].ToString().Trim())
                                {
                                    ShenHe += string.Format("工种不一致{0};", dr["ZhengShuGZCode"].ToString().Trim());

                                }
                                if (Convert.ToByte(dr["ZhengShuJBCode"]) != Convert.ToByte(acceptTable.Rows[num]["ZhengShuJBCode"]))
                                {
                                    ShenHe += "级别不一致;";

                                }
                            }
                            // Runs for any matched record, whatever its HeGe, and flags a held
                            // work type that differs from the applied one.
                            if (acceptTable.Rows[num]["ZhengShuGZCode"].ToString().Trim() != acceptTable.Rows[num]["BaoKaoGZCode"].ToString().Trim())
                            {
                                ShenHe += "工种不一致;";
                            }
                        }

                    }
                }

                // Year arithmetic uses whole years: nowyear comes from the owner's year, and the
                // others come from the first four characters of date text. Text that is too short
                // or not numeric throws and ends in the catch.
                int nowyear = 0;
                int zsnian = 0;
                int gznian = 0;
                int rennian = 0;
                nowyear = int.Parse(mf.year);
                int gzyear = Convert.ToInt32(acceptTable.Rows[num]["GongZuoNowNX"]);
                byte jibie = Convert.ToByte(acceptTable.Rows[num]["ZhengShuJBCode"]);
                gznian = Convert.ToInt32(acceptTable.Rows[num]["GongZuoSJ"].ToString().Trim().Substring(0, 4));
                rennian = int.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0, 4));
                // The branch is chosen by the applied grade code, 1 to 5; any other code yields
                // "未知错误".
                switch (Convert.ToByte(acceptTable.Rows[num]["BaoKaoJBCode"]))
                {
                    case 1:
                        rennian = int.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0, 4));
                        gzyear = Convert.ToInt32(acceptTable.Rows[num]["GongZuoNX"]);
                        // Flags "年龄;" when work began less than 14 years after the birth year:
                        // starting 13 years after birth is flagged, starting 14 years after is
                        // not.
                        if ((gznian - rennian) < 14)
                            ShenHe += "年龄;";
                        break;
                    case 2:
                        rennian = int.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0, 4));
                        // The certificate year comes from the applicant's ZhengShuSJ and is
                        // replaced by the looked-up year when one was found.
                        if (acceptTable.Rows[num]["ZhengShuSJ"] != DBNull.Value && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim() != "")
                        {
                            zsnian = int.Parse(acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim().Substring(0, 4));
                            if (ZhengShu_Nian != 0)
                            {
                                zsnian = ZhengShu_Nian;
                            }
                        }
                        gzyear = Convert.ToInt32(acceptTable.Rows[num]["GongZuoNX"]);
                        // The five-year certificate check applies only when the held grade code is
                        // 1 and a certificate date exists: nowyear minus zsnian of 3 is flagged,
                        // and 5 is not.
                        if (jibie == 1)
                        {
                            if (acceptTable.Rows[num]["ZhengShuSJ"] != DBNull.Value && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim() != "")
                                if ((nowyear - zsnian) < 5)
                                    ShenHe += "证书时间;";

                        }
                        // A differing work type is flagged here only when the held and applied
                        // grade codes also differ.
                        if (acceptTable.Rows[num]["ZhengShuGZCode"].ToString() != acceptTable.Rows[num]["BaoKaoGZCode"].ToString())
                        {
                            if (acceptTable.Rows[num]["ZhengShuJBCode"].ToString() == acceptTable.Rows[num]["BaoKaoJBCode"].ToString())
                            {
                                ShenHe = ShenHe;
                            }
                            else
                            {
                                ShenHe = ShenHe + "工种不一致;";
                            }
                        }
                        if ((gznian - rennian) < 14)
                            ShenHe += "年龄;";
                        break;
                    case 3:
                        rennian = int.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0, 4));
                        if (acceptTable.Rows[num]["ZhengShuSJ"] != DBNull.Value && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim() != "")
                        {
                            zsnian = int.Parse(acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim().Substring(0, 4));
                            if (ZhengShu_Nian != 0)
                            {
                                zsnian = ZhengShu_Nian;
                            }
                        }
                        gzyear = Convert.ToInt32(acceptTable.Rows[num]["GongZuoNX"]);
                        // Same rules as case 2, except that the certificate check applies when the
                        // held grade code is 2.
                        if (jibie == 2)
                        {
                            if (acceptTable.Rows[num]["ZhengShuSJ"] != DBNull.Value && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim() != "")
                                if ((nowyear - zsnian) < 5)
                                    ShenHe += "证书时间;";

                        }
                        if (acceptTable.Rows[num]["ZhengShuGZCode"].ToString() != acceptTable.Rows[num]["BaoKaoGZCode"].ToString())
                        {
                            if (acceptTable.Rows[num]["ZhengShuJBCode"].ToString() == acceptTable.Rows[num]["BaoKaoJBCode"].ToString())
                            {
                                ShenHe = ShenHe;
                            }
                            else
                            {
                                ShenHe = ShenHe + "工种不一致;";
                            }
                        }
                        if ((gznian - rennian) < 14)
                            ShenHe += "年龄;";
                        break;
                    // Applying for code 4 requires a held grade code of 3, a certificate at least
                    // five years old, enough education and a work type whose JiShi is true.
                    case 4:
                        if (acceptTable.Rows[num]["ZhengShuSJ"] != DBNull.Value && acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim() != "")
                        {
                            zsnian = int.Parse(acceptTable.Rows[num]["ZhengShuSJ"].ToString().Trim().Substring(0, 4));
                            if (ZhengShu_Nian != 0)
                            {
                                zsnian = ZhengShu_Nian;
                            }
                        }
                        if (jibie != 3)
                        {
                            ShenHe += "级别;";
                        }
                        // Runs with or without a certificate date; without one zsnian stays 0, so
                        // nowyear minus 0 is never below 5.
                        if ((nowyear - zsnian) < 5)
                            ShenHe += "证书时间;";
                        // For certificate years before 2007, fewer than 19 years between the year
                        // work began and the certificate year flags "三级年限;".
                        if (zsnian < 2007)
                        {
                            if ((zsnian - gznian) < 19)
                                ShenHe += "三级年限;";
                        }
                        rennian = int.Parse(acceptTable.Rows[num]["ChuShengSJ"].ToString().Trim().Substring(0, 4));
                        // "小学以下" and "小学" are always flagged; "初中" passes only for men aged at
                        // least 50 or women aged at least 45, counted as nowyear minus birth year.
                        if (acceptTable.Rows[num]["WenHuaCD"].ToString().Trim() == "小学以下" || acceptTable.Rows[num]["WenHuaCD"].ToString().Trim() == "小学")
                        {
                            ShenHe += "学历;";
                        }
                        else if (acceptTable.Rows[num]["WenHuaCD"].ToString().Trim() == "初中")
                        {
                            if (acceptTable.Rows[num]["XingBie"].ToString().Trim() == "男" && (nowyear - rennian) < 50)
                            {
                                ShenHe += "学历;";
                            }
                            if (acceptTable.Rows[num]["XingBie"].ToString().Trim() == "女" && (nowyear - rennian) < 45)
                            {
                                ShenHe += "学历;";
                            }
                        }
                        // Uses the Xgz key set at load. An unknown code makes Find return null,
                        // the indexer then throws, and the catch returns "未知错误".
                        if (!Convert.ToBoolean(gongzhongTable.Rows.Find(acceptTable.Rows[num]["BaoKaoGZCode"])["JiShi"]))
                        {
                            ShenHe += "非二级考核工种;";
                        }
                        if ((gznian - rennian) < 14)
                            ShenHe += "年龄;";
                        if (acceptTable.Rows[num]["ZhengShuGZCode"].ToString() != acceptTable.Rows[num]["BaoKaoGZCode"].ToString())
                        {
                            if (acceptTable.Rows[num]["ZhengShuJBCode"].ToString() == acceptTable.Rows[num]["BaoKaoJBCode"].ToString())
                            {
                                ShenHe = ShenHe;
                            }
                            else
                            {
                                ShenHe = ShenHe + "工种不一致;";
                            }
                        }
                        break;
                    case 5:
                        // Replaces any lookup flags gathered so far with "一级;"; the over-age
                        // checks below can still append to it.
                        ShenHe = "一级;";
                        break;
                    default:
                        ShenHe = "未知错误";
                        break;
                }
                // The age limits apply to every grade: a man counted as 61 is flagged and one
                // counted as 60 is not; for women the limit is 50.
                if (acceptTable.Rows[num]["XingBie"].ToString().Trim() == "男" && (nowyear - rennian) > 60)
                {
                    ShenHe = ShenHe + "超龄;";
                }
                if (acceptTable.Rows[num]["XingBie"].ToString().Trim() == "女" && (nowyear - rennian) > 50)
                {
                    ShenHe = ShenHe + "超龄;";
                }
                // The certificate-year prefix from the lookup, if any, goes in front of the flags.
                ShenHe = ZhengShu + ShenHe;
                return ShenHe;
            }
            catch (Exception)
            {
                // Shows which person failed; the returned text lets the accept loop store it and
                // continue.
                MessageBox.Show(acceptTable.Rows[num]["XingMing"].ToString().Trim() + acceptTable.Rows[num]["ShenFenZH"].ToString().Trim());
                return "未知错误";
            }

        }

        private void bBack_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which closes the received file's connection.
            Close();
        }

        /// <summary>
        /// Print state shared across PrintPage calls: Ye is the 1-based page being drawn, rowNum is
        /// the next grid row, and allYe is the total page count. Each is reset when a job ends.
        /// </summary>
        int Ye;
        int rowNum = 0;
        int allYe = 0;
        /// <summary>
        /// Previews the grid as a register of 30 rows per page inside a PrintPreview dialog, hiding
        /// this form and its owner while the dialog is open.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            if(dataGridView1.Rows.Count<=0)
            {
                return;
            }
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl previewDialog = new PrintPreviewControl();
            previewDialog.Document = this.printDocument1;
            previewDialog.Zoom = 0.1;
            previewDialog.Name = "PrintPreview";
            previewDialog.Location = new System.Drawing.Point(0, 40);
            previewDialog.StartPage = 0;
            // Ceiling division by 30 rows per page: 61 rows give 60 / 30 + 1 = 3 pages, and 30
            // rows give 29 / 30 + 1 = 1.
            allYe = (acceptTable.Rows.Count - 1) / 30 + 1;
            // PrintPage reads FromPage and ToPage to decide where to start and when to stop.
            previewDialog.Document.PrinterSettings.MinimumPage = 1;
            previewDialog.Document.PrinterSettings.MaximumPage = allYe;
            previewDialog.Document.PrinterSettings.FromPage = 1;
            previewDialog.Document.PrinterSettings.ToPage = this.allYe;
            try
            {
                PrintPreview psd = new PrintPreview();
                previewDialog.Size = psd.PreferredSize;
                previewDialog.AutoZoom = true;
                psd.Controls.Add(previewDialog);
                // Both windows are hidden before the modal dialog opens; the catch shows them
                // again if setting up or showing the preview throws.
                this.Hide();
                this.Owner.Hide();
                psd.ShowDialog(this);
            }
            catch
            {
                this.Show();
                Owner.Show();
                // Signals end of printing to the controller so a half-started job is closed off.
                printDocument1.PrintController.OnEndPrint(this.printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }
        #region 报名名册
        /// <summary>
        /// Draws one page per call: title, header row, up to 30 data rows taken from the grid,
        /// column lines and a page counter. It sets HasMorePages from Ye and ToPage.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;
            // Pages before FromPage are skipped by advancing Ye; rows are chosen from Ye, so
            // skipped pages are never drawn.
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past the last requested page, the job ends and the state is reset for the next job.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily f1 = new FontFamily("宋体");
            FontFamily f2 = new FontFamily("黑体");
            Font titleFont = new Font(f1, 6, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font yuanFont = new Font(f2, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font rowFont = new Font(f1, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            Rectangle marginBounds = e.MarginBounds;
            // Margin bounds are in hundredths of an inch; they are divided by ten and then used as
            // millimetre offsets once PageUnit changes below.
            int Left = marginBounds.Left / 10;
            int Top = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen pen = new Pen(Color.Black, 0.1f);
            int LeftMin = Left + 5;
            int thisTop = Top;
            // The table is 385 mm wide, which is the sum of the column widths
            // 15+15+10+40+20+20+20+10+40+15+20+20+40+20+40+10+10+20.
            Rectangle drawRect = new Rectangle(LeftMin, thisTop, 385, 7);
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("示例省{0}年机关事业单位工勤技能岗位等级考核申报名册表", mf.year), titleFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Height = 5;
            drawRect.Offset(0, 10);
            drawFormat.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("报名单位（盖章）"), yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawFormat.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}", DateTime.Now)), yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawFormat.Alignment = StringAlignment.Center;
            // The header row starts 16 mm below the top, under the title and the unit/date line.
            thisTop += 16;
            g.DrawLine(pen, LeftMin, thisTop, LeftMin + 385, thisTop);
            // h counts data rows on this page starting at 1, so row h's bottom rule lies at
            // thisTop + 10 + h * 8.
            int h = 1;   //意义参照下文
            int height = 8;
            drawRect.Height = 10;
            drawRect.Offset(0, 6);
            drawRect.Width = 15;
            g.DrawString("序号", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(15, 0);
            g.DrawString("姓名", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(15, 0);
            drawRect.Width = 10;
            g.DrawString("性别", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(10, 0);
            drawRect.Width = 40;
            g.DrawString("身份证号", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(40, 0);
            drawRect.Width = 20;
            g.DrawString("出生年月", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(20, 0);
            g.DrawString("文化程度", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Height = 6;
            drawRect.Offset(20, 0);
            // Two-line headers use 6 mm boxes: the second line is drawn 4 mm lower, and the next
            // offset moves back up by 4.
            g.DrawString("参加工", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(0, 4);
            g.DrawString("作时间", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(20, -4);
            drawRect.Width = 10;
            g.DrawString("工作", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(0, 4);
            g.DrawString("年限", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Height = 10;
            drawRect.Width = 40;
            drawRect.Offset(10, -4);
            g.DrawString("现岗位工种", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(40, 0);
            drawRect.Height = 6;
            drawRect.Width = 15;
            g.DrawString("现工种", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(0, 4);
            g.DrawString("年限", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(15, -4);
            drawRect.Width = 20;
            g.DrawString("现技术", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(0, 4);
            g.DrawString("等级", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(20, -4);
            drawRect.Width = 20;
            g.DrawString("现技术等级", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(0, 4);
            g.DrawString("取得时间", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(20, -4);
            drawRect.Width = 40;
            drawRect.Height = 10;
            g.DrawString("申报工种", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(40, 0);
            drawRect.Width = 20;
            drawRect.Height = 6;
            g.DrawString("申报技", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(0, 4);
            g.DrawString("术等级", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(20, -4);
            drawRect.Width = 40;
            drawRect.Height = 10;
            g.DrawString("工作单位", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(40, 0);
            drawRect.Width = 10;
            g.DrawString("职业道德", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(10, 0);
            g.DrawString("工勤技能岗位职业能力测试", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            drawRect.Offset(10, 0);
            drawRect.Width = 20;
            g.DrawString("初审结果", yuanFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            string item = "";
            g.DrawLine(pen, LeftMin, thisTop + 10, LeftMin + 385, thisTop + 10); 
            // Moving left by 365, the sum of the header's horizontal offsets, returns to the first
            // column, and 10 mm down is the first data row.
            drawRect.Offset(-365, 10);
            // Derives this page's first row from Ye: page 2 starts at index 30 and page 3 at 60.
            rowNum =( Ye-1) * 30;
            // Stops after 30 rows or at the end of the grid: with 61 rows, page 3 draws only the
            // row at index 60, leaving h at 2 after the loop.
            for (; h < 31 && rowNum<dataGridView1.Rows.Count; h++)
            {
                drawRect.Width = 15;
                drawRect.Height = 8;
                string No=(rowNum+1).ToString();
                // A non-empty check result puts a star in front of the sequence number, so flagged
                // applicants stand out on paper.
                if(dataGridView1.Rows[rowNum].Cells["ShenHe"].Value.ToString().Trim()!="")
                {
                    No= "*"+No;
                }
                g.DrawString(No, rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Offset(15, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Offset(15, 0);
                drawRect.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Width = 40;
                drawRect.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShenFenZH"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Width = 20;
                drawRect.Offset(40, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Width = 10;
                drawRect.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Width = 40;
                drawRect.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["wn.Gzmc"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Width = 15;
                drawRect.Offset(40, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Offset(15, 0);
                drawRect.Width = 20;
                // A grade name gets a bracketed label added; "未定级" is printed alone.
                switch (dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim())
                
               {
                    case "未定级":
                        item = "未定级";
                        break;
                    case "一级":
                        item = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim()+"(高级技师)";
                        break;
                    case "二级":
                        item = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim()+"(技师)";
                        break;
                    case "三级":
                        item = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim()+"(高级)";
                        break;
                    case "四级":
                        item = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim()+"(中级)";
                        break;
                    case "五级":
                        item = dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim()+"(初级)";
                        break;

                }
                g.DrawString(item, rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Width = 20;
                drawRect.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ZhengShuSJ"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Width = 40;
                drawRect.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["wa.Gzmc"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Width = 20;
                drawRect.Offset(40, 0);
                switch (dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim())

                {
                    case "未定级":
                        item = "未定级";
                        break;
                    case "一级":
                        item = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(高级技师)";
                        break;
                    case "二级":
                        item = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(技师)";
                        break;
                    case "三级":
                        item = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(高级)";
                        break;
                    case "四级":
                        item = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(中级)";
                        break;
                    case "五级":
                        item = dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim() + "(初级)";
                        break;		

                }
                g.DrawString(item, rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                // Prints the most specific unit level whose code is not the placeholder written by
                // bAccept_Click, testing No4Code against "00", then No3Code and No2Code against
                // "000", and No1Code against "00".
                if (dataGridView1.Rows[rowNum].Cells["No4Code"].Value.ToString().Trim() != "00")
                {
                    item = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No3Code"].Value.ToString().Trim() != "000")
                {
                    item = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No2Code"].Value.ToString().Trim() != "000")
                {
                    item = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No1Code"].Value.ToString().Trim() != "00")
                {
                    item = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                }
                else
                {
                    item = "";
                }
                drawRect.Width = 40;
                drawRect.Offset(20, 0);
                g.DrawString(item, rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                drawRect.Width = 10;
                drawRect.Offset(40, 0);
                // The two boolean columns print as a tick or a cross.
                if (Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["JiaoCaiJC"].Value))
                {
                    g.DrawString("√", rowFont, new SolidBrush(Color.Black), drawRect
                    , drawFormat);
                }
                else
                {
                    g.DrawString("×", rowFont, new SolidBrush(Color.Black), drawRect
                    , drawFormat);
                }
                drawRect.Offset(10, 0);
                if (Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["JiaoCaiZY"].Value))
                {
                    g.DrawString("√", rowFont, new SolidBrush(Color.Black), drawRect
                    , drawFormat);
                }
                else
                {
                    g.DrawString("×", rowFont, new SolidBrush(Color.Black), drawRect
                    , drawFormat);
                }
                drawRect.Width = 20;
                drawRect.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShenHe"].Value.ToString().Trim(), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
                // Rule under the current row; drawRect then moves back to the first column and
                // down one 8 mm row.
                g.DrawLine(pen, LeftMin, thisTop + 10 + h * height, LeftMin + 385, thisTop + 10 + h * height);
                drawRect.Offset(-365, height);
                rowNum++;
            }
            // The loop leaves h one past the last row drawn, so decrementing it gives the row
            // count and the vertical lines stop at the last row's rule.
            h--;
            // Vertical lines at the cumulative column edges 0, 15, 30, 40, 80, 100, 120, 140, 150,
            // 190, 205, 225, 245, 285, 305, 345, 355, 365 and 385.
            g.DrawLine(pen, LeftMin, thisTop, LeftMin, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+15, thisTop, LeftMin + 15, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+30, thisTop, LeftMin + 30, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+40, thisTop, LeftMin + 40, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+80, thisTop, LeftMin + 80, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+100, thisTop, LeftMin + 100, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+120, thisTop, LeftMin + 120, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+140, thisTop, LeftMin + 140, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+150, thisTop, LeftMin + 150, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+190, thisTop, LeftMin + 190, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+205, thisTop, LeftMin + 205, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+225, thisTop, LeftMin + 225, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+245, thisTop, LeftMin + 245, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+285, thisTop, LeftMin + 285, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+305, thisTop, LeftMin + 305, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+345, thisTop, LeftMin + 345, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+355, thisTop, LeftMin + 355, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+385, thisTop, LeftMin + 385, thisTop + 10 + h * height);
            g.DrawLine(pen, LeftMin+365, thisTop, LeftMin + 365, thisTop + 10 + h * height);
            drawRect.Width = 385;
            drawRect.Height = 16;
            // The footer drops by the number of unused rows, so the page counter sits at the same
            // height on every page; a page with one row moves it (30 - 1) * 8 = 232 mm.
            drawRect.Offset(0, (30 - h) * height);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), rowFont, new SolidBrush(Color.Black), drawRect
                , drawFormat);
            Ye++;
            // Requests another page while Ye is within ToPage; otherwise it ends the job and
            // resets the state.
            if (Ye <= pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }
        #endregion
        /// <summary>
        /// Loads the rows whose name or ID equals the entered text exactly, across all units. It
        /// replaces condition, so a following accept transfers only these people.
        /// </summary>
        private void bLookfor_Click(object sender, EventArgs e)
        {
            if (cmdAccept.Connection == null)
            {
                return;
            }
            if (tCondition.Text.Trim() == "")
            {
                return;
            }
            // Doubling single quotes keeps a name containing an apostrophe inside the SQL literal.
            condition = string.Format(" from Information i,BelongFor b,Grade gn,Grade ga,GongZhong wn,GongZhong wa where i.AllCode=b.AllCode and ZhengShuJBCode=gn.GradeCode and ZhengShuGZCode=wn.Xgz and BaoKaoJBCode=ga.GradeCode and BaoKaoGZCode=wa.Xgz and (i.XingMing='{0}' or i.ShenFenZH='{0}')", tCondition.Text.Trim().Replace("'", "''"));

            acceptTable.Clear();
            // Ordered by BianHao instead of grade and work type.
            cmdAccept.CommandText = "select *" + condition + " order by BianHao";
            da.Fill(acceptTable);
            acceptTable.DefaultView.RowFilter = "";
            dataGridView1.DataSource = acceptTable;

            // Same column setup as bConfirm_Click, since both queries return the same joined
            // column set.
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
        /// Closes only the received file's connection; the main connection belongs to the owner and
        /// stays open.
        /// </summary>
        private void AcceptInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (connAccept.State != ConnectionState.Closed)
            {
                connAccept.Close();
            }
        }

        private void bCheck_Click(object sender, EventArgs e)
        {
            if (cmdAccept.Connection == null)
            {
                return;
            }
            bCheck.Enabled = false;
            cmdAccept.CommandText = "select * from Information order by AllCode,XingMing";
            da.SelectCommand = cmdAccept;
            acceptTable.Clear();
            bCheck.Enabled = true;
        }
    }
}
