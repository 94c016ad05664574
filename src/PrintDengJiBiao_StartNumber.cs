using System;
using System.Windows.Forms;

namespace gongkao2008
{
    public partial class PrintDengJiBiao_StartNumber : Form
    {
        public int number;
        public int grade;

        public PrintDengJiBiao_StartNumber()
        {
            InitializeComponent();
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                number = Convert.ToInt32(this.tStartNumber.Text);
                // Items run 五级 to 一级, so 五级 gives 1 and 一级 gives 5; with nothing selected this
                // would give 0, so that case is rejected here.
                if (cApplyGrade.SelectedIndex < 0)
                    throw new ArgumentException();
                grade = cApplyGrade.SelectedIndex + 1;
            }
            catch (Exception)
            {
                MessageBox.Show("输入正确的数字格式并选择申报级别");
                return;
            }
            DialogResult = DialogResult.Yes;
            Close();
        }

    }
}
