/*
 * Holds ten string properties for a client update: current version, update path, cookie config
 * version and URL, a current date, a call flag and next date for config and for the app, and an
 * EWS send flag. Every backing field starts empty except sendEWS, which starts as "NO". Each
 * setter compares before assigning, which leaves the same stored value as a plain assignment,
 * since nothing else runs on change.
 */
namespace CCMService.RealTimeRequest
{
        public class ClientUpdateResponse
        {
            /// <summary>
            /// Starting each field at string.Empty means the getters return an empty string rather
            /// than null until set, though a setter given null does store null.
            /// </summary>
            private string currentversion=string.Empty;
            private string updatePath = string.Empty;
            private string cookiesconfigversion = string.Empty;
            private string cookiesConfigUrl = string.Empty;
            private string currentdt = string.Empty;
            private string configCallflag = string.Empty;
            private string confignextDt = string.Empty;
            private string currentappcallflag = string.Empty;
            private string currentappnextdt = string.Empty;
            /// <summary>
            /// A caller that never sets SendEWS reads "NO", while every other unset property reads
            /// as an empty string.
            /// </summary>
            private string sendEWS = "NO";
            public string CurrentVersion
            {
                get { return currentversion;  }
                set
                {
                    if (currentversion != value)
                        currentversion = value;
                }
            }
            public string UpdatePath
            {
                get { return updatePath; }
                set {
                    if (updatePath != value)
                        updatePath = value; }
            }
            public string CookiesConfigVersion
            {
                get { return cookiesconfigversion;  }
                set
                {
                    if (cookiesconfigversion != value)
                        cookiesconfigversion = value;
                }
            }
            
            public string CookiesConfigUrl
            {
                get { return cookiesConfigUrl;  }
                set
                {
                    if (cookiesConfigUrl != value)
                        cookiesConfigUrl = value;
                }
            }
            /// <summary>
            /// Dates and flags are kept as plain text; nothing here parses or checks their format,
            /// so they stay exactly as the caller wrote them.
            /// </summary>
            public string CurrentDt
            {
                get { return currentdt; }
                set
                {
                    if (currentdt != value)
                        currentdt = value;
                }
            }
            public string ConfigCallFlag
            {
                get { return configCallflag; }
                set
                {
                    if (configCallflag != value)
                        configCallflag = value;
                }
            }
            public string ConfignextDt
            {
                get { return confignextDt; }
                set
                {
                    if (confignextDt != value)
                        confignextDt = value;
                }
            }
            public string CurrentAppcallFlag
            {
                get { return currentappcallflag; }
                set
                {
                    if (currentappcallflag != value)
                        currentappcallflag = value;
                }
            }
            public string CurrentAppnextDt
            {
                get { return currentappnextdt; }
                set
                {
                    if (currentappnextdt != value)
                        currentappnextdt = value;
                }
            }
            public string SendEWS
            {
                get { return sendEWS; }
                set
                {
                    if (sendEWS != value)
                        sendEWS = value;
                }
            }
        }
    }
