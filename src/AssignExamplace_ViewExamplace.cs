/*
 * Lists how many people applied for each trade, grouped by arrangement title and exam-site code,
 * and prints that list as paged tables. Load puts the grouped counts in the grid. bPrint_Click
 * walks the grid once to split it into pages of up to 30 lines, storing each page's start row and
 * each group's total in pageindex, then opens a preview. printDocument1_PrintPage draws one page
 * per call from pageindex and the grid, with Ye and rowNum as a shared cursor that goes back to
 * page 1 when a print run ends. Callers set conn, preCode and year before use.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace gongkao2008
{
    public partial class AssignExamPlace_ViewExamplace : Form
    {
        /// <summary>
        /// Page entry built by bPrint_Click: row is the grid index of the page's first row, or -1
        /// for a page that holds only a group's total; sum, BiaoTi and KaoDian are set on the page
        /// where that group's total is printed.
        /// </summary>
        struct PrintPage
        {
            public int row;
            public int sum;
            public string BiaoTi;
            public string KaoDian;
        }
        /// <summary>
        /// Indexed by page number from 1 to allYe; slot 0 can be written by the group-change branch
        /// but is never read for printing.
        /// </summary>
        PrintPage[] pageindex = new PrintPage[1000];   
        public string preCode;
        public byte gradeCode;
        public OleDbConnection conn;
        public string year;
        /// <summary>
        /// Ye is the 1-based page being drawn, rowNum the grid row cursor, and allYe the total page
        /// count found by bPrint_Click.
        /// </summary>
        private int Ye;
        private int rowNum;
        private int allYe;
        public AssignExamPlace_ViewExamplace()
        {
            InitializeComponent();
        }

        private void AssignExamPlace_ViewExamplace_Load(object sender, EventArgs e)
        {
            OleDbCommand cmd = new OleDbCommand();
            // Counts people per title, site code and trade by joining Information to GongZhong on
            // the applied trade code; the ordering keeps the rows of one title and site together,
            // which the paging in bPrint_Click depends on.
            cmd.CommandText = "select distinct BiaoTi,KaoDian,Gzmc,count(*) as PersonNum from Information,GongZhong where BaoKaoGZCode=Xgz and AllCode like ?";
            cmd.CommandText += " group by BiaoTi,KaoDian,Gzmc order by BiaoTi,KaoDian,Gzmc";
            // OleDb binds ? parameters by position, so the name is ignored; the trailing % makes
            // this a prefix match on AllCode.
            cmd.Parameters.AddWithValue("@AllCode", preCode + "%");
            cmd.Connection = conn;
            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(dt);
            dataGridView1.DataSource = dt;
            // Column names come from the query's column list and alias; the print code looks them
            // up by the same names.
            dataGridView1.Columns["BiaoTi"].HeaderText = "编排标题";
            dataGridView1.Columns["KaoDian"].HeaderText = "考点代码";
            dataGridView1.Columns["Gzmc"].HeaderText = "申报工种";
            dataGridView1.Columns["PersonNum"].HeaderText = "人数";
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl pc = new PrintPreviewControl();
            pc.Document = this.printDocument1;
            pc.Zoom = 0.1;
            pc.Name = "PrintPreview";
            pc.Location = new System.Drawing.Point(0, 40);
            pc.StartPage = 0;

            allYe = 0;//记录页数
            int i = 0;
            string BiaoTi = "";
            string KaoDian = "";
            int j=0;
            int sum = 0;
            // Single pass that assigns rows to pages: i counts the current group's lines on the
            // current page, j is the grid row index, and sum adds up the group's PersonNum.
            // Example: a group of 45 rows gets a page for rows 0–29 and a second page starting at
            // row 30 with 15 rows plus the total; a group of exactly 30 rows fills its page, so
            // its total gets an extra page with row -1.
            foreach(DataGridViewRow dr in dataGridView1.Rows)
            {
                if(dr.Cells["BiaoTi"].Value.ToString()==BiaoTi && dr.Cells["KaoDian"].Value.ToString()==KaoDian)
                {
                    // The page already holds 30 rows of this group, so the group continues on a
                    // new page starting at row j.
                    if(i==30)
                    {
                        allYe++;
                        i=0;
                        pageindex[allYe].row=j;
                    }
                    ++i;
                    sum+=Convert.ToInt32(dr.Cells["PersonNum"].Value);
                }
                else
                {
                    // The closing group filled its last page exactly, leaving no line for the
                    // total, so a total-only page is added.
                    if(i==30)
                    {
                        allYe++;
                        pageindex[allYe].row=-1;
                    }
                    // The finished group's total and keys go on the page where that total will be
                    // printed.
                    pageindex[allYe].sum=sum;
                    pageindex[allYe].BiaoTi=BiaoTi;
                    pageindex[allYe].KaoDian=KaoDian;
                    // Each new group starts on a fresh page at row j.
                    allYe++;
                    i=1;
                    sum=Convert.ToInt32(dr.Cells["PersonNum"].Value);
                    BiaoTi=dr.Cells["BiaoTi"].Value.ToString();
                    KaoDian=dr.Cells["KaoDian"].Value.ToString();
                    pageindex[allYe].row=j;
                }
                ++j;
            }
            // Closes the last group in the same way as a group change inside the loop.
            if(i==30)
            {
                allYe++;
                pageindex[allYe].row=-1;
            }
            pageindex[allYe].sum=sum;
            pageindex[allYe].BiaoTi=BiaoTi;
            pageindex[allYe].KaoDian=KaoDian;

            // Limits page choice to 1..allYe so the PrintPage handler's range matches the
            // pageindex entries.
            pc.Document.PrinterSettings.MinimumPage = 1;
            pc.Document.PrinterSettings.MaximumPage = allYe;
            pc.Document.PrinterSettings.FromPage = 1;
            pc.Document.PrinterSettings.ToPage = allYe;
            // This form and its owner are hidden while the preview dialog is open; if building or
            // showing the preview throws, the catch shows them again and ends the print
            // controller.
            try { 
                PrintPreview pf = new PrintPreview();

                pc.Size = pf.PreferredSize;
                pc.AutoZoom = true;
                pf.Controls.Add(pc);
                this.Hide();
                this.Owner.Hide();
                pf.ShowDialog(this);
            }
            catch {
                 this.Show();
                 this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }

        /// <summary>
        /// Called once per page; draws page Ye from pageindex and the grid, and sets HasMorePages
        /// until ToPage is passed.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;
            // Skips pages before FromPage so a partial range starts at the right pageindex entry.
            while(Ye<pd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past the selected range: end the job and reset the cursor for the next run.
            if(Ye>pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye=1;
                rowNum=0;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily ff_songti = new FontFamily("Arial");
            FontFamily ff_heiti = new FontFamily("黑体");
            Font newFont = new Font(ff_songti, 5.0f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font newFont1 = new Font(ff_heiti, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font newFont2 = new Font(ff_songti, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);

            Rectangle print_area = e.MarginBounds;
            // MarginBounds is in hundredths of an inch; divided by 10 it gives the offsets used
            // below as millimetres once PageUnit is switched.
            int nline_offset = print_area.Left / 10, nRow_offset = e.MarginBounds.Top / 10; //纸的左上角坐标偏移量
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen pen = new Pen(System.Drawing.Color.Black, 0.1f);


            // The table is 170 mm wide, with columns of 60 (title and site), 80 (trade) and 30
            // (count) mm; BasTitle is moved along as the cell being drawn.
            int StartX = nline_offset + 6; int StartY = nRow_offset;
            Rectangle BasTitle = new Rectangle(StartX, StartY, 170, 6);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            //标题
            g.DrawString(string.Format("{0}年度河南省机关事业单位技术工人考点工种人数统计表", year), newFont, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
            BasTitle.Height = 4;
            BasTitle.Offset(0, 8);
            format.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("打印日期:{0}",DateTime.Now), newFont1, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
            format.Alignment = StringAlignment.Center;
            //===================================================================================================
            StartY += 12;
            //打印表格标题
            g.DrawLine(pen, StartX, StartY, StartX + 170, StartY);//设置表格起止坐标
            // i is the 1-based line on the page; line k sits in an 8 mm band whose bottom edge is
            // 12 + k*8 mm below StartY.
            int i=1;
            int height=8;
            BasTitle.Height=10;
            BasTitle.Offset(0,6);
            BasTitle.Width=60;
            g.DrawString("编排标题\n考点",newFont1,new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
            BasTitle.Offset(60,0);
            BasTitle.Width=80;
            g.DrawString("申报工种",newFont1,new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
            BasTitle.Offset(80,0);
            BasTitle.Width=30;
            g.DrawString("人数",newFont1,new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
            g.DrawLine(pen, StartX, StartY + 12, StartX + 170, StartY + 12);

            // Moves the cell back to the first column at the top of the body, just under the
            // header line.
            BasTitle.Offset(-140, 10);
            try
            {
                rowNum = pageindex[Ye].row;
            }
            catch (Exception)
            {
                MessageBox.Show(Ye.ToString());
                return;
            }

            string BiaoTi;
            string KaoDian;
            BasTitle.Height=height;
            // Total-only page: a single line with the group's sum, so the border code below draws
            // a one-line table.
            if(rowNum==-1)
            {
                BasTitle.Offset(60,0);
                BasTitle.Width = 80;
                g.DrawString("合计", newFont2, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
                BasTitle.Offset(80,0);
                BasTitle.Width=30;
                g.DrawString(pageindex[Ye].sum.ToString(), newFont2, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
                g.DrawLine(pen, StartX, StartY +12+ i*height, StartX + 170, StartY +12+ i*height);
                BasTitle.Offset(-140, height);
                BiaoTi=pageindex[Ye].BiaoTi;
                KaoDian=pageindex[Ye].KaoDian;
            }
            else
            {
            try
            {
                BiaoTi=dataGridView1.Rows[rowNum].Cells["BiaoTi"].Value.ToString().Trim();
                KaoDian=dataGridView1.Rows[rowNum].Cells["KaoDian"].Value.ToString().Trim();
            }
            catch(Exception)
            {
                MessageBox.Show(rowNum.ToString());
                return;
            }
            // Draws at most 30 rows while they share the page's title and site; dividers start at
            // StartX + 60 so the first column stays one merged cell.
            while (i < 31 && rowNum < dataGridView1.Rows.Count && BiaoTi == dataGridView1.Rows[rowNum].Cells["BiaoTi"].Value.ToString().Trim() && KaoDian == dataGridView1.Rows[rowNum].Cells["KaoDian"].Value.ToString().Trim())
            {
                BasTitle.Offset(60,0);
                BasTitle.Width = 80;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Gzmc"].Value.ToString().Trim(), newFont2, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
                BasTitle.Offset(80,0);
                BasTitle.Width=30;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["PersonNum"].Value.ToString().Trim(), newFont2, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
                g.DrawLine(pen, StartX + 60, StartY + 12 + i * height, StartX + 170, StartY + 12 + i * height);

                BasTitle.Offset(-140, height);
                rowNum+=1;
                i+=1;
            }
            // The rows ran out before the page filled, so this is the group's last page and the
            // total fits here; a page holding 30 rows gets no total.
            if(i<31)
            {
                BasTitle.Offset(60,0);
                BasTitle.Width = 80;
                g.DrawString("合计", newFont2, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
                BasTitle.Offset(80,0);
                BasTitle.Width=30;
                g.DrawString(pageindex[Ye].sum.ToString(), newFont2, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
                g.DrawLine(pen, StartX, StartY +12+ i*height, StartX + 170, StartY +12+ i*height);
                BasTitle.Offset(-140, height);
                i+=1;
            }
            // i ends one past the last line drawn, and this turns it into the line count. Example:
            // 15 rows leave i at 16, the total raises it to 17, and this gives 16 lines.
            i-=1;
            }
            //重画下边线
            g.DrawLine(pen, StartX, StartY + 12 + i * height, StartX + 170, StartY + 12 + i * height);
            //重画左边线
            g.DrawLine(pen, StartX, StartY, StartX, StartY + 12 + i * height);
            //重画竖线
            g.DrawLine(pen, StartX + 60, StartY, StartX + 60, StartY + 12 + i * height);
            g.DrawLine(pen, StartX + 140, StartY, StartX + 140, StartY + 12 + i * height);
            //重画右边线
            g.DrawLine(pen, StartX + 170, StartY, StartX + 170, StartY + 12 + i * height);
            BasTitle.Width=170;
            BasTitle.Height=12;
            BasTitle.Offset(0,(30-i)*height);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), newFont2, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);
            // Back to the body top, then a cell i lines tall so the title and site are centred in
            // the merged first column.
            BasTitle.Offset(0,-30*height);
            BasTitle.Width=60;
            BasTitle.Height = i * height;
            g.DrawString(BiaoTi+"\n"+KaoDian, newFont2, new SolidBrush(System.Drawing.Color.Black), BasTitle, format);

            // Resets Ye and rowNum after the last page so the next preview or print starts again
            // at page 1.
            Ye+=1;
            if (Ye <= pd.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                Ye=1;
                rowNum=0;
            }
        }//end of printPage()

        /// <summary>
        /// Closes only this form; the owner's visibility is not changed here.
        /// </summary>
        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
