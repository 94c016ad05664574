/*
 * Copies personnel and certificate records from an Access .mdb file that the user opens into the
 * main application database, and prints the loaded list. bOpenFile_Click opens the file on
 * connAccept and fills the unit and year filters. bConfirm_Click or bLookfor_Click then loads
 * matching Information rows into acceptTable, which backs the grid. bAccept_Click or button1_Click
 * writes those rows through the owner's connection inside one transaction, trying an insert first
 * and updating when the insert fails. The query methods store the shared condition and
 * conditionValues, and button1_Click reuses them. The single adapter da reads through whichever
 * command was last set as its SelectCommand.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class AcceptHeGe : Form
    {
        /// <summary>
        /// Owning main form, taken in AcceptHeGe_Load; its connection is the target of every write
        /// here.
        /// </summary>
        MainForm mf;
        /// <summary>
        /// Connection to the main database, borrowed from the owner. Writes go through cmd on this
        /// connection inside a transaction.
        /// </summary>
        OleDbConnection conn;
        /// <summary>
        /// Connection to the opened .mdb file. It is reopened on each file choice and closed when
        /// the form closes.
        /// </summary>
        OleDbConnection connAccept = new OleDbConnection();
        /// <summary>
        /// Reads from the opened file. Its Connection stays null until a file is chosen, and the
        /// handlers test that before doing anything.
        /// </summary>
        OleDbCommand cmdAccept = new OleDbCommand();
        /// <summary>
        /// Rows read from the opened file. The grid shows them, and both accept methods and the
        /// print handler walk them.
        /// </summary>
        DataTable acceptTable = new DataTable();
        /// <summary>
        /// Workplace picker embedded in GetWorkplacePanel; its PreCode gives the AllCode prefix
        /// used by bConfirmWorkplace_Click and bLookfor_Click.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        DataTable gradeTable = new DataTable();
        DataTable worktypeTable = new DataTable();
        DataTable gongzhongTable = new DataTable();
        DataTable nTable = new DataTable();
        /// <summary>
        /// AllCode prefix of the chosen workplace. Queries match it with LIKE prefix + "%".
        /// </summary>
        string preCode;
        /// <summary>
        /// FROM/WHERE tail with ? placeholders, shared by the select methods. Callers prepend their
        /// own select list.
        /// </summary>
        string condition;
        /// <summary>
        /// Values for the ? placeholders in condition, in the same order as those placeholders.
        /// Empty means no WHERE clause.
        /// </summary>
        object[] conditionValues = new object[0];
        /// <summary>
        /// Command on the main connection used for writes and for the lookup load.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Single adapter shared by every read. Its SelectCommand is cmd after load and cmdAccept
        /// once a file is opened, so Fill reads from the last command assigned.
        /// </summary>
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Page number currently being printed, starting at 1.
        /// </summary>
        int Ye;
        /// <summary>
        /// Zero-based index of the next grid row to print.
        /// </summary>
        int rowNum;
        /// <summary>
        /// Total page count at 20 rows a page, set in bPrint_Click.
        /// </summary>
        int allYe;
        public AcceptHeGe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces all parameters on the command with the given values, in order. OLE DB binds ?
        /// placeholders by position, so the names are all "?" and only the order matters. Every
        /// value is passed as a string; Convert.ToString turns null and DBNull into an empty
        /// string.
        /// </summary>
        private void SetParameters(OleDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", Convert.ToString(value));
            }
        }

        /// <summary>
        /// Runs when the form is shown. The form must have a MainForm as its Owner, because the
        /// owner's connection is read straight away.
        /// </summary>
        private void AcceptHeGe_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            conn = mf.conn;
            // A form can only be placed inside another control after TopLevel is set to false.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.Show();
            cmd.Connection = conn;
            // Loads the whole trade table from the main database, ordered by Xgz and keyed on Xgz.
            cmd.CommandText = "select * from GongZhong order by Xgz";
            da.SelectCommand = cmd;
            da.Fill(gongzhongTable);
            gongzhongTable.PrimaryKey = new DataColumn[] { gongzhongTable.Columns["Xgz"] };
        }

        /// <summary>
        /// Builds "yyyy-MM-dd HH:mm:ss" by hand, padding each part below 10 with a leading zero.
        /// For example, a month of 3 becomes "03", while 11 is kept as "11".
        /// </summary>
        private string GetTimeString(DateTime now)
        {
            string tag = string.Empty;
            tag += now.Year.ToString();
            tag += "-";
            if (now.Month < 10)
            {
                tag += "0" + now.Month.ToString();
            }
            else
            {
                tag += now.Month.ToString();
            }
            tag += "-";
            if (now.Day < 10)
            {
                tag += "0" + now.Day.ToString();
            }
            else
            {
                tag += now.Day.ToString();
            }
            tag += " ";
            if (now.Hour < 10)
            {
                tag += "0" + now.Hour.ToString();
            }
            else
            {
                tag += now.Hour.ToString();
            }
            tag += ":";
            if (now.Minute < 10)
            {
                tag += "0" + now.Minute.ToString();
            }
            else
            {
                tag += now.Minute.ToString();
            }
            tag += ":";
            if (now.Second < 10)
            {
                tag += "0" + now.Second.ToString();
            }
            else
            {
                tag += now.Second.ToString();
            }
            return tag;
        }

        /// <summary>
        /// Writes the loaded rows into the main database in one transaction. It first fills
        /// BelongFor with every level of the region hierarchy, then writes each person into
        /// Information. Reads run on cmdAccept over the file connection, outside the transaction,
        /// and only the writes on cmd are inside it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }
            button1.Enabled=false;
            //开启事务
            OleDbTransaction tran = null;
            // Only cmd is enlisted. Any rollback undoes every BelongFor and Information write made
            // so far in this call.
            tran = conn.BeginTransaction();
            cmd.Transaction = tran;
            int i = 0;
            try
            {
            //加入地区
            cmdAccept.CommandText = "select distinct No1,No1Code" + condition;
            SetParameters(cmdAccept, conditionValues);
            DataTable belongFor=new DataTable();
            da.Fill(belongFor);
            foreach (DataRow dr in belongFor.Rows)
            {
                // AllCode is the level codes joined and right-padded with '0' to 10 characters.
                // For example, No1Code "41" gives "4100000000". Deeper levels get the placeholder
                // codes "000", "000" and "00" with empty names.
                string allCode = dr["No1Code"].ToString().PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd, allCode, dr["No1Code"].ToString(), dr["No1"].ToString(), "000", "", "000", "", "00", "");
                try
                {
                    // An insert that fails, for example on an AllCode already present, falls
                    // through to an update of that row. Only a failed update aborts the whole run.
                    cmd.ExecuteNonQuery();
                }
                catch(Exception fe)
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd, dr["No1Code"].ToString(), dr["No1"].ToString(), "000", "", "000", "", "00", "", allCode);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch(Exception fe2)
                    {
                        tran.Rollback();
                        MessageBox.Show(fe2.Message);
                        button1.Enabled = true;
                        return;
                    }
                }
            }
            //加入县区
            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code" + condition;
            SetParameters(cmdAccept, conditionValues);
            belongFor.Clear();
            da.Fill(belongFor);
            foreach (DataRow dr in belongFor.Rows)
            {
                // Level 2 key, for example "41" + "01" gives "4101000000".
                string allCode = (dr["No1Code"].ToString()+dr["No2Code"].ToString()).PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd, allCode, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), "000", "", "00", "");
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch(Exception fe)
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), "000", "", "00", "", allCode);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch(Exception fe3)
                    {
                        tran.Rollback();
                        MessageBox.Show(fe3.Message);
                        button1.Enabled = true;
                        return;
                    }
                }
            }
            //加入主管部门
            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code,No3,No3Code" + condition;
            SetParameters(cmdAccept, conditionValues);
            belongFor.Clear();
            da.Fill(belongFor);
            foreach (DataRow dr in belongFor.Rows)
            {
                // Level 3 key, made from three codes and padded to 10 characters.
                string allCode = (dr["No1Code"].ToString() + dr["No2Code"].ToString() + dr["No3Code"].ToString()).PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd, allCode, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), "00", "");
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch(Exception fe)
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), "00", "", allCode);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch(Exception fe4)
                    {
                        tran.Rollback();
                        MessageBox.Show(fe4.Message);
                        button1.Enabled = true;
                        return;
                    }
                }
            }
            //加入所属单位
            cmdAccept.CommandText = "select distinct No1,No1Code,No2,No2Code,No3,No3Code,No4,No4Code" + condition;
            SetParameters(cmdAccept, conditionValues);
            belongFor.Clear();
            da.Fill(belongFor);
            foreach (DataRow dr in belongFor.Rows)
            {
                // Level 4 key, made from all four codes. It is padded to 10 characters only when
                // their total is shorter.
                string allCode = (dr["No1Code"].ToString() + dr["No2Code"].ToString() + dr["No3Code"].ToString() + dr["No4Code"].ToString()).PadRight(10, '0');
                cmd.CommandText = "insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd, allCode, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), dr["No4Code"].ToString(), dr["No4"].ToString());
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch(Exception fe)
                {
                    cmd.CommandText = "update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?";
                    SetParameters(cmd, dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), dr["No4Code"].ToString(), dr["No4"].ToString(), allCode);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch(Exception fe5)
                    {
                        tran.Rollback();
                        MessageBox.Show(fe5.Message);
                        button1.Enabled = true;
                        return;
                    }
                }
            }
            //处理信息
            bool firstRepeat = true;
            foreach (DataRow dr in acceptTable.Rows)
            {
                string zhengShuSJ = "";
                string zhengShuJBCode = "";
                string zhengShuGZCode = "";
                // A passing candidate gets a certificate for the grade and trade applied for. The
                // date is the exam year (the first four characters of NianCi) plus ".12.31" when the
                // grade code is 4, and ".09.30" otherwise. For example, "2008" gives "2008.12.31" or
                // "2008.09.30". Any other candidate keeps the certificate fields already on record.
                if (dr["HeGe"].ToString().Trim() == "合格")
                {
                    if (Convert.ToByte(dr["BaoKaoJBCode"]) == 4)
                    {
                        zhengShuSJ = dr["NianCi"].ToString().Trim().Substring(0, 4) + ".12.31";
                    }
                    else
                    {
                        zhengShuSJ = dr["NianCi"].ToString().Trim().Substring(0, 4) + ".09.30";
                    }
                    zhengShuGZCode = dr["BaoKaoGZCode"].ToString();
                    zhengShuJBCode = dr["BaoKaoJBCode"].ToString();
                }
                else
                {
                    zhengShuGZCode = dr["ZhengShuGZCode"].ToString();
                    zhengShuJBCode = dr["ZhengShuJBCode"].ToString();
                    zhengShuSJ = Convert.ToString(dr["ZhengShuSJ"]);
                }
                cmd.CommandText = "insert into Information (XingMing,XingBie,WenHuaCD,ShenFenZH,ChuShengSJ,GongZuoSJ,ZhengShuGZCode,ZhengShuJBCode,ZhengShuSJ,DanWeiJB,WorkplaceType,InputTime,AllCode,ZhengShuHao) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // The i.AllCode column name comes from the joined select in bLookfor_Click, where
                // Information and BelongFor both have an AllCode column.
                SetParameters(cmd, dr["XingMing"], dr["XingBie"], dr["WenHuaCD"], dr["ShenFenZH"], dr["ChuShengSJ"], dr["GongZuoSJ"], zhengShuGZCode, zhengShuJBCode, zhengShuSJ, dr["DanWeiJB"], dr["WorkplaceType"], dr["InputTime"], dr["i.AllCode"], dr["ZhengShuHao"]);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch(Exception fe)
                {
                    if (firstRepeat)
                    {
                        // Answering No rolls back everything written in this run, including the
                        // BelongFor rows.
                        if (MessageBox.Show(string.Format("{0}{1}数据库中有重复，是否覆盖?", dr["XingMing"], dr["ShenFenZH"]), "是否覆盖", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            tran.Rollback();
                            button1.Enabled=true;
                            return;
                        }
                        firstRepeat = false;

                    }
                    // The fallback update matches on the ID number, so an existing person with the
                    // same ShenFenZH is replaced.
                    cmd.CommandText = "update Information set XingMing=?,XingBie=?,WenHuaCD=?,ChuShengSJ=?,GongZuoSJ=?,ZhengShuGZCode=?,ZhengShuJBCode=?,ZhengShuSJ=?,DanWeiJB=?,WorkplaceType=?,InputTime=?,AllCode=?,ZhengShuHao=? where ShenFenZH=?";
                    SetParameters(cmd, dr["XingMing"], dr["XingBie"], dr["WenHuaCD"], dr["ChuShengSJ"], dr["GongZuoSJ"], zhengShuGZCode, zhengShuJBCode, zhengShuSJ, dr["DanWeiJB"], dr["WorkplaceType"], dr["InputTime"], dr["i.AllCode"], dr["ZhengShuHao"], dr["ShenFenZH"]);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception fe2)
                    {
                        tran.Rollback();
                        MessageBox.Show(fe2.Message);
                        MessageBox.Show(cmd.CommandText);
                        button1.Enabled = true;
                        return;
                    }
                }
                i++;
                tAcceptPersonNum.Text = i.ToString();
                // Repaints the form so the running count shows while the loop blocks the UI
                // thread.
                Update();
            }
            }
            catch (Exception ex)
            {
                tran.Rollback();
                MessageBox.Show(ex.Message);
                button1.Enabled = true;
                return;
            }
            // Commit is reached only when every row was written. Every failure path above rolls
            // back and returns first.
            tran.Commit();
            MessageBox.Show(string.Format("接收完毕,共接收{0}人", i));
            button1.Enabled=true;
        }

        /// <summary>
        /// Opens a chosen .mdb file and fills the unit and year filters from its Information table.
        /// </summary>
        private void bOpenFile_Click(object sender, EventArgs e)
        {
            // Any earlier file connection is closed before another file is chosen.
            if (connAccept.State != ConnectionState.Closed)
            {
                connAccept.Close();
            }
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Filter = @"ACCESS文件格式(*.mdb)|*.mdb";
            dlgOpen.FilterIndex = 1;
            dlgOpen.ValidateNames = true;
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                // Builds a Jet 4.0 OLE DB connection string to the chosen file. The picker then
                // reads its level 1 list through the same connection.
                connAccept.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dlgOpen.FileName + @";Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD;";
                cmdAccept.Connection = connAccept;
                connAccept.Open();
                tOpenFile.Text = dlgOpen.FileName;
                MyMenu.conn = connAccept;
                MyMenu.GetNo1();
            }
            // Covers a cancelled dialog before any file was ever opened. After an earlier file,
            // the old command is kept and the filters are refilled from it.
            if (cmdAccept.Connection == null)
            {
                return;
            }
            da.SelectCommand = cmdAccept;
            cmdAccept.Parameters.Clear();
            // Unit filter: the distinct first two characters of AllCode. The sentinel "所有单位" is
            // appended after the sorted codes, so it appears last in the list.
            cmdAccept.CommandText = "select distinct left(AllCode,2) as dw from Information order by left(AllCode,2)";
            DataTable table = new DataTable();
            da.Fill(table);
            DataRow dr = table.NewRow();
            dr["dw"] = "所有单位";
            table.Rows.Add(dr);
            comboBox2.DataSource = table;
            comboBox2.DisplayMember = "dw";

            
            // Year filter: the distinct first four characters of NianCi, with the sentinel "所有年度"
            // appended last.
            cmdAccept.CommandText = "select distinct left(NianCi,4) as nc from Information order by left(NianCi,4)";
            DataTable nTable2 = new DataTable();
            da.Fill(nTable2);
            DataRow dr2 = nTable2.NewRow();
            dr2["nc"] = "所有年度";
            nTable2.Rows.Add(dr2);
            comboBox1.DataSource = nTable2;
            comboBox1.DisplayMember = "nc";
                
        }

        /// <summary>
        /// Fills the grade, trade and certificate-year lists, limited to records whose AllCode
        /// starts with the prefix chosen in the picker.
        /// </summary>
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            // Disabled while the queries run and enabled again at the end.
            bConfirmWorkplace.Enabled = false;
            if (cmdAccept.Connection == null)
            {
                return;
            }
            preCode = MyMenu.PreCode;
            da.SelectCommand = cmdAccept;
            // Only grades that appear on certificates in the file are listed, joined to Grade by
            // code. A sentinel row named "所有级别" is added last.
            cmdAccept.CommandText = "select distinct GradeCode,GradeName from Information,Grade where ZhengShuJBCode=GradeCode and AllCode like ? order by GradeCode";
            SetParameters(cmdAccept, preCode + "%");
            gradeTable.Clear();
            da.Fill(gradeTable);
            DataRow dr = gradeTable.NewRow();
            dr["GradeCode"] = 7;
            dr["GradeName"] = "所有级别";
            gradeTable.Rows.Add(dr);
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";
            
            // Trades are listed by name and joined to GongZhong on Xgz. The sentinel row has an
            // empty code.
            cmdAccept.CommandText = "select distinct Xgz,Gzmc from Information,GongZhong where ZhengShuGZCode=Xgz and AllCode like ? order by Gzmc";
            SetParameters(cmdAccept, preCode + "%");
            worktypeTable.Clear();
            da.Fill(worktypeTable);
            DataRow drWorktype = worktypeTable.NewRow();
            drWorktype["Xgz"] = "";
            drWorktype["Gzmc"] = "所有工种";
            worktypeTable.Rows.Add(drWorktype);
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";
            
            cmdAccept.CommandText = "select distinct left(ZhengShuSJ,4) as nianci from Information where AllCode like ? order by left(ZhengShuSJ,4)";
            SetParameters(cmdAccept, preCode + "%");
            nTable.Clear();
            da.Fill(nTable);
            DataRow drN = nTable.NewRow();
            drN["nianci"] = "所有年度";
            nTable.Rows.Add(drN);
            // This rebinds comboBox1 from NianCi years to certificate years. Its sentinel stays
            // "所有年度", so the test in bConfirm_Click still matches it.
            comboBox1.DataSource = nTable;
            comboBox1.DisplayMember = "nianci";
            bConfirmWorkplace.Enabled = true;
        }
         
        /// <summary>
        /// Turns the two filter choices into the shared condition and loads the matching rows. Each
        /// choice is either its sentinel, which means no filter, or a prefix matched with LIKE. For
        /// example, unit "41" with year "2008" gives "AllCode like ? and NianCi like ?" with "41%"
        /// and "2008%".
        /// </summary>
        private void bConfirm_Click(object sender, EventArgs e)
        {
            if (cmdAccept.Connection == null)
            {
                return;
            }
            if (comboBox2.Text == "所有单位" && comboBox1.Text == "所有年度")
            {
                condition = " from Information";
                conditionValues = new object[0];
            }
            else if (comboBox1.Text == "所有年度")
            {
                condition = " from Information where AllCode like ?";
                conditionValues = new object[] { comboBox2.Text + "%" };
            }
            else if (comboBox2.Text == "所有单位")
            {
                condition = " from Information where NianCi like ?";
                conditionValues = new object[] { comboBox1.Text + "%" };
            }
            else
            {
                condition = " from Information where AllCode like ? and NianCi like ?";
                conditionValues = new object[] { comboBox2.Text + "%", comboBox1.Text + "%" };
            }
            // Clearing first keeps Fill from adding rows to the previous result.
            acceptTable.Clear();
            cmdAccept.CommandText = "select *" + condition + " order by AllCode,XingMing";
            SetParameters(cmdAccept, conditionValues);
            da.Fill(acceptTable);
            // Mono's grid does not complete a binding when the bound table is refilled, so it is bound anew.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = acceptTable;
        }

        /// <summary>
        /// Refreshes the total after each binding and clears the accepted count from any earlier
        /// run.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            tPersonNum.Text = string.Format("共{0}人", dataGridView1.Rows.Count);
            tAcceptPersonNum.Text = "";
        }

        /// <summary>
        /// Copies each loaded row, with all its certificate and applied-for fields, into
        /// HuiZongXinXi in one transaction. It tries an insert first and updates by ShenFenZH when
        /// the insert fails.
        /// </summary>
        private void bAccept_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }
            bAccept.Enabled = false;
            //开启事务
            OleDbTransaction tran = null;
            tran = conn.BeginTransaction();
            cmd.Transaction = tran;
            int i = 0;
            try
            {
            //处理信息
            bool firstRepeat = true;
            foreach (DataRow dr in acceptTable.Rows)
            {
                cmd.CommandText = "insert into HuiZongXinXi(XingMing,XingBie,ShenFenZH,HeGe,AllCode,DanWei,ChuShengSJ,WenHuaCD,GongZuoSJ,ZhengShuJBCode,ZhengShuJB,ZhengShuSJ,ZhengShuGZCode,ZhengShuGZ,BaoKaoJBCode,BaoKaoJB,BaoKaoGZCode,BaoKaoGZ,DanWeiJB,WorkplaceType,InputTime,ZhengShuHao,NianCi) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd, dr["XingMing"], dr["XingBie"], dr["ShenFenZH"], dr["HeGe"], dr["AllCode"],  dr["DanWei"], dr["ChuShengSJ"], dr["WenHuaCD"], dr["GongZuoSJ"], dr["ZhengShuJBCode"], dr["ZhengShuJB"],  dr["ZhengShuSJ"], dr["ZhengShuGZCode"], dr["ZhengShuGZ"], dr["BaoKaoJBCode"],  dr["BaoKaoJB"],  dr["BaoKaoGZCode"],  dr["BaoKaoGZ"], dr["DanWeiJB"], dr["WorkplaceType"],  dr["InputTime"],  dr["ZhengShuHao"], dr["NianCi"]);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception fe)
                {
                    // The first failure message is shown before the overwrite prompt. The prompt
                    // is asked once, and later duplicates are overwritten.
                    if (firstRepeat)
                    {
                        MessageBox.Show(fe.Message);
                        if (MessageBox.Show(string.Format("{0}{1}数据库中有重复，是否覆盖?", dr["XingMing"], dr["ShenFenZH"]), "是否覆盖", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            tran.Rollback();
                            bAccept.Enabled = true;
                            return;
                        }
                        firstRepeat = false;

                    }
                    // Every column except ShenFenZH is overwritten, and ShenFenZH is the match key
                    // passed last.
                    cmd.CommandText = "update HuiZongXinXi set XingMing=?,XingBie=?,HeGe=?,AllCode=?,DanWei=?,ChuShengSJ=?,WenHuaCD=?,GongZuoSJ=?,ZhengShuJBCode=?,ZhengShuJB=?,ZhengShuSJ=?,ZhengShuGZCode=?,ZhengShuGZ=?,BaoKaoJBCode=?,BaoKaoJB=?,BaoKaoGZCode=?,BaoKaoGZ=?,DanWeiJB=?,WorkplaceType=?,InputTime=?,ZhengShuHao=?,NianCi=? where ShenFenZH=?";
                    SetParameters(cmd, dr["XingMing"], dr["XingBie"], dr["HeGe"], dr["AllCode"], dr["DanWei"], dr["ChuShengSJ"], dr["WenHuaCD"], dr["GongZuoSJ"], dr["ZhengShuJBCode"], dr["ZhengShuJB"], dr["ZhengShuSJ"], dr["ZhengShuGZCode"], dr["ZhengShuGZ"], dr["BaoKaoJBCode"], dr["BaoKaoJB"], dr["BaoKaoGZCode"], dr["BaoKaoGZ"], dr["DanWeiJB"], dr["WorkplaceType"], dr["InputTime"], dr["ZhengShuHao"], dr["NianCi"], dr["ShenFenZH"]);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception fe2)
                    {
                        tran.Rollback();
                        MessageBox.Show(fe2.Message);
                        MessageBox.Show(cmd.CommandText);
                        bAccept.Enabled = true;
                        return;
                    }
                }
                i++;
                tAcceptPersonNum.Text = i.ToString();
                Update();
            }
            }
            catch (Exception ex)
            {
                tran.Rollback();
                MessageBox.Show(ex.Message);
                bAccept.Enabled = true;
                return;
            }
            tran.Commit();
            MessageBox.Show(string.Format("接收完毕,共接收{0}人", i));
            bAccept.Enabled = true;
        }

        /// <summary>
        /// Closing the form raises FormClosed, which closes the file connection.
        /// </summary>
        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens a print preview of the grid at 20 rows a page. The page count rounds up, for
        /// example 45 rows give 44 / 20 + 1 = 3 pages. With 0 rows, integer division gives 0 + 1 =
        /// 1 page.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            // Resets the page state that printDocument1_PrintPage advances on each page.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl PrintPreview = new PrintPreviewControl();
            PrintPreview.Document = printDocument1;
            PrintPreview.Zoom = 0.1;
            PrintPreview.Name = "PrintPreview";
            PrintPreview.Location = new Point(0, 40);
            PrintPreview.StartPage = 0;
            allYe = (dataGridView1.Rows.Count - 1) / 20 + 1;
            PrintPreview.Document.PrinterSettings.MinimumPage = 1;
            PrintPreview.Document.PrinterSettings.MaximumPage = allYe;
            PrintPreview.Document.PrinterSettings.FromPage = 1;
            PrintPreview.Document.PrinterSettings.ToPage = allYe;
            try
            {
                // The preview control is hosted in a PrintPreview form shown modally. This form
                // and its owner are hidden while it is open.
                PrintPreview p = new PrintPreview();
                PrintPreview.Size = p.PreferredSize;
                PrintPreview.AutoZoom = true;
                p.Controls.Add(PrintPreview);
                this.Hide();
                Owner.Hide();
                p.ShowDialog(this);
            }
            catch
            {
                // If showing the preview throws, both forms are shown again and the print run is
                // ended.
                this.Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        //打印方法
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) 
        {
            // Draws one page: a title, the print date, a header row and up to 20 rows. It then
            // sets HasMorePages from the page range.
            PrintDocument pd = (PrintDocument)sender;
            // Skips ahead to the first requested page, so printing starts at that page's rows.
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past the last requested page, printing stops and the counters are reset for the next
            // run.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            Font fontEN = new Font(new FontFamily("Arial"), 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fontCN = new Font(new FontFamily("黑体"), 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fontCN2 = new Font(new FontFamily("Arial"), 3.0f, FontStyle.Regular, GraphicsUnit.Millimeter);

            // MarginBounds is in hundredths of an inch. Dividing by 10 gives the origin that is
            // used as millimetres once PageUnit is set below, so a margin of 100 gives 10.
            int originX = e.MarginBounds.Left / 10;
            int originY = e.MarginBounds.Top / 10;

            g.PageUnit = GraphicsUnit.Millimeter;

            Pen penB = new Pen(Color.Black, 0.1f);

            int textLeft = originX;
            int textTop = originY;

            // The table is 270 mm wide. The title fills a 6 mm band and the date a 4 mm band,
            // right-aligned, below it.
            RectangleF TextRect = new RectangleF(textLeft, textTop, 270, 6);
            // 字符格式可以用来存放打印文本的水平对齐方式和垂直方式
            StringFormat DrawFormat = new StringFormat();
            DrawFormat.Alignment = StringAlignment.Center;
            DrawFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("不符合文件规定报名条件名册表"), fontEN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Height = 4;
            TextRect.Offset(0, 6);
            DrawFormat.Alignment = StringAlignment.Near;
            DrawFormat.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}",DateTime.Now)), fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            DrawFormat.Alignment = StringAlignment.Center;
            textTop = textTop + 10;
            g.DrawLine(penB, originX, textTop, originX + 270, textTop);
            
            // y counts the rows drawn on this page, starting at 1. Each data row is 8 mm high
            // under a 10 mm header.
            int y = 1;
            int rowH = 8;
            TextRect.Height = 10;
            TextRect.Offset(0, 4);
            // Column widths in mm are 10, 15, 8, 19, 15, 18, 10, 35, 15, 15, 20, 15, 35 and 40,
            // for 270 in total. The vertical rules below sit at their running sums.
            TextRect.Width = 10;
            g.DrawString("序号", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(10, 0);
            TextRect.Width = 15;
            g.DrawString("姓名", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(15, 0);
            TextRect.Width = 8;
            g.DrawString("性别", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(8, 0);
            TextRect.Width = 19;
            g.DrawString("出生年月", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(19, 0);
            TextRect.Width = 15;
            g.DrawString("文化程度", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(15, 0);
            TextRect.Width = 18;
            g.DrawString("参加工作时间", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(18, 0);
            TextRect.Width = 10;
            g.DrawString("工作年限", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(10, 0);
            TextRect.Width = 35;
            g.DrawString("现岗位工种", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(35, 0);
            TextRect.Width = 15;
            g.DrawString("现工种年限", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(15, 0);
            g.DrawString("现技术等级", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(15, 0);
            TextRect.Width = 20;
            g.DrawString("现技术等级取得时间", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(20, 0);
            TextRect.Width = 15;
            g.DrawString("申报技术等级", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(15, 0);
            TextRect.Width = 35;
            g.DrawString("申报工种", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);
            TextRect.Offset(35, 0);
            TextRect.Width = 40;
            g.DrawString("所属单位", fontCN, new SolidBrush(Color.Black), TextRect, DrawFormat);

            g.DrawLine(penB, originX, textTop + 10, originX + 270, textTop + 10);
            // After the last offset the rectangle is 230 mm right of the origin, so -230 brings it
            // back to the left edge, one row lower.
            TextRect.Offset(-230, 10);
            // First row of this page. For example, page 3 starts at row 40.
            rowNum = (Ye - 1) * 20;
            string tempS = string.Empty;
            while(y<21 && rowNum<dataGridView1.Rows.Count)
            {
                TextRect.Height = rowH;
                TextRect.Width = 10;
                g.DrawString((rowNum+1).ToString(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(10, 0);
                TextRect.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(15, 0);
                TextRect.Width = 8;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(8, 0);
                TextRect.Width = 19;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(19, 0);
                TextRect.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(15, 0);
                TextRect.Width = 18;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(18, 0);
                TextRect.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(10, 0);
                TextRect.Width = 35;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["wn.Gzmc"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(35, 0);
                TextRect.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(15, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(15, 0);
                TextRect.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ZhengShuSJ"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(20, 0);
                TextRect.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(15, 0);
                TextRect.Width = 35;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["wa.Gzmc"].Value.ToString().Trim(), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                TextRect.Offset(35, 0);
                TextRect.Width = 40;
                // The unit column shows the deepest level name present, trying No4, then No3, No2
                // and No1, or empty when none is set.
                if (dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim() != "")
                {
                    tempS = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim() != "")
                {
                    tempS = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim() != "")
                {
                    tempS = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim() != "")
                {
                    tempS = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                }
                else
                {
                    tempS = "";
                }
                g.DrawString(tempS, fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
                g.DrawLine(penB, originX, textTop + 10 + y * rowH, originX + 270, textTop + 10 + y * rowH);
                TextRect.Offset(-230, rowH);
                y++;
                rowNum++;
            }
            // The loop leaves y one past the last row drawn. After this step it equals the row
            // count, which sets the height of the vertical rules.
            y--;
            g.DrawLine(penB, originX, textTop, originX, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 10, textTop, originX + 10, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 25, textTop, originX + 25, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 33, textTop, originX + 33, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 52, textTop, originX + 52, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 67, textTop, originX + 67, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 85, textTop, originX + 85, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 95, textTop, originX + 95, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 130, textTop, originX + 130, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 145, textTop, originX + 145, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 160, textTop, originX + 160, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 180, textTop, originX + 180, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 195, textTop, originX + 195, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 230, textTop, originX + 230, textTop + 10 + y * rowH);
            g.DrawLine(penB, originX + 270, textTop, originX + 270, textTop + 10 + y * rowH);

            TextRect.Width = 270;
            TextRect.Height = 10;
            // Moves the footer down by the rows left unused. The page number then lands at the
            // same height on a short last page as on a full one.
            TextRect.Offset(0, (20 - y) * 8);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), fontCN2, new SolidBrush(Color.Black), TextRect, DrawFormat);
            Ye++;
            // Requests another page until ToPage is passed, then resets the counters for the next
            // preview or print.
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

        /// <summary>
        /// Finds people in the opened file by exact name or ID number, within the chosen workplace
        /// prefix. It joins to BelongFor, Grade and GongZhong for the display names. The same text
        /// is bound to both placeholders, so either field can match.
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
            // This condition is stored for button1_Click, which reuses its tables and filters when
            // copying regions.
            condition = " from Information i,BelongFor b,Grade,GongZhong where i.AllCode=b.AllCode and ZhengShuJBCode=GradeCode and ZhengShuGZCode=Xgz and i.AllCode like ? and (XingMing=? or ShenFenZH=?)";
            conditionValues = new object[] { preCode + "%", tCondition.Text.Trim(), tCondition.Text.Trim() };
            cmdAccept.CommandText = "select *" + condition + " order by i.AllCode,XingMing";
            SetParameters(cmdAccept, conditionValues);
            acceptTable.Clear();
            da.Fill(acceptTable);
            acceptTable.DefaultView.RowFilter = "";
        
            dataGridView1.DataSource = acceptTable;
            // Code columns are hidden and the others get Chinese headers. The i.AllCode and
            // b.AllCode names come from the join, because both tables have an AllCode column.
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
            dataGridView1.Columns["i.AllCode"].Visible = false;
            dataGridView1.Columns["b.AllCode"].Visible = false;
            dataGridView1.Columns["type"].Visible = false;
            dataGridView1.Columns["ChuShengSJ"].HeaderText = "出生日期";
            dataGridView1.Columns["WenHuaCD"].HeaderText = "文化程度";
            dataGridView1.Columns["GongZuoSJ"].HeaderText = "参加工作时间";
            dataGridView1.Columns["ZhengShuJBCode"].Visible = false;
            dataGridView1.Columns["ZhengShuSJ"].HeaderText = "证书获得时间";
            dataGridView1.Columns["ZhengShuGZCode"].Visible = false;
            dataGridView1.Columns["DanWeiJB"].HeaderText = "单位级别";
            dataGridView1.Columns["WorkplaceType"].HeaderText = "单位性质";
            dataGridView1.Columns["InputTime"].Visible = false;

            dataGridView1.Columns["No1Code"].Visible = false;
            dataGridView1.Columns["No1"].HeaderText = "省辖市";
            dataGridView1.Columns["No2Code"].Visible = false;
            dataGridView1.Columns["No2"].HeaderText = "县区";
            dataGridView1.Columns["No3Code"].Visible = false;
            dataGridView1.Columns["No3"].HeaderText = "主管部门";
            dataGridView1.Columns["No4Code"].Visible = false;
            dataGridView1.Columns["No4"].HeaderText = "所属单位";
            dataGridView1.Columns["GradeCode"].Visible = false;
            dataGridView1.Columns["GradeName"].HeaderText = "现岗位级别";
            dataGridView1.Columns["Xgz"].Visible = false;
            dataGridView1.Columns["Gzmc"].HeaderText = "现岗位工种";
            dataGridView1.Columns["ZhengShuHao"].HeaderText = "证书号";

        }

        /// <summary>
        /// Closes the file connection. The owner's connection is left open.
        /// </summary>
        private void AcceptHeGe_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (connAccept.State != ConnectionState.Closed)
            {
                connAccept.Close();
            }
        }
    }
}
