/*
 * Holds one row of per-terminal session data as a bindable object that can be serialized to XML:
 * identifiers, a from/to date range, minutes, a submit date, an active flag, the terminal name and
 * six traffic figures. Each public setter except PrimaryKey stores the new value and then calls
 * the inherited NotifyPropertyChanged with its own property name, but only when the value actually
 * differs. XmlElement attributes fix the element names that XmlSerializer uses. The nested
 * Property class supplies name strings for two of the columns.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using GaldaRio;

namespace CCMEntities
{
	public class CustomerSessionTerminalEntity : CEntityBase, INotifyPropertyChanged
	{
        /// <summary>
        /// Column names of tCustomerSessionTerminal.
        /// </summary>
        public static class Property
        {
            /// <summary>
            /// Each constant's text equals the name of the matching property, so both have to be
            /// kept in step when either is renamed.
            /// </summary>
            public const string CustomerSessionId = "CustomerSessionId";
            public const string Minutes = "Minutes";
        }

		#region Implement

		/// <summary>
		/// Ids, dates and minutes start at int.MinValue or DateTime.MinValue rather than the type's
		/// zero default, so an instance whose value was never assigned can be told apart from one
		/// holding a real 0. The bool, string and double fields keep their language defaults of
		/// false, null and 0.
		/// </summary>
		private int customerSessionTerminalId = int.MinValue;
		private DateTime fromDate = DateTime.MinValue;
		private DateTime toDate = DateTime.MinValue;
		private int customerSessionId = int.MinValue;
		private int minutes = int.MinValue;
		private DateTime submitDate = DateTime.MinValue;
		private bool active;
        private string terminalName;
        /// <summary>
        /// The plain and "clinck" traffic figures are independent doubles; nothing here derives one
        /// from another or checks their range.
        /// </summary>
        private double downloadvalue;
        private double uploadvalue;
        private double BandWidthvalue;
        private double clinckdownloadvalue;
        private double clinckuploadvalue;
        private double clinckBandWidthdvalue;

		#endregion
	
		[XmlElement("CustomerSessionTerminalId")]
		public int CustomerSessionTerminalId
		{
			get
			{
				return customerSessionTerminalId;
			}
			set
			{
				// The value is compared before it is assigned, so setting the same id again raises
				// no notification. For example, assigning 5 and then 5 notifies once, while 5 and
				// then 6 notifies twice.
				if (customerSessionTerminalId != value)
				{
					customerSessionTerminalId = value;
					NotifyPropertyChanged("CustomerSessionTerminalId");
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
				// DateTime equality compares ticks only. Assigning the same instant with a
				// different DateTimeKind therefore counts as unchanged: the old Kind is kept and
				// nothing is notified.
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
				// Reads through the ToDate getter, which returns the same field, so this check
				// behaves like the other setters.
				if (ToDate != value)
				{
					toDate = value;
					NotifyPropertyChanged("ToDate");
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
                // String != compares content ordinally and is case-sensitive. Null and an empty
                // string count as different, so switching between them notifies.
                if (terminalName != value)
                {
                    terminalName = value;
                    NotifyPropertyChanged("TerminalName");
                }
            }
        }

		[XmlElement("Minutes")]
		public int Minutes
		{
			get
			{
				return minutes;
			}
			set
			{
				if (minutes != value)
				{
					minutes = value;
					NotifyPropertyChanged("Minutes");
				}
			}
		}
	
		[XmlElement("SubmitDate")]
		public DateTime SubmitDate
		{
			get
			{
				return submitDate;
			}
			set
			{
				if (submitDate != value)
				{
					submitDate = value;
					NotifyPropertyChanged("SubmitDate");
				}
			}
		}
	
		[XmlElement("Active")]
		public bool Active
		{
			get
			{
				return active;
			}
			set
			{
				if (active != value)
				{
					active = value;
					NotifyPropertyChanged("Active");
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
                // NaN never equals itself, so assigning double.NaN stores it and notifies every
                // time, even when NaN is already held.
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
				// Shares its backing field with CustomerSessionTerminalId, so the two always read
				// the same value.
				return customerSessionTerminalId;
			}
			set
			{
				// Writes the field directly without calling NotifyPropertyChanged, so listeners of
				// "CustomerSessionTerminalId" are not told about a change made through PrimaryKey.
				customerSessionTerminalId = value;
			}
		}

		#endregion
	}
}
