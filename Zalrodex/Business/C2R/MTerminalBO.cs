/*
 * Gives the tTerminal table's column names and a small static layer over TerminalDAL for deleting,
 * selecting and listing terminals. The clear method resets a TerminalEntity to sentinel values.
 * GetTerminalVersion looks a terminal up by name and reads the Version column of the first
 * returned row. Errors in selectEntities and GetTerminalVersion are caught, logged through
 * EWSBO.RealTimeSaveErrorAsync and turned into a status or an empty string rather than thrown. The
 * TerminalStatus numbers 0 to 6 are the same ones TerminalBO.TerminalStatus uses.
 */
using CCMDAL;
using CCMBusiness;
using CCMEntities;
using System;
using System.Data;

using GaldaRio;

using GaldaRio.DataType;

namespace Zalrodex.Business.C2R
{
    public static class MTerminalBO
    {
        public const string TableName = "tTerminal";

        public const string Column_TerminalId = "tTerminalId";
        public const string Column_CTId = "ClientTerminalId";
        public const string Column_TerminalName = "TerminalName";
        public const string Column_IPAddress = "IPAddress";
        public const string Column_MACAddress = "Mac";
        public const string Column_Active = "Active";
        public const string Column_SubmitDate = "SubmitDt";
        public const string Column_ModifiedDate = "ModifiedDt";
        public const string Column_ModifiedByUId = "ModifiedByUId";
        /// <summary>
        /// GetTerminalVersion reads this column by name from the lookup result, so renaming it
        /// breaks version lookups.
        /// </summary>
        public const string Column_Version = "Version";

        /// <summary>
        /// Initialize the Terminal Entity
        /// </summary>
        /// <param name="xiTerminalObject">TerminalEntity</param>
        /// 
        public static void clear(TerminalEntity xiTerminalObject)
        {
            initialization(xiTerminalObject);
        }

        /// <summary>
        /// Delete Terminal
        /// </summary>
        /// <param name="xiCondition">Terminal Id</param>
        /// <returns>CProcessingStatus</returns>
        public static CProcessingStatus delete(string xiCondition)
        {
            // The condition string goes to TerminalDAL unchanged, and no exception handling is
            // added here.
            return TerminalDAL.Delete(xiCondition);
        }

        /// <summary>
        /// Select Terminal
        /// </summary>
        /// <param name="xiCondition">Condition to filter</param>
        /// <param name="xiodtResult">return result as DataTable</param>
        /// <param name="xiColumnNames">Column names</param>
        /// <returns>CProcessingStatus</returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            // Starts as Success, so the caller sees TerminalDAL's own status unless an exception
            // replaces it.
            CProcessingStatus ret = new CProcessingStatus(CProcessingStatus.Status.Success);
            // An out parameter must be assigned on every path; if the DAL call throws, the caller
            // receives null here.
            xodtResult = null;
            try
            {
                ret = TerminalDAL.SelectEntities(xiCondition, out xodtResult, xiColumnNames);
            }
            catch (Exception ex)
            {
                ret.ProcessingStatus = CProcessingStatus.Status.ExceptionRaised;
                EWSBO.RealTimeSaveErrorAsync(ex, "selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)", "CCMBusiness.TerminalBO");
                // The message carries the stack trace, not ex.Message; the exception itself is
                // kept in Exception.
                ret.ProcessingMessage = ex.StackTrace;
                ret.Exception = ex;
            }
            return ret;
        }

        /// <summary>
        /// Initialize Terminal Entity
        /// </summary>
        /// <param name="xiTerminal"></param>
        private static void initialization(TerminalEntity xiTerminal)
        {
            // Ids and dates go to their type's minimum, matching the sentinels the other entities
            // use for unset values.
            xiTerminal.TerminalId = int.MinValue;
            xiTerminal.ClientTerminalId = int.MinValue;
            xiTerminal.TerminalName = null;
            xiTerminal.IPAddress = null;
            xiTerminal.MACAddress = null;
            // A cleared terminal counts as active, unlike the nulled name, addresses and version.
            xiTerminal.Active = true;
            xiTerminal.SubmitDate = DateTime.MinValue;
            xiTerminal.ModifiedDate = DateTime.MinValue;
            xiTerminal.ModifiedByUId = int.MinValue;
            xiTerminal.Version = null;
        }

        /// <summary>
        /// Returns All Terminals
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetTerminals()
        {
            // Delegates with a null name to the overload that passes the name on to TerminalDAL.
            return GetTerminals(null);
        }

        /// <summary>
        /// Returns the Terminal version
        /// </summary>
        /// <param name="xiTerminalName">Terminal Name</param>
        /// <returns>string - Version</returns>
        /// 
        public static string GetTerminalVersion(string xiTerminalName)
        {
            // An empty or null name skips the lookup and returns this empty string.
            string version = string.Empty;
            CProcessingStatus ret = new CProcessingStatus(CProcessingStatus.Status.Success);
            if (!string.IsNullOrEmpty(xiTerminalName))
            {
                DataTable data = null;
                try
                {
                    // Goes through GetTerminal, which is GetTerminals with the same name, so more
                    // than one row may come back; only the first is read.
                    data = GetTerminal(xiTerminalName);
                    if (data != null && data.Rows.Count > 0)
                        version = StringUtils.objectToString(data.Rows[0][Column_Version]);
                }
                catch (System.Exception ex)
                {
                    ret.ProcessingStatus = CProcessingStatus.Status.ExceptionRaised;
                    // Only ex.Message is logged here, and the result falls back to an empty string
                    // instead of rethrowing.
                    EWSBO.RealTimeSaveErrorAsync(ex.Message, "GetTerminalVersion(string xiTerminalName)", "MTerminalBO.cs");
                    ret.ProcessingMessage = ex.StackTrace;
                    ret.Exception = ex;
                    version = string.Empty;
                }
            }
            return version;
        }

        public static DataTable GetTerminals(string xiTerminalName)
        {
            return TerminalDAL.GetTerminals(xiTerminalName);
        }
        /// <summary>
        /// Same result as GetTerminals for the given name.
        /// </summary>
        public static DataTable GetTerminal(string xiTerminalName)
        {
            return GetTerminals(xiTerminalName);
        }

        /// <summary>
        /// Image indexes for a terminal's state. TerminalBO.TerminalStatus gives the same numbers
        /// other names, for example AbnormalOff and ABNORMALEXIT are both 3, so keep the two enums
        /// in step when changing values.
        /// </summary>
        public enum TerminalStatus
        { 
            SwitchedOff=0,
            Idle=1,
            Busy=2,
            AbnormalOff=3,
            CloseSession=4,
            RestartAfterOff=5,
            AwaitingLogin=6

        }
    }
}
