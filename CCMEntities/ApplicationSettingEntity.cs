/*
 * Holds one row of a name-value setting as a change-notifying object. Each property setter
 * compares the incoming value with its backing field and calls NotifyPropertyChanged, inherited
 * from CEntityBase, only when the two differ. PrimaryKey exposes the id field under a common name.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    /// <summary>
    /// One named setting of tApplicationSetting. Ids and dates start at MinValue, which the DAL writes as Null.
    /// </summary>
    [Serializable]
    public class ApplicationSettingEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Stays int.MinValue until an id is assigned, so a caller can tell a new setting from a
        /// stored one by comparing with int.MinValue.
        /// </summary>
        private int m_applicationSettingId = int.MinValue;
        private string m_settingName;
        private string m_settingValue;
        /// <summary>
        /// Starts true, so a newly built setting is active unless a caller clears it.
        /// </summary>
        private bool m_active = true;
        private DateTime m_submitDt = DateTime.MinValue;
        private int m_userId = int.MinValue;

        public int ApplicationSettingId
        {
            get { return m_applicationSettingId; }
            set
            {
                // Assigning the value already held sends no change notice; the same guard appears
                // in every setter below.
                if (m_applicationSettingId != value)
                {
                    m_applicationSettingId = value;
                    NotifyPropertyChanged("ApplicationSettingId");
                }
            }
        }

        public string SettingName
        {
            get { return m_settingName; }
            set
            {
                // String != compares contents, so assigning an equal string from another source is
                // also skipped.
                if (m_settingName != value)
                {
                    m_settingName = value;
                    NotifyPropertyChanged("SettingName");
                }
            }
        }

        public string SettingValue
        {
            get { return m_settingValue; }
            set
            {
                if (m_settingValue != value)
                {
                    m_settingValue = value;
                    NotifyPropertyChanged("SettingValue");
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

        public int UserId
        {
            get { return m_userId; }
            set
            {
                if (m_userId != value)
                {
                    m_userId = value;
                    NotifyPropertyChanged("UserId");
                }
            }
        }

        public int PrimaryKey
        {
            // Reads and writes the same field as ApplicationSettingId, but its setter calls no
            // NotifyPropertyChanged, so listeners are not told when the key is set this way.
            get { return m_applicationSettingId; }
            set { m_applicationSettingId = value; }
        }
    }
}
