/*
 * Holds a terminal name, IP and MAC address strings, a customer id, a login id and two tick counts
 * as one bindable entity. Every setter compares the new value with the stored one. Only when they
 * differ does it store the value and call NotifyPropertyChanged with the property's own name, so
 * listeners hear only of real changes.
 */
using GaldaRio;
using System.ComponentModel;

namespace CCMEntities
{
    public class HandshakeEntity : CEntityBase, INotifyPropertyChanged
    {
        private string terminalName;
        private string ipAddress;
        private string macAddress;

        /// <summary>
        /// These three int fields start at int.MinValue rather than 0, so a real zero can be told
        /// apart from a value never set; assigning int.MinValue to a fresh entity raises no
        /// notification.
        /// </summary>
        private int customerId = int.MinValue;
        private string loginId;
        private int pendingTickTime = int.MinValue;
        private int totalTickTime = int.MinValue;

        public string TerminalName
        {
            get { return this.terminalName; }
            set
            {
                // String != compares contents, so assigning an equal string from another source
                // raises nothing, while changing null to an empty string does notify.
                if (this.terminalName != value)
                {
                    this.terminalName = value;
                    // The literal must match the property name exactly, since change listeners
                    // match on it; renaming the property without this string leaves them deaf.
                    NotifyPropertyChanged("TerminalName");
                }
            }
        }

        public string IPAddress
        {
            get { return this.ipAddress; }
            set
            {
                if (this.ipAddress != value)
                {
                    this.ipAddress = value;
                    NotifyPropertyChanged("IPAddress");
                }
            }
        }

        public string MACAddress
        {
            get { return this.macAddress; }
            set
            {
                if (this.macAddress != value)
                {
                    this.macAddress = value;
                    NotifyPropertyChanged("MACAddress");
                }
            }
        }

        public int CustomerId
        {
            get { return customerId; }
            set
            {
                if (customerId != value)
                {
                    customerId = value;
                    NotifyPropertyChanged("CustomerId");
                }
            }
        }

        public string LoginId
        {
            get { return loginId; }
            set
            {
                if (loginId != value)
                {
                    loginId = value;
                    NotifyPropertyChanged("LoginId");
                }
            }
        }

        public int PendingTickTime
        {
            get { return pendingTickTime; }
            set
            {
                if (pendingTickTime != value)
                {
                    pendingTickTime = value;
                    NotifyPropertyChanged("PendingTickTime");
                }
            }
        }

        public int TotalTickTime
        {
            get { return totalTickTime; }
            set
            {
                if (totalTickTime != value)
                {
                    totalTickTime = value;
                    NotifyPropertyChanged("TotalTickTime");
                }
            }
        }
    }
}
