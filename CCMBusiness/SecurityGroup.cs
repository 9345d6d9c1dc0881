/*
 * Holds one security group's record as a serializable entity that derives from CEntityBase and
 * declares INotifyPropertyChanged. Each integer field starts at Int32.MinValue, the date at
 * DateTime.MinValue, the name at null and Active at false. Each property setter stores a differing
 * value and then calls NotifyPropertyChanged with the property's name. PrimaryKey reads and writes
 * the group id field directly, with no notification.
 */
using System;
using System.ComponentModel;


namespace CCMBusiness
{
    [System.Serializable]
    public class SecurityGroup : GaldaRio.CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// The field starts at Int32.MinValue, so assigning Int32.MinValue to a new instance finds
        /// the values equal and raises nothing. The first other value, such as 12, is stored and
        /// announced.
        /// </summary>
        private int securityGroupId = Int32.MinValue;
        public int SecurityGroupId
        {
            get { return securityGroupId; }
            set
            {
                if (!securityGroupId.Equals(value))
                {
                    securityGroupId = value;
                    NotifyPropertyChanged("SecurityGroupId");
                }
            }
        }


        private string securityGroupName = null;
        public string SecurityGroupName
        {
            get { return securityGroupName; }
            set
            {
                if (securityGroupName != value)
                {
                    securityGroupName = value;
                    NotifyPropertyChanged("SecurityGroupName");
                }
            }
        }


        private int secutiryCategoryId = Int32.MinValue;
        public int SecurityCategoryId
        {
            get { return secutiryCategoryId; }
            set
            {
                if (!secutiryCategoryId.Equals(value))
                {
                    secutiryCategoryId = value;
                    NotifyPropertyChanged("SecurityCategoryId");
                }
            }
        }


        private DateTime submitDt = DateTime.MinValue;
        public DateTime SubmitDt
        {
            get { return submitDt; }
            set
            {
                // DateTime != compares ticks only and ignores Kind. Assigning the same instant
                // marked Utc over one marked Local therefore raises nothing, and the stored Kind
                // stays as it was.
                if (submitDt != value)
                {
                    submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }

        /// <summary>
        /// Left at the bool default of false, so setting false on a new instance raises no
        /// notification.
        /// </summary>
        private bool active ;
        public bool Active
        {
            get { return active; }
            set
            {
                if (!active.Equals(value))
                {
                    active = value;
                    NotifyPropertyChanged("Active");
                }
            }
        }


        private int securityPermissionGroupId = Int32.MinValue;
        public int SecurityPermissionGroupId
        {
            get { return securityPermissionGroupId; }
            set
            {
                if (!securityPermissionGroupId.Equals(value))
                {
                    securityPermissionGroupId = value;
                    NotifyPropertyChanged("SecurityPermissionGroupId");
                }
            }
        }


        private int uId = Int32.MinValue;
        public int UId
        {
            get { return uId; }
            set
            {
                if (!uId.Equals(value))
                {
                    uId = value;
                    NotifyPropertyChanged("UId");
                }
            }
        }

        /// <summary>
        /// The setter writes securityGroupId without the equality test or NotifyPropertyChanged.
        /// SecurityGroupId then returns the new value, but no event reports the change.
        /// </summary>
        public Int32 PrimaryKey
        {
            get
            {
                return this.securityGroupId;
            }
            set
            {
                this.securityGroupId = value;
            }
        }

    }
}
