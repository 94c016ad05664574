/*
 * Copies candidate records from a separately opened Access file into the database held by the
 * owning MainForm. The source file is read through connAccept and cmdAccept, and all writes go
 * through cmd on the owner's conn. The user works in order: open the file, pick a unit prefix in
 * the embedded menu, list its training points or industry types, filter the grid with bConfirm,
 * then accept. bConfirm stores the FROM/WHERE tail and its parameter values in condition and
 * conditionValues. bAccept reuses them to write the unit hierarchy into BelongFor at four depths,
 * then the shown rows into Information, all inside one transaction.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace gongkao2008
{
    public partial class AcceptHangYe : Form
    {
        /// <summary>
        /// Destination connection, taken from the owner in Load and not opened here; cmd runs
        /// against it.
        /// </summary>
        OleDbConnection conn;
        OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Source connection for the chosen .mdb file. cmdAccept.Connection stays null until a file
        /// has been opened, and the click handlers test that to decide whether to do anything.
        /// </summary>
        OleDbConnection connAccept = new OleDbConnection();
        OleDbCommand cmdAccept = new OleDbCommand();
        DataTable acceptTable = new DataTable();
        /// <summary>
        /// Unit picker hosted inside GetWorkplacePanel; its PreCode gives the prefix that every
        /// source query filters on.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        MainForm mf;
        /// <summary>
        /// Set by bConfirmWorkplace and read by bConfirm. If bConfirm runs first it is null, and
        /// null + "%" is "%" in C#, so the filter then matches every AllCode.
        /// </summary>
        string preCode;
        DataTable gradeTable = new DataTable();
        DataTable worktypeTable = new DataTable();
        /// <summary>
        /// FROM/WHERE tail built by bConfirm; bAccept appends it to its own selects so the
        /// hierarchy rows it writes come from the same records shown in the grid. conditionValues
        /// must list one value per ? in it, in order.
        /// </summary>
        string condition;
        object[] conditionValues = new object[0];
        /// <summary>
        /// Shared adapter; each handler points its SelectCommand at cmdAccept before filling.
        /// </summary>
        OleDbDataAdapter da = new OleDbDataAdapter();


        public AcceptHangYe()
        {
            InitializeComponent();
        }

        private void AcceptHangYe_Load(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm as Owner, since its conn is read straight
            // away.
            mf = Owner as MainForm;
            conn = mf.conn;
            // A Form has to stop being top-level before it can be added as a child control of the
            // panel.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.Show();
            cmd.Connection = conn;
            // Starts in industry mode. The box is already unchecked by default, so CheckedChanged
            // does not fire here.
            checkBox1.Checked = false;
        }

        private void bOpenFile_Click(object sender, EventArgs e)
        {
            // The previous source is closed first because ConnectionString cannot be reassigned
            // while the connection is open.
            if (connAccept.State != ConnectionState.Closed)
            {
                connAccept.Close();
            }
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
            fdlg.FilterIndex = 1;
            fdlg.ValidateNames = true;
            if (fdlg.ShowDialog(this) == DialogResult.OK)
            {
                connAccept.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fdlg.FileName
                    + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
                cmdAccept.Connection = connAccept;
                connAccept.Open();
                tOpenFile.Text = fdlg.FileName;
                // The menu gets the source connection before GetNo1 is called on it.
                MyMenu.conn = connAccept;
                MyMenu.GetNo1();
            }
        }

        private void SetAcceptParameters(params object[] values)
        {
            cmdAccept.Parameters.Clear();
            foreach (object value in values)
            {
                cmdAccept.Parameters.AddWithValue("@p" + cmdAccept.Parameters.Count, value);
            }
        }

        /// <summary>
        /// Orders the nine BelongFor values to match either statement. The insert lists AllCode
        /// first, so it goes in front of the eight level values. The update sets the eight level
        /// values and has AllCode only in its WHERE clause, so it goes last.
        /// </summary>
        private void SetBelongForParameters(bool forUpdate, string allCode, params string[] values)
        {
            cmd.Parameters.Clear();
            if (!forUpdate)
            {
                cmd.Parameters.AddWithValue("@AllCode", allCode);
            }
            foreach (string value in values)
            {
                cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, value);
            }
            if (forUpdate)
            {
                cmd.Parameters.AddWithValue("@AllCode", allCode);
            }
        }

        /// <summary>
        /// Builds the 54 Information values in the insert's column order. The join has two AllCode
        /// columns, named with their aliases, and the Information one ("i.AllCode") is used.
        /// ToString turns DBNull into an empty string, and a null HeJi becomes 0. Columns passed
        /// without ToString, such as ZhaoPian and the level codes, keep their own type.
        /// </summary>
        private void SetInformationParameters(DataRow dr, bool forUpdate, object checkResult)
        {
            object[] values = new object[] {
                dr["BianHao"].ToString(), dr["XingMing"].ToString(), dr["XingBie"].ToString(), dr["KaoHao"].ToString(),
                dr["ShenFenZH"].ToString(), dr["i.AllCode"].ToString(),
                dr["ChuShengSJ"].ToString(), dr["WenHuaCD"].ToString(), dr["GongZuoSJ"].ToString(), dr["GongZuoNX"].ToString(),
                dr["GongZuoNowNX"].ToString(), dr["ZhengShuJBCode"], dr["ZhengShuSJ"].ToString(), dr["ZhengShuGZCode"].ToString(),
                dr["ShiCaoSJ"].ToString(), dr["ShiCaoKD"].ToString(), dr["BaoKaoGZCode"].ToString(), dr["BaoKaoJBCode"],
                dr["PeiXunDian"].ToString(),
                dr["JiChu"].ToString(), dr["ZhuanYe"].ToString(), dr["ShiCao"].ToString(),
                dr["HeJi"] == System.DBNull.Value ? 0 : dr["HeJi"],
                dr["KaoDian"].ToString(), dr["KaoDianMC"].ToString(), dr["KaoChang"].ToString(), dr["ZuoHao"].ToString(),
                dr["BiaoTi"].ToString(),
                dr["ShiJuan"].ToString(), dr["NianCi"].ToString(), dr["ExamNoCode"],
                dr["JiaoCaiJC"],
                dr["JiaoCaiZY"],
                dr["HeGe"].ToString(), dr["ZhaoPian"], dr["DanWeiJB"].ToString(), dr["isSpecial"],
                checkResult,
                dr["WorkplaceType"].ToString(), dr["Manager"].ToString(), dr["InputTime"].ToString(), dr["InputNo"],
                dr["EditTime"].ToString(), dr["RandomNum"], dr["ZhengShuHao"].ToString(), dr["JiChuAnswer"].ToString(),
                dr["ZhuanYeAnswer"].ToString(),
                dr["JiChuXian"].ToString(), dr["ZhuanYeXian"].ToString(), dr["ShiCaoXian"].ToString(), dr["HeJiXian"].ToString(),
                dr["KaoChangJiLu"].ToString(),
                dr["ShiCaoAnswer"].ToString(), dr["ShenHe"].ToString() };
            cmd.Parameters.Clear();
            // For the update, BianHao (values[0]) is skipped here and added after the other 53
            // values, where it binds to the trailing "where BianHao=?".
            for (int i = forUpdate ? 1 : 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, values[i]);
            }
            if (forUpdate)
            {
                cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, values[0]);
            }
        }

        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            // Nothing to query until a source file has been opened.
            if (cmdAccept.Connection == null)
            {
                return;
            }
            preCode = MyMenu.PreCode;
            da.SelectCommand = cmdAccept;
            // The prefix becomes a LIKE pattern: a PreCode of "41" gives "41%", which matches
            // every AllCode starting with 41.
            SetAcceptParameters(preCode + "%");
            // When checked, the combo lists distinct training points; otherwise it lists distinct
            // Type values from GongZhong, found by joining each record's BaoKaoGZCode to Xgz.
            // DisplayMember picks the column to show in each case.
            if (checkBox1.Checked == true)
            {
                cmdAccept.CommandText = "select distinct PeiXunDian from Information "
                    + "where AllCode like ? order by PeiXunDian";
                gradeTable.Clear();
                da.Fill(gradeTable);
                cApplyGrade.DataSource = gradeTable;
                cApplyGrade.DisplayMember = "PeiXunDian";
                label2.Text = "培训点";
            }
            else
            {
                cmdAccept.CommandText = "select distinct Type from Information,GongZhong where BaoKaoGZCode=Xgz" 
                    + " and AllCode like ? order by Type";
                gradeTable.Clear();
                da.Fill(gradeTable);
                cApplyGrade.DataSource = gradeTable;
                cApplyGrade.DisplayMember = "Type";
                label2.Text = "所属行业";
            }
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {
            if (cmdAccept.Connection == null)
            {
                return;
            }
            // Joins each record to its BelongFor row and its GongZhong row, and keeps only codes
            // under the chosen prefix. This one placeholder is always the first parameter.
            condition = " from Information i,BelongFor b,GongZhong w " 
                + "where i.AllCode=b.AllCode and BaoKaoGZCode=Xgz and i.AllCode like ?";
            conditionValues = new object[] { preCode + "%" };
            if (checkBox1.Checked == true)
            {
                // An empty selection matches records whose field is empty or null. No second value
                // is added then, because this branch puts no ? in the SQL.
                if (cApplyGrade.Text == "")
                {
                    condition += string.Format(" and (PeiXunDian='' or PeiXunDian is null)");
                }
                else
                {
                    condition += " and PeiXunDian=?";
                    // Two values for two placeholders, e.g. ("41%", "X") with " and PeiXunDian=?".
                    conditionValues = new object[] { preCode + "%", cApplyGrade.Text };
                }
            }
            else
            {
                if (cApplyGrade.Text == "")
                {
                    condition +=string.Format(" and (Type='' or Type is null)");
                }
                else
                {
                    condition += " and Type=?";
                    conditionValues = new object[] { preCode + "%", cApplyGrade.Text };
                }
            }
            acceptTable.Clear();
            da.SelectCommand = cmdAccept;
            cmdAccept.CommandText = "select *" + condition + " order by BianHao";
            SetAcceptParameters(conditionValues);
            da.Fill(acceptTable);
            // Mono's grid does not complete a binding when the bound table is refilled, so it is bound anew.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = acceptTable;
            // Columns are looked up by the names that select * returns over the three tables,
            // including the alias-prefixed AllCode pair. Each name must be present: a missing one
            // returns null, and setting a property on it throws.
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
            dataGridView1.Columns["Xgz"].Visible = false;
            dataGridView1.Columns["Gzmc"].HeaderText = "申报工种";
            
        }

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // With AllowUserToAddRows off, the row count equals the number of records loaded. The
            // accepted count is reset for the new listing.
            tPersonNum.Text = string.Format("共{0}人", dataGridView1.Rows.Count);
            tAcceptPersonNum.Text = "";
        }

        private void bAccept_Click(object sender, EventArgs e)
        {
            // With no listed records there is nothing to accept; after a mode switch this also
            // holds until bConfirm runs again.
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }
            // Blocks a second run during the loop. It is enabled again only after the commit; the
            // rollback paths return with it still disabled.
            bAccept.Enabled = false;
            OleDbTransaction txn = null;
            // Every write below uses cmd with this transaction, because OleDb will not run a
            // command on a connection with a pending transaction unless that command carries it.
            txn = conn.BeginTransaction();
            cmd.Transaction = txn;

            string AllCode;
            cmdAccept.CommandText = "select distinct No1,No1Code" + condition;
            // These parameters are set once and serve all four hierarchy queries, since only
            // cmdAccept's CommandText changes between them.
            SetAcceptParameters(conditionValues);
            DataTable d1t = new DataTable();
            da.Fill(d1t);
            string AllCode1;
            foreach (DataRow dr in d1t.Rows)
            {
                // The BelongFor key is the joined level codes padded to ten characters with '0'.
                // At this depth only No1Code is used, so "41" gives "4100000000", and the lower
                // levels get the fixed codes "000", "000", "00" with empty names.
                AllCode1 = dr["No1Code"].ToString().PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetBelongForParameters(false, AllCode1, dr["No1Code"].ToString(), dr["No1"].ToString(), "000", "", "000", "", "00", "");
                // Insert, and on any failure (such as an existing key) update the row with the
                // same AllCode instead. If the update fails too, everything written so far is
                // rolled back and the method stops.
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetBelongForParameters(true, AllCode1, dr["No1Code"].ToString(), dr["No1"].ToString(), "000", "", "000", "", "00", "");
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e8)
                    {
                        txn.Rollback();
                        MessageBox.Show(e8.Message);
                        return;
                    }
                }
                
            }

            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code" + condition;
            // Clear drops the rows but keeps the columns, and the next Fill adds the No2 pair
            // alongside them.
            d1t.Clear();
            da.Fill(d1t);
            foreach (DataRow dr in d1t.Rows)
            {
                // Second depth: "41" + "001" gives "41001", padded to "4100100000", with the
                // levels below it set to the fixed codes.
                AllCode = (dr["No1Code"].ToString() + dr["No2Code"].ToString()).PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetBelongForParameters(false, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), "000", "", "00", "");
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetBelongForParameters(true, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), "000", "", "00", "");
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e5)
                    {
                        txn.Rollback();
                        MessageBox.Show(e5.Message);
                        return;
                    }
                }
            }

            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code,No3,No3Code" + condition;
            d1t.Clear();
            da.Fill(d1t);
            foreach (DataRow dr in d1t.Rows)
            {
                // Third depth adds No3Code before padding; only No4 keeps the fixed "00" code and
                // empty name.
                AllCode = (dr["No1Code"].ToString() + dr["No2Code"].ToString() + dr["No3Code"].ToString()).PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetBelongForParameters(false, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), "00", "");
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetBelongForParameters(true, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), "00", "");
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e4)
                    {
                        txn.Rollback();
                        MessageBox.Show(e4.Message);
                        return;
                    }
                }
            }

            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code,No3,No3Code,No4,No4Code" + condition;
            d1t.Clear();
            da.Fill(d1t);
            foreach (DataRow dr in d1t.Rows)
            {
                // Fourth depth uses all four codes, so this key comes from the record's own unit
                // with nothing fixed.
                AllCode = (dr["No1Code"].ToString() + dr["No2Code"].ToString() + dr["No3Code"].ToString()+dr["No4Code"].ToString()).PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetBelongForParameters(false, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), dr["No4Code"].ToString(), dr["No4"].ToString());
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetBelongForParameters(true, AllCode, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), dr["No4Code"].ToString(), dr["No4"].ToString());
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e3)
                    {
                        txn.Rollback();
                        MessageBox.Show(e3.Message);
                        return;
                    }
                }
            }

            int AcceptPersonNum = 0;
            cmd.Parameters.Clear();
            // The records themselves come from acceptTable, the table shown in the grid, rather
            // than from a new query. Each is inserted, or on failure updated by BianHao.
            foreach (DataRow dr in acceptTable.Rows)
            {
                byte iCheckResult;
                if (dr["CheckResult"] != DBNull.Value)
                {
                    iCheckResult = Convert.ToByte(dr["CheckResult"]);
                }
                cmd.CommandText = "insert into Information" 
                    + "(BianHao,XingMing,XingBie,KaoHao,ShenFenZH,AllCode,ChuShengSJ,WenHuaCD,GongZuoSJ,GongZuoNX,GongZuoNowNX," 
                        + "ZhengShuJBCode,ZhengShuSJ,ZhengShuGZCode,ShiCaoSJ,ShiCaoKD,BaoKaoGZCode,BaoKaoJBCode,PeiXunDian," 
                        + "JiChu,ZhuanYe,ShiCao,HeJi,KaoDian,KaoDianMC,KaoChang,ZuoHao,BiaoTi,ShiJuan,NianCi,ExamNoCode," 
                        + "JiaoCaiJC,JiaoCaiZY,HeGe,ZhaoPian,DanWeiJB,isSpecial,CheckResult,WorkplaceType,Manager," 
                        + "InputTime,InputNo,EditTime,RandomNum,ZhengShuHao,JiChuAnswer,ZhuanYeAnswer,JiChuXian,ZhuanYeXian,"
                        + "ShiCaoXian,HeJiXian,KaoChangJiLu,ShiCaoAnswer,ShenHe) "
                    + "values(?,?,?,?,?,?,?,?,?,?,?,?,?,?," 
                        + "?,?,?,?,?,?,?,?,?,?,?,?,?,?," 
                        + "?,?,?,?,?,?,?,?,?,?,?,?,?,?,"
                        + "?,?,?,?,?,?,?,?,?,?,?,?)";
                // On insert a null CheckResult is stored as 0; the update path below passes the
                // raw value.
                SetInformationParameters(dr, false, dr["CheckResult"] == System.DBNull.Value ? 0 : dr["CheckResult"]);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                { 
                    // Same columns as the insert except BianHao, which is the key in the WHERE
                    // clause.
                    cmd.CommandText = "update Information set XingMing=?,XingBie=?,KaoHao=?,ShenFenZH=?,AllCode=?,ChuShengSJ=?," 
                        + "WenHuaCD=?,GongZuoSJ=?,GongZuoNX=?,GongZuoNowNX=?,ZhengShuJBCode=?," 
                        + "ZhengShuSJ=?,ZhengShuGZCode=?,ShiCaoSJ=?,ShiCaoKD=?,BaoKaoGZCode=?,"
                        + "BaoKaoJBCode=?,PeiXunDian=?,JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?," 
                        + "KaoDian=?,KaoDianMC=?,KaoChang=?,ZuoHao=?,BiaoTi=?,ShiJuan=?," 
                        + "NianCi=?,ExamNoCode=?,JiaoCaiJC=?,JiaoCaiZY=?,HeGe=?,ZhaoPian=?,DanWeiJB=?," 
                        + "isSpecial=?,CheckResult=?,WorkplaceType=?,Manager=?,InputTime=?,InputNo=?,EditTime=?," 
                        + "RandomNum=?,ZhengShuHao=?,JiChuAnswer=?,ZhuanYeAnswer=?,JiChuXian=?,ZhuanYeXian=?," 
                        + "ShiCaoXian=?,HeJiXian=?,KaoChangJiLu=?,ShiCaoAnswer=?,ShenHe=?" 
                    + " where BianHao=?";
                    SetInformationParameters(dr, true, dr["CheckResult"]);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e2)
                    {
                        txn.Rollback();
                        MessageBox.Show(e2.Message);
                        MessageBox.Show(cmd.CommandText);
                        return;
                    }
                }
                AcceptPersonNum++;
                // The count is shown after each record, and Update repaints the form so it changes
                // while the loop still holds the UI thread.
                tAcceptPersonNum.Text = AcceptPersonNum.ToString();
                this.Update();

            }
            // Nothing is committed until every hierarchy row and every record has been written.
            txn.Commit();
            MessageBox.Show("接收完毕");
            bAccept.Enabled = true;
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing both tables empties the combo and the grid, so the user has to list choices
            // and filter again in the new mode. condition keeps its old value, but bAccept returns
            // early while the grid has no rows.
            gradeTable.Clear();
            acceptTable.Clear();
            cApplyGrade.Text = "";
            if (checkBox1.Checked == true)
            {
                label2.Text = "培训点";
            }
            else
            {
                label2.Text = "所属行业";
            }
        }
 
    }
}
