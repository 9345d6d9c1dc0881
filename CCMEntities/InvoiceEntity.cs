/*
 * Holds one invoice that can notify listeners of changes: IDs for the invoice, the customer and
 * two users, a date, a number, the customer's name and address, a total, an adjustment amount and
 * note, a price for other products, a previous balance, an extra value and flags for completion
 * and active state. Each setter writes its field and calls NotifyPropertyChanged only when the new
 * value differs. No amount is computed here, and TotalAmount is not derived from the others.
 * PrimaryKey is a second way to reach the invoice ID, and it bypasses notification.
 */
using System;
using System.Xml.Serialization;

using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    [Serializable]
    public class InvoiceEntity : CEntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Every int ID starts at int.MinValue, so a test for an unassigned ID must compare with
        /// that value, not with 0.
        /// </summary>
        int invoiceId = int.MinValue;
        int customerId = int.MinValue;
        /// <summary>
        /// invoiceDate and submitDt get default(DateTime), which equals DateTime.MinValue, the same
        /// start value the other entities here set explicitly.
        /// </summary>
        DateTime invoiceDate;
        string invoiceNumber;
        /// <summary>
        /// The double amounts start at double.MinValue, about -1.8E308. Adding real amounts to an
        /// unassigned one gives back roughly that value; for example 100 + double.MinValue is still
        /// double.MinValue. Check each amount against double.MinValue before doing arithmetic with
        /// it.
        /// </summary>
        double totalAmount=double.MinValue;
        string customerName;
        string customerAddress;
        double adjustmentAmount=double.MinValue;
        string adjustmentNote;
        int inUId=int.MinValue;
        int outUId=int.MinValue;
        /// <summary>
        /// invoiceComplete starts false and active starts true, so a new invoice is active and not
        /// complete.
        /// </summary>
        bool invoiceComplete;
        double extra1=double.MinValue;
        DateTime submitDt;
        bool active=true;
        /// <summary>
        /// Only these two fields are marked private, which is already the default access for a
        /// field.
        /// </summary>
        private double otherproductprice = double.MinValue;
        private double previousBalance = double.MinValue;

        #region Property

        public int InvoiceId
        {
            get
            {
                return invoiceId;
            }
            set
            {
                if (invoiceId != value)
                {
                    invoiceId = value;
                    // The string passed must equal the property's name for bindings to refresh, so
                    // renaming the property means changing the literal too.
                    NotifyPropertyChanged("InvoiceId");
                }
            }
        }

        public DateTime InvoiceDate
        {
            get
            {
                return invoiceDate;
            }
            set
            {
                if (invoiceDate != value)
                {
                    invoiceDate = value;
                    NotifyPropertyChanged("InvoiceDate");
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

        public double TotalAmount
        {
            get
            {
                return totalAmount;
            }
            set
            {
                // double's != is true whenever either side is NaN, so assigning double.NaN raises
                // a notification every time, even when NaN replaces NaN.
                if (totalAmount != value)
                {
                    totalAmount = value;
                    NotifyPropertyChanged("TotalAmount");
                }
            }
        }

        public string InvoiceNumber
        {
            get
            {
                return invoiceNumber;
            }
            set
            {
                // string's != compares the text, so assigning an equal string from another
                // instance neither notifies nor replaces the stored reference.
                if (invoiceNumber != value)
                {
                    invoiceNumber = value;
                    NotifyPropertyChanged("InvoiceNumber");
                }
            }
        }
        public string CustomerName
        {
            get
            {
                return customerName;
            }
            set
            {
                if (customerName != value)
                {
                    customerName = value;
                    NotifyPropertyChanged("CustomerName");
                }
            }
        }
        public string CustomerAddress
        {
            get
            {
                return customerAddress;
            }
            set
            {
                if (customerAddress != value)
                {
                    customerAddress = value;
                    NotifyPropertyChanged("CustomerAddress");
                }
            }
        }
        public double AdjustmentAmount
        {
            get
            {
                return adjustmentAmount;
            }
            set
            {
                if (adjustmentAmount != value)
                {
                    adjustmentAmount = value;
                    NotifyPropertyChanged("AdjustmentAmount");
                }
            }
        }
        public string AdjustmentNote
        {
            get
            {
                return adjustmentNote;
            }
            set
            {
                if (adjustmentNote != value)
                {
                    adjustmentNote = value;
                    NotifyPropertyChanged("AdjustmentNote");
                }
            }
        }

        public int InUId
        {
            get
            {
                return inUId;
            }
            set
            {
                if (inUId != value)
                {
                    inUId = value;
                    NotifyPropertyChanged("InUId");
                }
            }
        }
        public int OutUId
        {
            get
            {
                return outUId;
            }
            set
            {
                if (outUId != value)
                {
                    outUId = value;
                    NotifyPropertyChanged("OutUId");
                }
            }
        }
        public bool InvoiceComplete
        {
            get
            {
                return invoiceComplete;
            }
            set
            {
                if (invoiceComplete != value)
                {
                    invoiceComplete = value;
                    NotifyPropertyChanged("InvoiceComplete");
                }
            }
        }
        public double Extra1
        {
            get
            {
                return extra1;
            }
            set
            {
                if (extra1 != value)
                {
                    extra1 = value;
                    NotifyPropertyChanged("Extra1");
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
                // DateTime's != compares ticks and ignores Kind: assigning the same instant as Utc
                // over a Local value keeps the old Kind and raises nothing.
                if (submitDt != value)
                {
                    submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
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
        public double OtherProductPrice
        {
            get
            {
                return otherproductprice;
            }
            set
            {
                if (otherproductprice != value)
                {
                    otherproductprice = value;

                    NotifyPropertyChanged("OtherProductPrice");
                }
            }
        }
        public double PreviousBalance
        {
            get
            {
                return previousBalance;
            }
            set
            {
                if (previousBalance != value)
                {
                    previousBalance = value;

                    NotifyPropertyChanged("PreviousBalance");
                }
            }
        }
        /// <summary>
        /// Gets and sets invoiceId directly. Unlike InvoiceId, its setter neither checks for a
        /// change nor calls NotifyPropertyChanged, so bound views keep showing the old InvoiceId.
        /// </summary>
        public int PrimaryKey
        {
            get { return invoiceId; }
            set { invoiceId = value; }
        }
    }

        #endregion
}
