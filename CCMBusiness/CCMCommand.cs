using System;

namespace CCMBusiness
{
	/// <summary>
	/// This constant class is for to define unified information,which will be used by both client and server
	/// also appears in communication medium.
	/// </summary>
	public class CCMCommand
	{
        #region Command String Constant
        /// <summary>
        /// These values are part of the message text exchanged between client and server, so a
        /// value must be identical on both sides. Because C# compiles const values into each
        /// assembly that reads them, changing one means rebuilding both client and server.
        /// </summary>
        public const string HANDSHAKE = "HANDSHAKE";
        public const string LOGIN = "LOGIN";
        public const string LOGINCONFIRMED = "LOGINCONFIRMED";
        public const string LOGOUT = "LOGOUT";
        public const string REGISTRATION = "REGISTRATION";
        public const string LIST = "LIST";
        public const string SESSION = "SESSION";//For Login with session
        public const string CHANGEPASSWORD = "CHANGEPASSWORD";
        public const string FORGOTPASSWORD = "FORGOTPASSWORD";
        public const string RESETPASSWORD = "RESETPASSWORD";
        public const string TRANSFERSESSION = "TRANSFERSESSION";
        public const string KILLSESSION = "KILLSESSION";
        public const string CLOSESESSIONLOGOUT = "CLOSESESSIONLOGOUT";//Used for Node Control Client kind only
        public const string ADDSALE = "ADDSALE";
        public const string SERVERIPSEEK = "SERVERIPSEEK";
        public const string SYSTEMTOOL = "SYSTEMTOOL";
        public const string EXITCLIENT = "EXITCLIENT";
        public const string DATASYNC = "DATASYNC";
        /// <summary>
        /// The spelling in this string is what peers receive, so it has to stay exactly as written.
        /// </summary>
        public const string TERMINALCONFILICT = "TERMINALCONFILICT";
        public const string RENEWPACKAGE = "RENEWPACKAGE";//For free pacakges only
        public const string DONOTREPEAT = "DONOTREPEAT";//auto apply zero package session
        public const string GUESTAUTOLOGOUT = "GUESTAUTOLOGOUT";//Used on command type
        public const string WALKINLOGIN = "WALKINLOGIN";
        // New command for Temp Login After Disconnect From Server
        public const string TEMPLOGIN = "TEMPLOGIN";
        public const string RELOGIN = "RELOGIN";
        //For Printer Configuration
        public const string PRINTERCOMMAND = "PRINTERCOMMAND";
        public const string PRINTERLIST = "PRINTERLIST";
        public const string RELOGINWALKIN = "RELOGINWALKIN";

        //For URL tracking and URL Blocking
        public const string URLTRACKING = "URLTRACKING";    // During login request
        /// <summary>
        /// The value sent is "TERMINALSETTINGS", not the field name. Renaming this field leaves the
        /// exchanged text unchanged, but editing the string does not.
        /// </summary>
        public const string TERMINALSPECIFICSETTING = "TERMINALSETTINGS";   // During login from web browser sent from server  
        public const string TERMINALURLTRACKING = "TERMINALURLTRACKING";    // Client will ask server for specific terminal URL tracking setting
        public const string URLBLOCKING = "URLBLOCKING";    // Client will ask server whether any url is blocking or not

        public const string BANDWIDTH = "BANDWIDTH";        // for member SystemTool
        public const string VIEWPROFILE = "VIEWPROFILE";    // for member SystemTool

        public const string ASSIGNTERMINAL = "ASSIGNTERMINAL";
        public const string LIVEUPDATE = "LIVEUPDATE";
        public const string REMOTETERMINAL = "REMOTETERMINAL";
        public const string SETTERMINALTYPE = "SETTERMINALTYPE";

        //forwarded handshake
        public const string SESSIONHANDSHAKE = "SESSIONHANDSHAKE";
        public const string LOGOFFHANDSHAKE = "LOGOFFHANDSHAKE";

        public const string MEMBERLOGOUTWITHOUTBILL = "MEMBERLOGOUTWITHOUTBILL";
        #endregion

        public const int CLIENT40 = 4000;

        /// <summary>
        /// Every member is const and is read through the type name, so no instance is needed to use
        /// them.
        /// </summary>
        public CCMCommand()
		{
		}
	}
}
