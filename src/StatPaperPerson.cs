/*
 * Counts registered candidates per unified exam paper and grade with one grouped query on the
 * owner's connection, shows the result in a grid, and either prints it as a paged table or appends
 * it to an Excel workbook. bPrint_Click sets the page count and resets the page cursor, then
 * printDocument1_PrintPage runs once per page, with Ye and rowNum carrying the current page and
 * row between calls. Printing and export read the grid by the Chinese column aliases the query
 * defines, and both return at once while the grid is empty.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;

namespace gongkao2008
{
    public class StatPaperPerson : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bStat;
        private System.Windows.Forms.RadioButton rUniform;
        private System.Windows.Forms.RadioButton rUnUniform;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button bOutput;

        /// <summary>
        /// Used only by the statistics query; the export method declares its own local conn and
        /// cmd.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();

        public StatPaperPerson()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bStat = new System.Windows.Forms.Button();
            this.rUniform = new System.Windows.Forms.RadioButton();
            this.rUnUniform = new System.Windows.Forms.RadioButton();
            this.bPrint = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.bOutput = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bStat
            // 
            this.bStat.Location = new System.Drawing.Point(12, 12);
            this.bStat.Name = "bStat";
            this.bStat.Size = new System.Drawing.Size(100, 33);
            this.bStat.TabIndex = 0;
            this.bStat.Text = "统计";
            this.bStat.UseVisualStyleBackColor = true;
            this.bStat.Click += new System.EventHandler(this.bStat_Click);
            // 
            // rUniform
            // 
            this.rUniform.AutoSize = true;
            this.rUniform.Location = new System.Drawing.Point(144, 18);
            this.rUniform.Name = "rUniform";
            this.rUniform.Size = new System.Drawing.Size(58, 20);
            this.rUniform.TabIndex = 1;
            this.rUniform.TabStop = true;
            this.rUniform.Text = "统一";
            this.rUniform.UseVisualStyleBackColor = true;
            this.rUniform.Visible = false;
            // 
            // rUnUniform
            // 
            this.rUnUniform.AutoSize = true;
            this.rUnUniform.Location = new System.Drawing.Point(219, 18);
            this.rUnUniform.Name = "rUnUniform";
            this.rUnUniform.Size = new System.Drawing.Size(74, 20);
            this.rUnUniform.TabIndex = 2;
            this.rUnUniform.TabStop = true;
            this.rUnUniform.Text = "非统一";
            this.rUnUniform.UseVisualStyleBackColor = true;
            this.rUnUniform.Visible = false;
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(317, 12);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(100, 33);
            this.bPrint.TabIndex = 3;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(423, 12);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(100, 33);
            this.bBack.TabIndex = 4;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 90);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(538, 468);
            this.dataGridView1.TabIndex = 5;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // bOutput
            // 
            this.bOutput.Location = new System.Drawing.Point(12, 51);
            this.bOutput.Name = "bOutput";
            this.bOutput.Size = new System.Drawing.Size(100, 33);
            this.bOutput.TabIndex = 6;
            this.bOutput.Text = "导出";
            this.bOutput.UseVisualStyleBackColor = true;
            this.bOutput.Click += new System.EventHandler(this.bOutput_Click);
            // 
            // StatPaperPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 558);
            this.Controls.Add(this.bOutput);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.rUnUniform);
            this.Controls.Add(this.rUniform);
            this.Controls.Add(this.bStat);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatPaperPerson";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StatPaperPerson";
            this.Load += new System.EventHandler(this.StatPaperPerson_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void StatPaperPerson_Load(object sender, EventArgs e)
        {
            MainForm mf = Owner as MainForm;
            cmd.Connection = mf.conn;
            da.SelectCommand = cmd;
        }

        private void bStat_Click(object sender, EventArgs e)
        {
            bStat.Enabled = false;
            // The WHERE test on pu.IsUnify drops rows with no matching PaperUnify entry, so only
            // papers marked unified are counted; the aliases 试卷名称, 申报级别 and 人数 become the grid
            // column names used by printing and export.
            cmd.CommandText = "select pu.PaperName as 试卷名称,g.GradeName as 申报级别,count(*) as 人数 from Grade g inner join (Information i inner join (PaperforWorktype pw left join PaperUnify pu on (pw.PaperCode=pu.PaperCode and pw.ExamNoCode=pu.ExamNoCode and pu.IsUnify=true)) on (pw.WorktypeCode=i.BaoKaoGZCode and pw.ExamNoCode=i.ExamNoCode)) on i.BaoKaoJBCode=g.GradeCode where pu.IsUnify=true group by pu.PaperName,g.GradeName order by pu.PaperName,g.GradeName";

            System.Data.DataTable dt = new System.Data.DataTable();
            da.Fill(dt);
            dataGridView1.DataSource = dt;

            bStat.Enabled = true;
        }

        /// <summary>
        /// Ye is the next page to render, rowNum the next grid row and allYe the page count; all
        /// three are shared with printDocument1_PrintPage.
        /// </summary>
        private int Ye;
        private int rowNum;
        private int allYe;

        private void bPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;

            Ye = 1;
            rowNum = 0;

            PrintPreviewControl PrintPreview = new PrintPreviewControl();
            PrintPreview.Document = printDocument1;
            PrintPreview.Zoom = 0.1;
            PrintPreview.Name = "PrintPreview";
            PrintPreview.Location = new System.Drawing.Point(0, 40);
            PrintPreview.StartPage = 0;

            //each page has 30 records
            allYe = (dataGridView1.Rows.Count - 1) / 30 + 1;
            // allYe above rounds up in integers: 30 rows give 29 / 30 + 1 = 1 page, 31 rows give
            // 30 / 30 + 1 = 2. These limits make the default range cover every page.
            PrintPreview.Document.PrinterSettings.MinimumPage = 1;
            PrintPreview.Document.PrinterSettings.MaximumPage = allYe;
            PrintPreview.Document.PrinterSettings.FromPage = 1;
            PrintPreview.Document.PrinterSettings.ToPage = allYe;

            // This form and its owner are hidden while the preview dialog is up; if building or
            // showing it throws, both are shown again and the print controller is told printing
            // ended.
            try
            {
                PrintPreview pp = new PrintPreview();

                PrintPreview.Size = pp.PreferredSize;
                PrintPreview.AutoZoom = true;
                pp.Controls.Add(PrintPreview);
                this.Hide();
                this.Owner.Hide();
                pp.ShowDialog(this);
            }
            catch
            {
                this.Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            
            PrintDocument doc = (PrintDocument)sender;
            // Ye is moved up to FromPage because a page's first row is computed from Ye; with
            // FromPage 3, Ye becomes 3 and drawing starts at row 60.
            while (Ye < doc.PrinterSettings.FromPage)
            {
                Ye++;
            }
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                //当打印范围是你选择的打印范围1-2时则会出现此现象
                //不加这4条语句打印两份文件
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;

            //define some fonts
            FontFamily ff1 = new FontFamily("Arial");
            FontFamily ff2 = new FontFamily("黑体");
            Font fBigBold = new Font(ff1, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fnormalBold = new Font(ff2, 3.3f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fnormalNormal = new Font(ff1, 3.3f, FontStyle.Regular, GraphicsUnit.Millimeter);

            int left, top;
            // MarginBounds is in hundredths of an inch; dividing by 10 gives the numbers that are
            // used as millimetres once PageUnit changes, so a margin of 100 puts the table 10 mm
            // in.
            left = e.MarginBounds.Left / 10;
            top = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;

            //define a pen to draw lines
            Pen p = new Pen(Color.Black, 0.1f);

            int x, y;
            x = left;
            y = top;
            // The title box is 180 mm wide; the table below is 120 mm, built from columns 20, 50,
            // 30 and 20 mm wide.
            Rectangle rt = new Rectangle(x, y, 180, 6);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            g.DrawString("试卷人数统计表表", fBigBold, new SolidBrush(Color.Black), rt, sf);

            rt.Height = 4;
            rt.Offset(0, 8);
            // Only the second assignment takes effect, so the print date is right-aligned.
            sf.Alignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Far;

            g.DrawString(string.Format("打印日期:{0}", System.DateTime.Now), fnormalBold, new SolidBrush(Color.Black), rt, sf);


            sf.Alignment = StringAlignment.Center;

            // y now marks the table's top rule; the header text sits between it and the rule at y
            // + 12, and each data row adds dis (8 mm) below that.
            y += 12;
            g.DrawLine(p, left, y, left + 120, y);

            int i = 1; //total rows printed in one page
            int dis = 8;

            rt.Height = 10;
            rt.Offset(0, 6);
            rt.Width = 20;
            g.DrawString("序号", fnormalBold, new SolidBrush(Color.Black), rt, sf);
            rt.Offset(20, 0);
            rt.Width = 50;
            g.DrawString("试卷名称", fnormalBold, new SolidBrush(Color.Black), rt, sf);
            rt.Offset(50, 0);
            rt.Width = 30;
            g.DrawString("申报级别", fnormalBold, new SolidBrush(Color.Black), rt, sf);
            rt.Offset(30, 0);
            rt.Width = 20;
            g.DrawString("人数", fnormalBold, new SolidBrush(Color.Black), rt, sf);

            g.DrawLine(p, left, y + 12, left + 120, y + 12);

            // The header cells moved rt 100 mm right, so this returns it to the first column and
            // down to the first data row.
            rt.Offset(-100, 10);
            //for the rest rows print

            rowNum = (Ye - 1) * 30; //previous print rowNum

            // Draws at most 30 rows starting at (Ye - 1) * 30; page 2 shows grid rows 30 to 59,
            // numbered 31 to 60.
            while (i < 31 && rowNum < dataGridView1.Rows.Count)
            {
                rt.Width = 20;
                rt.Height = 8;
                sf.Alignment = StringAlignment.Center;
                g.DrawString((rowNum + 1).ToString(), fnormalNormal, new SolidBrush(Color.Black), rt, sf);

                rt.Offset(20, 0);
                rt.Width = 50;
                sf.Alignment = StringAlignment.Center;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["试卷名称"].Value.ToString().Trim(), fnormalNormal, new SolidBrush(Color.Black), rt, sf);

                rt.Offset(50, 0);
                rt.Width = 30;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["申报级别"].Value.ToString().Trim(), fnormalNormal, new SolidBrush(Color.Black), rt, sf);

                rt.Offset(30, 0);
                rt.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["人数"].Value.ToString().Trim(), fnormalNormal, new SolidBrush(Color.Black), rt, sf);

                g.DrawLine(p, left, y + 12 + i * dis, left + 120, y + 12 + i * dis);

                rt.Offset(-100, dis);
                rowNum++;
                
                i++;
            }

            //vertical lines
            i--;
            // The i-- above leaves i as the count of rows drawn, so these rules end at the last
            // row's line; their offsets 0, 20, 70, 100 and 120 follow the column widths.
            g.DrawLine(p, left, y, left, y + 12 + i * dis);
            g.DrawLine(p, left + 20, y, left + 20, y + 12 + i * dis);
            g.DrawLine(p, left + 70, y, left + 70, y + 12 + i * dis);
            g.DrawLine(p, left + 100, y, left + 100, y + 12 + i * dis);
            g.DrawLine(p, left + 120, y, left + 120, y + 12 + i * dis);

            rt.Width = 180;
            rt.Height = 12;
            // rt sits just below the last row, so moving it down (30 - i) rows puts the footer at
            // the same height on every page; with 5 rows it moves 25 * 8 = 200 mm.
            rt.Offset(0, (30-i) * dis);
            sf.Alignment = StringAlignment.Center;
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), fnormalNormal, new SolidBrush(Color.Black), rt, sf);
            //开始换页
            //重要
            Ye++;
            // After the last page both cursors return to the start, so the next rendering of the
            // document begins at page 1 and row 0.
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

        private void bOutput_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;

            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "Excel文件格式(*.xls)|*.xls";
            d.FilterIndex = 1;
            d.ValidateNames = true;
            if (d.ShowDialog(this) == DialogResult.OK)
            {
                OleDbConnection conn = new OleDbConnection();
                conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + d.FileName + "; Extended Properties=Excel 8.0;";

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;

                // A new file gets the RenShu table created first; an existing file is expected to
                // hold RenShu with these columns, and rows are appended to it.
                if (!System.IO.File.Exists(d.FileName))
                {
                    conn.Open();
                    cmd.CommandText = string.Format("create table RenShu(试卷名称 varchar(20),申报级别 char(10),人数 int)");
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    conn.Open();
                }
                
                bool b = true;
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    cmd.CommandText = "insert into RenShu(试卷名称,申报级别,人数) values(?,?,?)";
                    cmd.Parameters.Clear();
                    // Null name or grade cells are passed as DBNull.Value; the count comes from
                    // count(*), so it is always a number.
                    cmd.Parameters.AddWithValue("?", r.Cells["试卷名称"].Value ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("?", r.Cells["申报级别"].Value ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("?", Convert.ToInt32(r.Cells["人数"].Value));
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ee)
                    {
                        b = false;
                        MessageBox.Show(ee.Message);
                        break;
                    }
                }

                if (b)
                {
                    MessageBox.Show("导出数据完成");
                }

                conn.Close();
            }
        }
    }
}
