/*
 * Holds string constants whose values are the keys used to look up runtime messages, status labels
 * and prompts, so callers can pass a named constant instead of a key literal. The class has no
 * state or methods, so there is no call order to respect. Each member is a C# const, which means
 * its value is copied into every calling assembly when that assembly compiles. Changing a value
 * therefore needs the resource entry updated and every caller rebuilt, or older builds keep using
 * the old key.
 */
namespace CCMBusiness
{
    /// <summary>
    /// A class For getting the resource id in resource file by specifying the resource constant
    /// </summary>
    public class ResourceConstant
    {
        //Runtime messages
        public const string ML_BBillPendingOnTerminal = "BBillPendingOnTerminal";
        /// <summary>
        /// The value, not the field name, is the lookup key: here the ML_ prefix is dropped, so
        /// ML_BPreviousBillPending resolves to "BPreviousBillPending", and the other ML_B fields in
        /// this block follow the same pattern.
        /// </summary>
        public const string ML_BPreviousBillPending = "BPreviousBillPending";
        public const string ML_BCLINCKReg = "BCLINCKReg";
        public const string ML_BCustomerSessionPending = "BCustomerSessionPending";
        public const string ML_BErrorInPasswordResetting = "BErrorInPasswordResetting";
        public const string ML_BErrorInPasswordUpdation = "BErrorInPasswordUpdation";
        public const string ML_BExistingPasswordNotFound = "BExistingPasswordNotFound";
        public const string ML_BIncorrectAnswer = "BIncorrectAnswer";
        public const string ML_BLoginIDAvailable = "BLoginIDAvailable";
        public const string ML_BLoginIdNotAvailable = "BLoginIdNotAvailable";
        public const string ML_BLoginIdNotExists = "BLoginIdNotExists";
        public const string ML_BNoActivePackage = "BNoActivePackage";
        public const string ML_BPackageExpired = "BPackageExpired";
        public const string ML_BPackageHoursExpired = "BPackageHoursExpired";
        public const string ML_BRatePlanNotSet = "BRatePlanNotSet";
        public const string ML_BRegNotCompleted = "BRegNotCompleted";
        public const string ML_BTempLoginId = "BTempLoginId";
        public const string ML_BUnAuthorizedLogin = "BUnAuthorizedLogin";
        public const string ML_BInvalidLogin = "BInvalidLogin";
        public const string ML_BErrorConnectingCLINCK = "BErrorConnectingCLINCK";
        public const string ML_BAlreadyLoggedIn = "BAlreadyLoggedIn";
        public const string ML_BDuplicateTerminal = "BDuplicateTerminal";
        public const string ML_BAlreadyRegistered = "BAlreadyRegistered";
        public const string ML_BInternetConnectionDown = "BInternetConnectionDown";
        public const string ML_BCustomerLoginZeroMinLeft = "BCustomerLoginZeroMinLeft";
        public const string ML_BGuestNotReLogin = "BGuestNotReLogin";
        /// <summary>
        /// Unlike its neighbours, this value keeps its prefix, so the key is exactly
        /// "MSG_BlockUser"; stripping it to "BlockUser" would not match.
        /// </summary>
        public const string MSG_BlockUser = "MSG_BlockUser";
        public const string ML_BViewPausedJobDeleteError = "BViewPausedJobDeleteError";
        public const string ML_BViewPausedJobPrintError = "BViewPausedJobPrintError";
        public const string ML_BMemberNotReLogin = "BMemberNotReLogin";
        public const string ML_BNoMembershipPackage = "BNoMembershipPackage";
        
        // Added for mac limiting changes
        public const string ML_CustomerLoginTerminalNotIdle = "CustomerLoginTerminalNotIdle";

        //For Showing dialog box of session incomplete of booking without prepay
        public const string MSG_UserSessionPending = "MSG_UserSessionPending";
        /// <summary>
        /// Keys must match their resource entries character for character, including case and
        /// spelling, so edit a value only together with its entry.
        /// </summary>
        public const string MSG_AlredayLoginUser = "MSG_AlredayLoginUser";

        //For Client application close window messages
        public const string ML_ClientApplicationClosedByEmployee = "ML_ClientApplicationClosedByEmployee";
        /// <summary>
        /// The value drops the ML_ prefix, while the field just above keeps it in its value, so the
        /// two conventions are mixed within this block.
        /// </summary>
        public const string ML_CLINCKCyberCafeManager = "CLINCKCyberCafeManager";

        /* aded for MyAccount Ticket topup*/
        public const string ML_SelectDropDown = "SelectDropDown";
        public const string ML_Others = "Others";

        /// <summary>
        /// These three keep the ML_ prefix in their values, unlike ML_SelectDropDown and ML_Others
        /// above.
        /// </summary>
        public const string ML_EnoughSpace = "ML_EnoughSpace";
        public const string ML_TicketExpired = "ML_TicketExpired";        
        public const string ML_TickethoursExpired = "ML_TickethoursExpired";

        //For member session reset notification 
        public const string MS_RegisteredUser = "MS_RegisteredUser";
        public const string MS_Member = "MS_Member";
        public const string MS_User = "MS_User";
        public const string MS_ViewDetails = "MS_ViewDetails";

        /// <summary>
        /// In this group each key equals the field name, for example ML_Sold resolves to "ML_Sold".
        /// </summary>
        public const string ML_Ticket = "ML_Ticket";
        public const string ML_Token = "ML_Token";
        public const string ML_Printed = "ML_Printed";
        public const string ML_Sold = "ML_Sold";
        public const string ML_InUse = "ML_InUse";
        public const string ML_Used = "ML_Used";
        public const string ML_Expired = "ML_Expired";
        public const string ML_Blocked = "ML_Blocked";
        public const string ML_Deleted = "ML_Deleted";


        /// <summary>
        /// In this group the MSG_ prefix is dropped from the values, so MSG_TicketNotRelogin
        /// resolves to "TicketNotRelogin".
        /// </summary>
        public const string MSG_ClientVersionUpdate41 = "ClientVersionUpdate41";
        public const string MSG_TicketNotRelogin = "TicketNotRelogin";

        public const string MSG_NoActiveTicket = "NoActiveTicket";
        public const string MSG_UnAuthorizedTicket = "UnAuthorizedTicket";
    }
}
