/*
 * Tracks the jobs of one named printer through the Windows spooler. OpenPrinter must run first,
 * because every later call uses the printer handle it stores. GetJobsFromQueue gives a snapshot of
 * the queue. WatchPrinterActivities seeds the set of known job ids from that snapshot, registers
 * for job change notifications and starts a background thread. That thread polls the notification
 * once a second, turns each batch of notify records into Job objects through ReadNotifyInfo and
 * hands them to JobDataReceived on the watch thread. ClosePrinter zeroes the change handle, which
 * ends the loop, and releases the handles and the option buffers.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;

namespace GarriVan
{
    /// <summary>
    /// Watches one printer queue through the spooler calls of PrintAPI. After OpenPrinter,
    /// GetJobsFromQueue reads the queue, and WatchPrinterActivities polls the printer's job change
    /// notification on a background thread and raises JobDataReceived with the jobs it reports.
    /// </summary>
    public class PrintWatch
    {
        public delegate void DataReceiveHandler(ArrayList JobList);
        /// <summary>
        /// Raised on the watch thread, not the caller's thread. The list holds one Job per job id
        /// in a notification batch, or a single Job with only PrinterName and ErrorMessage set when
        /// the notification fails.
        /// </summary>
        public event DataReceiveHandler JobDataReceived;

        /// <summary>
        /// Covers the add, set, delete and write job change bits.
        /// FindFirstPrinterChangeNotification is asked for all of them, and ReadNotifyInfo passes
        /// the reported bits on in ChangeReason.
        /// </summary>
        private const int PRINTER_CHANGE_JOB = 0x0000FF00;
        private const int PRINTER_CHANGE_ADD_JOB = 0x00000100;
        private const int JOB_STATUS_DELETED = 0x100;
        private const short JOB_NOTIFY_TYPE = 1;
        private const short JOB_NOTIFY_FIELD_PRINTER_NAME = 0x00;
        private const short JOB_NOTIFY_FIELD_MACHINE_NAME = 0x01;
        private const short JOB_NOTIFY_FIELD_USER_NAME = 0x03;
        private const short JOB_NOTIFY_FIELD_DEVMODE = 0x09;
        private const short JOB_NOTIFY_FIELD_STATUS = 0x0A;
        private const short JOB_NOTIFY_FIELD_DOCUMENT = 0x0D;
        private const short JOB_NOTIFY_FIELD_SUBMITTED = 0x10;
        private const short JOB_NOTIFY_FIELD_TOTAL_PAGES = 0x14;
        private const short JOB_NOTIFY_FIELD_PAGES_PRINTED = 0x15;
        private const int DM_COPIES = 0x100;
        private const int DM_COLOR = 0x800;
        private const int DM_DUPLEX = 0x1000;
        /// <summary>
        /// These are the fields requested from the spooler. ReadNotifyInfo has a case for each, so
        /// a field added here also needs a case there before it reaches the Job.
        /// </summary>
        private static readonly short[] JobFields = { JOB_NOTIFY_FIELD_PRINTER_NAME, JOB_NOTIFY_FIELD_MACHINE_NAME, JOB_NOTIFY_FIELD_USER_NAME,
            JOB_NOTIFY_FIELD_DEVMODE, JOB_NOTIFY_FIELD_STATUS, JOB_NOTIFY_FIELD_DOCUMENT, JOB_NOTIFY_FIELD_SUBMITTED,
            JOB_NOTIFY_FIELD_TOTAL_PAGES, JOB_NOTIFY_FIELD_PAGES_PRINTED };
        /// <summary>
        /// Upper bound on the jobs EnumJobsA returns, counted from queue position 0; a longer queue
        /// is cut short.
        /// </summary>
        private const int MaxJobs = 999;
        /// <summary>
        /// Milliseconds Watch sleeps between polls.
        /// </summary>
        private const int PollInterval = 1000;

        private string printerName;
        private IntPtr printerHandle = IntPtr.Zero;
        private IntPtr changeHandle = IntPtr.Zero;
        private Thread watchThread;
        /// <summary>
        /// Job ids seen so far, seeded by WatchPrinterActivities and then updated only by
        /// ReadNotifyInfo on the watch thread; it decides whether a job keeps the add bit.
        /// </summary>
        private ArrayList knownJobIds = new ArrayList();
        /// <summary>
        /// The options and the unmanaged buffers they point to are used by every
        /// FindNextPrinterChangeNotification call, so they are kept in fields and freed only by
        /// ClosePrinter.
        /// </summary>
        private PRINTER_NOTIFY_OPTIONS notifyOptions;
        private IntPtr typeBuffer = IntPtr.Zero;
        private IntPtr fieldsBuffer = IntPtr.Zero;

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
                // A false return with a last error of 0 must still read as failure, so it is
                // mapped to -1, keeping 0 for success only.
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
                // The field is cleared before the handle is closed, so the Watch loop, which tests
                // changeHandle, stops at its next check.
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
                // NotifyOptions allocates both buffers together, so testing typeBuffer alone
                // covers fieldsBuffer.
                if (typeBuffer != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(typeBuffer);
                    Marshal.FreeHGlobal(fieldsBuffer);
                    typeBuffer = fieldsBuffer = IntPtr.Zero;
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
                // The first call passes no buffer and only asks how many bytes the level 1
                // (JOB_INFO_1) records need. Its result matters only for telling an empty queue
                // from a failure.
                int result = PrintAPI.EnumJobsA(printerHandle, 0, MaxJobs, 1, IntPtr.Zero, 0, out needed, out returned);
                // When needed is 0, a successful call means an empty queue and gives an empty
                // array; a failed call gives null, as when the handle is not open.
                if (needed <= 0)
                {
                    return result != 0 ? new Job[0] : null;
                }
                // One block holds the JOB_INFO_1 array and the strings its pointers refer to, so
                // it is freed only after every record has been copied into a Job.
                IntPtr buffer = Marshal.AllocHGlobal(needed);
                try
                {
                    // If the queue grew between the two calls, the buffer is too small and this
                    // call fails. Null is then returned rather than a partial list.
                    if (PrintAPI.EnumJobsA(printerHandle, 0, MaxJobs, 1, buffer, needed, out needed, out returned) == 0)
                    {
                        return null;
                    }
                    Job[] jobs = new Job[returned];
                    int size = Marshal.SizeOf(typeof(JOB_INFO_1));
                    for (int i = 0; i < returned; i++)
                    {
                        // Records lie back to back from the start of the buffer; with a record
                        // size s, record 2 is read at buffer + 2s.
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
            // Jobs already queued are recorded first, so later notifications about them lose the
            // add bit in ReadNotifyInfo. When the queue can't be read, the set starts empty and
            // each job's first notification keeps the bits the spooler reports.
            Job[] jobs = GetJobsFromQueue();
            if (jobs != null)
            {
                foreach (Job job in jobs)
                {
                    knownJobIds.Add(job.JobId);
                }
            }
            notifyOptions = NotifyOptions();
            // Asks for every job change bit together with the job fields; printer-level changes
            // are not requested.
            changeHandle = PrintAPI.FindFirstPrinterChangeNotification(printerHandle, PRINTER_CHANGE_JOB, 0, notifyOptions);
            // Failure can come back as zero or as INVALID_HANDLE_VALUE (-1). Both are stored as
            // zero, so ClosePrinter skips closing the handle and no thread starts.
            if (changeHandle == IntPtr.Zero || changeHandle == new IntPtr(-1))
            {
                changeHandle = IntPtr.Zero;
                return;
            }
            watchThread = new Thread(new ThreadStart(Watch));
            // A background thread does not keep the process alive. The loop itself ends only when
            // changeHandle becomes zero.
            watchThread.IsBackground = true;
            watchThread.Start();
        }

        /// <summary>
        /// Asks for the job fields Printer records: PRINTER_NOTIFY_OPTIONS with one
        /// PRINTER_NOTIFY_OPTIONS_TYPE (Type, Reserved0-2, Count, pFields at 16) for JOB_NOTIFY_TYPE.
        /// </summary>
        private PRINTER_NOTIFY_OPTIONS NotifyOptions()
        {
            // Two bytes per field: the nine fields take 18 bytes.
            fieldsBuffer = Marshal.AllocHGlobal(JobFields.Length * 2);
            for (int i = 0; i < JobFields.Length; i++)
            {
                Marshal.WriteInt16(fieldsBuffer, i * 2, JobFields[i]);
            }
            // Sixteen bytes hold Type, the reserved fields and Count, followed by a pointer.
            // Offset 16 is pointer-aligned on both 32-bit and 64-bit.
            typeBuffer = Marshal.AllocHGlobal(16 + IntPtr.Size);
            // AllocHGlobal does not zero its memory, so the reserved fields are cleared here
            // before Type and Count are written.
            for (int offset = 0; offset < 16; offset += 4)
            {
                Marshal.WriteInt32(typeBuffer, offset, 0);
            }
            Marshal.WriteInt16(typeBuffer, 0, JOB_NOTIFY_TYPE);
            Marshal.WriteInt32(typeBuffer, 12, JobFields.Length);
            Marshal.WriteIntPtr(typeBuffer, 16, fieldsBuffer);
            PRINTER_NOTIFY_OPTIONS options = new PRINTER_NOTIFY_OPTIONS();
            // One type entry, for jobs only.
            options.Count = 1;
            options.pTypes = typeBuffer;
            return options;
        }

        private void Watch()
        {
            // Re-checked on each pass, so ClosePrinter or a failed call ends the loop, at the
            // latest after the current sleep.
            while (changeHandle != IntPtr.Zero)
            {
                try
                {
                    int change;
                    IntPtr info;
                    // The handle is polled rather than waited on. Each pass reads the change bits
                    // and notify data the spooler has gathered, passing the same options so that
                    // the same fields come back.
                    if (!PrintAPI.FindNextPrinterChangeNotification(changeHandle, out change, notifyOptions, out info))
                    {
                        // The handle is zeroed before the error event so that the loop stops.
                        // Subscribers get one Job carrying only PrinterName and ErrorMessage.
                        changeHandle = IntPtr.Zero;
                        if (JobDataReceived != null)
                        {
                            JobDataReceived(new ArrayList { new Job { PrinterName = printerName, ErrorMessage = "The change notification of " + printerName + " failed." } });
                        }
                        break;
                    }
                    if (info != IntPtr.Zero)
                    {
                        ArrayList jobList = ReadNotifyInfo(info, change);
                        // Freed right after parsing: ReadNotifyInfo copies every string and number
                        // into the Job objects, so nothing in the list points into this block.
                        PrintAPI.FreePrinterNotifyInfo(info);
                        // A batch with no job records raises no event.
                        if (jobList.Count > 0 && JobDataReceived != null)
                        {
                            JobDataReceived(jobList);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception is only logged; the loop keeps polling.
                    GaldaRio.Log.ErrorLog(GetType().Name, "Watch", ex.Message, GaldaRio.Log.LogType.GarriVan);
                }
                Thread.Sleep(PollInterval);
            }
        }

        /// <summary>
        /// One job per job id in PRINTER_NOTIFY_INFO (Version, Flags, Count, then the
        /// PRINTER_NOTIFY_INFO_DATA records: Type, Field, Reserved, Id, then adwData or cbBuf and
        /// pBuf). A job not seen before carries the change flags; for the others the add flag is
        /// taken out, so that only a new job is inserted.
        /// </summary>
        private ArrayList ReadNotifyInfo(IntPtr xiInfo, int xiChange)
        {
            // Count is the third 32-bit field, after Version and Flags.
            int count = Marshal.ReadInt32(xiInfo, 8);
            // The record array follows 12 header bytes, padded to 16 on 64-bit. A record is 20
            // bytes on 32-bit (Type 2, Field 2, Reserved 4, Id 4, then an 8-byte union). On 64-bit
            // it is 32 bytes, with the union at 16 and pBuf at 24. Record 2 on 64-bit is therefore
            // read at xiInfo + 16 + 64 = xiInfo + 80.
            int first = IntPtr.Size == 8 ? 16 : 12;
            int recordSize = IntPtr.Size == 8 ? 32 : 20;
            int data = IntPtr.Size == 8 ? 16 : 12;
            // The spooler sends one record per field, so records are grouped here by job id;
            // jobList keeps the order in which ids first appear.
            Hashtable jobs = new Hashtable();
            ArrayList jobList = new ArrayList();
            for (int i = 0; i < count; i++)
            {
                IntPtr record = new IntPtr(xiInfo.ToInt64() + first + i * recordSize);
                if (Marshal.ReadInt16(record, 0) != JOB_NOTIFY_TYPE)
                {
                    continue;
                }
                int id = Marshal.ReadInt32(record, 8);
                Job job = (Job)jobs[id];
                if (job == null)
                {
                    job = new Job();
                    job.JobId = id;
                    // Example: an id already in knownJobIds, reported with the add and set bits,
                    // keeps only the set bit; an id not seen before keeps both.
                    job.ChangeReason = knownJobIds.Contains(id) ? xiChange & ~PRINTER_CHANGE_ADD_JOB : xiChange;
                    jobs[id] = job;
                    jobList.Add(job);
                }
                // Both readings of the union are taken for every record. Which one means anything
                // depends on the field, and the switch uses only that one.
                int value = Marshal.ReadInt32(record, data);
                IntPtr buffer = Marshal.ReadIntPtr(record, data + IntPtr.Size);
                switch (Marshal.ReadInt16(record, 2))
                {
                    case JOB_NOTIFY_FIELD_PRINTER_NAME: job.PrinterName = Marshal.PtrToStringUni(buffer); break;
                    case JOB_NOTIFY_FIELD_MACHINE_NAME: job.TerminalName = Marshal.PtrToStringUni(buffer); break;
                    case JOB_NOTIFY_FIELD_USER_NAME: job.UserName = Marshal.PtrToStringUni(buffer); break;
                    case JOB_NOTIFY_FIELD_DOCUMENT: job.DocumentName = Marshal.PtrToStringUni(buffer); break;
                    case JOB_NOTIFY_FIELD_STATUS: job.JobStatus = value; break;
                    case JOB_NOTIFY_FIELD_TOTAL_PAGES: job.NoOfPages = value; break;
                    case JOB_NOTIFY_FIELD_PAGES_PRINTED: job.NoOfPagesPrinted = value; break;
                    case JOB_NOTIFY_FIELD_SUBMITTED:
                        // buffer holds a SYSTEMTIME, two bytes per member: year, month, day of
                        // week, day, hour, minute, second. Offset 4 (the day of week) is skipped.
                        // The time is given in UTC and converted to local time.
                        job.SubmittedDate = new DateTime(Marshal.ReadInt16(buffer, 0), Marshal.ReadInt16(buffer, 2), Marshal.ReadInt16(buffer, 6),
                            Marshal.ReadInt16(buffer, 8), Marshal.ReadInt16(buffer, 10), Marshal.ReadInt16(buffer, 12), DateTimeKind.Utc).ToLocalTime();
                        break;
                    case JOB_NOTIFY_FIELD_DEVMODE:
                        // DEVMODEW: dmFields at 72, dmCopies at 86, dmColor at 92 (1 monochrome, 2 color),
                        // dmDuplex at 94 (1 simplex).
                        int fields = Marshal.ReadInt32(buffer, 72);
                        if ((fields & DM_COPIES) != 0) job.Copies = Marshal.ReadInt16(buffer, 86);
                        if ((fields & DM_COLOR) != 0)
                        {
                            job.Color = Marshal.ReadInt16(buffer, 92) == 2;
                            job.BW = !job.Color;
                        }
                        // Both duplex values above simplex, 2 and 3, count as duplex, whichever
                        // edge the page turns on.
                        if ((fields & DM_DUPLEX) != 0) job.Duplex = Marshal.ReadInt16(buffer, 94) > 1;
                        break;
                }
            }
            // The known set is updated only after every record has been read. A deleted job's id
            // is dropped, and a new id is added so that its next notification loses the add bit.
            foreach (Job job in jobList)
            {
                if ((job.JobStatus & JOB_STATUS_DELETED) != 0)
                {
                    knownJobIds.Remove(job.JobId);
                }
                else if (!knownJobIds.Contains(job.JobId))
                {
                    knownJobIds.Add(job.JobId);
                }
            }
            return jobList;
        }
    }
}
