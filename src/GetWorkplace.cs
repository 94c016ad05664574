/*
 * Lets the user pick a place on four levels of the BelongFor table through four combo boxes side
 * by side, over an OLE DB connection the caller supplies. Load fills level 1; choosing a row at
 * one level clears the lower levels and queries the next level's rows, filtered by the names
 * already chosen above. Every choice writes AllCode, PreCode and Workplace for the caller to read.
 * Pressing Enter in a box picks a row by the characters typed. If sAllCode is set before the form
 * loads, the four boxes are preselected by matching prefixes of that code.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace gongkao2008
{
    public partial class GetWorkplace : Form
    {
        /// <summary>
        /// Code of the deepest chosen row, or empty when the current level has no selection.
        /// </summary>
        public string AllCode;
        /// <summary>
        /// Name of the deepest chosen row, taken from the combo box text.
        /// </summary>
        public string Workplace;
        /// <summary>
        /// Code to preselect when the form loads; read only if non-empty, and then it must be at
        /// least 10 characters or Substring in Load throws ArgumentOutOfRangeException.
        /// </summary>
        public string sAllCode;
        /// <summary>
        /// Prefix of AllCode up to the chosen level: 2 characters at level 1, 5 at level 2, 8 at
        /// level 3, the whole code at level 4.
        /// </summary>
        public string PreCode;
        /// <summary>
        /// Must be set before the form is shown, because Load binds the command to it and runs the
        /// first query at once.
        /// </summary>
        public OleDbConnection conn;
        /// <summary>
        /// One command and one adapter serve all four levels; each handler clears Parameters and
        /// replaces CommandText before calling Fill.
        /// </summary>
        readonly OleDbCommand cmd = new OleDbCommand();
        readonly OleDbDataAdapter da = new OleDbDataAdapter();
        readonly BindingSource No1Bs = new BindingSource();
        readonly BindingSource No2Bs = new BindingSource();
        readonly BindingSource No3Bs = new BindingSource();
        readonly BindingSource No4Bs = new BindingSource();
        /// <summary>
        /// Each table stays bound to its BindingSource for the form's life and is refilled in
        /// place; Fill appends rows, so the handlers clear a table before refilling it.
        /// </summary>
        readonly DataTable No1Table = new DataTable();
        readonly DataTable No2Table = new DataTable();
        readonly DataTable No3Table = new DataTable();
        readonly DataTable No4Table = new DataTable();

        public GetWorkplace()
        {
            InitializeComponent();
            AllCode = "";
            sAllCode = "";
            Workplace = "";
            PreCode = "";
        }

        /// <summary>
        /// Widens the drop-down to the widest item's measured text. Convert.ToInt32 rounds the
        /// float width, so items measuring 120.4 and 180.6 leave a width of 181.
        /// </summary>
        private void SetDropDownWidth(ComboBox c)
        {
            c.DropDownWidth = 1;
            for (int i = 0; i < c.Items.Count; i++)
            {
                using (Graphics g = c.CreateGraphics())
                {
                    c.DropDownWidth = Convert.ToInt32(Math.Max(c.DropDownWidth, g.MeasureString(c.GetItemText(c.Items[i]), c.Font).Width));
                }
            }
        }

        /// <summary>
        /// Columns are selected as AllCode then name, so in every handler column 0 is the code and
        /// column 1 the name.
        /// </summary>
        private void GetWorkplace_Load(object sender, EventArgs e)
        {
            cmd.Connection = conn;
            da.SelectCommand = cmd;
            cmd.CommandText = "select AllCode,No1 from BelongFor where No1Code<>'00' and No2Code='000' order by No1";
            da.Fill(No1Table);
            No1Bs.DataSource = No1Table;
            comboBoxNo1.DataSource = No1Bs;
            comboBoxNo1.DisplayMember = "No1";
            // Starts with no level-1 row chosen, so no lower level is queried until the user picks
            // one.
            comboBoxNo1.SelectedIndex = -1;
            SetDropDownWidth(comboBoxNo1);
            No2Bs.DataSource = No2Table;
            comboBoxNo2.DataSource = No2Bs;
            comboBoxNo2.DisplayMember = "No2";
            No3Bs.DataSource = No3Table;
            comboBoxNo3.DataSource = No3Bs;
            comboBoxNo3.DisplayMember = "No3";
            No4Bs.DataSource = No4Table;
            comboBoxNo4.DataSource = No4Bs;
            comboBoxNo4.DisplayMember = "No4";
            // Each match below sets SelectedIndex, which runs that box's SelectedIndexChanged
            // handler and fills the next table before the next loop searches it. If a level finds
            // no match, the tables below stay empty and their loops do nothing.
            if (sAllCode != "")
            {
                for (int i = 0; i < this.No1Table.Rows.Count; i++)
                {
                    // Prefix lengths 2, 5, 8 and 10 follow the level code sizes; each row's
                    // AllCode must be at least that long.
                    if (No1Table.Rows[i]["AllCode"].ToString().Substring(0, 2) == sAllCode.Substring(0, 2))
                    {
                        comboBoxNo1.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < this.No2Table.Rows.Count; i++)
                {
                    if (No2Table.Rows[i]["AllCode"].ToString().Substring(0, 5) == sAllCode.Substring(0, 5))
                    {
                        comboBoxNo2.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < this.No3Table.Rows.Count; i++)
                {
                    if (No3Table.Rows[i]["AllCode"].ToString().Substring(0, 8) == sAllCode.Substring(0, 8))
                    {
                        comboBoxNo3.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < this.No4Table.Rows.Count; i++)
                {
                    if (No4Table.Rows[i]["AllCode"].ToString().Substring(0, 10) == sAllCode.Substring(0, 10))
                    {
                        comboBoxNo4.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void comboBoxNo1_KeyDown(object sender, KeyEventArgs e)
        {
            // Picks the first row whose trimmed name contains every character of the trimmed typed
            // text, in any order: typing "ab" matches "bar". Empty text matches the first row, and
            // no match clears the selection and the results.
            if (e.KeyCode == Keys.Enter)
            {
                int i = 0;
                foreach (DataRow drNo1 in No1Table.Rows)
                {
                    bool matchResult = true;
                    for (int j = 0; j < this.comboBoxNo1.Text.Trim().Length; j++)
                    {
                        char c = this.comboBoxNo1.Text.Trim()[j];
                        if (!drNo1[1].ToString().Trim().Contains(c))
                        {
                            matchResult = false;
                        }
                    }
                    if (matchResult == true)
                    {
                        // If i equals the current index, SelectedIndexChanged does not run, so
                        // text and results are written directly after this.
                        comboBoxNo1.SelectedIndex = i;
                        comboBoxNo1.Text = drNo1[1].ToString().Trim();
                        AllCode = drNo1[0].ToString().Trim();
                        PreCode = AllCode.Substring(0, 2);
                        Workplace = this.comboBoxNo1.Text;
                        return;
                    }
                    i++;
                }
                comboBoxNo1.SelectedIndex = -1;
                AllCode = "";
                PreCode = "";
                Workplace = "";
                return;
            }
        }

        /// <summary>
        /// A new level-1 choice makes every lower list stale, so all three lower tables are cleared
        /// before anything else, including when the selection is cleared.
        /// </summary>
        private void comboBoxNo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            No2Table.Clear();
            No3Table.Clear();
            No4Table.Clear();
            if (comboBoxNo1.SelectedIndex == -1)
            {
                AllCode = "";
                PreCode = "";
                Workplace = "";
                return;
            }
            DataRow dataRow = No1Table.Rows[comboBoxNo1.SelectedIndex];
            cmd.Parameters.Clear();
            // The filter excludes the level-1 row itself (No2Code '000') and rows of deeper levels
            // (No3Code not '000'), leaving only level-2 rows under the chosen name.
            cmd.CommandText = "select AllCode,No2 from BelongFor where No2Code<>'000' and No1=? and No3Code='000' order by No2";
            // OLE DB binds parameters by position, not by name, so values must be added in the
            // order of the question marks.
            cmd.Parameters.AddWithValue("@No1", dataRow[1].ToString().Trim());
            da.Fill(No2Table);
            comboBoxNo2.DisplayMember = "No2";
            comboBoxNo2.SelectedIndex = -1;
            SetDropDownWidth(comboBoxNo2);
            // Results are written last because resetting the level-2 selection above can run its
            // handler, which blanks AllCode, PreCode and Workplace.
            comboBoxNo1.Text = dataRow[1].ToString().Trim();
            AllCode = dataRow[0].ToString().Trim();
            PreCode = AllCode.Substring(0, 2);
            Workplace = this.comboBoxNo1.Text;
        }

        /// <summary>
        /// Same matching as the level-1 Enter handler, over level-2 rows, with a 5-character
        /// PreCode.
        /// </summary>
        private void comboBoxNo2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int i = 0;
                foreach (DataRow drNo2 in No2Table.Rows)
                {
                    bool matchResult = true;
                    for (int j = 0; j < this.comboBoxNo2.Text.Trim().Length; j++)
                    {
                        char c = this.comboBoxNo2.Text.Trim()[j];
                        if (!drNo2[1].ToString().Trim().Contains(c))
                        {
                            matchResult = false;
                        }
                    }
                    if (matchResult == true)
                    {
                        comboBoxNo2.SelectedIndex = i;
                        comboBoxNo2.Text = drNo2[1].ToString().Trim();
                        AllCode = drNo2[0].ToString().Trim();
                        PreCode = AllCode.Substring(0, 5);
                        Workplace = this.comboBoxNo2.Text;
                        return;
                    }
                    i++;
                }
                comboBoxNo2.SelectedIndex = -1;
                AllCode = "";
                PreCode = "";
                Workplace = "";
                return;
            }
        }

        /// <summary>
        /// Clears levels 3 and 4 before the next query, even when the selection is cleared.
        /// </summary>
        private void comboBoxNo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            No3Table.Clear();
            No4Table.Clear();
            if (comboBoxNo2.SelectedIndex == -1)
            {
                AllCode = "";
                PreCode = "";
                Workplace = "";
                return;
            }
            DataRow dataRow = No2Table.Rows[comboBoxNo2.SelectedIndex];
            cmd.Parameters.Clear();
            cmd.CommandText = "select AllCode,No3 from BelongFor where No1=? and No2=? and No3Code<>'000' and No4Code='00' order by No3";
            // The level-1 name comes from the box text, which the level-1 handler has set to the
            // chosen row's trimmed name.
            cmd.Parameters.AddWithValue("@No1", comboBoxNo1.Text.Trim());
            cmd.Parameters.AddWithValue("@No2", dataRow[1].ToString().Trim());
            da.Fill(No3Table);
            comboBoxNo3.DisplayMember = "No3";
            comboBoxNo3.SelectedIndex = -1;
            SetDropDownWidth(comboBoxNo3);
            comboBoxNo2.Text = dataRow[1].ToString().Trim();
            AllCode = dataRow[0].ToString().Trim();
            PreCode = AllCode.Substring(0, 5);
            Workplace = this.comboBoxNo2.Text;
        }

        /// <summary>
        /// Same matching as the level-1 Enter handler, over level-3 rows, with an 8-character
        /// PreCode.
        /// </summary>
        private void comboBoxNo3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int i = 0;
                foreach (DataRow drNo3 in No3Table.Rows)
                {
                    bool matchResult = true;
                    for (int j = 0; j < this.comboBoxNo3.Text.Trim().Length; j++)
                    {
                        char c = this.comboBoxNo3.Text.Trim()[j];
                        if (!drNo3[1].ToString().Trim().Contains(c))
                        {
                            matchResult = false;
                        }
                    }
                    if (matchResult == true)
                    {
                        comboBoxNo3.SelectedIndex = i;
                        comboBoxNo3.Text = drNo3[1].ToString().Trim();
                        AllCode = drNo3[0].ToString().Trim();
                        PreCode = AllCode.Substring(0, 8);
                        Workplace = this.comboBoxNo3.Text;
                        return;
                    }
                    i++;
                }
                comboBoxNo3.SelectedIndex = -1;
                AllCode = "";
                PreCode = "";
                Workplace = "";
                return;
            }
        }

        private void comboBoxNo3_SelectedIndexChanged(object sender, EventArgs e)
        {
            No4Table.Clear();
            if (comboBoxNo3.SelectedIndex == -1)
            {
                AllCode = "";
                PreCode = "";
                Workplace = "";
                return;
            }
            DataRow dataRow = No3Table.Rows[comboBoxNo3.SelectedIndex];
            cmd.Parameters.Clear();
            // Level-4 rows are those under the three chosen names whose No4Code is not '00'.
            cmd.CommandText = "select AllCode,No4 from BelongFor where No1=? and No2=? and No3=? and No4Code<>'00' order by No4";
            cmd.Parameters.AddWithValue("@No1", comboBoxNo1.Text.Trim());
            cmd.Parameters.AddWithValue("@No2", comboBoxNo2.Text.Trim());
            cmd.Parameters.AddWithValue("@No3", dataRow[1].ToString().Trim());
            da.Fill(No4Table);
            comboBoxNo4.DisplayMember = "No4";
            comboBoxNo4.SelectedIndex = -1;
            SetDropDownWidth(comboBoxNo4);
            comboBoxNo3.Text = dataRow[1].ToString().Trim();
            AllCode = dataRow[0].ToString().Trim();
            PreCode = AllCode.Substring(0, 8);
            Workplace = this.comboBoxNo3.Text;
        }

        /// <summary>
        /// Same matching as the level-1 Enter handler, over level-4 rows; PreCode is the whole
        /// code.
        /// </summary>
        private void comboBoxNo4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int i = 0;
                foreach (DataRow drNo4 in No4Table.Rows)
                {
                    bool matchResult = true;
                    for (int j = 0; j < this.comboBoxNo4.Text.Trim().Length; j++)
                    {
                        char c = this.comboBoxNo4.Text.Trim()[j];
                        if (!drNo4[1].ToString().Trim().Contains(c))
                        {
                            matchResult = false;
                        }
                    }
                    if (matchResult == true)
                    {
                        comboBoxNo4.SelectedIndex = i;
                        comboBoxNo4.Text = drNo4[1].ToString().Trim();
                        AllCode = drNo4[0].ToString().Trim();
                        PreCode = AllCode;
                        Workplace = this.comboBoxNo4.Text;
                        return;
                    }
                    i++;
                }
                comboBoxNo4.SelectedIndex = -1;
                AllCode = "";
                PreCode = "";
                Workplace = "";
                return;
            }
        }

        /// <summary>
        /// Level 4 has no children, so this only writes the results for the chosen row.
        /// </summary>
        private void comboBoxNo4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxNo4.SelectedIndex == -1)
            {
                AllCode = "";
                PreCode = "";
                Workplace = "";
                return;
            }
            DataRow dataRow = this.No4Table.Rows[comboBoxNo4.SelectedIndex];
            comboBoxNo4.Text = dataRow[1].ToString().Trim();
            AllCode = dataRow[0].ToString().Trim();
            PreCode = AllCode;
            Workplace = this.comboBoxNo4.Text;
        }
    }
}
