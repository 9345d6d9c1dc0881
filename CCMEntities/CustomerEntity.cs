/*
 * Holds one customer's details as properties backed by private fields, most marked with XmlElement
 * for XmlSerializer, and reports changes through INotifyPropertyChanged. Every property setter
 * except PrimaryKey's compares the new value with the stored one. Only when they differ does it
 * store the value and pass the property's own name to NotifyPropertyChanged from CEntityBase, so
 * reassigning an equal value sends nothing. All int fields and the birth date start at MinValue
 * markers rather than zero to mean not yet set. PrimaryKey reads and writes customerId with no
 * notice, and MaskedMobileNo builds a display string from MobileNo on each read.
 */
using System;
using System.Xml.Serialization;

using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    /// <summary>
    /// Change-notifying customer record. Unlike the other entities here, it has no [Serializable]
    /// attribute.
    /// </summary>
    public class CustomerEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Column names of tCustomer.
        /// </summary>
        public static class ColumnNames
        {
            /// <summary>
            /// Each constant's text is the same as the matching property name, and only these two
            /// column names are defined.
            /// </summary>
            public const string CustomerId = "CustomerId";
            public const string CustomerName = "CustomerName";
        }

        /// <summary>
        /// int.MinValue is the unset marker for this and every other int field here, so 0 is an
        /// ordinary value and a test for a missing id must compare with int.MinValue.
        /// </summary>
        int customerId = int.MinValue;
        string customerName;       
        string sessionID;
        string address1;
        string address2;
        string address3;
        int cityId = int.MinValue;       
        int pinCode = int.MinValue;
        string mobileNo;
        string email;
        /// <summary>
        /// DateTime has no null, so DateTime.MinValue marks a birth date that has not been given.
        /// </summary>
        DateTime dob = DateTime.MinValue;
        string gender;
        string idCardNo;
        string idCardType;
        string photoURL;
        string idCardPhotoURL;
        string otherInformation;
        /// <summary>
        /// A new customer starts active, while IsBlockCustomer, CustomerTypeStatus and IsVerified
        /// start false by the bool default.
        /// </summary>
        bool active = true;
        int customerStatusId = int.MinValue;
        int customerTypeId = int.MinValue;
        bool isBlockCustomer;    
        bool customerTypeStatus;
        private bool isVerified;
        /// <summary>
        /// The search collection is created once with the object and has no setter, so callers add
        /// to it in place and never replace it.
        /// </summary>
        private SearchItemCollection searchItemCollection = new SearchItemCollection();
        #region Property

        /// <summary>
        /// The element name given to XmlSerializer is the same text as the property name and as the
        /// name passed to NotifyPropertyChanged, so renaming the property without changing both
        /// strings leaves the XML and the change notice on the old name.
        /// </summary>
        [XmlElement("CustomerId")]
        public int CustomerId
        {
            get
            {
                return customerId;
            }
            set
            {
                // Compares before storing, so setting CustomerId to 5 twice stores and notifies
                // once, and the second call does nothing.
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
            get
            {
                return customerName;
            }
            set
            {
                // String != compares text, not references, so a new string with the same
                // characters counts as unchanged, while null and an empty string count as
                // different.
                if (customerName != value)
                {
                    customerName = value;
                    NotifyPropertyChanged("CustomerName");
                }
            }
        }


        [XmlElement("SessionID")]
        public string SessionID
        {
            get
            {
                return sessionID;
            }
            set
            {
                if (sessionID != value)
                {
                    sessionID = value;
                    NotifyPropertyChanged("SessionID");
                }
            }
        }


        [XmlElement("Address1")]
        public string Address1
        {
            get
            {
                return address1;
            }
            set
            {
                // The three address lines are separate fields with separate notices; nothing here
                // joins, trims or checks them.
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
            get
            {
                return address2;
            }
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
            get
            {
                return address3;
            }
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
            get
            {
                return cityId;
            }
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
            get
            {
                return pinCode;
            }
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
            get
            {
                return mobileNo;
            }
            set
            {
                // A change here is announced only as "MobileNo"; MaskedMobileNo is derived from it
                // but gets no notice of its own.
                if (mobileNo != value)
                {
                    mobileNo = value;
                    NotifyPropertyChanged("MobileNo");
                }
            }
        }

        /// <summary>
        /// Read-only display form of MobileNo that keeps only the last four characters. For
        /// example, "9876543210" becomes "*******3210", which is 7 stars and 4 digits for 11
        /// characters. A value that is null, shorter than 4 characters or exactly the text "Null"
        /// is returned unchanged.
        /// </summary>
        public string MaskedMobileNo
        {
            get
            {
                // Falls back to the raw number so that values too short to mask are still shown.
                string tempMobileNo = MobileNo;
                // The null test comes first so Length is never read on null. The comparison with
                // "Null" is case-sensitive, so a stored "null" is treated as a number and becomes
                // "*******null".
                if (MobileNo != null && MobileNo.Length >= 4 && MobileNo != "Null")
                {
                    // With exactly four characters, such as "1234", the whole string is kept and
                    // padded to "*******1234".
                    tempMobileNo = MobileNo.Substring(MobileNo.Length - 4);
                    // Pads to a fixed width of 11 characters, so the length of the result does not
                    // depend on the length of the number.
                    tempMobileNo = tempMobileNo.PadLeft(11, '*');
                }
                // Having no setter, this property is skipped by XmlSerializer, so only MobileNo
                // goes into the XML.
                return tempMobileNo;
            }
        }

        [XmlElement("Email")]
        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                if (email != value)
                {
                    email = value;
                    NotifyPropertyChanged("Email");
                }
            }
        }

        [XmlElement("DOB")]
        public DateTime DOB
        {
            get
            {
                return dob;
            }
            set
            {
                // DateTime != compares ticks and ignores Kind, so the same clock time given as Utc
                // instead of Local counts as unchanged and sends no notice.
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
            get
            {
                return gender;
            }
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
            get
            {
                return idCardType;
            }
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
            get
            {
                return idCardNo;
            }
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
            get
            {
                return photoURL;
            }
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
            get
            {
                return idCardPhotoURL;
            }
            set
            {
                if (idCardPhotoURL != value)
                {
                    idCardPhotoURL = value;
                    NotifyPropertyChanged("IDCardPhotoURL");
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
        [XmlElement("CustomerStatusId")]
        public int CustomerStatusId
        {
            get
            {
                return customerStatusId;
            }
            set
            {
                // Status and type ids use the same int.MinValue unset marker; no lookup or range
                // check is done on them here.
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
            get
            {
                return customerTypeId;
            }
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
            get
            {
                return otherInformation;
            }
            set
            {
                // No length limit or format check is applied; any string, including null, is
                // stored when it differs.
                if (otherInformation != value)
                {
                    otherInformation = value;

                    NotifyPropertyChanged("OtherInformation");

                }
            }
        }

        /// <summary>
        /// Reads and writes the same customerId field as CustomerId but skips both the equality
        /// check and NotifyPropertyChanged, so listeners are not told of a change made here. As a
        /// public read-write property without XmlIgnore, it is also written by XmlSerializer as a
        /// second copy of the id under the element name PrimaryKey.
        /// </summary>
        public int PrimaryKey
        {
            get { return customerId; }
            set { customerId = value; }
        }
        /// <summary>
        /// This getter-only property has no XmlElement attribute. XmlSerializer can still fill a
        /// collection in place during deserialization.
        /// </summary>
        public SearchItemCollection SearchItemCollection
        {
            get { return searchItemCollection; }
        }

        [XmlElement("IsBlockCustomer")]
        public bool IsBlockCustomer
        {
            get
            {
                return isBlockCustomer;
            }
            set
            {
                // Same compare-then-notify pattern; this flag is separate from Active and from
                // CustomerStatusId, and nothing here keeps them in step.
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
            get
            {
                return customerTypeStatus;
            }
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
        /// IsVerified has no XmlElement attribute and raises its change event under the name
        /// "IsVerified".
        /// </summary>
        public bool IsVerified
        {
            get
            {
                return isVerified;
            }
            set
            {
                // Without an XmlElement attribute, XmlSerializer uses the property name IsVerified
                // as the element name, so the XML matches the other properties' naming.
                if (isVerified != value)
                {
                    isVerified = value;

                    NotifyPropertyChanged("IsVerified");

                }
            }
        }

        #endregion

    }
}
