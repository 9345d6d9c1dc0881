using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Runtime.InteropServices;

using CCMBusiness;
using GaldaRio;
using GaldaRio.Data;


namespace CCMUI.UILibrary
{
    /// <summary>
    /// Backs up, compacts and repairs CCM.c3m in place. It writes the result to a temporary file
    /// first and swaps it in only after CompactDatabase succeeds.
    /// </summary>
    public class CompactRepair
    {
        #region Class Data Members

        public delegate void CompletedDelegate(CProcessingStatus xiProcessingStatusObject);
        public event CompletedDelegate RepairCompleted;

        private const string RepairedFileName = "_repaired.c3m";
        private const string DatabaseName = "CCM.c3m";
        private const string ldbDatabaseName = "CCM.ldb";

        #endregion

        #region Class Methods

        /// <summary>
        /// func used to taking the backup of the original copy
        /// </summary>
        public bool TaskeCCMOriginalBackup(string xiDataBasePath)
        {
            bool returnValue = false;
            try
            {
                string srcFile = Path.Combine(xiDataBasePath, DatabaseName);
                // A single fixed backup name is used, so each run replaces the previous backup.
                string destFile = xiDataBasePath + "/C3MOriginal.tdc";

                if (File.Exists(destFile))
                {
                    // Clears read-only so the old backup can be deleted.
                    File.SetAttributes(destFile, FileAttributes.Normal);
                    File.Delete(destFile);
                }
                File.Copy(srcFile, destFile, true);
                returnValue = true;
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "TaskeCCMOriginalBackup", "CompactRepair.cs");

            }
            return returnValue;
        }
        /// <summary>
        /// func used to removeing the unwanted db file.
        /// </summary>
        public bool DeleteLDBFile(string xiDatabasePath)
        {
            bool returnValue = false;
            try
            {
                // The .ldb lock file is left behind when Jet closes uncleanly. It is removed so
                // the compact is not blocked.
                string ldbFile = Path.Combine(xiDatabasePath, ldbDatabaseName);
                DeleteFile(ldbFile);
                returnValue = true;
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "DeleteLDBFile", "CompactRepair.cs");
            }
            return returnValue;
        }

        public CProcessingStatus CompactAndRepair(string xiConnectionString, string xiDatabasePath)
        {
            // Starts as Complete. Only the error paths below change it.
            CProcessingStatus processinStatusObject = new CProcessingStatus(CProcessingStatus.Status.Complete);

            // close any connections to the db as we need exclusive access to compact and repair
            COleDbHelper helper = new COleDbHelper();
            // Compacting needs exclusive access, so pooled connections are released before any
            // file is touched.
            helper.ReleaseConnection();

            string destFileName = Path.Combine(xiDatabasePath, DatabaseName);
            string destCompactedRepairedFile = Path.Combine(xiDatabasePath, DatabaseName + RepairedFileName);
            try
            {



                // take the backup of original copy
                if (!TaskeCCMOriginalBackup(xiDatabasePath))
                {
                    // Stops before touching the database when no backup could be made.
                    processinStatusObject.ProcessingStatus = CProcessingStatus.Status.Error;
                    return processinStatusObject;
                }

                if (!DeleteLDBFile(xiDatabasePath))
                {
                    processinStatusObject.ProcessingStatus = CProcessingStatus.Status.Error;
                    return processinStatusObject;

                }
                // CompactDatabase will not write over an existing file, so a leftover output from
                // an earlier run must be removed first.
                if (!DeleteFile(destCompactedRepairedFile))
                {
                    processinStatusObject.ProcessingStatus = CProcessingStatus.Status.Error;
                    return processinStatusObject;
                }



                // Create the object type using the ProgID.
                Type objClassType = Type.GetTypeFromProgID("JRO.JetEngine");

                // Create a instance of the object type.
                object objJetEngine = Activator.CreateInstance(objClassType);

                // Current connection string
                object[] args = new object[2];
                args.SetValue(xiConnectionString, 0);

                // Every occurrence of the database name in the connection string is swapped, so
                // "Data Source=C:\x\CCM.c3m" becomes "Data Source=C:\x\CCM.c3m_repaired.c3m",
                // which is the same path as destCompactedRepairedFile.
                string newConnectionString = xiConnectionString.Replace(DatabaseName, DatabaseName + RepairedFileName);
                // Engine Type=5 tells Jet to write the compacted copy in Jet 4.x format.
                args.SetValue(newConnectionString + ";Jet OLEDB:Engine Type=5", 1);

                // compact and repaire the database in the new file.
                try
                {
                    objJetEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null,
                    objJetEngine, args);

                    int returnValue = System.Runtime.InteropServices.Marshal.GetLastWin32Error();

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objJetEngine);
                }
                catch (COMException ex)
                {
                    // Prefers the inner exception when it carries a message, since it usually says
                    // more than the COM wrapper.
                    processinStatusObject.Exception = ex.InnerException != null && ex.InnerException.Message != null && ex.InnerException.Message.Length > 0
                                                      ?
                                                      ex.InnerException : ex;
                    processinStatusObject.ProcessingStatus = CProcessingStatus.Status.Error;
                    return processinStatusObject;
                }
                objJetEngine = null;

                // delete the old file
                bool bReturnVal = DeleteFile(destFileName);

                // DeleteFile returns false only when deletion threw. In that case the compacted
                // copy is copied over the original instead of being moved into its place.
                if (bReturnVal)
                {
                    // now rename the new file to the old file name
                    File.Move(destCompactedRepairedFile, destFileName);
                }
                else
                {
                    //In windows 7 , the file deleting has some issues , hence temporarily anti viurs is removing the file likewise we are copying the overwriting the existing file.
                    File.SetAttributes(destFileName, FileAttributes.Normal);
                    File.Copy(destCompactedRepairedFile, destFileName, true);
                    DeleteFile(destCompactedRepairedFile);
                }
            }
            catch (Exception ex)
            {
                processinStatusObject.Exception = ex.InnerException != null && ex.InnerException.Message != null && ex.InnerException.Message.Length > 0
                                                      ?
                                                      ex.InnerException : ex;
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "CompactAndRepair", "CompactRepair.cs");
                processinStatusObject.ProcessingStatus = CProcessingStatus.Status.Error;
                // Removes any partial output while CCM.c3m still exists. If the failure came before
                // the original was deleted, CCM.c3m is still intact and the backup exists.
                if (File.Exists(destFileName))
                {
                    DeleteFile(destCompactedRepairedFile);
                }
            }
            return processinStatusObject;
        }

        /// <summary>
        /// The work runs on the calling thread. This returns only after RepairCompleted has fired.
        /// </summary>
        public void CompactAndRepairAsyn(string xiConnectionString, string xiDatabasePath)
        {
            ArrayList args = new ArrayList(2);
            args.Add(xiConnectionString);
            args.Add(xiDatabasePath);
            this.MonitorRepairThread(args);
        }

        private void MonitorRepairThread(object xiObject)
        {
            ArrayList args = (ArrayList)xiObject;

            CProcessingStatus processinStatusObject = CompactAndRepair(args[0].ToString(), args[1].ToString());

            // Check to see if the worker function already invoked us.            
            if (RepairCompleted != null)
            {
                RepairCompleted(processinStatusObject);
                // Clearing the event means each subscription is notified at most once. Callers
                // must subscribe again before the next run.
                RepairCompleted = null;
            }
        }

        /// <summary>
        /// Returns true when the file does not exist, so callers treat "already absent" as success.
        /// Failures are logged, not thrown.
        /// </summary>
        private bool DeleteFile(string xiFileName)
        {
            bool returnValue = false;
            try
            {
                if (File.Exists(xiFileName))
                {
                    // the file was not deleting because of ReadOnly Attribute
                    File.SetAttributes(xiFileName, FileAttributes.Normal);
                    File.Delete(xiFileName);
                }
                returnValue = true;
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "DeleteFile", "CompactRepair.cs");
            }

            return returnValue;
        }
        #endregion
    }
}
