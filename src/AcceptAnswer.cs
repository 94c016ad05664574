/*
 * Copies answer data from a chosen Access file into the main database. Opening a file reads its
 * Answer, PaperforWorktype and PaperUnify tables into three in-memory tables and shows the answers
 * in the grid. Accepting then uses the connection taken from the owning MainForm and, in one
 * transaction, empties those three tables in the main database and inserts every held row. A file
 * must be opened first, since accepting returns at once while the answer table is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Common;
using System.Data;
namespace gongkao2008
{
	public class AcceptAnswer : Form
	{
		public AcceptAnswer()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Requires the form to be shown with a MainForm owner. Its connection is used for every
		/// write and must already be open when accepting, because BeginTransaction is called on it.
		/// </summary>
		private void AcceptAnswer_Load(object sender, EventArgs e)
		{
			mf = this.Owner as MainForm;
			conn = mf.conn;
			cmd.Connection = conn;
		}
		private void bOpenFile_Click(object sender, EventArgs e)
		{
			// A connection left open from an earlier file is closed before its connection string
			// is replaced.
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
				connAccept.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ofd.FileName + ";Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER;";
				cmdAccept.Connection = connAccept;
				connAccept.Open();
				tOpenFile.Text = ofd.FileName;
			}
			// Cancelling the first dialog leaves cmdAccept without a connection, so nothing is
			// loaded. Cancelling after an earlier file reloads from that file, which Fill reopens
			// by itself.
			if (cmdAccept.Connection == null)
			{ 
				return; 
			}
			da.SelectCommand = cmdAccept;
			cmdAccept.CommandText = string.Format("select * from Answer order by PaperCode,Grade,DaTi,XiaoTi");
			// Each table is cleared before its Fill so that reopening replaces the rows instead of
			// appending them.
			acceptTable.Clear();
			da.Fill(acceptTable);
			this.dataGridView1.DataSource = acceptTable;
			cmdAccept.CommandText = "select * from PaperforWorktype order by ExamNoCode,WorktypeCode";
			PaperforWorktypeTable.Clear();
			da.Fill(PaperforWorktypeTable);
			cmdAccept.CommandText = "select * from PaperUnify order by PaperCode";
			PaperUnifyTable.Clear();
			da.Fill(PaperUnifyTable);
		}
		private void bBack_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void bAccept_Click(object sender, EventArgs e)
		{
			if (acceptTable.Rows.Count == 0)
			{
				return;
			}
			// The button is re-enabled only after the commit at the end of this method.
			bAccept.Enabled = false;
			OleDbTransaction mytrans = null;
			// All deletes and inserts share this transaction. A failure at any step rolls back, so
			// the main database keeps its old rows rather than a partial copy.
			mytrans = conn.BeginTransaction();
			cmd.Transaction = mytrans;
			cmd.Parameters.Clear();
			cmd.CommandText = "delete * from Answer";
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				mytrans.Rollback();
				MessageBox.Show(ex.Message);
				return;
			}
			cmd.CommandText = "delete * from PaperforWorktype";
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				mytrans.Rollback();
				MessageBox.Show(ex.Message);
				return;
			}
			cmd.CommandText = "delete * from PaperUnify";
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				mytrans.Rollback();
				MessageBox.Show(ex.Message);
				return;
			}
			// The inner catches handle failed inserts. This outer one catches Convert failures
			// while parameters are built in any of the three loops.
			try
			{
			foreach (DataRow myrow in PaperUnifyTable.Rows)
			{
				// The placeholders are positional, so the AddWithValue calls must follow the
				// column order. The parameter names play no part in matching.
				cmd.CommandText = "insert into PaperUnify(PaperCode,PaperName,ExamNoCode,IsUnify) values(?,?,?,?)";
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@PaperCode", myrow["PaperCode"].ToString());
				cmd.Parameters.AddWithValue("@PaperName", myrow["PaperName"].ToString());
				// A null or non-numeric ExamNoCode throws here; the outer catch rolls back.
				cmd.Parameters.AddWithValue("@ExamNoCode", Convert.ToInt32(myrow["ExamNoCode"]));
				cmd.Parameters.AddWithValue("@IsUnify", Convert.ToBoolean(myrow["IsUnify"]));
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					mytrans.Rollback();
					MessageBox.Show(ex.Message);
					return;
				}
			}

			foreach (DataRow myrow in PaperforWorktypeTable.Rows)
			{
				cmd.CommandText = "insert into PaperforWorktype(WorktypeCode,PaperCode,ExamNoCode) values(?,?,?)";
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@WorktypeCode", myrow["WorktypeCode"].ToString());
				cmd.Parameters.AddWithValue("@PaperCode", myrow["PaperCode"].ToString());
				cmd.Parameters.AddWithValue("@ExamNoCode", Convert.ToInt32(myrow["ExamNoCode"]));
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					mytrans.Rollback();
					MessageBox.Show(ex.Message);
					return;
				}
			}


			foreach (DataRow myrow in acceptTable.Rows)
			{
				cmd.CommandText = "insert into Answer(PaperCode,PaperName,PaperType,Grade,DaTi,XiaoTi,Answer,Score) values(?,?,?,?,?,?,?,?)";
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@PaperCode", myrow["PaperCode"].ToString());
				cmd.Parameters.AddWithValue("@PaperName", myrow["PaperName"].ToString());
				cmd.Parameters.AddWithValue("@PaperType", myrow["PaperType"].ToString());
				cmd.Parameters.AddWithValue("@Grade", myrow["Grade"].ToString());
				cmd.Parameters.AddWithValue("@DaTi", Convert.ToInt32(myrow["DaTi"]));
				cmd.Parameters.AddWithValue("@XiaoTi", Convert.ToInt32(myrow["XiaoTi"]));
				cmd.Parameters.AddWithValue("@Answer", myrow["Answer"].ToString());
				cmd.Parameters.AddWithValue("@Score", Convert.ToDouble(myrow["Score"]));
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					mytrans.Rollback();
					MessageBox.Show(ex.Message);
					return;
				}
			}
			}
			catch (Exception ex)
			{
				mytrans.Rollback();
				MessageBox.Show(ex.Message);
				return;
			}

			// Reached only when all three tables were emptied and refilled without error.
			mytrans.Commit();
			MessageBox.Show(string.Format("接收完毕"));

			bAccept.Enabled = true;
		}

		/// <summary>
		/// mf, conn and cmd address the main database, while connAccept and cmdAccept address the
		/// opened file. The three tables carry the file's rows from opening to accepting.
		/// </summary>
		private MainForm mf;
		private OleDbConnection conn;
		private OleDbCommand cmd = new OleDbCommand();
		private OleDbConnection connAccept = new OleDbConnection();
		private OleDbCommand cmdAccept = new OleDbCommand();
		private DataTable acceptTable = new DataTable();
		private DataTable PaperforWorktypeTable = new DataTable();
		private DataTable PaperUnifyTable = new DataTable();
		private OleDbDataAdapter da = new OleDbDataAdapter();

		private IContainer components;
		private TextBox tOpenFile;
		private Button bOpenFile;
		private Panel panel3;
		private Button bBack;
		private Button bAccept;
		private DataGridView dataGridView1;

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
			this.panel3 = new System.Windows.Forms.Panel();
			this.bBack = new System.Windows.Forms.Button();
			this.bAccept = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// tOpenFile
			// 
			this.tOpenFile.Location = new System.Drawing.Point(153, 16);
			this.tOpenFile.Name = "tOpenFile";
			this.tOpenFile.ReadOnly = true;
			this.tOpenFile.Size = new System.Drawing.Size(429, 26);
			this.tOpenFile.TabIndex = 18;
			// 
			// bOpenFile
			// 
			this.bOpenFile.Location = new System.Drawing.Point(12, 12);
			this.bOpenFile.Name = "bOpenFile";
			this.bOpenFile.Size = new System.Drawing.Size(135, 31);
			this.bOpenFile.TabIndex = 17;
			this.bOpenFile.Text = "打开答案数据库";
			this.bOpenFile.UseVisualStyleBackColor = true;
			this.bOpenFile.Click += new System.EventHandler(this.bOpenFile_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.PeachPuff;
			this.panel3.Controls.Add(this.bBack);
			this.panel3.Controls.Add(this.bAccept);
			this.panel3.Location = new System.Drawing.Point(0, 48);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(594, 49);
			this.panel3.TabIndex = 40;
			// 
			// bBack
			// 
			this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bBack.Location = new System.Drawing.Point(493, 12);
			this.bBack.Name = "bBack";
			this.bBack.Size = new System.Drawing.Size(86, 31);
			this.bBack.TabIndex = 18;
			this.bBack.Text = "返回";
			this.bBack.UseVisualStyleBackColor = true;
			this.bBack.Click += new System.EventHandler(this.bBack_Click);
			// 
			// bAccept
			// 
			this.bAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bAccept.Location = new System.Drawing.Point(401, 12);
			this.bAccept.Name = "bAccept";
			this.bAccept.Size = new System.Drawing.Size(86, 31);
			this.bAccept.TabIndex = 17;
			this.bAccept.Text = "接收";
			this.bAccept.UseVisualStyleBackColor = true;
			this.bAccept.Click += new System.EventHandler(this.bAccept_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(0, 97);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.Size = new System.Drawing.Size(594, 461);
			this.dataGridView1.TabIndex = 41;
			// 
			// AcceptAnswer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 558);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.tOpenFile);
			this.Controls.Add(this.bOpenFile);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AcceptAnswer";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "接收答案";
			this.Load += new System.EventHandler(this.AcceptAnswer_Load);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
