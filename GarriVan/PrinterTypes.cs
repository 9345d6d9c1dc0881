using System;
using System.Runtime.InteropServices;

namespace GarriVan
{
    /// <summary>
    /// Which printers EnumPrinters lists (winspool PRINTER_ENUM_* flags).
    /// </summary>
    [Flags]
    public enum PrinterEnumFlags
    {
        PRINTER_ENUM_DEFAULT = 0x00000001,
        PRINTER_ENUM_LOCAL = 0x00000002,
        PRINTER_ENUM_CONNECTIONS = 0x00000004,
        PRINTER_ENUM_NAME = 0x00000008,
        PRINTER_ENUM_REMOTE = 0x00000010,
        PRINTER_ENUM_SHARED = 0x00000020,
        PRINTER_ENUM_NETWORK = 0x00000040
    }

    /// <summary>
    /// One job of a printer queue, level 1 (winspool JOB_INFO_1). EnumJobs is bound to its ANSI
    /// entry point, so the strings are ANSI.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct JOB_INFO_1
    {
        public int JobId;
        public string pPrinterName;
        public string pMachineName;
        public string pUserName;
        public string pDocument;
        public string pDatatype;
        public string pStatus;
        public int Status;
        public int Priority;
        public int Position;
        public int TotalPages;
        public int PagesPrinted;
        /// <summary>
        /// SYSTEMTIME: year, month, day of week, day, hour, minute, second, milliseconds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public short[] Submitted;
    }

    /// <summary>
    /// A printer, level 2 (winspool PRINTER_INFO_2).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct PRINTER_INFO_2
    {
        public string pServerName;
        public string pPrinterName;
        public string pShareName;
        public string pPortName;
        public string pDriverName;
        public string pComment;
        public string pLocation;
        public IntPtr pDevMode;
        public string pSepFile;
        public string pPrintProcessor;
        public string pDatatype;
        public string pParameters;
        public IntPtr pSecurityDescriptor;
        public uint Attributes;
        public uint Priority;
        public uint DefaultPriority;
        public uint StartTime;
        public uint UntilTime;
        public uint Status;
        public uint cJobs;
        public uint AveragePPM;
    }

    /// <summary>
    /// The fields a change notification reports (winspool PRINTER_NOTIFY_OPTIONS).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class PRINTER_NOTIFY_OPTIONS
    {
        public int Version = 2;
        public int Flags;
        public int Count;
        public IntPtr pTypes;
    }
}
