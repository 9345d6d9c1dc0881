/*
 * Holds a session row: its id, the customer, a status code, slot time, paid time and a submit date
 * kept as a string. Each setter stores the value and calls NotifyPropertyChanged with the property
 * name only when the value differs. XmlElement attributes fix the XML element names. PrimaryKey
 * exposes the same field as SessionIDS without notifying.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using GaldaRio;

namespace CCMEntities
{
    public class SessionIDEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Column names of tSession.
        /// </summary>
        public static class Property
        {
            /// <summary>
            /// The SessionId constant's text differs from the property name SessionIDS, while
            /// SessionStatus matches its property exactly.
            /// </summary>
            public const string SessionId = "SessionId";
            public const string SessionStatus = "SessionStatus";
        }

        #region Implementation

        private int sessionIds = int.MinValue;
        private int customerId = int.MinValue;
        /// <summary>
        /// Unlike the id and slot fields, sessionstatus and paidtime start at 0, so an unassigned
        /// status or paid time cannot be told apart from a real 0.
        /// </summary>
        private int sessionstatus;
        private int slottime = int.MinValue;
        /// <summary>
        /// The submit date is held as text, so it is compared and serialized as a string, with no
        /// date parsing or validation here.
        /// </summary>
        private string submitdt;
        private int paidtime;
        
        #endregion

        [XmlElement("SessionIDS")]
        public int SessionIDS
        {
            get
            {
                return sessionIds;
            }
            set
            {
                if (sessionIds != value)
                {
                    sessionIds = value;
                    NotifyPropertyChanged("SessionIDS");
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

        [XmlElement("SessionStatus")]
        public int SessionStatus
        {
            get
            {
                return sessionstatus;
            }
            set
            {
                if (sessionstatus != value)
                {
                    sessionstatus = value;
                    NotifyPropertyChanged("SessionStatus");
                }
            }
        }

        [XmlElement("SlotTime")]
        public int SlotTime
        {
            get
            {
                return slottime;
            }
            set
            {
                if (slottime != value)
                {
                    slottime = value;
                    NotifyPropertyChanged("SlotTime");
                }
            }
        }

        [XmlElement("SubmitDT")]
        public string SubmitDT
        {
            get
            {
                return submitdt;
            }
            set
            {
                if (submitdt != value)
                {
                    submitdt = value;
                    NotifyPropertyChanged("SubmitDT");
                }
            }
        }

        [XmlElement("PaidTime")]
        public int PaidTime
        {
            get
            {
                return paidtime;
            }
            set
            {
                if (paidtime != value)
                {
                    paidtime = value;
                    NotifyPropertyChanged("PaidTime");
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
                return sessionIds;
            }
            set
            {
                // Sets sessionIds directly, so listeners of "SessionIDS" hear nothing of this
                // change.
                sessionIds = value;
            }
        }

        #endregion
    }

}
