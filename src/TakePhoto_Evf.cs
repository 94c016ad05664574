using System;
using System.Drawing;
using System.Windows.Forms;

namespace gongkao2008
{
    /// <summary>
    /// The camera's live view for TakePhoto: each frame shown 640 wide with the crop box, which
    /// the user drags; TakePhoto reads left/top at capture. Closing only hides the window, so
    /// TakePhoto can show it again after a reconnect.
    /// </summary>
    public partial class TakePhoto_Evf : Form
    {
        // The crop box in preview pixels, set by TakePhoto on the first frame.
        public int left, top, height, width;
        // The preview's height in pixels; its width is always 640.
        public int windowHeight;
        // Frame pixels per preview pixel.
        public float previewZoom;
        int m_left, m_top;
        bool dragging;

        public TakePhoto_Evf()
        {
            InitializeComponent();
        }

        public void View(object sender, RDC.CameraSDK.StreamEventArgs e)
        {
            Bitmap bmp = new Bitmap(640, windowHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(e.frame, 0, 0, 640, windowHeight);
                using (Pen pen = new Pen(Color.Yellow, 1))
                {
                    g.DrawRectangle(pen, left, top, width, height);
                }
            }
            Image old = pictureBox1.Image;
            pictureBox1.Image = bmp;
            if (old != null)
            {
                old.Dispose();
            }
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = e.Button == MouseButtons.Left && e.X > left && e.X < left + width && e.Y > top && e.Y < top + height;
            m_left = e.X;
            m_top = e.Y;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            pictureBox1.Cursor = e.X > left && e.X < left + width && e.Y > top && e.Y < top + height ? Cursors.Hand : Cursors.Default;
            if (dragging && e.Button == MouseButtons.Left)
            {
                // The box moves with the pointer but stays inside the preview.
                left = Math.Max(0, Math.Min(640 - width, left + e.X - m_left));
                top = Math.Max(0, Math.Min(windowHeight - height, top + e.Y - m_top));
                m_left = e.X;
                m_top = e.Y;
            }
        }

        private void TakePhoto_Evf_Load(object sender, EventArgs e)
        {
            // Closing only hides this window, so it goes when its owner (TakePhoto) has closed.
            if (Owner != null)
            {
                Owner.FormClosed += delegate { Dispose(); };
            }
        }

        private void TakePhoto_Evf_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
