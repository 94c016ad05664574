/*
 * Lets the user pick an industry type, list the Information rows whose work type (joined through
 * GongZhong on BaoKaoGZCode=Xgz) belongs to it, and delete those rows in one transaction. The load
 * handler fills the combo box from the owner MainForm's connection. Confirm stores the chosen type
 * in HangYe and fills the grid. Delete reuses HangYe, so it acts on the type last confirmed rather
 * than what the combo shows now. A blank type matches rows whose Type is empty or null. cmd is
 * shared by all three handlers, and confirm and delete clear its parameters before rebinding.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class DeleteHangYe : Form
    {
        public DeleteHangYe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Type captured at the last confirm. Delete's empty-grid guard means it is only read after
        /// a confirm has filled the grid.
        /// </summary>
        private string HangYe;
        private MainForm mf;
        private OleDbCommand cmd = new OleDbCommand();
        private void DeleteHangYe_Load(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm owner, because its conn is used for every
            // query here.
            mf = Owner as MainForm;
            cmd.Connection = mf.conn;
            // The join lists only types that currently have people, so picking one and confirming
            // returns at least one row.
            cmd.CommandText = "select distinct Type from Information,GongZhong where BaoKaoGZCode=Xgz order by Type";
            DataTable dt = new DataTable();
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = cmd;
            adapter.Fill(dt);
            cHangYe.DataSource = dt;
            cHangYe.DisplayMember = "Type";
        }

        /// <summary>
        /// One table reused across confirms. It is cleared before each fill so earlier rows don't
        /// remain, and delete clears it so the bound grid empties.
        /// </summary>
        DataTable infoTable = new DataTable();

        private void bConfirm_Click(object sender, EventArgs e)
        {
            HangYe = cHangYe.Text;
            string from = " from Information,GongZhong where BaoKaoGZCode=Xgz";
            cmd.Parameters.Clear();

            // '' or null is matched explicitly, because "Type=?" bound to an empty string would
            // miss null types.
            if (cHangYe.Text == "")
            {
                from += string.Format(" and (Type='' or Type is null)");
            }
            else
            {
                from += " and Type=?";
                cmd.Parameters.AddWithValue("@Type", cHangYe.Text);
            }

            cmd.CommandText = "select *" + from + " order by BianHao";
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = cmd;
            infoTable.Clear();
            adapter.Fill(infoTable);
            dataGridView1.DataSource = infoTable;
            tRenShu.Text = infoTable.Rows.Count.ToString();
        }

        private void bDelete_Click(object sender, EventArgs e)
        {

            // An empty grid means no confirm has run or nothing matched, so there is nothing to
            // delete.
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            cmd.Parameters.Clear();
            if (HangYe == "")
            {
                cmd.CommandText = "delete from Information where BaoKaoGZCode in (select distinct Xgz from GongZhong where Type='' or Type is null)";
            }
            else
            {
                cmd.CommandText = "delete from Information where BaoKaoGZCode in (select distinct Xgz from GongZhong where Type=?)";
                cmd.Parameters.AddWithValue("@Type", HangYe);
            }
            // On failure the delete is rolled back, the error is shown and the grid keeps its
            // rows. The grid is cleared only after commit.
            OleDbTransaction trans = mf.conn.BeginTransaction();
            cmd.Transaction = trans;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                MessageBox.Show(ex.Message);
                return;
            }
            trans.Commit();
            infoTable.Clear();
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
