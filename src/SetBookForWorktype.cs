/*
 * Shows every worktype-to-textbook pairing in a read-only grid and lets the user add, change,
 * delete and print those pairings in an Access-style database reached through OleDb. The
 * connection comes from the owning main form, and one shared command, adapter and table are reused
 * by every operation. Add and edit share one input dialog, which reports back through MyConfirm or
 * MyCancel with the mode number set before the dialog opened. Each change runs inside its own
 * transaction, and the in-memory table is updated before commit so the grid matches the database
 * without a re-query. Printing pages through the bound rows at 39 per page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
namespace gongkao2008
{
    public class SetBookForWorktype : System.Windows.Forms.Form
    {
        private IContainer components = null;
        private DataGridView dataGridView1;
        private Button buttonAdd;
        private Button buttonEdit;
        private Button buttonDelete;
        private Button buttonPrint;
        private Button buttonBack;
        private PrintDocument printDocument1;

        /// <summary>
        /// Borrowed from the owner in the Load handler; this form never opens or closes it.
        /// </summary>
        OleDbConnection conn;
        /// <summary>
        /// Shared by the load query and every insert, update and delete, so each of those resets
        /// CommandText, Parameters and Transaction before running.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        BindingSource bs = new BindingSource();
        DataTable dt = new DataTable();
        /// <summary>
        /// One dialog instance for both add and edit; its flag field tells the callbacks which mode
        /// it was opened in.
        /// </summary>
        SetBookForWorktype_Input dlg = new SetBookForWorktype_Input();
        /// <summary>
        /// Row captured when editing starts; MyConfirm reads its old codes as the key of the
        /// database row to change.
        /// </summary>
        DataGridViewRow editRow;
        public SetBookForWorktype()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.buttonAdd = new Button();
            this.buttonEdit = new Button();
            this.buttonDelete = new Button();
            this.buttonPrint = new Button();
            this.buttonBack = new Button();
            this.printDocument1 = new PrintDocument();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(595, 445);
            this.dataGridView1.TabIndex = 0;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(12, 463);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(87, 37);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "添加";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new Point(133, 463);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(87, 37);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.Text = "修改";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new Point(254, 463);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(87, 37);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "删除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new Point(375, 463);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new Size(87, 37);
            this.buttonPrint.TabIndex = 4;
            this.buttonPrint.Text = "打印";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new Point(496, 463);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new Size(87, 37);
            this.buttonBack.TabIndex = 5;
            this.buttonBack.Text = "返回";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // SetBookForWorktype
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(596, 512);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.dataGridView1);
            this.Font = new Font("宋体", 12F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetBookForWorktype";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置工种对应的教材";
            this.Load += new EventHandler(this.SetBookForWorktype_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The form must be shown with a MainForm as Owner, otherwise f is null and reading its
        /// connection throws.
        /// </summary>
        private void SetBookForWorktype_Load(object sender, EventArgs e)
        {
            MainForm f = this.Owner as gongkao2008.MainForm;
            conn = f.conn;
            cmd.Connection = conn;
            cmd.CommandText = "select GongZhong.Gzmc as 工种,BookUnify.BookName as 教材,GongZhong.Xgz as WorktypeName,BookForWorktype.BookCode as BookCode from GongZhong,BookUnify,BookForWorktype where GongZhong.Xgz=BookForWorktype.WorktypeCode and BookForWorktype.BookCode=BookUnify.BookCode";
            da.SelectCommand = cmd;
            da.Fill(dt);
            bs.DataSource = dt;
            dataGridView1.DataSource = bs;
            // Column 2 holds GongZhong.Xgz, the worktype code, under the alias WorktypeName; it is
            // needed as a key, not for display.
            dataGridView1.Columns[2].Visible = false;
            // Column 3 holds the book code, which together with the worktype code identifies one row.
            dataGridView1.Columns[3].Visible = false;
            // Registered once here, so the dialog can be shown again for every add or edit without
            // adding the handlers twice.
            dlg.AddMyConfirm(new SetBookForWorktype_Input.myConfirm(MyConfirm));
            dlg.AddMyCancel(new SetBookForWorktype_Input.myCancel(MyCancel));
            dlg.Hide();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A disabled edit button means an edit is in progress in the shared dialog, so no add
            // starts until it ends.
            if (!buttonEdit.Enabled)
                return;
            buttonAdd.Enabled = false;
            // Mode 1 makes MyConfirm insert and MyCancel re-enable the add button.
            dlg.flag = 1;
            dlg.Show(this);
        }
        public void MyConfirm(int flag, string WorktypeCode, string WorktypeName, string BookCode, string BookName)
        {
            OleDbTransaction ODT = null;
            switch(flag){
                case 1:
                    // OleDb requires the command's Transaction to be the pending transaction on
                    // its connection, hence the assignment right after BeginTransaction.
                    ODT = conn.BeginTransaction();
                    cmd.Transaction = ODT;
                    cmd.CommandText = "insert into BookForWorktype (WorktypeCode,BookCode) values(?,?)";
                    // OleDb binds "?" placeholders by the order they are added, not by name, so
                    // the old parameters must be cleared and the new ones added in column order.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("?", WorktypeCode ?? string.Empty);
                    cmd.Parameters.AddWithValue("?", BookCode ?? string.Empty);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception err)
                    {
                        ODT.Rollback();
                        MessageBox.Show(err.Message);
                        buttonAdd.Enabled = true;
                        break;
                    }
                    // Column names are the aliases from the load query; the worktype code goes
                    // into the column aliased WorktypeName.
                    DataRow dr = dt.NewRow();
                    dr["工种"] = WorktypeName;
                    dr["教材"] = BookName;
                    dr["WorktypeName"] = WorktypeCode;
                    dr["BookCode"] = BookCode;
                    dt.Rows.Add(dr);
                    // Commit follows the table update, so a row only appears in the grid after the
                    // insert succeeded.
                    ODT.Commit();
                    buttonAdd.Enabled = true;
                    break;
                case 2:
                    ODT = conn.BeginTransaction();
                    cmd.Transaction = ODT;
                    // This changes the BookForWorktype row matching the old worktype code and
                    // the old book code.
                    cmd.CommandText = "update BookForWorktype set WorktypeCode=?,BookCode=? where WorktypeCode=? and BookCode=?";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("?", WorktypeCode ?? string.Empty);
                    cmd.Parameters.AddWithValue("?", BookCode ?? string.Empty);
                    // The old key is read from editRow here, before the cells are overwritten
                    // below; reversing these steps would make the update match the new values and
                    // change nothing.
                    cmd.Parameters.AddWithValue("?", editRow.Cells[2].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("?", editRow.Cells[3].Value);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception err)
                    {
                        ODT.Rollback();
                        MessageBox.Show(err.Message);
                        buttonEdit.Enabled = true;
                        break;
                    }
                    editRow.Cells[0].Value = WorktypeName;
                    editRow.Cells[1].Value = BookName;
                    editRow.Cells[2].Value = WorktypeCode;
                    editRow.Cells[3].Value = BookCode;
                    ODT.Commit();
                    buttonEdit.Enabled = true;
                    break;
                default:
                    MessageBox.Show("error");
                    break;
            }
        }
        /// <summary>
        /// Only re-enables the button that the matching mode disabled, so the other action becomes
        /// available again.
        /// </summary>
        public void MyCancel(int flag)
        {
            switch (flag)
            {
                case 1:
                    buttonAdd.Enabled = true;
                    break;
                case 2:
                    buttonEdit.Enabled = true;
                    break;
                default:
                    MessageBox.Show("error");
                    break;
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Editing needs a selected row, and is refused while an add is open in the shared
            // dialog.
            if (dataGridView1.CurrentRow == null || !buttonAdd.Enabled)
                return;
            buttonEdit.Enabled = false;
            dlg.flag = 2;
            editRow = dataGridView1.CurrentRow;
            dlg.Show(this);
            // The combo boxes are filled after Show, so they open showing the current worktype and
            // book names.
            dlg.comboBoxWorktype.Text = dataGridView1.CurrentRow.Cells[0].Value.ToString().Trim();
            dlg.comboBoxBook.Text = dataGridView1.CurrentRow.Cells[1].Value.ToString().Trim();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            // Kept disabled while the delete runs and re-enabled on both the failure and success
            // paths.
            buttonDelete.Enabled = false;
            OleDbTransaction ODT = null;
            ODT = conn.BeginTransaction();
            cmd.Transaction = ODT;
            // This removes only the pairing of this worktype code with this book.
            cmd.CommandText = "delete from BookForWorktype where WorktypeCode=? and BookCode=?";
            cmd.Parameters.Clear();
            // Same key as the edit: trimmed worktype code from column 2 and book code from column
            // 3.
            cmd.Parameters.AddWithValue("?", dataGridView1.CurrentRow.Cells[2].Value.ToString().Trim());
            cmd.Parameters.AddWithValue("?", dataGridView1.CurrentRow.Cells[3].Value);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                ODT.Rollback();
                MessageBox.Show(err.Message);
                buttonDelete.Enabled = true;
                return;
            }
            // Mono's grid takes Rows.Remove from its last row and leaves the table's row, so the bound row itself is deleted.
            ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Delete();
            ODT.Commit();
            buttonDelete.Enabled = true;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Page counter and row cursor start over for each preview, since the print handler
            // keeps them in fields between pages.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl myPrintPreview = new PrintPreviewControl();
            myPrintPreview.Document = printDocument1;    //指定文档
            myPrintPreview.Zoom = 0.1;

            myPrintPreview.Name = "PrintPreview";
            myPrintPreview.Location = new Point(0, 40);
            myPrintPreview.StartPage = 0;      //从哪一页开始打印

            // Pages of 39 rows: 0 or 39 rows give 1 page, 40 rows give 2, 79 give 3, because C#
            // integer division truncates toward zero.
            allYe = (dataGridView1.Rows.Count - 1) / 39 + 1;
            myPrintPreview.Document.PrinterSettings.MinimumPage = 1;
            myPrintPreview.Document.PrinterSettings.MaximumPage = allYe;
            myPrintPreview.Document.PrinterSettings.FromPage = 1;
            myPrintPreview.Document.PrinterSettings.ToPage = allYe;
            try
            {
                PrintPreview frm = new PrintPreview();
                myPrintPreview.Size = frm.PreferredSize;
                myPrintPreview.AutoZoom = true;   //设定随窗体放大而放大
                frm.Controls.Add(myPrintPreview);
                // Both this form and its owner stay hidden while the preview dialog is modal; the
                // catch shows them again if building or showing it fails.
                this.Hide();
                this.Owner.Hide();
                frm.ShowDialog(this);
            }
            catch
            {
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
            }
        }
        /// <summary>
        /// Ye is the page being printed (1-based), rowNum the next grid row to draw and allYe the
        /// total page count.
        /// </summary>
        private int Ye;
        private int rowNum;
        private int allYe;
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;
            // Pages before FromPage are skipped by advancing the counter, so printing starts at
            // the first requested page.
            while (Ye < pd.PrinterSettings.FromPage)  //如果打印开始页码大于1，则把前几页Ye跳过！
                Ye++;
            // Past ToPage nothing is drawn, and the counters reset for the next print run.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }

            Graphics g = e.Graphics;
            FontFamily fontFamily = new FontFamily("Arial");   //继续打印，字体
            FontFamily fontFamily1 = new FontFamily("黑体");
            Font fontHead = new Font(fontFamily, 6, FontStyle.Bold, GraphicsUnit.Millimeter);   //表头字体格式
            Font fontHead1 = new Font(fontFamily1, 3.3f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font1 = new Font(fontFamily, 3.3f, FontStyle.Regular, GraphicsUnit.Millimeter);     //内容字体格式

            int left, topNext, top;
            Rectangle rect;
            Rectangle rect1 = e.MarginBounds;
            // The margin values are divided by 10 before they are used as millimetre positions
            // once PageUnit is switched below.
            left = rect1.Left / 10;
            topNext = e.MarginBounds.Top / 10;

            g.PageUnit = GraphicsUnit.Millimeter;	//设置单位为毫米

            Pen myPen = new Pen(Color.Black, 0.1f);	//画线

            left += 6;
            top = topNext;

            // The table is 170 mm wide with two 85 mm columns; the title takes a 20 mm band above
            // it.
            rect = new Rectangle(left, top, 170, 20);  //指定大小
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            g.DrawString("河南省机关事业单位工考工种对应教材清单", fontHead, new SolidBrush(Color.Black), rect, format);

            top += 20;
            g.DrawLine(myPen, left, top, left + 170, top);
            int k = 1;
            int linew = 6;	//默认每行高度为6mm

            rect.Height = linew;
            rect.Offset(0, 20);
            rect.Width = 85;
            g.DrawString("工种名称", fontHead1, new SolidBrush(Color.Black), rect, format);
            rect.Offset(85, 0);
            rect.Width = 85;
            g.DrawString("对应教材名称", fontHead1, new SolidBrush(Color.Black), rect, format);

            g.DrawLine(myPen, left, top + linew, left + 170, top + linew);

            rect.Offset(-85, linew);
            // Each page starts at its own offset, so page 3 starts at row 78 whatever pages were
            // printed before.
            rowNum = (Ye - 1) * 39;
            // Draws at most 39 rows; k ends one past the rows drawn, so 2 rows leave k at 3 and
            // the bottom line at top + 18 mm.
            for (k = 1; k < 40 && rowNum < dataGridView1.Rows.Count; k++)
            {
                rect.Width = 85;
                g.DrawString(dataGridView1.Rows[rowNum].Cells[0].Value.ToString().Trim(), font1, new SolidBrush(Color.Black), rect, format);
                rect.Offset(85, 0);
                rect.Width = 85;
                g.DrawString(dataGridView1.Rows[rowNum].Cells[1].Value.ToString().Trim(), font1, new SolidBrush(Color.Black), rect, format);

                // This line lands on the upper edge of the row just drawn, since the header row
                // fills top to top + 6 mm; the line after the loop closes the last row.
                g.DrawLine(myPen, left, top + k * linew, left + 170, top + k * linew);

                rect.Offset(-85, linew);
                rowNum++;
            }
            g.DrawLine(myPen, left, top + k * linew, left + 170, top + k * linew);

            g.DrawLine(myPen, left, top, left, top + k * linew);
            g.DrawLine(myPen, left + 85, top, left + 85, top + k * linew);
            g.DrawLine(myPen, left + 170, top, left + 170, top + k * linew);


            rect.Width = 170;
            // Moves the footer to a fixed spot: rect is at top + 6k here, and adding (39 - k) * 6
            // + 12 always gives top + 246 mm, however many rows the page holds.
            rect.Offset(0, (39 - k) * linew + linew * 2);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), font1, new SolidBrush(Color.Black), rect, format);

            // After the last requested page the counters reset, so a print started from the
            // preview renders from page 1 again.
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
    }
}
