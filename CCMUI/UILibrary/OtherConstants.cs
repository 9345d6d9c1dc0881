/*
 * Holds the UI library's shared string constants: setting keys, status words, a process name, a
 * folder name and message texts. Each is a public const, so its value is copied into calling
 * assemblies when they compile, and changing one needs those callers rebuilt.
 */
namespace CCMUI.UILibrary
{
    /// <summary>
    /// Has no instance state; every member is read through the class name.
    /// </summary>
    public class OtherConstants
    {
        public const string TimeSlot = "TimeSlot";        
        public const string StartTimeEndTime = "StartTimeEndTime";
        public const string ActivePlanCount = "ActivePlanCount";
        public const string SuperUser = "zalrodex";
        public const string VersionNumber = "Version:";
        public const string DATAFOLDER = "Database";
        public const string ClosedWindow = "ClosedWindow";
        public const string Success = "Success";
        public const string NetworkLog = "NetworkLog";
        public const string IsDownloadPageOpen = "IsDownloadPageOpened";
        /// <summary>
        /// The name and value differ, so any lookup uses the text "Identity".
        /// </summary>
        public const string IdentityIn_tApplicationSetting = "Identity";
        /// <summary>
        /// TRUE, FALSE, YES and NO are upper-case strings, not bool values, so an ordinal match
        /// against "true" fails.
        /// </summary>
        public const string TRUE = "TRUE";
        public const string FALSE = "FALSE";
        public const string Fail = "Fail";
        public const string Exist = "Exist";
        public const string DoNotDeleteUser = "Admin";
        /// <summary>
        /// The extension has no leading dot.
        /// </summary>
        public const string DefaultExt = "mdb";
        public const string CyberCafeName = "CyberCafeName";
        public const string CyberCafeKey = "CyberCafeKey";
        public const string CSMProcessName = "CSM";
        public const string CafeCode = "CafeCode";
        public const string CafeAddress = "CafeAddress";
        public const string SearchText = "netparlor.example";
        public const string InvalidCafeCode = "Invalid Cafe Code";
        public const string CAFEISOPTED = "This Cafe Code Is Not Opted C3M";
        public const string CafeDeleted = "CafeCode Deleted";
        public const string CountryID = "CountryID";
        public const string CountryName = "CountryName";
        public const string ServerLiveURL = "ServerLiveURL";
        public const string ClientLiveURL = "ClientLiveURL";
        public const string YES = "YES";
        public const string NO = "NO";
    }
}
