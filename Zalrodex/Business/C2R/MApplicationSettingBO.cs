/*
 * Wraps ApplicationSettingsDAL reads and writes of the password-enable status and turns minute
 * counts into display text. Each method logs its exceptions through EWSBO.RealTimeSaveErrorAsync
 * instead of throwing them.
 */
namespace Zalrodex.Business.C2R
{
    using System;
    using CCMDAL;
    using CCMEntities;
    using GarriVan;
	using CCMBusiness;

    public static class MApplicationSettingBO
    {
        public static string ReadEnablePasswordStatus()
        {
            // Returned unchanged when the read fails, so the caller gets an empty string.
            string xoStatus = string.Empty;
            try
            {
                xoStatus = ApplicationSettingsDAL.ReadEnablePasswordStatus();
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "ReadEnablePasswordStatus", "ApplicationSettingBO");
            }
            return xoStatus;
        }

        public static void UpdateEnablePasswordStatus(string xiEnableStatus)
        {
            try
            {
                ApplicationSettingsDAL.UpdateEnablePasswordStatus(xiEnableStatus);
            }
            catch (Exception ex)
            {
                // A failed update is only logged; the caller is not told.
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "UpdateEnablePasswordStatus", "ApplicationSettingBO");
            }
        }

        /// <summary>
        /// Worked values: -5 gives "-", 45 gives "45 Mins", 60 gives "1 Hrs" and 135 gives "2 Hrs
        /// 15 Mins".
        /// </summary>
        public static string TimeFormat(int minutes)
        {
            string xoValue = "-";
            try
            {
                if (minutes >= 0)
                {
                    if (minutes > 59)
                    {
                        int hours = minutes / 60;
                        int mins = minutes % 60;
                        if (mins > 0)
                            xoValue = string.Format("{0} Hrs", hours) + " " + string.Format("{0} Mins", mins);
                        else
                            xoValue = string.Format("{0} Hrs", hours);
                    }
                    else
                    {
                        xoValue = string.Format("{0} Mins", minutes);
                    }
                }
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "TimeFormat(int minutes)", "ApplicationSettingBO");
            }
            return xoValue;
        } 
    }
}
