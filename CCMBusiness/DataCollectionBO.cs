/*
 * Reports one month's cafe revenue figures to a remote service and remembers, in an INI file,
 * which month to report next. SendCollectionRevenue_LiveServer reads the stored "month|year" value
 * and calls SendCafeRevenue once for each month from that month up to the month before the current
 * one. SendCafeRevenue first counts completed invoices for the month. If there are any, it runs
 * the query built by GetMonthCafeRevenueQuery through GetMonthCafeRevenue, maps the first result
 * row into a parameter object and posts it. The outcome comes back through an out string, and that
 * string decides whether the loop moves on to the next month.
 */
using System;
using System.Data;
using System.IO;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMBusiness.IniFile;

namespace CCMBusiness
{
    public static class DataCollectionBO
    {
        #region DataCollection
        /// <summary>
        /// Section and key under which the next month to report is stored in the INI file, as
        /// "month|year".
        /// </summary>
        public const string CafeRevenueINIstring = "CafeRevenue";
        public const string CafeRevenueDateString = "CafeRevenueDate";
        public const string DataCollectionKey = "DataCollection";
        public const string CafeRevenueStatusKey = "CafeRevenueStatus";
        public const string URLTrackingStatusKey = "URLTrackingStatus";

        /// <summary>
        /// Used when the cached PID is "10"; {0} takes the CONDITION_BETWEEN range. Invoice detail
        /// sums (TIU from sessions, TMP from rate plans, TS from items) are unioned with purchase
        /// totals (TP). They are grouped per month and joined to tMonth for the "Name-Year" label.
        /// TA and TD come from correlated invoice subqueries, and TC is always 0.
        /// </summary>
        const string QUERY_MONTHLY_REVENUE_CCM = @"SELECT tm.MonthName & '-' &  CVar( tSumColl.Year) AS [Month],(SELECT IIF(SUM(TotalAmount) 
IS NULL,0,SUM(TotalAmount)) FROM tInvoice AS TAM WHERE DATEPART('m', [InvoiceDate]) = tm.MonthId  AND DATEPART('yyyy', [InvoiceDate]) = tSumColl.Year AND 
TAM.[InvoiceDate] {0} AND TAM.InvoiceComplete = TRUE) AS TA, IIF(tSumColl.IU IS NULL,0,tSumColl.IU) AS TIU, IIF(tSumColl.RP IS NULL,0, tSumColl.RP) 
AS TMP,IIF(tSumColl.ITS IS NULL,0, tSumColl.ITS) AS TS, tSumColl.TP AS TP,IIF((SELECT SUM(AdjustmentAmount) FROM tInvoice AS ADJ 
WHERE DATEPART('m', [InvoiceDate]) = tm.MonthId  AND DATEPART('yyyy', [InvoiceDate]) = tSumColl.Year AND ADJ.[InvoiceDate] {0} AND adj.InvoiceComplete = TRUE ) 
IS NULL ,0, (SELECT SUM(AdjustmentAmount) FROM tInvoice AS ADJ WHERE DATEPART('m', [InvoiceDate]) = tm.MonthId AND 
DATEPART('yyyy', [InvoiceDate]) = tSumColl.Year AND ADJ.[InvoiceDate] {0}  AND adj.InvoiceComplete = TRUE )) AS TD, 0 AS TC 
FROM tMonth AS tm INNER JOIN (SELECT frq.[Month],frq.[Year],SUM(frq.IU) AS IU,SUM(frq.RP) AS RP,SUM(frq.ITS) AS ITS, SUM(frq.TP) AS TP 
FROM (SELECT DATEPART('m', ti.[SubmitDt]) AS [Month], DATEPART('yyyy', ti.[SubmitDt]) AS [Year],
SUM(IIF(tid.CustomerSessionID IS NOT NULL,tid.Quanity * tid.Price,0)) AS IU,
SUM(IIF(tid.CustomerRatePlanID IS NOT NULL,tid.Quanity * tid.Price,0)) AS RP,SUM(IIF(tid.ItemId IS NOT NULL,tid.Quanity * tid.Price,0)) AS ITS,
0 AS TP FROM tInvoice ti INNER JOIN tInvoiceDetail AS tid ON tid.InvoiceId = ti.InvoiceId WHERE ti.[SubmitDt] {0} AND ti.Active = TRUE 
AND tid.Active = TRUE AND ti.InvoiceComplete = TRUE GROUP BY DATEPART('m',ti.[SubmitDt]),DATEPART('yyyy',ti.[SubmitDt])UNION ALL 
SELECT DATEPART('m',pd.[PurchaseDt])AS [Month], DATEPART('yyyy',pd.[PurchaseDt]) AS [Year],0 AS IU,0 AS RP,0 AS ITS ,SUM(PD.Price * PD.Quanity) AS TP 
FROM tPurchaseDetail AS pd WHERE pd.[PurchaseDt] {0}  GROUP BY DATEPART('m', pd.[PurchaseDt]),DATEPART('yyyy', pd.[PurchaseDt])) AS frq 
GROUP BY frq.[Month],frq.[Year]) AS tSumColl ON tSumColl.[Month] = tm.MonthId ORDER BY DateSerial(tSumColl.Year, tSumColl.Month, 1) ASC";

        /// <summary>
        /// Used when the cached PID is "5"; {0} is the year and {1} the month for the label, and
        /// {2} is the range. Only invoices having a detail of ItemTypeId 3 are counted. TP and TMP
        /// are fixed at 0, and the cross join of two one-row subqueries gives a single row.
        /// </summary>
        const string QUERY_MONTHLY_REVENUE_C2R = @"SELECT (SELECT MONTHNAME & '-' & {0} FROM TMONTH WHERE MONTHID={1}) AS [Month], 
IIF(TOTALAMOUNT IS NULL,0,TOTALAMOUNT) AS TA, IIF(TOTALINTERNETUSAGE IS NULL,0,TOTALINTERNETUSAGE) AS TIU, 
IIF(TOTALOTHERPRODUCTPRICE IS NULL,0,TOTALOTHERPRODUCTPRICE) AS TS, IIF(TotalDiscount IS NULL,0,TotalDiscount) AS TD, 
(SELECT IIF(SUM(CreditAmount) IS NULL,0,SUM(CreditAmount)) FROM tCredit AS TCR,tInvoice AS TI WHERE TI.InvoiceDate {2} 
AND TI.InvoiceComplete = TRUE AND TI.Active = TRUE AND TCR.InvoiceId = TI.InvoiceId AND TCR.IsActive = TRUE ) AS TC, 0 AS TP,0 AS TMP 
FROM (SELECT SUM(TI.TotalAmount) AS TOTALAMOUNT,SUM(TI.AdjustmentAmount) AS TOTALDISCOUNT,SUM(TI.OtherProductPrice) AS TOTALOTHERPRODUCTPRICE 
FROM tInvoice AS TI WHERE TI.InvoiceDate {2} AND TI.InvoiceComplete = TRUE AND TI.Active = TRUE AND TI.InvoiceId IN (SELECT TID.InvoiceId FROM tInvoiceDetail AS TID WHERE TID.ItemTypeId = 3)) AS TINV, 
(SELECT SUM(TID.Price) AS TOTALINTERNETUSAGE FROM tInvoiceDetail AS TID INNER JOIN tInvoice AS TI ON TID.InvoiceId=TI.InvoiceId WHERE TI.InvoiceDate {2} AND 
TI.InvoiceComplete = TRUE AND TI.Active = TRUE AND TID.ItemTypeId = 3 ) AS TIUS";

        /// <summary>
        /// The range runs from day 1 to the day before DATESERIAL(year, month+1, 1), through
        /// 23:59:59. For month 12, Access rolls DATESERIAL(y,13,1) into January of the next year,
        /// so the range ends on 31 December.
        /// </summary>
        const string CONDITION_INVOICEDATE_BETWEEN = "InvoiceDate BETWEEN DATESERIAL ({0},{1},1) AND DATEADD(\"d\",-1,DATESERIAL ({0},{1}+1, 1)) & ' 23:59:59' AND InvoiceComplete = TRUE AND Active = TRUE";
        /// <summary>
        /// Same month range without the column name, so each query can place it after its own date
        /// column.
        /// </summary>
        const string CONDITION_BETWEEN = "BETWEEN DATESERIAL ({0},{1},1) AND DATEADD(\"d\",-1,DATESERIAL ({0},{1}+1, 1)) & ' 23:59:59' ";


        /// <summary>
        /// Compared against the service's status after ToUpper and Trim, so any casing of "success"
        /// counts.
        /// </summary>
        const string SUCCESS = "SUCCESS";
        const string FAIL = "Fail";

        /// <summary>
        /// Returns a processing status, but the caller relies only on xoSatus. When a month has no
        /// invoices or no result rows, nothing is sent and xoSatus stays SUCCESS, so the loop still
        /// advances.
        /// </summary>
        private static CProcessingStatus SendCafeRevenue(DateTime xiMonthDate, out string xoSatus)
        {
            CProcessingStatus lRtrStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoSatus = SUCCESS;
            try
            {
                Int32 lMonth = xiMonthDate.Month;
                Int32 lYear = xiMonthDate.Year;
                DataSet lMonthCafeRevenueDataset = null;
                // This filter carries its own InvoiceComplete and Active checks, so only
                // completed, active invoices in the month are counted.
                string lInvoiceDate = string.Format(CONDITION_INVOICEDATE_BETWEEN, lYear, lMonth);
                Int32 lInvoiceCount = InvoiceBO.getCount(lInvoiceDate);
                if (lInvoiceCount > 0)
                {
                    lRtrStatus = DataCollectionBO.GetMonthCafeRevenue(lMonth, lYear, out lMonthCafeRevenueDataset);
                    // If the query step fails, xoSatus is set to FAIL as well, since the caller
                    // only checks xoSatus.
                    if (lRtrStatus.ProcessingStatus != CProcessingStatus.Status.Success)
                    {
                        xoSatus = FAIL;
                    }
                    if (lRtrStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        if (lMonthCafeRevenueDataset != null && lMonthCafeRevenueDataset.Tables[0].Rows.Count > 0)
                        {
                            CCMService.ValueTypeClasses.CafeRevenueParmeter lRevenue = new CCMService.ValueTypeClasses.CafeRevenueParmeter();
                            lRevenue.PID = ApplicationSettingBO.PID;
                            lRevenue.CafeCode = ApplicationSettingBO.CafeCode;
                            lRevenue.CafeKey = ApplicationSettingBO.CafeKey;
                            lRevenue.CityID = ApplicationSettingBO.CityID;
                            lRevenue.ServerID = ApplicationSettingBO.ServerID;
                            // The condition limits rows to the one requested month, so the first
                            // row holds that month's figures.
                            DataRow lCafeRevenue = lMonthCafeRevenueDataset.Tables[0].Rows[0];
                            // Purchases are subtracted from invoice totals; for example, TA 500
                            // and TP 120 are sent as the text of 380.
                            double lTotalAmount = StringUtils.ObjectToDouble(lCafeRevenue["TA"]) - StringUtils.ObjectToDouble(lCafeRevenue["TP"]);
                            lRevenue.InternetUsages = StringUtils.objectToString(lCafeRevenue["TIU"]);
                            lRevenue.MembershipPackages = StringUtils.objectToString(lCafeRevenue["TMP"]);
                            lRevenue.Month = StringUtils.objectToString(lCafeRevenue["Month"]);
                            lRevenue.TotalAmount = StringUtils.DoubleToString(lTotalAmount);
                            lRevenue.TotalDiscount = StringUtils.objectToString(lCafeRevenue["TD"]);
                            lRevenue.TotalPurchase = StringUtils.objectToString(lCafeRevenue["TP"]);
                            lRevenue.ProductAndService = StringUtils.objectToString(lCafeRevenue["TS"]);
                            lRevenue.TotalCredit = StringUtils.objectToString(lCafeRevenue["TC"]);
                            // The service call overwrites xoSatus, so from here its answer decides
                            // whether the month counts as sent.
                            lRtrStatus = CCMService.CafeDataCollection.CafeRevenueSync.CafeRevenueServices(lRevenue, out xoSatus);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception marks the month as failed, which stops the month loop in
                // SendCollectionRevenue_LiveServer.
                xoSatus = FAIL;
                lRtrStatus.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return lRtrStatus;
        }

        /// <summary>
        /// Runs the PID-specific query. On an exception, it returns Fail with xoMonthRevenue left
        /// null rather than throwing.
        /// </summary>
        private static CProcessingStatus GetMonthCafeRevenue(int month, int year, out DataSet xoMonthRevenue)
        {
            CProcessingStatus lRtrStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoMonthRevenue = null;
            try
            {
                COleDbHelper oleDbHelper = new COleDbHelper();
                xoMonthRevenue = oleDbHelper.ExecuteDataset(DataCollectionBO.GetMonthCafeRevenueQuery(month, year));
            }
            catch (Exception ex)
            {
                lRtrStatus.ProcessingStatus = CProcessingStatus.Status.Fail;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return lRtrStatus;
        }

        /// <summary>
        /// Entry point. It sends every pending month in order and then writes back the first month
        /// not yet sent. Exceptions are only logged.
        /// </summary>
        public static void SendCollectionRevenue_LiveServer()
        {
            try
            {
                // This default is written back when no month loop runs, recording the current
                // month as the next one to send.
                string lMonthYear = string.Format("{0}|{1}", StringUtils.objectToString(DateTime.Now.Month), StringUtils.objectToString(DateTime.Now.Year));
                string lCafeRevenueMonthYear = string.Empty;
                string lDateLog = string.Empty;
                string[] lDateAry = null;
                if (File.Exists(IniFileBO.InIFilePath))
                {
                    IniFileBO inifile = new IniFileBO();
                    lCafeRevenueMonthYear = StringUtils.objectToString(inifile.IniReadValue(CafeRevenueINIstring, CafeRevenueDateString));
                } 
                // With no stored value, only the previous month is sent, and the INI then records
                // the current month.
                if (string.IsNullOrEmpty(lCafeRevenueMonthYear))
                {
                    // AddMonths keeps the day, but only Month and Year are used downstream.
                    DateTime lPreviousDate = DateTime.Now.AddMonths(-1);
                    SendCafeRevenue(lPreviousDate, out lDateLog);
                }
                else
                {
                    lDateAry = lCafeRevenueMonthYear.Split('|');
                    if (lDateAry.Length > 1)
                    {
                        DateTime lStartDate;
                        try
                        {
                            // Index 0 is the month and index 1 the year, so "7|Y" starts on 1 July
                            // of year Y.
                            lStartDate = new DateTime(Convert.ToInt32(lDateAry[1]), Convert.ToInt32(lDateAry[0]), 1);
                        }
                        catch
                        {
                            // An unparsable or out-of-range stored value falls back to the first
                            // day of the previous month.
                            lStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
                        }
                        // The end is exclusive, so the current, unfinished month is never sent.
                        DateTime lEndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        // If the stored month is the current month or later, no month is sent and
                        // the current month is written back.
                        if (lStartDate < lEndDate)
                        {
                            for (; lStartDate < lEndDate; )
                            {
                                SendCafeRevenue(lStartDate, out lDateLog);

                                // The loop stops at the first month that is not confirmed, so the
                                // next run retries that month.
                                if (lDateLog.ToUpper().Trim() == SUCCESS)
                                {
                                    lStartDate = lStartDate.AddMonths(1);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // Saves the first unsent month. If months 1 and 2 succeed and month 3
                            // fails, "3|year" is stored; if all succeed, the current month is
                            // stored.
                            lMonthYear = string.Format("{0}|{1}", StringUtils.objectToString(lStartDate.Month), StringUtils.objectToString(lStartDate.Year));
                        }
                    }
                    else
                    {
                        DateTime lPreviousDate = DateTime.Now.AddMonths(-1);
                        SendCafeRevenue(lPreviousDate, out lDateLog);
                    }
                }

                // Save INI File
                if (File.Exists(IniFileBO.InIFilePath))
                {
                    // The value is written only when the INI file already exists; a missing file
                    // is not created.
                    IniFileBO inifile = new IniFileBO();
                    inifile.IniWriteValue(CafeRevenueINIstring, CafeRevenueDateString, lMonthYear);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }


        }

        /// <summary>
        /// Picks the query text by the cached PID: "10" selects the CCM query and "5" the C2R
        /// query. Any other PID yields an empty string.
        /// </summary>
        private static string GetMonthCafeRevenueQuery(int month, int year)
        {
            string lquery = string.Empty;
            string lCondition = string.Format(CONDITION_BETWEEN, year, month);
            string pid = Cache.GetFromCache("PID").ToString();
            if (pid != null)
            {
                switch (pid)
                {
                    case "10":
                        lquery = string.Format(QUERY_MONTHLY_REVENUE_CCM, lCondition);
                        break;
                    case "5":
                        // The C2R query takes year and month separately for its label, as well as
                        // the range condition.
                        lquery = string.Format(QUERY_MONTHLY_REVENUE_C2R, year, month, lCondition);
                        break;
                }
            }
            return lquery;
        }

        #endregion

    }
}
