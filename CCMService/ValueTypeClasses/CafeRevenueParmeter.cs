/*
 * Carries a month plus seven revenue figures as strings, each backed by a private field that
 * starts as an empty string. Every property has the same shape: the getter returns its field, and
 * the setter stores the incoming value only when it differs by string comparison. Nothing here
 * parses or validates the values, so figures stay in whatever text form the caller supplies.
 */
namespace CCMService.ValueTypeClasses
{
    public class CafeRevenueParmeter : CommonParameter
    {
        /// <summary>
        /// Starting at string.Empty means an unset month reads as empty text rather than null.
        /// </summary>
        private string month = string.Empty;

        public string Month
        {
            get { return month; }
            set
            {
                // String inequality compares contents, so assigning "03" when the field already
                // holds "03" leaves it untouched; assigning null stores null, after which the
                // getter returns null instead of empty.
                if (month != value)
                {
                    month = value;
                }
            }
        }

        private string internetusages = string.Empty;

        public string InternetUsages
        {
            get { return internetusages; }
            set
            {
                if (internetusages != value)
                {
                    internetusages = value;
                }
            }
        }

        private string productandservice = string.Empty;

        public string ProductAndService
        {
            get { return productandservice; }
            set
            {
                if (productandservice != value)
                {
                    productandservice = value;
                }
            }
        }

        private string membershippackages = string.Empty;

        public string MembershipPackages
        {
            get { return membershippackages; }
            set
            {
                if (membershippackages != value)
                {
                    membershippackages = value;
                }
            }
        }

        /// <summary>
        /// The totals are stored independently as text; this class neither computes nor enforces
        /// any relation among TotalPurchase, TotalDiscount, TotalCredit and TotalAmount.
        /// </summary>
        private string totaldiscount = string.Empty;

        public string TotalDiscount
        {
            get { return totaldiscount; }
            set
            {
                if (totaldiscount != value)
                {
                    totaldiscount = value;
                }
            }
        }

        private string totalpurchase = string.Empty;

        public string TotalPurchase
        {
            get { return totalpurchase; }
            set
            {
                if (totalpurchase != value)
                {
                    totalpurchase = value;
                }
            }
        }

        private string totalcredit = string.Empty;

        public string TotalCredit
        {
            get { return totalcredit; }
            set
            {
                if (totalcredit != value)
                {
                    totalcredit = value;
                }
            }
        }

        private string totalamount = string.Empty;

        public string TotalAmount
        {
            get { return totalamount; }
            set
            {
                if (totalamount != value)
                {
                    totalamount = value;
                }
            }
        }

    }
}
