using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;

namespace GarriVan
{
    /// <summary>
    /// Watches one printer queue through the spooler calls of PrintAPI. After OpenPrinter,
    /// GetJobsFromQueue reads the queue, and WatchPrinterActivities polls the printer's job change
    /// notification on a background thread and raises JobDataReceived with the queue read after
    /// each change.
    /// </summary>
    public class PrintWatch
    {
        public delegate void DataReceiveHandler(ArrayList JobList);
        public event DataReceiveHandler JobDataReceived;

        private const int PRINTER_CHANGE_JOB = 0x0000FF00;
        private const int MaxJobs = 999;
        private const int PollInterval = 1000;

        private string printerName;
        private IntPtr printerHandle = IntPtr.Zero;
        private IntPtr changeHandle = IntPtr.Zero;
        private Thread watchThread;
        private ArrayList knownJobIds = new ArrayList();

        public PrintWatch(string xiPrinterName)
        {
            printerName = xiPrinterName;
        }

        public string PrinterName
        {
            get { return printerName; }
        }

        /// <summary>
        /// Returns 0 when the printer is open, otherwise the spooler's error code (-1 when there is none).
        /// </summary>
        public int OpenPrinter()
        {
            try
            {
                if (PrintAPI.OpenPrinter(printerName, out printerHandle, 0))
                {
                    return 0;
                }
                int error = Marshal.GetLastWin32Error();
                return error != 0 ? error : -1;
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(GetType().Name, "OpenPrinter", ex.Message, GaldaRio.Log.LogType.GarriVan);
                return -1;
            }
        }

        public void ClosePrinter()
        {
            try
            {
                IntPtr change = changeHandle;
                changeHandle = IntPtr.Zero;
                if (change != IntPtr.Zero)
                {
                    PrintAPI.FindClosePrinterChangeNotification(change);
                }
                if (printerHandle != IntPtr.Zero)
                {
                    PrintAPI.ClosePrinter(printerHandle);
                    printerHandle = IntPtr.Zero;
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(GetType().Name, "ClosePrinter", ex.Message, GaldaRio.Log.LogType.GarriVan);
            }
        }

        /// <summary>
        /// The jobs now in the queue; null when the queue cannot be read.
        /// </summary>
        public Job[] GetJobsFromQueue()
        {
            try
            {
                int needed, returned;
                int result = PrintAPI.EnumJobsA(printerHandle, 0, MaxJobs, 1, IntPtr.Zero, 0, out needed, out returned);
                if (needed <= 0)
                {
                    return result != 0 ? new Job[0] : null;
                }
                IntPtr buffer = Marshal.AllocHGlobal(needed);
                try
                {
                    if (PrintAPI.EnumJobsA(printerHandle, 0, MaxJobs, 1, buffer, needed, out needed, out returned) == 0)
                    {
                        return null;
                    }
                    Job[] jobs = new Job[returned];
                    int size = Marshal.SizeOf(typeof(JOB_INFO_1));
                    for (int i = 0; i < returned; i++)
                    {
                        JOB_INFO_1 info = (JOB_INFO_1)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(JOB_INFO_1));
                        jobs[i] = new Job
                        {
                            JobId = info.JobId,
                            PrinterName = printerName,
                            TerminalName = info.pMachineName,
                            UserName = info.pUserName,
                            DocumentName = info.pDocument,
                            JobStatusString = info.pStatus,
                            JobStatus = info.Status,
                            NoOfPages = info.TotalPages,
                            NoOfPagesPrinted = info.PagesPrinted
                        };
                    }
                    return jobs;
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(GetType().Name, "GetJobsFromQueue", ex.Message, GaldaRio.Log.LogType.GarriVan);
                return null;
            }
        }

        /// <summary>
        /// Starts watching the queue; does nothing when the spooler gives no change notification.
        /// </summary>
        public void WatchPrinterActivities()
        {
            Job[] jobs = GetJobsFromQueue();
            if (jobs != null)
            {
                foreach (Job job in jobs)
                {
                    knownJobIds.Add(job.JobId);
                }
            }
            changeHandle = PrintAPI.FindFirstPrinterChangeNotification(printerHandle, PRINTER_CHANGE_JOB, 0, null);
            if (changeHandle == IntPtr.Zero || changeHandle == new IntPtr(-1))
            {
                changeHandle = IntPtr.Zero;
                return;
            }
            watchThread = new Thread(new ThreadStart(Watch));
            watchThread.IsBackground = true;
            watchThread.Start();
        }

        private void Watch()
        {
            while (changeHandle != IntPtr.Zero)
            {
                try
                {
                    int change;
                    IntPtr info;
                    if (PrintAPI.FindNextPrinterChangeNotification(changeHandle, out change, null, out info))
                    {
                        if (info != IntPtr.Zero)
                        {
                            PrintAPI.FreePrinterNotifyInfo(info);
                        }
                        if (change != 0 && JobDataReceived != null)
                        {
                            JobDataReceived(ReadChangedQueue(change));
                        }
                    }
                }
                catch (Exception ex)
                {
                    GaldaRio.Log.ErrorLog(GetType().Name, "Watch", ex.Message, GaldaRio.Log.LogType.GarriVan);
                }
                Thread.Sleep(PollInterval);
            }
        }

        /// <summary>
        /// The queue after a change: a job not seen before carries the change flags, the others -1.
        /// A queue that cannot be read gives one job with the error message.
        /// </summary>
        private ArrayList ReadChangedQueue(int xiChange)
        {
            ArrayList jobList = new ArrayList();
            Job[] jobs = GetJobsFromQueue();
            if (jobs == null)
            {
                jobList.Add(new Job { PrinterName = printerName, ErrorMessage = "The queue of " + printerName + " could not be read." });
                return jobList;
            }
            ArrayList jobIds = new ArrayList();
            foreach (Job job in jobs)
            {
                if (!knownJobIds.Contains(job.JobId))
                {
                    job.ChangeReason = xiChange;
                }
                jobIds.Add(job.JobId);
                jobList.Add(job);
            }
            knownJobIds = jobIds;
            return jobList;
        }
    }
}
