/*
 * Holds the data of one print job. Each property reads and writes its own private field, except
 * that PrimaryKey and PrinterJobId share one field. The TerminalName setter may query the terminal
 * table to turn an IP address into a terminal name. The class declares INotifyPropertyChanged, but
 * none of these setters raises a change notification, so bound views see new values only when they
 * read them again.
 */
namespace CCMBusiness
{
    using GaldaRio;
    using GaldaRio.Data;
    using GaldaRio.DataType;
    using System;
    using System.ComponentModel;
    using System.Data;

    public class PrinterJob : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// A new job counts as active until Active is set to false.
        /// </summary>
        private bool active = true;
        private bool bw = false;
        private int copies = 0;
        /// <summary>
        /// -2147483648 equals int.MinValue, the same starting value PendingSessionBO gives to ids
        /// it has not found. customerSessionId, invoiceDetailId and uId start the same way.
        /// </summary>
        private int customerId = -2147483648;
        private int customerSessionId = -2147483648;
        private bool duplex = false;
        private string errorMessage = string.Empty;
        private string documentName = string.Empty;
        private bool color = false;
        private string displayPrinterName = string.Empty;
        private int invoiceDetailId = -2147483648;
        /// <summary>
        /// JobId and PrinterJobId start at 0, not int.MinValue, so a test for an unassigned value
        /// must compare these two with 0.
        /// </summary>
        private int jobId = 0;
        /// <summary>
        /// JobStatus starts at -1, distinct from zero. JobStatusString and PrintStatus are kept
        /// separately and are never derived from it here.
        /// </summary>
        private int jobStatus = -1;
        private string printStatus = string.Empty;
        private int noOfPages = 0;
        private int noOfPagesPrinted = 0;
        private int printerJobId = 0;
        private string printerName = string.Empty;
        private string jobStatusString = string.Empty;
        /// <summary>
        /// SubmittedDate starts at DateTime.MinValue, so a job with no submission time sorts before
        /// any real date.
        /// </summary>
        private DateTime submittedDate = DateTime.MinValue;
        private string terminalName = string.Empty;
        private string userName = string.Empty;
        private int uId = -2147483648;

        /// <summary>
        /// Gets or sets primaryKey
        /// </summary>
        public int PrimaryKey
        {
            get
            {
                return this.printerJobId;
            }
            // PrimaryKey and PrinterJobId both read and write printerJobId, so setting one changes
            // the other.
            set
            {
                this.printerJobId = value;
            }
        }

        /// <summary>
        /// Gets or sets PrinterJobId
        /// </summary>
        public int PrinterJobId
        {
            get
            {
                return this.printerJobId;
            } 
            set
            {
                this.printerJobId = value;
            }
        }

        /// <summary>
        /// Gets or sets PrinterName
        /// </summary>
        public string PrinterName
        {
            get
            {
                return this.printerName;
            }
            set
            {
                this.printerName = value;
            }
        }

        /// <summary>
        /// Gets or sets DisplayPrinterName
        /// </summary>
        public string DisplayPrinterName
        {
            get
            {
                return this.displayPrinterName;
            }
            // Held apart from PrinterName; nothing in this class keeps the two in step.
            set
            {
                this.displayPrinterName = value;
            }
        }

        /// <summary>
        /// Gets or sets JobId
        /// </summary>
        public int JobId
        {
            get
            {
                return this.jobId;
            }
            set
            {
                this.jobId = value;
            }
        }

        /// <summary>
        /// Gets or sets Copies
        /// </summary>
        public int Copies
        {
            get
            {
                return this.copies;
            }
            // There is no range check, so 0 (the starting value) and negatives are stored as
            // given.
            set
            {
                this.copies = value;
            }
        }

        /// <summary>
        /// Gets or sets NoOfPages
        /// </summary>
        public int NoOfPages
        {
            get
            {
                return this.noOfPages;
            }
            set
            {
                this.noOfPages = value;
            }
        }

        /// <summary>
        /// Gets or sets NoOfPagesPrinted
        /// </summary>
        public int NoOfPagesPrinted
        {
            get
            {
                return this.noOfPagesPrinted;
            }
            set
            {
                // Not checked against NoOfPages; a printed count above the page count is accepted.
                this.noOfPagesPrinted = value;
            }
        }

        /// <summary>
        /// Gets or sets JobStatus
        /// </summary>
        public int JobStatus
        {
            get
            {
                return this.jobStatus;
            }
            set
            {
                this.jobStatus = value;
            }
        }

        
        /// <summary>
        /// Gets or sets CustomerId
        /// </summary>
        public int CustomerId
        {
            get
            {
                return this.customerId;
            }
            set
            {
                this.customerId = value;
            }
        }

        /// <summary>
        /// Gets or sets CustomerSessionId
        /// </summary>
        public int CustomerSessionId
        {
            get
            {
                return this.customerSessionId;
            }
            set
            {
                this.customerSessionId = value;
            }
        }

        /// <summary>
        /// Gets or sets JobStatusString
        /// </summary>
        public string JobStatusString
        {
            get
            {
                return this.jobStatusString;
            }
            set
            {
                this.jobStatusString = value;
            }
        }
        /// <summary>
        /// Gets or sets  TerminalName     
        /// </summary> 
        public string TerminalName
        {
            get
            {
                return this.terminalName;
            }
            set
            {
                // Null skips all processing and is stored as null.
                string temp = value;
                if (temp != null)
                {
                    string tempForNumber = temp.Replace("\\", "");
                    tempForNumber = tempForNumber.Replace(".", "");
                    long temptempForNumber = StringUtils.StringToLong(tempForNumber);

                    if (temptempForNumber > 0)
                    {
                        temp = temp.Replace("\\", "");
                        string condition = string.Format("{0} = {1}"
                            , TerminalBO.Column_IPAddress
                            , GaldaRio.Data.CDBUtils.convertTextToDBString(temp));
                        DataTable terminalTable = null;
                        // Fetches only the TerminalName column of terminals with that address;
                        // this setter runs a database query on every assignment of an address-like
                        // value.
                        TerminalBO.selectEntities(condition, out terminalTable, TerminalBO.Column_TerminalName);
                        if (terminalTable != null && terminalTable.Rows.Count > 0)
                        {
                            // The first matching terminal's name replaces the address; with
                            // several terminals on one address, the query's row order decides.
                            temp = StringUtils.objectToString(terminalTable.Rows[0][TerminalBO.Column_TerminalName]);
                        }
                        else
                        {
                            // No terminal has this address, so the address itself, without
                            // backslashes, is stored.
                            temp = temp.Replace("\\", "");
                        }
                    }
                    else
                    {
                        // A value that does not parse as positive is stored with its backslashes
                        // removed and its dots kept.
                        temp = temp.Replace("\\", "");
                    }
                }

                this.terminalName = temp;
            }
        }

        /// <summary>
        /// Gets or sets DocumentName
        /// </summary>
        public string DocumentName
        {
            get
            {
                return this.documentName;
            }
            set
            {
                this.documentName = value;
            }
        }

        /// <summary>
        /// Gets or sets UserName
        /// </summary>
        public string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }

        /// <summary>
        /// Gets or sets PrintStatus
        /// </summary>
        public string PrintStatus
        {
            get
            {
                return this.printStatus;
            }
            set
            {
                this.printStatus = value;
            }
        }
        /// <summary>
        /// Gets or sets SubmittedDate
        /// </summary>
        public DateTime SubmittedDate
        {
            get
            {
                return this.submittedDate;
            }
            set
            {
                this.submittedDate = value;
            }
        }
        /// <summary>
        /// Gets or sets ErrorMessage
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }
            set
            {
                this.errorMessage = value;
            }
        }

        /// <summary>
        /// Gets or sets Duplex
        /// </summary>
        public bool Duplex
        {
            get
            {
                return this.duplex;
            }
            set
            {
                this.duplex = value;
            }
        }

        /// <summary>
        /// Gets or sets Color
        /// </summary>
        public bool Color
        {
            get
            {
                return this.color;
            }
            set
            {
                // Color and BW are separate flags; setting one does not clear the other, so both
                // can be true.
                this.color = value;
            }
        }


        /// <summary>
        /// Gets or sets BW
        /// </summary>
        public bool BW
        {
            get
            {
                return this.bw;
            }
            set
            {
                this.bw = value;
            }
        }


        /// <summary>
        /// Gets or sets Active
        /// </summary>
        public bool Active
        {
            get
            {
                return this.active;
            }
            set
            {
                this.active = value;
            }
        }

        /// <summary>
        /// Gets or sets InvoiceDetailId
        /// </summary>
        public int InvoiceDetailId
        {
            get
            {
                return this.invoiceDetailId;
            }
           
            set
            {
                // No check is made that the id refers to an existing invoice detail.
                this.invoiceDetailId = value;
            }
        }

        /// <summary>
        /// Gets or sets UId
        /// </summary>
        public int UId
        {
            get
            {
                return this.uId;
            }
            set
            {
                // Like the customer ids, UId starts at int.MinValue and is stored without checks.
                this.uId = value;
            }
        }


    }
}
