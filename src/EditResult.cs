using System;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class EditResult : Form
    {
        public EditResult()
        {
            InitializeComponent();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // The caller tests for Yes and then takes textBox2 as the new value.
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
