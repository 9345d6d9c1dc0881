using System;
using System.Data;
using CCMBusiness;

namespace CCMUI
{
    /// <summary>
    /// URL blocking report: the blocked web sites as BlockWebsites keeps them.
    /// </summary>
    public class URLBlokingReport : ReportForm
    {
        public URLBlokingReport() : base("Re_URLBlokingReport", "URLBlockingReport", false) { isBackButtonEnable = true; }

        protected override DataTable GetData(DateTime xiFromDate, DateTime xiToDate)
        {
            return URLBlockingBO.PopulateUrls();
        }
    }
}
