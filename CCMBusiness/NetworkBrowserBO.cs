/*
 * Counts active terminals recorded in the database and the machines the Windows network browser
 * reports, returning both through out parameters.
 */
using System;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;

using GaldaRio;
using CCMService;
using CCMEntities;
using CCMBusiness;
using System.Security;
using System.Windows.Forms;

namespace CCMBusiness
{
  public static class NetworkBrowserBO
  {
    /// <summary>
    /// Matches the SERVER_INFO_100 layout returned at level 100: a platform id followed by a
    /// wide-string name pointer.
    /// </summary>
    private struct _SERVER_INFO_100
    {
      internal int sv100_platform_id;
      [MarshalAs(UnmanagedType.LPWStr)]
      internal string sv100_name;
    }

    [DllImport("Netapi32", CharSet = CharSet.Auto, SetLastError = true),
    SuppressUnmanagedCodeSecurity]
    private static extern int NetServerEnum(
      string ServerNane, // must be null
      int dwLevel,
      ref IntPtr pBuf,
      int dwPrefMaxLen,
      out int dwEntriesRead,
      out int dwTotalEntries,
      int dwServerType,
      string domain, // null for login domain
      out int dwResumeHandle
      );

    [DllImport("Netapi32", SetLastError = true),
    SuppressUnmanagedCodeSecurity]
    private static extern int NetApiBufferFree(
        IntPtr pBuf);

    private const string EXPRESSION = "COUNT(TerminalName)";
    private const string FILTER = "TerminalName = {0}";
    private const string CONDITION_ACTIVE = " Active = True ";

    /// <summary>
    /// installediCafe is the row count of active terminals. nonInstallediCafe is set to
    /// totalEntries from the enumeration of workstations and servers.
    /// </summary>
    public static void getNetworkComputers(out int nonInstallediCafe, out int installediCafe)
    {
      nonInstallediCafe = 0;
      int SV_TYPE_WORKSTATION = 1;
      int SV_TYPE_SERVER = 2;

      IntPtr buffer = IntPtr.Zero;
      IntPtr tmpBuffer = IntPtr.Zero;
      int entriesRead = 0;
      int totalEntries = 0;
      int resHandle = 0;
      int sizeofINFO = Marshal.SizeOf(typeof(_SERVER_INFO_100));
      installediCafe = 0;

      try
      {
        DataTable dtCAFEList = new DataTable();
        TerminalBO.selectEntities(CONDITION_ACTIVE, out dtCAFEList, new string[] { "TerminalName" });
        installediCafe = dtCAFEList.Rows.Count;

        // Flags 1 and 2 combine to 3, asking for both workstations and servers. A maximum length
        // of -1 lets the API allocate as much as it needs.
        int ret = NetServerEnum(null, 100, ref buffer, -1, out entriesRead, out totalEntries, SV_TYPE_WORKSTATION | SV_TYPE_SERVER, null, out resHandle);
        nonInstallediCafe = totalEntries;
      }
      catch (Exception ex)
      {
        // On error, both outputs keep the values set so far, starting from zero.
        Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.Minor);       
      }
      finally
      {
        // The buffer allocated by NetServerEnum is released even when an exception occurred.
        NetApiBufferFree(buffer);
      }      
    }    
  }
}
