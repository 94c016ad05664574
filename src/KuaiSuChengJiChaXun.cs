/*
 * Reconciles exam-result workbooks against the candidate table that is reached through the owner
 * window's OLE DB connection, and counts borderline results. On load the form borrows that
 * connection. The lookup button opens a chosen .xls file through the Jet provider, indexes the
 * database rows by exam number, and writes each Sheet1 row's verdict, scores and cut lines back
 * with parameterised updates built by SetCommand. The two counting buttons tally near-miss
 * failures in a sheet and passed candidates whose database scores sit under a cut line, and show
 * the totals in the text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace gongkao2008
{
	public class KuaiSuChengJiChaXun : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button bChengJiChaXun;
		private System.Windows.Forms.Button bTongJiBuHeGeRenShu;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tErJi;
		private System.Windows.Forms.TextBox tSanJi;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tHeJi;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tBuHeGeZongRenShu;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button bTongJiChuLiRenShu;
		private System.Windows.Forms.Button bDaoChuShuJu;
		private System.Windows.Forms.TextBox tOpenFile;

		/// <summary>
		/// Borrowed from the owning MainForm in the Load handler, so every button except the
		/// lookup's workbook step depends on Load having run; this form never opens or closes it.
		/// </summary>
		private System.Data.OleDb.OleDbConnection conn;

		private System.Windows.Forms.DataGridView dataGridView1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.bChengJiChaXun = new System.Windows.Forms.Button();
			this.bTongJiBuHeGeRenShu = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tErJi = new System.Windows.Forms.TextBox();
			this.tSanJi = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tHeJi = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tBuHeGeZongRenShu = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.bTongJiChuLiRenShu = new System.Windows.Forms.Button();
			this.bDaoChuShuJu = new System.Windows.Forms.Button();
			this.tOpenFile = new System.Windows.Forms.TextBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// bChengJiChaXun
			// 
			this.bChengJiChaXun.Location = new System.Drawing.Point(12, 12);
			this.bChengJiChaXun.Name = "bChengJiChaXun";
			this.bChengJiChaXun.Size = new System.Drawing.Size(104, 40);
			this.bChengJiChaXun.TabIndex = 0;
			this.bChengJiChaXun.Text = "成绩查询";
			this.bChengJiChaXun.UseVisualStyleBackColor = true;
			this.bChengJiChaXun.Click += new System.EventHandler(this.bChengJiChaXun_Click);
			// 
			// bTongJiBuHeGeRenShu
			// 
			this.bTongJiBuHeGeRenShu.Location = new System.Drawing.Point(164, 61);
			this.bTongJiBuHeGeRenShu.Name = "bTongJiBuHeGeRenShu";
			this.bTongJiBuHeGeRenShu.Size = new System.Drawing.Size(148, 40);
			this.bTongJiBuHeGeRenShu.TabIndex = 1;
			this.bTongJiBuHeGeRenShu.Text = "统计不合格人数";
			this.bTongJiBuHeGeRenShu.UseVisualStyleBackColor = true;
			this.bTongJiBuHeGeRenShu.Click += new System.EventHandler(this.bTongJiBuHeGeRenShu_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 73);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "二级";
			// 
			// tErJi
			// 
			this.tErJi.Location = new System.Drawing.Point(58, 70);
			this.tErJi.Name = "tErJi";
			this.tErJi.Size = new System.Drawing.Size(100, 26);
			this.tErJi.TabIndex = 3;
			// 
			// tSanJi
			// 
			this.tSanJi.Location = new System.Drawing.Point(58, 102);
			this.tSanJi.Name = "tSanJi";
			this.tSanJi.Size = new System.Drawing.Size(100, 26);
			this.tSanJi.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 105);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "三级";
			// 
			// tHeJi
			// 
			this.tHeJi.Location = new System.Drawing.Point(58, 134);
			this.tHeJi.Name = "tHeJi";
			this.tHeJi.Size = new System.Drawing.Size(100, 26);
			this.tHeJi.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 137);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "合计";
			// 
			// tBuHeGeZongRenShu
			// 
			this.tBuHeGeZongRenShu.Location = new System.Drawing.Point(58, 188);
			this.tBuHeGeZongRenShu.Name = "tBuHeGeZongRenShu";
			this.tBuHeGeZongRenShu.Size = new System.Drawing.Size(100, 26);
			this.tBuHeGeZongRenShu.TabIndex = 9;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 169);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "不合格总人数";
			// 
			// bTongJiChuLiRenShu
			// 
			this.bTongJiChuLiRenShu.Location = new System.Drawing.Point(164, 107);
			this.bTongJiChuLiRenShu.Name = "bTongJiChuLiRenShu";
			this.bTongJiChuLiRenShu.Size = new System.Drawing.Size(148, 40);
			this.bTongJiChuLiRenShu.TabIndex = 10;
			this.bTongJiChuLiRenShu.Text = "统计处理人数";
			this.bTongJiChuLiRenShu.UseVisualStyleBackColor = true;
			this.bTongJiChuLiRenShu.Click += new System.EventHandler(this.bTongJiChuLiRenShu_Click);
			// 
			// bDaoChuShuJu
			// 
			this.bDaoChuShuJu.Location = new System.Drawing.Point(12, 284);
			this.bDaoChuShuJu.Name = "bDaoChuShuJu";
			this.bDaoChuShuJu.Size = new System.Drawing.Size(104, 40);
			this.bDaoChuShuJu.TabIndex = 11;
			this.bDaoChuShuJu.Text = "导出数据";
			this.bDaoChuShuJu.UseVisualStyleBackColor = true;
			this.bDaoChuShuJu.Click += new System.EventHandler(this.bDaoChuShuJu_Click);
			// 
			// tOpenFile
			// 
			this.tOpenFile.Location = new System.Drawing.Point(122, 21);
			this.tOpenFile.Name = "tOpenFile";
			this.tOpenFile.Size = new System.Drawing.Size(653, 26);
			this.tOpenFile.TabIndex = 12;
			// 
			// dataGridView1
			// 
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(164, 153);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.Size = new System.Drawing.Size(623, 232);
			this.dataGridView1.TabIndex = 13;
			this.dataGridView1.Visible = false;
			// 
			// KuaiSuChengJiChaXun
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(787, 385);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.tOpenFile);
			this.Controls.Add(this.bDaoChuShuJu);
			this.Controls.Add(this.bTongJiChuLiRenShu);
			this.Controls.Add(this.tBuHeGeZongRenShu);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tHeJi);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tSanJi);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tErJi);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bTongJiBuHeGeRenShu);
			this.Controls.Add(this.bChengJiChaXun);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KuaiSuChengJiChaXun";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "快速成绩查询";
			this.Load += new System.EventHandler(this.KuaiSuChengJiChaXun_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		public KuaiSuChengJiChaXun()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Reuses one command for many updates: it replaces the text and drops earlier parameters.
		/// OLE DB binds "?" markers by position, so values must be passed in placeholder order.
		/// Each value is stored as a string, and null becomes "". For example, "where kh=? and
		/// xm=?" with (KaoHao, xm) binds KaoHao to kh.
		/// </summary>
		private static void SetCommand(System.Data.OleDb.OleDbCommand command, string text, params object[] values)
		{
			command.CommandText = text;
			command.Parameters.Clear();
			foreach (object value in values)
				command.Parameters.AddWithValue("?", value == null ? "" : value.ToString());
		}

		/// <summary>
		/// Lets the user pick a workbook, then walks Sheet1 row by row. It looks up each kh in the
		/// database and rewrites jg, the score columns and the bz marker in the sheet.
		/// </summary>
		private void bChengJiChaXun_Click(object sender, System.EventArgs e)
		{
			System.Data.OleDb.OleDbConnection conn1 = new System.Data.OleDb.OleDbConnection();
			System.Data.OleDb.OleDbCommand conncom = new System.Data.OleDb.OleDbCommand();
			conncom.Connection = null;
			if (conn1.State != ConnectionState.Closed)
			{
				conn1.Close();
			}

			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Excel 文档(*.xls)|*.xls";
			dialog.FilterIndex = 1;
			dialog.ValidateNames = true;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				// The filter offers only .xls, but a typed name can still end in mdb. Such a file
				// opens with a database password, and the handler then stops at the mdb branch
				// below without running any query.
				if (dialog.FileName.EndsWith("mdb"))
					conn1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dialog.FileName + ";" +
						"Jet OLEDB:Database Password=DATABASE_PASSWORD;";
				else	if (dialog.FileName.EndsWith("xls"))
						conn1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dialog.FileName + ";" +
							" Extended Properties=Excel 8.0;";
				else
				{
					MessageBox.Show("文件格式错误");
					return;
				}
				conncom.Connection = conn1;
				// The workbook connection stays open through the whole loop because every update
				// runs on conncom.
				conn1.Open();
				this.tOpenFile.Text = dialog.FileName;
			}
			else
				return;


			if (conncom.Connection == null)
				return;


			System.Data.OleDb.OleDbDataAdapter conDA1 = new System.Data.OleDb.OleDbDataAdapter();
			conDA1.SelectCommand = conncom;

			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
			cmd.Connection = this.conn;

			DataTable dt = new DataTable();

			if (dialog.FileName.EndsWith("mdb"))
			{
				conncom.CommandText = string.Format("select XingMing,XingBie,KaoHao,BaoKaoGZ,BaoKaoJB,HeGe,No1,No2,No3,No4 from Infomation order by KaoHao");
				return;
			}
			cmd.CommandText = "select XingMing,KaoHao,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,JiChuXian,ZhuanYeXian,ShiCaoXian,HeJiXian from Information order by KaoHao,XingMing";
			conDA1.SelectCommand = cmd;
			conDA1.Fill(dt);
			try
			{
				// Keying on KaoHao lets Rows.Find look candidates up by exam number. Duplicate or
				// null exam numbers make this throw, and the handler shows the message and stops
				// before touching the sheet.
				dt.PrimaryKey = new DataColumn[] { dt.Columns["KaoHao"] };
			}
			catch (Exception e1)
			{
				MessageBox.Show(e1.Message);
				return;
			}
			conncom.CommandText = "select xm,kh,jg from [Sheet1$]";
			conDA1.SelectCommand = conncom;
			System.Data.DataTable excel = new DataTable();
			conDA1.Fill(excel);
			// Rows.Find takes the key values as an array, and this one-element array is refilled
			// for each sheet row.
			object[] objs = new object[1];
			foreach (System.Data.DataRow drow in excel.Rows)
			{
				objs[0] = drow["kh"].ToString();
				DataRow dRow = dt.Rows.Find(objs);
				if (dRow != null)
				{
					// A matching exam number with a different trimmed name is marked '无此人信息' and
					// has its score cells blanked; that update matches the sheet row by its own
					// name.
					if (dRow["XingMing"].ToString().Trim() != drow["xm"].ToString().Trim())
					{
						SetCommand(conncom, "update [Sheet1$] set jg='无此人信息',dd1='',nl1='',sc1='',hj1='',dd2='',nl2='',sc2='',hj2='' where kh=? and xm=?",
							dRow["KaoHao"],drow["xm"]);
						conncom.ExecuteNonQuery();
						continue;
					}
					// For a candidate passed in the database, the score cells are cleared. bz='*'
					// is added only when the sheet held a different non-empty verdict, so jg '不合格'
					// becomes '合格' with '*'.
					if (dRow["HeGe"].ToString() == "合格")
					{
						if (drow["jg"].ToString().Trim() != "合格" &&
							drow["jg"].ToString().Trim() != "")
						{
							SetCommand(conncom, "update [Sheet1$] set jg='合格',bz='*',dd1='',nl1='',sc1='',hj1='',dd2='',nl2='',sc2='',hj2='' where xm=? and kh=?",
								dRow["XingMing"],dRow["KaoHao"]);
							conncom.ExecuteNonQuery();
						}
						else
						{
							SetCommand(conncom, "update [Sheet1$] set jg='合格',dd1='',nl1='',sc1='',hj1='',dd2='',nl2='',sc2='',hj2='' where xm=? and kh=?",
								dRow["XingMing"],dRow["KaoHao"]);
							conncom.ExecuteNonQuery();
						}
						continue;
					}
				
					// Otherwise the database verdict, four scores and four cut lines are copied
					// in. bz='#' flags a changed non-empty verdict, and an empty jg is filled
					// without a flag.
					if (drow["jg"].ToString().Trim() != dRow["HeGe"].ToString() &&
						drow["jg"].ToString().Trim() != "")
					{
						SetCommand(conncom, "update [Sheet1$] set jg=?,bz='#',dd1=?,nl1=?,sc1=?,hj1=?,dd2=?,nl2=?,sc2=?,hj2=? where xm=? and kh=?",
							dRow["HeGe"],dRow["JiChu"],dRow["ZhuanYe"],dRow["ShiCao"],dRow["HeJi"],dRow["JiChuXian"],
							dRow["ZhuanYeXian"],dRow["ShiCaoXian"],dRow["HeJiXian"],dRow["XingMing"],dRow["KaoHao"]);
					}
					else
					{
						SetCommand(conncom, "update [Sheet1$] set jg=?,dd1=?,nl1=?,sc1=?,hj1=?,dd2=?,nl2=?,sc2=?,hj2=? where xm=? and kh=?",
							dRow["HeGe"],dRow["JiChu"],dRow["ZhuanYe"],dRow["ShiCao"],dRow["HeJi"],dRow["JiChuXian"],
							dRow["ZhuanYeXian"],dRow["ShiCaoXian"],dRow["HeJiXian"],dRow["XingMing"],dRow["KaoHao"]);
					}
					conncom.ExecuteNonQuery();
				}
				else
				{
					// An exam number that is absent from the database is marked '无此考号'.
					SetCommand(conncom, "update [Sheet1$] set jg='无此考号',dd1='',nl1='',sc1='',hj1='',dd2='',nl2='',sc2='',hj2='' where xm=? and kh=?",
						drow["xm"],drow["kh"]);
					conncom.ExecuteNonQuery();
				}
			}
			conn1.Close();
			MessageBox.Show("查询完成");
		}

		/// <summary>
		/// Requires the form to be shown with a MainForm as its Owner; otherwise form2 is null and
		/// reading its conn throws.
		/// </summary>
		private void KuaiSuChengJiChaXun_Load(object sender, System.EventArgs e)
		{
			MainForm form2 = this.Owner as MainForm;
			this.conn = form2.conn;
		}

		/// <summary>
		/// Among Sheet1 rows whose jg is '不合格', this counts those whose dd, nl and sc scores each
		/// exceed their cut line minus 0.01. If the dialog is cancelled, the command keeps no
		/// connection and the check after the dialog returns.
		/// </summary>
		private void bTongJiBuHeGeRenShu_Click(object sender, System.EventArgs e)
		{
			System.Data.OleDb.OleDbConnection conn1 = new System.Data.OleDb.OleDbConnection();
			System.Data.OleDb.OleDbCommand conncom = new System.Data.OleDb.OleDbCommand();
			conncom.Connection = null;
			if (conn1.State != ConnectionState.Closed)
			{
				conn1.Close();
			}

			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Excel 文档(*.xls)|*.xls";
			dialog.FilterIndex = 1;
			dialog.ValidateNames = true;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				if (dialog.FileName.EndsWith("mdb"))
					conn1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dialog.FileName + ";" +
						"Jet OLEDB:Database Password=DATABASE_PASSWORD;";
				else	if (dialog.FileName.EndsWith("xls"))
						conn1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dialog.FileName + ";" +
							" Extended Properties=Excel 8.0;";
				else
				{
					MessageBox.Show("文件格式错误");
					return;
				}
				conncom.Connection = conn1;
				conn1.Open();
			}


			if (conncom.Connection == null)
				return;


			System.Data.OleDb.OleDbDataAdapter conDA1 = new System.Data.OleDb.OleDbDataAdapter();
			conDA1.SelectCommand = conncom;

			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
			cmd.Connection = this.conn;

			DataTable dt = new DataTable();

			if (dialog.FileName.EndsWith("mdb"))
			{
				conncom.CommandText = string.Format("select XingMing,XingBie,KaoHao,BaoKaoGZ,BaoKaoJB,HeGe,No1,No2,No3,No4 from Infomation order by KaoHao");
				return;
			}
			conncom.CommandText = "select * from [Sheet1$] where jg='不合格' order by kh";
			conDA1.SelectCommand = conncom;
			System.Data.DataTable excel = new DataTable();
			conDA1.Fill(excel);
			int c3=0,c4=0;
			foreach (System.Data.DataRow drow in excel.Rows)
			{
				// For example, dd1 59.995 against dd2 60 qualifies because 59.995 > 59.99, while
				// 59.99 does not.
				if (System.Convert.ToDouble(drow["dd1"]) > System.Convert.ToDouble(drow["dd2"])- 0.01 &&
					System.Convert.ToDouble(drow["nl1"])  > System.Convert.ToDouble(drow["nl2"])- 0.01 &&
					System.Convert.ToDouble(drow["sc1"])  > System.Convert.ToDouble(drow["sc2"])- 0.01 
					)
				{
					// The ninth character of the exam number picks the level: '3' counts toward
					// c3, '4' toward c4, and any other character is skipped. Exam numbers must
					// have at least nine characters.
					if (drow["kh"].ToString()[8] == '3' )
						c3++;
					else if (drow["kh"].ToString()[8] == '4' )
						c4++;

				}
			}
			// Level '4' goes to the 二级 box and level '3' to the 三级 box. The 合计 box shows every
			// failed row that was read, not only the counted ones.
			this.tErJi.Text = c4.ToString();
			this.tSanJi.Text = c3.ToString();
			this.tHeJi.Text = excel.Rows.Count.ToString();
			conn1.Close();
			MessageBox.Show("统计完成");
		}

		/// <summary>
		/// Reads every Information row through the shared connection, with no file involved, and
		/// counts passed candidates whose scores fall under a cut line, split by BaoKaoJBCode.
		/// </summary>
		private void bTongJiChuLiRenShu_Click(object sender, System.EventArgs e)
		{
			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
			cmd.Connection = this.conn;

			cmd.CommandText = "select KaoHao,HeGe,JiChu,ZhuanYe,ShiCao,HeJi,JiChuXian,ZhuanYeXian,ShiCaoXian,HeJiXian,BaoKaoJBCode from Information";
			DataTable dt = new DataTable();
			System.Data.OleDb.OleDbDataAdapter conDA1 = new System.Data.OleDb.OleDbDataAdapter();
			conDA1.SelectCommand = cmd;
			conDA1.Fill(dt);
			int ec2 = 0,ec3=0;
			foreach (System.Data.DataRow drow in dt.Rows)
			{
				if (drow["HeGe"].ToString().Trim() ==  "合格")
				{
					// A passed candidate is counted only when HeJiXian is filled in and at least
					// one score is not a number or more than 0.001 below its threshold. For
					// example, 59.9 against 60 is counted, but 59.9995 against 60 is not.
					if (drow["HeJiXian"].ToString().Trim() != "" &&
						(ShenHeChengJi.BelowLine(drow, "JiChu", "JiChuXian") ||
						ShenHeChengJi.BelowLine(drow, "ZhuanYe", "ZhuanYeXian") ||
						ShenHeChengJi.BelowLine(drow, "ShiCao", "ShiCaoXian") ||
						System.Convert.ToDouble(drow["HeJi"]) < System.Convert.ToDouble(drow["HeJiXian"])- 0.001 
						))
					{
						// Code "4" adds to ec2 and "3" to ec3, and other codes are not counted.
						// The 合计 box is left unchanged by this handler.
						switch(drow["BaoKaoJBCode"].ToString())
						{
							case "3":ec3++;break;
							case "4":ec2++;break;
						}
					}
				}
			}
			this.tErJi.Text = ec2.ToString();
			this.tSanJi.Text = ec3.ToString();
			MessageBox.Show("统计完毕");
		}

		private void bDaoChuShuJu_Click(object sender, System.EventArgs e)
		{
		}


}
}
