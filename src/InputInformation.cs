using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class InputInformation : Form
    {
        private OleDbConnection conn;
        private OleDbCommand cmd = new OleDbCommand();
        private OleDbDataAdapter da = new OleDbDataAdapter();
        private DataTable worktypeTable = new DataTable();
        private DataTable gradeTable = new DataTable();
        private BindingSource bsNowWorktype = new BindingSource();
        private BindingSource bsApplyWorktype = new BindingSource();
        private DataView nowGradeView;
        private DataView applyGradeView;
        // 2 = edit the record BianHao (the only mode the callers use).
        private int mode;

        // Set by the caller before the dialog is shown. BianHao is the key of the record and is
        // kept as it is, because the caller does not refresh it in its grid.
        public string BianHao;
        public string AllCode;
        public string oldAllCode;
        public string oldXingMing;
        public string oldXingBie;
        public string oldShenFenZH;
        public string ShenFenZH;
        public string in_nowWorktypeCode;
        public string in_applyWorktypeCode;
        public string oldBaoKaoGZCode;
        public byte in_nowGradeCode;
        public byte in_applyGradeCode;
        public byte oldBaoKaoJBCode;
        // Read by the caller after OK.
        public byte nowGradeCode;
        public byte applyGradeCode;

        public InputInformation(int mode)
        {
            InitializeComponent();
            this.mode = mode;
        }

        private void InputInformation_Load(object sender, EventArgs e)
        {
            // The caller (EditInformation) is owned by MainForm, whose open connection is used.
            MainForm main = this.Owner.Owner as MainForm;
            conn = main.conn;
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            cmd.CommandText = "select Xgz,Gzmc from GongZhong order by Xgz";
            da.Fill(worktypeTable);
            cmd.CommandText = "select GradeCode,GradeName from Grade order by GradeCode";
            da.Fill(gradeTable);

            // Each worktype has a code box and a name box on one binding source, so choosing
            // either moves the other; the caller reads the code box.
            bsNowWorktype.DataSource = worktypeTable;
            comboBoxNowWorktypeCode.DataSource = bsNowWorktype;
            comboBoxNowWorktypeCode.DisplayMember = "Xgz";
            comboBoxNowWorktypeName.DataSource = bsNowWorktype;
            comboBoxNowWorktypeName.DisplayMember = "Gzmc";
            bsApplyWorktype.DataSource = worktypeTable;
            comboBoxApplyWorktypeCode.DataSource = bsApplyWorktype;
            comboBoxApplyWorktypeCode.DisplayMember = "Xgz";
            comboBoxApplyWorktypeName.DataSource = bsApplyWorktype;
            comboBoxApplyWorktypeName.DisplayMember = "Gzmc";
            bsNowWorktype.Position = bsNowWorktype.Find("Xgz", in_nowWorktypeCode);
            bsApplyWorktype.Position = bsApplyWorktype.Find("Xgz", in_applyWorktypeCode);

            // The current grade may be 0 (未定级); the applied grade is 1 to 5.
            nowGradeView = new DataView(gradeTable);
            applyGradeView = new DataView(gradeTable, "GradeCode>0", "", DataViewRowState.CurrentRows);
            comboBoxNowGrade.DataSource = nowGradeView;
            comboBoxNowGrade.DisplayMember = "GradeName";
            comboBoxApplyGrade.DataSource = applyGradeView;
            comboBoxApplyGrade.DisplayMember = "GradeName";
            comboBoxNowGrade.SelectedIndex = FindGrade(nowGradeView, in_nowGradeCode);
            comboBoxApplyGrade.SelectedIndex = FindGrade(applyGradeView, in_applyGradeCode);
        }

        private int FindGrade(DataView view, byte code)
        {
            for (int i = 0; i < view.Count; i++)
            {
                if (Convert.ToByte(view[i]["GradeCode"]) == code)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Builds a stored date from the year, month and day boxes in the dotted form the caller
        /// writes to its grid: "yyyy.M" without a day, "yyyy.M.d" with one, and "" when the year
        /// is empty and empty is allowed (the certificate date).
        /// </summary>
        private string DottedDate(TextBox year, TextBox month, TextBox day, bool allowEmpty)
        {
            if (allowEmpty && year.Text.Trim() == "")
                return "";
            if (day.Text.Trim() == "")
                return year.Text.Trim() + "." + month.Text.Trim();
            return year.Text.Trim() + "." + month.Text.Trim() + "." + day.Text.Trim();
        }

        private bool IsNumber(string s, int minLength, int maxLength)
        {
            if (s.Length < minLength || s.Length > maxLength)
                return false;
            foreach (char c in s)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            string id = textBoxIDCard.Text.Trim();
            if (textBoxName.Text.Trim() == "" || comboBoxSex.Text == "" || comboBoxGraduate.Text == "" || comboBoxWorkplaceGrade.Text == "")
            {
                MessageBox.Show(this, "请填写姓名、性别、文化程度和单位级别");
                return;
            }
            if (!(id.Length == 15 || id.Length == 18) || !IsNumber(id.Substring(0, 15), 15, 15))
            {
                MessageBox.Show(this, "身份证号应为15位或18位");
                return;
            }
            if (!IsNumber(textBoxBirthYear.Text.Trim(), 4, 4) || !IsNumber(textBoxBirthMonth.Text.Trim(), 1, 2) || !IsNumber(textBoxBirthDay.Text.Trim(), 0, 2)
                || !IsNumber(textBoxJoinWorkYear.Text.Trim(), 4, 4) || !IsNumber(textBoxJoinWorkMonth.Text.Trim(), 1, 2) || !IsNumber(textBoxJoinWorkDay.Text.Trim(), 0, 2)
                || !IsNumber(textBoxNowGradeYear.Text.Trim(), 0, 4) || !IsNumber(textBoxNowGradeMonth.Text.Trim(), 0, 2) || !IsNumber(textBoxNowGradeDay.Text.Trim(), 0, 2))
            {
                MessageBox.Show(this, "日期格式不正确");
                return;
            }
            DataRowView nowWorktype = bsNowWorktype.Current as DataRowView;
            DataRowView applyWorktype = bsApplyWorktype.Current as DataRowView;
            DataRowView nowGrade = comboBoxNowGrade.SelectedItem as DataRowView;
            DataRowView applyGrade = comboBoxApplyGrade.SelectedItem as DataRowView;
            if (nowWorktype == null || applyWorktype == null || nowGrade == null || applyGrade == null)
            {
                MessageBox.Show(this, "请选择工种和级别");
                return;
            }
            nowGradeCode = Convert.ToByte(nowGrade["GradeCode"]);
            applyGradeCode = Convert.ToByte(applyGrade["GradeCode"]);
            ShenFenZH = id;
            textBoxIDCard.Text = id;

            // Applied grades 1-3 sit exam 1, grade 4 exam 2 and grade 5 exam 3, as when the record
            // was read in (ReadInfomation).
            byte examNoCode = (byte)(applyGradeCode <= 3 ? 1 : applyGradeCode - 2);

            if (mode == 2)
            {
                cmd.CommandText = "update Information set XingMing=?,XingBie=?,ShenFenZH=?,ChuShengSJ=?,WenHuaCD=?,GongZuoSJ=?,GongZuoNX=?,GongZuoNowNX=?," +
                    "ZhengShuGZCode=?,ZhengShuJBCode=?,ZhengShuSJ=?,BaoKaoGZCode=?,BaoKaoJBCode=?,ExamNoCode=?,DanWeiJB=?,WorkplaceType=?,isSpecial=?,JiaoCaiJC=?,JiaoCaiZY=? " +
                    "where BianHao=?";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@XingMing", textBoxName.Text.Trim());
                cmd.Parameters.AddWithValue("@XingBie", comboBoxSex.Text);
                cmd.Parameters.AddWithValue("@ShenFenZH", id);
                cmd.Parameters.AddWithValue("@ChuShengSJ", DottedDate(textBoxBirthYear, textBoxBirthMonth, textBoxBirthDay, false));
                cmd.Parameters.AddWithValue("@WenHuaCD", comboBoxGraduate.Text);
                cmd.Parameters.AddWithValue("@GongZuoSJ", DottedDate(textBoxJoinWorkYear, textBoxJoinWorkMonth, textBoxJoinWorkDay, false));
                cmd.Parameters.AddWithValue("@GongZuoNX", textBoxWorkYear.Text.Trim());
                cmd.Parameters.AddWithValue("@GongZuoNowNX", textBoxNowWorkYear.Text.Trim());
                cmd.Parameters.AddWithValue("@ZhengShuGZCode", nowWorktype["Xgz"].ToString());
                cmd.Parameters.AddWithValue("@ZhengShuJBCode", nowGradeCode);
                cmd.Parameters.AddWithValue("@ZhengShuSJ", DottedDate(textBoxNowGradeYear, textBoxNowGradeMonth, textBoxNowGradeDay, true));
                cmd.Parameters.AddWithValue("@BaoKaoGZCode", applyWorktype["Xgz"].ToString());
                cmd.Parameters.AddWithValue("@BaoKaoJBCode", applyGradeCode);
                cmd.Parameters.AddWithValue("@ExamNoCode", examNoCode);
                cmd.Parameters.AddWithValue("@DanWeiJB", comboBoxWorkplaceGrade.Text);
                cmd.Parameters.AddWithValue("@WorkplaceType", radioButtonXingZheng.Checked ? "行政" : "事业");
                cmd.Parameters.AddWithValue("@isSpecial", checkBoxIsSpecial.Checked);
                cmd.Parameters.AddWithValue("@JiaoCaiJC", radioButtonJiChuYes.Checked);
                cmd.Parameters.AddWithValue("@JiaoCaiZY", radioButtonZhuanYeYes.Checked);
                cmd.Parameters.AddWithValue("@BianHao", BianHao);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                    return;
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
