/*
 * Scores answer-sheet records for an exam grading form and stores the results in an OleDb
 * database. Each sheet is obtained through OmrS and OmrG as an ASCII record. Fixed character
 * positions in that record hold a paper code, an exam number and up to 150 marks in three sections
 * of 50. The marks are checked against an answer key decrypted from a DES-encrypted XML DataSet
 * file. bRead_Click runs a first read, or hands over to bRead2 when radioButton2 is checked;
 * bRead2 rescans sheets and compares them with the answer string and score that the first read
 * stored. Both paths share one connection, command and adapter, update Information and append a
 * log row to ChengJiRiZhi with MD5 check values. The answer file must be opened before any read,
 * and printing draws the filtered grid rows onto a single page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Text;
using System.Security.Cryptography;

namespace gongkao2008
{
    public partial class GradePaper
    {
        /// <summary>
        /// One adapter and one command serve every query in the form. Each CommandText assignment
        /// and each SetParameters call overwrites the previous state, so a statement must be set up
        /// and executed before the next one is prepared. GradePaper_Load binds the command to the
        /// owner's connection and makes it the adapter's select command.
        /// </summary>
        private OleDbDataAdapter da = new OleDbDataAdapter();
        private OleDbCommand cmd = new OleDbCommand();

        /// <summary>
        /// PaperTable holds the PaperUnify rows and is keyed on PaperCode, so a scanned paper code
        /// can be resolved with Rows.Find. GradeTable is filled the same way and keyed on
        /// GradeCode.
        /// </summary>
        private DataTable PaperTable = new DataTable();
        private DataTable GradeTable = new DataTable();
        /// <summary>
        /// AnswerTable starts empty and has no primary key. bOpenAnswer_Click replaces it with the
        /// first table of the decrypted answer file. It then adds the Selection and Judge columns
        /// and the four-column key that the scoring loops search with.
        /// </summary>
        private DataTable AnswerTable = new DataTable();
        /// <summary>
        /// ds holds the DataSet returned by DecryptDataSetFromXml; AnswerTable is taken from its
        /// Tables collection.
        /// </summary>
        private DataSet ds = new DataSet();

        /// <summary>
        /// EncryptDataSetToXml and DecryptDataSetFromXml share this key and IV. DES needs exactly 8
        /// bytes for each, which both arrays have. A file can only be read back with the same pair
        /// it was written with.
        /// </summary>
        private static byte[] DESKey = new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF };
        private static byte[] DESIV = new byte[] { 0xFE, 0xDC, 0xBA, 0x98, 0x76, 0x54, 0x32, 0x10 };

        /// <summary>
        /// Only builds the controls. Loading data is left to GradePaper_Load, which needs Owner to
        /// be set.
        /// </summary>
        public GradePaper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Serializes the DataSet with XmlSerializer into a StreamWriter that wraps a DES
        /// CryptoStream, which in turn wraps the file stream. FileMode.Create creates the file at
        /// outXmlFilePath or truncates an existing one.
        /// </summary>
        public static void EncryptDataSetToXml(DataSet objDataSet, string outXmlFilePath)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            FileStream fs = new FileStream(outXmlFilePath, FileMode.Create, FileAccess.Write);
            // The encryptor is built from the static key and IV, so any file written here can be
            // opened by DecryptDataSetFromXml.
            CryptoStream cstream = new CryptoStream(fs, des.CreateEncryptor(DESKey, DESIV), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cstream);
            XmlSerializer ser = new XmlSerializer(typeof(DataSet));
            ser.Serialize(sw, objDataSet);
            // Closing the writer closes the CryptoStream and the FileStream under it. Closing the
            // CryptoStream is what writes the final padded DES block, so the file is only complete
            // after this call.
            sw.Close();
        }

        /// <summary>
        /// Reverses EncryptDataSetToXml. The file is read through a DES decryptor with the same
        /// static key and IV, and the plain XML is deserialized into a new DataSet. A file written
        /// with another key, or a damaged file, fails during decryption or XML parsing, and the
        /// exception goes to the caller.
        /// </summary>
        public static DataSet DecryptDataSetFromXml(string inXmlFilePath)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            FileStream fs = new FileStream(inXmlFilePath, FileMode.Open, FileAccess.Read);
            CryptoStream cstream = new CryptoStream(fs, des.CreateDecryptor(DESKey, DESIV), CryptoStreamMode.Read);
            TextReader sr = new StreamReader(cstream);
            XmlSerializer ser = new XmlSerializer(typeof(DataSet));
            // The cast assumes the XML holds a serialized DataSet. bOpenAnswer_Click then takes
            // its first table as the answer key.
            DataSet result = (DataSet)ser.Deserialize(sr);
            return result;
        }

        private void comboBoxConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the connection from the owning MainForm, so the form must be shown with a MainForm
        /// as Owner; if it is not, mf is null and the next statement throws. The lookup tables are
        /// filled once here and kept while the form is open.
        /// </summary>
        private void GradePaper_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            //创建数据操作相关对象
            conn = mf.conn;
            // The command is bound to the connection once. Every later query only swaps
            // CommandText and Parameters.
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            //读取Union数据表数据
            cmd.CommandText = "select * from PaperUnify order by PaperCode";
            // The order by PaperCode only affects row order. Lookups go through the primary key
            // set next.
            da.Fill(PaperTable);
            // This primary key is what lets bRead_Click and bRead2 call PaperTable.Rows.Find with
            // the scanned three-character paper code. Rows.Find throws on a table that has no
            // primary key.
            PaperTable.PrimaryKey = new DataColumn[] { PaperTable.Columns["PaperCode"] };
            cmd.CommandText = "select * from Grade order by GradeCode";
            // GradeTable is filled from Grade and keyed on GradeCode in the same way.
            da.Fill(GradeTable);
            GradeTable.PrimaryKey = new DataColumn[] { GradeTable.Columns["GradeCode"] };

            // Checking radioButton2 makes the second-read path in bRead2 the default each time the
            // form loads.
            radioButton2.Checked = true;
        }

        /// <summary>
        /// Builds a yyyy-MM-dd HH:mm:ss string by hand. Month, day, hour, minute and second below
        /// 10 get a leading zero, so month 3 becomes 03 and second 7 becomes 07; the year is
        /// written as it is. The result is stored in ChengJiRiZhi.RiQi and is also part of the text
        /// hashed for JiaoYan, so a format change changes the check value computed for the same
        /// entry.
        /// </summary>
        private string GetTimeString(DateTime now)
        {
            string res = string.Empty;
            res += now.Year.ToString();
            res += "-";
            // Values 1 to 9 get a zero in front so that every field after the year is two digits
            // wide.
            if (now.Month < 10)
                res += "0" + now.Month.ToString();
            else
                res += now.Month.ToString();
            res += "-";
            if (now.Day < 10)
                res += "0" + now.Day.ToString();
            else
                res += now.Day.ToString();
            res += " ";
            if (now.Hour < 10)
                res += "0" + now.Hour.ToString();
            else
                res += now.Hour.ToString();
            res += ":";
            if (now.Minute < 10)
                res += "0" + now.Minute.ToString();
            else
                res += now.Minute.ToString();
            res += ":";
            if (now.Second < 10)
                res += "0" + now.Second.ToString();
            else
                res += now.Second.ToString();

            // The result is always 19 characters for a four-digit year, since every other field is
            // padded to two digits.
            return res;
        }

        /// <summary>
        /// Replaces all parameters on the shared command with one positional parameter per value,
        /// in the order given. OleDb binds parameters to the ? placeholders by position, not by
        /// name, so each value list must follow the placeholder order of the CommandText set just
        /// before. The update statements, for example, take the three subject scores, the total,
        /// the answer string, the remark and the exam number, in that order.
        /// </summary>
        private void SetParameters(params object[] values)
        {
            // Clearing first stops parameters left over from the previous statement from being
            // bound to this one.
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                // Every parameter gets the same name because only its position matters for the ?
                // markers.
                cmd.Parameters.AddWithValue("?", value);
            }
        }

        /// <summary>
        /// Blanks the candidate and paper fields after a sheet fails or is cancelled. tKaoHao is
        /// left as it is, so error text appended to it stays visible.
        /// </summary>
        private void ClearPaperInfo()
        {
            tName.Text = string.Empty;
            tSex.Text = string.Empty;
            tWorkplace.Text = string.Empty;
            tWorktype.Text = string.Empty;
            tGrade.Text = string.Empty;
            tPaperCode.Text = string.Empty;
            tPaperName.Text = string.Empty;
            tScore.Text = string.Empty;
            // The filter is built from boxes that were just cleared, so it becomes PaperCode=''
            // and Grade=''. The grid then shows only key rows whose codes are empty.
            AnswerTable.DefaultView.RowFilter = string.Format("PaperCode='{0}' and Grade='{1}'", tPaperCode.Text, tGrade.Text);
        }

        /// <summary>
        /// Second-read mode. Sheets are rescanned one after another, and each is compared with the
        /// answer string and score that the first read stored for the same subject. When the
        /// answers and the score are identical, the record is left alone. Otherwise the operator
        /// sees both scores, plus a list of the questions that differ when the answers themselves
        /// differ, and either keeps the first score or stores the new one. A stored new score
        /// carries a fixed remark appended to KaoChangJiLu.
        /// </summary>
        private void bRead2()
        {
            // continueRead drives the loop. Starting at 1, it is only incremented, so reading
            // continues until an error path sets it to 0 or a break leaves the loop. With
            // cbIsOnePage checked it starts at -1; the increment after the first record makes it
            // 0, and the while test then fails after that sheet.
            int continueRead = 1;
            if (cbIsOnePage.Checked)
            {
                continueRead = -1;
            }
            // Each pass through the body ends in one of three ways. It continues to the next
            // sheet, breaks out to the "-/" send after the loop, or reaches the return after the
            // try/catch, whose paths have already sent "-/" themselves.
            while (continueRead != 0)
            {
                // remark is appended to KaoChangJiLu by every update in this method, so each
                // stored second read adds this fixed note. test becomes the subject score when a
                // section has no key rows.
                string test, original_data = "", remark = "第二次阅卡为准";
                try
                {
                    // "/ " is sent first. buffer, decoded as ASCII after OmrG, must begin with OK
                    // before the sheet record is requested. Any other text skips to the message
                    // box after this if block and stops the loop.
                    cstr = System.Text.Encoding.ASCII.GetBytes("/ ");
                    OmrS(cstr);
                    OmrG(buffer);
                    if (System.Text.Encoding.ASCII.GetString(buffer).Substring(0, 2) == "OK")
                    {
                        // The command string is sent exactly as written, padding included. buffer
                        // decoded afterwards is the record whose character positions the rest of
                        // the method reads.
                        cstr = System.Text.Encoding.ASCII.GetBytes("001                                                                                                                                                                                                                  /");
                        OmrS(cstr);
                        OmrG(buffer);
                        original_data = System.Text.Encoding.ASCII.GetString(buffer);
                        test = "有效";
                        // The counter is incremented as soon as a record arrives. In single-sheet
                        // mode the loop therefore ends after this sheet, even if a continue later
                        // skips the save.
                        continueRead++;

                        // Characters 2 to 4 of the record are the paper code. An unknown code only
                        // sets the message text and then falls through to ClearPaperInfo and the
                        // break further down, which ends the run.
                        tPaperCode.Text = original_data.Substring(2, 3);
                        DataRow findrow = PaperTable.Rows.Find(tPaperCode.Text);
                        if (findrow == null)
                        {
                            tKaoHao.Text = "试卷代码错";
                        }
                        else
                        {
                            tPaperName.Text = findrow["PaperName"].ToString();
                            // Characters 5 to 20 are the 16-character exam number. A dot at index
                            // 15 is cut off, and after that a dot at index 14, so a 14-character
                            // number followed by two dots becomes those 14 characters. No other
                            // positions are checked.
                            tKaoHao.Text = original_data.Substring(5, 16);
                            if (tKaoHao.Text[15] == '.')
                            {
                                tKaoHao.Text = tKaoHao.Text.Substring(0, 15);
                            }
                            if (tKaoHao.Text[14] == '.')
                            {
                                tKaoHao.Text = tKaoHao.Text.Substring(0, 14);
                            }
                            // One row is expected per candidate. Information is joined with
                            // ExamNo, Grade and GongZhong, and left-joined through
                            // PaperforWorktype to PaperUnify, so p.PaperCode comes back empty when
                            // no paper is linked. Columns that occur in several joined tables are
                            // read back with alias-qualified names such as i.ExamNoCode and
                            // p.PaperCode.
                            cmd.CommandText = @"select * from ExamNo e inner join (Grade g inner join (GongZhong t inner join (Information i left join (PaperforWorktype w left join PaperUnify p on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=t.Xgz) on g.GradeCode=i.BaoKaoJBCode) on e.ExamNoCode=i.ExamNoCode where i.KaoHao=?";
                            // The exam number is the only parameter and binds to the single ? in
                            // the where clause.
                            SetParameters(tKaoHao.Text);
                            DataTable dt = new DataTable();
                            da.SelectCommand = cmd;
                            da.Fill(dt);

                            #region 读准考证号，适应多题卡使用
                            string jichu0, zhuanye0, shicao0, jichuAnswer, zhuanYeAnswer, shicaoAnswer, ztAnswer, strCheck;
                            // Zero matching rows and more than one matching row both end the run,
                            // with 准考证号错 appended to the exam number shown.
                            if (dt.Rows.Count == 1)
                            {
                                // Because && binds tighter than ||, this test rejects a sheet in
                                // two cases. The first is ExamNoCode 1 with a paper code that is
                                // not 444, 555, 601, 602 or the candidate's p.PaperCode. The
                                // second is ExamNoCode 2 with a code that is not 666, 777, 603,
                                // 604 or p.PaperCode. Any other ExamNoCode accepts every paper
                                // code. Example: ExamNoCode 1 with paper 666 is rejected unless
                                // 666 is the candidate's p.PaperCode.
                                if (dt.Rows[0]["i.ExamNoCode"].ToString() == "1" && tPaperCode.Text != "444" && tPaperCode.Text != "555" && tPaperCode.Text != dt.Rows[0]["p.PaperCode"].ToString() && tPaperCode.Text != "601" && tPaperCode.Text != "602" ||
                                    dt.Rows[0]["i.ExamNoCode"].ToString() == "2" && tPaperCode.Text != "666" && tPaperCode.Text != "777" && tPaperCode.Text != dt.Rows[0]["p.PaperCode"].ToString() && tPaperCode.Text != "603" && tPaperCode.Text != "604")
                                {
                                    tKaoHao.Text += "准考证号错或试卷代码错";
                                    ClearPaperInfo();
                                    break;
                                }
                                else
                                {
                                    // Scores and stored answer strings for all three subjects are
                                    // loaded, because the update below writes back all three score
                                    // columns and the total, not only the subject on this sheet.
                                    tName.Text = dt.Rows[0]["XingMing"].ToString().Trim();
                                    tSex.Text = dt.Rows[0]["XingBie"].ToString().Trim();
                                    tWorktype.Text = dt.Rows[0]["Gzmc"].ToString().Trim();
                                    tGrade.Text = dt.Rows[0]["GradeName"].ToString().Trim();
                                    jichu0 = dt.Rows[0]["JiChu"].ToString().Trim();
                                    zhuanye0 = dt.Rows[0]["ZhuanYe"].ToString().Trim();
                                    shicao0 = dt.Rows[0]["ShiCao"].ToString().Trim();
                                    jichuAnswer = dt.Rows[0]["JiChuAnswer"].ToString().Trim();
                                    zhuanYeAnswer = dt.Rows[0]["ZhuanYeAnswer"].ToString().Trim();
                                    shicaoAnswer = dt.Rows[0]["ShiCaoAnswer"].ToString().Trim();
                                    // Paper codes 444, 666, 601 and 603 select the JiChu columns.
                                    // 555, 777, 602 and 604 select the ZhuanYe columns, and every
                                    // other code selects the ShiCao columns. The same three-way
                                    // split is repeated for the new score, the update and the log
                                    // row, so a new code has to be added to each of these tests.
                                    if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                                    {
                                        // bRead_Click stores 175 record characters followed by 25
                                        // hash characters. A stored answer shorter than 175
                                        // characters therefore means that no full first read is on
                                        // file for this subject, and the sheet is refused. The
                                        // check also keeps the Substring(0, 175) comparison below
                                        // from throwing.
                                        if (jichuAnswer.Length < 175)
                                        {
                                            MessageBox.Show("请确认是第二次读卡！");
                                            ClearPaperInfo();
                                            break;
                                        }
                                        // ztAnswer is the stored first-read answer and strCheck is
                                        // the stored first-read score, both for the subject that
                                        // the paper code selects.
                                        ztAnswer = jichuAnswer;
                                        strCheck = jichu0;
                                    }
                                    else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                                    {
                                        // Same length rule for the ZhuanYe answer string.
                                        if (zhuanYeAnswer.Length < 175)
                                        {
                                            MessageBox.Show("请确认是第二次读卡！");
                                            ClearPaperInfo();
                                            break;
                                        }
                                        ztAnswer = zhuanYeAnswer;
                                        strCheck = zhuanye0;
                                    }
                                    else
                                    {
                                        // Same length rule for the ShiCao answer string, which
                                        // covers every paper code outside the two listed groups.
                                        if (shicaoAnswer.Length < 175)
                                        {
                                            MessageBox.Show("请确认是第二次读卡！");
                                            ClearPaperInfo();
                                            break;
                                        }
                                        ztAnswer = shicaoAnswer;
                                        strCheck = shicao0;
                                    }
                                }
                            }
                            else
                            {
                                // No single candidate row was found for the exam number, so this
                                // sheet stops the run.
                                tKaoHao.Text += "准考证号错";
                                ClearPaperInfo();
                                break;
                            }
                            #endregion

                            // The score shown starts as the stored first-read score. It is only
                            // replaced when a new score is saved below.
                            tScore.Text = strCheck;
                            // Compares the first 175 characters of the stored answer with the
                            // first 175 characters of the new record; the 25 hash characters
                            // stored after them are ignored. Equal strings take the short path
                            // with no per-question report. Any difference builds the report in the
                            // else branch.
                            if (ztAnswer.Substring(0, 175) == original_data.Substring(0, 175))
                            {
                                // f20 becomes the HeJi total written by the update.
                                // ttl_score_Second is the new subject score summed over the key
                                // rows.
                                double f20, ttl_score_Second = 0;
                                bool notTrue = false;
                                // Section 1 is record characters 22 to 71, matched to key rows
                                // with DaTi 1 and XiaoTi i-21, so character 22 is question 1 and
                                // character 71 is question 50. A missing key row ends the section.
                                // If the row is missing at question 1, notTrue is set and the
                                // remaining sections are skipped.
                                for (int i = 22; i < 72; i++)
                                {
                                    object[] temp = new object[]{
                                tPaperCode.Text,
                                tGrade.Text,
                                1,
                                i - 21
                            };
                                    // Find uses the four-column key set in bOpenAnswer_Click, with
                                    // values in the order PaperCode, Grade, DaTi, XiaoTi. If no
                                    // answer file has been opened, AnswerTable has no key, Find
                                    // throws, and the catch block stops reading.
                                    DataRow dr = AnswerTable.Rows.Find(temp);
                                    if (dr == null)
                                    {
                                        if (i <= 22)
                                            notTrue = true;
                                        break;
                                    }
                                    // Writing Selection into the key row shows the mark in the
                                    // grid and recalculates the Judge column, which the print
                                    // handler reads. A point is added only when the one-character
                                    // mark equals the trimmed Answer exactly.
                                    dr["Selection"] = original_data.Substring(i, 1);
                                    if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                    {
                                        // Score is converted row by row, so a key row with a null
                                        // or non-numeric Score throws, and the catch block ends
                                        // the run.
                                        ttl_score_Second += Convert.ToDouble(dr["Score"]);
                                    }
                                }
                                // Sections 2 and 3 use the same scheme at characters 72 to 121 and
                                // 122 to 171, with XiaoTi i-71 and i-121. The !notTrue in each
                                // loop condition stops them from running once an earlier section
                                // had no first question.
                                for (int i = 72; !notTrue && i < 122; i++)
                                {
                                    object[] temp = new object[]{
                                tPaperCode.Text,
                                tGrade.Text,
                                2,
                                i - 71
                            };
                                    DataRow dr = AnswerTable.Rows.Find(temp);
                                    if (dr == null)
                                    {
                                        if (i <= 72)
                                            notTrue = true;
                                        break;
                                    }
                                    dr["Selection"] = original_data.Substring(i, 1);
                                    if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                    {
                                        ttl_score_Second += Convert.ToDouble(dr["Score"]);
                                    }
                                }
                                for (int i = 122; !notTrue && i < 172; i++)
                                {
                                    object[] temp = new object[]{
                                tPaperCode.Text,
                                tGrade.Text,
                                3,
                                i - 121
                            };
                                    DataRow dr = AnswerTable.Rows.Find(temp);
                                    if (dr == null)
                                    {
                                        if (i <= 122)
                                            notTrue = true;
                                        break;
                                    }
                                    dr["Selection"] = original_data.Substring(i, 1);
                                    if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                    {
                                        ttl_score_Second += Convert.ToDouble(dr["Score"]);
                                    }
                                }

                                // notTrue stays false only when each of the three sections had a
                                // key row for its first question. The paper on this sheet must
                                // therefore have all three sections in the key.
                                if (!notTrue)
                                {
                                    // Scores are compared as F1 text, so a stored 87.5 matches a
                                    // new total of 87.5. A stored value with a prefix or in
                                    // another format never matches. When they match, nothing is
                                    // written and reading moves to the next sheet.
                                    if (ttl_score_Second.ToString("F1") == strCheck)
                                    {
                                        tKaoHao.Text = "第一、二次读卡结果一致";
                                        this.Update();
                                        continue;
                                    }
                                    // "-/" is sent before the modal comparison dialog opens, as on
                                    // every path that hands control back to the operator.
                                    cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                                    OmrS(cstr);
                                    // The dialog gets the stored score in textBox1 and the new
                                    // score in textBox2. Its text box is left empty here because
                                    // the answers were identical. When ot.flag is true after it
                                    // closes, the first-read score is kept and nothing is written
                                    // for this sheet.
                                    OneOrTwo ot = new OneOrTwo();
                                    ot.richTextBox1.Text = "";
                                    ot.textBox1.Text = strCheck;
                                    ot.textBox2.Text = ttl_score_Second.ToString("F1");
                                    ot.ShowDialog();
                                    if (ot.flag)
                                    {
                                        tKaoHao.Text = "以第一次读卡结果为准";
                                        this.Update();
                                        continue;
                                    }

                                    // Only the subject selected by the paper code gets the new
                                    // score in F1 form, prefixed with '/' or '*' when test holds
                                    // that character. The other two subject strings keep their
                                    // stored values, so the update writes them back unchanged.
                                    if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                                    {
                                        if (test == "/")
                                        {
                                            jichu0 = "/" + ttl_score_Second.ToString("F1");
                                        }
                                        else if (test == "*")
                                        {
                                            jichu0 = "*" + ttl_score_Second.ToString("F1");
                                        }
                                        else
                                        {
                                            jichu0 = ttl_score_Second.ToString("F1");
                                        }
                                        tScore.Text = jichu0;
                                    }
                                    else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                                    {
                                        if (test == "/")
                                        {
                                            zhuanye0 = "/" + ttl_score_Second.ToString("F1");
                                        }
                                        else if (test == "*")
                                        {
                                            zhuanye0 = "*" + ttl_score_Second.ToString("F1");
                                        }
                                        else
                                        {
                                            zhuanye0 = ttl_score_Second.ToString("F1");
                                        }
                                        tScore.Text = zhuanye0;
                                    }
                                    else
                                    {
                                        if (test == "/")
                                        {
                                            shicao0 = "/" + ttl_score_Second.ToString("F1");
                                        }
                                        else if (test == "*")
                                        {
                                            shicao0 = "*" + ttl_score_Second.ToString("F1");
                                        }
                                        else
                                        {
                                            shicao0 = ttl_score_Second.ToString("F1");
                                        }
                                        tScore.Text = shicao0;
                                    }

                                    // The total is computed only when all three subject scores are
                                    // plain numbers. Any empty score, any score equal to 有效, or
                                    // any score starting with '/' or '*' leaves it at 0. The empty
                                    // tests come before the [0] tests, so an empty string is never
                                    // indexed.
                                    f20 = 0;
                                    if (jichu0 == "" || jichu0 == "有效" ||
                                        zhuanye0 == "" || zhuanye0 == "有效" ||
                                        shicao0 == "" || shicao0 == "有效" ||
                                        jichu0[0] == '/' || jichu0[0] == '*' ||
                                        zhuanye0[0] == '/' || zhuanye0[0] == '*' ||
                                        shicao0[0] == '/' || shicao0[0] == '*'
                                        )
                                    {
                                        f20 = 0;
                                    }
                                    else
                                    {
                                        f20 = Convert.ToDouble(jichu0) + Convert.ToDouble(zhuanye0) + Convert.ToDouble(shicao0);
                                    }
                                }
                                else
                                {
                                    // No usable key. The subject score becomes test and the total
                                    // is 0, and the record is still written below with the new
                                    // answer string.
                                    if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                                    {
                                        jichu0 = test;
                                        tScore.Text = jichu0;
                                    }
                                    else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                                    {
                                        zhuanye0 = test;
                                        tScore.Text = zhuanye0;
                                    }
                                    else
                                    {
                                        shicao0 = test;
                                        tScore.Text = shicao0;
                                    }
                                    f20 = 0;
                                }

                                // The MD5 of the first 175 record characters, encoded with
                                // Encoding.Default, is formatted as 32 lowercase hex digits with
                                // x2. Its first 25 digits are appended to those characters, so the
                                // stored answer string is 200 characters long, which is the form
                                // that the 175-character checks above expect.
                                MD5 md5 = MD5.Create();
                                byte[] data0 = md5.ComputeHash(Encoding.Default.GetBytes(original_data.Substring(0, 175)));
                                StringBuilder sBuilder = new StringBuilder();
                                int ag;
                                for (ag = 0; ag < data0.Length; ag++)
                                {
                                    sBuilder.Append(data0[ag].ToString("x2"));
                                }
                                string marktp1 = sBuilder.ToString();

                                // Each subject branch updates the matching answer column and
                                // writes a log row with its own KeMu value.
                                if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                                {
                                    // KaoChangJiLu=KaoChangJiLu+? appends the remark to the
                                    // existing text rather than replacing it, so every saved
                                    // second read adds the note again.
                                    cmd.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,JiChuAnswer=?,KaoChangJiLu=KaoChangJiLu+? where KaoHao=?";
                                    // The update is matched on the trimmed exam number held in
                                    // tKaoHao. At this point tKaoHao has not yet been overwritten
                                    // with a status message.
                                    SetParameters(jichu0, zhuanye0, shicao0, f20, original_data.Substring(0, 175) + marktp1.Substring(0, 25), remark, tKaoHao.Text);
                                    cmd.ExecuteNonQuery();

                                    //增记成绩日志
                                    string RiQi = GetTimeString(DateTime.Now);
                                    // The log check value is the MD5 of exam number, subject score
                                    // and the RiQi string joined together. marktp1 is reassigned
                                    // to it, so the log row's Answer column holds the 175 record
                                    // characters plus the first 25 digits of this second hash.
                                    // That differs from the string stored in Information. JiaoYan
                                    // gets all 32 digits.
                                    byte[] data1 = md5.ComputeHash(Encoding.Default.GetBytes(tKaoHao.Text + jichu0 + RiQi));
                                    // The builder is emptied first. Without this, the second hash
                                    // would be appended after the first hash's 32 digits.
                                    sBuilder.Remove(0, sBuilder.Length);
                                    for (ag = 0; ag < data1.Length; ag++)
                                    {
                                        sBuilder.Append(data1[ag].ToString("x2"));
                                    }
                                    marktp1 = sBuilder.ToString();
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    // CaoZuo is always 2 in this method, the same value
                                    // bRead_Click uses when an existing score is overwritten. KeMu
                                    // is 1, 2 or 3 for the JiChu, ZhuanYe and ShiCao branches.
                                    SetParameters(tKaoHao.Text, 2, 1, original_data.Substring(0, 175) + marktp1.Substring(0, 25), jichu0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                                else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                                {

                                    // Same update and log as the JiChu branch, except that the new
                                    // answer string goes to ZhuanYeAnswer.
                                    cmd.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,ZhuanYeAnswer=?,KaoChangJiLu=KaoChangJiLu+? where KaoHao=?";
                                    SetParameters(jichu0, zhuanye0, shicao0, f20, original_data.Substring(0, 175) + marktp1.Substring(0, 25), remark, tKaoHao.Text);
                                    cmd.ExecuteNonQuery();

                                    //增记成绩日志
                                    string RiQi = GetTimeString(DateTime.Now);
                                    byte[] data1 = md5.ComputeHash(Encoding.Default.GetBytes(tKaoHao.Text + zhuanye0 + RiQi));
                                    sBuilder.Remove(0, sBuilder.Length);
                                    for (ag = 0; ag < data1.Length; ag++)
                                    {
                                        sBuilder.Append(data1[ag].ToString("x2"));
                                    }
                                    marktp1 = sBuilder.ToString();
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    // The log row for the ZhuanYe branch carries KeMu 2 and the
                                    // ZhuanYe score.
                                    SetParameters(tKaoHao.Text, 2, 2, original_data.Substring(0, 175) + marktp1.Substring(0, 25), zhuanye0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    // Any paper code outside the two listed groups writes
                                    // ShiCaoAnswer and logs with KeMu 3.
                                    cmd.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,ShiCaoAnswer=?,KaoChangJiLu=KaoChangJiLu+? where KaoHao=?";
                                    SetParameters(jichu0, zhuanye0, shicao0, f20, original_data.Substring(0, 175) + marktp1.Substring(0, 25), remark, tKaoHao.Text);
                                    cmd.ExecuteNonQuery();

                                    //增记成绩日志
                                    string RiQi = GetTimeString(DateTime.Now);
                                    byte[] data1 = md5.ComputeHash(Encoding.Default.GetBytes(tKaoHao.Text + shicao0 + RiQi));
                                    sBuilder.Remove(0, sBuilder.Length);
                                    for (ag = 0; ag < data1.Length; ag++)
                                    {
                                        sBuilder.Append(data1[ag].ToString("x2"));
                                    }
                                    marktp1 = sBuilder.ToString();
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    SetParameters(tKaoHao.Text, 2, 3, original_data.Substring(0, 175) + marktp1.Substring(0, 25), shicao0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }

                            }
                            else
                            {
                                // The answers differ. A report line is built for each position
                                // whose record character differs from the stored one, over all 50
                                // positions of every section, whether or not the key has that many
                                // questions. The operator sees the report in the comparison
                                // dialog.
                                string jichuWarn = "", incorrectAnswer = "", numCode;
                                for (int i = 22; i < 72; i++)
                                {
                                    // Section 1 marks are shown as √ for 1, × for 0 and blank for
                                    // any other character. The stored value comes first and the
                                    // new value second.
                                    if (ztAnswer[i] == '1')
                                        incorrectAnswer = "√";
                                    else if (ztAnswer[i] == '0')
                                        incorrectAnswer = "×";
                                    else
                                        incorrectAnswer = "";
                                    if (original_data[i] == '1')
                                        numCode = "√";
                                    else if (original_data[i] == '0')
                                        numCode = "×";
                                    else
                                        numCode = "";
                                    // The question number is i-21, so a difference at character 30
                                    // is reported as question 9.
                                    if (ztAnswer[i] != original_data[i])
                                    {
                                        jichuWarn += string.Format("第一大题，第{0}小题不一致，分别为'{1}'和'{2}'\n",
                                                i - 21, incorrectAnswer, numCode);
                                    }
                                }
                                string ZhuanyeWarn = "";
                                // Section 2 differences are reported with the raw stored and new
                                // characters, without any mapping.
                                for (int i = 72; i < 122; i++)
                                {
                                    if (ztAnswer[i] != original_data[i])
                                    {
                                        ZhuanyeWarn += string.Format("第二大题，第{0}小题不一致，分别为'{1}'和'{2}'\n",
                                                i - 71, ztAnswer[i], original_data[i]);
                                    }
                                }
                                string shicaoWarn = "";
                                for (int i = 122; i < 172; i++)
                                {
                                    // Section 3 characters are turned into option letters by this
                                    // table. For example, F becomes BC, O becomes ABCD, _ becomes
                                    // ABCDE, . becomes 无, and any character not listed becomes 错.
                                    // printDocument1_PrintPage uses the same table.
                                    switch (ztAnswer[i].ToString().Trim())
                                    {
                                        case "F":
                                            incorrectAnswer = "BC";
                                            break;
                                        case "G":
                                            incorrectAnswer = "ABC";
                                            break;
                                        case "H":
                                            incorrectAnswer = "AB";
                                            break;
                                        case "I":
                                            incorrectAnswer = "AD";
                                            break;
                                        case "J":
                                            incorrectAnswer = "BD";
                                            break;
                                        case "K":
                                            incorrectAnswer = "ABD";
                                            break;
                                        case "L":
                                            incorrectAnswer = "CD";
                                            break;
                                        case "M":
                                            incorrectAnswer = "ACD";
                                            break;
                                        case "N":
                                            incorrectAnswer = "BCD";
                                            break;
                                        case "O":
                                            incorrectAnswer = "ABCD";
                                            break;
                                        case "P":
                                            incorrectAnswer = "AC";
                                            break;
                                        case "Q":
                                            incorrectAnswer = "AE";
                                            break;
                                        case "R":
                                            incorrectAnswer = "BE";
                                            break;
                                        case "S":
                                            incorrectAnswer = "ABE";
                                            break;
                                        case "T":
                                            incorrectAnswer = "CE";
                                            break;
                                        case "U":
                                            incorrectAnswer = "ACE";
                                            break;
                                        case "V":
                                            incorrectAnswer = "BCE";
                                            break;
                                        case "W":
                                            incorrectAnswer = "ABCE";
                                            break;
                                        case "X":
                                            incorrectAnswer = "DE";
                                            break;
                                        case "Y":
                                            incorrectAnswer = "ADE";
                                            break;
                                        case "Z":
                                            incorrectAnswer = "BDE";
                                            break;
                                        case "[":
                                            incorrectAnswer = "ABDE";
                                            break;
                                        case "\\":
                                            incorrectAnswer = "CDE";
                                            break;
                                        case "]":
                                            incorrectAnswer = "ACDE";
                                            break;
                                        case "^":
                                            incorrectAnswer = "BCDE";
                                            break;
                                        case "_":
                                            incorrectAnswer = "ABCDE";
                                            break;
                                        case "A":
                                            incorrectAnswer = "A";
                                            break;
                                        case "B":
                                            incorrectAnswer = "B";
                                            break;
                                        case "C":
                                            incorrectAnswer = "C";
                                            break;
                                        case "D":
                                            incorrectAnswer = "D";
                                            break;
                                        case ".":
                                            incorrectAnswer = "无";
                                            break;
                                        default:
                                            incorrectAnswer = "错";
                                            break;
                                    }
                                    // The new record's character goes through the same table, so
                                    // both sides of a report line are in the same notation.
                                    switch (original_data[i].ToString().Trim())
                                    {
                                        case "F":
                                            numCode = "BC";
                                            break;
                                        case "G":
                                            numCode = "ABC";
                                            break;
                                        case "H":
                                            numCode = "AB";
                                            break;
                                        case "I":
                                            numCode = "AD";
                                            break;
                                        case "J":
                                            numCode = "BD";
                                            break;
                                        case "K":
                                            numCode = "ABD";
                                            break;
                                        case "L":
                                            numCode = "CD";
                                            break;
                                        case "M":
                                            numCode = "ACD";
                                            break;
                                        case "N":
                                            numCode = "BCD";
                                            break;
                                        case "O":
                                            numCode = "ABCD";
                                            break;
                                        case "P":
                                            numCode = "AC";
                                            break;
                                        case "Q":
                                            numCode = "AE";
                                            break;
                                        case "R":
                                            numCode = "BE";
                                            break;
                                        case "S":
                                            numCode = "ABE";
                                            break;
                                        case "T":
                                            numCode = "CE";
                                            break;
                                        case "U":
                                            numCode = "ACE";
                                            break;
                                        case "V":
                                            numCode = "BCE";
                                            break;
                                        case "W":
                                            numCode = "ABCE";
                                            break;
                                        case "X":
                                            numCode = "DE";
                                            break;
                                        case "Y":
                                            numCode = "ADE";
                                            break;
                                        case "Z":
                                            numCode = "BDE";
                                            break;
                                        case "[":
                                            numCode = "ABDE";
                                            break;
                                        case "\\":
                                            numCode = "CDE";
                                            break;
                                        case "]":
                                            numCode = "ACDE";
                                            break;
                                        case "^":
                                            numCode = "BCDE";
                                            break;
                                        case "_":
                                            numCode = "ABCDE";
                                            break;
                                        case "A":
                                            numCode = "A";
                                            break;
                                        case "B":
                                            numCode = "B";
                                            break;
                                        case "C":
                                            numCode = "C";
                                            break;
                                        case "D":
                                            numCode = "D";
                                            break;
                                        case ".":
                                            numCode = "无";
                                            break;
                                        default:
                                            numCode = "错";
                                            break;
                                    }
                                    // Only differing positions produce a line. The question number
                                    // is i-121, so character 122 is question 1.
                                    if (ztAnswer[i] != original_data[i])
                                    {
                                        shicaoWarn += string.Format("第三大题，第{0}小题不一致，分别为'{1}'和'{2}'\n",
                                                i - 121, incorrectAnswer, numCode);
                                    }
                                }




                                // The new score is computed exactly as in the identical-answers
                                // branch: same positions, same key lookups, same notTrue rule.
                                double g20, ttl_score_Second = 0;
                                bool notTrue = false;
                                //读卡--得到大题的数目和每大题小题的数目
                                for (int i = 22; i < 72; i++)
                                {
                                    object[] temp = new object[]{
                                tPaperCode.Text,
                                tGrade.Text,
                                1,
                                i - 21
                            };
                                    DataRow dr = AnswerTable.Rows.Find(temp);
                                    if (dr == null)
                                    {
                                        if (i <= 22)
                                            notTrue = true;
                                        break;
                                    }
                                    dr["Selection"] = original_data.Substring(i, 1);
                                    if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                    {
                                        ttl_score_Second += Convert.ToDouble(dr["Score"]);
                                    }
                                }
                                for (int i = 72; !notTrue && i < 122; i++)
                                {
                                    object[] temp = new object[]{
                                tPaperCode.Text,
                                tGrade.Text,
                                2,
                                i - 71
                            };
                                    DataRow dr = AnswerTable.Rows.Find(temp);
                                    if (dr == null)
                                    {
                                        if (i <= 72)
                                            notTrue = true;
                                        break;
                                    }
                                    dr["Selection"] = original_data.Substring(i, 1);
                                    if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                    {
                                        ttl_score_Second += Convert.ToDouble(dr["Score"]);
                                    }
                                }
                                for (int i = 122; !notTrue && i < 172; i++)
                                {
                                    object[] temp = new object[]{
                                tPaperCode.Text,
                                tGrade.Text,
                                3,
                                i - 121
                            };
                                    DataRow dr = AnswerTable.Rows.Find(temp);
                                    if (dr == null)
                                    {
                                        if (i <= 122)
                                            notTrue = true;
                                        break;
                                    }
                                    dr["Selection"] = original_data.Substring(i, 1);
                                    if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                    {
                                        ttl_score_Second += Convert.ToDouble(dr["Score"]);
                                    }
                                }



                                // Again, a usable key needs a first-question row in all three
                                // sections.
                                if (!notTrue)
                                {
                                    // Even with differing marks, the same F1 score text counts as
                                    // agreement, and nothing is written.
                                    if (ttl_score_Second.ToString("F1") == strCheck)
                                    {
                                        tKaoHao.Text = "第一、二次读卡结果一致";
                                        this.Update();
                                        continue;
                                    }
                                    // Unlike the identical-answers branch, this branch sets
                                    // continueRead to 0. The loop ends once this sheet is settled,
                                    // and reading must be started again for the next sheet.
                                    cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                                    OmrS(cstr);
                                    continueRead = 0;
                                    OneOrTwo ot = new OneOrTwo();
                                    // The dialog shows the three section reports joined together,
                                    // followed by the stored score and the new score.
                                    ot.richTextBox1.Text = jichuWarn + ZhuanyeWarn + shicaoWarn;
                                    ot.textBox1.Text = strCheck;
                                    ot.textBox2.Text = ttl_score_Second.ToString("F1");
                                    ot.ShowDialog();
                                    // A true flag keeps the stored score and writes nothing.
                                    // Because continueRead is already 0, the loop then ends.
                                    if (ot.flag)
                                    {
                                        tKaoHao.Text = "以第一次读卡结果为准";
                                        this.Update();
                                        continue;
                                    }

                                    // The new subject score is formed as in the other branch; the
                                    // other two subjects keep their stored strings.
                                    if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                                    {
                                        if (test == "/")
                                        {
                                            jichu0 = "/" + ttl_score_Second.ToString("F1");
                                        }
                                        else if (test == "*")
                                        {
                                            jichu0 = "*" + ttl_score_Second.ToString("F1");
                                        }
                                        else
                                        {
                                            jichu0 = ttl_score_Second.ToString("F1");
                                        }
                                        tScore.Text = jichu0;
                                    }
                                    else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                                    {
                                        if (test == "/")
                                        {
                                            zhuanye0 = "/" + ttl_score_Second.ToString("F1");
                                        }
                                        else if (test == "*")
                                        {
                                            zhuanye0 = "*" + ttl_score_Second.ToString("F1");
                                        }
                                        else
                                        {
                                            zhuanye0 = ttl_score_Second.ToString("F1");
                                        }
                                        tScore.Text = zhuanye0;
                                    }
                                    else
                                    {
                                        if (test == "/")
                                        {
                                            shicao0 = "/" + ttl_score_Second.ToString("F1");
                                        }
                                        else if (test == "*")
                                        {
                                            shicao0 = "*" + ttl_score_Second.ToString("F1");
                                        }
                                        else
                                        {
                                            shicao0 = ttl_score_Second.ToString("F1");
                                        }
                                        tScore.Text = shicao0;
                                    }

                                    // Total rule as above: 0 unless all three subject strings are
                                    // plain numbers, and the empty tests guard the [0] tests.
                                    g20 = 0;
                                    if (jichu0 == "" || jichu0 == "有效" ||
                                        zhuanye0 == "" || zhuanye0 == "有效" ||
                                        shicao0 == "" || shicao0 == "有效" ||
                                        jichu0[0] == '/' || jichu0[0] == '*' ||
                                        zhuanye0[0] == '/' || zhuanye0[0] == '*' ||
                                        shicao0[0] == '/' || shicao0[0] == '*')
                                    {
                                        g20 = 0;
                                    }
                                    else
                                    {
                                        g20 = Convert.ToDouble(jichu0) + Convert.ToDouble(zhuanye0) + Convert.ToDouble(shicao0);
                                    }
                                }
                                else
                                {
                                    //试卷判断不全时，记分
                                    if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                                    {
                                        // Without a usable key, the subject score becomes test and
                                        // HeJi is written as 0.
                                        jichu0 = test;
                                        tScore.Text = jichu0;
                                    }
                                    else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                                    {
                                        zhuanye0 = test;
                                        tScore.Text = zhuanye0;
                                    }
                                    else
                                    {
                                        shicao0 = test;
                                        tScore.Text = shicao0;
                                    }
                                    g20 = 0;
                                }

                                //保存判卷信息
                                MD5 md5 = MD5.Create();
                                // The Information answer string is again the 175 record characters
                                // plus the first 25 hex digits of their MD5.
                                byte[] data0 = md5.ComputeHash(Encoding.Default.GetBytes(original_data.Substring(0, 175)));
                                StringBuilder sBuilder = new StringBuilder();
                                int ag;
                                for (ag = 0; ag < data0.Length; ag++)
                                {
                                    sBuilder.Append(data0[ag].ToString("x2"));
                                }
                                string marktp1 = sBuilder.ToString();

                                if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                                {
                                    cmd.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,JiChuAnswer=?,KaoChangJiLu=KaoChangJiLu+? where KaoHao=?";
                                    // g20 is the total from this branch and takes the same place
                                    // in the parameter list that f20 takes above.
                                    SetParameters(jichu0, zhuanye0, shicao0, g20, original_data.Substring(0, 175) + marktp1.Substring(0, 25), remark, tKaoHao.Text);
                                    cmd.ExecuteNonQuery();

                                    //增记成绩日志
                                    string RiQi = GetTimeString(DateTime.Now);
                                    byte[] data1 = md5.ComputeHash(Encoding.Default.GetBytes(tKaoHao.Text + jichu0 + RiQi));
                                    sBuilder.Remove(0, sBuilder.Length);
                                    for (ag = 0; ag < data1.Length; ag++)
                                    {
                                        sBuilder.Append(data1[ag].ToString("x2"));
                                    }
                                    marktp1 = sBuilder.ToString();
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    // CaoZuo 2 and KeMu 1, as in the identical-answers branch.
                                    SetParameters(tKaoHao.Text, 2, 1, original_data.Substring(0, 175) + marktp1.Substring(0, 25), jichu0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                                else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                                {

                                    // ZhuanYe branch: new answer string to ZhuanYeAnswer, and the
                                    // log row with KeMu 2.
                                    cmd.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,ZhuanYeAnswer=?,KaoChangJiLu=KaoChangJiLu+? where KaoHao=?";
                                    SetParameters(jichu0, zhuanye0, shicao0, g20, original_data.Substring(0, 175) + marktp1.Substring(0, 25), remark, tKaoHao.Text);
                                    cmd.ExecuteNonQuery();

                                    //增记成绩日志
                                    string RiQi = GetTimeString(DateTime.Now);
                                    byte[] data1 = md5.ComputeHash(Encoding.Default.GetBytes(tKaoHao.Text + zhuanye0 + RiQi));
                                    sBuilder.Remove(0, sBuilder.Length);
                                    for (ag = 0; ag < data1.Length; ag++)
                                    {
                                        sBuilder.Append(data1[ag].ToString("x2"));
                                    }
                                    marktp1 = sBuilder.ToString();
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    SetParameters(tKaoHao.Text, 2, 2, original_data.Substring(0, 175) + marktp1.Substring(0, 25), zhuanye0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    // ShiCao branch: new answer string to ShiCaoAnswer, and the
                                    // log row with KeMu 3.
                                    cmd.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,ShiCaoAnswer=?,KaoChangJiLu=KaoChangJiLu+? where KaoHao=?";
                                    SetParameters(jichu0, zhuanye0, shicao0, g20, original_data.Substring(0, 175) + marktp1.Substring(0, 25), remark, tKaoHao.Text);
                                    cmd.ExecuteNonQuery();

                                    //增记成绩日志
                                    string RiQi = GetTimeString(DateTime.Now);
                                    byte[] data1 = md5.ComputeHash(Encoding.Default.GetBytes(tKaoHao.Text + shicao0 + RiQi));
                                    sBuilder.Remove(0, sBuilder.Length);
                                    for (ag = 0; ag < data1.Length; ag++)
                                    {
                                        sBuilder.Append(data1[ag].ToString("x2"));
                                    }
                                    marktp1 = sBuilder.ToString();
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    SetParameters(tKaoHao.Text, 2, 3, original_data.Substring(0, 175) + marktp1.Substring(0, 25), shicao0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }

                            }
                            // Reached after either branch has written the new record. The message
                            // replaces the exam number in tKaoHao, and Update repaints the form
                            // before the next sheet is requested.
                            tKaoHao.Text = "以第二次读卡结果为准";
                            this.Update();
                            continue;
                        }
                        // Reached only when the paper code was not found in PaperTable.
                        ClearPaperInfo();
                        break;
                    }
                    // The first command's answer did not begin with OK. "-/" is sent, the loop
                    // flag is cleared and the decoded buffer text is shown.
                    cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                    OmrS(cstr);
                    continueRead = 0;
                    MessageBox.Show(System.Text.Encoding.ASCII.GetString(buffer));
                }
                catch (Exception MPE)
                {
                    // Any exception sends "-/", stops the loop and shows the message together with
                    // the last CommandText. The exception can come from the reader calls, a
                    // lookup, a conversion or a database statement, and the command shown may be
                    // one that had already run rather than the one that failed.
                    cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                    OmrS(cstr);
                    continueRead = 0;
                    MessageBox.Show("1." + MPE.Message + " " + cmd.CommandText);
                }
                // Reached only after the non-OK branch or an exception, because every other path
                // continues or breaks before this point.
                return;
            }
            // Reached after a break or once continueRead becomes 0; "-/" is sent once here.
            cstr = System.Text.Encoding.ASCII.GetBytes("-/");
            OmrS(cstr);
        }
        /// <summary>
        /// First-read mode, unless radioButton2 is checked, in which case bRead2 runs instead. Each
        /// sheet is scored against the key. If the subject already has a score, or a stored answer
        /// when the key is unusable, the operator must give a reason before it is overwritten. The
        /// new score, the recomputed total, the 200-character answer string and the reason go to
        /// Information, and a log row is added with CaoZuo 1 for a fresh score or 2 for an
        /// overwrite.
        /// </summary>
        private void bRead_Click(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                bRead2();
                return;
            }
            // Same loop control as bRead2. It starts at -1 for a single sheet, otherwise at 1,
            // counting up until an error or a break.
            int continueRead = 1;
            if (cbIsOnePage.Checked)
            {
                continueRead = -1;
            }

            while (continueRead != 0)
            {
                // remark stays empty unless an overwrite reason is entered, so a fresh score
                // appends nothing to KaoChangJiLu.
                string test, original_data = "", remark = "";
                try
                {
                    // Same command sequence as bRead2: "/ " first, and the record is only
                    // requested when the decoded buffer starts with OK.
                    cstr = System.Text.Encoding.ASCII.GetBytes("/ ");
                    OmrS(cstr);
                    OmrG(buffer);
                    if (System.Text.Encoding.ASCII.GetString(buffer).Substring(0, 2) == "OK")
                    {
                        cstr = System.Text.Encoding.ASCII.GetBytes("001                                                                                                                                                                                                                  /");
                        OmrS(cstr);
                        OmrG(buffer);
                        original_data = System.Text.Encoding.ASCII.GetString(buffer);
                        test = "有效";
                        // Same record layout as in bRead2: paper code at characters 2 to 4, exam
                        // number at 5 to 20, with up to two trailing dots cut off.
                        tPaperCode.Text = original_data.Substring(2, 3);
                        DataRow findrow = PaperTable.Rows.Find(tPaperCode.Text);
                        if (findrow == null)
                        {
                            tKaoHao.Text = "试卷代码错";
                        }
                        else
                        {
                            tPaperName.Text = findrow["PaperName"].ToString();
                            tKaoHao.Text = original_data.Substring(5, 16);
                            if (tKaoHao.Text[15] == '.')
                            {
                                tKaoHao.Text = tKaoHao.Text.Substring(0, 15);
                            }
                            if (tKaoHao.Text[14] == '.')
                            {
                                tKaoHao.Text = tKaoHao.Text.Substring(0, 14);
                            }
                            // Same candidate query as bRead2. It also returns the BiaoTi, KaoDian
                            // and KaoChang columns read below.
                            cmd.CommandText = @"select * from ExamNo e inner join (Grade g inner join (GongZhong t inner join (Information i left join (PaperforWorktype w left join PaperUnify p on (w.PaperCode=p.PaperCode and w.ExamNoCode=p.ExamNoCode)) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=t.Xgz) on g.GradeCode=i.BaoKaoJBCode) on e.ExamNoCode=i.ExamNoCode where i.KaoHao=?";
                            SetParameters(tKaoHao.Text);
                            DataTable dt = new DataTable();
                            da.SelectCommand = cmd;
                            da.Fill(dt);

                            #region 读准考证号，适应多题卡使用
                            // The subject scores start empty, so the total test below sees empty
                            // strings if the candidate row is never read.
                            string jichu0 = "", zhuanye0 = "", shicao0 = "", jichuAnswer, zhuanYeAnswer, shicaoAnswer;
                            if (dt.Rows.Count == 1)
                            {
                                // Same paper-code check as bRead2. ExamNoCode 1 or 2 limits the
                                // allowed codes, and any other value accepts all codes.
                                if (dt.Rows[0]["i.ExamNoCode"].ToString() == "1" && tPaperCode.Text != "444" && tPaperCode.Text != "555" && tPaperCode.Text != dt.Rows[0]["p.PaperCode"].ToString() && tPaperCode.Text != "601" && tPaperCode.Text != "602" ||
                                    dt.Rows[0]["i.ExamNoCode"].ToString() == "2" && tPaperCode.Text != "666" && tPaperCode.Text != "777" && tPaperCode.Text != dt.Rows[0]["p.PaperCode"].ToString() && tPaperCode.Text != "603" && tPaperCode.Text != "604")
                                {
                                    tKaoHao.Text += "准考证号错或试卷代码错";
                                    ClearPaperInfo();
                                    break;
                                }
                                else
                                {
                                    tName.Text = dt.Rows[0]["XingMing"].ToString().Trim();
                                    tSex.Text = dt.Rows[0]["XingBie"].ToString().Trim();
                                    tWorktype.Text = dt.Rows[0]["Gzmc"].ToString().Trim();
                                    tGrade.Text = dt.Rows[0]["GradeName"].ToString().Trim();
                                    jichu0 = dt.Rows[0]["JiChu"].ToString().Trim();
                                    zhuanye0 = dt.Rows[0]["ZhuanYe"].ToString().Trim();
                                    shicao0 = dt.Rows[0]["ShiCao"].ToString().Trim();
                                    jichuAnswer = dt.Rows[0]["JiChuAnswer"].ToString().Trim();
                                    zhuanYeAnswer = dt.Rows[0]["ZhuanYeAnswer"].ToString().Trim();
                                    shicaoAnswer = dt.Rows[0]["ShiCaoAnswer"].ToString().Trim();
                                    // BiaoTi, KaoDian and KaoChang of the last candidate read are
                                    // kept in m_bt, m_kd and m_kc and handed on by button1_Click.
                                    // In this code only this method assigns them.
                                    m_bt = dt.Rows[0]["BiaoTi"].ToString().Trim();
                                    m_kd = dt.Rows[0]["KaoDian"].ToString().Trim();
                                    m_kc = dt.Rows[0]["KaoChang"].ToString().Trim();
                                }
                            }
                            else
                            {
                                // No single candidate row was found, so the run stops without
                                // scoring.
                                tKaoHao.Text += "准考证号错";
                                ClearPaperInfo();
                                break;
                            }
                            #endregion

                            #region 读卡--得到大题的数目和每大题小题的数目
                            // exist records whether an old score or answer is being overwritten
                            // and selects CaoZuo 2 instead of 1 for the log row. f9 collects the
                            // new score, and temp_scan becomes HeJi.
                            bool exist = false;
                            bool notTrue = false;
                            double temp_scan = 0.0;
                            double f9 = 0;
                            // Scoring is the same as in bRead2: three sections of up to 50
                            // questions at characters 22 to 71, 72 to 121 and 122 to 171. A
                            // section stops at its first missing key row, and notTrue is set when
                            // a section lacks its first question.
                            for (int i = 22; i < 72; i++)
                            {
                                object[] temp = new object[]{
                                tPaperCode.Text,
                                tGrade.Text,
                                1,
                                i - 21
                            };
                                // Rows.Find needs the key that bOpenAnswer_Click sets. Without an
                                // opened answer file it throws, and the catch block ends the run.
                                DataRow dr = AnswerTable.Rows.Find(temp);
                                if (dr == null)
                                {
                                    if (i <= 22)
                                        notTrue = true;
                                    break;
                                }
                                // The mark is written into the key row so that the grid and the
                                // Judge column reflect this sheet. A point is added only on an
                                // exact match with the trimmed Answer.
                                dr["Selection"] = original_data.Substring(i, 1);
                                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                {
                                    f9 += Convert.ToDouble(dr["Score"]);
                                }
                            }
                            // Section 2 uses XiaoTi i-71, so character 72 is question 1.
                            for (int i = 72; !notTrue && i < 122; i++)
                            {
                                object[] temp = new object[]{
                                tPaperCode.Text,
                                tGrade.Text,
                                2,
                                i - 71
                            };
                                DataRow dr = AnswerTable.Rows.Find(temp);
                                if (dr == null)
                                {
                                    if (i <= 72)
                                        notTrue = true;
                                    break;
                                }
                                dr["Selection"] = original_data.Substring(i, 1);
                                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                {
                                    f9 += Convert.ToDouble(dr["Score"]);
                                }
                            }
                            // Section 3 uses XiaoTi i-121. Its marks are the letter codes that the
                            // print handler translates into option letters.
                            for (int i = 122; !notTrue && i < 172; i++)
                            {
                                object[] temp = new object[]{
                                tPaperCode.Text,
                                tGrade.Text,
                                3,
                                i - 121
                            };
                                DataRow dr = AnswerTable.Rows.Find(temp);
                                if (dr == null)
                                {
                                    if (i <= 122)
                                        notTrue = true;
                                    break;
                                }
                                dr["Selection"] = original_data.Substring(i, 1);
                                if (dr["Selection"].ToString() == dr["Answer"].ToString().Trim())
                                {
                                    f9 += Convert.ToDouble(dr["Score"]);
                                }
                            }
                            #endregion

                            // With a usable key, an existing score for the subject triggers the
                            // overwrite prompt before the new score is stored.
                            if (!notTrue)
                            {
                                exist = false;
                                if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                                {
                                    // An empty stored score means there is nothing to overwrite.
                                    // Otherwise "-/" is sent and the reason dialog opens. Any
                                    // result other than DialogResult.Yes clears the fields and
                                    // stops reading without writing anything.
                                    if (jichu0 != "")
                                    {
                                        cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                                        OmrS(cstr);
                                        InputText it = new InputText();
                                        it.Text = "覆盖成绩原因";
                                        it.label1.Text = "请输入覆盖成绩的原因（10个字以内）";
                                        if (it.ShowDialog(this) != DialogResult.Yes)
                                        {
                                            ClearPaperInfo();
                                            break;
                                        }
                                        // The trimmed reason becomes remark, which the update
                                        // below appends to KaoChangJiLu, and exist switches the
                                        // log row to CaoZuo 2.
                                        remark = it.textBox1.Text.Trim();
                                        exist = true;
                                    }
                                    // The new score is f9 in F1 form, for example 87.5 or 60.0,
                                    // prefixed with '/' or '*' when test holds that character.
                                    if (test == "/")
                                    {
                                        jichu0 = "/" + f9.ToString("F1");
                                    }
                                    else if (test == "*")
                                    {
                                        jichu0 = "*" + f9.ToString("F1");
                                    }
                                    else
                                    {
                                        jichu0 = f9.ToString("F1");
                                    }

                                    tScore.Text = jichu0;
                                }
                                else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                                {
                                    // ZhuanYe branch: same prompt rule, tested on the stored
                                    // ZhuanYe score.
                                    if (zhuanye0 != "")
                                    {
                                        cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                                        OmrS(cstr);
                                        InputText it = new InputText();
                                        it.Text = "覆盖成绩原因";
                                        it.label1.Text = "请输入覆盖成绩的原因（10个字以内）";
                                        if (it.ShowDialog(this) != DialogResult.Yes)
                                        {
                                            ClearPaperInfo();
                                            break;
                                        }
                                        remark = it.textBox1.Text.Trim();
                                        exist = true;
                                    }
                                    if (test == "/")
                                    {
                                        zhuanye0 = "/" + f9.ToString("F1");
                                    }
                                    else if (test == "*")
                                    {
                                        zhuanye0 = "*" + f9.ToString("F1");
                                    }
                                    else
                                    {
                                        zhuanye0 = f9.ToString("F1");
                                    }

                                    tScore.Text = zhuanye0;
                                }
                                else
                                {
                                    // ShiCao branch: same prompt rule, covering every paper code
                                    // outside the two listed groups.
                                    if (shicao0 != "")
                                    {
                                        cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                                        OmrS(cstr);
                                        InputText it = new InputText();
                                        it.Text = "覆盖成绩原因";
                                        it.label1.Text = "请输入覆盖成绩的原因（10个字以内）";
                                        if (it.ShowDialog(this) != DialogResult.Yes)
                                        {
                                            ClearPaperInfo();
                                            break;
                                        }
                                        remark = it.textBox1.Text.Trim();
                                        exist = true;
                                    }
                                    if (test == "/")
                                    {
                                        shicao0 = "/" + f9.ToString("F1");
                                    }
                                    else if (test == "*")
                                    {
                                        shicao0 = "*" + f9.ToString("F1");
                                    }
                                    else
                                    {
                                        shicao0 = f9.ToString("F1");
                                    }
                                    tScore.Text = shicao0;
                                }

                                // HeJi total: 0 when any subject score is empty, equal to 有效, or
                                // starts with '/' or '*'. Otherwise it is the sum of the three,
                                // for example 45.0 + 30.5 + 12.0 = 87.5. The empty tests come
                                // first, so [0] is never taken on an empty string.
                                temp_scan = 0;
                                if (jichu0 == "" || zhuanye0 == "" || shicao0 == "" ||
                                    jichu0 == "有效" || zhuanye0 == "有效" || shicao0 == "有效" ||
                                    jichu0[0] == '/' || jichu0[0] == '*' ||
                                    zhuanye0[0] == '/' || zhuanye0[0] == '*' ||
                                    shicao0[0] == '/' || shicao0[0] == '*')
                                {
                                    temp_scan = 0;
                                }
                                else
                                {
                                    temp_scan = Convert.ToDouble(jichu0) + Convert.ToDouble(zhuanye0) + Convert.ToDouble(shicao0);
                                }
                            }
                            else
                            {
                                // Without a usable key, the overwrite prompt depends on the stored
                                // answer string instead of the score. The subject score becomes
                                // test, and HeJi is 0.
                                exist = false;
                                if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                                {
                                    if (jichuAnswer != "")
                                    {
                                        cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                                        OmrS(cstr);
                                        InputText it = new InputText();
                                        it.Text = "覆盖成绩原因";
                                        it.label1.Text = "请输入覆盖成绩的原因（10个字以内）";
                                        if (it.ShowDialog(this) != DialogResult.Yes)
                                        {
                                            ClearPaperInfo();
                                            break;
                                        }
                                        remark = it.textBox1.Text.Trim();
                                        exist = true;
                                    }
                                    jichu0 = test;
                                    tScore.Text = jichu0;
                                }
                                else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                                {
                                    if (zhuanYeAnswer != "")
                                    {
                                        cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                                        OmrS(cstr);
                                        InputText it = new InputText();
                                        it.Text = "覆盖成绩原因";
                                        it.label1.Text = "请输入覆盖成绩的原因（10个字以内）";
                                        if (it.ShowDialog(this) != DialogResult.Yes)
                                        {
                                            ClearPaperInfo();
                                            break;
                                        }
                                        remark = it.textBox1.Text.Trim();
                                        exist = true;
                                    }
                                    zhuanye0 = test;
                                    tScore.Text = zhuanye0;
                                }
                                else
                                {
                                    if (shicaoAnswer != "")
                                    {
                                        cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                                        OmrS(cstr);
                                        InputText it = new InputText();
                                        it.Text = "覆盖成绩原因";
                                        it.label1.Text = "请输入覆盖成绩的原因（10个字以内）";
                                        if (it.ShowDialog(this) != DialogResult.Yes)
                                        {
                                            ClearPaperInfo();
                                            break;
                                        }
                                        remark = it.textBox1.Text.Trim();
                                        exist = true;
                                    }
                                    shicao0 = test;
                                    tScore.Text = shicao0;
                                }

                                temp_scan = 0;
                            }
                            //保存判卷信息
                            MD5 md5 = MD5.Create();
                            // Answer string for Information: the 175 record characters plus the
                            // first 25 hex digits of their MD5, 200 characters in all. This is the
                            // form bRead2 later checks and compares.
                            byte[] data0 = md5.ComputeHash(Encoding.Default.GetBytes(original_data.Substring(0, 175)));
                            StringBuilder sBuilder = new StringBuilder();
                            int ag;
                            for (ag = 0; ag < data0.Length; ag++)
                            {
                                sBuilder.Append(data0[ag].ToString("x2"));
                            }
                            string marktp1 = sBuilder.ToString();
                            if (tPaperCode.Text == "444" || tPaperCode.Text == "666" || tPaperCode.Text == "601" || tPaperCode.Text == "603")
                            {
                                // All three score columns and HeJi are written back, even though
                                // only one subject changed on this sheet.
                                cmd.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,JiChuAnswer=?,KaoChangJiLu=KaoChangJiLu+? where KaoHao=?";
                                SetParameters(jichu0, zhuanye0, shicao0, temp_scan, original_data.Substring(0, 175) + marktp1.Substring(0, 25), remark, tKaoHao.Text);
                                cmd.ExecuteNonQuery();

                                //增记成绩日志
                                string RiQi = GetTimeString(DateTime.Now);
                                // Log check value: MD5 of exam number, JiChu score and time
                                // string. It replaces marktp1 before the log Answer column is
                                // built from it.
                                byte[] data1 = md5.ComputeHash(Encoding.Default.GetBytes(tKaoHao.Text + jichu0 + RiQi));
                                sBuilder.Remove(0, sBuilder.Length);
                                for (ag = 0; ag < data1.Length; ag++)
                                {
                                    sBuilder.Append(data1[ag].ToString("x2"));
                                }
                                marktp1 = sBuilder.ToString();
                                // CaoZuo 1 for a score written where none existed; 2 when the
                                // operator confirmed an overwrite. KeMu 1 marks the JiChu branch.
                                if (!exist)
                                {
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    SetParameters(tKaoHao.Text, 1, 1, original_data.Substring(0, 175) + marktp1.Substring(0, 25), jichu0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    SetParameters(tKaoHao.Text, 2, 1, original_data.Substring(0, 175) + marktp1.Substring(0, 25), jichu0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            else if (tPaperCode.Text == "555" || tPaperCode.Text == "777" || tPaperCode.Text == "602" || tPaperCode.Text == "604")
                            {
                                // ZhuanYe branch: new answer string to ZhuanYeAnswer, and log rows
                                // with KeMu 2.
                                cmd.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,ZhuanYeAnswer=?,KaoChangJiLu=KaoChangJiLu+? where KaoHao=?";
                                SetParameters(jichu0, zhuanye0, shicao0, temp_scan, original_data.Substring(0, 175) + marktp1.Substring(0, 25), remark, tKaoHao.Text);
                                cmd.ExecuteNonQuery();

                                //增记成绩日志
                                string RiQi = GetTimeString(DateTime.Now);
                                byte[] data1 = md5.ComputeHash(Encoding.Default.GetBytes(tKaoHao.Text + zhuanye0 + RiQi));
                                sBuilder.Remove(0, sBuilder.Length);
                                for (ag = 0; ag < data1.Length; ag++)
                                {
                                    sBuilder.Append(data1[ag].ToString("x2"));
                                }
                                marktp1 = sBuilder.ToString();
                                // exist chooses CaoZuo 1 or 2 exactly as in the JiChu branch.
                                if (!exist)
                                {
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    SetParameters(tKaoHao.Text, 1, 2, original_data.Substring(0, 175) + marktp1.Substring(0, 25), zhuanye0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    SetParameters(tKaoHao.Text, 2, 2, original_data.Substring(0, 175) + marktp1.Substring(0, 25), zhuanye0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // ShiCao branch: new answer string to ShiCaoAnswer, and log rows
                                // with KeMu 3.
                                cmd.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,ShiCaoAnswer=?,KaoChangJiLu=KaoChangJiLu+? where KaoHao=?";
                                SetParameters(jichu0, zhuanye0, shicao0, temp_scan, original_data.Substring(0, 175) + marktp1.Substring(0, 25), remark, tKaoHao.Text);
                                cmd.ExecuteNonQuery();

                                //增记成绩日志
                                string RiQi = GetTimeString(DateTime.Now);
                                byte[] data1 = md5.ComputeHash(Encoding.Default.GetBytes(tKaoHao.Text + shicao0 + RiQi));
                                sBuilder.Remove(0, sBuilder.Length);
                                for (ag = 0; ag < data1.Length; ag++)
                                {
                                    sBuilder.Append(data1[ag].ToString("x2"));
                                }
                                marktp1 = sBuilder.ToString();
                                // CaoZuo again follows exist.
                                if (!exist)
                                {
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    SetParameters(tKaoHao.Text, 1, 3, original_data.Substring(0, 175) + marktp1.Substring(0, 25), shicao0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,Answer,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?,?)";
                                    SetParameters(tKaoHao.Text, 2, 3, original_data.Substring(0, 175) + marktp1.Substring(0, 25), shicao0, RiQi, marktp1);
                                    cmd.ExecuteNonQuery();
                                }
                            }




                            // The grid is narrowed to this paper and grade, so it lists the key
                            // rows together with this sheet's marks. Printing reads exactly these
                            // rows.
                            AnswerTable.DefaultView.RowFilter = string.Format("PaperCode='{0}' and Grade='{1}'", tPaperCode.Text, tGrade.Text);
                            // Incremented only after the sheet is stored. The error paths above
                            // break without incrementing.
                            continueRead++;
                            this.Update();
                            continue;
                        }

                        // Reached only when the paper code was not in PaperTable.
                        ClearPaperInfo();
                        break;
                    }
                    // The first command's answer did not begin with OK. "-/" is sent, reading
                    // stops and the decoded buffer text is shown.
                    cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                    OmrS(cstr);
                    continueRead = 0;
                    MessageBox.Show(System.Text.Encoding.ASCII.GetString(buffer));
                }
                catch (Exception MPE)
                {
                    // Any exception sends "-/", stops the loop and shows the message together with
                    // the last CommandText set.
                    cstr = System.Text.Encoding.ASCII.GetBytes("-/");
                    OmrS(cstr);
                    continueRead = 0;
                    MessageBox.Show("1." + MPE.Message + " " + cmd.CommandText);
                }
                return;
            }
            // Sent once after a break, or when single-sheet mode brings continueRead to 0.
            cstr = System.Text.Encoding.ASCII.GetBytes("-/");
            OmrS(cstr);
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            // Closing the form ends the grading session; Dispose below releases its components.
            Close();
        }

        /// <summary>
        /// Prints nothing when the grid has no rows. Otherwise it resets the print counters, limits
        /// the range to one page, and shows a PrintPreviewControl on printDocument1 inside a
        /// PrintPreview form.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            // Ye and rowNum are fields read by printDocument1_PrintPage. They are reset before
            // each preview so that the page handler starts at page 1 and the first grid row.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl preview = new PrintPreviewControl();
            preview.Document = printDocument1;
            // Zoom starts at 0.1. AutoZoom, set once the control is sized to the preview form,
            // then fits the page to the control.
            preview.Zoom = 0.1;
            preview.Name = "PrintPreview";
            preview.Location = new Point(0, 40);
            preview.StartPage = 0;
            // allYe 1 makes the range from page 1 to page 1. The page handler stops once Ye passes
            // ToPage.
            allYe = 1;
            preview.Document.PrinterSettings.MinimumPage = 1;
            preview.Document.PrinterSettings.MaximumPage = allYe;
            preview.Document.PrinterSettings.FromPage = 1;
            preview.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview previewform = new PrintPreview();
                preview.Size = previewform.PreferredSize;
                preview.AutoZoom = true;
                previewform.Controls.Add(preview);
                // This form and its owner are both hidden while the preview dialog runs modally.
                this.Hide();
                Owner.Hide();
                previewform.ShowDialog(this);
            }
            catch
            {
                // If building or showing the preview throws, the hidden forms are shown again and
                // OnEndPrint is called on the document's print controller.
                base.Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
                this.Update();
            }
        }

        /// <summary>
        /// Draws one page. First come six candidate lines, then the grid rows of the three
        /// sections, laid out five per row. Each item shows the question number and the mark, and
        /// the key answer or score in parentheses when mf.manager is h. Rows are consumed in grid
        /// order while their DaTi is 1, then 2, then 3, so the grid must list section 1 rows before
        /// section 2 rows and section 2 before section 3. A row from another section ends that
        /// section's block early.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument doc = (PrintDocument)sender;
            // Pages before FromPage are counted off without drawing anything. With the single-page
            // range set in bPrint_Click, this loop does not run.
            while (Ye < doc.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past ToPage the handler draws nothing and resets Ye and rowNum for the next print.
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily fa = new FontFamily("Arial");
            FontFamily fa1 = new FontFamily("黑体");
            // Font sizes are given in millimetres: 5 mm bold Arial, 3.5 mm bold 黑体 for labels and
            // headings, and 3.5 mm regular Arial for the question items.
            Font ft1 = new Font(fa, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font ft2 = new Font(fa1, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font ft3 = new Font(fa, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            Rectangle MarginBounds = e.MarginBounds;
            // MarginBounds is given in hundredths of an inch. The values are divided by 10 and,
            // once PageUnit is switched to millimetres, used as millimetres, so a margin of 100
            // puts the edge at 10 mm.
            int left = MarginBounds.Left / 10;
            int top = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen pen1 = new Pen(Color.Black, 0.1f);
            // ml is the left edge of every line, 6 mm in from that edge. rect starts 170 mm wide
            // and 4 mm high.
            int ml = left + 6;
            Rectangle rect = new Rectangle(ml, top, 170, 4);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            // Text is left-aligned and vertically centred inside each rect.
            sf.LineAlignment = StringAlignment.Center;

            // Each candidate line is drawn in the label font, and rect then moves 4 mm down. After
            // the score line an 8 mm step opens the gap before section 1.
            g.DrawString(string.Format("姓名:{0}", tName.Text), ft2, new SolidBrush(Color.Black), rect, sf); rect.Height = 4; rect.Offset(0, 4);
            sf.Alignment = StringAlignment.Near; g.DrawString(string.Format("准考证号:{0}", tKaoHao.Text), ft2, new SolidBrush(Color.Black), rect, sf);
            rect.Offset(0, 4);
            g.DrawString(string.Format("申报工种:{0}", tWorktype.Text), ft2, new SolidBrush(Color.Black), rect, sf);
            rect.Offset(0, 4);
            g.DrawString(string.Format("申报级别:{0}", tGrade.Text), ft2, new SolidBrush(Color.Black), rect, sf);
            rect.Offset(0, 4);
            g.DrawString(string.Format("试卷名称:{0}", tPaperName.Text), ft2, new SolidBrush(Color.Black), rect, sf);
            rect.Offset(0, 4);
            g.DrawString(string.Format("分数:{0}", tScore.Text), ft2, new SolidBrush(Color.Black), rect, sf);
            rect.Offset(0, 8);
            // rowNum restarts at the first grid row on every page, so each page draws the same
            // rows.
            rowNum = 0;
            int cnt = 0;
            g.DrawString("一、判断题(该卡选项)", ft2, new SolidBrush(Color.Black), rect, sf);
            // Moving rect 144 mm to the right, four 36 mm columns, before the loop lets the first
            // item's -144 offset bring it back to the left edge one row down.
            rect.Offset(6 * 24, 0);
            rect.Width = 36;
            while (rowNum < dataGridView1.Rows.Count && dataGridView1.Rows[rowNum].Cells["DaTi"].Value.ToString().Trim() == "1")
            {
                // Every fifth item starts a new row 6 mm lower at the left edge, and each other
                // item moves one 36 mm column to the right. Example: items 0 to 4 sit at ml,
                // ml+36, ml+72, ml+108 and ml+144, and item 5 returns to ml.
                if (cnt % 5 == 0)
                {
                    rect.Offset(-6 * 24, 6);
                }
                else
                {
                    rect.Offset(36, 0);
                }
                string selection, judge;
                // Section 1 key answers are shown as √ for 1, × for 0 and 无 for anything else.
                if (dataGridView1.Rows[rowNum].Cells["Answer"].Value.ToString().Trim() == "1")
                {
                    judge = "√";
                }
                else if (dataGridView1.Rows[rowNum].Cells["Answer"].Value.ToString().Trim() == "0")
                {
                    judge = "×";
                }
                else
                {
                    judge = "无";
                }
                // The sheet's mark in Selection uses the same three-way mapping.
                if (dataGridView1.Rows[rowNum].Cells["Selection"].Value.ToString().Trim() == "1")
                {
                    selection = "√";
                }
                else if (dataGridView1.Rows[rowNum].Cells["Selection"].Value.ToString().Trim() == "0")
                {
                    selection = "×";
                }
                else
                {
                    selection = "无";
                }
                // When mf.manager is h, the parenthesis shows the Score for a row whose Judge is
                // true. It shows the key answer when Judge is false or DBNull. Other users see
                // only the question number and the mark.
                if (mf.manager == "h")
                {
                    if (Type.GetTypeCode(dataGridView1.Rows[rowNum].Cells["Judge"].Value.GetType()) == TypeCode.DBNull)
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), selection, judge), ft3, new SolidBrush(Color.Black), rect, sf);
                    }
                    else if (Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["Judge"].Value))
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), selection, dataGridView1.Rows[rowNum].Cells["Score"].Value.ToString()), ft3, new SolidBrush(Color.Black), rect, sf);
                    }
                    else
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), selection, judge), ft3, new SolidBrush(Color.Black), rect, sf);
                    }
                }
                else
                {
                    g.DrawString(string.Format("{0}.{1}", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), selection), ft3, new SolidBrush(Color.Black), rect, sf);
                }
                rowNum++;
                cnt++;
            }
            // Returns rect to the left edge 8 mm below the last row. After a full row of five the
            // offset is -144; otherwise it is -36 times the last item's column. Example: with 7
            // items the last is in column 1 at ml+36, and (7-1)%5 = 1 moves it back 36. With 0
            // items rect is still at ml+144, and -144 brings it back.
            if (cnt % 5 == 0)
            {
                rect.Offset(-6 * 24, 8);
            }
            else
            {
                rect.Offset(-36 * ((cnt - 1) % 5), 8);
            }
            // Section headings use the full 180 mm width before the column width drops back to 36
            // mm.
            rect.Width = 180;
            g.DrawString("二、单项选择题(该卡选项)", ft2, new SolidBrush(Color.Black), rect, sf);
            rect.Offset(6 * 24, 0);
            cnt = 0;
            rect.Width = 36;
            // Section 2 items show the mark and the key answer as their stored characters, without
            // mapping.
            while (rowNum < dataGridView1.Rows.Count && dataGridView1.Rows[rowNum].Cells["DaTi"].Value.ToString().Trim() == "2")
            {
                if (cnt % 5 == 0)
                {
                    rect.Offset(-6 * 24, 6);
                }
                else
                {
                    rect.Offset(36, 0);
                }
                // Same rule as section 1: Score in parentheses for a correct row when mf.manager
                // is h, the key answer otherwise.
                if (mf.manager == "h")
                {
                    if (Type.GetTypeCode(dataGridView1.Rows[rowNum].Cells["Judge"].Value.GetType()) == TypeCode.DBNull)
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), dataGridView1.Rows[rowNum].Cells["Selection"].Value.ToString().Trim(), dataGridView1.Rows[rowNum].Cells["Answer"].Value.ToString()), ft3, new SolidBrush(Color.Black), rect, sf);
                    }
                    else if (dataGridView1.Rows[rowNum].Cells["Judge"].Value != null && Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["Judge"].Value))
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), dataGridView1.Rows[rowNum].Cells["Selection"].Value.ToString().Trim(), dataGridView1.Rows[rowNum].Cells["Score"].Value.ToString()), ft3, new SolidBrush(Color.Black), rect, sf);
                    }
                    else
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), dataGridView1.Rows[rowNum].Cells["Selection"].Value.ToString().Trim(), dataGridView1.Rows[rowNum].Cells["Answer"].Value.ToString()), ft3, new SolidBrush(Color.Black), rect, sf);
                    }
                }
                else
                {
                    g.DrawString(string.Format("{0}.{1}", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), dataGridView1.Rows[rowNum].Cells["Selection"].Value.ToString().Trim()), ft3, new SolidBrush(Color.Black), rect, sf);
                }
                rowNum++;
                cnt++;
            }
            // Same return to the left edge and 8 mm step as after section 1, before the section 3
            // heading.
            if (cnt % 5 == 0)
            {
                rect.Offset(-6 * 24, 8);
            }
            else
            {
                rect.Offset(-36 * ((cnt - 1) % 5), 8);
            }
            rect.Width = 180;
            g.DrawString("三、多项选择题(该卡选项)", ft2, new SolidBrush(Color.Black), rect, sf);
            rect.Offset(6 * 24, 0);
            cnt = 0;
            rect.Width = 36;
            // Section 3 rows translate both key and mark through the letter table before drawing.
            while (rowNum < dataGridView1.Rows.Count && dataGridView1.Rows[rowNum].Cells["DaTi"].Value.ToString().Trim() == "3")
            {
                if (cnt % 5 == 0)
                {
                    rect.Offset(-6 * 24, 6);
                }
                else
                {
                    rect.Offset(36, 0);
                }
                string judge0;
                // Key answer and mark are converted with the same table as bRead2's report: F to
                // BC, O to ABCD, _ to ABCDE, . to 无, and anything not listed to 错.
                switch (dataGridView1.Rows[rowNum].Cells["Answer"].Value.ToString().Trim())
                {
                    case "F":
                        judge0 = "BC";
                        break;
                    case "G":
                        judge0 = "ABC";
                        break;
                    case "H":
                        judge0 = "AB";
                        break;
                    case "I":
                        judge0 = "AD";
                        break;
                    case "J":
                        judge0 = "BD";
                        break;
                    case "K":
                        judge0 = "ABD";
                        break;
                    case "L":
                        judge0 = "CD";
                        break;
                    case "M":
                        judge0 = "ACD";
                        break;
                    case "N":
                        judge0 = "BCD";
                        break;
                    case "O":
                        judge0 = "ABCD";
                        break;
                    case "P":
                        judge0 = "AC";
                        break;
                    case "Q":
                        judge0 = "AE";
                        break;
                    case "R":
                        judge0 = "BE";
                        break;
                    case "S":
                        judge0 = "ABE";
                        break;
                    case "T":
                        judge0 = "CE";
                        break;
                    case "U":
                        judge0 = "ACE";
                        break;
                    case "V":
                        judge0 = "BCE";
                        break;
                    case "W":
                        judge0 = "ABCE";
                        break;
                    case "X":
                        judge0 = "DE";
                        break;
                    case "Y":
                        judge0 = "ADE";
                        break;
                    case "Z":
                        judge0 = "BDE";
                        break;
                    case "[":
                        judge0 = "ABDE";
                        break;
                    case "\\":
                        judge0 = "CDE";
                        break;
                    case "]":
                        judge0 = "ACDE";
                        break;
                    case "^":
                        judge0 = "BCDE";
                        break;
                    case "_":
                        judge0 = "ABCDE";
                        break;
                    case "A":
                        judge0 = "A";
                        break;
                    case "B":
                        judge0 = "B";
                        break;
                    case "C":
                        judge0 = "C";
                        break;
                    case "D":
                        judge0 = "D";
                        break;
                    case ".":
                        judge0 = "无";
                        break;
                    default:
                        judge0 = "错";
                        break;
                }
                string selection0 = "";
                switch (dataGridView1.Rows[rowNum].Cells["Selection"].Value.ToString().Trim())
                {
                    case "F":
                        selection0 = "BC";
                        break;
                    case "G":
                        selection0 = "ABC";
                        break;
                    case "H":
                        selection0 = "AB";
                        break;
                    case "I":
                        selection0 = "AD";
                        break;
                    case "J":
                        selection0 = "BD";
                        break;
                    case "K":
                        selection0 = "ABD";
                        break;
                    case "L":
                        selection0 = "CD";
                        break;
                    case "M":
                        selection0 = "ACD";
                        break;
                    case "N":
                        selection0 = "BCD";
                        break;
                    case "O":
                        selection0 = "ABCD";
                        break;
                    case "P":
                        selection0 = "AC";
                        break;
                    case "Q":
                        selection0 = "AE";
                        break;
                    case "R":
                        selection0 = "BE";
                        break;
                    case "S":
                        selection0 = "ABE";
                        break;
                    case "T":
                        selection0 = "CE";
                        break;
                    case "U":
                        selection0 = "ACE";
                        break;
                    case "V":
                        selection0 = "BCE";
                        break;
                    case "W":
                        selection0 = "ABCE";
                        break;
                    case "X":
                        selection0 = "DE";
                        break;
                    case "Y":
                        selection0 = "ADE";
                        break;
                    case "Z":
                        selection0 = "BDE";
                        break;
                    case "[":
                        selection0 = "ABDE";
                        break;
                    case "\\":
                        selection0 = "CDE";
                        break;
                    case "]":
                        selection0 = "ACDE";
                        break;
                    case "^":
                        selection0 = "BCDE";
                        break;
                    case "_":
                        selection0 = "ABCDE";
                        break;
                    case "A":
                        selection0 = "A";
                        break;
                    case "B":
                        selection0 = "B";
                        break;
                    case "C":
                        selection0 = "C";
                        break;
                    case "D":
                        selection0 = "D";
                        break;
                    case ".":
                        selection0 = "无";
                        break;
                    default:
                        selection0 = "错";
                        break;
                }
                // In section 3 the parenthesis again shows Score for a correct row and the
                // translated key answer otherwise.
                if (mf.manager == "h")
                {
                    if (Type.GetTypeCode(dataGridView1.Rows[rowNum].Cells["Judge"].Value.GetType()) == TypeCode.DBNull)
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), selection0, judge0), ft3, new SolidBrush(Color.Black), rect, sf);
                    }
                    else if (dataGridView1.Rows[rowNum].Cells["Judge"].Value != null && Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["Judge"].Value))
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), selection0, dataGridView1.Rows[rowNum].Cells["Score"].Value.ToString()), ft3, new SolidBrush(Color.Black), rect, sf);
                    }
                    else
                    {
                        g.DrawString(string.Format("{0}.{1}({2})", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), selection0, judge0), ft3, new SolidBrush(Color.Black), rect, sf);
                    }
                }
                else
                {
                    g.DrawString(string.Format("{0}.{1}", dataGridView1.Rows[rowNum].Cells["XiaoTi"].Value.ToString(), selection0), ft3, new SolidBrush(Color.Black), rect, sf);
                }
                rowNum++;
                cnt++;
            }
            // Ye moves on after each page. With ToPage 1 it becomes 2, HasMorePages is false, and
            // both counters are reset for the next print.
            Ye++;
            if (Ye <= doc.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }

        /// <summary>
        /// Loads the answer key. The chosen file is decrypted by DecryptDataSetFromXml, and its
        /// first table becomes AnswerTable, which is extended and bound to the grid. Until this
        /// runs, AnswerTable has no primary key and every read fails in Rows.Find.
        /// </summary>
        private void bOpenAnswer_Click(object sender, EventArgs e)
        {
            //判卷用的标准加密文件。
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Filter = "合格数据库文件格式(*.yhk)|*.ygk";
            fileDlg.FilterIndex = 1;
            fileDlg.ValidateNames = true;
            if (fileDlg.ShowDialog(this) == DialogResult.OK)
            {
                // Clearing the old set empties the table the grid is still bound to, before the
                // new set replaces it.
                ds.Clear();
                ds = DecryptDataSetFromXml(fileDlg.FileName);
                // Only the first table of the file is used. Any further tables stay in ds
                // untouched.
                AnswerTable = ds.Tables[0];
                // Selection holds the mark that the scoring loops write for the current sheet. It
                // starts null for every row after a file is loaded.
                DataColumn dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "Selection";
                AnswerTable.Columns.Add(dc);
                // Judge is a computed column with the expression Answer=Selection. It is
                // recalculated whenever a Selection is written, and the print handler reads it.
                DataColumn dcl = new DataColumn();
                dcl.DataType = System.Type.GetType("System.Boolean");
                dcl.ColumnName = "Judge";
                dcl.Expression = "Answer=Selection";
                AnswerTable.Columns.Add(dcl);
                // The four-column key PaperCode, Grade, DaTi, XiaoTi is what the scoring loops
                // pass to Rows.Find, as an object array in this order. The file's table must also
                // contain PaperName, PaperType, Answer and Score, which the grid setup below
                // refers to.
                AnswerTable.PrimaryKey = new DataColumn[]{
                    AnswerTable.Columns["PaperCode"],
                    AnswerTable.Columns["Grade"],
                    AnswerTable.Columns["DaTi"],
                    AnswerTable.Columns["XiaoTi"]
                };
                dataGridView1.DataSource = AnswerTable;
                // Only the question numbers and this sheet's marks stay visible; the key answers,
                // scores and Judge are hidden in the grid.
                dataGridView1.Columns["PaperCode"].Visible = false;
                dataGridView1.Columns["PaperName"].Visible = false;
                dataGridView1.Columns["Grade"].Visible = false;
                dataGridView1.Columns["PaperType"].Visible = false;
                dataGridView1.Columns["DaTi"].HeaderText = "第几大题";
                dataGridView1.Columns["XiaoTi"].HeaderText = "第几小题";
                dataGridView1.Columns["Answer"].Visible = false;
                dataGridView1.Columns["Score"].Visible = false;
                dataGridView1.Columns["Selection"].HeaderText = "该卡选项";
                dataGridView1.Columns["Judge"].Visible = false;
                // PaperCode='' limits the grid to rows with an empty PaperCode until a read sets
                // the filter to its paper and grade.
                AnswerTable.DefaultView.RowFilter = string.Format("PaperCode=''");
                tAnswerFile.Text = fileDlg.FileName;
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
        }

        //查看本考场的考试成绩
        private void button1_Click(object sender, EventArgs e)
        {
            // Passes on the BiaoTi, KaoDian and KaoChang values last saved by bRead_Click. This
            // form is hidden while the InputResult dialog runs modally with mf as owner, and shown
            // again when it closes.
            InputResult ff = new InputResult();
            ff.m_bt = m_bt;
            ff.m_kd = m_kd;
            ff.m_kc = m_kc;
            this.Visible = false;
            ff.ShowDialog(mf);
            this.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called with disposing true and
            // the container exists; the base form then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tKaoHao = new System.Windows.Forms.TextBox();
            this.bBack = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.bRead = new System.Windows.Forms.Button();
            this.cbIsOnePage = new System.Windows.Forms.CheckBox();
            this.comboBoxConnectType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tPaperCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tScore = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tPapertype = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tPaperName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tGrade = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tWorktype = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tWorkplace = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tSex = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.tAnswerFile = new System.Windows.Forms.TextBox();
            this.bOpenAnswer = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tKaoHao);
            this.groupBox2.Controls.Add(this.bBack);
            this.groupBox2.Controls.Add(this.bPrint);
            this.groupBox2.Controls.Add(this.bRead);
            this.groupBox2.Controls.Add(this.cbIsOnePage);
            this.groupBox2.Location = new System.Drawing.Point(0, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(793, 62);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作";
            // 
            // tKaoHao
            // 
            this.tKaoHao.Location = new System.Drawing.Point(295, 26);
            this.tKaoHao.Name = "tKaoHao";
            this.tKaoHao.ReadOnly = true;
            this.tKaoHao.Size = new System.Drawing.Size(377, 26);
            this.tKaoHao.TabIndex = 16;
            // 
            // bBack
            // 
            this.bBack.BackColor = System.Drawing.SystemColors.Control;
            this.bBack.Location = new System.Drawing.Point(678, 19);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(103, 37);
            this.bBack.TabIndex = 62;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = false;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(186, 19);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(103, 37);
            this.bPrint.TabIndex = 61;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = false;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bRead
            // 
            this.bRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.bRead.Location = new System.Drawing.Point(77, 19);
            this.bRead.Name = "bRead";
            this.bRead.Size = new System.Drawing.Size(103, 37);
            this.bRead.TabIndex = 58;
            this.bRead.Text = "读卡";
            this.bRead.UseVisualStyleBackColor = false;
            this.bRead.Click += new System.EventHandler(this.bRead_Click);
            // 
            // cbIsOnePage
            // 
            this.cbIsOnePage.AutoSize = true;
            this.cbIsOnePage.Location = new System.Drawing.Point(12, 28);
            this.cbIsOnePage.Name = "cbIsOnePage";
            this.cbIsOnePage.Size = new System.Drawing.Size(48, 16);
            this.cbIsOnePage.TabIndex = 59;
            this.cbIsOnePage.Text = "单张";
            this.cbIsOnePage.UseVisualStyleBackColor = true;
            // 
            // comboBoxConnectType
            // 
            this.comboBoxConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnectType.FormattingEnabled = true;
            this.comboBoxConnectType.Items.AddRange(new object[] {
            "USB连接",
            "COM连接"});
            this.comboBoxConnectType.Location = new System.Drawing.Point(579, 14);
            this.comboBoxConnectType.Name = "comboBoxConnectType";
            this.comboBoxConnectType.Size = new System.Drawing.Size(83, 24);
            this.comboBoxConnectType.TabIndex = 60;
            this.comboBoxConnectType.Visible = false;
            this.comboBoxConnectType.SelectedIndexChanged += new System.EventHandler(this.comboBoxConnectType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tPaperCode);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.tScore);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tPapertype);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tPaperName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tGrade);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tWorktype);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tWorkplace);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tSex);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(0, 118);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(793, 92);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "信息显示";
            // 
            // tPaperCode
            // 
            this.tPaperCode.Location = new System.Drawing.Point(501, 57);
            this.tPaperCode.Name = "tPaperCode";
            this.tPaperCode.ReadOnly = true;
            this.tPaperCode.Size = new System.Drawing.Size(36, 26);
            this.tPaperCode.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(423, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 16);
            this.label9.TabIndex = 16;
            this.label9.Text = "试卷代码";
            // 
            // tScore
            // 
            this.tScore.Location = new System.Drawing.Point(727, 57);
            this.tScore.Name = "tScore";
            this.tScore.ReadOnly = true;
            this.tScore.Size = new System.Drawing.Size(54, 26);
            this.tScore.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(681, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "分数";
            // 
            // tPapertype
            // 
            this.tPapertype.Location = new System.Drawing.Point(627, 57);
            this.tPapertype.Name = "tPapertype";
            this.tPapertype.ReadOnly = true;
            this.tPapertype.Size = new System.Drawing.Size(36, 26);
            this.tPapertype.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(549, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "试卷类型";
            // 
            // tPaperName
            // 
            this.tPaperName.Location = new System.Drawing.Point(250, 57);
            this.tPaperName.Name = "tPaperName";
            this.tPaperName.ReadOnly = true;
            this.tPaperName.Size = new System.Drawing.Size(128, 26);
            this.tPaperName.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(172, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "试卷名称";
            // 
            // tGrade
            // 
            this.tGrade.Location = new System.Drawing.Point(89, 57);
            this.tGrade.Name = "tGrade";
            this.tGrade.ReadOnly = true;
            this.tGrade.Size = new System.Drawing.Size(73, 26);
            this.tGrade.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "申报级别";
            // 
            // tWorktype
            // 
            this.tWorktype.Location = new System.Drawing.Point(654, 25);
            this.tWorktype.Name = "tWorktype";
            this.tWorktype.ReadOnly = true;
            this.tWorktype.Size = new System.Drawing.Size(128, 26);
            this.tWorktype.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(576, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "申报工种";
            // 
            // tWorkplace
            // 
            this.tWorkplace.Location = new System.Drawing.Point(389, 25);
            this.tWorkplace.Name = "tWorkplace";
            this.tWorkplace.ReadOnly = true;
            this.tWorkplace.Size = new System.Drawing.Size(149, 26);
            this.tWorkplace.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(311, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "工作单位";
            // 
            // tSex
            // 
            this.tSex.Location = new System.Drawing.Point(218, 25);
            this.tSex.Name = "tSex";
            this.tSex.ReadOnly = true;
            this.tSex.Size = new System.Drawing.Size(54, 26);
            this.tSex.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "性别";
            // 
            // tName
            // 
            this.tName.Location = new System.Drawing.Point(58, 25);
            this.tName.Name = "tName";
            this.tName.ReadOnly = true;
            this.tName.Size = new System.Drawing.Size(79, 26);
            this.tName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓名";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 216);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(794, 356);
            this.dataGridView1.TabIndex = 14;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // tAnswerFile
            // 
            this.tAnswerFile.Location = new System.Drawing.Point(143, 14);
            this.tAnswerFile.Name = "tAnswerFile";
            this.tAnswerFile.ReadOnly = true;
            this.tAnswerFile.Size = new System.Drawing.Size(387, 26);
            this.tAnswerFile.TabIndex = 62;
            // 
            // bOpenAnswer
            // 
            this.bOpenAnswer.Location = new System.Drawing.Point(12, 7);
            this.bOpenAnswer.Name = "bOpenAnswer";
            this.bOpenAnswer.Size = new System.Drawing.Size(125, 37);
            this.bOpenAnswer.TabIndex = 63;
            this.bOpenAnswer.Text = "打开答案文件";
            this.bOpenAnswer.UseVisualStyleBackColor = false;
            this.bOpenAnswer.Click += new System.EventHandler(this.bOpenAnswer_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(678, 7);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(106, 20);
            this.radioButton1.TabIndex = 64;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "第一次阅卡";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(678, 33);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(106, 20);
            this.radioButton2.TabIndex = 65;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "第二次阅卡";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(536, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(136, 37);
            this.button1.TabIndex = 63;
            this.button1.Text = "查看本考场成绩";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // GradePaper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 570);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.tAnswerFile);
            this.Controls.Add(this.bOpenAnswer);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.comboBoxConnectType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GradePaper";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "评卷";
            this.Load += new System.EventHandler(this.GradePaper_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
