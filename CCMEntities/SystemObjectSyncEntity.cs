/*
 * Describes one queued sync record: its own id, a service request id, the id of the object to sync
 * held as a string, creation and submit times, and an active flag. It is shaped so that
 * XmlSerializer and change-notifying bindings can both use it. Each XmlElement attribute fixes the
 * element name apart from the property name, and each setter stores and notifies only on a real
 * change. PrimaryKey is a second way onto the sync id that skips notification.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using GaldaRio;
using System.ComponentModel;

namespace CCMEntities
{
    [Serializable]
    public  class SystemObjectSync : CEntityBase , INotifyPropertyChanged
    {
        private int m_iSystemObjectSyncID;
        /// <summary>
        /// Holds an int service request id despite its prefix; EditServiceRequestID values land
        /// here as plain ints, and the setter does not check that they belong to the enum.
        /// </summary>
        private int m_dtServiceRequstID;
        private string m_iSystemObjectID;
        private DateTime m_dtCreationDt;
        private bool m_bActive;
        private DateTime m_dtSumitDt;

        /// <summary>
        /// The sync requests queued when a customer is edited (tSystemObjectType ids): the pending
        /// new-customer request, the edit of a registered or a walk-in customer, and the photos.
        /// </summary>
        public enum EditServiceRequestID
        {
            SendRegisteredClientData_IronRequest = 101,
            SendNonRegisteredClientImages_IronRequest = 103,
            SendNonRegisteredClientData_IronRequest = 107,
            SendCustomerSynchronizationData_IronRequest = 110
        }

        [XmlElement("SystemObjectSyncID")]
        public int SystemObjectSyncID
        {
            get { return m_iSystemObjectSyncID; }
            set
            {
                if (m_iSystemObjectSyncID != value)
                {
                    m_iSystemObjectSyncID = value;
                    NotifyPropertyChanged("SystemObjectSyncID");
                }
            }
        }

        /// <summary>
        /// The XML element keeps this spelling, so renaming the property leaves the XML unchanged,
        /// while editing the attribute text stops earlier documents from mapping back onto this
        /// property.
        /// </summary>
        [XmlElement("ServiceRequstID")]
        public int ServiceRequstID
        {
            get { return m_dtServiceRequstID; }
            set
            {
                if (m_dtServiceRequstID != value)
                {
                    m_dtServiceRequstID = value;
                    NotifyPropertyChanged("ServiceRequstID");
                }
            }
        }

        [XmlElement("SystemObjectID")]
        public string SystemObjectID
        {
            get { return m_iSystemObjectID; }
            set
            {
                if (m_iSystemObjectID != value)
                {
                    m_iSystemObjectID = value;
                    NotifyPropertyChanged("SystemObjectID");
                }
            }
        }

        [XmlElement("CreationDt")]
        public DateTime CreationDt
        {
            get { return m_dtCreationDt; }
            set
            {
                // DateTime != compares ticks only, so assigning the same instant with a different
                // Kind neither updates the stored Kind nor notifies.
                if (m_dtCreationDt != value)
                {
                    m_dtCreationDt = value;
                    NotifyPropertyChanged("CreationDt");
                }
            }
        }

        [XmlElement("Active")]
        public bool Active
        {
            get { return m_bActive; }
            set
            {
                if (m_bActive != value)
                {
                    m_bActive = value;
                    NotifyPropertyChanged("Active");
                }
            }
        }

        [XmlElement("SumitDt")]
        public DateTime SumitDt
        {
            get { return m_dtSumitDt; }
            set
            {
                if (m_dtSumitDt != value)
                {
                    m_dtSumitDt = value;
                    NotifyPropertyChanged("SumitDt");
                }
            }
        }
        /// <summary>
        /// Reads and writes the same field as SystemObjectSyncID, but its setter skips the equality
        /// check and the notification, so bindings on SystemObjectSyncID are not told of the
        /// change. Having no XmlIgnore, it is also serialized as its own PrimaryKey element
        /// carrying the same value.
        /// </summary>
        public int PrimaryKey
        {
            get { return m_iSystemObjectSyncID; }
            set
            {
                m_iSystemObjectSyncID = value;
            }
        }
    }
}
