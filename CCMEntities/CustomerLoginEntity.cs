/*
 * Holds one login row as a change-notifying object. Each setter stores a new value and calls
 * NotifyPropertyChanged only when it differs from the old one, while UserGUID and PrimaryKey set
 * their values with no notice. The nested Property class and Column_CustomerLoginId give column
 * names as constants.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    /// <summary>
    /// A customer's login (tCustomerLogin). LoginId is the login name, kept in the UserId column.
    /// LoginType starts at 0, the normal login.
    /// </summary>
    [Serializable]
    public class CustomerLoginEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Stays int.MinValue until the row has an id; CustomerId and LiveCustomerID use the same
        /// unset marker.
        /// </summary>
        private int m_customerLoginId = int.MinValue;
        private int m_customerId = int.MinValue;
        private string m_loginId;
        private string m_pwd;
        /// <summary>
        /// Active, PwdReset, FirstTimeUpdate and IsEmailSend have no initialiser, so a new login
        /// starts inactive with all of these flags false.
        /// </summary>
        private bool m_active;
        private DateTime m_submitDt = DateTime.MinValue;
        private bool m_pwdReset;
        private string m_secretQuestion;
        private string m_secretAnswer;
        private DateTime m_updateDatetime = DateTime.MinValue;
        private bool m_firstTimeUpdate;
        private int m_liveCustomerID = int.MinValue;
        private bool m_isEmailSend;
        private int m_loginType = 0;

        /// <summary>
        /// Matches the name of the CustomerLoginId property, so the column and the property share
        /// one string.
        /// </summary>
        public const string Column_CustomerLoginId = "CustomerLoginId";

        /// <summary>
        /// Column names of tCustomerLogin.
        /// </summary>
        public static class Property
        {
            public const string CustomerId = "CustomerId";
            /// <summary>
            /// The column is named UserId while the property that carries it is LoginId, so mapping
            /// code must pair these two names by hand.
            /// </summary>
            public const string UserId = "UserId";
        }

        public int CustomerLoginId
        {
            get { return m_customerLoginId; }
            set
            {
                if (m_customerLoginId != value)
                {
                    m_customerLoginId = value;
                    NotifyPropertyChanged("CustomerLoginId");
                }
            }
        }

        public int CustomerId
        {
            get { return m_customerId; }
            set
            {
                if (m_customerId != value)
                {
                    m_customerId = value;
                    NotifyPropertyChanged("CustomerId");
                }
            }
        }

        /// <summary>
        /// Holds the login name; the setter compares string contents, so a change in case alone
        /// counts as a change.
        /// </summary>
        public string LoginId
        {
            get { return m_loginId; }
            set
            {
                if (m_loginId != value)
                {
                    m_loginId = value;
                    NotifyPropertyChanged("LoginId");
                }
            }
        }

        /// <summary>
        /// The setter stores the password text as passed in, with no transformation.
        /// </summary>
        public string Pwd
        {
            get { return m_pwd; }
            set
            {
                if (m_pwd != value)
                {
                    m_pwd = value;
                    NotifyPropertyChanged("Pwd");
                }
            }
        }

        public bool Active
        {
            get { return m_active; }
            set
            {
                if (m_active != value)
                {
                    m_active = value;
                    NotifyPropertyChanged("Active");
                }
            }
        }

        public DateTime SubmitDt
        {
            get { return m_submitDt; }
            set
            {
                if (m_submitDt != value)
                {
                    m_submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }

        public bool PwdReset
        {
            get { return m_pwdReset; }
            set
            {
                if (m_pwdReset != value)
                {
                    m_pwdReset = value;
                    NotifyPropertyChanged("PwdReset");
                }
            }
        }

        public string SecretQuestion
        {
            get { return m_secretQuestion; }
            set
            {
                if (m_secretQuestion != value)
                {
                    m_secretQuestion = value;
                    NotifyPropertyChanged("SecretQuestion");
                }
            }
        }

        /// <summary>
        /// No comparison or normalisation of the answer happens in this class.
        /// </summary>
        public string SecretAnswer
        {
            get { return m_secretAnswer; }
            set
            {
                if (m_secretAnswer != value)
                {
                    m_secretAnswer = value;
                    NotifyPropertyChanged("SecretAnswer");
                }
            }
        }

        /// <summary>
        /// UpdateDatetime is separate from SubmitDt and neither setter touches the other, so a
        /// caller changing a login must set it itself.
        /// </summary>
        public DateTime UpdateDatetime
        {
            get { return m_updateDatetime; }
            set
            {
                if (m_updateDatetime != value)
                {
                    m_updateDatetime = value;
                    NotifyPropertyChanged("UpdateDatetime");
                }
            }
        }

        public bool FirstTimeUpdate
        {
            get { return m_firstTimeUpdate; }
            set
            {
                if (m_firstTimeUpdate != value)
                {
                    m_firstTimeUpdate = value;
                    NotifyPropertyChanged("FirstTimeUpdate");
                }
            }
        }

        /// <summary>
        /// LiveCustomerID is independent of CustomerId; nothing here keeps the two equal.
        /// </summary>
        public int LiveCustomerID
        {
            get { return m_liveCustomerID; }
            set
            {
                if (m_liveCustomerID != value)
                {
                    m_liveCustomerID = value;
                    NotifyPropertyChanged("LiveCustomerID");
                }
            }
        }

        /// <summary>
        /// Names the customer's photo files.
        /// </summary>
        public string UserGUID { get; set; }

        public bool IsEmailSend
        {
            get { return m_isEmailSend; }
            set
            {
                if (m_isEmailSend != value)
                {
                    m_isEmailSend = value;
                    NotifyPropertyChanged("IsEmailSend");
                }
            }
        }

        /// <summary>
        /// Any int is accepted; the class does not restrict LoginType to known values.
        /// </summary>
        public int LoginType
        {
            get { return m_loginType; }
            set
            {
                if (m_loginType != value)
                {
                    m_loginType = value;
                    NotifyPropertyChanged("LoginType");
                }
            }
        }

        public int PrimaryKey
        {
            // Shares its field with CustomerLoginId, so an id written here is what CustomerLoginId
            // returns.
            get { return m_customerLoginId; }
            set { m_customerLoginId = value; }
        }
    }
}
