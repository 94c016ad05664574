/*
 * Lets the user pick a workplace in an embedded GetInfoWorkplace menu, narrow by declared grade
 * and work type, view the matching candidates' scores in a grid, and print them as a table of 30
 * rows per page. Load binds three DataTables to the combo boxes and grid; each later query refills
 * the same tables through one shared command and adapter, so the controls update without
 * rebinding. bConfirmWorkplace_Click should run before bConfirm_Click, because it sets preCode and
 * fills the combo lists. bPrint_Click resets the page counters Ye, rowNum and allYe, and
 * printDocument1_PrintPage then reads and advances them while it draws from the grid rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class PrintResult : Form
    {
        /// <summary>
        /// Taken from Owner in Load; supplies the connection and the year printed in the title.
        /// </summary>
        MainForm mf;
        OleDbConnection conn;
        /// <summary>
        /// Every query in the form reuses this command and adapter, so parameters are cleared
        /// before each new query is built.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        /// <summary>
        /// These tables stay bound to controls for the form's lifetime; refills use Clear then Fill
        /// so the bindings survive.
        /// </summary>
        DataTable gradeTable = new DataTable();
        DataTable worktypeTable = new DataTable();
        DataTable infoTable = new DataTable();
        /// <summary>
        /// Set by bConfirmWorkplace_Click and used as a LIKE prefix. Before it is set it is null,
        /// and null + "%" is "%", which matches every AllCode.
        /// </summary>
        string preCode;
        /// <summary>
        /// Ye is the next 1-based page to draw, rowNum the grid row index, and allYe the total page
        /// count shown in each footer.
        /// </summary>
        int Ye,rowNum,allYe;
        public PrintResult()
        {
            InitializeComponent();
        }

        private void PrintResult_Load(object sender, EventArgs e)
        {
            // If the owner is not a MainForm, mf is null and the next line throws.
            mf = Owner as MainForm;
            conn = mf.conn;
            // A Form must be non-top-level before it can be added to another control's Controls
            // collection.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();

            cmd.Connection = conn;
            da.SelectCommand = cmd;

            // Fills gradeTable with the Grade columns so DisplayMember and the later NewRow calls
            // have a schema; only rows whose GradeCode is -1 are loaded.
            cmd.CommandText = "select * from Grade where GradeCode=-1";
            da.Fill(gradeTable);
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";

            cmd.CommandText = "Select * from GongZhong where Xgz=''";
            da.Fill(worktypeTable);
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";

            // The grid builds its columns from this result set, which is why the column lookups
            // below find No1–No4 and the score columns.
            cmd.CommandText = "select Gzmc,GradeName,No1,No2,No3,No4,KaoHao,XingMing,XingBie,ShenFenZH,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,JiChuAnswer,ZhuanYeAnswer,ShiCaoAnswer from Information i,BelongFor b,GongZhong g,Grade j where i.AllCode=b.AllCode and BianHao='' and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode";
            da.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
            // Hidden but kept, because printing reads No1–No4 to choose the workplace name.
            dataGridView1.Columns["No1"].Visible = false;
            dataGridView1.Columns["No2"].Visible = false;
            dataGridView1.Columns["No3"].Visible = false;
            dataGridView1.Columns["No4"].Visible = false;
            dataGridView1.Columns["KaoHao"].HeaderText = "准考证号";
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
            dataGridView1.Columns["JiChu"].HeaderText = "职业道德";
            dataGridView1.Columns["ZhuanYe"].HeaderText = "工勤技能岗位职业能力测试";
            dataGridView1.Columns["ShiCao"].HeaderText = "岗位操作技能考核";
            dataGridView1.Columns["HeJi"].HeaderText = "合计";
        }

        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            preCode = MyMenu.PreCode;

            cmd.CommandText = "select distinct GradeCode,GradeName from Information,Grade where BaoKaoJBCode=GradeCode " +
                "and AllCode like ? order by GradeCode";
            cmd.Parameters.Clear();
            // OleDb binds ? placeholders by position, not by name, so the order of AddWithValue
            // calls must follow the order of the ? marks.
            cmd.Parameters.AddWithValue("@AllCode", preCode + "%");
            gradeTable.Clear();
            da.Fill(gradeTable);
            // Appends a pseudo-grade after the sorted rows; bConfirm_Click recognises it by its
            // text and then searches grades 1, 2 and 3 together.
            DataRow gradeRow = gradeTable.NewRow();
            gradeRow["GradeCode"] = 6;
            gradeRow["GradeName"] = "等级";
            gradeTable.Rows.Add(gradeRow);

            cmd.CommandText = "select distinct Xgz,Gzmc from Information,GongZhong where BaoKaoGZCode=Xgz " +
                "and AllCode like ? order by Gzmc";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@AllCode", preCode + "%");
            worktypeTable.Clear();
            da.Fill(worktypeTable);
            // The empty Xgz makes the work-type filter "%" in bConfirm_Click, which matches every
            // work type.
            DataRow worktypeRow = worktypeTable.NewRow();
            worktypeRow["Xgz"] = "";
            worktypeRow["Gzmc"] = "所有工种";
            worktypeTable.Rows.Add(worktypeRow);
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {
            // Does nothing until both lists have a selection.
            if (cApplyGrade.SelectedIndex < 0 || cApplyWorktype.SelectedIndex < 0)
            {
                return;
            }
            cmd.CommandText = "select Gzmc,GradeName,No1,No2,No3,No4,KaoHao,XingMing,XingBie,ShenFenZH,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,JiChuAnswer,ZhuanYeAnswer,ShiCaoAnswer from Information i,BelongFor b,GongZhong g,Grade j where i.AllCode=b.AllCode and i.AllCode like ? and BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode";
            cmd.Parameters.Clear();
            // This is the first ? parameter; the work-type parameter added later is the second,
            // matching the order of the placeholders.
            cmd.Parameters.AddWithValue("@AllCode", preCode + "%");

            // The pseudo-grade is identified by its displayed text, not by its code.
            if (cApplyGrade.Text == "等级")
            {
                cmd.CommandText += " and BaoKaoJBCode in (1,2,3)";
            }
            else
            {
                // SelectedIndex indexes gradeTable.Rows directly, so the list order must match the
                // table's row order. For example, selecting a row whose GradeCode is 2 appends "
                // and BaoKaoJBCode=2". Convert.ToByte throws if the code is above 255.
                cmd.CommandText += string.Format(" and BaoKaoJBCode={0}", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));
            }
            cmd.CommandText += " and BaoKaoGZCode like ?";
            // A work type code of "12" becomes the pattern "12%". The pseudo-row's empty code
            // becomes "%".
            cmd.Parameters.AddWithValue("@Xgz", worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString() + "%");
            // ORDER BY must come last, after all the filters have been appended.
            cmd.CommandText += " order by BiaoTi,KaoDian,KaoChang,ZuoHao";

            infoTable.Clear();
            da.Fill(infoTable);
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            // Printing restarts at the first page and the first row on each press.
            Ye = 1;
            rowNum = 0;

            PrintPreviewControl Pr = new PrintPreviewControl();
            Pr.Document = printDocument1;
            Pr.Zoom = 0.1;
            Pr.Name = "PrintPreview";
            Pr.Location = new Point(0, 40);
            Pr.StartPage = 0;
            // Thirty rows per page, with integer division: 61 rows give 60/30+1 = 3 pages. With 0
            // rows, -1/30 truncates to 0, so the result is 1 page. AllowUserToAddRows is false, so
            // Count holds only data rows.
            allYe = (dataGridView1.Rows.Count-1) / 30 + 1;
            // PrintPage reads FromPage and ToPage to decide where to start and stop.
            Pr.Document.PrinterSettings.MinimumPage = 1;
            Pr.Document.PrinterSettings.MaximumPage = allYe;
            Pr.Document.PrinterSettings.FromPage = 1;
            Pr.Document.PrinterSettings.ToPage = allYe;

            try
            {
                PrintPreview PrForm = new PrintPreview();
                Pr.Size = PrForm.PreferredSize;
                Pr.AutoZoom = true;
                PrForm.Controls.Add(Pr);

                // The form and its owner stay hidden while the modal preview is open. The catch
                // shows them again if building or showing the preview throws.
                this.Hide();
                Owner.Hide();
                PrForm.ShowDialog(this);
            }
            catch
            {
                this.Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        /// <summary>
        /// Called once per page by the preview or the printer. Page state lives in Ye and rowNum
        /// between calls, and HasMorePages decides whether another call follows.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument PrDoc = (PrintDocument)sender;
            // Skips to FromPage when a sub-range is requested; rowNum is then derived from Ye
            // further down.
            while (Ye < PrDoc.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past the requested range, stops and resets the counters so the next print run starts
            // on page 1.
            if (Ye > PrDoc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics PrGrap = e.Graphics;
            FontFamily fontFam = new FontFamily("Arial");
            FontFamily fontFam1 = new FontFamily("黑体");
            Font mFont = new Font(fontFam, 4, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font cFont = new Font(fontFam1, 3.5F, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font cFont1 = new Font(fontFam, 3, FontStyle.Regular, GraphicsUnit.Millimeter);

            // MarginBounds is in hundredths of an inch. The value divided by 10, plus 5, is used
            // as millimetres once PageUnit changes below; a margin of 100 gives 15.
            int oldX = e.MarginBounds.Left / 10 + 5;
            int oldY = e.MarginBounds.Top / 10 + 5;
            // From here on, every coordinate and size is in millimetres.
            PrGrap.PageUnit = GraphicsUnit.Millimeter;
            Pen myPen = new Pen(Color.Black, 0.1F);

            int X = oldX, Y = oldY;
            Rectangle PrPosition = new Rectangle(X, Y, 270, 6);
            StringFormat PrFormat = new StringFormat();
            PrFormat.Alignment = StringAlignment.Center;
            PrFormat.LineAlignment = StringAlignment.Center;
            PrGrap.DrawString(String.Format("河南省{0}年机关事业单位工勤技能岗位等级考核成绩表", mf.year), mFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Height = 4;
            PrPosition.Offset(0, 6);
            PrFormat.Alignment = StringAlignment.Near;
            PrGrap.DrawString(String.Format(String.Format("考区:"), ""), cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);
            PrFormat.Alignment = StringAlignment.Far;
            PrGrap.DrawString(String.Format("打印日期:{0}", DateTime.Now), cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);
            PrFormat.Alignment = StringAlignment.Center;

            Y += 10;
            PrGrap.DrawLine(myPen, X, Y, X + 270, Y);

            // i counts the rows drawn on this page, starting at 1, and kk is the row height in
            // millimetres.
            int i=1, kk = 5;
            PrPosition.Height = 8;
            // Header cell widths are 15, 35, 20, 40, 14, 46, then five of 20, summing to 270. The
            // vertical rules below are drawn at the running totals of these widths.
            PrPosition.Offset(0, 4);
            PrPosition.Width = 15;
            PrGrap.DrawString("序号", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(15, 0);
            PrPosition.Width = 35;
            PrGrap.DrawString("准考证号", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(35, 0);
            PrPosition.Width = 20;
            PrGrap.DrawString("姓名", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(20, 0);
            PrPosition.Width = 40;
            PrGrap.DrawString("申报工种", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(40, 0);
            PrPosition.Width = 14;
            PrGrap.DrawString("申报\n级别", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(14, 0);
            PrPosition.Width = 46;
            PrGrap.DrawString("工作单位", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(46, 0);
            PrPosition.Width = 20;
            PrGrap.DrawString("职业道德", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(20, 0);
            PrGrap.DrawString("工勤技能岗位职业能力", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(20, 0);
            PrGrap.DrawString("岗位操\n作技能", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(20, 0);
            PrGrap.DrawString("合计", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrPosition.Offset(20, 0);
            PrGrap.DrawString("备注", cFont, new SolidBrush(Color.Black), PrPosition, PrFormat);

            PrGrap.DrawLine(myPen, X, Y + 8, X + 270, Y + 8);
            // The ten offsets above total 250, so this moves back to the left edge and down past
            // the 8 mm header.
            PrPosition.Offset(-250, 8);

            // The first row of a page comes from its number: page 3 starts at row index 60.
            rowNum = (Ye - 1) * 30;
            // Draws at most 30 rows and stops early on the last page when the grid runs out.
            for (; i < 31 && rowNum < dataGridView1.Rows.Count; i++)
            {
                PrPosition.Width = 15;
                PrPosition.Height = kk;
                PrFormat.Alignment = StringAlignment.Center;
                PrGrap.DrawString((rowNum + 1).ToString(), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);

                PrPosition.Offset(15, 0);
                PrPosition.Width = 35;
                PrFormat.Alignment = StringAlignment.Center;
                PrGrap.DrawString(dataGridView1.Rows[rowNum].Cells["KaoHao"].Value.ToString().Trim(), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);

                PrPosition.Offset(35, 0);
                PrPosition.Width = 20;
                PrGrap.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);

                PrPosition.Offset(20, 0);
                PrPosition.Width = 40;
                PrGrap.DrawString(dataGridView1.Rows[rowNum].Cells["Gzmc"].Value.ToString().Trim(), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);

                PrPosition.Offset(40, 0);
                PrPosition.Width = 14;
                PrGrap.DrawString(dataGridView1.Rows[rowNum].Cells["GradeName"].Value.ToString().Trim(), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);

                PrPosition.Offset(14, 0);
                PrPosition.Width = 46;
                PrFormat.Alignment = StringAlignment.Near;
                String danwei;
                // Uses the last non-empty of No4, No3, No2 and No1 as the workplace name.
                if(dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim() != "")
                {
                    danwei = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                }
                else if(dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim() != "")
                {
                    danwei = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                }
                else if(dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim() != "")
                {
                    danwei = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                }
                else
                {
                    danwei = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                }
                // Names of 14 or more characters are cut to their first 13 characters to fit the
                // 46 mm cell.
                if (danwei.Length < 14)
                {
                    PrGrap.DrawString(danwei, cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);
                }
                else
                {
                    PrGrap.DrawString(danwei.Substring(0,13), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);
                }

                PrPosition.Offset(46, 0);
                PrPosition.Width = 20;
                PrFormat.Alignment = StringAlignment.Center;
                PrGrap.DrawString(dataGridView1.Rows[rowNum].Cells["JiChu"].Value.ToString().Trim(), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);

                PrPosition.Offset(20, 0);
                PrGrap.DrawString(dataGridView1.Rows[rowNum].Cells["ZhuanYe"].Value.ToString().Trim(), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);

                PrPosition.Offset(20, 0);
                PrGrap.DrawString(dataGridView1.Rows[rowNum].Cells["ShiCao"].Value.ToString().Trim(), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);

                PrPosition.Offset(20, 0);
                // Formats the total with one decimal place; a total of 85 prints as "85.0".
                PrGrap.DrawString(String.Format("{0:F1}",dataGridView1.Rows[rowNum].Cells["HeJi"].Value), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);

                // Draws the rule under row i: the header bottom plus i row heights.
                PrGrap.DrawLine(myPen, X, Y + 8 + i * kk, X + 270, Y + 8 + i * kk);

                // The row offsets total 230 (the remarks column is left blank), so this returns to
                // the left edge one row lower.
                PrPosition.Offset(-230, kk);
                rowNum++;
            }

            // The loop leaves i one past the last drawn row, so after this i is the row count; 30
            // drawn rows leave i at 30. The vertical rules run from the header top to the bottom
            // of that last row.
            i--;
            PrGrap.DrawLine(myPen, X, Y, X, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 15, Y, X + 15, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 50, Y, X + 50, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 70, Y, X + 70, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 110, Y, X + 110, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 124, Y, X + 124, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 170, Y, X + 170, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 190, Y, X + 190, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 210, Y, X + 210, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 230, Y, X + 230, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 250, Y, X + 250, Y + 8 + i * kk);
            PrGrap.DrawLine(myPen, X + 270, Y, X + 270, Y + 8 + i * kk);

            PrPosition.Width = 270;
            PrPosition.Height = 12;
            // Moves down by the unused row slots, so the footer sits at the same height on a short
            // last page as on a full one.
            PrPosition.Offset(0, (30 - i) * kk);
            PrGrap.DrawString(String.Format("第{0}页，共{1}页",Ye,allYe), cFont1, new SolidBrush(Color.Black), PrPosition, PrFormat);


            // Advances to the next page; while Ye is still within ToPage, HasMorePages triggers
            // another PrintPage call, and otherwise the counters reset for the next run.
            Ye++;
            if (Ye <= PrDoc.PrinterSettings.ToPage)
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
    }
}
