/*
 * Holds one invoice line as a change-notifying object. Each setter compares the value with its
 * field and calls NotifyPropertyChanged only on a change, and PrimaryKey exposes the line id under
 * a common name without that notice. The starting values differ by field, so whether a field
 * counts as unset depends on which marker it began with.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    /// <summary>
    /// One line of an invoice (tInvoiceDetail). ItemId and CustomerSessionId start at 0, which the DAL leaves out
    /// of the insert; other ids and amounts start at MinValue.
    /// </summary>
    [Serializable]
    public class InvoiceDetailEntity : CEntityBase, INotifyPropertyChanged
    {
        private int m_invoiceDetailId = int.MinValue;
        private int m_invoiceId = int.MinValue;
        /// <summary>
        /// Starts at 0 rather than int.MinValue, so a test for an unset item or session must
        /// compare with 0, while the other ids are unset at int.MinValue.
        /// </summary>
        private int m_itemId = 0;
        private int m_customerSessionId = 0;
        /// <summary>
        /// The rate plan and item type ids start at int.MinValue, like the line and invoice ids.
        /// </summary>
        private int m_customerRatePlanId = int.MinValue;
        private int m_itemTypeId = int.MinValue;
        /// <summary>
        /// double.MinValue marks a price not yet set; the class does not compute a line total from
        /// Price and Quanity.
        /// </summary>
        private double m_price = double.MinValue;
        /// <summary>
        /// Quanity is spelled this way in the field, the property and the notified name, so a
        /// binding must use the same spelling.
        /// </summary>
        private int m_quanity = int.MinValue;
        private DateTime m_submitDt = DateTime.MinValue;
        /// <summary>
        /// Starts true, so a new line is active unless a caller clears it.
        /// </summary>
        private bool m_active = true;
        private string m_invoiceDetailDesc;

        public int InvoiceDetailId
        {
            get { return m_invoiceDetailId; }
            set
            {
                if (m_invoiceDetailId != value)
                {
                    m_invoiceDetailId = value;
                    NotifyPropertyChanged("InvoiceDetailId");
                }
            }
        }

        public int InvoiceId
        {
            get { return m_invoiceId; }
            set
            {
                if (m_invoiceId != value)
                {
                    m_invoiceId = value;
                    NotifyPropertyChanged("InvoiceId");
                }
            }
        }

        public int ItemId
        {
            get { return m_itemId; }
            set
            {
                if (m_itemId != value)
                {
                    m_itemId = value;
                    NotifyPropertyChanged("ItemId");
                }
            }
        }

        public int CustomerSessionId
        {
            get { return m_customerSessionId; }
            set
            {
                if (m_customerSessionId != value)
                {
                    m_customerSessionId = value;
                    NotifyPropertyChanged("CustomerSessionId");
                }
            }
        }

        public int CustomerRatePlanId
        {
            get { return m_customerRatePlanId; }
            set
            {
                if (m_customerRatePlanId != value)
                {
                    m_customerRatePlanId = value;
                    NotifyPropertyChanged("CustomerRatePlanId");
                }
            }
        }

        public int ItemTypeId
        {
            get { return m_itemTypeId; }
            set
            {
                if (m_itemTypeId != value)
                {
                    m_itemTypeId = value;
                    NotifyPropertyChanged("ItemTypeId");
                }
            }
        }

        public double Price
        {
            get { return m_price; }
            set
            {
                // This is an exact double comparison, so a recomputed price that differs only in
                // rounding counts as a change.
                if (m_price != value)
                {
                    m_price = value;
                    NotifyPropertyChanged("Price");
                }
            }
        }

        public int Quanity
        {
            get { return m_quanity; }
            set
            {
                if (m_quanity != value)
                {
                    m_quanity = value;
                    NotifyPropertyChanged("Quanity");
                }
            }
        }

        public DateTime SubmitDt
        {
            get { return m_submitDt; }
            set
            {
                if (m_submitDt != value)
                {
                    m_submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }

        public bool Active
        {
            get { return m_active; }
            set
            {
                if (m_active != value)
                {
                    m_active = value;
                    NotifyPropertyChanged("Active");
                }
            }
        }

        /// <summary>
        /// Free text for the line; null and empty are both accepted, and the setter treats them as
        /// different values.
        /// </summary>
        public string InvoiceDetailDesc
        {
            get { return m_invoiceDetailDesc; }
            set
            {
                if (m_invoiceDetailDesc != value)
                {
                    m_invoiceDetailDesc = value;
                    NotifyPropertyChanged("InvoiceDetailDesc");
                }
            }
        }

        public int PrimaryKey
        {
            get { return m_invoiceDetailId; }
            set { m_invoiceDetailId = value; }
        }
    }
}
