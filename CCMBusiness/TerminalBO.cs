using System;
using System.Collections.Generic;
using System.Data;

using GaldaRio;
using GaldaRio.DataType;

using CCMDAL;
using CCMEntities;
using CCMBusiness.IniFile;

namespace CCMBusiness
{
    /// <summary>
    /// Terminals of the cafe (tTerminal) over TerminalDAL and the status changes shown on the
    /// terminal screens.
    /// </summary>
    public static class TerminalBO
    {
        public const string TableName = TerminalDAL.TableName;
        public const string Column_TerminalId = TerminalDAL.Column_TerminalId;
        public const string Column_TerminalName = TerminalDAL.Column_TerminalName;
        public const string Column_IPAddress = TerminalDAL.Column_IPAddress;
        public const string Column_TerminalType = "TerminalType";

        private const string QUERY_TERMINALTYPE = "SELECT TerminalType FROM tTerminal WHERE TerminalName = ? AND Active = ?";
        private const string INISECTION_CAFECODECONFIG = "CafeCodeConfigList";
        private const string INIKEY_CAFECODECONFIG = "CafeCodeConfigItem";

        /// <summary>
        /// The numbers are the image indexes of the terminal screen (SWITCHEDOFF 0 ... LOGGEDOUT 6,
        /// as MTerminalBO.TerminalStatus); names in other case or wording stand for the same state.
        /// The terminal menus test the image index against these names: a running session is the one
        /// whose plan and logout time may change (CHANGE_RATEPLAN, tested on the status); a terminal back at its start while its
        /// session is open awaits the relogin (LogoutRequestReceived, the AwaitingRelogin image); one that
        /// logged off waits for the session to be closed and paid (CLOSE_SESSION_PENDING).
        /// </summary>
        public enum TerminalStatus
        {
            SwitchedOff = 0, SWITCHEDOFF = SwitchedOff, SwitchOff = SwitchedOff, PoweredOff = SwitchedOff, OFFLINE = SwitchedOff,
            Idle = 1, IDLE = Idle, ENABLE = Idle, Enabled = Idle, Active = Idle,
            Busy = 2, BUSY = Busy, LoggedIn = Busy, CHANGE_RATEPLAN = Busy,
            ABNORMALEXIT = 3,
            CloseSession = 4, CLOSESESSION = CloseSession, ClosingSession = CloseSession,
            RESTART_AFTER_OFF = 5,
            LOGGEDOUT = 6, LOGOUT = LOGGEDOUT, AwaitingLogin = LOGGEDOUT, LogoutRequestReceived = LOGGEDOUT,
            WaitingForCustomerPayment = 19, CLOSE_SESSION_PENDING = WaitingForCustomerPayment,
            TerminateSessionRequestReceived,
            CHANGE_RATEPLAN_PENDING,
            CHANGERATEPLAN_THROUGHCSP,
            EXTEND_TIME,
            EXTEND_TIME_OUTOFSYNC,
            PASSWORD_EXPIRED,
            PRINT_PENDING,
            SCRATCHCARD_NOTAVAILABLE,
            SERVICE_PENDING,
            SESSION_PENDING,
            START_PENDING,
            Restricted,
            Locked,
            NotLockedDown,
            Offlined,
            Unknown
        }

        /// <summary>
        /// tTerminal.TerminalType as the terminal menu sets it: 0 gaming, 1 user session.
        /// </summary>
        public enum EnumTerminalType { GAMING = 0, USERSESSION = 1 }

        /// <summary>
        /// The type a newly registered terminal gets.
        /// </summary>
        public enum TerminalType { Gaming = EnumTerminalType.GAMING, Other = EnumTerminalType.USERSESSION }

        public delegate void TerminalStatusChangedHandler(string xiTerminalName, TerminalStatus xiTerminalStatus, string xiCommand, string xiVersion);
        public delegate void TerminalAddedHandler(string xiTerminalName);
        public delegate void DuplicateTerminalFoundHandler(string xiTerminalName);
        public delegate void ChangeCafeCodeHandler(string xiTerminalName, string xiCafeCode);

        public static event TerminalStatusChangedHandler TerminalStatusChanged;
        public static event TerminalAddedHandler TerminalAdded;
        public static event DuplicateTerminalFoundHandler DuplicateTerminalFound;
        public static event ChangeCafeCodeHandler ChangeCafeCode;

        /// <summary>
        /// Terminal names and cafe codes already configured (INI CafeCodeConfigList/CafeCodeConfigItem).
        /// </summary>
        public static List<string> ConfigList = null;

        #region Data
        public static CProcessingStatus insert(TerminalEntity xiTerminal)
        {
            CProcessingStatus status = TerminalDAL.Insert(xiTerminal);
            if (status.ProcessingStatus == CProcessingStatus.Status.Success && xiTerminal.TerminalId > 0)
            {
                // The type is stored by the insert; the new terminal is shown on the screens.
                TerminalAddedHandler handler = TerminalAdded;
                if (handler != null)
                {
                    handler(xiTerminal.TerminalName);
                }
            }
            return status;
        }

        /// <summary>
        /// Stores the terminal; a terminal name that reports from another network card than the
        /// one stored is another PC under the same name, which the screens are told of.
        /// </summary>
        public static CProcessingStatus update(TerminalEntity xiTerminal)
        {
            DataTable stored;
            TerminalDAL.SelectEntities(string.Format("{0} = {1}", Column_TerminalId, xiTerminal.TerminalId), out stored, TerminalDAL.Column_MACAddress);
            string storedMac = (stored != null && stored.Rows.Count > 0) ? StringUtils.objectToString(stored.Rows[0][0]) : string.Empty;
            CProcessingStatus status = TerminalDAL.Update(xiTerminal);
            DuplicateTerminalFoundHandler handler = DuplicateTerminalFound;
            if (handler != null && !string.IsNullOrEmpty(storedMac) && !string.IsNullOrEmpty(xiTerminal.MACAddress)
                && string.Compare(storedMac, xiTerminal.MACAddress, true) != 0)
            {
                handler(xiTerminal.TerminalName);
            }
            return status;
        }

        public static CProcessingStatus updateTerminalType(int xiTerminalTypeValue, int xiTerminalId)
        {
            return TerminalDAL.UpdateTerminalType(xiTerminalTypeValue, xiTerminalId);
        }

        public static CProcessingStatus selectEntity(string xiCondition, TerminalEntity xiTerminal)
        {
            xiTerminal.TerminalId = int.MinValue;
            return TerminalDAL.SelectEntity(xiCondition, xiTerminal);
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            return TerminalDAL.SelectEntities(xiCondition, out xodtResult, xiColumnNames);
        }

        public static DataTable GetTerminals(string xiTerminalName)
        {
            return TerminalDAL.GetTerminals(xiTerminalName);
        }

        public static DataTable GetCustomerSessionInformation(int xiCustomerId, string xiTerminalName)
        {
            return TerminalDAL.GetCustomerSessionInformation(xiCustomerId, xiTerminalName);
        }

        public static string GetTerminalVersion(string xiTerminalName)
        {
            return Zalrodex.Business.C2R.MTerminalBO.GetTerminalVersion(xiTerminalName);
        }

        /// <summary>
        /// The stored type of the active terminal of that name, int.MinValue when there is none.
        /// </summary>
        public static int GetTerminalType(string xiTerminalName)
        {
            int terminalType = int.MinValue;
            try
            {
                DataTable table = BOCommand.Select(QUERY_TERMINALTYPE, xiTerminalName ?? string.Empty, true);
                if (table.Rows.Count > 0 && table.Rows[0][0] != DBNull.Value)
                {
                    terminalType = Convert.ToInt32(table.Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex, "GetTerminalType(string xiTerminalName)", "CCMBusiness.TerminalBO");
            }
            return terminalType;
        }
        #endregion

        #region Screens
        /// <summary>
        /// Tells the screens that a terminal changed its status.
        /// </summary>
        public static void ChangeTerminalStatusOnUI(string xiTerminalName, TerminalStatus xiTerminalStatus, string xiCommand, string xiVersion)
        {
            TerminalStatusChangedHandler handler = TerminalStatusChanged;
            if (handler != null && !string.IsNullOrEmpty(xiTerminalName))
            {
                handler(xiTerminalName, xiTerminalStatus, xiCommand, xiVersion);
            }
        }

        /// <summary>
        /// A terminal shown as switched off: the server drops its connection to it.
        /// </summary>
        public static void DeleteTerminalFromConnectedList(string xiTerminalName)
        {
            CCMCommunication.CommunicationProcessing.GetObject().CloseClient(xiTerminalName);
        }

        /// <summary>
        /// A terminal asking for its live update names the cafe code it is set to; another code
        /// than this server's is offered to the screens.
        /// </summary>
        public static void CafeCodeReported(string xiTerminalName, string xiCafeCode)
        {
            ChangeCafeCodeHandler handler = ChangeCafeCode;
            if (handler != null && !string.IsNullOrEmpty(xiCafeCode) && string.Compare(xiCafeCode, ApplicationSettingBO.CafeCode, true) != 0)
            {
                handler(xiTerminalName, xiCafeCode);
            }
        }

        public static void UnRegisterEvents()
        {
            TerminalStatusChanged = null;
            TerminalAdded = null;
            DuplicateTerminalFound = null;
            ChangeCafeCode = null;
        }
        #endregion

        #region Cafe code configuration list
        public static void FillConfigList()
        {
            ConfigList = new List<string>();
            string configList = new IniFileBO().IniReadValue(INISECTION_CAFECODECONFIG, INIKEY_CAFECODECONFIG);
            if (!string.IsNullOrEmpty(configList))
            {
                foreach (string item in configList.Split(','))
                {
                    if (item.Trim().Length > 0)
                    {
                        ConfigList.Add(item.Trim());
                    }
                }
            }
        }

        public static void UpdateConfigList(string xiItem)
        {
            if (ConfigList == null)
            {
                FillConfigList();
            }
            if (!string.IsNullOrEmpty(xiItem) && !ConfigListContains(xiItem))
            {
                ConfigList.Add(xiItem);
            }
        }

        public static bool ConfigListContains(string xiItem)
        {
            if (ConfigList == null)
            {
                FillConfigList();
            }
            return xiItem != null && ConfigList.Exists(item => string.Compare(item, xiItem, true) == 0);
        }
        #endregion
    }
}
