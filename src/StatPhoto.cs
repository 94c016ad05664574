/*
 * Hosts a GetWorkplace selector in the top panel. It syncs each person's ZhaoPian photo flag with
 * JPG files in the database folder, lists people without photos under the selected workplace
 * prefix, and prints that list in 30-row pages through a preview dialog. The load handler must run
 * before any button, because it sets conn and mf, which the other handlers use. Printing reads
 * straight from dataGridView1, so the list must be built first. Ye, rowNum and allYe carry page
 * state between PrintPage calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
namespace gongkao2008
{
    public partial class StatPhoto : Form
    {
        /// <summary>
        /// Embedded child form whose PreCode filters the no-photo query.
        /// </summary>
        private GetWorkplace MyMenu = new GetWorkplace();
        private OleDbCommand cmd = new OleDbCommand();
        private OleDbConnection conn;
        private MainForm mf;
        public StatPhoto()
        {
            InitializeComponent();
        }

        private void StatPhoto_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            conn = mf.conn;
            // A Form can only be added to another control's Controls collection once TopLevel is
            // false; WinForms throws otherwise.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Syncs the ZhaoPian flag with the photo folder: a photo exists if &lt;ShenFenZH&gt;.JPG
        /// or &lt;BianHao&gt;.JPG is in mf.databasePath. Paths are joined by plain concatenation,
        /// so databasePath must end with a separator.
        /// </summary>
        private void bAddPhoto_Click(object sender, EventArgs e)
        {
            cmd.Connection = conn;
            cmd.CommandText = "select BianHao,ShenFenZH,ZhaoPian from Information";
            cmd.Parameters.Clear();
            OleDbDataReader reader = cmd.ExecuteReader();
            // A second command runs the updates while the reader is still open on the same
            // connection.
            OleDbCommand commond = new OleDbCommand();
            commond.Connection = conn;
            while (reader.Read())
            {
                // Either file name counts as a photo. For example, a person whose flag is false
                // and whose ShenFenZH.JPG exists is set to True, and continue skips the clearing
                // test.
                if ((File.Exists(mf.databasePath + reader["ShenFenZH"].ToString() + ".JPG") || File.Exists(mf.databasePath + reader["BianHao"].ToString() + ".JPG")) && Convert.ToBoolean(reader["ZhaoPian"]) == false)
                {
                    // The update is keyed by ShenFenZH, so every row sharing that ID changes
                    // together, even when the file was found by BianHao.
                    commond.CommandText = "update Information set ZhaoPian=True where ShenFenZH=?";
                    commond.Parameters.Clear();
                    commond.Parameters.AddWithValue("@ShenFenZH", reader["ShenFenZH"].ToString());
                    try
                    {
                        commond.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // There is no transaction, so an error stops the sync partway and the
                        // updates already run stay in place.
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    continue;
                }
                // The flag is cleared only when neither file exists. Rows whose flag already
                // matches the files are left untouched.
                if ((!File.Exists(mf.databasePath + reader["ShenFenZH"].ToString() + ".JPG") && !File.Exists(mf.databasePath + reader["BianHao"].ToString() + ".JPG")) && Convert.ToBoolean(reader["ZhaoPian"]) == true)
                {
                    commond.CommandText = "update Information set ZhaoPian=false where ShenFenZH=?";
                    commond.Parameters.Clear();
                    commond.Parameters.AddWithValue("@ShenFenZH", reader["ShenFenZH"].ToString());
                    try
                    {
                        commond.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
            }
            reader.Close();
            MessageBox.Show("添加完成");
        }

        private void bStatNoPhoto_Click(object sender, EventArgs e)
        {
            // The joins attach each person's workplace levels (BelongFor), work-type name (Gzmc)
            // and grade name. ZhaoPian=false keeps only people without photos. The order groups
            // people by No1 to No4 and then by name.
            cmd.CommandText = "select BianHao,XingMing,XingBie,ShenFenZH,Gzmc,GradeName,No1,No2,No3,No4 from Information,BelongFor,GongZhong,Grade where Information.AllCode like ? and Information.AllCode=BelongFor.AllCode and ZhaoPian=false and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode order by No1,No2,No3,No4,XingMing";
            cmd.Parameters.Clear();
            // The trailing % wildcard makes LIKE match every AllCode that starts with the
            // selector's PreCode.
            cmd.Parameters.AddWithValue("@PreCode", MyMenu.PreCode + "%%");
            cmd.Connection = conn;
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = cmd;
            DataTable infoTable = new DataTable();
            adapter.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
            // Columns are looked up by name, so the query's field names must stay as they are.
            // Gzmc and GradeName keep their raw names as headers.
            dataGridView1.Columns["BianHao"].HeaderText = "编号";
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
            dataGridView1.Columns["No1"].HeaderText = "省辖市";
            dataGridView1.Columns["No2"].HeaderText = "县区";
            dataGridView1.Columns["No3"].HeaderText = "主管部门";
            dataGridView1.Columns["No4"].HeaderText = "所属单位";
        }

        /// <summary>
        /// Ye is the 1-based page being printed, rowNum is the grid row drawn next, and allYe is
        /// the total page count shown in each footer.
        /// </summary>
        int Ye ;

        int rowNum ;
        int allYe;

        private void bPrint_Click(object sender, EventArgs e)
        {
            // Resets the page state so each preview starts at page 1.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl prevControl = new PrintPreviewControl();
            prevControl.Document = printDocument1;
            prevControl.Zoom = 0.1;
            prevControl.Name = "PrintPreview";
            prevControl.Location = new Point(0, 40);
            prevControl.StartPage = 0;
            // 30 rows per page. For example, 61 rows gives 60/30+1 = 3 pages. With 0 rows, -1/30
            // truncates to 0, so there is 1 page with headers only.
            allYe = (dataGridView1.Rows.Count - 1) / 30 + 1;
            prevControl.Document.PrinterSettings.MinimumPage = 1;
            prevControl.Document.PrinterSettings.MaximumPage = allYe;
            prevControl.Document.PrinterSettings.FromPage = 1;
            prevControl.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview preView = new PrintPreview();
                prevControl.Size = preView.PreferredSize;
                prevControl.AutoZoom = true;
                preView.Controls.Add(prevControl);
                // The catch shows both forms again and ends the print controller if building or
                // showing the preview throws.
                this.Hide();
                this.Owner.Hide();
                preView.ShowDialog(this);
            }
            catch
            {
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument doc = (PrintDocument)sender;
            // Skips pages before FromPage. Because rowNum is derived from Ye later, the rows drawn
            // match the page number.
            while (Ye < doc.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past ToPage, printing stops and the state is reset for the next run.
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily ff = new FontFamily("Arial");
            FontFamily ff1 = new FontFamily("黑体");
            Font titleFont = new Font(ff, 6, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font headFont = new Font(ff1, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font rowFont = new Font(ff, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            // MarginBounds are read in hundredths of an inch before PageUnit changes, then divided
            // by 10 and used as millimetres. For example, 100 becomes 10.
            int left = e.MarginBounds.Left / 10;
            int top = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen pen = new Pen(Color.Black, 0.1f);
            int x = left;
            int y = top;
            // The table is 190 mm wide; the title band is 7 mm high.
            Rectangle rect = new Rectangle(x, y, 190, 7);
            StringFormat fmt = new StringFormat();
            fmt.Alignment = StringAlignment.Center;
            fmt.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("{0}年度无照片人员名册表", mf.year), titleFont, new SolidBrush(Color.Black), rect, fmt);
            rect.Height = 5;
            // The print date sits 10 mm below the title and is right-aligned by the Far alignment.
            rect.Offset(0, 10);
            fmt.Alignment = StringAlignment.Near;
            fmt.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("{0}{1}", "打印日期:", DateTime.Now), headFont, new SolidBrush(Color.Black), rect, fmt);
            fmt.Alignment = StringAlignment.Center;
            // y becomes the top of the table, 16 mm below the page top.
            y = y + 16;
            g.DrawLine(pen, x, y, x + 190, y);
            // i counts the rows on this page starting at 1; j is the 8 mm row height.
            int i = 1;
            int j = 8;
            rect.Height = 10;
            // The header cells start at top+16, the same as y. Widths 15, 20, 15, 40, 30, 20 and
            // 50 sum to 190. Their running totals (15, 35, 50, 90, 120, 140, 190) are where the
            // vertical lines are drawn below.
            rect.Offset(0, 6);
            rect.Width = 15;
            g.DrawString("序号", headFont, new SolidBrush(Color.Black), rect, fmt);
            rect.Offset(15, 0);
            rect.Width = 20;
            g.DrawString("姓名", headFont, new SolidBrush(Color.Black), rect, fmt);
            rect.Offset(20, 0);
            rect.Width = 15;
            g.DrawString("性别", headFont, new SolidBrush(Color.Black), rect, fmt);
            rect.Offset(15, 0);
            rect.Width = 40;
            g.DrawString("身份证号", headFont, new SolidBrush(Color.Black), rect, fmt);
            rect.Offset(40, 0);
            rect.Width = 30;
            g.DrawString("申报工种", headFont, new SolidBrush(Color.Black), rect, fmt);
            rect.Offset(30, 0);
            rect.Width = 20;
            g.DrawString("申报级别", headFont, new SolidBrush(Color.Black), rect, fmt);
            rect.Offset(20, 0);
            rect.Width = 50;
            g.DrawString("工作单位", headFont, new SolidBrush(Color.Black), rect, fmt);
            g.DrawLine(pen, x, y + 10, x + 190, y + 10);
            // Moves back 140 mm, the sum of the first six widths, to the left edge, and down 10 mm
            // to the first data row.
            rect.Offset(-140, 10);
            // For example, page 3 starts at grid row 60.
            rowNum = (Ye - 1) * 30;
            while (i < 31 && rowNum < dataGridView1.Rows.Count)
            {
                rect.Width = 15;
                rect.Height =8;
                // The serial number is the global row index plus 1, so numbering continues across
                // pages.
                g.DrawString(Convert.ToString(rowNum + 1), rowFont, new SolidBrush(Color.Black), rect, fmt);
                rect.Offset(15, 0);
                rect.Width = 20;
                g.DrawString((dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim()), rowFont, new SolidBrush(Color.Black), rect, fmt);
                rect.Offset(20, 0);
                rect.Width = 15;
                g.DrawString((dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim()), rowFont, new SolidBrush(Color.Black), rect, fmt);
                rect.Width = 40;
                rect.Offset(15, 0);
                g.DrawString((dataGridView1.Rows[rowNum].Cells["ShenFenZH"].Value.ToString().Trim()), rowFont, new SolidBrush(Color.Black), rect, fmt);
                rect.Width = 30;
                rect.Offset(40, 0);
                g.DrawString((dataGridView1.Rows[rowNum].Cells["Gzmc"].Value.ToString().Trim()), rowFont, new SolidBrush(Color.Black), rect, fmt);
                rect.Width = 20;
                rect.Offset(30, 0);
                g.DrawString((dataGridView1.Rows[rowNum].Cells["GradeName"].Value.ToString().Trim()), rowFont, new SolidBrush(Color.Black), rect, fmt);
                rect.Width = 50;
                rect.Offset(20, 0);
                string text;
                // The unit column shows the most specific non-blank level, No4, then No3, No2 and
                // No1. For example, if No4 is blank and No3 is filled, No3 is shown.
                if (dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim() != "")
                {
                    text = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim() != "")
                {
                    text = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim() != "")
                {
                    text = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim() != "")
                {
                    text = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                }
                else
                {
                    text = "";
                }
                g.DrawString(text, rowFont, new SolidBrush(Color.Black), rect, fmt);
                // This line runs under data row i at y+10+i*8.
                g.DrawLine(pen, x, y + 10 + i * j, x + 190, y + 10 + i * j);
                rect.Offset(-140, j);
                rowNum++;
                i++;
            }
            // After the loop, i is one past the last row drawn. Decrementing it makes the vertical
            // lines end at the last row's bottom line. For example, 12 rows end at y+106.
            i--;
            g.DrawLine(pen, x, y, x, y + 10 + i * j);
            g.DrawLine(pen, x + 15, y, x + 15, y + 10 + i * j);
            g.DrawLine(pen, x + 35, y, x + 35, y + 10 + i * j);
            g.DrawLine(pen, x + 50, y, x + 50, y + 10 + i * j);
            g.DrawLine(pen, x + 90, y, x + 90, y + 10 + i * j);
            g.DrawLine(pen, x + 120, y, x + 120, y + 10 + i * j);
            g.DrawLine(pen, x + 140, y, x + 140, y + 10 + i * j);
            g.DrawLine(pen, x + 190, y, x + 190, y + 10 + i * j);
            rect.Width = 190;
            rect.Height = 16;
            // rect is at y+10+i*8 after the loop. Offsetting by (30-i)*8 puts the footer at y+250
            // on every page, full or not.
            rect.Offset(0, (30-i) * j);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), rowFont, new SolidBrush(Color.Black), rect, fmt);
            // The next page is requested only while Ye is within ToPage. Otherwise the state is
            // reset as at the start.
            Ye++;
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            else
            {
                e.HasMorePages = true;
            }
        }

    }
}
