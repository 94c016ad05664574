/*
 * Lets the user choose a group of candidates in the Information table and give them an exam title
 * and exam place code, or clear those again. Load fills the lookup combo boxes and the grid
 * through one shared command and adapter on the owner's connection. Confirm or Find then builds
 * m_Condition and its positional parameters in m_Params. Title changes, Assign and Delete reuse
 * that pair, so they return without doing anything until one of those two has run. Assign and
 * Delete write inside a transaction and then patch InfoTable in memory instead of querying again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

namespace gongkao2008
{
	public partial class AssignExamPlace : Form
	{
		#region 定义局部对象变量
		/// <summary>
		/// Taken from the owning MainForm in Load, so the form must be shown with a MainForm as
		/// Owner, or mf is null and Load throws.
		/// </summary>
		OleDbConnection conn;
		/// <summary>
		/// Every query and update in this form runs through this one command, so each handler sets
		/// its parameters and CommandText before executing.
		/// </summary>
		OleDbCommand cmd = new OleDbCommand();
		OleDbDataAdapter da = new OleDbDataAdapter();
		GetWorkplace MyMenu = new GetWorkplace();
		DataTable gradeTable = new DataTable();
		DataTable PeiXunDianTable = new DataTable();
		DataTable WorktypeTable = new DataTable();
		DataTable BiaoTiTable = new DataTable();
		DataTable KaoDianTable = new DataTable();
		DataTable InfoTable = new DataTable();
		BindingSource BiaoTiBs = new BindingSource();
		MainForm mf;
		string preCode;
		string m_Condition;
		/// <summary>
		/// Holds values in the same order as the ? marks in m_Condition, because OleDb matches
		/// parameters by position.
		/// </summary>
		List<object> m_Params = new List<object>();
		/// <summary>
		/// 1, 2 or 3 selects one level; 6 is the extra "五至三级" row added in Load and stands for all
		/// three.
		/// </summary>
		byte gradeCode;
		#endregion

		#region 构造函数
		public AssignExamPlace()
		{
			InitializeComponent();
		}
		#endregion

		#region 查询参数
		//按顺序设置查询参数
		private void SetParameters(params object[] values)
		{
			// The "?" name is ignored by OleDb; only the order of values counts. For example,
			// values ("12%", "x") fill the first and second ? in CommandText.
			cmd.Parameters.Clear();
			foreach (object value in values)
			{
				cmd.Parameters.AddWithValue("?", value);
			}
		}
		#endregion

		#region 窗体载入事件处理函数
		private void AssignExamPlace_Load(object sender, EventArgs e)
		{
			this.ImeMode = ImeMode.OnHalf;
			mf=Owner as MainForm;
			conn = mf.conn;
			// A Form must stop being top-level before it can be added as a child control of the
			// panel.
			MyMenu.TopLevel = false;
			GetWorkplacePanel.Controls.Add(MyMenu);
			MyMenu.conn = conn;
			MyMenu.Show();

			#region 获取表格数据
			cmd.Connection = conn;
			// The adapter's select command is the shared cmd, so every Fill runs whatever text and
			// parameters cmd holds at that moment.
			da.SelectCommand = cmd;
			cmd.CommandText = "select distinct GradeName,GradeCode from Information,Grade where BaoKaoJBCode=GradeCode order by GradeCode";
			da.Fill(gradeTable);
			DataRow dr = gradeTable.NewRow();
			// Adds a combined choice that bConfirm_Click turns into BaoKaoJBCode in(1,2,3).
			dr["GradeCode"] = 6;
			dr["GradeName"] = "五至三级";
			gradeTable.Rows.Add(dr);
			cApplyGrade.DataSource = gradeTable;
			cApplyGrade.DisplayMember = "GradeName";
			cmd.CommandText = "select distinct PeiXunDian from Information order by PeiXunDian";
			da.Fill(PeiXunDianTable);
			DataRow dr1 = PeiXunDianTable.NewRow();
			// This text is the marker that bConfirm_Click checks to leave the training point out
			// of the filter.
			dr1["PeiXunDian"] = "所有培训点";
			PeiXunDianTable.Rows.Add(dr1);
			cPeiXunDian.DataSource = PeiXunDianTable;
			cPeiXunDian.DisplayMember = "PeiXunDian";
			cmd.CommandText = "select distinct Gzmc,Xgz from Information,GongZhong where BaoKaoGZCode=Xgz order by Gzmc";
			da.Fill(WorktypeTable);
			DataRow dr2 = WorktypeTable.NewRow();
			// An empty Xgz becomes the pattern "%" in bConfirm_Click, so "所有工种" matches every work
			// type code.
			dr2["Xgz"] = "";
			dr2["Gzmc"] = "所有工种";
			WorktypeTable.Rows.Add(dr2);
			cApplyGongZhong.DataSource = WorktypeTable;
			cApplyGongZhong.DisplayMember = "Gzmc";
			// Only rows whose BianHao is empty are listed here and in the grid below.
			cmd.CommandText = "select distinct BiaoTi from Information where BianHao=''";
			da.Fill(BiaoTiTable);
			BiaoTiBs.DataSource = BiaoTiTable;
			cTitle.DataSource = BiaoTiBs;
			cTitle.DisplayMember = "BiaoTi";
			cmd.CommandText = "select distinct KaoDian from Information where BianHao=''";
			da.Fill(KaoDianTable);
			cExamplaceCode.DataSource =  KaoDianTable;
			cExamplaceCode.DisplayMember ="KaoDian";
			cmd.CommandText = string.Format("select XingMing,ShenFenZH,Gzmc,GradeName,PeiXunDian,BiaoTi,KaoDian,No1,No2,No3,No4 " +
				"from Information i,GongZhong gz,Grade g,BelongFor b where BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.AllCode=b.AllCode and BianHao='' " +
				"order by BiaoTi,KaoDian,Gzmc,GradeName,XingMing");
			da.Fill(InfoTable);
			dataGridView1.DataSource = InfoTable;
			dataGridView1.Columns["XingMing"].HeaderText = "姓名";
			dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
			dataGridView1.Columns["Gzmc"].HeaderText = "申报工种";
			dataGridView1.Columns["GradeName"].HeaderText = "申报级别";
			dataGridView1.Columns["PeiXunDian"].HeaderText = "培训点";
			dataGridView1.Columns["BiaoTi"].HeaderText = "编排标题";
			dataGridView1.Columns["KaoDian"].HeaderText = "考点代码";
			dataGridView1.Columns["No1"].HeaderText = "一";
			dataGridView1.Columns["No2"].HeaderText = "二";
			dataGridView1.Columns["No3"].HeaderText = "三";
			dataGridView1.Columns["No4"].HeaderText = "四";
			#endregion
		}
		#endregion

		#region 确定按键
		//按下“确定”按键后,所选的培训点内符合所选的工种和等级的信息就显示在表格中
		private void bConfirm_Click(object sender, EventArgs e)
		{
			if (cApplyGrade.Text.Trim() == "" || cPeiXunDian.Text.Trim() == "" || cApplyGongZhong.Text.Trim() == "")
			{	return;		//需输入三个条件
			}

			preCode = MyMenu.PreCode;	//获取当前分驻点代码	
			// The combo box is bound to gradeTable without sorting, so its SelectedIndex is also
			// the row index in that table.
			gradeCode = Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]);
			// Fill appends rows, so the table behind cTitle is emptied first; otherwise old titles
			// would stay in the list.
			BiaoTiTable.Clear();
			//组合查询条件
			m_Params.Clear();
			m_Condition = "AllCode like ?";
			// Prefix match on the station code; for example, preCode "12" gives the pattern "12%".
			m_Params.Add(preCode + "%");
			switch (gradeCode)
			{
				case 6:
					m_Condition += " and BaoKaoJBCode in(1,2,3)";
					break;
				default:
					// The code is a byte read from the table, so it is put into the text as a
					// number and takes no ? slot.
					m_Condition += string.Format(" and BaoKaoJBCode={0}", gradeCode);
					break;
			}
			if (cPeiXunDian.Text.Trim() != "所有培训点")
			{	m_Condition += " and PeiXunDian=?";
				m_Params.Add(cPeiXunDian.Text.Trim());
			}
			m_Condition += " and BaoKaoGZCode like ?";
			m_Params.Add(WorktypeTable.Rows[cApplyGongZhong.SelectedIndex]["Xgz"] + "%");
			SetParameters(m_Params.ToArray());
			cmd.CommandText = string.Format("select distinct BiaoTi from Information where BiaoTi is not null and BiaoTi<>'' and " + m_Condition + " order by BiaoTi");
			da.Fill(BiaoTiTable);
			cmd.CommandText = string.Format("select XingMing,ShenFenZH,Gzmc,GradeName,PeiXunDian,BiaoTi,KaoDian,No1,No2,No3,No4 " +
				"from Information i,GongZhong gz,Grade g,BelongFor b where BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.AllCode=b.AllCode " +
				"and i." + m_Condition + " order by BiaoTi,KaoDian,Gzmc,GradeName,XingMing");
			InfoTable.Clear();
			da.Fill(InfoTable);
			// Shows how many candidates match the filter.
			tRenShu.Text = InfoTable.Rows.Count.ToString();
		}
		#endregion

		#region 标题
		//编排标题下拉框选中发生变化
		private void cTitle_SelectedIndexChanged(object sender, EventArgs e)
		{
			//更新考点表
			if (m_Condition == null)
			{	return;	}
			SetParameters(m_Params.Concat(new object[] { cTitle.Text }).ToArray());
			// The title parameter is appended after m_Params because "BiaoTi=?" follows
			// m_Condition. If the filter has not been confirmed yet, m_Condition is still null and
			// no query is run.
			cmd.CommandText = "select distinct KaoDian from Information where " + m_Condition + " and BiaoTi=? order by KaoDian";
			// Emptied so that only the places for the newly chosen title stay in cExamplaceCode.
			KaoDianTable.Clear();
			da.Fill(KaoDianTable);
		}
		#endregion

		#region 分配和删除按键
		//分配键
		private void bAssign_Click(object sender, EventArgs e)
		{
			//判断是否已经选定了编排标题和考点代码
			if (cTitle.Text.Trim() == "")
			{	return;	}
			// The place code may also be typed, since this combo box is not limited to a drop-down
			// list.
			if (cExamplaceCode.Text.Trim() == "")
			{	return;    }
			//开始更新数据库和刷新表格
			//更新数据库
			if (m_Condition == null)
			{	return;	}
			// Title and place come first because their ? marks in SET come before those in
			// m_Condition.
			SetParameters(new object[] { cTitle.Text.Trim(), cExamplaceCode.Text.Trim() }.Concat(m_Params).ToArray());
			// Only rows that have no title yet are changed, so candidates who are already assigned
			// keep their title and place.
			cmd.CommandText="update Information set BiaoTi=?,KaoDian=? where "+m_Condition+" and (BiaoTi is null or BiaoTi='')";
			OleDbTransaction BiaoTiTrans=null;
			BiaoTiTrans = conn.BeginTransaction();	//启动事务
			// With a transaction open, an OleDb command must carry it, or ExecuteNonQuery throws.
			cmd.Transaction = BiaoTiTrans;
			cmd.ExecuteNonQuery();
			//刷新表格
			foreach(DataRow dr in InfoTable.Rows)
			{
				// DBNull.ToString() returns "", so rows with a null title are updated here as
				// well, matching the SQL's "is null or ''".
				if (dr["BiaoTi"].ToString() == "")
				{
					dr["BiaoTi"] = cTitle.Text.Trim();
					dr["KaoDian"] = cExamplaceCode.Text.Trim();
				}
			}
			BiaoTiTrans.Commit();
		}
		//删除键
		private void bDelete_Click(object sender, EventArgs e)
		{
			//判断是否已经选定了编排标题和考点代码
			if (cTitle.Text.Trim() == "")
			{	return;	}
			if (cExamplaceCode.Text.Trim() == "")
			{	return;	}
			if (m_Condition == null)
			{	return;	}
			if (MessageBox.Show(this, string.Format("是否删除'{0}''{1}'的考点编排信息", cTitle.Text.Trim(), cExamplaceCode.Text.Trim()), "删除确认", MessageBoxButtons.OKCancel) != DialogResult.OK) 
			{	return; }
			//开始更新数据库和刷新表格
			//更新数据库
			SetParameters(m_Params.Concat(new object[] { cTitle.Text.Trim(), cExamplaceCode.Text.Trim() }).ToArray());
			// Also clears KaoHao, KaoChang and ZuoHao in the database; InfoTable has none of these
			// columns, so only title and place are cleared in memory.
			cmd.CommandText = "update Information set BiaoTi='',KaoDian='',KaoHao='',KaoChang='',ZuoHao='' where " + m_Condition + " and BiaoTi=? and KaoDian=?";
			OleDbTransaction BiaoTiTrans = null;
			BiaoTiTrans = conn.BeginTransaction();	//启动事务
			cmd.Transaction = BiaoTiTrans;
			cmd.ExecuteNonQuery();
			//刷新表格
			foreach (DataRow dr in InfoTable.Rows)
			{
				if (dr["BiaoTi"].ToString() == cTitle.Text.Trim() && dr["KaoDian"].ToString() == cExamplaceCode.Text.Trim())
				{ 
					dr["BiaoTi"] = "";
					dr["KaoDian"] = "";
				}
			}
			BiaoTiTrans.Commit();
		}
		#endregion

		#region 查看考点分配情况按键
		//查看考点分配情况
		private void bViewExamplace_Click(object sender, EventArgs e)
		{
			AssignExamPlace_ViewExamplace f = new AssignExamPlace_ViewExamplace();
			// preCode is what the last Confirm read and is still null if Confirm was never
			// pressed; gradeCode follows the grade combo box.
			f.preCode = preCode;
			f.gradeCode = gradeCode;
			f.conn = conn;
			f.year = mf.year;
			f.ShowDialog(this);
		}
		#endregion

		#region 级别变化
		//级别变化
		private void cApplyGrade_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps gradeCode in step with the combo box, so the view dialog gets the current
			// grade even before Confirm.
			gradeCode = Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]);
		}
		#endregion

		#region 返回按键
		private void bBack_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region 表格鼠标单击头
		private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
		}
		private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Replaces the filter with a search by name or ID number, so later title changes, Assign
		/// and Delete act on the people found.
		/// </summary>
		private void bLookFor_Click(object sender, EventArgs e)
		{
			if (tContidion.Text.Trim() == "")
			{ return; }
			BiaoTiTable.Clear();
			//组合查询条件
			m_Params.Clear();
			m_Condition = "(XingMing=? or ShenFenZH=?)";
			m_Params.Add(tContidion.Text.Trim());
			// The same text is added twice because the condition has two ? marks.
			m_Params.Add(tContidion.Text.Trim());
			SetParameters(m_Params.ToArray());
			cmd.CommandText = string.Format("select distinct BiaoTi from Information where BiaoTi is not null and BiaoTi<>'' and " + m_Condition + " order by BiaoTi");
			da.Fill(BiaoTiTable);
			cmd.CommandText = string.Format("select XingMing,ShenFenZH,Gzmc,GradeName,PeiXunDian,BiaoTi,KaoDian,No1,No2,No3,No4 " +
				"from Information i,GongZhong gz,Grade g,BelongFor b where BaoKaoGZCode=Xgz and BaoKaoJBCode=GradeCode and i.AllCode=b.AllCode " +
				"and " + m_Condition + " order by BiaoTi,KaoDian,Gzmc,GradeName,XingMing");
			InfoTable.Clear();
			da.Fill(InfoTable);
			tRenShu.Text = InfoTable.Rows.Count.ToString();
		}
	}
}
