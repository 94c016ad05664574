// Stand-in for the Canon EDSDK wrapper behind namespace EDSDKLib (used by TakePhotoEDSDK).
// One camera, "File camera", whose live view sends the image file "camera.jpg" in the program's
// folder as JPEG frames (read again at each start of live view; a plain grey 1056x704 frame when
// the file is absent). A photo crops that image at the form's crop box (138x209 pixels of the
// live-view box LiveViewPicBox at the given left/top, scaled by image size / the box's size as laid
// out) and saves it as folder + name + ".JPG". Settings are kept as set, from the fixed Av/Tv/ISO
// tables below. Live frames come from a WinForms timer and the other events from the call that
// causes them, so all are raised on the UI thread.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EDSDKLib
{
    public enum PropertyID : uint
    {
        SaveTo = 0x0000000b,
        WhiteBalance = 0x00000106,
        ISO = 0x00000402,
        AEMode = 0x00000400,
        Av = 0x00000405,
        Tv = 0x00000406
    }

    public enum WhiteBalance
    {
        Auto = 0,
        Daylight = 1,
        Cloudy = 2,
        Tungsten = 3,
        Fluorescent = 4,
        Strobe = 5,
        WhitePaper = 6,
        Shade = 8
    }

    public enum AEMode : uint
    {
        Manual = 3
    }

    public struct DeviceInfo
    {
        public string szDeviceDescription;
    }

    public class Camera
    {
        public IntPtr Ref;
        public DeviceInfo Info;
    }

    public class StreamEventArgs : EventArgs
    {
    }

    public static class CameraValues
    {
        static readonly Dictionary<uint, string> av = new Dictionary<uint, string>
        {
            { 0x20, "4" }, { 0x28, "5.6" }, { 0x30, "8" }, { 0x38, "11" }, { 0x40, "16" }
        };
        static readonly Dictionary<uint, string> tv = new Dictionary<uint, string>
        {
            { 0x60, "1/30" }, { 0x68, "1/60" }, { 0x70, "1/125" }, { 0x78, "1/250" }
        };
        static readonly Dictionary<uint, string> iso = new Dictionary<uint, string>
        {
            { 0x48, "100" }, { 0x50, "200" }, { 0x58, "400" }, { 0x60, "800" }
        };

        internal static List<int> Codes(uint property)
        {
            List<int> list = new List<int>();
            foreach (uint code in Table(property).Keys)
            {
                list.Add((int)code);
            }
            return list;
        }

        static Dictionary<uint, string> Table(uint property)
        {
            switch ((PropertyID)property)
            {
                case PropertyID.Av: return av;
                case PropertyID.Tv: return tv;
                case PropertyID.ISO: return iso;
                default: return new Dictionary<uint, string>();
            }
        }

        static uint Code(Dictionary<uint, string> table, string text)
        {
            foreach (KeyValuePair<uint, string> kv in table)
            {
                if (kv.Value == text) return kv.Key;
            }
            throw new ArgumentException("Unknown value " + text);
        }

        public static string AV(uint code) { return av.ContainsKey(code) ? av[code] : ""; }
        public static uint AV(string text) { return Code(av, text); }
        public static string TV(uint code) { return tv.ContainsKey(code) ? tv[code] : ""; }
        public static uint TV(string text) { return Code(tv, text); }
        public static string ISO(uint code) { return iso.ContainsKey(code) ? iso[code] : ""; }
        public static uint ISO(string text) { return Code(iso, text); }
    }

    public class SDKHandler : IDisposable
    {
        public delegate void CameraAddedHandler();
        public delegate void StreamUpdate(Stream img);
        public delegate void ProgressHandler(int Progress);
        public delegate void ImageAcquiredEventHandler(object sender, StreamEventArgs e);

        public event CameraAddedHandler CameraAdded;
        public event StreamUpdate LiveViewUpdated;
        public event ProgressHandler ProgressChanged;
        public event ImageAcquiredEventHandler ImageAcquired;
        public event EventHandler CameraHasShutdown;

        // The crop box drawn in the live-view box of TakePhotoEDSDK, in screen pixels.
        const int BoxWidth = 138, BoxHeight = 209;

        public bool CameraSessionOpen { get; private set; }
        public Camera MainCamera { get; private set; }
        public bool IsLiveViewOn { get; private set; }

        Dictionary<uint, uint> settings = new Dictionary<uint, uint>();
        Timer timer;
        Bitmap image;
        byte[] jpeg;

        public SDKHandler()
        {
            settings[(uint)PropertyID.AEMode] = (uint)AEMode.Manual;
            settings[(uint)PropertyID.Av] = 0x30;
            settings[(uint)PropertyID.Tv] = 0x68;
            settings[(uint)PropertyID.ISO] = 0x48;
            settings[(uint)PropertyID.WhiteBalance] = (uint)WhiteBalance.Auto;
        }

        public List<Camera> GetCameraList()
        {
            Camera camera = new Camera();
            camera.Ref = new IntPtr(1);
            camera.Info.szDeviceDescription = "File camera";
            List<Camera> list = new List<Camera>();
            list.Add(camera);
            return list;
        }

        public void OpenSession(Camera camera)
        {
            MainCamera = camera;
            CameraSessionOpen = true;
        }

        public void CloseSession()
        {
            StopLiveView(true);
            CameraSessionOpen = false;
        }

        public uint GetSetting(uint property)
        {
            return settings.ContainsKey(property) ? settings[property] : 0;
        }

        public List<int> GetSettingsList(uint property)
        {
            return CameraValues.Codes(property);
        }

        public void SetSetting(uint property, uint value)
        {
            settings[property] = value;
        }

        public void SetCapacity()
        {
        }

        public void SetFocus(uint step)
        {
        }

        public void StartLiveView()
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
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 200;
                timer.Tick += new EventHandler(timer_Tick);
            }
            timer.Start();
            IsLiveViewOn = true;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            using (MemoryStream ms = new MemoryStream(jpeg))
            {
                if (LiveViewUpdated != null) LiveViewUpdated(ms);
            }
        }

        public void StopLiveView(bool reset)
        {
            if (timer != null)
            {
                timer.Stop();
            }
            IsLiveViewOn = false;
        }

        public void TakePhoto(string folder, string name, int left, int top)
        {
            // The frame is drawn in the box (the live view's form holds it) as large as it fits, so
            // one screen pixel is this many image pixels.
            Size view = ((Control)LiveViewUpdated.Target).Controls.Find("LiveViewPicBox", true)[0].Size;
            float ratio = Math.Max(image.Width / (float)view.Width, image.Height / (float)view.Height);
            Rectangle crop = Rectangle.Intersect(new Rectangle(0, 0, image.Width, image.Height),
                new Rectangle((int)(left * ratio), (int)(top * ratio), (int)(BoxWidth * ratio), (int)(BoxHeight * ratio)));
            using (Bitmap photo = image.Clone(crop, image.PixelFormat))
            {
                photo.Save(folder + name + ".JPG", ImageFormat.Jpeg);
            }
            if (ProgressChanged != null) ProgressChanged(100);
            if (ImageAcquired != null) ImageAcquired(this, new StreamEventArgs());
        }

        public void Dispose()
        {
            CloseSession();
            if (timer != null)
            {
                timer.Dispose();
            }
        }
    }
}
