/*
 * Represents a terminal: ids, name, network addresses, status and audit fields, a version string,
 * a code and a type. Most setters store a new value and call NotifyPropertyChanged with the
 * property name only when the value differs. TempSessionId, TerminalType and PrimaryKey are
 * exceptions: they assign directly with no notification. The class is marked Serializable, and
 * XmlElement attributes name the XML elements for the properties that carry them.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using GaldaRio;

namespace CCMEntities
{
    [Serializable]
    public class TerminalEntity : CEntityBase, INotifyPropertyChanged
    {
        #region Implementation

        /// <summary>
        /// Ids, code, type and dates start at their type's MinValue so an unassigned value stays
        /// distinguishable from 0. The address and name strings start null and active starts false.
        /// </summary>
        private int terminalId = int.MinValue;
        private string terminalName;
		/// <summary>
		/// Addresses are stored exactly as given; no format check is made, and null or empty text
		/// is accepted.
		/// </summary>
		private string ipAddress;
        private int clientTerminalId = int.MinValue;
		private string macAddress;
		private DateTime submitDate = DateTime.MinValue;
		private bool active;
		private DateTime modifiedDate = DateTime.MinValue;
		private int modifiedByUid = int.MinValue;
		private int tempSessionId = int.MinValue;
		/// <summary>
		/// Starts with a fixed default string, so a new terminal already reports a version before
		/// one is assigned.
		/// </summary>
		private string version = "1.0.1";
        private int terminalcode = int.MinValue;
        private int terminaltype = int.MinValue;
        
        #endregion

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

        [XmlElement("ClientTerminalId")]
        public int ClientTerminalId
        {
            get
            {
                return clientTerminalId;
            }
            set
            {
                // ClientTerminalId is a separate number from TerminalId; setting one leaves the
                // other unchanged.
                if (clientTerminalId != value)
                {
                    clientTerminalId = value;
                    NotifyPropertyChanged("ClientTerminalId");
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

        [XmlElement("IPAddress")]
        public string IPAddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                if (ipAddress != value)
                {
                    ipAddress = value;
                    NotifyPropertyChanged("IPAddress");
                }
            }
        }

        [XmlElement("MACAddress")]
        public string MACAddress
        {
            get
            {
                return macAddress;
            }
            set
            {
                if (macAddress != value)
                {
                    macAddress = value;
                    NotifyPropertyChanged("MACAddress");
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

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate
        {
            get
            {
                return modifiedDate;
            }
            set
            {
                // Dates compare by ticks only, so assigning an equal instant with another
                // DateTimeKind keeps the old value and notifies nothing.
                if (modifiedDate != value)
                {
                    modifiedDate = value;
                    NotifyPropertyChanged("ModifiedDate");
                }
            }
        }

        [XmlElement("ModifiedByUId")]
        public int ModifiedByUId
        {
            get
            {
                return modifiedByUid;
            }
            set
            {
                if (modifiedByUid != value)
                {
                    modifiedByUid = value;
                    NotifyPropertyChanged("ModifiedByUId");
                }
            }
        }
	
        /// <summary>
        /// This property has no XmlElement attribute. XmlSerializer still writes public read/write
        /// properties under their own name, so it appears as "TempSessionId".
        /// </summary>
        public int TempSessionId
        {
            get
            {
                return tempSessionId;
            }
            set
            {
                // Assigns without a change check or a NotifyPropertyChanged call, so bound views
                // do not see updates made here.
                tempSessionId = value;
            }
        }

        [XmlElement("Version")]
        public string Version
        {
            get
            {
                return version;
            }
            set
            {
                if (version != value)
                {
                    version = value;
                    NotifyPropertyChanged("Version");
                }
            }
        }

        [XmlElement("TerminalCode")]
        public int TerminalCode
        {
            get
            {
                return terminalcode;
            }
            set
            {
                if (terminalcode != value)
                {
                    terminalcode = value;
                    NotifyPropertyChanged("TerminalCode");
                }
            }
        }
	
        public int TerminalType
        {
            get
            {
                return terminaltype;
            }
            set
            {
                // As with TempSessionId, this is a direct store with no notification.
                terminaltype = value;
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
                return terminalId;
            }
            set
            {
                // Shares terminalId with TerminalId but skips notification, so a key set here is
                // not reported under "TerminalId".
                terminalId = value;
            }
        }

        #endregion
    }
}
