/*
 * Lets a user pick a workplace code prefix, narrow applicants by declared grade and work type,
 * show the matching rows in a grid, and export them. On load the form borrows the owner MainForm's
 * OLE DB connection and shares one command/adapter pair across all queries, so each handler
 * rewrites CommandText and clears Parameters before filling. The workplace button has to run
 * before the confirm button: it sets WorkplaceHeadCode and fills the two lookup tables bound to
 * the combo boxes, and confirm reads codes from those tables by selected index. The export buttons
 * write grid rows into Excel sheets through the Jet provider, copy photo files into a fresh
 * numbered folder, or serialize a separately queried DataSet to a DES-encrypted XML file.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.IO;
using System.Xml.Serialization;

namespace gongkao2008
{
    public partial class OutputInformation : Form
    {
        public OutputInformation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form must be shown with a MainForm as Owner, because the as-cast yields null
        /// otherwise and the next line throws. The adapter is tied to the shared command once here,
        /// so later handlers only change its text and parameters.
        /// </summary>
        private void OutputInformation_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            conn = mf.conn;
            // TopLevel has to be false before a Form can be added as a child control of the flow
            // panel.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            // The combo boxes are bound to the lookup tables while the tables are still empty.
            // Later Clear and Fill calls on the same table objects update the lists without
            // rebinding.
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";
            // With an empty prefix the LIKE pattern is just "%", which matches every AllCode until
            // a workplace is chosen.
            WorkplaceHeadCode = "";
            // For manager "h" the encrypted export button is made visible; no other branch changes
            // its visibility here.
            if (mf.manager == "h")
            {
                bJiaMiDaoChu.Visible = true;
            }
        }

        /// <summary>
        /// 选定单位按钮
        /// </summary>
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            // The picker's PreCode becomes the prefix for every later query. For example, a
            // PreCode of "12" gives the pattern "12%".
            WorkplaceHeadCode = MyMenu.PreCode;
            //添加级别
            gradeTable.Clear();
            // Both tables are emptied first because Fill appends rows; without this, repeated
            // clicks would list every entry again.
            worktypeTable.Clear();
            #region 添加级别
            // Only grades that applicants under the prefix actually declared are listed, through
            // the join on BaoKaoJBCode, and distinct drops repeats.
            cmd.CommandText = "select distinct GradeCode,GradeName from Grade,Information where Grade.GradeCode=Information.BaoKaoJBCode and Information.AllCode like ? order by Grade.GradeCode";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", WorkplaceHeadCode + "%");
            da.Fill(gradeTable);
            // The catch-all row is added only when at least one real grade exists, so an empty
            // result leaves the list blank and bConfirm_Click returns early. The row goes last, so
            // the indexes of the real rows still match their table rows.
            if (gradeTable.Rows.Count > 0)
            {
                DataRow dr = gradeTable.NewRow();
                dr["GradeCode"] = 0;
                dr["GradeName"] = "所有级别";
                gradeTable.Rows.Add(dr);
            }
            cApplyGrade.DisplayMember = "GradeName";
            #endregion

            #region 添加工种
            // Same pattern as the grade list, except that work types are ordered by name rather
            // than code.
            cmd.CommandText = "select distinct Xgz,Gzmc from GongZhong,Information where GongZhong.Xgz=Information.BaoKaoGZCode and Information.AllCode like ? order by GongZhong.Gzmc";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", WorkplaceHeadCode + "%");
            da.Fill(worktypeTable);
            if (worktypeTable.Rows.Count > 0)
            {
                // The catch-all code is never queried, because the later handlers check the
                // displayed text instead.
                DataRow dr = worktypeTable.NewRow();
                dr["Xgz"] = "000";
                dr["Gzmc"] = "所有工种";
                worktypeTable.Rows.Add(dr);
            }
            cApplyWorktype.DisplayMember = "Gzmc";
            #endregion
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void bConfirm_Click(object sender, EventArgs e)
        {
            // Nothing is queried until both lists have a selection. The lists are empty when no
            // workplace has been chosen or nothing matched.
            if (cApplyGrade.Text == "" || cApplyWorktype.Text == "")
                return;
            #region 确定级别工种条件
            // Grade and GongZhong are each joined twice. gn/wn resolve the current certificate
            // grade and work type, and ga/wa resolve the declared ones. The header code below
            // relies on the resulting columns being named with their alias, such as wn.Gzmc.
            cmd.CommandText =
                "select " +
                "BianHao,XingMing,XingBie,ShenFenZH,KaoHao,ChuShengSJ,WenHuaCD,GongZuoSJ,GongZuoNX,wn.Gzmc,GongZuoNowNX,gn.GradeName,ZhengShuSJ,ga.GradeName,wa.Gzmc,PeiXunDian,No1,No2,No3,No4,JiaoCaiJC,JiaoCaiZY,JiChu,ZhuanYe,ShiCao,HeJi,HeGe,ZhengShuHao " +
                "from Information i,BelongFor b,Grade gn,Grade ga,GongZhong wn,GongZhong wa " +
                "where i.AllCode=b.AllCode and ZhengShuJBCode=gn.GradeCode and ZhengShuGZCode=wn.Xgz and BaoKaoJBCode=ga.GradeCode and BaoKaoGZCode=wa.Xgz and i.AllCode like ?";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", WorkplaceHeadCode + "%");
            // Filtering is decided by display text, and the code is then read from the lookup
            // table at SelectedIndex. This relies on the combo items keeping the same order as the
            // gradeTable rows.
            if (cApplyGrade.Text != "所有级别")
            {
                // GradeCode must fit in 0–255, or Convert.ToByte throws OverflowException. The
                // numeric value is formatted directly into the SQL text.
                byte applygradeCode = Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]);
                cmd.CommandText += string.Format(" and BaoKaoJBCode={0}", applygradeCode);
            }
            if (cApplyWorktype.Text != "所有工种")
            {
                string applyworktypeCode = worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString();
                // OLE DB matches ? markers by position, so this parameter must be added after the
                // AllCode pattern, matching where its marker sits in the text.
                cmd.CommandText += " and BaoKaoGZCode=?";
                cmd.Parameters.AddWithValue("?", applyworktypeCode);
            }
            // Rows are grouped by workplace code, then declared grade, then work type name, and
            // sorted by person name within each group.
            cmd.CommandText += " order by i.AllCode,BaoKaoJBCode,wa.Gzmc,XingMing";
            #endregion
            // Clearing before Fill makes each query replace the previous results; the grid stays
            // bound to the same table object.
            infoTable.Clear();
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
            #region 修改列标题
            // Each column lookup throws if no column has that name, so these keys must stay in
            // step with the select list above.
            dataGridView1.Columns["BianHao"].HeaderText = "工人编号";
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
            dataGridView1.Columns["KaoHao"].HeaderText = "准考证号";
            dataGridView1.Columns["ChuShengSJ"].HeaderText = "出生日期";
            dataGridView1.Columns["WenHuaCD"].HeaderText = "文化程度";
            dataGridView1.Columns["GongZuoSJ"].HeaderText = "参加工作时间";
            dataGridView1.Columns["GongZuoNX"].HeaderText = "工作年限";
            dataGridView1.Columns["wn.Gzmc"].HeaderText = "现岗位工种";
            dataGridView1.Columns["GongZuoNowNX"].HeaderText = "现岗位工作年限";
            dataGridView1.Columns["gn.GradeName"].HeaderText = "现岗位级别";
            dataGridView1.Columns["ZhengShuSJ"].HeaderText = "证书获得时间";
            dataGridView1.Columns["ga.GradeName"].HeaderText = "申报级别";
            dataGridView1.Columns["wa.Gzmc"].HeaderText = "申报工种";
            dataGridView1.Columns["PeiXunDian"].HeaderText = "培训点";
            dataGridView1.Columns["No1"].HeaderText = "省辖市";
            dataGridView1.Columns["No2"].HeaderText = "县区";
            dataGridView1.Columns["No3"].HeaderText = "主管部门";
            dataGridView1.Columns["No4"].HeaderText = "所属单位";
            dataGridView1.Columns["JiaoCaiJC"].HeaderText = "职业道德";
            dataGridView1.Columns["JiaoCaiZY"].HeaderText = "工勤技能岗位职业能力测试";
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
            }
            #endregion 
        }

        /// <summary>
        /// 导出报名基本信息
        /// </summary>
        private void bOutput_Click(object sender, EventArgs e)
        {
            // Requires a grid filled by bConfirm_Click; with no rows the click does nothing.
            if (dataGridView1.Rows.Count == 0)
                return;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel文件格式(*.xls)|*.xls";
            dialog.FilterIndex = 1;
            dialog.ValidateNames = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                OleDbConnection myConnection = new OleDbConnection();
                // The chosen .xls path is opened as a database through the Jet provider, and each
                // sheet acts as a table.
                myConnection.ConnectionString= @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dialog.FileName + "; Extended Properties=Excel 8.0;";
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = myConnection;

                // A new file gets the Information sheet created first. An existing file is opened
                // as it is and rows are appended, so the inserts need an Information sheet with
                // these column names to exist there.
                if (!System.IO.File.Exists(dialog.FileName))
                {
                    myConnection.Open();
                    myCommand.CommandText = string.Format("create table Information" +
                        "(姓名 varchar(10),性别 char(2),出生年月 char(10),文化程度 char(8),"+
                        "参加工作时间 char(10),身份证号 char(18),申报级别 char(8),申报工种 varchar(50),准考证号 char(16),一 varchar(20),二 varchar(50),三 varchar(50),四 varchar(50),"+
                        "实际操作 char(6),职业道德 char(2),工勤技能岗位职业能力测试 char(2),考核结果  char(10),证书号 char(10))");
                    myCommand.ExecuteNonQuery();
                }
                else
                {
                    myConnection.Open();
                }
                bool bTrue = true;//可以提交数据
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    string czdd, gqnldp;
                    // Boolean flags are written as a check mark or a cross, and Convert.ToBoolean
                    // gives false for a null value.
                    if (Convert.ToBoolean(dr.Cells["JiaoCaiJC"].Value))
                    {
                        czdd = "√";
                    }
                    else
                    {
                        czdd = "×";
                    }
                    if (Convert.ToBoolean(dr.Cells["JiaoCaiZY"].Value))
                    {
                        gqnldp = "√";
                    }
                    else
                    {
                        gqnldp = "×";
                    }
                    // There are eighteen markers, filled by position from the values array, which
                    // follows the same order as the column list.
                    myCommand.CommandText = "insert into Information" +
                        "(姓名,性别,出生年月,文化程度,"+
                        "参加工作时间,身份证号,申报级别,申报工种,"+
                        "准考证号,一,二,三,四,"+
                        "实际操作,职业道德,工勤技能岗位职业能力测试,考核结果,证书号) values("+
                        "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    // In this export the practical-exam column takes ShiCao and the result column
                    // takes HeGe.
                    object[] values = new object[] {
                        dr.Cells["XingMing"].Value, dr.Cells["XingBie"].Value, dr.Cells["ChuShengSJ"].Value, dr.Cells["WenHuaCD"].Value,
                        dr.Cells["GongZuoSJ"].Value, dr.Cells["ShenFenZH"].Value, dr.Cells["ga.GradeName"].Value, dr.Cells["wa.Gzmc"].Value,
                        dr.Cells["KaoHao"].Value, dr.Cells["No1"].Value, dr.Cells["No2"].Value, dr.Cells["No3"].Value, dr.Cells["No4"].Value,
                        dr.Cells["ShiCao"].Value, czdd, gqnldp, dr.Cells["HeGe"].Value, dr.Cells["ZhengShuHao"].Value };
                    myCommand.Parameters.Clear();
                    foreach (object value in values)
                    {
                        // Every value is sent as a string, and Convert.ToString turns null or
                        // DBNull into an empty string.
                        myCommand.Parameters.AddWithValue("?", Convert.ToString(value));
                    }
                    // The first row that fails stops the loop and suppresses the success message.
                    // Rows already inserted stay in the file.
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ee)
                    {
                        bTrue = false;
                        MessageBox.Show(ee.Message);
                        break;
                    }
                }
                if (bTrue)
                {
                    MessageBox.Show("导出基本信息完成");
                }
                myConnection.Close();
            }
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 导出照片按钮
        /// </summary>
        private void bOutputPhoto_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            string newpath=string.Empty;//新建文件夹的路径
            int i;
            // Finds the first unused numbered subfolder from 1 to 99 under photoPath. For example,
            // with folders 1 and 2 present, folder 3 is created, and newpath ends with a separator
            // so file names can be appended to it.
            for (i = 1; i < 100; i++)
            {
                if (!Directory.Exists(Path.Combine(mf.photoPath, i.ToString())))
                {
                    newpath = Path.Combine(mf.photoPath, i.ToString()) + Path.DirectorySeparatorChar;
                    Directory.CreateDirectory(Path.Combine(mf.photoPath, i.ToString()));
                    break;
                }
            }
            // i reaches 100 only when the loop found no free number.
            if (i == 100)
            {
                MessageBox.Show("照片文件夹过多,请删除");
                return;
            }

            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                // Photos are looked up in databasePath by ID number and copied under the worker
                // number, and rows without a photo are skipped. The path is joined by plain
                // concatenation, and File.Copy without overwrite throws if two rows share a
                // BianHao.
                if (File.Exists(mf.databasePath + dr.Cells["ShenFenZH"].Value.ToString() + ".JPG"))
                {
                    File.Copy(mf.databasePath + dr.Cells["ShenFenZH"].Value.ToString() + ".JPG", newpath + dr.Cells["BianHao"].Value.ToString() + ".jpg");
                }
            }
            MessageBox.Show("导出完成");
        }

        /// <summary>
        /// A fixed 8-byte key and IV shared by both helpers below; DES needs exactly 8 bytes for
        /// each, and a file can only be read back with the same pair.
        /// </summary>
        private static byte[] DESKey = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        private static byte[] DESIV = new byte[] { 0x08, 0x07, 0x06, 0x05, 0x04, 0x03, 0x02, 0x01 };

        /// <summary>
        /// Serializes the DataSet as XML through a DES CryptoStream into a newly created or
        /// truncated file. Closing the StreamWriter closes the streams beneath it, which writes the
        /// final padded block; without that call the file is left incomplete.
        /// </summary>
        public static void EncryptDataSetToXml(DataSet objDataSet, string outXmlFilePath)
        {
            //Creates a new object of the DESCryptoServiceProvider class
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            //Opens a file stream.
            FileStream fs = new FileStream(outXmlFilePath, FileMode.Create, FileAccess.Write);

            //Sets up a new CryptoStream.
            CryptoStream cs = new CryptoStream(fs, des.CreateEncryptor(DESKey, DESIV), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cs);

            //Uses XmlSerializer to serialize the DataSet
            XmlSerializer xs = new XmlSerializer(typeof(DataSet));

            //Writes the Serialized DataSet to the File passed to the file stream. 
            xs.Serialize(sw, objDataSet);

            //Closes the Streamwriter.
            sw.Close();
        }

        /// <summary>
        /// Reverses EncryptDataSetToXml with the same key and IV, so the input must be a file
        /// written by that method.
        /// </summary>
        public static DataSet DecryptDataSetFromXml(string inXmlFilePath)
        {
            //Creates a new object of the DESCryptoServiceProvider class
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            
            //Opens the File from where we need to read the Encrypted DataSet Data
            FileStream fs = new FileStream(inXmlFilePath, FileMode.Open, FileAccess.Read);
            
            //Sets up a new CryptoStream.
            CryptoStream cs = new CryptoStream(fs, des.CreateDecryptor(DESKey, DESIV), CryptoStreamMode.Read);
            TextReader tr = new StreamReader(cs);

            //Uses XmlSerializer to Deserialize the Encrypted File
            XmlSerializer xs = new XmlSerializer(typeof(DataSet));
            DataSet objDataSet = (DataSet)xs.Deserialize(tr);

            //Returns the Deserialized DataSet.
            return objDataSet;
        }


        /// <summary>
        /// 加密导出信息
        /// </summary>
        private void bJiaMiDaoChu_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the query and the file write run on the UI thread.
            bJiaMiDaoChu.Enabled = false;
            // Unlike the grid query, this select adds placeholder columns with fixed empty or zero
            // values (XuHao, the score columns and their Xian columns). Grade is joined by
            // declared grade, and GongZhong is joined twice, for the certificate and the declared
            // work type.
            cmd.CommandText = "select '' as XuHao,XingMing,KaoHao,HeGe,'' as JiChu,'' as ZhuanYe,'' as ShiCao,0 as HeJi,XingBie,ChuShengSJ,WenHuaCD,No1,No2,No3,No4,GongZuoSJ,n.Gzmc,GradeName,GradeCode,a.Gzmc as sbgz,GongZuoNowNX,GongZuoNX,ZhengShuHao,ZhengShuSJ,ShenFenZH,NianCi,ExamNoCode,BianHao,'' as JiChuXian,'' as ZhuanYeXian,'' as ShiCaoXian,'' as HeJiXian from BelongFor,Information i,Grade,GongZhong n,GongZhong a "
                    + "where BelongFor.AllCode=i.AllCode and BaoKaoJBCode=GradeCode and ZhengShuGZCode=n.Xgz and BaoKaoGZCode=a.Xgz and i.AllCode like ?";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", WorkplaceHeadCode + "%");
            // These filters match the names shown in the combo boxes rather than codes, so this
            // export does not need bConfirm_Click to have run. Blank or catch-all text adds no
            // filter.
            if (cApplyGrade.Text != "" && cApplyGrade.Text!="所有级别")
            {
                cmd.CommandText += " and GradeName=?";
                cmd.Parameters.AddWithValue("?", cApplyGrade.Text);
            }
            if (cApplyWorktype.Text != "" && cApplyWorktype.Text != "所有工种")
            {
                cmd.CommandText += " and a.Gzmc=?";
                cmd.Parameters.AddWithValue("?", cApplyWorktype.Text);
            }
            cmd.CommandText += " order by i.AllCode,a.Gzmc,GradeCode,XingMing";

            DataTable dt = new DataTable();
            da.Fill(dt);
            
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            string fileName = "";
            // With no workplace selected, the output uses a fixed file name. Otherwise it is named
            // after the prefix, so prefix "12" gives 12.jg in the startup folder.
            if (WorkplaceHeadCode == "")
            {
                fileName = Path.Combine(Application.StartupPath, "河南省.jg");
            }
            else
            {
                fileName = Path.Combine(Application.StartupPath, WorkplaceHeadCode +".jg");
            }
            EncryptDataSetToXml(ds, fileName);
            MessageBox.Show(fileName);
            bJiaMiDaoChu.Enabled = true;
        }

        /// <summary>
        /// 导出合格信息
        /// </summary>
        private void bOutPutHeGe_Click(object sender, EventArgs e)
        {
            // Follows the same flow as bOutput_Click, but writes into an Infor sheet that includes
            // the score columns.
            if (dataGridView1.Rows.Count == 0)
                return;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel文件格式(*.xls)|*.xls";
            dialog.FilterIndex = 1;
            dialog.ValidateNames = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                OleDbConnection myConnection = new OleDbConnection();
                myConnection.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dialog.FileName + "; Extended Properties=Excel 8.0;";
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = myConnection;

                if (!System.IO.File.Exists(dialog.FileName))
                {
                    myConnection.Open();
                    myCommand.CommandText = string.Format("create table Infor" +
                        "(姓名 varchar(10),准考证号 char(16),身份证号 char(18),"+
                        "考核结果 varchar(10),职业道德 varchar(10),职业技能 varchar(10),岗位技能 varchar(10),合计 decimal(5,1),"+
                        "申报级别 char(8),申报工种 varchar(50),证书号 char(10),"+
                        "一 varchar(50),二 varchar(50),三 varchar(50),四 varchar(50))");
                    myCommand.ExecuteNonQuery();
                }
                else
                {
                    myConnection.Open();
                }
                bool bTrue = true;//可以提交数据
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    myCommand.CommandText = "insert into Infor" +
                        "(姓名,准考证号,身份证号,"+
                        "考核结果,职业道德,职业技能,岗位技能,合计,申报级别,申报工种,证书号,"+
                        "一,二,三,四) values("+
                        "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    object[] values = new object[] {
                        dr.Cells["XingMing"].Value, dr.Cells["KaoHao"].Value, dr.Cells["ShenFenZH"].Value, 
                        dr.Cells["HeGe"].Value, dr.Cells["JiChu"].Value, dr.Cells["ZhuanYe"].Value, 
                        dr.Cells["ShiCao"].Value, dr.Cells["HeJi"].Value, dr.Cells["ga.GradeName"].Value, 
                        dr.Cells["wa.Gzmc"].Value, dr.Cells["ZhengShuHao"].Value, dr.Cells["No1"].Value, 
                        dr.Cells["No2"].Value, dr.Cells["No3"].Value, dr.Cells["No4"].Value };
                    myCommand.Parameters.Clear();
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Index 7 is the total; it is passed as its own value, with null becoming
                        // DBNull, for the decimal column. Every other value is sent as a string.
                        myCommand.Parameters.AddWithValue("?", i == 7 ? (values[i] ?? DBNull.Value) : Convert.ToString(values[i]));
                    }
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ee)
                    {
                        bTrue = false;
                        MessageBox.Show(ee.Message);
                        break;
                    }
                }
                if (bTrue)
                {
                    MessageBox.Show("导出基本信息完成");
                }
                myConnection.Close();
            }
        }
    }
}
