/*
 * Shows and prints, per unit, how many applicants fall into each of five grade columns, using
 * count rows stored in the WorkplacePersonNum table. On load the grade list is read from Grade and
 * given two extra choices. An embedded GetInfoWorkplace picker supplies the PreCode that scopes
 * every query. Confirm only re-reads the stored counts for the chosen PreCode and grade, while
 * recount first deletes those rows, rebuilds them from a scan of matching Information rows, and
 * then re-reads them. Both append a computed total row to the grid's table, and printing pages
 * through that grid 30 rows at a time, with Ye and rowNum carrying the position between PrintPage
 * calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;

namespace gongkao2008
{
    public partial class PrintWorkplacePersonNum : Form
    {
        /// <summary>
        /// Owner form, cast in Load. It supplies the shared connection and the year in the printed
        /// title, so Load expects the form to be shown with a MainForm owner.
        /// </summary>
        MainForm mf = null;
        OleDbConnection conn = null;
        /// <summary>
        /// cmd is reused by every query here. Because da.SelectCommand points at it, each da.Fill
        /// runs whatever text and parameters were set on cmd last.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Child picker hosted in GetWorkplacePanel. Its PreCode scopes queries and inserts, and
        /// its Workplace text is printed as the report's scope.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        //查询部分
        DataTable gradeTable = new DataTable();
        /// <summary>
        /// Bound to dataGridView1. Each refill clears it, fills it and appends a total row, and
        /// printing reads the grid, so it reads this table.
        /// </summary>
        DataTable workplacePersonNumTable = new DataTable();

        /// <summary>
        /// Ye is the 1-based page about to be drawn, rowNum is the index of the next grid row to
        /// print, and allYe is the page count worked out in bPrint_Click.
        /// </summary>
        int Ye = 0;
        int rowNum = 0;
        int allYe = 0;

        public PrintWorkplacePersonNum()
        {
            InitializeComponent();
        }




        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PrintWorkplacePersonNum_Load(object sender, EventArgs e)
        {
            // The same OleDb connection is handed to the picker below, so both forms share one
            // open connection.
            mf = Owner as MainForm;
            conn = mf.conn;

            // TopLevel must be false before a Form can be added to another control's Controls
            // collection; WinForms rejects adding a top-level control.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = this.conn;
            MyMenu.Show();

            //查询部分
            cmd.Connection = conn;
            // From here on, setting cmd.CommandText also sets what da.Fill runs.
            da.SelectCommand = cmd;

            cmd.CommandText = "select * from Grade order by GradeCode";
            da.Fill(gradeTable);
            // Two extra choices are appended after the Grade rows, with codes 6 and 7.
            // bStatistic_Click recognises them by their display text to pick a different filter.
            // The combo lists gradeTable rows in order, so SelectedIndex also indexes
            // gradeTable.Rows.
            DataRow allRow = gradeTable.NewRow();
            allRow["GradeCode"] = 6;
            allRow["GradeName"] = "等级";
            gradeTable.Rows.Add(allRow);
            DataRow allsRow = gradeTable.NewRow();
            allsRow["GradeCode"] = 7;
            allsRow["GradeName"] = "所有级别";
            gradeTable.Rows.Add(allsRow);

            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";


            // The first view shows rows stored with empty PreCode and empty Grade. Unlike the
            // refills below, no total row is appended here.
            cmd.CommandText = string.Format("select WorkplaceCode,workplace,sum,chuji,zhongji,gaoji,jishi,gaojishi from WorkplacePersonNum where WorkplacePreCode='' and Grade='' order by workplace");
            da.Fill(workplacePersonNumTable);
            dataGridView1.DataSource = workplacePersonNumTable;
            // The same column-to-level order is used by the counting switch in bStatistic_Click
            // (code 1 goes to chuji, up to code 5 to gaojishi) and by the print columns.
            dataGridView1.Columns["WorkplaceCode"].HeaderText = "单位代码";
            dataGridView1.Columns["workplace"].HeaderText = "单位";
            dataGridView1.Columns["sum"].HeaderText = "合计";
            dataGridView1.Columns["chuji"].HeaderText = "五级";
            dataGridView1.Columns["zhongji"].HeaderText = "四级";
            dataGridView1.Columns["gaoji"].HeaderText = "三级";
            dataGridView1.Columns["jishi"].HeaderText = "二级";
            dataGridView1.Columns["gaojishi"].HeaderText = "一级";


        }


        private void bConfirm_Click(object sender, EventArgs e)
        {
            // Empty text means no grade is selected, so there is nothing to query.
            if (cApplyGrade.Text == "")
                return;
            this.bConfirm.Enabled = false;
            string pre = MyMenu.PreCode;

            // OleDb binds ? markers by position, not by name, so the AddWithValue calls must stay
            // in marker order. pre ?? "" lets a null prefix match rows stored with an empty
            // WorkplacePreCode.
            cmd.CommandText = "select WorkplaceCode,workplace,sum,chuji,zhongji,gaoji,jishi,gaojishi from WorkplacePersonNum where WorkplacePreCode=? and Grade=? order by workplace";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@WorkplacePreCode", pre ?? "");
            cmd.Parameters.AddWithValue("@Grade", cApplyGrade.Text);
            // Cleared first because the table has no primary key; Fill would otherwise append a
            // second copy of every row.
            workplacePersonNumTable.Clear();
            da.Fill(workplacePersonNumTable);

            int allNum = 0;
            int chuji = 0;
            int zhongji = 0;
            int gaoji = 0;
            int jishi = 0;
            int gaojishi = 0;


            // Sums each count column over the stored rows. Each cell goes through Convert.ToInt32.
            foreach (DataRow myrow in workplacePersonNumTable.Rows)
            {
                allNum += Convert.ToInt32(myrow["sum"]);
                chuji += Convert.ToInt32(myrow["chuji"]);
                zhongji += Convert.ToInt32(myrow["zhongji"]);
                gaoji += Convert.ToInt32(myrow["gaoji"]);
                jishi += Convert.ToInt32(myrow["jishi"]);
                gaojishi += Convert.ToInt32(myrow["gaojishi"]);

            }

            // The total row carries the label in workplace and leaves WorkplaceCode unset. It
            // becomes the last grid row, so it is also printed and counted in the page total.
            DataRow allrow = workplacePersonNumTable.NewRow();
            allrow["workplace"] = "合计";
            allrow["sum"] = allNum;
            allrow["chuji"] = chuji;
            allrow["zhongji"] = zhongji;
            allrow["gaoji"] = gaoji;
            allrow["jishi"] = jishi;
            allrow["gaojishi"] = gaojishi;
            workplacePersonNumTable.Rows.Add(allrow);


            this.bConfirm.Enabled = true;

        }

        private void bStatistic_Click(object sender, EventArgs e)
        {
            if (this.cApplyGrade.Text == "")
                return;
            this.bStatistic.Enabled = false;
            string pre = MyMenu.PreCode;
            // Removes earlier counts for the same prefix and grade so the inserts below do not
            // stack on top of them. The delete runs and commits in its own transaction before the
            // scan starts.
            cmd.CommandText = "delete * from WorkplacePersonNum where WorkplacePreCode=? and Grade=?";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@WorkplacePreCode", pre ?? "");
            cmd.Parameters.AddWithValue("@Grade", cApplyGrade.Text);
            OleDbTransaction ta = null;//申明是事务，一旦数据库有变化第一要开始事务
            // cmd.Transaction has to be set because OleDb refuses to run a command on a connection
            // with a pending transaction unless the command is enlisted in it.
            ta = conn.BeginTransaction();
            cmd.Transaction = ta;
            try
            {
                cmd.ExecuteNonQuery();
               
            }
            catch (Exception ex)
            {
                // On failure the delete is undone, the error is shown and the button is re-enabled
                // before leaving.
                ta.Rollback();
                MessageBox.Show(ex.Message);
                this.bStatistic.Enabled = true;
                return;
            }
            ta.Commit();

            // The filter depends on the combo text. The two appended choices match either all
            // levels or ExamNoCode=1. Any real grade is formatted into the SQL as its GradeCode,
            // taken from the gradeTable row at SelectedIndex, and Convert.ToByte keeps that value
            // numeric.
            if (cApplyGrade.Text == "所有级别")
                cmd.CommandText = "select * from Information,GongZhong,BelongFor where Information.AllCode=BelongFor.AllCode and Information.AllCode like ? and Information.BaoKaoGZCode=GongZhong.Xgz";
            else if (cApplyGrade.Text == "等级")
                cmd.CommandText = "select * from Information,GongZhong,BelongFor where Information.AllCode=BelongFor.AllCode and Information.AllCode like ? and Information.BaoKaoGZCode=GongZhong.Xgz and ExamNoCode=1";
            else
                cmd.CommandText = string.Format("select * from Information,GongZhong,BelongFor where Information.AllCode=BelongFor.AllCode and Information.AllCode like ? and Information.BaoKaoGZCode=GongZhong.Xgz and BaoKaoJBCode={0}", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));
            // The check boxes narrow the scan further. The ChuShengSJ test compares as a string.
            if (checkBox1.Checked)
                cmd.CommandText += " and HeGe='合格'";
            if (checkBox2.Checked)
                cmd.CommandText += " and ChuShengSJ<'1965'";
            // The loop below starts a new unit whenever the unit name differs from the previous
            // row's. A unit therefore gets a single count row only if its records arrive next to
            // each other in this order.
            cmd.CommandText += " order by Information.AllCode,BaoKaoJBCode";
            cmd.Parameters.Clear();
            // The single ? is the AllCode pattern. A prefix of "41" becomes "41%", matching every
            // code that starts with 41.
            cmd.Parameters.AddWithValue("@AllCode", pre + "%");

            OleDbDataReader reader = cmd.ExecuteReader();

            // The first row seeds the first group. When nothing matches, no rows are inserted and
            // the refill below shows an empty table with a zero total.
            if (reader.Read())
            {
                // Inserts use their own command and transaction so cmd stays free for the open
                // reader. All inserts of one run commit together at the end.
                OleDbCommand insertcmd = new OleDbCommand();
                insertcmd.Connection = conn;
                OleDbTransaction ta1 = null;//申明是事务，一旦数据库有变化第一要开始事务
                ta1 = conn.BeginTransaction();
                insertcmd.Transaction = ta1;
                string level = cApplyGrade.Text;
                string code;
                string precode;
                string pcode;
                string pname;
                // The prefix length picks the level whose code and name identify a unit: 0 picks
                // No1, 2 picks No2, 5 picks No3, and 8 or 10 pick No4. For example, PreCode "41"
                // groups by No2Code/No2. Any other length leaves code and name empty, so every row
                // joins one unnamed group.
                switch (this.MyMenu.PreCode.Length)
                {
                    case 0:
                        code = reader["No1Code"].ToString();
                        precode = reader["No1"].ToString();
                        break; 
                    case 2:
                        code = reader["No2Code"].ToString();
                        precode = reader["No2"].ToString();
                        break;
                    case 5:
                        code = reader["No3Code"].ToString();
                        precode = reader["No3"].ToString();
                        break;
                    case 8:
                    case 10:
                        code = reader["No4Code"].ToString();
                        precode = reader["No4"].ToString();
                        break;
                    default:
                        code = "";
                        precode = "";
                        break;
                }
                int allnum = 0;
                int cNum = 0;
                int zNum = 0;
                int gNum = 0;
                int jNum = 0;
                int gjNum = 0;

                // BaoKaoJBCode values 1 to 5 each raise one grade column. Any other value is
                // counted only in allnum.
                byte grade = Convert.ToByte(reader["BaoKaoJBCode"]);
                switch (grade)
                {
                    case 1:
                        cNum++;
                        break;
                    case 2:
                        zNum++;
                        break;
                    case 3:
                        gNum++;
                        break;
                    case 4:
                        jNum++;
                        break;
                    case 5:
                        gjNum++;
                        break;
                }
                allnum++;
                // Control-break loop over the remaining rows, where each row either extends the
                // current group or closes it.
                while (reader.Read())
                {
                    // Same level choice as above, applied to the current row.
                    switch (this.MyMenu.PreCode.Length)
                    {
                        case 0:
                            pcode = reader["No1Code"].ToString();
                            pname = reader["No1"].ToString();
                            break;
                        case 2:
                            pcode = reader["No2Code"].ToString();
                            pname = reader["No2"].ToString();
                            break;
                        case 5:
                            pcode = reader["No3Code"].ToString();
                            pname = reader["No3"].ToString();
                            break;
                        case 8:
                        case 10:
                            pcode = reader["No4Code"].ToString();
                            pname = reader["No4"].ToString();
                            break;
                        default:
                            pcode = "";
                            pname = "";
                            break;
                    }
                    // Groups are compared by name, not by code.
                    if (pname == precode)
                    {
                        grade=Convert.ToByte(reader["BaoKaoJBCode"]);
                        switch (grade)
                        {
                            case 1:
                                cNum++;
                                break;
                            case 2:
                                zNum++;
                                break;
                            case 3:
                                gNum++;
                                break;
                            case 4:
                                jNum++;
                                break;
                            case 5:
                                gjNum++;
                                break;
                        }
                        allnum++;
                    }
                    else
                    {
                        // The name changed, so the finished group is written before this row
                        // starts a new one. For example, names A, A, B with grades 1, 3, 1 write A
                        // as sum 2, chuji 1, gaoji 1 here, and B, as sum 1, chuji 1, is left for
                        // the final insert.
                        insertcmd.CommandText = "insert into WorkplacePersonNum (WorkplacePreCode,WorkplaceCode,Grade,workplace,[sum],chuji,zhongji,gaoji,jishi,gaojishi) values(?,?,?,?,?,?,?,?,?,?)";
                        insertcmd.Parameters.Clear();
                        insertcmd.Parameters.AddWithValue("@WorkplacePreCode", pre);
                        insertcmd.Parameters.AddWithValue("@WorkplaceCode", code);
                        insertcmd.Parameters.AddWithValue("@Grade", level);
                        insertcmd.Parameters.AddWithValue("@workplace", precode);
                        insertcmd.Parameters.AddWithValue("@sum", allnum);
                        insertcmd.Parameters.AddWithValue("@chuji", cNum);
                        insertcmd.Parameters.AddWithValue("@zhongji", zNum);
                        insertcmd.Parameters.AddWithValue("@gaoji", gNum);
                        insertcmd.Parameters.AddWithValue("@jishi", jNum);
                        insertcmd.Parameters.AddWithValue("@gaojishi", gjNum);
                        try
                        {
                            insertcmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // Rollback discards every insert of this run. The delete above is
                            // already committed, so no rows remain stored for this prefix and
                            // grade.
                            ta1.Rollback();
                            MessageBox.Show(ex.Message);
                            this.bStatistic.Enabled = true;
                            return;
                        }
                        // The current row's unit becomes the open group, and its counters restart
                        // from this row alone.
                        code = pcode;
                        precode = pname;

                        allnum = 0;
                        cNum = 0;
                        zNum = 0;
                        gNum = 0;
                        jNum = 0;
                        gjNum = 0;
                        grade = Convert.ToByte(reader["BaoKaoJBCode"]);
                        switch (grade)
                        {
                            case 1:
                                cNum++;
                                break;
                            case 2:
                                zNum++;
                                break;
                            case 3:
                                gNum++;
                                break;
                            case 4:
                                jNum++;
                                break;
                            case 5:
                                gjNum++;
                                break;
                        }
                        allnum++;
                    }  
                }
                // The loop writes a group only when the name changes, so the last open group is
                // written here.
                insertcmd.CommandText = "insert into WorkplacePersonNum (WorkplacePreCode,WorkplaceCode,Grade,workplace,[sum],chuji,zhongji,gaoji,jishi,gaojishi) values(?,?,?,?,?,?,?,?,?,?)";
                insertcmd.Parameters.Clear();
                insertcmd.Parameters.AddWithValue("@WorkplacePreCode", pre);
                insertcmd.Parameters.AddWithValue("@WorkplaceCode", code);
                insertcmd.Parameters.AddWithValue("@Grade", level);
                insertcmd.Parameters.AddWithValue("@workplace", precode);
                insertcmd.Parameters.AddWithValue("@sum", allnum);
                insertcmd.Parameters.AddWithValue("@chuji", cNum);
                insertcmd.Parameters.AddWithValue("@zhongji", zNum);
                insertcmd.Parameters.AddWithValue("@gaoji", gNum);
                insertcmd.Parameters.AddWithValue("@jishi", jNum);
                insertcmd.Parameters.AddWithValue("@gaojishi", gjNum);
                try
                {
                    insertcmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ta1.Rollback();
                    MessageBox.Show(ex.Message);
                    this.bStatistic.Enabled = true;
                    return;
                }
                ta1.Commit();
            }
            // Closed before cmd is given new text for the refill.
            reader.Close();


            // Same refill and total as bConfirm_Click, so the grid shows the rows just stored.
            cmd.CommandText = "select WorkplaceCode,workplace,sum,chuji,zhongji,gaoji,jishi,gaojishi from WorkplacePersonNum where WorkplacePreCode=? and Grade=? order by workplace";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@WorkplacePreCode", pre ?? "");
            cmd.Parameters.AddWithValue("@Grade", cApplyGrade.Text);
            workplacePersonNumTable.Clear();
            da.Fill(workplacePersonNumTable);

            int allNum = 0;
            int chuji = 0;
            int zhongji = 0;
            int gaoji = 0;
            int jishi = 0;
            int gaojishi = 0;

            foreach (DataRow myrow in workplacePersonNumTable.Rows)
            {
                allNum += Convert.ToInt32(myrow["sum"]);
                chuji += Convert.ToInt32(myrow["chuji"]);
                zhongji += Convert.ToInt32(myrow["zhongji"]);
                gaoji += Convert.ToInt32(myrow["gaoji"]);
                jishi += Convert.ToInt32(myrow["jishi"]);
                gaojishi += Convert.ToInt32(myrow["gaojishi"]);

            }

            DataRow allrow = workplacePersonNumTable.NewRow();
            allrow["workplace"] = "合计";
            allrow["sum"] = allNum;
            allrow["chuji"] = chuji;
            allrow["zhongji"] = zhongji;
            allrow["gaoji"] = gaoji;
            allrow["jishi"] = jishi;
            allrow["gaojishi"] = gaojishi;
            workplacePersonNumTable.Rows.Add(allrow);

            this.bStatistic.Enabled = true;

        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            // Resets the page position so the preview renders from page 1.
            Ye = 1;
            rowNum = 0;
            System.Windows.Forms.PrintPreviewControl myPrintPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            myPrintPreviewControl1.Document = printDocument1;
            myPrintPreviewControl1.Zoom = 0.1;
            myPrintPreviewControl1.Name = "PrintPreview";
            myPrintPreviewControl1.Location = new System.Drawing.Point(0, 40);
            myPrintPreviewControl1.StartPage = 0;

            // 30 grid rows per page, total row included. 61 rows give 60/30+1 = 3 pages. 30 rows
            // give 1 page, and 0 rows give -1/30+1 = 1 page, because integer division truncates
            // toward zero.
            allYe = (this.dataGridView1.Rows.Count - 1) / 30 + 1;
            // Full range by default. PrintPage honours FromPage and ToPage if they are changed
            // later.
            myPrintPreviewControl1.Document.PrinterSettings.MinimumPage = 1;
            myPrintPreviewControl1.Document.PrinterSettings.MaximumPage = allYe;
            myPrintPreviewControl1.Document.PrinterSettings.FromPage = 1;
            myPrintPreviewControl1.Document.PrinterSettings.ToPage = allYe;

            try
            {
                // PrintPreview hosts the control at its preferred size, with AutoZoom fitting the
                // page.
                PrintPreview MyPrintPreview = new PrintPreview();
                myPrintPreviewControl1.Size = MyPrintPreview.PreferredSize;
                myPrintPreviewControl1.AutoZoom = true;
                MyPrintPreview.Controls.Add(myPrintPreviewControl1);
                // Both this form and its owner stay hidden while the preview is shown modally.
                this.Hide();
                this.Owner.Hide();
                MyPrintPreview.ShowDialog(this);
            }
            catch
            {
                // If building or showing the preview throws, both forms reappear and the print
                // controller is told the job ended.
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }


        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Printing.PrintDocument Doc = (System.Drawing.Printing.PrintDocument)sender;
            // Jumps to FromPage. rowNum is derived from Ye further down, so skipped pages cost no
            // drawing.
            while (this.Ye < Doc.PrinterSettings.FromPage)
                Ye++;
            // Past the requested range, the job stops and the position resets for the next run.
            if (Ye > Doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;

            // Title uses 5 mm bold Arial, headers use 3.5 mm bold 黑体, and body cells use 3.5 mm
            // Arial.
            FontFamily ff = new FontFamily("Arial");
            FontFamily ffHeiTi = new FontFamily("黑体");
            Font myFont = new Font(ff, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font myFontB = new Font(ffHeiTi, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font myFont_small = new Font(ff, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);

            int px = 0;
            int py = 0;
            System.Drawing.Rectangle grould = e.MarginBounds;
            // Margin values are divided by 10 and used as millimetre offsets once PageUnit is set
            // below. A margin of 100 becomes 10 mm.
            px = grould.Left / 10;
            py = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;

            Pen pp2 = new Pen(Color.Black, 0.1f);
            // The table starts 6 mm right of that origin and is 170 mm wide. Every column offset
            // below adds up to that width.
            int px1 = px + 6;
            int py1 = py;  
            Rectangle rect = new Rectangle(px1, py1, 170, 6);
            StringFormat sfh = new StringFormat();
            sfh.Alignment = StringAlignment.Center;
            sfh.LineAlignment = StringAlignment.Center;
            // Title band, 6 mm tall, centred across the table width, carrying the owner's year.
            g.DrawString(string.Format("{0}年度河南省机关事业单位技术工人报名单位人数统计表", this.mf.year), myFont, new SolidBrush(Color.Black), rect, sfh);
            rect.Height = 4;
            // Subtitle band, 4 mm tall and 8 mm below the title. The scope is drawn left-aligned
            // and the print time right-aligned in the same rectangle.
            rect.Offset(0, 8);
            sfh.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("统计范围：{0}", this.MyMenu.Workplace), myFontB, new SolidBrush(Color.Black), rect, sfh);
            sfh.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("打印日期:{0}", DateTime.Now), myFontB, new SolidBrush(Color.Black), rect, sfh);
            sfh.Alignment = StringAlignment.Center;
            // py1 now marks the top rule. The header band runs from here to py1+12.
            py1 = py1 + 12;
            g.DrawLine(pp2, px1, py1, px1 + 170, py1);
            int i;
            int h = 8;
            rect.Height = 10;
            rect.Offset(0, 6);
            // Column widths are 20, 50, 20 and five times 16, totalling 170 mm. The vertical rules
            // after the loop sit at the same cumulative offsets.
            rect.Width = 20;
            g.DrawString("序号", myFontB, new SolidBrush(Color.Black), rect, sfh);
            rect.Offset(20, 0);
            rect.Width = 50;
            g.DrawString("报名单位", myFontB, new SolidBrush(Color.Black), rect, sfh);
            rect.Offset(50, 0);
            rect.Width = 20;
            g.DrawString("合计", myFontB, new SolidBrush(Color.Black), rect, sfh);
            rect.Offset(20, 0);
            rect.Width = 16;
            g.DrawString("五级", myFontB, new SolidBrush(Color.Black), rect, sfh);
            rect.Offset(16, 0);
            g.DrawString("四级", myFontB, new SolidBrush(Color.Black), rect, sfh);
            rect.Offset(16, 0);            
            g.DrawString("三级", myFontB, new SolidBrush(Color.Black), rect, sfh);
            rect.Offset(16, 0);
            g.DrawString("二级", myFontB, new SolidBrush(Color.Black), rect, sfh);
            rect.Offset(16, 0);
            g.DrawString("一级", myFontB, new SolidBrush(Color.Black), rect, sfh);
            g.DrawLine(pp2, px1, py1+12, px1 + 170, py1+12);

            // 154 = 20+50+20+16*4 is the x offset of the last column, so this returns to the first
            // column, 10 mm down, at the header's bottom rule.
            rect.Offset(-154, 10);

            // Page rows start at (Ye-1)*30. Page 3 starts at grid row 60.
            rowNum = (Ye - 1) * 30;
            // At most 30 rows, stopping early at the end of the grid. Row numbers printed are
            // rowNum+1, so the total row also gets a number.
            for (i = 1; i < 31 && rowNum < dataGridView1.Rows.Count; i++)
            {
                rect.Width = 20;
                rect.Height = 8;
                g.DrawString((rowNum + 1).ToString(), myFont_small, new SolidBrush(Color.Black), rect, sfh);

                rect.Offset(20, 0);
                rect.Width = 50;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["workplace"].Value.ToString().Trim(), myFont_small, new SolidBrush(Color.Black), rect, sfh);
                rect.Offset(50, 0);

                rect.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["sum"].Value.ToString().Trim(), myFont_small, new SolidBrush(Color.Black), rect, sfh);
                rect.Offset(20, 0);
                rect.Width = 16;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["chuji"].Value.ToString().Trim(), myFont_small, new SolidBrush(Color.Black), rect, sfh);
                rect.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["zhongji"].Value.ToString().Trim(), myFont_small, new SolidBrush(Color.Black), rect, sfh);
                rect.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["gaoji"].Value.ToString().Trim(), myFont_small, new SolidBrush(Color.Black), rect, sfh);
                rect.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["jishi"].Value.ToString().Trim(), myFont_small, new SolidBrush(Color.Black), rect, sfh);
                rect.Offset(16, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["gaojishi"].Value.ToString().Trim(), myFont_small, new SolidBrush(Color.Black), rect, sfh);

                // Rows are 8 mm tall. Row i's bottom rule lies at py1+12+i*8.
                g.DrawLine(pp2, px1, py1+12 + i * h, px1 + 170, py1+12 + i * h);
                rect.Offset(-154, h);
                rowNum++;

            }
            // The loop leaves i one past the rows drawn, so this makes i the row count. For
            // example, 12 rows exit with i = 13, giving 12, and the vertical rules then reach
            // py1+12+96.
            i--;
            g.DrawLine(pp2, px1, py1, px1, py1 + 12 + i * h);
            g.DrawLine(pp2, px1+20, py1, px1+20, py1 + 12 + i * h);
            g.DrawLine(pp2, px1+70, py1, px1+70, py1 + 12 + i * h);
            g.DrawLine(pp2, px1+90, py1, px1+90, py1 + 12 + i * h);
            g.DrawLine(pp2, px1+106, py1, px1+106, py1 + 12 + i * h);
            g.DrawLine(pp2, px1+122, py1, px1+122, py1 + 12 + i * h);
            g.DrawLine(pp2, px1+138, py1, px1+138, py1 + 12 + i * h);
            g.DrawLine(pp2, px1+154, py1, px1+154, py1 + 12 + i * h);
            g.DrawLine(pp2, px1+170, py1, px1+170, py1 + 12 + i * h);



            rect.Width = 170;
            rect.Height = 12;


            // After the loop rect sits i rows below the header. Adding (30-i) rows puts the page
            // footer 240 mm below the header on every page, however many rows the page holds.
            rect.Offset(0, (30-i) * h);


            g.DrawString(string.Format("第{0}页，共{1}页", Ye, this.allYe), myFont_small, new SolidBrush(Color.Black), rect, sfh);

 



            // Advances to the next page. On the last page Ye and rowNum reset so a later print of
            // the same document, such as printing from the preview, starts at page 1.
            Ye++;

            if (Ye <= Doc.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;

            }
        }

    }
}
