/*
 * Lets the user pick a title and a site code, shows that site's ExamPlace rows in a grid, can
 * rebuild those rows from Information joined to work types and papers, and prints them as a paged
 * table. Every query shares one OleDbCommand and adapter on the owner MainForm's connection, so
 * each handler sets CommandText and parameters just before use. Choosing a title refills the site
 * list. Choosing a site refills both the grid table and tkcrs, the per-room totals that printing
 * looks up. Ye and rowNum carry the page position from one PrintPage call to the next.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;


namespace gongkao2008
{
    public partial class PrintAssignExamTable : Form
    {
        /// <summary>
        /// Reused by every query here; SetParameters rebuilds its parameter list before each use.
        /// </summary>
        OleDbCommand cmd=new OleDbCommand();
        /// <summary>
        /// Its SelectCommand is cmd, so each Fill runs whatever text cmd holds at that moment.
        /// </summary>
        OleDbDataAdapter da = new OleDbDataAdapter();
        DataTable btTable = new DataTable();
        /// <summary>
        /// Bound to cKaoDian and cleared and refilled in place, so the combo's binding stays valid.
        /// </summary>
        DataTable kdTable = new DataTable();
        DataTable kcTable = new DataTable();
        /// <summary>
        /// Per-room headcount totals, keyed by title, site and room for Rows.Find in PrintPage.
        /// </summary>
        DataTable tkcrs= new DataTable();
        /// <summary>
        /// Taken from the owner form at load; it is neither opened nor closed here.
        /// </summary>
        OleDbConnection conn;
        /// <summary>
        /// Current 1-based page number, advanced by PrintPage and reset to 1 when a print run ends.
        /// </summary>
        int Ye;
        /// <summary>
        /// Index of the next grid row to print; PrintPage recomputes it from Ye on each page.
        /// </summary>
        int rowNum;
        /// <summary>
        /// Total page count, set in bPrint_Click and printed in each page footer.
        /// </summary>
        int allYe;
        public PrintAssignExamTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, so the order of the values must match the
        /// order of the placeholders. Calling it with no values clears parameters left over from
        /// the previous query.
        /// </summary>
        private void SetParameters(params string[] values)
        {
            cmd.Parameters.Clear();
            foreach (string value in values)
                cmd.Parameters.AddWithValue("?", value);
        }

        private void PrintAssignExamTable_Load(object sender, EventArgs e)
        {
            // With "as", an owner that is not a MainForm gives null, and the next line then
            // throws.
            MainForm myOwner = this.Owner as MainForm;
            conn = myOwner.conn;
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            cmd.CommandText = "select distinct BiaoTi from Information where BiaoTi is not null and BiaoTi<>'' order by BiaoTi";
            SetParameters();
            da.Fill(btTable);
            cBiaoTi.DisplayMember = "BiaoTi";
            cBiaoTi.DataSource = btTable;
            cmd.CommandText = string.Format("select distinct KaoDian from Information where BianHao='' order by KaoDian");
            SetParameters();
            da.Fill(kdTable);
            cKaoDian.DisplayMember = "KaoDian";
            cKaoDian.DataSource = kdTable;
            cmd.CommandText = string.Format("select BiaoTi,KaoDian,KaoChang,Worktype,PaperName,RenShu from ExamPlace where BiaoTi='' and kaoDian='' order by KaoChang,Papername,Worktype");
            SetParameters();
            da.Fill(kcTable);
            dataGridView1.DataSource = kcTable;
            // Headers are looked up by column name, so renaming a column in the query text breaks
            // these lines.
            dataGridView1.Columns["BiaoTi"].HeaderText = "编排标题";
            dataGridView1.Columns["KaoDian"].HeaderText = "考点代码";
            dataGridView1.Columns["KaoChang"].HeaderText = "考场";
            dataGridView1.Columns["Worktype"].HeaderText = "申报工种";
            dataGridView1.Columns["PaperName"].HeaderText = "所用试卷";
            dataGridView1.Columns["RenShu"].HeaderText = "人数";
        }

        private void cBiaoTi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fill appends to existing rows, so the table is cleared first to leave only the
            // chosen title's sites.
            kdTable.Clear();
            cmd.CommandText = "select distinct KaoDian from Information where BiaoTi=? order by KaoDian";
            SetParameters(cBiaoTi.Text);
            da.Fill(kdTable);
        }
        
        private void cKaoDian_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared for the same reason, so the grid shows only the chosen title and site.
            kcTable.Clear();
            cmd.CommandText = "select BiaoTi,KaoDian,KaoChang,Worktype,PaperName,RenShu,GradeName from ExamPlace where BiaoTi=? and kaoDian=? order by KaoChang,Papername,Worktype";
            SetParameters(cBiaoTi.Text, cKaoDian.Text);
            da.Fill(kcTable);
            // Sums RenShu over every work-type and paper row of a room; for example, two rows of
            // 12 and 18 in one room give 30.
            cmd.CommandText = "select BiaoTi,KaoDian,KaoChang,sum(RenShu) as RenShu from ExamPlace where BiaoTi=? and KaoDian=? group by BiaoTi,KaoDian,KaoChang order by BiaoTi,KaoDian,KaoChang";
            SetParameters(cBiaoTi.Text, cKaoDian.Text);
            tkcrs.Clear();
            da.Fill(tkcrs);
            // Set after the fill so Rows.Find can match on title, site and room; the GROUP BY
            // gives each such triple only one row.
            tkcrs.PrimaryKey = new DataColumn[3] { tkcrs.Columns["BiaoTi"], tkcrs.Columns["KaoDian"], tkcrs.Columns["KaoChang"] };
        }

        private void bMake_Click(object sender, EventArgs e)
        {
            // The prompt appears only when the grid already has rows; Cancel leaves everything
            // unchanged.
            if (dataGridView1.Rows.Count > 0)
                if(MessageBox.Show("是否重新生成？","确认",MessageBoxButtons.OKCancel)!=DialogResult.OK)
                    return;    
            if (cBiaoTi.Text == "" || cKaoDian.Text == "")
                return; 
            // Set once and reused by the select, the delete, the insert and the totals query, each
            // of which binds title and then site.
            SetParameters(cBiaoTi.Text, cKaoDian.Text);
            // Counts candidates per title, site, room, work-type name, paper and PeiXunDian. The
            // inner join keeps only candidates whose code matches a GongZhong row. The left joins
            // keep candidates with no paper mapping, whose PaperName is then null.
            cmd.CommandText = "select i.BiaoTi,i.KaoDian,i.KaoChang,g.Gzmc as Worktype,p.PaperName,count(*) as RenShu,i.PeiXunDian as GradeName from GongZhong g inner join (Information i left join (PaperforWorktype w left join PaperUnify p on w.PaperCode=p.PaperCode) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=g.Xgz where i.BiaoTi=? and i.KaoDian=? group by i.BiaoTi,i.KaoDian,i.KaoChang,g.Gzmc,p.PaperName,i.PeiXunDian order by i.BiaoTi,i.KaoDian,i.KaoChang,g.Gzmc,i.PeiXunDian";
            kcTable.Clear();
            da.Fill(kcTable);
            // The old rows for this title and site are removed first, so each group is stored once
            // after the insert.
            cmd.CommandText = "delete * from ExamPlace where BiaoTi=? and KaoDian=?";
            cmd.ExecuteNonQuery();
            // The same grouping is written to ExamPlace; with no column list, the select's column
            // order must match the table's column order.
            cmd.CommandText = "insert into ExamPlace select i.BiaoTi,i.KaoDian,i.KaoChang,g.Gzmc as Worktype,p.PaperName,count(*) as RenShu,i.PeiXunDian as GradeName from GongZhong g inner join (Information i left join (PaperforWorktype w left join PaperUnify p on w.PaperCode=p.PaperCode) on (i.BaoKaoGZCode=w.WorktypeCode and i.ExamNoCode=w.ExamNoCode)) on i.BaoKaoGZCode=g.Xgz where i.BiaoTi=? and i.KaoDian=? group by i.BiaoTi,i.KaoDian,i.KaoChang,g.Gzmc,p.PaperName,i.PeiXunDian order by i.BiaoTi,i.KaoDian,i.KaoChang,g.Gzmc,i.PeiXunDian";
            cmd.ExecuteNonQuery();
            // Totals are recomputed from the rows just inserted, so PrintPage finds every room
            // shown in the grid.
            cmd.CommandText = "select BiaoTi,KaoDian,KaoChang,sum(RenShu) as RenShu from ExamPlace where BiaoTi=? and KaoDian=? group by BiaoTi,KaoDian,KaoChang order by BiaoTi,KaoDian,KaoChang";
            tkcrs.Clear();
            da.Fill(tkcrs);
            tkcrs.PrimaryKey = new DataColumn[3] { tkcrs.Columns["BiaoTi"], tkcrs.Columns["KaoDian"], tkcrs.Columns["KaoChang"] };
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            // Each preview starts from page 1 and row 0.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl prnPreview = new PrintPreviewControl();
            prnPreview.Document = printDocument1;
            prnPreview.Zoom = 0.1;
            prnPreview.Name = "PrintPreview";
            prnPreview.Location = new System.Drawing.Point(0, 40);
            prnPreview.StartPage = 0;
            // One page per 30 rows, rounded up: 61 rows give (61 - 1) / 30 + 1 = 3. An empty grid
            // returns above, so PrintPage always has row 0 to read.
            allYe = (dataGridView1.Rows.Count - 1) / 30+1;
            // PrintPage reads FromPage and ToPage, so narrowing this range prints only part of the
            // pages.
            prnPreview.Document.PrinterSettings.MinimumPage = 1;
            prnPreview.Document.PrinterSettings.MaximumPage = allYe;
            prnPreview.Document.PrinterSettings.FromPage = 1;
            prnPreview.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview pgae = new PrintPreview();
                prnPreview.Size = pgae.PreferredSize;
                prnPreview.AutoZoom = true;
                pgae.Controls.Add(prnPreview);
                // Both forms stay hidden while the modal preview is open; if showing it throws,
                // the catch shows them again and ends the print job.
                this.Hide();
                Owner.Hide();
                pgae.ShowDialog(this);
            }
            catch
            {
                this.Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }

        /// <summary>
        /// Draws one page of up to 30 grid rows; it is called again while HasMorePages is true.
        /// Before reaching here, Ye is raised to FromPage, so FromPage 3 starts at row 60.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.Drawing.Printing.PrintDocument doc = (System.Drawing.Printing.PrintDocument)sender;
            while (Ye < doc.PrinterSettings.FromPage) Ye++;
            // Past ToPage nothing is drawn, and the counters reset so the next run starts at page
            // 1.
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            System.Drawing.Graphics g = e.Graphics;
            FontFamily fmyA = new FontFamily("Arial");
            FontFamily fmyB = new FontFamily("黑体");
            System.Drawing.Font fontA = new System.Drawing.Font(fmyA, 5, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter);
            System.Drawing.Font fontB = new System.Drawing.Font(fmyB, 3.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter);
            System.Drawing.Font fontC = new Font(fmyA, 3.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter);
            // MarginBounds is in hundredths of an inch; once PageUnit is set below, the quotient
            // is used as millimetres, so a margin of 100 becomes 10.
            int sx = e.MarginBounds.Left / 10;
            int sy = e.MarginBounds.Top / 10;
            // From here every coordinate is in millimetres. Column edges sit at x plus 0, 35, 55,
            // 65, 75, 90, 105, 121, 137, 153 and 170.
            g.PageUnit = GraphicsUnit.Millimeter;
            System.Drawing.Pen myPen = new System.Drawing.Pen(Color.Black, 0.1F);
            int x = sx + 6;
            int y = sy;
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(x, y, 170, 6);
            System.Drawing.StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("考场编排表"), fontA, new SolidBrush(Color.Black), r, drawFormat);
            // The subtitle band is 4 mm high, 8 mm below the title; the area goes on the left and
            // the print date on the right of the same rectangle.
            r.Height = 4; r.Offset(0, 8);
            drawFormat.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("考区:{0}", cBiaoTi.Text), fontB, new SolidBrush(Color.Black), r, drawFormat);
            drawFormat.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("打印日期:{0}", DateTime.Now), fontB, new SolidBrush(Color.Black), r, drawFormat);
            drawFormat.Alignment = StringAlignment.Center;
            y += 12;
            g.DrawLine(myPen, x, y, x+170, y);
            // i counts rows on this page from 1, and each row is 8 mm high.
            int i = 1, rowH = 8;
            r.Height = 10;
            r.Offset(0, 6);
            r.Width = 35;
            g.DrawString("申报工种", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(35, 0);
            r.Width = 20;
            g.DrawString("试卷", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(20, 0);
            r.Width = 10;
            g.DrawString("考点", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(10, 0);
            g.DrawString("考场", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(10, 0);
            r.Width = 15;
            g.DrawString("同工种人数", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(15, 0);
            g.DrawString("同考场\n人数", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(15, 0);
            r.Width = 16;
            g.DrawString("标准考场\n30份/袋", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(16, 0);
            // The non-standard header spans both 16 mm sub-columns at half height, with the
            // 10-per-bag and 5-per-bag labels beneath it.
            r.Height = 5; r.Width = 32;
            g.DrawString("非标准考场", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(0, 5);
            r.Width = 16;
            g.DrawString("10份/袋", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(16, 0);
            g.DrawString("5份/袋", fontB, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(16, -5);
            r.Height = 10;
            g.DrawString("备注", fontB, new SolidBrush(Color.Black), r, drawFormat);
            g.DrawLine(myPen, x, y + 12, x + 170, y + 12);
            // 153 undoes the header's horizontal offsets, and 10 moves down, so r starts the first
            // data row at y+12.
            r.Offset(-153, 10);
           
            // Page 2 starts at row 30.
            rowNum = (Ye - 1) * 30;
            // kcDaiMa is the room of the block being drawn; rNum is the row number on this page
            // where that block began.
            string kcDaiMa = dataGridView1.Rows[rowNum].Cells["KaoChang"].Value.ToString().Trim();
            int rNum=1;
            for (; i < 31 && rowNum < dataGridView1.Rows.Count; i++)
            {
                r.Width = 35; r.Height = 8;
                drawFormat.Alignment = StringAlignment.Near;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Worktype"].Value.ToString().Trim(), fontC, new SolidBrush(Color.Black), r, drawFormat);
                r.Offset(35, 0); r.Width = 20;
                drawFormat.Alignment = StringAlignment.Center;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["PaperName"].Value.ToString().Trim(), fontC, new SolidBrush(Color.Black), r, drawFormat);
                r.Offset(20, 0); r.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["KaoDian"].Value.ToString().Trim(), fontC, new SolidBrush(Color.Black), r, drawFormat);
                r.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["KaoChang"].Value.ToString().Trim(), fontC, new SolidBrush(Color.Black), r, drawFormat);
                r.Offset(10, 0); r.Width = 15;
                g.DrawString(string.Format("{0:g}", dataGridView1.Rows[rowNum].Cells["RenShu"].Value), fontC, new SolidBrush(Color.Black), r, drawFormat);
                // A room change closes the previous block of rows rNum to i-1. Its total goes in
                // the room-total column, centred over those rows; a block from row 1 with the
                // change at row 4 gets a rectangle 24 mm tall, moved up 24 mm. A full-width line
                // is then drawn above row i.
                if (kcDaiMa != dataGridView1.Rows[rowNum].Cells["KaoChang"].Value.ToString().Trim())
                {
                    // Row rowNum-1 is the last row of the previous room. The lookup relies on
                    // tkcrs holding that room, since it is filled alongside kcTable.
                    int kcRenShu = Convert.ToInt32(tkcrs.Rows.Find(new object[3] {dataGridView1.Rows[rowNum-1].Cells["BiaoTi"].Value.ToString().Trim() , dataGridView1.Rows[rowNum - 1].Cells["KaoDian"].Value.ToString().Trim() , dataGridView1.Rows[rowNum - 1].Cells["KaoChang"].Value.ToString().Trim() })["RenShu"]);
                    r.Offset(15, -8 * (i - rNum));
                    r.Width = 15;
                    r.Height = 8*(i-rNum);
                    g.DrawString(kcRenShu.ToString(), fontC, new SolidBrush(Color.Black), r, drawFormat);
                    r.Offset(-15, 8 * (i - rNum));
                    r.Height = 8;

                    g.DrawLine(myPen, x, y + 4 + i * rowH, x + 170, y + 4 + i * rowH);
                    kcDaiMa = dataGridView1.Rows[rowNum].Cells["KaoChang"].Value.ToString().Trim();
                    rNum = i;
                }
                else
                {
                    // In the same room the line skips the room-total column (x+90 to x+105), so
                    // that cell spans the whole block.
                    g.DrawLine(myPen, x, y + 4 + i * rowH, x + 90, y + 4 + i * rowH);
                    g.DrawLine(myPen, x+105, y + 4 + i * rowH, x + 170, y + 4 + i * rowH);
                }
                // r is at x+75 here. Counts below 6 (including 0) give one 5-per-bag; 6 to 10 give
                // one 10-per-bag; 11 to 15 give one of each; 16 to 20 give two 10-per-bag; 21 or
                // more give one standard 30-per-bag. Every branch leaves r at x+137, so the next
                // offset reaches the remark column at x+153.
                int student=Convert.ToInt32(dataGridView1.Rows[rowNum].Cells["RenShu"].Value);
                if (student < 6)
                {
                    r.Offset(62, 0);
                    r.Width = 16;
                    g.DrawString("1", fontC, new SolidBrush(Color.Black), r, drawFormat);
                }
                else if(student<11)
                {
                    r.Offset(46, 0);
                    r.Width = 16;
                    g.DrawString("1", fontC, new SolidBrush(Color.Black), r, drawFormat);
                    r.Offset(16, 0);
                }
                else if (student < 16)
                {
                    r.Offset(46, 0);
                    r.Width = 16;
                    g.DrawString("1", fontC, new SolidBrush(Color.Black), r, drawFormat);
                    r.Offset(16, 0);
                    g.DrawString("1", fontC, new SolidBrush(Color.Black), r, drawFormat);
                }
                else if (student < 21)
                {
                    r.Offset(46, 0);
                    r.Width = 16;
                    g.DrawString("2", fontC, new SolidBrush(Color.Black), r, drawFormat);
                    r.Offset(16, 0);
                }
                else
                {
                    r.Offset(30, 0);
                    r.Width = 16;
                    g.DrawString("1", fontC, new SolidBrush(Color.Black), r, drawFormat);
                    r.Offset(32, 0);
                }
                r.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GradeName"].Value.ToString().Trim(), fontC, new SolidBrush(Color.Black), r, drawFormat);
                // Returns to the left edge and moves down one row.
                r.Offset(-153, rowH);
                rowNum++;
            }

            // The last room block on the page is closed the same way; the offset of 75 matches r's
            // position inside the loop. Here i is one past the last row drawn, so 5 rows leave i
            // at 6.
            r.Offset(75, 0);
            int kRenShu = Convert.ToInt32(tkcrs.Rows.Find(new object[3] { dataGridView1.Rows[rowNum-1].Cells["BiaoTi"].Value.ToString().Trim(), dataGridView1.Rows[rowNum - 1].Cells["KaoDian"].Value.ToString().Trim(), dataGridView1.Rows[rowNum - 1].Cells["KaoChang"].Value.ToString().Trim() })["RenShu"]);
            r.Offset(15, -8 * (i - rNum));
            r.Width = 15;
            r.Height = 8 * (i - rNum);
            g.DrawString(kRenShu.ToString(), fontC, new SolidBrush(Color.Black), r, drawFormat);
            r.Offset(-15, 8 * (i - rNum));
            r.Height = 8;
            // This line falls at the bottom of the last drawn row, which is the top of row i.
            g.DrawLine(myPen, x, y + 4 + i * rowH, x + 170, y + 4 + i * rowH);
            r.Offset(-75, 0);
            // i becomes the number of rows drawn, so the vertical lines end at y+12+i*8, which is
            // y+252 for a full page.
            i--;
            g.DrawLine(myPen, x, y, x, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 35, y, x + 35, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 55, y, x + 55, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 65, y, x + 65, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 75, y, x + 75, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 90, y, x + 90, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 105, y, x + 105, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 121, y, x + 121, y + 12 + i * rowH);
            // This edge starts at y+6 because it only divides the two non-standard sub-columns;
            // the line below underlines their shared header.
            g.DrawLine(myPen, x + 137, y + 6, x + 137, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 153, y, x + 153, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 170, y, x + 170, y + 12 + i * rowH);
            g.DrawLine(myPen, x + 121, y + 6, x + 153, y + 6);
            r.Width = 170; r.Height = 12;
            // This puts the footer where row 31 would start whatever the row count; with 5 rows
            // drawn, r moves from row 6 by 25*8 = 200 mm.
            r.Offset(0, (30 - i) * rowH);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), fontC, new SolidBrush(Color.Black), r, drawFormat);
            // Once past ToPage, the counters reset so a later print or preview run starts at page
            // 1.
            Ye++;
            if (Ye <= doc.PrinterSettings.ToPage)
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

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
