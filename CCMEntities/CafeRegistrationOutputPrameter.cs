/*
 * Holds the result of a cafe registration as plain get/set properties: an error text, cafe and
 * owner identity, location IDs, service URLs, a server ID, a cafe key, staff contact details and a
 * few status values. Unlike the entity classes it has no base class, no Serializable attribute and
 * no change notification, so each setter simply overwrites its field. Most values are strings,
 * including the IDs and the temp-cafe flag; only CafeStatus and isEmailActive are ints.
 */
namespace CCMEntities
{
    public  class CafeRegistrationOutputPrameter
    {
        /// <summary>
        /// Every string field starts as string.Empty, so a property that was never assigned reads
        /// as "" rather than null. A caller can still store null through a setter, so values that
        /// were written still need a null check.
        /// </summary>
        string error = string.Empty;
        string cafecode = string.Empty;
        string cafename = string.Empty;
        string ownername = string.Empty;
        /// <summary>
        /// City and country IDs are kept as strings, so a numeric comparison needs a parse first.
        /// </summary>
        string cityId = string.Empty;
        string countryId = string.Empty;
        string countryName = string.Empty;
        /// <summary>
        /// The setters store both URLs exactly as given, with no format check.
        /// </summary>
        string clientserviceURL = string.Empty;
        string serverserviceURL = string.Empty;
        string status = string.Empty;
        string serverId = string.Empty;
        string cafekey = string.Empty;
        string empname = string.Empty;
        string empmobile = string.Empty;
        string empemail = string.Empty;
        string istempcafe = string.Empty;
        string owneremail = string.Empty;
        string phonenumber = string.Empty;
        /// <summary>
        /// Both ints start at 0, which cannot be told apart from an explicit assignment of 0.
        /// </summary>
        int cafestatus = 0;
        int isemailActive = 0;

        /// <summary>
        /// Error has no link to the other fields: setting it leaves every registration value as it
        /// was.
        /// </summary>
        public string Error
        {
            get
            {
                return error;
            }
            set
            {
                error = value;
            }
        }

        public string CafeCode
        {
            get
            {
                return cafecode;
            }
            set
            {
                cafecode = value;
            }
        }
        public string CafeName
        {
            get
            {
                return cafename;
            }
            set
            {
                cafename = value;
            }
        }


        public string OwnerName
        {
            get
            {
                return ownername;
            }
            set
            {
                ownername = value;
            }
        }
        public string CityID
        {
            get
            {
                return cityId;
            }
            set
            {
                cityId = value;
            }
        }

        public string CountryID
        {
            get
            {
                return countryId;
            }
            set
            {
                countryId = value;
            }
        }

        public string CountryName
        {
            get
            {
                return countryName;
            }
            set
            {
                countryName = value;
            }
        }

        public string ClientServiceURL
        {
            get
            {
                return clientserviceURL;
            }
            set
            {
                clientserviceURL = value;
            }
        }

        public string ServerServiceURL
        {
            get
            {
                return serverserviceURL;
            }
            set
            {
                serverserviceURL = value;
            }
        }

        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        public string ServerID
        {
            get
            {
                return serverId;
            }
            set
            {
                serverId = value;
            }
        }

        /// <summary>
        /// CafeKey is stored as a plain string like the rest; its setter does not trim or validate
        /// it.
        /// </summary>
        public string CafeKey
        {
            get
            {
                return cafekey;
            }
            set
            {
                cafekey = value;
            }
        }
        public string EmpName
        {
            get
            {
                return empname;
            }
            set
            {
                empname = value;
            }
        }
        public string EmpEmail
        {
            get
            {
                return empemail;
            }
            set
            {
                empemail = value;
            }
        }
        /// <summary>
        /// This flag is a string while isEmailActive is an int, so each flag needs its own check,
        /// one against text and one against a number.
        /// </summary>
        public string isTempCafe
        {
            get
            {
                return istempcafe;
            }
            set
            {
                istempcafe = value;
            }
        }
        public string OwnerEmail
        {
            get
            {
                return owneremail;
            }
            set
            {
                owneremail = value;
            }
        }

        public string PhoneNumber
        {
            get
            {
                return phonenumber;
            }
            set
            {
                phonenumber = value;
            }
        }

        public int CafeStatus
        {
            get
            {
                return cafestatus;
            }
            set
            {
                cafestatus = value;
            }
        }

        public int isEmailActive
        {
            get
            {
                return isemailActive;
            }
            set
            {
                isemailActive = value;
            }
        }
    }
}
