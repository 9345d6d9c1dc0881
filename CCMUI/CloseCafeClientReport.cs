using System;
using System.Data;
using CCMBusiness;

namespace CCMUI
{
    /// <summary>
    /// Close-cafe-client report: the terminals' client programs closed between two dates, by any employee
    /// (CloseCafeClientBO.GetDataForCloseCafeClientReport).
    /// </summary>
    public class CloseCafeClientReport : ReportForm
    {
        public CloseCafeClientReport() : base("Re_CloseCafeClientReport", "CloseCafeClientReport", true) { isBackButtonEnable = true; }

        protected override DataTable GetData(DateTime xiFromDate, DateTime xiToDate)
        {
            // The user type column holds language keys (tMUserType's, or ML_OnlineVerification for a terminal's own close).
            return ApplicationSettings.MasterpopulateKeyValues("UserType", "UserType",
                CloseCafeClientBO.GetDataForCloseCafeClientReport(xiFromDate, xiToDate.AddDays(1).AddSeconds(-1), string.Empty, string.Empty, string.Empty));
        }
    }
}
