/*
 * Loads applicant records from an OleDb database into a read-only grid, narrows them by workplace
 * prefix, grade, work type, entry time or an exact search, edits or deletes them, and prints them
 * as ruled tables. Load borrows the connection from the owning MainForm, embeds a GetInfoWorkplace
 * form and binds the combo boxes and grid to DataTables that later handlers clear and refill in
 * place. bConfirmWorkplace_Click must run before bConfirm_Click can filter, because it fills the
 * grade and work-type lists that bConfirm_Click reads by index. One command and adapter serve
 * every query and delete, so each handler clears the parameters before reusing them. The print
 * handlers share Ye, rowNum, allYe and page, which the button handlers reset before each preview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class EditInformation : Form
    {
        /// <summary>
        /// Shown as a child control inside GetWorkplacePanel during Load. Its PreCode is read only
        /// when the workplace is confirmed.
        /// </summary>
        GetInfoWorkplace MyMenu = new GetInfoWorkplace();
        public EditInformation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Taken from the owning MainForm in Load and never opened or closed here. BeginTransaction
        /// and ExecuteNonQuery need it open. The adapter's Fill opens and closes a closed
        /// connection by itself.
        /// </summary>
        OleDbConnection conn;
        /// <summary>
        /// Shared by every query, fill and delete in this form, and set as the adapter's
        /// SelectCommand. Whatever CommandText and Parameters hold when da.Fill runs decides what
        /// is loaded. OleDb binds '?' markers by position, so parameters must be added in the same
        /// order as the markers appear in the text.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// gradeTable and worktypeTable are the DataSource of the two combo boxes. They are cleared
        /// and refilled rather than replaced, so the bindings set in Load stay valid.
        /// </summary>
        DataTable gradeTable = new DataTable();
        DataTable worktypeTable = new DataTable();
        /// <summary>
        /// Bound to the grid through bs. Every query clears and fills this same instance, so the
        /// grid always shows the last result. Fill adds any columns a later query brings that the
        /// table does not have yet.
        /// </summary>
        DataTable infoTable = new DataTable();
        DataTable hangYeTable = new DataTable();
        MainForm mf;
        BindingSource bs = new BindingSource();
        /// <summary>
        /// Workplace prefix copied from MyMenu. It stays empty until a workplace is confirmed, and
        /// then the LIKE pattern "%" matches every AllCode.
        /// </summary>
        string preCode;
        /// <summary>
        /// Filter and selections from the last bConfirm_Click, kept in fields after the query has
        /// been built.
        /// </summary>
        string m_sqlcondition;
        byte m_gradeCode;
        string m_worktypeCode;
        string m_startDate, m_endDate;
        /// <summary>
        /// For the layout grouped by entry time, page[k] holds the grid row index where printed
        /// page k + 1 begins. bPrintAsDate fills it and printDocument2_PrintPage reads it.
        /// </summary>
        int[] page = new int[10000];
        /// <summary>
        /// Ye is 1-based. Both PrintPage handlers share it, and they reset it to 1, and rowNum to
        /// 0, when a print run ends.
        /// </summary>
        int Ye;//当前页序号
        int rowNum;//当前记录序号
        int allYe;//总页数
        /// <summary>
        /// Owner must be a MainForm. Otherwise the as-cast gives null and reading mf.conn throws.
        /// </summary>
        private void EditInformation_Load(object sender, EventArgs e)
        {
            mf = Owner as MainForm;
            conn = mf.conn;
            // A form has to stop being top-level before it can be added to another control's
            // Controls collection. WinForms rejects a top-level control there.
            MyMenu.TopLevel = false;
            GetWorkplacePanel.Controls.Add(MyMenu);
            MyMenu.conn = conn;
            MyMenu.Show();
            cmd.Connection = conn;
            // Ties the adapter to the shared command, so every da.Fill below runs whatever cmd
            // currently holds.
            da.SelectCommand = cmd;
            // The display members name columns that exist only once the tables are filled by
            // bConfirmWorkplace_Click. Until then the combos are empty.
            cApplyGrade.DataSource = gradeTable;
            cApplyGrade.DisplayMember = "GradeName";
            cApplyWorktype.DataSource = worktypeTable;
            cApplyWorktype.DisplayMember = "Gzmc";
            cHangYe.DataSource = hangYeTable;
            cHangYe.DisplayMember = "Type";
            preCode = "";

            // Joins GongZhong and Grade twice under the aliases w1/g1 and w2/g2, for the
            // certificate codes and the applied codes. The grid code below names those columns
            // w1.Gzmc, g1.GradeName, w2.Gzmc and g2.GradeName, so the aliases must stay as they
            // are. AllCode is matched against a fixed literal here. Unlike the later queries, this
            // list has no InputTime or InputNo.
            cmd.CommandText = "select BianHao,i.AllCode,XingMing,XingBie,ShenFenZH,ChuShengSJ,WenHuaCD," +
                "GongZuoSJ,ZhengShuGZCode,w1.Gzmc,ZhengShuJBCode,g1.GradeName,BaoKaoGZCode,w2.Gzmc,BaoKaoJBCode,g2.GradeName," +
                "GongZuoNX,GongZuoNowNX,ZhengShuSJ,DanWeiJB,WorkplaceType,isSpecial,JiaoCaiJC,JiaoCaiZY,No1Code,No1,No2Code,No2," +
                "No3Code,No3,No4Code,No4,KaoHao,ZhengShuHao,ShenHe from Information i,GongZhong w1,Grade g1,GongZhong w2,Grade g2,BelongFor b " +
                "where i.AllCode='hngk' and ZhengShuGZCode=w1.Xgz and ZhengShuJBCode=g1.GradeCode and BaoKaoGZCode=w2.Xgz " +
                "and BaoKaoJBCode=g2.GradeCode and i.AllCode=b.AllCode";
            da.Fill(infoTable);
            bs.DataSource = infoTable;
            dataGridView1.DataSource = bs;

            // Columns are looked up by name. Columns[name] returns null for a name missing from
            // the select list, and setting HeaderText then throws, so each name here must appear
            // in the query above.
            dataGridView1.Columns["BianHao"].HeaderText = "编号";
            dataGridView1.Columns["XingMing"].HeaderText = "姓名";
            dataGridView1.Columns["XingBie"].HeaderText = "性别";
            dataGridView1.Columns["ShenFenZH"].HeaderText = "身份证号";
            // Hidden, but bEdit_Click still reads it from the row.
            dataGridView1.Columns["AllCode"].Visible = false;
            dataGridView1.Columns["ChuShengSJ"].HeaderText="出生日期";
            dataGridView1.Columns["WenHuaCD"].HeaderText="文化程度";
            dataGridView1.Columns["GongZuoSJ"].HeaderText = "参加工作时间";
            dataGridView1.Columns["GongZuoNX"].HeaderText="工作年限";
            dataGridView1.Columns["GongZuoNowNX"].HeaderText = "现岗位工作年限";
            dataGridView1.Columns["ZhengShuJBCode"].HeaderText = "现岗位级别代码";
            dataGridView1.Columns["g1.GradeName"].HeaderText="现岗位级别";
            dataGridView1.Columns["ZhengShuSJ"].HeaderText="证书获得时间";
            dataGridView1.Columns["ZhengShuGZCode"].HeaderText = "现岗位工种代码";
            dataGridView1.Columns["w1.Gzmc"].HeaderText="现岗位工种";
            dataGridView1.Columns["BaoKaoGZCode"].HeaderText = "申报工种代码";
            dataGridView1.Columns["w2.Gzmc"].HeaderText="申报工种";
            dataGridView1.Columns["BaoKaoJBCode"].HeaderText = "申报级别代码";
            dataGridView1.Columns["g2.GradeName"].HeaderText="申报级别";
            dataGridView1.Columns["JiaoCaiJC"].HeaderText="职业道德";
            dataGridView1.Columns["JiaoCaiZY"].HeaderText="工勤技能岗位职业能力测试";
            dataGridView1.Columns["DanWeiJB"].HeaderText = "单位级别";
            dataGridView1.Columns["isSpecial"].HeaderText = "是否特殊晋级";
            dataGridView1.Columns["WorkplaceType"].HeaderText = "单位性质";
            // The code columns are hidden, but both print handlers read them to decide which of
            // No1 to No4 to print.
            dataGridView1.Columns["No1Code"].Visible = false;dataGridView1.Columns["No1"].HeaderText="一";
            dataGridView1.Columns["No2Code"].Visible = false;dataGridView1.Columns["No2"].HeaderText="二";
            dataGridView1.Columns["No3Code"].Visible = false;dataGridView1.Columns["No3"].HeaderText="三";
            dataGridView1.Columns["No4Code"].Visible = false;dataGridView1.Columns["No4"].HeaderText="四";
            dataGridView1.Columns["KaoHao"].HeaderText = "准考证号";
            dataGridView1.Columns["ZhengShuHao"].HeaderText = "证书号";
            // The time pickers stay disabled until cbSetDateTime is checked. Only then does
            // bConfirm_Click add the time condition.
            dtStartDate.Enabled = false;
            dtStartTime.Enabled = false;
            dtEndDate.Enabled = false;
            dtEndTime.Enabled = false;
        }

        /// <summary>
        /// Lists the distinct applied grades and work types among Information rows whose AllCode
        /// starts with the prefix chosen in MyMenu, so that bConfirm_Click can filter by them.
        /// </summary>
        private void bConfirmWorkplace_Click(object sender, EventArgs e)
        {
            preCode = MyMenu.PreCode;
            // Without a primary key, Fill appends to existing rows, so both tables are emptied
            // first to avoid duplicates from an earlier confirmation.
            gradeTable.Clear();
            worktypeTable.Clear();
            cmd.Parameters.Clear();
            cmd.CommandText = "select distinct GradeCode,GradeName from Grade,Information " +
            "where Grade.GradeCode=Information.BaoKaoJBCode and Information.AllCode like ? order by Grade.GradeCode";
            // The trailing % makes LIKE match every AllCode that begins with the prefix. For
            // example, a prefix "41" matches "4101" and "41". An empty prefix matches all rows.
            cmd.Parameters.AddWithValue("@AllCode", preCode + "%");
            da.Fill(gradeTable);
            cmd.Parameters.Clear();
            // The catch-all row is added only when at least one real grade was found, and it goes
            // last in the list. bConfirm_Click recognises it by its display text, not by the code
            // 0 stored here.
            if (gradeTable.Rows.Count > 0)
            {
                DataRow row1 = gradeTable.NewRow();
                row1["GradeCode"] = 0;
                row1["GradeName"] = "所有级别";
                gradeTable.Rows.Add(row1);
            }
            // Set again after the refill so the combo keeps showing the name column.
            cApplyGrade.DisplayMember = "GradeName";

            cmd.CommandText = "select distinct Xgz,Gzmc from GongZhong,Information " +
            "where GongZhong.Xgz=Information.BaoKaoGZCode and Information.AllCode like ? order by GongZhong.Gzmc";
            cmd.Parameters.AddWithValue("@AllCode", preCode + "%");
            da.Fill(worktypeTable);
            cmd.Parameters.Clear();
            if (worktypeTable.Rows.Count > 0)
            {
                DataRow row2 = worktypeTable.NewRow();
                // As with grades, the catch-all work type is appended after the sorted real ones,
                // and bConfirm_Click detects it by its text rather than by this code.
                row2["Xgz"] = "000";
                row2["Gzmc"] = "所有工种";
                worktypeTable.Rows.Add(row2);
            }
            cApplyWorktype.DisplayMember = "Gzmc";
        }

        /// <summary>
        /// Builds a zero-padded "yyyy-MM-dd HH:mm:ss" string by hand. For example, 5 March 2008
        /// 9:07:02 gives "2008-03-05 09:07:02". A DateTimePicker value always has a four-digit
        /// year, so the string is 19 characters, and bConfirm_Click can take the date part with
        /// Substring(0, 11), which includes the trailing space, and the time part with
        /// Substring(11, 8).
        /// </summary>
        private string GetTimeString(DateTime now)
        {
            string s = string.Empty;
            s += now.Year.ToString();
            s += "-";
            if (now.Month < 10)
                s += "0" + now.Month.ToString();
            else
                s += now.Month.ToString();
            s += "-";
            if (now.Day < 10)
                s += "0" + now.Day.ToString();
            else
                s += now.Day.ToString();
            s += " ";
            if (now.Hour < 10)
                s += "0" + now.Hour.ToString();
            else
                s += now.Hour.ToString();
            s += ":";
            if (now.Minute < 10)
                s += "0" + now.Minute.ToString();
            else
                s += now.Minute.ToString();
            s += ":";
            if (now.Second < 10)
                s += "0" + now.Second.ToString();
            else
                s += now.Second.ToString();

            return s;
        }

        /// <summary>
        /// Builds the full filtered query: the workplace prefix always applies, then optional
        /// grade, work type and entry-time conditions, then an ORDER BY chosen by the radio
        /// buttons. The result refills infoTable and the grid.
        /// </summary>
        private void bConfirm_Click(object sender, EventArgs e)
        {
            // Both combos are empty until bConfirmWorkplace_Click finds matching records, so
            // nothing is queried before that.
            if (cApplyGrade.Text == "" || cApplyWorktype.Text == "")
                return;
            cmd.Parameters.Clear();
            cmd.CommandText = string.Format("select BianHao,i.AllCode,XingMing,XingBie,ShenFenZH,ChuShengSJ,WenHuaCD," +
            "GongZuoSJ,ZhengShuGZCode,w1.Gzmc,ZhengShuJBCode,g1.GradeName,BaoKaoGZCode,w2.Gzmc,BaoKaoJBCode,g2.GradeName," +
            "GongZuoNX,GongZuoNowNX,ZhengShuSJ,DanWeiJB,WorkplaceType,isSpecial,JiaoCaiJC,JiaoCaiZY,No1Code,No1,No2Code,No2," +
            "No3Code,No3,No4Code,No4,InputTime,InputNo,KaoHao,ZhengShuHao,JiChu,ZhuanYe,ShiCao,HeGe,ShenHe " +
            "from Information i,GongZhong w1,Grade g1,GongZhong w2,Grade g2,BelongFor b");
            // Only the WHERE part is kept in m_sqlcondition. It gets the optional conditions
            // appended and is then joined to the select text with the sort order.
            m_sqlcondition = "where i.AllCode like ? and ZhengShuGZCode=w1.Xgz and ZhengShuJBCode=g1.GradeCode and BaoKaoGZCode=w2.Xgz " +
            "and BaoKaoJBCode=g2.GradeCode and i.AllCode=b.AllCode";
            // This is the first '?' in the final text, so it must be added before the optional
            // work-type parameter.
            cmd.Parameters.AddWithValue("@AllCode", preCode + "%");

            if (cApplyGrade.Text != "所有级别")
            {
                // SelectedIndex indexes gradeTable.Rows directly, which works because the combo is
                // bound to that table in row order. The code must fit in a byte. It goes into the
                // SQL text as a number, so no '?' is used and the parameter positions stay the
                // same.
                m_gradeCode = Convert.ToByte(gradeTable.Rows[cApplyGrade.SelectedIndex]["GradeCode"]);
                m_sqlcondition += string.Format(" and BaoKaoJBCode={0}", m_gradeCode);
            }

            if (cApplyWorktype.Text != "所有工种")
            {
                // Adds the second positional parameter, which matches the '?' appended on the next
                // line.
                m_worktypeCode = worktypeTable.Rows[cApplyWorktype.SelectedIndex]["Xgz"].ToString();
                m_sqlcondition += " and BaoKaoGZCode=?";
                cmd.Parameters.AddWithValue("@BaoKaoGZCode", m_worktypeCode);
            }
            if (cbSetDateTime.Checked)
            {
                // Joins the date from one picker with the time from the other. For example, date
                // 2008-03-05 and time 14:30:00 give "2008-03-05 14:30:00". The condition below
                // compares InputTime with these quoted strings using strict > and <, so records at
                // exactly either bound are excluded.
                m_startDate = GetTimeString(dtStartDate.Value).Substring(0, 11) + GetTimeString(dtStartTime.Value).Substring(11, 8);
                m_endDate = GetTimeString(dtEndDate.Value).Substring(0, 11) + GetTimeString(dtEndTime.Value).Substring(11, 8);
                m_sqlcondition += string.Format(" and InputTime>'{0}' and InputTime<'{1}'", GetTimeString(dtStartDate.Value).Substring(0, 11) + GetTimeString(dtStartTime.Value).Substring(11, 8),
                GetTimeString(dtEndDate.Value).Substring(0, 11) + GetTimeString(dtEndTime.Value).Substring(11, 8));
            }
            // When no radio button is checked, the rows are sorted by InputTime and then InputNo.
            // That is the order in which bPrintAsDate groups pages.
            if (rAsDanWei.Checked)
                cmd.CommandText += " " + m_sqlcondition + " order by i.AllCode,i.BaoKaoJBCode,i.BaoKaoGZCode,i.XingMing";
            else if (rAsGrade.Checked)
                cmd.CommandText += " " + m_sqlcondition + " order by i.BaoKaoJBCode,w2.Gzmc,i.XingMing";
            else if (rAsGongZhong.Checked)
                cmd.CommandText += " " + m_sqlcondition + " order by w2.Gzmc,XingMing";
            else
                cmd.CommandText += " " + m_sqlcondition + " order by InputTime,InputNo";

            // Cleared before the fill so the grid shows only the new result and not rows appended
            // to the old ones.
            infoTable.Clear();
            da.Fill(infoTable);
            cmd.Parameters.Clear();
            // The row count is written into the search box. A later bLookfor_Click searches for
            // that text unless it is replaced.
            tCondition.Text = infoTable.Rows.Count.ToString();
        }

        /// <summary>
        /// Finds records whose XingMing or ShenFenZH equals the trimmed box text exactly. The two
        /// '?' markers each get the same value, in marker order. Text that is empty or contains '='
        /// runs no query.
        /// </summary>
        private void bLookfor_Click(object sender, EventArgs e)
        {
            if (tCondition.Text.Trim() == "")
                return;
            if (tCondition.Text.Trim().Contains('='))
                return;
            // Emptied before the query so the grid shows only matches. If nothing matches, the
            // grid is left empty.
            infoTable.Clear();

            cmd.Parameters.Clear();
            cmd.CommandText = "select BianHao,i.AllCode,XingMing,XingBie,ShenFenZH,ChuShengSJ,WenHuaCD," +
            "GongZuoSJ,ZhengShuGZCode,w1.Gzmc,ZhengShuJBCode,g1.GradeName,BaoKaoGZCode,w2.Gzmc,BaoKaoJBCode,g2.GradeName," +
            "GongZuoNX,GongZuoNowNX,ZhengShuSJ,DanWeiJB,WorkplaceType,isSpecial,JiaoCaiJC,JiaoCaiZY,No1Code,No1,No2Code,No2," +
            "No3Code,No3,No4Code,No4,InputTime,InputNo,KaoHao,ZhengShuHao,ShenHe from Information i,GongZhong w1,Grade g1,GongZhong w2,Grade g2,BelongFor b " +
            "where ZhengShuGZCode=w1.Xgz and ZhengShuJBCode=g1.GradeCode and BaoKaoGZCode=w2.Xgz " +
            "and BaoKaoJBCode=g2.GradeCode and i.AllCode=b.AllCode and (XingMing=? or ShenFenZH=?)";
            cmd.Parameters.AddWithValue("@XingMing", tCondition.Text.Trim());
            cmd.Parameters.AddWithValue("@ShenFenZH", tCondition.Text.Trim());

            da.Fill(infoTable);
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// Copies the current grid row into an InputInformation dialog in mode 2, together with the
        /// old values it needs, and shows it modally. On OK it copies the dialog's values back into
        /// the same grid row. This handler runs no database command itself, so the edits reach
        /// infoTable as modified rows only.
        /// </summary>
        private void bEdit_Click(object sender, EventArgs e)
        {
            // After this guard, CurrentRow is assumed to be set.
            if (dataGridView1.Rows.Count == 0)
                return;
            DataGridViewRow row;
            row = dataGridView1.CurrentRow;
            InputInformation frm = new InputInformation(2);
            frm.BianHao = row.Cells["BianHao"].Value.ToString();
            frm.AllCode = row.Cells["AllCode"].Value.ToString();
            // The old* fields keep the values the record had before editing, alongside the
            // editable copies.
            frm.oldAllCode = frm.AllCode;
            frm.textBoxName.Text = row.Cells["XingMing"].Value.ToString();
            frm.oldXingMing = frm.textBoxName.Text;
            frm.comboBoxSex.Text = row.Cells["XingBie"].Value.ToString();
            frm.oldXingBie = frm.comboBoxSex.Text;
            frm.textBoxIDCard.Text = row.Cells["ShenFenZH"].Value.ToString();
            frm.oldShenFenZH = frm.textBoxIDCard.Text;
            frm.ShenFenZH = frm.textBoxIDCard.Text;
            // Dates are stored as dot-separated text: year, month and day ("1975.3", "1975.12.5").
            // Any value shorter than 4 characters throws on Substring(0, 4).
            string temp = row.Cells["ChuShengSJ"].Value.ToString();
            frm.textBoxBirthYear.Text = temp.Substring(0, 4);
            // Split on '.' gives the month and day when they are present. For example, "1975.12.5"
            // gives {"1975", "12", "5"}, while "1975.3" sets only the month and leaves the day box
            // as it was.
            string[] parts = temp.Split('.');
            if (parts.Length > 1)
                frm.textBoxBirthMonth.Text = parts[1];
            if (parts.Length > 2)
                frm.textBoxBirthDay.Text = parts[2];
            frm.comboBoxGraduate.Text = row.Cells["WenHuaCD"].Value.ToString();
            temp = row.Cells["GongZuoSJ"].Value.ToString();
            frm.textBoxJoinWorkYear.Text = temp.Substring(0, 4);
            parts = temp.Split('.');
            if (parts.Length > 1)
                frm.textBoxJoinWorkMonth.Text = parts[1];
            if (parts.Length > 2)
                frm.textBoxJoinWorkDay.Text = parts[2];
            frm.in_nowWorktypeCode = row.Cells["ZhengShuGZCode"].Value.ToString();
            frm.in_nowGradeCode = Convert.ToByte(row.Cells["ZhengShuJBCode"].Value);
            frm.in_applyWorktypeCode = row.Cells["BaoKaoGZCode"].Value.ToString();
            frm.oldBaoKaoGZCode = frm.in_applyWorktypeCode;
            frm.in_applyGradeCode = Convert.ToByte(row.Cells["BaoKaoJBCode"].Value);
            frm.oldBaoKaoJBCode = frm.in_applyGradeCode;
            frm.textBoxWorkYear.Text = row.Cells["GongZuoNX"].Value.ToString();
            frm.textBoxNowWorkYear.Text = row.Cells["GongZuoNowNX"].Value.ToString();
            temp = row.Cells["ZhengShuSJ"].Value.ToString();
            // This date can be empty, so the year is taken only when there is text. Splitting an
            // empty string gives one part, so the month and day boxes are left untouched.
            if (temp.Length > 0)
                frm.textBoxNowGradeYear.Text = temp.Substring(0, 4);
            parts = temp.Split('.');
            if (parts.Length > 1)
                frm.textBoxNowGradeMonth.Text = parts[1];
            if (parts.Length > 2)
                frm.textBoxNowGradeDay.Text = parts[2];
            frm.comboBoxWorkplaceGrade.Text = row.Cells["DanWeiJB"].Value.ToString();
            temp = row.Cells["WorkplaceType"].Value.ToString();
            // Any value other than this literal, including an empty one, selects the other radio
            // button.
            if (temp == "行政")
                frm.radioButtonXingZheng.Checked = true;
            else
                frm.radioButtonShiYe.Checked = true;
            Boolean tempB = Convert.ToBoolean(row.Cells["isSpecial"].Value);
            if (tempB)
                frm.checkBoxIsSpecial.Checked = true;
            else
                frm.checkBoxIsSpecial.Checked = false;
            tempB = Convert.ToBoolean(row.Cells["JiaoCaiJC"].Value);
            if (tempB)
                frm.radioButtonJiChuYes.Checked = true;
            else
                frm.radioButtonJiChuNo.Checked = true;
            tempB = Convert.ToBoolean(row.Cells["JiaoCaiZY"].Value);
            if (tempB)
                frm.radioButtonZhuanYeYes.Checked = true;
            else
                frm.radioButtonZhuanYeNo.Checked = true;
            // Changes reach the row only when the dialog returns OK. Cancel leaves the grid and
            // table as they were.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                string s;
                // Rebuilds the dotted form that the constructor split apart. With a blank day,
                // year 1975 and month 3 give "1975.3", and a day of 5 gives "1975.3.5".
                if (frm.textBoxBirthDay.Text.Trim() == "")
                    s = frm.textBoxBirthYear.Text.Trim() + "." + frm.textBoxBirthMonth.Text.Trim();
                else
                    s = frm.textBoxBirthYear.Text.Trim() + "." + frm.textBoxBirthMonth.Text.Trim() + "." + frm.textBoxBirthDay.Text.Trim();
                string s1;
                if (frm.textBoxJoinWorkDay.Text.Trim() == "")
                    s1 = frm.textBoxJoinWorkYear.Text.Trim() + "." + frm.textBoxJoinWorkMonth.Text.Trim();
                else
                    s1 = frm.textBoxJoinWorkYear.Text.Trim() + "." + frm.textBoxJoinWorkMonth.Text.Trim() + "." + frm.textBoxJoinWorkDay.Text.Trim();
                string s2;
                // A blank certificate year stores an empty string. Otherwise all three parts are
                // joined, whether or not month and day were filled.
                if (frm.textBoxNowGradeYear.Text.Trim() == "")
                    s2 = "";
                else
                    s2 = frm.textBoxNowGradeYear.Text.Trim() + "." + frm.textBoxNowGradeMonth.Text.Trim() + "." + frm.textBoxNowGradeDay.Text.Trim();
                // Writing through the grid cells updates the bound DataRow in infoTable, which the
                // print handlers later read back by cell name.
                row.Cells["AllCode"].Value = frm.AllCode;
                row.Cells["XingMing"].Value = frm.textBoxName.Text;
                row.Cells["XingBie"].Value = frm.comboBoxSex.Text;
                row.Cells["ShenFenZH"].Value = frm.textBoxIDCard.Text;
                row.Cells["ChuShengSJ"].Value = s;
                row.Cells["WenHuaCD"].Value = frm.comboBoxGraduate.Text;
                row.Cells["GongZuoSJ"].Value = s1;
                // The codes come from the dialog's combo text and its grade fields, not from the
                // in_ values passed in; the names shown and printed from the dialog's name combos.
                row.Cells["ZhengShuGZCode"].Value = frm.comboBoxNowWorktypeCode.Text;
                row.Cells["w1.Gzmc"].Value = frm.Controls["comboBoxNowWorktypeName"].Text;
                row.Cells["ZhengShuJBCode"].Value = frm.nowGradeCode;
                row.Cells["g1.GradeName"].Value = frm.Controls["comboBoxNowGrade"].Text;
                row.Cells["BaoKaoGZCode"].Value = frm.comboBoxApplyWorktypeCode.Text;
                row.Cells["w2.Gzmc"].Value = frm.Controls["comboBoxApplyWorktypeName"].Text;
                row.Cells["BaoKaoJBCode"].Value = frm.applyGradeCode;
                row.Cells["g2.GradeName"].Value = frm.Controls["comboBoxApplyGrade"].Text;
                row.Cells["GongZuoNX"].Value = frm.textBoxWorkYear.Text;
                row.Cells["GongZuoNowNX"].Value = frm.textBoxNowWorkYear.Text;
                row.Cells["ZhengShuSJ"].Value = s2;
                row.Cells["DanWeiJB"].Value = frm.comboBoxWorkplaceGrade.Text;
                // Writes back one of the two literals that the check above reads, so the record
                // reopens with the same radio button selected.
                if (frm.radioButtonXingZheng.Checked)
                    row.Cells["WorkplaceType"].Value = "行政";
                else
                    row.Cells["WorkplaceType"].Value = "事业";
                if (frm.checkBoxIsSpecial.Checked)
                    row.Cells["isSpecial"].Value = true;
                else
                    row.Cells["isSpecial"].Value = false;
                row.Cells["JiaoCaiJC"].Value = frm.radioButtonJiChuYes.Checked;
                row.Cells["JiaoCaiZY"].Value = frm.radioButtonZhuanYeYes.Checked;
            }
        }

        /// <summary>
        /// After confirmation, copies the current record into DeleteInformation and then deletes it
        /// from Information, both in one transaction keyed on BianHao.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            string temp = string.Format("真的要删除'{0}'的报名信息吗？", dataGridView1.CurrentRow.Cells["XingMing"].Value.ToString());
            if (MessageBox.Show(this, temp, "删除", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // OleDb requires each command run on a connection with a pending transaction to
                // have that transaction set, so cmd.Transaction is assigned before either
                // statement.
                OleDbTransaction tra = conn.BeginTransaction();
                cmd.Transaction = tra;
                cmd.Parameters.Clear();
                // insert ... select * copies the row column by column, so DeleteInformation must
                // have the same column layout as Information.
                cmd.CommandText = "insert into DeleteInformation select * from Information where BianHao=?";
                cmd.Parameters.AddWithValue("@BianHao", dataGridView1.CurrentRow.Cells["BianHao"].Value.ToString());
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    // On failure the copy and the delete are both undone and the grid is left
                    // unchanged. The parameter stays on cmd, and the next handler clears it.
                    tra.Rollback();
                    MessageBox.Show(e1.Message);
                    return;
                }

                // Reuses the BianHao parameter added for the insert. Parameters are cleared only
                // after both statements have run.
                cmd.CommandText = "delete * from Information where BianHao=?";
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                    tra.Rollback();
                    MessageBox.Show(e1.Message);
                    return;
                }
                cmd.Parameters.Clear();
                tra.Commit();
                // The grid row is removed only after the commit, so a failed delete leaves the
                // display unchanged. The bound row itself is deleted (Mono's grid takes Rows.Remove
                // from its last row and leaves the table's row).
                ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Delete();
            }
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Paginates rows sorted by InputTime and InputNo for printDocument2. A new page starts
        /// whenever InputTime changes, or when InputNo moves into another block of 30 under the
        /// same InputTime. The start index of each page goes into page[], and the page count into
        /// allYe.
        /// </summary>
        private void bPrintAsDate()
        {
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocument2;
            // Only a starting value. AutoZoom is switched on below once the control has been sized
            // to the preview form.
            ppc.Zoom = 0.1;//第一次使用为了确定尺寸
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;
            PrintPreview pp;
            // Deleted rows are left out because reading fields of a deleted DataRow throws.
            // rows[0] below requires at least one remaining row.
            DataRow[] rows = infoTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray();
            string tt = rows[0]["InputTime"].ToString();
            int number = Convert.ToInt32(rows[0]["InputNo"]);
            allYe = 0;
            rowNum = 0;
            // The first page always starts at row 0. allYe counts page breaks during the loop.
            page[allYe] = rowNum;
            foreach (DataRow row in rows)
            {
                if (row["InputTime"].ToString() == tt)
                {
                    // Integer division groups InputNo into blocks of 30. With the same InputTime,
                    // InputNo 28 and 29 give 0 and 30 gives 1, so a new page starts at the row
                    // with InputNo 30.
                    if (Convert.ToInt32(row["InputNo"]) / 30 != number / 30)
                    {
                        allYe++;
                        page[allYe] = rowNum;
                        number = Convert.ToInt32(row["InputNo"]);
                    }
                }
                else
                {
                    allYe++;
                    page[allYe] = rowNum;
                    number = Convert.ToInt32(row["InputNo"]);
                    tt = row["InputTime"].ToString();
                }
                rowNum++;
            }
            // There is one more page than breaks. For example, two breaks found in the loop give
            // allYe = 3.
            rowNum = 0;
            allYe++;
            // The PrintPage handlers skip pages before FromPage and stop after ToPage, so this
            // range decides which pages are drawn.
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;
            try
            {
                pp = new PrintPreview();
                ppc.Size = pp.PreferredSize;
                ppc.AutoZoom = true;
                pp.Controls.Add(ppc);

                // The preview runs modally while this form and its owner are hidden. If building
                // or showing it throws, the catch block shows both forms again and ends the print
                // job.
                this.Hide();
                this.Owner.Hide();
                pp.ShowDialog(this);
            }
            catch
            {
                this.Show();
                this.Owner.Show();
                // Ends the print controller's job for this document after a failed preview.
                printDocument2.PrintController.OnEndPrint(printDocument2, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        /// <summary>
        /// Prints the grid as pages of at most 30 rows each through printDocument1, shown in a
        /// preview form.
        /// </summary>
        private void bPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count < 1)
                return;

            // Ye and rowNum are shared across runs and with printDocument2, so they are reset
            // before each new preview.
            Ye = 1;
            rowNum = 0;
            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocument1;
            ppc.Zoom = 0.1;//第一次使用为了确定尺寸
            ppc.Name = "PrintPreview";
            ppc.Location = new Point(0, 40);
            ppc.StartPage = 0;
            PrintPreview pp;
            // Page count by ceiling division of the grid rows the pages print (a deleted row
            // stays in infoTable). For example, 61 rows gives (60 / 30) + 1 = 3 pages, and 60 gives 2.
            allYe = (dataGridView1.Rows.Count - 1) / 30 + 1;
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;
            try
            {
                pp = new PrintPreview();
                ppc.Size = pp.PreferredSize;
                ppc.AutoZoom = true;
                pp.Controls.Add(ppc);

                this.Hide();
                this.Owner.Hide();
                pp.ShowDialog(this);
            }
            catch
            {
                this.Show();
                this.Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        /// <summary>
        /// Draws one page per call: a title using mf.year, a two-line column header, up to 30 grid
        /// rows starting at row (Ye - 1) * 30, the vertical rules, and a footer with the page
        /// number. HasMorePages keeps calls coming until ToPage.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Printing.PrintDocument doc = (System.Drawing.Printing.PrintDocument)sender;
            // Skips ahead to FromPage, so a run asked to start later begins at the right rows.
            while (Ye < doc.PrinterSettings.FromPage)
                Ye++;
            // A call beyond ToPage ends the run and resets the shared counters for the next
            // render, for example printing after the preview.
            if (Ye > doc.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                rowNum = 0;
                return;
            }
            Graphics g = e.Graphics;
            FontFamily fontFamily = new FontFamily("宋体");
            FontFamily fontFamily2 = new FontFamily("黑体");
            Font font1 = new Font(fontFamily, 6, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font7 = new Font(fontFamily2, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font2 = new Font(fontFamily, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int x, y;

            // MarginBounds is in hundredths of an inch. Dividing by 10 and then using the result
            // as millimetres turns a margin of 100 into 10.
            x = e.MarginBounds.Left / 10;
            y = e.MarginBounds.Top / 10;
            // All coordinates, widths and font sizes below are in millimetres.
            g.PageUnit = GraphicsUnit.Millimeter;

            Pen p = new Pen(Color.Black, 0.1f);
            int xian, hang;
            int heng, shu;//制表横，制表竖

            // The table is 385 wide and starts 5 to the right of the margin. The title and stamp
            // line span the same width.
            heng = x + 5;
            shu = y;
            Rectangle r1 = new Rectangle(heng, shu, 385, 7);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("河南省{0}年机关事业单位工勤技能岗位等级考核申报名册表", mf.year), font1, new SolidBrush(Color.Black), r1, sf);
            r1.Height = 5;
            r1.Offset(0, 10);
            sf.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("报名单位（盖章）"), font7, new SolidBrush(Color.Black), r1, sf);
            sf.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("{0}", string.Format("打印日期:{0}", DateTime.Now)), font7, new SolidBrush(Color.Black), r1, sf);
            sf.Alignment = StringAlignment.Center;
            shu = shu + 16;
            g.DrawLine(p, heng, shu, heng + 385, shu); //顶

            // xian counts data rows drawn on this page, starting at 1, and hang is the row height
            // of 8.
            xian = 1;
            hang = 8;
            r1.Height = 10;
            r1.Offset(0, 6);
            r1.Width = 15;
            g.DrawString("序号", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(15, 0);
            g.DrawString("姓名", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(15, 0);
            r1.Width = 10;
            g.DrawString("性别", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(10, 0);
            r1.Width = 40;
            g.DrawString("身份证号", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(40, 0);
            r1.Width = 20;
            g.DrawString("出生年月", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, 0);
            g.DrawString("文化程度", font7, new SolidBrush(Color.Black), r1, sf);
            // Two-line headings are drawn as two rectangles 6 high, offset 4 apart. The offsets
            // that follow move back up by 4 before the next column.
            r1.Height = 6;
            r1.Offset(20, 0);
            g.DrawString("参加工", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("作时间", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, -4);
            r1.Width = 10;
            g.DrawString("工作", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("年限", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Height = 10;
            r1.Width = 45;
            r1.Offset(10, -4);
            g.DrawString("现岗位工种", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(45, 0);
            r1.Height = 6;
            r1.Width = 15;
            g.DrawString("现工种", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("年限", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(15, -4);
            r1.Width = 20;
            g.DrawString("现技术", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("等级", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, -4);
            r1.Width = 20;
            g.DrawString("现技术等级", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("取得时间", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, -4);
            r1.Width = 45;
            r1.Height = 10;
            g.DrawString("申报工种", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(45, 0);
            r1.Width = 20;
            r1.Height = 6;
            g.DrawString("申报技", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("术等级", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, -4);
            r1.Width = 50;
            r1.Height = 10;
            g.DrawString("工作单位", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(50, 0);
            r1.Width = 20;
            g.DrawString("初审结果", font7, new SolidBrush(Color.Black), r1, sf);
            string s = "";
            g.DrawLine(p, heng, shu + 10, heng + 385, shu + 10);
            // Moves back by the sum of the column offsets,
            // 15+15+10+40+20+20+20+10+45+15+20+20+45+20+50 = 365, and down 10 to the first data
            // row.
            r1.Offset(-365, 10);

            // Rows are numbered across pages. For example, page 3 starts at grid row 60 and prints
            // serials 61 onward.
            rowNum = (Ye - 1) * 30;
            // Stops after 30 rows, when xian reaches 31, or at the end of the grid, whichever
            // comes first.
            for (; xian < 31 && rowNum < dataGridView1.Rows.Count; xian++)
            {
                r1.Width = 15;
                r1.Height = 8;
                string str2;
                str2 = (rowNum + 1).ToString();
                // A non-blank ShenHe puts a "*" before the serial number. The same text is printed
                // again in the last column.
                if (dataGridView1.Rows[rowNum].Cells["ShenHe"].Value.ToString().Trim() != "")
                    str2 = "*" + str2;
                g.DrawString(str2, font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(15, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(15, 0);
                r1.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 40;
                r1.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShenFenZH"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 20;
                r1.Offset(40, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 10;
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 45;
                r1.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["w1.Gzmc"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 15;
                r1.Offset(45, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(15, 0);
                r1.Width = 20;
                // Adds a parenthesised label to each of the six grade names listed. The
                // applied-grade switch below uses the same mapping.
                switch (dataGridView1.Rows[rowNum].Cells["g1.GradeName"].Value.ToString().Trim())
                {
                    case "未定级":
                        s = "未定级";
                        break;
                    case "一级":
                        s = dataGridView1.Rows[rowNum].Cells["g1.GradeName"].Value.ToString().Trim() + "(高级技师)";
                        break;
                    case "二级":
                        s = dataGridView1.Rows[rowNum].Cells["g1.GradeName"].Value.ToString().Trim() + "(技师)";
                        break;
                    case "三级":
                        s = dataGridView1.Rows[rowNum].Cells["g1.GradeName"].Value.ToString().Trim() + "(高级)";
                        break;
                    case "四级":
                        s = dataGridView1.Rows[rowNum].Cells["g1.GradeName"].Value.ToString().Trim() + "(中级)";
                        break;
                    case "五级":
                        s = dataGridView1.Rows[rowNum].Cells["g1.GradeName"].Value.ToString().Trim() + "(初级)";
                        break;
                }
                g.DrawString(s, font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 20;
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ZhengShuSJ"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 45;
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["w2.Gzmc"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 20;
                r1.Offset(45, 0);
                switch (dataGridView1.Rows[rowNum].Cells["g2.GradeName"].Value.ToString().Trim())
                {
                    case "未定级":
                        s = "未定级";
                        break;
                    case "一级":
                        s = dataGridView1.Rows[rowNum].Cells["g2.GradeName"].Value.ToString().Trim() + "(高级技师)";
                        break;
                    case "二级":
                        s = dataGridView1.Rows[rowNum].Cells["g2.GradeName"].Value.ToString().Trim() + "(技师)";
                        break;
                    case "三级":
                        s = dataGridView1.Rows[rowNum].Cells["g2.GradeName"].Value.ToString().Trim() + "(高级)";
                        break;
                    case "四级":
                        s = dataGridView1.Rows[rowNum].Cells["g2.GradeName"].Value.ToString().Trim() + "(中级)";
                        break;
                    case "五级":
                        s = dataGridView1.Rows[rowNum].Cells["g2.GradeName"].Value.ToString().Trim() + "(初级)";
                        break;
                }
                g.DrawString(s, font2, new SolidBrush(Color.Black), r1, sf);
                string str;
                // Takes the first of No4, No3, No2 and No1, in that order, whose code cell differs
                // from the literal it is compared with, and prints the matching name. If none
                // differs, the cell is blank.
                if (dataGridView1.Rows[rowNum].Cells["No4Code"].Value.ToString().Trim() != "00")
                    str = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                else if (dataGridView1.Rows[rowNum].Cells["No3Code"].Value.ToString().Trim() != "000")
                    str = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                else if (dataGridView1.Rows[rowNum].Cells["No2Code"].Value.ToString().Trim() != "000")
                    str = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                else if (dataGridView1.Rows[rowNum].Cells["No1Code"].Value.ToString().Trim() != "00")
                    str = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                else
                    str = "";
                r1.Width = 50;
                r1.Offset(20, 0);
                g.DrawString(str, font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 20;
                r1.Offset(50, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShenHe"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);

                // The rule under row xian lies at shu + 10 + xian * 8. For example, the first data
                // row is ruled at shu + 18.
                g.DrawLine(p, heng, shu + 10 + xian * hang, heng + 385, shu + 10 + xian * hang); //横
                r1.Offset(-365, hang);
                rowNum++;
            }
            // After the loop xian is one past the last row drawn, so it is decremented to end the
            // vertical rules at the bottom row's line. With 30 rows, that is 31 - 1 = 30, and the
            // rules reach shu + 250.
            xian--;
            // The x positions are running sums of the column widths used above (15, 15, 10, 40,
            // 20, 20, 20, 10, 45, 15, 20, 20, 45, 20, 50, 20), ending at 385. Changing a width
            // means moving its rule as well.
            g.DrawLine(p, heng, shu, heng, shu + 10 + xian * hang);//左
            g.DrawLine(p, heng + 15, shu, heng + 15, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 30, shu, heng + 30, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 40, shu, heng + 40, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 80, shu, heng + 80, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 100, shu, heng + 100, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 120, shu, heng + 120, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 140, shu, heng + 140, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 150, shu, heng + 150, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 195, shu, heng + 195, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 210, shu, heng + 210, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 230, shu, heng + 230, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 250, shu, heng + 250, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 295, shu, heng + 295, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 315, shu, heng + 315, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 365, shu, heng + 365, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 385, shu, heng + 385, shu + 10 + xian * hang);//右
            r1.Width = 385;
            r1.Height = 16;
            // Moves down by the unused rows, so the footer sits at the same height on a short last
            // page as on a full one.
            r1.Offset(0, (30 - xian) * hang);

            sf.Alignment = StringAlignment.Center;
            // When mf.manager equals "h", a left-aligned line is added. The alignment then
            // switches to Far, so the page number shares the same rectangle on the right.
            if (mf.manager == "h")
            {
                sf.Alignment = StringAlignment.Near;
                g.DrawString("报名流程:1、到计算机部(607)接收报名信息；2、到考务部(610)审核材料；3、到综合部(602)缴费；4、到计算机部(607)核对信息。", font2, new SolidBrush(Color.Black), r1, sf);
                sf.Alignment = StringAlignment.Far;
            }
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), font2, new SolidBrush(Color.Black), r1, sf);
            // Advances to the next page. When the run passes ToPage, the shared counters are reset
            // for the next render.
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
        /// Deletes every record shown in the grid after copying it to DeleteInformation, all in one
        /// transaction.
        /// </summary>
        private void bDeleteAll_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            string temp = "真的要全部删除表格中显示人员的报名信息吗？";
            if (MessageBox.Show(this, temp, "删除", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Disabled while the transaction runs so a second click cannot start another one.
                // It is enabled again on both the failure and success paths.
                bDeleteAll.Enabled = false;
                OleDbTransaction tra = conn.BeginTransaction();
                cmd.Transaction = tra;
                try
                {
                    // Walks infoTable, not the grid. Rows already marked Deleted by bDelete_Click
                    // are skipped because their fields cannot be read.
                    foreach (DataRow r in infoTable.Rows)
                    {
                        if (r.RowState == DataRowState.Deleted)
                            continue;
                        // Each row gets one fresh parameter, which both the insert and the delete
                        // then use.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@BianHao", r["BianHao"].ToString());
                        cmd.CommandText = "insert into DeleteInformation select * from Information where BianHao=?";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "delete * from Information where BianHao=?";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception e1)
                {
                    // Rolls back every row processed so far, so a failure partway leaves all
                    // records in place. The message includes the command text that failed.
                    tra.Rollback();
                    MessageBox.Show(e1.Message+cmd.CommandText);
                    cmd.Parameters.Clear();
                    bDeleteAll.Enabled = true;
                    return;
                }
                cmd.Parameters.Clear();
                tra.Commit();
                // Runs only after a successful commit and empties the grid together with the
                // table.
                infoTable.Clear();
                bDeleteAll.Enabled = true;
            }
        }

        /// <summary>
        /// The pickers are only a display of the time condition. Whether the condition applies is
        /// decided by cbSetDateTime.Checked in bConfirm_Click.
        /// </summary>
        private void cbSetDateTime_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSetDateTime.Checked)
            {
                dtStartDate.Enabled = true;
                dtStartTime.Enabled = true;
                dtEndDate.Enabled = true;
                dtEndTime.Enabled = true;
            }
            else
            {
                dtStartDate.Enabled = false;
                dtStartTime.Enabled = false;
                dtEndDate.Enabled = false;
                dtEndTime.Enabled = false;
            }
        }

        /// <summary>
        /// Draws one page of the layout grouped by entry time. It starts at the row page[Ye - 1]
        /// recorded by bPrintAsDate and prints rows for as long as they share that row's InputTime
        /// and InputNo block of 30. Two tick-or-cross columns replace the review column of the
        /// other layout.
        /// </summary>
        private void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Printing.PrintDocument doc = (System.Drawing.Printing.PrintDocument)sender;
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
            FontFamily fontFamily = new FontFamily("Arial");
            FontFamily fontFamily2 = new FontFamily("黑体");
            Font font1 = new Font(fontFamily, 6, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font7 = new Font(fontFamily2, 3.5f, FontStyle.Bold, GraphicsUnit.Millimeter);
            Font font2 = new Font(fontFamily, 3.5f, FontStyle.Regular, GraphicsUnit.Millimeter);
            int x, y;
            string s;

            x = e.MarginBounds.Left / 10;
            y = e.MarginBounds.Top / 10;
            g.PageUnit = GraphicsUnit.Millimeter;

            Pen p = new Pen(Color.Black, 0.1f);
            int xian, hang;
            int heng, shu;//制表横，制表竖

            // Unlike printDocument1, the table starts at the margin without the extra 5.
            heng = x;
            shu = y;
            Rectangle r1 = new Rectangle(heng, shu, 385, 7);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.DrawString(string.Format("{0}年度河南省机关事业单位技术工人考核报考名册表", mf.year), font1, new SolidBrush(Color.Black), r1, sf);
            r1.Height = 5;
            r1.Offset(0, 10);
            sf.Alignment = StringAlignment.Near;
            g.DrawString(string.Format("报名单位（盖章）"), font7, new SolidBrush(Color.Black), r1, sf);
            sf.Alignment = StringAlignment.Far;
            g.DrawString(string.Format("{0}", string.Format("打印日期:{0}", DateTime.Now)), font7, new SolidBrush(Color.Black), r1, sf);
            sf.Alignment = StringAlignment.Center;
            shu = shu + 16;
            g.DrawLine(p, heng, shu, heng + 385, shu); //顶
            xian = 1;
            hang = 8;
            r1.Height = 10;
            r1.Offset(0, 6);
            r1.Width = 15;
            g.DrawString("序号", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(15, 0);
            g.DrawString("姓名", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(15, 0);
            r1.Width = 10;
            g.DrawString("性别", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(10, 0);
            r1.Width = 40;
            g.DrawString("身份证号", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(40, 0);
            r1.Width = 20;

            g.DrawString("出生年月", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, 0);
            g.DrawString("文化程度", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Height = 6;
            r1.Offset(20, 0);
            g.DrawString("参加工", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("作时间", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, -4);
            r1.Width = 10;
            g.DrawString("工作", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("年限", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Height = 10;
            r1.Width = 45;
            r1.Offset(10, -4);
            g.DrawString("现岗位工种", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(45, 0);
            r1.Height = 6;
            r1.Width = 15;
            g.DrawString("现工种", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("年限", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(15, -4);
            r1.Width = 20;
            g.DrawString("现技术", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("等级", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, -4);
            r1.Width = 20;
            g.DrawString("现技术等级", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("取得时间", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, -4);
            r1.Width = 45;
            r1.Height = 10;
            g.DrawString("申报工种", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(45, 0);
            r1.Width = 20;
            r1.Height = 6;
            g.DrawString("申报技", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(0, 4);
            g.DrawString("术等级", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(20, -4);
            r1.Width = 50;
            r1.Height = 10;
            g.DrawString("工作单位", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(50, 0);
            // The last two columns are 10 wide each, so together they fill the 20 that the other
            // layout gives to its last column.
            r1.Width = 10;
            g.DrawString("职业道德", font7, new SolidBrush(Color.Black), r1, sf);
            r1.Offset(10, 0);
            g.DrawString("工勤技能岗位职业能力测试", font7, new SolidBrush(Color.Black), r1, sf);

            g.DrawLine(p, heng, shu + 10, heng + 385, shu + 10); //横
            // Moves back 375, which is 365 plus the extra 10-wide column, and down to the first
            // data row.
            r1.Offset(-375, 10);
            // Relies on page[] having been built by bPrintAsDate from the same data, in the same
            // order the grid shows.
            rowNum = page[Ye - 1];

            // Continues while a row matches the page's first row in both InputTime and InputNo /
            // 30. For example, with first InputNo 30, the values 31 and 59 stay on the page and 60
            // ends it.
            while (Convert.ToInt32(dataGridView1.Rows[rowNum].Cells["InputNo"].Value) / 30 ==
                Convert.ToInt32(dataGridView1.Rows[page[Ye - 1]].Cells["InputNo"].Value) / 30
                && dataGridView1.Rows[rowNum].Cells["InputTime"].Value.ToString() == dataGridView1.Rows[page[Ye - 1]].Cells["InputTime"].Value.ToString())
            {
                r1.Width = 15;
                r1.Height = 8;
                g.DrawString((rowNum + 1).ToString(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(15, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingMing"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(15, 0);
                r1.Width = 10;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["XingBie"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 40;
                r1.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ShenFenZH"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 20;
                r1.Offset(40, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ChuShengSJ"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["WenHuaCD"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoSJ"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 10;
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNX"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 45;
                r1.Offset(10, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["w1.Gzmc"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 15;
                r1.Offset(45, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["GongZuoNowNX"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(15, 0);
                r1.Width = 20;
                g.DrawString(dataGridView1.Rows[rowNum].Cells["g1.GradeName"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 20;
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["ZhengShuSJ"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 45;
                r1.Offset(20, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["w2.Gzmc"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 20;
                r1.Offset(45, 0);
                g.DrawString(dataGridView1.Rows[rowNum].Cells["g2.GradeName"].Value.ToString().Trim(), font2, new SolidBrush(Color.Black), r1, sf);

                if (dataGridView1.Rows[rowNum].Cells["No4Code"].Value.ToString().Trim() != "00")
                    s = dataGridView1.Rows[rowNum].Cells["No4"].Value.ToString().Trim();
                else if (dataGridView1.Rows[rowNum].Cells["No3Code"].Value.ToString().Trim() != "000")
                    s = dataGridView1.Rows[rowNum].Cells["No3"].Value.ToString().Trim();
                else if (dataGridView1.Rows[rowNum].Cells["No2Code"].Value.ToString().Trim() != "000")
                    s = dataGridView1.Rows[rowNum].Cells["No2"].Value.ToString().Trim();
                else if (dataGridView1.Rows[rowNum].Cells["No1Code"].Value.ToString().Trim() != "00")
                    s = dataGridView1.Rows[rowNum].Cells["No1"].Value.ToString().Trim();
                else
                    s = "";
                r1.Width = 50;
                r1.Offset(20, 0);
                g.DrawString(s, font2, new SolidBrush(Color.Black), r1, sf);
                r1.Width = 10;
                r1.Offset(50, 0);
                // The two flag columns print a tick for true and a cross for false.
                if (Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["JiaoCaiJC"].Value))
                    g.DrawString("√", font2, new SolidBrush(Color.Black), r1, sf);
                else
                    g.DrawString("×", font2, new SolidBrush(Color.Black), r1, sf);
                r1.Offset(10, 0);
                if (Convert.ToBoolean(dataGridView1.Rows[rowNum].Cells["JiaoCaiZY"].Value))
                    g.DrawString("√", font2, new SolidBrush(Color.Black), r1, sf);
                else
                    g.DrawString("×", font2, new SolidBrush(Color.Black), r1, sf);

                g.DrawLine(p, heng, shu + 10 + xian * hang, heng + 385, shu + 10 + xian * hang); //横
                r1.Offset(-375, hang);
                rowNum++;
                xian++;
                // Checked inside the loop because the loop condition itself reads Rows[rowNum],
                // which would be out of range past the last row.
                if (rowNum >= dataGridView1.Rows.Count)
                    break;
            }
            xian--;
            g.DrawLine(p, heng, shu, heng, shu + 10 + xian * hang);//左
            g.DrawLine(p, heng + 15, shu, heng + 15, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 30, shu, heng + 30, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 40, shu, heng + 40, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 80, shu, heng + 80, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 100, shu, heng + 100, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 120, shu, heng + 120, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 140, shu, heng + 140, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 150, shu, heng + 150, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 195, shu, heng + 195, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 210, shu, heng + 210, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 230, shu, heng + 230, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 250, shu, heng + 250, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 295, shu, heng + 295, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 315, shu, heng + 315, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 365, shu, heng + 365, shu + 10 + xian * hang);
            // This extra rule at 375 separates the two 10-wide flag columns.
            g.DrawLine(p, heng + 375, shu, heng + 375, shu + 10 + xian * hang);
            g.DrawLine(p, heng + 385, shu, heng + 385, shu + 10 + xian * hang);//右
            r1.Width = 385;
            r1.Height = 16;
            r1.Offset(0, (30 - xian) * hang);

            // Only the page number is printed in the footer here, centred on the row below the
            // table.
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), font2, new SolidBrush(Color.Black), r1, sf);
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
    }
}
