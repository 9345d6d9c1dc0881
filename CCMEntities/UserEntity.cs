/*
 * Represents a user account with an id, name, user type id and type name, password text, active
 * flag and submit date. Each setter calls NotifyPropertyChanged with its property name only when
 * the value changes. PrimaryKey reads and writes the same uid field as UId without notifying.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    [Serializable]
    public class UserEntity : CEntityBase, INotifyPropertyChanged
    {
        #region Implementation

        /// <summary>
        /// uid, userTypeId and submitDt start at MinValue so an unassigned id or date stays
        /// distinguishable from 0. The strings start null and active starts false.
        /// </summary>
        private int uid = int.MinValue;
        private string name;
        private int userTypeId = int.MinValue;
        private string pwd;
        private bool active;
        private DateTime submitDt = DateTime.MinValue;
        /// <summary>
        /// userType is a separate string from userTypeId, and setting one does not update the
        /// other.
        /// </summary>
        private string userType;
        
        #endregion

        public int UId
        {
            get 
            {
                return uid;
            }
            set 
            {
                if (uid != value)
                {
                    uid = value;
                    NotifyPropertyChanged("UId");
                }
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Comparison is ordinal and case-sensitive: changing "a" to "A" notifies, and null
                // and "" count as different.
                if (name != value)
                {
                    name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public int UserTypeId
        {
            get
            {
                return userTypeId;
            }
            set
            {
                if (userTypeId != value)
                {
                    userTypeId = value;
                    NotifyPropertyChanged("UserTypeId");
                }
            }
        }

        public string Pwd
        {
            get
            {
                return pwd;
            }
            set
            {
                // The password text is compared and stored exactly as given, with no
                // transformation in this class.
                if (pwd != value)
                {
                    pwd = value;
                    NotifyPropertyChanged("Pwd");
                }
            }
        }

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


        public DateTime SubmitDt
        {
            get
            {
                return submitDt;
            }
            set
            {
                if (submitDt != value)
                {
                    submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }

        public string UserType
        {
            get
            {
                return userType;
            }
            set
            {
                if (userType != value)
                {
                    userType = value;
                    NotifyPropertyChanged("UserType");
                }
            }
        }
        

        public int PrimaryKey
        {
            get
            {
                return uid;
            }
            set
            {
                // Direct assignment, so a key set here raises no "UId" notification.
                uid = value;
            }
        }
    }
}
