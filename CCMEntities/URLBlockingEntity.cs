/*
 * Holds one URL-list row as a change-notifying object. Each setter compares the value with its
 * field and calls NotifyPropertyChanged only on a change. PrimaryKey reaches the list id without
 * that notice.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    /// <summary>
    /// A blocked URL (tURLBlockingList) or a white-list entry (tURLWhiteList).
    /// </summary>
    [Serializable]
    public class URLBlockingEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Stays int.MinValue until the row has an id; URLBlockingTypeId uses the same unset
        /// marker.
        /// </summary>
        private int m_uRLBlockingListId = int.MinValue;
        private string m_uRL;
        private int m_uRLBlockingTypeId = int.MinValue;
        /// <summary>
        /// The two white-list domain fields are plain strings that start null; nothing here checks
        /// their format.
        /// </summary>
        private string m_whiteListCompanyDomain;
        private string m_whiteListOtherDomain;
        /// <summary>
        /// Has no initialiser, so a new entry starts inactive.
        /// </summary>
        private bool m_active;
        /// <summary>
        /// Starts at DateTime.MinValue; no setter fills it in on its own.
        /// </summary>
        private DateTime m_submitDt = DateTime.MinValue;

        public int URLBlockingListId
        {
            get { return m_uRLBlockingListId; }
            set
            {
                if (m_uRLBlockingListId != value)
                {
                    m_uRLBlockingListId = value;
                    NotifyPropertyChanged("URLBlockingListId");
                }
            }
        }

        public string URL
        {
            get { return m_uRL; }
            set
            {
                // URLs are compared by exact string contents, so two spellings of the same address
                // count as a change.
                if (m_uRL != value)
                {
                    m_uRL = value;
                    NotifyPropertyChanged("URL");
                }
            }
        }

        public int URLBlockingTypeId
        {
            get { return m_uRLBlockingTypeId; }
            set
            {
                if (m_uRLBlockingTypeId != value)
                {
                    m_uRLBlockingTypeId = value;
                    NotifyPropertyChanged("URLBlockingTypeId");
                }
            }
        }

        public string WhiteListCompanyDomain
        {
            get { return m_whiteListCompanyDomain; }
            set
            {
                if (m_whiteListCompanyDomain != value)
                {
                    m_whiteListCompanyDomain = value;
                    NotifyPropertyChanged("WhiteListCompanyDomain");
                }
            }
        }

        public string WhiteListOtherDomain
        {
            get { return m_whiteListOtherDomain; }
            set
            {
                if (m_whiteListOtherDomain != value)
                {
                    m_whiteListOtherDomain = value;
                    NotifyPropertyChanged("WhiteListOtherDomain");
                }
            }
        }

        public bool Active
        {
            get { return m_active; }
            set
            {
                if (m_active != value)
                {
                    m_active = value;
                    NotifyPropertyChanged("Active");
                }
            }
        }

        public DateTime SubmitDt
        {
            get { return m_submitDt; }
            set
            {
                if (m_submitDt != value)
                {
                    m_submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }

        public int PrimaryKey
        {
            get { return m_uRLBlockingListId; }
            set { m_uRLBlockingListId = value; }
        }
    }
}
