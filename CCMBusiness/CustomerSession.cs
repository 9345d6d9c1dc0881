/*
 * Holds one customer session as an XML-serializable entity that reports changes, derived from
 * GaldaRio.CEntityBase. Each data property returns its private field. Its setter stores the new
 * value and calls NotifyPropertyChanged with the property's own name, but only when the new value
 * differs from the current one. So a listener gets one event per real change and none for repeated
 * assignments. XmlElement attributes fix the element name each property is written under.
 * PrimaryKey reads and writes the same field as CustomerSessionId but raises no notification.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using GaldaRio.DataType;

namespace CCMBusiness
{
    /// <summary>
    /// Entity class for table tCustomerSession
    /// </summary>

    [Serializable]
    public class CustomerSession : GaldaRio.CEntityBase, INotifyPropertyChanged
    {
        #region Declaration

        #region Fields

        /// <summary>
        /// The integer and DateTime fields start at their type's minimum value. Callers can
        /// therefore tell a field never assigned from any real id, count or date by comparing
        /// against Int32.MinValue or DateTime.MinValue.
        /// </summary>
        private int customerSessionId = Int32.MinValue;
        private int customerRatePlanId = Int32.MinValue;
        private DateTime fromDate = DateTime.MinValue;
        private DateTime toDate = DateTime.MinValue;
        private int customerId = Int32.MinValue;
        private int inUid = Int32.MinValue;
        private int outUid = Int32.MinValue;
        /// <summary>
        /// Unlike the integer fields, the amounts start at 0, so an unset amount cannot be told
        /// apart from a real zero amount.
        /// </summary>
        private double totalAmount = 0;
        private double happyHourAmount = 0;
        private double happyHourDiscount = 0;
        private int minutes =  Int32.MinValue;
        private DateTime submitDate = DateTime.MinValue;
        /// <summary>
        /// Both flags start false, so a new session is inactive and not auto-closed until set.
        /// </summary>
        private bool active = false;
        private int guestLogoutTime = Int32.MinValue;
        private bool autoCloseSession = false;
        private int appliedPulse = Int32.MinValue;
        private int logintype = Int32.MinValue;
        /// <summary>
        /// Starts as StringUtils.STRING_EMPTY rather than null.
        /// </summary>
        private string loginTypeValue = StringUtils.STRING_EMPTY;

        #endregion

        #endregion

        /// <summary>
        /// Update CustomerSessionId
        /// </summary>
        [XmlElement("CustomerSessionId")]
        public int CustomerSessionId
        {
            get { return this.customerSessionId; }
            set
            {
                // The guard means assigning the same id twice raises no second event. For example,
                // setting 5 on a fresh object goes from Int32.MinValue to 5 and notifies once;
                // setting 5 again does nothing.
                if (this.customerSessionId != value)
                {
                    this.customerSessionId = value;
                    // The string passed must match the property name exactly, or listeners bound
                    // to "CustomerSessionId" will not refresh.
                    this.NotifyPropertyChanged("CustomerSessionId");
                }
            }
        }

        /// <summary>
        /// Update CustomerRatePlanId
        /// </summary>
        [XmlElement("CustomerRatePlanId")]
        public int CustomerRatePlanId
        {
            get { return this.customerRatePlanId; }
            set
            {
                if (this.customerRatePlanId != value)
                {
                    this.customerRatePlanId = value;
                    this.NotifyPropertyChanged("CustomerRatePlanId");
                }
            }
        }

        /// <summary>
        /// Update FromDate
        /// </summary>
        [XmlElement("FromDate")]
        public DateTime FromDate
        {
            get { return this.fromDate; }
            set
            {
                if (this.fromDate != value)
                {
                    this.fromDate = value;
                    this.NotifyPropertyChanged("FromDate");
                }
            }
        }

        /// <summary>
        /// Update ToDate
        /// </summary>
        [XmlElement("ToDate")]
        public DateTime ToDate
        {
            get { return this.toDate; }
            set
            {
                // Compares through the ToDate getter, which returns the same field, so the outcome
                // matches the other setters.
                if (this.ToDate != value)
                {
                    this.toDate = value;
                    this.NotifyPropertyChanged("ToDate");
                }
            }
        }

        /// <summary>
        /// Update CustomerId
        /// </summary>
        [XmlElement("CustomerId")]
        public int CustomerId
        {
            get { return this.customerId; }
            set
            {
                if (this.customerId != value)
                {
                    this.customerId = value;
                    this.NotifyPropertyChanged("CustomerId");
                }
            }
        }

        /// <summary>
        /// Update inUId
        /// </summary>
        [XmlElement("InUId")]
        public int InUId
        {
            get { return this.inUid; }
            set
            {
                if (this.inUid != value)
                {
                    this.inUid = value;
                    this.NotifyPropertyChanged("InUId");
                }
            }
        }

        /// <summary>
        /// Update outUID
        /// </summary>
        [XmlElement("OutUId")]
        public int OutUId
        {
            get { return this.outUid; }
            set
            {
                if (this.outUid != value)
                {
                    this.outUid = value;
                    this.NotifyPropertyChanged("OutUId");
                }
            }
        }
        
       /// <summary>
        /// Update TotalAmount
        /// </summary>
        [XmlElement("TotalAmount")]
        public double TotalAmount
        {
            get { return this.totalAmount; }
            set
            {
                // Doubles are compared exactly, so any difference, however small, counts as a
                // change and raises TotalAmount.
                if (this.totalAmount != value)
                {
                    this.totalAmount = value;
                    this.NotifyPropertyChanged("TotalAmount");
                }
            }
        }

        /// <summary>
        /// Update HappyHourAmount
        /// </summary>
        [XmlElement("HappyHourAmount")]
        public double HappyHourAmount
        {
            get { return this.happyHourAmount; }
            set
            {
                if (this.happyHourAmount != value)
                {
                    this.happyHourAmount = value;
                    this.NotifyPropertyChanged("HappyHourAmount");
                }
            }
        }
        /// <summary>
        /// Stored and notified independently of HappyHourAmount; nothing here derives one from the
        /// other or from TotalAmount.
        /// </summary>
        [XmlElement("HappyHourDiscount")]
        public double HappyHourDiscount
        {
            get { return this.happyHourDiscount; }
            set
            {
                if (this.happyHourDiscount != value)
                {
                    this.happyHourDiscount = value;
                    this.NotifyPropertyChanged("HappyHourDiscount");
                }
            }
        }

        /// <summary>
        /// Update Total Minutes
        /// </summary>
        [XmlElement("Minutes")]
        public int Minutes
        {
            get { return this.minutes; }
            set
            {
                if (this.minutes != value)
                {
                    this.minutes = value;
                    this.NotifyPropertyChanged("Minutes");
                }
            }
        }

        /// <summary>
        /// Update SubmitDate
        /// </summary>
        [XmlElement("SubmitDate")]
        public DateTime SubmitDate
        {
            get { return this.submitDate; }
            set
            {
                if (this.submitDate != value)
                {
                    this.submitDate = value;
                    this.NotifyPropertyChanged("SubmitDate");
                }
            }
        }

        /// <summary>
        /// Serialized under the element name Active, like the other properties; the setter follows
        /// the same compare-then-notify pattern.
        /// </summary>
        [XmlElement("Active")]
        public bool Active
        {
            get
            {
                return this.active;
            }

            set
            {
                if (this.active != value)
                {
                    this.active = value;
                    this.NotifyPropertyChanged("Active");
                }
            }
        }

        /// <summary>
        /// Stored as an int that starts at Int32.MinValue; nothing in this class gives it a unit.
        /// </summary>
        [XmlElement("GuestLogoutTime")]
        public int GuestLogoutTime
        {
            get
            {
                return this.guestLogoutTime;
            }

            set
            {
                if (this.guestLogoutTime != value)
                {
                    this.guestLogoutTime = value;
                    this.NotifyPropertyChanged("GuestLogoutTime");
                }
            }
        }



        [XmlElement("AutoCloseSession")]
        public bool AutoCloseSession
        {
            get
            {
                return this.autoCloseSession;
            }

            set
            {
                if (this.autoCloseSession != value)
                {
                    this.autoCloseSession = value;
                    this.NotifyPropertyChanged("AutoCloseSession");
                }
            }
        }
        /// <summary>
        /// Same notify-on-change pattern as the other integer properties; starts at Int32.MinValue.
        /// </summary>
        [XmlElement("AppliedPulse")]
        public int AppliedPulse
        {
            get { return this.appliedPulse; }
            set
            {
                if (this.appliedPulse != value)
                {
                    this.appliedPulse = value;
                    this.NotifyPropertyChanged("AppliedPulse");
                }
            }
        }
        /// <summary>
        /// The backing field is spelled logintype, but the event name is the property name
        /// LoginType.
        /// </summary>
        [XmlElement("LoginType")]
        public int LoginType
        {
            get { return this.logintype; }
            set
            {
                if (this.logintype != value)
                {
                    this.logintype = value;
                    this.NotifyPropertyChanged("LoginType");
                }
            }
        }

        [XmlElement("LoginTypeValue")]
        public string LoginTypeValue
        {
            get { return this.loginTypeValue; }
            set
            {
                // The C# string != operator compares contents ordinally, so assigning an equal
                // string held in a different instance raises no event. Changing from empty to null
                // does raise one.
                if (this.loginTypeValue != value)
                {
                    this.loginTypeValue = value;
                    this.NotifyPropertyChanged("LoginTypeValue");
                }
            }
        }

        /// <summary>
        /// An alias of CustomerSessionId for code that handles entities through a generic key.
        /// </summary>
        public int PrimaryKey
        {
            get
            {
                return this.customerSessionId;
            }
            set
            {
                // Writes the field directly, bypassing NotifyPropertyChanged. A key set here
                // changes CustomerSessionId without any listener being told.
                this.customerSessionId = value;
            }
        }
    }
}
