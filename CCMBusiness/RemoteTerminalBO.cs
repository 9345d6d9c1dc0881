/*
 * Looks up a terminal's IP address by name: TerminalBO fills a fresh TerminalEntity from the
 * record matching the TerminalName condition, and its IPAddress is returned.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;

using CCMEntities;
using CCMDAL;

namespace CCMBusiness
{
    /// <summary>
    /// RemoteTerminalBO
    /// </summary>
    public static class RemoteTerminalBO
    {
        /// <summary>
        /// GetIPAddress
        /// </summary>
        /// <param name="xiTerminalName"></param>
        /// <returns></returns>
        public static string GetIPAddress(string xiTerminalName)
        {
            TerminalEntity iTerminalEntity = new TerminalEntity();
            // Doubling each single quote keeps a name like a'b inside the quoted literal, giving
            // TerminalName='a''b'.
            string sTerminalName = xiTerminalName == null ? null : xiTerminalName.Replace("'", "''");
            TerminalBO.selectEntity(string.Format("{0}='{1}'", "TerminalName", sTerminalName), iTerminalEntity);
            return iTerminalEntity.IPAddress;
        }
    }
}
