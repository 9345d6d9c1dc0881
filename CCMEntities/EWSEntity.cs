using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
    /// <summary>
    /// This records a logged error: a number, the module, the function and the message text. The
    /// setters strip certain characters from the text fields.
    /// </summary>
    [Serializable]
    public class EWSEntity : CEntityBase, INotifyPropertyChanged
    {
        #region Implementation
        
        private int ewsId = int.MinValue;
		private int ewsNo = int.MinValue;
		/// <summary>
		/// The text fields start as empty strings rather than null, so a new record reads as empty;
		/// setting one to null stores null, because Encode passes null through.
		/// </summary>
		private string moduleName = string.Empty;
		private string functionName = string.Empty;
		private string message = string.Empty;
		private DateTime submitDt = DateTime.MinValue;

        #endregion

        public int EWSID
        {
            get
            {
                return ewsId;
            }
            set
            {
                if (ewsId != value)
                {
                    ewsId = value;
                    NotifyPropertyChanged("EWSID");
                }
            }
        }

        public int EWSNO
        {
            get
            {
                return ewsNo;
            }
            set
            {
                if (ewsNo != value)
                {
                    ewsNo = value;
                    NotifyPropertyChanged("EWSNO");
                }
            }
        }

        public string ModuleName
        {
            get
            {
                return moduleName;
            }
            set
            {
                // The check compares the raw input to the stored, already-stripped value. Setting
                // "a<b" a second time strips it to the stored "ab" again and still raises a
                // notification.
                if (moduleName != value)
                {
                    moduleName = Encode(value);
                    NotifyPropertyChanged("ModuleName");
                }
            }
        }

        public string FunctionName
        {
            get
            {
                return functionName;
            }
            set
            {
                if (functionName != value)
                {
                    functionName = Encode(value);
                    NotifyPropertyChanged("FunctionName");
                }
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                if (message != value)
                {
                    message = Encode(value);
                    NotifyPropertyChanged("Message");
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
                if (submitDt != value)
                {
                    submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }

        #region IPrimaryKey Members

        /// <summary>
        /// Gets Primary Key
        /// </summary>
        /// <returns>
        /// int Primary Key.
        /// </returns>
        public int PrimaryKey
        {
            get
            {
                return ewsId;
            }
            set
            {
                ewsId = value;
            }
        }
        #endregion

        /// <summary>
		/// Encodes the string so that there is no XML injection.
		/// </summary>
		/// <param name="xiInputString">String to encode. This may be null, in which case it will just return null.</param>
		/// <returns>Encoded string, and null if <c>xiInputString</c> was null.</returns>
		private string Encode(string xiInputString)
		{
			// We need to check for null because the caller can pass us a string that
			// has been set from e.g. XmlDocument.InnerText which will be null.
			if (xiInputString == null)
			{
				return null;
			}
			else
			{
				// The characters < > & | and * are removed, not escaped, so "a<b>c" is stored as
				// "abc" and the original text cannot be recovered.
				xiInputString = xiInputString.Replace("<", "");
				xiInputString = xiInputString.Replace(">", "");
				xiInputString = xiInputString.Replace("&", "");
				xiInputString = xiInputString.Replace("|", "");
				xiInputString = xiInputString.Replace("*", "");
				
				return xiInputString;
			}
		}
	}
}
