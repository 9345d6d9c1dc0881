/*
 * Wraps the shared CommunicationProcessing object with start, stop and UDP socket calls.
 * SetPortsFromDB loads three port numbers from active application settings into static fields on
 * CommunicationProcessing and opens nothing itself. The static GetSettingObject assembles the
 * package of settings and users from the setting, user and permission tables.
 * UpdateRunningTimeInDB starts a background loop that does housekeeping once a minute until the
 * static RunThread is set to false.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;

using GaldaRio.Data;
using GaldaRio.DataType;

using CCMEntities;
using CCMDAL;
using CCMService;
using System.Threading;
using CCMCommunication;

namespace CCMBusiness
{
    public class Server
    {
        #region Const String Variable

        /// <summary>
        /// These constants are SettingName values looked up in the application settings table, not
        /// the port numbers themselves.
        /// </summary>
        public const string TCPListenPort   =   "TCPListenPort";
        public const string UDPListenPort   =   "UDPListenPort";
        public const string UDPSendPort     =   "UDPSendPort";

        #endregion

        /// <summary>
        /// Obtained through CommunicationProcessing.GetObject in the constructor. Every instance
        /// method that controls the server or sockets forwards to it.
        /// </summary>
        private CCMCommunication.CommunicationProcessing CommunicationObject = null;

        public Server()
        {
            CommunicationObject = CCMCommunication.CommunicationProcessing.GetObject();
        }

        public void SetPortsFromDB()
        {
            DataTable dtApplicationsetting  =   null;

            // string.Format writes true as True, so the condition begins "Active = True". The text
            // literals of the three setting names are then ORed inside parentheses.
            string whereCondifion           =   string.Format("{0} = {1}", "Active", true);

            whereCondifion                  +=  string.Format(" AND ({0} = {1} OR {2} = {3} OR {4} = {5})",
                                                "SettingName", CDBUtils.convertTextToDBString(TCPListenPort),
                                                "SettingName", CDBUtils.convertTextToDBString(UDPListenPort),
                                                "SettingName", CDBUtils.convertTextToDBString(UDPSendPort));

            // The returned status is not checked. A null or empty table leaves the current port
            // values unchanged.
            ApplicationSettingBO.selectEntities(whereCondifion, out dtApplicationsetting, "SettingName", "KeyValue");
            if( dtApplicationsetting != null && dtApplicationsetting.Rows.Count > 0)
            {
                foreach(DataRow dr in dtApplicationsetting.Rows)
                {
                    // Setting names are matched ignoring case, and any other name falls into the
                    // empty else and is skipped. If a name appears twice, the row read last sets
                    // the port.
                    if(string.Compare(StringUtils.objectToString(dr["SettingName"]), TCPListenPort, true) == 0)
                    {
                        CCMCommunication.CommunicationProcessing.TCPListen = StringUtils.ObjectToInteger(dr["KeyValue"]);
                    }
                    else if(string.Compare(StringUtils.objectToString(dr["SettingName"]), UDPListenPort, true) == 0)
                    {
                        CCMCommunication.CommunicationProcessing.UDPListen = StringUtils.ObjectToInteger(dr["KeyValue"]);
                    }
                    else if(string.Compare(StringUtils.objectToString(dr["SettingName"]), UDPSendPort, true) == 0)
                    {
                        CCMCommunication.CommunicationProcessing.UDPSend = StringUtils.ObjectToInteger(dr["KeyValue"]);
                    }
                    else
                    {
                    }
                }
            }
        }

        public void StartServer()
        {
            // Start TCP Server 
            CommunicationObject.StartServer();
        }

        public void StopServer(bool xiServerClose)
        {
            // The flag is assigned before StopServer runs, so StopServer sees the new value.
            CommunicationObject.ServerClosing   =   xiServerClose;
            CommunicationObject.StopServer();
        }

        public void OpenUDPSocket()
        {
            CommunicationObject.OpenUDPSocket();
        }

        public void CloseUDPSocket()
        {
            CommunicationObject.CloseUDPSocket();
        }

        public void SendStartupMessage()
        {
            CommunicationObject.SendStartupMessage();
        }

        public void MapSerializeClassWithEntity()
        {
            CCMCommunication.ClassMap.DoMapping();
        }

        /// <summary>
        /// Builds thirteen named settings in a fixed array order, then adds the active users. Each
        /// user gets either one CanManageUsers permission or none. Settings come from
        /// ApplicationSettingBO and AdditionalSettingBO, and each value is copied as returned.
        /// </summary>
        public static CCMCommunication.SerializeClass.SerializeSettings GetSettingObject()
        {
            // A user whose name matches this, ignoring case, always receives CanManageUsers,
            // whatever the stored permissions say.
            string strDefaultAdminUserName          =   "ServiceTeam";

            CCMCommunication.SerializeClass.SerializeSettings oSerializeSetting     =   new CCMCommunication.SerializeClass.SerializeSettings();

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSetting    =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSetting.SettingName    =   "CyberCafeName";
            oSetting.SettingValue   =   ApplicationSettingBO.CafeName;
            oSetting.SettingValue   =   oSetting.SettingValue.Replace("é", "e");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingCloseWindow    =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingCloseWindow.SettingName                                                     =   "CloseWindow";

            string strIsWindowHidden                                                            =   ApplicationSettingBO.GetApplicationSettingsValue("ClosedWindow");

            // Upper-casing makes "y" count as "Y". Any other value, including null or empty, is
            // sent as "N".
            if (strIsWindowHidden != null && strIsWindowHidden.Length > 0)
                strIsWindowHidden                                                   =   strIsWindowHidden.ToUpper();

            oSettingCloseWindow.SettingValue                                                    =   strIsWindowHidden == "Y" ? "Y" : "N";

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingAutoLogin       =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingAutoLogin.SettingName                                                       =   "AutoLogin";
            oSettingAutoLogin.SettingValue                                                      =   ApplicationSettingBO.GetApplicationSettingsValue(oSettingAutoLogin.SettingName);

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSetSessionTimeEnable       =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSetSessionTimeEnable.SettingName                                                       =   "SetSessionTimeEnable";
            oSetSessionTimeEnable.SettingValue                                                      =   ApplicationSettingBO.GetApplicationSettingsValue("SetSessionTimeEnable");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingDisplayTime         =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingDisplayTime.SettingName                                                         =   "DisplayTime";
            oSettingDisplayTime.SettingValue                                                        =   AdditionalSettingBO.GetAdditionalSettingValue("DisplayTime");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingEnableUrlTracking           =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingEnableUrlTracking.SettingName                                                           =   "EnableUrlTracking";
            oSettingEnableUrlTracking.SettingValue                                                          =   AdditionalSettingBO.GetAdditionalSettingValue("EnableUrlTracking");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingTerminalSecuritySetting     =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingTerminalSecuritySetting.SettingName                                                     =   "TerminalSecuritySetting";
            oSettingTerminalSecuritySetting.SettingValue                                                    =   AdditionalSettingBO.GetAdditionalSettingValue("TerminalSecuritySetting");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingUrlTrackingType             =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingUrlTrackingType.SettingName                                                             =   "UrlTrackingType";
            oSettingUrlTrackingType.SettingValue                                                            =   AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingType");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingTop20LiveServerStatus       =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingTop20LiveServerStatus.SettingName                                                       =   "Top20LiveServerStatus";
            oSettingTop20LiveServerStatus.SettingValue                                                      =   AdditionalSettingBO.GetAdditionalSettingValue("Top20LiveServerStatus");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingEnableDirectLogin           =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingEnableDirectLogin.SettingName                                                           =   "EnableDirectLogin";
            oSettingEnableDirectLogin.SettingValue                                                          =   AdditionalSettingBO.GetAdditionalSettingValue("EnableDirectLogin");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingEnableRegisterLogin         =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingEnableRegisterLogin.SettingName                                                         =   "EnableRegisterLogin";
            oSettingEnableRegisterLogin.SettingValue                                                        =   AdditionalSettingBO.GetAdditionalSettingValue("EnableRegisterLogin");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingEnableTokenPassword         =   new CCMCommunication.SerializeClass.SerializeApplicationSetting();
            oSettingEnableTokenPassword.SettingName                                                         =   "EnableTokenPassword";
            oSettingEnableTokenPassword.SettingValue                                                        =   AdditionalSettingBO.GetAdditionalSettingValue("EnableTokenPassword");

            CCMCommunication.SerializeClass.SerializeApplicationSetting oSettingTickets = new CCMCommunication.SerializeClass.SerializeApplicationSetting();//this is for getting ticket value

            // Keep this call directly before TicketsPresentValue is read below.
            AdditionalSettingBO.SetTicketValue();
            
            oSettingTickets.SettingName = "TicketsPresent";
            oSettingTickets.SettingValue = AdditionalSettingBO.TicketsPresentValue.ToString();

            // The length must equal the number of assignments below. Adding a setting means
            // raising this size and adding the next index.
            oSerializeSetting.ApplicationSettingList                                    =   new CCMCommunication.SerializeClass.SerializeApplicationSetting[13];
            oSerializeSetting.ApplicationSettingList[0]                                 =   oSetting;
            oSerializeSetting.ApplicationSettingList[1]                                 =   oSettingCloseWindow;
            oSerializeSetting.ApplicationSettingList[2]                                 =   oSettingAutoLogin;
            oSerializeSetting.ApplicationSettingList[3]                                 =   oSetSessionTimeEnable;
            oSerializeSetting.ApplicationSettingList[4]                                 =   oSettingDisplayTime;
            oSerializeSetting.ApplicationSettingList[5]                                 =   oSettingEnableUrlTracking;
            oSerializeSetting.ApplicationSettingList[6]                                 =   oSettingTerminalSecuritySetting;
            oSerializeSetting.ApplicationSettingList[7]                                 =   oSettingUrlTrackingType;
            oSerializeSetting.ApplicationSettingList[8]                                 =   oSettingTop20LiveServerStatus;
            oSerializeSetting.ApplicationSettingList[9]                                 =   oSettingEnableDirectLogin;
            oSerializeSetting.ApplicationSettingList[10]                                 =   oSettingEnableRegisterLogin;
            oSerializeSetting.ApplicationSettingList[11]                                 =   oSettingEnableTokenPassword;
            oSerializeSetting.ApplicationSettingList[12]                                =   oSettingTickets;

            // get user list 
            DataTable dtblUsers                                                         =   null;

            // UId is used only for the permission lookup, while Name and Pwd are copied into each
            // SerializeUser.
            string[] columnNames                                                        =   new string[] { "UId", "Name", "Pwd" };

            string whereCondition                                                       =   string.Format("{0} = {1}", "Active", true);

            GaldaRio.CProcessingStatus oCStatus                                   =   UserBO.selectEntities(whereCondition, out dtblUsers, columnNames);

            // When the query fails or finds no active users, UserList is left unassigned and the
            // error is passed to EWSBO.SaveError.
            if(oCStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.OK && dtblUsers != null && dtblUsers.Rows.Count > 0)
            {
                // ArrayList.Contains compares with Equals on the boxed id. The list must therefore
                // hold int ids for a match to succeed.
                ArrayList alUserPermissions                                                     =   UserSecurityPermissionBO.GetUserSecurityPermissions();

                oSerializeSetting.UserList                                                      =    new CCMCommunication.SerializeClass.SerializeUser[dtblUsers.Rows.Count];

                // index fills UserList in the same order as the rows, so the array has no gaps.
                for (int index = 0; index < dtblUsers.Rows.Count; index++ )
                {
                    DataRow dr                                                                  =   dtblUsers.Rows[index];

                    CCMCommunication.SerializeClass.SerializeUser user                          =   new CCMCommunication.SerializeClass.SerializeUser();

                    user.UserName                                                               =   StringUtils.objectToString(dr["Name"]);
                    user.Pwd                                                                    =   StringUtils.objectToString(dr["Pwd"]);

                    CCMCommunication.SerializeClass.SerializePremission oPermission;

                    if (user.UserName != null && string.Compare(user.UserName.ToUpper(), strDefaultAdminUserName, true) == 0)
                    {
                        user.PermissionList                                                     =   new CCMCommunication.SerializeClass.SerializePremission[1];

                        oPermission                                                             =    new CCMCommunication.SerializeClass.SerializePremission();
                        oPermission.PermissionNumber                                            =    (int)UserSecurityPermissionBO.UserSecurityPermissions.CanManageUsers;
                        user.PermissionList[0]                                                  =    oPermission;
                    }
                    else
                    {
                        // Users matching neither branch keep a null PermissionList rather than an
                        // empty array.
                        int iUserId                                                             =   StringUtils.ObjectToInteger(dr["UId"]);
                        if (alUserPermissions != null && alUserPermissions.Count > 0 && alUserPermissions.Contains(iUserId))
                        {
                            user.PermissionList                                                 =   new CCMCommunication.SerializeClass.SerializePremission[1];

                            oPermission                                                         =    new CCMCommunication.SerializeClass.SerializePremission();
                            oPermission.PermissionNumber                                        =    (int)UserSecurityPermissionBO.UserSecurityPermissions.CanManageUsers;
                            user.PermissionList[0]                                              =    oPermission;
                        }
                    }

                    oSerializeSetting.UserList[index]                                           =   user;
                }
            }
            else
            {
                EWSBO.SaveError(oCStatus.Exception, "GetSettingObject", "CCMBusiness");
            }

            return oSerializeSetting;
        }

        /// <summary>
        /// The thread is a background thread, so it does not keep the process alive. Each call
        /// starts another independent loop.
        /// </summary>
        public void UpdateRunningTimeInDB()
        {
            Thread oThread      =   new Thread(MointorThread);

            oThread.IsBackground     =   true;

            oThread.Start();
        }

        /// <summary>
        /// This static flag is shared by every loop and is checked once per pass. After it is set
        /// to false, a loop can still sleep for up to a minute before it exits.
        /// </summary>
        public static bool RunThread  =   true;
        private void MointorThread()
        {
            while (RunThread)
            {
                ServerApplicationSessionBO.UpdateServerRunningTime();

               // The running-time update above runs on every pass. Login-tracking and scheduled
               // backup run only when the cached "PID" value reads "10".
               if ((StringUtils.objectToString(GaldaRio.Cache.GetFromCache("PID")) == "10"))
               { 
                UserLoginTrackingBO.UpdateUserLoginTrackingLogoutTime();
               
                   // Backup also requires isAccessToPath to be true. The source and target paths
                   // come from static members of DataBaseBackupBO.
                   if (CCMBusiness.DatabaseBackup.DataBaseBackupBO.isAccessToPath == true)
                   {
                       CCMBusiness.DatabaseBackup.DataBaseBackupBO.ScheduledAutoBackup(CCMBusiness.DatabaseBackup.DataBaseBackupBO.DatabaseSourcePath, CCMBusiness.DatabaseBackup.DataBaseBackupBO.ScheduleBackupPath);
                   }
               }

                // 60000 ms gives one pass per minute.
                Thread.Sleep(60000);
            }
        }

    }
}
