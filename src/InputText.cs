using System;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class InputText : Form
    {
        public InputText()
        {
            InitializeComponent();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // The text is a reason the caller records, so an empty entry keeps the dialog open.
            if (textBox1.Text.Trim() == "")
                return;
            // The callers test for Yes, not OK.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
