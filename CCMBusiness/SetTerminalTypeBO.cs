/*
 * Tells a terminal its type. SendTermainalSpecificSettingMsgToTerminal builds the message with
 * GetSettingObject, which reads the type through TerminalBO, and sends it under the
 * SETTERMINALTYPE command through the object from CommunicationProcessing.GetObject. GetWhiteUrls
 * turns the merged URL whitelist table into an array of SerializeWhiteUrl objects.
 */
#region NameSpaces
using System;
using System.Windows.Forms;
using System.Threading;

using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;

using CCMEntities;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMDAL;
using System.Reflection;
using System.Data;
using static CCMCommunication.SerializeClass.SerializeUrlBlocking;

#endregion

namespace CCMBusiness
{
    public static class SetTerminalTypeBO
    {
        /// <summary>
        /// Method to Process the Terminal Type communication to client like Kiosk Or Facility .
        /// </summary>        
        /// <param name="xiTerminalName"></param>
        public static void SendTermainalSpecificSettingMsgToTerminal(string xiTerminalName)
        {
            MethodInvoker invoker = delegate
            {
                SerializeSetTerminalType TerminalTypeSetting = new SerializeSetTerminalType();
                TerminalTypeSetting = GetSettingObject(xiTerminalName);
                TerminalTypeSetting.Command = "SETTERMINALTYPE";
                TerminalTypeSetting.TerminalName = xiTerminalName;
                CommunicationProcessing CommunicationProcessorObject;
                CommunicationProcessorObject = CommunicationProcessing.GetObject();
                CommunicationProcessorObject.SendSerializeObjectToClient(TerminalTypeSetting, xiTerminalName);
            };
            // The lookup and the send run on a new background thread, so the caller returns at
            // once and the thread does not keep the process alive.
            Thread thrd = new Thread(new ThreadStart(invoker));
            thrd.IsBackground = true;
            thrd.Start();
        }

        /// <summary>
        /// Method to Create Terminal Type .
        /// </summary>        
        /// <param name="TerminalName"></param>

        public static SerializeSetTerminalType GetSettingObject(string TerminalName)
        {
            int TerminalType = 0;
            SerializeSetTerminalType serializeSetTerminalType = new SerializeSetTerminalType();
            try
            {
                TerminalType = TerminalBO.GetTerminalType(TerminalName);
                // An int.MinValue from the lookup becomes 0 before it is stored. If the lookup
                // throws, the error is saved through EWSBO and the object is returned without a
                // TerminalType assigned, never null.
                if (TerminalType == int.MinValue)
                {
                    TerminalType = 0;
                }
                serializeSetTerminalType.TerminalType = TerminalType;
            }
            catch (Exception exception)
            {
                EWSBO.SaveError(exception, "GetSettingObject(string PowerSaveType,string CSMSetting)", "CCMBusiness.TerminalSpecificSettingBO");
            }
            return serializeSetTerminalType;
        }
        
        
        /// <summary>
        /// Returns null when the merged list yields no table, and an empty array for a table with
        /// no rows. Each slot takes the row's URL column as a string; if a row throws, the error is
        /// logged and the array comes back with its later slots null.
        /// </summary>
        private static SerializeWhiteUrl[] GetWhiteUrls()
        {
            SerializeWhiteUrl[] whiteList = null;
            try
            {
                DataTable oDatatable = null;

                CProcessingStatus retVal = URLBlockingDAL.GetMergedWhiteList(out oDatatable);

                if (oDatatable != null)
                {
                    whiteList = new SerializeWhiteUrl[oDatatable.Rows.Count];
                    for (int i = 0; i < oDatatable.Rows.Count; i++)
                    {
                        SerializeWhiteUrl tempWhiteListObject = new SerializeWhiteUrl();

                        tempWhiteListObject.Url = StringUtils.objectToString (oDatatable.Rows[i]["URL"]);
                        whiteList.SetValue(tempWhiteListObject, i);
                    }
                }

            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, exception.Message);
            }
            return whiteList;
        }
    }
}
