/*
 * Compares two Access registration databases by national ID number, lists the applicants that
 * differ, prints either list and can copy names and ID numbers from the second database into the
 * first. Each database gets its own connection and command (cmd1/conn1, cmd2/conn2), opened
 * through a file dialog before anything else runs. The compare button fills dt1 and dt2 with one
 * grade and one code prefix, merge-walks them in ShenFenZH order and sets a "visible" flag on
 * differing rows, which each grid then shows through a row filter. Printing, name transfer and row
 * deletion all reuse those two tables, so the compare must run first. The two print paths share
 * the page counters Ye, rowNum and allYe.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class CompareInformation : Form
    {
        /// <summary>
        /// Gets the owner's connection in the Load handler and is handed to da there, but the
        /// compare replaces da's command before any fill.
        /// </summary>
        private OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// One adapter serves both databases: the compare points its SelectCommand at cmd1, fills
        /// dt1, then points it at cmd2 and fills dt2.
        /// </summary>
        private OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Connection to the first database; it is reopened on each pick in bOpenDatabase1_Click
        /// and is the one the name transfer writes to inside a transaction.
        /// </summary>
        private OleDbConnection conn1 = new OleDbConnection();
        private OleDbConnection conn2 = new OleDbConnection();
        /// <summary>
        /// Commands bound to conn1 and conn2 when each file is chosen; their text and parameters
        /// are rebuilt before every use.
        /// </summary>
        private OleDbCommand cmd1 = new OleDbCommand();
        private OleDbCommand cmd2 = new OleDbCommand();
        /// <summary>
        /// Hold the last compare result; the grids bind to them, and the name transfer and row
        /// deletion work on the same rows, so their content lives from one compare to the next.
        /// </summary>
        private DataTable dt1 = new DataTable();
        private DataTable dt2 = new DataTable();

        /// <summary>
        /// Owning main form; it supplies the shared connection and the year printed in each page
        /// title.
        /// </summary>
        private MainForm mf;

        private OleDbConnection conn;

        /// <summary>
        /// Print state shared by both print paths: Ye is the page being drawn (1-based), rowNum the
        /// next grid row, allYe the total page count shown in the footer.
        /// </summary>
        private int Ye, rowNum, allYe;

        public CompareInformation()
        {
            InitializeComponent();
        }

        private void CompareInformation_Load(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm as Owner; any other owner makes mf null and
            // the next line throws.
            mf = Owner as MainForm;
            conn = mf.conn;
            cmd.Connection = conn;
            da.SelectCommand = cmd;
        }

        /// <summary>
        /// Needs both files opened and a grade picked, since the text boxes are filled only after a
        /// connection opens; the empty-field check returns with nothing changed.
        /// </summary>
        private void bCompare_Click(object sender, EventArgs e)
        {
            //空值则不继续
            if (tDatabase1.Text == String.Empty || tDatabase2.Text == String.Empty || cGrade.Text == "")
                return;

            // Disabled for the length of the run so a second click cannot start another fill over
            // the same tables.
            bCompare.Enabled = false;
            //先读取库1数据并填充到DataTable中
            da.SelectCommand = cmd1;
            // Joins each applicant with their unit and looks the grade and trade codes up twice:
            // gn/wn for the held certificate, ga/wa for the applied one. The constant "false as
            // visible" column gives each row the flag the merge sets and the grid filter reads.
            cmd1.CommandText = "select ShenFenZH,XingMing,wa.Gzmc,XingBie,ChuShengSJ,WenHuaCD,GongZuoSJ,GongZuoNX,wn.Gzmc,GongZuoNowNX,gn.GradeName,ZhengShuSJ,ga.GradeName,No1,No2,No3,No4,KaoHao,false as visible from Information i,BelongFor b,Grade gn,Grade ga,GongZhong wn,GongZhong wa where i.AllCode=b.AllCode and ZhengShuJBCode=gn.GradeCode and ZhengShuGZCode=wn.Xgz and BaoKaoJBCode=ga.GradeCode and BaoKaoGZCode=wa.Xgz and i.AllCode like ?";
            cmd1.Parameters.Clear();
            // The code combo text plus "%" becomes a LIKE prefix on AllCode; an empty combo gives
            // "%" and matches every unit.
            cmd1.Parameters.AddWithValue("@AllCode", comboBox1.Text + "%");
            //获取筛选条件
            if (cGrade.Text == "一级")
                cmd1.CommandText += " and BaoKaoJBCode=5";
            else if (cGrade.Text == "二级")
                cmd1.CommandText += " and BaoKaoJBCode=4";
            else if (cGrade.Text == "三级")
                cmd1.CommandText += " and BaoKaoJBCode=3";
            else if (cGrade.Text == "四级")
                cmd1.CommandText += " and BaoKaoJBCode=2";
            else
                cmd1.CommandText += " and BaoKaoJBCode=1";
            // Sorting by ID number is what the merge walk below relies on to pair rows in one
            // pass.
            cmd1.CommandText += " order by ShenFenZH";

            // Clearing keeps the columns from the first fill, so later fills reuse the same schema
            // and every row comes back with visible false.
            dt1.Clear();
            da.Fill(dt1);
            tDatabase1PersonNum.Text = dt1.Rows.Count.ToString();

            //再读取库2
            da.SelectCommand = cmd2;
            // Same query, prefix and grade filter as for the first database, so both tables hold
            // the same slice and can be compared row for row.
            cmd2.CommandText = "select ShenFenZH,XingMing,wa.Gzmc,XingBie,ChuShengSJ,WenHuaCD,GongZuoSJ,GongZuoNX,wn.Gzmc,GongZuoNowNX,gn.GradeName,ZhengShuSJ,ga.GradeName,No1,No2,No3,No4,KaoHao,false as visible from Information i,BelongFor b,Grade gn,Grade ga,GongZhong wn,GongZhong wa where i.AllCode=b.AllCode and ZhengShuJBCode=gn.GradeCode and ZhengShuGZCode=wn.Xgz and BaoKaoJBCode=ga.GradeCode and BaoKaoGZCode=wa.Xgz and i.AllCode like ?";
            cmd2.Parameters.Clear();
            cmd2.Parameters.AddWithValue("@AllCode", comboBox1.Text + "%");
            //获取筛选条件
            if (cGrade.Text == "一级")
                cmd2.CommandText += " and BaoKaoJBCode=5";
            else if (cGrade.Text == "二级")
                cmd2.CommandText += " and BaoKaoJBCode=4";
            else if (cGrade.Text == "三级")
                cmd2.CommandText += " and BaoKaoJBCode=3";
            else if (cGrade.Text == "四级")
                cmd2.CommandText += " and BaoKaoJBCode=2";
            else
                cmd2.CommandText += " and BaoKaoJBCode=1";
            cmd2.CommandText += " order by ShenFenZH";

            dt2.Clear();
            da.Fill(dt2);
            tDatabase2PersonNum.Text = dt2.Rows.Count.ToString();

            // Merge walk over the two ID-sorted tables; num1 and num2 count the rows flagged in
            // each table.
            int loc1, loc2;
            int num1 = 0;
            int num2 = 0;
            loc1 = 0;
            loc2 = 0;
            while (loc1 < dt1.Rows.Count)
            {
                // Once the second table runs out, the loop stops; the rest of the first table is
                // flagged below.
                if (loc2 >= dt2.Rows.Count)
                    break;
                // A pair counts as matching only when ID, name, applied trade, applied grade and
                // gender all agree; the joined duplicates are read by their qualified names
                // wa.Gzmc and ga.GradeName.
                if (dt1.Rows[loc1]["ShenFenZH"].ToString() == dt2.Rows[loc2]["ShenFenZH"].ToString() &&
                    dt1.Rows[loc1]["XingMing"].ToString() == dt2.Rows[loc2]["XingMing"].ToString() &&
                    dt1.Rows[loc1]["wa.Gzmc"].ToString() == dt2.Rows[loc2]["wa.Gzmc"].ToString() &&
                    dt1.Rows[loc1]["ga.GradeName"].ToString() == dt2.Rows[loc2]["ga.GradeName"].ToString() &&
                    dt1.Rows[loc1]["XingBie"].ToString() == dt2.Rows[loc2]["XingBie"].ToString())
                {
                    loc1++;
                    loc2++;
                    continue;
                }
                else if (String.Compare(dt1.Rows[loc1]["ShenFenZH"].ToString(), dt2.Rows[loc2]["ShenFenZH"].ToString())>0)
                {
                    // The second table's ID sorts lower, so that row has no partner in the first
                    // table at this point; it is flagged and only the second cursor moves.
                    dt2.Rows[loc2]["visible"] = true;
                    loc2++;
                    num2++;
                }
                else if (String.Compare(dt1.Rows[loc1]["ShenFenZH"].ToString(), dt2.Rows[loc2]["ShenFenZH"].ToString()) < 0)
                {
                    // The first table's ID sorts lower, so that row is missing from the second
                    // table.
                    dt1.Rows[loc1]["visible"] = true;
                    loc1++;
                    num1++;
                }
                else
                {
                    // Same ID but some compared field differs, so both rows are flagged. Trace:
                    // IDs A,B,D against A,C,D with D's name changed: A matches; B<C flags B
                    // (num1=1); D>C flags C (num2=1); D=D differs and flags both (num1=2, num2=2).
                    dt1.Rows[loc1]["visible"] = true;
                    dt2.Rows[loc2]["visible"] = true;
                    loc1++;
                    loc2++;
                    num1++;
                    num2++;
                    continue;
                }
            }
            // Rows left in either table after the other ran out have no partner and are all
            // flagged.
            while (loc1<dt1.Rows.Count)
            {
                dt1.Rows[loc1]["visible"] = true;
                loc1++;
                num1++;
            }
            while (loc2<dt2.Rows.Count)
            {
                dt2.Rows[loc2]["visible"] = true;
                loc2++;
                num2++;
            }
            // The differing counts sit beside the total counts filled after each fill.
            tDatabase1DifferentPersonNum.Text = num1.ToString();
            tDatabase2DifferentPersonNum.Text = num2.ToString();

            //将DataTable中的数据与dataGridView绑定
            dataGridView1.DataSource = dt1;
            // Binding comes first so the grids generate their columns; the "visible" column can
            // only be hidden after that.
            dataGridView2.DataSource = dt2;
            // Only flagged rows stay in the default view, so each grid, and the print and delete
            // code that read grid rows, see just the differing applicants.
            dt1.DefaultView.RowFilter = "visible=true";
            dt2.DefaultView.RowFilter = "visible=true";
            dataGridView1.Columns["visible"].Visible = false;
            dataGridView2.Columns["visible"].Visible = false;

            // Re-enabled only on the normal path through the method.
            bCompare.Enabled = true;
        }

        /// <summary>
        /// Picks the first database file; the connection is closed first because its connection
        /// string cannot be changed while it is open.
        /// </summary>
        private void bOpenDatabase1_Click(object sender, EventArgs e)
        {
            if (conn1.State != ConnectionState.Closed)
                conn1.Close();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
            openFileDialog.FilterIndex = 1;
            openFileDialog.ValidateNames = true;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The Jet 4.0 OLE DB provider opens the chosen .mdb file.
                conn1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + openFileDialog.FileName + ";Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER;";
                // Binding cmd1 here is what later lets the compare query and the name transfer
                // reach this file.
                cmd1.Connection = conn1;
                
                conn1.Open();

                // The path appears only after Open succeeds, and the compare checks this text
                // before running.
                tDatabase1.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Same steps as for the first database, for conn2 and cmd2.
        /// </summary>
        private void bOpenDatabase2_Click(object sender, EventArgs e)
        {
            if (conn2.State != ConnectionState.Closed)
                conn2.Close();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
            openFileDialog.FilterIndex = 1;
            openFileDialog.ValidateNames = true;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                conn2.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + openFileDialog.FileName + ";Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER;";
                cmd2.Connection = conn2;

                conn2.Open();

                tDatabase2.Text = openFileDialog.FileName;
            }

        }

        //打印数据表一
        private void bPrint_Click(object sender, EventArgs e)
        {
            //设置打印预览窗口
            Ye = 1;
            // Page counters restart so the preview begins at page 1 of table one.
            rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocument1;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;
            // Twenty rows per page, counting grid rows, which are only the filtered differing
            // rows. Integer division gives 45 rows → 44/20+1 = 3 pages, and 0 rows → (-1)/20+1 = 1
            // page, so an empty table still prints one header-only page.
            allYe = (dataGridView1.Rows.Count - 1) / 20 + 1;
            // Page range limits are set to the full table so the PrintPage handler's
            // FromPage/ToPage checks cover every page unless a print dialog narrows them.
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;
            try
            {
                // The preview control is placed in a separate preview form sized to that form's
                // preferred size and shown modally over this form.
                PrintPreview prippp = new PrintPreview();
                ppc.Size = prippp.PreferredSize;
                ppc.AutoZoom = true;
                prippp.Controls.Add(ppc);
                // Both this form and its owner are hidden while the preview is open.
                this.Hide();
                Owner.Hide();
                prippp.ShowDialog(this);
            }
            catch
            {
                // On any failure the hidden forms are shown again and the print controller is told
                // the job ended.
                this.Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }

        /// <summary>
        /// Draws one page of table one: title, header row, up to 20 data rows from dataGridView1,
        /// grid lines and a page footer, then sets HasMorePages. Ye and rowNum carry the position
        /// between calls and are reset to 1 and 0 when the last page is done, so a later print run
        /// starts over.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument printDocument = (PrintDocument)sender;

            // Skips ahead to the first requested page when a print range starts later than page 1.
            while (Ye < printDocument.PrinterSettings.FromPage)
                Ye++;
            // Past the requested range, no page is drawn and the counters reset.
            if (Ye > printDocument.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics graphics = e.Graphics;
            FontFamily fontFamily = new FontFamily("宋体");
            FontFamily fontFamily1 = new FontFamily("黑体");
            Font font1 = new Font(fontFamily, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font2 = new Font(fontFamily1, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font3 = new Font(fontFamily, 3, FontStyle.Regular, GraphicsUnit.Millimeter);

            int leftMargin;
            int topMargin;
            // The margin bounds divided by ten are used as millimetre offsets once the page unit
            // is switched below; the default 100 gives a 10 mm origin.
            leftMargin = e.MarginBounds.Left / 10;
            topMargin = e.MarginBounds.Top / 10;

            // From here on every coordinate, width and font size is in millimetres; the table is
            // 270 wide.
            graphics.PageUnit = GraphicsUnit.Millimeter;

            //设置线
            Pen p = new Pen(Color.Black, 0.1f);
            int x, y;
            x = leftMargin;
            y = topMargin;
            StringFormat stringFormat = new StringFormat();
            // Title band is 6 high; the next band of 4 holds the unit label on the left and the
            // print time on the right of the same rectangle.
            Rectangle rect = new Rectangle(x, y, 270, 6);
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // The year comes from the main form.
            graphics.DrawString(String.Format("{0}年度河南省机关事业单位技术工人考核报考名册表(旧库)", mf.year), font1, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Height = 4;
            rect.Offset(0, 6);
            stringFormat.Alignment = StringAlignment.Near;
            graphics.DrawString(String.Format("报名单位（盖章）"), font2, new SolidBrush(Color.Black), rect, stringFormat);
            stringFormat.Alignment = StringAlignment.Far;
            graphics.DrawString(String.Format($"打印日期:{DateTime.Now}"), font2, new SolidBrush(Color.Black), rect, stringFormat);
            stringFormat.Alignment = StringAlignment.Center;

            // The table starts 10 below the top margin, under the title and label bands.
            y += 10;
            graphics.DrawLine(p, x, y, x + 270, y);

            int LineNum;    //每页表格打印行数
            int EachHeight; //每页表格一行高度
            LineNum = 1;
            EachHeight = 8;
            
            //绘制第一行
            rect.Height = 10;
            // The header cells sit on one 10-high band; their widths
            // 10,15,8,19,15,18,10,35,15,15,20,15,35,40 add up to 270, and their running sums are
            // where the vertical lines are drawn later.
            rect.Offset(0, 4);
            rect.Width = 10;
            graphics.DrawString("序号", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(10, 0);
            rect.Width = 15;
            graphics.DrawString("姓名", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            rect.Width = 8;
            graphics.DrawString("性别", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(8, 0);
            rect.Width = 19;
            graphics.DrawString("出生年月", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(19, 0);
            rect.Width = 15;
            graphics.DrawString("文化程度", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            rect.Width = 18;
            graphics.DrawString("参加工作时间", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(18, 0);
            rect.Width = 10;
            graphics.DrawString("工作年限", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(10, 0);
            rect.Width = 35;
            graphics.DrawString("现岗位工种", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(35, 0);
            rect.Width = 15;
            graphics.DrawString("现工种年限", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            graphics.DrawString("现技术等级", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            rect.Width = 20;
            graphics.DrawString("现技术等级取得时间", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(20, 0);
            rect.Width = 15;
            graphics.DrawString("申报技术等级", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            rect.Width = 35;
            graphics.DrawString("申报工种", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(35, 0);
            rect.Width = 40;
            graphics.DrawString("所属单位", font2, new SolidBrush(Color.Black), rect, stringFormat);


            // Bottom of the header row, at y+10, the base from which each data row line is
            // measured.
            graphics.DrawLine(p, x, y + EachHeight + 2, x + 270, y + EachHeight + 2);

            // Moving back by the 230 the header stepped across returns the rectangle to the left
            // edge, one header height down.
            rect.Offset(-230, EachHeight + 2);
            //绘制数据
            //按数据总页数进行打印
            rowNum = (Ye - 1) * 20;
            // LineNum starts at 1 and counts rows on this page; the loop stops after 20 rows or at
            // the grid's last row. rowNum starts at (Ye-1)*20, so page 3 begins with grid row 40.
            for (; LineNum < 21 && rowNum < dataGridView1.Rows.Count; LineNum++)
            {
                rect.Height = EachHeight;
                rect.Width = 10;
                // The running number is the row's position across all pages, not its number within
                // this page.
                graphics.DrawString((rowNum + 1).ToString(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(10, 0);
                rect.Width = 15;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                rect.Width = 8;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(8, 0);
                rect.Width = 19;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(19, 0);
                rect.Width = 15;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                rect.Width = 18;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(18, 0);
                rect.Width = 10;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(10, 0);
                rect.Width = 35;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["wn.Gzmc"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(35, 0);
                rect.Width = 15;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                rect.Width = 20;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["ZhengShuSJ"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(20, 0);
                rect.Width = 15;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                rect.Width = 35;
                graphics.DrawString(dataGridView1.Rows[rowNum].Cells["wa.Gzmc"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(35, 0);
                rect.Width = 40;
                string Suoshudanwei;
                // The unit column shows the deepest non-blank level, trying No4, then No3, No2 and
                // No1; if all are blank it prints nothing.
                if (dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim() != "")
                    Suoshudanwei = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                else if (dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim() != "")
                    Suoshudanwei = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                else if (dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim() != "")
                    Suoshudanwei = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                else if (dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim() != "")
                    Suoshudanwei = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                else
                    Suoshudanwei = "";
                graphics.DrawString(Suoshudanwei, font3, new SolidBrush(Color.Black), rect, stringFormat);

                // Bottom line of row LineNum at y+10+8·LineNum.
                graphics.DrawLine(p, x, y + 10 + LineNum * EachHeight, x + 270, y + 10 + LineNum * EachHeight);
                // The cells of a row also step across 230 in total, so this returns to the left
                // edge one row lower.
                rect.Offset(-230, EachHeight);
                rowNum++;
            }
            // The loop leaves LineNum one past the last drawn row; after this it equals the number
            // of rows on the page, 0 for an empty table.
            LineNum--;
            graphics.DrawLine(p, x, y, x, y + 10 + LineNum * EachHeight);

            // Vertical lines at the running sums of the column widths, from the top rule down to
            // the last row's bottom line.
            graphics.DrawLine(p, x + 10, y, x + 10, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 25, y, x + 25, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 33, y, x + 33, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 52, y, x + 52, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 67, y, x + 67, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 85, y, x + 85, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 95, y, x + 95, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 130, y, x + 130, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 145, y, x + 145, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 160, y, x + 160, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 180, y, x + 180, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 195, y, x + 195, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 230, y, x + 230, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 270, y, x + 270, y + 10 + LineNum * EachHeight);

            //页码
            rect.Width = 270;
            rect.Height = 10;
            // The rectangle sits at the top of the next empty row; moving down (20-LineNum) rows
            // puts the footer at y+170 on every page, however many rows it holds.
            rect.Offset(0, (20 - LineNum) * EachHeight);
            graphics.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), font3, new SolidBrush(Color.Black), rect, stringFormat);

            // Advance to the next page and let the print system call again while still inside the
            // requested range.
            Ye++;

            if (Ye <= printDocument.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
                return;
            }
            else
            {
                e.HasMorePages = false;
                // Counters reset after the last page so the print run that follows a preview
                // starts again at page 1.
                Ye = 1;
                rowNum = 0;
                return;
            }
        }

        //打印数据表二
        private void bPrint2_Click(object sender, EventArgs e)
        {
            //设置打印预览窗口
            Ye = 1;
            // Mirror of the table-one print setup, for dataGridView2 and printDocument2; it uses
            // the same shared page counters.
            rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocument2;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;
            // Page count from the second grid's visible rows, twenty per page as for table one.
            allYe = (dataGridView2.Rows.Count - 1) / 20 + 1;
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview prippp = new PrintPreview();
                ppc.Size = prippp.PreferredSize;
                ppc.AutoZoom = true;
                prippp.Controls.Add(ppc);
                this.Hide();
                Owner.Hide();
                prippp.ShowDialog(this);
            }
            catch
            {
                this.Show();
                Owner.Show();
                printDocument2.PrintController.OnEndPrint(printDocument2, new PrintEventArgs());
            }
        }

        /// <summary>
        /// Same page layout as the table-one handler, reading rows from dataGridView2 and titling
        /// the page for the second database; changes to columns or widths must be made in both
        /// handlers.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument printDocument = (PrintDocument)sender;

            while (Ye < printDocument.PrinterSettings.FromPage)
                Ye++;
            if (Ye > printDocument.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics graphics = e.Graphics;
            FontFamily fontFamily = new FontFamily("宋体");
            FontFamily fontFamily1 = new FontFamily("黑体");
            Font font1 = new Font(fontFamily, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font2 = new Font(fontFamily1, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font3 = new Font(fontFamily, 3, FontStyle.Regular, GraphicsUnit.Millimeter);

            int leftMargin;
            int topMargin;
            leftMargin = e.MarginBounds.Left / 10;
            topMargin = e.MarginBounds.Top / 10;

            graphics.PageUnit = GraphicsUnit.Millimeter;

            //设置线
            Pen p = new Pen(Color.Black, 0.1f);
            int x, y;
            x = leftMargin;
            y = topMargin;
            StringFormat stringFormat = new StringFormat();
            Rectangle rect = new Rectangle(x, y, 270, 6);
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Only the bracketed part of the title differs from table one.
            graphics.DrawString(String.Format("{0}年度河南省机关事业单位技术工人考核报考名册表(新库)", mf.year), font1, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Height = 4;
            rect.Offset(0, 6);
            stringFormat.Alignment = StringAlignment.Near;
            graphics.DrawString(String.Format("报名单位（盖章）"), font2, new SolidBrush(Color.Black), rect, stringFormat);
            stringFormat.Alignment = StringAlignment.Far;
            graphics.DrawString(String.Format($"打印日期:{DateTime.Now}"), font2, new SolidBrush(Color.Black), rect, stringFormat);
            stringFormat.Alignment = StringAlignment.Center;

            y += 10;
            graphics.DrawLine(p, x, y, x + 270, y);

            int LineNum;    //每页表格打印行数
            int EachHeight; //每页表格一行高度
            LineNum = 1;
            EachHeight = 8;

            //绘制第一行
            rect.Height = 10;
            rect.Offset(0, 4);
            rect.Width = 10;
            graphics.DrawString("序号", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(10, 0);
            rect.Width = 15;
            graphics.DrawString("姓名", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            rect.Width = 8;
            graphics.DrawString("性别", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(8, 0);
            rect.Width = 19;
            graphics.DrawString("出生年月", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(19, 0);
            rect.Width = 15;
            graphics.DrawString("文化程度", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            rect.Width = 18;
            graphics.DrawString("参加工作时间", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(18, 0);
            rect.Width = 10;
            graphics.DrawString("工作年限", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(10, 0);
            rect.Width = 35;
            graphics.DrawString("现岗位工种", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(35, 0);
            rect.Width = 15;
            graphics.DrawString("现工种年限", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            graphics.DrawString("现技术等级", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            rect.Width = 20;
            graphics.DrawString("现技术等级取得时间", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(20, 0);
            rect.Width = 15;
            graphics.DrawString("申报技术等级", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(15, 0);
            rect.Width = 35;
            graphics.DrawString("申报工种", font2, new SolidBrush(Color.Black), rect, stringFormat);
            rect.Offset(35, 0);
            rect.Width = 40;
            graphics.DrawString("所属单位", font2, new SolidBrush(Color.Black), rect, stringFormat);


            graphics.DrawLine(p, x, y + EachHeight + 2, x + 270, y + EachHeight + 2);

            rect.Offset(-230, EachHeight + 2);
            //绘制数据
            //按数据总页数进行打印
            rowNum = (Ye - 1) * 20;
            // Twenty rows per page from dataGridView2, starting at (Ye-1)*20.
            for (; LineNum < 21 && rowNum < dataGridView2.Rows.Count; LineNum++)
            {
                rect.Height = EachHeight;
                rect.Width = 10;
                graphics.DrawString((rowNum + 1).ToString(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(10, 0);
                rect.Width = 15;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                rect.Width = 8;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(8, 0);
                rect.Width = 19;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(19, 0);
                rect.Width = 15;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                rect.Width = 18;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(18, 0);
                rect.Width = 10;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(10, 0);
                rect.Width = 35;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["wn.Gzmc"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(35, 0);
                rect.Width = 15;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                rect.Width = 20;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["ZhengShuSJ"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(20, 0);
                rect.Width = 15;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(15, 0);
                rect.Width = 35;
                graphics.DrawString(dataGridView2.Rows[rowNum].Cells["wa.Gzmc"].Value.ToString().Trim(), font3, new SolidBrush(Color.Black), rect, stringFormat);
                rect.Offset(35, 0);
                rect.Width = 40;
                string Suoshudanwei;
                if (dataGridView2.Rows[rowNum].Cells["No4"].Value.ToString().Trim() != "")
                    Suoshudanwei = dataGridView2.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                else if (dataGridView2.Rows[rowNum].Cells["No3"].Value.ToString().Trim() != "")
                    Suoshudanwei = dataGridView2.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                else if (dataGridView2.Rows[rowNum].Cells["No2"].Value.ToString().Trim() != "")
                    Suoshudanwei = dataGridView2.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                else if (dataGridView2.Rows[rowNum].Cells["No1"].Value.ToString().Trim() != "")
                    Suoshudanwei = dataGridView2.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                else
                    Suoshudanwei = "";
                graphics.DrawString(Suoshudanwei, font3, new SolidBrush(Color.Black), rect, stringFormat);

                graphics.DrawLine(p, x, y + 10 + LineNum * EachHeight, x + 270, y + 10 + LineNum * EachHeight);
                rect.Offset(-230, EachHeight);
                rowNum++;
            }
            LineNum--;
            graphics.DrawLine(p, x, y, x, y + 10 + LineNum * EachHeight);

            graphics.DrawLine(p, x + 10, y, x + 10, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 25, y, x + 25, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 33, y, x + 33, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 52, y, x + 52, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 67, y, x + 67, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 85, y, x + 85, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 95, y, x + 95, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 130, y, x + 130, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 145, y, x + 145, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 160, y, x + 160, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 180, y, x + 180, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 195, y, x + 195, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 230, y, x + 230, y + 10 + LineNum * EachHeight);
            graphics.DrawLine(p, x + 270, y, x + 270, y + 10 + LineNum * EachHeight);

            //页码
            rect.Width = 270;
            rect.Height = 10;
            rect.Offset(0, (20 - LineNum) * EachHeight);
            graphics.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), font3, new SolidBrush(Color.Black), rect, stringFormat);

            Ye++;

            if (Ye <= printDocument.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
                return;
            }
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
        }

        //退出
        private void bExit_Click(object sender, EventArgs e)
        {
            // Closing the form leaves both database connections open.
            this.Close();
        }

        /// <summary>
        /// For every exam number present in both last-compared tables, writes the second database's
        /// name and ID number into the first database, all in one transaction on conn1. It runs on
        /// dt1 and dt2, so a compare must have filled them; otherwise it commits nothing.
        /// </summary>
        private void bAcceptXingMing_Click(object sender, EventArgs e)
        {
            int loc1, loc2;
            loc1 = 0;
            loc2 = 0;
            // Both connections must be open, so the two files have to be picked first.
            if (conn1.State != ConnectionState.Open || conn2.State != ConnectionState.Open)
            {
                MessageBox.Show("请先打开两个数据库");
                return;
            }

            //开始事务处理
            OleDbTransaction tran = null;
            // Starts the transaction that holds every update from this walk; cmd1 has to be
            // enlisted in it to run on this connection.
            tran = conn1.BeginTransaction();
            cmd1.Transaction = tran;

            // Merge walk keyed on KaoHao. Both tables are sorted by ShenFenZH for the compare, so
            // the walk runs over their rows sorted by KaoHao; a smaller key is skipped rather
            // than searched for.
            DataRow[] rows1 = dt1.Select("", "KaoHao"), rows2 = dt2.Select("", "KaoHao");
            // Trace: first-table exam numbers 001,003,004 against 002,003: 001<002 skips 001;
            // 003>002 skips 002; 003=003 updates; the second array is then used up and the loop
            // ends.
            while(loc1<rows1.Length)
            {
                if (loc2 >= rows2.Length)
                    break;
                // Only the exam number has to match; the row in the first database is overwritten
                // whether or not its name and ID already agree.
                if (rows1[loc1]["KaoHao"].ToString()==rows2[loc2]["KaoHao"].ToString())
                {
                    //若考号相同，以库2为准
                    cmd1.CommandText = "update Information set XingMing=?,ShenFenZH=? where KaoHao=?";
                    // Parameters are cleared on each match because OLE DB binds them by position
                    // in the order they are added.
                    cmd1.Parameters.Clear();
                    cmd1.Parameters.AddWithValue("@XingMing", rows2[loc2]["XingMing"].ToString());
                    cmd1.Parameters.AddWithValue("@ShenFenZH", rows2[loc2]["ShenFenZH"].ToString());
                    cmd1.Parameters.AddWithValue("@KaoHao", rows2[loc2]["KaoHao"].ToString());
                    loc1++;
                    loc2++;
                    try
                    {
                        // The tables in memory are not changed, so the grids show the old values
                        // until the next compare refills them.
                        cmd1.ExecuteNonQuery();
                    }
                    catch (Exception exp)
                    {
                        //数据库更新过程中出现错误
                        tran.Rollback();
                        // A failed update rolls back every update already made in this walk.
                        MessageBox.Show(exp.Message);
                        return;
                    }
                }
                else if (String.Compare(rows1[loc1]["KaoHao"].ToString(), rows2[loc2]["KaoHao"].ToString()) < 0)
                {
                    //若库1考号小，略过
                    loc1++;
                    continue;
                }
                else
                {
                    //若库1考号大，略过
                    loc2++;
                    continue;
                }
            }
            // Reached only when every update succeeded; all of them become permanent together.
            tran.Commit();
        }

        /// <summary>
        /// Deleted rows leave the filtered view, so they drop out of the grids, the printouts and
        /// the name transfer, whose Select skips deleted rows. The next compare clears the tables
        /// and brings them back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // This removes the selected row from each grid independently. The two rows need not
            // belong to the same applicant. The bound rows themselves are deleted (Mono's grid takes
            // Rows.Remove from its last row and leaves the table's row).
            ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Delete();
            ((DataRowView)dataGridView2.CurrentRow.DataBoundItem).Delete();
        }
    }
}
