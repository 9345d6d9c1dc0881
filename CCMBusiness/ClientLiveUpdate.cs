/*
 * Represents one named setting row, with its value, active flag and submit date, as a serializable
 * entity. Each setter compares the new value with the stored one and calls the inherited
 * NotifyPropertyChanged with the property name only when they differ, so assigning an equal value
 * raises nothing. XmlElement attributes fix the XML element names, which differ from the field
 * names for the setting name and value.
 */
#region NameSpaces

using System;
using CCMDAL;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;

#endregion

namespace CCMBusiness
{
    [Serializable]
    public class ClientLiveUpdate : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts at int.MinValue, which is not a positive id, until a value is assigned;
        /// submitDate likewise starts at DateTime.MinValue, and active starts as true.
        /// </summary>
        private int clientLiveUpdateId = int.MinValue;
        private string clientLiveUpdateSettingName;
        private string clientLiveUpdateValue;
        private DateTime submitDate = DateTime.MinValue;
        private bool active = true;

        [XmlElement("ClientLiveUpdateId")]
        public int ClientLiveUpdateId
        {
            get { return this.clientLiveUpdateId; }
            set
            {
                if (this.clientLiveUpdateId != value)
                {
                    this.clientLiveUpdateId = value;
                    NotifyPropertyChanged("ClientLiveUpdateId");
                }
            }
        }

        [XmlElement("SettingName")]
        public string SettingName
        {
            get { return this.clientLiveUpdateSettingName; }
            set
            {
                if (this.clientLiveUpdateSettingName != value)
                {
                    this.clientLiveUpdateSettingName = value;
                    NotifyPropertyChanged("SettingName");
                }
            }
        }

        [XmlElement("SettingValue")]
        public string SettingValue
        {
            get { return this.clientLiveUpdateValue; }
            set
            {
                if (this.clientLiveUpdateValue != value)
                {
                    this.clientLiveUpdateValue = value;
                    NotifyPropertyChanged("SettingValue");
                }
            }
        }

        [XmlElement("Active")]
        public bool Active
        {
            get { return this.active; }
            set
            {
                if (this.active != value)
                {
                    this.active = value;
                    NotifyPropertyChanged("Active");
                }
            }
        }

        [XmlElement("SubmitDt")]
        public DateTime SubmitDt
        {
            get { return this.submitDate; }
            set
            {
                if (this.submitDate != value)
                {
                    this.submitDate = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }


        /// <summary>
        /// Alias for ClientLiveUpdateId that reads and writes through that property, so setting it
        /// also goes through the change check and the notification.
        /// </summary>
        public int PrimaryKey
        {
            get { return ClientLiveUpdateId; }
            set { ClientLiveUpdateId = value; }
        }
    }
}
