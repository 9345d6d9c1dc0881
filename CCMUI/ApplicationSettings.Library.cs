using System.Data;

namespace CCMUI
{
    /// <summary>
    /// Inside namespace CCMUI the name ApplicationSettings is this settings screen, which hides the helper
    /// UILibrary.ApplicationSettings; the screens' calls of the helper's static members reach it through these.
    /// </summary>
    public partial class ApplicationSettings
    {
        public const int Number_ZERO = 0;
        public const int NumInt1 = 1;
        public const int NumInt2 = 2;
        public const double Number_256 = 256;

        /// <summary>
        /// The full edition's terminals screen, which the settings refresh; the small edition, which opens these
        /// settings in place of its own, has none, and ViewTerminals.GetObject would make one with a second server.
        /// </summary>
        private static ViewTerminals GetViewTerminals()
        {
            return GaldaRio.Cache.GetFromCache(GaldaRio.ZalrodexConstants.PIDConst) as string == GaldaRio.ZalrodexConstants.PID_C2R ? null : ViewTerminals.GetObject();
        }

        public static string GetResourceString(string ResourceName)
        {
            return UILibrary.ApplicationSettings.GetResourceString(ResourceName);
        }

        public static DataTable MasterpopulateKeyValues(string xiColumnKeyName, string xiColumnKeyValue, DataTable xoDataTableMastertable)
        {
            return UILibrary.ApplicationSettings.MasterpopulateKeyValues(xiColumnKeyName, xiColumnKeyValue, xoDataTableMastertable);
        }

        public static DataTable MasterpopulateKeyValuesForTables(DataTable xoDataTableMastertable, string xiColumnName)
        {
            return UILibrary.ApplicationSettings.MasterpopulateKeyValuesForTables(xoDataTableMastertable, xiColumnName);
        }
    }
}
