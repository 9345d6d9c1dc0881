/*
 * Holds one credit row as a change-notifying object. Every setter compares the new value with its
 * field and calls NotifyPropertyChanged only on a real change. PrimaryKey gives the credit id
 * under a shared name.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    /// <summary>
    /// A credit left on an invoice (tCredit). Ids and dates start at MinValue, the amount at double.MinValue;
    /// the DAL writes those as Null.
    /// </summary>
    [Serializable]
    public class CreditEntity : CEntityBase, INotifyPropertyChanged
    {
        private int m_creditId = int.MinValue;
        private int m_invoiceId = int.MinValue;
        private int m_customerId = int.MinValue;
        private int m_sessionId = int.MinValue;
        /// <summary>
        /// double.MinValue marks an amount not yet set, so a check for an unset amount must compare
        /// with double.MinValue rather than 0.
        /// </summary>
        private double m_creditAmount = double.MinValue;
        /// <summary>
        /// InUId and OutUId both start unset; nothing here ties them to each other or to any other
        /// field.
        /// </summary>
        private int m_inUId = int.MinValue;
        private int m_outUId = int.MinValue;
        private DateTime m_submitDt = DateTime.MinValue;
        /// <summary>
        /// Has no initialiser, so it defaults to false and a new credit is inactive until set,
        /// unlike the entities whose Active starts true.
        /// </summary>
        private bool m_active;

        public int CreditId
        {
            get { return m_creditId; }
            set
            {
                // Assigning the current id again is skipped, so no notice is sent.
                if (m_creditId != value)
                {
                    m_creditId = value;
                    NotifyPropertyChanged("CreditId");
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

        public int CustomerId
        {
            get { return m_customerId; }
            set
            {
                if (m_customerId != value)
                {
                    m_customerId = value;
                    NotifyPropertyChanged("CustomerId");
                }
            }
        }

        public int SessionId
        {
            get { return m_sessionId; }
            set
            {
                if (m_sessionId != value)
                {
                    m_sessionId = value;
                    NotifyPropertyChanged("SessionId");
                }
            }
        }

        public double CreditAmount
        {
            get { return m_creditAmount; }
            set
            {
                // This is an exact double comparison, so a recomputed amount that differs only in
                // the last bits counts as a change and sends a notice.
                if (m_creditAmount != value)
                {
                    m_creditAmount = value;
                    NotifyPropertyChanged("CreditAmount");
                }
            }
        }

        public int InUId
        {
            get { return m_inUId; }
            set
            {
                if (m_inUId != value)
                {
                    m_inUId = value;
                    NotifyPropertyChanged("InUId");
                }
            }
        }

        public int OutUId
        {
            get { return m_outUId; }
            set
            {
                if (m_outUId != value)
                {
                    m_outUId = value;
                    NotifyPropertyChanged("OutUId");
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

        public int PrimaryKey
        {
            // Uses the same field as CreditId, but setting it here sends no change notice.
            get { return m_creditId; }
            set { m_creditId = value; }
        }
    }
}
