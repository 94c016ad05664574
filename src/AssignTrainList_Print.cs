/*
 * Filters applicant records from the owner's OLE DB connection by unit, declared grade and
 * declared work type, shows them in a grid, and prints or exports them to an Excel sheet grouped
 * either by training point or by work unit. The embedded GetInfoWorkplace picker supplies a unit
 * code prefix and name. bConfirmWorkplace_Click fills the grade and work-type lists, and
 * bConfirm_Click or bLookfor_Click then builds m_Condition, which the training-point print and
 * export reuse, so those steps must run first. Printing has two phases: a click handler scans
 * infoTable once to record where each page starts in page[], then a PrintPage handler draws pages
 * using the shared Ye, rowNum and allYe counters.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;

namespace gongkao2008
{
    public partial class AssignTrainList_Print : Form
    {
        /// <summary>
        /// Every query reuses this single command and adapter. Each handler sets CommandText
        /// immediately before Fill, so a query must be fully built before Fill is called.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Hosted inside GetWorkplacePanel as a unit picker. Its PreCode is read when a unit is
        /// confirmed, and its Workplace name is read while printing.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        DataTable gradeTable = new DataTable();
        DataTable worktypeTable = new DataTable();
        DataTable infoTable = new DataTable();
        DataTable trainPlaceTable = new DataTable();
        DataTable workPlaceTable = new DataTable();
        /// <summary>
        /// Captured in bConfirmWorkplace_Click. Its length selects which level of unit names fills
        /// cPrintWorkplace, and it is the leading part of the unit-print and unit-export filters.
        /// </summary>
        string preCode = "";//此单位的上级
        MainForm mf;
        OleDbConnection conn;
        /// <summary>
        /// Every value built for this field starts with a bare "AllCode" test, so callers can put
        /// "i." or "Information." directly in front of it when the joined tables both have an
        /// AllCode column.
        /// </summary>
        string m_Condition;//查询条件
        string m_workplaceCondition;
        /// <summary>
        /// Grade code chosen in bConfirm_Click. The values 6 and 7 are the synthetic list entries,
        /// and the unit print and export branch on it again.
        /// </summary>
        byte t_applyGradeCode;
        /// <summary>
        /// page[n] holds the infoTable row index where printed page n begins. Index 0 is never
        /// used, and page 1 always starts at row 0. Both print documents share this array.
        /// </summary>
        int[] page = new int[2000];
        /// <summary>
        /// Ye is the page counter: during the page scan it is the next free page slot, and during
        /// printing it is the page being drawn. rowNum is the current infoTable row, and allYe is
        /// the page total shown in each footer.
        /// </summary>
        int Ye,rowNum,allYe;
        public AssignTrainList_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the picker, the shared command and the combo bindings, then loads infoTable once
        /// so the grid can be given its column headers.
        /// </summary>
        private void AssignTrainList_Print_Load(object sender, EventArgs e)
        {
            // The owner must be a MainForm. Otherwise mf is null and reading its connection on the
            // next line throws.
            mf = Owner as MainForm;
            conn=mf.conn;
            // With TopLevel off, the picker form can be added as a child control of the panel
            // instead of opening as its own window.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            // The combos are bound once here. Later Clear and Fill calls on gradeTable and
            // worktypeTable refresh the lists without rebinding them.
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";
            
            // This first fill sets up infoTable's column set, which the header assignments below
            // look up by name.
            cmd.CommandText = string.Format("select BianHao,XingMing,XingBie,ShenFenZH,Gzmc,GradeName,PeiXunDian,No1,No2,No3,No4 from Information i,GongZhong,Grade,BelongFor b where BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.AllCode=b.AllCode and i.AllCode='' order by i.AllCode,XingMing");
            da.Fill(infoTable);
            // XuanZhong is added on the client. Later grid queries select "false as XuanZhong" so
            // that the column keeps receiving a value.
            DataColumn xuanzhong = new DataColumn("XuanZhong");
            xuanzhong.DataType = System.Type.GetType("System.Boolean");
            infoTable.Columns.Add(xuanzhong);
            // Binding generates one grid column per table column. Each named lookup below throws
            // if its column is missing.
            dataGridView1.DataSource = infoTable;
            dataGridView1.Columns["BianHao"].Visible = false;
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
            dataGridView1.Columns["Gzmc"].HeaderText = "申报工种";
            dataGridView1.Columns["GradeName"].HeaderText = "申报级别";
            dataGridView1.Columns["PeiXunDian"].HeaderText = "培训点";
            dataGridView1.Columns["No1"].HeaderText = "一";
            dataGridView1.Columns["No2"].HeaderText = "二";
            dataGridView1.Columns["No3"].HeaderText = "三";
            dataGridView1.Columns["No4"].HeaderText = "四";
            dataGridView1.Columns["XuanZhong"].HeaderText = "选中";
            
        }

        /// <summary>
        /// Rebuilds the grade and work-type lists from only the values actually declared by people
        /// in the unit currently chosen in the picker.
        /// </summary>
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            // Fill appends rows, so both tables are emptied first. Otherwise the choices for a
            // previously confirmed unit would remain.
            gradeTable.Clear();
            worktypeTable.Clear();
            preCode = MyMenu.PreCode;
            // For example, a PreCode of "41" gives "AllCode like '41%'", which matches that unit
            // and every unit whose code begins with 41. An empty PreCode matches every unit.
            m_workplaceCondition = string.Format("AllCode like '{0}%'", MyMenu.PreCode);
            cmd.CommandText = string.Format("select distinct GradeCode,GradeName from Grade,Information where GradeCode=BaoKaoJBCode and " + m_workplaceCondition + " order by Grade.GradeCode");
            da.Fill(gradeTable);

            // The synthetic rows are added only when at least one real grade exists. An empty unit
            // therefore leaves the list empty, and bConfirm_Click then does nothing.
            if (gradeTable.Rows.Count > 0)
            {
                DataRow gradeRow = gradeTable.NewRow();
                // bConfirm_Click reads these codes back: 6 becomes the grade filter "in (1,2,3)",
                // and 7 removes the grade filter.
                gradeRow["GradeCode"] = 6;//查询条件为1、2、3级，查询6
                gradeRow["GradeName"] = "五至三级";
                gradeTable.Rows.Add(gradeRow);
                DataRow gradeRow2 = gradeTable.NewRow();
                gradeRow2["GradeCode"] = 7;
                gradeRow2["GradeName"] = "所有级别";
                gradeTable.Rows.Add(gradeRow2);
            }

            cApplyGrade.DisplayMember = "GradeName";
            // Work types are joined to Information in the same way, so only work types declared
            // within the unit are listed.
            cmd.CommandText = string.Format("select distinct Xgz,Gzmc from GongZhong,Information where Xgz=BaoKaoGZCode and " + m_workplaceCondition + " order by GongZhong.Gzmc");
            da.Fill(worktypeTable);

            if (worktypeTable.Rows.Count > 0)
            {
                DataRow worktypeRow = worktypeTable.NewRow();
                // An empty Xgz turns bConfirm_Click's filter into "BaoKaoGZCode like '%'", which
                // matches every work type.
                worktypeRow["Xgz"] = "";
                worktypeRow["Gzmc"] = "所有工种";
                worktypeTable.Rows.Add(worktypeRow);
            }

            cApplyWorktype.DisplayMember = "Gzmc";
        }

        /// <summary>
        /// Merges the unit, grade and work-type choices into m_Condition, then refreshes the
        /// training-point list, the sub-unit list and the grid from it.
        /// </summary>
        private void bConfirm_Click(object sender, EventArgs e)
        {
            // This check catches an empty list, such as after confirming a unit with no
            // applicants, before the table rows are indexed below.
            if (cApplyGrade.SelectedIndex < 0 || cApplyWorktype.SelectedIndex < 0)
                return;
            // SelectedIndex is used directly as a row index because each combo shows its bound
            // table in row order.
            t_applyGradeCode = Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]);
            // For example, with unit "41" and grade code 2, m_Condition becomes "AllCode like
            // '41%' and BaoKaoJBCode=2". With code 6 the ending is "in (1,2,3)" instead.
            switch (t_applyGradeCode)
            {
                case 6:
                    m_Condition = m_workplaceCondition + " and BaoKaoJBCode in (1,2,3)";
                    break;
                case 7:
                    m_Condition = m_workplaceCondition;
                    break;
                default:
                    m_Condition = m_workplaceCondition + string.Format(" and BaoKaoJBCode={0}",t_applyGradeCode);
                    break;
            }
            // This is a prefix match on the work-type code. The "所有工种" entry's empty code makes it
            // match everything.
            m_Condition += string.Format(" and BaoKaoGZCode like '{0}%'", worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"]);
            trainPlaceTable.Clear();
            // Distinct training points that match the full condition become the choices for the
            // training-point print and export.
            cmd.CommandText = "select distinct PeiXunDian from Information where " + m_Condition + " order by PeiXunDian";
            da.Fill(trainPlaceTable);
            cPrintTrainPlace.DataSource = trainPlaceTable;
            cPrintTrainPlace.DisplayMember = "PeiXunDian";

            workPlaceTable.Clear();
            // The prefix length selects the level directly below the chosen unit: length 0 lists
            // No1 names, 2 lists No2, 5 lists No3 and 8 lists No4. Any other length leaves
            // workPlaceTable empty.
            int preLength = preCode.Length;
            switch (preLength)
            {
                case 0:
                    // NoCode is what the unit print and export later append to preCode. "i." goes
                    // in front of m_Condition because both joined tables have an AllCode column.
                    cmd.CommandText = "select distinct No1 as Non,No1Code as NoCode from Information i,BelongFor b where i.AllCode=b.AllCode and i." + m_Condition + " order by No1Code";
                    da.Fill(workPlaceTable);
                    this.cPrintWorkplace.DataSource = workPlaceTable;
                    cPrintWorkplace.DisplayMember = "Non";
                    break;
                case 2:
                    cmd.CommandText = "select distinct No2 as Non,No2Code as NoCode from Information i,BelongFor b where i.AllCode=b.AllCode and i." + m_Condition + " order by No2Code";
                    da.Fill(workPlaceTable);
                    this.cPrintWorkplace.DataSource = workPlaceTable;
                    cPrintWorkplace.DisplayMember = "Non";
                    break;
                case 5:
                    cmd.CommandText = "select distinct No3 as Non,No3Code as NoCode from Information i,BelongFor b where i.AllCode=b.AllCode and i." + m_Condition + " order by No3Code";
                    da.Fill(workPlaceTable);
                    this.cPrintWorkplace.DataSource = workPlaceTable;
                    cPrintWorkplace.DisplayMember = "Non";
                    break;
                case 8:
                    cmd.CommandText = "select distinct No4 as Non,No4Code as NoCode from Information i,BelongFor b where i.AllCode=b.AllCode and i." + m_Condition + " order by No4Code";
                    da.Fill(workPlaceTable);
                    this.cPrintWorkplace.DataSource = workPlaceTable;
                    cPrintWorkplace.DisplayMember = "Non";
                    break;
                default:
                    break;
            }

            // The grid is refilled with the matching people in training-point order. The row count
            // is shown in the read-only box.
            infoTable.Clear();
            cmd.CommandText = string.Format(
                "select BianHao,XingMing,XingBie,ShenFenZH,Gzmc,GradeName,PeiXunDian,No1,No2,No3,No4,false as XuanZhong" +
                " from Information i,GongZhong,Grade,BelongFor b where BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.AllCode=b.AllCode and i." + m_Condition +
                " order by PeiXunDian,i.AllCode,XingMing");
            da.Fill(infoTable);
            tXuanZhongRenShu.Text = infoTable.Rows.Count.ToString();
        }

        /// <summary>
        /// Prints the matching people for the selected training point, or for all training points,
        /// with at most 30 rows per page. A new page starts whenever the training point or the
        /// training time changes.
        /// </summary>
        private void bPrintTrainPlace_Click(object sender, EventArgs e)
        {
            // "select *" brings in the training time, the No1Code–No4Code columns and the two
            // JiaoCai flags, which the page handler reads by name.
            cmd.CommandText = string.Format("select * from Information,BelongFor,Grade,GongZhong where "
                 + "Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and Information." + m_Condition);
            // Quotes in the training-point name are doubled so that the name stays inside its SQL
            // string literal.
            if (cPrintTrainPlace.Text.Trim() != "所有培训点")
            {
                cmd.CommandText += string.Format(" and PeiXunDian='{0}'", cPrintTrainPlace.Text.Trim().Replace("'", "''"));
            }
            // The page scan below relies on this ordering: each training-point and training-time
            // group must occupy consecutive rows.
            cmd.CommandText += string.Format(" order by PeiXunDian,PeiXunShiJian,Information.AllCode,BaoKaoGZCode,BaoKaoJBCode,XingMing");
            try
            {
                infoTable.Clear();
                da.Fill(infoTable);
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
                return;
            }

            // With no rows, the method returns before a preview is created.
            if (infoTable.Rows.Count == 0)
                return;
            Ye = 1; rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocumentPeixundian;
            ppc.Zoom = .1;  //设置缩放大小
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0; //设置起始页码
            string t_peixundian = infoTable.Rows[0]["PeiXunDian"].ToString().Trim();
            string t_peixunshijian = infoTable.Rows[0]["PeiXunShiJian"].ToString().Trim();
            // space counts the rows placed on the current page so far.
            int space = 0;       //记录奇数页及偶数页的行距
            page[1] = 0; Ye++;
            // Worked example: 45 rows for point A followed by 10 for point B. Rows 0–29 form page
            // 1. The 31st row of A (row 30) sets page[2]=30. The change to B at row 45 sets
            // page[3]=45. Ye ends at 4.
            foreach (DataRow rw in infoTable.Rows)
            {
                if (rw["PeiXunDian"].ToString().Trim() == t_peixundian && rw["PeiXunShiJian"].ToString().Trim() == t_peixunshijian)
                {
                    space++;
                    if (space == 31)
                    {
                        page[Ye++] = rowNum;
                        space = 1;
                    }
                }
                else
                {
                    page[Ye++] = rowNum;
                    space = 1;
                    t_peixundian = rw["PeiXunDian"].ToString().Trim();
                    t_peixunshijian = rw["PeiXunShiJian"].ToString().Trim();
                }
                rowNum++;
            }
            // Ye stops one past the last filled slot, so Ye−1 is the page count, which is 3 in the
            // example above. The counters are then reset so printing starts at page 1, row 0.
            allYe = Ye = Ye - 1;
            Ye = 1; rowNum = 0;
            // The full page range is offered. The PrintPage handler skips forward to FromPage and
            // stops after ToPage, so a narrower range prints only those pages, located through
            // page[].
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;

            try
            {
                // This form and its owner stay hidden while the modal preview is open.
                PrintPreview ff = new PrintPreview();
                ppc.Size = ff.PreferredSize;
                ppc.AutoZoom = true;
                ff.Controls.Add(ppc);
                this.Hide();
                Owner.Hide();
                ff.ShowDialog(this);
            }
            catch
            {
                // On a failure while building or showing the preview, both forms are shown again
                // and the print controller is told the job has ended.
                this.Show();
                Owner.Show();
                printDocumentPeixundian.PrintController.OnEndPrint(printDocumentPeixundian, new PrintEventArgs());
                return;
            }
        }

        /// <summary>
        /// Appends every person at the selected training point to an Information sheet in an .xls
        /// file through the Jet Excel provider.
        /// </summary>
        private void bOutputTrainPlace_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel文件格式(*.xls)|*.xls";
            sfd.FilterIndex = 1;
            sfd.ValidateNames = true;

            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                OleDbConnection excelConn = new OleDbConnection();
                excelConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                    sfd.FileName + "; Extended Properties=Excel 8.0;";
                OleDbCommand excelCmd = new OleDbCommand();
                excelCmd.Connection = excelConn;

                // For a new file, opening the connection and running CREATE TABLE produces a
                // workbook with an Information sheet carrying these headers. For an existing file,
                // the sheet must already have the listed columns.
                if (!File.Exists(sfd.FileName))//如果Excel文件不存在，则创建此文件
                {
                    excelConn.Open();
                    excelCmd.CommandText = string.Format("create table Information(姓名 varchar(10),性别 char(2),身份证号 char(18),申报级别 char(8),申报工种 varchar(50),准考证号 char(16),培训点 varchar(30),培训时间 varchar(30),一 varchar(20),二 varchar(50),三 varchar(50),四 varchar(50),职业道德 char(2),工勤技能岗位职业能力测试 char(2))");
                    excelCmd.ExecuteNonQuery();
                }
                else
                {
                    excelConn.Open();//打开Excel文件的连接
                }
                // All inserts share one transaction. The first failing row rolls back everything
                // written in this export.
                OleDbTransaction excelTrans = null;
                excelTrans = excelConn.BeginTransaction();
                excelCmd.Transaction = excelTrans;

                cmd.CommandText = string.Format("select * from Information,BelongFor,Grade,GongZhong where "
               + "Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and Information." + m_Condition);
                // Unlike the print, this query always filters on the displayed training-point
                // name.
                cmd.CommandText += string.Format(" and PeiXunDian='{0}' order by Information.AllCode,BaoKaoGZCode,BaoKaoJBCode,XingMing",cPrintTrainPlace.Text.Trim().Replace("'", "''"));   
                try
                {
                    infoTable.Clear();
                    da.Fill(infoTable);
                }
                catch (Exception excp)
                {
                    MessageBox.Show(excp.Message+cmd.CommandText);
                    return;
                }
                bool ok = true;
                string jc = "";
                string zy = "";
                foreach (DataRow rw in infoTable.Rows)
                {
                    // The two boolean flags become √ or × for the last two sheet columns.
                    if (Convert.ToBoolean(rw["JiaoCaiJC"]))
                        jc = "√";
                    else
                        jc = "×";
                    if (Convert.ToBoolean(rw["JiaoCaiZY"]))
                        zy = "√";
                    else
                        zy = "×";

                    // The ? placeholders are positional, so the values passed to
                    // SetExcelParameters must follow this column order exactly (14 here).
                    excelCmd.CommandText =
                    "insert into Information(姓名,性别,身份证号,申报级别,申报工种,准考证号,培训点,培训时间,一,二,三,四,职业道德,工勤技能岗位职业能力测试) " +
                    "values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    SetExcelParameters(excelCmd, rw["XingMing"], rw["XingBie"], rw["ShenFenZH"], rw["GradeName"], rw["Gzmc"], rw["KaoHao"],rw["PeiXunDian"],rw["PeiXunShiJian"], rw["No1"], rw["No2"],
                    rw["No3"], rw["No4"], jc, zy);
                    try
                    {
                        excelCmd.ExecuteNonQuery();//调用ExecuteNonquery方法把SQL语句插入Excel电子表格 
                    }
                    catch (Exception excp)
                    {
                        excelTrans.Rollback();
                        ok = false;
                        MessageBox.Show(excp.Message + excelCmd.CommandText);
                        break;
                    }
                }
                if (ok)
                {
                    excelTrans.Commit();
                    MessageBox.Show("导出信息完成");
                }
                excelConn.Close();
            }
        }

        /// <summary>
        /// Prints everyone under the selected sub-unit, narrowed only by the unit prefix and the
        /// stored grade choice rather than by m_Condition. A new page starts at each change of
        /// AllCode or after 30 rows.
        /// </summary>
        private void bPrintWorkplace_Click(object sender, EventArgs e)
        {
            if (cPrintWorkplace.SelectedIndex < 0) return;

            // The prefix is preCode followed directly by NoCode. For example, "41" and "002" give
            // AllCode like '41002%'.
            cmd.CommandText = string.Format(
                 "select * from Information,BelongFor,Grade,GongZhong where "
                + "Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and Information.AllCode like '{0}{1}%'",
                preCode, workPlaceTable.Rows[cPrintWorkplace.SelectedIndex]["NoCode"]);
            switch (t_applyGradeCode)
            {
                case 6:
                    cmd.CommandText += " and BaoKaoJBCode in(1,2,3)";
                    break;
                case 7:
                    break;
                default:
                    cmd.CommandText +=string.Format( " and BaoKaoJBCode={0}",t_applyGradeCode);
                    break;
            }
            // Ordering by AllCode keeps each unit's people in consecutive rows, which the page
            // scan depends on.
            cmd.CommandText += string.Format(" order by Information.AllCode,BaoKaoGZCode,BaoKaoJBCode,XingMing");
            try
            {
                infoTable.Clear();
                da.Fill(infoTable);
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
                return;
            }

            if (infoTable.Rows.Count < 1)
                return;
            Ye = 1; rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocumentWorkplace;
            ppc.Zoom = .1;  //设置缩放大小
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0; //设置起始页码
            // The column is read by its table-qualified name because the joined result contains
            // AllCode from two tables.
            string t_no = infoTable.Rows[0]["Information.AllCode"].ToString().Trim();
            int space = 0;
            page[1] = 0; Ye++;
            // This uses the same page scan as the training-point print, except that a page break
            // is triggered by a change of AllCode.
            foreach (DataRow rw in infoTable.Rows)
            {
                if (rw["Information.AllCode"].ToString().Trim() == t_no)
                {
                    space++;
                    if (space == 31)
                    {
                        page[Ye++] = rowNum;
                        space = 1;
                    }
                }
                else
                {
                    page[Ye++] = rowNum;
                    space = 1;
                    t_no = rw["Information.AllCode"].ToString().Trim();
                }
                rowNum++;
            }
            allYe = Ye = Ye - 1;
            Ye = 1; rowNum = 0;
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;

            try
            {
                PrintPreview ff = new PrintPreview();
                ppc.Size = ff.PreferredSize;
                ppc.AutoZoom = true;
                ff.Controls.Add(ppc);
                this.Hide();
                Owner.Hide();
                ff.ShowDialog(this);
            }
            catch
            {
                this.Show();
                Owner.Show();
                printDocumentWorkplace.PrintController.OnEndPrint(printDocumentWorkplace, new PrintEventArgs());
                return;
            }
        }

        /// <summary>
        /// Searches all units for an exact name or ID-number match and puts the result into
        /// m_Condition, the training-point list and the grid.
        /// </summary>
        private void bLookfor_Click(object sender, EventArgs e)
        {
            // The leading "AllCode like '%'" keeps the condition in the "AllCode …" form that
            // other queries put a table alias in front of, while matching every unit.
            m_Condition = string.Format("AllCode like '%' and (XingMing='{0}' or ShenFenZH='{0}')",tCondition.Text.Trim().Replace("'", "''"));
            trainPlaceTable.Clear();
            cmd.CommandText = "select distinct PeiXunDian from Information where " + m_Condition + " order by PeiXunDian";
            da.Fill(trainPlaceTable);
            cPrintTrainPlace.DataSource = trainPlaceTable;
            cPrintTrainPlace.DisplayMember = "PeiXunDian";
           
            // The sub-unit list is emptied, so the unit print and export do nothing until
            // bConfirm_Click runs again.
            workPlaceTable.Clear();
            infoTable.Clear();
            cmd.CommandText = string.Format(
                "select BianHao,XingMing,XingBie,ShenFenZH,Gzmc,GradeName,PeiXunDian,No1,No2,No3,No4,false as XuanZhong" +
                " from Information i,GongZhong,Grade,BelongFor b where BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.AllCode=b.AllCode and i." + m_Condition +
                " order by PeiXunDian,i.AllCode,XingMing");
            da.Fill(infoTable);
            tXuanZhongRenShu.Text = infoTable.Rows.Count.ToString();
        }

        /// <summary>
        /// Draws one page per call and sets HasMorePages, continuing from the Ye and rowNum values
        /// left by the click handler or by the previous page.
        /// </summary>
        private void printDocumentPeixundian_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument doc = (PrintDocument)sender;
            // When the page range starts after page 1, Ye is first moved forward to FromPage.
            while (Ye < doc.PrinterSettings.FromPage)
                Ye++;
            // Past the last page, the counters are reset so that the next preview or print starts
            // from page 1.
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily arial = new FontFamily("Arial");
            FontFamily hei = new FontFamily("黑体");
            Font fontTitle = new System.Drawing.Font(arial, 5, System.Drawing.FontStyle.Bold, GraphicsUnit.Millimeter);//标题字体
            Font fontHeader = new System.Drawing.Font(hei, 3.5f, System.Drawing.FontStyle.Bold, GraphicsUnit.Millimeter);//表头字体(小五黑)
            Font fontBody = new System.Drawing.Font(arial, 3.5f, System.Drawing.FontStyle.Regular, GraphicsUnit.Millimeter);//正文字体

            Rectangle l_margin = e.MarginBounds;
            // MarginBounds is in hundredths of an inch. After dividing by 10 and switching to
            // millimetres, the default 100 margin becomes an offset of 10 mm.
            int XPos = l_margin.Left / 10;//横坐标起始位置
            int YPos = e.MarginBounds.Top / 10;//纵坐标起始位置
            // All coordinates after this point are in millimetres. The table is 180 wide.
            g.PageUnit = GraphicsUnit.Millimeter;

            Pen pn = new Pen(Color.Black, 0.1f);
            int px = XPos, py = YPos;
            // Create coordinates for the string output.
            Rectangle titleRect = new Rectangle(px, py, 180, 6);
            StringFormat StrF = new StringFormat();
            StrF.Alignment = StringAlignment.Center;
            StrF.LineAlignment = StringAlignment.Center;
            g.DrawString(mf.year + "年度河南省机关事业单位技术工人考核培训名册表", fontTitle,
                new SolidBrush(Color.Black), titleRect, StrF);
            titleRect.Height = 4;
            titleRect.Offset(0, 8);
            StrF.Alignment = StringAlignment.Near;
            // Each page looks up its own first row, so pages can be drawn in any order.
            rowNum = page[Ye];
            // An empty unit name is replaced with the province name and written back to the
            // picker.
            if (MyMenu.Workplace == "") MyMenu.Workplace = "河南省";
            g.DrawString("打印范围：" + MyMenu.Workplace, fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            StrF.Alignment = StringAlignment.Center;
            
            // The first row's training point and time apply to the whole page, because the page
            // scan breaks pages at every change of either.
            g.DrawString(string.Format("培训点:{0}  培训时间:{1}",
                infoTable.Rows[rowNum]["PeiXunDian"].ToString(), infoTable.Rows[rowNum]["PeiXunShiJian"].ToString()), fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            StrF.Alignment = StringAlignment.Far;
            g.DrawString("打印日期:" + DateTime.Now, fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            StrF.Alignment = StringAlignment.Center;
           
            // py moves 12 mm down past the title lines. The header row then runs from py to py+12.
            py += 12;//先空一行，为了标题
            g.DrawLine(pn, px, py, px + 180, py);

            int i = 1;      //用于控制横线所画条数
            int height = 8; //每行高度
            titleRect.Height = 10;
            titleRect.Offset(0, 6);  //标题下圏出１行的位置
            // The column widths are 10, 15, 8, 38, 44, 30, 15, 10 and 10, which total 180. The
            // vertical lines drawn later fall on these boundaries.
            titleRect.Width = 10;      //序号字段宽度
            g.DrawString("序号", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            titleRect.Offset(10, 0);   //画姓名
            titleRect.Width = 15;
            g.DrawString("姓名", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            titleRect.Offset(15, 0);  //画性别
            titleRect.Width = 8;
            g.DrawString("性别", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            titleRect.Offset(8, 0);//画身份证号
            titleRect.Width = 38;
            g.DrawString("身份证号", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            titleRect.Offset(38, 0);//工作单位
            titleRect.Width = 44;
            g.DrawString("工作单位", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            titleRect.Offset(44, 0);  //申报工种
            titleRect.Width = 30;
            g.DrawString("申报工种", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            titleRect.Offset(30, 0);//申报级别
            titleRect.Width = 15;
            g.DrawString("申报级别", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            titleRect.Offset(15, 0);//职业道德
            titleRect.Width = 10;
            g.DrawString("职业道德", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            titleRect.Offset(10, 0);//工勤技能
            g.DrawString("工勤技能岗位职业能力测试", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            g.DrawLine(pn, px, py + 12, px + 180, py + 12);//第一个横线
            // After the header, the rectangle sits 170 mm to the right. This moves it back to the
            // left edge and down to the first body row at py+12.
            titleRect.Offset(-170, 10);

            string t_pxd = infoTable.Rows[rowNum]["PeiXunDian"].ToString();
            string t_pxsj = infoTable.Rows[rowNum]["PeiXunShiJian"].ToString();
            // Draws at most 30 rows. It stops early at the end of the table or when the group
            // changes, matching the breaks recorded in page[].
            for (; i < 31 && rowNum < infoTable.Rows.Count; i++)
            {
                if (infoTable.Rows[rowNum]["PeiXunDian"].ToString() != t_pxd || infoTable.Rows[rowNum]["PeiXunShiJian"].ToString() != t_pxsj )
                    break;
                titleRect.Width = 10;     //正文中序号字段宽度
                titleRect.Height = 8;
                // Row numbers are rowNum+1, so numbering continues across pages instead of
                // restarting on each page.
                g.DrawString((rowNum + 1).ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);
                titleRect.Offset(10, 0);   //正文中姓名
                titleRect.Width = 15;
                g.DrawString(infoTable.Rows[rowNum]["XingMing"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(15, 0);  //正文中性别
                titleRect.Width = 8;
                g.DrawString(infoTable.Rows[rowNum]["XingBie"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(8, 0);//正文中身份证号
                titleRect.Width = 38;
                g.DrawString(infoTable.Rows[rowNum]["ShenFenZH"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(38, 0);//正文中工作单位
                titleRect.Width = 44;
                string t_no;
                // No4Code, No3Code and No2Code are checked in that order against the literal
                // shown. The name of the first level that differs is printed; otherwise No1 is
                // printed.
                if (infoTable.Rows[rowNum]["No4Code"].ToString() != "00")
                    t_no = infoTable.Rows[rowNum]["No4"].ToString();
                else if (infoTable.Rows[rowNum]["No3Code"].ToString() != "000")
                    t_no = infoTable.Rows[rowNum]["No3"].ToString();
                else if (infoTable.Rows[rowNum]["No2Code"].ToString() != "000")
                    t_no = infoTable.Rows[rowNum]["No2"].ToString();
                else
                    t_no = infoTable.Rows[rowNum]["No1"].ToString();
                g.DrawString(t_no, fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(44, 0);  //正文中申报工种
                titleRect.Width = 30;
                g.DrawString(infoTable.Rows[rowNum]["Gzmc"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(30, 0);//正文中申报级别
                titleRect.Width = 15;
                g.DrawString(infoTable.Rows[rowNum]["GradeName"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(15, 0);//正文中职业道德
                titleRect.Width = 10;
                string t_jc;
                if (Convert.ToBoolean(infoTable.Rows[rowNum]["JiaoCaiJC"]))
                    t_jc = "√";
                else
                    t_jc = "×";
                g.DrawString(t_jc, fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(10, 0);//正文中工勤技能
                titleRect.Width = 10;
                if (Convert.ToBoolean(infoTable.Rows[rowNum]["JiaoCaiZY"]))
                    t_jc = "√";
                else
                    t_jc = "×";
                g.DrawString(t_jc, fontBody, new SolidBrush(Color.Black), titleRect, StrF);
                // The line under drawn row i lies at py+12+i*8.
                g.DrawLine(pn, px, py + 12 + i * height, px + 180, py + 12 + i * height);
                titleRect.Offset(-170, height);
                rowNum++;

            }
            // The loop leaves i one past the last drawn row. After decrementing, the vertical
            // lines end on the last horizontal line. For example, 30 rows give i=31, then 30,
            // ending at py+252.
            i--;
            g.DrawLine(pn, px, py, px, py + 12 + i * height);
            g.DrawLine(pn, px + 10, py, px + 10, py + 12 + i * height);
            g.DrawLine(pn, px + 25, py, px + 25, py + 12 + i * height);
            g.DrawLine(pn, px + 33, py, px + 33, py + 12 + i * height);
            g.DrawLine(pn, px + 71, py, px + 71, py + 12 + i * height);
            g.DrawLine(pn, px + 115, py, px + 115, py + 12 + i * height);
            g.DrawLine(pn, px + 145, py, px + 145, py + 12 + i * height);
            g.DrawLine(pn, px + 160, py, px + 160, py + 12 + i * height);
            g.DrawLine(pn, px + 170, py, px + 170, py + 12 + i * height);
            g.DrawLine(pn, px + 180, py, px + 180, py + 12 + i * height);

            titleRect.Width = 180;
            titleRect.Height = 12;
            // Moving down by (30−i) rows puts the page number at py+252 on every page, whether the
            // page is full or not.
            titleRect.Offset(0, (30 - i) * height);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), fontBody, new SolidBrush(Color.Black), titleRect, StrF);
            // HasMorePages stays true until ToPage is reached. After the last page, the counters
            // are reset for the next job.
            Ye++;
            if (Ye <= doc.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }

        /// <summary>
        /// Draws one page of the unit list. It uses the same counter handling as the training-point
        /// page, with seven columns grouped by AllCode.
        /// </summary>
        private void printDocumentWorkplace_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument doc = (PrintDocument)sender;
            while (Ye < doc.PrinterSettings.FromPage)
                Ye++;
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily arial = new FontFamily("Arial");
            FontFamily hei = new FontFamily("黑体");
            Font fontTitle = new System.Drawing.Font(arial, 5, System.Drawing.FontStyle.Bold, GraphicsUnit.Millimeter);//标题字体
            Font fontHeader = new System.Drawing.Font(hei, 3.5f, System.Drawing.FontStyle.Bold, GraphicsUnit.Millimeter);//表头字体(小五黑)
            Font fontBody = new System.Drawing.Font(arial, 3.5f, System.Drawing.FontStyle.Regular, GraphicsUnit.Millimeter);//正文字体

            Rectangle l_margin = e.MarginBounds;
            int XPos = l_margin.Left / 10;//横坐标起始位置
            int YPos = e.MarginBounds.Top / 10;//纵坐标起始位置
            g.PageUnit = GraphicsUnit.Millimeter;

            Pen pn = new Pen(Color.Black, 0.1f);
            int px = XPos, py = YPos;
            // Create coordinates for the string output.
            Rectangle titleRect = new Rectangle(px, py, 180, 6);
            StringFormat StrF = new StringFormat();
            StrF.Alignment = StringAlignment.Center;
            StrF.LineAlignment = StringAlignment.Center;
            g.DrawString(mf.year + "年度河南省机关事业单位技术工人考核培训名册表", fontTitle,
                new SolidBrush(Color.Black), titleRect, StrF);
            titleRect.Height = 4;
            titleRect.Offset(0, 8);
            StrF.Alignment = StringAlignment.Near;
            if (MyMenu.Workplace == "") MyMenu.Workplace = "河南省";
            rowNum = page[Ye];
            // The print scope is the first row's No1 to No4 names joined by spaces, skipping any
            // blank levels.
            string t_print = string.Format("打印范围：{0}", infoTable.Rows[rowNum]["No1"].ToString().Trim());
            if (infoTable.Rows[rowNum]["No2"].ToString().Trim() != "")
                t_print += " " + infoTable.Rows[rowNum]["No2"].ToString().Trim();
            if (infoTable.Rows[rowNum]["No3"].ToString().Trim() != "")
                t_print += " " + infoTable.Rows[rowNum]["No3"].ToString().Trim();
            if (infoTable.Rows[rowNum]["No4"].ToString().Trim() != "")
                t_print += " " + infoTable.Rows[rowNum]["No4"].ToString().Trim();
            g.DrawString(t_print, fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            StrF.Alignment = StringAlignment.Far;
            g.DrawString("打印日期:" + DateTime.Now, fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            StrF.Alignment = StringAlignment.Center;
            py += 12;//先空一行，为了标题
            g.DrawLine(pn, px, py, px + 180, py);

            int i = 1;      //用于控制横线所画条数
            int height = 8; //每行高度
            titleRect.Height = 10;
            titleRect.Offset(0, 6);  //标题下圏出１行的位置
            titleRect.Width = 10;      //序号字段宽度
            g.DrawString("序号", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            titleRect.Offset(10, 0);   //画姓名
            // The column widths are 10, 17, 38, 40, 15, 40 and 20, which total 180. They match the
            // vertical lines at 10, 27, 65, 105, 120, 160 and 180.
            titleRect.Width = 17;
            g.DrawString("姓名", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            titleRect.Offset(17, 0);//画身份证号
            titleRect.Width = 38;
            g.DrawString("身份证号", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            titleRect.Offset(38, 0);  //申报工种
            titleRect.Width = 40;
            g.DrawString("申报工种", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);

            titleRect.Offset(40, 0);//申报级别
            titleRect.Width = 15;
            g.DrawString("申报级别", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            titleRect.Offset(15, 0);//培训点
            titleRect.Width = 40;
            g.DrawString("培训点", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            titleRect.Offset(40, 0);//培训时间
            titleRect.Width = 20;
            g.DrawString("培训时间", fontHeader, new SolidBrush(Color.Black), titleRect, StrF);
            g.DrawLine(pn, px, py + 12, px + 180, py + 12);//第一个横线
            // After the last header cell, the rectangle is 160 mm to the right. This moves it back
            // to the left edge and down to the first body row.
            titleRect.Offset(-160, 10);

            string t_No = infoTable.Rows[rowNum]["Information.AllCode"].ToString().Trim();
            // Stops after 30 rows, at the end of the table, or when AllCode changes, matching the
            // unit page scan.
            for (; i < 31 && rowNum < infoTable.Rows.Count && t_No == infoTable.Rows[rowNum]["Information.AllCode"].ToString().Trim(); i++)
            {
                titleRect.Width = 10;     //正文中序号字段宽度
                titleRect.Height = 8;
                g.DrawString((rowNum+1).ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);
                titleRect.Offset(10, 0);   //正文中姓名
                titleRect.Width = 17;
                g.DrawString(infoTable.Rows[rowNum]["XingMing"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(17, 0);//正文中身份证号
                titleRect.Width = 38;
                g.DrawString(infoTable.Rows[rowNum]["ShenFenZH"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(38, 0);  //正文中申报工种
                titleRect.Width = 40;
                g.DrawString(infoTable.Rows[rowNum]["Gzmc"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(40, 0);//正文中申报级别
                titleRect.Width = 15;
                g.DrawString(infoTable.Rows[rowNum]["GradeName"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(15, 0);//正文中培训点
                titleRect.Width = 40;
                g.DrawString(infoTable.Rows[rowNum]["PeiXunDian"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);

                titleRect.Offset(40, 0);//正文中培训时间
                titleRect.Width = 20;
                string t_jc;
                if (Convert.ToBoolean(infoTable.Rows[rowNum]["JiaoCaiJC"]))
                    t_jc = "√";
                else
                    t_jc = "×";

                g.DrawString(infoTable.Rows[rowNum]["PeiXunShiJian"].ToString(), fontBody, new SolidBrush(Color.Black), titleRect, StrF);
                g.DrawLine(pn, px, py + 12 + i * height, px + 180, py + 12 + i * height);
                titleRect.Offset(-160, height);
                rowNum++;
            }
            i--;
            g.DrawLine(pn, px, py, px, py + 12 + i * height);
            g.DrawLine(pn, px + 10, py, px + 10, py + 12 + i * height);
            g.DrawLine(pn, px + 27, py, px + 27, py + 12 + i * height);
            g.DrawLine(pn, px + 65, py, px + 65, py + 12 + i * height);
            g.DrawLine(pn, px + 105, py, px + 105, py + 12 + i * height);
            g.DrawLine(pn, px + 120, py, px + 120, py + 12 + i * height);
            g.DrawLine(pn, px + 160, py, px + 160, py + 12 + i * height);
            g.DrawLine(pn, px + 180, py, px + 180, py + 12 + i * height);

            titleRect.Width = 180;
            titleRect.Height = 12;
            // As on the training-point page, this keeps the footer at py+252 regardless of how
            // many rows were drawn.
            titleRect.Offset(0, (30 - i) * height);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), fontBody, new SolidBrush(Color.Black), titleRect, StrF);
            Ye++;
            if (Ye <= doc.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
            }
        }

        /// <summary>
        /// Exports the selected sub-unit's people to an .xls sheet, using the same filter as the
        /// unit print and the same transaction handling as the training-point export.
        /// </summary>
        private void bOutputWorkplace_Click(object sender, EventArgs e)
        {
            if (cPrintWorkplace.SelectedIndex < 0) return;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel文件格式(*.xls)|*.xls";
            sfd.FilterIndex = 1;
            sfd.ValidateNames = true;

            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                OleDbConnection excelConn = new OleDbConnection();
                excelConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                    sfd.FileName + "; Extended Properties=Excel 8.0;";
                OleDbCommand excelCmd = new OleDbCommand();
                excelCmd.Connection = excelConn;

                if (!File.Exists(sfd.FileName))//如果Excel文件不存在，则创建此文件
                {
                    excelConn.Open();
                    // This sheet layout has 13 columns and no 培训时间 column, unlike the one created
                    // by the training-point export.
                    excelCmd.CommandText = string.Format("create table Information(姓名 varchar(10),性别 char(2),身份证号 char(18),申报级别 char(8),申报工种 varchar(50),准考证号 char(16),培训点 varchar(30),一 varchar(20),二 varchar(50),三 varchar(50),四 varchar(50),职业道德 char(2),工勤技能岗位职业能力测试 char(2))");
                    excelCmd.ExecuteNonQuery();
                }
                else
                {
                    excelConn.Open();//打开Excel文件的连接
                }
                OleDbTransaction excelTrans = null;
                excelTrans = excelConn.BeginTransaction();
                excelCmd.Transaction = excelTrans;

                cmd.CommandText = "select * from Information,BelongFor,Grade,GongZhong where "
               + "Information.AllCode=BelongFor.AllCode and BaoKaoJBCode=GradeCode and BaoKaoGZCode=Xgz and Information.AllCode like '" + preCode + workPlaceTable.Rows[cPrintWorkplace.SelectedIndex]["NoCode"].ToString() + "%'";
                switch (t_applyGradeCode)
                {
                    case 6:
                        cmd.CommandText += " and BaoKaoJBCode in(1,2,3)";
                        break;
                    case 7:
                        break;
                    default:
                        cmd.CommandText += " and BaoKaoJBCode=" + t_applyGradeCode;
                        break;
                }
                cmd.CommandText += " order by Information.AllCode,BaoKaoGZCode,BaoKaoJBCode,XingMing";
                try
                {
                    infoTable.Clear();
                    da.Fill(infoTable);
                }
                catch (Exception excp)
                {
                    MessageBox.Show(excp.Message);
                    return;
                }
                if (infoTable.Rows.Count < 1)
                    return;

                bool ok = true;
                string jc, zy;
                foreach (DataRow rw in infoTable.Rows)
                {
                    if (Convert.ToBoolean(rw["JiaoCaiJC"]))
                        jc = "√";
                    else
                        jc = "×";
                    if (Convert.ToBoolean(rw["JiaoCaiZY"]))
                        zy = "√";
                    else
                        zy = "×";

                    // There are 13 positional placeholders, matched in order by the 13 values
                    // passed on the next line.
                    excelCmd.CommandText =
                    "insert into Information(姓名,性别,身份证号,申报级别,申报工种,准考证号,培训点,一,二,三,四,职业道德,工勤技能岗位职业能力测试) " +
                    "values(?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    SetExcelParameters(excelCmd, rw["XingMing"], rw["XingBie"], rw["ShenFenZH"], rw["GradeName"], rw["Gzmc"], rw["KaoHao"], rw["PeiXunDian"], rw["No1"], rw["No2"],
                    rw["No3"], rw["No4"], jc, zy);
                    try
                    {
                        excelCmd.ExecuteNonQuery();//调用ExecuteNonquery方法把SQL语句插入Excel电子表格 
                    }
                    catch (Exception excp)
                    {
                        excelTrans.Rollback();
                        ok = false;
                        MessageBox.Show(excp.Message);
                        break;
                    }
                }
                if (ok)
                {
                    excelTrans.Commit();
                    MessageBox.Show("导出信息完成");
                }
                excelConn.Close();
            }
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the parameters left by the previous row, since the same command is reused for
        /// every row. It then adds one positional "?" parameter per value, in order, as text.
        /// Convert.ToString turns DBNull into an empty string and booleans into "True" or "False".
        /// </summary>
        private static void SetExcelParameters(OleDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", Convert.ToString(value));
            }
        }

    }


}
