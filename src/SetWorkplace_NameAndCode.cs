using System;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class SetWorkplace_NameAndCode : Form
    {
        public SetWorkplace_NameAndCode()
        {
            InitializeComponent();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // The caller checks the code length for the level. The texts are trimmed here because
            // the caller builds the tree node text "name(code)" from the untrimmed boxes and later
            // cuts the code off by its length.
            textBoxCode.Text = textBoxCode.Text.Trim();
            textBoxName.Text = textBoxName.Text.Trim();
            if (textBoxCode.Text == "" || textBoxName.Text == "")
                return;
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
