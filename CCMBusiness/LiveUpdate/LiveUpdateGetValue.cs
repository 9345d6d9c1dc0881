/*
 * Carries live update settings as plain properties: a website URL, a numeric service flag, server
 * and client service paths, and two status strings for URL tracking and cafe revenue. Strings
 * default to empty and the flag to 0, so a fresh instance returns no null until null is assigned.
 * Unlike the entity classes, these setters raise no change notification.
 */
namespace CCMBusiness.LiveUpdate
{
    public class LiveUpdateGetValue
    {
        /// <summary>
        /// Empty string rather than null by default, as with every string field here.
        /// </summary>
        private string liveupdateurl = string.Empty;
        /// <summary>
        /// Defaults to 0; no value is interpreted inside this class, which only stores the number.
        /// </summary>
        private int servciesFlag = 0;
        private string serverserviceUrl = string.Empty;
        private string clientserviceUrl = string.Empty;
        private string urltrackingstatus = string.Empty;
        private string caferevenuestatus = string.Empty;

        /// <summary>
        /// URL for the LiveUpdate Website
        /// </summary>
        public string LiveUpdateUrl
        {
            get { return this.liveupdateurl; }
            set
            {
                // Each setter here assigns only when the value differs; with nothing else
                // happening on a change, the result is the same as assigning unconditionally.
                if (this.liveupdateurl != value)
                {
                    this.liveupdateurl = value;
                }
            }
        }

        /// <summary>
        /// offline server or client services flag.
        /// </summary>
        public int ServiceFlag
        {
            get { return this.servciesFlag; }
            set
            {
                if (this.servciesFlag != value)
                {
                    this.servciesFlag = value;
                }
            }
        }

        /// <summary>
        /// Service Path for the server services
        /// </summary>
        public string ServerServiceUrl
        {
            get { return this.serverserviceUrl; }
            set
            {
                if (this.serverserviceUrl != value)
                {
                    this.serverserviceUrl = value;
                }
            }
        }

        /// <summary>
        /// Service Path for the client services
        /// </summary>
        public string ClientServiceUrl
        {
            get { return this.clientserviceUrl; }
            set
            {
                if (this.clientserviceUrl != value)
                {
                    this.clientserviceUrl = value;
                }
            }
        }

        /// <summary>
        /// Url Tracking Status for Client
        /// </summary>
        public string URLTrackingStatus
        {
            get { return this.urltrackingstatus; }
            set
            {
                if (this.urltrackingstatus != value)
                {
                    this.urltrackingstatus = value;
                }
            }
        }

        /// <summary>
        /// Cafe Revenue Status for Client
        /// </summary>
        public string CafeRevenueStatus
        {
            get { return this.caferevenuestatus; }
            set
            {
                if (this.caferevenuestatus != value)
                {
                    this.caferevenuestatus = value;
                }
            }
        }

    }
}
