/*
 * Holds one user type. Each setter raises a change notification through the base class only when
 * the new value differs from the stored one, so assigning the same value twice notifies once.
 */
namespace CCMBusiness
{
    using GaldaRio;
    using GaldaRio.DataType;
    using System;
    using System.ComponentModel;

    [Serializable]
    public class UserType : CEntityBase, INotifyPropertyChanged
    {
        private string userType;
        /// <summary>
        /// Starts at int.MinValue, as do the customer ids in PrinterJob.
        /// </summary>
        private int userTypeId = -2147483648;
        private bool active;
        private DateTime submitDt = DateTime.MinValue;

        public int UserTypeId
        {
            get
            {
                return this.userTypeId;
            }
            set
            {
                if (this.userTypeId != value)
                {
                    this.userTypeId = value;
                    base.NotifyPropertyChanged("UserTypeId");
                }
            }
        }

        public string UserTypeName
        {
            get
            {
                return this.userType;
            }
            set
            {
                // String inequality compares values, so a different string instance with equal
                // text raises no notification.
                if (this.userType != value)
                {
                    this.userType = value;
                    base.NotifyPropertyChanged("UserTypeName");
                }
            }
        }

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
                    base.NotifyPropertyChanged("Active");
                }
            }
        }

        public DateTime SubmitDt
        {
            get
            {
                return this.submitDt;
            }
            set
            {
                if (this.submitDt != value)
                {
                    this.submitDt = value;
                    base.NotifyPropertyChanged("SubmitDt");
                }
            }
        }
        public int PrimaryKey
        {
            get
            {
                return this.UserTypeId;
            }
            set
            {
                // Routes through the UserTypeId setter, so a change here is announced under the
                // name UserTypeId, not PrimaryKey.
                this.UserTypeId = value;
            }
        }
    }
}
