/*
 * Shows a filtered list of examinees from an OLE DB database and prints it as a paginated roster
 * 270 mm wide. On load the form takes its owner's connection, embeds the workplace picker and
 * binds three DataTables to the two combo boxes and the grid. bConfirmWorkplace_Click refills the
 * grade and work-type lists for the chosen workplace prefix, and bConfirm_Click refills the grid
 * from those choices. The radio buttons filter the grid to passed or failed people. bPrint_Click
 * splits the visible rows into pages in the page array, and printDocument1_PrintPage draws one
 * page per call, moving Ye through that array.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008 {
	public partial class PrintHeGe : Form {
		/// <summary>
		/// One command and one adapter serve every query. Load makes cmd the adapter's
		/// SelectCommand, so each handler only changes CommandText and Parameters before calling
		/// Fill.
		/// </summary>
		private OleDbCommand cmd = new OleDbCommand();
		private OleDbDataAdapter da = new OleDbDataAdapter();
		/// <summary>
		/// Embedded workplace picker. Its PreCode is read when 选定单位 is pressed and becomes the
		/// prefix for the AllCode LIKE filters.
		/// </summary>
		private GetInfoWorkplace MyMenu = new GetInfoWorkplace();

		public PrintHeGe() { InitializeComponent(); }
		private MainForm mf;
		private DataTable gradeTable = new DataTable();
		private DataTable worktypeTable = new DataTable();
		private DataTable infoTable = new DataTable();
		private OleDbConnection conn;
		/// <summary>
		/// Workplace code prefix from MyMenu. It stays null until bConfirmWorkplace_Click runs, and
		/// bConfirm_Click appends "%" to it.
		/// </summary>
		private String preCode;

		private void PrintHeGe_Load(object sender, EventArgs e) {
			// The owner must be a MainForm. Its connection is shared here, and its year field is
			// used later in the printed title.
			mf = Owner as MainForm;
			conn = mf.conn;
			MyMenu.TopLevel = false;
			GetWorkplacePanel.Controls.Add(MyMenu);
			MyMenu.conn = conn;
			MyMenu.Show();

			cmd.Connection = conn;
			da.SelectCommand = cmd;
			// Fills gradeTable with the Grade columns through a GradeCode=-1 filter so the combo
			// box can bind to GradeName. Later handlers clear and refill this same table, so the
			// binding stays in place.
			cmd.CommandText = "select * from Grade where GradeCode=-1";
			da.Fill(gradeTable);
			cApplyGrade.DataSource = gradeTable;
			cApplyGrade.DisplayMember = "GradeName";

			// Same pattern for work types: the bound table gets its Xgz/Gzmc columns now and its
			// rows after a workplace is chosen.
			cmd.CommandText = "Select * from GongZhong where Xgz=''";
			da.Fill(worktypeTable);
			cApplyWorktype.DataSource = worktypeTable;
			cApplyWorktype.DisplayMember = "Gzmc";

			// Gives infoTable the full column set the grid and printing code index by name.
			// GongZhong is joined twice, as n for the current-job work type and a for the applied
			// one.
			cmd.CommandText = "select No1,No2,No3,No4,XingMing,XingBie,ChuShengSJ,GongZuoSJ,GongZuoNX,GongZuoNowNX,n.Gzmc,a.Gzmc,GradeName,WenHuaCD,ShenFenZH,HeGe,ZhengShuHao,JiChu,ZhuanYe,ShiCao,HeJi from BelongFor,Information,Grade,GongZhong n,GongZhong a where BelongFor.AllCode=Information.AllCode and BaoKaoJBCode=GradeCode and ZhengShuGZCode=n.Xgz and BaoKaoGZCode=a.Xgz and BianHao=''";
			da.Fill(infoTable);
			dataGridView1.DataSource = infoTable;
			dataGridView1.Columns["No1"].HeaderText = "省辖市";
			dataGridView1.Columns["No2"].HeaderText = "县区";
			dataGridView1.Columns["No3"].HeaderText = "主管部门";
			dataGridView1.Columns["No4"].HeaderText = "所属单位";
			dataGridView1.Columns["XingMing"].HeaderText = "姓名";
			dataGridView1.Columns["XingBie"].HeaderText = "性别";
			dataGridView1.Columns["ChuShengSJ"].HeaderText = "出生日期";
			dataGridView1.Columns["GongZuoSJ"].HeaderText = "工作时间";
			dataGridView1.Columns["GongZuoNX"].HeaderText = "工作年限";
			dataGridView1.Columns["GongZuoNowNX"].HeaderText = "现岗位工作年限";
			// These lookups depend on the provider naming the two Gzmc result columns n.Gzmc and
			// a.Gzmc. The print routine reads a.Gzmc by that same name.
			dataGridView1.Columns["n.Gzmc"].HeaderText = "现岗位工种";
			dataGridView1.Columns["a.Gzmc"].HeaderText = "申报工种";
			dataGridView1.Columns["GradeName"].HeaderText = "申报级别";
			dataGridView1.Columns["WenHuaCD"].HeaderText = "文化程度";
			dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
			dataGridView1.Columns["HeGe"].HeaderText = "结果";
			dataGridView1.Columns["ZhengShuHao"].HeaderText = "证书号";

			// Checking the radio button raises rHeGe_CheckedChanged, which sets the 合格 row filter
			// on infoTable before anything has been loaded into it.
			rHeGe.Checked = true;
		}

		/// <summary>
		/// Rebuilds both selection lists from Information rows whose AllCode starts with the picked
		/// prefix. For example, prefix "41" becomes the LIKE pattern "41%".
		/// </summary>
		private void bConfirmWorkplace_Click(object sender, EventArgs e) {
			preCode = MyMenu.PreCode;
			cmd.CommandText = "select distinct GradeCode,GradeName from Information,Grade where BaoKaoJBCode=GradeCode and AllCode like ? order by GradeCode";
			cmd.Parameters.Clear();
			// OLE DB binds "?" placeholders by position. The work-type query below has a single
			// "?", so it reuses this parameter without clearing.
			cmd.Parameters.AddWithValue("@AllCode", preCode + "%");
			gradeTable.Clear();
			da.Fill(gradeTable);
			// Adds two pseudo-grades after the real ones. bConfirm_Click recognises them by their
			// display text, not by the codes 6 and 7.
			DataRow dr = gradeTable.NewRow();
			dr["GradeCode"] = 6;
			dr["GradeName"] = "等级";
			gradeTable.Rows.Add(dr);
			DataRow dr2 = gradeTable.NewRow();
			dr2["GradeCode"] = 7;
			dr2["GradeName"] = "所有级别";
			gradeTable.Rows.Add(dr2);

			cmd.CommandText = "select distinct Xgz,Gzmc from Information,GongZhong where BaoKaoGZCode=Xgz and AllCode like ? order by Gzmc";
			worktypeTable.Clear();
			da.Fill(worktypeTable);
			// Empty Xgz stands for every work type: in bConfirm_Click, "" plus "%" gives a pattern
			// that matches any code.
			DataRow dr3 = worktypeTable.NewRow();
			dr3["Xgz"] = "";
			dr3["Gzmc"] = "所有工种";
			worktypeTable.Rows.Add(dr3);
		}

		/// <summary>
		/// Rebuilds infoTable from the current workplace prefix, grade choice and work-type choice.
		/// The radio-button row filter still applies to the refilled table.
		/// </summary>
		private void bConfirm_Click(object sender, EventArgs e) {
			// Returns with no effect until both lists have a selection, which first requires
			// bConfirmWorkplace_Click to fill them.
			if (cApplyGrade.SelectedIndex < 0 || cApplyWorktype.SelectedIndex < 0) return;
			cmd.CommandText = "select No1,No2,No3,No4,XingMing,XingBie,ChuShengSJ,GongZuoSJ,GongZuoNX,GongZuoNowNX,n.Gzmc,a.Gzmc,GradeName,WenHuaCD,ShenFenZH,HeGe,ZhengShuHao,JiChu,ZhuanYe,ShiCao,HeJi from BelongFor,Information i,Grade,GongZhong n,GongZhong a where BelongFor.AllCode=i.AllCode and BaoKaoJBCode=GradeCode and ZhengShuGZCode=n.Xgz and BaoKaoGZCode=a.Xgz and i.AllCode like ?";
			cmd.Parameters.Clear();
			cmd.Parameters.AddWithValue("@AllCode", preCode + "%");
			if (cApplyGrade.Text == "等级")
			{
				// "等级" expands to grade codes 1 to 3, and "所有级别" expands to 1 to 5.
				cmd.CommandText += " and BaoKaoJBCode in (1,2,3)";
			} else if (cApplyGrade.Text == "所有级别")
			{
				cmd.CommandText+=" and BaoKaoJBCode in (1,2,3,4,5)";
			} else
			{
				// SelectedIndex is used as a row index into gradeTable. This works because the
				// combo box is bound to that table in its row order.
				cmd.CommandText += String.Format(" and BaoKaoJBCode={0}", Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]));
			}
			// The second "?" in the statement, so its parameter must be added after @AllCode.
			cmd.CommandText += " and a.Xgz like ?";
			cmd.Parameters.AddWithValue("@Xgz", worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString() + "%");
			// Sorting by AllCode first keeps each workplace's rows contiguous. bPrint_Click relies
			// on this when it starts a new page at each change of the grouping columns.
			cmd.CommandText += " order by i.AllCode,a.Gzmc,GradeCode,XingMing";
			infoTable.Clear();
			da.Fill(infoTable);
			// Mono's grid does not complete a binding when the bound table is refilled, so the count is set here.
			tPersonNum.Text = String.Format("共{0}人", dataGridView1.Rows.Count);
		}



		/// <summary>
		/// Only rHeGe is wired, but selecting rBuHeGe unchecks rHeGe, so this one handler covers
		/// both choices.
		/// </summary>
		private void rHeGe_CheckedChanged(object sender, EventArgs e) {
			if (rHeGe.Checked)
				infoTable.DefaultView.RowFilter = "HeGe='合格'";
			else infoTable.DefaultView.RowFilter = "HeGe<>'合格'";
			// The grid shows infoTable's default view, so its row count reflects the filter that
			// was just set.
			tPersonNum.Text = String.Format("共{0}人", dataGridView1.Rows.Count);
		}

		private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
			tPersonNum.Text = String.Format("共{0}人", dataGridView1.Rows.Count);
		}

		private void bBack_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// One printed page: beginRow is the grid row index where the page starts, and rowNum is
		/// how many rows it holds.
		/// </summary>
		private struct PAGE {
			public int beginRow;
			public int rowNum;
		}

		/// <summary>
		/// Builds the page table and then opens the preview. Page numbers start at 1, so page[0] is
		/// never used.
		/// </summary>
		private void bPrint_Click(object sender, EventArgs e) {
			// Returns on an empty grid, because the code below reads Rows[0] to seed the group
			// values.
			if (dataGridView1.Rows.Count == 0) return;
			Ye = 1;
			rowNum = 0;
			PrintPreviewControl p = new PrintPreviewControl();
			p.Document = printDocument1;
			p.Zoom = 0.1;
			p.Name = "PrintPreview";
			p.Location = new Point(0, 40);
			p.StartPage = 0;

			allYe = 1;
			page[allYe].beginRow = 0;
			String p1 = dataGridView1.Rows[0].Cells["No1"].Value.ToString().Trim();
			String p2 = dataGridView1.Rows[0].Cells["No2"].Value.ToString().Trim();
			String p3 = dataGridView1.Rows[0].Cells["No3"].Value.ToString().Trim();
			String p4 = dataGridView1.Rows[0].Cells["No4"].Value.ToString().Trim();
			int PageNum = 0;
			bool is_next;
			// A row stays on the current page while it matches the current group's columns up to
			// the level chosen in comboBox1, and the page holds at most 20 rows. Any other
			// comboBox1 text, including no selection, compares nothing and gives plain 20-row
			// pages.
			for (int i = 0; i < dataGridView1.Rows.Count; i++)
			{
				if (comboBox1.Text == "省辖市")
				{
					is_next = (dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim() == p1);
				} else if (comboBox1.Text == "县（区）") {
					is_next = (dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim() == p1) && (dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim() == p2);
				} else if (comboBox1.Text == "主管部门") {
					is_next = (dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim() == p1) && (dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim() == p2)
						&& (dataGridView1.Rows[i].Cells["No3"].Value.ToString().Trim() == p3);
				} else if (comboBox1.Text == "所属单位") {
					is_next = (dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim() == p1) && (dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim() == p2)
						&& (dataGridView1.Rows[i].Cells["No3"].Value.ToString().Trim() == p3) && (dataGridView1.Rows[i].Cells["No4"].Value.ToString().Trim() == p4);
				} else {
					is_next = true;
				}
				if (is_next) {
					PageNum++;
					if (PageNum > 20) {
						allYe++;
						PageNum = 1;
						page[allYe].beginRow = i;
						page[allYe - 1].rowNum = 20;
					}
				} else {
					// A group change closes the current page with its running count and starts a
					// new page at row i. The new row's values become the group to compare against.
					allYe++;
					page[allYe-1].rowNum=PageNum;
					PageNum = 1;
					page[allYe].beginRow = i;
					p1 = dataGridView1.Rows[i].Cells["No1"].Value.ToString().Trim();
					p2 = dataGridView1.Rows[i].Cells["No2"].Value.ToString().Trim();
					p3 = dataGridView1.Rows[i].Cells["No3"].Value.ToString().Trim();
					p4 = dataGridView1.Rows[i].Cells["No4"].Value.ToString().Trim();
				}
			}
			// The last page's count is only set here, after the loop.
			page[allYe].rowNum = PageNum;
			rowNum = 0;

			// Limits the printer page range to 1..allYe so printing a range maps directly onto
			// page indexes.
			p.Document.PrinterSettings.MinimumPage = 1;
			p.Document.PrinterSettings.MaximumPage = allYe;
			p.Document.PrinterSettings.FromPage = 1;
			p.Document.PrinterSettings.ToPage = allYe;

			try {
				PrintPreview xylPrintPreviewDlg = new PrintPreview();
				p.Size = xylPrintPreviewDlg.PreferredSize;
				p.AutoZoom = true;
				xylPrintPreviewDlg.Controls.Add(p);
				this.Hide();
				Owner.Hide();
				xylPrintPreviewDlg.ShowDialog(this);
			} catch {
				Show();
				Owner.Show();
				printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
			}
		}

		/// <summary>
		/// Ye is the next page to draw, rowNum is the grid row being drawn, and allYe is the total
		/// page count set by bPrint_Click.
		/// </summary>
		int Ye,rowNum,allYe;
		private PAGE[] page=new PAGE[1000];

		/// <summary>
		/// Draws page Ye and advances to the next one. When the run finishes, Ye and rowNum reset
		/// so a later preview or print starts from page 1.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			System.Drawing.Printing.PrintDocument the_document = (System.Drawing.Printing.PrintDocument)sender;
			while (Ye < the_document.PrinterSettings.FromPage) Ye++;
			// Past the requested range: ends the run and resets the counters without drawing.
			if (Ye > the_document.PrinterSettings.ToPage) { e.HasMorePages = false; Ye = 1; rowNum = 0; return; }

			Graphics graphics = e.Graphics;
			FontFamily fontfamily = new FontFamily("Arial");
			FontFamily fontfamily1 = new FontFamily("黑体");
			System.Drawing.Font Head = new Font(fontfamily, 5, FontStyle.Bold, GraphicsUnit.Millimeter);
			System.Drawing.Font Head1 = new Font(fontfamily1, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
			System.Drawing.Font fData = new Font(fontfamily, 3.4f, FontStyle.Regular, GraphicsUnit.Millimeter);

			System.Drawing.Rectangle r = e.MarginBounds;
			// MarginBounds is in hundredths of an inch, and dividing by 10 gives an approximate
			// millimetre value for the Millimeter page unit. For example, a 100 (one inch) margin
			// becomes 10 mm.
			int leftMargin = r.Left / 10;//页边距设置
			int topMargin = e.MarginBounds.Top / 10;
			graphics.PageUnit = GraphicsUnit.Millimeter;

			Pen pen = new Pen(Color.Black, 0.1f);

			// Jumps straight to the page's first grid row, so a printed range that starts
			// mid-document needs no earlier pages to be drawn.
			rowNum = page[Ye].beginRow;
			int x = leftMargin;
			int y = topMargin;
			System.Drawing.Rectangle rec = new Rectangle(x, y, 270, 6);
			System.Drawing.StringFormat sf = new StringFormat();
			sf.Alignment = System.Drawing.StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			if (rHeGe.Checked) {
				// Title line across the full 270 mm width. The text depends on which list is being
				// printed.
				graphics.DrawString(String.Format("河南省{0}年机关事业单位工勤技能岗位等级考核合格人员名册表",mf.year), Head, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			} else {
				graphics.DrawString(string.Format("河南省{0}年机关事业单位工勤技能岗位等级考核不合格人员名册表", mf.year), Head, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			}
			rec.Height = 4;
			rec.Offset(0, 6);
			sf.Alignment = StringAlignment.Near;
			// The sub-heading names the group this page belongs to, taken from its first row. Page
			// breaks fall at group changes, so every row on the page shares that value.
			if (comboBox1.Text == "省辖市") {
				graphics.DrawString(String.Format("{0}", dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim()), Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			} else if (comboBox1.Text == "县（区）") {
				graphics.DrawString(String.Format("{0}", dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim()), Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			} else if (comboBox1.Text == "主管部门") {
				graphics.DrawString(String.Format("{0}", dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim()), Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			} else if (comboBox1.Text == "所属单位") {
				graphics.DrawString(String.Format("{0}", dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim()), Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			}
			sf.Alignment = StringAlignment.Far;
			// Drawn in the same rectangle as the sub-heading, but right-aligned.
			graphics.DrawString(String.Format(String.Format("打印日期:{0}",DateTime.Now)), Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			sf.Alignment = StringAlignment.Center;

			y = y + 10;//表头上边的横线
			graphics.DrawLine(pen, x, y, x + 270, y);
			int i = 1;
			int h = 8;//页面行高
			rec.Height = 10;
			rec.Offset(0, 5);

			//序号
			rec.Width = 15;
			graphics.DrawString("序号", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//姓名
			rec.Offset(15, 0);
			rec.Width = 20;
			graphics.DrawString("姓名", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//性别
			rec.Offset(20, 0);
			rec.Width = 10;
			graphics.DrawString("性别", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//身份证
			rec.Offset(10, 0);
			rec.Width = 40;
			graphics.DrawString("身份证号", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//出生日期
			rec.Offset(40, 0);
			rec.Width = 24;
			graphics.DrawString("出生年月", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//文化程度
			rec.Offset(24, 0);
			rec.Width = 16;
			graphics.DrawString("文化程度", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//参加工作时间
			rec.Offset(16, 0);
			rec.Width = 25;
			graphics.DrawString("参加工作时间", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//申请工种
			rec.Offset(25, 0);
			rec.Width = 40;
			graphics.DrawString("申报工种", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//申请等级
			rec.Offset(40, 0);
			rec.Width = 15;
			graphics.DrawString("申报技术等级", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//证书编号
			rec.Offset(15, 0);
			rec.Width = 25;
			graphics.DrawString("证书编号", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//所属单位
			rec.Offset(25, 0);
			rec.Width = 40;
			graphics.DrawString("所属单位", Head1, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			//表头下边横线
			graphics.DrawLine(pen, x, y + h + 2, x + 270, y + h + 2);

			// Header drawing has moved rec 230 mm right to the last column. This offset brings it
			// back to the left edge and down to the first data row.
			rec.Offset(-230, 10);

			// Draws at most 20 rows and stops at the page's end, so i counts the rows drawn plus
			// one.
			while (i < 21 && rowNum < (page[Ye].beginRow + page[Ye].rowNum)) {
				rec.Height = h;

				rec.Width = 15;
				// The serial number is the grid row index plus one, so numbering continues across
				// pages.
				graphics.DrawString((rowNum + 1).ToString(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);//序号
				rec.Offset(15, 0);//姓名
				rec.Width = 20;
				graphics.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				rec.Offset(20, 0);//性别
				rec.Width = 10;
				graphics.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				rec.Offset(10, 0);//身份证号
				rec.Width = 40;
				graphics.DrawString(dataGridView1.Rows[rowNum].Cells["ShenFenZH"].Value.ToString().Trim(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				rec.Offset(40, 0);//出生日期
				rec.Width = 24;
				graphics.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				rec.Offset(24, 0);//文化程度
				rec.Width = 16;
				graphics.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				rec.Offset(16, 0);//参加工作时间
				rec.Width = 25;
				graphics.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				rec.Offset(25, 0);//申请工种
				rec.Width = 40;
				graphics.DrawString(dataGridView1.Rows[rowNum].Cells["a.Gzmc"].Value.ToString().Trim(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				rec.Offset(40, 0);//申请等级
				rec.Width = 15;
				graphics.DrawString(dataGridView1.Rows[rowNum].Cells["GradeName"].Value.ToString().Trim(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				rec.Offset(15, 0);//证书编号
				rec.Width = 25;
				if (rHeGe.Checked) {
					graphics.DrawString(dataGridView1.Rows[rowNum].Cells["ZhengShuHao"].Value.ToString().Trim(), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				} else {
					graphics.DrawString("——", fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
				}
				rec.Offset(25, 0);//所属单位
				rec.Width = 40;
				// Shows the most specific non-empty level, checking No4 first and then No3, No2
				// and No1.
				String sDepartment;
				if (dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim() != "") {
					sDepartment = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
				} else if (dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim() != "") {
					sDepartment = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
				} else if (dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim() != "") {
					sDepartment = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
				} else if (dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim() != "") {
					sDepartment = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
				} else {
					sDepartment = "";
				}
				graphics.DrawString(sDepartment, fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);

				graphics.DrawLine(pen, x, y + 10 + i * h, x + 270, y + 10 + i * h);

				rec.Offset(-230, h);
				rowNum++;
				i++;
			}
			// i now equals the number of rows drawn, so each vertical rule ends at the bottom line
			// of the last row.
			i--;
			graphics.DrawLine(pen, x, y, x, y + 10 + i * h);
			graphics.DrawLine(pen, x + 15, y, x + 15, y + 10 + i * h);
			graphics.DrawLine(pen, x + 35, y, x + 35, y + 10 + i * h);
			graphics.DrawLine(pen, x + 45, y, x + 45, y + 10 + i * h);
			graphics.DrawLine(pen, x + 85, y, x + 85, y + 10 + i * h);
			graphics.DrawLine(pen, x + 109, y, x + 109, y + 10 + i * h);
			graphics.DrawLine(pen, x + 125, y, x + 125, y + 10 + i * h);
			graphics.DrawLine(pen, x + 150, y, x + 150, y + 10 + i * h);
			graphics.DrawLine(pen, x + 190, y, x + 190, y + 10 + i * h);
			graphics.DrawLine(pen, x + 205, y, x + 205, y + 10 + i * h);
			graphics.DrawLine(pen, x + 230, y, x + 230, y + 10 + i * h);
			graphics.DrawLine(pen, x + 270, y, x + 270, y + 10 + i * h);

			rec.Width = 270;
			rec.Height = 10;
			// Moves down by the missing rows so the page label sits where a 21st row would start.
			// For example, with 5 rows the label moves 15 × 8 = 120 mm further down.
			rec.Offset(0, (20-i) * h);
			graphics.DrawString(string.Format("第{0}页，共{1}页",Ye,allYe), fData, (System.Drawing.Brush)(new SolidBrush(Color.Black)), rec, sf);
			Ye++;
			// Pages continue while Ye is within ToPage. After the last page the counters reset for
			// the next run.
			if (Ye <= the_document.PrinterSettings.ToPage) { e.HasMorePages = true; } else { e.HasMorePages = false; Ye = 1; rowNum = 0; }
		}
	}
}
