/*
 * Watches one print queue through a PrintWatch object and mirrors its jobs into printer job rows
 * in the database. InitializeWatchPrinter opens the printer. StartWatchPrinter builds the
 * waiting-row condition, removes rows for jobs no longer queued, subscribes to JobDataReceived and
 * starts watching. CloseWatchPrinter closes the printer. Each batch of job data is handled under a
 * lock shared by all instances: every job is either matched to its stored row by printer name and
 * job id and updated, or inserted as a new row, with customer ids filled from an open terminal
 * session.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMDAL;
using CCMEntities;
using GarriVan;
using System.Reflection;

namespace CCMBusiness
{
    public class Printer
    {
                #region Constants

        /// <summary>
        /// Finds a stored row by this printer's name and the spooler job id; the name goes through
        /// CDBUtils.convertTextToDBString before it is placed in the text.
        /// </summary>
        private const string QUERY_PRINTERJOB_CONDITION = " PrinterName = {0} AND JobId = {1} ";
        /// <summary>
        /// Passed as the sort order with that lookup, highest PrinterJobId first.
        /// </summary>
        private const string QUERY_PRINTJOB_ORDERBY = "PrinterJobId DESC";

        /// <summary>
        /// Static, so job batches from every Printer instance are handled one at a time, not just
        /// batches for the same printer.
        /// </summary>
        private static object syncLock = new object();
        private static object syncLock2 = new object();
        /// <summary>
        /// Selects this printer's inactive rows whose status is neither {1} nor {2};
        /// StartWatchPrinter fills these with Deleted (256) and Printed (128). NOT IN compares
        /// whole values, not bits, so a row stored with status 144 (Printed plus Printing) still
        /// matches.
        /// </summary>
        private const string QUERY_PRINTSTATUS_CONDITION = "PrinterName = ({0}) AND JobStatus NOT IN ({1}, {2}) AND tPrinterJob.Active = False";
        /// <summary>
        /// Finds the open session on a terminal, where TransferSession is False, so its customer
        /// ids can be copied onto a job.
        /// </summary>
        private const string QUERY_TERMINALTRANSFER_CONDITION = " TerminalName = {0} AND TransferSession = False ";
        private const string COMMASEAPARATOR = ", ";


        #endregion

        #region Public Component

        /// <summary>
        /// Each member is a single bit, and the code tests them with bitwise AND on a combined
        /// status value; negative statuses are checked separately before any bit test.
        /// </summary>
        public enum JOBSTATUS
        {
            None = 0,
            
            Paused = 1,
            Error = 2,
            Deleting = 4,
            Spooling = 8,
            Printing = 16,
            Offline = 32,
            Paperout = 64,
            
            Printed = 128,
            Deleted = 256,
            Blocked_Devq = 512,
            User_Intervention = 1024,

            Restart = 2048,
            Complete = 4096,
            Retained = 8192,
            Rendering_Locally = 16384
        }

        #endregion

        #region Private  Variables
        /// <summary>
        /// Created by InitializeWatchPrinter; StartWatchPrinter and CloseWatchPrinter do nothing
        /// while it is null.
        /// </summary>
        private PrintWatch PrintWatchObject = null;
        private string printerName = string.Empty;
        private string displayPrinterName = string.Empty;
        private bool watchRunning = false;
        /// <summary>
        /// Built by StartWatchPrinter and used by DeleteJobs; it stays empty until
        /// StartWatchPrinter has run.
        /// </summary>
        private string waitingJobCondition = string.Empty;
        #endregion
        #region Public Variables

       
        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }

        public string DisplayPrinterName
        {
            get { return displayPrinterName; }
            set { displayPrinterName = value; }
        }

        /// <summary>
        /// True only after StartWatchPrinter completes without an exception, and false again after
        /// CloseWatchPrinter.
        /// </summary>
        public bool WatchRunning
        {
            get { return watchRunning; }
        }
        #endregion

       
        #region Constructors

        /// <summary>
        /// Only stores the name; no printer is opened until InitializeWatchPrinter runs.
        /// </summary>
        public Printer(string xiPrinterName)
        {
            printerName = xiPrinterName;
        }
        #endregion


        #region Private Methods

        /// <summary>
        /// Handler for PrintWatch.JobDataReceived. For each usable job it decides whether to insert
        /// a new row or update the stored one, then hands that decision to InsertPrintJob. Any
        /// exception ends the rest of the batch and is logged, not rethrown.
        /// </summary>
        private void PrintWatchObject_JobDataReceived(ArrayList JobList)
        {
            lock (syncLock)
            {
                try
                {
                    if (JobList == null || JobList.Count == 0)
                    {
                        return;
                    }

                    foreach (Job jobObject in JobList)
                    {
                        // Only jobs with a positive id and no error message are stored; any other
                        // entry has its error message logged instead.
                        if (jobObject != null && jobObject.JobId > 0 && string.IsNullOrEmpty(jobObject.ErrorMessage))
                        {
                            // A job with a negative status and no pages is skipped without a
                            // lookup or a log entry.
                            if (jobObject.JobStatus < 0 && jobObject.NoOfPages <= 0)
                            {
                                continue;
                            }

                            bool insertJob = false;
                            PrinterJob printerJobObject = new PrinterJob();

                            // When ChangeReason is non-negative and has bit 256 set, a job without
                            // a printer name may only update an existing row, while a job with a
                            // name is always inserted as new.
                            if (jobObject.ChangeReason > -1 && (jobObject.ChangeReason & 256) == 256)
                            {
                                if (string.IsNullOrEmpty(jobObject.PrinterName))
                                {
                                    // With pages or a status, the stored row is looked up; if none
                                    // exists, or if the job has neither pages nor a status, the
                                    // job is dropped.
                                    if (jobObject.NoOfPages > 0 || jobObject.JobStatus > 0)
                                    {
                                        string condition = string.Format(QUERY_PRINTERJOB_CONDITION,
                                                                CDBUtils.convertTextToDBString(this.PrinterName), jobObject.JobId);
                                        PrinterJobBO.selectEntity(condition, QUERY_PRINTJOB_ORDERBY, printerJobObject);
                                        if (printerJobObject.PrinterJobId <= 0)
                                        {
                                            continue;
                                        }
                                        insertJob = false;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    jobObject.PrinterName = PrintWatchObject.PrinterName;
                                    jobObject.SubmittedDate = DateTime.Now;
                                    insertJob = true;
                                }
                            }
                            else
                            {
                                // Otherwise the job is stamped with the watcher's printer name and
                                // the current time, and it is inserted only if no stored row
                                // matches its job id.
                                jobObject.PrinterName = PrintWatchObject.PrinterName;
                                jobObject.SubmittedDate = DateTime.Now;
                                string condition = string.Format(QUERY_PRINTERJOB_CONDITION,
                                                        CDBUtils.convertTextToDBString(this.PrinterName), jobObject.JobId);
                                PrinterJobBO.selectEntity(condition, QUERY_PRINTJOB_ORDERBY, printerJobObject);
                                insertJob = printerJobObject.PrinterJobId <= 0;
                                // A stored row already marked exactly Printed gets a fresh row
                                // when the job comes back with the Restart bit: stored 128 and
                                // incoming 2064 (Restart plus Printing) gives 2064 & 2048 = 2048,
                                // so insertJob becomes true.
                                if (!insertJob
                                    && printerJobObject.JobStatus == (int)JOBSTATUS.Printed
                                    && jobObject.JobStatus > -1
                                    && (jobObject.JobStatus & (int)JOBSTATUS.Restart) == (int)JOBSTATUS.Restart)
                                {
                                    insertJob = true;
                                }
                            }

                            printerJobObject = InsertPrintJob(jobObject, insertJob, printerJobObject);
                        }
                        else
                        {
                            Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, jobObject.ErrorMessage, Log.LogType.Both);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message, Log.LogType.Both);
                }
            }
        }

        /// <summary>
        /// Writes one job to the database and returns the object it wrote. On insert it builds a
        /// new row; on update it merges fresh values from JobObject into the loaded
        /// PrinterJobObject. Either way, a successful write sets PrinterJobBO.GetDataFromDatabase
        /// to true.
        /// </summary>
        private PrinterJob InsertPrintJob(Job JobObject, bool insertJob, PrinterJob PrinterJobObject)
        {
            CProcessingStatus retVal;
            DataTable sessionTable;
            string condition;

            if (insertJob)
            {
                // When the loaded row has a positive id, as in the Restart case, it is reused as a
                // template: its id and customer ids are reset to int.MinValue, it takes the new
                // status, and Active is set to false.
                if (PrinterJobObject.PrinterJobId > 0)
                {
                    PrinterJobObject.PrinterJobId = int.MinValue;
                    PrinterJobObject.CustomerId = int.MinValue;
                    PrinterJobObject.CustomerSessionId = int.MinValue;
                    PrinterJobObject.JobStatus = JobObject.JobStatus;
                    PrinterJobObject.Active = false;
                }
                else
                {
                    PrinterJobObject = PrinterJobBO.GetObjectFromPrintingJob(JobObject);
                }

                PrinterJobObject.UId = StringUtils.ObjectToInteger(Cache.GetFromCache("LoggedInUserId"));

                // Customer and session ids are taken from the first open session row on the job's
                // terminal; if no row is found, the ids keep whatever the object already held.
                if (!string.IsNullOrEmpty(PrinterJobObject.TerminalName))
                {
                    condition = string.Format(QUERY_TERMINALTRANSFER_CONDITION, CDBUtils.convertTextToDBString(PrinterJobObject.TerminalName));
                    sessionTable = null;
                    TempSessionBO.selectEntities(condition, out sessionTable, new string[] { "CustomerId", "CustomerSessionId" });
                    if (sessionTable != null && sessionTable.Rows.Count > 0)
                    {
                        PrinterJobObject.CustomerId = StringUtils.ObjectToInteger(sessionTable.Rows[0]["CustomerId"]);
                        PrinterJobObject.CustomerSessionId = StringUtils.ObjectToInteger(sessionTable.Rows[0]["CustomerSessionId"]);
                    }
                }

                // Document names are cut to 250 characters before the insert; the update path does
                // the same.
                if (PrinterJobObject.DocumentName != string.Empty && PrinterJobObject.DocumentName.Length > 250)
                {
                    PrinterJobObject.DocumentName = PrinterJobObject.DocumentName.Substring(0, 250);
                }

                PrinterJobObject.DisplayPrinterName = this.DisplayPrinterName;
                retVal = PrinterJobBO.insert(PrinterJobObject);
                // A row that is exactly Printed is then updated with invoice by its PrinterJobId.
                // The comparison is exact, so status 144 (Printed plus Printing) is inserted
                // without the invoice step.
                if (retVal.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    if (PrinterJobObject.JobStatus == (int)JOBSTATUS.Printed)
                    {
                        condition = string.Format("{0} = {1}", "PrinterJobId", PrinterJobObject.PrinterJobId);
                        retVal = PrinterJobBO.updateWithInvoice(PrinterJobObject, condition);
                    }
                    if (retVal.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        PrinterJobBO.GetDataFromDatabase = true;
                    }
                }
            }
            else
            {
                // Fields from the fresh job overwrite the stored row only when they carry data:
                // non-empty text, a status above -1 and positive counts. Active is always copied,
                // while Color, BW and Duplex are only ever set to true here, never cleared.
                PrinterJob latestJob = PrinterJobBO.GetObjectFromPrintingJob(JobObject);

                if (!string.IsNullOrEmpty(latestJob.TerminalName))
                {
                    PrinterJobObject.TerminalName = latestJob.TerminalName;
                }
                if (!string.IsNullOrEmpty(latestJob.UserName))
                {
                    PrinterJobObject.UserName = latestJob.UserName;
                }
                if (latestJob.JobStatus > -1)
                {
                    PrinterJobObject.JobStatus = latestJob.JobStatus;
                    PrinterJobObject.JobStatusString = latestJob.JobStatusString;
                }
                if (!string.IsNullOrEmpty(latestJob.PrintStatus))
                {
                    PrinterJobObject.PrintStatus = latestJob.PrintStatus;
                }
                if (latestJob.NoOfPages > 0)
                {
                    PrinterJobObject.NoOfPages = latestJob.NoOfPages;
                }
                if (latestJob.NoOfPagesPrinted > 0)
                {
                    PrinterJobObject.NoOfPagesPrinted = latestJob.NoOfPagesPrinted;
                }
                if (latestJob.Copies > 0)
                {
                    PrinterJobObject.Copies = latestJob.Copies;
                }
                if (!string.IsNullOrEmpty(latestJob.DocumentName))
                {
                    PrinterJobObject.DocumentName = latestJob.DocumentName.Length > 250
                                                        ? latestJob.DocumentName.Substring(0, 250)
                                                        : latestJob.DocumentName;
                }

                PrinterJobObject.Active = latestJob.Active;
                if (latestJob.Color)
                {
                    PrinterJobObject.Color = latestJob.Color;
                }
                if (latestJob.BW)
                {
                    PrinterJobObject.BW = latestJob.BW;
                }
                if (latestJob.Duplex)
                {
                    PrinterJobObject.Duplex = latestJob.Duplex;
                }

                // Only a row still lacking a customer gets one here, and unlike the insert path,
                // only CustomerId is copied.
                if (!string.IsNullOrEmpty(PrinterJobObject.TerminalName) && PrinterJobObject.CustomerId <= 0)
                {
                    condition = string.Format(QUERY_TERMINALTRANSFER_CONDITION, CDBUtils.convertTextToDBString(PrinterJobObject.TerminalName));
                    sessionTable = null;
                    TempSessionBO.selectEntities(condition, out sessionTable, new string[] { "CustomerId" });
                    if (sessionTable != null && sessionTable.Rows.Count > 0)
                    {
                        PrinterJobObject.CustomerId = StringUtils.ObjectToInteger(sessionTable.Rows[0]["CustomerId"]);
                    }
                }

                condition = string.Format("{0} = {1}", "PrinterJobId", PrinterJobObject.PrinterJobId);
                PrinterJobObject.DisplayPrinterName = this.DisplayPrinterName;
                // The same exact Printed test as on insert decides between updateWithInvoice and a
                // plain update by PrinterJobId.
                if (PrinterJobObject.JobStatus == (int)JOBSTATUS.Printed)
                {
                    retVal = PrinterJobBO.updateWithInvoice(PrinterJobObject, condition);
                }
                else
                {
                    retVal = PrinterJobBO.update(PrinterJobObject, condition, new string[0]);
                }
                if (retVal.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    PrinterJobBO.GetDataFromDatabase = true;
                }
            }
            return PrinterJobObject;
        }

        /// <summary>
        /// Removes stored waiting rows for jobs that are no longer in the print queue. With no
        /// queue list, or with no job still pending (negative status, or none of the Printed,
        /// Complete or Deleted bits), every row matching waitingJobCondition is deleted.
        /// </summary>
        private void DeleteJobs(Job[] xiJobList)
        {
            if (xiJobList != null)
            {
                ArrayList pendingJobIds = new ArrayList();
                foreach (Job job in xiJobList)
                {
                    if (job.JobStatus < 0)
                    {
                        pendingJobIds.Add(job.JobId);
                    }
                    else if ((job.JobStatus & (int)JOBSTATUS.Printed) != (int)JOBSTATUS.Printed
                             && (job.JobStatus & (int)JOBSTATUS.Complete) != (int)JOBSTATUS.Complete
                             && (job.JobStatus & (int)JOBSTATUS.Deleted) != (int)JOBSTATUS.Deleted)
                    {
                        pendingJobIds.Add(job.JobId);
                    }
                }

                if (pendingJobIds.Count == 0)
                {
                    PrinterJobBO.delete(waitingJobCondition);
                }
                else
                {
                    DataTable waitingJobs = PrinterJobBO.GetPrinterJobs(waitingJobCondition);
                    if (waitingJobs != null && waitingJobs.Rows.Count > 0)
                    {
                        string printerJobIds = string.Empty;
                        // Rows whose JobId matches any queued job are kept, whatever that job's
                        // status. For example, queued jobs 5 and 7 with waiting rows for JobIds 5
                        // and 9 delete only the row for 9.
                        foreach (DataRow row in waitingJobs.Rows)
                        {
                            bool notInQueue = true;
                            int jobId = StringUtils.ObjectToInteger(row["JobId"]);
                            foreach (Job job in xiJobList)
                            {
                                if (job.JobId == jobId)
                                {
                                    notInQueue = false;
                                    break;
                                }
                            }
                            if (notInQueue)
                            {
                                if (printerJobIds.Length > 0)
                                {
                                    printerJobIds += COMMASEAPARATOR;
                                }
                                printerJobIds += StringUtils.ObjectToInteger(row["PrinterJobId"]);
                            }
                        }
                        if (printerJobIds.Length > 0)
                        {
                            PrinterJobBO.delete(string.Format("{0} IN ({1})", "PrinterJobId", printerJobIds));
                        }
                    }
                }
            }
            else
            {
                PrinterJobBO.delete(waitingJobCondition);
            }
        }
      
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates the watcher for PrinterName and reports whether OpenPrinter returned 0; this
        /// must run before StartWatchPrinter.
        /// </summary>
        public bool InitializeWatchPrinter()
        {
            PrintWatchObject = new PrintWatch(this.PrinterName);
            int Result = PrintWatchObject.OpenPrinter();
            return (Result == 0);
        }

        /// <summary>
        /// The order matters: the condition must exist before DeleteJobs uses it, and stale rows
        /// are cleared before live events start arriving. Each call adds another JobDataReceived
        /// subscription, so a second call would handle each batch twice.
        /// </summary>
        public void StartWatchPrinter()
        {
            try
            {
                if (PrintWatchObject != null)
                {
                    waitingJobCondition = string.Format(QUERY_PRINTSTATUS_CONDITION,
                                            CDBUtils.convertTextToDBString(this.PrinterName), (int)JOBSTATUS.Deleted, (int)JOBSTATUS.Printed);

                    Job[] JobList = PrintWatchObject.GetJobsFromQueue();
                    DeleteJobs(JobList);
                    PrintWatchObject.JobDataReceived += new PrintWatch.DataReceiveHandler(PrintWatchObject_JobDataReceived);
                    PrintWatchObject.WatchPrinterActivities();
                    watchRunning = true;
                }
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message, Log.LogType.Both);
            }
        }

        /// <summary>
        /// Closes the printer and clears WatchRunning; the watcher object is kept and the event
        /// subscription is not removed here.
        /// </summary>
        public void CloseWatchPrinter()
        {
            if (PrintWatchObject != null)
            {
                PrintWatchObject.ClosePrinter();
                watchRunning = false;
            }
        }

        #endregion
    }
}
