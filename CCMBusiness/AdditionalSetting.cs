/*
 * Holds one named additional setting as a bindable entity with an id, a name, a text value, a
 * submit date and an active flag. Each property setter stores the new value and raises
 * NotifyPropertyChanged with the property's name, but only when the value differs from the one
 * held. Each property also carries an XmlElement name for XML serialization. PrimaryKey is an
 * alias that reads and writes through AdditionalSettingId.
 */
using System;
using System.ComponentModel;
using GaldaRio;
using GaldaRio.Data;
using System.Xml.Serialization;


namespace CCMBusiness
{
    public class AdditionalSetting : CEntityBase, INotifyPropertyChanged
    {
        #region Private members
        /// <summary>
        /// Starts at int.MinValue rather than 0 until an id is assigned.
        /// </summary>
        private int additionalSettingId = int.MinValue;
        private string additionalSettingName;
        private string additionalSettingValue;
        private DateTime submitDate = DateTime.MinValue;
        /// <summary>
        /// New instances are active unless Active is later set to false.
        /// </summary>
        private bool active = true;
        #endregion
        #region Public Properties
        /// <summary>
        /// To get/set an AdditionalSettingId
        /// </summary>
        [XmlElement("AdditionalSettingId")]
        public int AdditionalSettingId
        {
            get { return additionalSettingId; }
            set
            {
                // Assigning the value already held raises no change notice; every setter in this
                // class keeps the same guard.
                if (additionalSettingId != value)
                {
                    additionalSettingId = value;
                    NotifyPropertyChanged("AdditionalSettingId");
                }
            }
        }

        /// <summary>
        /// To get/set an AdditionalSettingName
        /// </summary>
        [XmlElement("AdditionalSettingName")]
        public string AdditionalSettingName
        {
            get { return additionalSettingName; }
            set
            {
                if (additionalSettingName != value)
                {
                    additionalSettingName = value;
                    NotifyPropertyChanged("AdditionalSettingName");
                }
            }
        }

        /// <summary>
        /// To get/set an AdditionalSettingValue
        /// </summary>
        [XmlElement("AdditionalSettingValue")]
        public string AdditionalSettingValue
        {
            get { return additionalSettingValue; }
            set
            {
                if (additionalSettingValue != value)
                {
                    additionalSettingValue = value;
                    NotifyPropertyChanged("AdditionalSettingValue");
                }
            }
        }

        /// <summary>
        /// To get/set a Active
        /// </summary>
        [XmlElement("Active")]
        public Boolean Active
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
        /// To get/set a SubmitDt
        /// </summary>
        [XmlElement("SubmitDt")]
        public DateTime SubmitDt
        {
            get { return submitDate; }
            set
            {
                if (submitDate != value)
                {
                    submitDate = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }
        #endregion

        /// <summary>
        /// Goes through the AdditionalSettingId property, so setting PrimaryKey also raises the
        /// AdditionalSettingId change notice.
        /// </summary>
        public int PrimaryKey
        {
            get { return AdditionalSettingId; }
            set { AdditionalSettingId = value; }
        }

    }
}
