/*
 * Scores exam answer strings against an answer key and prints a per-question marking sheet for one
 * candidate. The key is read from a DES-encrypted XML file into AnswerTable, keyed by paper code,
 * grade, section (DaTi) and item (XiaoTi). Each candidate's stored answer string is cut into a
 * paper code, an exam number and three 50-character sections, and each section is looked up in
 * that key. Grading writes the section scores and the total back to the Information table through
 * the owner form's connection and mirrors them into infoTable. Viewing one candidate reuses the
 * same lookup, filters AnswerTable to that paper and grade, and the PrintPage handler walks the
 * filtered grid rows to draw the sheet, so AnswerTable must be loaded before either runs.
 */
namespace gongkao2008
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Xml;
    /// <summary>
    /// Dialog that must be shown with a MainForm as its Owner, since Load takes the database
    /// connection from it.
    /// </summary>
    public class PingDingFenShu : Form
    {
        /// <summary>
        /// Owner form, cast in Load; its connection is borrowed, and nothing in this class opens or
        /// closes it.
        /// </summary>
        MainForm mf;
        /// <summary>
        /// The instance created here is replaced in Load by the owner's connection.
        /// </summary>
        OleDbConnection conn = new OleDbConnection();
        /// <summary>
        /// Its SelectCommand is cmd, so every Fill runs whatever CommandText and parameters cmd
        /// holds at that moment.
        /// </summary>
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// One command shared by the load query, the per-candidate update and the single-candidate
        /// lookup. Each later use rewrites CommandText and clears Parameters first, since leftover
        /// parameters would otherwise be bound to the new placeholders.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Answer key from the opened file plus the added Selection and Judge columns. Selection
        /// holds the choices from the last answer string looked up for each paper and grade, which
        /// the print routine reads back through dataGridView2.
        /// </summary>
        DataTable AnswerTable = new DataTable();
        /// <summary>
        /// Candidate list filled in Load; its row order must match the order that the grading loop
        /// counts with its index i.
        /// </summary>
        DataTable infoTable = new DataTable();
        /// <summary>
        /// Holds the decrypted key file; AnswerTable is its first table.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// Header values for the printed sheet, set by button1_Click before the preview renders and
        /// read by printDocument1_PrintPage.
        /// </summary>
        string tName;
        string tkh;
        string tWorktype;
        string tGrade;
        string tPaperName;
        string tScore;
        /// <summary>
        /// Ye is the page being rendered, rowNum the next dataGridView2 row to draw, and allYe the
        /// page count given to the printer settings.
        /// </summary>
        int Ye, rowNum, allYe;// 在成打印起始页时 需把Ye付值为  1

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tAnswerFile;
        private System.Windows.Forms.Button bOpenAnswer;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button bPingDingFenShu;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.TextBox tKaoHao;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Its PrintPage event draws the sheet; button1_Click attaches it to the preview control.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        /// <summary>
        /// Bound to AnswerTable; the print handler reads its rows, so what it draws follows the
        /// view filter set just before printing.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView2;

        /// <summary>
        /// Controls are built by InitializeComponent; data is loaded later in Load, once Owner is
        /// set.
        /// </summary>
        public PingDingFenShu()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds to the owner's connection and fills infoTable with every candidate joined to their
        /// grade. The constant column f starts false on each row, and grading sets it to true when
        /// a row's answer string is too short, belongs to another exam number or has no key. The
        /// hidden columns stay in infoTable because grading reads them.
        /// </summary>
        private void PingDingFenShu_Load(object sender, EventArgs e)
        {
            // Owner must be a MainForm; otherwise mf is null and the next line throws.
            mf = this.Owner as MainForm;
            conn = mf.conn;
            cmd.Connection = conn;
            da.SelectCommand = cmd;

            // GradeName is later used as the Grade part of the AnswerTable key, so its values must
            // match the key file's Grade column.
            cmd.CommandText = "select XingMing,KaoHao,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,JiChuAnswer,ZhuanYeAnswer,ShiCaoAnswer,GradeName,false as f from Information,Grade where BaoKaoJBCode=GradeCode order by BiaoTi,KaoDian,KaoChang,ZuoHao";

            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
            dataGridView1.Columns["JiChuAnswer"].Visible = false;
            dataGridView1.Columns["ZhuanYeAnswer"].Visible = false;
            dataGridView1.Columns["GradeName"].Visible = false;
            dataGridView1.Columns["f"].Visible = false;
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["KaoHao"].HeaderText = "准考证号";
            dataGridView1.Columns["JiChu"].HeaderText = "职业道德";
            dataGridView1.Columns["ZhuanYe"].HeaderText = "岗位能力";
            dataGridView1.Columns["ShiCao"].HeaderText = "实际操作";
            dataGridView1.Columns["HeJi"].HeaderText = "合计";
            dataGridView1.Columns["KaoChangJiLu"].HeaderText = "考场记录";
        }
        /// <summary>
        /// Key and IV shared by the encrypt and decrypt methods, so a file can be read back only
        /// with the same values.
        /// </summary>
        private static byte[] DESKey ={ 1, 2, 3, 4, 5, 6, 7, 8 };
        private static byte[] DESIV ={ 1, 2, 3, 4, 5, 6, 7, 8 };
        /// <summary>
        /// Writes a DataSet as XML through a DES encrypting stream into a file, in the chain
        /// serializer, StreamWriter, CryptoStream, FileStream. FileMode.Create replaces an existing
        /// file of the same name.
        /// </summary>
        public static void EncryptDataSetToXml(DataSet objDataSet, string outXmlFilePath)
        {
            System.Security.Cryptography.DESCryptoServiceProvider objDes = new System.Security.Cryptography.DESCryptoServiceProvider();
            System.IO.FileStream fsWriteXml = new System.IO.FileStream(outXmlFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            System.Security.Cryptography.CryptoStream csWriteXml = new System.Security.Cryptography.CryptoStream(fsWriteXml, objDes.CreateEncryptor(DESKey, DESIV), System.Security.Cryptography.CryptoStreamMode.Write);
            System.IO.StreamWriter swEncryptedDsToXml = new System.IO.StreamWriter(csWriteXml);
            System.Xml.Serialization.XmlSerializer dsSerializer = new System.Xml.Serialization.XmlSerializer(typeof(DataSet));
            dsSerializer.Serialize(swEncryptedDsToXml, objDataSet);
            // Closing the writer flushes it and closes the chained streams, which makes the
            // CryptoStream write its final padded block. Without this close the output would end
            // early and could not be decrypted.
            swEncryptedDsToXml.Close();
        }
        /// <summary>
        /// Reverses EncryptDataSetToXml: it opens the file read-only, decrypts with the same key
        /// and IV and deserializes the XML into a new DataSet. A file not written with this key
        /// fails during decryption or parsing, with an exception that bOpenAnswer_Click does not
        /// catch.
        /// </summary>
        public static DataSet DecryptDataSetFromXml(string inXmlFilePath)
        {
            System.Security.Cryptography.DESCryptoServiceProvider objDes = new System.Security.Cryptography.DESCryptoServiceProvider();
            System.IO.FileStream fsReadXml = new System.IO.FileStream(inXmlFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.Security.Cryptography.CryptoStream csReadXml = new System.Security.Cryptography.CryptoStream(fsReadXml, objDes.CreateDecryptor(DESKey, DESIV), System.Security.Cryptography.CryptoStreamMode.Read);
            System.IO.TextReader trReadXml = new System.IO.StreamReader(csReadXml);
            System.Xml.Serialization.XmlSerializer deSerializer = new System.Xml.Serialization.XmlSerializer(typeof(DataSet));
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are refused and no resolver is set, so the reader loads no external entities or
            // documents while parsing.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            DataSet objDataSet = (DataSet)deSerializer.Deserialize(XmlReader.Create(trReadXml, readerSettings));
            return objDataSet;
        }
        // 打开答案文件
        private void bOpenAnswer_Click(object sender, EventArgs e)
        {
            // Lets the user pick a key file, loads its first table as AnswerTable and prepares it
            // for lookups. Nothing changes if the dialog is cancelled.
            OpenFileDialog ofa = new OpenFileDialog();
            ofa.Filter = "合格数据库文件格式(*.yhk)|*.ygk";
            ofa.FilterIndex = 1;
            ofa.ValidateNames = true;
            if (ofa.ShowDialog(this) == DialogResult.OK)
            {
                // The old set is cleared before the reference is replaced; the grid bound to the
                // old AnswerTable is rebound to the new one at the end.
                ds.Clear();
                ds = DecryptDataSetFromXml(ofa.FileName);
                AnswerTable = ds.Tables[0];

                // Selection receives one character of a candidate's answer string for each item
                // looked up during grading or viewing.
                DataColumn jsjsjd = new DataColumn();
                jsjsjd.DataType = System.Type.GetType("System.String");
                jsjsjd.ColumnName = "Selection";
                AnswerTable.Columns.Add(jsjsjd);

                DataColumn jsjz = new DataColumn();
                jsjz.DataType = System.Type.GetType("System.Boolean");
                jsjz.ColumnName = "Judge";
                // Judge is computed from Answer and Selection, so its value changes whenever a
                // Selection is written. The print routine shows the item's score when it is true.
                jsjz.Expression = "Answer=Selection";
                AnswerTable.Columns.Add(jsjz);

                // The four-part key lets Rows.Find look up an item by (PaperCode, Grade, DaTi,
                // XiaoTi). The file must contain these columns and no duplicate combinations, or
                // setting the key throws.
                AnswerTable.PrimaryKey = new DataColumn[4] { AnswerTable.Columns["PaperCode"], AnswerTable.Columns["Grade"], AnswerTable.Columns["DaTi"], AnswerTable.Columns["XiaoTi"] };
                // dataGridView2 shows the key; button1_Click later filters its DefaultView, and
                // printing reads from this grid.
                dataGridView2.DataSource = AnswerTable;
                tAnswerFile.Text = ofa.FileName;
            }

        }
        //评分数据
        private void bPingDingFenShu_Click(object sender, EventArgs e)
        {
            // Grades every candidate in infoTable. For each row, the JiChuAnswer and ZhuanYeAnswer
            // strings are each scored against AnswerTable, and each result replaces the JiChu or
            // ZhuanYe value while keeping a leading '/' or '*'. ShiCao is kept as stored. The
            // three values plus their total are written to Information by exam number and copied
            // into infoTable. The button is disabled for the run and re-enabled at the end or
            // after a failed update.
            bPingDingFenShu.Enabled = false;
            String tmps = "";
            String CaoZuo = "";
            String KaoHao = "";
            String PaperCode = "";
            String GradeCode = "";
            // Row index into infoTable, kept in step with the foreach so that infoTable.Rows[i] is
            // the current eInfo. Every path through the loop body that continues increments it
            // exactly once.
            int i = 0;

            dataGridView1.DataSource = infoTable;
            dataGridView2.Visible = false;
            dataGridView1.Visible = true;

            foreach (DataRow eInfo in infoTable.Rows)
            {
                KaoHao = "";
                // The grade name, not a code, is the Grade part of the key lookups.
                GradeCode = eInfo["GradeName"].ToString().Trim();

                String JiChu = "";
                String ZhuanYe = "";
                String ShiCao = "";

                JiChu = eInfo["JiChu"].ToString().Trim();
                ZhuanYe = eInfo["ZhuanYe"].ToString().Trim();
                ShiCao = eInfo["ShiCao"].ToString().Trim();

                // ds here is a local total that hides the DataSet field of the same name within
                // this method; fs accumulates the section score.
                Double ds = 0;
                Double fs = 0;

                tmps = eInfo["JiChuAnswer"].ToString().Trim();

                // Strings shorter than 175 characters are not graded: the row is flagged and the
                // stored JiChu value stays as it is.
                if (tmps.Length < 175)
                {
                    eInfo["f"] = true;
                }
                else
                {
                    CaoZuo = "";
                    // Answer string layout used here and below: characters 2-4 are the paper code
                    // and 5-20 the exam number padded with '.'. Characters 22-71, 72-121 and
                    // 122-171 hold one character per item of sections 1, 2 and 3.
                    PaperCode = tmps.Substring(2, 3);

                    KaoHao = tmps.Substring(5, 16);
                    // Strips one or two trailing '.' pad characters; for example, a 14-character
                    // number read as "12345678901234.." becomes "12345678901234".
                    if (KaoHao[15] == '.') KaoHao = KaoHao.Substring(0, 15);
                    if (KaoHao[14] == '.') KaoHao = KaoHao.Substring(0, 14);

                    // An answer string for another candidate flags the row and skips it entirely,
                    // with no update. i is advanced here because the increment at the end of the
                    // loop body is not reached.
                    if (KaoHao != eInfo["KaoHao"].ToString().Trim())
                    {
                        eInfo["f"] = true;
                        i++;
                        continue;
                    }

                    bool noAnswer = false;
                    // Section 1: index j maps to item j - 21, so j = 22 is item 1 and j = 71 is
                    // item 50. If the key has no row for the first item, the key lacks this paper
                    // and grade, so the row is flagged and sections 2 and 3 are skipped. No row
                    // for a later item means the section has fewer than 50 items.
                    for (int j = 22; j < 72; j++)
                    {
                        DataRow dr = AnswerTable.Rows.Find(new object[4] { PaperCode, GradeCode, 1, j - 21 });
                        if (dr == null)
                        {
                            if (j > 22) break;

                            eInfo["f"] = true;

                            noAnswer = true;
                            break;
                        }
                        // The selection is stored in the key row itself, so AnswerTable reflects
                        // the last answer string graded for that paper and grade.
                        dr["Selection"] = tmps.Substring(j, 1);
                        if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                        {
                            // Score must convert to a number. Each correct item adds its own
                            // score; for example, 25 correct items worth 1.0 each give 25.0.
                            fs = fs + Convert.ToDouble(dr["Score"]);
                        }

                    }
                    if (!noAnswer)
                    {
                        // Sections 2 and 3 use the same mapping, with item = j - 71 and item = j -
                        // 121. Unlike section 1, having no key row for the first item flags the
                        // row without skipping the remaining section.
                        for (int j = 72; j < 122; j++)
                        {
                            DataRow dr = AnswerTable.Rows.Find(new object[4] { PaperCode, GradeCode, 2, j - 71 });
                            if (dr == null)
                            {
                                if (j > 72) break;

                                eInfo["f"] = true;

                            }
                            else
                            {
                                dr["Selection"] = tmps.Substring(j, 1);
                                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                {
                                    fs = fs + Convert.ToDouble(dr["Score"]);
                                }
                            }
                        }
                        for (int j = 122; j < 172; j++)
                        {
                            DataRow dr = AnswerTable.Rows.Find(new object[4] { PaperCode, GradeCode, 3, j - 121 });
                            if (dr == null)
                            {
                                if (j > 122) break;

                                eInfo["f"] = true;
                            }
                            else
                            {
                                dr["Selection"] = tmps.Substring(j, 1);
                                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                {
                                    fs = fs + Convert.ToDouble(dr["Score"]);
                                }
                            }

                        }
                        // The new score keeps the marker of the previous value. With fs = 42.5,
                        // "/40.0" becomes "/42.5", "*40.0" becomes "*42.5", and a plain value
                        // becomes "42.5".
                        if (JiChu != "")
                        {
                            if (JiChu[0] == '/')
                            {
                                JiChu = "/" + fs.ToString("F1");
                            }
                            else
                                if (JiChu[0] == '*')
                                {
                                    JiChu = "*" + fs.ToString("F1");
                                }
                                else
                                {
                                    JiChu = fs.ToString("F1");
                                }

                        }
                        else
                        {
                            // An empty previous value ends up as the plain score with one decimal.
                            if (CaoZuo == "/")
                            {
                                JiChu = "/" + fs.ToString("F1");
                            }
                            else
                                if (CaoZuo == "*")
                                {
                                    JiChu = "*" + fs.ToString("F1");
                                }
                                else
                                {
                                    JiChu = fs.ToString("F1");
                                }
                            JiChu = fs.ToString("F1");
                        }
                    }
                }

                // ZhuanYeAnswer is graded exactly like JiChuAnswer, with the same layout, flags
                // and prefix rule, and the result goes into ZhuanYe.
                tmps = eInfo["ZhuanYeAnswer"].ToString().Trim();

                if (tmps.Length < 175)
                {
                    eInfo["f"] = true;
                }
                else
                {
                    CaoZuo = "";
                    PaperCode = tmps.Substring(2, 3);

                    KaoHao = tmps.Substring(5, 16);
                    if (KaoHao[15] == '.') KaoHao = KaoHao.Substring(0, 15);
                    if (KaoHao[14] == '.') KaoHao = KaoHao.Substring(0, 14);
                    // A mismatch here also skips the update, even when the JiChu score above was
                    // computed.
                    if (KaoHao != eInfo["KaoHao"].ToString().Trim())
                    {
                        eInfo["f"] = true;
                        i++;
                        continue;
                    }
                    // Both totals are reset so the JiChu score does not carry into ZhuanYe.
                    ds = 0;
                    fs = 0;

                    bool noAnswer = false;
                    for (int j = 22; j < 72; j++)
                    {
                        DataRow dr = AnswerTable.Rows.Find(new object[4] { PaperCode, GradeCode, 1, j - 21 });
                        if (dr == null)
                        {
                            if (j > 22) break;

                            eInfo["f"] = true;

                            noAnswer = true;
                            break;
                        }
                        dr["Selection"] = tmps.Substring(j, 1);
                        if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                        {
                            fs = fs + Convert.ToDouble(dr["Score"]);
                        }

                    }
                    if (!noAnswer)
                    {
                        for (int j = 72; j < 122; j++)
                        {
                            DataRow dr = AnswerTable.Rows.Find(new object[4] { PaperCode, GradeCode, 2, j - 71 });
                            if (dr == null)
                            {
                                if (j > 72) break;

                                eInfo["f"] = true;
                            }
                            else
                            {
                                dr["Selection"] = tmps.Substring(j, 1);
                                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                {
                                    fs = fs + Convert.ToDouble(dr["Score"]);
                                }
                            }
                        }
                        for (int j = 122; j < 172; j++)
                        {
                            DataRow dr = AnswerTable.Rows.Find(new object[4] { PaperCode, GradeCode, 3, j - 121 });
                            if (dr == null)
                            {
                                if (j > 122) break;

                                eInfo["f"] = true;
                            }
                            else
                            {
                                dr["Selection"] = tmps.Substring(j, 1);
                                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                {
                                    fs = fs + Convert.ToDouble(dr["Score"]);
                                }
                            }

                        }
                        if (ZhuanYe != "")
                        {
                            if (ZhuanYe[0] == '/')
                            {
                                ZhuanYe = "/" + fs.ToString("F1");
                            }
                            else
                                if (ZhuanYe[0] == '*')
                                {
                                    ZhuanYe = "*" + fs.ToString("F1");
                                }
                                else
                                {
                                    ZhuanYe = fs.ToString("F1");
                                }

                        }
                        else
                        {
                            if (CaoZuo == "/")
                            {
                                ZhuanYe = "/" + fs.ToString("F1");
                            }
                            else
                                if (CaoZuo == "*")
                                {
                                    ZhuanYe = "*" + fs.ToString("F1");
                                }
                                else
                                {
                                    ZhuanYe = fs.ToString("F1");
                                }
                            ZhuanYe = fs.ToString("F1");
                        }
                    }
                }
                ds = 0;
                // The total is 0 unless all three parts are present and carry no '/' or '*'
                // marker. Otherwise it is their numeric sum; for example, 42.5 + 38.0 + 12 = 92.5.
                // Each part must then parse as a number under the current culture.
                if (JiChu == "" || ZhuanYe == "" || ShiCao == "" || JiChu[0] == '/' || JiChu[0] == '*' || ZhuanYe[0] == '/' || ZhuanYe[0] == '*' || ShiCao[0] == '/' || ShiCao[0] == '*')
                {
                    ds = 0;
                }
                else
                {
                    ds = Convert.ToDouble(JiChu) + Convert.ToDouble(ZhuanYe) + Convert.ToDouble(ShiCao);
                }

                // OleDb binds ? placeholders by position, so the parameters must be added in this
                // order, and their names are not used for matching.
                cmd.CommandText = @"update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=? where KaoHao=?";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@JiChu", JiChu);
                cmd.Parameters.AddWithValue("@ZhuanYe", ZhuanYe);
                cmd.Parameters.AddWithValue("@ShiCao", ShiCao);
                cmd.Parameters.AddWithValue("@HeJi", ds);
                // KaoHao is the number read from the last answer string parsed for this row; it is
                // reset to empty at the start of each row.
                cmd.Parameters.AddWithValue("@KaoHao", KaoHao);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // A failed update shows the SQL text, re-enables the button and abandons the
                    // remaining rows. Rows updated earlier in the loop keep their new values.
                    MessageBox.Show(cmd.CommandText);
                    bPingDingFenShu.Enabled = true;
                    return;
                }
                // Mirrors the stored values into the bound table so the grid shows them without
                // reloading; HeJi is stored here as text.
                infoTable.Rows[i]["JiChu"] = JiChu;
                infoTable.Rows[i]["ZhuanYe"] = ZhuanYe;
                infoTable.Rows[i]["ShiCao"] = ShiCao;
                infoTable.Rows[i]["HeJi"] = ds.ToString();
                i++;

            }
            bPingDingFenShu.Enabled = true;
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Looks up one candidate by the typed exam number and scores the answer string of the
        /// section picked by the radio buttons against AnswerTable. It then opens a print preview
        /// of the marking sheet. The steps mirror bPingDingFenShu_Click but stop with a message
        /// instead of flagging, and nothing is written to the database.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // With no key file loaded there is nothing to look up, so the click does nothing.
            if (AnswerTable.Rows.Count == 0)
            {
                return;
            }
            dataGridView1.Visible = false;
            dataGridView2.Visible = true;
            button1.Enabled = false;
            String tmps = "";
            String KaoHao = "";
            String PaperCode = "";
            String GradeCode = "";
            DataTable dt = new DataTable();
            // The nested joins gather the candidate, grade, work type and exam records. The paper
            // tables are left-joined, so a candidate without a paper row still matches.
            cmd.CommandText = "select * from ExamNo e inner join (Grade g inner join (GongZhong t inner join (Information i left join (PaperforWorktype w left join PaperUnify p on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=t.Xgz) on g.GradeCode=i.BaoKaoJBCode) on e.ExamNoCode=i.ExamNoCode where i.KaoHao=?";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@KaoHao", tKaoHao.Text.Trim());
            da.Fill(dt);
            // Exactly one row must match; zero or several results stop with a message.
            if (dt.Rows.Count != 1)
            {
                MessageBox.Show("无此人信息");
                button1.Enabled = true;
                return;
            }
            tName = dt.Rows[0]["XingMing"].ToString().Trim();
            tWorktype = dt.Rows[0]["Gzmc"].ToString().Trim();
            tGrade = dt.Rows[0]["GradeName"].ToString().Trim();
            tkh = dt.Rows[0]["KaoHao"].ToString().Trim();
            tPaperName = dt.Rows[0]["PaperName"].ToString().Trim();
            KaoHao = "";
            // As in grading, the grade name is the Grade part of the AnswerTable key.
            GradeCode = dt.Rows[0]["GradeName"].ToString().Trim();

            if (radioButton1.Checked)
            {
                tmps = dt.Rows[0]["JiChuAnswer"].ToString().Trim();
            }
            else if (radioButton2.Checked)
            {
                tmps = dt.Rows[0]["ZhuanYeAnswer"].ToString().Trim();
            }
            else if (radioButton3.Checked)
            {
                tmps = dt.Rows[0]["ShiCaoAnswer"].ToString().Trim();
            }
            else
            {
                MessageBox.Show("Info无值");
                button1.Enabled = true;
                return;
            }

            if (tmps.Length < 175)
            {
                MessageBox.Show("答案字符串错误");
                button1.Enabled = true;
                return;
            }

            PaperCode = tmps.Substring(2, 3);
            // The printed paper name is replaced by the code taken from the answer string.
            tPaperName = PaperCode;

            KaoHao = tmps.Substring(5, 16);
            if (KaoHao[15] == '.') KaoHao = KaoHao.Substring(0, 15);
            if (KaoHao[14] == '.') KaoHao = KaoHao.Substring(0, 14);

            if (KaoHao != dt.Rows[0]["KaoHao"].ToString().Trim())
            {
                MessageBox.Show("考号错误");
                button1.Enabled = true;
                return;
            }
            Double f = 0;
            // Uses the same section layout as grading: j starting at 22, 72 and 122 maps to item j
            // - 21, j - 71 and j - 121. Unlike grading, having no key row for the first item of
            // any section stops with a message.
            for (int j = 22; j < 72; j++)
            {
                DataRow dr = AnswerTable.Rows.Find(new object[4] { PaperCode, GradeCode, 1, j - 21 });
                if (dr == null)
                {
                    if (j > 22) break;
                    MessageBox.Show("1." + PaperCode + GradeCode);
                    button1.Enabled = true;
                    return;
                }
                // Writing Selection into the key rows is what lets the printed sheet show the
                // candidate's choice.
                dr["Selection"] = tmps.Substring(j, 1);
                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                {
                    f += Convert.ToDouble(dr["Score"]);
                }
            }
            for (int j = 72; j < 122; j++)
            {
                DataRow dr = AnswerTable.Rows.Find(new object[4] { PaperCode, GradeCode, 2, j - 71 });
                if (dr == null)
                {
                    if (j > 72) break;
                    MessageBox.Show("2");
                    button1.Enabled = true;
                    return;
                }
                dr["Selection"] = tmps.Substring(j, 1);
                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                {
                    f += Convert.ToDouble(dr["Score"]);
                }
            }
            for (int j = 122; j < 172; j++)
            {
                DataRow dr = AnswerTable.Rows.Find(new object[4] { PaperCode, GradeCode, 3, j - 121 });
                if (dr == null)
                {
                    if (j > 122) break;
                    MessageBox.Show("3");
                    button1.Enabled = true;
                    return;
                }
                dr["Selection"] = tmps.Substring(j, 1);
                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                {
                    f += Convert.ToDouble(dr["Score"]);
                }
            }
            // f is the total for this one section only; for example, 62.5 is printed as "62.5".
            tScore = f.ToString("F1");
            // Limits AnswerTable's default view, and so dataGridView2, to this paper and grade.
            // Quotes are doubled so that a value containing ' stays inside the filter's string
            // literal.
            AnswerTable.DefaultView.RowFilter = string.Format("PaperCode='{0}' and Grade='{1}'", PaperCode.Replace("'", "''"), GradeCode.Replace("'", "''"));

            // Resets the page counter and row cursor before the preview renders, since the
            // PrintPage handler continues from them.
            Ye = 1;
            rowNum = 0;

            PrintPreviewControl PreControl = new PrintPreviewControl();

            PreControl.Document = printDocument1;

            PreControl.Zoom = 0.1;
            PreControl.Name = "PrintPreview";
            PreControl.Location = new System.Drawing.Point(0, 40);

            PreControl.StartPage = 0;

            // The sheet is a single page, so the page range is fixed at 1 to 1.
            allYe = 1;

            PreControl.Document.PrinterSettings.MinimumPage = 1;
            PreControl.Document.PrinterSettings.MaximumPage = allYe;
            PreControl.Document.PrinterSettings.FromPage = 1;
            PreControl.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview dialog = new PrintPreview();
                PreControl.Size = dialog.PreferredSize;
                PreControl.AutoZoom = true;


                dialog.Controls.Add(PreControl);
                // This form and its owner are hidden while the modal preview is open.
                this.Hide();
                this.Owner.Hide();
                dialog.ShowDialog(this);
            }
            catch (Exception)
            {
                // On failure both forms are shown again and the print controller is told that
                // printing has ended.
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }

            button1.Enabled = true;
        }

        /// <summary>
        /// Draws the marking sheet for the candidate set by button1_Click: a title, six header
        /// lines and three sections, each a heading followed by items laid out five per line. Items
        /// are taken from dataGridView2 in row order while their DaTi matches the section, so the
        /// filtered rows must come sorted by DaTi 1, 2, 3. Each item prints as number.choice(x),
        /// where x is the item's score when Judge is true and the correct answer otherwise.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument Doc = (PrintDocument)sender;
            // Advances the page counter up to the first requested page; with FromPage = 1 and Ye =
            // 1 this does nothing.
            while (Ye < Doc.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past the last requested page nothing is drawn, and the counters are reset for the
            // next run.
            if (Ye > Doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;//无下一页

                Ye = 1;//当前页为1
                rowNum = 0;

                return;
            }

            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.FontFamily fontfamily = new FontFamily("Arial");
            System.Drawing.FontFamily fontfamily1 = new FontFamily("黑体");
            System.Drawing.Font font = new System.Drawing.Font(fontfamily, 5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter);
            System.Drawing.Font font1 = new System.Drawing.Font(fontfamily1, 3.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter);
            System.Drawing.Font font2 = new System.Drawing.Font(fontfamily, 3.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter);

            // MarginBounds is in hundredths of an inch; the values divided by 10 are used as
            // millimetres once PageUnit is set below.
            int nLeft = e.MarginBounds.Left / 10;
            int nTop = e.MarginBounds.Top / 10;
            //设置绘制单位，毫米
            g.PageUnit = GraphicsUnit.Millimeter;

            int x = nLeft + 6;
            int y = nTop;


            // Units are millimetres: the title box is 170 wide and 6 high, with text centred both
            // ways.
            Rectangle Rect = new System.Drawing.Rectangle(x, y, 170, 6);
            System.Drawing.StringFormat format = new StringFormat();

            format.Alignment = System.Drawing.StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            //输出标题


            g.DrawString("评分标准", font, new SolidBrush(Color.Black), Rect, format);

            // Header lines are left-aligned and placed 4 mm apart, starting 10 mm below the title.
            format.Alignment = System.Drawing.StringAlignment.Near;
            Rect.Height = 4;
            Rect.Offset(0, 10);
            g.DrawString(string.Format("姓名:{0}", tName), font1, new SolidBrush(Color.Black), Rect, format);
            Rect.Offset(0, 4);
            format.Alignment = System.Drawing.StringAlignment.Near;
            g.DrawString(string.Format("准考证号:{0}", tkh), font1, new SolidBrush(Color.Black), Rect, format);
            Rect.Offset(0, 4);
            g.DrawString(string.Format("申报工种:{0}", tWorktype), font1, new SolidBrush(Color.Black), Rect, format);
            Rect.Offset(0, 4);
            g.DrawString(string.Format("申报级别:{0}", tGrade), font1, new SolidBrush(Color.Black), Rect, format);
            Rect.Offset(0, 4);
            g.DrawString(string.Format("试卷代码:{0}", tPaperName), font1, new SolidBrush(Color.Black), Rect, format);
            Rect.Offset(0, 4);
            g.DrawString(string.Format("分数:{0}", tScore), font1, new SolidBrush(Color.Black), Rect, format);
            Rect.Offset(0, 8);

            int j = 0;
            // Each page starts again from the first grid row.
            rowNum = 0;
            j = 0;
            g.DrawString("一、判断题(答对的小题后面括号内为该小题分数，答错的小题后面括号内为正确答案)", font1, new SolidBrush(Color.Black),
                       Rect, format);
            // The box moves right by 144 mm (6*2*2*6). The first item's j % 5 == 0 step then moves
            // it left 144 and down 6, which lands it at the left edge under the heading.
            Rect.Offset(6 * 2 * 2 * 6, 0);
            // Each item cell is 36 mm wide, so five of them span 180 mm.
            Rect.Width = 36;

            while (rowNum < dataGridView2.Rows.Count && dataGridView2.Rows[rowNum].Cells["DaTi"].Value.ToString().Trim() == "1")
            {

                // Items fill five columns. The 1st, 6th, 11th and later such items start a new
                // line at the left, and the others move 36 mm right; for example, item 7 sits in
                // the second column of the second line.
                if (j % 5 == 0)
                {
                    Rect.Offset(-6 * 2 * 2 * 6, 6);
                }
                else
                {
                    Rect.Offset(36, 0);
                }
                String s1 = "";
                String s2 = "";
                // True/false answers are stored as "1" and "0". s1 is the correct answer and s2
                // the candidate's choice, and any other value is shown as 空.
                if (dataGridView2.Rows[rowNum].Cells["Answer"].Value.ToString().Trim() == "1")
                {
                    s1 = "√";
                }
                else if (dataGridView2.Rows[rowNum].Cells["Answer"].Value.ToString().Trim() == "0")
                {
                    s1 = "×";
                }
                else
                    s1 = "空";
                if (dataGridView2.Rows[rowNum].Cells["Selection"].Value.ToString().Trim() == "1")
                {
                    s2 = "√";
                }
                else if (dataGridView2.Rows[rowNum].Cells["Selection"].Value.ToString().Trim() == "0")
                {
                    s2 = "×";
                }
                else
                    s2 = "空";


                // A DBNull Judge prints the choice followed by the correct answer, the same way a
                // wrong item does.
                if (Type.GetTypeCode(dataGridView2.Rows[rowNum].Cells["Judge"].Value.GetType()) == TypeCode.DBNull)
                {
                    g.DrawString(string.Format("{0}.{1}({2})", dataGridView2.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), s2, s1), font2, new SolidBrush(Color.Black),
                       Rect, format);
                }
                else
                    if (Convert.ToBoolean(dataGridView2.Rows[rowNum].Cells["Judge"].Value))
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView2.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), s2, dataGridView2.Rows[rowNum].Cells["Score"].Value.ToString()), font2, new SolidBrush(Color.Black),
                           Rect, format);
                    }
                    else
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView2.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), s2, s1), font2, new SolidBrush(Color.Black),
                       Rect, format);
                    }
                rowNum++;
                j++;
            }
            // Returns the box to the left column and drops it 8 mm below the last line. A full
            // line, or no items, leaves the box at +144, so it moves back 144. Otherwise the last
            // item sits in column (j - 1) % 5, counted from 0; for example, j = 7 ends in column 1
            // and moves back 36.
            if (j % 5 == 0)
            {
                Rect.Offset(-6 * 2 * 2 * 6, 6 + 2);
            }
            else
            {
                Rect.Offset(-36 * ((j - 1) % 5), 6 + 2);
            }
            Rect.Width = 180;
            g.DrawString("二、单项选择题(答对的小题后面括号内为该小题分数，答错的小题后面括号内为正确答案)", font1, new SolidBrush(Color.Black),
                Rect, format);
            Rect.Offset(6 * 2 * 2 * 6, 0);
            j = 0;
            Rect.Width = 36;
            // Single-choice items print the raw Selection and Answer characters.
            while (rowNum < dataGridView2.Rows.Count && dataGridView2.Rows[rowNum].Cells["DaTi"].Value.ToString().Trim() == "2")
            {
                if (j % 5 == 0)
                {
                    Rect.Offset(-6 * 2 * 2 * 6, 6);
                }
                else
                {
                    Rect.Offset(36, 0);
                }


                if (Type.GetTypeCode(dataGridView2.Rows[rowNum].Cells["Judge"].Value.GetType()) == TypeCode.DBNull)
                {
                    g.DrawString(string.Format("{0}.{1}({2})", dataGridView2.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), dataGridView2.Rows[rowNum].Cells["Selection"].Value.ToString().Trim(), dataGridView2.Rows[rowNum].Cells["Answer"].Value.ToString()), font2, new SolidBrush(Color.Black),
                       Rect, format);
                }
                else
                    if ((dataGridView2.Rows[rowNum].Cells["Judge"].Value != null) && Convert.ToBoolean(dataGridView2.Rows[rowNum].Cells["Judge"].Value))
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView2.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), dataGridView2.Rows[rowNum].Cells["Selection"].Value.ToString().Trim(), dataGridView2.Rows[rowNum].Cells["Score"].Value.ToString()), font2, new SolidBrush(Color.Black),
                           Rect, format);
                    }
                    else
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView2.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), dataGridView2.Rows[rowNum].Cells["Selection"].Value.ToString().Trim(), dataGridView2.Rows[rowNum].Cells["Answer"].Value.ToString()), font2, new SolidBrush(Color.Black),
                       Rect, format);
                    }
                rowNum++;
                j++;
            }
            if (j % 5 == 0)
            {
                Rect.Offset(-6 * 2 * 2 * 6, 6 + 2);
            }
            else
            {
                Rect.Offset(-36 * ((j - 1) % 5), 6 + 2);
            }
            Rect.Width = 180;
            g.DrawString("三、多项选择题(答对的小题后面括号内为该小题分数，答错的小题后面括号内为正确答案)", font1, new SolidBrush(Color.Black),
                Rect, format);
            Rect.Offset(6 * 2 * 2 * 6, 0);
            j = 0;
            Rect.Width = 36;
            // Multiple-choice answers are stored as one character per combination of options, and
            // both switches turn that character into option letters; for example, "G" becomes
            // "ABC" and "." becomes 无. An unknown correct-answer character prints as 错, and an
            // unknown choice prints as itself.
            while (rowNum < dataGridView2.Rows.Count && dataGridView2.Rows[rowNum].Cells["DaTi"].Value.ToString().Trim() == "3")
            {
                if (j % 5 == 0)
                {
                    Rect.Offset(-6 * 2 * 2 * 6, 6);
                }
                else
                {
                    Rect.Offset(36, 0);
                }
                String s1;
                String s2;

                switch (dataGridView2.Rows[rowNum].Cells["Answer"].Value.ToString().Trim())
                {
                    case "F":
                        s1 = "BC";
                        break;
                    case "G":
                        s1 = "ABC";
                        break;
                    case "H":
                        s1 = "AB";
                        break;
                    case "I":
                        s1 = "AD";
                        break;
                    case "J":
                        s1 = "BD";
                        break;
                    case "K":
                        s1 = "ABD";
                        break;
                    case "L":
                        s1 = "CD";
                        break;
                    case "M":
                        s1 = "ACD";
                        break;
                    case "N":
                        s1 = "BCD";
                        break;
                    case "O":
                        s1 = "ABCD";
                        break;
                    case "P":
                        s1 = "AC";
                        break;
                    case "Q":
                        s1 = "AE";
                        break;
                    case "R":
                        s1 = "BE";
                        break;
                    case "S":
                        s1 = "ABE";
                        break;
                    case "T":
                        s1 = "CE";
                        break;
                    case "U":
                        s1 = "ACE";
                        break;
                    case "V":
                        s1 = "BCE";
                        break;
                    case "W":
                        s1 = "ABCE";
                        break;
                    case "X":
                        s1 = "DE";
                        break;
                    case "Y":
                        s1 = "ADE";
                        break;
                    case "Z":
                        s1 = "BDE";
                        break;
                    case "[":
                        s1 = "ABDE";
                        break;
                    case "\\":
                        s1 = "CDE";
                        break;
                    case "]":
                        s1 = "ACDE";
                        break;
                    case "^":
                        s1 = "BCDE";
                        break;
                    case "_":
                        s1 = "ABCDE";
                        break;
                    case ".":
                        s1 = "无";
                        break;
                    default:
                        s1 = "错";
                        break;

                }
                switch (dataGridView2.Rows[rowNum].Cells["Selection"].Value.ToString().Trim())
                {
                    case "F":
                        s2 = "BC";
                        break;
                    case "G":
                        s2 = "ABC";
                        break;
                    case "H":
                        s2 = "AB";
                        break;
                    case "I":
                        s2 = "AD";
                        break;
                    case "J":
                        s2 = "BD";
                        break;
                    case "K":
                        s2 = "ABD";
                        break;
                    case "L":
                        s2 = "CD";
                        break;
                    case "M":
                        s2 = "ACD";
                        break;
                    case "N":
                        s2 = "BCD";
                        break;
                    case "O":
                        s2 = "ABCD";
                        break;
                    case "P":
                        s2 = "AC";
                        break;
                    case "Q":
                        s2 = "AE";
                        break;
                    case "R":
                        s2 = "BE";
                        break;
                    case "S":
                        s2 = "ABE";
                        break;
                    case "T":
                        s2 = "CE";
                        break;
                    case "U":
                        s2 = "ACE";
                        break;
                    case "V":
                        s2 = "BCE";
                        break;
                    case "W":
                        s2 = "ABCE";
                        break;
                    case "X":
                        s2 = "DE";
                        break;
                    case "Y":
                        s2 = "ADE";
                        break;
                    case "Z":
                        s2 = "BDE";
                        break;
                    case "[":
                        s2 = "ABDE";
                        break;
                    case "\\":
                        s2 = "CDE";
                        break;
                    case "]":
                        s2 = "ACDE";
                        break;
                    case "^":
                        s2 = "BCDE";
                        break;
                    case "_":
                        s2 = "ABCDE";
                        break;
                    case ".":
                        s2 = "无";
                        break;
                    default:
                        s2 = dataGridView2.Rows[rowNum].Cells["Selection"].Value.ToString().Trim();
                        break;

                }

                if (Type.GetTypeCode(dataGridView2.Rows[rowNum].Cells["Judge"].Value.GetType()) == TypeCode.DBNull)
                {
                    g.DrawString(string.Format("{0}.{1}({2})", dataGridView2.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), s2, s1), font2, new SolidBrush(Color.Black),
                       Rect, format);
                }
                else
                    if ((dataGridView2.Rows[rowNum].Cells["Judge"].Value != null) && Convert.ToBoolean(dataGridView2.Rows[rowNum].Cells["Judge"].Value))
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView2.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), s2, dataGridView2.Rows[rowNum].Cells["Score"].Value.ToString()), font2, new SolidBrush(Color.Black),
                           Rect, format);
                    }
                    else
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView2.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), s2,s1), font2, new SolidBrush(Color.Black),
                       Rect, format);
                    }
                rowNum++;
                j++;
            }

            // With one page, Ye becomes 2, which exceeds ToPage. HasMorePages is then false, and
            // the counters are reset below for a later render of the same document.
            Ye++;
            if (Ye <= Doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
                return;
            }
            else
            {
                e.HasMorePages = false;//无下一页
            }
            Ye = 1;//当前页为1
            rowNum = 0;
        }

        /// <summary>
        /// Disposes the designer container when there is one, then the form itself.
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
        /// Builds the controls. dataGridView1 and dataGridView2 share the same location and size,
        /// so the handlers switch between them with Visible. The grading button starts hidden, and
        /// printDocument1's PrintPage is wired to the drawing handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tAnswerFile = new System.Windows.Forms.TextBox();
            this.bOpenAnswer = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bPingDingFenShu = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.tKaoHao = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // tAnswerFile
            // 
            this.tAnswerFile.Location = new System.Drawing.Point(143, 19);
            this.tAnswerFile.Name = "tAnswerFile";
            this.tAnswerFile.ReadOnly = true;
            this.tAnswerFile.Size = new System.Drawing.Size(639, 26);
            this.tAnswerFile.TabIndex = 64;
            // 
            // bOpenAnswer
            // 
            this.bOpenAnswer.Location = new System.Drawing.Point(12, 12);
            this.bOpenAnswer.Name = "bOpenAnswer";
            this.bOpenAnswer.Size = new System.Drawing.Size(125, 37);
            this.bOpenAnswer.TabIndex = 65;
            this.bOpenAnswer.Text = "打开答案文件";
            this.bOpenAnswer.UseVisualStyleBackColor = true;
            this.bOpenAnswer.Click += new System.EventHandler(this.bOpenAnswer_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(-2, 98);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(796, 460);
            this.dataGridView1.TabIndex = 66;
            // 
            // bPingDingFenShu
            // 
            this.bPingDingFenShu.Location = new System.Drawing.Point(12, 55);
            this.bPingDingFenShu.Name = "bPingDingFenShu";
            this.bPingDingFenShu.Size = new System.Drawing.Size(125, 37);
            this.bPingDingFenShu.TabIndex = 67;
            this.bPingDingFenShu.Text = "评定分数";
            this.bPingDingFenShu.UseVisualStyleBackColor = true;
            this.bPingDingFenShu.Visible = false;
            this.bPingDingFenShu.Click += new System.EventHandler(this.bPingDingFenShu_Click);
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(702, 55);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(80, 37);
            this.bBack.TabIndex = 68;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // tKaoHao
            // 
            this.tKaoHao.Location = new System.Drawing.Point(143, 62);
            this.tKaoHao.Name = "tKaoHao";
            this.tKaoHao.Size = new System.Drawing.Size(167, 26);
            this.tKaoHao.TabIndex = 69;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(316, 63);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(90, 20);
            this.radioButton1.TabIndex = 70;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "职业道德";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(412, 63);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(90, 20);
            this.radioButton2.TabIndex = 71;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "职业能力";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(508, 63);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(90, 20);
            this.radioButton3.TabIndex = 72;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "岗位技能";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(604, 55);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 37);
            this.button1.TabIndex = 73;
            this.button1.Text = "查看答卷";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(-2, 98);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(796, 460);
            this.dataGridView2.TabIndex = 74;
            // 
            // PingDingFenShu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 558);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.tKaoHao);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.bPingDingFenShu);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tAnswerFile);
            this.Controls.Add(this.bOpenAnswer);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PingDingFenShu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "评定分数";
            this.Load += new System.EventHandler(this.PingDingFenShu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
