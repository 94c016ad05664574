/*
 * Builds and prints, for the grade chosen in the combo box, a count of applicants by level for
 * each training place and worktype. Loading borrows the owner MainForm's connection and fills the
 * grade list, adding two choices: levels 1–3 and all levels. It then binds the grid to the stored
 * TrainPersonNum rows, and choosing a grade reloads those rows. The statistics button groups the
 * applicant rows and replaces the stored rows for that grade with one count row per place and
 * worktype. Printing has two steps: bPrint_Click walks the grid to build the page table in
 * pageindex, then printDocument1_PrintPage draws one page per call from that table and the same
 * grid rows, so the grid must not change between them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class AssignTrainplace_WorktypePersonNum : Form
    {
        /// <summary>
        /// Taken from the owner MainForm in the Load handler, so the form must be shown with a
        /// MainForm owner before any query runs.
        /// </summary>
        OleDbConnection conn;
        /// <summary>
        /// One command and adapter serve every query and insert, so each use sets CommandText and
        /// clears Parameters before running.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Ye is the 1-based page being drawn, rowNum is the grid row drawing starts from, and
        /// allYe is the page count found by bPrint_Click.
        /// </summary>
        int Ye = 1, rowNum = 0, allYe = 0;
        MainForm mf; DataTable ApplyGradeTable = new DataTable(), TrainplaceWorktypePersonNumTable = new DataTable();
        /// <summary>
        /// Indexed by page number, so a printout must stay under 1000 pages. Page 0 only receives
        /// the placeholder written at the first place change.
        /// </summary>
        PrintPage[] pageindex = new PrintPage[1000];
        /// <summary>
        /// row is the first grid row drawn on the page, or -1 for a page holding only a place's
        /// total line. The level totals and TrainPlace belong to the place whose total line falls
        /// on this page.
        /// </summary>
        struct PrintPage
        {
            public int row, WuJi, SiJi, SanJi, ErJi, YiJi, HeJi;
            public string TrainPlace;
        }
 	
        public AssignTrainplace_WorktypePersonNum()
        {
            InitializeComponent();
        }
        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AssignTrainplace_WorktypePersonNum_Load(object sender, EventArgs e)
        {
            // The connection is shared with the owner, not opened here.
            mf = this.Owner as MainForm; conn = mf.conn;
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            cmd.CommandText = "select * from Grade order by GradeCode";
            da.Fill(ApplyGradeTable);
            // Two extra choices are appended after the Grade rows: code 6 for levels 1 to 3 and
            // code 7 for all levels. bStat_Click picks its query by list position, not by these
            // codes.
            DataRow dr = ApplyGradeTable.NewRow(); dr["GradeCode"] = 6; dr["GradeName"] = "五至三级";
            ApplyGradeTable.Rows.Add(dr); DataRow dr1 = ApplyGradeTable.NewRow(); dr1["GradeCode"] = 7; dr1["GradeName"] = "所有级别";
            ApplyGradeTable.Rows.Add(dr1);
            cApplyGrade.DataSource = ApplyGradeTable;
            cApplyGrade.DisplayMember = "GradeName";
            // This fill gives the table its columns, so the grid can bind and the header renames
            // below can find them by name.
            cmd.CommandText = "select * from TrainPersonNum where ApplyGrade='' and TrainPlace='' and GongZhong=''";
            cmd.Parameters.Clear();
            da.Fill(TrainplaceWorktypePersonNumTable);
            dataGridView1.DataSource = TrainplaceWorktypePersonNumTable;
            dataGridView1.Columns["ApplyGrade"].Visible = false;
            dataGridView1.Columns["TrainPlace"].HeaderText = "培训点";
            dataGridView1.Columns["GongZhong"].HeaderText = "申报工种";
            dataGridView1.Columns["WuJi"].HeaderText = "五级";
            dataGridView1.Columns["SiJi"].HeaderText = "四级";
            dataGridView1.Columns["SanJi"].HeaderText = "三级";
            dataGridView1.Columns["ErJi"].HeaderText = "二级";
            dataGridView1.Columns["YiJi"].HeaderText = "一级";
            dataGridView1.Columns["HeJi"].HeaderText = "合计";
        }

        private void cApplyGrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmd.CommandText = "select * from TrainPersonNum where ApplyGrade=? order by TrainPlace,TongKao asc,GongZhong";
            // Stored rows are keyed by the grade's display text, which is the GradeName that
            // bStat_Click writes as ApplyGrade.
            cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("ApplyGrade", cApplyGrade.Text);
            TrainplaceWorktypePersonNumTable.Clear(); da.Fill(TrainplaceWorktypePersonNumTable);
        }

        private void bStat_Click(object sender, EventArgs e)
        {
            // Rows in the grid mean counts for this grade already exist. The user must confirm,
            // and the old rows are deleted before counting again. A failed delete shows the error
            // and stops before anything is inserted.
            if (dataGridView1.Rows.Count > 0)
            {
                if (MessageBox.Show(this, "是否重新统计", "确认", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;
                cmd.CommandText = "delete * from TrainPersonNum where ApplyGrade=?";
                cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("ApplyGrade", cApplyGrade.Text);
                try{cmd.ExecuteNonQuery();}
                catch (Exception exc){MessageBox.Show(exc.Message); return;}
            }
            // Same text as cApplyGrade.Text, because the combo displays GradeName.
            string AppGr = ApplyGradeTable.Rows[cApplyGrade.SelectedIndex]["GradeName"].ToString();
            DataTable dt = new DataTable();
            cmd.Parameters.Clear();
            // Index 7 applies no level filter and index 6 keeps levels 1, 2 and 3. Any other index
            // filters on the selected row's GradeCode, formatted into the SQL as a number.
            switch (cApplyGrade.SelectedIndex)
            {
                // Applicants are inner-joined to GongZhong for the worktype name Gzmc, and the
                // paper tables are left-joined for the IsUnify flag. Ordering by PeiXunDian and
                // BaoKaoGZCode keeps each place-and-worktype group in consecutive rows, which the
                // grouping loop below depends on.
                case 7: cmd.CommandText = string.Format("select * from GongZhong w inner join (Information i left join (PaperforWorktype pw left join PaperUnify pu on (pw.PaperCode=pu.PaperCode and pw.ExamNoCode=pu.ExamNoCode)) on (i.BaoKaoGZCode=pw.WorktypeCode and i.ExamNoCode=pw.ExamNoCode)) on i.BaoKaoGZCode=w.Xgz order by PeiXunDian,BaoKaoGZCode,BaoKaoJBCode desc"); break;
                case 6: cmd.CommandText = string.Format("select * from GongZhong w inner join (Information i left join (PaperforWorktype pw left join PaperUnify pu on (pw.PaperCode=pu.PaperCode and pw.ExamNoCode=pu.ExamNoCode)) on (i.BaoKaoGZCode=pw.WorktypeCode and i.ExamNoCode=pw.ExamNoCode)) on i.BaoKaoGZCode=w.Xgz where i.BaoKaojbCode in (1,2,3) order by PeiXunDian,BaoKaoGZCode,BaoKaoJBCode desc"); break;
                default: cmd.CommandText = string.Format("select * from GongZhong w inner join (Information i left join (PaperforWorktype pw left join PaperUnify pu on (pw.PaperCode=pu.PaperCode and pw.ExamNoCode=pu.ExamNoCode)) on (i.BaoKaoGZCode=pw.WorktypeCode and i.ExamNoCode=pw.ExamNoCode)) on i.BaoKaoGZCode=w.Xgz where i.BaoKaoJBCode={0} order by PeiXunDian,BaoKaoGZCode,BaoKaoJBCode desc", Convert.ToByte(ApplyGradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"])); break;                
            }
            da.Fill(dt);
            // With no applicant rows nothing is inserted, so the grade ends up with no stored
            // rows.
            if (dt.Rows.Count > 0)
            {
                // The first row opens the first group. IsUnify is taken from the first row of each
                // group.
                string gzmc = dt.Rows[0]["Gzmc"].ToString(), PeiXunDian = dt.Rows[0]["PeiXunDian"].ToString();
                bool IsUnify = Convert.ToBoolean(dt.Rows[0]["IsUnify"]);
                int WuJi = 0, SiJi = 0, SanJi = 0, ErJi = 0, YiJi = 0;
                // Example: rows (A, X, level 1), (A, X, level 2), (A, Y, level 1). The third row
                // inserts A/X with WuJi 1, SiJi 1, HeJi 2 and starts A/Y. A/Y is then written
                // after the loop.
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["PeiXunDian"].ToString() == PeiXunDian && dr["Gzmc"].ToString() == gzmc)
                    {
                        // Level codes 1 to 5 map to WuJi through YiJi. Any other code is skipped,
                        // and continue moves the foreach to the next row.
                        switch (Convert.ToByte(dr["BaoKaoJBCode"]))
                        {
                            case 1: WuJi++; continue;
                            case 2: SiJi++; continue;
                            case 3: SanJi++; continue;
                            case 4: ErJi++; continue;
                            case 5: YiJi++; continue;
                            default: continue;
                        }
                    }
                    else//训练点改变或者工种改变,写入表
                    {
                        // The finished group is written with HeJi as the sum of the five levels. A
                        // failed insert is not caught here.
                        cmd.CommandText = "insert into TrainPersonNum(ApplyGrade,TrainPlace,GongZhong,TongKao,WuJi,SiJi,SanJi,ErJi,YiJi,HeJi) values(?,?,?,?,?,?,?,?,?,?)";
                        cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("ApplyGrade", AppGr); cmd.Parameters.AddWithValue("TrainPlace", PeiXunDian); cmd.Parameters.AddWithValue("GongZhong", gzmc); cmd.Parameters.AddWithValue("TongKao", IsUnify);
                        cmd.Parameters.AddWithValue("WuJi", WuJi); cmd.Parameters.AddWithValue("SiJi", SiJi); cmd.Parameters.AddWithValue("SanJi", SanJi); cmd.Parameters.AddWithValue("ErJi", ErJi); cmd.Parameters.AddWithValue("YiJi", YiJi); cmd.Parameters.AddWithValue("HeJi", WuJi + SiJi + SanJi + ErJi + YiJi);
                        cmd.ExecuteNonQuery();
                        // The current row becomes the first member of the new group, so its own
                        // level is counted right after the counters reset.
                        PeiXunDian = dr["PeiXunDian"].ToString();
                        gzmc = dr["Gzmc"].ToString();
                        IsUnify = Convert.ToBoolean(dr["IsUnify"]);
                        WuJi = 0;
                        SiJi = 0;
                        SanJi = 0;
                        ErJi = 0;
                        YiJi = 0;
                        switch (Convert.ToByte(dr["BaoKaoJBCode"]))
                        {
                            case 1: WuJi++; break;
                            case 2: SiJi++; break;
                            case 3: SanJi++; break;
                            case 4: ErJi++; break;
                            case 5: YiJi++; break;
                        }
                    }
                }
                    // The last group never meets a change of place or worktype inside the loop, so
                    // it is written here.
                    cmd.CommandText = "insert into TrainPersonNum(ApplyGrade,TrainPlace,GongZhong,TongKao,WuJi,SiJi,SanJi,ErJi,YiJi,HeJi) values(?,?,?,?,?,?,?,?,?,?)";
                    cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("ApplyGrade", AppGr); cmd.Parameters.AddWithValue("TrainPlace", PeiXunDian); cmd.Parameters.AddWithValue("GongZhong", gzmc); cmd.Parameters.AddWithValue("TongKao", IsUnify);
                    cmd.Parameters.AddWithValue("WuJi", WuJi); cmd.Parameters.AddWithValue("SiJi", SiJi); cmd.Parameters.AddWithValue("SanJi", SanJi); cmd.Parameters.AddWithValue("ErJi", ErJi); cmd.Parameters.AddWithValue("YiJi", YiJi); cmd.Parameters.AddWithValue("HeJi", WuJi + SiJi + SanJi + ErJi + YiJi);
                    cmd.ExecuteNonQuery();
                }
            // The grid reloads in the order TrainPlace, TongKao ascending, GongZhong. bPrint_Click
            // paginates in this order.
            cmd.CommandText = "select * from TrainPersonNum where ApplyGrade=? order by TrainPlace,TongKao asc,GongZhong";
            cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("ApplyGrade", cApplyGrade.Text);
            TrainplaceWorktypePersonNumTable.Clear(); da.Fill(TrainplaceWorktypePersonNumTable);
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            // An empty grid gives no pages, so no preview opens.
            if (dataGridView1.Rows.Count == 0) return;
            Ye = 1; rowNum = 0;
            PrintPreviewControl PreView = new PrintPreviewControl();
            PreView.Document = this.printDocument1;
            PreView.Zoom = 0.1; PreView.Name = "PrintPreview"; PreView.Location = new Point(0, 40);
            PreView.StartPage = 0;
            allYe = 0;
            // jyerows counts rows on the current page and jhRow is the grid row index. Starting
            // tplace at "_" makes the first grid row take the place-change branch.
            int jyerows = 0; string tplace = "_"; int jhRow = 0;
            int WuJis = 0, SiJis = 0, SanJis = 0, ErJis = 0, YiJis = 0, Heji = 0;
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                if (dr.Cells["TrainPlace"].Value.ToString() == tplace)
                {
                    // The page already holds 30 rows of this place, so a new page starts at this
                    // row. Totals are written only when the place ends.
                    if (jyerows == 30) { allYe++; jyerows = 0; pageindex[allYe].row = jhRow; }
                    jyerows++;
                    WuJis += Convert.ToInt32(dr.Cells["WuJi"].Value);
                    SiJis += Convert.ToInt32(dr.Cells["SiJi"].Value);
                    SanJis += Convert.ToInt32(dr.Cells["SanJi"].Value);
                    ErJis += Convert.ToInt32(dr.Cells["ErJi"].Value);
                    YiJis += Convert.ToInt32(dr.Cells["YiJi"].Value);
                    Heji += Convert.ToInt32(dr.Cells["HeJi"].Value);
                }
                else
                {
                    // The finished place filled its last page exactly, leaving no room for its
                    // total line. An extra page with row -1 is added to carry only that total.
                    if (jyerows == 30)
                    { 
                        allYe++;
                        pageindex[allYe].row = -1;
                    }
                    // The finished place's totals go on the page where its total line will be
                    // drawn. On the first row this stores zeros and "_" in page 0, which is never
                    // printed.
                    pageindex[allYe].WuJi = WuJis;
                    pageindex[allYe].SiJi = SiJis;
                    pageindex[allYe].SanJi = SanJis;
                    pageindex[allYe].ErJi = ErJis;
                    pageindex[allYe].YiJi = YiJis;
                    pageindex[allYe].HeJi = Heji;
                    pageindex[allYe].TrainPlace = tplace;
                    // Each new place starts on a fresh page whose first row is this one. Example:
                    // 35 rows of A, then 3 rows of B gives page 1 at row 0, page 2 at row 30 with
                    // A's totals, and page 3 at row 35 with B's totals, so allYe is 3.
                    allYe++; jyerows = 1; 
                    WuJis = Convert.ToInt32(dr.Cells["WuJi"].Value);
                    SiJis = Convert.ToInt32(dr.Cells["SiJi"].Value);
                    SanJis = Convert.ToInt32(dr.Cells["SanJi"].Value);
                    ErJis = Convert.ToInt32(dr.Cells["ErJi"].Value);
                    YiJis = Convert.ToInt32(dr.Cells["YiJi"].Value);
                    Heji = Convert.ToInt32(dr.Cells["HeJi"].Value);
                    tplace = dr.Cells["TrainPlace"].Value.ToString();
                    pageindex[allYe].row = jhRow;
                }
                jhRow++;
            }
            // The last place is closed after the loop in the same way, including the extra
            // total-only page when its last page holds exactly 30 rows.
            if (jyerows == 30)
            {
                allYe++;
                pageindex[allYe].row = -1;
            }
            pageindex[allYe].WuJi = WuJis;
            pageindex[allYe].SiJi = SiJis;
            pageindex[allYe].SanJi = SanJis;
            pageindex[allYe].ErJi = ErJis;
            pageindex[allYe].YiJi = YiJis;
            pageindex[allYe].HeJi = Heji;
            pageindex[allYe].TrainPlace = tplace;
            // The allowed range is 1 to allYe. PrintPage reads FromPage and ToPage to decide which
            // pages to draw.
            PreView.Document.PrinterSettings.MinimumPage = 1;
            PreView.Document.PrinterSettings.MaximumPage = allYe;
            PreView.Document.PrinterSettings.FromPage = 1;
            PreView.Document.PrinterSettings.ToPage = allYe;
            PrintPreview pp;
            try
            {
                pp = new PrintPreview();
                PreView.Size = pp.PreferredSize;
                PreView.AutoZoom = true;
                pp.Controls.Add(PreView);
                // Both this form and its owner stay hidden while the preview dialog is open.
                this.Hide(); this.Owner.Hide();
                pp.ShowDialog(this);
            }
            catch
            {
                // If building or showing the preview throws, the forms are shown again and the
                // print controller is told the job has ended.
                this.Show(); Owner.Show();
                this.printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument pdoc = (PrintDocument)sender;
            while (Ye < pdoc.PrinterSettings.FromPage) Ye++;
            // Pages before FromPage are skipped by advancing Ye. Past ToPage, no page is drawn and
            // the counters reset for the next run.
            if (Ye > pdoc.PrinterSettings.ToPage) { e.HasMorePages = false; Ye = 1; rowNum = 0; return; }
            Graphics g = e.Graphics;
            FontFamily fmArial = new FontFamily("Arial");  //创建字体
            FontFamily fmhei = new FontFamily("黑体");
            Font font1 = new Font(fmArial, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font2 = new Font(fmhei, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font3 = new Font(fmArial, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            string tplace;
            Rectangle rect = e.MarginBounds; //定义表格位置
            // The margins, in hundredths of an inch, are divided by 10 and used as millimetres
            // once PageUnit changes. For example, a 100 margin becomes 10 mm.
            int vALymax = rect.Left / 10;
            int vALyNow = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen p = new Pen(Color.Black, 0.1f);  //绘图画笔
            int vALymaxx = vALymax, Y = vALyNow; //创建起点横坐标
            // The table is 190 mm wide: a 20 mm place column, a 50 mm worktype column and six 20
            // mm count columns.
            Rectangle rectTitle = new Rectangle(vALymaxx, Y, 190, 6);  //矩形位置
            StringFormat f1 = new StringFormat();
            f1.Alignment = StringAlignment.Center; f1.LineAlignment = StringAlignment.Center;
            // The year in the title comes from the owner MainForm.
            g.DrawString(string.Format("{0}年度河南省机关事业单位技术工人培训工种人数统计表", mf.year), font1, System.Drawing.Brushes.Black, rectTitle, f1);
            rectTitle.Height = 4; rectTitle.Offset(0, 8);
            f1.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("{0}", cApplyGrade.Text), font2, Brushes.Black, rectTitle, f1);
            f1.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}", DateTime.Now)), font2, Brushes.Black, rectTitle, f1);
            f1.Alignment = StringAlignment.Center;
            // Y marks the top rule of the table. The header fills Y to Y+12 and data rows follow
            // at 8 mm each.
            Y += 12;//设置打印时行起始位置
            g.DrawLine(p, vALymaxx, Y, vALymaxx + 190, Y);

            int linerow = 1, rowHeight = 8;
            // Column headers are laid out left to right by moving the same rectangle by each
            // column's width, 170 mm in total.
            rectTitle.Height = 10; rectTitle.Offset(0, 6); rectTitle.Width = 20;
            g.DrawString("培训点", font2, Brushes.Black, rectTitle, f1);
            rectTitle.Offset(20, 0); rectTitle.Width = 50; g.DrawString("申报工种", font2, Brushes.Black, rectTitle, f1);
            rectTitle.Offset(50, 0); rectTitle.Width = 20; g.DrawString("五级", font2, Brushes.Black, rectTitle, f1);
            rectTitle.Offset(20, 0); g.DrawString("四级", font2, Brushes.Black, rectTitle, f1);
            rectTitle.Offset(20, 0); g.DrawString("三级", font2, Brushes.Black, rectTitle, f1);
            rectTitle.Offset(20, 0); g.DrawString("二级", font2, Brushes.Black, rectTitle, f1);
            rectTitle.Offset(20, 0); g.DrawString("一级", font2, Brushes.Black, rectTitle, f1);
            rectTitle.Offset(20, 0); g.DrawString("合计", font2, Brushes.Black, rectTitle, f1);
            g.DrawLine(p, vALymaxx, Y + 12, vALymaxx + 190, Y + 12);
            // Returns to the left edge at the first data row, Y+12.
            rectTitle.Offset(-170, 10);
            try
            {
                // The page's starting row comes from the table built by bPrint_Click. If Ye falls
                // outside the array, the handler returns without setting HasMorePages, which ends
                // the document.
                rowNum = pageindex[Ye].row;
            }
            catch (Exception) { MessageBox.Show(Ye.ToString()); return;}

            rectTitle.Height = 8;
            // A total-only page draws the place's total as its single row, leaving linerow at 1.
            if (rowNum == -1)  //单页只有更换培训点时总计信息
            {
                rectTitle.Offset(20, 0); rectTitle.Width = 50; g.DrawString("合计", font3, Brushes.Black, rectTitle, f1);
                rectTitle.Offset(50, 0); rectTitle.Width = 20;
                g.DrawString(pageindex[Ye].WuJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].SiJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].SanJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].ErJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].YiJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].HeJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                // This rule spans the full width, closing off the place cell beneath the total.
                g.DrawLine(p, vALymaxx, Y + 12 + linerow * rowHeight, vALymaxx + 190, Y + 12 + linerow * rowHeight);
                rectTitle.Offset(-170, rowHeight);
                // The place name for the left cell comes from the page table, since this page
                // draws no grid row.
                tplace = pageindex[Ye].TrainPlace;
            }
            else              //正常表格页
            {
                try
                {
                    // The place column is merged per page, so every row drawn here must belong to
                    // the first row's place.
                    tplace = dataGridView1.Rows[rowNum].Cells["TrainPlace"].Value.ToString().Trim();
                }
                catch (Exception) { MessageBox.Show(rowNum.ToString()); return; }

                // Drawing stops after 30 rows, at the end of the grid, or when the place changes.
                // These are the same limits bPrint_Click used to split pages.
                while (linerow < 31 && rowNum < dataGridView1.Rows.Count && tplace == dataGridView1.Rows[rowNum].Cells["TrainPlace"].Value.ToString().Trim())
                {
                    rectTitle.Offset(20, 0); rectTitle.Width = 50;
                    string gzmc = dataGridView1.Rows[rowNum].Cells["GongZhong"].Value.ToString().Trim();
                    // An asterisk marks worktypes whose TongKao flag is set.
                    if (Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["TongKao"].Value)) gzmc += "*";
                    g.DrawString(gzmc, font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(50, 0); rectTitle.Width = 20;
                    g.DrawString(dataGridView1.Rows[rowNum].Cells["WuJi"].Value.ToString().Trim(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0);
                    g.DrawString(dataGridView1.Rows[rowNum].Cells["SiJi"].Value.ToString().Trim(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0);
                    g.DrawString(dataGridView1.Rows[rowNum].Cells["SanJi"].Value.ToString().Trim(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0);
                    g.DrawString(dataGridView1.Rows[rowNum].Cells["ErJi"].Value.ToString().Trim(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0);
                    g.DrawString(dataGridView1.Rows[rowNum].Cells["YiJi"].Value.ToString().Trim(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0);
                    g.DrawString(dataGridView1.Rows[rowNum].Cells["HeJi"].Value.ToString().Trim(), font3, Brushes.Black, rectTitle, f1);
                    // Row rules start 20 mm in, leaving the place column as one open cell for the
                    // name drawn later.
                    g.DrawLine(p, vALymaxx + 20, Y + 12 + linerow * rowHeight, vALymaxx + 190, Y + 12 + linerow * rowHeight);
                    rectTitle.Offset(-170, rowHeight);
                    rowNum++;
                    linerow++;
                }
                // The total line fits only if fewer than 30 rows were drawn. In that case this
                // page is the place's last page, where bPrint_Click stored its totals.
                if (linerow < 31)
                {
                    rectTitle.Offset(20, 0); rectTitle.Width = 50; g.DrawString("合计", font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(50, 0); rectTitle.Width = 20;
                    g.DrawString(pageindex[Ye].WuJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].SiJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].SanJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].ErJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].YiJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                    rectTitle.Offset(20, 0); g.DrawString(pageindex[Ye].HeJi.ToString(), font3, Brushes.Black, rectTitle, f1);
                    g.DrawLine(p, vALymaxx, Y + 12 + linerow * rowHeight, vALymaxx + 190, Y + 12 + linerow * rowHeight);
                    rectTitle.Offset(-170, rowHeight);
                    linerow++;
                }
                // linerow now equals the number of rows drawn, so the frame and vertical lines
                // below end at Y+12+linerow×8.
                linerow--; //表格总行数
            }
            //画纵线
            g.DrawLine(p, vALymaxx, Y + 12 + linerow * rowHeight, vALymaxx + 190, Y + 12 + linerow * rowHeight);
            g.DrawLine(p, vALymaxx, Y, vALymaxx, Y + 12 + linerow * rowHeight);
            g.DrawLine(p, vALymaxx+20, Y , vALymaxx+20, Y + 12 + linerow * rowHeight);
            g.DrawLine(p, vALymaxx + 70, Y, vALymaxx + 70, Y + 12 + linerow * rowHeight);
            g.DrawLine(p, vALymaxx + 90, Y, vALymaxx + 90, Y + 12 + linerow * rowHeight);
            g.DrawLine(p, vALymaxx + 110, Y, vALymaxx + 110, Y + 12 + linerow * rowHeight);
            g.DrawLine(p, vALymaxx + 130, Y, vALymaxx + 130, Y + 12 + linerow * rowHeight);
            g.DrawLine(p, vALymaxx + 150, Y, vALymaxx + 150, Y + 12 + linerow * rowHeight);
            g.DrawLine(p, vALymaxx + 170, Y, vALymaxx + 170, Y + 12 + linerow * rowHeight);
            g.DrawLine(p, vALymaxx + 190, Y, vALymaxx + 190, Y + 12 + linerow * rowHeight);
            //打印分页信息
            rectTitle.Width = 190; rectTitle.Height = 12; rectTitle.Offset(0, (30 - linerow) * rowHeight);
            // The offset above moved the rectangle from row linerow down by 30 − linerow rows. The
            // page number therefore always sits at Y+12+240, whether the page has 1 row or 30.
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), font3, Brushes.Black, rectTitle, f1);
            //打印单位
            rectTitle.Offset(0, -30 * rowHeight);
            // Moving up 30 rows brings the rectangle back to Y+12, and its height covers all drawn
            // rows, so the place name is centred in the merged left cell. For example, 6 rows
            // gives 48 mm.
            rectTitle.Width = 20; rectTitle.Height = linerow * rowHeight;
            g.DrawString(tplace, font3, Brushes.Black, rectTitle, f1);

            // Ye advances for the next call. When the range is finished, Ye and rowNum reset so a
            // later print from the preview starts again at page 1.
            Ye++;            
            if (Ye <= pdoc.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                Ye = 1; rowNum = 0;
            }
        }
    }
}
