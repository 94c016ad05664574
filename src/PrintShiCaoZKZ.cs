/*
 * Loads exam candidate rows from an OLE DB database and prints them through a print preview,
 * either as one admission card per row or as grouped score tables. The operator works in order:
 * pick a workplace prefix in the embedded GetWorkplace panel, click bConfirmWorkplace to fill the
 * grade and ShiCaoKD lists, then click bConfirm to fill infoTable. Both print buttons then read
 * infoTable. The Load handler hands the owner's connection to the single cmd, to da and to MyMenu,
 * and every query rewrites that one cmd. Ye, rowNum and allYe are shared by both PrintPage
 * handlers and are reset before and after each print run.
 */
namespace gongkao2008
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class PrintShiCaoZKZ : Form
    {
        /// <summary>
        /// Set from Owner in the Load handler. It supplies conn, databasePath and year, which the
        /// queries, photo lookups and age calculations use.
        /// </summary>
        private MainForm mf;
        private OleDbConnection conn;
        /// <summary>
        /// Shared by every query in this form. Each handler overwrites its CommandText and
        /// positional '?' parameters, so da always runs whatever the last handler set.
        /// </summary>
        private OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Its SelectCommand is set to cmd in the Load handler, so every Fill runs the current text
        /// and parameters of cmd.
        /// </summary>
        private OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Hosted inside GetWorkplacePanel. Its PreCode is read as the AllCode prefix for the
        /// workplace-filtered queries.
        /// </summary>
        private GetWorkplace MyMenu = new GetWorkplace();
        /// <summary>
        /// Holds the grades found for the prefix plus two added rows with GradeCode 0 and 6. Its
        /// row order is the item order of cApplyGrade, so SelectedIndex can index it directly.
        /// </summary>
        private DataTable gradeTable = new DataTable();
        /// <summary>
        /// Read and written only by the two column-header handlers, which set IsSelected on each
        /// row it holds.
        /// </summary>
        private DataTable WorktypePersonNum = new DataTable();
        /// <summary>
        /// Holds the distinct ShiCaoKD values for the prefix and is bound to cShiCaoKD.
        /// </summary>
        private DataTable ShiCaoKDTable = new DataTable();
        /// <summary>
        /// Filled by bConfirm_Click and read by both print documents. Its sort on ShiCaoKD, BiaoTi,
        /// KaoDian, KaoChang and ZuoHao keeps the rows of one group together, and the grouped page
        /// breaks depend on that.
        /// </summary>
        private DataTable infoTable = new DataTable();
        private string preCode;
        /// <summary>
        /// A value of 0 means no grade filter, 6 means BaoKaoJBCode 1, 2 or 3, and any other value
        /// is matched exactly against BaoKaoJBCode.
        /// </summary>
        private byte gradeCode;
        /// <summary>
        /// One-based number of the page being printed. Both PrintPage handlers advance it and reset
        /// it to 1 when a run ends.
        /// </summary>
        private int Ye;
        /// <summary>
        /// Index into infoTable of the row being drawn. It is derived from Ye on each page.
        /// </summary>
        private int rowNum;
        /// <summary>
        /// Total page count. It is shown on the grouped pages and used as MaximumPage and ToPage
        /// for the preview.
        /// </summary>
        private int allYe;
        /// <summary>
        /// Indexed by page number starting at 1, so entry 0 is never written. bPrintDFC_Click fills
        /// it and printDocument2_PrintPage reads it.
        /// </summary>
        private int[] pageFirstRowIndex = new int[1000];
        private IContainer components;
        private ComboBox cShiCaoKD;
        private Button bBack;
        private Label label2;
        private DataGridView dataGridView1;
        private Panel panel2;
        private Button bConfirm;
        private Label label3;
        private ComboBox cApplyGrade;
        public FlowLayoutPanel GetWorkplacePanel;
        private Button bPrintZKZ;
        private Button bPrintDFC;
        private PrintDocument printDocument1;
        private PrintDocument printDocument2;
        private Panel panel3;
        private Panel panel1;
        private Button bConfirmWorkplace;
        private Button button1;
        private Button button2;
        private DataGridView dataGridView2;

        public PrintShiCaoZKZ()
        {
            this.InitializeComponent();
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Fills infoTable with the rows for the selected grade and the ShiCaoKD text, then shows
        /// dataGridView1 in place of the count grid.
        /// </summary>
        private void bConfirm_Click(object sender, EventArgs e)
        {
            this.preCode = this.MyMenu.PreCode;
            // SelectedIndex maps straight to a gradeTable row because cApplyGrade is bound to
            // gradeTable in bConfirmWorkplace_Click. Until that handler has run, the list is empty
            // and nothing is looked up.
            if (this.cApplyGrade.SelectedIndex < 0)
                return;
            this.gradeCode = Convert.ToByte(this.gradeTable.Rows[this.cApplyGrade.SelectedIndex]["GradeCode"]);
            // Code 6 is the added row, so this branch filters BaoKaoJBCode in (1,2,3) instead of
            // testing one value.
            if (this.gradeCode == 6)
            {
                this.cmd.CommandText = "select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,ShiCaoKD,ShiCaoSJ,BiaoTi,KaoDian,KaoChang,ZuoHao,No1,No2,No3,No4,ChuShengSJ from Information,BelongFor,Grade,GongZhong where Information.AllCode like ? and BaoKaoJBCode in(1,2,3) and ShiCaoKD=? and Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz order by ShiCaoKD,BiaoTi,KaoDian,KaoChang,ZuoHao";
            }
            else if (this.gradeCode == 0)
            {
                // Code 0 is the other added row, so this branch leaves out the grade condition
                // entirely.
                this.cmd.CommandText = "select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,ShiCaoKD,ShiCaoSJ,BiaoTi,KaoDian,KaoChang,ZuoHao,No1,No2,No3,No4,ChuShengSJ from Information,BelongFor,Grade,GongZhong where Information.AllCode like ? and ShiCaoKD=? and Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz order by ShiCaoKD,BiaoTi,KaoDian,KaoChang,ZuoHao";
            }
            else
            {
                // The grade code is written into the text itself, which leaves two '?' markers.
                // They are bound by position below.
                this.cmd.CommandText = string.Format("select XingMing,XingBie,ShenFenZH,KaoHao,Gzmc,GradeName,ShiCaoKD,ShiCaoSJ,BiaoTi,KaoDian,KaoChang,ZuoHao,No1,No2,No3,No4,ChuShengSJ from Information,BelongFor,Grade,GongZhong where Information.AllCode like ? and BaoKaoJBCode={0} and ShiCaoKD=? and Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz order by ShiCaoKD,BiaoTi,KaoDian,KaoChang,ZuoHao", this.gradeCode);
            }
            // OLE DB binds '?' markers in the order the parameters are added. Clearing first drops
            // any parameters left over from an earlier query, so the prefix binds first and the
            // ShiCaoKD text second.
            this.cmd.Parameters.Clear();
            // A PreCode of "41" becomes "41%", so the LIKE condition matches every AllCode that
            // begins with 41.
            this.cmd.Parameters.AddWithValue("?", this.preCode + "%");
            this.cmd.Parameters.AddWithValue("?", this.cShiCaoKD.Text);
            // Fill adds to any rows already present, so without this Clear a second click would
            // pile the new rows onto the old ones.
            this.infoTable.Clear();
            this.da.Fill(this.infoTable);
            this.dataGridView1.DataSource = this.infoTable;
            this.dataGridView2.Visible = false;
            this.dataGridView1.Visible = true;
        }

        /// <summary>
        /// Must run before bConfirm_Click and button1_Click. It binds cApplyGrade to gradeTable and
        /// cShiCaoKD to ShiCaoKDTable for the current prefix.
        /// </summary>
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            this.preCode = this.MyMenu.PreCode;
            this.cmd.CommandText = "select distinct GradeCode,GradeName from Grade,Information where Grade.GradeCode=Information.BaoKaoJBCode and Information.AllCode like ? order by Grade.GradeCode";
            this.cmd.Parameters.Clear();
            this.cmd.Parameters.AddWithValue("?", this.preCode + "%");
            // Clearing keeps gradeTable's row order equal to the fresh query result, which the
            // SelectedIndex lookups rely on.
            this.gradeTable.Clear();
            this.da.Fill(this.gradeTable);
            // The two extra rows are added only when the prefix matches at least one grade. With
            // no match the combo stays empty, and the confirm handlers then return early.
            if (this.gradeTable.Rows.Count > 0)
            {
                // Appended after the real grades, so in the list "所有级别" (code 0) follows the
                // database grades and precedes "五至三级" (code 6).
                DataRow row = this.gradeTable.NewRow();
                row["GradeCode"] = 0;
                row["GradeName"] = "所有级别";
                this.gradeTable.Rows.Add(row);
                DataRow row2 = this.gradeTable.NewRow();
                row2["GradeCode"] = 6;
                row2["GradeName"] = "五至三级";
                this.gradeTable.Rows.Add(row2);
            }
            // Binding again on each click refreshes the list after gradeTable was cleared and
            // refilled.
            this.cApplyGrade.DataSource = this.gradeTable;
            this.cApplyGrade.DisplayMember = "GradeName";
            // Parameters are not cleared here, so the prefix parameter added above binds to this
            // query's single '?'.
            this.cmd.CommandText = "select distinct ShiCaoKD from Information where AllCode like ? order by ShiCaoKD";
            this.ShiCaoKDTable.Clear();
            this.da.Fill(this.ShiCaoKDTable);
            this.cShiCaoKD.DataSource = this.ShiCaoKDTable;
            this.cShiCaoKD.DisplayMember = "ShiCaoKD";
        }

        /// <summary>
        /// Counts the grouped pages into allYe and pageFirstRowIndex, then opens a preview of
        /// printDocument2. It does nothing when infoTable is empty.
        /// </summary>
        private void bPrintDFC_Click(object sender, EventArgs e)
        {
            if (this.infoTable.Rows.Count != 0)
            {
                // The counters are reset so that rendering starts with page 1 and row 0 whatever a
                // previous run left behind.
                this.Ye = 1;
                this.rowNum = 0;
                PrintPreviewControl control = new PrintPreviewControl();
                control.Document = this.printDocument2;
                control.Zoom = 0.1;
                control.Name = "PrintPreview";
                control.Location = new Point(0, 40);
                control.StartPage = 0;
                this.allYe = 0;
                string str = "";
                // num is the row index in infoTable. str, str2 and str3 hold the previous row's
                // Gzmc, KaoDian and KaoChang. onPage counts the rows on the current page.
                int num = 0;
                string str2 = "";
                string str3 = "";
                int onPage = 0;
                foreach (DataRow row in this.infoTable.Rows)
                {
                    // A new page starts whenever trade, KaoDian or room differs from the previous
                    // row, or after 30 rows. For example, rows in rooms 01, 01, 02 give allYe = 2,
                    // with pageFirstRowIndex[1] = 0 and pageFirstRowIndex[2] = 2.
                    if (((row["Gzmc"].ToString() != str) || (row["KaoDian"].ToString() != str2)) || (row["KaoChang"].ToString() != str3) || onPage == 30)
                    {
                        this.allYe++;
                        this.pageFirstRowIndex[this.allYe] = num;
                        str = row["Gzmc"].ToString();
                        str2 = row["KaoDian"].ToString();
                        str3 = row["KaoChang"].ToString();
                        onPage = 0;
                    }
                    onPage++;
                    num++;
                }
                // Limits the page range to 1..allYe. The PrintPage handler skips ahead to FromPage
                // and stops after ToPage.
                control.Document.PrinterSettings.MinimumPage = 1;
                control.Document.PrinterSettings.MaximumPage = this.allYe;
                control.Document.PrinterSettings.FromPage = 1;
                control.Document.PrinterSettings.ToPage = this.allYe;
                try
                {
                    PrintPreview preview = new PrintPreview();
                    control.Size = preview.PreferredSize;
                    control.AutoZoom = true;
                    preview.Controls.Add(control);
                    // This form and its owner are hidden while the modal preview is open.
                    base.Hide();
                    base.Owner.Hide();
                    preview.ShowDialog(this);
                }
                catch
                {
                    // If building or showing the preview throws, both forms are shown again and
                    // OnEndPrint is called on printDocument2's controller.
                    base.Show();
                    base.Owner.Show();
                    this.printDocument2.PrintController.OnEndPrint(this.printDocument2, new PrintEventArgs());
                }
            }
        }

        /// <summary>
        /// Opens a preview of printDocument1 with one page per infoTable row. It does nothing when
        /// dataGridView1 has no rows.
        /// </summary>
        private void bPrintZKZ_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.Rows.Count != 0)
            {
                this.Ye = 1;
                this.rowNum = 0;
                PrintPreviewControl control = new PrintPreviewControl();
                control.Document = this.printDocument1;
                control.Zoom = 0.1;
                control.Name = "PrintPreview";
                control.Location = new Point(0, 40);
                control.StartPage = 0;
                // Page n shows row n - 1. For example, 25 rows give pages 1 to 25, and page 25
                // prints row 24.
                this.allYe = this.infoTable.Rows.Count;
                control.Document.PrinterSettings.MinimumPage = 1;
                control.Document.PrinterSettings.MaximumPage = this.allYe;
                control.Document.PrinterSettings.FromPage = 1;
                control.Document.PrinterSettings.ToPage = this.allYe;
                try
                {
                    PrintPreview preview = new PrintPreview();
                    control.Size = preview.PreferredSize;
                    control.AutoZoom = true;
                    preview.Controls.Add(control);
                    base.Hide();
                    base.Owner.Hide();
                    preview.ShowDialog(this);
                }
                catch
                {
                    base.Show();
                    base.Owner.Show();
                    this.printDocument1.PrintController.OnEndPrint(this.printDocument1, new PrintEventArgs());
                }
            }
        }

        /// <summary>
        /// Shows dataGridView2 filled with Count(*) as RenShu, grouped by ShiCaoKD, ShiCaoSJ, Gzmc
        /// and GradeName for the selected grade.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.dataGridView2.Visible = true;
            this.dataGridView1.Visible = false;
            // An empty preCode turns the pattern into '%', which matches every AllCode regardless
            // of the workplace selection.
            this.preCode = "";
            if (this.cApplyGrade.SelectedIndex < 0)
                return;
            this.gradeCode = Convert.ToByte(this.gradeTable.Rows[this.cApplyGrade.SelectedIndex]["GradeCode"]);
            if (this.gradeCode == 6)
            {
                // The grade branches mirror bConfirm_Click: 6 gives BaoKaoJBCode in (1,2,3), 0
                // gives no grade filter, and any other value is matched exactly.
                this.cmd.CommandText = string.Format("select ShiCaoKD,ShiCaoSJ,Gzmc,GradeName,Count(*) as RenShu from Information,BelongFor,Grade,GongZhong where Information.AllCode like '{0}%' and BaoKaoJBCode in(1,2,3) and Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz group by ShiCaoKD,ShiCaoSJ,Gzmc,GradeName order by ShiCaoKD,ShiCaoSJ,Gzmc,GradeName", this.preCode, this.cShiCaoKD.Text);
            }
            else if (this.gradeCode == 0)
            {
                this.cmd.CommandText = string.Format("select ShiCaoKD,ShiCaoSJ,Gzmc,GradeName,Count(*) as RenShu from Information,BelongFor,Grade,GongZhong where Information.AllCode like '{0}%' and Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz group by ShiCaoKD,ShiCaoSJ,Gzmc,GradeName order by ShiCaoKD,ShiCaoSJ,Gzmc,GradeName", this.preCode, this.cShiCaoKD.Text);
            }
            else
            {
                this.cmd.CommandText = string.Format("select ShiCaoKD,ShiCaoSJ,Gzmc,GradeName,Count(*) as RenShu from Information,BelongFor,Grade,GongZhong where Information.AllCode like '{0}%' and BaoKaoJBCode={1} and Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz group by ShiCaoKD,ShiCaoSJ,Gzmc,GradeName order by ShiCaoKD,ShiCaoSJ,Gzmc,GradeName", this.preCode, this.gradeCode, this.cShiCaoKD.Text);
            }
            // This text has no '?' markers, so clearing removes parameters left over from an
            // earlier query.
            this.cmd.Parameters.Clear();
            // A new table on every click, so counts from an earlier click are never mixed in.
            DataTable dataTable = new DataTable();
            this.da.Fill(dataTable);
            this.dataGridView2.DataSource = dataTable;
        }

        /// <summary>
        /// A click on the header of column index 3 sets IsSelected to true on every row of
        /// WorktypePersonNum.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                foreach (DataRow row in this.WorktypePersonNum.Rows)
                {
                    row["IsSelected"] = true;
                }
            }
        }

        /// <summary>
        /// A double-click on the header of column index 3 sets IsSelected to false on every row of
        /// WorktypePersonNum.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                foreach (DataRow row in this.WorktypePersonNum.Rows)
                {
                    row["IsSelected"] = false;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their handlers, including Load and both PrintPage events.
        /// dataGridView1 and dataGridView2 share the rectangle at (0,118) with size 803 by 441, so
        /// the handlers choose which one appears by switching Visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.cShiCaoKD = new ComboBox();
            this.bBack = new Button();
            this.label2 = new Label();
            this.dataGridView1 = new DataGridView();
            this.panel2 = new Panel();
            this.bConfirm = new Button();
            this.label3 = new Label();
            this.cApplyGrade = new ComboBox();
            this.GetWorkplacePanel = new FlowLayoutPanel();
            this.bPrintZKZ = new Button();
            this.bPrintDFC = new Button();
            this.printDocument1 = new PrintDocument();
            this.printDocument2 = new PrintDocument();
            this.panel3 = new Panel();
            this.panel1 = new Panel();
            this.bConfirmWorkplace = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            this.dataGridView2 = new DataGridView();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.dataGridView2).BeginInit();
            base.SuspendLayout();
            this.cShiCaoKD.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cShiCaoKD.FormattingEnabled = true;
            this.cShiCaoKD.Location = new Point(294, 10);
            this.cShiCaoKD.MaxDropDownItems = 16;
            this.cShiCaoKD.Name = "cShiCaoKD";
            this.cShiCaoKD.Size = new Size(204, 24);
            this.cShiCaoKD.TabIndex = 58;
            this.bBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bBack.Location = new Point(711, 6);
            this.bBack.Name = "bBack";
            this.bBack.Size = new Size(78, 30);
            this.bBack.TabIndex = 57;
            this.bBack.Text = "返回";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Click += new EventHandler(this.bBack_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(184, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(104, 16);
            this.label2.TabIndex = 54;
            this.label2.Text = "实操考核地点";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(0, 118);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(803, 441);
            this.dataGridView1.TabIndex = 53;
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.dataGridView1.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.panel2.BackColor = Color.LemonChiffon;
            this.panel2.Controls.Add(this.bConfirm);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cApplyGrade);
            this.panel2.Controls.Add(this.cShiCaoKD);
            this.panel2.Location = new Point(123, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(680, 45);
            this.panel2.TabIndex = 52;
            this.bConfirm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bConfirm.Location = new Point(588, 9);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new Size(78, 30);
            this.bConfirm.TabIndex = 6;
            this.bConfirm.Text = "确定";
            this.bConfirm.UseVisualStyleBackColor = true;
            this.bConfirm.Click += new EventHandler(this.bConfirm_Click);
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "申报级别";
            this.cApplyGrade.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cApplyGrade.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cApplyGrade.FormattingEnabled = true;
            this.cApplyGrade.Location = new Point(85, 10);
            this.cApplyGrade.MaxDropDownItems = 16;
            this.cApplyGrade.Name = "cApplyGrade";
            this.cApplyGrade.Size = new Size(93, 24);
            this.cApplyGrade.TabIndex = 11;
            this.GetWorkplacePanel.BackColor = SystemColors.ButtonHighlight;
            this.GetWorkplacePanel.Location = new Point(0, 0);
            this.GetWorkplacePanel.Name = "GetWorkplacePanel";
            this.GetWorkplacePanel.Size = new Size(803, 31);
            this.GetWorkplacePanel.TabIndex = 51;
            this.bPrintZKZ.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bPrintZKZ.Location = new Point(521, 6);
            this.bPrintZKZ.Name = "bPrintZKZ";
            this.bPrintZKZ.Size = new Size(184, 30);
            this.bPrintZKZ.TabIndex = 60;
            this.bPrintZKZ.Text = "打印实操准考证";
            this.bPrintZKZ.UseVisualStyleBackColor = true;
            this.bPrintZKZ.Visible = false;
            this.bPrintZKZ.Click += new EventHandler(this.bPrintZKZ_Click);
            this.bPrintDFC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bPrintDFC.Location = new Point(12, 6);
            this.bPrintDFC.Name = "bPrintDFC";
            this.bPrintDFC.Size = new Size(143, 30);
            this.bPrintDFC.TabIndex = 61;
            this.bPrintDFC.Text = "打印实操登分册";
            this.bPrintDFC.UseVisualStyleBackColor = true;
            this.bPrintDFC.Click += new EventHandler(this.bPrintDFC_Click);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument2.PrintPage += new PrintPageEventHandler(this.printDocument2_PrintPage);
            this.panel3.BackColor = Color.PeachPuff;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.bPrintZKZ);
            this.panel3.Controls.Add(this.bBack);
            this.panel3.Controls.Add(this.bPrintDFC);
            this.panel3.Location = new Point(0, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(803, 42);
            this.panel3.TabIndex = 65;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.bConfirmWorkplace);
            this.panel1.Location = new Point(0, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(123, 45);
            this.panel1.TabIndex = 66;
            this.bConfirmWorkplace.Location = new Point(12, 6);
            this.bConfirmWorkplace.Name = "bConfirmWorkplace";
            this.bConfirmWorkplace.Size = new Size(93, 30);
            this.bConfirmWorkplace.TabIndex = 7;
            this.bConfirmWorkplace.Text = "选定单位";
            this.bConfirmWorkplace.UseVisualStyleBackColor = true;
            this.bConfirmWorkplace.Click += new EventHandler(this.bConfirmWorkplace_Click);
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.Location = new Point(161, 6);
            this.button1.Name = "button1";
            this.button1.Size = new Size(193, 30);
            this.button1.TabIndex = 62;
            this.button1.Text = "实操考点工种人数统计";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button2.Location = new Point(362, 6);
            this.button2.Name = "button2";
            this.button2.Size = new Size(78, 30);
            this.button2.TabIndex = 63;
            this.button2.Text = "打印";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new Point(0, 118);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new Size(803, 441);
            this.dataGridView2.TabIndex = 67;
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(801, 558);
            base.Controls.Add(this.dataGridView2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.GetWorkplacePanel);
            base.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.ImeMode = ImeMode.On;
            base.Margin = new Padding(4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "PrintShiCaoZKZ";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印实操登分册";
            base.Load += new EventHandler(this.PrintShiCaoZKZ_Load);
            ((ISupportInitialize) this.dataGridView1).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.dataGridView2).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Draws one row onto myRect in the caller's page units: a photo named after BianHao, then
        /// the workplace, KaoHao, ShenFenZH, XingMing, XingBie, age, Gzmc, GradeName, ShiCaoKD and
        /// ShiCaoSJ, each at a fixed offset.
        /// </summary>
        private void PrintOneMan(DataRow row, Graphics myGraphics, System.Drawing.Font itemFont, Rectangle myRect, StringFormat myStringFormat)
        {
            // The empty catch means a missing or unreadable photo file only leaves its area blank,
            // and the text fields are still drawn.
            try
            {
                string filename = string.Format(@"{0}{1}.JPG", this.mf.databasePath, row["BianHao"].ToString().Trim());
                System.Drawing.Image image = System.Drawing.Image.FromFile(filename);
                // DrawImage with three points maps the image's top-left, top-right and bottom-left
                // corners, which scales it to 25 units wide and 31 units high.
                Point point = new Point(myRect.X + 47, myRect.Y + 4);
                Point point2 = new Point((myRect.X + 47) + 25, myRect.Y + 4);
                Point point3 = new Point(myRect.X + 47, (myRect.Y + 4) + 31);
                Point[] destPoints = new Point[] { point, point2, point3 };
                myGraphics.DrawImage(image, destPoints);
                image.Dispose();
            }
            catch (Exception)
            {
            }
            // Rectangle is a struct passed by value, so these offsets and resizes never change the
            // caller's rectangle.
            myRect.Offset(0, -6);
            myRect.Width = 70;
            myRect.Height = 8;
            string str = "";
            // The first non-blank value among No4, No3 and No2 is used, falling back to No1. For
            // example, blank No4 with a filled No3 prints No3.
            if (row["No4"].ToString().Trim() != "")
            {
                str = row["No4"].ToString().Trim();
            }
            else if (row["No3"].ToString().Trim() != "")
            {
                str = row["No3"].ToString().Trim();
            }
            else if (row["No2"].ToString().Trim() != "")
            {
                str = row["No2"].ToString().Trim();
            }
            else
            {
                str = row["No1"].ToString().Trim();
            }
            myGraphics.DrawString(str, itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            // Starting from the caller's Y, the box moved to Y - 6 above, and this step brings
            // KaoHao to Y + 38. Each following step moves down by a further 6 to 21 units.
            myRect.Offset(24, 44);
            myRect.Width = 50;
            myRect.Height = 6;
            myGraphics.DrawString(row["KaoHao"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(0, 7);
            myGraphics.DrawString(row["ShenFenZH"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(-10, 8);
            myRect.Width = 17;
            myGraphics.DrawString(row["XingMing"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(28, 0);
            myRect.Width = 12;
            myGraphics.DrawString(row["XingBie"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            // The age is year minus the first four characters of ChuShengSJ, both converted to
            // integers. A value shorter than four characters makes Substring throw.
            string str2 = row["ChuShengSJ"].ToString().Trim().Substring(0, 4);
            int num = Convert.ToInt32(this.mf.year) - Convert.ToInt32(str2);
            myRect.Offset(23, 0);
            myRect.Width = 10;
            myGraphics.DrawString(num.ToString(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(-51, 7);
            myRect.Width = 61;
            myGraphics.DrawString(row["Gzmc"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(8, 7);
            myRect.Width = 20;
            myGraphics.DrawString(row["GradeName"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(0, 6);
            myRect.Width = 52;
            myGraphics.DrawString(row["ShiCaoKD"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(-16, 21);
            myRect.Width = 43;
            myGraphics.DrawString(row["ShiCaoSJ"].ToString().Trim(), itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
            myRect.Offset(42, 0);
            myRect.Width = 40;
            myGraphics.DrawString("岗位操作技能考核", itemFont, new SolidBrush(Color.Black), myRect, myStringFormat);
        }

        /// <summary>
        /// Requires the form to be shown with a MainForm owner, because mf comes from Owner and its
        /// conn is read at once.
        /// </summary>
        private void PrintShiCaoZKZ_Load(object sender, EventArgs e)
        {
            base.ImeMode = ImeMode.OnHalf;
            this.mf = base.Owner as MainForm;
            this.conn = this.mf.conn;
            // A Form must have TopLevel set to false before it can be added as a child control,
            // which is what lets MyMenu sit inside GetWorkplacePanel.
            this.MyMenu.TopLevel = false;
            this.GetWorkplacePanel.Controls.Add(this.MyMenu);
            this.MyMenu.conn = this.conn;
            this.MyMenu.Show();
            // Both handler queries and MyMenu share the one connection from mf. The adapter's Fill
            // opens and closes that connection itself when it is closed.
            this.cmd.Connection = this.conn;
            this.da.SelectCommand = this.cmd;
        }

        /// <summary>
        /// Prints one admission card per page. Page Ye shows row Ye - 1 of infoTable: title, photo,
        /// personal fields, exam details and the fixed notice lines.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument document = (PrintDocument) sender;
            // Moves to the first requested page. With FromPage 5, Ye becomes 5 and the page draws
            // row 4.
            while (this.Ye < document.PrinterSettings.FromPage)
            {
                this.Ye++;
            }
            // Past the requested range: this ends the run and resets the counters so a later
            // preview or print starts again at page 1.
            if (this.Ye > document.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                this.Ye = 1;
                this.rowNum = 0;
            }
            else
            {
                Graphics graphics = e.Graphics;
                // From here every coordinate is in millimetres.
                graphics.PageUnit = GraphicsUnit.Millimeter;
                FontFamily family = new FontFamily("仿宋_GB2312");
                FontFamily family2 = new FontFamily("黑体");
                System.Drawing.Font font = new System.Drawing.Font(family, 6f, FontStyle.Bold, GraphicsUnit.Millimeter);
                System.Drawing.Font font2 = new System.Drawing.Font(family2, 5f, FontStyle.Bold, GraphicsUnit.Millimeter);
                System.Drawing.Font font3 = new System.Drawing.Font(family, 4.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
                System.Drawing.Font font4 = new System.Drawing.Font(family, 4f, FontStyle.Regular, GraphicsUnit.Millimeter);
                // MarginBounds are in hundredths of an inch, and dividing by 10 yields a number
                // that is then used as millimetres. A default margin of 100 gives 10, so num3 and
                // num4 are 0 and the title box sits at (21,10).
                int num = e.MarginBounds.Left / 10;
                int num2 = e.MarginBounds.Top / 10;
                int num3 = num - 10;
                int num4 = num2 - 10;
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                this.rowNum = this.Ye - 1;
                // A page number beyond the row count draws nothing but still advances Ye.
                if (this.rowNum < this.infoTable.Rows.Count)
                {
                    Rectangle layoutRectangle = new Rectangle(num3 + 21, num4 + 10, 140, 10);
                    graphics.DrawString("河南省机关事业单位工勤技能岗位考试准考证", font, new SolidBrush(Color.Black), layoutRectangle, format);
                    try
                    {
                        // The photo file is databasePath + ShenFenZH + ".JPG". When it cannot be
                        // loaded, the catch leaves the area blank.
                        string filename = string.Format("{0}{1}.JPG", this.mf.databasePath, this.infoTable.Rows[this.rowNum]["ShenFenZH"].ToString().Trim());
                        System.Drawing.Image image = System.Drawing.Image.FromFile(filename);
                        // The three points place the photo 105 mm right of and 20 mm below the
                        // title box origin, scaled to 35 by 52 mm.
                        Point point = new Point(layoutRectangle.X + 105, layoutRectangle.Y + 20);
                        Point point2 = new Point((layoutRectangle.X + 105) + 35, layoutRectangle.Y + 20);
                        Point point3 = new Point(layoutRectangle.X + 105, (layoutRectangle.Y + 20) + 52);
                        Point[] destPoints = new Point[] { point, point2, point3 };
                        graphics.DrawImage(image, destPoints);
                        image.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                    // Field lines are left-aligned, while the title above was centred.
                    format.Alignment = StringAlignment.Near;
                    layoutRectangle.Offset(0, 20);
                    layoutRectangle.Width = 50;
                    layoutRectangle.Height = 6;
                    string str = "姓名：" + this.infoTable.Rows[this.rowNum]["XingMing"].ToString().Trim();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(50, 0);
                    layoutRectangle.Width = 25;
                    str = "性别：" + this.infoTable.Rows[this.rowNum]["XingBie"].ToString().Trim();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(25, 0);
                    layoutRectangle.Width = 25;
                    string str2 = this.infoTable.Rows[this.rowNum]["ChuShengSJ"].ToString().Trim().Substring(0, 4);
                    int num5 = Convert.ToInt32(this.mf.year) - Convert.ToInt32(str2);
                    str = "年龄：" + num5.ToString();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    // num6 is the line pitch: 7 mm for the field lines, later 6 mm for the notice
                    // lines.
                    int num6 = 7;
                    // After moving 50 + 25 to the right, -75 returns the box to the left column
                    // one line lower.
                    layoutRectangle.Offset(-75, num6);
                    layoutRectangle.Width = 100;
                    str = "准考证号：" + this.infoTable.Rows[this.rowNum]["KaoHao"].ToString().Trim();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "身份证号：" + this.infoTable.Rows[this.rowNum]["ShenFenZH"].ToString().Trim();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    string str3 = "";
                    if (this.infoTable.Rows[this.rowNum]["No4"].ToString().Trim() != "")
                    {
                        str3 = this.infoTable.Rows[this.rowNum]["No4"].ToString().Trim();
                    }
                    else if (this.infoTable.Rows[this.rowNum]["No3"].ToString().Trim() != "")
                    {
                        str3 = this.infoTable.Rows[this.rowNum]["No3"].ToString().Trim();
                    }
                    else if (this.infoTable.Rows[this.rowNum]["No2"].ToString().Trim() != "")
                    {
                        str3 = this.infoTable.Rows[this.rowNum]["No2"].ToString().Trim();
                    }
                    else
                    {
                        str3 = this.infoTable.Rows[this.rowNum]["No1"].ToString().Trim();
                    }
                    str = "工作单位：" + str3;
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "申报工种：" + this.infoTable.Rows[this.rowNum]["Gzmc"].ToString().Trim();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    layoutRectangle.Width = 50;
                    // The five known grade names get a bracketed suffix appended. Any other name
                    // is printed unchanged.
                    string str4 = this.infoTable.Rows[this.rowNum]["GradeName"].ToString().Trim();
                    string str5 = str4;
                    if (str5 != null)
                    {
                        if (str5 == "一级")
                        {
                            str4 = "一级(高级技师)";
                        }
                        else if (str5 == "二级")
                        {
                            str4 = "二级(技师)";
                        }
                        else if (str5 == "三级")
                        {
                            str4 = "三级(高级)";
                        }
                        else if (str5 == "四级")
                        {
                            str4 = "四级(中级)";
                        }
                        else if (str5 == "五级")
                        {
                            str4 = "五级(初级)";
                        }
                    }
                    str = "申报级别：" + str4;
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(50, 0);
                    layoutRectangle.Width = 25;
                    str = "考场：" + this.infoTable.Rows[this.rowNum]["KaoChang"].ToString().Trim();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(25, 0);
                    layoutRectangle.Width = 25;
                    str = "座号：" + this.infoTable.Rows[this.rowNum]["ZuoHao"].ToString().Trim();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    // Moves back 50 + 25 to the left column after the KaoChang and ZuoHao cells.
                    layoutRectangle.Offset(-75, num6);
                    layoutRectangle.Width = 100;
                    str = "考试地点：" + this.infoTable.Rows[this.rowNum]["ShiCaoKD"].ToString().Trim();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "考试时间：" + this.infoTable.Rows[this.rowNum]["ShiCaoSJ"].ToString().Trim();
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "考试科目：岗位操作技能";
                    graphics.DrawString(str, font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    // The notice heading is centred across the full 140 mm width, 20 mm below the
                    // last field line.
                    format.Alignment = StringAlignment.Center;
                    layoutRectangle.Offset(0, 20);
                    layoutRectangle.Width = 140;
                    str = "考生须知";
                    graphics.DrawString(str, font2, new SolidBrush(Color.Black), layoutRectangle, format);
                    format.Alignment = StringAlignment.Near;
                    // Notice lines are aligned to the top-left of their 6 mm steps.
                    format.LineAlignment = StringAlignment.Near;
                    layoutRectangle.Offset(0, 10);
                    layoutRectangle.Width = 140;
                    str = "\0\0\0\0１、考试开始前１５分钟应考人员凭准考证和身份证进入考场，两证缺";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    num6 = 6;
                    layoutRectangle.Offset(0, num6);
                    str = "一者不得入场；对号入座后将准考证和身份证放在桌子右上角，以备查对。";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "\0\0\0\0２、应试时，须携带蓝、黑色字迹钢笔（签字笔、圆珠笔）、２Ｂ铅";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "笔、卷笔刀、橡皮，不得使用修正液（带）。";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "\0\0\0\0３、考试开考３０分钟后，应考人员不得入场，开考后至考试结束前不";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "得交卷出场，考试结束后方可离开考场。";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "\0\0\0\0４、应考人员在答卷前必须在规定的位置，准确涂写姓名、准考证号、";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "试卷编号、申报级别等信息，不得超过装订线，不得做任何标记。填写错误";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "的，必须报告监考人员，更改后，须请监考人员核对并签名，否则，成绩作";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "废。";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "\0\0\0\0５、考试期间，须严格遵守考场纪律，服从考场管理。";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "\0\0\0\0６、禁止携带任何书籍、资料、通讯工具和具有收录、储存、记忆功能";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "的电子工具进入考场。";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "\0\0\0\0７、考试结束信号发出后，考生应当立即停止答卷，将题本、答题纸和";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "答题卡反扣在自己座号的桌面上，经监考人员允许后方可离开考场。考生不";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "得将题本、答题纸、答题卡或草稿纸带出考场。";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "\0\0\0\0８、岗位操作技能考核时请按要求携带考核所需用品，并按规定参加考";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(0, num6);
                    str = "核。";
                    graphics.DrawString(str, font4, new SolidBrush(Color.Black), layoutRectangle, format);
                }
                // The counters are reset once the last page is reached, so a preview followed by a
                // real print renders from page 1 both times.
                this.Ye++;
                if (this.Ye <= document.PrinterSettings.ToPage)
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

        /// <summary>
        /// Prints one grouped table page. It starts at pageFirstRowIndex[Ye] and draws up to 30
        /// rows that share the first row's Gzmc, KaoDian and KaoChang, then adds the grid lines,
        /// signature lines and a page number.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument document = (PrintDocument) sender;
            // Skips forward to FromPage, just like printDocument1_PrintPage.
            while (this.Ye < document.PrinterSettings.FromPage)
            {
                this.Ye++;
            }
            if (this.Ye > document.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                this.Ye = 1;
                this.rowNum = 0;
            }
            else
            {
                // The starting row comes from the page table built in bPrintDFC_Click, so pages
                // can be rendered in any order the range allows.
                this.rowNum = this.pageFirstRowIndex[this.Ye];
                Graphics graphics = e.Graphics;
                FontFamily family = new FontFamily("Arial");
                FontFamily family2 = new FontFamily("黑体");
                System.Drawing.Font font = new System.Drawing.Font(family, 4f, FontStyle.Bold, GraphicsUnit.Millimeter);
                System.Drawing.Font font2 = new System.Drawing.Font(family2, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
                System.Drawing.Font font3 = new System.Drawing.Font(family, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
                // Margins are in hundredths of an inch and divided by 10 for millimetre use. The
                // table then starts 6 mm right of the left margin and 5 mm above the top margin.
                int num2 = e.MarginBounds.Left / 10;
                int num3 = e.MarginBounds.Top / 10;
                graphics.PageUnit = GraphicsUnit.Millimeter;
                Pen pen = new Pen(Color.Black, 0.1f);
                int num = num2 + 6;
                int num4 = num3 - 5;
                Rectangle layoutRectangle = new Rectangle(num, num4, 170, 6);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                string s = string.Format("{0}年河南省机关事业单位工勤技能岗位实操考核抽号登记和成绩汇总表", this.mf.year);
                graphics.DrawString(s, font, new SolidBrush(Color.Black), layoutRectangle, format);
                layoutRectangle.Height = 4;
                layoutRectangle.Offset(0, 8);
                format.Alignment = StringAlignment.Near;
                s = string.Format("考核单位:(盖章)", new object[0]);
                graphics.DrawString(s, font2, new SolidBrush(Color.Black), layoutRectangle, format);
                format.Alignment = StringAlignment.Far;
                s = string.Format("考核地点:{0}", this.cShiCaoKD.Text.Trim());
                graphics.DrawString(s, font2, new SolidBrush(Color.Black), layoutRectangle, format);
                format.Alignment = StringAlignment.Center;
                // num4 is now the top border of the table, 12 mm below the title line.
                num4 += 12;
                graphics.DrawLine(pen, num, num4, num + 170, num4);
                // num6 counts the rows on this page starting at 1, and num7 is the row height of 8
                // mm.
                int num6 = 1;
                int num7 = 8;
                layoutRectangle.Height = 10;
                layoutRectangle.Offset(0, 6);
                layoutRectangle.Width = 10;
                // The first column's heading depends on the GradeName of the page's first row:
                // "抽号" for "二级", "序号" otherwise.
                if (this.infoTable.Rows[this.rowNum]["GradeName"].ToString() == "二级")
                {
                    graphics.DrawString("抽号", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                }
                else
                {
                    graphics.DrawString("序号", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                }
                // The column widths are 10, 35, 15, 5, 30, 15, 30, 15 and 15, which add up to the
                // 170 mm table width.
                layoutRectangle.Offset(10, 0);
                layoutRectangle.Width = 35;
                graphics.DrawString("准考证号", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                layoutRectangle.Offset(35, 0);
                layoutRectangle.Width = 15;
                graphics.DrawString("姓名", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                layoutRectangle.Offset(15, 0);
                layoutRectangle.Width = 5;
                graphics.DrawString("性别", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                layoutRectangle.Offset(5, 0);
                layoutRectangle.Width = 30;
                graphics.DrawString("申报工种", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                layoutRectangle.Offset(30, 0);
                layoutRectangle.Width = 15;
                graphics.DrawString("申报级别", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                layoutRectangle.Offset(15, 0);
                layoutRectangle.Width = 30;
                graphics.DrawString("工作单位", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                layoutRectangle.Offset(30, 0);
                layoutRectangle.Width = 15;
                graphics.DrawString("分数", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                layoutRectangle.Offset(15, 0);
                graphics.DrawString("备注", font2, new SolidBrush(Color.Black), layoutRectangle, format);
                graphics.DrawLine(pen, num, num4 + 12, num + 170, num4 + 12);
                // Returns to the left edge: the offsets 10 + 35 + 15 + 5 + 30 + 15 + 30 + 15 add
                // up to 155.
                layoutRectangle.Offset(-155, 10);
                string str = this.infoTable.Rows[this.rowNum]["Gzmc"].ToString().Trim();
                string str2 = this.infoTable.Rows[this.rowNum]["KaoDian"].ToString().Trim();
                string str3 = this.infoTable.Rows[this.rowNum]["KaoChang"].ToString().Trim();
                layoutRectangle.Height = num7;
                // The loop stops after 30 rows, at the end of infoTable, or when Gzmc, KaoDian or
                // KaoChang changes from the page's first row. These are the same three columns and
                // row limit used to count pages.
                while (((num6 < 31) && (this.rowNum < this.infoTable.Rows.Count)) && (((this.infoTable.Rows[this.rowNum]["Gzmc"].ToString().Trim() == str) && (this.infoTable.Rows[this.rowNum]["KaoDian"].ToString().Trim() == str2)) && (this.infoTable.Rows[this.rowNum]["KaoChang"].ToString().Trim() == str3)))
                {
                    layoutRectangle.Width = 10;
                    format.Alignment = StringAlignment.Center;
                    // For "二级" rows the number cell is left blank, which matches the "抽号" heading.
                    if (this.infoTable.Rows[this.rowNum]["GradeName"].ToString() != "二级")
                    {
                        graphics.DrawString(num6.ToString(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    }
                    layoutRectangle.Offset(10, 0);
                    layoutRectangle.Width = 35;
                    graphics.DrawString(this.infoTable.Rows[this.rowNum]["KaoHao"].ToString().Trim(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(35, 0);
                    layoutRectangle.Width = 15;
                    graphics.DrawString(this.infoTable.Rows[this.rowNum]["XingMing"].ToString().Trim(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(15, 0);
                    layoutRectangle.Width = 5;
                    graphics.DrawString(this.infoTable.Rows[this.rowNum]["XingBie"].ToString().Trim(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(5, 0);
                    layoutRectangle.Width = 30;
                    graphics.DrawString(this.infoTable.Rows[this.rowNum]["Gzmc"].ToString().Trim(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(30, 0);
                    layoutRectangle.Width = 15;
                    graphics.DrawString(this.infoTable.Rows[this.rowNum]["GradeName"].ToString().Trim(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    layoutRectangle.Offset(15, 0);
                    layoutRectangle.Width = 30;
                    // The workplace cell shows the first non-blank of No4, No3 and No2, falling
                    // back to No1.
                    if (this.infoTable.Rows[this.rowNum]["No4"].ToString().Trim() != "")
                    {
                        graphics.DrawString(this.infoTable.Rows[this.rowNum]["No4"].ToString().Trim(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    }
                    else if (this.infoTable.Rows[this.rowNum]["No3"].ToString().Trim() != "")
                    {
                        graphics.DrawString(this.infoTable.Rows[this.rowNum]["No3"].ToString().Trim(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    }
                    else if (this.infoTable.Rows[this.rowNum]["No2"].ToString().Trim() != "")
                    {
                        graphics.DrawString(this.infoTable.Rows[this.rowNum]["No2"].ToString().Trim(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    }
                    else
                    {
                        graphics.DrawString(this.infoTable.Rows[this.rowNum]["No1"].ToString().Trim(), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                    }
                    // Each row's bottom line is at num4 + 12 + num6 * 8. For example, the third
                    // row's line is at num4 + 36.
                    graphics.DrawLine(pen, num, num4 + 12 + (num6 * num7), num + 170, num4 + 12 + (num6 * num7));
                    // Moves back across the six text columns already drawn (10 + 35 + 15 + 5 + 30
                    // + 15 = 110) and down one row.
                    layoutRectangle.Offset(-110, num7);
                    this.rowNum++;
                    num6++;
                }
                // The loop leaves num6 one past the last row drawn. For example, 30 rows end with
                // num6 at 31, which becomes 30 here.
                num6--;
                // The vertical lines sit at the column edges 0, 10, 45, 60, 65, 95, 110, 140, 155
                // and 170 and run from the top border to the last row line.
                graphics.DrawLine(pen, num, num4, num, num4 + 12 + (num6 * num7));
                graphics.DrawLine(pen, num + 10, num4, num + 10, num4 + 12 + (num6 * num7));
                graphics.DrawLine(pen, num + 45, num4, num + 45, num4 + 12 + (num6 * num7));
                graphics.DrawLine(pen, num + 60, num4, num + 60, num4 + 12 + (num6 * num7));
                graphics.DrawLine(pen, num + 65, num4, num + 65, num4 + 12 + (num6 * num7));
                graphics.DrawLine(pen, num + 95, num4, num + 95, num4 + 12 + (num6 * num7));
                graphics.DrawLine(pen, num + 110, num4, num + 110, num4 + 12 + (num6 * num7));
                graphics.DrawLine(pen, num + 140, num4, num + 140, num4 + 12 + (num6 * num7));
                graphics.DrawLine(pen, num + 155, num4, num + 155, num4 + 12 + (num6 * num7));
                graphics.DrawLine(pen, num + 170, num4, num + 170, num4 + 12 + (num6 * num7));
                format.Alignment = StringAlignment.Near;
                layoutRectangle.Width = 170;
                layoutRectangle.Height = 5;
                // Skips the unused row slots so the footer always sits where a full 30-row page
                // would put it. For example, 12 rows add 18 * 8 + 2 = 146 mm.
                layoutRectangle.Offset(0, ((30 - num6) * num7) + 2);
                graphics.DrawString("抽号登记", font3, new SolidBrush(Color.Black), layoutRectangle, format);
                layoutRectangle.Offset(0, 5);
                graphics.DrawString("工作人员签名:__________", font3, new SolidBrush(Color.Black), layoutRectangle, format);
                format.Alignment = StringAlignment.Center;
                graphics.DrawString("考官签名:__________", font3, new SolidBrush(Color.Black), layoutRectangle, format);
                format.Alignment = StringAlignment.Far;
                graphics.DrawString("记分员签名:__________", font3, new SolidBrush(Color.Black), layoutRectangle, format);
                format.Alignment = StringAlignment.Center;
                layoutRectangle.Width = 170;
                layoutRectangle.Height = 6;
                layoutRectangle.Offset(0, 6);
                // The page label uses Ye and the allYe total counted in bPrintDFC_Click.
                graphics.DrawString(string.Format("第{0}页，共{1}页", this.Ye, this.allYe), font3, new SolidBrush(Color.Black), layoutRectangle, format);
                format.Alignment = StringAlignment.Far;
                graphics.DrawString("     年    月    日", font3, new SolidBrush(Color.Black), layoutRectangle, format);
                // Ends the run after ToPage and resets the counters so that the next rendering
                // starts from page 1.
                this.Ye++;
                if (this.Ye <= document.PrinterSettings.ToPage)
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
}
