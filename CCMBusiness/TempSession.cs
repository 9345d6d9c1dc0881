/*
 * Holds one session record as properties that XmlSerializer maps to elements named by their
 * XmlElement attributes. Each public setter stores a value only when it differs from the current
 * one, then calls NotifyPropertyChanged with the property's name, so writing an unchanged value
 * raises nothing. Id fields start at int.MinValue and dates at DateTime.MinValue rather than 0,
 * which lets an unassigned id or date be told apart from a real zero. PrimaryKey is a second way
 * into tempSessionId that skips both the comparison and the notification.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

using GaldaRio;

namespace CCMBusiness
{
    /// <summary>
    /// Represents the domain model entity for TempSession.
    /// </summary>
    public class TempSession : CEntityBase, INotifyPropertyChanged
    {
	    #region Private Members
	    
	    	/// <summary>
	    	/// int.MinValue marks an id not yet assigned; TempSessionId and PrimaryKey both read
	    	/// and write this one field.
	    	/// </summary>
	    	private int tempSessionId = int.MinValue;
	    	/// <summary>
	    	/// Both dates start at DateTime.MinValue, so a session read before they are set reports
	    	/// the earliest representable date rather than a real time.
	    	/// </summary>
	    	private DateTime fromDate = DateTime.MinValue;
	    	private DateTime toDate = DateTime.MinValue;
	    	private int terminalId = int.MinValue;
	    	/// <summary>
	    	/// String fields start null; setting one to an empty string counts as a change and
	    	/// notifies, because null and "" compare unequal.
	    	/// </summary>
	    	private string terminalStatus = null;
	    	private string sessionStatus = null;
	    	private int customerSessionId = int.MinValue;
	    	private string terminalName = null;
	    	private int customerRatePlanId = int.MinValue;
	    	private int customerId = int.MinValue;
	    	private bool transferSession = false;
	    	/// <summary>
	    	/// The six measurement fields start at 0, not a sentinel, so an unset measurement
	    	/// cannot be told apart from a measured zero.
	    	/// </summary>
	    	private double downloadvalue = 0;
	    	private double uploadvalue = 0;
	    	private double BandWidthvalue = 0;
	    	private double clinckdownloadvalue = 0;
	    	private double clinckuploadvalue = 0;
	    	private double clinckBandWidthdvalue = 0;
	    	/// <summary>
	    	/// Unlike the id fields, logintype starts at 0, so a fresh instance reports login type
	    	/// 0 rather than int.MinValue.
	    	/// </summary>
	    	private int logintype = 0;
	    	/// <summary>
	    	/// Same int.MinValue sentinel as the other ids.
	    	/// </summary>
	    	private int ticketdetailid = int.MinValue;
	    	
	    #endregion
	    
	    #region Public Properties
	    	/// <summary>
    
       	/// TempSessionId Property 
		/// </summary>		   
		[XmlElement("TempSessionId")]	
        public int TempSessionId
        {
	        get
	        {
	            return tempSessionId;
	        }
	        set
	        {
		        // The comparison keeps repeated writes quiet: setting 5 when the field already
		        // holds 5 neither assigns nor notifies.
		        if (tempSessionId != value)
		        {
		            tempSessionId = value;
		            // The compiler does not check this name string against the property, so
		            // renaming the property means changing the string here too.
		            NotifyPropertyChanged("TempSessionId");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// FromDate Property 
		/// </summary>		   
		[XmlElement("FromDate")]	
        public DateTime FromDate
        {
	        get
	        {
	            return fromDate;
	        }
	        set
	        {
		        // DateTime equality compares ticks only and ignores Kind, so a UTC value and a
		        // local value with the same ticks count as equal and raise no notification.
		        if (fromDate != value)
		        {
		            fromDate = value;
		            NotifyPropertyChanged("FromDate");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// ToDate Property 
		/// </summary>		   
		[XmlElement("ToDate")]	
        public DateTime ToDate
        {
	        get
	        {
	            return toDate;
	        }
	        set
	        {
		        // This check reads through the ToDate getter, which returns toDate, so it behaves
		        // the same as comparing the field directly.
		        if (ToDate != value)
		        {
		            toDate = value;
		            NotifyPropertyChanged("ToDate");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// TerminalId Property 
		/// </summary>		   
		[XmlElement("TerminalId")]	
        public int TerminalId
        {
	        get
	        {
	            return terminalId;
	        }
	        set
	        {
		        if (terminalId != value)
		        {
		            terminalId = value;
		            NotifyPropertyChanged("TerminalId");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// TerminalStatus Property 
		/// </summary>		   
		[XmlElement("TerminalStatus")]	
        public string TerminalStatus
        {
	        get
	        {
	            return terminalStatus;
	        }
	        set
	        {
		        // String != compares content, not references, so assigning an equal string built
		        // elsewhere does not notify.
		        if (terminalStatus != value)
		        {
		            terminalStatus = value;
		            NotifyPropertyChanged("TerminalStatus");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// SessionStatus Property 
		/// </summary>		   
		[XmlElement("SessionStatus")]	
        public string SessionStatus
        {
	        get
	        {
	            return sessionStatus;
	        }
	        set
	        {
		        if (sessionStatus != value)
		        {
		            sessionStatus = value;
		            NotifyPropertyChanged("SessionStatus");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// CustomerSessionId Property 
		/// </summary>		   
		[XmlElement("CustomerSessionId")]	
        public int CustomerSessionId
        {
	        get
	        {
	            return customerSessionId;
	        }
	        set
	        {
		        if (customerSessionId != value)
		        {
		            // Assigning int.MinValue here puts the property back into its unassigned
		            // state, and that still counts as a change.
		            customerSessionId = value;
		            NotifyPropertyChanged("CustomerSessionId");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// TerminalName Property 
		/// </summary>		   
		[XmlElement("TerminalName")]	
        public string TerminalName
        {
	        get
	        {
	            return terminalName;
	        }
	        set
	        {
		        if (terminalName != value)
		        {
		            terminalName = value;
		            NotifyPropertyChanged("TerminalName");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// CustomerRatePlanId Property 
		/// </summary>		   
		[XmlElement("CustomerRatePlanId")]	
        public int CustomerRatePlanId
        {
	        get
	        {
	            return customerRatePlanId;
	        }
	        set
	        {
		        if (customerRatePlanId != value)
		        {
		            customerRatePlanId = value;
		            NotifyPropertyChanged("CustomerRatePlanId");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// CustomerId Property 
		/// </summary>		   
		[XmlElement("CustomerId")]	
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
    
    /// <summary>
    
       	/// TransferSession Property 
		/// </summary>		   
		[XmlElement("TransferSession")]	
        public bool TransferSession
        {
	        get
	        {
	            return transferSession;
	        }
	        set
	        {
		        // A bool has two values, so every write of the opposite value notifies and every
		        // write of the same value is ignored.
		        if (transferSession != value)
		        {
		            transferSession = value;
		            NotifyPropertyChanged("TransferSession");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// Download Property 
		/// </summary>		   
		[XmlElement("Download")]	
        public double Download
        {
	        get
	        {
	            return downloadvalue;
	        }
	        set
	        {
		        // NaN never equals itself, so assigning double.NaN when the field already holds
		        // NaN passes this check and notifies on every write.
		        if (downloadvalue != value)
		        {
		            downloadvalue = value;
		            NotifyPropertyChanged("Download");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// Upload Property 
		/// </summary>		   
		[XmlElement("Upload")]	
        public double Upload
        {
	        get
	        {
	            return uploadvalue;
	        }
	        set
	        {
		        if (uploadvalue != value)
		        {
		            uploadvalue = value;
		            NotifyPropertyChanged("Upload");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// BandWidth Property 
		/// </summary>		   
		[XmlElement("BandWidth")]	
        public double BandWidth
        {
	        get
	        {
	            return BandWidthvalue;
	        }
	        set
	        {
		        if (BandWidthvalue != value)
		        {
		            BandWidthvalue = value;
		            // The notification name is "BandWidth", the property name, not the name of the
		            // backing field.
		            NotifyPropertyChanged("BandWidth");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// ClinckDownload Property 
		/// </summary>		   
		[XmlElement("ClinckDownload")]	
        public double ClinckDownload
        {
	        get
	        {
	            return clinckdownloadvalue;
	        }
	        set
	        {
		        if (clinckdownloadvalue != value)
		        {
		            clinckdownloadvalue = value;
		            // The same value-changed rule applies to the three Clinck values as to
		            // Download, Upload and BandWidth.
		            NotifyPropertyChanged("ClinckDownload");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// ClinckUpload Property 
		/// </summary>		   
		[XmlElement("ClinckUpload")]	
        public double ClinckUpload
        {
	        get
	        {
	            return clinckuploadvalue;
	        }
	        set
	        {
		        if (clinckuploadvalue != value)
		        {
		            clinckuploadvalue = value;
		            NotifyPropertyChanged("ClinckUpload");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// ClinckBandWidth Property 
		/// </summary>		   
		[XmlElement("ClinckBandWidth")]	
        public double ClinckBandWidth
        {
	        get
	        {
	            return clinckBandWidthdvalue;
	        }
	        set
	        {
		        if (clinckBandWidthdvalue != value)
		        {
		            clinckBandWidthdvalue = value;
		            NotifyPropertyChanged("ClinckBandWidth");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// LoginType Property 
		/// </summary>		   
		[XmlElement("LoginType")]	
        public int LoginType
        {
	        get
	        {
	            return logintype;
	        }
	        set
	        {
		        if (logintype != value)
		        {
		            // Any int is accepted; no range is checked before storing.
		            logintype = value;
		            NotifyPropertyChanged("LoginType");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// TicketDetailID Property 
		/// </summary>		   
		[XmlElement("TicketDetailID")]	
        public int TicketDetailID
        {
	        get
	        {
	            return ticketdetailid;
	        }
	        set
	        {
		        if (ticketdetailid != value)
		        {
		            ticketdetailid = value;
		            NotifyPropertyChanged("TicketDetailID");
		        }		    
	        }	        
        }		
    #endregion 
    
    #region IPrimarykey Members
    
		/// <summary>
		/// Shares tempSessionId with TempSessionId, so a key set here is what TempSessionId returns
		/// and the reverse.
		/// </summary>
		public int PrimaryKey
		{
		    get
		    {
			    return tempSessionId;
		    }
		    set
		    {
			    // Writing here bypasses the equality check and NotifyPropertyChanged, so a key
			    // changed this way changes TempSessionId without any notification.
			    tempSessionId = value;
		    }
		}	 
		 
    #endregion
    }
}
