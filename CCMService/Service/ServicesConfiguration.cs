/*
 * Holds process-wide static flags that say which services are enabled, and sets them from an
 * integer bitmask through CheckServciesConfiguration. The mask constants each occupy one bit, and
 * each status flag mirrors one of them. Every call rewrites all six flags, so readers see the
 * result of the most recent call. The country and URL strings are shared statics that this method
 * leaves unchanged.
 */
namespace CCMService.Service
{
    public static class ServicesConfiguration
    {
        /// <summary>
        /// Each constant is a single bit, so one mask can enable several services at once, e.g.
        /// 0x05 means UserData plus EWS.
        /// </summary>
        public const int UserData = 0x01;
        public const int SystemMatrix = 0x02;
        public const int EWS = 0x04;
        public const int Finance = 0x08;
        public const int SMSServcies = 0x10;
        public const int URLTop20 = 0x20;
        /// <summary>
        /// These start false and keep that value until CheckServciesConfiguration first runs.
        /// </summary>
        public static bool UserDataServiceStatus = false;
        public static bool SystemMatrixServiceStatus = false;
        public static bool EWSServiceStatus = false;
        public static bool FinanceDataServiceStatus = false;
        public static bool SMSServciesServiceStatus = false;
        public static bool URLTOP20Status = false;
        public static string CountryID = string.Empty;
        public static string CountryName = string.Empty;
        public static string URL = string.Empty;
        public static string ClientURL = string.Empty;

        //Check services based on config on Live Server
        public static void CheckServciesConfiguration(int xiLiveServerValue, bool isIndia)
        {
            // With isIndia true, five services are enabled whatever the mask says, and only
            // URLTop20 is read from its bit.
            if (isIndia)
            {
                UserDataServiceStatus = true;
                SystemMatrixServiceStatus = true;
                EWSServiceStatus = true;
                FinanceDataServiceStatus = true;
                SMSServciesServiceStatus = true;
                // URLTOP20Status is cleared first, so it follows the bit of this call alone.
                URLTOP20Status = false;
                // Example: mask 0x21 gives 0x21 & 0x20 = 0x20, so the flag becomes true.
                if ((ServicesConfiguration.URLTop20 & xiLiveServerValue) == ServicesConfiguration.URLTop20)
                {
                    URLTOP20Status = true;
                }
            }
            else
            {
                // Clearing every flag first keeps bits missing from this call from leaving earlier
                // values in place.
                UserDataServiceStatus = false;
                SystemMatrixServiceStatus = false;
                EWSServiceStatus = false;
                FinanceDataServiceStatus = false;
                SMSServciesServiceStatus = false;
                URLTOP20Status = false;
                // A zero or negative mask skips all bit tests and leaves every flag false; 0x0A
                // turns on SystemMatrix and Finance only.
                if (xiLiveServerValue > 0)
                {

                    if ((ServicesConfiguration.UserData & xiLiveServerValue) == ServicesConfiguration.UserData)
                    {
                        UserDataServiceStatus = true;
                    }
                    if ((ServicesConfiguration.SystemMatrix & xiLiveServerValue) == ServicesConfiguration.SystemMatrix)
                    {
                        SystemMatrixServiceStatus = true;
                    }
                    if ((ServicesConfiguration.EWS & xiLiveServerValue) == ServicesConfiguration.EWS)
                    {
                        EWSServiceStatus = true;
                    }
                    if ((ServicesConfiguration.Finance & xiLiveServerValue) == ServicesConfiguration.Finance)
                    {
                        FinanceDataServiceStatus = true;
                    }
                    if ((ServicesConfiguration.SMSServcies & xiLiveServerValue) == ServicesConfiguration.SMSServcies)
                    {
                        SMSServciesServiceStatus = true;
                    }
                    if ((ServicesConfiguration.URLTop20 & xiLiveServerValue) == ServicesConfiguration.URLTop20)
                    {
                        URLTOP20Status = true;
                    }
                }
            }
        }

    }
}
