/*
 * Reads today's summary collection figures and sends them, together with the cafe's identifying
 * application settings, to the daily revenue service. It returns the result string that the
 * service fills in. The single method first runs the report query for today. Only when that query
 * passes and has rows does it build the parameter object from the first row's columns and pass it
 * on. The service's out parameter becomes the return value.
 */
using System;
using System.Data;
using System.Reflection;
using CCMEntities;
using GaldaRio;
using GaldaRio.DataType;
using CCMService.ValueTypeClasses;
using CCMDAL;
using System.Security.Cryptography;

namespace CCMBusiness
{
    /// <summary>
    /// Sends today's summary collection figures to the remote daily revenue service.
    /// </summary>
    public class CafeRevenueSyncBO
    {
        #region Constants
        /// <summary>
        /// These column names must match the columns returned by GetDataForSummaryCollectionReport.
        /// A missing column throws inside the try block and is logged, so nothing is sent.
        /// </summary>
        private const string TOTALINTERNETUSAGE = "TotalInternetUsage";
        private const string TOTALSALE = "TotalSale";
        private const string TOTALMEMBERSHIP = "TotalMembershipPackage";
        private const string TOTALDISCOUNT = "TotalDiscount";
        private const string TOTALCREDIT = "TotalCredit";
        private const string TOTALPURCHASE = "TotalPurchase";
        #endregion
        /// <summary>
        /// This method handles sending daily offline revenue sync in server
        /// </summary>
        public string sendSMSRevenueServices()
        {
            // Stays empty unless the service call sets it, so an empty return can mean a failed
            // query, no rows, an exception, or an empty reply from the service.
            string strResult = string.Empty;
            try
            {
                // This empty table is always replaced, because the report call must assign its out
                // parameter.
                DataTable _oSummaryTable = new DataTable();
                // The same date is passed as start and end, so the report covers today only.
                CProcessingStatus _oProceesingStatus = InvoiceDetailBO.GetDataForSummaryCollectionReport(out _oSummaryTable, new string[] { StringUtils.DateToString(DateTime.Today), 
                                                                                                                                            StringUtils.DateToString(DateTime.Today)});
                // Nothing is sent when the query fails or returns no rows; only the first row is
                // used.
                if (_oProceesingStatus.ProcessingStatus == CProcessingStatus.Status.DBOperationPassed
                    && _oSummaryTable != null
                    && _oSummaryTable.Rows.Count > 0)
                {
                    // The six figures are sent as text, exactly as they are stored. TotalAmount is
                    // computed as usage + sale + membership - discount - purchase - credit, with
                    // each value converted by Convert.ToInt32, which rounds fractions and throws
                    // on a null cell. Example: 500 + 200 + 100 - 50 - 30 - 20 gives 700.
                    CCMService.SMSService.CafeDailyRevenueSync.CafeDailyRevenueServices(new CafeDailyRevenueParmeter
                    {
                        PID = (ApplicationSettingBO.PID).ToString(),
                        CityID = (ApplicationSettingBO.CityID).ToString(),
                        ServerID = (ApplicationSettingBO.ServerID).ToString(),
                        CafeCode = (ApplicationSettingBO.CafeCode).ToString(),
                        CafeKey = (ApplicationSettingBO.CafeKey).ToString(),
                        InternetUsages = _oSummaryTable.Rows[0][TOTALINTERNETUSAGE].ToString(),
                        ProductAndService = _oSummaryTable.Rows[0][TOTALSALE].ToString(),
                        MembershipPackages = _oSummaryTable.Rows[0][TOTALMEMBERSHIP].ToString(),
                        TotalDiscount = _oSummaryTable.Rows[0][TOTALDISCOUNT].ToString(),
                        TotalPurchase = _oSummaryTable.Rows[0][TOTALPURCHASE].ToString(),
                        TotalCredit = _oSummaryTable.Rows[0][TOTALCREDIT].ToString(),
                        TotalAmount = (Convert.ToInt32(_oSummaryTable.Rows[0][TOTALINTERNETUSAGE])
                                        + Convert.ToInt32(_oSummaryTable.Rows[0][TOTALSALE])
                                        + Convert.ToInt32(_oSummaryTable.Rows[0][TOTALMEMBERSHIP])
                                        - Convert.ToInt32(_oSummaryTable.Rows[0][TOTALDISCOUNT])
                                        - Convert.ToInt32(_oSummaryTable.Rows[0][TOTALPURCHASE])
                                        - Convert.ToInt32(_oSummaryTable.Rows[0][TOTALCREDIT])).ToString()
                    }, out strResult);
                }
            }
            catch (Exception ex)
            {
                // Logged with Log.LogType.FULL; the caller only sees the empty result.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name,
                    ex.Message, Log.LogType.FULL);
            }
            // This is the service's reply, or an empty string when nothing was sent.
            return strResult;
        }
    }
}
