/*
 * Carries the fields of a cafe registration as plain get/set properties with no validation and no
 * change notice. Every value, counts and ids included, is held as text, and only IsSendMail is a
 * number.
 */
namespace CCMEntities
{
    /// <summary>
    /// The details sent with a cafe registration request. Every string starts as empty.
    /// </summary>
    public class CafeRegistrations
    {
        /// <summary>
        /// Starting each field as empty means a caller that reads an unset property gets an empty
        /// string rather than null; the setters do not guard against null, so that holds only until
        /// a null is assigned.
        /// </summary>
        string cafecode = string.Empty;
        string cafekey = string.Empty;
        string cybercafename = string.Empty;
        /// <summary>
        /// The number of terminals is kept as text, so any parsing into a count happens wherever
        /// the value is used, not here.
        /// </summary>
        string numberofterminals = string.Empty;
        string address1 = string.Empty;
        string address2 = string.Empty;
        string address3 = string.Empty;
        /// <summary>
        /// Country, state, city and location ids are kept as strings; a caller converting them to
        /// numbers must handle the empty starting value.
        /// </summary>
        string countryid = string.Empty;
        string stateid = string.Empty;
        string cityid = string.Empty;
        string othercityname = string.Empty;
        string locationid = string.Empty;
        string pincode = string.Empty;
        string landlinenumber = string.Empty;
        string ownerfirstname = string.Empty;
        string ownerlastname = string.Empty;
        string ownermobilenumber = string.Empty;
        string owneremailid = string.Empty;
        string alternateemailid = string.Empty;
        /// <summary>
        /// The setter stores the password exactly as passed in, with no transformation.
        /// </summary>
        string password = string.Empty;
        string productid = string.Empty;
        string versionnumber = string.Empty;
        string source = string.Empty;
        /// <summary>
        /// Starts at 0; the int type lets a caller pass any value, not only 0 or 1.
        /// </summary>
        int issendmail = 0;

        /// <summary>
        /// Each property below is a bare pass-through to its own field, so setting one has no side
        /// effects on the others.
        /// </summary>
        public string CafeCode
        {
            get { return cafecode; }
            set { cafecode = value; }
        }

        public string CafeKey
        {
            get { return cafekey; }
            set { cafekey = value; }
        }

        public string CyberCafeName
        {
            get { return cybercafename; }
            set { cybercafename = value; }
        }

        public string NumberofTerminals
        {
            get { return numberofterminals; }
            set { numberofterminals = value; }
        }

        public string Address1
        {
            get { return address1; }
            set { address1 = value; }
        }

        public string Address2
        {
            get { return address2; }
            set { address2 = value; }
        }

        public string Address3
        {
            get { return address3; }
            set { address3 = value; }
        }

        public string CountryId
        {
            get { return countryid; }
            set { countryid = value; }
        }

        public string StateId
        {
            get { return stateid; }
            set { stateid = value; }
        }

        public string CityId
        {
            get { return cityid; }
            set { cityid = value; }
        }

        public string OtherCityName
        {
            get { return othercityname; }
            set { othercityname = value; }
        }

        public string LocationId
        {
            get { return locationid; }
            set { locationid = value; }
        }

        public string PinCode
        {
            get { return pincode; }
            set { pincode = value; }
        }

        public string LandlineNumber
        {
            get { return landlinenumber; }
            set { landlinenumber = value; }
        }

        public string OwnerFirstName
        {
            get { return ownerfirstname; }
            set { ownerfirstname = value; }
        }

        public string OwnerLastName
        {
            get { return ownerlastname; }
            set { ownerlastname = value; }
        }

        public string OwnerMobileNumber
        {
            get { return ownermobilenumber; }
            set { ownermobilenumber = value; }
        }

        public string OwnerEmailID
        {
            get { return owneremailid; }
            set { owneremailid = value; }
        }

        public string AlternateEmailId
        {
            get { return alternateemailid; }
            set { alternateemailid = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string ProductId
        {
            get { return productid; }
            set { productid = value; }
        }

        public string VersionNumber
        {
            get { return versionnumber; }
            set { versionnumber = value; }
        }

        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        /// <summary>
        /// Reads and writes issendmail directly, so the value is not checked against any range.
        /// </summary>
        public int IsSendMail
        {
            get { return issendmail; }
            set { issendmail = value; }
        }
    }
}
