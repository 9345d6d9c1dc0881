/*
 * Holds one member rate plan's data as a serializable entity whose property setters report changes
 * by name. Each setter stores the value and calls NotifyPropertyChanged only when it differs from
 * the current one, so reassigning an equal value raises nothing. Numeric and date fields start at
 * their type's MinValue rather than zero, so an unassigned field can be told apart from one set to
 * 0.
 */
using System;
using System.ComponentModel;

namespace CCMBusiness
{
    /// <summary>
    /// Marks the type for serialization, which includes the private backing fields holding the
    /// sentinel defaults.
    /// </summary>
    [Serializable()]
    public class MemberRatePlan : GaldaRio.CEntityBase, INotifyPropertyChanged
    {
        # region MemberRatePlan Properties
        
        /// <summary>
        /// int.MinValue here marks an id not yet assigned, distinct from a real id of 0.
        /// </summary>
        private int memberRatePlanId = int.MinValue;

        public int MemberRatePlanId
        {
            get { return memberRatePlanId; }
            set
            {
                if (memberRatePlanId != value)
                {
                    memberRatePlanId = value;
                    NotifyPropertyChanged("MemberRatePlanId");
                }
            }
        }

        private string planName;

        public string PlanName
        {
            get { return planName; }
            set
            {
                // String != compares contents, so assigning an equal string with a different
                // reference raises no notification.
                if (planName != value)
                {
                    planName = value;
                    NotifyPropertyChanged("PlanName");
                }
            }
        }

        private double price = double.MinValue;

        public double Price
        {
            get { return price; }
            set
            {
                // Exact double comparison: 9.99 then 9.990000001 counts as a change and notifies.
                if (price != value)
                {
                    price = value;
                    NotifyPropertyChanged("Price");
                }
            }
        }


        private double totalMinutes = double.MinValue;

        public double TotalMinutes
        {
            get { return totalMinutes; }
            set
            {
                if (totalMinutes != value)
                {
                    totalMinutes = value;
                    NotifyPropertyChanged("TotalMinutes");
                }
            }
        }

        /// <summary>
        /// A new plan starts active, unlike the other fields, which start at sentinel or null
        /// values.
        /// </summary>
        private bool active = true;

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

        private DateTime submitDt = DateTime.MinValue;

        public DateTime SubmitDt
        {
            get { return submitDt; }
            set
            {
                if (submitDt != value)
                {
                    submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }

        private int validtyDays = int.MinValue;

        public int ValidityDays
        {
            get { return validtyDays; }
            set
            {
                if (validtyDays != value)
                {
                    validtyDays = value;
                    NotifyPropertyChanged("ValidityDays");
                }
            }
        }

        private int expiryDays = int.MinValue;

        public int ExpiryDays
        {
            get { return expiryDays; }
            set
            {
                if (expiryDays != value)
                {
                    expiryDays = value;
                    NotifyPropertyChanged("ExpiryDays");
                }
            }
        }

        private string planDesc;

        public string PlanDesc
        {
            get { return planDesc; }
            set
            {
                if (planDesc != value)
                {
                    planDesc = value;
                    NotifyPropertyChanged("PlanDesc");
                }
            }
        }
        # endregion

        /// <summary>
        /// Aliases MemberRatePlanId through the same backing field, giving code that works by
        /// PrimaryKey access to the id.
        /// </summary>
        public int PrimaryKey
        {
            get { return memberRatePlanId; }
            set
            {
                // Writes the field directly, so changing the id through PrimaryKey raises no
                // MemberRatePlanId notification and skips the equality check.
                memberRatePlanId = value;
            }
        }
    }
}
