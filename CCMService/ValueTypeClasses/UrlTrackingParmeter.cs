/*
 * Holds a month, a file size and a block of XML data as strings, each starting empty and replaced
 * by its setter only when the new value differs.
 */
namespace CCMService.ValueTypeClasses
{
    public class UrlTrackingParmeter : CommonParameter
    {
        private string month = string.Empty;

        public string Month
        {
            get { return month; }
            set
            {
                if (month != value)
                {
                    month = value;
                }
            }
        }

        private string filesize = string.Empty;

        public string FileSize
        {
            get { return filesize; }
            set
            {
                if (filesize != value)
                {
                    filesize = value;
                }
            }
        }

        /// <summary>
        /// The XML is kept as raw text; nothing here parses it or checks that it is well formed.
        /// </summary>
        private string xmldata = string.Empty;

        public string XMLData
        {
            get { return xmldata; }
            set
            {
                if (xmldata != value)
                {
                    xmldata = value;
                }
            }
        }

    }
}
