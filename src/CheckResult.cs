/*
 * Lists Information records that fail consistency checks for different BaoKaoJBCode groups, or
 * records that carry an exam-room note, and prints whatever the grid shows as a paged table. Load
 * takes the owner's connection and wires one shared command and adapter. Each check button then
 * only changes the command text, clears and refills the shared table dt, rebinds the grid, writes
 * reasons into the computed column s and filters the default view to rows whose s is non-empty.
 * Printing reads rows straight from the grid, so it follows the current query and filter. Ye,
 * rowNum and allYe carry paging state between bPrint_Click and the PrintPage handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;

namespace gongkao2008
{
    public partial class CheckResult : Form
    {
        /// <summary>
        /// This empty connection is replaced in CheckResult_Load by the owner's, so no query can
        /// run before Load.
        /// </summary>
        OleDbConnection conn = new OleDbConnection();
        /// <summary>
        /// The command and adapter are shared by every button; the handlers change only CommandText
        /// and rely on the Connection and SelectCommand wiring done in Load.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// This is the grid's backing table; dt.Clear removes rows but keeps columns, so a column
        /// added by an earlier query (such as ShiCaoAnswer) stays and is left empty by later fills
        /// that do not select it.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable ChengJiRiZhi = new DataTable();

        MainForm mf;
        /// <summary>
        /// Ye is the 1-based page being drawn, rowNum is the index of the next grid row, and allYe
        /// is the page count; they persist between PrintPage calls and are reset to 1 and 0 at the
        /// end of each print run, so the next preview or print starts at the first page.
        /// </summary>
        int Ye, rowNum, allYe;

        public CheckResult()
        {
            InitializeComponent();
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bCheck_Click(object sender, EventArgs e)
        {
            // The literal column s receives the problem text written by the loop below; rows whose
            // s stays empty are hidden by the filter at the end.
            cmd.CommandText = "select XingMing,KaoHao,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,JiChuAnswer,ZhuanYeAnswer,'' as s from Information where BaoKaoJBCode in (1,2) order by BiaoTi,KaoDian,KaoChang,ZuoHao";
            dt.Clear();
            da.Fill(dt);
            // Mono's grid does not add the columns the fill adds to the bound table, so it is bound anew.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = dt;
            foreach (DataRow r in dt.Rows)
            {
                // Resetting s first lets the += concatenations below start from an empty string,
                // so several reasons for one row accumulate, e.g. "科目1成绩空白;科目3成绩空白;".
                r["s"] = "";
                // A score that begins with "/" counts as the absence mark; a non-blank score
                // without it must have a JiChuAnswer. For example, "/" passes, while "78" with an
                // empty JiChuAnswer is flagged. Substring(0, 1) is reached only when the trimmed
                // score is non-empty.
                if(r["JiChu"].ToString().Trim()=="")
                    r["s"] += "科目1成绩空白;";
                else if (r["JiChu"].ToString().Trim().Substring(0, 1) != "/" && r["JiChuAnswer"].ToString().Trim() == "")
                    r["s"] += "科目1无阅卡信息也无缺考标记;";

                if (r["ZhuanYe"].ToString().Trim() == "")
                    r["s"] += "科目2成绩空白;";
                else if (r["ZhuanYe"].ToString().Trim().Substring(0, 1) != "/" && r["ZhuanYeAnswer"].ToString().Trim() == "")
                    r["s"] += "科目2无阅卡信息也无缺考标记;";

                // The third subject is checked only for a blank score; no answer data is consulted
                // for it.
                if (r["ShiCao"].ToString().Trim() == "")
                    r["s"] += "科目3成绩空白;";
            }
            // The filter keeps only rows with at least one reason, and it stays on dt.DefaultView
            // across later refills until another handler sets it.
            dt.DefaultView.RowFilter = "len(s)>0";
        }

        private void CheckResult_Load(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm owner; otherwise mf is null and reading
            // mf.conn throws.
            mf = this.Owner as MainForm;
            conn = mf.conn;
            // Every later button click and fill depends on the wiring done once here.
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            dataGridView1.DataSource = dt;
            cmd.CommandText = "select * from ChengJiRiZhi order by KaoHao,KeMu,CaoZuo,RiQi";
            da.Fill(ChengJiRiZhi);
        }

        private void bKaoChangJiLu_Click(object sender, EventArgs e)
        {
            // This selects every Information row regardless of BaoKaoJBCode; s is set only where
            // KaoChangJiLu has non-blank text, so the filter lists just those rows.
            cmd.CommandText = "select XingMing,KaoHao,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,'' as s from Information order by BiaoTi,KaoDian,KaoChang,ZuoHao";
            dt.Clear();
            da.Fill(dt);
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = dt;
            foreach (DataRow r in dt.Rows)
            {
                if(r["KaoChangJiLu"].ToString().Trim()!="")
                    r["s"] = "有考场记录";
            }
            dt.DefaultView.RowFilter = "len(s)>0";
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            // Paging restarts from the first page and the first row for each print request.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl ppcP = new PrintPreviewControl();
            ppcP.Document = printDocument1;
            ppcP.Zoom = 0.1;
            ppcP.Name = "PrintPreview";
            ppcP.Location = new Point(0, 40);
            ppcP.StartPage = 0;
            // Pages hold thirty rows, rounded up: 61 grid rows give 60/30+1 = 3 pages, 60 rows
            // give 2, and an empty grid still gives 1. The grid adds no new-row placeholder, so
            // the count is the rows visible under the current filter.
            allYe=(dataGridView1.Rows.Count-1)/30+1;
            // PrintPage reads FromPage and ToPage from these settings to decide which pages to
            // draw and when to stop.
            ppcP.Document.PrinterSettings.MinimumPage = 1;
            ppcP.Document.PrinterSettings.MaximumPage = allYe;
            ppcP.Document.PrinterSettings.FromPage = 1;
            ppcP.Document.PrinterSettings.ToPage = allYe;

            try
            {
                PrintPreview ppP = new PrintPreview();
                ppcP.Size = ppP.PreferredSize;
                ppcP.AutoZoom = true;
                ppP.Controls.Add(ppcP);
                // Both this form and its owner are hidden while the preview dialog is open.
                this.Hide();
                this.Owner.Hide();
                ppP.ShowDialog(this);
            }
            catch
            {
                // If building or showing the preview throws, the hidden forms are shown again and
                // the print controller is told the job has ended.
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Printing.PrintDocument pd = (System.Drawing.Printing.PrintDocument)sender;
            // Pages before FromPage are skipped by advancing Ye; because rowNum is derived from Ye
            // below, FromPage 3 starts at row index 60.
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past ToPage nothing is drawn, and the paging state is reset for the next run.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily fa = new FontFamily("Arial");
            FontFamily fz = new FontFamily("黑体");
            Font fontTitle = new Font(fa, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fontZT = new Font(fz, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fontContext = new Font(fa, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int x, y,leftX,topY;
            Pen pen = new Pen(Color.Black, 0.1f);
            Rectangle recF;
            StringFormat sf;
            int column, totalColumn;

            // MarginBounds is in hundredths of an inch; dividing by 10 yields the value used as
            // millimetres once PageUnit is switched below, so a margin of 100 becomes 10.
            x = e.MarginBounds.Left / 10;
            y = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;
            pen = new Pen(Color.Black, 0.1f);
            // The table is 180 wide and starts 6 to the right of the margin. Its cell widths, 12,
            // 18, 35, four of 20 and 35, add up to 180, and the vertical rules below sit at those
            // cumulative offsets.
            leftX = x+6;
            topY = y;

            recF = new Rectangle(leftX,topY, 180, 6);
            sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("考场记录表",DateTime.Now), fontTitle, new SolidBrush(Color.Black), recF, sf);

            // The date line sits 8 below the title, right-aligned in a band 4 high.
            recF.Height = 4;
            recF.Offset(0, 8);
            sf.Alignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}", DateTime.Now)), fontZT, new SolidBrush(Color.Black), recF, sf);
            sf.Alignment = StringAlignment.Center;

            // topY now marks the table's top rule; the header text band runs from topY+2 to
            // topY+12.
            topY += 12;
            g.DrawLine(pen, leftX, topY, leftX + 180, topY);
            column = 1;
            // totalColumn is the row height of 8, used for row rules, row offsets and the footer
            // position.
            totalColumn = 8;
            recF.Height = 10;
            recF.Offset(0, 6);
            recF.Width = 12;
            g.DrawString("序号", fontZT, new SolidBrush(Color.Black), recF, sf);
            recF.Offset(12, 0);
            recF.Width = 18;
            g.DrawString("姓名", fontZT, new SolidBrush(Color.Black), recF, sf);
            recF.Offset(18, 0);
            recF.Width = 35;
            g.DrawString("准考证号", fontZT, new SolidBrush(Color.Black), recF, sf);
            recF.Offset(35, 0);
            recF.Width = 20;
            g.DrawString("职业道德", fontZT, new SolidBrush(Color.Black), recF, sf);
            recF.Offset(20, 0);
            // The three score headings and 合计 share the 20-wide cell width set for 职业道德.
            g.DrawString("工勤技能岗位职业能力测试", fontZT, new SolidBrush(Color.Black), recF, sf);
            recF.Offset(20, 0);
            g.DrawString("岗位操作技能考核", fontZT, new SolidBrush(Color.Black), recF, sf);
            recF.Offset(20, 0);
            g.DrawString("合计", fontZT, new SolidBrush(Color.Black), recF, sf);
            recF.Offset(20, 0);
            recF.Width = 35;
            g.DrawString("考场记录", fontZT, new SolidBrush(Color.Black), recF, sf);


            g.DrawLine(pen, leftX, topY + 12, leftX + 180, topY + 12);
            // Moving back by 145, the summed width of every cell before the last, returns recF to
            // the left edge one header height down.
            recF.Offset(-145, 10);
            // Each page starts at row (Ye-1)*30, so page 2 starts at index 30 and shows serial
            // numbers 31 to 60.
            rowNum = (Ye - 1) * 30;
            // column counts this page's rows from 1; the loop stops after 30 rows or at the end of
            // the grid.
            for (; column < 31 && rowNum < dataGridView1.Rows.Count; column++)
            {
                recF.Width = 12;
                recF.Height = 8;
                sf.Alignment = StringAlignment.Center;
                g.DrawString((rowNum+1).ToString(), fontContext, new SolidBrush(Color.Black), recF, sf);

                recF.Offset(12, 0);
                recF.Width = 18;
                sf.Alignment = StringAlignment.Center;
                // Cells are read by column name, so the bound query must include XingMing, KaoHao,
                // JiChu, ZhuanYe, ShiCao, HeJi and KaoChangJiLu; every query in this form selects
                // them.
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), fontContext, new SolidBrush(Color.Black), recF, sf);
                recF.Offset(18, 0);
                recF.Width = 35;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["KaoHao"].Value.ToString().Trim(), fontContext, new SolidBrush(Color.Black), recF, sf);
                recF.Offset(35, 0);
                recF.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["JiChu"].Value.ToString().Trim(), fontContext, new SolidBrush(Color.Black), recF, sf);
                recF.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ZhuanYe"].Value.ToString().Trim(), fontContext, new SolidBrush(Color.Black), recF, sf);
                recF.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShiCao"].Value.ToString().Trim(), fontContext, new SolidBrush(Color.Black), recF, sf);
                recF.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["HeJi"].Value.ToString().Trim(), fontContext, new SolidBrush(Color.Black), recF, sf);
                recF.Offset(20, 0);
                recF.Width = 35;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["KaoChangJiLu"].Value.ToString().Trim(), fontContext, new SolidBrush(Color.Black), recF, sf);
                // The rule under row n sits at topY+12+n*8, the bottom edge of that row.
                g.DrawLine(pen, leftX, topY + 12 + column * totalColumn, leftX + 180, topY + 12 + column * totalColumn);
                recF.Offset(-145, totalColumn);
                rowNum++;
            }
            // After the loop, column is one past the last row drawn, so it is decremented to the
            // row count used by the vertical rules.
            column--;

            // The vertical rules run from the top rule to the bottom of the last row; a page with
            // 12 rows ends them at topY+12+96.
            g.DrawLine(pen, leftX, topY, leftX, topY + 12 + column * totalColumn);
            g.DrawLine(pen, leftX + 12, topY, leftX + 12, topY + 12 + column * totalColumn);
            g.DrawLine(pen, leftX + 30, topY, leftX + 30, topY + 12 + column * totalColumn);
            g.DrawLine(pen, leftX + 65, topY, leftX + 65, topY + 12 + column * totalColumn);
            g.DrawLine(pen, leftX + 85, topY, leftX + 85, topY + 12 + column * totalColumn);
            g.DrawLine(pen, leftX + 105, topY, leftX + 105, topY + 12 + column * totalColumn);
            g.DrawLine(pen, leftX + 125, topY, leftX + 125, topY + 12 + column * totalColumn);
            g.DrawLine(pen, leftX + 145, topY, leftX + 145, topY + 12 + column * totalColumn);
            g.DrawLine(pen, leftX + 180, topY, leftX + 180, topY + 12 + column * totalColumn);

            recF.Width = 180;
            recF.Height = 12;
            // recF is at the bottom of the last row; adding (30-column)*8 puts the footer at
            // topY+252 on every page, so a 12-row page moves it down 144.
            recF.Offset(0, (30 - column) * totalColumn);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), fontContext, new SolidBrush(Color.Black), recF, sf);

            // HasMorePages stays true while the next page is within ToPage; after the final page,
            // Ye and rowNum return to their start values.
            Ye++;
            if (Ye <= pd.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }

        private void bCheckThree_Click(object sender, EventArgs e)
        {
            // This check covers only rows with BaoKaoJBCode 3, and unlike bCheck it treats only an
            // exact "//" score as the absence mark.
            cmd.CommandText = "select XingMing,KaoHao,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,JiChuAnswer,ZhuanYeAnswer,ShiCaoAnswer,'' as s from Information where BaoKaoJBCode=3 order by BiaoTi,KaoDian,KaoChang,ZuoHao";
            dt.Clear();
            da.Fill(dt);
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = dt;
            MD5 md5;
            StringBuilder sb;
            string s;
            byte[] retVal;
            int i;
            byte[] mibyte;
            foreach (DataRow r in dt.Rows)
            {
                // A new MD5 and StringBuilder are made for each row; the builder is cleared before
                // subject 2, so its hex text does not append to subject 1's.
                md5 = MD5.Create();
                sb = new StringBuilder();
                s = "";
                r["s"] = "";
                if (r["ShiCao"].ToString().Trim() == "")
                    r["s"] += "科目3成绩空白;";
                // An empty answer is accepted only with the "//" mark; a non-empty answer shorter
                // than 200 characters is rejected before the Substring calls below could throw.
                if (r["JiChuAnswer"].ToString().Trim() == "")
                {
                    if (r["JiChu"].ToString().Trim() != "//")
                        r["s"] += "科目1阅卡信息空白且无缺考标记;";
                }
                else if (r["JiChuAnswer"].ToString().Trim().Length < 200)
                    r["s"] += "科目1阅卡信息长度错误;";
                else
                {
                    // Only the first 175 characters are hashed; the next 25 characters must equal
                    // the first 25 lowercase hex digits of that MD5, so a stored answer needs at
                    // least 200 characters.
                    mibyte = md5.ComputeHash(Encoding.Default.GetBytes(r["JiChuAnswer"].ToString().Trim().Substring(0, 175)));
                    // Each of the 16 hash bytes becomes two lowercase hex digits, giving 32
                    // characters, of which the first 25 are compared.
                    for (i = 0; i < mibyte.Length; i++)
                        sb.Append(mibyte[i].ToString("x2"));
                    s = sb.ToString();
                    if (s.Substring(0, 25) != r["JiChuAnswer"].ToString().Trim().Substring(175, 25))
                        r["s"] += "科目1阅卡信息校验错误;";
                }
                // Subject 2 gets the same empty, length and hash checks as subject 1; subject 3 is
                // checked only for a blank ShiCao.
                if (r["ZhuanYeAnswer"].ToString().Trim() == "")
                {
                    if (r["ZhuanYe"].ToString().Trim() != "//")
                        r["s"] += "科目2阅卡信息空白且无缺考标记;";
                }
                else if (r["ZhuanYeAnswer"].ToString().Trim().Length < 200)
                    r["s"] += "科目2阅卡信息长度错误;";
                else
                {
                    retVal = md5.ComputeHash(Encoding.Default.GetBytes(r["ZhuanYeAnswer"].ToString().Trim().Substring(0, 175)));
                    sb.Remove(0, sb.Length);
                    for (i = 0; i < retVal.Length; i++)
                        sb.Append(retVal[i].ToString("x2"));
                    s = sb.ToString();
                    if (s.Substring(0, 25) != r["ZhuanYeAnswer"].ToString().Trim().Substring(175, 25))
                        r["s"] += "科目2阅卡信息校验错误";
                }
                
            }
            dt.DefaultView.RowFilter = "len(s)>0";
        }

        private void bCheckTwo_Click(object sender, EventArgs e)
        {
            // The database does the filtering here: only rows with BaoKaoJBCode 4 and a null or
            // empty ShiCao are returned, each with the fixed reason in s, so a row filter left on
            // dt.DefaultView by an earlier check still shows them all.
            cmd.CommandText = "select XingMing,KaoHao,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,JiChuAnswer,ZhuanYeAnswer,ShiCaoAnswer,'科目3成绩空白' as s from Information where (ShiCao is null or ShiCao='') and BaoKaoJBCode=4 order by BiaoTi,KaoDian,KaoChang,ZuoHao";
            dt.Clear();
            da.Fill(dt);
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = dt;
        }
    }
}
