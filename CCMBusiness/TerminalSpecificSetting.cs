using System;
using System.Xml.Serialization;


using CCMEntities;
using GaldaRio;
using CCMDAL;
using CCMService;
using CCMService.ValueTypeClasses;

namespace CCMBusiness
{
    /// <seealso cref="GaldaRio.CEntityBase" />
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    public class TerminalSpecificSetting : CEntityBase, System.ComponentModel.INotifyPropertyChanged
    {
        #region private declarations

        /// <summary>
        /// Int32.MinValue marks an id or value not yet set; a new row keeps it until it is saved or
        /// loaded.
        /// </summary>
        private int terminalspecificsettingid = Int32.MinValue;
        private int terminalid = Int32.MinValue;
        private int powersave = Int32.MinValue;
        private string csmsetting = String.Empty;
        /// <summary>
        /// DateTime.MinValue marks a submit date not yet set.
        /// </summary>
        private DateTime submitDate = DateTime.MinValue;
        /// <summary>
        /// A new setting starts inactive until Active is set.
        /// </summary>
        private bool active = false;

        #endregion private declarations

        #region properties

        /// <summary>
        /// Gets or sets the terminal specific setting identifier.
        /// </summary>
        /// <value>
        /// The terminal specific setting identifier.
        /// </value>
        [XmlElement("TerminalSpecificSettingId")]
        public int TerminalSpecificSettingId
        {
            get { return terminalspecificsettingid; }
            // The event fires only when the value changes, so setting the same value again raises
            // nothing.
            set
            {
                if (terminalspecificsettingid != value)
                {
                    terminalspecificsettingid = value;
                    NotifyPropertyChanged("TerminalSpecificSettingId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the terminal identifier.
        /// </summary>
        /// <value>
        /// The terminal identifier.
        /// </value>
        [XmlElement("TerminalId")]
        public int TerminalId
        {
            get { return terminalid; }
            set
            {
                if (terminalid != value)
                {
                    terminalid = value;
                    NotifyPropertyChanged("TerminalId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the power save.
        /// </summary>
        /// <value>
        /// The power save.
        /// </value>
        [XmlElement("PowerSave")]
        public int PowerSave
        {
            get { return powersave; }
            set
            {
                if (powersave != value)
                {
                    powersave = value;
                    NotifyPropertyChanged("PowerSave");
                }
            }
        }

        /// <summary>
        /// Gets or sets the CSM setting.
        /// </summary>
        /// <value>
        /// The CSM setting.
        /// </value>
        [XmlElement("CSMSetting")]
        public string CSMSetting
        {
            get { return csmsetting; }
            set
            {
                // Compared with string equality, so an equal value from another string object
                // raises no event.
                if (csmsetting != value)
                {
                    csmsetting = value;
                    NotifyPropertyChanged("CSMSetting");
                }
            }
        }

        /// <summary>
        /// Gets or sets the submit dt.
        /// </summary>
        /// <value>
        /// The submit dt.
        /// </value>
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

        /// <summary>
        /// Gets or sets the active.
        /// </summary>
        /// <value>
        /// The active.
        /// </value>
        [XmlElement("Active")]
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
        /// Other name for TerminalSpecificSettingId; setting it goes through that property, so it
        /// raises the TerminalSpecificSettingId change event and no event of its own.
        /// </summary>
        public int PrimaryKey
        {
            get
            {
                return this.TerminalSpecificSettingId;
            }
            set
            {
                this.TerminalSpecificSettingId = value;
            }
        }

        #endregion properties
    }
}
