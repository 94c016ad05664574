/*
 * Looks up applicants in the OleDb database of the owning MainForm, shows them in a read-only grid
 * and prints them as a register of up to 20 rows per page. Load borrows the owner's connection and
 * embeds a GetInfoWorkplace picker. bConfirmWorkplace takes the picker's unit prefix and fills the
 * two combo boxes; bConfirm only does anything after that. bConfirm filters by prefix, grade and
 * work type, while bLookfor searches by name or ID number; both fill infoTable. Printing reads the
 * grid rows, not infoTable, and the fields Ye, rowNum and allYe carry page state between PrintPage
 * calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class PrintPersonList : Form
    {
        /// <summary>
        /// Owning form, set in Load from Owner; supplies the connection, the manager flag and the
        /// year printed in the title.
        /// </summary>
        MainForm mf;
        System.Data.OleDb.OleDbConnection conn;
        /// <summary>
        /// One command and one adapter serve every query on this form. Each query rewrites
        /// CommandText and, in most cases, clears Parameters first, so a parameter left over from
        /// an earlier query can still be in place.
        /// </summary>
        System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
        System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter();

        /// <summary>
        /// Unit picker hosted inside GetWorkplacePanel; its PreCode becomes the prefix that every
        /// filtered query uses.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();

        /// <summary>
        /// gradeTable and worktypeTable are the data sources of the two combo boxes, so a combo's
        /// SelectedIndex is also a row index into its table. infoTable holds the result grid.
        /// </summary>
        DataTable gradeTable = new DataTable();
        DataTable worktypeTable = new DataTable();
        DataTable infoTable = new DataTable();

        /// <summary>
        /// Prefix that AllCode values are matched against with LIKE prefix%. It is empty after
        /// Load, which turns the pattern into "%".
        /// </summary>
        string WorkplaceHeadCode;

        public PrintPersonList()
        {
            InitializeComponent();
        }

        private void PrintPersonList_Load(object sender, EventArgs e)
        {
            // Owner must be a MainForm. Otherwise mf is null and the next line throws, so this
            // form has to be shown with a MainForm as owner.
            mf = Owner as MainForm;
            conn = mf.conn;

            // A Form can only be added to another control's Controls after TopLevel is turned off;
            // this makes the picker render inside the panel.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();

            // The adapter runs whatever the shared command holds at the moment Fill is called.
            cmd.Connection = conn;
            da.SelectCommand = cmd;

            // Binding happens before any rows exist, so both combos start empty and bConfirm
            // returns early until bConfirmWorkplace has filled them.
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";

            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";


            WorkplaceHeadCode = "";
            // The year filter checkbox is only offered when the owner's manager value is "h";
            // otherwise it stays hidden and unchecked.
            if (mf.manager == "h")
            {
                checkBox1.Visible = true;
            }
        }

        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            // Capture the prefix now; later queries use this snapshot even if the picker changes
            // afterwards.
            WorkplaceHeadCode = MyMenu.PreCode;

            // Clear first, because Fill adds rows to a table that already has data and would
            // otherwise pile up entries from earlier units.
            gradeTable.Clear();
            worktypeTable.Clear();

            // Only grades that at least one applicant under this prefix applied for are listed, in
            // GradeCode order. OleDb binds ? by position, not by the @ name.
            cmd.CommandText = "select distinct GradeCode,GradeName from Grade,Information where Grade.GradeCode=Information.BaoKaoJBCode and Information.AllCode like ? order by Grade.GradeCode";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@code", WorkplaceHeadCode + "%");
            da.Fill(gradeTable);
            // The "all" row is only added when real rows exist, and it is appended after the
            // sorted rows, so it appears last. bConfirm recognises it by its text, not by the code
            // 0.
            if (gradeTable.Rows.Count > 0)
            {
                DataRow dr = gradeTable.NewRow();
                dr["GradeCode"] = 0;
                dr["GradeName"] = "所有级别";
                gradeTable.Rows.Add(dr);
            }
            cApplyGrade.DisplayMember = "GradeName";

            // Parameters are not cleared here, so the prefix parameter added above binds to this
            // query's single ?.
            cmd.CommandText = "select distinct Xgz,Gzmc from GongZhong,Information where GongZhong.Xgz=Information.BaoKaoGZCode and Information.AllCode like ? order by GongZhong.Gzmc";
            da.Fill(worktypeTable);
            // Same pattern as above: "000" with the "all" text is appended last, and bConfirm
            // tests for that text.
            if (worktypeTable.Rows.Count > 0)
            {
                DataRow dr = worktypeTable.NewRow();
                dr["Xgz"] = "000";
                dr["Gzmc"] = "所有工种";
                worktypeTable.Rows.Add(dr);
            }
            cApplyWorktype.DisplayMember = "Gzmc";
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {
            // Both combos are empty until a unit has been confirmed and has matching rows; without
            // a selection there is nothing to filter on.
            if (cApplyGrade.Text=="" || cApplyWorktype.Text=="")
            {
                return ;
            }

            // Grade and GongZhong are each joined twice: gn/wn give the current certificate grade
            // and work type, ga/wa give the declared ones. BelongFor supplies No1 to No4.
            cmd.CommandText = "select XingMing,XingBie,ChuShengSJ,WenHuaCD,GongZuoSJ,GongZuoNX,wn.Gzmc,GongZuoNowNX,gn.GradeName,ZhengShuSJ,ga.GradeName,wa.Gzmc,No1,No2,No3,No4,ShenHe from Information i,BelongFor b,Grade gn,Grade ga,GongZhong wn,GongZhong wa where i.AllCode=b.AllCode and ZhengShuJBCode=gn.GradeCode and ZhengShuGZCode=wn.Xgz and BaoKaoJBCode=ga.GradeCode and BaoKaoGZCode=wa.Xgz and i.AllCode like ?";
            cmd.Parameters.Clear();
            // This must be the first parameter, because it matches the first ? in the text; the
            // work type parameter below is added after it to match the order of the appended ?.
            cmd.Parameters.AddWithValue("@code", WorkplaceHeadCode + "%");
            if (cApplyGrade.Text!="所有级别")
            {
                // The combo's SelectedIndex is used as the row index in gradeTable, which holds
                // only because the combo is bound to that table. The code goes through
                // Convert.ToByte, so a GradeCode above 255 would throw, and the numeric value is
                // written straight into the SQL.
                byte aJibie = Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]);
                cmd.CommandText += string.Format(" and BaoKaoJBCode={0}",aJibie);
            }
            if (cApplyWorktype.Text != "所有工种")
            {
                // Read Xgz from the bound row with the same index rule as the grade.
                string aGongzhong = worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString();
                cmd.CommandText += " and BaoKaoGZCode=?";
                cmd.Parameters.AddWithValue("@gongzhong", aGongzhong);
            }
            if (checkBox1.Checked)
            {
                // Compares GongZuoSJ as text against '1998', so the result follows string order: a
                // value starting with "1999" or "2005" passes, and "1998-05" also passes because
                // it is longer than "1998".
                cmd.CommandText += " and GongZuoSJ>'1998'";
            }

            // The sort radio buttons pick the ORDER BY clause. If none is checked, rows come in
            // entry order (InputTime, then InputNo).
            if (rAsJiBie.Checked)
            {
                cmd.CommandText += " order by BaoKaoJBCode,wa.Gzmc,XingMing";
            }
            else if (rAsWorkplace.Checked)
            {
                cmd.CommandText += " order by i.AllCode,BaoKaoJBCode,BaoKaoGZCode,XingMing";
            }
            else if (rAsWorkType.Checked)
            {
                cmd.CommandText += " order by wa.Gzmc,XingMing";
            }
            else
            {
                cmd.CommandText += " order by InputTime,InputNo";
            }

            // Clear before Fill so results do not add up across searches; the grid is rebound to
            // the same table.
            infoTable.Clear();
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;

            // Columns are looked up by the names the provider returns for the selected fields,
            // including the qualified ones such as "wn.Gzmc". PrintPage reads cells by these same
            // names.
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["ChuShengSJ"].HeaderText = "出生日期";
            dataGridView1.Columns["WenHuaCD"].HeaderText = "文化程度";
            dataGridView1.Columns["GongZuoSJ"].HeaderText = "参加工作时间";
            dataGridView1.Columns["GongZuoNX"].HeaderText = "工作年限";
            dataGridView1.Columns["wn.Gzmc"].HeaderText = "现岗位工种";
            dataGridView1.Columns["GongZuoNowNX"].HeaderText = "现岗位工作年限";
            dataGridView1.Columns["gn.GradeName"].HeaderText = "现岗位级别";
            dataGridView1.Columns["ZhengShuSJ"].HeaderText = "证书获得时间";
            dataGridView1.Columns["ga.GradeName"].HeaderText = "申报级别";
            dataGridView1.Columns["wa.Gzmc"].HeaderText = "申报工种";
            dataGridView1.Columns["No1"].HeaderText = "省辖市";
            dataGridView1.Columns["No2"].HeaderText = "县区";
            dataGridView1.Columns["No3"].HeaderText = "主管部门";
            dataGridView1.Columns["No4"].HeaderText = "所属单位";
            dataGridView1.Columns["ShenHe"].HeaderText = "备注";

            // Header sorting is turned off on the columns the loop covers, so the grid keeps the
            // SQL order. The printout walks grid rows by index and numbers them in that order.
            for (int i = 0; i < dataGridView1.Columns.Count - 1; i++)
            {
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }        
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ye is the 1-based page being printed, rowNum the grid row index being drawn, allYe the
        /// total page count. All three persist between PrintPage calls.
        /// </summary>
        int Ye;
        int rowNum;
        int allYe;

        private void bPrint_Click(object sender, EventArgs e)
        {
            // Reset the page state so a new preview starts at the first row even if an earlier run
            // stopped partway.
            Ye = 1;
            rowNum = 0;

            PrintPreviewControl myPreview = new PrintPreviewControl();
            myPreview.Document = printDocument1;

            myPreview.Zoom = 0.1;
            myPreview.Name = "PrintPreview";
            myPreview.Location = new Point(0, 40); //设置位置
            myPreview.StartPage = 0;


            // 20 rows per page, rounded up. For 45 rows: 44/20 = 2, plus 1 gives 3 pages; for 40
            // rows: 39/20 = 1, plus 1 gives 2. With 0 rows, -1/20 truncates to 0, giving 1 page.
            // AllowUserToAddRows is off, so Rows.Count counts only data rows.
            allYe = (dataGridView1.Rows.Count - 1) / 20 + 1;

            // These limits bound what FromPage and ToPage may hold; PrintPage reads FromPage and
            // ToPage to skip and stop pages.
            myPreview.Document.PrinterSettings.MinimumPage = 1;
            myPreview.Document.PrinterSettings.MaximumPage = allYe;
            myPreview.Document.PrinterSettings.FromPage = 1;
            myPreview.Document.PrinterSettings.ToPage = allYe;

            try
            {
                PrintPreview myDlg = new PrintPreview(); //构造打印预览窗口（他只是一个容器）
                myPreview.Size = myDlg.PreferredSize;
                myPreview.AutoZoom = true; //自动调整预览缩放
                myDlg.Controls.Add(myPreview); //加入预览页面
                // Both this form and its owner are hidden while the modal preview dialog is open.
                Hide();
                Owner.Hide();
                myDlg.ShowDialog(this); //显示打印预览对话框
            }
            catch //捕捉报表打印异常
            {
                // On any exception the two hidden forms are shown again and the print controller
                // is told the job has ended.
                Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        /// <summary>
        /// Called once per page. Each call draws the title, the header row, up to 20 data rows
        /// starting at (Ye - 1) * 20, the column lines and a page footer. It then advances Ye and
        /// sets HasMorePages, resetting state after the last page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Printing.PrintDocument doc = (System.Drawing.Printing.PrintDocument)sender;
            // Jumps the page counter straight to FromPage. Because rowNum is recomputed from Ye
            // below, the skipped pages' rows are never drawn.
            while (Ye < doc.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past the requested range: end the job and reset the counters for the next run.
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;

            FontFamily ff = new FontFamily("宋体");
            FontFamily fh = new FontFamily("黑体");

            Font titleFont = new Font(ff, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font headFont = new Font(fh, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font textFont = new Font(ff, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            Font textFont2 = new Font(ff, 3, FontStyle.Regular, GraphicsUnit.Millimeter);
            // MarginBounds is in hundredths of an inch. Dividing by 10 gives the number used as
            // millimetres once PageUnit changes below, so a margin of 100 gives a 10 mm offset.
            int beginX = e.MarginBounds.Left / 10; //左边距
            int beginY = e.MarginBounds.Top / 10;  //上边距
            g.PageUnit = GraphicsUnit.Millimeter;

            Pen blackPen = new Pen(Color.Black, 0.1f);
            // The table is 280 mm wide and starts 5 units left of the margin; every width and line
            // position below is measured from xCur.
            int xCur = beginX - 5;
            int yCur = beginY;
            StringFormat format = new StringFormat();
            Rectangle rCur = new Rectangle(xCur, yCur, 280, 6);
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("河南省{0}年机关事业单位工勤技能岗位等级考核申报名册表", mf.year), titleFont, new SolidBrush(Color.Black), rCur, format);

            // Second line, 4 high and 6 below the title: the unit label is drawn left-aligned and
            // the print date right-aligned in the same rectangle.
            rCur.Height = 4;
            rCur.Offset(0, 6);
            format.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("报名单位（盖章）"), headFont, new SolidBrush(Color.Black), rCur, format);
            format.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}",DateTime.Now)), headFont, new SolidBrush(Color.Black), rCur, format);
            format.Alignment = StringAlignment.Center;

            // yCur now marks the top edge of the grid; every horizontal and vertical rule is
            // measured from it.
            yCur += 10;
            g.DrawLine(blackPen, xCur, yCur, xCur + 280, yCur);

            int num=1;
            // h is the height of one data row in millimetres.
            int h=8;

            // Header cells are 10 high, sitting between yCur and yCur + 10. Each DrawString is
            // followed by an offset equal to the width just used, so the column edges add up to
            // 10, 25, 33, 52, 67, 85, 95, 130, 145, 160, 180, 195, 230, 250 and 280, the same x
            // values as the vertical rules drawn after the rows.
            rCur.Height = 10;
            rCur.Offset(0, 4);

            rCur.Width = 10;
            g.DrawString("序号", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(10, 0);
            rCur.Width = 15;
            g.DrawString("姓名", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(15, 0);
            rCur.Width = 8;
            g.DrawString("性别", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(8, 0);
            rCur.Width = 19;
            g.DrawString("出生年月", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(19, 0);
            rCur.Width = 15;
            g.DrawString("文化程度", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(15, 0);
            rCur.Width = 18;
            g.DrawString("参加工作时间", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(18, 0);
            rCur.Width = 10;
            g.DrawString("工作年限", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(10, 0);
            rCur.Width = 35;
            g.DrawString("现岗位工种", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(35, 0);
            rCur.Width = 15;
            g.DrawString("现工种年限", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(15, 0);
            // No width is set here, so this column keeps the 15 of the previous one and ends at
            // 160.
            g.DrawString("现技术等级", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(15, 0);
            rCur.Width = 20;
            g.DrawString("现技术等级取得时间", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(20, 0);
            rCur.Width = 15;
            g.DrawString("申报技术等级", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(15, 0);
            rCur.Width = 35;
            g.DrawString("申报工种", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(35, 0);
            rCur.Width = 20;
            g.DrawString("所属单位", headFont, new SolidBrush(Color.Black), rCur, format);
            rCur.Offset(20, 0);
            rCur.Width = 30;
            g.DrawString("备注", headFont, new SolidBrush(Color.Black), rCur, format);

            g.DrawLine(blackPen, xCur, yCur + 10, xCur + 280, yCur + 10);

            // The rectangle now sits at the start of the last column (x offset 250). Moving by
            // -250 returns it to the left edge, and moving down 10 puts it on the first data row.
            rCur.Offset(-250, 10);

            // First row of this page: page 3 starts at grid row 40. The loop stops after 20 rows
            // or at the end of the grid, whichever comes first.
            rowNum = (Ye - 1) * 20;
            while (num < 21 && rowNum < dataGridView1.Rows.Count)
            {
                string numString;

                // The printed sequence number is rowNum + 1. It gets a "*" prefix only when
                // ShenHe, after trimming, holds a year below 2010 in a fixed spot, as traced
                // below; any other value prints the bare number.
                if (dataGridView1.Rows[rowNum].Cells["ShenHe"].Value.ToString().Trim() == "")
                {
                    numString = ((rowNum + 1).ToString());
                }
                else
                {
                    string aShenHe = dataGridView1.Rows[rowNum].Cells["ShenHe"].Value.ToString().Trim();

                    // Five characters: the first four are read as the year. For row index 40 with
                    // ShenHe "2009x", 2009 < 2010 gives "*41". If the four characters are not a
                    // number, Convert throws and the bare number is used.
                    if (aShenHe.Length == 5)
                    {
                        try
                        {
                            Int32 year = Convert.ToInt32(aShenHe.Substring(0, 4));
                            if (year < 2010)
                            {
                                numString = "*" + ((rowNum + 1).ToString());
                            }
                            else
                            {
                                numString = (rowNum + 1).ToString();
                            }
                        }
                        catch (Exception)
                        {
                            numString = (rowNum + 1).ToString();
                        }
                    }
                    else if (aShenHe.Length==6 && aShenHe[0]=='*')
                    {
                        try
                        {
                            Int32 year = Convert.ToInt32(aShenHe.Substring(1, 4)) ;
                            if (year < 2010)
                            {
                                numString = "*" + ((rowNum + 1).ToString());
                            }
                            else
                            {
                                numString = (rowNum + 1).ToString();
                            }
                        }
                        catch (Exception)
                        {
                            numString = (rowNum + 1).ToString();
                        }
                    }
                    else
                    {
                        numString = (rowNum + 1).ToString();
                    }


                }

                rCur.Height = 8;

                rCur.Width = 10;
                g.DrawString(numString, textFont, new SolidBrush(Color.Black ), rCur, format);
                rCur.Offset(10, 0);
                rCur.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black ), rCur, format);
                rCur.Offset(15, 0);
                rCur.Width = 8;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black ), rCur, format);
                rCur.Offset(8, 0);
                rCur.Width = 19;
                // Keeps at most the first 7 characters, so "1975-06-12" prints as "1975-06" and a
                // shorter value prints whole. Work start time below uses the same rule.
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim().Substring(0,(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim().Length>7?7:dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim().Length)), textFont, new SolidBrush(Color.Black ), rCur, format);
                rCur.Offset(19, 0);
                rCur.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black ), rCur, format);
                rCur.Offset(15, 0);
                rCur.Width = 18;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim().Substring(0,(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim().Length>7?7:dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim().Length)), textFont, new SolidBrush(Color.Black ), rCur, format);
                rCur.Offset(18, 0);
                rCur.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black), rCur, format);
                rCur.Offset(10, 0);
                rCur.Width = 35;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["wn.Gzmc"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black), rCur, format);
                rCur.Offset(35, 0);
                rCur.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black), rCur, format);
                rCur.Offset(15, 0);
                // Shares the 15 mm width set for the previous column.
                g.DrawString(dataGridView1.Rows[rowNum].Cells["gn.GradeName"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black), rCur, format);
                rCur.Offset(15, 0);
                rCur.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ZhengShuSJ"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black), rCur, format);
                rCur.Offset(20, 0);
                rCur.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ga.GradeName"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black), rCur, format);
                rCur.Offset(15, 0);
                rCur.Width = 35;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["wa.Gzmc"].Value.ToString().Trim(), textFont, new SolidBrush(Color.Black), rCur, format);
                rCur.Offset(35, 0);
                rCur.Width = 20;

                string workplaceName;
                // The unit column shows the most specific non-empty level, checked from No4 down
                // to No1, in the smaller font.
                if (dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim() != "")
                {
                    workplaceName = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim() != "")
                {
                    workplaceName = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim() != "")
                {
                    workplaceName = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim() != "")
                {
                    workplaceName = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                }
                else
                {
                    workplaceName = "";
                }
                g.DrawString(workplaceName, textFont2, new SolidBrush(Color.Black), rCur, format);
                rCur.Offset(20, 0);
                rCur.Width = 30;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShenHe"].Value.ToString().Trim(), textFont2, new SolidBrush(Color.Black), rCur, format);

                // Rule under row num: row 1's bottom edge is at yCur + 10 + 8. Then move the
                // rectangle back to the left edge and down one row.
                g.DrawLine(blackPen, xCur, yCur + 10 + num * h, xCur + 280, yCur + 10 + num * h);
                rCur.Offset(-250, h);
                rowNum++;
                num++;
            }

            // The loop leaves num one past the last drawn row; after this it equals the number of
            // rows drawn on this page and sets how far the vertical rules reach.
            num--;

            // Vertical rules at each column edge run from the top of the header to the bottom of
            // the last drawn row, so a short last page gets a shorter grid.
            g.DrawLine(blackPen, xCur, yCur, xCur, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 10, yCur, xCur + 10, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 25, yCur, xCur + 25, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 33, yCur, xCur + 33, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 52, yCur, xCur + 52, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 67, yCur, xCur + 67, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 85, yCur, xCur + 85, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 95, yCur, xCur + 95, yCur + 10 + num * h);       
            g.DrawLine(blackPen, xCur + 130, yCur, xCur + 130, yCur + 10 + num * h);  
            g.DrawLine(blackPen, xCur + 145, yCur, xCur + 145, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 160, yCur, xCur + 160, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 180, yCur, xCur + 180, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 195, yCur, xCur + 195, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 230, yCur, xCur + 230, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 250, yCur, xCur + 250, yCur + 10 + num * h);
            g.DrawLine(blackPen, xCur + 280, yCur, xCur + 280, yCur + 10 + num * h);

            rCur.Width = 280;
            rCur.Height = 10;
            // After num rows the rectangle has moved down num * h. Adding (20 - num) * h puts the
            // footer where a full page would end: with 7 rows the offset is 13 * 8 = 104, so every
            // page's footer sits at the same height.
            rCur.Offset(0, (20-num)*h);
            
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), textFont, new SolidBrush(Color.Black), rCur, format);


            // Advance to the next page. After the last page in range the counters are reset so the
            // document can be rendered again from page 1.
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

        private void bLookfor_Click(object sender, EventArgs e)
        {
            // An empty or blank search box does nothing.
            if (tCondition.Text.Trim() == "")
            {
                return;
            }

            // Same columns and joins as bConfirm, matched on exact name or ID number instead of
            // unit, grade and work type, so this search ignores the confirmed unit prefix.
            cmd.CommandText = "select XingMing,XingBie,ChuShengSJ,WenHuaCD,GongZuoSJ,GongZuoNX,wn.Gzmc,GongZuoNowNX,gn.GradeName,ZhengShuSJ,ga.GradeName,wa.Gzmc,No1,No2,No3,No4,ShenHe from Information i,BelongFor b,Grade gn,Grade ga,GongZhong wn,GongZhong wa where i.AllCode=b.AllCode and ZhengShuJBCode=gn.GradeCode and ZhengShuGZCode=wn.Xgz and BaoKaoJBCode=ga.GradeCode and BaoKaoGZCode=wa.Xgz and (XingMing=? or ShenFenZH=?)";
            cmd.Parameters.Clear();
            // The search text is passed twice because each positional ? needs its own parameter,
            // in the order the ? appear.
            cmd.Parameters.AddWithValue("@name", tCondition.Text.Trim());
            cmd.Parameters.AddWithValue("@idno", tCondition.Text.Trim());
            // Only the work type radio changes the order here: grade, then declared work type,
            // then name. Any other choice sorts by unit code first.
            if (rAsWorkType.Checked)
            {
                cmd.CommandText += " order by BaoKaoJBCode,wa.Gzmc,XingMing";
            }
            else
            {
                cmd.CommandText += " order by i.AllCode,BaoKaoJBCode,wa.Gzmc,XingMing";
            }

            // The grid, headers and sort modes are refreshed exactly as in bConfirm, so printing
            // works the same on search results.
            infoTable.Clear();
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;

            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["ChuShengSJ"].HeaderText = "出生日期";
            dataGridView1.Columns["WenHuaCD"].HeaderText = "文化程度";
            dataGridView1.Columns["GongZuoSJ"].HeaderText = "参加工作时间";
            dataGridView1.Columns["GongZuoNX"].HeaderText = "工作年限";
            dataGridView1.Columns["wn.Gzmc"].HeaderText = "现岗位工种";
            dataGridView1.Columns["GongZuoNowNX"].HeaderText = "现岗位工作年限";
            dataGridView1.Columns["gn.GradeName"].HeaderText = "现岗位级别";
            dataGridView1.Columns["ZhengShuSJ"].HeaderText = "证书获得时间";
            dataGridView1.Columns["ga.GradeName"].HeaderText = "申报级别";
            dataGridView1.Columns["wa.Gzmc"].HeaderText = "申报工种";
            dataGridView1.Columns["No1"].HeaderText = "省辖市";
            dataGridView1.Columns["No2"].HeaderText = "县区";
            dataGridView1.Columns["No3"].HeaderText = "主管部门";
            dataGridView1.Columns["No4"].HeaderText = "所属单位";
            dataGridView1.Columns["ShenHe"].HeaderText = "备注";

            for (int i = 0; i < dataGridView1.Columns.Count - 1; i++)
            {
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }         
        }
    }
}
