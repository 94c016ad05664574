/*
 * Builds a score-distribution table for one application grade and a workplace code prefix, shows
 * it in a grid, and prints it in pages of 30 rows. On load, the form borrows the owner MainForm's
 * OleDb connection and embeds a GetInfoWorkplace form that supplies the prefix and workplace name.
 * It also loads the grade list and defines the result columns, so Load must run before statistics
 * or printing. The statistic button does one of two things: it counts one score field per paper
 * type, or it counts two score fields across all matching candidates. Either way it appends rows
 * to a shared table bound to the grid. Printing reads the grid rows back, and the Ye and rowNum
 * fields carry the page position between PrintPage calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.OleDb;

namespace gongkao2008
{
    public class PrintResultPersonNum : Form
    {
        /// <summary>
        /// Set from Owner on load; it supplies the connection and the year printed in the title, so
        /// the form must be shown with a MainForm owner or the load step fails on the null cast
        /// result.
        /// </summary>
        private MainForm mf;
        System.Data.OleDb.OleDbConnection conn;
        /// <summary>
        /// One adapter and one command are reused by every query; each query clears the parameters
        /// and replaces CommandText before filling, so two queries cannot be in progress at once.
        /// </summary>
        OleDbDataAdapter da = new OleDbDataAdapter();
        OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Grade rows bound to cApplyGrade; SelectedIndex is used directly as a row index into this
        /// table, which matches because the combo's data source is this table in the same order.
        /// </summary>
        DataTable gradeTable = new DataTable();
        /// <summary>
        /// Hosted selector whose PreCode becomes the AllCode LIKE prefix and whose Workplace is
        /// printed in the page header.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        /// <summary>
        /// Result rows for the grid and the printout; it is created once and rows are only ever
        /// added, so each statistic run appends to the rows left by earlier runs.
        /// </summary>
        DataTable resultPersonNumTable = new DataTable();
        /// <summary>
        /// Ye is the 1-based page about to be drawn and rowNum the grid index of the next row; both
        /// are set to 1 and 0 before a preview and again after the last page.
        /// </summary>
        int Ye;
        int rowNum;
        /// <summary>
        /// Page count computed when printing starts; used for the printer page range and the page
        /// footer.
        /// </summary>
        int allYe;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cApplyGrade;
        public System.Windows.Forms.FlowLayoutPanel GetWorkplacePanel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button bStatistic;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;

        public PrintResultPersonNum()
        {
            InitializeComponent();
        }
        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PrintResultPersonNum_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            conn = mf.conn;
            // TopLevel false lets the GetInfoWorkplace form sit as a child control inside the
            // panel; it is given the same connection before it is shown.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();

            cmd.Connection = conn;
            da.SelectCommand = cmd;
            // Ordering by GradeCode fixes the combo order and therefore which grade row each
            // SelectedIndex refers to.
            cmd.CommandText = "select * from Grade order by GradeCode";
            da.Fill(gradeTable);
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";
            // Result schema: counts are Int32, each matching 'p' column holds a ratio already
            // formatted as text, and pingjunfen holds the mean as Double; the statistic methods
            // and the print code address these columns by name.
            DataColumn dcGongZhong = new DataColumn();
            dcGongZhong.ColumnName = "GongZhong";
            dcGongZhong.DataType = Type.GetType("System.String");
            resultPersonNumTable.Columns.Add(dcGongZhong);
            DataColumn dcJiBie = new DataColumn();
            dcJiBie.ColumnName = "JiBie";
            dcJiBie.DataType = Type.GetType("System.String");
            resultPersonNumTable.Columns.Add(dcJiBie);
            DataColumn dcRenShu = new DataColumn();
            dcRenShu.ColumnName = "RenShu";
            dcRenShu.DataType = Type.GetType("System.Int32");
            resultPersonNumTable.Columns.Add(dcRenShu);
            DataColumn dcQuekao = new DataColumn();
            dcQuekao.ColumnName = "qkwj";
            dcQuekao.DataType = Type.GetType("System.Int32");
            resultPersonNumTable.Columns.Add(dcQuekao);
            DataColumn dc0_30 = new DataColumn();
            dc0_30.ColumnName = "area0_30";
            dc0_30.DataType = Type.GetType("System.Int32");
            resultPersonNumTable.Columns.Add(dc0_30);
            DataColumn dc0_30p = new DataColumn();
            dc0_30p.ColumnName = "area0_30p";
            dc0_30p.DataType = Type.GetType("System.String");
            resultPersonNumTable.Columns.Add(dc0_30p);
            DataColumn dc30_45 = new DataColumn();
            dc30_45.ColumnName = "area30_45";
            dc30_45.DataType = Type.GetType("System.Int32");
            resultPersonNumTable.Columns.Add(dc30_45);
            DataColumn dc30_45p = new DataColumn();
            dc30_45p.ColumnName = "area30_45p";
            dc30_45p.DataType = Type.GetType("System.String");
            resultPersonNumTable.Columns.Add(dc30_45p);
            DataColumn dc45_60 = new DataColumn();
            dc45_60.ColumnName = "area45_60";
            dc45_60.DataType = Type.GetType("System.Int32");
            resultPersonNumTable.Columns.Add(dc45_60);
            DataColumn dc45_60p = new DataColumn();
            dc45_60p.ColumnName = "area45_60p";
            dc45_60p.DataType = Type.GetType("System.String");
            resultPersonNumTable.Columns.Add(dc45_60p);
            DataColumn dc60_80 = new DataColumn();
            dc60_80.ColumnName = "area60_80";
            dc60_80.DataType = Type.GetType("System.Int32");
            resultPersonNumTable.Columns.Add(dc60_80);
            DataColumn dc60_80p = new DataColumn();
            dc60_80p.ColumnName = "area60_80p";
            dc60_80p.DataType = Type.GetType("System.String");
            resultPersonNumTable.Columns.Add(dc60_80p);
            DataColumn dc80_100 = new DataColumn();
            dc80_100.ColumnName = "area80_100";
            dc80_100.DataType = Type.GetType("System.Int32");
            resultPersonNumTable.Columns.Add(dc80_100);
            DataColumn dc80_100p = new DataColumn();
            dc80_100p.ColumnName = "area80_100p";
            dc80_100p.DataType = Type.GetType("System.String");
            resultPersonNumTable.Columns.Add(dc80_100p);
            DataColumn dcpj = new DataColumn();
            dcpj.ColumnName = "pingjunfen";
            dcpj.DataType = Type.GetType("System.Double");
            resultPersonNumTable.Columns.Add(dcpj);
        }

        /// <summary>
        /// Per-paper-type statistics on the ShiCao field for the selected grade. It first collects
        /// the distinct BaoKaoGZCode values that have a matching PaperUnify row under the workplace
        /// prefix, then queries the candidates of each type and adds one result row per type. The
        /// grade code is written into the SQL text through Convert.ToByte, which throws if
        /// GradeCode lies outside 0–255; the prefix is passed as a parameter.
        /// </summary>
        private void bStatisticzy()
        {
            cmd.Parameters.Clear();
            cmd.CommandText = string.Format("select distinct BaoKaoGZCode from Information,PaperUnify where AllCode like ? and BaoKaoJBCode={0} and BaoKaoGZCode=PaperCode and Information.ExamNoCode=PaperUnify.ExamNoCode", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));
            // OleDb binds '?' placeholders by position, so parameters must be added in the order
            // the placeholders appear; the name is not used for matching. A prefix of AB gives the
            // pattern AB%.
            cmd.Parameters.AddWithValue("@AllCode", MyMenu.PreCode + "%");
            DataTable gzTable = new DataTable();
            da.Fill(gzTable);
            foreach (DataRow gzRow in gzTable.Rows)
            {
                cmd.Parameters.Clear();
                // Same join narrowed to one paper type; the second placeholder is bound to the
                // current type code, added after @AllCode to keep the positional order.
                cmd.CommandText = string.Format("select * from Information,PaperUnify where AllCode like ? and BaoKaoJBCode={0} and BaoKaoGZCode=PaperCode and BaoKaoGZCode=? and Information.ExamNoCode=PaperUnify.ExamNoCode", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));
                cmd.Parameters.AddWithValue("@AllCode", MyMenu.PreCode + "%");
                cmd.Parameters.AddWithValue("@BaoKaoGZCode", gzRow["BaoKaoGZCode"]);
                cmd.CommandText += " order by BaoKaoGZCode,BaoKaoJBCode";
                DataTable personTable = new DataTable();
                da.Fill(personTable);
                DataRow resultPersonNumRow = resultPersonNumTable.NewRow();
                resultPersonNumRow["JiBie"] = cApplyGrade.Text;

                int sum = 0;
                int queKao = 0;
                int num0_30 = 0;
                int num30_45 = 0;
                int num45_60 = 0;
                int num60_80 = 0;
                int num80_100 = 0;

                double fenshu = 0;

                foreach (DataRow personRow in personTable.Rows)
                {
                    // The paper name is copied from every candidate row, so the last row's value
                    // remains; a type with no rows leaves GongZhong as DBNull.
                    resultPersonNumRow["GongZhong"] = personRow["PaperName"];
                    sum++;
                    if (personRow["ShiCao"].ToString().Trim() == "" || personRow["ShiCao"].ToString().Trim()[0] == '/' || personRow["ShiCao"].ToString().Trim()[0] == '*')
                    {
                        queKao++;
                    }
                    else
                    {
                        // Bucket edges are 30, 40, 60 and 80, and 0.001 is added before each test.
                        // For example, 29.9995 becomes 30.0005, which is not below 30, so it lands
                        // in area30_45, while 29.99 stays in area0_30.
                        if (Convert.ToDouble(personRow["ShiCao"]) + 0.001 < 30)
                        {
                            num0_30++;
                        }
                        else if (Convert.ToDouble(personRow["ShiCao"]) + 0.001 < 40)
                        {
                            num30_45++;
                        }
                        else if (Convert.ToDouble(personRow["ShiCao"]) + 0.001 < 60)
                        {
                            num45_60++;
                        }
                        else if (Convert.ToDouble(personRow["ShiCao"]) + 0.001 < 80)
                        {
                            num60_80++;
                        }
                        else
                        {
                            num80_100++;
                        }
                        fenshu += Convert.ToDouble(personRow["ShiCao"]);
                    }
                }
                // Ratios divide by present candidates, not all candidates. With 10 rows, 2 absent
                // and 3 in 60–80, person_num is 8 and area60_80p is "0.3750"; the ratios are
                // fractions, not percentages.
                int person_num = sum - queKao;
                resultPersonNumRow["RenShu"] = sum;
                resultPersonNumRow["qkwj"] = queKao;
                // When every candidate is absent, or there are none, all counts, ratios and the
                // mean are written as zero instead of dividing by zero.
                if (person_num == 0)
                {
                    resultPersonNumRow["area0_30"] = 0;
                    resultPersonNumRow["area0_30p"] = 0;
                    resultPersonNumRow["area30_45"] = 0;
                    resultPersonNumRow["area30_45p"] = 0;
                    resultPersonNumRow["area45_60"] = 0;
                    resultPersonNumRow["area45_60p"] = 0;
                    resultPersonNumRow["area60_80"] = 0;
                    resultPersonNumRow["area60_80p"] = 0;
                    resultPersonNumRow["area80_100"] = 0;
                    resultPersonNumRow["area80_100p"] = 0;
                    resultPersonNumRow["pingjunfen"] = 0;
                }
                else
                {
                    resultPersonNumRow["area0_30"] = num0_30;
                    resultPersonNumRow["area0_30p"] = ((Double)num0_30 / (Double)person_num).ToString("f4");
                    resultPersonNumRow["area30_45"] = num30_45;
                    resultPersonNumRow["area30_45p"] = ((Double)num30_45 / (Double)person_num).ToString("f4");
                    resultPersonNumRow["area45_60"] = num45_60;
                    resultPersonNumRow["area45_60p"] = ((Double)num45_60 / (Double)person_num).ToString("f4");
                    resultPersonNumRow["area60_80"] = num60_80;
                    resultPersonNumRow["area60_80p"] = ((Double)num60_80 / (Double)person_num).ToString("f4");
                    resultPersonNumRow["area80_100"] = num80_100;
                    resultPersonNumRow["area80_100p"] = ((Double)num80_100 / (Double)person_num).ToString("f4");                    
                    resultPersonNumRow["pingjunfen"] = fenshu / person_num;
                }
                resultPersonNumTable.Rows.Add(resultPersonNumRow);
            }
            // Rebinding the same table refreshes the grid with all of its rows, including those
            // from earlier runs.
            dataGridView1.DataSource = resultPersonNumTable;
        }
        /// <summary>
        /// Runs the selected statistic. radioButton2 delegates to per-type counting, and
        /// radioButton1 counts JiChu and ZhuanYe over all matching candidates into two rows. With
        /// neither checked, nothing is computed. The button is disabled during the work and
        /// re-enabled on each return path below.
        /// </summary>
        private void bStatistic_Click(object sender, EventArgs e)
        {
            // Stops when the combo shows no grade, since every query below filters on the chosen
            // grade.
            if (cApplyGrade.Text == "") return;
            bStatistic.Enabled=false;
            if (radioButton2.Checked)
            {
                bStatisticzy();
                bStatistic.Enabled = true;
                return;
            }
            else if (radioButton1.Checked)
            {
                cmd.Parameters.Clear();
                // The grade text decides the filter: "所有级别" drops the grade filter, "等级" filters
                // on ExamNoCode=1 instead, and any other entry filters on its GradeCode. These
                // texts must match the GradeName values exactly to be recognised.
                if (cApplyGrade.Text == "所有级别")
                {
                    cmd.CommandText = "select * from Information where AllCode like ?";
                }
                else if (cApplyGrade.Text == "等级")
                {
                    cmd.CommandText = "select * from Information where AllCode like ? and ExamNoCode=1";
                }
                else
                {
                    cmd.CommandText = string.Format("select * from Information where AllCode like ? and BaoKaoJBCode={0}", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));
                }
                // Each of the three query texts has exactly one placeholder, so a single parameter
                // is added after the text is chosen.
                cmd.Parameters.AddWithValue("@AllCode", MyMenu.PreCode + "%");
            }
            else
            {
                bStatistic.Enabled = true;
                return;
            }
            // The ordering clause is appended to whichever query text was chosen above.
            cmd.CommandText += " order by BaoKaoGZCode,BaoKaoJBCode";
            DataTable personTable = new DataTable();
            da.Fill(personTable);
            DataRow resultPersonNumRow = resultPersonNumTable.NewRow();
            // Two rows are prepared: resultPersonNumRow for the JiChu field, labelled 职业道德, and
            // RenZhiRow for the ZhuanYe field, labelled 职业能力.
            resultPersonNumRow["GongZhong"] = "职业道德";
            resultPersonNumRow["JiBie"] = cApplyGrade.Text;
            DataRow RenZhiRow = resultPersonNumTable.NewRow();
            RenZhiRow["GongZhong"] = "职业能力";
            RenZhiRow["JiBie"] = cApplyGrade.Text;

            int sum = 0;
            int queKao = 0;
            int num0_30 = 0;
            int num30_45 = 0;
            int num45_60 = 0;
            int num60_80 = 0;
            int num80_100 = 0;
            int queKaoRenZhi = 0;
            int num0_30RenZhi = 0;
            int num30_45RenZhi = 0;
            int num45_60RenZhi = 0;
            int num60_80RenZhi = 0;
            int num80_100RenZhi = 0;
            double fenshu=0;
            double fenshuRenZhi = 0;
            int person_num = 0;
            // Each candidate is counted once in sum but scored independently for both fields, so
            // someone absent in one field can still fall into a bucket of the other.
            foreach (DataRow personRow in personTable.Rows)
            {
                sum++;
                if (personRow["JiChu"].ToString().Trim() == "" || personRow["JiChu"].ToString().Trim()[0] == '/' || personRow["JiChu"].ToString().Trim()[0] == '*')
                {
                    queKao++;
                }
                else
                {
                    // Same absent markers, bucket edges and 0.001 offset as in the per-type
                    // method.
                    if (Convert.ToDouble(personRow["JiChu"]) + 0.001 < 30)
                    {
                        num0_30++;
                    }
                    else if (Convert.ToDouble(personRow["JiChu"]) + 0.001 < 40)
                    {
                        num30_45++;
                    }
                    else if (Convert.ToDouble(personRow["JiChu"]) + 0.001 < 60)
                    {
                        num45_60++;
                    }
                    else if (Convert.ToDouble(personRow["JiChu"]) + 0.001 < 80)
                    {
                        num60_80++;
                    }
                    else
                    {
                        num80_100++;
                    }
                    fenshu += Convert.ToDouble(personRow["JiChu"]);
                }
                if (personRow["ZhuanYe"].ToString().Trim() == "" || personRow["ZhuanYe"].ToString().Trim()[0] == '/' || personRow["ZhuanYe"].ToString().Trim()[0] == '*')
                {
                    queKaoRenZhi++;
                }
                else
                {
                    if (Convert.ToDouble(personRow["ZhuanYe"]) + 0.001 < 30)
                    {
                        num0_30RenZhi++;
                    }
                    else if (Convert.ToDouble(personRow["ZhuanYe"]) + 0.001 < 40)
                    {
                        num30_45RenZhi++;
                    }
                    else if (Convert.ToDouble(personRow["ZhuanYe"]) + 0.001 < 60)
                    {
                        num45_60RenZhi++;
                    }
                    else if (Convert.ToDouble(personRow["ZhuanYe"]) + 0.001 < 80)
                    {
                        num60_80RenZhi++;
                    }
                    else
                    {
                        num80_100RenZhi++;
                    }
                    fenshuRenZhi += Convert.ToDouble(personRow["ZhuanYe"]);
                }

            }
            // With no matching candidates, the method returns before any row is added, leaving the
            // grid as it was.
            if (sum == 0)
            {
                bStatistic.Enabled = true;
                return;
            }

            // Each row uses its own present count as the denominator, so person_num is recomputed
            // from queKaoRenZhi before the second row; RenShu is the same total on both rows.
            person_num = sum - queKao;
            resultPersonNumRow["RenShu"] = sum;
            resultPersonNumRow["qkwj"] = queKao;
            resultPersonNumRow["area0_30"] = num0_30;
            resultPersonNumRow["area0_30p"] = ((Double)num0_30 / (Double)person_num).ToString("f4");
            resultPersonNumRow["area30_45"] = num30_45;
            resultPersonNumRow["area30_45p"] = ((Double)num30_45 / (Double)person_num).ToString("f4");
            resultPersonNumRow["area45_60"] = num45_60;
            resultPersonNumRow["area45_60p"] = ((Double)num45_60 / (Double)person_num).ToString("f4");
            resultPersonNumRow["area60_80"] = num60_80;
            resultPersonNumRow["area60_80p"] = ((Double)num60_80 / (Double)person_num).ToString("f4");
            resultPersonNumRow["area80_100"] = num80_100;
            resultPersonNumRow["area80_100p"] = ((Double)num80_100 / (Double)person_num).ToString("f4");
            resultPersonNumRow["pingjunfen"] = fenshu / person_num;
            person_num = sum - queKaoRenZhi;

            RenZhiRow["RenShu"] = sum;
            RenZhiRow["qkwj"] = queKaoRenZhi;
            RenZhiRow["area0_30"] = num0_30RenZhi;
            RenZhiRow["area0_30p"] = ((Double)num0_30RenZhi / (Double)person_num).ToString("f4");
            RenZhiRow["area30_45"] = num30_45RenZhi;
            RenZhiRow["area30_45p"] = ((Double)num30_45RenZhi / (Double)person_num).ToString("f4");
            RenZhiRow["area45_60"] = num45_60RenZhi;
            RenZhiRow["area45_60p"] = ((Double)num45_60RenZhi / (Double)person_num).ToString("f4");
            RenZhiRow["area60_80"] = num60_80RenZhi;
            RenZhiRow["area60_80p"] = ((Double)num60_80RenZhi / (Double)person_num).ToString("f4");
            RenZhiRow["area80_100"] = num80_100RenZhi;
            RenZhiRow["area80_100p"] = ((Double)num80_100RenZhi / (Double)person_num).ToString("f4");
            RenZhiRow["pingjunfen"] = fenshuRenZhi / person_num;

            // Both rows are appended together, only after all of their values are set.
            resultPersonNumTable.Rows.Add(resultPersonNumRow);
            resultPersonNumTable.Rows.Add(RenZhiRow);
            dataGridView1.DataSource = resultPersonNumTable;
            bStatistic.Enabled = true;
        }

        /// <summary>
        /// Prepares the page range and shows a modal preview; the pages themselves are drawn by
        /// printDocument1_PrintPage, which relies on Ye and rowNum being reset here.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl PrintPreview = new System.Windows.Forms.PrintPreviewControl();
            PrintPreview.Document = printDocument1;
            PrintPreview.Zoom = 0.1;
            PrintPreview.Name = "PrintPreview";
            PrintPreview.Location = new System.Drawing.Point(0, 40);
            PrintPreview.StartPage = 0;
            // 30 rows fit on a page, and the grid disallows user-added rows, so Rows.Count is the
            // data row count. 61 rows give (61-1)/30+1 = 3 pages and 30 rows give 1; with no rows,
            // (0-1)/30 is 0 under integer division, giving 1 page.
            allYe = (dataGridView1.Rows.Count - 1) / 30 + 1;
            // PrintPage reads FromPage and ToPage to decide which pages to draw and when to stop.
            PrintPreview.Document.PrinterSettings.MinimumPage = 1;
            PrintPreview.Document.PrinterSettings.MaximumPage = allYe;
            PrintPreview.Document.PrinterSettings.FromPage = 1;
            PrintPreview.Document.PrinterSettings.ToPage = allYe;
            try
            {
                gongkao2008.PrintPreview myPrintPreviewDialog = new gongkao2008.PrintPreview();
                PrintPreview.Size = myPrintPreviewDialog.PreferredSize;
                PrintPreview.AutoZoom = true;
                myPrintPreviewDialog.Controls.Add(PrintPreview);
                // Both this form and its owner are hidden while the modal preview is open.
                this.Hide();
                Owner.Hide();
                myPrintPreviewDialog.ShowDialog(this);
            }
            catch
            {
                // On any exception, the hidden forms are shown again and the print controller is
                // told the job has ended.
                this.Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        /// <summary>
        /// Draws one page per call: the title, workplace and date, a header row, up to 30 grid rows
        /// with rules under each, the vertical column lines, and a page footer. It then advances Ye
        /// and sets HasMorePages. Only the count columns are printed; ratios, mean, grade and
        /// absent counts appear only on screen.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument pd=(PrintDocument)sender;
            // Skips forward to FromPage so a range that starts later begins with the matching
            // rows.
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past the requested range: ends the job and resets the state so the next preview
            // starts from page 1.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily arial = new FontFamily("Arial");
            FontFamily black = new FontFamily("黑体");
            Font mainTitleFont = new Font(arial, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font titleFont = new Font(black, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font contextFont = new Font(arial, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int leftMargin, topMargin, Xpos, Ypos;
            Pen blackPen = new Pen(Color.Black, 0.1f);

            // MarginBounds are in hundredths of an inch; dividing by 10 gives the numbers used as
            // millimetre coordinates once PageUnit is switched below.
            leftMargin = e.MarginBounds.Left/10;
            topMargin = e.MarginBounds.Top/10;
            g.PageUnit = GraphicsUnit.Millimeter;

/////////主标题/////////////////////
            Xpos = leftMargin + 6;
            Ypos = topMargin;
            // The table is 170 wide: 20 for the index, 50 for paper type, 20 for the total and
            // five 16-wide bucket columns (20+50+20+80 = 170).
            Rectangle rect = new Rectangle(Xpos,Ypos, 170, 6);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = System.Drawing.StringAlignment.Center;
            g.DrawString(string.Format("{0}年度河南省机关事业单位技术工人成绩统计表", mf.year), mainTitleFont, new SolidBrush(Color.Black), rect, format);
            rect.Height = 4;
            // The workplace (left aligned) and the print date (right aligned) share one 4-high
            // band, 8 below the title.
            rect.Offset(0, 8);
            format.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("报名单位：{0}", MyMenu.Workplace), titleFont, new SolidBrush(Color.Black), rect, format);
            format.Alignment = StringAlignment.Far;

            g.DrawString(String.Format(String.Format("打印日期:{0}", DateTime.Now)), titleFont, new SolidBrush(Color.Black), rect, format);
  
            format.Alignment = StringAlignment.Center;

            // Ypos now marks the top rule of the table, 12 below the top margin; every vertical
            // line starts here.
            Ypos += 12;
            g.DrawLine(blackPen, Xpos, Ypos, Xpos + 170, Ypos);
            ////////写表头

            int row=1;
            // Each row is rowInterval high, so the rule under row n sits at Ypos + 12 + n*8.
            int rowInterval = 8;
            rect.Height = 10;
            rect.Offset(0, 6);
            rect.Width = 20;
            g.DrawString("序号", titleFont, new SolidBrush(Color.Black), rect, format);
            rect.Offset(20, 0);
            rect.Width = 50;
            g.DrawString("申报工种", titleFont, new SolidBrush(Color.Black), rect, format);
            rect.Offset(50, 0);
            rect.Width = 20;
            g.DrawString("合计", titleFont, new SolidBrush(Color.Black), rect, format);
            rect.Offset(20, 0);
            rect.Width = 16;
            g.DrawString("0-30", titleFont, new SolidBrush(Color.Black), rect, format);
            rect.Offset(16, 0);
            g.DrawString("30-40", titleFont, new SolidBrush(Color.Black), rect, format);
            rect.Offset(16, 0);
            g.DrawString("40-60", titleFont, new SolidBrush(Color.Black), rect, format);
            rect.Offset(16, 0);
            g.DrawString("60-80", titleFont, new SolidBrush(Color.Black), rect, format);
            rect.Offset(16, 0);
            g.DrawString("80-100", titleFont, new SolidBrush(Color.Black), rect, format);
            // Rule under the header band, which spans Ypos+2 to Ypos+12.
            g.DrawLine(blackPen, Xpos, Ypos + 12, Xpos + 170, Ypos + 12);
            // Moving back 154 (20+50+20+16*4) returns to the left edge, and moving down 10 reaches
            // the first data row.
            rect.Offset(-154, 10);
            // First grid row for this page; for example, page 2 starts at index 30.
            rowNum=(Ye-1)*30;
            // Stops after 30 rows or at the end of the grid, whichever comes first; the printed
            // index is rowNum+1, so numbering continues across pages.
            for (; row < 31 && rowNum<dataGridView1.Rows.Count; row++)
            {
                rect.Width = 20;
                rect.Height = 8;
                g.DrawString((rowNum+1).ToString(), contextFont, new SolidBrush(Color.Black), rect, format);
                rect.Offset(20, 0);
                rect.Width = 50;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["gongzhong"].Value.ToString().Trim(), contextFont, new SolidBrush(Color.Black), rect, format);
                rect.Offset(50, 0);
                rect.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["RenShu"].Value.ToString().Trim(), contextFont, new SolidBrush(Color.Black), rect, format);
                rect.Offset(20, 0);
                rect.Width = 16;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["area0_30"].Value.ToString().Trim(), contextFont, new SolidBrush(Color.Black), rect, format);
                rect.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["area30_45"].Value.ToString().Trim(), contextFont, new SolidBrush(Color.Black), rect, format);
                rect.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["area45_60"].Value.ToString().Trim(), contextFont, new SolidBrush(Color.Black), rect, format);
                rect.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["area60_80"].Value.ToString().Trim(), contextFont, new SolidBrush(Color.Black), rect, format);
                rect.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["area80_100"].Value.ToString().Trim(), contextFont, new SolidBrush(Color.Black), rect, format);
                g.DrawLine(blackPen, Xpos, Ypos + 12 + row * rowInterval, Xpos + 170, Ypos + 12 + row * rowInterval);
                rect.Offset(-154, rowInterval);
                rowNum++;
            }
            // The loop leaves row one past the last drawn row; after the decrement it equals the
            // number of rows drawn, e.g. 30 on a full page or 12 on a last page with 12 rows.
            row--;
            // Nine vertical lines at column edges 0, 20, 70, 90, 106, 122, 138, 154 and 170 run
            // from the top rule down to the rule under the last row.
            g.DrawLine(blackPen, Xpos, Ypos, Xpos, Ypos + 12 + row * rowInterval);
            g.DrawLine(blackPen, Xpos + 20, Ypos, Xpos + 20, Ypos + 12 + row * rowInterval);
            g.DrawLine(blackPen, Xpos + 70, Ypos, Xpos + 70, Ypos + 12 + row * rowInterval);
            g.DrawLine(blackPen, Xpos + 90, Ypos, Xpos + 90, Ypos + 12 + row * rowInterval);
            g.DrawLine(blackPen, Xpos + 106, Ypos, Xpos + 106, Ypos + 12 + row * rowInterval);
            g.DrawLine(blackPen, Xpos + 122, Ypos, Xpos + 122, Ypos + 12 + row * rowInterval);
            g.DrawLine(blackPen, Xpos + 138, Ypos, Xpos + 138, Ypos + 12 + row * rowInterval);
            g.DrawLine(blackPen, Xpos + 154, Ypos, Xpos + 154, Ypos + 12 + row * rowInterval);
            g.DrawLine(blackPen, Xpos + 170, Ypos, Xpos + 170, Ypos + 12 + row * rowInterval);
            rect.Width = 170;
            rect.Height = 12;
            // rect sits under the last drawn row; moving it down by (30-row) more rows puts the
            // footer where a full page would end, so it prints at the same height whatever the row
            // count.
            rect.Offset(0, (30 - row) * rowInterval);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), contextFont, new SolidBrush(Color.Black), rect, format);

            // Advances to the next page; once past ToPage, the job ends and the state is reset for
            // the next run.
            Ye++;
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
        /// Releases the components container only when called with disposing true, then lets Form
        /// release its own resources.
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
        /// Creates and lays out the controls: the workplace panel across the top, the grade and
        /// action panels below it, and the read-only grid beneath them. It also wires the Click,
        /// Load and PrintPage handlers used above. The grid disallows adding rows, which keeps
        /// Rows.Count equal to the number of result rows used for paging.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.bStatistic = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cApplyGrade = new System.Windows.Forms.ComboBox();
            this.GetWorkplacePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.PeachPuff;
            this.panel3.Controls.Add(this.radioButton2);
            this.panel3.Controls.Add(this.radioButton1);
            this.panel3.Controls.Add(this.checkBox2);
            this.panel3.Controls.Add(this.checkBox1);
            this.panel3.Controls.Add(this.bStatistic);
            this.panel3.Controls.Add(this.bBack);
            this.panel3.Controls.Add(this.bPrint);
            this.panel3.Location = new System.Drawing.Point(211, 31);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 45);
            this.panel3.TabIndex = 39;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(86, 14);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(74, 20);
            this.radioButton2.TabIndex = 20;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "专业课";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 14);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(74, 20);
            this.radioButton1.TabIndex = 19;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "公共课";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(396, 15);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(91, 20);
            this.checkBox2.TabIndex = 18;
            this.checkBox2.Text = "50岁以上";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(331, 15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(59, 20);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Text = "合格";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // bStatistic
            // 
            this.bStatistic.Location = new System.Drawing.Point(166, 9);
            this.bStatistic.Name = "bStatistic";
            this.bStatistic.Size = new System.Drawing.Size(91, 30);
            this.bStatistic.TabIndex = 16;
            this.bStatistic.Text = "统计";
            this.bStatistic.UseVisualStyleBackColor = true;
            this.bStatistic.Click += new System.EventHandler(this.bStatistic_Click);
            // 
            // bBack
            // 
            this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBack.Location = new System.Drawing.Point(490, 9);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(91, 30);
            this.bBack.TabIndex = 6;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(263, 9);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(91, 30);
            this.bPrint.TabIndex = 15;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(211, 45);
            this.panel2.TabIndex = 38;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "申报级别";
            // 
            // cApplyGrade
            // 
            this.cApplyGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cApplyGrade.FormattingEnabled = true;
            this.cApplyGrade.Location = new System.Drawing.Point(87, 13);
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new System.Drawing.Size(101, 24);
            this.cApplyGrade.TabIndex = 9;
            // 
            // GetWorkplacePanel
            // 
            this.GetWorkplacePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GetWorkplacePanel.Location = new System.Drawing.Point(1, 0);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new System.Drawing.Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 36;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 76);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(804, 393);
            this.dataGridView1.TabIndex = 40;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // PrintResultPersonNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 468);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.GetWorkplacePanel);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintResultPersonNum";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "成绩统计";
            this.Load += new System.EventHandler(this.PrintResultPersonNum_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
