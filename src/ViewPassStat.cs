/*
 * Prints the rows of a pass-statistics grid as a ruled table of up to thirty rows per page through
 * a preview dialog; the grid's rows are not set in this class. The print button resets the page
 * state, works out the page count and opens the preview, and the document then calls the page
 * handler once per page. The fields Ye, rowNum and allYe carry the position between those calls.
 * They are reset to page 1 and row 0 when the last page is done, so a later run starts over. Each
 * page reads the district and site from the first row's first two cells.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Data.OleDb;

using System.Drawing.Printing;

namespace gongkao2008
{
    public class ViewPassStat : System.Windows.Forms.Form
    {
        public DataGridView dataGridView1;
        private Button bBack;
        private Button bPrint;

        private System.ComponentModel.IContainer components;

        private PrintDocument printDocument1;

        /// <summary>
        /// One-based number of the page being drawn; it is reset to 1 at the end of each run.
        /// </summary>
        private int Ye;	//printPage's page
        /// <summary>
        /// Index of the next grid row to draw; each page recomputes it from Ye, so its value
        /// between pages does not matter.
        /// </summary>
        private int rowNum;//printPage's row
        /// <summary>
        /// Total page count fixed when printing starts and shown in every page footer.
        /// </summary>
        private int allYe;//all of the page num

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
       
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bBack = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();            
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, -1);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(794, 505);
            this.dataGridView1.TabIndex = 0;
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(686, 511);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(96, 35);
            this.bBack.TabIndex = 1;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(584, 511);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(96, 35);
            this.bPrint.TabIndex = 2;
            this.bPrint.Text = "打印";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // ViewPassStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 558);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewPassStat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "合格信息统计";
            this.Load += new System.EventHandler(this.ViewPassStat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        public ViewPassStat()
        {
            
            InitializeComponent();
        }

        private void bBack_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void ViewPassStat_Load(object sender, System.EventArgs e)
        {

        }

        #region printData

        private void bPrint_Click(object sender, System.EventArgs e)
        {

            // An empty grid prints nothing; the page handler also needs row 0 for its district and
            // site line.
            if (this.dataGridView1.Rows.Count == 0)
                return;
            Ye = 1;
            rowNum = 0;

            //创建预览控件实例
            PrintPreviewControl pPreviewC = new PrintPreviewControl();
            pPreviewC.Document = this.printDocument1;
            pPreviewC.Zoom = 0.10;
            pPreviewC.Name = "PrintPreview";
            pPreviewC.Location = new Point(0, 40);
            pPreviewC.StartPage = 0;

            //求出打印总页数
            allYe = (this.dataGridView1.Rows.Count - 1) / 30 + 1;
            // Thirty rows per page, rounded up: 61 rows give (61 - 1) / 30 + 1 = 3 pages, and 60
            // rows give 2. The print range is set to pages 1 through that count.
            pPreviewC.Document.PrinterSettings.MinimumPage = 1;
            pPreviewC.Document.PrinterSettings.MaximumPage = allYe;
            pPreviewC.Document.PrinterSettings.FromPage = 1;
            pPreviewC.Document.PrinterSettings.ToPage = allYe;

            //显示预览窗口
            try
            {
                PrintPreview pPreview = new PrintPreview();
                pPreviewC.Size = pPreview.PreferredSize;
                // AutoZoom computes a fitting zoom for the control sized like the dialog,
                // replacing the 0.10 set above.
                pPreviewC.AutoZoom = true;
                pPreview.Controls.Add(pPreviewC);
                //显示Dialog
                this.Hide();
                // Both this form and its owner are hidden while the modal preview is open.
                this.Owner.Hide();
                pPreview.ShowDialog(this);
            }
            catch
            {
                // If building or showing the preview throws, both forms are shown again and the
                // print controller is told the run has ended.
                this.Show();
                this.Owner.Show();
                //结束打印
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }

        }

        //开始第n页打印
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;
            // Skips ahead to the first requested page: with FromPage 2 and Ye 1, Ye becomes 2, and
            // drawing starts at row 30.
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }
            // Past the requested range there is nothing to draw, so the run is reported finished
            // and the state is reset.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;//此为全部打印结束
                Ye = 1;
                rowNum = 0;
                return;
            }
            //打印资源声明
            Graphics g = e.Graphics;
            FontFamily fArialFamily = new FontFamily("Arial");
            FontFamily fBlackFamily = new FontFamily("黑体");
            Font fTitle = new Font(fArialFamily, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fContent = new Font(fBlackFamily, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fContentArial = new Font(fArialFamily, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int startX, startY, tWidth;//页面边距和表格宽度
            Pen myPen;//画笔
            Rectangle rectDraw;
            StringFormat sFormat;//文本当前打印位置记录及打印格式(左，右，垂直居中，水平居中等)
            int countI, lineSpace;//打印行数计算器和每行高度

            //设置书写格式的参数
            Rectangle marginBounds = e.MarginBounds;
            // MarginBounds are in hundredths of an inch; dividing by ten gives numbers that are
            // used as millimetres after the unit change below, e.g. a margin of 100 becomes 10 mm.
            startX = marginBounds.Left / 10;		//左边距参数
            startY = e.MarginBounds.Top / 10;		//上边距参数
            tWidth = 170;		//表格宽度
            g.PageUnit = GraphicsUnit.Millimeter;//页面刻度元素的大小（以后的单位与刻度元素的大小相关，此为毫米）

            //打印信息详细设置
            myPen = new Pen(Color.Black, 0.1f);

            //标题打印
            startY += 0;
            // The table spans 170 mm, starting 6 mm right of startX, and the title band is 6 mm
            // tall. Every later rectangle is moved from this one by Offset, so the widths and
            // offsets below must stay in step.
            rectDraw = new Rectangle(startX + 6, startY, 170, 6);
            sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("合格信息统计表"), fTitle, new SolidBrush(Color.Black), rectDraw, sFormat);

            //考点
            rectDraw.Height = 4;
            rectDraw.Offset(0, 8);
            sFormat.Alignment = StringAlignment.Near;
            // The district and site text and the print date share one 4 mm band 8 mm below the
            // title, one aligned left and the other right.
            g.DrawString(string.Format(string.Format("考区:{0},考点:{1}", this.dataGridView1.Rows[0].Cells[0].Value.ToString(), this.dataGridView1.Rows[0].Cells[1].Value.ToString())), fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            sFormat.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}", DateTime.Now)), fContent, new SolidBrush(Color.Black), rectDraw, sFormat);

            sFormat.Alignment = StringAlignment.Center;

            //画首行分割线
            startY += 12;
            // Top rule of the header row, 12 mm below the page top.
            g.DrawLine(myPen, startX + 6, startY, startX + tWidth + 6, startY);
            
            // Header cells are 10 mm tall, starting 2 mm below the top rule. Their widths are 20,
            // 40, five of 10 and four of 15, totalling 170 mm and matching the vertical rules
            // drawn after the rows.
            lineSpace = 8;
            rectDraw.Height = 10;
            rectDraw.Offset(0, 6);            
            rectDraw.Width = 20;
            g.DrawString("申报级别", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(20, 0);
            rectDraw.Width = 40;
            g.DrawString("申报工种", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(40, 0);
            rectDraw.Width = 10;
            g.DrawString("人数", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(10, 0);  
            g.DrawString("缺考", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(10, 0);
            rectDraw.Width = 10;
            g.DrawString("违纪", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(10, 0);
            rectDraw.Width = 10;
            g.DrawString("划线", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(10, 0);
            rectDraw.Width = 10;
            g.DrawString("合格", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(10, 0);
            rectDraw.Width = 15;
            g.DrawString("不合格", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(15, 0);
            rectDraw.Width = 15;
            g.DrawString("合格率", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(15, 0);
            rectDraw.Width = 15;
            g.DrawString("分数线", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            rectDraw.Offset(15, 0);
            g.DrawString("备注", fContent, new SolidBrush(Color.Black), rectDraw, sFormat);
            
            //画余下分割线
            g.DrawLine(myPen, startX + 6, startY + 12, startX + tWidth + 6, startY + 12);

            //打印数据行
            rectDraw.Offset(-155, lineSpace + 2);

            // The preceding offset moved the rectangle back 155 mm to column one and down 10 mm,
            // onto the rule at startY + 12. Page 3 starts at row (3 - 1) * 30 = 60.
            rowNum = (Ye - 1) * 30;
            // Draws at most 30 rows of 8 mm each, stopping early when the grid runs out on the
            // last page.
            for (countI = 1; countI < 31 && rowNum < this.dataGridView1.Rows.Count; countI++)
            {
                rectDraw.Width = 20;
                rectDraw.Height = 8;
                sFormat.Alignment = StringAlignment.Center;
                // Cells 2 to 11 fill the first ten columns; the remarks column stays empty in data
                // rows.
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[2].Value.ToString().Trim(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);
                rectDraw.Offset(20, 0);
                rectDraw.Width = 40;
                sFormat.Alignment = StringAlignment.Center;
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[3].Value.ToString().Trim(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);
                rectDraw.Offset(40, 0);
                rectDraw.Width = 10;
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[4].Value.ToString().Trim(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);
                rectDraw.Offset(10, 0);
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[5].Value.ToString().Trim(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);
                rectDraw.Offset(10, 0);
                rectDraw.Width = 10;
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[6].Value.ToString(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);
                rectDraw.Offset(10, 0);
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[7].Value.ToString().Trim(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);
                rectDraw.Offset(10, 0);
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[8].Value.ToString().Trim(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);
                rectDraw.Offset(10, 0);
                rectDraw.Width = 15;
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[9].Value.ToString().Trim(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);
                rectDraw.Offset(15, 0);
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[10].Value.ToString().Trim(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);
                rectDraw.Offset(15, 0);
                g.DrawString(this.dataGridView1.Rows[rowNum].Cells[11].Value.ToString().Trim(), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);

                // Rule under row countI, e.g. the third row's bottom line lies at startY + 12 +
                // 24.
                g.DrawLine(myPen, startX + 6, startY + 12 + countI * lineSpace, startX + tWidth + 6, startY + 12 + countI * lineSpace);
                // The offsets within a row add up to 140 mm, so this returns to column one and
                // moves down one row.
                rectDraw.Offset(-140, lineSpace);

                rowNum++;
            }

            // The loop leaves countI one past the last row drawn, so this gives the count of rows
            // on the page. The vertical rules below, at column edges 0, 20, 60, 70, 80, 90, 100,
            // 110, 125, 140, 155 and 170 mm, stop at the last row; with 5 rows they end at startY
            // + 52.
            countI = countI - 1;
            
            //画其余线
            g.DrawLine(myPen, startX + 6, startY, startX + 6, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 20, startY, startX + 6 + 20, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 60, startY, startX + 6 + 60, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 70, startY, startX + 6 + 70, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 80, startY, startX + 6 + 80, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 90, startY, startX + 6 + 90, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 100, startY, startX + 6 + 100, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 110, startY, startX + 6 + 110, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 125, startY, startX + 6 + 125, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 140, startY, startX + 6 + 140, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 155, startY, startX + 6 + 155, startY + 12 + countI * lineSpace);
            g.DrawLine(myPen, startX + 6 + 170, startY, startX + 6 + 170, startY + 12 + countI * lineSpace);

            sFormat.Alignment = StringAlignment.Center;
            rectDraw.Width = 170;
            rectDraw.Height = 12;
            // The rectangle now sits just below the last drawn row. Moving it down 8 mm for each
            // row short of 30 puts the footer at startY + 252 on every page.
            rectDraw.Offset(0, (30 - countI) * 8);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), fContentArial, new SolidBrush(Color.Black), rectDraw, sFormat);

            // HasMorePages tells the document whether to call this handler again; after the last
            // requested page the state is reset for the next run.
            Ye++;

            if (Ye <= pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;//若没结束，此为还有下一页的打印
            }
            else
            {
                e.HasMorePages = false;//此为全部打印结束
                Ye = 1;
                rowNum = 0;
            }

        }
        #endregion

    }
}
