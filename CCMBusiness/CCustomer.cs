/*
 * Holds one customer's record as a serializable entity that derives from CEntityBase and declares
 * INotifyPropertyChanged. Each public property wraps one private field. Its setter stores a new
 * value and calls the inherited NotifyPropertyChanged with a name, but only when the value
 * differs, so repeating an assignment does nothing. PrimaryKey reads and writes the same id field
 * as CustomerId, but without that notification.
 */
using System;
using System.ComponentModel;

namespace CCMBusiness
{
    /// <summary>
    /// The attribute lets serializers that honour it write every private field below, including the
    /// password string.
    /// </summary>
    [Serializable]
    public class CCustomer : GaldaRio.CEntityBase, INotifyPropertyChanged
    {
        private Int32 m_iCustomerId;
        private String m_sName;
        private String m_sEmail;
        private String m_sPassword;
        private String m_sAddress;
        private String m_sCity;
        private String m_sState;
        /// <summary>
        /// Stored as a number, so a code written with a leading zero, such as 01234, is held as
        /// 1234 and the getter returns 1234.
        /// </summary>
        private Int32 m_iZipCode;
        /// <summary>
        /// Kept as a 64-bit number, so any ten-digit number fits; nothing here keeps separators, a
        /// leading "+" or leading zeros.
        /// </summary>
        private Int64 m_iMobileNo;
        private String m_iType;


        public Int32 CustomerId
        {
            get { return m_iCustomerId; }
            set
            {
                // Int32.Equals compares values, so assigning 5 over 5 does nothing and raises no
                // notification. Any other value is stored first and then announced.
                if (!m_iCustomerId.Equals(value))
                {
                    m_iCustomerId = value;
                    NotifyPropertyChanged("CustomerId");
                }
            }
        }

        public String Name
        {
            get { return m_sName; }
            set
            {
                // String != compares contents, so null and "" count as different. Setting "" on a
                // fresh instance, whose field starts as null, stores it and notifies.
                if (m_sName != value)
                {
                    m_sName = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public String Email
        {
            get { return m_sEmail; }
            set
            {
                if (m_sEmail != value)
                {
                    m_sEmail = value;
                    NotifyPropertyChanged("Email");
                }
            }
        }

        public String Password
        {
            get { return m_sPassword; }
            set
            {
                if (m_sPassword != value)
                {
                    m_sPassword = value;
                    // Listeners receive "Pwd" as the name for changes to this property.
                    NotifyPropertyChanged("Pwd");
                }
            }
        }


        public String Address
        {
            get { return m_sAddress; }
            set
            {
                if (m_sAddress != value)
                {
                    m_sAddress = value;
                    NotifyPropertyChanged("Address");
                }
            }
        }

        public String City
        {
            get { return m_sCity; }
            set
            {
                if (m_sCity != value)
                {
                    m_sCity = value;
                    NotifyPropertyChanged("City");
                }
            }
        }

        public String State
        {
            get { return m_sState; }
            set
            {
                if (m_sState != value)
                {
                    m_sState = value;
                    NotifyPropertyChanged("State");
                }
            }
        }

        public Int32 ZipCode
        {
            get { return m_iZipCode; }
            set
            {
                if (!m_iZipCode.Equals(value))
                {
                    m_iZipCode = value;
                    NotifyPropertyChanged("ZipCode");
                }
            }
        }

        public Int64 MobileNo
        {
            get { return m_iMobileNo; }
            set
            {
                if (!m_iMobileNo.Equals(value))
                {
                    m_iMobileNo = value;
                    NotifyPropertyChanged("MobileNo");
                }
            }
        }

        public String Type
        {
            get { return m_iType; }
            set
            {
                if (m_iType != value)
                {
                    m_iType = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }


        /// <summary>
        /// The setter writes the same field as CustomerId but skips the equality test and
        /// NotifyPropertyChanged. Setting PrimaryKey to 7 makes CustomerId return 7 with no event.
        /// </summary>
        public Int32 PrimaryKey
        {
            get
            {
                return m_iCustomerId;
            }
            set
            {
                this.m_iCustomerId = value;
            }
        }
    }
}
