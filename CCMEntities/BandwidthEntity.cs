/*
 * Holds one bandwidth setting that can notify listeners of changes: an action name and value tied
 * to a BCID, with a send status, a submit time and an active flag. Each setter stores the value
 * and calls NotifyPropertyChanged only when the new value differs from the stored one, so
 * listeners see only real changes. The XmlElement attributes set the element names that
 * XmlSerializer reads and writes. PrimaryKey reads and writes the same ID field but raises no
 * notification.
 */
using System;
using System.Xml.Serialization;

using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    [Serializable]
    public class BandwidthEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Both IDs start at int.MinValue, so a test for an unassigned ID must compare with
        /// int.MinValue rather than 0.
        /// </summary>
        int bandwidthsettingID=int.MinValue;
        int bcid = int.MinValue;
        string actionname;
        string actionvalue;
        /// <summary>
        /// A new instance starts with SendStatus and Active set to true, so XML that leaves out
        /// those elements deserializes with both still true.
        /// </summary>
        bool sendstatus=true;
        DateTime sumbitDT=DateTime.MinValue;
        bool active=true;


        #region Property

        [XmlElement("BandwidthSettingID")]
        public int BandwidthSettingID
        {
            get
            {
                return bandwidthsettingID;
            }
            set
            {
                if (bandwidthsettingID != value)
                {
                    bandwidthsettingID = value;
                    NotifyPropertyChanged("BandwidthSettingID");
                }
            }
        }
        [XmlElement("ActionName")]
        public string ActionName
        {
            get
            {
                return actionname;
            }
            set
            {
                if (actionname != value)
                {
                    actionname = value;
                    NotifyPropertyChanged("ActionName");
                }
            }
        }


        [XmlElement("ActionValue")]
        public string ActionValue
        {
            get
            {
                return actionvalue;
            }
            set
            {
                if (actionvalue != value)
                {
                    actionvalue = value;
                    NotifyPropertyChanged("ActionValue");
                }
            }
        }


        [XmlElement("BCID")]
        public int BCID
        {
            get
            {
                return bcid;
            }
            set
            {
                if (bcid != value)
                {
                    bcid = value;
                    NotifyPropertyChanged("BCID");
                }
            }
        }

        [XmlElement("SendStatus")]
        public bool SendStatus
        {
            get
            {
                return sendstatus;
            }
            set
            {
                if (sendstatus != value)
                {
                    sendstatus = value;
                    NotifyPropertyChanged("SendStatus");
                }
            }
        }

        [XmlElement("SumbitDT")]
        public DateTime SumbitDT
        {
            get
            {
                return sumbitDT;
            }
            set
            {
                // DateTime's != compares ticks only, so assigning the same instant with a
                // different Kind neither replaces the stored value nor raises a notification.
                if (sumbitDT != value)
                {
                    sumbitDT = value;
                    NotifyPropertyChanged("SumbitDT");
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
        /// <summary>
        /// Uses the same field as BandwidthSettingID but skips the change check and the
        /// notification, so a change made here never reaches PropertyChanged listeners. It has no
        /// XmlIgnore, so XmlSerializer also writes it as its own element, and on reading both
        /// elements set the same field.
        /// </summary>
        public int PrimaryKey
        {
            get { return bandwidthsettingID; }
            set { bandwidthsettingID = value; }
        }


        #endregion
    }
}
