using System;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class ReadInformation_InputName : Form
    {
        public ReadInformation_InputName()
        {
            InitializeComponent();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ReadInformation_InputName_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The caller stores TName as the candidate's name without checking the result, so
            // the dialog (which has no close box) stays open until a name is entered.
            if (e.CloseReason == CloseReason.UserClosing && TName.Text.Trim() == "")
                e.Cancel = true;
        }
    }
}
