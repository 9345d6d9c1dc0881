/*
 * Declares Windows print spooler functions from winspool.drv for P/Invoke and adds one managed
 * helper that lists printers. The helper uses the spooler's two-call pattern. A first EnumPrinters
 * call with no buffer learns the byte count needed. A second call fills unmanaged memory, whose
 * records are then copied out one after another as PRINTER_INFO_2 values.
 */
using System;
using System.Runtime.InteropServices;

namespace GarriVan
{

    public class PrintAPI
    {

        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        private const int STANDARD_RIGHTS_REQUIRED = 0xF0000;
        private const int PRINTER_ACCESS_ADMINISTER = 0x4;
        private const int PRINTER_ACCESS_USE = 0x8;
        /// <summary>
        /// The three bit masks do not overlap, so adding them gives the same value as OR-ing them:
        /// 0xF0000 + 0x4 + 0x8 = 0xF000C.
        /// </summary>
        private const int PRINTER_ALL_ACCESS = STANDARD_RIGHTS_REQUIRED + PRINTER_ACCESS_ADMINISTER + PRINTER_ACCESS_USE;

        /// <summary>
        /// Public command codes numbered 1 through 5, exposed for callers that pass a numeric
        /// command to the spooler.
        /// </summary>
        public const int PRINTER_CONTROL_PAUSE = 1;
        public const int PRINTER_CONTROL_RESUME = 2;
        public const int PRINTER_CONTROL_PURGE = 3;
        public const int PRINTER_CONTROL_SET_STATUS = 4;
        public const int PRINTER_CONTROL_DELETE = 5;

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool EnumPrinters(PrinterEnumFlags Flags, string Name, uint Level, IntPtr pPrinterEnum, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);

        [DllImport("winspool.drv")]
        public static extern int SetJob(IntPtr hPrinter, int JobId, int Level, ref byte pJob, int Command);

        /// <summary>
        /// Binds the ANSI entry point explicitly, and the printer name is marshaled as an LPStr to
        /// match it. pDefault is declared as an int, so 0 requests no defaults.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Ansi, EntryPoint = "OpenPrinterA", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string pPrinterName, out IntPtr phPrinter, int pDefault);

        [DllImport("winspool.drv", CharSet = CharSet.Auto, EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", CharSet = CharSet.Ansi, EntryPoint = "FindFirstPrinterChangeNotification", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr FindFirstPrinterChangeNotification(IntPtr hPrinter, Int32 fwFlags, Int32 fwOptions, [In, MarshalAs(UnmanagedType.LPStruct)] PRINTER_NOTIFY_OPTIONS pPrinterNotifyOptions);

        [DllImport("winspool.drv", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool FindNextPrinterChangeNotification(IntPtr hChangeObject, out Int32 pdwChange, [In, MarshalAs(UnmanagedType.LPStruct)] PRINTER_NOTIFY_OPTIONS pPrinterNotifyOptions, out IntPtr lppPrinterNotifyInfo);

        [DllImport("winspool.drv")]
        public static extern short FindNextChangeNotification(IntPtr hPrinter);

        [DllImport("winspool.drv")]
        public static extern bool FreePrinterNotifyInfo(IntPtr pPrinterNotifyInfo);

        [DllImport("winspool.drv")]
        public static extern bool FindClosePrinterChangeNotification(IntPtr hChange);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode)]
        public static extern int GetJob(IntPtr hPrinter, int JobId, int Level, ref JOB_INFO_1 pJob, int cbBuf, ref int pcbNeeded);

        [DllImport("winspool.drv")]
        public static extern int EndPagePrinter(int hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinter")]
        public static extern int StartDocPrinterA(int hPrinter, int Level, ref byte pDocInfo);

        [DllImport("winspool.drv")]
        public static extern int EndDocPrinter(int hPrinter);


        [DllImport("winspool.drv", EntryPoint = "EnumJobs", SetLastError = true)]
        public static extern int EnumJobsA(IntPtr hPrinter, int FirstJob, int NoJobs, int Level, IntPtr pInfo, int cdBuf, out int pcbNeeded, out int pcReturned);


        /// <summary>
        /// Returns null rather than an empty array in every failure path. It also returns null when
        /// the sizing call already succeeds, since nothing then needed a buffer. Level 2 is
        /// hard-coded in both calls, so the records always match PRINTER_INFO_2.
        /// </summary>
        public static PRINTER_INFO_2[] enumPrinters(PrinterEnumFlags Flags)
        {
            try
            {
                uint cbNeeded = 0;
                uint cReturned = 0;
                // With IntPtr.Zero and a size of 0, this call only reports the required size
                // through cbNeeded.
                bool bSuccess = EnumPrinters(Flags, null, 2, IntPtr.Zero, 0, ref cbNeeded, ref cReturned);
                if (bSuccess)
                {
                    return null;
                }

                // Reading the error here is meaningful because the EnumPrinters import sets
                // SetLastError = true.
                int iRetVal = Marshal.GetLastWin32Error();

                // Only an insufficient-buffer error leads to a second attempt; any other error
                // falls through to return null.
                if (iRetVal == ERROR_INSUFFICIENT_BUFFER)
                {
                    IntPtr pAddr = Marshal.AllocHGlobal((int)cbNeeded);

                    bSuccess = EnumPrinters(Flags, null, 2, pAddr, cbNeeded, ref cbNeeded, ref cReturned);

                    if (bSuccess)
                    {
                        PRINTER_INFO_2[] printerInfo2 = new PRINTER_INFO_2[cReturned];

                        // The structures sit back to back at the start of the buffer. With 3
                        // printers and a struct size s, they are read at pAddr, pAddr + s and
                        // pAddr + 2s.
                        long offset = pAddr.ToInt64();
                        Type type = typeof(PRINTER_INFO_2);
                        int increment = Marshal.SizeOf(type);

                        for (int i = 0; i < cReturned; i++)
                        {
                            printerInfo2[i] = (PRINTER_INFO_2)Marshal.PtrToStructure(new IntPtr(offset), type);
                            offset += increment;
                        }

                        // The unmanaged buffer is released only after every record has been copied
                        // into the managed array.
                        Marshal.FreeHGlobal(pAddr);

                        return printerInfo2;
                    }
                    // The error code is read but not returned, so a caller sees only null.
                    iRetVal = Marshal.GetLastWin32Error();
                }
            }
            catch
            {
                // ignored
            }
            // Reached when the sizing call succeeds, the error is not insufficient buffer, the
            // second call fails, or an exception is swallowed.
            return null;
        }
    }
}
