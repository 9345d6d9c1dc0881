/*
 * Handles a terminal's handshake message. It registers or refreshes the terminal row, and when a
 * customer is logged in it marks the temp session Busy and resynchronises session time. The
 * terminal is looked up by name among active rows and inserted or updated through TerminalBO. For
 * a customer it then calls TempSessionBO for the status update, the time total and the
 * synchronisation; the cached "PID" value selects which SynchronizeClientTime overload runs. The
 * reply is either an error message or a handshake carrying a session status for the terminal.
 */
using System;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;

using CCMEntities;
using CCMCommunication.SerializeClass;


namespace CCMBusiness
{
    public static class HandshakeBO
    {
        public static CCMMessage ChangeTerminalStatus(SerializeHandshake xiHandshakeObject)
        {
            CCMMessage ccCommStructObj = null;
            bool isError = false;
            // Only active terminal rows with this name are considered, so an inactive row with the
            // same name leads to a new insert.
            string condition = string.Format("TerminalName = {0} AND Active = True ", CDBUtils.convertTextToDBString(xiHandshakeObject.TerminalName));
            // The cached "PID" value is read once as text and later chooses the synchronisation
            // call; a missing entry gives whatever objectToString returns for it.
            string strPID = StringUtils.objectToString(Cache.GetFromCache("PID"));
                    

            TerminalEntity terminalEntity = new TerminalEntity();
            TerminalBO.selectEntity(condition, terminalEntity);
            CProcessingStatus iStatus = new CProcessingStatus();
            iStatus.ProcessingStatus = CProcessingStatus.Status.SUCCESS;
            // A TerminalId still at int.MinValue after the select means no row was found, so a new
            // terminal of type Other is inserted.
            if (terminalEntity.TerminalId == int.MinValue)
            {
                terminalEntity.Active = true;
                terminalEntity.ClientTerminalId = xiHandshakeObject.ClientTerminalId;
                terminalEntity.IPAddress = xiHandshakeObject.IPAddress;
                terminalEntity.MACAddress = xiHandshakeObject.MACAddress;
                // A new terminal's name is stored upper-cased from the handshake; a null name
                // stays null instead of throwing.
                terminalEntity.TerminalName = (xiHandshakeObject.TerminalName==null?null:xiHandshakeObject.TerminalName.ToUpper());
                terminalEntity.SubmitDate = System.DateTime.Now;
                terminalEntity.Version = xiHandshakeObject.VersionNumber;
                terminalEntity.TerminalCode = StringUtils.ObjectToInteger(xiHandshakeObject.TerminalCode);
                terminalEntity.TerminalType =(int) TerminalBO.TerminalType.Other;
                iStatus = TerminalBO.insert(terminalEntity);
            }
            else
            {
                terminalEntity.ClientTerminalId = xiHandshakeObject.ClientTerminalId;
                terminalEntity.IPAddress = xiHandshakeObject.IPAddress;
                terminalEntity.MACAddress = xiHandshakeObject.MACAddress;
                terminalEntity.Version = xiHandshakeObject.VersionNumber;
                // For an existing terminal the stored name is upper-cased, not the name from the
                // handshake; other fields are refreshed from the message.
                terminalEntity.TerminalName = (terminalEntity.TerminalName == null ? null : terminalEntity.TerminalName.ToUpper());
                terminalEntity.TerminalCode = StringUtils.ObjectToInteger(xiHandshakeObject.TerminalCode);
                iStatus = TerminalBO.update(terminalEntity);
            }

            isError = (iStatus.ProcessingStatus == CProcessingStatus.Status.FAILED);
            // Session work happens only when the write succeeded and the handshake names a
            // customer; int.MinValue there means no customer.
            if (!isError && xiHandshakeObject.CustomerId != int.MinValue)
            {
                string condition1 = string.Format(
                    "CustomerId = {0} AND TerminalName = {1} AND TransferSession = False",
                    xiHandshakeObject.CustomerId,
                    CDBUtils.convertTextToDBString(xiHandshakeObject.TerminalName));
                TempSessionEntity tempSessionEntity = new TempSessionEntity();
                tempSessionEntity.TerminalStatus = TerminalBO.TerminalStatus.Busy.ToString();
                string[] fieldList = new string[] { "TerminalStatus" };
                // Only the TerminalStatus column is written, on the customer's non-transferred
                // rows for this terminal.
                iStatus =TempSessionBO.update(tempSessionEntity, condition1, fieldList);
                isError = (iStatus.ProcessingStatus == CProcessingStatus.Status.FAILED);

                int TotalSessionTick = TempSessionBO.GetTotalSessionTime(xiHandshakeObject.CustomerId);
                // Pending time is recomputed from the server's session total. Example:
                // TotalTickTime 600 and a stored total of 450 give PendingTickTime 150, whatever
                // the client sent.
                if (xiHandshakeObject.TotalTickTime - TotalSessionTick != xiHandshakeObject.PendingTickTime)
                    xiHandshakeObject.PendingTickTime = xiHandshakeObject.TotalTickTime - TotalSessionTick;
                // The PID text is compared case-insensitively with "5" and "10". "10" passes the
                // download, upload and bandwidth counters as well; "5" and every other value use
                // the same shorter call.
                if (string.Compare("5", strPID, true) == 0)
                {
                    isError = TempSessionBO.SynchronizeClientTime(xiHandshakeObject.CustomerId,
                                                                         xiHandshakeObject.TerminalName,
                                                                         xiHandshakeObject.PendingTickTime,
                                                                         xiHandshakeObject.TotalTickTime, true);
                }
                else if (string.Compare("10", strPID, true) == 0)
                {
                    isError =TempSessionBO.SynchronizeClientTime(xiHandshakeObject.CustomerId,
                                                                         xiHandshakeObject.TerminalName,
                                                                         xiHandshakeObject.PendingTickTime,
                                                                         xiHandshakeObject.TotalTickTime,
                                                                         true, 
                                                                         xiHandshakeObject.Download,
                                                                         xiHandshakeObject.Upload,
                                                                         xiHandshakeObject.BandWidth,
                                                                         xiHandshakeObject.ClinckDownload,
                                                                         xiHandshakeObject.ClinckUpload,
                                                                         xiHandshakeObject.ClinckBandWidth
                                                                         );
                }
                else
                {
                    isError = TempSessionBO.SynchronizeClientTime(xiHandshakeObject.CustomerId,
                                                                         xiHandshakeObject.TerminalName,
                                                                         xiHandshakeObject.PendingTickTime,
                                                                         xiHandshakeObject.TotalTickTime,
                                                                         true);
                }

            }

            // isError holds the result of the last step that set it, so the reply depends on the
            // last call made.
            if (isError)
            {
                ccCommStructObj = new SerializeCCMError();
            }
            else
            {
                SerializeHandshake xoHandshakeStruct = new SerializeHandshake();
                string condition2 = string.Format(
                    "TerminalName = {0} AND TransferSession = False",
                    CDBUtils.convertTextToDBString(xiHandshakeObject.TerminalName));
                int count = TempSessionBO.getCount(condition2);

                // SessionStatus is 0 when the terminal has no non-transferred temp session rows,
                // and 2 when it has at least one.
                xoHandshakeStruct.SessionStatus = (count == 0) ? 0 : 2;
                ccCommStructObj = xoHandshakeStruct;
            }
            return ccCommStructObj;
        }       
    }
}
