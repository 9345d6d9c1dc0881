/*
 * Pairs a terminal name with a user name as a change-notifying object. Each setter calls
 * NotifyPropertyChanged only when the string differs, and no id or PrimaryKey is declared.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    /// <summary>
    /// The terminal a remote view connects to, and the user name it logs in with.
    /// </summary>
    [Serializable]
    public class RemoteTerminalEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Both fields start null, since neither has an initialiser.
        /// </summary>
        private string m_remoteTerminalName;
        private string m_userName;

        public string RemoteTerminalName
        {
            get { return m_remoteTerminalName; }
            set
            {
                if (m_remoteTerminalName != value)
                {
                    m_remoteTerminalName = value;
                    NotifyPropertyChanged("RemoteTerminalName");
                }
            }
        }

        public string UserName
        {
            get { return m_userName; }
            set
            {
                if (m_userName != value)
                {
                    m_userName = value;
                    NotifyPropertyChanged("UserName");
                }
            }
        }
    }
}
