using System;
 
using System.Resources;
using GaldaRio;

namespace CCMBusiness
{
    /// <summary>
    /// Rate plan entity class which represents rate plan table.
    /// </summary>
    [Serializable]
    public class RatePlan : CEntityBase, System.ComponentModel.INotifyPropertyChanged
    {
             
        #region Properties
        //private int rateplanid declaration       
        private int rateplanid;
        /// <summary>
        /// Gets and Sets the RatePlanId Property
        /// </summary>
        public int RatePlanId
        {
            get
            {
                return rateplanid;
            }
            set
            {
                // Raises PropertyChanged only when the value actually changes. All setters in this
                // class follow the same pattern.
                if (rateplanid != value)
                {
                    rateplanid = value;
                    NotifyPropertyChanged("RatePlanId");
                }
            }
        }

        //private string rateplanname declaration       
        private String rateplanname;
        /// <summary>
        /// Gets and Sets the RatePlanName Property
        /// </summary>
        public String RatePlanName
        {
            get
            {
                return rateplanname;
            }
            set
            {
                if (rateplanname != value)
                {
                    rateplanname = value;
                    NotifyPropertyChanged("RatePlanName");
                }
            }
        }

        //private string rateplandescription declaration       
        private String rateplandescription;
        /// <summary>
        /// Gets and Sets the RatePlanDescription Property
        /// </summary>
        public String RatePlanDescription
        {
            get
            {
                return rateplandescription;
            }
            set
            {
                if (rateplandescription != value)
                {
                    rateplandescription = value;
                    NotifyPropertyChanged("RatePlanDescription");
                }
            }
        }

        //private int rateplanusercount declaration       
        private int rateplanusercount;
        /// <summary>
        /// Gets and Sets the RatePlanUserCount Property
        /// </summary>
        public int RatePlanUserCount
        {
            get
            {
                return rateplanusercount;
            }
            set
            {
                if (rateplanusercount != value)
                {
                    rateplanusercount = value;
                    NotifyPropertyChanged("RatePlanUserCount");
                }
            }
        }

        //private decimal rateplancost declaration       
        private decimal rateplancost;
        /// <summary>
        /// Gets and Sets the RatePlanCost Property
        /// </summary>
        public decimal RatePlanCost
        {
            get
            {
                return rateplancost;
            }
            set
            {
                if (rateplancost != value)
                {
                    rateplancost = value;
                    NotifyPropertyChanged("RatePlanCost");
                }
            }
        }

        //private System.DateTime submitDt declaration       
        private System.DateTime submitDt;
        /// <summary>
        /// Gets and Sets the SubmitDt Property
        /// </summary>
        public System.DateTime SubmitDt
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

        //private bool defaultplan declaration       
        private bool defaultplan;
        /// <summary>
        /// Gets and Sets the DefaultPlan Property
        /// </summary>
        public bool DefaultPlan
        {
            get
            {
                return defaultplan;
            }
            set
            {
                if (defaultplan != value)
                {
                    defaultplan = value;
                    NotifyPropertyChanged("DefaultPlan");
                }
            }
        }

        //private bool active declaration       
        private bool active;
        /// <summary>
        /// Gets and Sets the Active Property
        /// </summary>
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
        #endregion

        #region Additional Properties
        /// <summary>
        /// Uses the same field as RatePlanId, but this setter does not raise PropertyChanged.
        /// </summary>
        public int PrimaryKey
        {
            get { return rateplanid; }
            set { rateplanid = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// default constructor
        /// </summary>
        public RatePlan()
        {
            // MinValue marks a value as not set: no id, user count, cost or submit date yet.
            // DefaultPlan and Active start false.
            rateplanid = System.Int32.MinValue;
            rateplanname = string.Empty;
            rateplandescription = string.Empty;
            rateplanusercount = System.Int32.MinValue;
            rateplancost = System.Decimal.MinValue;
            submitDt = System.DateTime.MinValue;
        }
        #endregion
    }
}
