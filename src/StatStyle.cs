/*
 * A dialog that won't close until one of its two public radio buttons is checked, so the caller
 * can read the chosen statistics source.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
namespace gongkao2008
{
    public partial class StatStyle : Form
    {
        public StatStyle()
        {
            InitializeComponent();
        }

        private void StatStyle_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The cancel applies to every close path, including the title-bar button.
            if (rFromInformation.Checked == false && rFromLowNumber.Checked == false)
            {
                e.Cancel = true;
            }
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
