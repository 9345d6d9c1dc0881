/*
 * Holds one customer's identity, address, contact, ID-card and status data as XML-serializable
 * properties that raise change notifications. Each settable property compares the incoming value
 * with its backing field. It calls NotifyPropertyChanged with the property's name only when the
 * value differs, so listeners hear about real changes and not repeated assignments. Numeric ids
 * and the birth date start at their type's MinValue rather than zero or a real date.
 * MaskedMobileNo derives a display form of the mobile number, and PrimaryKey reads and writes the
 * same field as CustomerId.
 */
using System;
using GaldaRio;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CCMBusiness
{
    public class Customer : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field shared by CustomerId and PrimaryKey. Its int.MinValue start value is
        /// distinct from zero and from any ordinary id.
        /// </summary>
        private int customerId=int.MinValue;
        private string customerName;
        private string address1;
        private string address2;
        private string address3;                
        /// <summary>
        /// The city, pin code, status and type ids also start at int.MinValue, so an object that
        /// was never assigned these values can be told apart from one holding 0.
        /// </summary>
        private int cityId=int.MinValue;
        private int pinCode=int.MinValue;
        private string mobileNo;
        private string email;
        /// <summary>
        /// Starts at DateTime.MinValue. Because DateTime is a value type, this field can never be
        /// null.
        /// </summary>
        private DateTime dob = DateTime.MinValue;
        private string gender;
        private string idCardNo;
        private string idCardType;
        /// <summary>
        /// These two fields have no access modifier, which makes them private by C# default, the
        /// same as the other fields.
        /// </summary>
        string photoURL;
        string idCardPhotoURL;
        /// <summary>
        /// Active defaults to true. The blocked, type-status and verified flags below default to
        /// false.
        /// </summary>
        private bool active=true;
        private int customerStatusId=int.MinValue;
        private int customerTypeId=int.MinValue;
        private string otherInformation;
        /// <summary>
        /// Created together with the object and exposed through a getter only. Every caller
        /// therefore receives this same collection instance for the lifetime of the Customer.
        /// </summary>
        private CCMEntities.SearchItemCollection searchItemCollection=new CCMEntities.SearchItemCollection();
        private bool  isBlockCustomer=false;
        private bool customerTypeStatus = false;
        private bool isVerified = false;

        [XmlElement("CustomerId")]
        public int CustomerId
        {
            get { return customerId; }
            set
            {
                // The same guard appears in every settable property. For strings, != compares
                // content, so assigning an equal string held in a different instance raises no
                // event.
                if (customerId != value)
                {
                    customerId = value;
                    NotifyPropertyChanged("CustomerId");
                }
            }
        }

        [XmlElement("CustomerName")]
        public string CustomerName
        {
            get { return customerName; }
            set
            {
                if (customerName != value)
                {
                    customerName = value;
                    NotifyPropertyChanged("CustomerName");
                }
            }
        }

        [XmlElement("Address1")]
        public string Address1
        {
            get { return address1; }
            set
            {
                if (address1 != value)
                {
                    address1 = value;
                    NotifyPropertyChanged("Address1");
                }
            }
        }

        [XmlElement("Address2")]
        public string Address2
        {
            get { return address2; }
            set
            {
                if (address2 != value)
                {
                    address2 = value;
                    NotifyPropertyChanged("Address2");
                }
            }
        }

        [XmlElement("Address3")]
        public string Address3
        {
            get { return address3; }
            set
            {
                if (address3 != value)
                {
                    address3 = value;
                    NotifyPropertyChanged("Address3");
                }
            }
        }

        [XmlElement("CityId")]
        public int CityId
        {
            get { return cityId; }
            set
            {
                if (cityId != value)
                {
                    cityId = value;
                    NotifyPropertyChanged("CityId");
                }
            }
        }

        [XmlElement("PinCode")]
        public int PinCode
        {
            get { return pinCode; }
            set
            {
                if (pinCode != value)
                {
                    pinCode = value;
                    NotifyPropertyChanged("PinCode");
                }
            }
        }

        [XmlElement("MobileNo")]
        public string MobileNo
        {
            get { return mobileNo; }
            set
            {
                if (mobileNo != value)
                {
                    mobileNo = value;
                    NotifyPropertyChanged("MobileNo");
                }
            }
        }

        /// <summary>
        /// This property is read-only and has no XmlElement attribute. XmlSerializer writes only
        /// public read/write properties, so this value is never serialized and is always recomputed
        /// from MobileNo.
        /// </summary>
        public string MaskedMobileNo
        {
            get 
            {
                string maskedMobileNo = MobileNo;
                // The raw value is returned unchanged when it is null, shorter than four
                // characters, or the literal text "Null". For example, "123" comes back as "123".
                if (MobileNo != null && MobileNo.Length >= 4 && MobileNo != "Null")
                {
                    maskedMobileNo = MobileNo.Substring(MobileNo.Length - 4);
                    // Only the last four characters are kept, then '*' is added on the left to
                    // reach 11 characters. For example, "9876543210" becomes "3210" and then
                    // "*******3210", which is seven stars plus four digits. Inputs of any length
                    // therefore give the same masked length.
                    maskedMobileNo = maskedMobileNo.PadLeft(11, '*');
                }
                return maskedMobileNo;
            }
            
        }

        [XmlElement("Email")]
        public string Email
        {
            get { return email; }
            set
            {
                if (email != value)
                {
                    email = value;
                    NotifyPropertyChanged("Email");
                }
            }
        }

        /// <summary>
        /// DateTime != compares ticks, so setting the same date and time again raises no
        /// notification.
        /// </summary>
        [XmlElement("DOB")]
        public DateTime DOB
        {
            get { return dob; }
            set
            {
                if (dob != value)
                {
                    dob = value;
                    NotifyPropertyChanged("DOB");
                }
            }
        }

        [XmlElement("Gender")]
        public string Gender
        {
            get { return gender; }
            set
            {
                if (gender != value)
                {
                    gender = value;
                    NotifyPropertyChanged("Gender");
                }
            }
        }

        [XmlElement("IDCardType")]
        public string IDCardType
        {
            get { return idCardType; }
            set
            {
                if (idCardType != value)
                {
                    idCardType = value;
                    NotifyPropertyChanged("IDCardType");
                }
            }
        }

        [XmlElement("IDCardNo")]
        public string IDCardNo
        {
            get { return idCardNo; }
            set
            {
                if (idCardNo != value)
                {
                    idCardNo = value;
                    NotifyPropertyChanged("IDCardNo");
                }
            }
        }

        [XmlElement("PhotoURL")]
        public string PhotoURL
        {
            get { return photoURL; }
            set
            {
                if (photoURL != value)
                {
                    photoURL = value;
                    NotifyPropertyChanged("PhotoURL");
                }
            }
        }

        [XmlElement("IDCardPhotoURL")]
        public string IDCardPhotoURL
        {
            get { return idCardPhotoURL; }
            set
            {
                if (idCardPhotoURL != value)
                {
                    idCardPhotoURL = value;
                    NotifyPropertyChanged("IDCardPhotoURL");
                }
            }
        }

        /// <summary>
        /// Boolean is the same type as bool. The guard and notification behave exactly as they do
        /// for the other flags.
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

        [XmlElement("CustomerStatusId")]
        public int CustomerStatusId
        {
            get { return customerStatusId; }
            set
            {
                if (customerStatusId != value)
                {
                    customerStatusId = value;
                    NotifyPropertyChanged("CustomerStatusId");
                }
            }
        }

        [XmlElement("CustomerTypeId")]
        public int CustomerTypeId
        {
            get { return customerTypeId; }
            set
            {
                if (customerTypeId != value)
                {
                    customerTypeId = value;
                    NotifyPropertyChanged("CustomerTypeId");
                }
            }
        }

        [XmlElement("OtherInformation")]
        public string OtherInformation
        {
            get { return otherInformation; }
            set
            {
                if (otherInformation != value)
                {
                    otherInformation = value;
                    NotifyPropertyChanged("OtherInformation");
                }

            }
        }

        /// <summary>
        /// Writes customerId directly, with no equality check and no notification. Setting the id
        /// here changes CustomerId silently, so bound listeners are not told. Because this property
        /// is public read/write, XmlSerializer also writes it as a PrimaryKey element that carries
        /// the same value as CustomerId.
        /// </summary>
        public int PrimaryKey
        {
            get { return customerId; }
            set
            {
                customerId = value;
            }
        }

        /// <summary>
        /// There is no setter, so callers cannot swap the collection. They can only use the
        /// instance created in the field initializer.
        /// </summary>
        public CCMEntities.SearchItemCollection SearchItemCollection
        {
            get { return searchItemCollection; }
        }

        /// <summary>
        /// The blocked flag follows the same compare-then-notify pattern, using the name
        /// "IsBlockCustomer".
        /// </summary>
        [XmlElement("IsBlockCustomer")]
        public bool IsBlockCustomer
        {
            get { return isBlockCustomer; }
            set
            {
                if (isBlockCustomer != value)
                {
                    isBlockCustomer = value;
                    NotifyPropertyChanged("IsBlockCustomer");
                }
            }
        }


        [XmlElement("CustomerTypeStatus")]
        public bool CustomerTypeStatus
        {
            get { return customerTypeStatus; }
            set
            {
                if (customerTypeStatus != value)
                {
                    customerTypeStatus = value;
                    NotifyPropertyChanged("CustomerTypeStatus");
                }
            }
        }

        /// <summary>
        /// IsVerified has no XmlElement attribute. As a public read/write property it is still
        /// serialized, under its own name by default.
        /// </summary>
        public bool IsVerified
        {
            get { return isVerified; }
            set
            {
                if (isVerified != value)
                {
                    isVerified = value;
                    NotifyPropertyChanged("IsVerified");
                }
            }
        }
        #region "Constructor"
        /// <summary>
        /// The constructor does nothing. Every default, including the MinValue sentinels, Active
        /// being true and the empty search collection, comes from the field initializers, which run
        /// before this body.
        /// </summary>
        public Customer()
        {

        }
        #endregion
    }
}
