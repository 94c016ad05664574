/*
 * Dialog that takes a paper's code, name, level and whether it is a province-wide paper; the
 * caller reads the public controls after the dialog returns OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class SetPaper_Input : Form
    {
        private OleDbConnection conn;
        private OleDbCommand cmd = new OleDbCommand();
        private OleDbDataAdapter da = new OleDbDataAdapter();
        private DataTable dt = new DataTable();
        private BindingSource bs = new BindingSource();
        public string ExamNoName;
        public SetPaper_Input()
        {
            InitializeComponent();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // Incomplete input leaves the dialog open without any message.
            if (textBoxPaperCode.Text == "" || textBoxPaperName.Text == "" || comboBoxExamNoName.Text == "" || comboBoxIsUnify.Text == "")
            {
                return;
            }
            // Single quotes in the code or name are refused the same way.
            if (textBoxPaperCode.Text.Contains('\'') || textBoxPaperName.Text.Contains('\''))
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SetPaper_Input_Load(object sender, EventArgs e)
        {
            this.ImeMode = ImeMode.OnHalf;
            // Needs its owner's owner to be the MainForm, whose connection fills the level list
            // from ExamNo.
            MainForm main = this.Owner.Owner as MainForm;
            conn = main.conn;

            cmd.Connection = conn;
            cmd.CommandText = "select ExamNoCode,ExamNoName from ExamNo order by ExamNoCode";
            da.SelectCommand = cmd;
            da.Fill(dt);
            bs.DataSource = dt;
            comboBoxExamNoName.DataSource = bs;
            comboBoxExamNoName.DisplayMember = "ExamNoName";
            // Set after binding so that a level passed in through ExamNoName is preselected.
            comboBoxExamNoName.Text = ExamNoName;
        }


    }
}
