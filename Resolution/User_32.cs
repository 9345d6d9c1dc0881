/*
 * Declares the user32 calls that read and change the display mode, together with the ANSI DEVMODE
 * layout they marshal in both directions.
 */
using System.Runtime.InteropServices;

namespace Resolution
{
    /// <summary>
    /// The display mode (Win32 DEVMODE, display fields) that User_32 reads and sets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ScreenResolution
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmDeviceName;
        public short dmSpecVersion;
        public short dmDriverVersion;
        /// <summary>
        /// EnumDisplaySettings expects this to be set to Marshal.SizeOf(typeof(ScreenResolution))
        /// before the call.
        /// </summary>
        public short dmSize;
        public short dmDriverExtra;
        public int dmFields;
        /// <summary>
        /// These four fields are the display side of the DEVMODE union; the printer fields that
        /// share these bytes are not declared.
        /// </summary>
        public int dmPositionX;
        public int dmPositionY;
        public int dmDisplayOrientation;
        public int dmDisplayFixedOutput;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmFormName;
        public short dmLogPixels;
        public short dmBitsPerPel;
        public int dmPelsWidth;
        public int dmPelsHeight;
        public int dmDisplayFlags;
        public int dmDisplayFrequency;
        public int dmICMMethod;
        public int dmICMIntent;
        public int dmMediaType;
        public int dmDitherType;
        public int dmReserved1;
        public int dmReserved2;
        public int dmPanningWidth;
        public int dmPanningHeight;
    }

    /// <summary>
    /// user32 display settings calls.
    /// </summary>
    internal static class User_32
    {
        /// <summary>
        /// Passed as modeNum, this reads the mode in use rather than a numbered mode from the
        /// driver's list.
        /// </summary>
        public const int ENUM_CURRENT_SETTINGS = -1;
        public const int CDS_UPDATEREGISTRY = 0x01;
        /// <summary>
        /// Makes ChangeDisplaySettings only check whether the mode could be set, without applying
        /// it; CDS_UPDATEREGISTRY applies the mode and keeps it.
        /// </summary>
        public const int CDS_TEST = 0x02;
        public const int DISP_CHANGE_FAILED = -1;

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern int EnumDisplaySettings(string deviceName, int modeNum, ref ScreenResolution devMode);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern int ChangeDisplaySettings(ref ScreenResolution devMode, int flags);
    }
}
