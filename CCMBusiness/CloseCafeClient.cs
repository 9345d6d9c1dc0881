/*
 * Entity for one close-cafe record, holding the user, terminal, start and close times, and flags.
 * Each property raises a change notification through the CEntityBase base class, but only when its
 * value actually changes.
 */
using System;

namespace CCMBusiness
{
    /// <summary>
    /// Serializable so that instances can be copied or sent as a whole.
    /// </summary>
    [Serializable]
    public class CloseCafeClient : GaldaRio.CEntityBase
    {
        /// <summary>
        /// int.MinValue, DateTime.MinValue, an empty string and false are the "not set" defaults
        /// for a new instance.
        /// </summary>
        int closeCafeClientId = int.MinValue;
        public int CloseCafeClientId
        {
            get { return closeCafeClientId; }
            set
            {
                // Comparing first means that assigning the same value raises no PropertyChanged
                // event.
                if (closeCafeClientId != value)
                {
                    closeCafeClientId = value;
                    NotifyPropertyChanged("CloseCafeClientId");
                }
            }
        }

        int userId = int.MinValue;
        public int UserId
        {
            get { return userId; }
            set
            {
                if (userId != value)
                {
                    userId = value;
                    NotifyPropertyChanged("UserId");
                }
            }
        }

        DateTime closeTime = DateTime.MinValue;
        public DateTime CloseTime
        {
            get { return closeTime; }
            set
            {
                if (closeTime != value)
                {
                    closeTime = value;
                    NotifyPropertyChanged("CloseTime");
                }
            }
        }

        DateTime startTime = DateTime.MinValue;
        public DateTime StartTime
        {
            get { return startTime; }
            set
            {
                if (startTime != value)
                {
                    startTime = value;
                    NotifyPropertyChanged("StartTime");
                }
            }
        }

        string terminalName = string.Empty;
        public string TerminalName
        {
            get { return terminalName; }
            set
            {
                if (terminalName != value)
                {
                    terminalName = value;
                    NotifyPropertyChanged("TerminalName");
                }
            }
        }

        bool fromServer = false;
        public bool FromServer
        {
            get { return fromServer; }
            set
            {
                if (fromServer != value)
                {
                    fromServer = value;
                    NotifyPropertyChanged("FromServer");
                }
            }
        }

        DateTime submitDt = DateTime.MinValue;
        public DateTime SubmitDt
        {
            get { return submitDt; }
            set
            {
                if (submitDt != value)
                {
                    submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }

        bool active = false;
        public bool Active
        {
            get { return active; }
            set
            {
                if (active != value)
                {
                    active = value;
                    NotifyPropertyChanged("Active");
                }
            }
        }

        /// <summary>
        /// Reads and writes the same field as CloseCafeClientId. The setter here assigns the field
        /// directly, so it raises no change notification, unlike CloseCafeClientId.
        /// </summary>
        public int PrimaryKey
        {
            get
            {
                return closeCafeClientId;
            }
            set
            {
                closeCafeClientId = value;
            }
        }
    }
}
