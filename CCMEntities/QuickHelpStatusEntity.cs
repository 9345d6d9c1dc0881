/*
 * Records, as a change-notifying object, whether quick help is on for one page, keyed by an id
 * that starts at int.MinValue. Its setters call NotifyPropertyChanged only when a value changes.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    /// <summary>
    /// Whether the quick help of a page is shown (tQuickHelpStatus).
    /// </summary>
    [Serializable]
    public class QuickHelpStatusEntity : CEntityBase, INotifyPropertyChanged
    {
        private int m_quickHelpStatusId = int.MinValue;
        private string m_pageName;
        /// <summary>
        /// Has no initialiser, so a new record starts with Status false until set.
        /// </summary>
        private bool m_status;

        public int QuickHelpStatusId
        {
            get { return m_quickHelpStatusId; }
            set
            {
                if (m_quickHelpStatusId != value)
                {
                    m_quickHelpStatusId = value;
                    NotifyPropertyChanged("QuickHelpStatusId");
                }
            }
        }

        public string PageName
        {
            get { return m_pageName; }
            set
            {
                if (m_pageName != value)
                {
                    m_pageName = value;
                    NotifyPropertyChanged("PageName");
                }
            }
        }

        public bool Status
        {
            get { return m_status; }
            set
            {
                if (m_status != value)
                {
                    m_status = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }

        public int PrimaryKey
        {
            get { return m_quickHelpStatusId; }
            // Writes the same field as QuickHelpStatusId but sends no change notice.
            set { m_quickHelpStatusId = value; }
        }
    }
}
