/*
 * Opens an Access file and runs checks on its Information table, each showing its result in one
 * grid. The checks are: rooms whose seat numbers break their sequence, BiaoTi values that share
 * the last seven characters of KaoHao, candidates not marked 合格 whose total reaches the pass line,
 * and the share of candidates under 30 in one chosen subject. Every check reuses the same command,
 * adapter and table. Each returns at once until bOpenFile has given cmdAccept a connection. The
 * constant f column selected by the queries is set to true on matching rows and then used as the
 * grid's RowFilter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
namespace gongkao2008
{
	public class SFZHCF : Form
	{
		public SFZHCF()
		{
			InitializeComponent();
		}

		private void SFZHCF_Load(object sender, EventArgs e)
		{

		}

		private void bOpenFile_Click(object sender, EventArgs e)
		{
			if (connAccept.State != ConnectionState.Closed)
			{
				connAccept.Close();
			}
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
			ofd.FilterIndex = 1;
			ofd.ValidateNames = true;
			if (ofd.ShowDialog(this) == DialogResult.OK)
			{
				// The file's connection is kept open until another file is chosen or the form
				// closes.
				connAccept.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ofd.FileName + ";Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER;";
				cmdAccept.Connection = connAccept;
				connAccept.Open();
				tOpenFile.Text = ofd.FileName;
			}
			if (cmdAccept.Connection == null)
			{
				return;
			}
			da.SelectCommand = cmdAccept;
		}

		/// <summary>
		/// Closes the file connection opened by bOpenFile.
		/// </summary>
		private void SFZHCF_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (connAccept.State != ConnectionState.Closed)
			{
				connAccept.Close();
			}
		}

		private OleDbConnection connAccept = new OleDbConnection();
		private OleDbCommand cmdAccept = new OleDbCommand();
		private DataTable acceptTable = new DataTable();
		private OleDbDataAdapter da = new OleDbDataAdapter();

		/// <summary>
		/// Records the BiaoTi, KaoDian and KaoChang of a room in which bCheck_Click found a seat
		/// break.
		/// </summary>
		private struct KC
		{
			public string bt;
			public string kd;
			public string kc;
		}

		private void bCheck_Click(object sender, EventArgs e)
		{
			if (cmdAccept.Connection == null)
			{
				return;
			}
			bCheck.Enabled = false;
			// Sorting puts each group of candidates with the same room, BaoKaoGZCode and
			// BaoKaoJBCode together, with seats in ascending order, so adjacent rows can be
			// compared.
			cmdAccept.CommandText = "select BiaoTi,KaoDian,KaoChang,ZuoHao,BaoKaoGZCode,BaoKaoJBCode,false as f from Information order by BiaoTi,KaoDian,KaoChang,BaoKaoGZCode,BaoKaoJBCode,ZuoHao";
			acceptTable.Clear();
			acceptTable.DefaultView.RowFilter = "";
			da.Fill(acceptTable);
			// The array holds 10000 entries, and the second loop also reads the slot at index n.
			KC[] BiaoTi=new KC[10000];
			int n = 0;
			string oBiaoTi = "";
			string oKaoDian = "";
			string oKaoChang = "";
			string oBaoKaoGZCode = "";
			string oBaoKaoJBCode = "";
			string oZuoHao = "";
			foreach (DataRow myrow in acceptTable.Rows)
			{
				// A candidate without a seat sits in no room, so it is no break.
				if (myrow["ZuoHao"].ToString() == "")
				{
					continue;
				}
				// The row is in the same group as the previous seated row, so its seat should be
				// one higher.
				if (oBiaoTi == myrow["BiaoTi"].ToString() && oKaoDian == myrow["KaoDian"].ToString() && oKaoChang == myrow["KaoChang"].ToString()
					&& oBaoKaoGZCode == myrow["BaoKaoGZCode"].ToString() && oBaoKaoJBCode == myrow["BaoKaoJBCode"].ToString())
				{
					// With seats 1, 2, 4, the row with 4 is compared with 2 + 1 = 3. They differ,
					// so that room is recorded once for each such break.
					if (Convert.ToInt32(myrow["ZuoHao"]) != Convert.ToInt32(oZuoHao) + 1)
					{
						BiaoTi[n].bt = oBiaoTi;
						BiaoTi[n].kd = oKaoDian;
						BiaoTi[n].kc = oKaoChang;
						n++;
					}
				}
				else
				{
					// A new group only resets the comparison values. Its first seat is not
					// checked.
					oBiaoTi = myrow["BiaoTi"].ToString();
					oKaoDian = myrow["KaoDian"].ToString();
					oKaoChang = myrow["KaoChang"].ToString();
					oBaoKaoGZCode = myrow["BaoKaoGZCode"].ToString();
					oBaoKaoJBCode = myrow["BaoKaoJBCode"].ToString();
				}
				// Updated for every seated row, so the next comparison uses this seat.
				oZuoHao = myrow["ZuoHao"].ToString();
			}
			acceptTable.Clear();
			// The loop runs through index n inclusive. Slot n is unset, so the ?? operators send
			// empty strings for it.
			for (int i = 0; i < n+1; i++)
			{
				cmdAccept.CommandText = "select XingMing,KaoHao,BiaoTi,KaoDian,KaoChang,ZuoHao,BaoKaoGZCode,BaoKaoJBCode from Information where BiaoTi=? and KaoDian=? and KaoChang=? order by BiaoTi,KaoDian,KaoChang,ZuoHao";
				cmdAccept.Parameters.Clear();
				cmdAccept.Parameters.AddWithValue("@BiaoTi", BiaoTi[i].bt ?? "");
				cmdAccept.Parameters.AddWithValue("@KaoDian", BiaoTi[i].kd ?? "");
				cmdAccept.Parameters.AddWithValue("@KaoChang", BiaoTi[i].kc ?? "");
				// Each Fill appends that room's candidates to acceptTable, which is cleared only
				// once before the loop.
				da.Fill(acceptTable);
			}
			cmdAccept.Parameters.Clear();
			// Mono's grid does not add the columns the fill adds to the shared table, so it is bound anew.
			dataGridView1.DataSource = null;
			dataGridView1.DataSource = acceptTable;
			bCheck.Enabled = true;
		}

		/// <summary>
		/// Lists each BiaoTi together with the last seven characters of KaoHao that occur more than
		/// once. For example, two KaoHao ending in the same seven characters under one BiaoTi give
		/// one row with num 2.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (cmdAccept.Connection == null)
			{
				return;
			}
			bCheck.Enabled = false;
			cmdAccept.CommandText = "select BiaoTi,right(KaoHao,7),count(*) as num from Information group by BiaoTi,right(KaoHao,7) having count(*)>1 order by BiaoTi,right(KaoHao,7)";
			acceptTable.Clear();
			acceptTable.DefaultView.RowFilter = "";
			da.Fill(acceptTable);
			dataGridView1.DataSource = null;
			dataGridView1.DataSource = acceptTable;
			bCheck.Enabled = true;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			if (cmdAccept.Connection == null)
			{
				return;
			}
			button2.Enabled = false;
			cmdAccept.CommandText = "select XingMing,ShenFenZH,KaoHao,AllCode,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,HeJiXian,false as f from Information where HeGe<>'合格' order by AllCode,BaoKaoJBCode,BaoKaoGZCode";
			acceptTable.Clear();
			da.Fill(acceptTable);
			foreach (DataRow myrow in acceptTable.Rows)
			{
				// Lists candidates not marked 合格 whose total reaches the pass line; the 0.001 lets
				// a total equal to the line count as reaching it. One without a total or a line is not listed.
				if (myrow["HeJi"] != DBNull.Value && myrow["HeJiXian"].ToString() != "" && Convert.ToDouble(myrow["HeJi"])+0.001 > Convert.ToDouble(myrow["HeJiXian"]))
				{
					myrow["f"] = true;
				}
			}
			dataGridView1.DataSource = null;
			dataGridView1.DataSource = acceptTable;
			// The filter keeps only the flagged rows, so the row count shown next is the number of
			// listed candidates.
			acceptTable.DefaultView.RowFilter = "f=true";
			textBox1.Text = dataGridView1.Rows.Count.ToString();
			button2.Enabled = true;
		}

		/// <summary>
		/// Counts candidates under 30 in the subject chosen by the radio buttons. With no button
		/// checked, every convertible row counts toward nSum but none is flagged.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			if (cmdAccept.Connection == null)
			{
				return;
			}
			button3.Enabled = false;
			cmdAccept.CommandText = "select XingMing,ShenFenZH,KaoHao,AllCode,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,HeJiXian,false as f from Information order by AllCode,BaoKaoJBCode,BaoKaoGZCode";
			acceptTable.Clear();
			da.Fill(acceptTable);
			int nSum = 0;
			int n30 = 0;
			foreach (DataRow myrow in acceptTable.Rows)
			{
				// A row whose chosen score cannot be converted, such as a DBNull, throws before
				// nSum++. That row is left out of both counts.
				try
				{
					if (radioButton1.Checked)
					{
						// A score of 29.5 gives 29.501 < 30 and is flagged. A score of 30 gives
						// 30.001 and is not.
						if (Convert.ToDouble(myrow["JiChu"]) + 0.001 < 30)
						{
							n30++;
							myrow["f"] = true;
						}
					}
					else if (radioButton2.Checked)
					{
						if (Convert.ToDouble(myrow["ZhuanYe"]) + 0.001 < 30)
						{
							n30++;
							myrow["f"] = true;
						}
					}
					else if (radioButton3.Checked)
					{
						if (Convert.ToDouble(myrow["ShiCao"]) + 0.001 < 30)
						{
							n30++;
							myrow["f"] = true;
						}
					}
					nSum++;
				}
				catch (Exception)
				{
				}
		}
			dataGridView1.DataSource = null;
			dataGridView1.DataSource = acceptTable;
			acceptTable.DefaultView.RowFilter = "f=true";
			// For example, 12 flagged rows out of 400 counted show 12/400=0.030.
			textBox1.Text = string.Format("{0}/{1}={2}",n30,nSum,string.Format("{0:F3}",((double)n30/(double)nSum)));
			button3.Enabled = true;
		}

		private IContainer components;
		private TextBox tOpenFile;
		private Button bOpenFile;
		private Button bCheck;
		private DataGridView dataGridView1;
		private Button button1;
		private Button button2;
		private TextBox textBox1;
		private Button button3;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;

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
			this.tOpenFile = new System.Windows.Forms.TextBox();
			this.bOpenFile = new System.Windows.Forms.Button();
			this.bCheck = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button3 = new System.Windows.Forms.Button();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// tOpenFile
			// 
			this.tOpenFile.Location = new System.Drawing.Point(155, 12);
			this.tOpenFile.Name = "tOpenFile";
			this.tOpenFile.ReadOnly = true;
			this.tOpenFile.Size = new System.Drawing.Size(649, 26);
			this.tOpenFile.TabIndex = 18;
			// 
			// bOpenFile
			// 
			this.bOpenFile.Location = new System.Drawing.Point(14, 8);
			this.bOpenFile.Name = "bOpenFile";
			this.bOpenFile.Size = new System.Drawing.Size(135, 31);
			this.bOpenFile.TabIndex = 17;
			this.bOpenFile.Text = "打开被接收文件";
			this.bOpenFile.UseVisualStyleBackColor = true;
			this.bOpenFile.Click += new System.EventHandler(this.bOpenFile_Click);
			// 
			// bCheck
			// 
			this.bCheck.Location = new System.Drawing.Point(14, 45);
			this.bCheck.Name = "bCheck";
			this.bCheck.Size = new System.Drawing.Size(93, 30);
			this.bCheck.TabIndex = 19;
			this.bCheck.Text = "检查";
			this.bCheck.UseVisualStyleBackColor = true;
			this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(-1, 81);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.Size = new System.Drawing.Size(1008, 326);
			this.dataGridView1.TabIndex = 20;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(113, 45);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(93, 30);
			this.button1.TabIndex = 21;
			this.button1.Text = "检查工种";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(212, 45);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(93, 30);
			this.button2.TabIndex = 22;
			this.button2.Text = "检查成绩";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(311, 49);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(225, 26);
			this.textBox1.TabIndex = 23;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(656, 45);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(93, 30);
			this.button3.TabIndex = 24;
			this.button3.Text = "单科线";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(755, 50);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(66, 20);
			this.radioButton1.TabIndex = 25;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "JiChu";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(827, 50);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(82, 20);
			this.radioButton2.TabIndex = 26;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "ZhuanYe";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(915, 50);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(74, 20);
			this.radioButton3.TabIndex = 27;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "ShiCao";
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// SFZHCF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1005, 405);
			this.Controls.Add(this.radioButton3);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.bCheck);
			this.Controls.Add(this.tOpenFile);
			this.Controls.Add(this.bOpenFile);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SFZHCF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "身份证号重复";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SFZHCF_FormClosed);
			this.Load += new System.EventHandler(this.SFZHCF_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
