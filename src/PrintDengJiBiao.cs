/*
 * Loads candidate records either from the database on the owner MainForm's OleDb connection or
 * from an encrypted .jg file, shows them in dataGridView1, and prints five kinds of output:
 * registration forms, certificates, photo sheets, and pass and fail rosters. Each print button
 * computes the page layout into shared fields (Ye, allYe, currentRowIndex, pageStarts, page,
 * rowNum), opens a modal preview, and the matching PrintPage handler reads those fields page by
 * page and resets them after the last page. File data is filtered through a DataView RowFilter
 * built from the dw, jb, gz and hg strings combined into tj. It also writes certificate numbers
 * into the database inside a transaction, exports the filtered rows to an encrypted file, and
 * copies photos into a new numbered folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

// 打印登记表

// 导入导出 合格库文件
// 增加 身份照文件夹  导出照片按钮可导出照片


namespace gongkao2008
{
    public partial class PrintDengJiBiao : Form
    {
        /// <summary>
        /// One command object serves every query in the form. Its CommandText and Parameters are
        /// reassigned each time, so handlers clear Parameters around each use. OleDb binds
        /// parameters by position: the order of AddWithValue calls must match the order of the ?
        /// marks, and the parameter names are ignored.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Load sets SelectCommand to cmd, so every da.Fill runs whatever text and parameters cmd
        /// holds at that moment.
        /// </summary>
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Set in Load from Owner. It supplies conn, year (printed on forms and rosters),
        /// databasePath (photo source folder) and photoPath (export target). It is null until Load
        /// has run.
        /// </summary>
        MainForm mf;
        OleDbConnection conn;
        /// <summary>
        /// A form hosted as a child control inside GetWorkplacePanel. Its PreCode is read when the
        /// workplace is confirmed.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        /// <summary>
        /// Bound to cApplyGrade. bConfirm_Click reads GradeCode from the row at the combo's
        /// selected index, so the table rows and the combo items must stay in the same order.
        /// </summary>
        DataTable gradeTable = new DataTable();             //申报级别
        /// <summary>
        /// Bound to cApplyWorktype. Its Xgz value becomes a LIKE prefix in bConfirm_Click.
        /// </summary>
        DataTable worktypeTable = new DataTable();          //申报工种
        /// <summary>
        /// Grid source in database mode. Because Fill appends rows, it is cleared before each
        /// refill.
        /// </summary>
        DataTable infoTable = new DataTable();              //考生信息
        /// <summary>
        /// Holds the decrypted file data. Its first table is bound to the grid, and its DefaultView
        /// carries every file-mode filter.
        /// </summary>
        DataSet ds = new DataSet();                         //数据文件数据源

        /// <summary>
        /// Workplace code prefix from MyMenu. Queries match it as AllCode LIKE prefix + '%'.
        /// </summary>
        string preCode;             //已选单位全代码
        /// <summary>
        /// Taken from the start-number dialog, then advanced once per row while certificate numbers
        /// are generated.
        /// </summary>
        int curNumber;              //当前登记表序号，用于生成证书编号
        int grade;                  //晋升级别

        /// <summary>
        /// Page counter shared by all five PrintPage handlers. It is 1-based; -1 means nothing
        /// should be drawn. Each handler sets it back to 1 after the last page so that a second
        /// rendering, such as printing after previewing, starts from the beginning again.
        /// </summary>
        int Ye;  // 当前打印的页码

        /// <summary>
        /// Grid row where certificate, photo and registration printing starts. It is copied from
        /// CurrentRow and restored after each render.
        /// </summary>
        int currentRowIndex;  // 当前表格开始打印的 行索引


        // 打印预览加强版配套变量
        private struct PageStart
        {
            /// <summary>
            /// Page number, stored alongside the row. Only the row field is read when drawing.
            /// </summary>
            public int page;
            /// <summary>
            /// Grid row index whose registration form appears on this page.
            /// </summary>
            public int row;
        }
        /// <summary>
        /// Filled from index 1 to allYe by bPrint_Click; index 0 is never written. The fixed size
        /// caps a single run at 99999 forms.
        /// </summary>
        PageStart[] pageStarts = new PageStart[100000];
        /// <summary>
        /// Total page count computed by the current print button. It becomes MaximumPage and
        /// ToPage, and the rosters print it in the page footer.
        /// </summary>
        int allYe;  // 总页数


        /// <summary>
        /// One roster page: the first grid row it prints and how many rows it holds, at most 20.
        /// </summary>
        private struct PAGE
        {
            /// <summary>
            /// Grid index of the first row on the page.
            /// </summary>
            public int beginRow;
            /// <summary>
            /// Number of consecutive rows on the page, counted from beginRow.
            /// </summary>
            public int rowNum;
        }
        /// <summary>
        /// Used from index 1 to allYe by both roster buttons, so a roster can have at most 999
        /// pages.
        /// </summary>
        PAGE[] page = new PAGE[1000];


        // 数据库加密用的密钥
        private static byte[] DESKey = new byte[] {1,2,3,4,5,6,7,8};
        /// <summary>
        /// DESKey and DESIV are the only key pair used by both EncryptDataSetToXml and
        /// DecryptDataSetFromXml. A file can be read only with the pair it was written with, so
        /// changing either value makes existing .jg and .ygk files unreadable.
        /// </summary>
        private static byte[] DESIV = new byte[] {8,7,6,5,4,3,2,1};


        /// <summary>
        /// Grid row currently being drawn by the roster handlers. It is set from page[Ye].beginRow
        /// at the top of every page.
        /// </summary>
        int rowNum;  // 名册打印的当前行


        // 查询 筛选模块
        string dw = "";      // 单位查询条件  以下三个变量是与下面的评定结果，晋升级别，工作岗位用 and 相连为结果 即tj
        /// <summary>
        /// Holds a fragment such as GradeName='三级'. It is set by comboBox5 and cleared when a unit
        /// combo is chosen.
        /// </summary>
        string jb = "";      // 晋升级别查询条件
        /// <summary>
        /// Holds a fragment such as sbgz='…'. It is set by comboBox6 and cleared when a unit combo
        /// is chosen.
        /// </summary>
        string gz = "";      // 工作岗位查询条件
        /// <summary>
        /// Set by the two radio buttons and by file load. It is always the first term of tj.
        /// </summary>
        string hg = "";      // 合格人员

        /// <summary>
        /// The combined RowFilter, for example "HeGe='合格' and No1='A' and GradeName='三级'". Each
        /// handler rebuilds it from hg and the parts that are set.
        /// </summary>
        string tj = "";      // 所有条件统合到tj


        public PrintDengJiBiao()
        {
            // Creates the designer controls. All data loading waits for Load, because Owner is not
            // set yet at this point.
            InitializeComponent();
        }

        // 加载打印登记表窗口
        private void PrintDengJiBiao_Load(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm as its owner. With any other owner, the as
            // cast yields null and the next line throws.
            mf = Owner as MainForm;
            conn = mf.conn;

            // A Form can be added to another control's Controls collection only when TopLevel is
            // false; otherwise Add throws.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();

            //初始化申报级别
            cmd.Connection = conn;
            // From this point every da.Fill executes cmd, on the MainForm's connection.
            da.SelectCommand = cmd;
            // This query gives gradeTable its GradeCode and GradeName columns. The combo can then
            // bind by DisplayMember, and the later Clear, Fill and NewRow calls in
            // bConfirmWorkplace_Click have columns to work with.
            cmd.CommandText = "select * from Grade where GradeCode=-1";
            da.Fill(gradeTable);
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";

            //初始化申报工种
            cmd.CommandText = "Select * from GongZhong where Xgz=''";
            // Gives worktypeTable its Xgz and Gzmc columns in the same way, before any workplace
            // is chosen.
            da.Fill(worktypeTable);
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";

            //初始化显示表格
            bool ok = true;                       //数据查询是否出错的标志
            // The empty XuHao column is a placeholder later filled with 1..n. GongZhong is joined
            // twice: alias n supplies the certificate work-type name (Gzmc), and alias a supplies
            // the applied work type (renamed sbgz). Every column that the headers and print
            // handlers read by name must appear in this list.
            cmd.CommandText = "select '' as XuHao,XingMing,KaoHao,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,XingBie,ChuShengSJ,WenHuaCD,No1,No2,No3,No4,GongZuoSJ,n.Gzmc,GradeName,GradeCode,a.Gzmc as sbgz,GongZuoNowNX,GongZuoNX,ZhengShuHao,ZhengShuSJ,ShenFenZH,NianCi,ExamNoCode,BianHao,JiChuXian,ZhuanYeXian,ShiCaoXian,HeJiXian from BelongFor,Information,Grade,GongZhong n,GongZhong a where BelongFor.AllCode=Information.AllCode and BaoKaoJBCode=GradeCode and ZhengShuGZCode=n.Xgz and BaoKaoGZCode=a.Xgz and BianHao=''";
            // If the query fails, for example because a column it names does not exist, the grid
            // stays unbound and the header setup below is skipped, with no message shown.
            try
            {
                da.Fill(infoTable);
            }
            catch (Exception)
            {
                ok = false;
            }
            if (ok)
            {
                // The header texts are applied by column name. A column renamed in the SQL above
                // makes its indexer here throw.
                dataGridView1.DataSource = infoTable;
                dataGridView1.Columns["XuHao"].HeaderText = "序号";
                dataGridView1.Columns["No1"].HeaderText = "省辖市";
                dataGridView1.Columns["No2"].HeaderText = "县区";
                dataGridView1.Columns["No3"].HeaderText = "主管部门";
                dataGridView1.Columns["No4"].HeaderText = "所属单位";
                dataGridView1.Columns["XingMing"].HeaderText = "姓名";
                dataGridView1.Columns["KaoHao"].HeaderText = "准考证号";
                dataGridView1.Columns["HeGe"].HeaderText = "结果";
                dataGridView1.Columns["XingBie"].HeaderText = "性别";
                dataGridView1.Columns["ChuShengSJ"].HeaderText = "出生日期";
                dataGridView1.Columns["GongZuoSJ"].HeaderText = "工作时间";
                dataGridView1.Columns["ZhengShuSJ"].HeaderText = "上次取得证书时间";
                dataGridView1.Columns["GongZuoNowNX"].HeaderText = "现岗位工作年限";
                dataGridView1.Columns["GongZuoNX"].HeaderText = "工作年限";
                dataGridView1.Columns["sbgz"].HeaderText = "岗位工种";
                dataGridView1.Columns["ZhengShuHao"].HeaderText = "证书编号";
                dataGridView1.Columns["GradeName"].HeaderText = "申报级别";
                dataGridView1.Columns["WenHuaCD"].HeaderText = "文化程度";
                dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
                dataGridView1.Columns["NianCi"].HeaderText = "考试年次";
                // These columns are hidden but stay in the grid because the print code reads them.
                // For example, ExamNoCode picks the certificate's default month and day.
                dataGridView1.Columns["ExamNoCode"].Visible = false;
                dataGridView1.Columns["BianHao"].Visible = false;
                dataGridView1.Columns["Gzmc"].Visible = false;
                dataGridView1.Columns["GradeCode"].Visible = false;
            }
        }

        // 生成证书编号列
        private void bCreateZhengShuHaoLie_Click(object sender, EventArgs e)
        {
            // Adds the ZhengShuHao column to Information. A second run fails because the column
            // already exists; the exception is not caught here, and the button is disabled only
            // after a successful run.
            cmd.CommandText = "alter table Information add ZhengShuHao char(10)";
            cmd.ExecuteNonQuery();
            bCreateZhengShuHaoLie.Enabled = false;
        }

        // 生成证书号（生成不可逆！！！）
        private void bMadeZhengShuHao_Click(object sender, EventArgs e)
        {
            // The dialog supplies the starting sequence number and the grade code. Any result
            // other than Yes leaves the database untouched.
            PrintDengJiBiao_StartNumber f = new PrintDengJiBiao_StartNumber();
            if (f.ShowDialog() != DialogResult.Yes)  // 不等于“Yes”就退出
            {
                return;
            }
            curNumber = f.number;
            grade = f.grade;
            // Only passed candidates of the chosen grade are numbered. The ORDER BY on AllCode,
            // Gzmc and XingMing fixes which person gets which number. The rows are read before the
            // transaction starts.
            cmd.CommandText = string.Format("select * from Information,GongZhong where BaoKaoGZCode=Xgz and BaoKaoJBCode={0} and HeGe='合格' order by AllCode,Gzmc,XingMing",grade);
            DataTable r = new DataTable();
            da.Fill(r);
            // While a local transaction is pending on an OleDb connection, every command on that
            // connection must carry it; that is why cmd.Transaction is set before the updates run.
            OleDbTransaction t = null;
            t = conn.BeginTransaction();
            cmd.Transaction = t;

            foreach (DataRow row in r.Rows)
            {
                // Moves curNumber forward to the next value without a digit 4 before it is used,
                // so skipped values are never assigned.
                curNumber = SkipFour(curNumber);

                cmd.CommandText = "update Information set ZhengShuHao=? where BianHao=?";
                cmd.Parameters.Clear();
                // Parts: characters 2–3 of NianCi, the first two characters of AllCode, the grade
                // code, and the sequence number padded to five digits. For example, NianCi "2008",
                // AllCode "12…", grade 3 and number 15 give "08" + "12" + "3" + "00015" =
                // "0812300015", ten characters. Substring throws on shorter inputs, and PadLeft
                // never truncates numbers longer than five digits.
                cmd.Parameters.AddWithValue("@ZhengShuHao", row["NianCi"].ToString().Substring(2, 2) + row["AllCode"].ToString().Substring(0, 2) + row["BaoKaoJBCode"].ToString() + curNumber.ToString().PadLeft(5, '0'));
                // The second ? matches BianHao, so this parameter must be added after the
                // ZhengShuHao value.
                cmd.Parameters.AddWithValue("@BianHao", row["BianHao"].ToString());
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // On the first failing update, the whole batch is rolled back and the method
                    // stops, so either every row gets its number or none does.
                    cmd.Parameters.Clear();
                    MessageBox.Show(ex.Message);
                    t.Rollback();
                    return;
                }
                
                // The number is bumped after each use, and the next pass runs SkipFour on it.
                // Starting at 38: 38, 39, then 40 becomes 50, then 51, and so on.
                curNumber++;
            }
            cmd.Parameters.Clear();
            t.Commit();
            MessageBox.Show("生成证书号完成");
        }

        // 跳过编号中的 4 号
        private int SkipFour(int number)
        {
            // Contains is LINQ's Enumerable.Contains over the characters of the decimal text. Each
            // call steps by one, so the recursion depth equals the count of numbers skipped: 40
            // reaches 50 after 10 calls, and 400 reaches 500 after 100.
            if (number.ToString().Contains('4'))
            {
                number++;
                return SkipFour(number);
            }
            return number;
        }

        // 删除证书编号
        private void bDeleteZhengShuHao_Click(object sender, EventArgs e)
        {
            // Has no WHERE clause, so every row in Information loses its certificate number in one
            // statement.
            cmd.CommandText = "update Information set ZhengShuHao=''";
            cmd.ExecuteNonQuery();
            MessageBox.Show("删除证书编号完成");
        }

        // 按条件查询
        private void bConfirm_Click(object sender, EventArgs e)
        {
            // Both combos need a selection; otherwise the method returns without touching the
            // grid.
            if (cApplyGrade.SelectedIndex < 0 || cApplyWorktype.SelectedIndex < 0)
                return;
            cmd.Parameters.Clear();
            cmd.CommandText = "select XingMing,XingBie,ChuShengSJ,WenHuaCD,No1,No2,No3,No4,GongZuoSJ,n.Gzmc,GradeName,a.Gzmc as sbgz,GongZuoNowNX,ZhengShuHao,ZhengShuSJ,ShenFenZH,NianCi,ExamNoCode,BianHao from BelongFor,Information i,Grade,GongZhong n,GongZhong a where BelongFor.AllCode=i.AllCode and BaoKaoJBCode=GradeCode and ZhengShuGZCode=n.Xgz and BaoKaoGZCode=a.Xgz and i.AllCode like ? and HeGe='合格'";
            // The first ? is the AllCode prefix. The work-type parameter is added later for the
            // second ?, keeping the positional order.
            cmd.Parameters.AddWithValue("@AllCode", preCode + "%");
            // "所有级别" and "等级" are the synthetic rows that bConfirmWorkplace_Click appends. They
            // are matched by display text, so their made-up codes 7 and 6 never reach the SQL.
            if (cApplyGrade.Text == "所有级别")
            {
                cmd.CommandText += "";
            }
            else if (cApplyGrade.Text == "等级")
            {
                // "等级" restricts the query to grade codes 1, 2 and 3.
                cmd.CommandText += " and BaoKaoJBCode in (1,2,3)";
            }
            else
            {
                // Any other choice uses the real GradeCode of the selected row. The value goes
                // through Convert.ToByte, which throws for codes above 255.
                cmd.CommandText += string.Format(" and BaoKaoJBCode={0}", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));
            }
            cmd.CommandText += " and a.Xgz like ?";
            // The synthetic "所有工种" row has an empty Xgz, so the pattern becomes "%" and matches
            // every work type.
            cmd.Parameters.AddWithValue("@Xgz", worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString() + "%");
            cmd.CommandText += " order by i.AllCode,a.Gzmc,GradeCode,XingMing";
            // Clear removes rows but keeps the columns from the Load query, including XuHao. That
            // is why the numbering loop below can still address XuHao even though this SELECT does
            // not return it.
            infoTable.Clear();
            da.Fill(infoTable);
            cmd.Parameters.Clear();

            // Writes the display sequence 1..n into the XuHao cells after every refill. Changing
            // ReadOnly does not matter because the code sets the values directly.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();
            }
        }

        // 打印
        private void bPrint_Click(object sender, EventArgs e)
        {
            // Registration forms are printed only when the 不合格 button is not selected.
            if (radioButton2.Checked==true)
	        {
		        return;
	        }

            // Every run starts at page 1 so the callback reads pageStarts from the beginning.
            Ye = 1;                                             // 页码
            PrintPreviewControl ppc = new PrintPreviewControl();

            ppc.Document = printDocument1;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;
            // With an empty grid, Ye = -1 tells printDocument1_PrintPage to draw nothing, and
            // allYe = 1 keeps the page range valid, so the preview shows one blank page.
            if (dataGridView1.Rows.Count == 0)
            {
                Ye = -1;  // 不能打印但是要提示
                allYe = 1;
            }
            else
            {
                // 对某种晋升条件的人进行统计打印
                allYe = 0;
                // Only rows from the current row onward whose grade is one of the four names get a
                // page. For example, with CurrentRow 2 and rows 2–5 graded 三级, 一级, 二级, 四级: page 1
                // is row 2, page 2 is row 4, page 3 is row 5, and allYe = 3. If no row matches,
                // allYe stays 0 and the callback ends at once.
                for (int i = dataGridView1.CurrentRow.Index; i < dataGridView1.Rows.Count; i++)
                {
                    string p;
                    p = dataGridView1.Rows[i].Cells["GradeName"].Value.ToString().Trim();
                    switch (p)
                    {
                        case "五级":
                        case "四级":
                        case "三级":
                        case "二级":
                            allYe++;
                            pageStarts[allYe].page = allYe;
                            pageStarts[allYe].row = i;
                            break;
                    }
                }
                currentRowIndex = dataGridView1.CurrentRow.Index;
            }

            // The callback reads FromPage and ToPage from the PrinterSettings of the document it
            // is given, so a page range the user picks when printing changes which forms are
            // drawn.
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;      // 传递了页码的多少
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;


            // Both this form and its owner are hidden while the modal preview is open. Only the
            // catch path shows them again; on the normal path nothing here shows them.
            try
            {
                PrintPreview f = new PrintPreview();
                ppc.Size = f.PreferredSize;
                ppc.AutoZoom = true;
                f.Controls.Add(ppc);

                this.Hide();
                Owner.Hide();
                f.ShowDialog(this);
            }
            catch
            {
                // Restores both windows and tells the print controller the job has ended, so a
                // failed preview does not leave the application invisible.
                Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }

        // 预览打印内容回调函数
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // -1 is the empty-grid sentinel set by bPrint_Click. Leaving HasMorePages false ends
            // the job after one blank page.
            if (Ye == -1)  // 用于判断执行不执行打印事件
            {
                return;
            }

            PrintDocument pd = (PrintDocument)sender;

            // Jumps straight to the first requested page. With FromPage 3, Ye goes from 1 to 3,
            // and pageStarts[3] supplies the row.
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }

            // Past the last requested page: end the job and reset the shared counters for the next
            // render.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                currentRowIndex = dataGridView1.CurrentRow.Index;
                return;
            }

            // The grid row whose data fills this form.
            int a = pageStarts[Ye].row;

            Graphics g = e.Graphics;
            FontFamily fm = new FontFamily("宋体");
            FontFamily fm2 = new FontFamily("宋体");
            FontFamily fm3 = new FontFamily("华文行楷");
            Font ft = new Font(fm, 6, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font ft2 = new Font(fm2, 3.7f, FontStyle.Regular, GraphicsUnit.Millimeter);
            Font ft3 = new Font(fm3, 5, FontStyle.Regular, GraphicsUnit.Millimeter);

            Font ft2a = new Font(fm, 3.7f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int topInPage = e.MarginBounds.Top / 10;
            int leftInPage = e.MarginBounds.Left / 10;
            Font ft4 = new Font(fm, 3.7f, FontStyle.Regular, GraphicsUnit.Millimeter);
            string s = "";

            // From here on, every coordinate is in millimetres from the page origin, not from the
            // margins. The table spans x 18 to 192, which is 174 mm wide.
            g.PageUnit = GraphicsUnit.Millimeter;
            Pen pen15 = new Pen(Color.Black, 0.1f);
            // These horizontal rules mark the row boundaries at y 42, 56, 69, 80, 91, 102, 113,
            // 124, 167, 212 and 256. The labels and values below are placed to fall between these
            // lines.
            g.DrawLine(pen15, 18, 42, 192, 42);
            g.DrawLine(pen15, 18, 56, 192, 56);
            g.DrawLine(pen15, 18, 69, 192, 69);
            g.DrawLine(pen15, 18, 80, 192, 80);
            g.DrawLine(pen15, 18, 91, 192, 91);
            g.DrawLine(pen15, 18, 102, 192, 102);
            g.DrawLine(pen15, 18, 113, 192, 113);
            g.DrawLine(pen15, 18, 124, 192, 124);
            g.DrawLine(pen15, 18, 167, 192, 167);
            g.DrawLine(pen15, 18, 212, 192, 212);
            g.DrawLine(pen15, 18, 256, 192, 256);
            // The vertical rules follow. Each one spans only the rows where that column split
            // exists. For example, the rule at x 38 runs from 42 to 80 and again from 124 to 256.
            g.DrawLine(pen15, 18, 42, 18, 256);
            g.DrawLine(pen15, 38, 42, 38, 80);
            g.DrawLine(pen15, 38, 124, 38, 256);
            g.DrawLine(pen15, 52, 80, 52, 91);
            g.DrawLine(pen15, 64, 42, 64, 56);
            g.DrawLine(pen15, 77, 42, 77, 91);
            g.DrawLine(pen15, 77, 102, 77, 124);
            g.DrawLine(pen15, 98, 42, 98, 56);
            g.DrawLine(pen15, 112, 56, 112, 80);
            g.DrawLine(pen15, 115, 42, 115, 56);
            g.DrawLine(pen15, 134, 56, 134, 91);
            g.DrawLine(pen15, 140, 42, 140, 56);
            g.DrawLine(pen15, 140, 102, 140, 124);
            g.DrawLine(pen15, 163, 42, 163, 80);
            g.DrawLine(pen15, 192, 42, 192, 256);
            // The title box sits 15 mm above the table, spanning its full width of 174 mm.
            Rectangle r = new Rectangle(18, 27, 174, 9);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString("河南省机关事业单位工勤技能岗位等级考核晋升登记表", ft, new SolidBrush(Color.Black), r, sf);
            // r is moved relatively with Offset throughout, so each label's position depends on
            // every earlier offset. Here it moves from (18,27) to (18,42) with height 14, filling
            // the first row from 42 to 56.
            r.Offset(0, 15);
            r.Width = 20;
            r.Height = 14;
            g.DrawString("姓名", ft2, new SolidBrush(Color.Black), r, sf);
            // x becomes 18 + 46 = 64, and the width of 13 gives 64 to 77, which matches the rules
            // at 64 and 77.
            r.Offset(46, 0);
            r.Width = 13;
            g.DrawString("性别", ft2, new SolidBrush(Color.Black), r, sf);
            // x becomes 98 with width 17, giving 98 to 115, between the rules at 98 and 115.
            r.Offset(34, 0);
            r.Width = 17;
            g.DrawString("出生年月", ft2, new SolidBrush(Color.Black), r, sf);
            // x becomes 140 with width 23, giving the 140 to 163 cell.
            r.Offset(42, 0);
            r.Width = 23;
            g.DrawString("文化程度", ft2, new SolidBrush(Color.Black), r, sf);
            // Moves back to x 18 and down to the second row, y 56 to 69.
            r.Offset(-122, 14);
            r.Width = 20;
            r.Height = 13;
            g.DrawString("工作单位", ft2, new SolidBrush(Color.Black), r, sf);
            // x 77 with width 35 fills the cell between the rules at 77 and 112.
            r.Offset(59, 0);
            r.Width = 35;
            g.DrawString("参加工作时间", ft2, new SolidBrush(Color.Black), r, sf);
            // x 134 with width 29 ends at the rule at 163.
            r.Offset(57, 0);
            r.Width = 29;
            g.DrawString("现岗位工种", ft2, new SolidBrush(Color.Black), r, sf);
            // Moves to the third row, y 69 to 80, height 11.
            r.Offset(-116, 13);
            r.Width = 20;
            r.Height = 11;
            g.DrawString("晋升级别", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(59, 0);
            r.Width = 35;
            g.DrawString("从事本工种时间", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(57, 0);
            r.Width = 29;
            g.DrawString("证书编号", ft2, new SolidBrush(Color.Black), r, sf);
            // Moves to the fourth row, y 80 to 91. Width 34 spans 18 to 52, matching the short
            // rule at 52.
            r.Offset(-116, 11);
            r.Width = 34;
            g.DrawString("上次取得证书时间", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(59, 0);
            r.Width = 57;
            g.DrawString("具备何种破格条件", ft2, new SolidBrush(Color.Black), r, sf);
            // Fifth row, y 91 to 102, one full-width heading.
            r.Offset(-59, 11);
            r.Width = 174;
            g.DrawString("业务水平培训考试考核成绩", ft2, new SolidBrush(Color.Black), r, sf);
            // Sixth row, y 102 to 113, split at 77 and 140 to match the vertical rules there.
            r.Offset(0, 11);
            r.Width = 59;
            g.DrawString("岗位操作技能考核", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(59, 0);
            r.Width = 63;
            g.DrawString("职业道德", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(63, 0);
            r.Width = 52;
            g.DrawString("工勤技能岗位职业能力测试", ft2, new SolidBrush(Color.Black), r, sf);
            // x 140 − 122 = 18 and y 124. Height 43 fills the first opinion box, 124 to 167.
            r.Offset(-122, 22);
            r.Width = 20;
            r.Height = 43;
            g.DrawString("工作\n单位\n意见", ft2, new SolidBrush(Color.Black), r, sf);
            // Second opinion box, 167 to 212.
            r.Offset(0, 43);
            r.Height = 45;
            g.DrawString("市县\n考核\n（省直\n单位主\n管部门）\n意见", ft2, new SolidBrush(Color.Black), r, sf);
            // Third opinion box, 212 to 256.
            r.Offset(0, 45);
            r.Height = 44;
            g.DrawString("政府\n人事\n考核\n部门\n审批\n意见", ft2, new SolidBrush(Color.Black), r, sf);
            // Moves to x 140, y 145 for the stamp and signature block in the right part of the
            // first opinion box. The next two offsets of 45 and 44 repeat it for the other boxes.
            r.Offset(122, -67);
            r.Width = 40;
            r.Height = 25;
            g.DrawString("   （盖章）\n\n     年    月    日", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(0, 45);
            g.DrawString("   （盖章）\n\n     年    月    日", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(0, 44);
            // The third box prints mf.year with a fixed month and day. Which pair is used depends
            // only on whether the grade is "二级".
            if (dataGridView1.Rows[a].Cells["GradeName"].Value.ToString() == "二级")
            {
                g.DrawString(string.Format("   （盖章）\n\n{0} 年 {1} 月 {2} 日",mf.year,"12","31"), ft2, new SolidBrush(Color.Black), r, sf);
            }
            else
            {
                g.DrawString(string.Format("   （盖章）\n\n{0} 年 {1} 月 {2} 日",mf.year,"09","30"), ft2, new SolidBrush(Color.Black), r, sf);
            }
            // x 38, y 223: the approval sentence inside the third box.
            r.Offset(-102, -11);
            r.Width = 90;
            r.Height = 5;
            g.DrawString("经培训考试考核合格，批准该同志晋升为工勤岗位", ft2a, new SolidBrush(Color.Black), r, sf);
            // The grade name follows the sentence at x 126 in the calligraphy font. Alignment
            // switches to Near so it sits at the top left of its small box.
            r.Offset(88, 0);
            r.Width = 15;
            r.Height = 8;
            sf.LineAlignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Near;
            g.DrawString(dataGridView1.Rows[a].Cells["GradeName"].Value.ToString(), ft3, new SolidBrush(Color.Black), r, sf);
            // x 18, y 258: the note line just below the table's bottom rule at 256.
            r.Offset(-108, 35);
            r.Width = 9;
            r.Height = 10;
            g.DrawString("注：", ft2a, new SolidBrush(Color.Black), r, sf);
            r.Offset(9, 0);
            r.Width = 170;
            r.Height = 10;

            g.DrawString("此表存入本人档案，作为兑现相关待遇和下次晋升岗位技能级别的依据。", ft2a, new SolidBrush(Color.Black), r, sf);
            // Centring is restored for the data values drawn into the table cells below.
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // Moves back up to x 37, y 42: the name value cell beside the 姓名 label.
            r.Offset(10, -216);
            r.Width = 26;
            r.Height = 14;
            g.DrawString(dataGridView1.Rows[a].Cells["XingMing"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            r.Offset(39, 0);
            r.Width = 21;
            g.DrawString(dataGridView1.Rows[a].Cells["XingBie"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            r.Offset(38, 0);
            r.Width = 25;
            g.DrawString(dataGridView1.Rows[a].Cells["ChuShengSJ"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            r.Offset(48, 0);
            r.Width = 29;
            g.DrawString(dataGridView1.Rows[a].Cells["WenHuaCD"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            // Moves to the second row at x 37, width 39, for the workplace value.
            r.Offset(-125, 14);
            r.Width = 39;
            r.Height = 13;
            // The workplace printed is the deepest non-empty level, checking No4, No3, No2 and
            // then No1. The certificate, photo and roster code pick it the same way.
            if (dataGridView1.Rows[a].Cells["No4"].Value.ToString().Trim() != "")
            {
                s = dataGridView1.Rows[a].Cells["No4"].Value.ToString().Trim();
            }
            else if (dataGridView1.Rows[a].Cells["No3"].Value.ToString().Trim() != "")
            {
                s = dataGridView1.Rows[a].Cells["No3"].Value.ToString().Trim();
            }
            else if (dataGridView1.Rows[a].Cells["No2"].Value.ToString().Trim() != "")
            {
                s = dataGridView1.Rows[a].Cells["No2"].Value.ToString().Trim();
            }
            else
            {
                s = dataGridView1.Rows[a].Cells["No1"].Value.ToString().Trim();
            }
            g.DrawString(s, ft4, new SolidBrush(Color.Black), r, sf);
            r.Offset(74, 0);
            r.Width = 22;
            g.DrawString(dataGridView1.Rows[a].Cells["GongZuoSJ"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            r.Offset(51, 0);
            r.Width = 29;
            g.DrawString(dataGridView1.Rows[a].Cells["sbgz"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            // Moves to the third row at x 37 for the grade value.
            r.Offset(-125, 13);
            r.Width = 39;
            r.Height = 11;
            g.DrawString(dataGridView1.Rows[a].Cells["GradeName"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            r.Offset(74, 0);
            r.Width = 22;
            g.DrawString(dataGridView1.Rows[a].Cells["GongZuoNowNX"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            r.Offset(51, 0);
            r.Width = 29;
            g.DrawString(dataGridView1.Rows[a].Cells["ZhengShuHao"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            // x 51, y 80: the value cell for the last certificate time, right of its 34 mm label.
            r.Offset(-111, 11);
            r.Width = 25;
            g.DrawString(dataGridView1.Rows[a].Cells["ZhengShuSJ"].Value.ToString(), ft4, new SolidBrush(Color.Black), r, sf);
            // x 17, y 113: the score row. All three columns are filled with a fixed "合格" rather
            // than data from the row.
            r.Offset(-34, 33);
            r.Width = 59;
            g.DrawString("合格", ft4, new SolidBrush(Color.Black), r, sf);
            r.Offset(59, 0);
            r.Width = 63;
            g.DrawString("合格", ft4, new SolidBrush(Color.Black), r, sf);
            r.Offset(63, 0);
            r.Width = 52;
            g.DrawString("合格", ft4, new SolidBrush(Color.Black), r, sf);

            // Advances to the next form. HasMorePages stays true while Ye is within the requested
            // range.
            Ye++;
            if (Ye <= pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                // After the last page, the counters are reset so a later render, such as printing
                // after the preview, starts from page 1 again.
                e.HasMorePages = false;
                Ye = 1;
                currentRowIndex = dataGridView1.CurrentRow.Index;
            }
        }

        // 选择工作单位
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            // Works only after the user has picked a unit in the embedded MyMenu, since PreCode is
            // read as-is.
            preCode = MyMenu.PreCode;

            cmd.Parameters.Clear();
            // Only grades that actually occur under the chosen prefix are listed. The @AllCode
            // parameter is kept and reused by the work-type query below, and cleared only after
            // that.
            cmd.CommandText = "select distinct GradeCode,GradeName from Information,Grade where BaoKaoJBCode=GradeCode and AllCode like ? order by GradeCode";
            cmd.Parameters.AddWithValue("@AllCode", preCode + "%");
            gradeTable.Clear();
            da.Fill(gradeTable);
            // Two synthetic rows follow: codes 6 "等级" and 7 "所有级别". bConfirm_Click recognises them
            // by name.
            DataRow row = gradeTable.NewRow();
            row["GradeCode"] = 6;
            row["GradeName"] = "等级";
            gradeTable.Rows.Add(row);
            DataRow row2 = gradeTable.NewRow();
            row2["GradeCode"] = 7;
            row2["GradeName"] = "所有级别";
            gradeTable.Rows.Add(row2);

            // Lists the distinct work types used under the same prefix, sorted by name, then adds
            // "所有工种" with an empty code as a match-all choice.
            cmd.CommandText = "select distinct Xgz,Gzmc from Information,GongZhong where BaoKaoGZCode=Xgz and AllCode like ? order by Gzmc";
            worktypeTable.Clear();
            da.Fill(worktypeTable);
            cmd.Parameters.Clear();
            DataRow row3 = worktypeTable.NewRow();
            row3["Xgz"] = "";
            row3["Gzmc"] = "所有工种";
            worktypeTable.Rows.Add(row3);
        }

        // 退出
        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 显示人员总数
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // AllowUserToAddRows is false, so Rows.Count is exactly the number of data rows,
            // including after a file-mode filter.
            tPersonNum.Text = string.Format("共{0}人", dataGridView1.Rows.Count);
        }

        // 打印证书
        private void bPrintZhengShu_Click(object sender, EventArgs e)
        {
            // Certificates are printed only when the 不合格 button is not selected.
            if (radioButton2.Checked == true)
            {
                return;
            }

            if (dataGridView1.Rows.Count==0)
            {
                return;
            }
            Ye = 1;
            
            PrintPreviewControl ppc = new PrintPreviewControl();

            ppc.Document = printDocument2;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview2";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;
            // One certificate per page from the current row to the end. For 30 rows with the
            // current row at 10, that is 20 pages, and page k prints row 10 + k − 1.
            allYe = dataGridView1.Rows.Count - dataGridView1.CurrentRow.Index;   // 当前行到最后，为总页数
            currentRowIndex = dataGridView1.CurrentRow.Index;        // 当前行保存为全局变量，供回调函数用

            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;      // 传递了页码的多少
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;


            try
            {
                PrintPreview f = new PrintPreview();
                ppc.Size = f.PreferredSize;
                ppc.AutoZoom = true;
                f.Controls.Add(ppc);

                this.Hide();
                Owner.Hide();
                f.ShowDialog(this);
            }
            catch
            {
                Show();
                Owner.Show();
                printDocument2.PrintController.OnEndPrint(printDocument2, new PrintEventArgs());
            }
        }

        // 打印证书打印回调函数
        private void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Uses the same page-range logic as the other handlers. It draws only the variable
            // text, with no frame or labels, so the output depends on the certificate form placed
            // in the printer.
            PrintDocument pd = (PrintDocument)sender;
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }

            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                currentRowIndex = dataGridView1.CurrentRow.Index;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily fm = new FontFamily("宋体");
            FontFamily fm2 = new FontFamily("宋体");
            Font ft = new Font(fm, 4, FontStyle.Bold, GraphicsUnit.Millimeter);
            int leftPage, topPage;
            string s;

            Rectangle PageBounds = e.MarginBounds;
            // MarginBounds is in hundredths of an inch. Dividing by 10 and using the result as
            // millimetres means the default 100 margin becomes a 10 mm offset.
            leftPage = PageBounds.Left / 10;
            topPage = e.MarginBounds.Top / 10;
            s = "";
            g.PageUnit = GraphicsUnit.Millimeter;

            // Starts at the right-hand column, 106 mm in and 6 mm down from the margin offset.
            // Each of the next three fields is 16 mm lower. Bottom alignment (Far) keeps each
            // value on its line.
            Rectangle r = new Rectangle(leftPage + 106, topPage + 6, 52, 10);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Far;
            // Maps the page to a grid row: page Ye prints row currentRowIndex + Ye − 1.
            int i = Ye - 1 + currentRowIndex;  //当前打印到哪个人
            g.DrawString(dataGridView1.Rows[i].Cells["sbgz"].Value.ToString(), ft, new SolidBrush(Color.Black), r, sf);
            r.Offset(0, 16);
            g.DrawString(dataGridView1.Rows[i].Cells["GradeName"].Value.ToString(), ft, new SolidBrush(Color.Black), r, sf);
            r.Offset(0, 16);
            g.DrawString(dataGridView1.Rows[i].Cells["WenHuaCD"].Value.ToString(), ft, new SolidBrush(Color.Black), r, sf);
            r.Offset(0, 16);
            if (dataGridView1.Rows[i].Cells["No4"].Value.ToString().Trim() != "")
            {
                s = dataGridView1.Rows[i].Cells["No4"].Value.ToString().Trim();
            }
            else if (dataGridView1.Rows[i].Cells["No3"].Value.ToString().Trim() != "")
            {
                s = dataGridView1.Rows[i].Cells["No3"].Value.ToString().Trim();
            }
            else if (dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim() != "")
            {
                s = dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim();
            }
            else
            {
                s = dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim();
            }
            // The workplace is left-aligned, probably because the text can be long; alignment goes
            // back to Center right after.
            sf.Alignment = StringAlignment.Near;
            g.DrawString(s, ft, new SolidBrush(Color.Black), r, sf);
            sf.Alignment = StringAlignment.Center;
            // Jumps 93 mm left to the person block: name, then sex 42 mm to the right, then ID
            // number and certificate number each 14 mm lower.
            r.Offset(-93, 12);
            r.Width = 28;
            g.DrawString(dataGridView1.Rows[i].Cells["XingMing"].Value.ToString(), ft, new SolidBrush(Color.Black), r, sf);
            r.Offset(42, 0);
            r.Width = 10;
            g.DrawString(dataGridView1.Rows[i].Cells["XingBie"].Value.ToString(), ft, new SolidBrush(Color.Black), r, sf);
            r.Offset(-42, 14);
            r.Width = 52;
            g.DrawString(dataGridView1.Rows[i].Cells["ShenFenZH"].Value.ToString(), ft, new SolidBrush(Color.Black), r, sf);
            r.Offset(0, 14);
            g.DrawString(dataGridView1.Rows[i].Cells["ZhengShuHao"].Value.ToString(), ft, new SolidBrush(Color.Black), r, sf);
            r.Offset(69, -8);
            r.Width = 10;
            // An empty year box falls back to the first four characters of NianCi. Substring
            // throws if NianCi is shorter than four characters.
            if (string.IsNullOrEmpty(tPrintYear.Text.Trim()))
            {
                g.DrawString(dataGridView1.Rows[i].Cells["NianCi"].Value.ToString().Substring(0, 4), ft, new SolidBrush(Color.Black), r, sf);
            }
            else
            {
                g.DrawString(tPrintYear.Text.Trim(), ft, new SolidBrush(Color.Black), r, sf);
            }
            r.Offset(16, 0);
            r.Width = 6;
            // When the month or day box is empty, ExamNoCode chooses the default: "1" gives one
            // fixed month and day, "2" or "3" another, and any other code leaves that spot blank.
            s = dataGridView1.Rows[i].Cells["ExamNoCode"].Value.ToString().Trim();
            if (string.IsNullOrEmpty(tPrintMonth.Text.Trim()))
            {
                if (s == "1")
                {
                    g.DrawString("09", ft, new SolidBrush(Color.Black), r, sf);
                }
                else if (s == "2" || s == "3")
                {
                    g.DrawString("12", ft, new SolidBrush(Color.Black), r, sf);
                }
            }
            else
            {
                g.DrawString(tPrintMonth.Text.Trim(), ft, new SolidBrush(Color.Black), r, sf);
            }
            r.Offset(10, 0);
            if (string.IsNullOrEmpty(tPrintDay.Text.Trim()))
            {
                if (s == "1")
                {
                    g.DrawString("30", ft, new SolidBrush(Color.Black), r, sf);
                }
                else if (s == "2" || s == "3")
                {
                    g.DrawString("31", ft, new SolidBrush(Color.Black), r, sf);
                }
            }
            else
            {
                g.DrawString(tPrintDay.Text.Trim(), ft, new SolidBrush(Color.Black), r, sf);
            }
            // The same year, month and day are drawn a second time, further right, at the second
            // date position on the form.
            r.Offset(16, 0);
            r.Width = 10;
            if (string.IsNullOrEmpty(tPrintYear.Text.Trim()))
            {
                g.DrawString(dataGridView1.Rows[i].Cells["NianCi"].Value.ToString().Substring(0, 4), ft, new SolidBrush(Color.Black), r, sf);
            }
            else
            {
                g.DrawString(tPrintYear.Text.Trim(), ft, new SolidBrush(Color.Black), r, sf);
            }
            r.Offset(15, 0);
            r.Width = 6;
            if (string.IsNullOrEmpty(tPrintMonth.Text.Trim()))
            {
                if (s == "1")
                {
                    g.DrawString("09", ft, new SolidBrush(Color.Black), r, sf);
                }
                else if (s == "2" || s == "3")
                {
                    g.DrawString("12", ft, new SolidBrush(Color.Black), r, sf);
                }
            }
            else
            {
                g.DrawString(tPrintMonth.Text.Trim(), ft, new SolidBrush(Color.Black), r, sf);
            }
            r.Offset(10, 0);
            if (string.IsNullOrEmpty(tPrintDay.Text.Trim()))
            {
                if (s == "1")
                {
                    g.DrawString("30", ft, new SolidBrush(Color.Black), r, sf);
                }
                else if (s == "2" || s == "3")
                {
                    g.DrawString("31", ft, new SolidBrush(Color.Black), r, sf);
                }
            }
            else
            {
                g.DrawString(tPrintDay.Text.Trim(), ft, new SolidBrush(Color.Black), r, sf);
            }
 
            Ye++;
            if (Ye <= pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                currentRowIndex = dataGridView1.CurrentRow.Index;
            }
        }

        // 打印照片
        private void bPrintPhoto_Click(object sender, EventArgs e)
        {
            // Unlike the other print buttons, this one does not check the radio buttons, so it
            // prints whichever rows the grid shows.
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            Ye = 1;

            PrintPreviewControl ppc = new PrintPreviewControl();

            ppc.Document = printDocument3;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview3";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;
            currentRowIndex = dataGridView1.CurrentRow.Index;
            // The page count uses integer division. 85 rows from row 0 give 85/40 + 1 = 3 pages.
            // An exact multiple such as 80 also gives 3, and the last page is then blank.
            allYe = (dataGridView1.Rows.Count - currentRowIndex) / 40 + 1;  // 总页数为 人数 (行总数-当前开始打印行数) / 40 + 1

            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;      // 传递了页码的多少
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;


            try
            {
                PrintPreview f = new PrintPreview();
                ppc.Size = f.PreferredSize;
                ppc.AutoZoom = true;
                f.Controls.Add(ppc);

                this.Hide();
                Owner.Hide();
                f.ShowDialog(this);
            }
            catch
            {
                Show();
                Owner.Show();
                printDocument3.PrintController.OnEndPrint(printDocument3, new PrintEventArgs());
            }
        }

        // 打印照片回调函数
        private void printDocument3_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }

            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                currentRowIndex = dataGridView1.CurrentRow.Index;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily fm = new FontFamily("Arial");
            Font ft = new Font(fm, 3, FontStyle.Regular, GraphicsUnit.Millimeter);
            g.PageUnit = GraphicsUnit.Millimeter;

            int a = 1;
            // First grid row for this page. Page 2 with currentRowIndex 0 starts at row 40.
            int j = (Ye - 1) * 40 + currentRowIndex;  

            // a is the slot number, 1 to 40, laid out as four rows of ten. Slots 1–10 use y 5,
            // 11–20 use y 75, 21–30 use y 145, and 31–40 use y 215.
            while (a<41 && j<dataGridView1.Rows.Count)
            {
                 // 用于左对齐姓名，性别，身份证等
                StringFormat rsf = new StringFormat();
                rsf.Alignment = StringAlignment.Near;
                rsf.LineAlignment = StringAlignment.Near;
                Rectangle r;

                // 绘制身份照
                if (a < 11)
                {
                    string p;
                    Image tu;
                    try
                    {
                        // The photo file is databasePath + ID number + ".JPG", with a retry under
                        // BianHao. If neither loads, the slot is used up but left empty, caption
                        // included, so later people keep their own positions.
                        p = string.Format("{0}{1}.JPG", mf.databasePath, dataGridView1.Rows[j].Cells["ShenFenZH"].Value.ToString().Trim());
                        tu = Image.FromFile(p);
                    }
                    catch (Exception)
                    {
                        
                        try
                        {
                            p = string.Format("{0}{1}.JPG", mf.databasePath, dataGridView1.Rows[j].Cells["BianHao"].Value.ToString().Trim());
                            tu = Image.FromFile(p);
                        }
                        catch (Exception)
                        {
                            j++;
                            a++;
                            continue;
                        }
                    }

                    // DrawImage with three points (top-left, top-right, bottom-left) scales the
                    // photo into a 35 × 53 mm box. Slot columns are 37 mm apart, so column 10
                    // starts at 9 × 37 + 5 = 338 mm.
                    Point p1 = new Point((a - 1) * 37 + 5, 5);
                    Point p2 = new Point((a - 1) * 37 + 5 + 35, 5);
                    Point p3 = new Point((a - 1) * 37 + 5, 58);
                    Point[] p0ints = new Point[]{p1,p2,p3};
                    g.DrawImage(tu, p0ints);
                    // Image.FromFile keeps the file open until the image is disposed, so each
                    // photo is released as soon as it has been drawn.
                    tu.Dispose();

                    // The caption box sits 1 mm under the photo's bottom edge and is 15 mm tall.
                    r = new Rectangle((a - 1)*37+5, 59, 35, 15);
                }
                else if (a < 21)
                {
                    string p;
                    Image tu;
                    try
                    {
                        p = string.Format("{0}{1}.JPG", mf.databasePath, dataGridView1.Rows[j].Cells["ShenFenZH"].Value.ToString().Trim());
                        tu = Image.FromFile(p);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            p = string.Format("{0}{1}.JPG", mf.databasePath, dataGridView1.Rows[j].Cells["BianHao"].Value.ToString().Trim());
                            tu = Image.FromFile(p);
                        }
                        catch (Exception)
                        {
                            j++;
                            a++;
                            continue;
                        }
                    }

                    // Second band of ten. Subtracting 10 from a reuses the column formula, so slot
                    // 11 lands in column 1.
                    Point p1 = new Point((a - 10 - 1) * 37 + 5, 75);
                    Point p2 = new Point((a - 10 - 1) * 37 + 5 + 35, 75);
                    Point p3 = new Point((a - 10 - 1) * 37 + 5, 128);
                    Point[] p0ints = new Point[] { p1, p2, p3 };
                    g.DrawImage(tu, p0ints);
                    tu.Dispose();

                    r = new Rectangle((a - 10 - 1) * 37 + 5, 129, 35, 15);
                }
                else if (a < 31)
                {
                    string p;
                    Image tu;
                    try
                    {
                        p = string.Format("{0}{1}.JPG", mf.databasePath, dataGridView1.Rows[j].Cells["ShenFenZH"].Value.ToString().Trim());
                        tu = Image.FromFile(p);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            p = string.Format("{0}{1}.JPG", mf.databasePath, dataGridView1.Rows[j].Cells["BianHao"].Value.ToString().Trim());
                            tu = Image.FromFile(p);
                        }
                        catch (Exception)
                        {
                            j++;
                            a++;
                            continue;
                        }
                    }

                    // Third band: slots 21–30, with photos at y 145 to 198.
                    Point p1 = new Point((a - 20 - 1) * 37 + 5, 145);
                    Point p2 = new Point((a - 20 - 1) * 37 + 5 + 35, 145);
                    Point p3 = new Point((a - 20 - 1) * 37 + 5, 198);
                    Point[] p0ints = new Point[] { p1, p2, p3 };
                    g.DrawImage(tu, p0ints);
                    tu.Dispose();

                    r = new Rectangle((a - 20 - 1) * 37 + 5, 199, 35, 15);
                }
                else
                {
                    string p;
                    Image tu;
                    try
                    {
                        p = string.Format("{0}{1}.JPG", mf.databasePath, dataGridView1.Rows[j].Cells["ShenFenZH"].Value.ToString().Trim());
                        tu = Image.FromFile(p);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            p = string.Format("{0}{1}.JPG", mf.databasePath, dataGridView1.Rows[j].Cells["BianHao"].Value.ToString().Trim());
                            tu = Image.FromFile(p);
                        }
                        catch (Exception)
                        {
                            j++;
                            a++;
                            continue;
                        }
                    }

                    // Fourth band: slots 31–40, with photos at y 215 to 268.
                    Point p1 = new Point((a - 30 - 1) * 37 + 5, 215);
                    Point p2 = new Point((a - 30 - 1) * 37 + 5 + 35, 215);
                    Point p3 = new Point((a - 30 - 1) * 37 + 5, 268);
                    Point[] p0ints = new Point[] { p1, p2, p3 };
                    g.DrawImage(tu, p0ints);
                    tu.Dispose();

                    r = new Rectangle((a - 30 - 1) * 37 + 5, 269, 35, 15);
                }

                // 所属单位取最末一级
                string s;
                if (dataGridView1.Rows[j].Cells["No4"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[j].Cells["No4"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[j].Cells["No3"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[j].Cells["No3"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[j].Cells["No2"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[j].Cells["No2"].Value.ToString().Trim();
                }
                else
                {
                    s = dataGridView1.Rows[j].Cells["No1"].Value.ToString().Trim();
                }
                // Only placeholders {0} to {3} appear in the format, so the four trailing No
                // arguments are ignored. The caption becomes "name  grade", then the ID number,
                // then the unit, each on its own line.
                s = string.Format("{0}  {2}\n{1}\n{3}", dataGridView1.Rows[j].Cells["XingMing"].Value.ToString().Trim(), dataGridView1.Rows[j].Cells["ShenFenZH"].Value.ToString().Trim(), dataGridView1.Rows[j].Cells["GradeName"].Value.ToString().Trim(), s, dataGridView1.Rows[j].Cells["No1"].Value.ToString().Trim(), dataGridView1.Rows[j].Cells["No2"].Value.ToString().Trim(), dataGridView1.Rows[j].Cells["No3"].Value.ToString().Trim(), dataGridView1.Rows[j].Cells["No4"].Value.ToString().Trim());
                g.DrawString(s, ft, new SolidBrush(Color.Black), r, rsf);

                j++;
                a++;
            }
            
            

            // Pages continue until ToPage. A page whose slots all failed to load photos still
            // counts.
            Ye++;
            if (Ye <= pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                currentRowIndex = dataGridView1.CurrentRow.Index;
            }
        }

        // 加密
        public static void EncryptDataSetToXml(DataSet objDataSet, string outXmlFilePath)
        {
            //加密类
            DESCryptoServiceProvider objDes = new DESCryptoServiceProvider();
            //文件对象
            FileStream objFileStream = new FileStream(outXmlFilePath, FileMode.Create, FileAccess.Write);
            //加密转换类
            CryptoStream objCStream = new CryptoStream(objFileStream, objDes.CreateEncryptor(DESKey, DESIV), CryptoStreamMode.Write);
            //用于存储Xml的流对象
            StreamWriter objStreamWriter = new StreamWriter(objCStream);
            //Xml序列化器
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(System.Data.DataSet));
            //将DataSet数据集序列化为Xml 并且保存到objStreamWriter流对象中
            x.Serialize(objStreamWriter, objDataSet);
            //关闭流
            objStreamWriter.Close();
        }

        // 解密数据库文件
        public static DataSet DecryptDataSetFromXml(string inXmlFilePath)
        {
            //解密类
            DESCryptoServiceProvider objDes = new DESCryptoServiceProvider();
            //文件对象
            FileStream objFileStream = new FileStream(inXmlFilePath, FileMode.Open, FileAccess.Read);
            //解密转换类
            CryptoStream objCStream = new CryptoStream(objFileStream, objDes.CreateDecryptor(DESKey, DESIV), CryptoStreamMode.Read);
            //用于读取Xml的流对象
            TextReader objStreamReader = new StreamReader(objCStream);
            //禁止外部实体
            XmlReaderSettings objSettings = new XmlReaderSettings();
            // Any DOCTYPE makes the reader throw instead of processing it, and with a null
            // resolver no external resource is fetched.
            objSettings.DtdProcessing = DtdProcessing.Prohibit;
            objSettings.XmlResolver = null;
            XmlReader objXmlReader = XmlReader.Create(objStreamReader, objSettings);
            //Xml序列化器
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(System.Data.DataSet));
            //将解密后的Xml文件反序列化为DataSet
            DataSet objDataSet = (DataSet)x.Deserialize(objXmlReader);
            //返回解密的数据
            return objDataSet;
        }

        // 打开合格库文件
        private void bOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "合格数据库文件格式(*.jg)|*.jg";
            f.FilterIndex = 1;
            f.ValidateNames = true;
            // Only a confirmed dialog changes anything. A decryption failure is not caught here
            // and propagates out of the click handler.
            if (f.ShowDialog(this)==DialogResult.OK)
            {
                tFile.Text = f.FileName;
                ds.Clear();
                // ds is replaced with the decrypted set. From here on, the grid, filters and print
                // handlers read the file's first table, which must have the column names used in
                // Load.
                ds = DecryptDataSetFromXml(f.FileName);

                dataGridView1.DataSource = ds.Tables[0];
                // Setting these raises the radio buttons' CheckedChanged handlers, which set hg
                // and the filter themselves. The explicit assignments below then fix the final
                // state: only passed rows, with no unit, grade or type filter.
                radioButton1.Checked = true;
                radioButton2.Checked = false;
                hg = "HeGe='合格'";
                jb = "";
                gz = "";
                dw = "";
                ds.Tables[0].DefaultView.RowFilter = hg;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
			    {
			        // The file's XuHao values are overwritten with the row's position in the
			        // filtered view, so numbering restarts at 1 after each filter. Every filter
			        // handler below repeats this.
			        dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();  /* 用于在筛选以后改变表格显示的序号值  */
			    }
                // ToTable(true, column) returns the distinct values in the current view, so each
                // combo lists only values present under the filters already applied.
                comboBox1.DataSource = ds.Tables[0].DefaultView.ToTable(true, "No1");
                comboBox1.DisplayMember = "No1";
                // The lower unit levels are emptied because they depend on the No1 choice made
                // next.
                comboBox2.DataSource = null;
                comboBox3.DataSource = null;
                comboBox4.DataSource = null;
                comboBox2.Items.Clear();
                comboBox3.Items.Clear();
                comboBox4.Items.Clear();
                comboBox5.DataSource = ds.Tables[0].DefaultView.ToTable(true, "GradeName");
                comboBox5.DisplayMember = "GradeName";
                comboBox6.DataSource = ds.Tables[0].DefaultView.ToTable(true, "sbgz");
                comboBox6.DisplayMember = "sbgz";
            }
 	    }

        // 第一项单位下拉框选择后事件
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Choosing a top-level unit clears the grade and work-type filters, so tj ends as hg
            // plus the No1 condition. The two checks below add nothing in this handler because jb
            // and gz were just emptied.
            tj = hg;
            jb = "";
            gz = "";
            DataRowView row = (DataRowView)comboBox1.SelectedItem;
            dw = string.Format("No1='{0}'", row["No1"].ToString());
            tj = tj + " and " + dw;
            if (jb != "")
            {
                tj = tj + " and " + jb;
            }
            if (gz != "")
            {
                tj = tj + " and " + gz;
            }
            ds.Tables[0].DefaultView.RowFilter = tj;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();  /* 用于在筛选以后改变表格显示的序号值  */
            }
            // Fills the next level from the rows that remain, clears the two levels below it, and
            // refreshes the grade and type lists to match.
            comboBox2.DataSource = ds.Tables[0].DefaultView.ToTable(true, "No2");
            comboBox2.DisplayMember = "No2";
            comboBox3.DataSource = null;
            comboBox4.DataSource = null;
            comboBox3.Items.Clear();
            comboBox4.Items.Clear();
            comboBox5.DataSource = ds.Tables[0].DefaultView.ToTable(true, "GradeName");
            comboBox5.DisplayMember = "GradeName";
            comboBox6.DataSource = ds.Tables[0].DefaultView.ToTable(true, "sbgz");
            comboBox6.DisplayMember = "sbgz";
        }

        // 第二项单位下拉框选择后
        private void comboBox2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            tj = hg;
            jb = "";
            gz = "";
            DataRowView row = (DataRowView)comboBox2.SelectedItem;
            // Each deeper level repeats the earlier choices by reading comboBox1.Text and so on,
            // so the filter is the full path down to this level. For example: No1='A' and No2='B'.
            dw = string.Format("No1='{0}' and No2='{1}'", comboBox1.Text,row["No2"].ToString());
            tj = tj + " and " + dw;
            if (jb != "")
            {
                tj = tj + " and " + jb;
            }
            if (gz != "")
            {
                tj = tj + " and " + gz;
            }
            ds.Tables[0].DefaultView.RowFilter = tj;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();  /* 用于在筛选以后改变表格显示的序号值  */
            }
            // Offers the No3 values under the chosen No1 and No2 and clears level four's data
            // source.
            comboBox3.DataSource = ds.Tables[0].DefaultView.ToTable(true, "No3");
            comboBox3.DisplayMember = "No3";
            comboBox4.DataSource = null;
            comboBox5.DataSource = ds.Tables[0].DefaultView.ToTable(true, "GradeName");
            comboBox5.DisplayMember = "GradeName";
            comboBox6.DataSource = ds.Tables[0].DefaultView.ToTable(true, "sbgz");
            comboBox6.DisplayMember = "sbgz";
        }

        // 第三项自动下拉框选择后
        private void comboBox3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            tj = hg;
            jb = "";
            gz = "";
            DataRowView row = (DataRowView)comboBox3.SelectedItem;
            // Three-level path. Grade and type filters are dropped again, as at every unit level.
            dw = string.Format("No1='{0}' and No2='{1}' and No3='{2}'", comboBox1.Text, comboBox2.Text, row["No3"].ToString());
            tj = tj + " and " + dw;
            if (jb != "")
            {
                tj = tj + " and " + jb;
            }
            if (gz != "")
            {
                tj = tj + " and " + gz;
            }
            ds.Tables[0].DefaultView.RowFilter = tj;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();  /* 用于在筛选以后改变表格显示的序号值  */
            }
            // Offers the No4 values under the three chosen levels.
            comboBox4.DataSource = ds.Tables[0].DefaultView.ToTable(true, "No4");
            comboBox4.DisplayMember = "No4";
            comboBox5.DataSource = ds.Tables[0].DefaultView.ToTable(true, "GradeName");
            comboBox5.DisplayMember = "GradeName";
            comboBox6.DataSource = ds.Tables[0].DefaultView.ToTable(true, "sbgz");
            comboBox6.DisplayMember = "sbgz";
        }

        // 第四项自动下拉框选择后
        private void comboBox4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            tj = hg;
            jb = "";
            gz = "";
            DataRowView row = (DataRowView)comboBox4.SelectedItem;
            // Full four-level path. This is the deepest level, so only the grade and type lists
            // are refreshed.
            dw = string.Format("No1='{0}' and No2='{1}' and No3='{2}' and No4='{3}'", comboBox1.Text, comboBox2.Text, comboBox3.Text, row["No4"].ToString());
            tj = tj + " and " + dw;
            if (jb != "")
            {
                tj = tj + " and " + jb;
            }
            if (gz != "")
            {
                tj = tj + " and " + gz;
            }
            ds.Tables[0].DefaultView.RowFilter = tj;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();  /* 用于在筛选以后改变表格显示的序号值  */
            }
            comboBox5.DataSource = ds.Tables[0].DefaultView.ToTable(true, "GradeName");
            comboBox5.DisplayMember = "GradeName";
            comboBox6.DataSource = ds.Tables[0].DefaultView.ToTable(true, "sbgz");
            comboBox6.DisplayMember = "sbgz";
        }
        
        // 第五个筛选框 晋升级别
        private void comboBox5_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The grade filter keeps any unit (dw) and work-type (gz) filter already set and
            // replaces only jb. For example: HeGe='合格' and No1='A' and GradeName='三级'.
            tj = hg;
            DataRowView row = (DataRowView)comboBox5.SelectedItem;
            jb = string.Format("GradeName='{0}'", row["GradeName"].ToString());
            if (dw != "")
            {
                tj = tj + " and " + dw;
            }
            if (jb != "")
            {
                tj = tj + " and " + jb;
            }
            if (gz != "")
            {
                tj = tj + " and " + gz;
            }
            ds.Tables[0].DefaultView.RowFilter = tj;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();  /* 用于在筛选以后改变表格显示的序号值  */
            }
            // Only the work-type list is narrowed, so the grade list stays complete for changing
            // the grade again.
            comboBox6.DataSource = ds.Tables[0].DefaultView.ToTable(true, "sbgz");
            comboBox6.DisplayMember = "sbgz";
        }

        // 第六个筛选框 岗位工种
        private void comboBox6_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The work-type filter keeps the unit and grade filters and replaces only gz. It then
            // narrows the grade list to grades that occur with this type.
            tj = hg;
            DataRowView row = (DataRowView)comboBox6.SelectedItem;
            gz = string.Format("sbgz='{0}'", row["sbgz"].ToString());
            if (dw != "")
            {
                tj = tj + " and " + dw;
            }
            if (jb != "")
            {
                tj = tj + " and " + jb;
            }
            if (gz != "")
            {
                tj = tj + " and " + gz;
            }
            ds.Tables[0].DefaultView.RowFilter = tj;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();  /* 用于在筛选以后改变表格显示的序号值  */
            }
            comboBox5.DataSource = ds.Tables[0].DefaultView.ToTable(true, "GradeName");
            comboBox5.DisplayMember = "GradeName";
        }
                
        // 合格人员单选按钮
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs whenever this button is checked or unchecked. It sets the filter to hg alone,
            // so unit, grade and type conditions disappear from the grid while dw, jb and gz keep
            // their values for the next combo choice.
            hg = "HeGe='合格'";
            ds.Tables[0].DefaultView.RowFilter = hg;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();  /* 用于在筛选以后改变表格显示的序号值  */
            }
        }

        // 不合格人员单选按钮
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Selects rows whose HeGe is anything other than 合格. Like the other button, it
            // replaces the whole filter with hg.
            hg = "HeGe<>'合格'";
            ds.Tables[0].DefaultView.RowFilter = hg;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["XuHao"].Value = (i + 1).ToString();  /* 用于在筛选以后改变表格显示的序号值  */
            }

        }

        // 打印合格名册
        private void bPrintHeGe_Click(object sender, EventArgs e)
        {
            // The pass roster prints only while the 不合格 button is not selected. The fail roster
            // below checks the opposite button.
            if (radioButton2.Checked == true)
            {
                return;
            }
            // The pagination below reads Rows[0], so an empty grid must return before it.
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            Ye = 1;
            rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();

            ppc.Document = printDocument4;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;

            // 关键算法
            allYe = 1;
            // Pages are cut whenever the No1/No2 pair changes and after every 20 rows within the
            // same pair, so no page mixes units. For example, 25 rows of unit A followed by 3 of
            // unit B give: page 1 is rows 0–19, page 2 is rows 20–24, page 3 is rows 25–27. The
            // grid must be sorted by unit, since each switch back and forth starts a new page.
            page[allYe].beginRow = 0;
            string pre1 = dataGridView1.Rows[0].Cells["No1"].Value.ToString().Trim();
            string pre2 = dataGridView1.Rows[0].Cells["No2"].Value.ToString().Trim();
            string no3 = dataGridView1.Rows[0].Cells["No3"].Value.ToString().Trim();
            string no4 = dataGridView1.Rows[0].Cells["No4"].Value.ToString().Trim();
            int ti = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)  // i 是数据库行
            {
                if (dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim() == pre1 && dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim() == pre2)
                {
                    ti++;
                    // The 21st row of a unit opens a new page and closes the previous one at
                    // exactly 20 rows.
                    if (ti>20)
                    {
                        allYe++;
                        ti = 1;
                        page[allYe].beginRow = i;
                        page[allYe - 1].rowNum = 20;  // 为上一页赋rowNum属性为20
                    }
                }
                else
                {
                    // A unit change closes the current page at its running count ti and starts the
                    // new page at row i.
                    allYe++;
                    page[allYe - 1].rowNum = ti;   // 为上一页的rowNum属性赋 ti值
                    ti = 1;                   // 新单位第一行  ti赋为1
                    page[allYe].beginRow = i;      // 并为当前页赋 i值
                    pre1 = dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim();
                    pre2 = dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim();
                    no3 = dataGridView1.Rows[i].Cells["No3"].Value.ToString().Trim();
                    no4 = dataGridView1.Rows[i].Cells["No4"].Value.ToString().Trim();
                }
            }
            // The last page never reaches a break, so its count is stored after the loop.
            page[allYe].rowNum = ti;  // 把最后一页的行数传入allYe属性中


            rowNum = 0;
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;      // 一共要打印的页码数
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;


            try
            {
                PrintPreview f = new PrintPreview();
                ppc.Size = f.PreferredSize;
                ppc.AutoZoom = true;
                f.Controls.Add(ppc);

                this.Hide();
                Owner.Hide();
                f.ShowDialog(this);
            }
            catch
            {
                Show();
                Owner.Show();
                printDocument4.PrintController.OnEndPrint(printDocument4, new PrintEventArgs());
            }
        }

        // 打印合格名册回调函数
        private void printDocument4_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Shares Ye and rowNum with printDocument5 and uses the page table built by the
            // button. Nothing here depends on the grid's current row.
            PrintDocument pd = (PrintDocument)sender;
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }

            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            
            Graphics g = e.Graphics;
            FontFamily fm = new FontFamily("Arial");
            FontFamily fm2 = new FontFamily("黑体");
            Font ft = new Font(fm, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font ft2 = new Font(fm2, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font ft3 = new Font(fm, 3.4f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int leftInPage, topInPage, left, top;

            Rectangle PageBounds = e.MarginBounds;
            leftInPage = PageBounds.Left / 10;
            topInPage = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;

            Pen pen15 = new Pen(Color.Black, 0.1f);

            // Each page starts from its precomputed first row, so pages can be rendered in any
            // FromPage order.
            rowNum = page[Ye].beginRow;
            left = leftInPage;
            top = topInPage;
            Rectangle r = new Rectangle(left, top, 270, 6);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // Title with mf.year. On the line below: the No2 unit of the page's first row on the
            // left, and the current time on the right.
            g.DrawString(string.Format("河南省{0}年机关事业单位工勤技能岗位等级考核合格人员名册表", mf.year), ft, new SolidBrush(Color.Black), r, sf);
            r.Height = 4;
            r.Offset(0, 6);
            sf.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("{0}", dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim()), ft2, new SolidBrush(Color.Black), r, sf);
            sf.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}", DateTime.Now)), ft2, new SolidBrush(Color.Black), r, sf);
            sf.Alignment = StringAlignment.Center;
            // top now marks the table's upper rule. The header row is 10 mm tall and each data row
            // is n = 8 mm.
            top = top + 10;

            g.DrawLine(pen15, left, top, left + 270, top);
            int i = 1;
            int n = 8;

            r.Height = 10;                     // 高度变小
            r.Offset(0, 4);
            // Column widths 15, 20, 10, 24, 16, 25, 10, 40, 15, 15, 40 and 40 add up to 270 mm.
            // Their running sums give the vertical rule positions drawn after the loop.
            r.Width = 15;
            g.DrawString("序号", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(15, 0);
            r.Width = 20;
            g.DrawString("姓名", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(20, 0);
            r.Width = 10;
            g.DrawString("性别", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(10, 0);
            r.Width = 24;
            g.DrawString("出生年月", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(24, 0);
            r.Width = 16;
            g.DrawString("文化程度", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(16, 0);
            r.Width = 25;
            g.DrawString("参加工作时间", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(25, 0);
            r.Width = 10;
            g.DrawString("工作年限", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(10, 0);
            r.Width = 40;
            g.DrawString("现岗位工种", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(40, 0);
            r.Width = 15;
            g.DrawString("现工种年限", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(15, 0);
            r.Width = 15;
            g.DrawString("申报技术等级", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(15, 0);
            r.Width = 40;
            g.DrawString("申报工种", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(40, 0);
            r.Width = 40;
            g.DrawString("所属单位", ft2, new SolidBrush(Color.Black), r, sf);
            g.DrawLine(pen15, left, top + 10, left + 270, top + 10);
            // Returns to the left edge and drops to top + 10, the first data row.
            r.Offset(-230, 10);

            // Stops after 20 rows or when the page's own row count is reached, whichever comes
            // first.
            while (i < 21  && rowNum < page[Ye].beginRow + page[Ye].rowNum)
            {
                r.Height = 8;
                r.Width = 15;
                // The sequence printed is the grid index + 1, so numbering runs on across pages
                // and units instead of restarting on each page.
                g.DrawString((rowNum + 1).ToString(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(15, 0);
                r.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(20, 0);
                r.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(10, 0);
                r.Width = 24;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(24, 0);
                r.Width = 16;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(16, 0);
                r.Width = 25;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(25, 0);
                r.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(10, 0);
                r.Width = 40;
                // Prints Gzmc (the certificate work type from the n join) under the current-post
                // header, and sbgz (the applied type) further right.
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Gzmc"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(40, 0);
                r.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(15, 0);
                r.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GradeName"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(15, 0);
                r.Width = 40;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["sbgz"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(40, 0);
                r.Width = 40;
                string s = "";
                if (dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                }
                else
                {
                    s = "";
                }
                g.DrawString(s, ft3, new SolidBrush(Color.Black), r, sf);
                // Draws a horizontal rule under each row at top + 10 + i × 8.
                g.DrawLine(pen15, left, top + 10 + i * n, left + 270, top + 10 + i * n);
                r.Offset(-230, 8);
                rowNum++;
                i++;
            }
            // After the loop, i equals the number of rows drawn, so the vertical rules end at the
            // last row's bottom. Five rows end them at top + 50.
            i--;
            g.DrawLine(pen15, left, top, left, top + 10 + i * n);
            g.DrawLine(pen15, left + 15, top, left + 15, top + 10 + i * n);
            g.DrawLine(pen15, left + 35, top, left + 35, top + 10 + i * n);
            g.DrawLine(pen15, left + 45, top, left + 45, top + 10 + i * n);
            g.DrawLine(pen15, left + 69, top, left + 69, top + 10 + i * n);
            g.DrawLine(pen15, left + 85, top, left + 85, top + 10 + i * n);
            g.DrawLine(pen15, left + 110, top, left + 110, top + 10 + i * n);
            g.DrawLine(pen15, left + 120, top, left + 120, top + 10 + i * n);
            g.DrawLine(pen15, left + 160, top, left + 160, top + 10 + i * n);
            g.DrawLine(pen15, left + 175, top, left + 175, top + 10 + i * n);
            g.DrawLine(pen15, left + 190, top, left + 190, top + 10 + i * n);
            g.DrawLine(pen15, left + 230, top, left + 230, top + 10 + i * n);
            g.DrawLine(pen15, left + 270, top, left + 270, top + 10 + i * n);
            r.Width = 270;
            r.Height = 10;
            // r sits at top + 10 + i × 8. Adding (20 − i) × 8 puts the footer at top + 170 on
            // every page, however many rows it has.
            r.Offset(0, (20 - i) * n);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), ft3, new SolidBrush(Color.Black), r, sf);

            // Same page advance and reset as the other handlers. rowNum is reset as well because
            // it is shared with the fail roster.
            Ye++;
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

        // 打印不合格名册
        private void bPrintBuHeGe_Click(object sender, EventArgs e)
        {
            // The fail roster prints only while the 合格 button is not selected. The page table it
            // builds overwrites the one left by the pass roster.
            if (radioButton1.Checked == true)
            {
                return;
            }
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            Ye = 1;
            rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();

            ppc.Document = printDocument5;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;

            // 关键算法
            allYe = 1;
            // Same grouping rule as the pass roster: break on a No1/No2 change or after 20 rows.
            page[allYe].beginRow = 0;
            string pre1 = dataGridView1.Rows[0].Cells["No1"].Value.ToString().Trim();
            string pre2 = dataGridView1.Rows[0].Cells["No2"].Value.ToString().Trim();
            string no3 = dataGridView1.Rows[0].Cells["No3"].Value.ToString().Trim();
            string no4 = dataGridView1.Rows[0].Cells["No4"].Value.ToString().Trim();
            int ti = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)  // i 是数据库行
            {
                if (dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim() == pre1 && dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim() == pre2)
                {
                    ti++;
                    if (ti > 20)
                    {
                        allYe++;
                        ti = 1;
                        page[allYe].beginRow = i;
                        page[allYe - 1].rowNum = 20;  // 为上一页赋rowNum属性为20
                    }
                }
                else
                {
                    allYe++;
                    page[allYe - 1].rowNum = ti;   // 为上一页的rowNum属性赋 ti值
                    ti = 1;                   // 新单位第一行  ti赋为1
                    page[allYe].beginRow = i;      // 并为当前页赋 i值
                    pre1 = dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim();
                    pre2 = dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim();
                    no3 = dataGridView1.Rows[i].Cells["No3"].Value.ToString().Trim();
                    no4 = dataGridView1.Rows[i].Cells["No4"].Value.ToString().Trim();
                }
            }
            page[allYe].rowNum = ti;  // 把最后一页的行数传入allYe属性中


            rowNum = 0;
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;      // 一共要打印的页码数
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;


            try
            {
                PrintPreview f = new PrintPreview();
                ppc.Size = f.PreferredSize;
                ppc.AutoZoom = true;
                f.Controls.Add(ppc);

                this.Hide();
                Owner.Hide();
                f.ShowDialog(this);
            }
            catch
            {
                Show();
                Owner.Show();
                printDocument5.PrintController.OnEndPrint(printDocument5, new PrintEventArgs());
            }
        }

        // 打印不合格名册回调函数
        private void printDocument5_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Identical in layout to printDocument4_PrintPage. Only the title differs.
            PrintDocument pd = (PrintDocument)sender;
            while (Ye < pd.PrinterSettings.FromPage)
            {
                Ye++;
            }

            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily fm = new FontFamily("Arial");
            FontFamily fm2 = new FontFamily("黑体");
            Font ft = new Font(fm, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font ft2 = new Font(fm2, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font ft3 = new Font(fm, 3.4f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int leftInPage, topInPage, left, top;

            Rectangle PageBounds = e.MarginBounds;
            leftInPage = PageBounds.Left / 10;
            topInPage = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;

            Pen pen15 = new Pen(Color.Black, 0.1f);

            rowNum = page[Ye].beginRow;
            left = leftInPage;
            top = topInPage;
            Rectangle r = new Rectangle(left, top, 270, 6);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("河南省{0}年机关事业单位工勤技能岗位等级考核不合格人员名册表", mf.year), ft, new SolidBrush(Color.Black), r, sf);
            r.Height = 4;
            r.Offset(0, 6);
            sf.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("{0}", dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim()), ft2, new SolidBrush(Color.Black), r, sf);
            sf.Alignment = StringAlignment.Far;
            g.DrawString(string.Format(string.Format("打印日期:{0}", DateTime.Now)), ft2, new SolidBrush(Color.Black), r, sf);
            sf.Alignment = StringAlignment.Center;
            top = top + 10;

            g.DrawLine(pen15, left, top, left + 270, top);
            int i = 1;
            int n = 8;

            r.Height = 10;                     // 高度变小
            r.Offset(0, 4);
            r.Width = 15;
            g.DrawString("序号", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(15, 0);
            r.Width = 20;
            g.DrawString("姓名", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(20, 0);
            r.Width = 10;
            g.DrawString("性别", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(10, 0);
            r.Width = 24;
            g.DrawString("出生年月", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(24, 0);
            r.Width = 16;
            g.DrawString("文化程度", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(16, 0);
            r.Width = 25;
            g.DrawString("参加工作时间", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(25, 0);
            r.Width = 10;
            g.DrawString("工作年限", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(10, 0);
            r.Width = 40;
            g.DrawString("现岗位工种", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(40, 0);
            r.Width = 15;
            g.DrawString("现工种年限", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(15, 0);
            r.Width = 15;
            g.DrawString("申报技术等级", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(15, 0);
            r.Width = 40;
            g.DrawString("申报工种", ft2, new SolidBrush(Color.Black), r, sf);
            r.Offset(40, 0);
            r.Width = 40;
            g.DrawString("所属单位", ft2, new SolidBrush(Color.Black), r, sf);
            g.DrawLine(pen15, left, top + 10, left + 270, top + 10);
            r.Offset(-230, 10);

            // Same 20-row limit and per-page row count as the pass roster.
            while (i < 21 && rowNum < page[Ye].beginRow + page[Ye].rowNum)
            {
                r.Height = 8;
                r.Width = 15;
                g.DrawString((rowNum + 1).ToString(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(15, 0);
                r.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(20, 0);
                r.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(10, 0);
                r.Width = 24;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(24, 0);
                r.Width = 16;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(16, 0);
                r.Width = 25;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(25, 0);
                r.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(10, 0);
                r.Width = 40;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["Gzmc"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(40, 0);
                r.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(15, 0);
                r.Width = 15;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GradeName"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(15, 0);
                r.Width = 40;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["sbgz"].Value.ToString().Trim(), ft3, new SolidBrush(Color.Black), r, sf);
                r.Offset(40, 0);
                r.Width = 40;
                string s = "";
                if (dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                }
                else if (dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim() != "")
                {
                    s = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                }
                else
                {
                    s = "";
                }
                g.DrawString(s, ft3, new SolidBrush(Color.Black), r, sf);
                g.DrawLine(pen15, left, top + 10 + i * n, left + 270, top + 10 + i * n);
                r.Offset(-230, 8);
                rowNum++;
                i++;
            }
            i--;
            g.DrawLine(pen15, left, top, left, top + 10 + i * n);
            g.DrawLine(pen15, left + 15, top, left + 15, top + 10 + i * n);
            g.DrawLine(pen15, left + 35, top, left + 35, top + 10 + i * n);
            g.DrawLine(pen15, left + 45, top, left + 45, top + 10 + i * n);
            g.DrawLine(pen15, left + 69, top, left + 69, top + 10 + i * n);
            g.DrawLine(pen15, left + 85, top, left + 85, top + 10 + i * n);
            g.DrawLine(pen15, left + 110, top, left + 110, top + 10 + i * n);
            g.DrawLine(pen15, left + 120, top, left + 120, top + 10 + i * n);
            g.DrawLine(pen15, left + 160, top, left + 160, top + 10 + i * n);
            g.DrawLine(pen15, left + 175, top, left + 175, top + 10 + i * n);
            g.DrawLine(pen15, left + 190, top, left + 190, top + 10 + i * n);
            g.DrawLine(pen15, left + 230, top, left + 230, top + 10 + i * n);
            g.DrawLine(pen15, left + 270, top, left + 270, top + 10 + i * n);
            r.Width = 270;
            r.Height = 10;
            // Keeps the footer at the same height on every page, as in the pass roster.
            r.Offset(0, (20 - i) * n);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), ft3, new SolidBrush(Color.Black), r, sf);

            Ye++;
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

        // 直接查询按钮
        private void bChaXun_Click(object sender, EventArgs e)
        {
            string t;
            // The search text is compared exactly against name, exam number and ID number. This
            // filter replaces any unit, grade or pass filter, and the XuHao cells are not
            // renumbered afterwards.
            t = string.Format("XingMing='{0}' or KaoHao='{0}' or ShenFenZH='{0}'", tChaXun.Text.Trim());
            ds.Tables[0].DefaultView.RowFilter = t;
        }

        // 导出数据库（ygk）
        private void bOutputData_Click(object sender, EventArgs e)
        {
            bOutputData.Enabled = false;
            // ToTable copies only the rows that pass the current filter, with every column, into a
            // new table that the new DataSet can own.
            DataTable dt =  ds.Tables[0].DefaultView.ToTable();//获得对应条件的表
            DataSet DS = new DataSet ();
            DS.Tables.Add(dt);//把表加入到dataset中
            string m;
            // The file name is the four unit combo texts joined, with no folder, so it is written
            // relative to the process's current directory. With no units chosen, the name is just
            // ".ygk".
            m=comboBox1.Text+comboBox2.Text+comboBox3.Text+comboBox4.Text+".ygk";//表名
            EncryptDataSetToXml(DS, m);
            bOutputData.Enabled = true;

        }

        // 导出所选照文件夹
        private void bOutputPhoto_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count==0)
            {
                return;
            }
            
            // 目标文件夹
            string path = string.Empty;
            // Looks for the first numbered subfolder, from 1 to 99, that does not exist yet under
            // photoPath, and creates it. Each export goes into a fresh folder.
            int i = 1;
            for (; i < 100; i++)
            {
                if (!Directory.Exists(Path.Combine(mf.photoPath, i.ToString())))
                {
                    path = Path.Combine(mf.photoPath, i.ToString()) + Path.DirectorySeparatorChar;
                    Directory.CreateDirectory(path);
                    break;
                }
            }
            // The loop ends at 100 only when folders 1 to 99 all exist. In that case nothing is
            // created or copied.
            if (i==100)
            {
                MessageBox.Show("照片文件夹过多,请删除");
                return;
            }
            
            // 复制文件夹
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Only photos named by ID number are copied; rows with no such file are skipped
                // silently. File.Copy without overwrite throws if the target already exists, which
                // happens when two rows share an ID number.
                if (File.Exists(mf.databasePath + row.Cells["ShenFenZH"].Value.ToString()+".JPG"))
                {
                    File.Copy(mf.databasePath + row.Cells["ShenFenZH"].Value.ToString() + ".JPG", path + row.Cells["ShenFenZH"].Value.ToString()+".jpg");
                }
            }

            MessageBox.Show("导出完成");
        }

    }

}
