/*
 * Holds one ticket plan that can notify listeners of changes: a ticket count, a price, the minutes
 * each ticket grants, an expiry date, a thank-you note, flags for whether a password, cafe name
 * and cafe address are required, a submit time and an active state. Each setter stores its value
 * and calls NotifyPropertyChanged only when the value changes. TicketDetailEntity derives from
 * this class, so every property here also appears on each ticket detail.
 */
using System;
using System.Xml.Serialization;

using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    [Serializable]
    public class TicketPlanEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// The ID, price and granted minutes start at their type's minimum, but ticketcount starts
        /// at 0, so an unset count cannot be told apart from an explicit zero.
        /// </summary>
        int ticketPlanId = int.MinValue;
        int ticketcount;
        double price=double.MinValue;
        int grantedMinutes = int.MinValue;
        /// <summary>
        /// Both dates start at DateTime.MinValue, so an expiry test such as expiryDate &lt;
        /// DateTime.Now is true for a plan whose date was never set.
        /// </summary>
        DateTime expiryDate = DateTime.MinValue;
        DateTime submitDt = DateTime.MinValue;
        bool active=true;
        /// <summary>
        /// All three requirement flags start false, while Active starts true.
        /// </summary>
        bool passwordRequired = false;
        bool cafeNameRequired = false;
        bool cafeAddressRequired = false;
        /// <summary>
        /// thankNote starts as null, and string's != treats null and "" as different, so setting ""
        /// over null raises a notification.
        /// </summary>
        string thankNote;


        #region Property

        public int TicketPlanId
        {
            get
            {
                return ticketPlanId;
            }
            set
            {
                if (ticketPlanId != value)
                {
                    ticketPlanId = value;
                    NotifyPropertyChanged("TicketPlanId");
                }
            }
        }

        public int TicketCount
        {
            get
            {
                return ticketcount;
            }
            set
            {
                if (ticketcount != value)
                {
                    ticketcount = value;
                    NotifyPropertyChanged("TicketCount");
                }
            }
        }
        public double Price
        {
            get
            {
                return price;
            }
            set
            {
                // Assigning double.NaN always notifies, because NaN != NaN is true.
                if (price != value)
                {
                    price = value;
                    NotifyPropertyChanged("Price");
                }
            }
        }

        public int GrantedMinutes
        {
            get
            {
                return grantedMinutes;
            }
            set
            {
                if (grantedMinutes != value)
                {
                    grantedMinutes = value;
                    NotifyPropertyChanged("GrantedMinutes");
                }
            }
        }

        public DateTime ExpiryDate
        {
            get
            {
                return expiryDate;
            }
            set
            {
                if (expiryDate != value)
                {
                    expiryDate = value;
                    NotifyPropertyChanged("ExpiryDate");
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



        public bool PasswordRequired
        {
            get
            {
                return passwordRequired;
            }
            set
            {
                if (passwordRequired != value)
                {
                    passwordRequired = value;
                    NotifyPropertyChanged("PasswordRequired");
                }
            }
        }

        public bool CafeNameRequired
        {
            get
            {
                return cafeNameRequired;
            }
            set
            {
                if (cafeNameRequired != value)
                {
                    cafeNameRequired = value;
                    NotifyPropertyChanged("CafeNameRequired");
                }
            }
        }

        public bool CafeAddressRequired
        {
            get
            {
                return cafeAddressRequired;
            }
            set
            {
                if (cafeAddressRequired != value)
                {
                    cafeAddressRequired = value;
                    NotifyPropertyChanged("CafeAddressRequired");
                }
            }
        }

        public string ThankNote
        {
            get
            {
                return thankNote;
            }
            set
            {
                if (thankNote != value)
                {
                    thankNote = value;
                    NotifyPropertyChanged("ThankNote");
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
        /// <summary>
        /// Writes ticketPlanId without the change check or the notification. It is not virtual, so
        /// a TicketDetailEntity reached through a TicketPlanEntity reference returns this plan ID,
        /// while through its own type it returns the detail ID.
        /// </summary>
        public int PrimaryKey
        {
            get { return ticketPlanId; }
            set { ticketPlanId = value; }
        }
    }

        #endregion
}
