using System;

namespace GarriVan
{
    /// <summary>
    /// One job read from a printer queue or reported by a change notification. ChangeReason holds
    /// the printer change flags of the notification (-1 for a job read from the queue); ErrorMessage
    /// is set when the notification could not be read.
    /// </summary>
    public class Job
    {
        private int jobId;
        private string printerName = string.Empty;
        private string terminalName = string.Empty;
        private string userName = string.Empty;
        private string documentName = string.Empty;
        private string jobStatusString = string.Empty;
        private int jobStatus;
        private int noOfPages;
        private int noOfPagesPrinted;
        private DateTime submittedDate = DateTime.MinValue;
        private int copies = 1;
        private bool color;
        private bool duplex;
        private bool bw;
        private int changeReason = -1;
        private string errorMessage = string.Empty;

        public int JobId
        {
            get { return jobId; }
            set { jobId = value; }
        }

        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }

        /// <summary>
        /// The machine the job came from.
        /// </summary>
        public string TerminalName
        {
            get { return terminalName; }
            set { terminalName = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string DocumentName
        {
            get { return documentName; }
            set { documentName = value; }
        }

        public string JobStatusString
        {
            get { return jobStatusString; }
            set { jobStatusString = value; }
        }

        /// <summary>
        /// The spooler's JOB_STATUS_* flags.
        /// </summary>
        public int JobStatus
        {
            get { return jobStatus; }
            set { jobStatus = value; }
        }

        public int NoOfPages
        {
            get { return noOfPages; }
            set { noOfPages = value; }
        }

        public int NoOfPagesPrinted
        {
            get { return noOfPagesPrinted; }
            set { noOfPagesPrinted = value; }
        }

        public DateTime SubmittedDate
        {
            get { return submittedDate; }
            set { submittedDate = value; }
        }

        /// <summary>
        /// Copies, color and duplex come from the job's DEVMODE; BW is set when that names monochrome.
        /// </summary>
        public int Copies
        {
            get { return copies; }
            set { copies = value; }
        }

        public bool Color
        {
            get { return color; }
            set { color = value; }
        }

        public bool Duplex
        {
            get { return duplex; }
            set { duplex = value; }
        }

        public bool BW
        {
            get { return bw; }
            set { bw = value; }
        }

        public int ChangeReason
        {
            get { return changeReason; }
            set { changeReason = value; }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
    }
}
