/*
 * Holds one detail row of a rate plan: a minute range from FromMin to ToMin, a price, a submit
 * date, an active flag and the owning RatePlanId. Each property setter compares the new value with
 * the stored one and calls NotifyPropertyChanged with the property's name only when they differ.
 * PrimaryKey reads and writes the same field as GuestRatePlanDetailId. The numeric and date fields
 * start at their type's minimum value, not at zero.
 */
using System;
using GaldaRio;
using GaldaRio.DataType;
using System.Xml.Serialization;
using System.ComponentModel;


namespace CCMBusiness
{
    #region Plan Entity Class
    [Serializable()]
    public class RatePlanDetail : CEntityBase, INotifyPropertyChanged
    {
        // Declare Private Variables 
        private int guestRatePlanDetailid = int.MinValue;
        private int fromMin = Int32.MinValue;
        private int toMin = Int32.MinValue;
        private double price = Double.MinValue;
        private DateTime submitDt = DateTime.MinValue;
        /// <summary>
        /// Has no initializer, so unlike the other fields it starts at false.
        /// </summary>
        private Boolean active;
        private int rateplanid = Int32.MinValue;

 
        // Set/Get Value for GuestRatePlanDetailId
        public Int32 GuestRatePlanDetailId
        {
            get
            {
                return this.guestRatePlanDetailid;
            }
            set
            {
                // Because of this comparison, assigning the value already held raises no
                // notification.
                if (this.guestRatePlanDetailid != value)
                {
                    this.guestRatePlanDetailid = value;
                    this.NotifyPropertyChanged("GuestRatePlanDetailId");
                }

            }
        }
        // Set/Get Value for FromMin
        public Int32 FromMin
        {
            get
            {
                return this.fromMin;
            }
            set
            {
                if (this.fromMin != value)
                {
                    this.fromMin = value;
                    this.NotifyPropertyChanged("FromMin");
                }
            }
        }

        // Set/Get Value for ToMin
        public Int32 ToMin
        {
            get
            {
                return this.toMin;
            }
            set
            {
                if (this.toMin != value)
                {
                    this.toMin = value;
                    this.NotifyPropertyChanged("ToMin");

                }
            }
        }

        // Set/Get Value for Price
        public Double Price
        {
            get
            {
                return this.price;
            }
            set
            {
                // The comparison is exact, so a price that differs only by rounding still counts
                // as a change. NaN never equals itself, so assigning NaN raises a notification
                // every time.
                if (this.price != value)
                {
                    this.price = value;
                    this.NotifyPropertyChanged("Price");

                }

            }
        }

     
        // Set/Get Value for SubmitDt
        public DateTime SubmitDt
        {
            get
            {
                return this.submitDt;
            }
            set
            {
                if (submitDt != value)
                {
                    this.submitDt = value;
                    this.NotifyPropertyChanged("SubmitDt");
                }
            }
        }

        // Set/Get Value for Active
        public Boolean Active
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
                    this.NotifyPropertyChanged("Active");
                }
            }
        }
        // Set/Get Value for RatePlanId
        public Int32 RatePlanId
        {
            get
            {
                return this.rateplanid;
            }
            set
            {
                if (this.rateplanid != value)
                {
                    this.rateplanid = value;
                    this.NotifyPropertyChanged("RatePlanId");

                }

            }
        }

        /// <summary>
        /// Same value as GuestRatePlanDetailId, but this setter skips the comparison and the
        /// notification. Setting the key here does not tell listeners of "GuestRatePlanDetailId".
        /// </summary>
        public int PrimaryKey
        {
            get
            {
                return this.guestRatePlanDetailid;
            }
            set
            {
                this.guestRatePlanDetailid = value;
            }
        }
     
    }
    #endregion
}
