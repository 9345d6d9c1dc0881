/*
 * Wraps a Video for Windows capture driver through avicap32 and user32 calls so that a WinForms
 * control can show a live camera preview and return one still frame. GetObject reads the
 * description of driver 0 into a new instance. ShowWindow, through Init and Start, creates a child
 * capture window over the control, connects it and starts the preview, and Capture then pulls a
 * frame through the clipboard. Every message call uses the capture window handle held in
 * deviceHandle. Stop, which Capture also calls, disconnects the driver and destroys that window,
 * so a second capture needs another ShowWindow first.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CCMUI
{
    public class Device
    {
        #region Constants Declaration
        /// <summary>
        /// Base of the capture message range, with the messages below given as offsets from it; for
        /// example, WM_CAP_SET_PREVIEW is 0x400 + 50 = 0x432.
        /// </summary>
        const short WM_CAP = 0x400;
        const int WM_CAP_DRIVER_CONNECT = 0x40a;
        const int WM_CAP_DRIVER_DISCONNECT = 0x40b;
        const int WM_CAP_EDIT_COPY = 0x41E;
        const int WM_CAP_SET_PREVIEW = WM_CAP + 50;
        const int WM_CAP_SET_OVERLAY = WM_CAP + 51;
        const int WM_CAP_SET_PREVIEWRATE = WM_CAP + 52;
        const int WM_CAP_SET_SCALE = WM_CAP + 53;
        const int WS_CHILD = 0x40000000;
        const int WS_VISIBLE = 0x10000000;
        /// <summary>
        /// These two are written in decimal: 1084 is 0x43C, which is WM_CAP + 60, and 1054 is
        /// 0x41E, the same value as WM_CAP_EDIT_COPY.
        /// </summary>
        public const int WM_CAP_GET_FRAME = 1084;
        public const int WM_CAP_COPY = 1054;
        #endregion

        #region Class Private Members
        /// <summary>
        /// Nothing assigns this, so it stays 0, and Start uses driver 0 for both the capture window
        /// title and the connect message.
        /// </summary>
        private int index;
        private int deviceHandle;
        /// <summary>
        /// ShowWindow sets height and width, and Capture uses them as the size of the image it
        /// returns.
        /// </summary>
        private int height;
        private int width;
        #endregion

        #region Class Methods
        [DllImport("avicap32.dll", EntryPoint = "capCreateCaptureWindowA")]
        protected static extern int capCreateCaptureWindowA([MarshalAs(UnmanagedType.VBByRefStr)]ref String lpszWindowName,
                                                                           int dwStyle,
                                                                           int x,
                                                                           int y,
                                                                           int nWidth,
                                                                           int nHeight,
                                                                           int hWndParent,
                                                                           int nID);
        /// <summary>
        /// Both strings are marshalled as VBByRefStr, so the name and version the native call
        /// writes come back in the caller's padded strings; cbName and cbVer give their buffer
        /// sizes.
        /// </summary>
        [DllImport("avicap32.dll", EntryPoint = "capGetDriverDescriptionA")]
        protected static extern bool capGetDriverDescriptionA(short wDriverIndex,
                                                                              [MarshalAs(UnmanagedType.VBByRefStr)]ref String lpszName,
                                                                              int cbName,
                                                                              [MarshalAs(UnmanagedType.VBByRefStr)]ref String lpszVer,
                                                                              int cbVer);

        [DllImport("user32", EntryPoint = "SendMessageA")]
        protected static extern int SendMessage(int hwnd, int wMsg, int wParam, [MarshalAs(UnmanagedType.AsAny)] object lParam);

        [DllImport("user32", EntryPoint = "SetWindowPos")]
        protected static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

        [DllImport("user32", EntryPoint = "DestroyWindow")]
        protected static extern bool DestroyWindow(int hwnd);
        #endregion

        #region Class Properties
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _version;
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        #endregion

        public override string ToString()
        {
            return Name;
        }

        #region class construct and destruct
        private Device() { }
        #endregion

        private static Device d;
        public static Device GetObject()
        {
            // Padding to 100 characters makes each buffer match the 100 passed as cbName and
            // cbVer.
            String name = "".PadRight(100);
            String version = "".PadRight(100);
            // Each call builds a new instance and overwrites the static d. If the query for driver
            // 0 returns false, Name and Version stay null and ToString returns null.
            d = new Device();
            if (capGetDriverDescriptionA(0, ref name, 100, ref version, 100))
            {
                // Trim strips the padding spaces left after the text the driver wrote.
                d.Name = name.Trim();
                d.Version = version.Trim();
            }
            return d;
        }

        public bool Connected;
        public void Init(int windowHeight, int windowWidth, int handle)
        {
            Start(windowHeight, windowWidth, handle);
        }

        public void Start(int windowHeight, int windowWidth, int handle)
        {
            String devicename = Convert.ToString(index);
            // Creates a visible child window at 0,0 inside the window whose handle is passed in,
            // sized to the given width and height.
            deviceHandle = capCreateCaptureWindowA(ref devicename, WS_CHILD | WS_VISIBLE, 0, 0, windowWidth,windowHeight, handle, 0);
            // The preview settings are sent only when the connect message returns more than 0;
            // otherwise Connected is set to false and the window created above is left in place.
            if (SendMessage(deviceHandle, WM_CAP_DRIVER_CONNECT, index, 0) > 0)
            {
                // A wParam of -1 is nonzero, which switches scaling on here and preview on two
                // lines down; 66 is passed as the preview rate.
                SendMessage(deviceHandle, WM_CAP_SET_SCALE, -1, 0);
                SendMessage(deviceHandle, WM_CAP_SET_PREVIEWRATE, 66, 0);
                SendMessage(deviceHandle, WM_CAP_SET_PREVIEW, -1, 0);
                SetWindowPos(deviceHandle, 1, 0, 0, windowWidth,windowHeight,6);
                Connected = true;
            }
            else
            {
                Connected = false;
            }
        }

        public void ShowWindow(Control windowsControl)
        {
            height = windowsControl.Height;
            // Capture output is 100 pixels wider than the control, while the preview window uses
            // the control's own width. A 320 x 240 control gets a 320 x 240 preview and 420 x 240
            // captured images.
            width = windowsControl.Width+100;
            Init(windowsControl.Height, windowsControl.Width, windowsControl.Handle.ToInt32());
        }

        public void Stop()
        {
            SendMessage(deviceHandle, WM_CAP_DRIVER_DISCONNECT, index, 0);
            DestroyWindow(deviceHandle);
        }

        public Image Capture()
        {
            // Clearing first keeps an older clipboard item from being read as this frame; the
            // clipboard is cleared again at the end, so whatever it held before is gone.
            Clipboard.Clear();
            SendMessage(deviceHandle, WM_CAP_GET_FRAME, 0, 0);
            SendMessage(deviceHandle, WM_CAP_COPY, 0, 0);
            IDataObject data = Clipboard.GetDataObject();
            Image image = new Bitmap(this.width, this.height);
            // Reads the bitmap that WM_CAP_COPY asked the driver to put on the clipboard.
            image = (Bitmap)data.GetData(DataFormats.Bitmap);
            // Scales the frame to the width and height stored by ShowWindow.
            Image resizeimage = new Bitmap(image, width, height);
            Clipboard.Clear();
            // The preview ends here, so the control shows no live picture after a capture.
            Stop();
            return resizeimage;
        }
    }
}
