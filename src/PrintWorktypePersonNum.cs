/*
 * A Windows Forms dialog that shows, recounts and prints how many applicants each worktype has per
 * grade, for the workplace prefix chosen in an embedded GetInfoWorkplace form. On load it takes
 * the owner MainForm's open OleDb connection, fills the grade drop-down and binds a result table
 * to the grid. The confirm button reloads stored counts from WorktypePersonNum and appends a
 * totals row. The recount button deletes the stored counts for the chosen prefix and grade, groups
 * applicant rows by worktype, inserts one row per worktype and then reloads the same way. Printing
 * lays the grid out 30 rows per page, with Ye, rowNum and allYe as state shared by bPrint_Click
 * and the PrintPage handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace gongkao2008
{
    /// <summary>
    /// Load casts Owner to MainForm and reads its conn, and the print handler reads its year, so
    /// the form must be shown with a MainForm as owner.
    /// </summary>
    public class PrintWorktypePersonNum : Form
    {
        private IContainer components = null;
        private Panel panel3;
        private Button bBack;
        private Button bPrint;
        private Panel panel2;
        private Label label2;
        private Button bConfirm;
        private ComboBox cApplyGrade;
        public FlowLayoutPanel GetWorkplacePanel;
        private DataGridView dataGridView1;
        private Button bStatistic;
        private PrintDocument printDocument1;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private MainForm mf;
        private OleDbConnection conn;

        /// <summary>
        /// cmd is da's SelectCommand, so every Fill runs whatever text and parameters cmd holds at
        /// that moment; each handler rewrites both before filling.
        /// </summary>
        private OleDbCommand cmd = new OleDbCommand();
        private OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Embedded as a child control; its PreCode is the workplace prefix used in every query,
        /// and its Workplace is printed in the page heading.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        /// <summary>
        /// Holds the Grade rows plus two appended rows; combo item i is row i, which bStatistic
        /// relies on when it reads GradeCode at SelectedIndex.
        /// </summary>
        DataTable gradeTable = new DataTable();
        /// <summary>
        /// Bound to the grid once and then cleared and refilled, so the grid keeps its columns and
        /// renamed headers.
        /// </summary>
        DataTable worktypePersonNumTable = new DataTable();
        public PrintWorktypePersonNum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OleDb matches "?" placeholders by position, so values must come in the order of the ?
        /// marks; old parameters are cleared because the commands are reused, and null becomes an
        /// empty string.
        /// </summary>
        private static void SetParameters(OleDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value ?? "");
            }
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void PrintWorktypePersonNum_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            conn = mf.conn;

            // A Form can be added to another control's Controls only after TopLevel is set to
            // false.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();
            cmd.Connection = conn;
            da.SelectCommand = cmd;

            // After the Grade rows, codes 6 and 7 are appended; their display names are the exact
            // texts bStatistic compares against to choose its filter.
            cmd.CommandText = "select * from Grade order by GradeCode";
            da.Fill(gradeTable);
            DataRow dr = gradeTable.NewRow();
            dr["GradeCode"] = 6;
            dr["GradeName"] = "等级";
            gradeTable.Rows.Add(dr);
            DataRow dr1 = gradeTable.NewRow();
            dr1["GradeCode"] = 7;
            dr1["GradeName"] = "所有级别";
            gradeTable.Rows.Add(dr1);
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";

            // Empty strings for prefix and grade load the result columns so their headers can be
            // renamed below; string.Format with no arguments returns the text as it is.
            cmd.CommandText = string.Format("select gzcode,gongzhong,sum,chuji,zhongji,gaoji,w.jishi,gaojishi from WorktypePersonNum w,GongZhong g where WorkplacePreCode='' and Grade='' and Gzmc=gongzhong order by Xgz");
            da.Fill(worktypePersonNumTable);
            dataGridView1.DataSource = worktypePersonNumTable;
            dataGridView1.Columns["gongzhong"].HeaderText = "工种";
            dataGridView1.Columns["sum"].HeaderText = "合计";
            dataGridView1.Columns["chuji"].HeaderText = "五级";
            dataGridView1.Columns["zhongji"].HeaderText = "四级";
            dataGridView1.Columns["gaoji"].HeaderText = "三级";
            dataGridView1.Columns["jishi"].HeaderText = "二级";
            dataGridView1.Columns["gaojishi"].HeaderText = "一级";
        }

        /// <summary>
        /// Shows stored counts only, without recounting; an empty combo text means no grade is
        /// selected, so nothing is loaded.
        /// </summary>
        private void bConfirm_Click(object sender, EventArgs e)
        {
            if (cApplyGrade.Text == "")
            {
                return;
            }

            cmd.CommandText = "select gzcode,gongzhong,sum,chuji,zhongji,gaoji,w.jishi,gaojishi from WorktypePersonNum w,GongZhong g where WorkplacePreCode=? and Grade=? and gongzhong=Gzmc order by Xgz";
            // Grade is matched by its display text, the same text bStatistic stores, so both
            // handlers address the same rows.
            SetParameters(cmd, MyMenu.PreCode, cApplyGrade.Text);
            worktypePersonNumTable.Clear();
            da.Fill(worktypePersonNumTable);

            // Convert.ToInt32 throws on a DBNull cell, so every loaded count column must hold a
            // number.
            int sum = 0;
            int sum1 = 0;
            int sum2 = 0;
            int sum3 = 0;
            int sum4 = 0;
            int sum5 = 0;
            foreach (DataRow dr in worktypePersonNumTable.Rows)
            {
                sum += Convert.ToInt32(dr["sum"]);
                sum1 += Convert.ToInt32(dr["chuji"]);
                sum2 += Convert.ToInt32(dr["zhongji"]);
                sum3 += Convert.ToInt32(dr["gaoji"]);
                sum4 += Convert.ToInt32(dr["jishi"]);
                sum5 += Convert.ToInt32(dr["gaojishi"]);
            }
            // The totals row is added to the DataTable only, not written back; its gzcode stays
            // DBNull.
            DataRow dr1 = worktypePersonNumTable.NewRow();
            dr1["gongzhong"] = "合计";
            dr1["chuji"] = sum1;
            dr1["zhongji"] = sum2;
            dr1["gaoji"] = sum3;
            dr1["jishi"] = sum4;
            dr1["gaojishi"] = sum5;
            dr1["sum"] = sum;
            worktypePersonNumTable.Rows.Add(dr1);
        }

        private void bStatistic_Click(object sender, EventArgs e)
        {
            if (cApplyGrade.Text == "")
            {
                return;
            }
            // Disabled while the recount runs so it cannot be started twice; the error returns
            // below and the normal end enable it again.
            bStatistic.Enabled = false;
            // The old rows for this prefix and grade are deleted and committed in their own
            // transaction before the applicants are read.
            cmd.CommandText = "delete * from WorktypePersonNum where WorkplacePreCode=? and Grade=?";
            SetParameters(cmd, MyMenu.PreCode, cApplyGrade.Text);
            OleDbTransaction tx = null;
            tx = conn.BeginTransaction();
            // With a transaction pending on the connection, OleDb requires the command to be
            // enlisted in it.
            cmd.Transaction = tx;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                tx.Rollback();
                MessageBox.Show(ex.Message);
                bStatistic.Enabled = true;
                return;
            }
            tx.Commit();

            // The left join keeps worktypes without applicants (their Information columns are
            // null), and "AllCode is null" lets those rows past the prefix test; prefix "01"
            // becomes the pattern "01%".
            cmd.CommandText = "select * from GongZhong left join Information on GongZhong.Xgz=Information.BaoKaoGZCode where (AllCode like ? or AllCode is null)";
            SetParameters(cmd, MyMenu.PreCode + "%");
                // "等级" filters on ExamNoCode, "所有级别" adds no grade filter, and any other grade
                // filters on the GradeCode of the selected gradeTable row; that parameter is added
                // after the prefix one, in ? order.
                if (cApplyGrade.Text == "等级")
                    cmd.CommandText += " and ExamNoCode=1";
                else if (cApplyGrade.Text != "所有级别")
                {
                    cmd.CommandText += " and BaoKaoJBCode=?";
                    cmd.Parameters.AddWithValue("?", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));
                }
                // Any condition added on an Information column also drops worktypes that have no
                // matching applicant, because their joined values are null.
                if (checkBox1.Checked)
                {
                    cmd.CommandText += " and HeGe='合格'";
                }
                // checkBox2 is created hidden in InitializeComponent, so the user cannot tick it
                // from this form.
                if (checkBox2.Checked)
                {
                    cmd.CommandText += " and ChuShengSJ<'1963'";
                }
            // Ordering by BaoKaoGZCode keeps each worktype's rows together; the loop below writes
            // a group whenever Gzmc changes.
            cmd.CommandText += " order by BaoKaoGZCode,BaoKaoJBCode";
            OleDbDataReader dr = cmd.ExecuteReader();

            int sum = 0;
            int sum1 = 0;
            int sum2 = 0;
            int sum3 = 0;
            int sum4 = 0;
            int sum5 = 0;
            // b stays 0 for a null grade, and codes outside 1–5 add only to sum.
            byte b = 0;
            if (dr.Read())
            {
                // A second command is needed because cmd is occupied by the open reader; every
                // insert runs in tx1.
                OleDbCommand cmd1 = new OleDbCommand();
                cmd1.Connection = conn;
                OleDbTransaction tx1 = null;
                tx1 = conn.BeginTransaction();
                cmd1.Transaction = tx1;
                string prc = MyMenu.PreCode;
                string g = cApplyGrade.Text;
                string x = dr["Xgz"].ToString();
                string gz = dr["Gzmc"].ToString();
                // For a worktype that came only through the left join, sum-- and the following
                // sum++ cancel, so its row is stored with sum 0.
                if (Convert.IsDBNull(dr["BaoKaoJBCode"]))
                {
                    b = 0;
                    sum--;
                }
                else
                {
                    b = Convert.ToByte(dr["BaoKaoJBCode"]);
                }                
                switch (b)
                {
                    case 1:
                        sum3++; break;
                    case 2:
                        sum4++; break;
                    case 3:
                        sum5++; break;
                    case 4:
                        sum1++; break;
                    case 5:
                        sum2++; break;
                }
                // Example: one worktype with grades 1, 1, 4 ends with sum 3, sum3 2 and sum1 1.
                sum++;

                while (dr.Read())
                {
                    // Same worktype: keep counting. Otherwise write the finished group and start a
                    // new one from the current row.
                    if (dr["Gzmc"].ToString() == gz)
                    {
                        if (Convert.IsDBNull(dr["BaoKaoJBCode"]))
                        {
                            b = 0;
                        }
                        else
                        {
                            b = Convert.ToByte(dr["BaoKaoJBCode"]);
                        }
                        switch (b)
                        {
                            case 1:
                                sum3++; break;
                            case 2:
                                sum4++; break;
                            case 3:
                                sum5++; break;
                            case 4:
                                sum1++; break;
                            case 5:
                                sum2++; break;
                        }
                        sum++;
                    }
                    else
                    {
                        cmd1.CommandText = "insert into WorktypePersonNum (WorkplacePreCode,Grade,gzcode,gongzhong,[sum],chuji,zhongji,gaoji,jishi,gaojishi) values(?,?,?,?,?,?,?,?,?,?)";
                        // Values follow the column list, so grade code 1 goes to chuji, 2 to
                        // zhongji, 3 to gaoji, 4 to jishi and 5 to gaojishi, with sum as the group
                        // total.
                        SetParameters(cmd1, prc, g, x, gz, sum, sum3, sum4, sum5, sum1, sum2);
                        try
                        {
                            cmd1.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // Rollback discards every insert made so far in tx1.
                            tx1.Rollback();
                            MessageBox.Show(ex.Message);
                            bStatistic.Enabled = true;
                            return;
                        }
                        // The current row has already been read, so the new group is seeded and
                        // counted from it here.
                        x = dr["Xgz"].ToString();
                        gz = dr["Gzmc"].ToString();
                        sum = 0;
                        sum1 = 0;
                        sum2 = 0;
                        sum3 = 0;
                        sum4 = 0;
                        sum5 = 0;
                        if (Convert.IsDBNull(dr["BaoKaoJBCode"]))
                        {
                            b = 0;
                            sum--;
                        }
                        else
                        {
                            b = Convert.ToByte(dr["BaoKaoJBCode"]);
                        }
                        switch (b)
                        {
                            case 1:
                                sum3++; break;
                            case 2:
                                sum4++; break;
                            case 3:
                                sum5++; break;
                            case 4:
                                sum1++; break;
                            case 5:
                                sum2++; break;
                        }
                        sum++;
                    }
                }
                // The last group is still held in the counters when the reader runs out, so it is
                // written after the loop.
                cmd1.CommandText = "insert into WorktypePersonNum (WorkplacePreCode,Grade,gzcode,gongzhong,[sum],chuji,zhongji,gaoji,jishi,gaojishi) values(?,?,?,?,?,?,?,?,?,?)";
                SetParameters(cmd1, prc, g, x, gz, sum, sum3, sum4, sum5, sum1, sum2);
                try
                {
                    cmd1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {                                        
                    tx1.Rollback();
                    MessageBox.Show(ex.Message);
                    bStatistic.Enabled = true;
                    return;
                }
                // All inserts become visible together on commit.
                tx1.Commit();
            }
            dr.Close();

            // Same reload and totals row as bConfirm_Click, now over the freshly written counts.
            cmd.CommandText = "select gzcode,gongzhong,sum,chuji,zhongji,gaoji,w.jishi,gaojishi from WorktypePersonNum w,GongZhong g where WorkplacePreCode=? and Grade=? and Gzmc=gongzhong order by Xgz";
            SetParameters(cmd, MyMenu.PreCode, cApplyGrade.Text);
            worktypePersonNumTable.Clear();
            da.Fill(worktypePersonNumTable);


            sum = 0;
            sum1 = 0;
            sum2 = 0;
            sum3 = 0;
            sum4 = 0;
            sum5 = 0;
            foreach (DataRow dr1 in worktypePersonNumTable.Rows)
            {
                sum += Convert.ToInt32(dr1["sum"]);
                sum1 += Convert.ToInt32(dr1["chuji"]);
                sum2 += Convert.ToInt32(dr1["zhongji"]);
                sum3 += Convert.ToInt32(dr1["gaoji"]);
                sum4 += Convert.ToInt32(dr1["jishi"]);
                sum5 += Convert.ToInt32(dr1["gaojishi"]);
            }
            DataRow dr2 = worktypePersonNumTable.NewRow();
            dr2["gongzhong"] = "合计";
            dr2["chuji"] = sum1;
            dr2["zhongji"] = sum2;
            dr2["gaoji"] = sum3;
            dr2["jishi"] = sum4;
            dr2["gaojishi"] = sum5;
            dr2["sum"] = sum;
            worktypePersonNumTable.Rows.Add(dr2);


            bStatistic.Enabled = true;
        }

        /// <summary>
        /// Resets the page state, then shows the document in a preview dialog with the page range
        /// set to all pages.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl PrintPreview = new PrintPreviewControl();
            PrintPreview.Document = printDocument1;
            PrintPreview.Zoom = 0.1;   //设置缩放比率
            PrintPreview.Name = "PrintPreview";
            PrintPreview.Location = new Point(0, 40);
            PrintPreview.StartPage = 0; //设置起始页
            //计算总页数
            allYe = (dataGridView1.Rows.Count - 1) / 30 + 1;
            PrintPreview.Document.PrinterSettings.MinimumPage = 1;
            PrintPreview.Document.PrinterSettings.MaximumPage = allYe;
            PrintPreview.Document.PrinterSettings.FromPage = 1;
            PrintPreview.Document.PrinterSettings.ToPage = allYe;
            try
            {

                // This form and its owner are hidden while the modal preview is open; on an
                // exception they are shown again and the print controller is told printing ended.
                gongkao2008.PrintPreview pp = new gongkao2008.PrintPreview();
                PrintPreview.Size = pp.PreferredSize;
                PrintPreview.AutoZoom = true;
                pp.Controls.Add(PrintPreview);
                this.Hide();
                Owner.Hide();

                pp.ShowDialog(this);
            }
            catch
            {
                this.Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }
        /// <summary>
        /// Ye is the 1-based page being drawn, rowNum the next grid row and allYe the page count;
        /// both exit paths of PrintPage reset Ye and rowNum, so the next run starts at page 1.
        /// </summary>
        int Ye = 1;
        int rowNum;
        int allYe;
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;

            // Skips pages before FromPage; each page's rows are found from Ye alone, so skipped
            // pages need no drawing.
            while (Ye < pd.PrinterSettings.FromPage)
                Ye++;
            if (Ye > pd.PrinterSettings.ToPage)//若打印页数超过选中的最大值 则打印结束
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily f = new FontFamily("Arial");
            FontFamily f1 = new FontFamily("黑体");
            Font newFont = new Font(f, 5, FontStyle.Bold, GraphicsUnit.Millimeter); Font newFont1 = new Font(f1, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter); Font newFont2 = new Font(f, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int x, y, x1, y1;
            Rectangle border = e.MarginBounds;
            // MarginBounds is in hundredths of an inch; dividing by 10 gives numbers that are then
            // used as millimetres, e.g. a margin of 100 becomes 10 mm.
            x = border.Left / 10;
            y = e.MarginBounds.Top / 10;
            // Every coordinate from here on is in millimetres.
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen p = new Pen(Color.Black, 0.1f);

            x1 = x + 6;
            y1 = y;


            // The table is 170 mm wide; the columns below are 20, 20, 30, 20 and five of 16,
            // matching the vertical lines drawn after the rows.
            Rectangle r = new Rectangle(x1, y1, 170, 6);

            StringFormat s = new StringFormat();
            s.Alignment = StringAlignment.Center;
            s.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("{0}年度河南省机关事业单位技术工人申报工种人数统计表", mf.year), newFont, new System.Drawing.SolidBrush(Color.Black), r, s);

            r.Height = 4;
            r.Offset(0, 8);
            s.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("报名单位：{0}", MyMenu.Workplace), newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);

            s.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("打印日期:{0}", System.DateTime.Now), newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);
            s.Alignment = StringAlignment.Center;
            // y1 now marks the table's top line; all row and border lines are measured from it.
            y1 += 12;
            g.DrawLine(p, x1, y1, x1 + 170, y1);//横2           

            // i counts the rows drawn on this page, from 1 to 30, and k is the row height in
            // millimetres.
            int i = 1;
            int k = 8;

            r.Height = 10;
            r.Offset(0, 6);
            r.Width = 20;
            g.DrawString("序号", newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);
            r.Offset(20, 0);
            g.DrawString("工种代码", newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);
            r.Offset(20, 0);
            r.Width = 30;
            g.DrawString("申报工种", newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);
            r.Offset(30, 0);
            r.Width = 20;
            g.DrawString("合计", newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);
            r.Offset(20, 0);
            r.Width = 16;
            g.DrawString("五级", newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);
            r.Offset(16, 0);
            g.DrawString("四级", newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);
            r.Offset(16, 0);
            g.DrawString("三级", newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);
            r.Offset(16, 0);
            g.DrawString("二级", newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);
            r.Offset(16, 0);
            g.DrawString("一级", newFont1, new System.Drawing.SolidBrush(Color.Black), r, s);

            g.DrawLine(p, x1, y1 + 12, x1 + 170, y1 + 12);
            // Moving back 154 mm (20+20+30+20+4×16) returns r to the first column, and moving down
            // 10 puts it at the first data row.
            r.Offset(-154, 10);

            // The first row of a page is (Ye-1)*30, so page 2 starts at row 30.
            rowNum = (Ye - 1) * 30;
            // Draws at most 30 rows and stops at the end of the grid; the totals row is printed
            // like any other row.
            while (i < 31 && rowNum < dataGridView1.Rows.Count)
            {
                r.Width = 20;
                r.Height = 8;
                g.DrawString((rowNum + 1).ToString(), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);
                r.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["gzcode"].Value.ToString().Trim(), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);
                r.Offset(20, 0);
                r.Width = 30;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["gongzhong"].Value.ToString().Trim(), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);
                r.Offset(30, 0);
                r.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["sum"].Value.ToString().Trim(), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);
                r.Offset(20, 0);
                r.Width = 16;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["chuji"].Value.ToString().Trim(), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);
                r.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["zhongji"].Value.ToString().Trim(), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);
                r.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["gaoji"].Value.ToString().Trim(), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);
                r.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["jishi"].Value.ToString().Trim(), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);
                r.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["gaojishi"].Value.ToString().Trim(), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);
                // The line under row i lies at y1+12+i*k, directly below that row.
                g.DrawLine(p, x1, y1 + 12 + i * k, x1 + 170, y1 + 12 + i * k);
                r.Offset(-154, k);

                rowNum++;
                i++;
            }

            // The loop leaves i one past the last row drawn; after the decrement, i is the number
            // of rows, so the vertical lines end at the last row.
            i--;

            g.DrawLine(p, x1, y1, x1, y1 + 12 + i * k); g.DrawLine(p, x1 + 20, y1, x1 + 20, y1 + 12 + i * k); g.DrawLine(p, x1 + 40, y1, x1 + 40, y1 + 12 + i * k); g.DrawLine(p, x1 + 70, y1, x1 + 70, y1 + 12 + i * k); g.DrawLine(p, x1 + 90, y1, x1 + 90, y1 + 12 + i * k); g.DrawLine(p, x1 + 106, y1, x1 + 106, y1 + 12 + i * k); g.DrawLine(p, x1 + 122, y1, x1 + 122, y1 + 12 + i * k); g.DrawLine(p, x1 + 138, y1, x1 + 138, y1 + 12 + i * k); g.DrawLine(p, x1 + 154, y1, x1 + 154, y1 + 12 + i * k); g.DrawLine(p, x1 + 170, y1, x1 + 170, y1 + 12 + i * k);
            r.Width = 170;
            r.Height = 12;
            // Pushes the footer down by the unused rows so it sits at the same place on every
            // page; with 5 rows it moves 25×8 = 200 mm.
            r.Offset(0, (30 - i) * k);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), newFont2, new System.Drawing.SolidBrush(Color.Black), r, s);



            Ye++;//累加页数


            // Requests further pages until ToPage is reached, then resets the state for the next
            // print or preview.
            if (Ye <= pd.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the button, Load and PrintPage handlers; the
        /// combo is a drop-down list, so its text is always one of the gradeTable names or empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.bStatistic = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.bConfirm = new System.Windows.Forms.Button();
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
            this.panel3.Controls.Add(this.checkBox2);
            this.panel3.Controls.Add(this.checkBox1);
            this.panel3.Controls.Add(this.bStatistic);
            this.panel3.Controls.Add(this.bBack);
            this.panel3.Controls.Add(this.bConfirm);
            this.panel3.Controls.Add(this.bPrint);
            this.panel3.Location = new System.Drawing.Point(211, 31);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 45);
            this.panel3.TabIndex = 39;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(393, 15);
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
            this.checkBox1.Location = new System.Drawing.Point(297, 15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(91, 20);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Text = "合格人员";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // bStatistic
            // 
            this.bStatistic.Location = new System.Drawing.Point(103, 9);
            this.bStatistic.Name = "bStatistic";
            this.bStatistic.Size = new System.Drawing.Size(91, 30);
            this.bStatistic.TabIndex = 16;
            this.bStatistic.Text = "重新统计";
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
            // bConfirm
            // 
            this.bConfirm.Location = new System.Drawing.Point(6, 9);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(91, 30);
            this.bConfirm.TabIndex = 12;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(200, 9);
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
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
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
            // PrintWorktypePersonNum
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
            this.Name = "PrintWorktypePersonNum";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印工种人数统计表";
            this.Load += new System.EventHandler(this.PrintWorktypePersonNum_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
