/*
 * Extends the ticket plan entity with the data of one issued ticket: its own ID, number, password,
 * consumed minutes, status, discount and customer. It follows the same pattern as the plan, with
 * each setter notifying only on an actual change. It inherits every plan property, so one object
 * carries both the plan's values and the ticket's.
 */
using System;
using System.Xml.Serialization;
namespace CCMEntities
{
    [Serializable]
    public class TicketDetailEntity : TicketPlanEntity
    {
        /// <summary>
        /// Ticket states as stored in tTicketDetail.Status, the values of TicketBO.Status: Printed (ready to
        /// assign), Sold (assigned to a customer), InUse and Used.
        /// </summary>
        public enum TicketStatus { Assigned = 0, TicketReady = 1, TicketActive = 2, Completed = 3 }

        int ticketDetailID = int.MinValue;
        string ticketNumber;
        string password;
        /// <summary>
        /// ConsumedMinutes starts at int.MinValue, so check it before subtracting it from a minute
        /// count. For example, 60 - int.MinValue wraps to -2147483588 in unchecked code.
        /// </summary>
        int consumedMinutes=int.MinValue;
        /// <summary>
        /// Status is a plain int, while the nested TicketStatus enum names the values 0 to 3, so
        /// comparisons need a cast such as (int)TicketStatus.Completed, which is 3. A status that
        /// was never set stays int.MinValue and matches none of them.
        /// </summary>
        int status=int.MinValue;
        /// <summary>
        /// discount has no explicit start value, so it begins at 0.0, unlike the base class's
        /// price, which begins at double.MinValue.
        /// </summary>
        double discount;
        int customerId = int.MinValue;

        #region Property
        public int TicketDetailID
        {
            get
            {
                return ticketDetailID;
            }
            set
            {
                if (ticketDetailID != value)
                {
                    ticketDetailID = value;
                    NotifyPropertyChanged("TicketDetailID");
                }
            }
        }
        public string TicketNumber
        {
            get
            {
                return ticketNumber;
            }
            set
            {
                if (ticketNumber != value)
                {
                    ticketNumber = value;
                    NotifyPropertyChanged("TicketNumber");
                }
            }
        }
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                if (password != value)
                {
                    password = value;
                    NotifyPropertyChanged("Password");
                }
            }
        }






        public int ConsumedMinutes
        {
            get
            {
                return consumedMinutes;
            }
            set
            {
                if (consumedMinutes != value)
                {
                    consumedMinutes = value;
                    NotifyPropertyChanged("ConsumedMinutes");
                }
            }
        }
        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                if (status != value)
                {
                    status = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }

        public double Discount
        {
            get
            {
                return discount;
            }
            set
            {
                if (discount != value)
                {
                    discount = value;
                    NotifyPropertyChanged("Discount");
                }
            }
        }
        public int CustomerId
        {
            get
            {
                return customerId;
            }
            set
            {
                if (customerId != value)
                {
                    customerId = value;
                    NotifyPropertyChanged("CustomerId");
                }
            }
        }

        

        /// <summary>
        /// Returns the ticket detail ID. It has no new or override, so it hides the plan's
        /// PrimaryKey: the same object seen as a TicketPlanEntity returns the plan ID instead. Its
        /// setter raises no notification.
        /// </summary>
        public int PrimaryKey
        {
            get { return ticketDetailID; }
            set { ticketDetailID = value; }
        }

        #endregion
    }
}
