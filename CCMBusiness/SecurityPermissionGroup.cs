/*
 * Carries one assignment of a permission to a security group as a serializable entity: the group
 * it belongs to, the permission's name and number, its own key, a submit time and an active flag.
 * Each property setter stores the value and raises a change notification only when the new value
 * differs from the stored one, so assigning the same value twice raises nothing. PrimaryKey reads
 * and writes the same field as SecurityPermissionGroupId, but its setter raises no notification.
 */
using System;
using System.ComponentModel;
using GaldaRio;
using CCMEntities;

namespace CCMBusiness
{
    /// <summary>
    /// Business object for <see cref="SecurityPermissionGroup"/>
    /// This object provides properties only
    /// </summary>
    [Serializable]
    public class SecurityPermissionGroup : CEntityBase, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Ids and the permission number start at int.MinValue and the date at DateTime.MinValue
        /// rather than zero, and the name starts at null, so zero and the empty string stay
        /// distinct from a value that was never assigned.
        /// </summary>
        private int securityGroupId = int.MinValue;
        private string securityPermissionName = null;
        private int securityPermissionGroupId = int.MinValue;
        private DateTime submitDt = DateTime.MinValue;
        private bool active = false;
        private int securityPermissionNumber = int.MinValue;

        #endregion Fields
        /// <summary>
        /// Foreign key to <see cref="SecurityGroup"/>
        /// </summary>
        public int SecurityGroupId
        {
            get { return this.securityGroupId; }
            set
            {
                if (this.securityGroupId != value)
                {
                    this.securityGroupId = value;
                    NotifyPropertyChanged("SecurityGroupId");
                }
            }
        }
        /// <summary>
        /// Name of the <see cref="SecurityPermission"/>
        /// </summary>
        public String SecurityPermissionName
        {
            get { return this.securityPermissionName; }
            set
            {
                // String inequality compares by value, so assigning an equal string from another
                // instance raises nothing, while changing between null and an empty string does
                // raise a notification.
                if (this.securityPermissionName != value)
                {
                    this.securityPermissionName = value;
                    NotifyPropertyChanged("SecurityPermissionName");
                }
            }
        }
        /// <summary>
        /// Primary key of the <see cref="SecurityPermissionGroup"/>
        /// </summary>
        public int SecurityPermissionGroupId
        {
            get { return this.securityPermissionGroupId; }
            set
            {
                if (this.securityPermissionGroupId != value)
                {
                    this.securityPermissionGroupId = value;
                    NotifyPropertyChanged("SecutiryPermissionId");
                }
            }
        }

        /// <summary>
        /// <para> column : SubmitDt </para>
        /// <para> datatype : DateTime </para>
        /// </summary>
        public DateTime SubmitDt
        {
            get
            {
                return this.submitDt;
            }

            set
            {
                // DateTime comparison looks only at ticks, so the same instant with a different
                // Kind counts as equal and raises no notification.
                if (this.submitDt != value)
                {
                    this.submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }
        /// <summary>
        /// Status of the permission is active
        /// </summary>
        public bool Active
        {
            get { return active; }
            set
            {
                if (this.active != value)
                {
                    this.active = value;
                    NotifyPropertyChanged("Active");
                }
            }
        }
        /// <summary>
        /// Number of the security permission
        /// </summary>
        public int SecurityPermissionNumber
        {
            get { return securityPermissionNumber; }
            set
            {
                if (this.securityPermissionNumber != value)
                {
                    this.securityPermissionNumber = value;
                    NotifyPropertyChanged("SecurityPermissionNumber");
                }
            }
        }

        /// <summary>
        /// Primary key of the <see cref="SecurityPermissionGroup"/>
        /// </summary>
        public int PrimaryKey
        {
            get { return securityPermissionGroupId; }
            set
            {
                // This writes the shared key field directly, skipping both the change check and
                // the notification, so listeners watching SecurityPermissionGroupId are not told
                // of a key set this way.
                securityPermissionGroupId = value;
            }
        }
    }
}
