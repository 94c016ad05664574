/*
 * Compares exam score records from two Access databases that both hold an Information table, and
 * lets the user correct and save the rows that disagree. Each open button picks an .mdb file,
 * opens its own connection and shows the path; compare needs both paths shown, loads the same
 * query from each database into dt1 and dt2 and flags rows that differ. Only flagged rows stay
 * visible in the two grids, where the three score cells can be edited. Save validates those cells,
 * recomputes each total and writes the rows back to their own database, one transaction per
 * database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    /// <summary>
    /// A fixed-size dialog with one grid per database; the designer code below wires Click handlers
    /// only for the two open buttons, compare, save and exit.
    /// </summary>
    public class CompareResult : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Database 1 side: conn1, cmd1 and dt1 are used together, and so are conn2, cmd2 and dt2
        /// for database 2; the single adapter da is pointed at whichever command is filling.
        /// </summary>
        private OleDbConnection conn1 = new OleDbConnection();
        private OleDbConnection conn2 = new OleDbConnection();
        private OleDbCommand cmd1 = new OleDbCommand();
        private OleDbCommand cmd2 = new OleDbCommand();
        private DataTable dt1 = new DataTable();
        private DataTable dt2 = new DataTable();
        private OleDbDataAdapter da = new OleDbDataAdapter();
        private Button bDelete2;
        private Button bDelete1;
        private Button bCheck;
        private Button bCompare;
        private DataGridView dataGridView2;
        private DataGridView dataGridView1;
        private Button bExit;
        private Button bSave;
        private TextBox textBox2;
        private Button bOpenDatabase2;
        private TextBox textBox1;
        private Button bOpenDatabase1;
        private CheckBox checkBox_XingMing;
        private CheckBox checkBox_ShenFenZH;
        private CheckBox checkBox_KaoHao;
        private CheckBox checkBox_JiChu;
        private CheckBox checkBox_ZhuanYe;
        private CheckBox checkBox_ShiCao;
        private CheckBox checkBox_HeJi;
        private CheckBox checkBox_HeGe;
        private TextBox textBox3;
        
       
        public CompareResult()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Disposes the designer container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Closes any connection already open before asking for a new file, so picking again
        /// switches conn1 to the new database; cancelling the dialog leaves conn1 closed and
        /// textBox1 unchanged.
        /// </summary>
        private void bOpenDatabase1_Click(object sender, EventArgs e)
        {
            String fileName;
            if (conn1.State != ConnectionState.Closed)
            {
                conn1.Close();
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
            ofd.FilterIndex = 1;
            ofd.ValidateNames = true;

            if(ofd.ShowDialog(this)==DialogResult.OK)
            {
                fileName = ofd.FileName;
                // Builds a Jet 4.0 connection string from the chosen path; cmd1 is bound to conn1
                // here, so the compare and save handlers depend on this having run.
                conn1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD;";
                cmd1.Connection = conn1;
                conn1.Open();
                // Compare treats a non-empty textBox1 as the sign that database 1 was opened.
                textBox1.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Same steps as the database 1 handler, for conn2, cmd2 and textBox2.
        /// </summary>
        private void bOpenDatabase2_Click(object sender, EventArgs e)
        {
            String fileName;
            if (conn2.State != ConnectionState.Closed)
            {
                conn2.Close();
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
            ofd.FilterIndex = 1;
            ofd.ValidateNames = true;

            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                fileName = ofd.FileName;
                conn2.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD;";
                cmd2.Connection = conn2;
                conn2.Open();
                textBox2.Text = ofd.FileName;
            }

        }

        /// <summary>
        /// Rows are paired purely by position: row j of database 1 is checked against row j of
        /// database 2, so both queries use the same filter and ORDER BY to line records up.
        /// </summary>
        private void bCompare_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == string.Empty || textBox2.Text == string.Empty)
            {
                return;
            }
            // The button stays disabled while loading so a second click cannot refill the tables
            // mid-run; both return paths below turn it back on.
            bCompare.Enabled = false;
            da.SelectCommand = cmd1;
            // The computed column s starts false for every row and later marks a mismatch;
            // BaoKaoJBCode is limited to 1 through 5.
            cmd1.CommandText = "select ShenFenZH,KaoHao,XingMing,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,HeJiXian,JiChuXian,ZhuanYeXian,ShiCaoXian,false as s from Information where BaoKaoJBCode in (1,2,3,4,5) and AllCode like ? order by BiaoTi,KaoDian,KaoChang,ZuoHao";
            cmd1.Parameters.Clear();
            // textBox3 acts as a prefix: entering "12" gives the pattern "12%", and an empty box
            // gives "%", which matches all non-null AllCode values.
            cmd1.Parameters.AddWithValue("@AllCode", textBox3.Text + "%");
            // Clearing first stops rows from an earlier compare piling up, since the same
            // DataTable is refilled each time.
            dt1.Clear();
            da.Fill(dt1);
            da.SelectCommand = cmd2;
            cmd2.CommandText = "select ShenFenZH,KaoHao,XingMing,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,HeJiXian,JiChuXian,ZhuanYeXian,ShiCaoXian,false as s from Information where BaoKaoJBCode in (1,2,3,4,5) and AllCode like ? order by BiaoTi,KaoDian,KaoChang,ZuoHao";
            cmd2.Parameters.Clear();
            cmd2.Parameters.AddWithValue("@AllCode", textBox3.Text + "%");
            dt2.Clear();
            da.Fill(dt2);
            // Unequal row counts mean positional pairing cannot work, so the user sees both
            // counts, for example 120,118, and nothing is marked.
            if (dt1.Rows.Count != dt2.Rows.Count) {
                MessageBox.Show(string.Format("两个数据库数据不相同，请核对！{0},{1}",dt1.Rows.Count,dt2.Rows.Count));
                bCompare.Enabled = true;
                return;
            }
            int j=0;
            int k=0;
            while (j < dt1.Rows.Count && k<dt2.Rows.Count )
            {
                // Every field is compared as text, so 85 and 85.0 stored differently count as a
                // difference; ShenFenZH is loaded but not compared.
                if (dt1.Rows[j]["KaoHao"].ToString() == dt2.Rows[k]["KaoHao"].ToString() &&
                    dt1.Rows[j]["XingMing"].ToString()==dt2.Rows[k]["XingMing"].ToString() &&
                    dt1.Rows[j]["JiChu"].ToString()==dt2.Rows[k]["JiChu"].ToString() &&
                    dt1.Rows[j]["ZhuanYe"].ToString()==dt2.Rows[k]["ZhuanYe"].ToString() &&
                    dt1.Rows[j]["ShiCao"].ToString()==dt2.Rows[k]["ShiCao"].ToString() &&
                    dt1.Rows[j]["HeJi"].ToString()==dt2.Rows[k]["HeJi"].ToString() &&
                    dt1.Rows[j]["HeGe"].ToString()==dt2.Rows[k]["HeGe"].ToString() 
                    ) 
                {
                    j++;k++;
                }
                else {
                    // Both sides of a mismatched pair are flagged, so the two grids show matching
                    // numbers of rows in the same order.
                    dt1.Rows[j]["s"] = true;
                    dt2.Rows[k]["s"] = true;
                    j++; k++;
                }
            }
            if (j < dt1.Rows.Count)
            {
                for (int l = j; l < dt1.Rows.Count; l++, l++)
                {
                    dt1.Rows[l]["s"] = true;
                }
            }
            if (k < dt2.Rows.Count)
            {
                for (int l = k; l < dt2.Rows.Count; l++, l++)
                {
                    dt2.Rows[l]["s"] = true;
                }
            }
            // Binding and then filtering on s=true hides every row that matched, leaving only the
            // disagreeing records to edit.
            dataGridView1.DataSource = dt1;
            dataGridView2.DataSource = dt2;
            dt1.DefaultView.RowFilter = "s=true";
            dt2.DefaultView.RowFilter = "s=true";

            dataGridView1.Columns["s"].Visible = false;
            dataGridView2.Columns["s"].Visible = false;

            // Identity and total columns are locked; only JiChu, ZhuanYe, ShiCao and the other
            // loaded fields stay editable, and HeJi is recomputed on save.
            dataGridView1.Columns["KaoHao"].ReadOnly = true;
            dataGridView1.Columns["XingMing"].ReadOnly = true;
            dataGridView1.Columns["HeJi"].ReadOnly = true;
            dataGridView2.Columns["KaoHao"].ReadOnly = true;
            dataGridView2.Columns["XingMing"].ReadOnly = true;
            dataGridView2.Columns["HeJi"].ReadOnly = true;

            // Sorting is turned off so a user cannot reorder one grid and break the side-by-side
            // alignment of flagged pairs.
            dataGridView1.Columns["KaoHao"].SortMode=DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["XingMing"].SortMode=DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["HeJi"].SortMode=DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["JiChu"].SortMode=DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["ZhuanYe"].SortMode=DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns["ShiCao"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView2.Columns["KaoHao"].SortMode=DataGridViewColumnSortMode.NotSortable;
            dataGridView2.Columns["XingMing"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView2.Columns["HeJi"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView2.Columns["JiChu"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView2.Columns["ZhuanYe"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView2.Columns["ShiCao"].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Grids disallow added rows, so the grid's row count equals the flagged row count, for
            // example 3 when three pairs differ.
            MessageBox.Show(string.Format("错误记录 {0} 条", dataGridView1.Rows.Count.ToString()));
            bCompare.Enabled = true;
        }

        /// <summary>
        /// Set by the save handler's validation pass; stays true only if every checked cell passed.
        /// </summary>
        bool valueOK;
        /// <summary>
        /// Validates every visible row in both grids before touching either database, selecting
        /// each bad cell so the user can find it.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            bSave.Enabled = false;
            valueOK = true;
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // The numbers 2, 3 and 4 select the limit rule in CheckValue for JiChu, ZhuanYe
                // and ShiCao respectively.
                if (!check(r.Cells["JiChu"].Value.ToString(), 2))
                {
                    r.Cells["JiChu"].Selected = true;
                    valueOK = false;
                }
               if (!check(r.Cells["ZhuanYe"].Value.ToString(), 3))
               {
                   r.Cells["ZhuanYe"].Selected = true;
                   valueOK = false;
               }
               if (!check(r.Cells["ShiCao"].Value.ToString(), 4))
               {
                   r.Cells["ShiCao"].Selected = true;
                   valueOK = false;
               }
            }
            foreach (DataGridViewRow r in dataGridView2.Rows)
            {
                if (!check(r.Cells["JiChu"].Value.ToString(), 2))
                {
                    r.Cells["JiChu"].Selected = true;
                    valueOK = false;
                }
                if (!check(r.Cells["ZhuanYe"].Value.ToString(), 3))
                {
                    r.Cells["ZhuanYe"].Selected = true;
                    valueOK = false;
                }
                if (!check(r.Cells["ShiCao"].Value.ToString(), 4))
                {
                    r.Cells["ShiCao"].Selected = true;
                    valueOK = false;
                }
            }
            if (!valueOK)
            {
                MessageBox.Show("有分数输入不规范，请核查");
                bSave.Enabled = true;
                return;
            }
            double v;
            // Checked after validation so cell problems are reported even when no database is
            // open.
            if (conn1.State != ConnectionState.Open || conn2.State != ConnectionState.Open)
            {
                MessageBox.Show("请先打开两个数据库");
                bSave.Enabled = true;
                return;
            }
            OleDbTransaction myTran = null;
            // Database 1 updates run in their own transaction and are committed before database 2
            // starts, so a failure on database 2 rolls back only database 2's updates.
            myTran = conn1.BeginTransaction();
            cmd1.Transaction = myTran;

            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // Any blank score gives a total of 0, for example JiChu "85", ZhuanYe "" and
                // ShiCao "70" store HeJi 0.
                if (r.Cells["JiChu"].Value.ToString().Trim()=="" || r.Cells["ZhuanYe"].Value.ToString().Trim()=="" || r.Cells["ShiCao"].Value.ToString().Trim()=="")
                {
                    v = 0;
                }
                else if (r.Cells["JiChu"].Value.ToString().Trim().Substring(0, 1) == "*" || r.Cells["JiChu"].Value.ToString().Trim().Substring(0, 1) == "/" || r.Cells["ZhuanYe"].Value.ToString().Trim().Substring(0, 1) == "*" || r.Cells["ZhuanYe"].Value.ToString().Trim().Substring(0, 1) == "/" || r.Cells["ShiCao"].Value.ToString().Trim().Substring(0, 1) == "*" || r.Cells["ShiCao"].Value.ToString().Trim().Substring(0, 1) == "/")
                {
                    v = 0;
                }
                else
                {
                    // All three scores numeric gives their sum: "85", "90.5" and "70" store HeJi
                    // 245.5.
                    v = Convert.ToDouble(r.Cells["JiChu"].Value.ToString().Trim()) + Convert.ToDouble(r.Cells["ZhuanYe"].Value.ToString().Trim()) + Convert.ToDouble(r.Cells["ShiCao"].Value.ToString().Trim());
                }
                // Rows are matched by KaoHao; the scores are sent as trimmed text and only HeJi is
                // sent as a number.
                cmd1.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=? where KaoHao=?";
                cmd1.Parameters.Clear();
                cmd1.Parameters.AddWithValue("@JiChu", r.Cells["JiChu"].Value.ToString().Trim());
                cmd1.Parameters.AddWithValue("@ZhuanYe", r.Cells["ZhuanYe"].Value.ToString().Trim());
                cmd1.Parameters.AddWithValue("@ShiCao", r.Cells["ShiCao"].Value.ToString().Trim());
                cmd1.Parameters.AddWithValue("@HeJi", v);
                cmd1.Parameters.AddWithValue("@KaoHao", r.Cells["KaoHao"].Value.ToString().Trim());
                try
                {
                    cmd1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // One failing row undoes every earlier update in this database's transaction,
                    // then the handler stops with the button re-enabled.
                    myTran.Rollback();
                    MessageBox.Show(ex.Message);
                    bSave.Enabled = true;
                    return;
                }
                // Shows the new total in the grid only after the database accepted the row.
                r.Cells["HeJi"].Value = v;
            }
            myTran.Commit();
            OleDbTransaction myTran2 = null;
            // Same update loop for database 2 on its own connection and transaction.
            myTran2 = conn2.BeginTransaction();
            cmd2.Transaction = myTran2;
            foreach (DataGridViewRow r in dataGridView2.Rows)
            {
                if (r.Cells["JiChu"].Value.ToString().Trim() == "" || r.Cells["ZhuanYe"].Value.ToString().Trim() == "" || r.Cells["ShiCao"].Value.ToString().Trim() == "")
                {
                    v = 0;
                }
                else if (r.Cells["JiChu"].Value.ToString().Trim().Substring(0, 1) == "*" || r.Cells["JiChu"].Value.ToString().Trim().Substring(0, 1) == "/" || r.Cells["ZhuanYe"].Value.ToString().Trim().Substring(0, 1) == "*" || r.Cells["ZhuanYe"].Value.ToString().Trim().Substring(0, 1) == "/" || r.Cells["ShiCao"].Value.ToString().Trim().Substring(0, 1) == "*" || r.Cells["ShiCao"].Value.ToString().Trim().Substring(0, 1) == "/")
                {
                    v = 0;
                }
                else
                {
                    v = Convert.ToDouble(r.Cells["JiChu"].Value.ToString().Trim()) + Convert.ToDouble(r.Cells["ZhuanYe"].Value.ToString().Trim()) + Convert.ToDouble(r.Cells["ShiCao"].Value.ToString().Trim());
                }
                cmd2.CommandText = "update Information set JiChu=?,ZhuanYe=?,ShiCao=?,HeJi=? where KaoHao=?";
                cmd2.Parameters.Clear();
                cmd2.Parameters.AddWithValue("@JiChu", r.Cells["JiChu"].Value.ToString().Trim());
                cmd2.Parameters.AddWithValue("@ZhuanYe", r.Cells["ZhuanYe"].Value.ToString().Trim());
                cmd2.Parameters.AddWithValue("@ShiCao", r.Cells["ShiCao"].Value.ToString().Trim());
                cmd2.Parameters.AddWithValue("@HeJi", v);
                cmd2.Parameters.AddWithValue("@KaoHao", r.Cells["KaoHao"].Value.ToString().Trim());
                try
                {
                    cmd2.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    myTran2.Rollback();
                    MessageBox.Show(ex.Message);
                    bSave.Enabled = true;
                    return;
                }
                r.Cells["HeJi"].Value = v;
            }
            myTran2.Commit();
            MessageBox.Show("保存成功");
            bSave.Enabled = true;
        }
        /// <summary>
        /// Accepts an empty cell, anything starting with "/", or exactly "**"; a leading "*" is
        /// stripped and the rest must pass CheckValue, so "*85" passes but "*" alone fails because
        /// the remainder is empty.
        /// </summary>
        private bool check(string value,int colIndex)
        {
            if (value.Length == 0)
            {
                return true;
            }
            else if (value.Substring(0, 1) == "/")
            {
                return true;
            }
            else if (value == "**")
            {
                return true;
            }
            else if (value.Substring(0, 1) == "*")
            {
                if (CheckValue(value.Substring(1, value.Length - 1), colIndex))
                {
                    return true;
                }
            }
            else
            {
                if (CheckValue(value, colIndex))
                {
                    return true;
                }
            }
            return false;


        }
        private bool CheckValue(string value,int colIndex)
        {
            if (value.Length == 0 || value.Length >5)
            {
                return false;
            }
            double val;
            try
            {
                val = Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return false;
            }
            // Each of the three score columns has an upper bound of 100, so "100.5" fails; no
            // lower bound is checked, so "-5" passes, and any other column code fails.
            switch (colIndex)
            {
                case 2:
                    if (val > 100)
                    {
                        return false;
                    }
                    break;
                case 3:
                    if (val > 100)
                    {
                        return false;
                    }
                    break;
                case 4:
                    if (val > 100)
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Closing the form also disposes it, since it is not shown modally here.
        /// </summary>
        private void bExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout code: places controls, sets the grids to disallow user-added and deleted
        /// rows, and hooks Click events for the open, compare, save and exit buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.bDelete2 = new System.Windows.Forms.Button();
            this.bDelete1 = new System.Windows.Forms.Button();
            this.bCheck = new System.Windows.Forms.Button();
            this.bCompare = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bExit = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.bOpenDatabase2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bOpenDatabase1 = new System.Windows.Forms.Button();
            this.checkBox_XingMing = new System.Windows.Forms.CheckBox();
            this.checkBox_ShenFenZH = new System.Windows.Forms.CheckBox();
            this.checkBox_KaoHao = new System.Windows.Forms.CheckBox();
            this.checkBox_JiChu = new System.Windows.Forms.CheckBox();
            this.checkBox_ZhuanYe = new System.Windows.Forms.CheckBox();
            this.checkBox_ShiCao = new System.Windows.Forms.CheckBox();
            this.checkBox_HeJi = new System.Windows.Forms.CheckBox();
            this.checkBox_HeGe = new System.Windows.Forms.CheckBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bDelete2
            // 
            this.bDelete2.Location = new System.Drawing.Point(543, 53);
            this.bDelete2.Name = "bDelete2";
            this.bDelete2.Size = new System.Drawing.Size(100, 35);
            this.bDelete2.TabIndex = 23;
            this.bDelete2.Text = "删除2";
            this.bDelete2.UseVisualStyleBackColor = true;
            this.bDelete2.Visible = false;
            // 
            // bDelete1
            // 
            this.bDelete1.Location = new System.Drawing.Point(437, 53);
            this.bDelete1.Name = "bDelete1";
            this.bDelete1.Size = new System.Drawing.Size(100, 35);
            this.bDelete1.TabIndex = 22;
            this.bDelete1.Text = "删除1";
            this.bDelete1.UseVisualStyleBackColor = true;
            this.bDelete1.Visible = false;
            // 
            // bCheck
            // 
            this.bCheck.Location = new System.Drawing.Point(331, 53);
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(100, 35);
            this.bCheck.TabIndex = 21;
            this.bCheck.Text = "检查";
            this.bCheck.UseVisualStyleBackColor = true;
            this.bCheck.Visible = false;
            // 
            // bCompare
            // 
            this.bCompare.Location = new System.Drawing.Point(13, 53);
            this.bCompare.Name = "bCompare";
            this.bCompare.Size = new System.Drawing.Size(100, 35);
            this.bCompare.TabIndex = 20;
            this.bCompare.Text = "比较";
            this.bCompare.UseVisualStyleBackColor = true;
            this.bCompare.Click += new System.EventHandler(this.bCompare_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(513, 120);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(507, 534);
            this.dataGridView2.TabIndex = 19;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 120);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(507, 534);
            this.dataGridView1.TabIndex = 18;
            // 
            // bExit
            // 
            this.bExit.Location = new System.Drawing.Point(225, 53);
            this.bExit.Name = "bExit";
            this.bExit.Size = new System.Drawing.Size(100, 35);
            this.bExit.TabIndex = 17;
            this.bExit.Text = "退出";
            this.bExit.UseVisualStyleBackColor = true;
            this.bExit.Click += new System.EventHandler(this.bExit_Click);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(119, 53);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(100, 35);
            this.bSave.TabIndex = 16;
            this.bSave.Text = "保存";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(619, 18);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(388, 26);
            this.textBox2.TabIndex = 15;
            // 
            // bOpenDatabase2
            // 
            this.bOpenDatabase2.Location = new System.Drawing.Point(513, 12);
            this.bOpenDatabase2.Name = "bOpenDatabase2";
            this.bOpenDatabase2.Size = new System.Drawing.Size(100, 35);
            this.bOpenDatabase2.TabIndex = 14;
            this.bOpenDatabase2.Text = "数据库2";
            this.bOpenDatabase2.UseVisualStyleBackColor = true;
            this.bOpenDatabase2.Click += new System.EventHandler(this.bOpenDatabase2_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(119, 18);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(388, 26);
            this.textBox1.TabIndex = 13;
            // 
            // bOpenDatabase1
            // 
            this.bOpenDatabase1.Location = new System.Drawing.Point(13, 12);
            this.bOpenDatabase1.Name = "bOpenDatabase1";
            this.bOpenDatabase1.Size = new System.Drawing.Size(100, 35);
            this.bOpenDatabase1.TabIndex = 12;
            this.bOpenDatabase1.Text = "数据库1";
            this.bOpenDatabase1.UseVisualStyleBackColor = true;
            this.bOpenDatabase1.Click += new System.EventHandler(this.bOpenDatabase1_Click);
            // 
            // checkBox_XingMing
            // 
            this.checkBox_XingMing.AutoSize = true;
            this.checkBox_XingMing.Location = new System.Drawing.Point(13, 94);
            this.checkBox_XingMing.Name = "checkBox_XingMing";
            this.checkBox_XingMing.Size = new System.Drawing.Size(59, 20);
            this.checkBox_XingMing.TabIndex = 24;
            this.checkBox_XingMing.Text = "姓名";
            this.checkBox_XingMing.UseVisualStyleBackColor = true;
            this.checkBox_XingMing.Visible = false;
            // 
            // checkBox_ShenFenZH
            // 
            this.checkBox_ShenFenZH.AutoSize = true;
            this.checkBox_ShenFenZH.Location = new System.Drawing.Point(78, 94);
            this.checkBox_ShenFenZH.Name = "checkBox_ShenFenZH";
            this.checkBox_ShenFenZH.Size = new System.Drawing.Size(91, 20);
            this.checkBox_ShenFenZH.TabIndex = 25;
            this.checkBox_ShenFenZH.Text = "身份证号";
            this.checkBox_ShenFenZH.UseVisualStyleBackColor = true;
            this.checkBox_ShenFenZH.Visible = false;
            // 
            // checkBox_KaoHao
            // 
            this.checkBox_KaoHao.AutoSize = true;
            this.checkBox_KaoHao.Location = new System.Drawing.Point(175, 94);
            this.checkBox_KaoHao.Name = "checkBox_KaoHao";
            this.checkBox_KaoHao.Size = new System.Drawing.Size(59, 20);
            this.checkBox_KaoHao.TabIndex = 26;
            this.checkBox_KaoHao.Text = "考号";
            this.checkBox_KaoHao.UseVisualStyleBackColor = true;
            this.checkBox_KaoHao.Visible = false;
            // 
            // checkBox_JiChu
            // 
            this.checkBox_JiChu.AutoSize = true;
            this.checkBox_JiChu.Location = new System.Drawing.Point(240, 94);
            this.checkBox_JiChu.Name = "checkBox_JiChu";
            this.checkBox_JiChu.Size = new System.Drawing.Size(59, 20);
            this.checkBox_JiChu.TabIndex = 27;
            this.checkBox_JiChu.Text = "基础";
            this.checkBox_JiChu.UseVisualStyleBackColor = true;
            this.checkBox_JiChu.Visible = false;
            // 
            // checkBox_ZhuanYe
            // 
            this.checkBox_ZhuanYe.AutoSize = true;
            this.checkBox_ZhuanYe.Location = new System.Drawing.Point(305, 94);
            this.checkBox_ZhuanYe.Name = "checkBox_ZhuanYe";
            this.checkBox_ZhuanYe.Size = new System.Drawing.Size(59, 20);
            this.checkBox_ZhuanYe.TabIndex = 28;
            this.checkBox_ZhuanYe.Text = "专业";
            this.checkBox_ZhuanYe.UseVisualStyleBackColor = true;
            this.checkBox_ZhuanYe.Visible = false;
            // 
            // checkBox_ShiCao
            // 
            this.checkBox_ShiCao.AutoSize = true;
            this.checkBox_ShiCao.Location = new System.Drawing.Point(370, 94);
            this.checkBox_ShiCao.Name = "checkBox_ShiCao";
            this.checkBox_ShiCao.Size = new System.Drawing.Size(59, 20);
            this.checkBox_ShiCao.TabIndex = 29;
            this.checkBox_ShiCao.Text = "实操";
            this.checkBox_ShiCao.UseVisualStyleBackColor = true;
            this.checkBox_ShiCao.Visible = false;
            // 
            // checkBox_HeJi
            // 
            this.checkBox_HeJi.AutoSize = true;
            this.checkBox_HeJi.Location = new System.Drawing.Point(435, 94);
            this.checkBox_HeJi.Name = "checkBox_HeJi";
            this.checkBox_HeJi.Size = new System.Drawing.Size(59, 20);
            this.checkBox_HeJi.TabIndex = 30;
            this.checkBox_HeJi.Text = "合计";
            this.checkBox_HeJi.UseVisualStyleBackColor = true;
            this.checkBox_HeJi.Visible = false;
            // 
            // checkBox_HeGe
            // 
            this.checkBox_HeGe.AutoSize = true;
            this.checkBox_HeGe.Location = new System.Drawing.Point(500, 94);
            this.checkBox_HeGe.Name = "checkBox_HeGe";
            this.checkBox_HeGe.Size = new System.Drawing.Size(59, 20);
            this.checkBox_HeGe.TabIndex = 31;
            this.checkBox_HeGe.Text = "合格";
            this.checkBox_HeGe.UseVisualStyleBackColor = true;
            this.checkBox_HeGe.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(649, 59);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(357, 26);
            this.textBox3.TabIndex = 32;
            // 
            // CompareResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 654);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.checkBox_HeGe);
            this.Controls.Add(this.checkBox_HeJi);
            this.Controls.Add(this.checkBox_ShiCao);
            this.Controls.Add(this.checkBox_ZhuanYe);
            this.Controls.Add(this.checkBox_JiChu);
            this.Controls.Add(this.checkBox_KaoHao);
            this.Controls.Add(this.checkBox_ShenFenZH);
            this.Controls.Add(this.checkBox_XingMing);
            this.Controls.Add(this.bDelete2);
            this.Controls.Add(this.bDelete1);
            this.Controls.Add(this.bCheck);
            this.Controls.Add(this.bCompare);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bExit);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.bOpenDatabase2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.bOpenDatabase1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompareResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "比对成绩";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
