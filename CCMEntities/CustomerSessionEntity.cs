/*
 * Extends CCMBusiness.CustomerSession with a session id, a terminal name and a pause flag. Each
 * setter calls the inherited NotifyPropertyChanged only when the value changes, and two nested
 * classes hold column and property names as constants.
 */
using System;
using System.ComponentModel;

namespace CCMEntities
{
    /// <summary>
    /// A customer session (tCustomerSession): the business class CustomerSession with the session id, terminal
    /// and pause flag of the mini edition.
    /// </summary>
    public class CustomerSessionEntity : CCMBusiness.CustomerSession
    {
        /// <summary>
        /// Stays int.MinValue until a session id is assigned; this class declares no PrimaryKey.
        /// </summary>
        private int m_sessionId = int.MinValue;
        private string m_terminalName;
        /// <summary>
        /// Has no initialiser, so a new session starts not paused.
        /// </summary>
        private bool m_paused;

        /// <summary>
        /// Column names of tCustomerSession.
        /// </summary>
        public static class ColumnNames
        {
            public const string CustomerSessionId = "CustomerSessionId";
            public const string GuestLogoutTime = "GuestLogoutTime";
            public const string ToDt = "ToDt";
        }

        public static class Property
        {
            /// <summary>
            /// Holds the same string as ColumnNames.CustomerSessionId, so either constant yields
            /// the same text.
            /// </summary>
            public const string CustomerSessionId = "CustomerSessionId";
            public const string Minutes = "Minutes";
        }

        public int SessionId
        {
            get { return m_sessionId; }
            set
            {
                if (m_sessionId != value)
                {
                    m_sessionId = value;
                    NotifyPropertyChanged("SessionId");
                }
            }
        }

        public string TerminalName
        {
            get { return m_terminalName; }
            set
            {
                if (m_terminalName != value)
                {
                    m_terminalName = value;
                    NotifyPropertyChanged("TerminalName");
                }
            }
        }

        public bool Paused
        {
            get { return m_paused; }
            set
            {
                if (m_paused != value)
                {
                    m_paused = value;
                    NotifyPropertyChanged("Paused");
                }
            }
        }
    }
}
