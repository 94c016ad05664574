/*
 * A maximized preview window that hosts a PrintPreviewControl added by the caller and surrounds it
 * with a button bar for printing, paging, zooming and closing. Every handler reaches that control
 * through the Preview property, so the control has to be added before the form loads. On load the
 * control fills the area below the 40-pixel button bar, and its document's print controller is
 * reset. When the form closes, it shows its owner again, and the owner's owner too when there is
 * one.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace gongkao2008
{
    //打印预览窗口：只是一个容器，调用者把一个PrintPreviewControl加进来（多名为"PrintPreview"，也有"PrintPreview2"、"PrintPreview3"）
    public partial class PrintPreview : Form
    {
        public PrintPreview()
        {
            InitializeComponent();
        }

        PrintPreviewControl Preview
        {
            get { return Controls.OfType<PrintPreviewControl>().FirstOrDefault(); }
        }

        private void PrintPreview_Load(object sender, EventArgs e)
        {
            Preview.Location = new Point(0, 40);
            // The top 40 pixels hold the buttons, which sit at y=4 and are 32 pixels tall;
            // anchoring all four sides keeps the control filling the rest as the window resizes.
            Preview.Size = new Size(ClientSize.Width, ClientSize.Height - 40);
            Preview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            //Mono的预览控件沿用同一文档上次预览留下的PrintController，页面都画到那里去，这次预览就没有页；先换回标准的
            Preview.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.Document = Preview.Document;
            // The user can then choose a page range, and the dialog stores it in the document's
            // printer settings before Print uses them.
            pd.AllowSomePages = true;
            if (pd.ShowDialog(this) == DialogResult.OK)
            {
                //预览留下的PrintController只画到预览里，打印前换回标准的
                Preview.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
                Preview.Document.Print();
            }
        }

        private void bPrevious_Click(object sender, EventArgs e)
        {
            if (Preview.StartPage > 0)
                Preview.StartPage--;
        }

        private void bNext_Click(object sender, EventArgs e)
        {
            Preview.StartPage++;
        }

        private void bZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom in and zoom out use the same factor, so one click of each returns to the start:
            // 1.0 becomes 1.25 and then 1.0 again.
            Preview.Zoom *= 1.25;
        }

        private void bZoomOut_Click(object sender, EventArgs e)
        {
            Preview.Zoom /= 1.25;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        //调用者打印前隐藏了自己和它的Owner，关闭时再显示出来
        private void PrintPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Owner == null)
                return;
            if (Owner.Owner != null)
                Owner.Owner.Show();
            Owner.Show();
        }
    }
}
