/*
 * Maintains a four-level hierarchy of units stored in the BelongFor table, whose 10-character
 * AllCode is built from level codes of 2, 3, 3 and 2 characters. On load the sorted rows become a
 * tree under a fixed root named "00", and each node's Name holds the AllCode prefix up to its
 * level, for example "12", "12101", "12101102" or "1210110203". Add, edit, delete, print and
 * export all derive codes from that Name and from the node text, which has the form "name(code)".
 * Edit and delete apply to every BelongFor and Information row whose AllCode starts with the
 * node's Name. One shared command, reset through SetCommand, runs the statements against the
 * owner's connection, and the print fields carry the tree walk from one PrintPage call to the
 * next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;

namespace gongkao2008
{
    public partial class SetWorkplace : Form
    {
        /// <summary>
        /// Shared by every handler on this form. SetCommand replaces its text and parameters before
        /// each use. The delete and accept handlers also attach a transaction to it.
        /// </summary>
        private OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Holds the reader only while SetWorkplace_Load builds the tree. It is closed on every
        /// exit path of that method.
        /// </summary>
        private OleDbDataReader dr;
        /// <summary>
        /// Borrowed from the owning MainForm's conn in SetWorkplace_Load rather than opened here.
        /// Every later handler that uses cmd depends on that assignment.
        /// </summary>
        private OleDbConnection cn;
        public SetWorkplace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, so the values must be passed in the same order
        /// as the question marks appear in sql. The name given to each parameter is ignored.
        /// Parameters.Clear drops the values from the previous statement; without it they would be
        /// bound again ahead of the new ones.
        /// </summary>
        private void SetCommand(string sql, params object[] values)
        {
            cmd.CommandText = sql;
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value);
            }
        }

        /// <summary>
        /// The form must be shown with a MainForm as its Owner, and that owner's conn must already
        /// be open. Otherwise mf is null, or ExecuteReader throws, before any node is added.
        /// </summary>
        private void SetWorkplace_Load(object sender, EventArgs e)
        {
            string strSql = "select * from BelongFor order by AllCode";
            MainForm mf = Owner as MainForm;

            cn = mf.conn;
            cmd.CommandText = strSql;
            cmd.Connection = cn;
            dr = cmd.ExecuteReader();
            // These hold the level codes of the last row that created a node. A level-N node is
            // added only when that row's level-N code differs from the one stored here, while all
            // higher codes are equal.
            string prevNo1Code = "00";
            string prevNo2Code = "000";
            string prevNo3Code = "000";
            string prevAllCode = "00";

            // The root is always named "00". Every lookup below starts from Nodes["00"], and
            // buttonAdd_Click, buttonEdit_Click and buttonDelete_Click treat Level 0 as this root.
            TreeNode node=treeView1.Nodes.Add("河南省");
            node.Name="00";

            while (dr.Read())//AllCode, No1Code, No1, No2Code, No2, No3Code, No3, No4Code, No4
            {

                // Rows arrive ordered by AllCode, so a unit's own row, whose lower codes are all
                // zeros, sorts ahead of its descendants. For example, rows "1200000000",
                // "1210100000", "1210110200" and "1210110203" create nodes named "12", "12101",
                // "12101102" and "1210110203", one level deeper each time.
                if (dr["No1Code"].ToString() != prevNo1Code)
                {//2 digits
                    try
                    {
                        // The node text always ends with the code in parentheses. Edit and add
                        // later strip that suffix by its length, 4 characters for 2-digit codes
                        // and 5 for 3-digit codes.
                        node = treeView1.Nodes["00"].Nodes.Add(dr["No1"].ToString()+"("+dr["No1Code"].ToString()+")");
                    }
                    catch (Exception)
                    {
                        // The letter after AllCode shows which level failed: D for level 1, C for
                        // 2, B for 3 and A for 4. Loading stops, so the tree holds only the rows
                        // read so far.
                        MessageBox.Show(dr["AllCode"].ToString() + "(D)");
                        dr.Close();
                        return;
                    }
                    node.Name = dr["AllCode"].ToString().Substring(0, 2);
                    prevNo1Code = dr["No1Code"].ToString();
                    // Lower codes are taken from the same row. The row that opens a new level-1
                    // unit therefore never also opens a level-2, level-3 or level-4 node, and the
                    // next row compares against its codes.
                    prevNo2Code = dr["No2Code"].ToString();
                    prevNo3Code = dr["No3Code"].ToString();
                    prevAllCode = dr["No4Code"].ToString();
                }
                else
                {
                    if (dr["No2Code"].ToString() != prevNo2Code)
                    {//5 digits
                        try
                        {
                            // The parent is located by its Name, the first 5 characters minus the
                            // last three, that is, the first 2 characters of AllCode. If no
                            // level-1 node with that name exists, the indexer yields null, the
                            // chained Nodes access throws, and the handler reports "(C)".
                            node = treeView1.Nodes["00"].Nodes[dr["AllCode"].ToString().Substring(0, 2)].Nodes.Add(dr["No2"].ToString() + "(" + dr["No2Code"].ToString() + ")");
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(dr["AllCode"].ToString() + "(C)");
                            dr.Close();
                            return;
                        }
                        node.Name = dr["AllCode"].ToString().Substring(0, 5);
                        prevNo2Code = dr["No2Code"].ToString();
                        prevNo3Code = dr["No3Code"].ToString();
                        prevAllCode = dr["No4Code"].ToString();
                    }
                    else
                    {
                        if (dr["No3Code"].ToString() != prevNo3Code)
                        {//8 digits
                            try
                            {
                                // Finds the level-3 parent through Names "xx" and then "xxxxx".
                                // Both ancestors must already have been created by earlier rows in
                                // the ordering.
                                node = treeView1.Nodes["00"].Nodes[dr["AllCode"].ToString().Substring(0, 2)].Nodes[dr["AllCode"].ToString().Substring(0, 5)].Nodes.Add(dr["No3"].ToString() + "(" + dr["No3Code"].ToString() + ")");
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(dr["AllCode"].ToString() +"(B)");
                                dr.Close();
                                return;
                            }
                            node.Name = dr["AllCode"].ToString().Substring(0, 8);
                            prevNo3Code = dr["No3Code"].ToString();
                            prevAllCode = dr["No4Code"].ToString();
                        }
                        else
                        {

                            // A row whose four codes all equal the stored ones adds no node. Only
                            // the first of such repeated rows appears in the tree.
                            if (dr["No4Code"].ToString() != prevAllCode)
                            {
                                try
                                {
                                    // The level-4 node's Name is the full AllCode, so GetCode
                                    // later prints it unchanged.
                                    node = treeView1.Nodes["00"].Nodes[dr["AllCode"].ToString().Substring(0, 2)].Nodes[dr["AllCode"].ToString().Substring(0, 5)].Nodes[dr["AllCode"].ToString().Substring(0, 8)].Nodes.Add(dr["No4"].ToString() + "(" + dr["No4Code"].ToString() + ")");
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show(dr["AllCode"].ToString() + "(A)");
                                    dr.Close();
                                    return;
                                }
                                node.Name = dr["AllCode"].ToString();
                                prevAllCode = dr["No4Code"].ToString();
                                    
                            }
                        }
                    }
                }
            }
            dr.Close();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The handler is wired up in the designer and does nothing. Selection is read directly
        /// from treeView1.SelectedNode by the other handlers.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Units may be added under levels 1 to 3 only. The root is refused, and so is a
            // level-4 node, because AllCode has no room for a fifth code.
            if (treeView1.SelectedNode.Level == 4 || treeView1.SelectedNode.Level == 0)
            {
                MessageBox.Show(string.Format("{0}下面不能再添加单位",treeView1.SelectedNode.Text));
                return;
            }
            SetWorkplace_NameAndCode snc = new SetWorkplace_NameAndCode();
            // FullPath shows the selected node's chain of texts from the root, so the dialog
            // displays where the new unit will go.
            snc.textBoxParent.Text = treeView1.SelectedNode.FullPath;
            if (snc.ShowDialog(this) == DialogResult.OK)
            {
                string strAllCode, strNo1Code, strNo2Code, strNo3Code, strNo4Code, strNo1, strNo2, strNo3, strNo4, allCode;
                switch (treeView1.SelectedNode.Level)
                {
                    case 1:
                        // Level 1 has a 2-character Name and the new level-2 code must be 3
                        // characters. Adding "101" under "12" gives AllCode "12" + "101" + "00000"
                        // = "1210100000", which is always 10 characters.
                        if (snc.textBoxCode.Text.Trim().Length != 3)
                        {
                            MessageBox.Show("本级代码应为3位");
                            return;
                        }
                        strAllCode = treeView1.SelectedNode.Name + snc.textBoxCode.Text.Trim() + "00000";
                        strNo1Code = treeView1.SelectedNode.Name;
                        // Drops the "(12)" suffix, 4 characters, from the text to recover the
                        // stored level-1 name.
                        strNo1 = treeView1.SelectedNode.Text.Substring(0, treeView1.SelectedNode.Text.Length - 4);
                        strNo2Code = snc.textBoxCode.Text.Trim();
                        strNo2 = snc.textBoxName.Text.Trim();
                        strNo3Code = "000";
                        strNo3 = "";
                        strNo4Code = "00";
                        strNo4 = "";
                        // allCode is the new node's Name and holds only the codes up to the new
                        // level, "12101" in the example. strAllCode is the zero-padded
                        // 10-character key stored in the table.
                        allCode = strNo1Code + strNo2Code;
                        break;
                    case 2:
                        if (snc.textBoxCode.Text.Trim().Length != 3)
                        {
                            MessageBox.Show("本级代码应为3位");
                            return;
                        }
                        // A level-2 Name has 5 characters. Appending a 3-character code and "00"
                        // gives 10, for example "12101" + "102" + "00" = "1210110200".
                        strAllCode = treeView1.SelectedNode.Name + snc.textBoxCode.Text.Trim() + "00";
                        strNo1Code = treeView1.SelectedNode.Name.Substring(0, 2);
                        // Names of higher levels are read back from the ancestors' texts, minus
                        // the "(code)" suffix. Every column of the new row is filled in, because
                        // each BelongFor row repeats the names of all levels above it.
                        strNo1 = treeView1.SelectedNode.Parent.Text.Substring(0, treeView1.SelectedNode.Parent.Text.Length - 4);
                        strNo2Code = treeView1.SelectedNode.Name.Substring(2, 3);
                        strNo2 = treeView1.SelectedNode.Text.Substring(0, treeView1.SelectedNode.Text.Length - 5);
                        strNo3Code = snc.textBoxCode.Text.Trim();
                        strNo3 = snc.textBoxName.Text.Trim();
                        strNo4Code = "00";
                        strNo4 = "";
                        allCode = strNo1Code + strNo2Code+strNo3Code;
                        break;
                    case 3:
                        if (snc.textBoxCode.Text.Trim().Length != 2)
                        {
                            MessageBox.Show("本级代码应为2位");
                            return;
                        }
                        // A level-3 Name has 8 characters and the new level-4 code adds 2, so the
                        // full AllCode is also the node's Name.
                        strAllCode = treeView1.SelectedNode.Name + snc.textBoxCode.Text.Trim();
                        strNo1Code = treeView1.SelectedNode.Name.Substring(0, 2);
                        strNo1 = treeView1.SelectedNode.Parent.Parent.Text.Substring(0, treeView1.SelectedNode.Parent.Parent.Text.Length - 4);
                        strNo2Code = treeView1.SelectedNode.Name.Substring(2, 3);
                        strNo2 = treeView1.SelectedNode.Parent.Text.Substring(0, treeView1.SelectedNode.Parent.Text.Length - 5);
                        strNo3Code = treeView1.SelectedNode.Name.Substring(5, 3);
                        strNo3 = treeView1.SelectedNode.Text.Substring(0, treeView1.SelectedNode.Text.Length - 5);
                        strNo4Code = snc.textBoxCode.Text.Trim();
                        strNo4 = snc.textBoxName.Text.Trim();
                        allCode = strNo1Code + strNo2Code + strNo3Code + strNo4Code;
                        break;
                    default:
                        MessageBox.Show("选择错误");
                        return;
                        
                }
                // Nine values for the nine "?" placeholders, in column order.
                SetCommand("insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)", strAllCode, strNo1Code, strNo1, strNo2Code, strNo2, strNo3Code, strNo3, strNo4Code, strNo4);

                // If the insert fails, the dialog values are discarded and the tree is left
                // unchanged, so tree and table stay in step.
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                // The node text and Name follow the same "name(code)" and prefix rules as in
                // SetWorkplace_Load, so later edits can strip the suffix by length.
                TreeNode newNode = treeView1.SelectedNode.Nodes.Add(snc.textBoxName.Text + "(" + snc.textBoxCode.Text + ")");
                newNode.Name = allCode;

            }
        }

        /// <summary>
        /// Changing a code rewrites AllCode for the unit and for every row below it, and for their
        /// candidates in Information. All those rows share the node's Name as a prefix, and the
        /// changed level's part is replaced in place.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // The root "00" has no row of its own and no parent text to show, so it cannot be
            // edited.
            if (treeView1.SelectedNode.Level == 0)
            {
                MessageBox.Show(string.Format("‘{0}’不能修改",treeView1.SelectedNode.Text));
                return;
            }
            // Must be captured before the switch, because each case overwrites SelectedNode.Name.
            // The Information update at the end needs the old prefix to find its rows and its
            // length to cut off the old part.
            string oldName = treeView1.SelectedNode.Name;
            SetWorkplace_NameAndCode snc = new SetWorkplace_NameAndCode();
            snc.textBoxParent.Text = treeView1.SelectedNode.Parent.FullPath;
            string strCode, strName;
            switch (treeView1.SelectedNode.Level)
            {
                case 1:
                    // A level-1 Name is the code itself, so it is shown unchanged. The text minus
                    // its 4-character "(12)" suffix is the name.
                    snc.textBoxCode.Text = treeView1.SelectedNode.Name;
                    snc.textBoxName.Text = treeView1.SelectedNode.Text.Substring(0, treeView1.SelectedNode.Text.Length - 4);
                    if (snc.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    if (snc.textBoxCode.Text.Trim().Length != 2)
                    {
                        MessageBox.Show("本级代码应为2位");
                        return;
                    }
                    strCode = snc.textBoxCode.Text.Trim();
                    strName = snc.textBoxName.Text.Trim();
                    // In Jet SQL, + joins text, so AllCode is rebuilt from the new code and the
                    // row's existing lower codes. The name is also written to every row under the
                    // unit, since each row stores No1 itself. For example, changing "12" to "15"
                    // turns "1210110203" into "1510110203".
                    SetCommand("update BelongFor set AllCode=?+No2Code+No3Code+No4Code,No1Code=?,No1=? where AllCode like ?", strCode, strCode, strName, treeView1.SelectedNode.Name + "%%");
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    // For level 1 the new code is the whole new Name. Deeper levels keep the
                    // unchanged higher prefix and append the new code.
                    treeView1.SelectedNode.Name = strCode;
                    treeView1.SelectedNode.Text = strName + "(" + strCode + ")";
                    break;
                case 2:
                    // Characters 2 to 4 of the Name are the level-2 code, for example "101" in
                    // "12101".
                    snc.textBoxCode.Text = treeView1.SelectedNode.Name.Substring(2, 3);
                    snc.textBoxName.Text = treeView1.SelectedNode.Text.Substring(0, treeView1.SelectedNode.Text.Length - 5);
                    if (snc.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    if (snc.textBoxCode.Text.Trim().Length != 3)
                    {
                        MessageBox.Show("本级代码应为3位");
                        return;
                    }
                    strCode = snc.textBoxCode.Text.Trim();
                    strName = snc.textBoxName.Text.Trim();
                    // Only No2Code and No2 change. The prefix match still uses the old Name,
                    // because the node is renamed only after the statement succeeds.
                    SetCommand("update BelongFor set AllCode=No1Code+?+No3Code+No4Code,No2Code=?,No2=? where AllCode like ?", strCode, strCode, strName, treeView1.SelectedNode.Name + "%%");
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    treeView1.SelectedNode.Name = treeView1.SelectedNode.Name.Substring(0,2) + strCode;
                    treeView1.SelectedNode.Text = strName + "(" + strCode + ")";
                    break;
                case 3:
                    // Characters 5 to 7 are the level-3 code, for example "102" in "12101102".
                    snc.textBoxCode.Text = treeView1.SelectedNode.Name.Substring(5, 3);
                    snc.textBoxName.Text = treeView1.SelectedNode.Text.Substring(0, treeView1.SelectedNode.Text.Length - 5);
                    if (snc.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    if (snc.textBoxCode.Text.Trim().Length != 3)
                    {
                        MessageBox.Show("本级代码应为3位");
                        return;
                    }
                    strCode = snc.textBoxCode.Text.Trim();
                    strName = snc.textBoxName.Text.Trim();
                    SetCommand("update BelongFor set AllCode=No1Code+No2Code+?+No4Code,No3Code=?,No3=? where AllCode like ?", strCode, strCode, strName, treeView1.SelectedNode.Name + "%%");
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    treeView1.SelectedNode.Name = treeView1.SelectedNode.Name.Substring(0, 5) + strCode;
                    treeView1.SelectedNode.Text = strName + "(" + strCode + ")";
                    break;
                case 4:
                    // Characters 8 and 9 are the level-4 code, and the text suffix "(03)" has 4
                    // characters.
                    snc.textBoxCode.Text = treeView1.SelectedNode.Name.Substring(8, 2);
                    snc.textBoxName.Text = treeView1.SelectedNode.Text.Substring(0, treeView1.SelectedNode.Text.Length - 4);
                    if (snc.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    if (snc.textBoxCode.Text.Trim().Length != 2)
                    {
                        MessageBox.Show("本级代码应为2位");
                        return;
                    }
                    strCode = snc.textBoxCode.Text.Trim();
                    strName = snc.textBoxName.Text.Trim();
                    // A level-4 prefix is the full AllCode, so the LIKE pattern matches that one
                    // row.
                    SetCommand("update BelongFor set AllCode=No1Code+No2Code+No3Code+?,No4Code=?,No4=? where AllCode like ?", strCode, strCode, strName, treeView1.SelectedNode.Name + "%%");
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    treeView1.SelectedNode.Name = treeView1.SelectedNode.Name.Substring(0, 8) + strCode;
                    treeView1.SelectedNode.Text = strName + "(" + strCode + ")";
                    break;
                default:
                    MessageBox.Show("选择错误");
                    return;
                    
            }
            // Access's Mid is 1-based, so mid(AllCode, oldLength+1) keeps everything after the old
            // prefix. With old "12101", new "12105" and AllCode "1210110203", the result is
            // "12105" + "10203" = "1210510203".
            SetCommand("update Information set AllCode=?+mid(AllCode,?) where AllCode like ?", treeView1.SelectedNode.Name, oldName.Length + 1, oldName + "%%");
            cmd.ExecuteNonQuery();
            // Must run after the selected node has its new Name, because each child copies the
            // prefix from its parent.
            RenameChildren(treeView1.SelectedNode);
        }

        // The units below take the changed code into their Names too, as their AllCode rows did.
        private void RenameChildren(TreeNode n)
        {
            // Each child keeps the part of its Name below the parent's level and takes the
            // parent's new prefix. For example, parent "12105" with child "12101102" gives "12105"
            // + "102" = "12105102". The method then recurses, so grandchildren pick up the updated
            // child Name.
            foreach (TreeNode c in n.Nodes)
            {
                c.Name = n.Name + c.Name.Substring(n.Name.Length);
                RenameChildren(c);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Level == 0)
            {
                MessageBox.Show(string.Format("不能删除{0}及其下面单位的信息",treeView1.SelectedNode.Text));
                return;
            }
            string deleteMes = string.Format("真的要删除‘{0}’及其下面的所有单位设置吗？", treeView1.SelectedNode.Text);
            if (MessageBox.Show(this, deleteMes, "是否删除", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // Both deletes run in one transaction, so a failure in the second rolls back the
            // first, and the node is removed only after Commit.
            OleDbTransaction trans = null;
            trans = cn.BeginTransaction();
            cmd.Transaction = trans;
            // The prefix match deletes the unit and every row below it. For a level-2 Name
            // "12101", every AllCode from "1210100000" to "1210199999" matches.
            SetCommand("delete from BelongFor where AllCode like ?", treeView1.SelectedNode.Name + "%%");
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

            // Rows in Information that belong to the removed units are deleted under the same
            // prefix.
            SetCommand("delete from Information where AllCode like ?", treeView1.SelectedNode.Name + "%%");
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
            treeView1.SelectedNode.Remove();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Printing always starts from page 1. printDocument1_PrintPage counts Ye up and resets
            // it after the last page.
            Ye = 1;

            // OK prints the whole subtree in tree order. Cancel prints only the selected node and
            // its direct children.
            if (MessageBox.Show(this, "全部打印吗？", "打印方式", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                printFlag = true;
            }
            else
            {
                printFlag = false;
            }


            PrintPreviewControl ppc = new PrintPreviewControl();
            ppc.Document = printDocument1;
            ppc.Zoom = 0.1;
            ppc.Name = "PrintPreview";
            ppc.Location = new System.Drawing.Point(0, 40);
            ppc.StartPage = 0;

            // node and nodeLevel are read by PrintPage. nodeLevel marks where the walk must stop,
            // that is, when it leaves the selected subtree.
            node = treeView1.SelectedNode;
            nodeLevel = treeView1.SelectedNode.Level;
            // GetNodeCount(true) counts every descendant and GetNodeCount(false) only direct
            // children, and 40 rows fit on a page. For example, 85 descendants give 85/40 + 1 = 3
            // pages; the selected node adds one row on top.
            allYe = (treeView1.SelectedNode.GetNodeCount(printFlag) / 40) + 1;
            ppc.Document.PrinterSettings.MinimumPage = 1;
            ppc.Document.PrinterSettings.MaximumPage = allYe;
            ppc.Document.PrinterSettings.FromPage = 1;
            ppc.Document.PrinterSettings.ToPage = allYe;
            
            try
            {
                PrintPreview frm = new PrintPreview();
                ppc.Size = frm.PreferredSize;
                ppc.AutoZoom = true;
                frm.Controls.Add(ppc);

                // Both this form and the owner are hidden while the preview dialog is open. They
                // are shown again only if showing the preview throws.
                this.Hide();
                Owner.Hide();
                frm.ShowDialog(this);
            }
            catch
            {
                this.Show();
                Owner.Show();
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
                
            }

            
        }

        private string GetName(string s)
        {
            // Returns the text before the first "(", so "Name(101)" becomes "Name". A text without
            // "(" is returned whole.
            int i = s.IndexOf('(');
            return (i >= 0) ? s.Substring(0, i) : s;
        }

        private string GetCode(string s)
        {
            // Pads a node Name to the full 10-character AllCode form, so "12101" prints as
            // "1210100000" and the root "00" prints as "0000000000".
            return s.PadRight(10, '0');
        }

        /// <summary>
        /// Ye is the 1-based page being printed and allYe the page total shown in the footer.
        /// printFlag selects the whole-subtree walk. node is the next tree node to print and is
        /// carried from one PrintPage call to the next.
        /// </summary>
        private int Ye = 1;
        private int allYe;
        private bool printFlag;
        private TreeNode node;
        private int nodeLevel;

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {//A4 210mm*297mm

            // When printing starts at a later page, this loop advances node by 40 rows for each
            // skipped page. It uses the same walk as below, so the first printed row lines up with
            // its page.
            System.Drawing.Printing.PrintDocument pd = (System.Drawing.Printing.PrintDocument)sender;
            for (; Ye < pd.PrinterSettings.FromPage; Ye++)
            {
                for (int j = 0; j < 40; j++)
                {
                    if (printFlag == true)
                    {
                        // In tree order, a node goes to its first child, otherwise to its next
                        // sibling, otherwise up through its parents to the first one with a next
                        // sibling.
                        if (node.GetNodeCount(false) > 0)
                        {
                            node = node.FirstNode;
                        }
                        else
                        {
                            if (node.NextNode != null)
                                node = node.NextNode;
                            else
                            {
                                node = node.Parent;
                                while (node != null)
                                {
                                    if (node.NextNode != null)
                                    {
                                        node = node.NextNode;
                                        break;
                                    }
                                    else
                                    {
                                        node = node.Parent;
                                    }
                                }
                            }
                        }
                        // Reaching a node at or above the selected level means the walk has left
                        // the subtree, so node becomes null and no more rows are produced.
                        if (node != null && node.Level <= nodeLevel)
                        {
                            node = null;
                        }
                    }
                    else
                    {
                        // In children-only mode, the first step moves from the selected node to
                        // its first child and later steps move along siblings. NextNode of the
                        // last child is null, which ends the list.
                        if (node.Level == nodeLevel)
                        {
                            node = node.FirstNode;
                        }
                        else
                        {
                            node = node.NextNode;
                        }

                    }
                }
            }
            // If skipping moved past ToPage, nothing more is printed and Ye is reset for the next
            // job.
            if (Ye > pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                Ye = 1;
                return;
            }
            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.FontFamily fm = new System.Drawing.FontFamily("Arial");
            System.Drawing.Font titleFont = new System.Drawing.Font(fm, 6f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter);
            System.Drawing.Font rowFont = new System.Drawing.Font(fm, 3.3f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter);
            System.Drawing.Rectangle pageRect = e.MarginBounds;
            // MarginBounds comes in hundredths of an inch. Dividing by 10 gives the x0 and y0
            // values that are used as millimetres once PageUnit is set, so a Left of 100 gives 10.
            int x0 = pageRect.Left / 10;
            int y0 = e.MarginBounds.Top / 10;
            g.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 0.1f);
            int x1 = x0 + 6, y1 = y0;
            // The table is 170 mm wide: a 140 mm name column and a 30 mm code column. The title
            // takes a 20 mm band above the first rule.
            System.Drawing.Rectangle r1 = new System.Drawing.Rectangle(x1, y1, 170, 20);
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.LineAlignment = System.Drawing.StringAlignment.Center;
            g.DrawString("河南省机关事业单位工考报名单位名称及单位代码清单", titleFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), r1, sf);
            y1 += 20;
            g.DrawLine(p, x1, y1, x1 + 170, y1);
            int i = 1;
            int lineHeight = 6;
            r1.Height = lineHeight;
            // Moves the rectangle from the title band down to the first 6 mm row, which starts at
            // y1.
            r1.Offset(0, 20);
            // At most 40 rows per page. i counts rows from 1, so after the loop i-1 rows have been
            // drawn.
            for (; i < 41 && node != null; i++)
            {
                switch (node.Level)
                {
                    case 0:
                        r1.Offset(0, 0);
                        break;
                    // Each level indents the name by 5 mm. The matching offset below is 140 minus
                    // the indent, so every code cell starts at x1 + 140.
                    case 1:
                        r1.Offset(5, 0);
                        break;
                    case 2:
                        r1.Offset(10, 0);
                        break;
                    case 3:
                        r1.Offset(15, 0);
                        break;
                    case 4:
                        r1.Offset(20, 0);
                        break;
                }
                r1.Width = 140;
                sf.Alignment = System.Drawing.StringAlignment.Near;
                g.DrawString(GetName(node.Text), rowFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), r1, sf);
                switch (node.Level)
                {
                    case 0:
                        r1.Offset(140, 0);
                        break;
                    case 1:
                        r1.Offset(135, 0);
                        break;
                    case 2:
                        r1.Offset(130, 0);
                        break;
                    case 3:
                        r1.Offset(125, 0);
                        break;
                    case 4:
                        r1.Offset(120, 0);
                        break;
                }
                r1.Width = 30;
                sf.Alignment = System.Drawing.StringAlignment.Center;
                g.DrawString(GetCode(node.Name), rowFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), r1, sf);
                // Draws the rule under row i, at y1 + 6·i.
                g.DrawLine(p, x1, y1 + (i * lineHeight), x1 + 170, y1 + (i * lineHeight));
                // Takes back the 140 mm moved across the row and goes one row down, so the next
                // row starts at x1 again.
                r1.Offset(-140, lineHeight);

                // Moves node to the next row's node, using the same walk and stop rule as the
                // page-skipping loop above.
                if (printFlag == true)
                {
                    if (node.GetNodeCount(false) > 0)
                    {
                        node = node.FirstNode;
                    }
                    else
                    {
                        if (node.NextNode != null)
                            node = node.NextNode;
                        else
                        {
                            node = node.Parent;
                            while (node != null)
                            {
                                if (node.NextNode != null)
                                {
                                    node = node.NextNode;
                                    break;
                                }
                                else
                                {
                                    node = node.Parent;
                                }
                            }
                        }
                    }
                    if (node != null && node.Level <= nodeLevel)
                    {
                        node = null;
                    }
                }
                else
                {
                    if (node.Level == nodeLevel)
                    {
                        node = node.FirstNode;
                    }
                    else
                    {
                        node = node.NextNode;
                    }

                }
                
            }
            // After the loop i is one past the last row drawn. Decrementing it gives the number of
            // rows, which the three vertical rules span.
            i--;
            g.DrawLine(p, x1, y1, x1, y1 + (i * lineHeight));
            g.DrawLine(p, x1 + 140, y1, x1 + 140, y1 + (i * lineHeight));
            g.DrawLine(p, x1 + 170, y1, x1 + 170, y1 + (i * lineHeight));
            r1.Width = 170;
            // The rectangle sits just under the last row. Offsetting by the unused rows plus half
            // a row puts the footer at the same height on every page: with 12 rows it moves 28·6 +
            // 3 = 171 mm.
            r1.Offset(0, (40 - i) * lineHeight + lineHeight / 2);
            g.DrawString(string.Format("第{0}页，共{1}页", Ye, allYe), rowFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), r1, sf);

            Ye++;
            // Ye has already moved to the next page. Printing continues while it is within ToPage;
            // otherwise Ye is reset so a later preview or print starts at page 1.
            if (Ye <= pd.PrinterSettings.ToPage)
            {
                e.HasMorePages = true;
                return;
            }
            else
            {
                e.HasMorePages = false;
                Ye = 1;
                node = treeView1.SelectedNode.FirstNode;
            }
        }

        #region prints
        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Each print job starts the walk at the selected node, undoing where the previous job
            // left node.
            node = treeView1.SelectedNode;
        }
        #endregion

        private void bOutput_Click(object sender, EventArgs e)
        {
            SaveFileDialog fdlg = new SaveFileDialog();
            fdlg.AddExtension = true;
            fdlg.Filter = "doc files (*.doc)|*.doc";
            fdlg.FilterIndex = 1;
            if (fdlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The Word interop methods take optional arguments by reference. Missing.Value lets
            // Word use its default for each one.
            object missing = System.Reflection.Missing.Value;
            object fileName = fdlg.FileName;

            Microsoft.Office.Interop.Word._Application wordApp;
            Microsoft.Office.Interop.Word._Document wordDoc;
            try
            {
                wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
                wordDoc = wordApp.Documents.Add(ref missing, ref missing, ref missing, ref missing);
            }
            catch (Exception)
            {
                MessageBox.Show("打开word文档失败");
                return;
            }
            try
            {
                // The title goes into the document's first paragraph, and the table is inserted
                // after it.
                int paraidx = 1;
                wordDoc.Paragraphs[paraidx].Range.Text = string.Format("单位名称及工考报名单位代码清单");
                wordDoc.Paragraphs[paraidx].Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;

                // The first pass only counts rows. It uses the same whole-subtree walk as
                // printing, incrementing irow once per node, so the table gets one header row plus
                // one row per node, selected node included.
                node = treeView1.SelectedNode;
                nodeLevel = treeView1.SelectedNode.Level;
                int irow = 1;
                while (node != null)
                {
                    if (node.GetNodeCount(false) > 0)
                    {
                        node = node.FirstNode;
                    }
                    else
                    {
                        if (node.NextNode != null)
                            node = node.NextNode;
                        else
                        {
                            node = node.Parent;
                            while (node != null)
                            {
                                if (node.NextNode != null)
                                {
                                    node = node.NextNode;
                                    break;
                                }
                                else
                                {
                                    node = node.Parent;
                                }
                            }
                        }
                    }
                    if (node != null && node.Level <= nodeLevel)
                    {
                        node = null;
                    }
                    irow++;
                }

                // A collapsed range at the end of the content, just before the final paragraph
                // mark, places the table after the title.
                object start = wordDoc.Content.End - 1;
                object end = wordDoc.Content.End - 1;
                Microsoft.Office.Interop.Word.Table tbSw = wordDoc.Tables.Add(wordDoc.Range(ref start, ref end), irow, 2, ref missing, ref missing);
                tbSw.Cell(1, 1).Range.Text = "单位名称";
                tbSw.Cell(1, 2).Range.Text = "单位代码";

                // The second pass repeats the walk from the selected node, filling rows from 2 on,
                // so the row count matches the first pass.
                node = treeView1.SelectedNode;
                nodeLevel = treeView1.SelectedNode.Level;
                irow = 2;
                while (node != null)
                {
                    // Name length identifies the level: 2, 5, 8 and 10 characters get 0, 2, 4 and
                    // 6 spaces. The root "00" has length 2 and is not indented.
                    switch (node.Name.Length)
                    {
                        case 2:
                            tbSw.Cell(irow, 1).Range.Text = GetName(node.Text);
                            break;
                        case 5:
                            tbSw.Cell(irow, 1).Range.Text = "  " + GetName(node.Text);
                            break;
                        case 8:
                            tbSw.Cell(irow, 1).Range.Text = "    " + GetName(node.Text);
                            break;
                        case 10:
                            tbSw.Cell(irow, 1).Range.Text = "      " + GetName(node.Text);
                            break;
                        default:
                            break;
                    }
                    tbSw.Cell(irow, 2).Range.Text = GetCode(node.Name);
                    irow++;
                    if (node.GetNodeCount(false) > 0)
                    {
                        node = node.FirstNode;
                    }
                    else
                    {
                        if (node.NextNode != null)
                            node = node.NextNode;
                        else
                        {
                            node = node.Parent;
                            while (node != null)
                            {
                                if (node.NextNode != null)
                                {
                                    node = node.NextNode;
                                    break;
                                }
                                else
                                {
                                    node = node.Parent;
                                }
                            }
                        }
                    }
                    if (node != null && node.Level <= nodeLevel)
                    {
                        node = null;
                    }
                }
                // The file is written at the path chosen in the dialog. Word is then closed so the
                // process does not stay running.
                wordDoc.SaveAs(ref fileName, ref missing, ref missing, ref missing, ref missing, ref missing,
                           ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                           ref missing, ref missing, ref missing, ref missing);
                wordDoc.Close(ref missing, ref missing, ref missing);
                wordApp.Quit(ref missing, ref missing, ref missing);
                MessageBox.Show("操作提示：单位代码导出成功");
            }
            catch (Exception ex)
            {
                // On any failure while filling or saving, the document and Word are closed without
                // saving before the message appears.
                wordDoc.Close(ref missing, ref missing, ref missing);
                wordApp.Quit(ref missing, ref missing, ref missing);
                MessageBox.Show(ex.Message);
            }

        }

        private void bAccept_Click(object sender, EventArgs e)
        {
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "ACCESS文件格式(*.mdb)|*.mdb";
            oFile.FilterIndex = 1;
            oFile.ValidateNames = true;
            if (oFile.ShowDialog(this) == DialogResult.OK)
            {
                OleDbConnection cn2 = new OleDbConnection();
                OleDbCommand cmd2 = new OleDbCommand();
                // Opens the chosen .mdb through the Jet OLE DB provider with a database password.
                // This second connection is used only to read its BelongFor rows.
                cn2.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + oFile.FileName + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
                cmd2.Connection = cn2;
                cn2.Open();
                OleDbDataAdapter adp = new OleDbDataAdapter();
                cmd2.CommandText = "select * from BelongFor order by AllCode";
                adp.SelectCommand = cmd2;

                System.Data.DataTable dt = new System.Data.DataTable();
                
                // All incoming rows are loaded into memory first. The writes below then run on the
                // form's own connection, inside one transaction.
                adp.Fill(dt);
                OleDbTransaction trans = cn.BeginTransaction();
                cmd.Transaction = trans;
                
                // Inside this loop, dr is the DataRow from the other file, not the reader field.
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    SetCommand("insert into BelongFor(AllCode,No1Code,No1,No2Code,No2,No3Code,No3,No4Code,No4) values(?,?,?,?,?,?,?,?,?)",
                               dr["AllCode"].ToString(), dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), dr["No4Code"].ToString(), dr["No4"].ToString());

                    
                    // A failed insert is handled by updating the existing row with the same
                    // AllCode, so rows already present are overwritten with the incoming names and
                    // codes.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        SetCommand("update BelongFor set No1Code=?,No1=?,No2Code=?,No2=?,No3Code=?,No3=?,No4Code=?,No4=? where AllCode=?",
                                   dr["No1Code"].ToString(), dr["No1"].ToString(), dr["No2Code"].ToString(), dr["No2"].ToString(), dr["No3Code"].ToString(), dr["No3"].ToString(), dr["No4Code"].ToString(), dr["No4"].ToString(), dr["AllCode"].ToString());
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex2)
                        {
                            // If both the insert and the update fail, everything received so far
                            // is rolled back. The message ends with the AllCode that failed.
                            trans.Rollback();
                            MessageBox.Show(ex2.Message + dr["AllCode"].ToString());
                            return;
                        }

                    }

                }
                // Commit happens only after every row has been inserted or updated. The tree is
                // not rebuilt here, so received units appear the next time the form loads.
                trans.Commit();
                MessageBox.Show("接收完毕");
            }
        }
    }
}
