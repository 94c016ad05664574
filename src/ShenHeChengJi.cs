/*
 * Lets the user open an Access database, then flags exam records whose pass status disagrees with
 * their scores, and removes duplicate rows from a score log table. Opening the database sets up
 * the shared connection, command and adapter. The check and tidy buttons return at once until that
 * connection is open. Checking loads the Information table into a fresh table, sets a computed
 * column s on each row, and shows only the rows where s is true. Closing the form closes the
 * connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace gongkao2008
{
    public class ShenHeChengJi : Form
    {
        private IContainer components;
        private Button bShenHe;
        private TextBox textBox1;
        private Button bOpenDatabase;
        private DataGridView dataGridView1;
        private RadioButton rbJiaoYan;
        private RadioButton rbGaiDong;
        private RadioButton rbChengJi;
        private Button button1;

        /// <summary>
        /// All handlers share these objects, and each handler overwrites cmd.CommandText before it
        /// runs a query.
        /// </summary>
        OleDbConnection conn = new OleDbConnection();
        OleDbCommand cmd = new OleDbCommand();
        DataTable dt = new DataTable();
        OleDbDataAdapter da = new OleDbDataAdapter();
        public ShenHeChengJi()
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
            bShenHe = new Button();
            textBox1 = new TextBox();
            bOpenDatabase = new Button();
            dataGridView1 = new DataGridView();
            rbJiaoYan = new RadioButton();
            rbGaiDong = new RadioButton();
            rbChengJi = new RadioButton();
            button1 = new Button();
            ((ISupportInitialize)dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // bShenHe
            // 
            bShenHe.Location = new Point(12, 53);
            bShenHe.Name = "bShenHe";
            bShenHe.Size = new Size(100, 35);
            bShenHe.TabIndex = 23;
            bShenHe.Text = "审核";
            bShenHe.UseVisualStyleBackColor = true;
            bShenHe.Click += new EventHandler(bShenHe_Click);
            // 
            // textBox1
            // 
            textBox1.Location = new Point(118, 18);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(664, 26);
            textBox1.TabIndex = 22;
            // 
            // bOpenDatabase
            // 
            bOpenDatabase.Location = new Point(12, 12);
            bOpenDatabase.Name = "bOpenDatabase";
            bOpenDatabase.Size = new Size(100, 35);
            bOpenDatabase.TabIndex = 21;
            bOpenDatabase.Text = "数据库";
            bOpenDatabase.UseVisualStyleBackColor = true;
            bOpenDatabase.Click += new EventHandler(bOpenDatabase_Click);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(0, 94);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowTemplate.Height = 23;
            dataGridView1.Size = new Size(794, 465);
            dataGridView1.TabIndex = 24;
            // 
            // rbJiaoYan
            // 
            rbJiaoYan.AutoSize = true;
            rbJiaoYan.Location = new Point(118, 60);
            rbJiaoYan.Name = "rbJiaoYan";
            rbJiaoYan.Size = new Size(106, 20);
            rbJiaoYan.TabIndex = 25;
            rbJiaoYan.TabStop = true;
            rbJiaoYan.Text = "校验不一致";
            rbJiaoYan.UseVisualStyleBackColor = true;
            // 
            // rbGaiDong
            // 
            rbGaiDong.AutoSize = true;
            rbGaiDong.Location = new Point(230, 60);
            rbGaiDong.Name = "rbGaiDong";
            rbGaiDong.Size = new Size(106, 20);
            rbGaiDong.TabIndex = 26;
            rbGaiDong.TabStop = true;
            rbGaiDong.Text = "成绩不一致";
            rbGaiDong.UseVisualStyleBackColor = true;
            // 
            // rbChengJi
            // 
            rbChengJi.AutoSize = true;
            rbChengJi.Location = new Point(342, 60);
            rbChengJi.Name = "rbChengJi";
            rbChengJi.Size = new Size(90, 20);
            rbChengJi.TabIndex = 27;
            rbChengJi.TabStop = true;
            rbChengJi.Text = "成绩改动";
            rbChengJi.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            button1.Location = new Point(438, 53);
            button1.Name = "button1";
            button1.Size = new Size(100, 35);
            button1.TabIndex = 28;
            button1.Text = "整理";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // ShenHeChengJi
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(794, 558);
            this.Controls.Add(button1);
            this.Controls.Add(rbChengJi);
            this.Controls.Add(rbGaiDong);
            this.Controls.Add(rbJiaoYan);
            this.Controls.Add(dataGridView1);
            this.Controls.Add(bShenHe);
            this.Controls.Add(textBox1);
            this.Controls.Add(bOpenDatabase);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShenHeChengJi";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "审核成绩";
            this.FormClosed += new FormClosedEventHandler(ShenHeChengJi_FormClosed);
            ((ISupportInitialize)dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bOpenDatabase_Click(object sender, EventArgs e)
        {
            // Closing any earlier connection first lets the user pick another file and switch
            // databases.
            if (conn.State != ConnectionState.Closed)
            {
                conn.Close();
            }
            OpenFileDialog oFileDialog = new OpenFileDialog();
            oFileDialog.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
            oFileDialog.FilterIndex = 1;
            oFileDialog.ValidateNames = true;
            // If the dialog is cancelled, the connection stays closed, so the other buttons do
            // nothing.
            if (oFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + oFileDialog.FileName + ";Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER;";
                cmd.Connection = conn;
                conn.Open();
                // The adapter is bound to the shared command, so a later Fill runs whatever text
                // the command holds at that time.
                da.SelectCommand = cmd;
                textBox1.Text = oFileDialog.FileName;
            }
        }

        private void bShenHe_Click(object sender, EventArgs e)
        {
            if (conn.State != ConnectionState.Open)
            {
                return;
            }
            bShenHe.Enabled = false;
            // The constant column s gives each row a boolean slot for the flag. The rows come back
            // ordered by KaoHao.
            cmd.CommandText = "select XingMing,KaoHao,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,JiChuXian,ZhuanYeXian,ShiCaoXian,HeJiXian,false as s from Information order by KaoHao";
            DataTable tb = new DataTable();
            da.Fill(tb);
            foreach (DataRow dr in tb.Rows)
            {
                // Rows whose HeGe text is exactly 合格 are flagged if any score fails. Every other
                // row is flagged if all scores pass. Either way, the flag marks a pass status that
                // disagrees with the scores.
                if(dr["HeGe"].ToString()=="合格")
                {
                    // A 合格 row is flagged if any score is empty, marked, or sits below its threshold; the 0.001 margin
                    // keeps a score equal to its line from being flagged through floating
                    // rounding, e.g. 59.9995 vs 60 passes.
                    if (BelowLine(dr, "JiChu", "JiChuXian") || BelowLine(dr, "ZhuanYe", "ZhuanYeXian") ||
                                BelowLine(dr, "ShiCao", "ShiCaoXian") || Convert.ToDouble(dr["HeJi"])+0.001 < Convert.ToDouble(dr["HeJiXian"]))
                    {
                        dr["s"] = true;
                    }
                    else
                    {
                        dr["s"] = false;
                    }
                }
                else 
                {
                    // A row that is not 合格 is flagged only if JiChu, ZhuanYe and ShiCao are each
                    // non-empty, don't start with * or /, and exceed their lines by more than
                    // 0.001, and HeJi also exceeds HeJiXian. For example, a JiChu of exactly 60
                    // against a line of 60 is not above it, so the row stays unflagged.
                    if (dr["JiChu"].ToString() != "" && dr["JiChu"].ToString()[0] != '*' && dr["JiChu"].ToString()[0] != '/' && Convert.ToDouble(dr["JiChu"]) > Convert.ToDouble(dr["JiChuXian"])+0.001 &&
                        dr["ZhuanYe"].ToString() != "" && dr["ZhuanYe"].ToString()[0] != '*' && dr["ZhuanYe"].ToString()[0] != '/' && Convert.ToDouble(dr["ZhuanYe"]) > Convert.ToDouble(dr["ZhuanYeXian"]) +0.001 &&
                        dr["ShiCao"].ToString() != "" && dr["ShiCao"].ToString()[0] != '*' && dr["ShiCao"].ToString()[0] != '/' && Convert.ToDouble(dr["ShiCao"]) > Convert.ToDouble(dr["ShiCaoXian"])+0.001 &&
                        Convert.ToDouble(dr["HeJi"])>Convert.ToDouble(dr["HeJiXian"])+0.001)
                    {
                        dr["s"] = true;
                    }
                    else
                    {
                        dr["s"] = false;
                    }
                }
            }
            dataGridView1.DataSource = tb;
            // The filter only hides unflagged rows in the grid. tb still holds every row.
            tb.DefaultView.RowFilter = "s=true";
            bShenHe.Enabled = true;
        }

        /// <summary>
        /// Returns true when the score text doesn't parse as a number, such as an empty value or
        /// one starting with * or /, or when it falls short of the line. For example, 58 against 60
        /// gives 58.001 &lt; 60, which is true.
        /// </summary>
        internal static bool BelowLine(DataRow dr, string col, string line)
        {
            double v;
            return !double.TryParse(dr[col].ToString(), out v) || v + 0.001 < Convert.ToDouble(dr[line]);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (conn.State != ConnectionState.Open)
            {
                return;
            }
            // DISTINCT compares all six columns, so only rows that match exactly are merged.
            cmd.CommandText = "select distinct KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan from ChengJiRiZhi";
            da.SelectCommand = cmd;
            DataTable dt = new DataTable();
            da.Fill(dt);
            // The table is emptied only after its distinct rows are held in memory, and then each
            // row is inserted again.
            cmd.CommandText = "delete * from ChengJiRiZhi";
            cmd.ExecuteNonQuery();
            foreach (DataRow dr in dt.Rows)
            {
                // OLE DB binds ? placeholders by position, so the AddWithValue calls must follow
                // the column order here.
                cmd.CommandText = "insert into ChengJiRiZhi(KaoHao,CaoZuo,KeMu,ChengJi,RiQi,JiaoYan) values(?,?,?,?,?,?)";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@KaoHao", dr["KaoHao"]);
                cmd.Parameters.AddWithValue("@CaoZuo", dr["CaoZuo"]);
                cmd.Parameters.AddWithValue("@KeMu", dr["KeMu"]);
                cmd.Parameters.AddWithValue("@ChengJi", dr["ChengJi"]);
                cmd.Parameters.AddWithValue("@RiQi", dr["RiQi"]);
                cmd.Parameters.AddWithValue("@JiaoYan", dr["JiaoYan"]);
                cmd.ExecuteNonQuery();
            }
            // This clears the parameters so that later queries on the shared command don't carry
            // them.
            cmd.Parameters.Clear();
        }

        private void ShenHeChengJi_FormClosed(object sender, FormClosedEventArgs e)
        {
            conn.Close();
        }
    }
}
