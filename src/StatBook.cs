/*
 * Tallies, edits, saves, prints and exports textbook order counts for one workplace-code prefix
 * and one worktype. Load borrows the owner MainForm's open OleDb connection and embeds a
 * GetInfoWorkplace picker. The confirm button copies the picker's prefix into PreCode and fills
 * the worktype combo. Picking a worktype loads stored BookStat rows; the stat button instead
 * recomputes rows from Information records or by summing the next-finer prefix level. Every query
 * shares one command and adapter and fills the same bookTable, which the grid shows through an
 * IsUnify row filter. saveStyle records how bookTable was last filled, and Ye, rowNum and allYe
 * carry paging state between PrintPage calls.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;


namespace gongkao2008
{
    public partial class StatBook : Form
    {
        /// <summary>
        /// Owner form, cast in Load; it supplies the shared connection and the year printed in the
        /// page title.
        /// </summary>
        MainForm mf;
        OleDbConnection conn;
        /// <summary>
        /// Shared by every query and save in this form. CommandText and Parameters are replaced
        /// before each use, so the settings of one call never carry into the next.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Hosted inside GetWorkplacePanel. Its PreCode feeds the queries once confirmed, and its
        /// Workplace text is printed as the statistics scope.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        /// <summary>
        /// Columns Xgz (code) and Gzmc (name), bound to the combo. Handlers use
        /// cApplyWorktype.SelectedIndex directly as a row index here, so rows must stay in the
        /// order the combo shows them.
        /// </summary>
        DataTable worktypeTable = new DataTable();
        /// <summary>
        /// Rows shown in the grid. The TotalMoney expression column is added once in Load and is
        /// recalculated by DataTable after every Clear and Fill.
        /// </summary>
        DataTable bookTable = new DataTable();

        /// <summary>
        /// Workplace code prefix. It is empty until the confirm button is pressed, and its length
        /// selects the child level that StatFromLowNumber sums.
        /// </summary>
        string PreCode;
        /// <summary>
        /// Read by bSave_Click to choose between updating manual counts and replacing stored rows.
        /// Both save branches set it to 1 after a commit, so later saves of the same data only
        /// update ManualNumber.
        /// </summary>
        int saveStyle; //0:没有修改数据 1：重新从数据库中捡取 2：重新统计
        /// <summary>
        /// Current 1-based page number while printing. It is reset to 1 by bPrint_Click and after
        /// the last page.
        /// </summary>
        int Ye;
        /// <summary>
        /// Index of the next grid row to print; each page recomputes it from Ye.
        /// </summary>
        int rowNum;
        /// <summary>
        /// Page count at 30 rows per page, fixed when bPrint_Click runs and shown in each page
        /// footer.
        /// </summary>
        int allYe;
        
        public StatBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name, so values must be passed in
        /// placeholder order. A null value becomes DBNull.Value. Calling it with no arguments only
        /// clears leftover parameters, which a query without placeholders needs.
        /// </summary>
        private void SetParameters(params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            }
        }

        private void StatBook_Load(object sender, EventArgs e)
        {
            // The caller must set a MainForm as Owner before showing this form. Otherwise mf is
            // null and the next line throws.
            mf = this.Owner as MainForm;
            conn = mf.conn;
            // A form with TopLevel false can be added to another control's Controls collection.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();

            cmd.Connection = conn;
            da.SelectCommand = cmd;

            // Bound while the table is still empty; rows that bConfirmWorkplace_Click fills in
            // later appear through this binding.
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";

            PreCode = "";

            rUnifyBook.Checked = true;
            // The Fill gives bookTable its column set before the grid columns below are configured
            // by name. The empty-string conditions limit rows to BookStat entries stored with
            // empty codes.
            cmd.CommandText = "select BookStat.WorkplacePreCode,BookStat.WorktypeCode,BookStat.BookCode,BookUnify.BookName,BookNumber,BookStat.ManualNumber,BookUnify.BookPrice,BookUnify.IsUnify from BookStat,BookUnify where BookStat.WorkplacePreCode='' and BookStat.WorktypeCode='' and BookStat.BookCode='' order by BookUnify.BookName";
            da.Fill(bookTable);
            // Example: BookNumber 40, ManualNumber 5 and BookPrice 12.5 give (40 + 5) * 12.5 =
            // 562.5, shown as 562.50 through the F2 format set below.
            DataColumn dc = new DataColumn();
            dc.ColumnName = "TotalMoney";
            dc.DataType = Type.GetType("System.Double");
            dc.Expression = "(BookNumber + ManualNumber)*BookPrice";
            bookTable.Columns.Add(dc);           

            dataGridView1.DataSource = bookTable;
            // The key columns are only hidden; saving and export still read BookCode and the other
            // keys from them.
            dataGridView1.Columns["WorkplacePreCode"].Visible = false;
            dataGridView1.Columns["WorktypeCode"].Visible = false;
            dataGridView1.Columns["BookCode"].Visible = false;
            dataGridView1.Columns["IsUnify"].Visible = false;
            dataGridView1.Columns["BookPrice"].DefaultCellStyle.Format = "F2";
            dataGridView1.Columns["TotalMoney"].DefaultCellStyle.Format = "F2";

            // ManualNumber is the only editable column among those shown. Editing it changes the
            // row's RowState, which the update branch of bSave_Click uses to pick rows.
            dataGridView1.Columns["BookNumber"].ReadOnly = true;
            dataGridView1.Columns["BookName"].ReadOnly = true;
            dataGridView1.Columns["BookPrice"].ReadOnly = true;
            dataGridView1.Columns["TotalMoney"].ReadOnly = true;
            
            dataGridView1.Columns["BookName"].HeaderText = "教材";
            dataGridView1.Columns["BookNumber"].HeaderText = "统计教材数";
            dataGridView1.Columns["ManualNumber"].HeaderText = "机动教材数";
            dataGridView1.Columns["BookPrice"].HeaderText = "教材价格";
            dataGridView1.Columns["TotalMoney"].HeaderText = "金额";

            // 0 makes a save do nothing until a worktype is loaded or statistics are computed.
            saveStyle = 0;            
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            // The prefix is copied only here. Choosing another workplace in the picker without
            // pressing confirm keeps the earlier prefix for every query.
            PreCode = MyMenu.PreCode;

            // Clearing first stops a new prefix from adding its worktypes to the old list.
            worktypeTable.Clear();
            // LIKE with PreCode + "%" matches every AllCode that starts with the prefix; an empty
            // prefix matches all records.
            cmd.CommandText = "select distinct Xgz,Gzmc from GongZhong,Information where GongZhong.Xgz=Information.BaoKaoGZCode and Information.AllCode like ? order by GongZhong.Gzmc";
            SetParameters(PreCode + "%");
            da.Fill(worktypeTable);
            // The catch-all row with empty Xgz is appended after the sorted worktypes, and only if
            // at least one was found. The stat queries add "%" to it, so "" + "%" matches any
            // worktype. Queries that compare with "=" treat it as rows stored under an empty
            // WorktypeCode.
            if (worktypeTable.Rows.Count > 0)
            {
                DataRow dr = worktypeTable.NewRow();
                dr["Xgz"] = "";
                dr["Gzmc"] = "所有工种";
                worktypeTable.Rows.Add(dr);
            }
            cApplyWorktype.DisplayMember = "Gzmc";         
        }

        private void cApplyWorktype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no selection, for example right after its
            // list is cleared.
            if (cApplyWorktype.SelectedIndex < 0) return;
            cmd.CommandText = "select BookStat.WorkplacePreCode,BookStat.WorktypeCode,BookStat.BookCode,BookUnify.BookName,BookNumber,BookStat.ManualNumber,BookUnify.BookPrice,BookUnify.IsUnify from BookStat,BookUnify where BookStat.BookCode=BookUnify.BookCode and BookStat.WorkplacePreCode=? and BookStat.WorktypeCode=?";
            cmd.CommandText += " order by BookUnify.BookName";
            // The exact match means the catch-all entry loads rows saved under an empty
            // WorktypeCode, not the rows of every worktype.
            SetParameters(PreCode, worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"]);
            
            // Clearing before Fill keeps rows from the previous worktype out of the table.
            bookTable.Clear();
            da.Fill(bookTable);
            ViewDataGridView();

            
            // 1 makes a save update only the ManualNumber values of edited rows.
            saveStyle = 1;
        }

        private void bStat_Click(object sender, EventArgs e)
        {
            // Text is empty when the combo has no items, so nothing is computed before a workplace
            // is confirmed.
            if (cApplyWorktype.Text == "") return;
            // Recomputing replaces bookTable, and a following save deletes the stored rows, so
            // manually entered counts are lost.
            if (dataGridView1.Rows.Count > 0)
            {
                if (MessageBox.Show(this, "是否要重新统计？重新统计将丢失手工添加的教材数量信息", "", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
            }

            // The dialog's result is not checked; only whether rFromInformation is checked when it
            // closes decides the source.
            StatStyle ss = new StatStyle();
            ss.ShowDialog();
            if(ss.rFromInformation.Checked)StatFromInformation();
            else StatFromLowNumber();
           
            
            ViewDataGridView();

            // 2 makes the next save delete the stored rows for this prefix and worktype and insert
            // the recomputed ones.
            saveStyle = 2;
        }

        /// <summary>
        /// Builds one row per book linked to the worktypes of Information records that match the
        /// prefix and worktype patterns and have JiaoCaiZY true. COUNT(*) counts the joined records
        /// per book, so 12 such records of a worktype linked to two books give two rows with
        /// BookNumber 12. PreCode and Xgz are selected as constants so each row carries its save
        /// keys, and ManualNumber starts at 0.
        /// </summary>
        private void StatFromInformation()
        {
            cmd.CommandText = "select ? as WorkplacePreCode,? as WorktypeCode,BookUnify.BookCode,BookUnify.BookName,COUNT(*) as BookNumber,0 as ManualNumber,BookUnify.BookPrice,BookUnify.IsUnify from Information,BookForWorktype,BookUnify where Information.BaoKaoGZCode=BookForWorktype.WorktypeCode and BookForWorktype.BookCode=BookUnify.BookCode and Information.AllCode like ? and Information.BaoKaoGZCode like ? and Information.JiaoCaiZY=true group by BookUnify.BookCode,BookUnify.BookName,BookUnify.BookPrice,BookUnify.IsUnify";
            // Four values in placeholder order: the two constant key columns, then the prefix
            // pattern and the worktype pattern.
            SetParameters(PreCode, worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"], PreCode + "%", worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"] + "%");
            
            bookTable.Clear();
            da.Fill(bookTable);            

            //特殊处理
            cmd.CommandText = "select * from Information where AllCode like ? and BaoKaoGZCode like ?";
            // A second pass over the same records counts the JiaoCaiJC and JiaoCaiZY flags. num1
            // becomes the count for the book named 职业道德, and num2 for the book named 工勤技能岗位职业能力测试.
            SetParameters(PreCode + "%", worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"] + "%");
            OleDbDataReader dr = cmd.ExecuteReader();
            int num1 = 0,num2 = 0;
            while (dr.Read())
            {
                if (Convert.ToBoolean(dr["JiaoCaiJC"])) num1++;
                if (Convert.ToBoolean(dr["JiaoCaiZY"])) num2++;
            }
            dr.Close();

            cmd.CommandText = "select * from BookUnify where BookName='职业道德'";
            // Called with no values so that the parameters from the previous query are cleared
            // before a query with no placeholders.
            SetParameters();
            dr = cmd.ExecuteReader();
            // The extra row is added only if a book with that exact name exists in BookUnify.
            if (dr.Read())
            {
                DataRow newdr = bookTable.NewRow();
                newdr["WorkplacePreCode"] = PreCode;
                newdr["WorktypeCode"] = worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"];
                newdr["BookCode"] = dr["BookCode"];
                newdr["BookName"] = dr["BookName"];
                newdr["BookNumber"] = num1;
                newdr["ManualNumber"] = 0;
                newdr["BookPrice"] = dr["BookPrice"];
                newdr["IsUnify"] = dr["IsUnify"];

                bookTable.Rows.Add(newdr);
            }
            dr.Close();

            // The parameter list is still empty from the previous call, so it needs no new
            // SetParameters.
            cmd.CommandText = "select * from BookUnify where BookName='工勤技能岗位职业能力测试'";
            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                DataRow newdr = bookTable.NewRow();
                newdr["WorkplacePreCode"] = PreCode;
                newdr["WorktypeCode"] = worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"];
                newdr["BookCode"] = dr["BookCode"];
                newdr["BookName"] = dr["BookName"];
                newdr["BookNumber"] = num2;
                newdr["ManualNumber"] = 0;
                newdr["BookPrice"] = dr["BookPrice"];
                newdr["IsUnify"] = dr["IsUnify"];

                bookTable.Rows.Add(newdr);
            }
            dr.Close();
        }

        /// <summary>
        /// Sums stored BookStat rows one level below PreCode; prefix length 0, 2, 5 and 8 maps to
        /// child length 2, 5, 8 and 10. Example: PreCode "12" (length 2) sums rows whose prefix
        /// starts with "12" and is 5 characters long. At length 10 it returns and leaves bookTable
        /// as it was; any other length leaves len at 0.
        /// </summary>
        private void StatFromLowNumber()
        {
            int len = 0;
            switch (PreCode.Length)
            {
                case 0:
                    len = 2;
                    break;
                case 2:
                    len = 5;
                    break;
                case 5:
                    len = 8;
                    break;
                case 8:
                    len = 10;
                    break;
                case 10:
                    return;                    
            }
            
            cmd.CommandText = "select ? as WorkplacePreCode,? as WorktypeCode,BookStat.BookCode,BookName,SUM(BookStat.BookNumber) as BookNumber,SUM(BookStat.ManualNumber) as ManualNumber,BookPrice,IsUnify from BookStat,BookUnify where BookStat.WorkplacePreCode like ? and LEN(BookStat.WorkplacePreCode)=? and BookStat.BookCode=BookUnify.BookCode and BookStat.WorktypeCode=? group by BookStat.BookCode,BookName,BookPrice,IsUnify";
            // The worktype is compared with "=", so the catch-all entry sums child rows stored
            // under an empty WorktypeCode.
            SetParameters(PreCode, worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"], PreCode + "%", len, worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"]);
            bookTable.Clear();
            da.Fill(bookTable);
        }

        private void AddHeJi()
        {
            if (bookTable.Rows.Count < 1) return;

            int inUnifyBookNumber = 0, inUnifyManualNumber = 0;
            double inUnifyTotalMoney = 0.0;

            int notInUnifyBookNumber = 0, notInUnifyManualNumber = 0;
            double notInUnifyTotalMoney = 0.0;

            foreach (DataRow dr in bookTable.Rows)
            { 
                if(dr["IsUnify"] == DBNull.Value || !Convert.ToBoolean(dr["IsUnify"]))
                {
                    notInUnifyBookNumber += Convert.ToInt32(dr["BookNumber"]);
                    notInUnifyManualNumber += Convert.ToInt32(dr["ManualNumber"]);
                    notInUnifyTotalMoney += Convert.ToDouble(dr["TotalMoney"]);
                }
                else
                {
                    inUnifyBookNumber += Convert.ToInt32(dr["BookNumber"]);
                    inUnifyManualNumber += Convert.ToInt32(dr["ManualNumber"]);
                    inUnifyTotalMoney += Convert.ToDouble(dr["TotalMoney"]);
                }
            }

            DataRow newdr1 = bookTable.NewRow();
            newdr1["BookName"] = "合计";
            newdr1["BookNumber"] = inUnifyBookNumber;
            newdr1["ManualNumber"] = inUnifyManualNumber;
            newdr1["BookPrice"] = inUnifyTotalMoney / (inUnifyBookNumber + inUnifyManualNumber);
            newdr1["TotalMoney"] = inUnifyTotalMoney;
            newdr1["IsUnify"] = 1;
            bookTable.Rows.Add(newdr1);

            DataRow newdr2 = bookTable.NewRow();
            newdr2["BookName"] = "合计";
            newdr2["BookNumber"] = notInUnifyBookNumber;
            newdr2["ManualNumber"] = notInUnifyManualNumber;
            newdr2["BookPrice"] = notInUnifyTotalMoney / (notInUnifyBookNumber + notInUnifyManualNumber);
            newdr2["TotalMoney"] = notInUnifyTotalMoney;
            newdr2["IsUnify"] = 0;
            bookTable.Rows.Add(newdr2);
        }

        /// <summary>
        /// The filter only hides rows, so bookTable still holds both groups. Saving works on every
        /// row, while printing and export read dataGridView1 and see only the visible group. A null
        /// IsUnify counts as non-unified.
        /// </summary>
        private void ViewDataGridView()
        {
            //根据省统一教材，列出或过滤教材
                if(rUnifyBook.Checked) bookTable.DefaultView.RowFilter = "IsUnify=1";
                else bookTable.DefaultView.RowFilter = "IsUnify=0 or IsUnify is null";
        }

        /// <summary>
        /// Each branch runs inside one transaction on the shared connection; the first failing
        /// statement rolls everything back, shows the error and leaves saveStyle unchanged.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            
            OleDbTransaction trans = null;
            switch (saveStyle)
            {
                case 0:
                    return;
                case 1:
                    trans = conn.BeginTransaction();
                    cmd.Transaction = trans;
                    // Rows whose RowState is Unchanged were not edited since the Fill and are
                    // skipped.
                    foreach (DataRow dr in bookTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Unchanged)
                        {
                            cmd.CommandText = "update BookStat set ManualNumber=? where WorkplacePreCode=? and WorktypeCode=? and BookCode=?";
                            try
                            {
                                SetParameters(Convert.ToInt32(dr["ManualNumber"]), PreCode, worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"], dr["BookCode"]);
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                trans.Rollback();
                                MessageBox.Show(ex.Message);
                                return;
                            }   
                        }
                    }
                    saveStyle = 1;
                    trans.Commit();
                    MessageBox.Show("保存成功");
                    break;
                case 2:
                    trans = conn.BeginTransaction();
                    cmd.Transaction = trans;
                    // Deleting first lets the recomputed rows replace the old ones instead of
                    // being added next to them under the same keys.
                    cmd.CommandText = "delete * from BookStat where WorkplacePreCode=? and WorktypeCode=?";
                    SetParameters(PreCode, worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"]);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    // Loops over bookTable.Rows, not the grid, so rows hidden by the filter are
                    // saved as well.
                    foreach (DataRow dr in bookTable.Rows)
                    {        
                        cmd.CommandText = "insert into BookStat(WorkplacePreCode,WorktypeCode,BookCode,BookNumber,ManualNumber) values(?,?,?,?,?)";
                        try
                        {
                            // Only the keys and the two counts are stored. BookName, BookPrice and
                            // IsUnify come from BookUnify again when a worktype is reloaded.
                            SetParameters(PreCode, worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"], dr["BookCode"], Convert.ToInt32(dr["BookNumber"]), Convert.ToInt32(dr["ManualNumber"]));
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            MessageBox.Show(ex.Message);
                            return;
                        }
                    }
                    saveStyle = 1;
                    trans.Commit();
                    MessageBox.Show("保存成功");
                    break;
            }
        }

        /// <summary>
        /// Both radio buttons are in one group, so unchecking this one when the other is chosen
        /// also raises this event. It does nothing while the table is empty, as when Load sets
        /// Checked.
        /// </summary>
        private void rUnifyBook_CheckedChanged(object sender, EventArgs e)
        {
            if (bookTable.Rows.Count > 0) ViewDataGridView();
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            // Resetting Ye and rowNum makes the first PrintPage call start at page 1.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocument1;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new System.Drawing.Point(0, 40);
            ppc.StartPage = 0;

            // Integer division gives the page count: 61 visible rows make (61 - 1) / 30 + 1 = 3
            // pages. 0 rows give (-1) / 30 + 1 = 1, because the division truncates to 0.
            allYe = (dataGridView1.Rows.Count - 1) / 30 + 1;
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview p = new PrintPreview();
                ppc.Size = p.PreferredSize;
                ppc.AutoZoom = true;
                p.Controls.Add(ppc);
                // This form and its owner are hidden while the preview dialog is shown modally;
                // the catch shows them again if setting up the preview throws.
                this.Hide();
                this.Owner.Hide();

                p.ShowDialog(this);
            }
            catch
            {
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }

        /// <summary>
        /// PrintDocument calls this once per page. Ye first skips up to FromPage, and a call past
        /// ToPage ends the job and resets the paging state. Otherwise it draws the title, a header
        /// row, up to 30 grid rows starting at row (Ye - 1) * 30, the column lines and a page
        /// footer.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;
            while (Ye < pd.PrinterSettings.FromPage) Ye++;

            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;

            FontFamily ff1 = new FontFamily("Arial");
            FontFamily ff2 = new FontFamily("黑体");
            Font f1 = new Font(ff1, 5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font f2 = new Font(ff2, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font f3 = new Font(ff1, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);

            int originX, originY;
            int x, y;
            Pen p = new Pen(Color.Black, 0.1f);
            Rectangle r;
            StringFormat sf;

            int i;
            int step = 8;


            //按A4纸的原点计算
            originX = e.MarginBounds.Left / 10;
            // MarginBounds is in hundredths of an inch, so dividing by 10 turns a 100 (one inch)
            // margin into 10. That value is drawn as 10 mm once PageUnit is set below.
            originY = e.MarginBounds.Top / 10;

            // From here on every coordinate and size is in millimetres.
            g.PageUnit = GraphicsUnit.Millimeter;

            p = new Pen(Color.Black, 0.1f);
            x = originX + 6;
            y = originY;
            // The table is 170 mm wide: columns of 20, 50, 20, 20, 30 and 30 mm, which match the
            // vertical lines at x + 20, 70, 90, 110, 140 and 170.
            r = new Rectangle(x, y, 170, 6);
            sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("{0}年度某省机关事业单位技术工人考核预订教材统计表", mf.year), f1, new SolidBrush(Color.Black), r, sf);
            r.Height = 4;
            r.Offset(0, 8);
            sf.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("统计范围：{0}", MyMenu.Workplace), f2, new SolidBrush(Color.Black), r, sf);
            sf.Alignment = StringAlignment.Center;
            if (rUnifyBook.Checked) g.DrawString(string.Format("统一教材"), f2, new SolidBrush(Color.Black), r, sf);
            else g.DrawString(string.Format("非统一教材"), f2, new SolidBrush(Color.Black), r, sf);
            sf.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("打印日期:{0}", DateTime.Now), f2, new SolidBrush(Color.Black), r, sf);

            sf.Alignment = StringAlignment.Center;
            // y is now the top line of the table, 12 mm below the title; the header row's bottom
            // line is drawn at y + 12.
            y += 12;
            g.DrawLine(p, x, y, x + 170, y);

            r.Height = 10;
            r.Offset(0, 6);
            r.Width = 20;
            g.DrawString("序号", f2, new SolidBrush(Color.Black), r, sf);
            r.Offset(20, 0);
            r.Width = 50;
            g.DrawString("教材", f2, new SolidBrush(Color.Black), r, sf);
            r.Offset(50, 0);
            r.Width = 20;
            g.DrawString("统计教材数", f2, new SolidBrush(Color.Black), r, sf);
            r.Offset(20, 0);
            g.DrawString("机动教材数", f2, new SolidBrush(Color.Black), r, sf);
            r.Offset(20, 0);
            r.Width = 30;
            g.DrawString("教材价格（元）", f2, new SolidBrush(Color.Black), r, sf);
            r.Offset(30, 0);
            g.DrawString("金额（元）", f2, new SolidBrush(Color.Black), r, sf);
            g.DrawLine(p, x, y + 12, x + 170, y + 12);
            // The header cells moved r 140 mm to the right; this moves it back to the first column
            // and down to the first data row.
            r.Offset(-140, 10);

            // Deriving the start row from Ye keeps each page correct even when printing starts at
            // a later FromPage: page 2 starts at row 30.
            rowNum = (Ye - 1) * 30;
            // Each printed row is step (8 mm) high and gets its own bottom line. Rows are read
            // from the grid, so only rows visible under the current filter are printed, in grid
            // order.
            for (i = 1; i < 31 && rowNum < dataGridView1.Rows.Count; i++)
            {
                r.Width = 20;
                r.Height = 8;
                g.DrawString((rowNum + 1).ToString(), f3, new SolidBrush(Color.Black), r, sf);
                r.Offset(20, 0);
                r.Width = 50;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["BookName"].Value.ToString().Trim(), f3, new SolidBrush(Color.Black), r, sf);
                r.Offset(50, 0);
                r.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["BookNumber"].Value.ToString().Trim(), f3, new SolidBrush(Color.Black), r, sf);
                r.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ManualNumber"].Value.ToString().Trim(), f3, new SolidBrush(Color.Black), r, sf);
                r.Offset(20, 0);
                r.Width = 30;
                g.DrawString(string.Format("{0:f}",dataGridView1.Rows[rowNum].Cells["BookPrice"].Value), f3, new SolidBrush(Color.Black), r, sf);
                r.Offset(30, 0);
                g.DrawString(string.Format("{0:f}",dataGridView1.Rows[rowNum].Cells["TotalMoney"].Value), f3, new SolidBrush(Color.Black), r, sf);

                g.DrawLine(p, x, y+12 + i * step, x + 170, y +12 + i * step);

                r.Offset(-140, step);
                rowNum++;
            }
            // The loop leaves i one past the last printed row; after the decrement it is the
            // number of rows on this page, for example 30 on a full page or 7 on a last page
            // holding 7 rows.
            i--;
            //先画竖线
            g.DrawLine(p, x, y, x, y + 12 + i * step);
            g.DrawLine(p, x + 20, y, x + 20, y + 12 + i * step);
            g.DrawLine(p, x + 70, y, x + 70, y + 12 + i * step);
            g.DrawLine(p, x + 90, y, x + 90, y + 12 + i * step);
            g.DrawLine(p, x + 110, y, x + 110, y + 12 + i * step);
            g.DrawLine(p, x + 140, y, x + 140, y + 12 + i * step);
            g.DrawLine(p, x + 170, y, x + 170, y + 12 + i * step);

            //写第几页，共几页
            r.Width = 170;
            r.Height = 12;
            // r sits where the next row would start. Moving it down by the unused rows puts the
            // footer in the same place on every page: with i = 7 it moves (30 - 7) * 8 = 184 mm.
            r.Offset(0,(30-i)*step);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), f3, new SolidBrush(Color.Black), r, sf);
            
            // Paging stops after ToPage. Resetting Ye and rowNum there lets a new print run start
            // again at page 1.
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

        /// <summary>
        /// Exports the visible grid rows to an Excel 8.0 workbook through the Jet OLE DB provider.
        /// A new file first gets a BookStat table created in it; an existing file is opened and the
        /// rows are inserted into its BookStat table. Inserting stops at the first failing row,
        /// whose error is shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Excel文件格式(*.xls)|*.xls";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.ValidateNames = true;
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                OleDbConnection conn2 = new OleDbConnection();
                // The chosen file path is put directly into the connection string as the data
                // source.
                conn2.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + saveFileDialog1.FileName + "; Extended Properties=Excel 8.0;";
                OleDbCommand cmd2 = new OleDbCommand();
                cmd2.Connection = conn2;

                if (!File.Exists(saveFileDialog1.FileName))
                {
                    conn2.Open();
                    cmd2.CommandText = string.Format("create table BookStat(WorkplacePreCode varchar(10),WorktypeCode char(3),BookCode varchar(3),BookName varchar(30),BookNumber int,ManualNumber int,BookPrice double,TotalMoney double)");
                    cmd2.ExecuteNonQuery();
                }
                else
                {
                    conn2.Open();
                }

                // Stays true only if every insert succeeds, so the completion message is shown
                // only for a full export.
                bool ok = true;
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    
                    cmd2.CommandText = "insert into BookStat(WorkplacePreCode,WorktypeCode,BookCode,BookName,BookNumber,ManualNumber,BookPrice,TotalMoney) values(?,?,?,?,?,?,?,?)";
                    cmd2.Parameters.Clear();
                    cmd2.Parameters.AddWithValue("?", dr.Cells["WorkplacePreCode"].Value ?? DBNull.Value);
                    cmd2.Parameters.AddWithValue("?", dr.Cells["WorktypeCode"].Value ?? DBNull.Value);
                    cmd2.Parameters.AddWithValue("?", dr.Cells["BookCode"].Value ?? DBNull.Value);
                    cmd2.Parameters.AddWithValue("?", dr.Cells["BookName"].Value ?? DBNull.Value);
                    cmd2.Parameters.AddWithValue("?", Convert.ToInt32(dr.Cells["BookNumber"].Value));
                    cmd2.Parameters.AddWithValue("?", Convert.ToInt32(dr.Cells["ManualNumber"].Value));
                    cmd2.Parameters.AddWithValue("?", Convert.ToDouble(dr.Cells["BookPrice"].Value));
                    cmd2.Parameters.AddWithValue("?", Convert.ToDouble(dr.Cells["TotalMoney"].Value));
                    try
                    {
                        cmd2.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ok = false;
                        MessageBox.Show(ex.Message);
                        break;
                    }
                }
                if (ok) MessageBox.Show("导出数据完成");

                conn2.Close();
            }
        }
    }
}
