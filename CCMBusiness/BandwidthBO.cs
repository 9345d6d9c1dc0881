/*
 * Keeps the bandwidth rules stored per category, sends them to client terminals, and holds a
 * cached copy of two download values that other code reads. Rows are read through BandwidthDAL and
 * split by category into download and upload lists. They are wrapped in a SerializeBandwidth
 * message, which SendBandwidthSettingsToClients sends on a background thread either to every
 * terminal or to one. AddUpdateBandwidthSettings writes a row keyed by name and category and, on
 * success, refreshes the static download values; GetSetDownloadValues reloads them from the
 * database instead. A date-filtered consumption report query is also built here.
 */
using System;
using GaldaRio;
using System.Data;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMEntities;
using CCMDAL;
using System.Windows.Forms;
using System.Threading;

namespace CCMBusiness
{
    public static class BandwidthBO
    {
        /// <summary>
        /// Cached download limit shared by all callers. It is written only by
        /// AddUpdateBandwidthSettings and GetSetDownloadValues, and both clamp it so it is never
        /// negative.
        /// </summary>
        public  static  int  DownloadLimitValue = 0;
        /// <summary>
        /// True only when the stored ShowDownloadProgress value, after trimming, is exactly "1";
        /// any other text, including empty, gives false.
        /// </summary>
        public static bool isShowDownloadProgress = false;
        /// <summary>
        /// Filter passed to BandwidthDAL so that only rows marked for sending reach the clients.
        /// </summary>
        const string SENDSATUS_TRUE = "SendStatus = true";
        const string CONDITION_BCID = "BCID = {0}";
        /// <summary>
        /// Identifies a single setting by name plus category; both the add-or-update check and the
        /// single-value lookup use it, so a name can repeat across categories.
        /// </summary>
        const string CONDITION_ACTIONNAME_BCID = "ActionName = {0} AND BCID = {1}";
        /// <summary>
        /// A null FromDt is replaced by 01/01/1900 before DateValue is applied, so such sessions
        /// match only a range that includes that day. The #...# delimiters are Jet/Access date
        /// literals, and BETWEEN includes both ends.
        /// </summary>
        const string CONDITION_BANDWIDTH_CONSUMPTION_REPORT = "DateValue(IIF(tCustomerSessionTerminal.FromDt IS NULL, '01/01/1900',tCustomerSessionTerminal.FromDt)) BETWEEN #{0}# AND #{1}# ";

        /// <summary>
        /// Values stored in the ActionName column for download settings; AddUpdateBandwidthSettings
        /// compares entity names against them exactly, including case.
        /// </summary>
        public const string DownloadLimit = "Limit";
        public const string Alert = "Alert";
        public const string EnableLimit = "EnableLimit";
        public const string ShowDownloadProgress = "ShowDownloadProgress";
        /// <summary>
        /// Compared case-insensitively against the EnableBandwidth additional setting, so "True"
        /// and "TRUE" also count.
        /// </summary>
        public const string TRUE = "true";

        /// <summary>
        /// Send bandwidth setting in separate thread.
        /// </summary>
        /// <param name="xiTerminalName">terminal name in string.</param>
        /// <returns>none.</returns>
        public static void SendBandwidthSettingsToClients(string xiTerminalName)
        {
            
            // All the work runs inside this delegate, so the caller returns at once and gets no
            // status back.
            ThreadStart start = new ThreadStart(delegate
            {
                SerializeBandwidth serializerObject = new SerializeBandwidth();
                // When bandwidth is not enabled, clients still receive a BANDWIDTH command, but
                // with empty download and upload lists.
                if (string.Compare(AdditionalSettingBO.GetAdditionalSettingValue("EnableBandwidth"),TRUE,true)==0)
                {
                    
                    serializerObject = BandwidthBO.GetBandwidthSettingObject();
                }
                else
                {
                    serializerObject.DownloadSettingList = new SerializeBandwidthSetting[0];
                    serializerObject.UploadSettingList = new SerializeBandwidthSetting[0];
                }
                serializerObject.Command = "BANDWIDTH";
                CommunicationProcessing communicationProcessing =
                                        CommunicationProcessing.GetObject();
                // A null or empty terminal name means broadcast over TCP to all clients; otherwise
                // only the named terminal is sent the message, and its name is stamped on it.
                if (string.IsNullOrEmpty(xiTerminalName))
                {
                    communicationProcessing.BroadcastUsingTCP(serializerObject);
                }
                else
                {
                    serializerObject.TerminalName = xiTerminalName;
                    communicationProcessing.SendSerializeObjectToClient(serializerObject, xiTerminalName);
                }
            });

            // A background thread does not keep the process alive at shutdown, so a pending send
            // may be dropped when the application exits.
            new Thread(start) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Get bandwidth setting object from database
        /// </summary>
        /// <returns>serialize bandwidth class type object.</returns>
        public static SerializeBandwidth GetBandwidthSettingObject()
        {
            // The lists are attached to this object only after both are built, at the end of the
            // try block. If an exception occurs, the error is logged and the object is still
            // returned without lists set here.
            SerializeBandwidth serializeBandwidthObj = new SerializeBandwidth();//list of bandwidth settings
            SerializeBandwidthSetting[] dsettingList = null;//bandwidth setting list
            SerializeBandwidthSetting[] usettingList = null;//bandwidth setting list

            try
            {
                DataTable dt = null;
                BandwidthDAL.SelectEntities(SENDSATUS_TRUE, out dt);
                if (dt != null && dt.Rows.Count > 0)
                {   //list of download settings
                    // BCID holds the category number: 1 for download and 2 for upload, cast from
                    // BandwidthCategory.
                    string condition = string.Format(CONDITION_BCID, (int)BandwidthCategory.DOWNLOAD);
                    DataRow[] downloadList = dt.Select(condition);
                    dsettingList = new SerializeBandwidthSetting[downloadList.Length];
                    for (int i = 0; i < downloadList.Length; i++)
                    {
                        SerializeBandwidthSetting serializeBandwidthSettingObj = new SerializeBandwidthSetting();
                        serializeBandwidthSettingObj.SettingName = StringUtils.objectToString(downloadList[i]["ActionName"]);
                        // An inactive setting is still sent under its name, but with an empty
                        // value, so the client receives the name without a value.
                        if (StringUtils.ObjectToBool(downloadList[i]["Active"]))
                            serializeBandwidthSettingObj.SettingValue = StringUtils.objectToString(downloadList[i]["ActionValue"]);
                        else
                            serializeBandwidthSettingObj.SettingValue = string.Empty;
                           
                        dsettingList.SetValue(serializeBandwidthSettingObj, i);
                        
                    }
                    //list of upload settings
                    string condition2 = string.Format(CONDITION_BCID, (int)BandwidthCategory.UPLOAD);
                    DataRow[] uploadList = dt.Select(condition2);
                    usettingList = new SerializeBandwidthSetting[uploadList.Length];
                    for (int i = 0; i < uploadList.Length; i++)
                    {
                        SerializeBandwidthSetting serializeBandwidthSettingObj = new SerializeBandwidthSetting();
                        serializeBandwidthSettingObj.SettingName = StringUtils.objectToString(uploadList[i]["ActionName"]);

                        if (StringUtils.ObjectToBool(uploadList[i]["Active"]))
                            serializeBandwidthSettingObj.SettingValue = StringUtils.objectToString(uploadList[i]["ActionValue"]);
                        else
                            serializeBandwidthSettingObj.SettingValue = string.Empty;
                        usettingList.SetValue(serializeBandwidthSettingObj, i);
                    }
                   
                }
                else 
                {
                    // No rows still yields empty arrays rather than null, so the message carries
                    // two empty lists.
                    dsettingList = new SerializeBandwidthSetting[0];
                    usettingList = new SerializeBandwidthSetting[0];
                
                }


                serializeBandwidthObj.DownloadSettingList = dsettingList;
                serializeBandwidthObj.UploadSettingList = usettingList;
            }
            catch (Exception exception)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return serializeBandwidthObj;
        }

        ///<summary>
        ///Add or update BandwidthSetting object
        ///<param name = "xiBandwidthEntity"> Bandwidth object</param>
        ///<returns>CProcessingStatus</returns>
        /// </summary>
        public static CProcessingStatus AddUpdateBandwidthSettings(BandwidthEntity xiBandwidthEntity)
        {
            CProcessingStatus processStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);

            string condition;


            string settingName = xiBandwidthEntity.ActionName;
            int bandwidthActionID = xiBandwidthEntity.BCID;

            // Name and category are converted to database literals and form the key. The same
            // condition then decides insert versus update and scopes the update.
            condition = string.Format(CONDITION_ACTIONNAME_BCID, CDBUtils.convertTextToDBString(settingName), CDBUtils.convertIntegerToDBString(bandwidthActionID));
            int count = BandwidthDAL.GetCount(condition);

            // No existing row for this name and category means a new row; otherwise every row
            // matching the condition is updated.
            if (count < 1)
            {
                processStatus = BandwidthDAL.Insert(xiBandwidthEntity);
            }
            else
            {
                processStatus = BandwidthDAL.Update(xiBandwidthEntity, condition);
            }

            // Only a successful write in the download category touches the cache. This keeps the
            // statics in step with the database without re-reading it. Example:
            // ShowDownloadProgress " 1 " gives true, and Limit "-5" becomes 0.
            if (processStatus.ProcessingStatus == CProcessingStatus.Status.SUCCESS && bandwidthActionID == (int)BandwidthCategory.DOWNLOAD)
            {
                if (xiBandwidthEntity.ActionName == ShowDownloadProgress)
                    isShowDownloadProgress = (xiBandwidthEntity.ActionValue.Trim() == (1).ToString() ? true : false);
                if (xiBandwidthEntity.ActionName == DownloadLimit)
                {
                    DownloadLimitValue = StringUtils.StringToInteger(xiBandwidthEntity.ActionValue);
                    if (DownloadLimitValue < 0) DownloadLimitValue = 0;
               
                }
            }

            return processStatus;
        }

        /// <summary>
        /// Reloads both cached download values from the database. A missing ShowDownloadProgress
        /// row reads as an empty string, which gives false. The limit is clamped to zero or above,
        /// as on save.
        /// </summary>
        public static void GetSetDownloadValues()
        {
            isShowDownloadProgress = (GetBandwidthActionValue(ShowDownloadProgress, BandwidthCategory.DOWNLOAD).Trim() == (1).ToString() ? true : false);
            DownloadLimitValue = StringUtils.StringToInteger(GetBandwidthActionValue(DownloadLimit, BandwidthCategory.DOWNLOAD));
            if (DownloadLimitValue < 0) DownloadLimitValue = 0;
        }

        /// <summary>
        /// Get Bandwidth Actionvalue from database based on actionname and cat id
        /// </summary>
        /// <param name="xiActionName">name of the action</param>
        /// <param name="xiBandwidthCategory">category id</param>
        /// <returns>action value in string</returns>

        public static string GetBandwidthActionValue(string xiActionName, BandwidthCategory xiBandwidthCategory)
        {
            string actionValue = string.Empty;
            string condition = string.Format(CONDITION_ACTIONNAME_BCID, CDBUtils.convertTextToDBString(xiActionName), CDBUtils.convertIntegerToDBString((int)xiBandwidthCategory));
            BandwidthEntity bandwidthEnitty = new BandwidthEntity();
            BandwidthDAL.SelectEntity(condition, bandwidthEnitty);
            if (bandwidthEnitty != null && bandwidthEnitty.BandwidthSettingID > 0)
            {
                actionValue = bandwidthEnitty.ActionValue;
            }
            bandwidthEnitty = null;
            return actionValue;
        }

        /// <summary>
        /// Both dates are formatted by StringUtils.DateToString into the report condition; the
        /// filtered rows come back through oDatatable along with the DAL status.
        /// </summary>
        public static CProcessingStatus GetFilterBandwidthConsumptionReport(DateTime FromDate, DateTime ToDate, out DataTable oDatatable)
        {
            /* tCustomerSessionTerminal.FromDt IS NULL condition is included because FromDt stores NULL value in database
               so to get its values for report condition is given to filter the data based on period.
             */
            string condition = string.Format(CONDITION_BANDWIDTH_CONSUMPTION_REPORT, StringUtils.DateToString(FromDate), StringUtils.DateToString(ToDate));
            return CCMDAL.BandwidthDAL.GetFilterBandwidthDataForReport(condition, out oDatatable);
        }


        /// <summary>
        /// Bandwidth Categories.
        /// </summary>
        public enum BandwidthCategory : int
        {
            /// <summary>
            /// Download is an alias with the same value, 1, as DOWNLOAD, so either name selects the
            /// same BCID.
            /// </summary>
            DOWNLOAD=1, UPLOAD=2, Download = DOWNLOAD
        }


    }
}
