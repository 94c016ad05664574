/*
 * Lets the user pick a four-level place from an OLE DB database through four cascading combo
 * boxes, each bound to its own DataTable through a BindingSource. Load fills level 1; choosing a
 * row at any level clears the tables below it and fills the next level, using the names already
 * chosen as query parameters. Pressing Enter in a box picks the first row whose name contains
 * every typed character. The public fields Workplace and PreCode hold the deepest chosen name and
 * a code built by cutting PreCode to 2, 5 or 8 characters and appending the chosen row's code. One
 * shared command and adapter serve every query, so each step resets CommandText and parameters
 * before Fill.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class GetInfoWorkplace : Form
    {
        /// <summary>
        /// Both outputs start as empty strings, so a caller reading them before any choice gets ""
        /// rather than null.
        /// </summary>
        public GetInfoWorkplace()
        {
            InitializeComponent();

            Workplace = "";
            PreCode = "";
        }

        /*二次开发代码*/
        public string Workplace;
        public string PreCode;
        /// <summary>
        /// Must be assigned before the form loads; Load skips its query when this is null and
        /// leaves level 1 empty.
        /// </summary>
        public OleDbConnection conn;
        /// <summary>
        /// The single command and adapter are reused by every level, so each handler overwrites
        /// CommandText and clears parameters before calling Fill.
        /// </summary>
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        /// <summary>
        /// Each BindingSource wraps the table of the same level, so clearing or filling that table
        /// updates its combo box without rebinding.
        /// </summary>
        BindingSource No1Bs = new BindingSource();
        BindingSource No2Bs = new BindingSource();
        BindingSource No3Bs = new BindingSource();
        BindingSource No4Bs = new BindingSource();
        DataTable No1Table = new DataTable();
        DataTable No2Table = new DataTable();
        DataTable No3Table = new DataTable();
        DataTable No4Table = new DataTable();
        /// <summary>
        /// Sets the drop-down list width to the widest item text measured in the box's font, so
        /// long names show in full; starting at 1 lets the width shrink, and an empty list leaves
        /// it at 1.
        /// </summary>
        private void SetDropDownWidth(ComboBox c)
        {
            c.DropDownWidth = 1;
            for (int i = 0; i < c.Items.Count; i++)
            {
                using (Graphics g = c.CreateGraphics())
                {
                    c.DropDownWidth = Convert.ToInt32(Math.Max(c.DropDownWidth,
                        g.MeasureString(c.GetItemText(c.Items[i]), c.Font).Width));
                }
            }
        }
        /// <summary>
        /// Reloads level 1 after the connection is set or the data change; Fill adds rows, so the
        /// table is cleared first to avoid duplicates, and parameters left by deeper queries are
        /// removed because this query has none.
        /// </summary>
        public void GetNo1()
        {
            cmd.Connection = this.conn;
            da.SelectCommand = cmd;
            cmd.CommandText = "select distinct b.No1Code,No1 from BelongFor b,Information i where b.AllCode=i.AllCode order by No1";
            cmd.Parameters.Clear();
            No1Table.Clear();
            da.Fill(No1Table);
            this.comboBoxNo1.DisplayMember = "No1";
            // If the index changes, this runs comboBoxNo1_SelectedIndexChanged, which clears all
            // lower levels and blanks both outputs.
            this.comboBoxNo1.SelectedIndex = -1;
            this.SetDropDownWidth(this.comboBoxNo1);
        }

        private void GetInfoWorkplace_Load(object sender, EventArgs e)
        {
            cmd.Connection = this.conn;
            da.SelectCommand = cmd;
            cmd.CommandText = "select distinct b.No1Code,No1 from BelongFor b,Information i where b.AllCode=i.AllCode order by No1";
            // Without a connection the empty table is still bound, so the form opens with empty
            // boxes instead of failing.
            if (conn != null)
            {
                da.Fill(No1Table);
            }
            No1Bs.DataSource = No1Table;
            comboBoxNo1.DataSource = No1Bs;
            comboBoxNo1.DisplayMember = "No1";
            // Opens with no level-1 row chosen, so nothing below is loaded yet.
            comboBoxNo1.SelectedIndex = -1;
            this.SetDropDownWidth(comboBoxNo1);
            
            // Lower levels are bound to empty tables here; their rows only arrive when the level
            // above is chosen.
            No2Bs.DataSource = No2Table;
            comboBoxNo2.DataSource = No2Bs;
            comboBoxNo2.DisplayMember = "No2";
            
            No3Bs.DataSource = No3Table;
            comboBoxNo3.DataSource = No3Bs;
            comboBoxNo3.DisplayMember = "No3";

            No4Bs.DataSource = No4Table;
            comboBoxNo4.DataSource = No4Bs;
            comboBoxNo4.DisplayMember = "No4";
        }
        /// <summary>
        /// On Enter, walks the rows in query order and selects the first whose trimmed name
        /// contains each character of the trimmed typed text, in any order; typed "AB" matches
        /// "BCA", and empty text matches the first row. dx equals the combo index because the box
        /// is bound to this table. Setting SelectedIndex also loads the next level through the
        /// change handler.
        /// </summary>
        private void comboBoxNo1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int dx = 0;
                bool matches;
                foreach (DataRow dr in No1Table.Rows)
                {
                    matches = true;
                    foreach (char c in comboBoxNo1.Text.Trim())
                    {
                        // Column 1 is the name and column 0 the code, following the select column
                        // order.
                        if (!dr[1].ToString().Trim().Contains(c))
                        {
                            matches = false;
                        }
                    }
                    if (matches)
                    {
                        comboBoxNo1.SelectedIndex = dx;
                        comboBoxNo1.Text = dr[1].ToString().Trim();
                        PreCode = dr[0].ToString().Trim();
                        Workplace = comboBoxNo1.Text;
                        return;
                    }
                    dx++;
                }
                // No row matched, so the choice and both outputs are cleared.
                comboBoxNo1.SelectedIndex = -1;
                PreCode = "";
                Workplace = "";
            }
        }/*输入值时，查询改变地址*/
        /// <summary>
        /// Lower tables are cleared before anything else so stale choices disappear even when the
        /// selection is removed.
        /// </summary>
        private void comboBoxNo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            No2Table.Clear();
            No3Table.Clear();
            No4Table.Clear();
            if (comboBoxNo1.SelectedIndex == -1)
            {
                PreCode = "";
                Workplace = "";
                return;
            }
            DataRow dr = No1Table.Rows[comboBoxNo1.SelectedIndex];
            // OLE DB binds the ? placeholders by position, not by the parameter names, so
            // parameters must be added in the order of the question marks.
            cmd.CommandText = "select distinct b.No2Code,No2 from BelongFor b,Information i where b.AllCode=i.AllCode and No1=? order by No2";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@No1", dr[1].ToString().Trim());
            PreCode = dr[0].ToString().Trim();
            da.Fill(No2Table);
            this.comboBoxNo2.DisplayMember = "No2";
            this.comboBoxNo2.SelectedIndex = -1;
            SetDropDownWidth(comboBoxNo2);
            // Shows the trimmed name, which the level-2 and level-3 queries later read back from
            // Text.
            comboBoxNo1.Text = dr[1].ToString().Trim();
            PreCode = dr[0].ToString().Trim();
            Workplace = comboBoxNo1.Text;
        }

        /// <summary>
        /// Same matching as level 1; on a match PreCode keeps the level-1 part before this level's
        /// code is appended.
        /// </summary>
        private void comboBoxNo2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int dx = 0;
                bool matches;
                foreach (DataRow dr in No2Table.Rows)
                {
                    matches = true;
                    foreach (char c in comboBoxNo2.Text.Trim())
                    {
                        if (!dr[1].ToString().Trim().Contains(c))
                        {
                            matches = false;
                        }
                    }
                    if (matches)
                    {
                        comboBoxNo2.SelectedIndex = dx;
                        comboBoxNo2.Text = dr[1].ToString().Trim();
                        // Keeps the first two characters of PreCode, the level-1 code, and appends
                        // this level's code. This assumes a level-1 code is exactly two
                        // characters; if PreCode is shorter, Substring throws (a failed match
                        // keeps the upper-level codes).
                        PreCode = PreCode.Substring(0, 2) + dr[0].ToString().Trim();
                        Workplace = comboBoxNo2.Text;
                        return;
                    }
                    dx++;
                }
                comboBoxNo2.SelectedIndex = -1;
                // On no match, PreCode is cut back to the level-1 part; Math.Min keeps this
                // working when PreCode is shorter than two characters, so "" stays "".
                PreCode = PreCode.Substring(0, Math.Min(2, PreCode.Length));
                Workplace = "";
            }
        }
        /// <summary>
        /// Unlike level 1, clearing this selection only empties the lower tables and leaves PreCode
        /// and Workplace as they were.
        /// </summary>
        private void comboBoxNo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            No3Table.Clear();
            No4Table.Clear();
            if (comboBoxNo2.SelectedIndex == -1)
            {
                return;
            }
            DataRow dr = No2Table.Rows[comboBoxNo2.SelectedIndex];
            cmd.CommandText = "select distinct b.No3Code,No3 from BelongFor b,Information i where b.AllCode=i.AllCode and No1=? and No2=? order by No3";
            cmd.Parameters.Clear();
            // Uses the level-1 box text, which its change handler set to the trimmed name.
            cmd.Parameters.AddWithValue("@No1", comboBoxNo1.Text.Trim());
            cmd.Parameters.AddWithValue("@No2", dr[1].ToString().Trim());
            // Example: with PreCode "11" and a row code "001", PreCode becomes "11001".
            PreCode = PreCode.Substring(0,2) + dr[0].ToString().Trim();
            da.Fill(No3Table);
            this.comboBoxNo3.DisplayMember = "No3";
            this.comboBoxNo3.SelectedIndex = -1;
            SetDropDownWidth(comboBoxNo3);
            comboBoxNo2.Text = dr[1].ToString().Trim();
            PreCode = PreCode.Substring(0,2) + dr[0].ToString().Trim();
            Workplace = comboBoxNo2.Text;
        }

        /// <summary>
        /// Keeps the first five characters of PreCode, the level-1 and level-2 parts, and appends
        /// this level's code; PreCode must hold at least five characters for a match.
        /// </summary>
        private void comboBoxNo3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int dx = 0;
                bool matches;
                foreach (DataRow dr in No3Table.Rows)
                {
                    matches = true;
                    foreach (char c in comboBoxNo3.Text.Trim())
                    {
                        if (!dr[1].ToString().Trim().Contains(c))
                        {
                            matches = false;
                        }
                    }
                    if (matches)
                    {
                        comboBoxNo3.SelectedIndex = dx;
                        comboBoxNo3.Text = dr[1].ToString().Trim();
                        PreCode = PreCode.Substring(0, 5) + dr[0].ToString().Trim();
                        Workplace = comboBoxNo3.Text;
                        return;
                    }
                    dx++;
                }
                comboBoxNo3.SelectedIndex = -1;
                // On no match, PreCode is cut back to at most five characters and Workplace is
                // blanked.
                PreCode = PreCode.Substring(0, Math.Min(5, PreCode.Length));
                Workplace = "";
            }
        }
        /// <summary>
        /// Loads level 4 filtered by all three chosen names and appends the level-3 code to the
        /// first five characters of PreCode.
        /// </summary>
        private void comboBoxNo3_SelectedIndexChanged(object sender, EventArgs e)
        {
            No4Table.Clear();
            if (comboBoxNo3.SelectedIndex == -1)
            {
                return;
            }
            DataRow dr = No3Table.Rows[comboBoxNo3.SelectedIndex];
            cmd.CommandText = "select distinct b.No4Code,No4 from BelongFor b,Information i where b.AllCode=i.AllCode and No1=? and No2=? and No3=? order by No4";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@No1", comboBoxNo1.Text.Trim());
            cmd.Parameters.AddWithValue("@No2", comboBoxNo2.Text.Trim());
            cmd.Parameters.AddWithValue("@No3", dr[1].ToString().Trim());
            PreCode = PreCode.Substring(0, 5) + dr[0].ToString().Trim();
            da.Fill(No4Table);
            this.comboBoxNo4.DisplayMember = "No4";
            this.comboBoxNo4.SelectedIndex = -1;
            SetDropDownWidth(comboBoxNo4);
            comboBoxNo3.Text = dr[1].ToString().Trim();
            PreCode = PreCode.Substring(0, 5) + dr[0].ToString().Trim();
            Workplace = comboBoxNo3.Text;
        }

        /// <summary>
        /// Keeps the first eight characters of PreCode before appending the level-4 code; on no
        /// match, PreCode is cut back to at most eight characters.
        /// </summary>
        private void comboBoxNo4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int dx = 0;
                bool matches;
                foreach (DataRow dr in No4Table.Rows)
                {
                    matches = true;
                    foreach (char c in comboBoxNo4.Text.Trim())
                    {
                        if (!dr[1].ToString().Trim().Contains(c))
                        {
                            matches = false;
                        }
                    }
                    if (matches)
                    {
                        comboBoxNo4.SelectedIndex = dx;
                        comboBoxNo4.Text = dr[1].ToString().Trim();
                        PreCode = PreCode.Substring(0, 8) + dr[0].ToString().Trim();
                        Workplace = comboBoxNo4.Text;
                        return;
                    }
                    dx++;
                }
                comboBoxNo4.SelectedIndex = -1;
                PreCode = PreCode.Substring(0, Math.Min(8, PreCode.Length));
                Workplace = "";
            }
        }
        /// <summary>
        /// The last level loads nothing; it sets Workplace to the level-4 name and extends PreCode,
        /// so "11001002" with row code "004" becomes "11001002004".
        /// </summary>
        private void comboBoxNo4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxNo4.SelectedIndex == -1)
            {
                return;
            }
            DataRow dr = No4Table.Rows[comboBoxNo4.SelectedIndex];
            comboBoxNo4.Text = dr[1].ToString().Trim();
            PreCode = PreCode.Substring(0, 8) + dr[0].ToString().Trim();
            Workplace = comboBoxNo4.Text;
        }
    }
}
