/*
 * Lists records from the Information table in a read-only grid and prints the listed rows as a
 * paged table. Each of the three query buttons refills one shared DataTable with a select that
 * adds a column s set to false. It then flags rows in code by setting s to true and filters the
 * table's default view to s=true, so the grid shows only flagged rows. Printing walks the grid's
 * visible rows, 30 per page, using page and row counters that the print button resets and the
 * PrintPage handler advances. The load handler must run first, since it hands the owner's
 * connection to the command and the command to the adapter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Drawing.Printing;
using System.Security.Cryptography;

namespace gongkao2008
{
    public partial class ReportResult : Form
    {
        /// <summary>
        /// Replaced in the load handler by the owner's connection, so the queries never use this
        /// initial instance.
        /// </summary>
        OleDbConnection conn = new OleDbConnection();//连接数据库
        OleDbCommand cmd = new OleDbCommand();//沟通数据记录数据库用
        OleDbDataAdapter da = new OleDbDataAdapter();//用于数据库与dataGridView1交互
        /// <summary>
        /// Shared by all three queries. Clear keeps columns from an earlier query, so after a check
        /// this table still carries the answer columns, left empty, when the record query fills it.
        /// </summary>
        DataTable dt = new DataTable();//用于存储数据库内容
        MainForm mf;
        /// <summary>
        /// 1-based page about to be drawn. The print button sets it to 1, and it is reset to 1 when
        /// a print run ends.
        /// </summary>
        int Ye;//打印页数
        /// <summary>
        /// Index into the grid rows of the next row to print, recomputed from Ye at the top of each
        /// page.
        /// </summary>
        int rowNum;//所有记录中记录进度
        /// <summary>
        /// Page count at 30 rows per page, shown in each page footer.
        /// </summary>
        int allYe;//总页数
        public ReportResult()
        {
            InitializeComponent();
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();//关闭该窗口
        }

        /// <summary>
        /// Flags rows with BaoKaoJBCode 1 or 2 that have no KaoChangJiLu text and have any of the
        /// five fields below blank.
        /// </summary>
        private void bCheck_Click(object sender, EventArgs e)
        {
            cmd.CommandText = "select XingMing,KaoHao,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,JiChuAnswer,ZhuanYeAnswer,false as s from Information where BaoKaoJBCode in (1,2) order by BiaoTi,KaoDian,KaoChang,ZuoHao";
            // Rows are emptied before Fill so an earlier result is not appended to. The view
            // filter set earlier stays on and matches nothing until the loop below flags rows.
            dt.Clear();
            //填充数据
            da.Fill(dt);
            // Mono's grid does not add the columns the fill adds to the bound table, so it is bound anew.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = dt;
            //设置转换条件
            foreach (DataRow dx in dt.Rows)
            {
                // A row with any KaoChangJiLu text stays unflagged, and so hidden, whatever its
                // other fields hold.
                if (dx["KaoChangJiLu"].ToString().Trim() != "")
                    continue;
                // One blank field is enough; the later checks only set the same flag again.
                if (dx["JiChu"].ToString().Trim() == "")
                    dx["s"] = true;
                if (dx["ZhuanYe"].ToString().Trim() == "")
                    dx["s"] = true;
                if (dx["ShiCao"].ToString().Trim() == "")
                    dx["s"] = true;
                if (dx["JiChuAnswer"].ToString().Trim() == "")
                    dx["s"] = true;
                if (dx["ZhuanYeAnswer"].ToString().Trim() == "")
                    dx["s"] = true;
            }
            //设置行过滤条件
            dt.DefaultView.RowFilter = "s=true";
        }

        /// <summary>
        /// The form must be shown with a MainForm as Owner, whose connection is borrowed. With any
        /// other owner mf is null and the next line throws.
        /// </summary>
        private void ReportResult_Load(object sender, EventArgs e)
        {
            mf = this.Owner as MainForm;
            conn = mf.conn;
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            // Binding while the table has no columns leaves the grid empty until a query fills it.
            dataGridView1.DataSource = dt;
        }

        /// <summary>
        /// Lists every record, unlike the two checks, and flags exactly the rows whose KaoChangJiLu
        /// holds text, the rows the checks skip.
        /// </summary>
        private void bKaoChangJiLu_Click(object sender, EventArgs e)
        {
            cmd.CommandText = "select XingMing,KaoHao,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,false as s from Information order by BiaoTi,KaoDian,KaoChang,ZuoHao";
            dt.Clear();
            //填充数据
            da.Fill(dt);
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = dt;
            //设置转换条件
            foreach (DataRow dx in dt.Rows)
            {
                if (dx["KaoChangJiLu"].ToString().Trim() != "")
                    dx["s"] = true;
            }
            //设置行过滤条件
            dt.DefaultView.RowFilter = "s=true";
        }

        /// <summary>
        /// Previews the rows the grid currently shows, which after a query are only the flagged
        /// rows that pass the filter.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocument1;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40) ;
            ppc.StartPage = 0;
            // Integer division gives pages of 30 rows: 61 rows give 60/30+1 = 3 pages and 60 rows
            // give 2. An empty grid gives (-1)/30+1 = 1, since the division truncates toward zero.
            // AllowUserToAddRows is off, so Rows.Count has no blank new-row entry.
            allYe = (dataGridView1.Rows.Count - 1) / 30 + 1;

            //预览前重新设置所有页情况
            ppc.Document.PrinterSettings.MinimumPage = 1;
            // The page range is reset on every preview so a FromPage/ToPage choice left from an
            // earlier run does not limit this one.
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;

            try
            {
                PrintPreview pp = new PrintPreview();
                ppc.Size = pp.PreferredSize;
                ppc.AutoZoom = true;
                pp.Controls.Add(ppc);
                // Both this form and its owner stay hidden while the modal preview is open.
                this.Hide();
                this.Owner.Hide();
                pp.ShowDialog(this);
            }
            catch
            {
                // If building or showing the preview throws, both forms are shown again and the
                // print controller is told the run has ended.
                this.Show();
                this.Owner.Show();
                this.printDocument1.PrintController.OnEndPrint(this.printDocument1, new PrintEventArgs());
            }
        }

        /// <summary>
        /// Called once per page. It draws page Ye and sets HasMorePages so printing calls again for
        /// the next page up to ToPage, resetting Ye and rowNum when the run ends.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Pages before FromPage are skipped by moving Ye forward, so a run for pages 3 to 5
            // draws page 3 on its first call.
            PrintDocument pd = (PrintDocument)sender;
            //当选择部分页打印时，无论你要打哪几页(如2,5,6,8页)它总是从第一页开始直到最后一页（在我们的方法里只是从起始页到最后一页 ,会发送异常）
            while (Ye < pd.PrinterSettings.FromPage)
                Ye++;
            //判断选择的页码有无超过打印页，
            if (Ye > pd.PrinterSettings.ToPage)
            {
                // There is nothing to draw past ToPage; the counters return to their start values
                // for the next run.
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily user = new FontFamily("Arial");
            FontFamily userh = new FontFamily("黑体");
            Font fontheaders = new Font(user, 5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font fontheadersh = new Font(userh, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font = new Font(user, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int leftMargin, topMargin, x, y;

            System.Drawing.Rectangle marginBounds = e.MarginBounds;
            // MarginBounds is in hundredths of an inch. The value divided by 10 is used as
            // millimetres, so a 100-unit margin becomes 10 mm.
            leftMargin = marginBounds.Left/10;
            topMargin = e.MarginBounds.Top/10;
            // All coordinates and sizes from here on are millimetres.
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen p1 = new Pen(Color.Black, 0.1f);

            // The table is 180 mm wide and starts 6 mm right of the margin. Column widths
            // 12+18+35+23*5 add up to 180.
            x = leftMargin + 6;
            y = topMargin;
            Rectangle HeaderArea = new Rectangle(x, y, 180, 6);
            //标题
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            g.DrawString(string.Format("考场记录表", new object[0]), fontheaders, new SolidBrush(Color.Black), HeaderArea, format);
            HeaderArea.Height = 4;
            // The date line sits 8 mm below the title, right-aligned by the Far alignment set
            // next.
            HeaderArea.Offset(0, 8);

            //print date/time and page number centered above column headers
            format.Alignment = StringAlignment.Near;
            format.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("打印日期:{0}", DateTime.Now), fontheadersh, new SolidBrush(Color.Black), HeaderArea, format);
            format.Alignment = StringAlignment.Center;

            // y now marks the table's top rule. The header row spans y to y+12, and each data row
            // adds z = 8 mm.
            y += 12;
            //date/time and page are part from top margin
            g.DrawLine(p1, x, y, x + 180, y);
            int i,z;
            i = 1;
            // i counts rows drawn on this page, from 1; z is the row height.
            z = 8;

            //列名
            HeaderArea.Height = 10;
            // The header cell top becomes topMargin+8+6 = y+2, so the 10 mm cell ends at the rule
            // drawn at y+12.
            HeaderArea.Offset(0, 6);
            HeaderArea.Width = 12;
            g.DrawString("序号", fontheadersh, new SolidBrush(Color.Black), HeaderArea, format);
            HeaderArea.Offset(12, 0);
            HeaderArea.Width = 18;
            g.DrawString("姓名", fontheadersh, new SolidBrush(Color.Black), HeaderArea, format);
            HeaderArea.Offset(18, 0);
            HeaderArea.Width = 35;
            g.DrawString("准考证号", fontheadersh, new SolidBrush(Color.Black), HeaderArea, format);
            HeaderArea.Offset(35, 0);
            HeaderArea.Width = 23;
            g.DrawString("职业道德", fontheadersh, new SolidBrush(Color.Black), HeaderArea, format);
            HeaderArea.Offset(23, 0);
            // This and the next three headings reuse the 23 mm width.
            g.DrawString("工勤技能岗位职业能力测试", fontheadersh, new SolidBrush(Color.Black), HeaderArea, format);
            HeaderArea.Offset(23, 0);
            g.DrawString("岗位操作技能考核", fontheadersh, new SolidBrush(Color.Black), HeaderArea, format);
            HeaderArea.Offset(23, 0);
            g.DrawString("合计", fontheadersh, new SolidBrush(Color.Black), HeaderArea, format);
            HeaderArea.Offset(23, 0);
            g.DrawString("考场记录", fontheadersh, new SolidBrush(Color.Black), HeaderArea, format);
            g.DrawLine(p1, x, y + 12, x + 180, y + 12);

            //内容偏移位置设置
            HeaderArea.Offset(-157, 10);
            rowNum = (Ye - 1) * 30;
            // Stops after 30 rows or at the last grid row, whichever comes first.
            while (i < 31 && rowNum < dataGridView1.Rows.Count )
            {
                HeaderArea.Width = 12;
                HeaderArea.Height = 8;
                format.Alignment = StringAlignment.Center;
                g.DrawString((rowNum + 1).ToString(), font, new SolidBrush(Color.Black), HeaderArea, format);
                HeaderArea.Offset(12, 0);
                HeaderArea.Width = 18;
                format.Alignment = StringAlignment.Center;
                // Cells are read by column name, so the grid must hold these columns; all three
                // queries select them.
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), font, new SolidBrush(Color.Black), HeaderArea, format);
                HeaderArea.Offset(18, 0);
                HeaderArea.Width = 35;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["KaoHao"].Value.ToString().Trim(), font, new SolidBrush(Color.Black), HeaderArea, format);
                HeaderArea.Offset(35, 0);
                HeaderArea.Width = 23;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["JiChu"].Value.ToString().Trim(), font, new SolidBrush(Color.Black), HeaderArea, format);
                HeaderArea.Offset(23, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ZhuanYe"].Value.ToString().Trim(), font, new SolidBrush(Color.Black), HeaderArea, format);
                HeaderArea.Offset(23, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShiCao"].Value.ToString().Trim(), font, new SolidBrush(Color.Black), HeaderArea, format);
                HeaderArea.Offset(23, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["HeJi"].Value.ToString().Trim(), font, new SolidBrush(Color.Black), HeaderArea, format);
                HeaderArea.Offset(23, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["KaoChangJiLu"].Value.ToString().Trim(), font, new SolidBrush(Color.Black), HeaderArea, format);

                // Rule under row i at y+12+i*8; the first row's bottom is at y+20.
                g.DrawLine(p1, x, y + 12 + i * z, x + 180, y + 12 + i * z);
                HeaderArea.Offset(-157, z);
                i++;
                rowNum++;
            }

            //画表行
            i--;
            // After i-- it equals the rows drawn, so each vertical line runs from the top rule to
            // the last row's bottom. Positions 0,12,30,65,88,111,134,157,180 are the running
            // column widths.
            g.DrawLine(p1, x, y, x, y + 12 + i * z);
            g.DrawLine(p1, x + 12, y, x + 12, y + 12 + i * z);
            g.DrawLine(p1, x + 30, y, x + 30, y + 12 + i * z);
            g.DrawLine(p1, x + 65, y, x + 65, y + 12 + i * z);
            g.DrawLine(p1, x + 88, y, x + 88, y + 12 + i * z);
            g.DrawLine(p1, x + 111, y, x + 111, y + 12 + i * z);
            g.DrawLine(p1, x + 134, y, x + 134, y + 12 + i * z);
            g.DrawLine(p1, x + 157, y, x + 157, y + 12 + i * z);
            g.DrawLine(p1, x + 180, y, x + 180, y + 12 + i * z);

            //写如页码
            HeaderArea.Width = 180;
            HeaderArea.Height = 12;
            // Moves the footer down by the unused rows so it lands at the same height on every
            // page: a page with 5 rows shifts it (30-5)*8 = 200 mm.
            HeaderArea.Offset(0, (30 - i) * z);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), font, new SolidBrush(Color.Black), HeaderArea, format);
            
            Ye++;
            // Asks for another page only while Ye is within ToPage; otherwise the counters reset
            // so the next run starts at page 1.
            if (Ye <= pd.PrinterSettings.ToPage)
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

        /// <summary>
        /// Same flagging as the first check but for BaoKaoJBCode 3. Instead of blank JiChu and
        /// ZhuanYe, it tests that both answer strings end in a matching hash tail.
        /// </summary>
        private void bCheckThree_Click(object sender, EventArgs e)
        {
            cmd.CommandText = "select XingMing,KaoHao,JiChu,ZhuanYe,ShiCao,HeJi,KaoChangJiLu,JiChuAnswer,ZhuanYeAnswer,false as s from Information where BaoKaoJBCode=3 order by BiaoTi,KaoDian,KaoChang,ZuoHao";
            dt.Clear();
            //填充数据
            da.Fill(dt);
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = dt;
            //设置转换条件
            foreach (DataRow dx in dt.Rows)
            {
                if (dx["KaoChangJiLu"].ToString().Trim() != "")
                    continue;
                if (dx["ShiCao"].ToString().Trim() == "")
                    dx["s"] = true;
                if (dx["JiChuAnswer"].ToString().Trim() == "")
                    dx["s"] = true;
                if (dx["ZhuanYeAnswer"].ToString().Trim() == "")
                    dx["s"] = true;
                //基础
                if (dx["JiChuAnswer"].ToString().Trim().Length < 200)
                    dx["s"] = true;
                else
                {//取candinate后25位判断是否满足设定值
                    // An answer of at least 200 characters passes only if characters 175 to 199
                    // equal the first 25 lowercase hex digits of the MD5 hash of characters 0 to
                    // 174. Characters after 199 are not checked.
                    MD5 md5v = MD5.Create();
                    StringBuilder sb = new StringBuilder();
                    string Code = "";
                    // The bytes hashed come from Encoding.Default, so the result depends on the
                    // system's default text encoding.
                    byte[] valueToBeJiraged = md5v.ComputeHash(Encoding.Default.GetBytes(dx["JiChuAnswer"].ToString().Trim().Substring(0, 175)));
                    for (int i = 0; i < valueToBeJiraged.Length; i++)
                        sb.Append(valueToBeJiraged[i].ToString("x2"));
                    // Sixteen hash bytes give 32 hex digits; only the first 25 are compared.
                    Code = sb.ToString().Substring(0, 25);
                    if (Code != dx["JiChuAnswer"].ToString().Trim().Substring(175, 25))
                        dx["s"] = true;
                }
                //专业
                if (dx["ZhuanYeAnswer"].ToString().Trim().Length < 200)
                    dx["s"] = true;
                else
                {//取candinate后25位判断是否满足设定值
                    // Applies the same tail check to ZhuanYeAnswer.
                    MD5 md5v = MD5.Create();
                    StringBuilder sb = new StringBuilder();
                    string Code = "";
                    byte[] valueToBeJiraged = md5v.ComputeHash(Encoding.Default.GetBytes(dx["ZhuanYeAnswer"].ToString().Trim().Substring(0, 175)));
                    sb.Remove(0, sb.Length);
                    for (int i = 0; i < valueToBeJiraged.Length; i++)
                        sb.Append(valueToBeJiraged[i].ToString("x2"));
                    Code = sb.ToString().Substring(0, 25);
                    if (Code != dx["ZhuanYeAnswer"].ToString().Trim().Substring(175, 25))
                        dx["s"] = true;
                }
            }
            //设置行过滤条件
            dt.DefaultView.RowFilter = "s=true";
        }


    }
}
