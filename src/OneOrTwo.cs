using System;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class OneOrTwo : Form
    {
        // true keeps the first reading; false lets the second reading overwrite it.
        public bool flag;

        public OneOrTwo()
        {
            InitializeComponent();
        }

        private void buttonFirst_Click(object sender, EventArgs e)
        {
            flag = true;
            this.Close();
        }

        private void buttonSecond_Click(object sender, EventArgs e)
        {
            flag = false;
            this.Close();
        }
    }
}
