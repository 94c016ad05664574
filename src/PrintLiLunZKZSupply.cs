/*
 * A Windows Forms dialog for reprinting theory-exam admission tickets. On load it fills InfoTable
 * with joined candidate rows whose BianHao is empty, and ChangCiTable with exam-session rows keyed
 * by title, exam site and session. Queries add more people to InfoTable, and Delete removes the
 * selected one. Printing goes through printDocument1, which places two tickets per page from
 * consecutive InfoTable rows; PrintOneMan draws one ticket. Ye and rowNum are shared between
 * bPrint_Click and the PrintPage handler and are reset to page 1 when a print run ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace gongkao2008
{
    public class PrintLiLunZKZSupply : Form
    {
        /// <summary>
        /// Owning form; it supplies the connection, the photo folder (databasePath) and the current
        /// year used for ages.
        /// </summary>
        MainForm mf;
        OleDbConnection conn;
        /// <summary>
        /// Page number about to be printed, 1-based; each PrintPage call advances it by one.
        /// </summary>
        int Ye;
        /// <summary>
        /// Index into InfoTable of the next row to draw; page Ye starts at row (Ye - 1) * 2.
        /// </summary>
        int rowNum;
        /// <summary>
        /// Total page count for the current print run, two people per page.
        /// </summary>
        int allYe;

        private IContainer components;
        private Label label1;
        private TextBox tCondition;
        private Button bQuery;
        private Button bBack;
        private Button bPrint;
        private Button bDelete;
        private DataGridView dataGridView1;
        private PrintDocument printDocument1;

        /// <summary>
        /// One command and adapter are reused by every query, so each query replaces CommandText
        /// and clears Parameters before it fills.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        DataTable InfoTable = new DataTable();
        DataTable ChangCiTable = new DataTable();

        public PrintLiLunZKZSupply()
        {
            InitializeComponent();
        }

        private void PrintLiLunZKZSupply_Load(object sender, EventArgs e)
        {
            // Requires the form to have been shown with a MainForm owner; otherwise mf is null and
            // the next line throws.
            mf = Owner as MainForm;
            conn = mf.conn;

            cmd.Connection = conn;
            da.SelectCommand = cmd;
            cmd.CommandText = string.Format("select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and i.BianHao='' order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao");
            da.Fill(InfoTable);
            dataGridView1.DataSource = InfoTable;

            cmd.CommandText = "select * from LiLunKaoDianXinXi order by BiaoTi,KaoDian,ChangCi";
            da.Fill(ChangCiTable);
            // The composite key of BiaoTi, KaoDian and ChangCi lets PrintOneMan use Rows.Find with
            // a session number of 1 or 2.
            ChangCiTable.PrimaryKey = new DataColumn[] { ChangCiTable.Columns["BiaoTi"], ChangCiTable.Columns["KaoDian"], ChangCiTable.Columns["ChangCi"] };
        }

        /// <summary>
        /// Looks one person up by name, ticket number or ID number, all matched against the same
        /// trimmed text; blank input does nothing.
        /// </summary>
        private void bQuery_Click(object sender, EventArgs e)
        {
            if (tCondition.Text.Trim() == "")
                return;
            string condition = tCondition.Text.Trim();
            // OleDb parameters are positional, so the three values are bound to the ? marks in the
            // order they are added, not by name.
            cmd.CommandText = "select * from Information i,BelongFor b,GongZhong w,Grade g where i.AllCode=b.AllCode and i.BaoKaoGZCode=w.Xgz and i.BaoKaoJBCode=g.GradeCode and (i.XingMing=? or i.KaoHao=? or i.ShenFenZH=?) order by i.BiaoTi,i.KaoDian,i.KaoChang,i.ZuoHao";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@XingMing", condition);
            cmd.Parameters.AddWithValue("@KaoHao", condition);
            cmd.Parameters.AddWithValue("@ShenFenZH", condition);
            // Fill adds the matching rows to those already in InfoTable, which the grid shows, so
            // several queries build up one list to print.
            da.Fill(InfoTable);
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// Removes the grid's current row from InfoTable so that it is left out of paging and
        /// printing.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Delete();
            // The current row is deleted from the bound InfoTable itself (Mono's grid takes Rows.Remove
            // from its last row and leaves the table's row). AcceptChanges then drops it, so Rows.Count
            // and the print indexes no longer include it.
            InfoTable.AcceptChanges();
        }

        /// <summary>
        /// Starts a print preview of all rows in the grid, two tickets per page.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            // Resets the shared paging state so that each preview starts from the first row.
            Ye = 1;
            rowNum = 0;

            PrintPreviewControl pPrintPreview = new PrintPreviewControl();
            pPrintPreview.Document = this.printDocument1;
            pPrintPreview.Zoom = 0.1;
            pPrintPreview.Name = "PrintPreview";
            pPrintPreview.Location = new System.Drawing.Point(0, 40);
            pPrintPreview.StartPage = 0;

            // Rounds up to whole pages: 5 rows give (5 - 1) / 2 + 1 = 3 pages, 4 rows give 3 / 2 +
            // 1 = 2.
            allYe = (dataGridView1.Rows.Count - 1) / 2 + 1;
            pPrintPreview.Document.PrinterSettings.MinimumPage = 1;
            pPrintPreview.Document.PrinterSettings.MaximumPage = allYe;
            pPrintPreview.Document.PrinterSettings.FromPage = 1;
            pPrintPreview.Document.PrinterSettings.ToPage = allYe;

            try
            {
                PrintPreview pFrm = new PrintPreview();
                pPrintPreview.Size = pFrm.PreferredSize;
                pPrintPreview.AutoZoom = true;

                pFrm.Controls.Add(pPrintPreview);

                // Both this form and its owner are hidden while the modal preview is open.
                this.Hide();
                this.Owner.Hide();
                pFrm.ShowDialog(this);
            }
            catch
            {
                // If building or showing the preview throws, the forms are shown again and the
                // print controller is told the job ended.
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        /// <summary>
        /// Draws one page: a page number at the top, then up to two tickets side by side taken from
        /// rows (Ye - 1) * 2 and the next one.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;

            // Skips pages before FromPage, so a range starting at page 3 begins with rows 4 and 5.
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past ToPage, printing stops and the paging state resets for the next run.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics myGraphics = e.Graphics;
            myGraphics.PageUnit = GraphicsUnit.Millimeter;
            FontFamily fontfamily = new FontFamily("Arial");
            FontFamily fontfamilyHt = new FontFamily("黑体");

            Font itemFont = new Font(fontfamily, 4.5f, FontStyle.Regular, GraphicsUnit.Millimeter);

            Rectangle r = e.MarginBounds;
            // MarginBounds values divided by 10 serve as the millimetre origin; with a margin of
            // 100 on each side, x0 = y0 = 10, giving x = 3 and y = -7.
            int x0 = r.Left / 10;
            int y0 = e.MarginBounds.Top / 10;
            int x = x0 - 7;
            int y = y0 - 17;

            StringFormat myStringFormat = new StringFormat();

            myStringFormat.Alignment = StringAlignment.Center;
            myStringFormat.LineAlignment = StringAlignment.Center;
            Rectangle pageRect = new Rectangle(x + 6, y + 6, 190, 5);
            myGraphics.DrawString(Ye.ToString(), itemFont, new SolidBrush(Color.Black), pageRect, myStringFormat);

            myStringFormat.Alignment = StringAlignment.Near;
            myStringFormat.LineAlignment = StringAlignment.Center;


            // Derived from Ye rather than carried over, so pages skipped by FromPage still map to
            // the right rows.
            rowNum = (Ye - 1) * 2;
            if (rowNum < InfoTable.Rows.Count)
            {
                Rectangle myRect = new Rectangle(x + 8, y + 15, 10, 6);

                PrintOneMan(InfoTable.Rows[rowNum], myGraphics, itemFont, myRect, myStringFormat);
                rowNum++;
            }

            // The right-hand slot stays empty on the last page when the row count is odd.
            if (rowNum < InfoTable.Rows.Count)
            {
                Rectangle myRect = new Rectangle(x + 156, y + 15, 10, 6);

                PrintOneMan(InfoTable.Rows[rowNum], myGraphics, itemFont, myRect, myStringFormat);
                rowNum++;
            }

            // HasMorePages is set only while the next page is within ToPage; on the final page the
            // state resets to page 1.
            Ye++;
            if (Ye <= pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
                return;
            }
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }

        /// <summary>
        /// Draws one ticket for a row at the top-left corner myRect. Rectangle is a struct, so the
        /// Offset calls here move only the local copy and leave the caller's position unchanged.
        /// </summary>
        private void PrintOneMan(DataRow row, Graphics myGraphics, Font itemFont, Rectangle myRect, StringFormat myStringFormat)
        {
            Image myImage;
            try
            {
                // The photo file is named by ID number plus .JPG in the database folder.
                string pathString = string.Format("{0}{1}.JPG", mf.databasePath, row["ShenFenZH"].ToString().Trim());
                myImage = Image.FromFile(pathString);

                Point Left_Top = new Point(myRect.X + 91, myRect.Y + 5);
                Point Right_Top = new Point(myRect.X + 91 + 25, myRect.Y + 5);
                Point Left_Bottom = new Point(myRect.X + 91, myRect.Y + 5 + 35);
                // DrawImage with three points scales the photo into a 25 by 35 mm box, 91 mm right
                // of and 5 mm below the ticket corner.
                Point[] destPara = { Left_Top, Right_Top, Left_Bottom };
                myGraphics.DrawImage(myImage, destPara);
                myImage.Dispose();
            }
            catch (Exception)
            {
                // When there is no photo under the ID number, a file named by BianHao is tried
                // instead; if that fails too, the ticket is printed without a photo.
                try
                {
                    string pathString = string.Format("{0}{1}.JPG", mf.databasePath, row["BianHao"].ToString().Trim());
                    myImage = Image.FromFile(pathString);

                    Point Left_Top = new Point(myRect.X + 91, myRect.Y + 5);
                    Point Right_Top = new Point(myRect.X + 91 + 25, myRect.Y + 5);
                    Point Left_Bottom = new Point(myRect.X + 91, myRect.Y + 5 + 35);
                    Point[] destPara = { Left_Top, Right_Top, Left_Bottom };
                    myGraphics.DrawImage(myImage, destPara);
                    myImage.Dispose();

                }
                catch (Exception)
                {

                }
            }
            myStringFormat.Alignment = StringAlignment.Center;
            myRect.Offset(25, 47);
            myRect.Width = 35; myRect.Height = 6;
            myGraphics.DrawString(row["XingMing"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(55, 0);
            myRect.Width = 10;
            myGraphics.DrawString(row["XingBie"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(25, 0);
            myRect.Width = 12;
            // Age is the year from mf.year minus the first four characters of the birth field,
            // e.g. 2010 - 1985 = 25. The field needs at least four characters, and both values
            // must parse as integers.
            string csnf = row["ChuShengSJ"].ToString().Trim().Substring(0, 4);
            int nl = Convert.ToInt32(mf.year) - Convert.ToInt32(csnf);
            myGraphics.DrawString(nl.ToString(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);

            myRect.Offset(-80, 8);
            myRect.Width = 85;
            myGraphics.DrawString(row["KaoHao"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(0, 8);
            myGraphics.DrawString(row["ShenFenZH"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(0, 8);
            string sNo;
            // Prints the first non-empty value, checking No4 first and No1 last; if all are empty,
            // No1's empty text is used.
            if (row["No4"].ToString().Trim() != "")
                sNo = row["No4"].ToString().Trim();
            else if (row["No3"].ToString().Trim() != "")
                sNo = row["No3"].ToString().Trim();
            else if (row["No2"].ToString().Trim() != "")
                sNo = row["No2"].ToString().Trim();
            else
                sNo = row["No1"].ToString().Trim();

            myGraphics.DrawString(sNo, itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);

            myRect.Offset(0, 8);
            myGraphics.DrawString(row["Gzmc"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(0, 8);
            myRect.Width = 35;
            string JiBie = row["GradeName"].ToString().Trim();
            // Known grade names get a title appended in brackets; any other value is printed
            // unchanged.
            switch (JiBie)
            {
                case "一级":
                    JiBie = "一级(高级技师)";
                    break;
                case "二级":
                    JiBie = "二级(技师)";
                    break;
                case "三级":
                    JiBie = "三级(高级工)";
                    break;
                case "四级":
                    JiBie = "四级(中级工)";
                    break;
                case "五级":
                    JiBie = "五级(初级工)";
                    break;
            }
            myGraphics.DrawString(JiBie, itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);

            // Without a session-1 row for this title and site, the ticket stops here, so room,
            // seat, practical-exam details and times are all left off.
            DataRow dd = ChangCiTable.Rows.Find(new object[] { row["BiaoTi"], row["KaoDian"], 1 });
            if (dd == null)
                return;
            myRect.Offset(54, 0);
            myRect.Width = 12;
            myGraphics.DrawString(row["KaoChang"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(25, 0);
            myRect.Width = 12;
            myGraphics.DrawString(row["ZuoHao"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);

            myRect.Offset(-65, 13);
            myRect.Width = 78;
            string kd = row["ShiCaoKD"].ToString().Trim();
            string sj = row["ShiCaoSJ"].ToString().Trim();
            // An empty practical-exam time replaces both time and place with the same fixed text.
            if (sj == "")
            {
                kd = "具体见岗位技能准考证";
                sj = "具体见岗位技能准考证";
            }
            myGraphics.DrawString(sj, itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(0, 10);
            if (kd.Length < 19)
                myGraphics.DrawString(kd, itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            else
            {
                myGraphics.DrawString(kd.Substring(0, 18), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
                myRect.Offset(0, 8);
                myGraphics.DrawString(kd.Substring(18, kd.Length - 18), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
                myRect.Offset(0, -8);
            }
            myRect.Offset(0, 16);
            myGraphics.DrawString(dd["Year"].ToString() + "年" + dd["Month"].ToString() + "月" + dd["Day"].ToString() + "日" + dd["Begin"].ToString() + "--" + dd["End"].ToString(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(0, 8);
            myGraphics.DrawString(dd["KeMu"].ToString(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);

            // The session-2 lines and the site name appear only when a session-2 row exists as
            // well.
            dd = ChangCiTable.Rows.Find(new object[] { row["BiaoTi"], row["KaoDian"], 2 });
            if (dd == null)
                return;
            myRect.Offset(0, 9);
            myGraphics.DrawString(dd["Year"].ToString() + "年" + dd["Month"].ToString() + "月" + dd["Day"].ToString() + "日" + dd["Begin"].ToString() + "--" + dd["End"].ToString(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(0, 8);
            myGraphics.DrawString(dd["KeMu"].ToString(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);

            myRect.Offset(0, 9);
            // Site names of 15 characters or more are split after the 15th character onto a second
            // line.
            if (dd["KaoDianMingCheng"].ToString().Trim().Length < 15)
            {
                myGraphics.DrawString(dd["KaoDianMingCheng"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            }
            else
            {
                myGraphics.DrawString(dd["KaoDianMingCheng"].ToString().Trim().Substring(0, 15), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
                myRect.Offset(0, 8);
                myGraphics.DrawString(dd["KaoDianMingCheng"].ToString().Trim().Substring(15, dd["KaoDianMingCheng"].ToString().Trim().Length - 15), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            }
        }

        /// <summary>
        /// Closes the dialog without printing.
        /// </summary>
        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Frees the designer's component container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the query row at the top, the Delete, Print and Back buttons
        /// below it, and a read-only grid with no user add or delete rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tCondition = new System.Windows.Forms.TextBox();
            this.bQuery = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.bDelete = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入姓名、准考证号或身份证号查询";
            // 
            // tCondition
            // 
            this.tCondition.Location = new System.Drawing.Point(298, 12);
            this.tCondition.Name = "tCondition";
            this.tCondition.Size = new System.Drawing.Size(261, 26);
            this.tCondition.TabIndex = 1;
            // 
            // bQuery
            // 
            this.bQuery.Location = new System.Drawing.Point(565, 7);
            this.bQuery.Name = "bQuery";
            this.bQuery.Size = new System.Drawing.Size(100, 33);
            this.bQuery.TabIndex = 2;
            this.bQuery.Text = "查询添加";
            this.bQuery.UseVisualStyleBackColor = true;
            this.bQuery.Click += new System.EventHandler(this.bQuery_Click);
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(565, 46);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(100, 33);
            this.bBack.TabIndex = 3;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(459, 46);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(100, 33);
            this.bPrint.TabIndex = 4;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(353, 46);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(100, 33);
            this.bDelete.TabIndex = 5;
            this.bDelete.Text = "删除";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 85);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(679, 473);
            this.dataGridView1.TabIndex = 6;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // PrintLiLunZKZSupply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 558);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.bQuery);
            this.Controls.Add(this.tCondition);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintLiLunZKZSupply";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "补打理论准考证";
            this.Load += new System.EventHandler(this.PrintLiLunZKZSupply_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
