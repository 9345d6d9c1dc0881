/*
 * Holds one terminal record as properties, marked Serializable and carrying XmlElement attributes
 * that name the XML elements. Most setters store a value only when it differs and then call
 * NotifyPropertyChanged with the property's name. TempSessionId and PrimaryKey differ: both assign
 * straight to their fields without comparison or notification, and PrimaryKey shares terminalId
 * with TerminalId. Ids and dates start at int.MinValue and DateTime.MinValue, so unassigned values
 * stand apart from zero.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using GaldaRio;

namespace CCMBusiness
{
    /// <summary>
    /// Represents the domain model entity for Terminal.
    /// </summary>
    [Serializable]
    public class Terminal : CEntityBase, INotifyPropertyChanged
    {
	    #region Private Members
	    
	    	/// <summary>
	    	/// Backing field for both TerminalId and PrimaryKey; int.MinValue means no id has been
	    	/// set.
	    	/// </summary>
	    	private int terminalId = int.MinValue;
	    	private int clientTerminalId = int.MinValue;
	    	/// <summary>
	    	/// These three strings have no initializer, so they start null, and active starts
	    	/// false.
	    	/// </summary>
	    	private string terminalName;
	    	private string ipAddress;
	    	private string macAddress;
	    	private bool active;
	    	private DateTime submitDate = DateTime.MinValue;
	    	private DateTime modifiedDate = DateTime.MinValue;
	    	private int modifiedByUid = int.MinValue;
	    	private int tempSessionId = int.MinValue;
	    	/// <summary>
	    	/// Version starts as "1.0.1" rather than null, so a new terminal carries that string
	    	/// until Version is assigned.
	    	/// </summary>
	    	private string version = "1.0.1";
	    	private int terminalcode = int.MinValue;
	    	
	    #endregion
	    
	    #region Public Properties
	    	/// <summary>
    
       	/// Terminal Property 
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
		        // Writing the current value again is ignored, so no notification is raised.
		        if (terminalId != value)
		        {
		            terminalId = value;
		            NotifyPropertyChanged("TerminalId");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// ClientTerminal Property 
		/// </summary>		   
		[XmlElement("ClientTerminalId")]	
        public int ClientTerminalId
        {
	        get
	        {
	            return clientTerminalId;
	        }
	        set
	        {
		        if (clientTerminalId != value)
		        {
		            clientTerminalId = value;
		            NotifyPropertyChanged("ClientTerminalId");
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
    
       	/// IPAddress Property 
		/// </summary>		   
		[XmlElement("IPAddress")]	
        public string IPAddress
        {
	        get
	        {
	            return ipAddress;
	        }
	        set
	        {
		        if (ipAddress != value)
		        {
		            ipAddress = value;
		            NotifyPropertyChanged("IPAddress");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// MACAddress Property 
		/// </summary>		   
		[XmlElement("MACAddress")]	
        public string MACAddress
        {
	        get
	        {
	            return macAddress;
	        }
	        set
	        {
		        // String comparison is exact and case-sensitive, so changing only the letter case
		        // of the address counts as a change and notifies.
		        if (macAddress != value)
		        {
		            macAddress = value;
		            NotifyPropertyChanged("MACAddress");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// Active Property 
		/// </summary>		   
		[XmlElement("Active")]	
        public bool Active
        {
	        get
	        {
	            return active;
	        }
	        set
	        {
		        if (active != value)
		        {
		            active = value;
		            NotifyPropertyChanged("Active");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// SubmitDate Property 
		/// </summary>		   
		[XmlElement("SubmitDate")]	
        public DateTime SubmitDate
        {
	        get
	        {
	            return submitDate;
	        }
	        set
	        {
		        // DateTime equality compares ticks and ignores Kind, so the same instant written
		        // with another Kind may not notify.
		        if (submitDate != value)
		        {
		            submitDate = value;
		            NotifyPropertyChanged("SubmitDate");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// ModifiedDate Property 
		/// </summary>		   
		[XmlElement("ModifiedDate")]	
        public DateTime ModifiedDate
        {
	        get
	        {
	            return modifiedDate;
	        }
	        set
	        {
		        if (modifiedDate != value)
		        {
		            modifiedDate = value;
		            NotifyPropertyChanged("ModifiedDate");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// ModifiedByUId Property 
		/// </summary>		   
		[XmlElement("ModifiedByUId")]	
        public int ModifiedByUId
        {
	        get
	        {
	            return modifiedByUid;
	        }
	        set
	        {
		        if (modifiedByUid != value)
		        {
		            modifiedByUid = value;
		            NotifyPropertyChanged("ModifiedByUId");
		        }		    
	        }	        
        }
    
        /// <summary>
        /// This property has no XmlElement attribute, but XmlSerializer still writes public
        /// read/write properties and uses the property name as the element name.
        /// </summary>
        public int TempSessionId
        {
	        get
	        {
	            return tempSessionId;
	        }
	        set
	        {
		          // Assigns with no comparison and no NotifyPropertyChanged, so changes to this
		          // value raise no notification.
		          tempSessionId = value;
		    }	        
        }
    
    /// <summary>
    
       	/// Version Property 
		/// </summary>		   
		[XmlElement("Version")]	
        public string Version
        {
	        get
	        {
	            return version;
	        }
	        set
	        {
		        if (version != value)
		        {
		            version = value;
		            NotifyPropertyChanged("Version");
		        }		    
	        }	        
        }
    
    /// <summary>
    
       	/// TerminalCode Property 
		/// </summary>		   
		[XmlElement("TerminalCode")]	
        public int TerminalCode
        {
	        get
	        {
	            return terminalcode;
	        }
	        set
	        {
		        // Any int is accepted; writing int.MinValue returns the code to its unassigned
		        // state.
		        if (terminalcode != value)
		        {
		            terminalcode = value;
		            NotifyPropertyChanged("TerminalCode");
		        }		    
	        }	        
        }
    
    #endregion 
    
    #region IPrimarykey Members
    
		public int PrimaryKey
		{
		    get
		    {
			    // Returns the same field as TerminalId.
			    return terminalId;
		    }
		    set
		    {
			    // Sets terminalId directly, skipping the check and the notification that the
			    // TerminalId setter performs.
			    terminalId = value;
		    }
		}	 
		 
    #endregion
    }
}
