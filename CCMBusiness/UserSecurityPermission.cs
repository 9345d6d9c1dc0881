/*
 * Holds one user's link to a security permission group as a serializable entity that also
 * implements INotifyPropertyChanged. Each public property except PrimaryKey writes its backing
 * field and calls NotifyPropertyChanged with its own name, but only when the new value differs
 * from the stored one.
 */
using GaldaRio;
using System;
using GaldaRio.Data;
using System.ComponentModel;

namespace CCMBusiness
{
    /// <summary>
    /// One user's membership in a security permission group. Int32.MinValue in an id field means it
    /// has not been assigned.
    /// </summary>
    [Serializable]    
    public class UserSecurityPermission:CEntityBase,INotifyPropertyChanged
    {
        private int securityPermissionGroupId = Int32.MinValue;
        private int uId = Int32.MinValue;
        private int userSecurityPermissionId = Int32.MinValue;
        /// <summary>
        /// DateTime.MinValue marks an unset submit date, in the same way as the id fields.
        /// </summary>
        private DateTime submitDt = DateTime.MinValue;
        /// <summary>
        /// Defaults to false, so a new object is inactive until Active is set.
        /// </summary>
        private bool active;

        public int SecurityPermissionGroupId
        {
            get { return securityPermissionGroupId; }
            set
            {
                // Raises PropertyChanged only on a real change, so bound views do not refresh for
                // an equal value.
                if (securityPermissionGroupId != value)
                {
                    securityPermissionGroupId = value;
                    // This string must match the property name for bindings to pick up the change,
                    // and the compiler does not check it.
                    NotifyPropertyChanged("SecurityPermissionGroupId");
                }
            }
        }

        public int UId
        {
            get { return uId; }
            set
            {
                if (uId != value)
                {
                    uId = value;
                    NotifyPropertyChanged("UId");
                }
            }
        }

        public int UserSecurityPermissionId
        {
            get { return userSecurityPermissionId; }
            set
            {
                if (userSecurityPermissionId != value)
                {
                    userSecurityPermissionId = value;
                    NotifyPropertyChanged("UserSecurityPermissionId");
                }
            }
        }

        public DateTime SubmitDt
        {
            get { return submitDt; }
            set
            {
                // DateTime comparison uses ticks only, so a value that differs only in Kind raises
                // no notification and is not stored.
                if (submitDt != value)
                {
                    submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }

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
        /// Aliases UserSecurityPermissionId, but the setter bypasses change notification.
        /// </summary>
        public int PrimaryKey
        {
            get
            {
                return userSecurityPermissionId;
            }
            set
            {
                // Because no event is raised, a view bound to UserSecurityPermissionId keeps
                // showing the old id after the key is set here.
                userSecurityPermissionId = value;
            }
        }
    }
}
