/*
 * A score-entry form: three cascading drop-downs pick a BiaoTi, a KaoDian and a KaoChang from the
 * Information table, and the matching rows fill an editable grid. Saving checks each score, then
 * in one transaction writes a ChengJiRiZhi row with an MD5 check value for every changed score and
 * updates each Information row with a recomputed HeJi. Change detection compares InfoTable, which
 * the visible grid edits, against CloneInfoTable, a snapshot taken at load and after each save;
 * both are read by row index. The single cmd and da are shared by every query, so each query
 * resets the command text and parameters first. Printing draws 30 rows per page and keeps the page
 * counter Ye in a field between PrintPage calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class InputResult : Form
    {
        /// <summary>
        /// Replaced in InputResult_Load by the owner form's connection, so this form must be shown
        /// with a MainForm as its Owner.
        /// </summary>
        private System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
        /// <summary>
        /// Shared by every query and update in the form; SetCommand rewrites its text and
        /// parameters before each use.
        /// </summary>
        private System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
        /// <summary>
        /// Its SelectCommand is cmd, so each Fill runs whatever cmd currently holds.
        /// </summary>
        private System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter();
        /// <summary>
        /// The working copy bound to dataGridView1; user edits and bEdit_Click write into it.
        /// </summary>
        private DataTable InfoTable = new DataTable();
        /// <summary>
        /// A copy of InfoTable as last loaded or saved, bound to the hidden dataGridView2;
        /// bSave_Click compares against it row by row to find changed scores.
        /// </summary>
        private DataTable CloneInfoTable = new DataTable();
        /// <summary>
        /// The caller can set these three before showing the form; each drop-down preselects the
        /// first item that starts with the matching value.
        /// </summary>
        public string m_bt = "";
        public string m_kd = "";
        public string m_kc = "";
        private MainForm mf;

        /// <summary>
        /// Upper limits for the scores in grid columns 2, 3 and 4, all set to 100 in
        /// InputResult_Load and read by CheckValue.
        /// </summary>
        private double maxjc;
        private double maxzy;
        private double maxsc;
        private bool valueOK;
        /// <summary>
        /// Set by any committed cell edit and cleared by a save or by one of the unsaved-change
        /// warnings.
        /// </summary>
        private bool isEdit;
        /// <summary>
        /// The 1-based page currently being printed; it lasts across PrintPage calls and is reset
        /// to 1 when printing ends.
        /// </summary>
        private int Ye;
        /// <summary>
        /// Index of the next grid row to print; each page recomputes it from Ye.
        /// </summary>
        private int rowNum;
        /// <summary>
        /// Total page count at 30 rows per page, computed in bPrint_Click for the footer and the
        /// page range.
        /// </summary>
        private int allYe;
        private string curCellValue;

        public InputResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OleDb matches parameters by position, not by name, so every value is added as "?" and
        /// the values must come in the same order as the placeholders in the SQL. Clearing first
        /// drops the previous query's parameters, since cmd is shared.
        /// </summary>
        private void SetCommand(string sql, params object[] values)
        {
            cmd.CommandText = sql;
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
        }

        private void InputResult_Load(object sender, EventArgs e)
        {
            maxjc = 100;
            maxzy = 100;
            maxsc = 100;

            // A null Owner or one that is not a MainForm leaves mf null, and the next line then
            // throws.
            mf = Owner as MainForm ;

            conn = mf.conn;
            cmd.Connection = conn;
            da.SelectCommand = cmd;

            DataTable dt = new DataTable();
            // This first query has no parameters and sets CommandText directly; the parameter list
            // is still empty from construction.
            cmd.CommandText = "select distinct BiaoTi from Information where BiaoTi is not null and BiaoTi<>'' order by BiaoTi";
            da.Fill(dt);
            cBiaoTi.DisplayMember = "BiaoTi";
            // Setting DataSource selects a row and raises cBiaoTi_SelectedIndexChanged, which
            // fills cKaoDian, whose own change then fills cKaoChang, so one load cascades through
            // all three lists.
            cBiaoTi.DataSource = dt;

            // FindString matches by prefix and returns -1 when nothing matches, which leaves the
            // list with no selection.
            cBiaoTi.SelectedIndex = cBiaoTi.FindString(m_bt);
            isEdit = false;
        }

        /// <summary>
        /// Reloads the KaoDian list for the chosen BiaoTi and preselects m_kd; binding the new
        /// table raises cKaoDian_SelectedIndexChanged, which carries the cascade on to the KaoChang
        /// list.
        /// </summary>
        private void cBiaoTi_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            SetCommand("select distinct KaoDian from Information where BiaoTi=? and KaoDian is not null and KaoDian<>'' order by KaoDian", cBiaoTi.Text);
            da.Fill(dt);
            cKaoDian.DisplayMember = "KaoDian";
            cKaoDian.DataSource = dt;
            cKaoDian.SelectedIndex = cKaoDian.FindString(m_kd);
        }

        /// <summary>
        /// Reloads the KaoChang list for the current BiaoTi and KaoDian pair, preselecting m_kc;
        /// binding raises cKaoChang_SelectedIndexChanged, which loads the grid.
        /// </summary>
        private void cKaoDian_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            SetCommand("select distinct KaoChang from Information where BiaoTi=? and KaoDian=? and KaoChang is not null and KaoChang<>'' order by KaoChang", cBiaoTi.Text, cKaoDian.Text);
            da.Fill(dt);
            cKaoChang.DisplayMember = "KaoChang";
            cKaoChang.DataSource = dt;
            cKaoChang.SelectedIndex = cKaoChang.FindString(m_kc);
        }

        /// <summary>
        /// Loads every Information row for the selected BiaoTi, KaoDian and KaoChang, ordered by
        /// ZuoHao. The select order fixes the column indices used elsewhere: 0 XingMing, 1 KaoHao,
        /// 2 JiChu, 3 ZhuanYe, 4 ShiCao, 5 HeJi, 6 KaoChangJiLu, 7 JiChuAnswer, 8 ZhuanYeAnswer, 9
        /// ShiCaoAnswer.
        /// </summary>
        private void cKaoChang_SelectedIndexChanged(object sender, EventArgs e)
        {        
            SetCommand("select XingMing,KaoHao,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,JiChuAnswer,ZhuanYeAnswer,ShiCaoAnswer from Information where BiaoTi=? and KaoDian=? and KaoChang=? order by ZuoHao", cBiaoTi.Text, cKaoDian.Text, cKaoChang.Text);
            // Clearing before Fill stops the new room's rows from being added to the previous
            // room's rows; any unsaved edits in InfoTable are lost here.
            InfoTable.Clear();
            CloneInfoTable.Clear();
            da.Fill(InfoTable);
            // Taking the snapshot right after Fill marks every score as unchanged, so the next
            // save logs only edits made after this point.
            CloneInfoTable = InfoTable.Copy();
            dataGridView2.DataSource = CloneInfoTable;
            dataGridView1.DataSource = InfoTable;
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["KaoHao"].HeaderText = "准考证号";
            dataGridView1.Columns["JiChu"].HeaderText = "职业道德";
            dataGridView1.Columns["ZhuanYe"].HeaderText = "职业能力";
            dataGridView1.Columns["ShiCao"].HeaderText = "岗位技能";
            dataGridView1.Columns["HeJi"].HeaderText = "合计";
            dataGridView1.Columns["KaoChangJiLu"].HeaderText = "考场记录";
            dataGridView1.Columns["JiChuAnswer"].HeaderText = "职业道德答卷";
            dataGridView1.Columns["ZhuanYeAnswer"].HeaderText = "职业能力答卷";
            // Keeping every column unsortable keeps grid row N lined up with row N of InfoTable
            // and CloneInfoTable, which bSave_Click and bEdit_Click index by position.
            dataGridView1.Columns["XingMing"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["KaoHao"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["JiChu"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["ZhuanYe"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["ShiCao"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["HeJi"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["KaoChangJiLu"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["JiChuAnswer"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["ZhuanYeAnswer"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["XingMing"].Width = 70;
            dataGridView1.Columns["KaoHao"].Width = 140;
            dataGridView1.Columns["JiChu"].Width = 60;
            dataGridView1.Columns["ZhuanYe"].Width = 60;
            dataGridView1.Columns["ShiCao"].Width = 60;
            dataGridView1.Columns["HeJi"].Width = 60;
            dataGridView1.Columns["KaoChangJiLu"].Width = 140;
            dataGridView1.Columns["JiChuAnswer"].Width = 140;
            dataGridView1.Columns["ZhuanYeAnswer"].Width = 140;
            valueOK = true;  
        }

        /// <summary>
        /// Runs after each rebind and sets column-level read-only flags. ShiCao and KaoChangJiLu
        /// stay writable here, and dataGridView1_CellEnter narrows that further for each cell.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dataGridView1.Columns["XingMing"].ReadOnly = true;
            dataGridView1.Columns["KaoHao"].ReadOnly = true;
            dataGridView1.Columns["JiChu"].ReadOnly = true;
            dataGridView1.Columns["ZhuanYe"].ReadOnly = true;
            dataGridView1.Columns["HeJi"].ReadOnly = true;
            dataGridView1.Columns["JiChuAnswer"].ReadOnly = true;
            dataGridView1.Columns["ZhuanYeAnswer"].ReadOnly = true;
            // Shows totals with one decimal, so 215.5 is shown as 215.5 and 200 as 200.0.
            dataGridView1.Columns["HeJi"].DefaultCellStyle.Format = "F1";
        }

        /// <summary>
        /// Runs when a typed value is committed. It marks the form as having unsaved edits and
        /// screens the trimmed text; values starting with "/" are accepted as they are, and values
        /// starting with "*" have the rest checked as a score.
        /// </summary>
        private void dataGridView1_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            isEdit = true;
            string value = e.Value.ToString().Trim();
            if (value.Length == 0)
                return;
            if (value.Substring(0, 1) == "/")
                return;
            else if (value.Substring(0, 1) == "*")
            {
                if (CheckValue(value.Substring(1, value.Length - 1), e.ColumnIndex))
                    return;
            }
            else
            {
                CheckValue(value, e.ColumnIndex);
            }
      
        }

        /// <summary>
        /// Accepts a plain score for a score column: the text must be 1 to 5 characters, convert to
        /// a double with the current culture, and not exceed that column's limit. For example,
        /// "85.5" gives 85.5, which is at most 100, so the result is true; "100.5" fails the limit,
        /// and "123456" fails the length check.
        /// </summary>
        private bool CheckValue(string value, int colIndex)
        {

            // The five-character cap also rules out long numbers before conversion; "99.75" fits,
            // "99.755" does not.
            if (value.Length == 0 || value.Length > 5)
                return false;
            double f;
            try
            {
                // Any conversion failure, such as letters or an empty decimal part in some
                // cultures, is treated as an invalid score instead of being thrown.
                f = Convert.ToDouble(value) ;
            }
            catch(Exception ee)
            {
                return false;
            }

            // Column indices follow the select order in cKaoChang_SelectedIndexChanged: 2 is
            // JiChu, 3 ZhuanYe, 4 ShiCao.
            switch (colIndex)
            {
                case 2:
                    if (f > maxjc)
                        return false;
                    break;
                case 3:
                    if (f > maxzy)
                        return false;
                    break;
                case 4:
                    if (f > maxsc)
                        return false;
                    break;
                // Any other column has no score limit, so nothing there counts as a valid score.
                default:
                    return false;
            }

            return true;

        }

        /// <summary>
        /// Validates every row's three score cells with check, then saves inside one transaction.
        /// For each changed score a ChengJiRiZhi row is inserted, and then the row's scores, HeJi
        /// and KaoChangJiLu are written back to Information by KaoHao.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            valueOK = true;
            // All rows are checked before anything is written, so one bad cell stops the whole
            // save; each bad cell is selected to point it out to the user.
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                if (!check(dr.Cells["JiChu"].Value.ToString(), 2))
                {
                    dr.Cells["JiChu"].Selected = true;
                    valueOK = false;
                }
                if (!check(dr.Cells["ZhuanYe"].Value.ToString(), 3))
                {
                    dr.Cells["ZhuanYe"].Selected = true;
                    valueOK = false;
                }
                if (!check(dr.Cells["ShiCao"].Value.ToString(), 4))
                {
                    dr.Cells["ShiCao"].Selected = true;
                    valueOK = false;
                }
            }

            if (!valueOK)
            {
                MessageBox.Show("有分数输入不规范，请核查");
                bSave.Enabled = true;
                return;
            }

            System.Data.OleDb.OleDbTransaction conntt = null;
            // The log inserts and updates for all rows share this transaction, so a failed update
            // rolls back everything written so far, including earlier rows.
            conntt = conn.BeginTransaction();
            cmd.Transaction = conntt;
            string md5String;
            System.Security.Cryptography.MD5 md5Hash;
            byte[] data;
            System.Text.StringBuilder Str;
            int i;

            for (int rowIndex = 0; rowIndex < dataGridView1.Rows.Count; rowIndex++)
            {
                //保存成绩日志

                if (dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim() != CloneInfoTable.Rows[rowIndex]["JiChu"].ToString().Trim())
                {
                    // One timestamp string is used both as RiQi and inside the hash input, so the
                    // stored JiaoYan can be recomputed from KaoHao, ChengJi and RiQi.
                    string now = GetTimeString(DateTime.Now);
                    md5Hash = System.Security.Cryptography.MD5.Create();
                    // The MD5 input is KaoHao, then the new score, then the time string,
                    // concatenated and encoded with the system default code page; the 16 hash
                    // bytes are written as 32 lowercase hex characters.
                    data = md5Hash.ComputeHash(Encoding.Default.GetBytes(dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim() + dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim() + now));
                    Str = new System.Text.StringBuilder();
                    for (i = 0; i < data.Length; i++)
                    {
                        Str.Append(data[i].ToString("x2"));
                    }
                    md5String = Str.ToString();

                    // CaoZuo is 1 when the snapshot value was blank and 2 when an existing score
                    // was replaced; KeMu is 1 for JiChu, 2 for ZhuanYe and 3 for ShiCao.
                    if (CloneInfoTable.Rows[rowIndex]["JiChu"].ToString().Trim() == "")
                        SetCommand("insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?)", dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim(), 1, 1, dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim(), now, md5String);
                    else
                        SetCommand("insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?)", dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim(), 2, 1, dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim(), now, md5String);

                    // Runs inside the transaction, but it sits outside the try around the update
                    // below.
                    cmd.ExecuteNonQuery();
                }
                // Same logging as the JiChu block, for ZhuanYe with KeMu 2.
                if (dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim() != CloneInfoTable.Rows[rowIndex]["ZhuanYe"].ToString().Trim())
                {
                    string now = GetTimeString(DateTime.Now);
                    md5Hash = System.Security.Cryptography.MD5.Create();
                    data = md5Hash.ComputeHash(Encoding.Default.GetBytes(dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim() + dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim() + now));
                    Str = new System.Text.StringBuilder();
                    for (i = 0; i < data.Length; i++)
                    {
                        Str.Append(data[i].ToString("x2"));
                    }
                    md5String = Str.ToString();
                    if (CloneInfoTable.Rows[rowIndex]["ZhuanYe"].ToString().Trim() == "")
                        SetCommand("insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?)", dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim(), 1, 2, dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim(), now, md5String);
                    else
                        SetCommand("insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?)", dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim(), 2, 2, dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim(), now, md5String); 
                    
                    cmd.ExecuteNonQuery();
                }
                // Same logging again for ShiCao, with KeMu 3.
                if (dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim() != CloneInfoTable.Rows[rowIndex]["ShiCao"].ToString().Trim())
                {
                    string now = GetTimeString(DateTime.Now);
                    md5Hash = System.Security.Cryptography.MD5.Create();
                    data = md5Hash.ComputeHash(Encoding.Default.GetBytes(dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim() + dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim() + now));
                    Str = new System.Text.StringBuilder();
                    for (i = 0; i < data.Length; i++)
                    {
                        Str.Append(data[i].ToString("x2"));
                    }
                    md5String = Str.ToString();
                    if (CloneInfoTable.Rows[rowIndex]["ShiCao"].ToString().Trim() == "")
                        SetCommand("insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?)", dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim(), 1, 3, dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim(), now, md5String);
                    else
                        SetCommand("insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?)", dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim(), 2, 3, dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim(), now, md5String); 

                    cmd.ExecuteNonQuery();
                }

                //保存成绩

                double hj;
                // HeJi is 0 when any of the three scores is blank, is "有效", or starts with "*" or
                // "/"; otherwise it is their sum, for example 80 + 75.5 + 60 = 215.5. The blank
                // test has to come first, because Substring(0, 1) on an empty string would throw.
                if (dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim() == "" || dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim() == "" || dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim() == "")
                    hj = 0;
                else if (dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim() == "有效" || dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim() == "有效" || dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim() == "有效")
                    hj = 0;
                else if (dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim().Substring(0, 1) == "*" ||
                    dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim().Substring(0, 1) == "/" ||
                    dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim().Substring(0, 1) == "*" ||
                    dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim().Substring(0, 1) == "/" ||
                    dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim().Substring(0, 1) == "*" ||
                    dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim().Substring(0, 1) == "/")
                    hj = 0;
                else
                    hj = Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim()) +
                        Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim()) +
                        Convert.ToDouble(dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim());  
                // The update is keyed only on KaoHao, and the scores are stored as the trimmed
                // text the user entered, including markers such as "/" or "*60".
                SetCommand("update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=?,KaoChangJiLu=? where KaoHao=?", dataGridView1.Rows[rowIndex].Cells["JiChu"].Value.ToString().Trim(), dataGridView1.Rows[rowIndex].Cells["ZhuanYe"].Value.ToString().Trim(), dataGridView1.Rows[rowIndex].Cells["ShiCao"].Value.ToString().Trim(), hj, dataGridView1.Rows[rowIndex].Cells["KaoChangJiLu"].Value.ToString().Trim(), dataGridView1.Rows[rowIndex].Cells["KaoHao"].Value.ToString().Trim());

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    // On any update failure the whole transaction is undone and the method
                    // returns, leaving isEdit and the snapshot unchanged so a retry compares
                    // against the same baseline.
                    conntt.Rollback();
                    MessageBox.Show(ee.Message);
                    return;
                }
                // The computed total is written into the grid only after that row's update
                // succeeds.
                dataGridView1.Rows[rowIndex].Cells["HeJi"].Value = hj;
            }
            conntt.Commit();
            isEdit = false;
            // Refreshing the snapshot after the commit means a second save without new edits
            // writes no log rows.
            CloneInfoTable = InfoTable.Copy();
            MessageBox.Show("保存成功");
        }

        /// <summary>
        /// Save-time validation for one score cell. It accepts empty text, anything starting with
        /// "/", exactly "**", "*" followed by a valid score, a plain valid score, or the literal
        /// "有效".
        /// </summary>
        private bool check(string value, int colIndex)
        {
            if (value.Length == 0)
                return true;
            if (value.Substring(0, 1) == "/")
                return true;
            // "**" is accepted before the "*" branch, because its remainder "*" would fail
            // CheckValue.
            if (value == "**")
                return true;
            else if (value.Substring(0, 1) == "*")
            {
                // A lone "*" leaves an empty remainder, which CheckValue rejects, so "*" by itself
                // fails; "*60" passes for a column limited to 100.
                if (CheckValue(value.Substring(1, value.Length - 1), colIndex))
                    return true;
            }
            else
            {
                if (CheckValue(value, colIndex))
                    return true;
                // Reached only when the text is not a valid number, so "有效" is the one non-numeric
                // word accepted.
                if (value == "有效")
                    return true;
            }
            return false;
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets up a preview of printDocument1 hosted in a PrintPreview form, with the page range
        /// limited to the pages that hold grid rows. Ye and rowNum are reset so the preview starts
        /// at the first page.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            Ye = 1;
            rowNum = 0;

            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocument1;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;

            // Integer division with 30 rows per page: 61 rows gives 60 / 30 + 1 = 3 pages, 30 rows
            // gives 1, and an empty grid still gives 1 because -1 / 30 truncates to 0.
            allYe = (dataGridView1.Rows.Count - 1) / 30 + 1;
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;

            try
            {
                PrintPreview p = new PrintPreview();
                ppc.Size = p.PreferredSize;
                ppc.AutoZoom = true;
                p.Controls.Add(ppc);
                // This form and its owner are hidden while the modal preview is open; the catch
                // below shows them again if building or showing the preview throws.
                Hide();
                Owner.Hide();
                p.ShowDialog(this);
            }
            catch
            {
                Show();
                Owner.Show();
                // Ends the print controller's job on failure, using a fresh event argument.
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        /// <summary>
        /// Draws one 30-row page of the grid as a table. Ye moves forward across calls, and
        /// HasMorePages tells the printing system whether to call again, so the order of calls
        /// matters: Ye must start at 1, as bPrint_Click sets it.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Printing.PrintDocument pd = (System.Drawing.Printing.PrintDocument)sender;
            // Skips up to FromPage when a later start page is chosen, for example from 1 to 3, so
            // the rows printed begin at row 60.
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // When the requested range is already past, nothing is drawn and the counters are
            // reset for the next print run.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily fontFamily = new FontFamily("Arial");
            FontFamily fmf = new FontFamily("黑体");
            Font font = new Font(fontFamily, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font h3 = new Font(fmf, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font bodyFont = new Font(fontFamily, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);

            // MarginBounds is in hundredths of an inch; dividing by 10 turns it into a number that
            // is then used as millimetres once PageUnit is set, so a 100 margin becomes 10 mm.
            int leftMargin = e.MarginBounds.Left / 10;
            int topMargin = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;

            Pen blackPen = new Pen(Color.Black, 0.1F);

            int headerLeft = leftMargin + 6;
            int headerTop = topMargin;

            // The table is 180 mm wide, starting 6 mm right of the left margin; the title strip is
            // 6 mm tall.
            Rectangle printArea = new Rectangle(headerLeft, headerTop, 180, 6);
            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("成绩校对表", this.cBiaoTi.Text, this.cKaoDian.Text, this.cKaoChang.Text), font, new SolidBrush(Color.Black), printArea, f);

            printArea.Height = 4;
            printArea.Offset(0, 8);
            f.Alignment = StringAlignment.Near;
            g.DrawString(string.Format(string.Format("编排标题:{0}    考点:{1}    考场:{2}", this.cBiaoTi.Text, this.cKaoDian.Text, this.cKaoChang.Text)), h3, new SolidBrush(Color.Black), printArea, f);
            f.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}",DateTime.Now)), h3, new SolidBrush(Color.Black), printArea, f);
            f.Alignment = StringAlignment.Center;

            // The line below the title and the header row is 12 mm below the top; the column
            // header row ends 12 mm lower, at headerTop + 12, where the body starts.
            headerTop += 12;
            g.DrawLine(blackPen, headerLeft, headerTop, headerLeft + 180, headerTop);

            int i = 1;

            int rowHeight = 8;

            printArea.Height = 10;
            printArea.Offset(0, 6);

            printArea.Width = 12;
            g.DrawString("序号", h3, new SolidBrush(Color.Black), printArea, f);

            printArea.Offset(12, 0);
            printArea.Width = 18;
            g.DrawString("姓名", h3, new SolidBrush(Color.Black), printArea, f);

            printArea.Offset(18, 0);
            printArea.Width = 35;
            g.DrawString("准考证号", h3, new SolidBrush(Color.Black), printArea, f);

            printArea.Offset(35, 0);
            printArea.Width = 23;
            g.DrawString("职业道德", h3, new SolidBrush(Color.Black), printArea, f);

            printArea.Offset(23, 0);
            g.DrawString("工勤技能岗位职业能力测试", h3, new SolidBrush(Color.Black), printArea, f);

            printArea.Offset(23, 0);
            g.DrawString("岗位操作技能考核", h3, new SolidBrush(Color.Black), printArea, f);

            printArea.Offset(23, 0);
            g.DrawString("合计", h3, new SolidBrush(Color.Black), printArea, f);

            printArea.Offset(23, 0);
            g.DrawString("考场记录", h3, new SolidBrush(Color.Black), printArea, f);

            g.DrawLine(blackPen, headerLeft, headerTop + 12, headerLeft + 180, headerTop + 12);

            // The column offsets 12 + 18 + 35 + 23 × 4 add up to 157, so this moves back to the
            // first column and down below the header.
            printArea.Offset(-157, 10);

            // Computing the first row from the page number lets each page draw on its own; page 3
            // starts at row index 60.
            rowNum = (Ye - 1) * 30;

            // Draws up to 30 rows, each 8 mm tall, with the row number i restarting at 1 on every
            // page.
            while (i <= 30 && rowNum < dataGridView1.Rows.Count)
            {
                printArea.Width = 12;
                printArea.Height = rowHeight;

                f.Alignment = StringAlignment.Center;
                g.DrawString(i.ToString(), bodyFont, new SolidBrush(Color.Black), printArea, f);

                printArea.Offset(12, 0);
                printArea.Width = 18;
                f.Alignment = StringAlignment.Center;
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), bodyFont, new SolidBrush(Color.Black), printArea, f);

                printArea.Offset(18, 0);
                printArea.Width = 35;
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells["KaoHao"].Value.ToString().Trim(), bodyFont, new SolidBrush(Color.Black), printArea, f);

                printArea.Offset(35, 0);
                printArea.Width = 23;
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells["JiChu"].Value.ToString().Trim(), bodyFont, new SolidBrush(Color.Black), printArea, f);

                printArea.Offset(23, 0);
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells["ZhuanYe"].Value.ToString().Trim(), bodyFont, new SolidBrush(Color.Black), printArea, f);

                printArea.Offset(23, 0);
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells["ShiCao"].Value.ToString().Trim(), bodyFont, new SolidBrush(Color.Black), printArea, f);

                printArea.Offset(23, 0);
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells["HeJi"].Value.ToString().Trim(), bodyFont, new SolidBrush(Color.Black), printArea, f);

                printArea.Offset(23, 0);
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells["KaoChangJiLu"].Value.ToString().Trim(), bodyFont, new SolidBrush(Color.Black), printArea, f);

                // The line under row i sits at headerTop + 12 + i × 8, so after row 30 it is 240
                // mm below the header.
                g.DrawLine(blackPen, headerLeft, headerTop + 12 + i * rowHeight, headerLeft + 180, headerTop + 12 + i * rowHeight);
                printArea.Offset(-157, rowHeight);
                rowNum++;
                i++;
            }
            // The loop leaves i one past the last drawn row; after this decrement i is the number
            // of rows on the page, and the vertical lines stop at the last row.
            i--;
            // Vertical rules at 0, 12, 30, 65, 88, 111, 134, 157 and 180 mm match the column
            // widths used for the text.
            g.DrawLine(blackPen, headerLeft, headerTop, headerLeft, headerTop + 12 + i * rowHeight);
            g.DrawLine(blackPen, headerLeft + 12, headerTop, headerLeft + 12, headerTop + 12 + i * rowHeight);
            g.DrawLine(blackPen, headerLeft + 30, headerTop, headerLeft + 30, headerTop + 12 + i * rowHeight);
            g.DrawLine(blackPen, headerLeft + 65, headerTop, headerLeft + 65, headerTop + 12 + i * rowHeight);
            g.DrawLine(blackPen, headerLeft + 88, headerTop, headerLeft + 88, headerTop + 12 + i * rowHeight);
            g.DrawLine(blackPen, headerLeft + 111, headerTop, headerLeft + 111, headerTop + 12 + i * rowHeight);
            g.DrawLine(blackPen, headerLeft + 134, headerTop, headerLeft + 134, headerTop + 12 + i * rowHeight);
            g.DrawLine(blackPen, headerLeft + 157, headerTop, headerLeft + 157, headerTop + 12 + i * rowHeight);
            g.DrawLine(blackPen, headerLeft + 180, headerTop, headerLeft + 180, headerTop + 12 + i * rowHeight);

            printArea.Width = 180;
            printArea.Height = 12;
            // Moves the footer down by the rows not drawn, so the page label sits in the same
            // place on a short last page; 12 rows leaves 18 × 8 = 144 mm to skip.
            printArea.Offset(0, (30 - i) * rowHeight);

            g.DrawString(string.Format("第{0}页，共{1}页", Ye,allYe), bodyFont, new SolidBrush(Color.Black), printArea, f);

            // Asks for another page until ToPage is passed, then resets Ye and rowNum so a later
            // print or re-render of the preview starts again from page 1.
            Ye++;
            if (Ye <= pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
                return;
            }
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }

        /// <summary>
        /// With unsaved edits, closing goes ahead only on Yes; any other answer cancels the close
        /// and leaves the flag set.
        /// </summary>
        private void InputResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isEdit)
            {
                if (MessageBox.Show("成绩没有保存，确认是否要退出?", "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                else
                    isEdit = false;
            }
        }

        /// <summary>
        /// Warns once about unsaved edits before the list opens and clears the flag, so later
        /// drop-downs and closing do not warn again. Picking a new item reloads InfoTable and drops
        /// the edits.
        /// </summary>
        private void cBiaoTi_DropDown(object sender, EventArgs e)
        {
            if (isEdit)
            {
                MessageBox.Show("成绩没有保存，请确认?");
                isEdit = false;
            }
        }

        private void cKaoDian_DropDown(object sender, EventArgs e)
        {
            if (isEdit)
            {
                MessageBox.Show("成绩没有保存，请确认?");
                isEdit = false;
            }
        }

        private void cKaoChang_DropDown(object sender, EventArgs e)
        {
            if (isEdit)
            {
                MessageBox.Show("成绩没有保存，请确认?");
                isEdit = false;
            }
        }

        /// <summary>
        /// Decides for each cell whether it may be typed into: only an empty cell in column 4
        /// (ShiCao) or column 6 (KaoChangJiLu) becomes writable, and every other cell is locked,
        /// including one that already holds a value.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            curCellValue = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
            if (curCellValue == "")
            {
                // Filled cells stay locked, so changing an existing value goes through
                // bEdit_Click.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 6)
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                    return;
                }
            }
            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
        }

        /// <summary>
        /// Edits the current cell through an EditResult dialog: its first text box shows the
        /// current value, and on a Yes result the second text box's text is written into InfoTable
        /// at the same row and column index.
        /// </summary>
        private void bEdit_Click(object sender, EventArgs e)
        {
            EditResult er = new EditResult();
            // Reads InfoTable by the grid's row and column indices, which match only while the
            // grid keeps the table's row order and column order.
            er.textBox1.Text = InfoTable.Rows[dataGridView1.CurrentCell.RowIndex][dataGridView1.CurrentCell.ColumnIndex].ToString().Trim();
            if (er.ShowDialog() == DialogResult.Yes)
            {
                InfoTable.Rows[dataGridView1.CurrentCell.RowIndex][dataGridView1.CurrentCell.ColumnIndex] = er.textBox2.Text;
            }
        }

        /// <summary>
        /// Builds a "yyyy-MM-dd HH:mm:ss" string with each part padded to two digits, so month 3
        /// becomes "03" and hour 9 becomes "09"; this exact text is both stored as RiQi and hashed
        /// into JiaoYan.
        /// </summary>
        private string GetTimeString(DateTime now)
        {
            string nw = string.Empty;
            nw += now.Year.ToString();
            nw += "-";
            if (now.Month < 10)
            {
                nw += "0" + now.Month.ToString();
            }
            else
            {
                nw += now.Month.ToString();
            }
            nw += "-";
            if (now.Day < 10)
            {
                nw += "0" + now.Day.ToString();
            }
            else
            {
                nw += now.Day.ToString();
            }
            nw += " ";
            if (now.Hour < 10)
            {
                nw += "0" + now.Hour.ToString();
            }
            else
            {
                nw += now.Hour.ToString();
            }
            nw += ":";
            if (now.Minute < 10)
            {
                nw += "0" + now.Minute.ToString();
            }
            else
            {
                nw += now.Minute.ToString();
            }
            nw += ":";
            if (now.Second < 10)
            {
                nw += "0" + now.Second.ToString();
            }
            else
            {
                nw += now.Second.ToString();
            }
            return nw;
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

   }
}
