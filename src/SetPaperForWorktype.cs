/*
 * Shows which paper is assigned to each work type and exam level, loaded from a four-table join
 * into a DataTable that feeds the grid through a BindingSource. Add and Edit open one shared input
 * dialog, which calls back MyConfirm or MyCancel with the flag it was given (1 add, 2 edit).
 * MyConfirm writes PaperForWorktype inside a transaction and then patches the in-memory table or
 * row to match, so the grid is never re-queried. Delete works the same way with a key of work type
 * code plus exam level code. Printing lays out 39 rows per page, with Ye and rowNum carrying the
 * page position between PrintPage calls.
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
    public partial class SetPaperForWorktype : Form
    {
        /// <summary>
        /// Taken from the owning MainForm in Load; this form never opens or closes it, so
        /// BeginTransaction depends on it already being open.
        /// </summary>
        OleDbConnection conn;
        /// <summary>
        /// One command serves the load query, insert, update and delete; each use resets
        /// CommandText, Parameters and Transaction before executing.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        BindingSource bs = new BindingSource();
        DataTable dt = new DataTable();
        /// <summary>
        /// One dialog instance is reused for every add and edit; its flag field selects the branch
        /// taken in MyConfirm and MyCancel.
        /// </summary>
        SetPaperForWorktype_Input dlg = new SetPaperForWorktype_Input();
        /// <summary>
        /// Page number (starting at 1) of the next page PrintPage will draw; reset to 1 after the
        /// last page so a new print run starts over.
        /// </summary>
        int Ye;
        /// <summary>
        /// Index of the next grid row to print, recomputed from Ye at the start of each page.
        /// </summary>
        int rowNum;
        /// <summary>
        /// Total page count, set in buttonPrint_Click and shown in each page footer.
        /// </summary>
        int allYe;
        /// <summary>
        /// Row captured when editing starts; MyConfirm case 2 reads the old keys from it and then
        /// overwrites its cells.
        /// </summary>
        DataGridViewRow editRow;

        public SetPaperForWorktype()
        {
            InitializeComponent();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetPaperForWorktype_Load(object sender, EventArgs e)
        {
            // Owner must be a MainForm, otherwise m1 is null and reading conn throws.
            MainForm m1 = this.Owner as MainForm;
            conn = m1.conn;
            cmd.Connection = conn;

            // Columns 3 and 4 carry ExamNoCode and WorktypeCode; edit, delete and MyConfirm read
            // them by index, so the select list order must stay as is. The inner joins leave out
            // assignments whose codes have no match.
            cmd.CommandText = @"select GongZhong.Gzmc as 工种,PaperUnify.PaperName as 试卷,ExamNo.ExamNoName as 级别,ExamNo.ExamNoCode,GongZhong.Xgz as WorktypeCode from GongZhong,PaperUnify,PaperForWorktype,ExamNo where GongZhong.Xgz=PaperForWorktype.WorktypeCode and PaperForWorktype.PaperCode=PaperUnify.PaperCode and PaperForWorktype.ExamNoCode=ExamNo.ExamNoCode order by ExamNo.ExamNoCode,PaperUnify.PaperName,GongZhong.Gzmc";
            da.SelectCommand =cmd;
            da.Fill(dt);
            bs.DataSource = dt;
            this.dataGridView1.DataSource = bs;
            // Hidden rather than removed, so the key values stay readable from the row cells.
            this.dataGridView1.Columns[3].Visible = false;
            this.dataGridView1.Columns[4].Visible = false;

            dlg.AddMyConfirm(new SetPaperForWorktype_Input.myConfirm(MyConfirm));
            dlg.AddMyCancel(new SetPaperForWorktype_Input.myCancel(MyCancel));

            // The dialog exists from Load onward but stays hidden until Add or Edit shows it.
            dlg.Hide();
        }

        /// <summary>
        /// OleDb binds ? placeholders by position, so each AddWithValue order must match the ?
        /// order in its SQL; the parameter names are not used for matching.
        /// </summary>
        public void MyConfirm(int flag, string WorktypeCode, string WorktypeName, string PaperCode, string PaperName, int ExamNoCode, string ExamNoName)
        {
            OleDbTransaction tran=null;
            DataRow row;
            switch (flag)
            {
                case 1:
                    tran = conn.BeginTransaction();
                    cmd.Transaction = tran;
                    cmd.CommandText = "insert into PaperForWorktype (WorktypeCode,PaperCode,ExamNoCode) values(?,?,?)";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@WorktypeCode", WorktypeCode);
                    cmd.Parameters.AddWithValue("@PaperCode", PaperCode);
                    cmd.Parameters.AddWithValue("@ExamNoCode", ExamNoCode);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        MessageBox.Show(ex.Message);
                        this.buttonAdd.Enabled = true;
                        return;
                    }
                    // The local row is added only after the insert succeeded, and before Commit;
                    // index 3 and 4 follow the hidden key columns of the select.
                    row = dt.NewRow();
                    row["工种"] = WorktypeName;
                    row["试卷"] = PaperName;
                    row["级别"] = ExamNoName;
                    row[3] = ExamNoCode;
                    row[4] = WorktypeCode;
                    dt.Rows.Add(row);
                    tran.Commit();
                    this.buttonAdd.Enabled = true;
                    break;
                case 2:
                    tran = conn.BeginTransaction();
                    cmd.Transaction = tran;
                    // Old keys are read before the cells are overwritten below; the WHERE clause
                    // matches on work type and exam level only. Convert.ToSByte throws
                    // OverflowException for values outside -128..127, and this happens before the
                    // try block.
                    string oldWorktypeCode = editRow.Cells[4].Value.ToString().Trim();
                    sbyte oldExamNoCode = Convert.ToSByte(editRow.Cells[3].Value);
                    cmd.CommandText = "update PaperForWorktype set WorktypeCode=?,PaperCode=?,ExamNoCode=? where WorktypeCode=? and ExamNoCode=?";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@WorktypeCode", WorktypeCode);
                    cmd.Parameters.AddWithValue("@PaperCode", PaperCode);
                    cmd.Parameters.AddWithValue("@ExamNoCode", ExamNoCode);
                    cmd.Parameters.AddWithValue("@OldWorktypeCode", oldWorktypeCode);
                    cmd.Parameters.AddWithValue("@OldExamNoCode", oldExamNoCode);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        MessageBox.Show(ex.Message);
                        this.buttonEdit.Enabled = true;
                        return;
                    }

                    // Writing into the bound cells updates the underlying DataTable row, so the
                    // grid matches the database without a reload.
                    this.editRow.Cells[0].Value = WorktypeName;
                    this.editRow.Cells[1].Value = PaperName;
                    this.editRow.Cells[2].Value = ExamNoName;
                    this.editRow.Cells[3].Value = ExamNoCode;
                    this.editRow.Cells[4].Value = WorktypeCode;
                    tran.Commit();
                    this.buttonEdit.Enabled = true;
                    break;
                default:
                    tran.Rollback();
                    MessageBox.Show("error");
                    this.buttonAdd.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Re-enables whichever button was disabled when the dialog was opened, chosen by the same
        /// flag.
        /// </summary>
        public void MyCancel(int flag)
        {
            switch (flag)
            {
                case 1:
                    this.buttonAdd.Enabled = true;
                    break;
                case 2:
                    this.buttonEdit.Enabled = true;
                    break;
                default:
                    MessageBox.Show("error");
                    break;
            }
        }

        /// <summary>
        /// A disabled Add or Edit button marks an open dialog session; Add refuses to start while
        /// an edit is pending and stays disabled until MyConfirm or MyCancel re-enables it.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (!this.buttonEdit.Enabled)
            {
                return;
            }
            this.buttonAdd.Enabled = false;
            dlg.flag = 1;
            
            dlg.Show(this);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Mirrors Add: refuses while an add is pending, and also when no row is selected.
            if (!this.buttonAdd.Enabled || dataGridView1.CurrentRow == null)
            {
                return;
            }
            this.buttonEdit.Enabled = false;
            this.dlg.flag = 2;
            this.editRow = dataGridView1.CurrentRow;

            this.dlg.Show(this);
            // Preloads the dialog's combo boxes with the selected row's names.
            this.dlg.comboBoxWorktypeName.Text = dataGridView1.CurrentRow.Cells[0].Value.ToString().Trim();
            this.dlg.comboBoxExamNoName.Text = dataGridView1.CurrentRow.Cells[2].Value.ToString().Trim();
            this.dlg.comboBoxPaperName.Text = dataGridView1.CurrentRow.Cells[1].Value.ToString().Trim();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            // Kept disabled through the confirmation and delete, and re-enabled on cancel, on
            // failure and on success.
            this.buttonDelete.Enabled = false;
            string s = string.Format("是否真的要删除'{0}({1})'的试卷信息？", dataGridView1.CurrentRow.Cells[0].Value.ToString().Trim(), dataGridView1.CurrentRow.Cells[2].Value.ToString().Trim());
            if (MessageBox.Show(this, s, "是否删除", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                this.buttonDelete.Enabled = true;
                return;
            }
            OleDbTransaction tran = null;
                       
            tran = conn.BeginTransaction();
            cmd.Transaction = tran;
            // Keys come from the hidden columns; the same sbyte conversion as in edit applies.
            string WorktypeCode = dataGridView1.CurrentRow.Cells[4].Value.ToString().Trim();
            sbyte ExamNoCode = Convert.ToSByte(dataGridView1.CurrentRow.Cells[3].Value);
            cmd.CommandText = "delete from PaperForWorktype where WorktypeCode=? and ExamNoCode=?";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@WorktypeCode", WorktypeCode);
            cmd.Parameters.AddWithValue("@ExamNoCode", ExamNoCode);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                MessageBox.Show(ex.Message);
                this.buttonDelete.Enabled = true;
                return;
            }

            // Mono's grid takes Rows.Remove from its last row and leaves the table's row, so the bound row itself is deleted.
            ((DataRowView)this.dataGridView1.CurrentRow.DataBoundItem).Delete();
            // Commit follows the local delete, the same order MyConfirm uses.
            tran.Commit();
            this.buttonDelete.Enabled = true;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            this.Ye = 1;
            this.rowNum = 0;

            PrintPreviewControl ppc = new PrintPreviewControl();

            ppc.Document = this.printDocument1;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;
            // Pages of 39 rows: 0 rows gives (-1)/39+1 = 1 page because integer division truncates
            // toward zero; 39 rows gives 1, 40 rows gives 2. AllowUserToAddRows is false, so
            // Rows.Count holds only data rows.
            this.allYe = (dataGridView1.Rows.Count - 1) / 39 + 1;
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;


            try
            {
                PrintPreview dlg = new PrintPreview();

                ppc.Size = dlg.PreferredSize;
                ppc.AutoZoom = true;
                dlg.Controls.Add(ppc);

                // Both this form and its owner are hidden while the preview runs modally; if
                // anything in the try throws, the catch shows them again and ends the print job
                // through the controller.
                this.Hide();
                this.Owner.Hide();
                dlg.ShowDialog(this);


            }
            catch
            {
                this.Show();
                this.Owner.Show();
                this.printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }    

        }

        /// <summary>
        /// Called once per page by the print system. Ye is first advanced to FromPage, and a page
        /// past ToPage ends the job and resets the counters.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;
            while (this.Ye < pd.PrinterSettings.FromPage)
            {
                this.Ye++;
            }
            if (this.Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                this.Ye = 1;
                this.rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;

            FontFamily fmArial = new FontFamily("Arial");
            FontFamily fmhei = new FontFamily("黑体");
            Font f1 = new Font(fmArial, 6f, System.Drawing.FontStyle.Bold, GraphicsUnit.Millimeter);
            Font f4 = new Font(fmhei, 3.3f, System.Drawing.FontStyle.Bold, GraphicsUnit.Millimeter);
            Font f5 = new Font(fmArial, 3.3f, System.Drawing.FontStyle.Regular, GraphicsUnit.Millimeter);


            int x, y;

            x = e.MarginBounds.Left/10;
            y = e.MarginBounds.Top/10;

            // From here all coordinates are millimetres: the table is 170 wide with columns 70, 70
            // and 30, the title box is 20 high and each row is 6.
            g.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

            Pen pen = new Pen(Color.Black, 0.1F);

            int rectangleX = x+6;
            int rectangleY = y;
            Rectangle r1 = new Rectangle(rectangleX, rectangleY, 170, 20);

            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString("示例省机关事业单位工考工种对应试卷清单", f1, new SolidBrush(Color.Black), r1, sf);

            rectangleY += 20;

            g.DrawLine(pen, rectangleX, rectangleY, rectangleX + 170, rectangleY);
            // i numbers the data rows on this page; the line drawn in the loop at rectangleY +
            // i*height is the top edge of row i, because the header fills the first band.
            int i = 1;
            int height = 6;
            r1.Height = height;
            r1.Offset(0, 20);
            r1.Width = 70;
            g.DrawString("工种名称", f4, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(70,0);
            r1.Width =  70;
            g.DrawString("对应试卷名称", f4, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(70, 0);
            r1.Width = 30;
            g.DrawString("考试级别", f4, new SolidBrush(Color.Black), r1, sf);

            g.DrawLine(pen,rectangleX,rectangleY+height,rectangleX+170,rectangleY+height);

            r1.Offset(-140,  height);
            // Page 2 starts at row 39, page 3 at row 78; the loop draws at most 39 rows (i from 1
            // to 39).
            rowNum = (Ye-1)*39;
            for (; i < 40&&rowNum<dataGridView1.Rows.Count; i++)
            {
                r1.Width = 70;
                g.DrawString(dataGridView1.Rows[rowNum].Cells[0].Value.ToString().Trim(), f5, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(70, 0);
                r1.Width = 70;
                g.DrawString(dataGridView1.Rows[rowNum].Cells[1].Value.ToString().Trim(), f5, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(70, 0);
                r1.Width = 30;
                g.DrawString(dataGridView1.Rows[rowNum].Cells[2].Value.ToString().Trim(), f5, new SolidBrush(Color.Black), r1, sf);

                g.DrawLine(pen, rectangleX, rectangleY + i * height, rectangleX + 170, rectangleY + i * height);
                r1.Offset(-140, height);
                rowNum++;
            }

            // After the loop i is one past the last row, so this is the bottom edge; with 5 rows i
            // is 6 and the table is 36 mm tall including the header.
            g.DrawLine(pen, rectangleX, rectangleY + i * height, rectangleX + 170, rectangleY + i * height);
            g.DrawLine(pen, rectangleX, rectangleY, rectangleX, rectangleY + i * height);
            g.DrawLine(pen, rectangleX + 70, rectangleY, rectangleX + 70, rectangleY + i * height);
            g.DrawLine(pen, rectangleX + 140, rectangleY, rectangleX + 140, rectangleY + i * height);
            g.DrawLine(pen, rectangleX + 170, rectangleY, rectangleX + 170, rectangleY + i * height);

            
            r1.Width = 170;
            // Puts the footer at the same height on every page: with 5 rows r1 sits at +36 and
            // moves (39-6)*6+12 = 210 to +246; with a full page i is 40, r1 sits at +240 and moves
            // 6 to +246.
            r1.Offset(0, (39 - i) * height + height*2);
            g.DrawString(string.Format("第{0}页，共{1}页",this.Ye,this.allYe), f5, new SolidBrush(Color.Black), r1, sf);

            // Reset after the last page so a later run, such as printing after previewing, starts
            // again at page 1.
            Ye++;

            if (Ye <= pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                this.Ye = 1;
                this.rowNum = 0;
            }
        }
    }

}
