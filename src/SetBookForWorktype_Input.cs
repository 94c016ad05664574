using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class SetBookForWorktype_Input : Form
    {
        public delegate void myConfirm(int flag, string WorktypeCode, string WorktypeName, string BookCode, string BookName);
        public delegate void myCancel(int flag);

        private OleDbConnection conn;
        private OleDbCommand cmd = new OleDbCommand();
        private OleDbDataAdapter da = new OleDbDataAdapter();
        private DataTable worktypeTable = new DataTable();
        private DataTable bookTable = new DataTable();
        private myConfirm confirm;
        private myCancel cancel;
        // 1 = add, 2 = edit; passed back to the parent's callbacks.
        public int flag;

        public SetBookForWorktype_Input()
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

        private void SetBookForWorktype_Input_Load(object sender, EventArgs e)
        {
            // The parent SetBookForWorktype shows this dialog with itself as owner, and is in turn
            // owned by MainForm.
            MainForm main = this.Owner.Owner as MainForm;
            conn = main.conn;
            cmd.Connection = conn;
            // Windows closes owned forms with their owner; Mono leaves them open, so the dialog
            // goes away with the parent here.
            this.Owner.FormClosed += delegate { this.Dispose(); };
            cmd.CommandText = "select Xgz,Gzmc from GongZhong order by Xgz";
            da.SelectCommand = cmd;
            da.Fill(worktypeTable);
            cmd.CommandText = "select BookCode,BookName from BookUnify order by BookCode";
            da.Fill(bookTable);
            comboBoxWorktype.DataSource = worktypeTable;
            comboBoxWorktype.DisplayMember = "Gzmc";
            comboBoxBook.DataSource = bookTable;
            comboBoxBook.DisplayMember = "BookName";
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // The parent sets the combos by name, so the row is found from the shown text.
            int w = comboBoxWorktype.FindStringExact(comboBoxWorktype.Text);
            int b = comboBoxBook.FindStringExact(comboBoxBook.Text);
            if (w < 0 || b < 0)
            {
                MessageBox.Show(this, "请选择工种和教材");
                return;
            }
            DataRowView wr = (DataRowView)comboBoxWorktype.Items[w];
            DataRowView br = (DataRowView)comboBoxBook.Items[b];
            this.Hide();
            if (confirm != null)
                confirm(flag, wr["Xgz"].ToString().Trim(), wr["Gzmc"].ToString().Trim(), br["BookCode"].ToString().Trim(), br["BookName"].ToString().Trim());
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
            if (cancel != null)
                cancel(flag);
        }

        private void SetBookForWorktype_Input_FormClosing(object sender, FormClosingEventArgs e)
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
