// Stand-in for the camera SDK behind namespace RDC.CameraSDK (used by TakePhoto).
// One device, "FileCamera", whose live view shows the image file "camera.jpg" in the program's
// folder (read again at each start of live view; a plain grey 1056x704 frame when the file is
// absent). A capture crops that image at the preview's crop box (138x209 preview pixels at the
// given left/top, scaled by image width / 640, the preview's width) and saves it as
// "<path>.JPG". Every event is raised on the UI thread: live frames from a WinForms timer, the
// others from the call that causes them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace RDC.CameraSDK
{
    public class prType
    {
        public enum prptpMetering { }
        public enum prptpImageQuality { }
        public enum prptpAFDistance { }
    }

    public class ConnectionEventArgs : EventArgs
    {
    }

    public class StreamEventArgs : EventArgs
    {
        public Bitmap frame;
    }

    public class DeviceListEventArgs : EventArgs
    {
        public List<string> DeviceNames;
    }

    public class ProgressEventArgs : EventArgs
    {
        public int progress;
    }

    public class Camera
    {
        public delegate void ConnectionEventHandler(object sender, ConnectionEventArgs e);
        public delegate void ReceivedFrameEventHandler(object sender, StreamEventArgs e);
        public delegate void DeviceNamesEnumeratedEvent(object sender, DeviceListEventArgs e);
        public delegate void ImageAcquiredEventHandler(object sender, StreamEventArgs e);
        public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
        public delegate void OpDelegate();

        public event ConnectionEventHandler Connected;
        public event ReceivedFrameEventHandler ReceivedFrame;
        public event DeviceNamesEnumeratedEvent DevicesEnumerated;
        public event ImageAcquiredEventHandler ImageAcquired;
        public event ProgressEventHandler Progress;
        public event OpDelegate OpNotifyObservers;

        // The crop box's size in preview pixels and the preview's width, as TakePhoto draws them.
        const int BoxWidth = 138, BoxHeight = 209, PreviewWidth = 640;

        Timer timer;
        Bitmap image;

        // The file camera's live view keeps running through a capture, as an EOS camera's does.
        public bool isEOS { get { return true; } }
        public int MaxOpticalZoomPos { get { return 0; } }

        // Settings the file camera takes but cannot apply to a still image.
        public int ZoomPos { private get; set; }
        public int ExposureCompensation { private get; set; }
        public int PhotoEffect { private get; set; }
        public int ShootingMode { private get; set; }
        public prType.prptpAFDistance AFDistance { private get; set; }
        public prType.prptpMetering MeteringMode { private get; set; }

        public void StartSDK()
        {
        }

        public void EndSDK()
        {
            if (timer != null)
            {
                timer.Stop();
            }
        }

        public void GetDevices()
        {
            DeviceListEventArgs e = new DeviceListEventArgs();
            e.DeviceNames = new List<string>();
            e.DeviceNames.Add("FileCamera");
            if (DevicesEnumerated != null) DevicesEnumerated(this, e);
        }

        public void Connect(string name)
        {
            if (Connected != null) Connected(this, new ConnectionEventArgs());
        }

        public void StartLiveViewer()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "camera.jpg");
            if (image != null)
            {
                image.Dispose();
            }
            if (File.Exists(file))
            {
                using (Image img = Image.FromFile(file))
                {
                    image = new Bitmap(img);
                }
            }
            else
            {
                image = new Bitmap(1056, 704);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.Gray);
                }
            }
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 200;
                timer.Tick += new EventHandler(timer_Tick);
            }
            timer.Start();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            StreamEventArgs args = new StreamEventArgs();
            args.frame = new Bitmap(image);
            if (ReceivedFrame != null) ReceivedFrame(this, args);
            args.frame.Dispose();
        }

        public void DoEvfAf()
        {
        }

        public void AsyncRelease(string path, int left, int top)
        {
            float zoom = image.Width / (float)PreviewWidth;
            Rectangle crop = Rectangle.Intersect(new Rectangle(0, 0, image.Width, image.Height),
                new Rectangle((int)(left * zoom), (int)(top * zoom), (int)(BoxWidth * zoom), (int)(BoxHeight * zoom)));
            Bitmap photo = image.Clone(crop, image.PixelFormat);
            photo.Save(path + ".JPG", ImageFormat.Jpeg);
            ProgressEventArgs p = new ProgressEventArgs();
            p.progress = 100;
            if (Progress != null) Progress(this, p);
            StreamEventArgs s = new StreamEventArgs();
            s.frame = photo;
            if (ImageAcquired != null) ImageAcquired(this, s);
            photo.Dispose();
        }

        public void CCameraControlDlgUpdate()
        {
        }

        public Dictionary<string, ushort> GetExposureCompensation()
        {
            return new Dictionary<string, ushort>();
        }

        public Dictionary<string, int> GetPhotoEffects()
        {
            return new Dictionary<string, int>();
        }

        public Dictionary<string, int> GetShootingModes()
        {
            return new Dictionary<string, int>();
        }

        public Dictionary<string, byte> GetAFDistances()
        {
            return new Dictionary<string, byte>();
        }

        public Dictionary<string, prType.prptpMetering> GetMeteringModes()
        {
            return new Dictionary<string, prType.prptpMetering>();
        }

        public Dictionary<string, uint> GetImageSizeFormats()
        {
            return new Dictionary<string, uint>();
        }

        public Dictionary<string, prType.prptpImageQuality> GetImageQualityFormats()
        {
            return new Dictionary<string, prType.prptpImageQuality>();
        }
    }
}
