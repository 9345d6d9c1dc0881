/*
 * Represents a temporary session row that links a customer, a customer session, a terminal, a rate
 * plan and a ticket detail. It also holds a date range, status strings, a transfer flag, a login
 * type and six traffic figures. Every property except PrimaryKey follows one pattern: compare the
 * new value to the field, and only if it differs store it and call NotifyPropertyChanged with the
 * property's own name. XmlElement attributes give each property an explicit element name for
 * XmlSerializer. Two nested classes list name strings.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using GaldaRio;


namespace CCMEntities
{
    public class TempSessionEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Column names of tTempSession.
        /// </summary>
        public static class ColumnNames
        {
            /// <summary>
            /// ColumnNames and Property overlap: both list CustomerId, CustomerSessionId and
            /// TerminalName. Only ColumnNames has TransferSession and only Property has SessionId,
            /// so use the class that holds the name you need.
            /// </summary>
            public const string CustomerId = "CustomerId";
            public const string CustomerSessionId = "CustomerSessionId";
            public const string TerminalName = "TerminalName";
            public const string TransferSession = "TransferSession";
        }

        /// <summary>
        /// Column names of tTempSession.
        /// </summary>
        public static class Property
        {
            public const string CustomerId = "CustomerId";
            public const string CustomerSessionId = "CustomerSessionId";
            public const string SessionId = "SessionId";
            public const string TerminalName = "TerminalName";
        }

        #region Implementation

        /// <summary>
        /// Id fields and dates start at MinValue so an unassigned value differs from a real 0. The
        /// status and name strings start null, transferSession false, and the traffic doubles 0.
        /// </summary>
        private int tempSessionId = int.MinValue;
        private DateTime fromDate = DateTime.MinValue;
        private DateTime toDate = DateTime.MinValue;
        private int terminalId = int.MinValue;
        /// <summary>
        /// Terminal and session status are free strings; no setter restricts them to a fixed set of
        /// values.
        /// </summary>
        private string terminalStatus;
        private string sessionStatus;
        private int customerSessionId = int.MinValue;
        private string terminalName;
        private int customerRatePlanId = int.MinValue;
        private int customerId = int.MinValue;
        /// <summary>
        /// Starts false, so a new instance reports no transfer until the flag is set.
        /// </summary>
        private bool transferSession;
        private int sessionId = int.MinValue;
        private double downloadvalue;
        private double uploadvalue;
        private double BandWidthvalue;
        private double clinckdownloadvalue;
        private double clinckuploadvalue;
        private double clinckBandWidthdvalue;
        private int ticketdetailid = int.MinValue;
        /// <summary>
        /// Unlike most of the other ints, logintype starts at 0, so an unassigned login type reads
        /// as 0.
        /// </summary>
        private int logintype;

        #endregion

        [XmlElement("TempSessionId")]
        public int TempSessionId
        {
            get
            {
                return tempSessionId;
            }
            set
            {
                // Assigning the id already held (for example 7 and then 7 again) changes nothing
                // and raises no notification.
                if (tempSessionId != value)
                {
                    tempSessionId = value;
                    NotifyPropertyChanged("TempSessionId");
                }
            }
        }
	
        [XmlElement("FromDate")]
        public DateTime FromDate
        {
            get
            {
                return fromDate;
            }
            set
            {
                // DateTime == compares ticks and ignores Kind. Replacing a Local value with a Utc
                // one of equal ticks therefore keeps the old Kind and notifies nothing.
                if (fromDate != value)
                {
                    fromDate = value;
                    NotifyPropertyChanged("FromDate");
                }
            }
        }
	
        [XmlElement("ToDate")]
        public DateTime ToDate
        {
            get
            {
                return toDate;
            }
            set
            {
                // Compares through the getter, which returns toDate, so this check is equivalent
                // to comparing the field.
                if (ToDate != value)
                {
                    toDate = value;
                    NotifyPropertyChanged("ToDate");
                }
            }
        }
	
        [XmlElement("TerminalId")]
        public int TerminalId
        {
            get
            {
                return terminalId;
            }
            set
            {
                if (terminalId != value)
                {
                    terminalId = value;
                    NotifyPropertyChanged("TerminalId");
                }
            }
        }
	
        [XmlElement("TerminalStatus")]
        public string TerminalStatus
        {
            get
            {
                return terminalStatus;
            }
            set
            {
                // String comparison is ordinal and case-sensitive: "A" and "a" count as different
                // and notify, and null and "" also differ.
                if (terminalStatus != value)
                {
                    terminalStatus = value;
                    NotifyPropertyChanged("TerminalStatus");
                }
            }
        }
	
        [XmlElement("SessionStatus")]
        public string SessionStatus
        {
            get
            {
                return sessionStatus;
            }
            set
            {
                if (sessionStatus != value)
                {
                    sessionStatus = value;
                    NotifyPropertyChanged("SessionStatus");
                }
            }
        }
	
        [XmlElement("CustomerSessionId")]
        public int CustomerSessionId
        {
            get
            {
                return customerSessionId;
            }
            set
            {
                if (customerSessionId != value)
                {
                    customerSessionId = value;
                    NotifyPropertyChanged("CustomerSessionId");
                }
            }
        }
	
        [XmlElement("TerminalName")]
        public string TerminalName
        {
            get
            {
                return terminalName;
            }
            set
            {
                if (terminalName != value)
                {
                    terminalName = value;
                    NotifyPropertyChanged("TerminalName");
                }
            }
        }
	
        [XmlElement("CustomerRatePlanId")]
        public int CustomerRatePlanId
        {
            get
            {
                return customerRatePlanId;
            }
            set
            {
                if (customerRatePlanId != value)
                {
                    customerRatePlanId = value;
                    NotifyPropertyChanged("CustomerRatePlanId");
                }
            }
        }
	
        [XmlElement("CustomerId")]
        public int CustomerId
        {
            get
            {
                return customerId;
            }
            set
            {
                if (customerId != value)
                {
                    customerId = value;
                    NotifyPropertyChanged("CustomerId");
                }
            }
        }
	
        [XmlElement("TransferSession")]
        public bool TransferSession
        {
            get
            {
                return transferSession;
            }
            set
            {
                // Only a flip between true and false notifies; setting the same flag twice is
                // silent.
                if (transferSession != value)
                {
                    transferSession = value;
                    NotifyPropertyChanged("TransferSession");
                }
            }
        }

        [XmlElement("SessionId")]
        public int SessionId
        {
            get
            {
                return sessionId;
            }
            set
            {
                if (sessionId != value)
                {
                    sessionId = value;
                    NotifyPropertyChanged("SessionId");
                }
            }
        }

        [XmlElement("Download")]
        public double Download
        {
            get
            {
                return downloadvalue;
            }
            set
            {
                // double.NaN never equals itself, so storing NaN notifies on every assignment. By
                // contrast, 0.0 and -0.0 compare equal, so switching between them does not notify.
                if (downloadvalue != value)
                {
                    downloadvalue = value;
                    NotifyPropertyChanged("Download");
                }
            }
        }

        [XmlElement("Upload")]
        public double Upload
        {
            get
            {
                return uploadvalue;
            }
            set
            {
                if (uploadvalue != value)
                {
                    uploadvalue = value;
                    NotifyPropertyChanged("Upload");
                }
            }
        }

        [XmlElement("BandWidth")]
        public double BandWidth
        {
            get
            {
                return BandWidthvalue;
            }
            set
            {
                if (BandWidthvalue != value)
                {
                    BandWidthvalue = value;
                    NotifyPropertyChanged("BandWidth");
                }
            }
        }

        [XmlElement("ClinckDownload")]
        public double ClinckDownload
        {
            get
            {
                return clinckdownloadvalue;
            }
            set
            {
                // The Clinck figures are stored separately from Download, Upload and BandWidth;
                // nothing here keeps the two sets in step.
                if (clinckdownloadvalue != value)
                {
                    clinckdownloadvalue = value;
                    NotifyPropertyChanged("ClinckDownload");
                }
            }
        }

        [XmlElement("ClinckUpload")]
        public double ClinckUpload
        {
            get
            {
                return clinckuploadvalue;
            }
            set
            {
                if (clinckuploadvalue != value)
                {
                    clinckuploadvalue = value;
                    NotifyPropertyChanged("ClinckUpload");
                }
            }
        }

        [XmlElement("ClinckBandWidth")]
        public double ClinckBandWidth
        {
            get
            {
                return clinckBandWidthdvalue;
            }
            set
            {
                if (clinckBandWidthdvalue != value)
                {
                    clinckBandWidthdvalue = value;
                    NotifyPropertyChanged("ClinckBandWidth");
                }
            }
        }

        [XmlElement("LoginType")]
        public int LoginType
        {
            get
            {
                return logintype;
            }
            set
            {
                // No range check is made, so any int, including a negative one, is stored.
                if (logintype != value)
                {
                    logintype = value;
                    NotifyPropertyChanged("LoginType");
                }
            }
        }

        [XmlElement("TicketDetailID")]
        public int TicketDetailID
        {
            get
            {
                return ticketdetailid;
            }
            set
            {
                // Starts at int.MinValue, so a session with no ticket detail assigned reads
                // int.MinValue rather than 0.
                if (ticketdetailid != value)
                {
                    ticketdetailid = value;
                    NotifyPropertyChanged("TicketDetailID");
                }
            }
        }

        #region IPrimaryKey Members
		
		/// <summary>
		/// Gets Primary Key
		/// </summary>
		/// <returns>
		/// int Primary Key.
		/// </returns>
		public int PrimaryKey
		{
			get
			{
				// Same field as TempSessionId, so both always return the same number.
				return tempSessionId;
			}
			set
			{
				// Assigns the field without calling NotifyPropertyChanged, so a key set here is
				// not reported under "TempSessionId".
				tempSessionId = value;
			}
		}

		#endregion
    }
}
