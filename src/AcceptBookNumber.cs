/*
 * Loads the BookStat table from a workbook the user picks through Jet OLE DB into a read-only
 * grid, then copies its rows into the BookStat table of the owner's database. The workbook
 * connection and command are kept as fields so that the accept step can query the same file again
 * for its distinct WorkplacePreCode and WorktypeCode pairs. Accepting deletes the existing rows
 * for those pairs and inserts the grid rows in one transaction on the owner's connection, so it
 * only does work after a file has been read into the grid.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public class AcceptBookNumber : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bOpenFile;
        private System.Windows.Forms.TextBox tOpenFile;
        private System.Windows.Forms.Button bAccept;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.DataGridView dataGridView1;

        /// <summary>
        /// Commands for the owner's database; conn is borrowed from MainForm and is never opened or
        /// closed in this form.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbConnection conn;

        /// <summary>
        /// Connection and command for the workbook, reused by bOpenFile_Click and bAccept_Click, so
        /// the last file picked is the one queried again on accept.
        /// </summary>
        OleDbConnection connXls = new OleDbConnection();
        OleDbCommand cmdXls = new OleDbCommand();

        MainForm mf;

        public AcceptBookNumber()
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
            this.bOpenFile = new System.Windows.Forms.Button();
            this.tOpenFile = new System.Windows.Forms.TextBox();
            this.bAccept = new System.Windows.Forms.Button();
            this.bBack = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bOpenFile
            // 
            this.bOpenFile.Location = new System.Drawing.Point(12, 12);
            this.bOpenFile.Name = "bOpenFile";
            this.bOpenFile.Size = new System.Drawing.Size(135, 31);
            this.bOpenFile.TabIndex = 0;
            this.bOpenFile.Text = "打开被接收文件";
            this.bOpenFile.UseVisualStyleBackColor = true;
            this.bOpenFile.Click += new System.EventHandler(this.bOpenFile_Click);
            // 
            // tOpenFile
            // 
            this.tOpenFile.Location = new System.Drawing.Point(153, 16);
            this.tOpenFile.Name = "tOpenFile";
            this.tOpenFile.ReadOnly = true;
            this.tOpenFile.Size = new System.Drawing.Size(445, 26);
            this.tOpenFile.TabIndex = 1;
            // 
            // bAccept
            // 
            this.bAccept.Location = new System.Drawing.Point(604, 12);
            this.bAccept.Name = "bAccept";
            this.bAccept.Size = new System.Drawing.Size(86, 31);
            this.bAccept.TabIndex = 2;
            this.bAccept.Text = "接收";
            this.bAccept.UseVisualStyleBackColor = true;
            this.bAccept.Click += new System.EventHandler(this.bAccept_Click);
            // 
            // bBack
            // 
            this.bBack.Location = new System.Drawing.Point(696, 12);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(86, 31);
            this.bBack.TabIndex = 3;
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
            this.dataGridView1.Location = new System.Drawing.Point(0, 58);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(794, 500);
            this.dataGridView1.TabIndex = 4;
            // 
            // AcceptBookNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 558);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.bAccept);
            this.Controls.Add(this.tOpenFile);
            this.Controls.Add(this.bOpenFile);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcceptBookNumber";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接收教材信息";
            this.Load += new System.EventHandler(this.AcceptBookNumber_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AcceptBookNumber_Load(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm owner; any other owner leaves mf null and the
            // next line throws.
            mf = Owner as MainForm;
            conn = mf.conn;
            cmd.Connection = conn;
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bOpenFile_Click(object sender, EventArgs e)
        {
             // ConnectionString can only be changed on a closed OleDbConnection, so a workbook
             // left open by an earlier pick is closed first.
             if (connXls.State != System.Data.ConnectionState.Closed)
            {
                connXls.Close();
            }
            OpenFileDialog d = new OpenFileDialog();
            d.Filter = "Excel文件格式(*.xls)|*.xls";
            d.FilterIndex = 1;
            d.ValidateNames = true;
            if (d.ShowDialog(this) == DialogResult.OK)
            {
                tOpenFile.Text = d.FileName;
                connXls.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + d.FileName + "; Extended Properties=Excel 8.0;";
                cmdXls.Connection = connXls;

                connXls.Open();
                OleDbDataAdapter da = new OleDbDataAdapter();
                System.Data.DataTable dt = new System.Data.DataTable();
                da.SelectCommand = cmdXls;
                cmdXls.CommandText = "select * from BookStat order by WorkplacePreCode,WorktypeCode,BookCode";

                // On a failed read the connection is closed and the grid keeps whatever it showed
                // before.
                try
                {
                    da.Fill(dt);
                }
                catch (Exception ee)
                {
                    connXls.Close();
                    MessageBox.Show(ee.Message);
                    return;
                }
                
                dataGridView1.DataSource = dt;

                // These lookups expect the workbook's BookStat to have exactly these column names;
                // a missing one makes Columns return null and the assignment throws.
                dataGridView1.Columns["WorkplacePreCode"].HeaderText = "统计范围";
                dataGridView1.Columns["WorktypeCode"].HeaderText = "工种代码";
                dataGridView1.Columns["BookCode"].HeaderText = "教材代码";
                dataGridView1.Columns["BookName"].HeaderText = "教材";
                dataGridView1.Columns["BookNumber"].HeaderText = "统计教材数";
                dataGridView1.Columns["ManualNumber"].HeaderText = "机动教材数";
                dataGridView1.Columns["BookPrice"].HeaderText = "教材价格";
                dataGridView1.Columns["TotalMoney"].HeaderText = "金额";
            }
        }

        private void bAccept_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;

            //删掉旧数据
            cmdXls.CommandText = string.Format("select distinct WorkplacePreCode,WorktypeCode from BookStat");

            // Fill opens connXls itself if it is closed and restores that state afterwards. Each
            // pair found, e.g. rows keyed (A, 01) and (A, 02), triggers one delete below, so only
            // the scopes present in the sheet are replaced and re-importing a sheet doesn't
            // duplicate rows.
            System.Data.DataTable dt = new System.Data.DataTable();
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmdXls;
            da.Fill(dt);
            // BeginTransaction needs the owner's connection to be open already; cmd.Transaction
            // must be set because OleDb rejects commands that aren't enlisted in a connection's
            // pending transaction.
            OleDbTransaction tx = conn.BeginTransaction();
            cmd.Transaction = tx;
            try
            {
            foreach (System.Data.DataRow r in dt.Rows)
            {
                cmd.CommandText = "delete * from BookStat where WorkplacePreCode=? and WorktypeCode=?";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", r["WorkplacePreCode"].ToString().Trim());
                cmd.Parameters.AddWithValue("?", r["WorktypeCode"].ToString().Trim());
                cmd.ExecuteNonQuery();
            }

            //接收新数据
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // Only five columns are stored; BookName, BookPrice and TotalMoney are shown in
                // the grid but not written.
                cmd.CommandText = "insert into BookStat(WorkplacePreCode,WorktypeCode,BookCode,BookNumber,ManualNumber) values(?,?,?,?,?)";
                cmd.Parameters.Clear();
                // An empty cell in the sheet gives a null Value here and throws, and the
                // earlier deletes and inserts are rolled back.
                cmd.Parameters.AddWithValue("?", r.Cells["WorkplacePreCode"].Value.ToString().Trim());
                cmd.Parameters.AddWithValue("?", r.Cells["WorktypeCode"].Value.ToString().Trim());
                cmd.Parameters.AddWithValue("?", r.Cells["BookCode"].Value.ToString().Trim());
                cmd.Parameters.AddWithValue("?", Convert.ToInt32(r.Cells["BookNumber"].Value));
                cmd.Parameters.AddWithValue("?", Convert.ToInt32(r.Cells["ManualNumber"].Value));
                cmd.ExecuteNonQuery();
            }
            tx.Commit();
            }
            catch (Exception ex)
            {
                tx.Rollback();
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Clearing the reference keeps later uses of the shared cmd from carrying the
                // finished transaction.
                cmd.Transaction = null;
            }
            cmd.Parameters.Clear();

            MessageBox.Show("接收完毕");
        }


    }
}
