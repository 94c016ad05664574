using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class SetPaperForWorktype_Input : Form
    {
        public delegate void myConfirm(int flag, string WorktypeCode, string WorktypeName, string PaperCode, string PaperName, int ExamNoCode, string ExamNoName);
        public delegate void myCancel(int flag);

        private OleDbConnection conn;
        private OleDbCommand cmd = new OleDbCommand();
        private OleDbDataAdapter da = new OleDbDataAdapter();
        private DataTable worktypeTable = new DataTable();
        private DataTable examNoTable = new DataTable();
        private DataTable paperTable = new DataTable();
        private DataView paperView;
        private myConfirm confirm;
        private myCancel cancel;
        // 1 = add, 2 = edit; passed back to the parent's callbacks.
        public int flag;

        public SetPaperForWorktype_Input()
        {
            InitializeComponent();
        }

        public void AddMyConfirm(myConfirm f)
        {
            confirm += f;
        }

        public void AddMyCancel(myCancel f)
        {
            cancel += f;
        }

        private void SetPaperForWorktype_Input_Load(object sender, EventArgs e)
        {
            // The parent SetPaperForWorktype shows this dialog with itself as owner, and is in
            // turn owned by MainForm.
            MainForm main = this.Owner.Owner as MainForm;
            conn = main.conn;
            cmd.Connection = conn;
            // Windows closes owned forms with their owner; Mono leaves them open, so the dialog
            // goes away with the parent here.
            this.Owner.FormClosed += delegate { this.Dispose(); };
            cmd.CommandText = "select Xgz,Gzmc from GongZhong order by Xgz";
            da.SelectCommand = cmd;
            da.Fill(worktypeTable);
            cmd.CommandText = "select ExamNoCode,ExamNoName from ExamNo order by ExamNoCode";
            da.Fill(examNoTable);
            cmd.CommandText = "select PaperCode,PaperName,ExamNoCode from PaperUnify order by PaperCode";
            da.Fill(paperTable);
            paperView = new DataView(paperTable);
            comboBoxWorktypeName.DataSource = worktypeTable;
            comboBoxWorktypeName.DisplayMember = "Gzmc";
            comboBoxPaperName.DataSource = paperView;
            comboBoxPaperName.DisplayMember = "PaperName";
            comboBoxExamNoName.DataSource = examNoTable;
            comboBoxExamNoName.DisplayMember = "ExamNoName";
            FilterPapers();
        }

        private void comboBoxExamNoName_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterPapers();
        }

        /// <summary>
        /// Offers only the papers of the chosen exam kind. In edit mode the parent sets the exam
        /// kind before the paper name, so the paper is looked up in the filtered list.
        /// </summary>
        private void FilterPapers()
        {
            if (paperView == null)
                return;
            DataRowView ev = comboBoxExamNoName.SelectedItem as DataRowView;
            if (ev == null)
                paperView.RowFilter = "";
            else
                paperView.RowFilter = string.Format("ExamNoCode={0}", Convert.ToInt32(ev["ExamNoCode"]));
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // The parent sets the combos by name, so the rows are found from the shown texts.
            int w = comboBoxWorktypeName.FindStringExact(comboBoxWorktypeName.Text);
            int x = comboBoxExamNoName.FindStringExact(comboBoxExamNoName.Text);
            int p = comboBoxPaperName.FindStringExact(comboBoxPaperName.Text);
            if (w < 0 || x < 0 || p < 0)
            {
                MessageBox.Show(this, "请选择工种、级别和试卷");
                return;
            }
            DataRowView wr = (DataRowView)comboBoxWorktypeName.Items[w];
            DataRowView xr = (DataRowView)comboBoxExamNoName.Items[x];
            DataRowView pr = (DataRowView)comboBoxPaperName.Items[p];
            this.Hide();
            if (confirm != null)
                confirm(flag, wr["Xgz"].ToString().Trim(), wr["Gzmc"].ToString().Trim(), pr["PaperCode"].ToString().Trim(), pr["PaperName"].ToString().Trim(), Convert.ToInt32(xr["ExamNoCode"]), xr["ExamNoName"].ToString().Trim());
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
            if (cancel != null)
                cancel(flag);
        }

        private void SetPaperForWorktype_Input_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The parent keeps one instance and re-enables its buttons only through the
            // callbacks, so the close box acts as Cancel and the form is hidden, not disposed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                buttonCancel_Click(sender, e);
            }
        }
    }
}
