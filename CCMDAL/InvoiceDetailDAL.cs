/*
 * Reads and writes invoice line rows in tInvoiceDetail, and builds and runs the SQL for a set of
 * sales, collection, inventory and cash-register reports over invoices, sessions, credits and
 * purchases. Each public method creates its own COleDbHelper, builds a SQL string from the private
 * templates with string.Format or StringBuilder, runs it, and returns a DataTable, a count or a
 * filled entity. No exception reaches the caller: each method catches it, logs the class name,
 * method name and message, and returns a status set to CProcessingStatus.Status.EXCEPTION. Insert
 * runs GetInsertQuery, then an identity lookup, then GetSelectQuery and CreateEntity, so the
 * caller's entity ends up holding the stored row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Reflection;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMEntities;

namespace CCMDAL
{
    /// <summary>
    /// The class has no fields besides constants, so no call depends on an earlier call except
    /// through what is already stored in the database.
    /// </summary>
    public static class InvoiceDetailDAL
    {
        #region CONSTANTS
        /// <summary>
        /// The table name used by GetInsertQuery; the SELECT, COUNT and UPDATE templates below
        /// spell tInvoiceDetail out directly instead.
        /// </summary>
        public const string TableName = "tInvoiceDetail";
        /// <summary>
        /// The column-name constants are the DataRow indexers in CreateEntity and the column list
        /// in GetInsertQuery, and GetUpdateQuery looks for them in the caller's column list, so
        /// each value must match the database column exactly.
        /// </summary>
        public const string Column_InvoiceDetailId = "InvoiceDetailId";
        public const string Column_InvoiceId = "InvoiceId";
        public const string Column_ItemId = "ItemId";
        public const string Column_CustomerSessionId = "CustomerSessionId";
        public const string Column_CustomerRatePlanId = "CustomerRatePlanId";
        public const string Column_ItemTypeId = "ItemTypeId";
        public const string Column_Price = "Price";
        /// <summary>
        /// This is spelled as the real column and is also written literally as Quanity inside the
        /// report templates, so renaming it means changing the SQL text as well.
        /// </summary>
        public const string Column_Quanity = "Quanity";
        /// <summary>
        /// Callers never supply this value: GetInsertQuery writes the database's now(), and
        /// GetUpdateQuery has no branch for this column.
        /// </summary>
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";
        public const string Column_InvoiceDetailDesc = "InvoiceDetailDesc";
        
        #region PRIVATECONSTANTS
        /// <summary>
        /// The single label that GetOtherProductsForInvoice adds, at most once, for item rows of
        /// the RECEPIENT type instead of their item names.
        /// </summary>
        private const string PRINTING = "Printing";
        /// <summary>
        /// The alias of the column in QUERYC2R_PRODUCTREPORT that first holds the invoice id as
        /// text and is then overwritten with item names.
        /// </summary>
        private const string OTHERPRODUCTS = "OtherProducts";
        /// <summary>
        /// This joins column lists in SELECT statements and separates SET assignments in UPDATE
        /// statements; the joined list it builds is also the text that GetUpdateQuery searches with
        /// Contains.
        /// </summary>
        private const string COMMASEAPARATOR = " , ";

        /// <summary>
        /// Sent together with the INSERT to ExecuteQueryWithIdentity so the new row's generated key
        /// can be read back.
        /// </summary>
        private const string QUERY_IDENTITY = "Select @@Identity";
        /// <summary>
        /// The leading space lets the text be placed after other text without the words running
        /// together.
        /// </summary>
        private const string QUERY_SELECT = " SELECT * FROM tInvoiceDetail";
        /// <summary>
        /// {0} is a complete statement and {1} is the raw condition text; the spaces at both ends
        /// keep the result separated from anything appended later, such as a GROUP BY.
        /// </summary>
        private const string QUERY_APPEND_WHERE = " {0} WHERE {1} ";
        /// <summary>
        /// {0} receives the column names joined by " , ", so any expressions the caller passes go
        /// into the SQL exactly as given.
        /// </summary>
        private const string QUERY_COLUMN_SELECT = " SELECT {0} FROM tInvoiceDetail ";
        /// <summary>
        /// COUNT(1) over the table; GetCount adds a WHERE clause through QUERY_APPEND_WHERE only
        /// when a condition is given.
        /// </summary>
        private const string QUERY_COUNT_COLUMN_SELECT = " SELECT COUNT(1) FROM tInvoiceDetail  ";
        #endregion

        #region SUMMARY REPORT CONSTANTS
        /// <summary>
        /// One row per day from tReportDts whose DateValue falls between {1} and {2}, which sit
        /// inside # date literals; {0} is the Format$ pattern for ReportDt. tSumColl sums active
        /// lines of active, complete invoices per submit day: IU for item type 3, RP for lines with
        /// a rate plan, ITS for lines with an item, and TA and PC as plain prices for types 7 and
        /// 6. The LEFT JOIN keeps days with no sales. Purchase, discount, previous-balance and
        /// credit totals come from per-day subqueries, each written twice so IIF can turn NULL into
        /// 0.
        /// </summary>
        private const string QUERY_SUMMARYREPORT = @"SELECT  CStr(Format$ (rd.ReportDt,""{0}"")) as [ReportDt], IIF(tSumColl.IU IS NULL,0,tSumColl.IU) AS [TotalInternetUsage],
                                                       IIF( tSumColl.RP  IS NULL,0, tSumColl.RP) AS [TotalMembershipPackage], IIF( tSumColl.ITS  IS NULL,0, tSumColl.ITS) AS [TotalSale],
                                                       IIF( tSumColl.TA  IS NULL,0, tSumColl.TA) AS [TotalTicketAmount],IIF( tSumColl.PC  IS NULL,0, tSumColl.PC) AS [TotalPaidCredit],
                                                       IIF( (SELECT sum(PD.Price * PD.Quanity) FROM tPurchaseDetail AS PD WHERE DateValue([PurchaseDt]) = DateValue(rd.ReportDt ) ) IS NULL,
                                                            0, (SELECT sum(PD.Price * PD.Quanity) FROM tPurchaseDetail AS PD WHERE DateValue([PurchaseDt]) = DateValue(rd.ReportDt ) ))  AS [TotalPurchase], 
                                                       IIF( (SELECT sum(AdjustmentAmount) FROM tInvoice AS Adj WHERE DateValue([InvoiceDate]) = DateValue(rd.ReportDt ) AND Adj.InvoiceComplete = TRUE ) IS NULL,
                                                            0, (SELECT sum(AdjustmentAmount) FROM tInvoice AS Adj WHERE DateValue([InvoiceDate]) = DateValue(rd.ReportDt ) AND Adj.InvoiceComplete = TRUE ))  AS [TotalDiscount],
                                                       IIF( (SELECT sum(PreviousBalance) FROM tInvoice AS Pb WHERE DateValue([InvoiceDate]) = DateValue(rd.ReportDt ) AND Pb.InvoiceComplete = TRUE ) IS NULL,
                                                            0, (SELECT sum(PreviousBalance) FROM tInvoice AS Pb WHERE DateValue([InvoiceDate]) = DateValue(rd.ReportDt ) AND Pb.InvoiceComplete = TRUE ))  AS [TotalPreviousBalance],
                                                       IIF(( SELECT sum(Cred.CreditAmount) FROM tInvoice AS Invc LEFT OUTER JOIN tCredit AS Cred ON Invc.InvoiceId = Cred.InvoiceId WHERE DateValue([InvoiceDate]) = DateValue(rd.ReportDt ) AND Invc.InvoiceComplete = TRUE ) IS NULL,
                                                            0,(SELECT sum(Cred.CreditAmount) FROM tInvoice AS Invc LEFT OUTER JOIN tCredit AS Cred ON Invc.InvoiceId = Cred.InvoiceId WHERE DateValue([InvoiceDate]) = DateValue(rd.ReportDt ) AND Invc.InvoiceComplete = TRUE )) AS[TotalCredit]  
                                                       FROM tReportDts AS rd LEFT JOIN (SELECT DateValue( iu.[SubmitDt]) AS [SubmitDt],SUM(IIF(iu.itemTypeId =3,iu.Quanity * iu.Price,0)) AS IU,
                                                       SUM(IIF(iu.CustomerRatePlanID IS NOT NULL,iu.Quanity * iu.Price,0)) AS RP,SUM(IIF(iu.ItemId IS NOT NULL,iu.Quanity * iu.Price,0)) AS ITS,
                                                       SUM(IIF(iu.ItemTypeId = 7,iu.Price,0)) AS TA,SUM(IIF(iu.ItemTypeId = 6,iu.Price,0)) AS PC FROM tInvoice t INNER JOIN tInvoiceDetail AS iu ON iu.InvoiceId = t.InvoiceId 
                                                       WHERE t.Active <> 0 AND iu.Active = TRUE AND t.InvoiceComplete = TRUE GROUP BY DateValue( iu.[SubmitDt])) AS tSumColl ON tSumColl.SubmitDt = DateValue(rd.ReportDt) 
                                                       WHERE DateValue(rd.ReportDt) BETWEEN #{1}# And #{2}# ORDER BY rd.ReportDt desc";
        #endregion

        #region MONTHLY REPORT CONSTANTS
        /// <summary>
        /// {0} and {1} are the month and year where the range starts, and {2} and {3} are the month
        /// and year where it ends. The end bound is DATEADD("d",-1,DateSerial({3},{2}+1,1)) plus '
        /// 23:59:59'. With {2}=2 this gives the last day of February; with {2}=12, DateSerial rolls
        /// over to January of the next year, and stepping back one day gives 31 December. {4} and
        /// {5} are the item type ids summed as PaidCredit and TicketAmount. UNION ALL stacks
        /// invoice sums and purchase sums, which are regrouped per month and year and joined to
        /// tMonth by month number, oldest first.
        /// </summary>
        private const string QUERY_MONTHLYREPORT = @"SELECT tm.MonthName & '-' &  CVar( tSumColl.Year) AS [Month],IIF(tSumColl.IU IS NULL,0,tSumColl.IU) AS TotalInternetUsage, 
                                                       IIF(tSumColl.RP IS NULL,0, tSumColl.RP) AS TotalMembershipPackage,IIF(tSumColl.ITS IS NULL,0, tSumColl.ITS) AS TotalSale, 
                                                       tSumColl.TotalPurchase AS TotalPurchase,IIF(tSumColl.PC IS NULL,0,tSumColl.PC) AS TotalPaidCredit,IIF(tSumColl.TM IS NULL,0,tSumColl.TM) AS TotalTicketAmount,IIF((SELECT SUM(AdjustmentAmount) FROM tInvoice AS ADJ WHERE DATEPART('m', [InvoiceDate]) = tm.MonthId  
                                                       AND DATEPART('yyyy', [InvoiceDate]) = tSumColl.Year AND ADJ.[InvoiceDate] BETWEEN DateSerial ( {1},{0}, 1) AND DATEADD(""d"",-1,DateSerial ({3},{2}+1, 1)) & ' 23:59:59' AND adj.InvoiceComplete = TRUE ) IS NULL ,0, 
                                                       (SELECT SUM(AdjustmentAmount) FROM tInvoice AS ADJ WHERE DATEPART('m', [InvoiceDate]) = tm.MonthId AND DATEPART('yyyy', [InvoiceDate]) = tSumColl.Year AND ADJ.[InvoiceDate] BETWEEN DateSerial ( {1},{0}, 1)  
                                                       AND DATEADD(""d"",-1,DateSerial ({3},{2}+1, 1)) & ' 23:59:59' AND adj.InvoiceComplete = TRUE )) AS TotalDiscount,  
                                                       IIF((SELECT SUM(PreviousBalance) FROM tInvoice AS PB WHERE DATEPART('m', [InvoiceDate]) = tm.MonthId  
                                                       AND DATEPART('yyyy', [InvoiceDate]) = tSumColl.Year AND PB.[InvoiceDate] BETWEEN DateSerial ( {1},{0}, 1) AND DATEADD(""d"",-1,DateSerial ({3},{2}+1, 1)) & ' 23:59:59' AND PB.InvoiceComplete = TRUE ) IS NULL ,0, 
                                                       (SELECT SUM(PreviousBalance) FROM tInvoice AS PB WHERE DATEPART('m', [InvoiceDate]) = tm.MonthId AND DATEPART('yyyy', [InvoiceDate]) = tSumColl.Year AND PB.[InvoiceDate] BETWEEN DateSerial ( {1},{0}, 1)  
                                                       AND DATEADD(""d"",-1,DateSerial ({3},{2}+1, 1)) & ' 23:59:59' AND PB.InvoiceComplete = TRUE )) AS TotalPreviousBalance,  
                                                       IIF((SELECT SUM(Cred.CreditAmount) FROM tInvoice AS Invc LEFT OUTER JOIN tCredit AS Cred ON Invc.InvoiceId = Cred.InvoiceId WHERE DATEPART('m', [InvoiceDate]) = tm.MonthId  
                                                       AND DATEPART('yyyy', [InvoiceDate]) = tSumColl.Year AND Invc.[InvoiceDate] BETWEEN DateSerial ( 2011,9, 1) AND DATEADD(""d"",-1,DateSerial ({3},{2}+1, 1)) & ' 23:59:59' 
                                                       AND Invc.InvoiceComplete = TRUE ) IS NULL,0,(SELECT SUM(Cred.CreditAmount) FROM tInvoice AS Invc LEFT OUTER JOIN tCredit AS Cred ON Invc.InvoiceId = Cred.InvoiceId WHERE 
                                                       DATEPART('m', [InvoiceDate]) = tm.MonthId AND DATEPART('yyyy', [InvoiceDate]) = tSumColl.Year AND Invc.[InvoiceDate] BETWEEN DateSerial ( 2011,9, 1)  AND DATEADD(""d"",-1,DateSerial ({3},{2}+1, 1)) & ' 23:59:59' AND Invc.InvoiceComplete = TRUE )) AS [TotalCredit] 
                                                       FROM tMonth AS tm INNER JOIN (SELECT frq.[Month],frq.[Year],SUM(frq.IU) AS IU,SUM(frq.RP) AS RP,SUM(frq.ITS) AS ITS,SUM(frq.PaidCredit) AS PC,SUM(frq.TicketAmount) AS TM, 
                                                       SUM(frq.TotalPurchase) AS TotalPurchase FROM (SELECT DATEPART('m', ti.[SubmitDt]) AS [Month], 
                                                       DATEPART('yyyy', ti.[SubmitDt]) AS [Year],SUM(IIF(tid.itemTypeId =3,tid.Quanity * tid.Price,0)) AS IU, 
                                                       SUM(IIF(tid.CustomerRatePlanID IS NOT NULL,tid.Quanity * tid.Price,0)) AS RP,SUM(IIF(tid.ItemId IS NOT NULL,tid.Quanity * tid.Price,0)) AS ITS, 
                                                       0 AS TotalPurchase,SUM(IIF(tid.ItemTypeId ={4},tid.price,0)) AS PaidCredit,SUM(IIF(tid.ItemTypeId ={5},tid.price,0)) AS TicketAmount FROM tInvoice ti INNER JOIN tInvoiceDetail AS tid ON tid.InvoiceId = ti.InvoiceId WHERE ti.[SubmitDt]  
                                                       BETWEEN DateSerial ( {1},{0}, 1) AND DATEADD(""d"",-1,DateSerial ({3},{2}+1, 1)) & ' 23:59:59' AND ti.Active = TRUE AND tid.Active = TRUE AND ti.InvoiceComplete = TRUE  
                                                       GROUP BY DATEPART('m',ti.[SubmitDt]),DATEPART('yyyy',ti.[SubmitDt])UNION ALL SELECT DATEPART('m',pd.[PurchaseDt])AS [Month], 
                                                       DATEPART('yyyy',pd.[PurchaseDt]) AS [Year],0 AS IU,0 AS RP,0 AS ITS ,SUM(PD.Price * PD.Quanity) AS TotalPurchase,0 AS PC,0 AS TA 
                                                       FROM tPurchaseDetail AS pd WHERE pd.[PurchaseDt] BETWEEN DateSerial( {1},{0}, 1) AND DATEADD(""d"",-1,DateSerial ({3},{2}+1, 1)) & ' 23:59:59'  
                                                       GROUP BY DATEPART('m', pd.[PurchaseDt]),DATEPART('yyyy', pd.[PurchaseDt])) AS frq  
                                                       GROUP BY frq.[Month],frq.[Year]) AS tSumColl ON tSumColl.[Month] = tm.MonthId 
                                                       ORDER BY DateSerial(tSumColl.Year, tSumColl.Month, 1) ASC";
        #endregion

        #region COLLECTION REPORT CONSTANTS
        /// <summary>
        /// Returns one row per invoice, session and credit combination between {7} and {8}
        /// 23:59:59. {0} formats TimeIn and TimeOut, {1} formats Date, {2} to {4} are the Type
        /// labels, and {5} and {6} are the item type ids read as PaidCredit and TicketAmount.
        /// Duration turns minutes into hours and minutes: 135 gives Fix(135/60)=2 and 135 Mod
        /// 60=15, shown as "02:15". The UserId is added in brackets after CustomerName unless it is
        /// null or the customer type id is 3. A line counts only when its active flag equals its
        /// invoice's.
        /// </summary>
        private const string QUERY_COLLECTIONREPORT = @"SELECT qry.[TicketAmount] As TicketAmount,qry.[Date], Format$(qry.[TimeIn],""{0}"") as [TimeIn], Format$(qry.[TimeOut],""{0}"") as [TimeOut], Format(Fix([qry.Duration]/60),""00"") & "":"" & Format([qry.Duration] Mod 60,""00"") as Duration,  qry.[Discount] AS Discount,qry.[PreviousBalance] As PreviousBalance, 
                                                          IIF(qry.CustomerTypeStatus = False and qry.CustomerTypeId = 1, '{2}', ( IIF(qry.CustomerTypeStatus = False and qry.CustomerTypeId = 2,'{3}', ( qry.[Type]) ) ) ) As [Type], 
                                                          qry.[PaidCredit] As PaidCredit, 
                                                          IIF(qry.UserId IS NULL OR qry.CustomerTypeId = 3,qry.CustomerName,qry.CustomerName & ""("" & qry.UserId & "")"") As [CustomerName], SUM(qry.[InternetUsage]) AS InternetUsage, SUM(qry.MembershipPackage) AS MembershipPackage, 
                                                          SUM(qry.[ProductServices]) AS ProductServices, qry.[LogoutStaff],qry.InvActive, 
                                                          IIf(qry.[CreditAmount]  IS NULL,0,qry.[CreditAmount] ) as CreditAmount 
                                                          FROM (SELECT qct.CustomerTypeId, qid.Invoiceid,Cstr(Format$(qid.SubmitDt,""{1}"")) AS [Date],qcs.FromDt AS TimeIn,
                                                          qcs.ToDt AS TimeOut, qcs.Minutes AS Duration,IIf(qid.AdjustmentAmount IS NULL,0,qid.AdjustmentAmount) AS Discount,IIf(qid.PreviousBalance IS NULL,0,qid.PreviousBalance) AS PreviousBalance, IIf(qid.itemtypeid={5},qid.price,0) AS PaidCredit,IIf(qid.itemtypeid={6},qid.price,0) AS TicketAmount,
                                                          IIF(qid.IsGuestLogIn = 1 AND qct.CustomerTypeId = 2,'{2}',IIf(qct.CustomerType IS NULL,'{4}',qct.CustomerType)) AS Type, 
                                                          qct.CustomerTypeStatus AS CustomerTypeStatus,
                                                          IIf(qct.CustomerName IS NULL,qid.CustomerName,qct.CustomerName) AS CustomerName,
                                                         (IIf(qid.itemTypeId =3 ,(qid.Quanity * qid.Price),0) ) AS InternetUsage,
                                                         (IIf(qid.CustomerRatePlanId > 0,(qid.Quanity * qid.Price),0) ) AS MembershipPackage,
                                                         (IIf(qid.ItemId > 0,(qid.Quanity * qid.Price),0) ) AS ProductServices,
                                                          qid.[Out Staff] as [LogoutStaff],qid.InvActive,qid.UserId,tc.CreditAmount FROM (((Q_InvoiceDetail AS qid LEFT JOIN Q_CustomerType AS qct ON qid.CustomerId = qct.CustomerId) 
                                                          LEFT JOIN Q_CustomerSession AS qcs ON qid.InvoiceId = qcs.InvoiceId)  
                                                          LEFT JOIN tCredit AS tc ON qid.InvoiceId =  tc.InvoiceId)  
                                                          WHERE ((qid.SubmitDt ) Between #{7}# And # {8} 23:59:59# AND qid.InvoiceComplete = True AND qid.InvDetActive =  IIF(qid.InvActive = TRUE,TRUE,FALSE)) ) AS qry  
                                                          GROUP BY qry.[TicketAmount],qry.[Date], qry.[TimeIn], qry.[TimeOut], qry.[Duration], qry.[Discount],qry.[PreviousBalance],qry.[PaidCredit], 
                                                          IIF(qry.CustomerTypeStatus = False and qry.CustomerTypeId = 1, '{2}', ( IIF(qry.CustomerTypeStatus = False and qry.CustomerTypeId = 2,'{3}', ( qry.[Type]) ) )) , 
                                                          qry.[CustomerName], qry.Invoiceid, qry.[LogoutStaff],qry.InvActive, qry.UserId, qry.CustomerTypeId,qry.[CreditAmount] 
                                                          ORDER BY DateValue(qry.[Date]) DESC , qry.[TimeOut] DESC;";
        #endregion

        #region INVOICE LIST REPORT CONSTANTS
        /// <summary>
        /// Returns one row per complete invoice whose InvoiceDate falls between {5} and {6}
        /// 23:59:59, shown with the Format$ pattern {0}. {1}, {2} and {3} are the Type labels
        /// chosen by the same nested IIF as in the collection report, and {4} is the item type
        /// summed as PaidCredit, while TicketAmount uses type 7 directly. Line amounts are summed
        /// per invoice. CLng makes InvoiceNumber sort as a number, so 10 sorts after 9 instead of
        /// between 1 and 2; newest dates and highest numbers come first.
        /// </summary>
        private const string QUERY_INVOICELISTREPORT = @"SELECT CStr(Format$ (qry.[InvoiceDate],""{0}"")) as [InvoiceDate], qry.[InvoiceNumber],qry.[CustomerName], 
                                                           IIF(qry.CustomerTypeStatus = False and qry.CustomerTypeId = 1, '{1}', ( IIF(qry.CustomerTypeStatus = False and qry.CustomerTypeId = 2,'{2}', ( qry.[Type]) ) ) ) As [Type],
                                                           SUM(qry.[InternetUsage]) AS InternetUsage, SUM(qry.MembershipPackage) AS MembershipPackage,SUM(qry.TicketAmount) AS TicketAmount,SUM(qry.[ProductServices]) AS ProductServices,
                                                           IIf(qry.[CreditAmount]  IS NULL,0,qry.[CreditAmount] ) as CreditAmount,IIF(qry.[PaidCredit]  IS NULL,0,qry.[PaidCredit] ) as PaidCredit,qry.[PreviousBalance],qry.[Discount],qry.InvActive FROM (SELECT qct.CustomerTypeId, qid.Invoiceid,DateValue(qid.InvoiceDate) As [InvoiceDate],
                                                           CLng(qid.InvoiceNumber) As InvoiceNumber,IIf(qct.CustomerName IS NULL,qid.CustomerName,qct.CustomerName) AS CustomerName,
                                                           IIF(qid.IsGuestLogIn = 1 AND qct.CustomerTypeId = 2, '{1}',IIf(qct.CustomerType IS NULL,'{3}',qct.CustomerType)) AS Type,
                                                           (IIf(qid.ItemTypeId = 3,(qid.Quanity * qid.Price),0) ) AS InternetUsage,
                                                           (IIf(qid.CustomerRatePlanId > 0,(qid.Quanity * qid.Price),0) ) AS MembershipPackage,
                                                           (IIF(qid.itemTypeid=7,qid.Price,0))AS TicketAmount,
                                                           (IIf(qid.ItemId > 0,(qid.Quanity * qid.Price),0) ) AS ProductServices,(IIf(qid.ItemTypeId = {4},qid.Price,0)) AS PaidCredit,
                                                           IIf(qid.AdjustmentAmount IS NULL,0,qid.AdjustmentAmount) AS Discount,IIf(qid.PreviousBalance IS NULL,0,qid.PreviousBalance) AS PreviousBalance,qid.InvActive,tc.CreditAmount ,
                                                           qct.CustomerTypeStatus AS CustomerTypeStatus 
                                                           FROM (((Q_InvoiceDetail AS qid LEFT JOIN Q_CustomerType AS qct ON qid.CustomerId = qct.CustomerId)  
                                                           LEFT JOIN Q_CustomerSession AS qcs ON qid.InvoiceId = qcs.InvoiceId)  
                                                           LEFT JOIN tCredit AS tc ON qid.InvoiceId =  tc.InvoiceId)  
                                                           WHERE ((qid.InvoiceDate ) BETWEEN #{5}# And #{6} 23:59:59# AND qid.InvoiceComplete = True AND qid.InvDetActive =  IIF(qid.InvActive = TRUE,TRUE,FALSE)) ) AS qry 
                                                           GROUP BY qry.[InvoiceDate], qry.[Discount],qry.[PreviousBalance],  
                                                           IIF(qry.CustomerTypeStatus = False and qry.CustomerTypeId = 1, '{1}', ( IIF(qry.CustomerTypeStatus = False and qry.CustomerTypeId = 2,'{2}', ( qry.[Type]) ) )) , 
                                                           qry.[CustomerName], qry.Invoiceid, qry.[InvoiceNumber],qry.InvActive, qry.CustomerTypeId,qry.[PaidCredit],qry.[CreditAmount]  
                                                           ORDER BY qry.[InvoiceDate] DESC, qry.[InvoiceNumber] DESC";
        #endregion

        #region INVOICE DETAILS CONSTANTS
        /// <summary>
        /// Returns the active lines of the complete invoice whose InvoiceNumber equals the quoted
        /// text {1}, with {0} as the Format$ pattern for InvoiceDate. Item is a fixed text for
        /// lines with a rate plan or with type 3, 6 or 7, and the item's name otherwise. The right
        /// outer joins keep lines that have no tItem row. Discount, CreditAmount and
        /// PreviousBalance are invoice-level values repeated on every line, with NULL shown as 0.
        /// </summary>
        private const string QUERY_INVOICEDETAILS = @"SELECT CLng(tInvoice.InvoiceNumber) as InvoiceNumber, CStr(Format$ (tInvoice.InvoiceDate,""{0}"")) as InvoiceDate, 
                                                    IIF(CustomerRatePlanId>0,""Re_PrePaidRatePlan"",IIF(tInvoiceDetail.itemTypeID = 3, ""MS_InternetUsage"",IIF( tInvoiceDetail.itemTypeID=6,""MS_CreditAmount"",IIF( tInvoiceDetail.itemTypeID=7,""ML_Ticket"", tItem.ItemName)))) as Item,
                                                    (tInvoiceDetail.Quanity) as Quantity, tInvoiceDetail.Price,IIF(tInvoice.AdjustmentAmount is NULL,0,tInvoice.AdjustmentAmount) as [Discount],
                                                    (tInvoiceDetail.Quanity*tInvoiceDetail.Price) as [TotalPrice],IIF(tCustomer.CustomerName IS NULL,tInvoice.CustomerName,tCustomer.CustomerName) as [CustomerName],
                                                    IIF(tCredit.CreditAmount IS NULL,0,tCredit.CreditAmount) as [CreditAmount],IIF(tInvoice.PreviousBalance IS NULL,0,tInvoice.PreviousBalance) as [PreviousBalance]   
                                                    FROM (( (tItem right outer JOIN (tInvoice right outer JOIN tInvoiceDetail ON tInvoice.InvoiceId = tInvoiceDetail.InvoiceId) ON tItem.ItemId = tInvoiceDetail.ItemId) 
                                                    LEFT JOIN tCustomer ON tInvoice.CustomerId = tCustomer.CustomerId ) LEFT OUTER JOIN tCREDIT ON tCREDIT.InvoiceId = tInvoiceDetail.InvoiceId ) 
                                                    WHERE (((tInvoice.InvoiceNumber)='{1}')and tInvoiceDetail.Active=true and tInvoice.InvoiceComplete = true)  order by tItem.ItemName";
        #endregion

        #region INVENTORY CONSUMPTION REPORT
        /// <summary>
        /// Sums the quantity sold per item and unit price and joins tItem for the name and stock
        /// balance. GetSelectQueryForInventoryConsumptionReport puts any WHERE between this text
        /// and the GROUP BY below, so the two pieces must be joined in that order.
        /// </summary>
        private const string QUERY_INVENTORYCONSUMPTIONREPORT = @"SELECT (QuantitySold* tInvoiceDetail.Price) AS TotalPrice, sum(tInvoiceDetail.Quanity) AS QuantitySold,
                                                                tInvoiceDetail.Price AS QuantityPrice,tItem.ItemName,tItem.AvailableQuantity As QuantityBalance,
                                                                tInvoiceDetail.ItemId FROM tItem INNER  JOIN tInvoiceDetail ON tItem.ItemId = tInvoiceDetail.ItemId";
        /// <summary>
        /// The grouping includes Price, so an item sold at two different prices comes back as two
        /// rows.
        /// </summary>
        private const string QUERY_INVENTORYCONSUMPTIONREPORTGROUPBY = @"group by tInvoiceDetail.ItemId,tInvoiceDetail.Price,tItem.AvailableQuantity,tItem.ItemName, tInvoiceDetail.Price";
        #endregion

        #region C2R MONTHLY REPORT
        /// <summary>
        /// {0} is a month and {1} a year, and both bounds are built from them, so the window is
        /// that one month through its last day at 23:59:59; {0}=4 covers the first to the thirtieth
        /// of April. Only type 3 lines count, on sessions with SessionStatus 6 for active customer
        /// sessions and active customers. The inner query groups by day text and customer, and the
        /// outer query sums per day; TotalUniqueCustomers counts those customer groups. Rows are
        /// sorted by the dd/mm/yyyy text in descending order.
        /// </summary>
        private const string QUERYC2R_MONTHLYREPORT = @"SELECT  MonthYear AS [Month], CLng(SUM(TotalSessions)) AS TotalSessions, Count(TotalUniqueCustomers) AS TotalUniqueCustomers, 
                                                          SUM(TotalCompTime) AS TotalComputerTime, SUM(TotalCompAmount) AS TotalComputerAmount, SUM(TotalOtherProdAmount) AS OtherProductsAmount, 
                                                          SUM(TotalAmount) AS TotalAmount FROM (Select Format(tInvoice.InvoiceDate, ""dd/mm/yyyy"")  AS [MonthYear], 
                                                          Count(tSession.SessionId) AS [TotalSessions], Count(tCustomer.CustomerId) AS [TotalUniqueCustomers], SUM(tCustomerSession.Minutes) as [TotalCompTime], 
                                                          SUM(tInvoiceDetail.Price) As [TotalCompAmount], SUM(tInvoice.OtherProductPrice) As [TotalOtherProdAmount], 
                                                          SUM(tInvoice.TotalAmount) As [TotalAmount] FROM ((((tSession INNER JOIN tCustomer On tSession.CustomerId = tCustomer.CustomerId) 
                                                          INNER JOIN tCustomerSession On tCustomerSession.CustomerId=tSession.CustomerId AND tCustomerSession.SessionId=tSession.SessionId) 
                                                          INNER JOIN tInvoiceDetail ON ( tInvoiceDetail.CustomerSessionId = tCustomerSession.CustomerSessionId AND tInvoiceDetail.ItemTypeId = 3)) 
                                                          INNER JOIN  tInvoice  on tInvoice.InvoiceId =  tInvoiceDetail.InvoiceId) WHERE tSession.SessionStatus = 6 AND  tCustomerSession.Active = True 
                                                          AND tCustomer.Active = True  AND (tInvoice.InvoiceDate) BETWEEN DateSerial ( {1},{0}, 1) AND DATEADD(""d"",-1,DateSerial ({1},{0}+1, 1)) & ' 23:59:59' 
                                                          Group by Format(tInvoice.InvoiceDate, ""dd/mm/yyyy"") , (tCustomer.CustomerId)) A Group by A.MonthYear ORDER BY  A.MonthYear DESC ";
        #endregion

        #region CASH TO REGISTER OTHER PRODUCTS REPORT
        /// <summary>
        /// Lists each session, customer and invoice that has lines of item type 1 or 2, with the
        /// invoice's OtherProductPrice as Amount. The invoice id is turned into text in
        /// OtherProducts so that the column can later take a name list. There is no WHERE clause,
        /// so conditions are added through QUERY_APPEND_WHERE.
        /// </summary>
        private const string QUERYC2R_PRODUCTREPORT = @"SELECT DISTINCT tSession.SessionId, tCustomer.CustomerId, tCustomer.CustomerName AS Name, 
                                                          CSTR(tInvoice.InvoiceId) AS OtherProducts, (tInvoice.OtherProductPrice) AS Amount 
                                                          FROM ((((tSession INNER JOIN tCustomer On tSession.CustomerId = tCustomer.CustomerId) 
                                                          INNER JOIN tCustomerSession On tCustomerSession.CustomerId=tSession.CustomerId AND tCustomerSession.SessionId=tSession.SessionId)  
                                                          INNER JOIN tInvoiceDetail ON (tInvoiceDetail.CustomerSessionId = tCustomerSession.CustomerSessionId AND tInvoiceDetail.ItemTypeId IN (1,2) )) 
                                                          INNER JOIN  tInvoice  on tInvoice.InvoiceId =  tInvoiceDetail.InvoiceId )  ";
        /// <summary>
        /// {0} is the invoice id as a bare number. The join also requires the item's own type to
        /// match the line's type, so a line whose type differs from its item's type is left out.
        /// </summary>
        private const string QUERYC2R_PRODUCTSFORINVOICE = @"Select tItem.ItemName,tItem.ItemTypeId From tInvoiceDetail 
                                                               INNER JOIN tItem ON ( tInvoiceDetail.ItemId = tItem.ItemId AND tItem.ItemTypeId = tInvoiceDetail.ItemTypeId ) 
                                                               Where tInvoiceDetail.ItemTypeId IN (1,2) ANd tInvoiceDetail.InvoiceId = {0} ";
        #endregion

        #region CASH TO REGISTER MISCELLANEOUS DISCOUNT REPORT
        /// <summary>
        /// Selects type 3 lines of invoices with an AdjustmentAmount above 0, on status 6 sessions
        /// of active customers and active customer sessions. Because the text already ends with a
        /// WHERE clause, GetSelectQueryForDiscountReport adds caller conditions with AND, and the
        /// GROUP BY below must always come last.
        /// </summary>
        private const string QUERYC2R_DISCOUNTREPORT = @"Select DISTINCT  tInvoiceDetail.SubmitDt AS [Date], tSession.SessionId as [SessionID], tCustomer.CustomerId, 
                                                           tCustomer.CustomerName as [Name], tInvoiceDetail.Price As TotalComputerAmount, Sum(tInvoice.OtherProductPrice) AS OtherProductAmount, 
                                                           tInvoice.AdjustmentAmount AS DiscountAmount, Sum(tInvoice.TotalAmount) AS TotalAmount  
                                                           FROM ((((tSession INNER JOIN tCustomer On tSession.CustomerId = tCustomer.CustomerId)  
                                                           INNER JOIN tCustomerSession On tCustomerSession.CustomerId=tSession.CustomerId AND tCustomerSession.SessionId=tSession.SessionId)  
                                                           INNER JOIN tInvoiceDetail ON ( tInvoiceDetail.CustomerSessionId = tCustomerSession.CustomerSessionId AND tInvoiceDetail.ItemTypeId = 3)) 
                                                           INNER JOIN  tInvoice  ON ( tInvoice.InvoiceId =  tInvoiceDetail.InvoiceId AND  tInvoice.AdjustmentAmount >0))   
                                                           WHERE  tCustomerSession.Active = True AND tCustomer.Active = True AND tSession.SessionStatus = 6 ";
        /// <summary>
        /// Every non-aggregated column of QUERYC2R_DISCOUNTREPORT must appear here, so a column
        /// added to that SELECT must also be added to this list.
        /// </summary>
        private const string QUERYC2R_DISCOUNTREPORTGROUPBY = @"GROUP BY   tInvoiceDetail.SubmitDt, tSession.SessionId, tCustomer.CustomerId, tCustomer.CustomerName ,tInvoiceDetail.Price, tInvoice.AdjustmentAmount ";
        #endregion

        #region UPDATE CONSTANTS
        /// <summary>
        /// The start of every UPDATE; GetUpdateQuery adds one FORMAT_UPDATE piece for each chosen
        /// column, and then an optional WHERE.
        /// </summary>
        private const string QUERY_UPDATE = " UPDATE tInvoiceDetail SET ";
        /// <summary>
        /// {0} is the separator (empty for the first assignment, " , " after that), {1} is the
        /// column name, and {2} is the value already turned into SQL text.
        /// </summary>
        private const string FORMAT_UPDATE = " {0} {1} = {2} ";
        #endregion

        #endregion

        #region INSERTION METHODS
        /***********************************************************************************************************************
         * Function   : Insert 
         * Input      : xiInvoiceDetail -- InvoiceDetailEntity having the values to be inserted
         ************************************************************************************************************************/
        public static CProcessingStatus Insert(InvoiceDetailEntity xiInvoiceDetail)
        {
            // On success the status comes from CreateEntity. If the reread finds no row, the
            // entity keeps the values the caller passed in and a freshly constructed status is
            // returned.
            CProcessingStatus psStatus = new CProcessingStatus();
            try
            {
                COleDbHelper dbHelper = new COleDbHelper();

                // Both the INSERT and the identity query go to the same helper call, and its int
                // result is taken as the new row's InvoiceDetailId.
                int iInsertedId = dbHelper.ExecuteQueryWithIdentity(GetInsertQuery(xiInvoiceDetail), QUERY_IDENTITY);

                // For example, an id of 57 produces the condition "InvoiceDetailId = 57", which
                // GetSelectQuery turns into a SELECT * of that row.
                string selectWhereClause = string.Format("{0} = {1}", Column_InvoiceDetailId, iInsertedId);

                // Reading the row back returns values that only the database sets, such as
                // SubmitDt from now(), which the caller's entity could not have known.
                DataSet dt = dbHelper.ExecuteDataset(GetSelectQuery(selectWhereClause));

                // CreateEntity copies every column of the reread row into the caller's entity,
                // including the new id and PrimaryKey, so the same object is updated in place.
                psStatus = CreateEntity(dt, xiInvoiceDetail);
            }
            catch (Exception e)
            {
                // An EXCEPTION status here does not prove that nothing was stored: the insert may
                // have succeeded before the reread or the mapping failed.
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return psStatus;
        }
        #endregion

        #region UPDATION METHODS
        /***********************************************************************************************************************
         * Function   : Update 
         * Input      : xiInvoiceDetail -- InvoiceDetailEntity having the values to be updated
         *            : xiCondition -- Condition for Selecting records which needs to be updated
         *            : xiColumnsToUpdate -- Columns to be updated
         ************************************************************************************************************************/
        public static CProcessingStatus Update(InvoiceDetailEntity xiInvoiceDetail, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus processingStatus = new CProcessingStatus();
            try
            {
                // With no column names, every column that GetUpdateQuery handles is set. With an
                // empty condition, the statement has no WHERE and changes every row in
                // tInvoiceDetail.
                string sQuery = GetUpdateQuery(xiInvoiceDetail, xiCondition, xiColumnsToUpdate);

                COleDbHelper dbHelper = new COleDbHelper();

                // The number of affected rows is not read, so a condition that matches nothing
                // still returns the freshly constructed status.
                dbHelper.ExecuteQuery(sQuery);

            }
            catch (Exception e)
            {
                // The status only changes here; a caller cannot tell a matched update from an
                // unmatched one.
                processingStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return processingStatus;
        }
        #endregion

        #region PRIVATE METHODS
        /***********************************************************************************************************************
         * Function   : CreateEntity
         * Description: Creates object for InvoiceDetailEntity with first row of xidsResultSet
         * Input      : xidsResultSet -- ResultSet containing InvoiceDetails Data
         *            : xiInvoiceDetail -- Object of InvoiceDetailEntity which will contain the values from xidsResultSet
         ************************************************************************************************************************/
        private static CProcessingStatus CreateEntity(DataSet xidsResultSet, InvoiceDetailEntity xiInvoiceDetail)
        {
            CProcessingStatus psStatus = new CProcessingStatus();
            try
            {
                // Only the first row of the first table is used. With no rows the entity is left
                // as it was and the status stays as constructed.
                if (CDBUtils.datasetHasRows(xidsResultSet))
                {
                    // The row-level status replaces the local one, so a mapping failure inside the
                    // overload is passed on even though it was caught there.
                    psStatus = CreateEntity(xidsResultSet.Tables[0].Rows[0], xiInvoiceDetail);
                }
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }
            return psStatus;

        }
        /***********************************************************************************************************************
         * Function   : CreateEntity
         * Description: Creates object for InvoiceDetailEntity with xidrRow
         * Input      : xidrRow -- Row containing InvoiceDetailEntity data to create an entity
         *            : xiInvoiceDetail -- Object of InvoiceDetailEntity which will contain the values from xidrRow
         ************************************************************************************************************************/
        private static CProcessingStatus CreateEntity(DataRow xidrRow, InvoiceDetailEntity xiInvoiceDetail)
        {
            CProcessingStatus psStatus = new CProcessingStatus();

            try
            {
                // Each column goes through convertDBTo and is cast to the property's type, in
                // order. If one step throws, the properties before it are already set and the ones
                // after it are not. Every Column_ constant must exist in the row, because a
                // missing column makes the DataRow indexer throw.
                xiInvoiceDetail.InvoiceDetailId = (int)CDBUtils.convertDBTo(xidrRow[Column_InvoiceDetailId], CDBUtils.DataType.INTEGER);
                xiInvoiceDetail.InvoiceId = (int)CDBUtils.convertDBTo(xidrRow[Column_InvoiceId], CDBUtils.DataType.INTEGER);
                xiInvoiceDetail.ItemId = (int)CDBUtils.convertDBTo(xidrRow[Column_ItemId], CDBUtils.DataType.INTEGER);
                xiInvoiceDetail.CustomerSessionId = (int)CDBUtils.convertDBTo(xidrRow[Column_CustomerSessionId], CDBUtils.DataType.INTEGER);
                xiInvoiceDetail.CustomerRatePlanId = (int)CDBUtils.convertDBTo(xidrRow[Column_CustomerRatePlanId], CDBUtils.DataType.INTEGER);
                xiInvoiceDetail.ItemTypeId = (int)CDBUtils.convertDBTo(xidrRow[Column_ItemTypeId], CDBUtils.DataType.INTEGER);
                // Price is read as a double, but Quanity below is read as an int; the casts must
                // match the types convertDBTo returns for DOUBLE and INTEGER.
                xiInvoiceDetail.Price = (double)CDBUtils.convertDBTo(xidrRow[Column_Price], CDBUtils.DataType.DOUBLE);
                xiInvoiceDetail.Quanity = (int)CDBUtils.convertDBTo(xidrRow[Column_Quanity], CDBUtils.DataType.INTEGER);
                xiInvoiceDetail.SubmitDt = (DateTime)CDBUtils.convertDBTo(xidrRow[Column_SubmitDt], CDBUtils.DataType.DATETIME);
                xiInvoiceDetail.Active = (bool)CDBUtils.convertDBTo(xidrRow[Column_Active], CDBUtils.DataType.BOOLEAN);
                xiInvoiceDetail.InvoiceDetailDesc = (string)CDBUtils.convertDBTo(xidrRow[Column_InvoiceDetailDesc], CDBUtils.DataType.TEXT);
                // PrimaryKey always mirrors InvoiceDetailId after mapping, so code that keys on
                // PrimaryKey sees the database id.
                xiInvoiceDetail.PrimaryKey = xiInvoiceDetail.InvoiceDetailId;
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return psStatus;
        }
        /***********************************************************************************************************************
         * Function   : GetInsertQuery
         * Description: To get insert query for InvoiceDetail Table
         * Input      : xiInvoiceDetail -- Object of InvoiceDetailEntity containing values to be inserted.
         ************************************************************************************************************************/
        private static string GetInsertQuery(InvoiceDetailEntity xiInvoiceDetail)
        {
            // The column list and the VALUES list are built side by side. Each conditional column
            // on one side has the same test on the other side, and the two must stay matched or
            // values go into the wrong columns.
            StringBuilder insertQuery = new StringBuilder();

            insertQuery.Append("INSERT INTO ");
            insertQuery.Append(TableName);
            insertQuery.Append("(");
            insertQuery.Append(string.Format("{0}", Column_InvoiceId));
            // ItemId and CustomerSessionId are left out of the statement when they are 0, so the
            // row gets no value from the entity for them. CustomerRatePlanId, by contrast, is
            // always written, even when it is 0.
            if (xiInvoiceDetail.ItemId != 0)
            {
                insertQuery.Append(string.Format(",{0}", Column_ItemId));
            }
            if (xiInvoiceDetail.CustomerSessionId != 0)
            {
                insertQuery.Append(string.Format(",{0}", Column_CustomerSessionId));
            }
            insertQuery.Append(string.Format(",{0}", Column_CustomerRatePlanId));
            insertQuery.Append(string.Format(",{0}", Column_ItemTypeId));
            insertQuery.Append(string.Format(",{0}", Column_Price));
            insertQuery.Append(string.Format(",{0}", Column_Quanity));
            insertQuery.Append(string.Format(",{0}", Column_SubmitDt));
            insertQuery.Append(string.Format(",{0}", Column_Active));
            insertQuery.Append(string.Format(",{0}", Column_InvoiceDetailDesc));
            insertQuery.Append(")");
            insertQuery.Append("VALUES");
            insertQuery.Append("(");
            // InvoiceId is always first in both lists and has no zero check, so a 0 is written as
            // it stands.
            insertQuery.Append(string.Format("{0}", CDBUtils.convertIntegerToDBString(xiInvoiceDetail.InvoiceId)));
            if (xiInvoiceDetail.ItemId != 0)
            {
                insertQuery.Append(string.Format(",{0}", CDBUtils.convertIntegerToDBString(xiInvoiceDetail.ItemId)));
            }
            if (xiInvoiceDetail.CustomerSessionId != 0)
            {
                insertQuery.Append(string.Format(",{0}", CDBUtils.convertIntegerToDBString(xiInvoiceDetail.CustomerSessionId)));
            }
            insertQuery.Append(string.Format(",{0}", CDBUtils.convertIntegerToDBString(xiInvoiceDetail.CustomerRatePlanId)));
            insertQuery.Append(string.Format(",{0}", CDBUtils.convertIntegerToDBString(xiInvoiceDetail.ItemTypeId)));
            insertQuery.Append(string.Format(",{0}", CDBUtils.convertDoubleToDBString(xiInvoiceDetail.Price)));
            // Quanity is an int but is cast to double and goes through the double converter here,
            // while GetUpdateQuery uses the integer converter for the same column.
            insertQuery.Append(string.Format(",{0}", CDBUtils.convertDoubleToDBString((double)xiInvoiceDetail.Quanity)));
            // SubmitDt is taken from the database's now() at insert time; the entity's SubmitDt
            // value is ignored.
            insertQuery.Append(string.Format(",{0}", "now()"));
            // Formatting a bool with string.Format gives the text True or False, which is placed
            // in the SQL without quotes.
            insertQuery.Append(string.Format(",{0}", xiInvoiceDetail.Active));
            insertQuery.Append(string.Format(",{0}", CDBUtils.convertTextToDBString(xiInvoiceDetail.InvoiceDetailDesc)));
            insertQuery.Append(")");

            return insertQuery.ToString();
        }
        /***********************************************************************************************************************
         * Function   : GetUpdateQuery
         * Input      : xiInvoiceDetail -- InvoiceDetailEntity containing values to be updated.
         *            : xiCondition -- Condition for the records to be updated
         *            : xiColumnsToUpdate -- Columns to be updated
         ************************************************************************************************************************/
        private static string GetUpdateQuery(InvoiceDetailEntity xiInvoiceDetail, string xiCondition, params string[] xiColumnsToUpdate)
        {
            string strColumnNames = string.Empty;
            string strColumn = string.Empty;
            // The requested names are joined with " , " and later searched with Contains. A column
            // is chosen when its name appears anywhere inside that joined text; for example,
            // ("Price", "Active") becomes "Price , Active" and chooses those two columns only.
            if (xiColumnsToUpdate != null)
            {
                strColumnNames = string.Join(COMMASEAPARATOR, xiColumnsToUpdate);
            }
            // A null or empty column list means all nine handled columns are written.
            bool bIsEmpty = xiColumnsToUpdate == null || xiColumnsToUpdate.Length == 0;
            StringBuilder strbQuery = new StringBuilder();

            strbQuery.Append(QUERY_UPDATE);

            // The blocks run in a fixed order, which sets the order of the SET list. strColumn is
            // empty before the first match and " , " after it, so ("Price", "Active") gives "
            // UPDATE tInvoiceDetail SET  Price = … ,  Active = True ". InvoiceDetailId and
            // SubmitDt never appear in the SET list.
            if (bIsEmpty || strColumnNames.Contains(Column_InvoiceId))
            {
                strbQuery.Append(string.Format(FORMAT_UPDATE, strColumn, Column_InvoiceId, CDBUtils.convertIntegerToDBString(xiInvoiceDetail.InvoiceId)));
                strColumn = COMMASEAPARATOR;
            }
            if (bIsEmpty || strColumnNames.Contains(Column_ItemId))
            {
                strbQuery.Append(string.Format(FORMAT_UPDATE, strColumn, Column_ItemId, CDBUtils.convertIntegerToDBString(xiInvoiceDetail.ItemId)));
                strColumn = COMMASEAPARATOR;
            }
            if (bIsEmpty || strColumnNames.Contains(Column_CustomerSessionId))
            {
                strbQuery.Append(string.Format(FORMAT_UPDATE, strColumn, Column_CustomerSessionId, CDBUtils.convertIntegerToDBString(xiInvoiceDetail.CustomerSessionId)));
                strColumn = COMMASEAPARATOR;
            }
            if (bIsEmpty || strColumnNames.Contains(Column_CustomerRatePlanId))
            {
                strbQuery.Append(string.Format(FORMAT_UPDATE, strColumn, Column_CustomerRatePlanId, CDBUtils.convertIntegerToDBString(xiInvoiceDetail.CustomerRatePlanId)));
                strColumn = COMMASEAPARATOR;
            }
            if (bIsEmpty || strColumnNames.Contains(Column_ItemTypeId))
            {
                strbQuery.Append(string.Format(FORMAT_UPDATE, strColumn, Column_ItemTypeId, CDBUtils.convertIntegerToDBString(xiInvoiceDetail.ItemTypeId)));
                strColumn = COMMASEAPARATOR;
            }
            if (bIsEmpty || strColumnNames.Contains(Column_Price))
            {
                strbQuery.Append(string.Format(FORMAT_UPDATE, strColumn, Column_Price, CDBUtils.convertDoubleToDBString(xiInvoiceDetail.Price)));
                strColumn = COMMASEAPARATOR;
            }
            if (bIsEmpty || strColumnNames.Contains(Column_Quanity))
            {
                // The integer converter is used here, unlike the double converter that
                // GetInsertQuery uses for the same column.
                strbQuery.Append(string.Format(FORMAT_UPDATE, strColumn, Column_Quanity, CDBUtils.convertIntegerToDBString(xiInvoiceDetail.Quanity)));
                strColumn = COMMASEAPARATOR;
            }
            if (bIsEmpty || strColumnNames.Contains(Column_Active))
            {
                // The bool is written as True or False without a converter, in the same way as in
                // GetInsertQuery.
                strbQuery.Append(string.Format(FORMAT_UPDATE, strColumn, Column_Active, xiInvoiceDetail.Active));
                strColumn = COMMASEAPARATOR;
            }
            if (bIsEmpty || strColumnNames.Contains(Column_InvoiceDetailDesc))
            {
                strbQuery.Append(string.Format(FORMAT_UPDATE, strColumn, Column_InvoiceDetailDesc, CDBUtils.convertTextToDBString(xiInvoiceDetail.InvoiceDetailDesc)));
                strColumn = COMMASEAPARATOR;
            }
            string strQuery = strbQuery.ToString();
            // The WHERE clause is added only when UtilityClass.isNullOrEmpty, called with true,
            // does not treat the condition as empty. Otherwise the statement is returned with no
            // WHERE.
            if (!UtilityClass.isNullOrEmpty(xiCondition, true))
            {
                strQuery = string.Format(QUERY_APPEND_WHERE, strQuery, xiCondition);
            }

            return strQuery;
        }
        /***********************************************************************************************************************
         * Function   : GetSelectQuery
         * Input      : xiCondition -- Condition for the records to be retrieved
         *            : xiColumnNames -- Columns to be retrieved
         ************************************************************************************************************************/
        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            // With no column names, the call passes a single string, and C# picks the non-params
            // overload below, so the result is SELECT *. The recursion therefore ends after one
            // step.
            if (xiColumnNames.Length == 0)
            {
                return GetSelectQuery(xiCondition);
            }
            else
            {
                // Each name is placed in the column list exactly as given, separated by " , ".
                string strQuery = string.Format(QUERY_COLUMN_SELECT, string.Join(COMMASEAPARATOR, xiColumnNames));

                // The WHERE clause is added only when StringUtils.isNullOrEmpty, called with true,
                // does not treat the condition as empty.
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    strQuery = string.Format(QUERY_APPEND_WHERE, strQuery, xiCondition);
                }
                return strQuery;
            }
        }
        /***********************************************************************************************************************
         * Function   : GetSelectQuery
         * Input      : xiCondition -- Condition for the records to be retrieved
         ************************************************************************************************************************/
        private static string GetSelectQuery(string xiCondition)
        {
            // Only a null or empty condition returns the whole table.
            if (string.IsNullOrEmpty(xiCondition))
                return QUERY_SELECT;

            return string.Format(QUERY_APPEND_WHERE, QUERY_SELECT, xiCondition);
        }


        #endregion

        #region PUBLIC METHODS
        
        /// <summary>
        /// Counts the tInvoiceDetail rows matching the raw condition text. It returns 0 both when
        /// nothing matches and when the query fails, because the exception is only logged.
        /// </summary>
        public static int GetCount(string xiCondition)
        {
            int iCount = 0;
            try
            {
                string strQuery = QUERY_COUNT_COLUMN_SELECT;
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    strQuery = string.Format(QUERY_APPEND_WHERE, QUERY_COUNT_COLUMN_SELECT, xiCondition);
                }
                COleDbHelper dbHelper = new COleDbHelper();

                // COUNT(1) always returns one value, which Convert.ToInt32 turns into the result.
                iCount = Convert.ToInt32(dbHelper.ExecuteScaler(strQuery));
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

            return iCount;
        }
        /***********************************************************************************************************************
         * Function   : SelectEntities
         * Description: To select InvoiceDetail entities based on the condition.
         * Input      : xiCondition -- Condition for selection of the records
         *            : xidtResult  -- DataTable containing the records returned from the query.
         ************************************************************************************************************************/
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xidtResult, params string[] xiColumnNames)
        {
            // xidtResult is null whenever the status is EXCEPTION, so callers must check the
            // status before reading the table.
            CProcessingStatus psStatus = new CProcessingStatus();
            xidtResult = null;
            try
            {
                // The condition goes into the SQL exactly as given after WHERE. Column names
                // passed here make CreateEntity unusable on the result, because it reads every
                // column.
                string strQuery = GetSelectQuery(xiCondition, xiColumnNames);

                COleDbHelper dbHelper = new COleDbHelper();

                xidtResult = dbHelper.ExecuteDataTable(strQuery);
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);

            }
            return psStatus;
        }
        /// <summary>
        /// Runs the cash-register monthly query. xiParameters[0] is the month and xiParameters[1]
        /// the year, passed on to GetQueryForMonthlyRegistrationReport.
        /// </summary>
        public static CProcessingStatus GetDataForMonthlyRegistrationReport(out DataTable oDataTable, params string[] xiParameters)
        {
            CProcessingStatus psStatus = new CProcessingStatus();
            oDataTable = null;
            string SelectQuery = string.Empty;
            try
            {
                COleDbHelper objOleDbHelper = new COleDbHelper();
                // The builder's status replaces the local one. If the builder fails, SelectQuery
                // stays empty and that empty text is still passed to the executor.
                psStatus = GetQueryForMonthlyRegistrationReport(out SelectQuery, xiParameters);
                oDataTable = objOleDbHelper.ExecuteDataTable(SelectQuery);
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return psStatus;
        }
        /// <summary>
        /// The first two parameters fill {0} and {1} of QUERYC2R_MONTHLYREPORT. With fewer than
        /// two, an IndexOutOfRangeException is caught, logged and returned as EXCEPTION with an
        /// empty query.
        /// </summary>
        public static CProcessingStatus GetQueryForMonthlyRegistrationReport(out string SelectQuery, params string[] xiParameters)
        {
            SelectQuery = string.Empty;
            CProcessingStatus psStatus = new CProcessingStatus();

            try
            {
                SelectQuery = string.Format(QUERYC2R_MONTHLYREPORT, xiParameters[0], xiParameters[1]);


            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return psStatus;
        }
        /// <summary>
        /// The base query has no WHERE, so a non-empty condition is added through
        /// QUERY_APPEND_WHERE.
        /// </summary>
        public static CProcessingStatus GetSelectQueryForOtherProductsReport(out string SelectQuery, string xiCondition)
        {
            CProcessingStatus psStatus = new CProcessingStatus();
            SelectQuery = string.Empty;
            try
            {
                SelectQuery = QUERYC2R_PRODUCTREPORT;
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    SelectQuery = string.Format(QUERY_APPEND_WHERE, QUERYC2R_PRODUCTREPORT, xiCondition);
                }
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return psStatus;
        }
        /// <summary>
        /// Runs the other-products query, then replaces each row's invoice id in OtherProducts with
        /// that invoice's item names.
        /// </summary>
        public static CProcessingStatus GetDataForOtherProductsReport(out DataTable oDataTable, string xiCondition)
        {
            CProcessingStatus psStatus = new CProcessingStatus();
            oDataTable = null;
            string SelectQuery = string.Empty;
            try
            {
                COleDbHelper objOleDbHelper = new COleDbHelper();
                psStatus = GetSelectQueryForOtherProductsReport(out SelectQuery, xiCondition);
                oDataTable = objOleDbHelper.ExecuteDataTable(SelectQuery);
                // Runs one extra query per row. The lookup's status is not checked, so a failed
                // lookup writes an empty string into that row.
                for (int i = 0; i < oDataTable.Rows.Count; i++)
                {
                    // Reads back the invoice id that CSTR turned into text in
                    // QUERYC2R_PRODUCTREPORT.
                    int iInvoiceId = StringUtils.ObjectToInteger(oDataTable.Rows[i][OTHERPRODUCTS]);
                    string sItemNames = string.Empty;
                    GetOtherProductsForInvoice(iInvoiceId, out sItemNames);
                    // Writing a string into this column works because CSTR made it a text column
                    // in the result.
                    oDataTable.Rows[i][OTHERPRODUCTS] = sItemNames;
                }
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return psStatus;
        }
        /// <summary>
        /// Builds a comma-separated list of item names for one invoice. Product rows give their
        /// names, and recipient rows give the PRINTING label once; the result is empty when the
        /// invoice has no such lines.
        /// </summary>
        public static CProcessingStatus GetOtherProductsForInvoice(int InvoiceId, out string oItemNames)
        {
            CProcessingStatus psStatus = new CProcessingStatus();
            oItemNames = string.Empty;
            try
            {
                // The invoice id is placed into the SQL as a bare number.
                string SelectQuery = string.Format(QUERYC2R_PRODUCTSFORINVOICE, InvoiceId);

                COleDbHelper objOleDbHelper = new COleDbHelper();

                DataTable odtblItems = objOleDbHelper.ExecuteDataTable(SelectQuery);
                for (int i = 0; i < odtblItems.Rows.Count; i++)
                {
                    // Product names are added in row order, separated by ", ", so repeated items
                    // show up as repeated names.
                    if (StringUtils.ObjectToInteger(odtblItems.Rows[i][Column_ItemTypeId]) == (int)CItemType.ItemTypes.PRODUCT)
                    {
                        if (string.IsNullOrEmpty(oItemNames))
                            oItemNames = StringUtils.objectToString(odtblItems.Rows[i]["ItemName"]);
                        else
                            oItemNames = string.Format("{0}, {1}", oItemNames, StringUtils.objectToString(odtblItems.Rows[i]["ItemName"]));
                    }
                    else if (StringUtils.ObjectToInteger(odtblItems.Rows[i][Column_ItemTypeId]) == (int)CItemType.ItemTypes.RECEPIENT)
                    {
                        // Recipient rows add "Printing" only once. For rows Pen (product), a
                        // recipient, another recipient and Ink (product), the result is "Pen,
                        // Printing, Ink".
                        if (string.IsNullOrEmpty(oItemNames))
                            oItemNames = PRINTING;
                        else
                            if (!oItemNames.Contains(PRINTING))
                                oItemNames = string.Format("{0}, {1}", oItemNames, PRINTING);
                    }
                }
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return psStatus;
        }
        /// <summary>
        /// The base query already has a WHERE clause, so a non-empty condition is joined with AND
        /// rather than through QUERY_APPEND_WHERE.
        /// </summary>
        private static CProcessingStatus GetSelectQueryForDiscountReport(out string SelectQuery, string xiCondition)
        {
            CProcessingStatus psStatus = new CProcessingStatus();
            SelectQuery = string.Empty;
            try
            {
                SelectQuery = QUERYC2R_DISCOUNTREPORT;
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    SelectQuery = string.Format("{0} AND {1}", QUERYC2R_DISCOUNTREPORT, xiCondition);
                }
                // The GROUP BY is always added after any condition, because the grouping must
                // follow the whole WHERE clause.
                SelectQuery = string.Format("{0} {1}", SelectQuery, QUERYC2R_DISCOUNTREPORTGROUPBY);
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return psStatus;
        }
        /// <summary>
        /// Returns null in oDataTable on failure; the status comes from the builder unless the
        /// execution step throws.
        /// </summary>
        public static CProcessingStatus GetDataForDiscountReport(out DataTable oDataTable, string xiCondition)
        {
            CProcessingStatus psStatus = new CProcessingStatus();
            oDataTable = null;
            string SelectQuery = string.Empty;
            try
            {
                COleDbHelper objOleDbHelper = new COleDbHelper();
                psStatus = GetSelectQueryForDiscountReport(out SelectQuery, xiCondition);
                oDataTable = objOleDbHelper.ExecuteDataTable(SelectQuery);
            }
            catch (Exception e)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return psStatus;
        }
        /// <summary>
        /// The condition goes into the SQL exactly as given, and oDatatable is null whenever the
        /// status is EXCEPTION.
        /// </summary>
        public static CProcessingStatus GetDataForInventoryConsumptionReport(string xiCondition, out DataTable oDatatable)
        {
            CProcessingStatus processingstatus = new CProcessingStatus();
            oDatatable = null;
            try
            {
                string strQuery = GetSelectQueryForInventoryConsumptionReport(xiCondition);

                COleDbHelper dbHelper = new COleDbHelper();

                oDatatable = dbHelper.ExecuteDataTable(strQuery);
            }
            catch (Exception e)
            {
                processingstatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            return processingstatus;

        }

        /// <summary>
        /// For a condition "ItemId = 4", this produces the base query, then " WHERE ItemId = 4 ",
        /// then the GROUP BY. With an empty condition, only the base query and the GROUP BY remain.
        /// </summary>
        private static string GetSelectQueryForInventoryConsumptionReport(string xiCondition)
        {
            string strQuery = QUERY_INVENTORYCONSUMPTIONREPORT;
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
            {
                strQuery = string.Format(QUERY_APPEND_WHERE, strQuery, xiCondition);
            }
            strQuery = string.Format("{0} {1}", strQuery, QUERY_INVENTORYCONSUMPTIONREPORTGROUPBY);

            return strQuery;
        }

        /*********************************************************************************************************************
         * Function Name   : GetDataForSummaryReport
         * Parameters      : 1) xoSummaryReport -- output summary report
         * Description     : Method to get the summary report
         * Return type     : CProcessingStatus
         * *******************************************************************************************************************/
        public static CProcessingStatus GetDataForSummaryReport(out DataTable xoSummaryReport, params string[] xiParameters)
        {
            xoSummaryReport = null;
            CProcessingStatus psStatus = new CProcessingStatus();
            try
            {
                string sFromDate = string.Empty;
                string sToDate = string.Empty;
                // The dates are used only when exactly two parameters arrive. Otherwise both stay
                // empty and the # literals in the query are empty.
                if (xiParameters.Length == 2)
                {
                    sFromDate = xiParameters[0];
                    sToDate = xiParameters[1];
                }

                // The short date pattern is used as the Format$ pattern for ReportDt in the
                // result.
                string sShortDateFormat = ZalrodexConstants.ShortDateFormat;
                // The arguments fill {0} with the format, {1} with the from date and {2} with the
                // to date, in that order.
                string sSelectQuery = string.Format(QUERY_SUMMARYREPORT, sShortDateFormat, sFromDate, sToDate);
                COleDbHelper objOleDbHelper = new COleDbHelper();
                xoSummaryReport = objOleDbHelper.ExecuteDataTable(sSelectQuery);
            }
            catch (Exception ex)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            return psStatus;
        }


        /*********************************************************************************************************************
         * Function Name   : GetDataForMonthlyReport
         * Parameters      : xoMonthlyReport -- output monthly report
         * Description     : Method to get the monthly report
         * Return type     : CProcessingStatus
         * *******************************************************************************************************************/
        public static CProcessingStatus GetDataForMonthlyReport(out DataTable xoMonthlyReport, params string[] xiParameters)
        {
            xoMonthlyReport = null;
            CProcessingStatus psStatus = new CProcessingStatus();
            try
            {
                string sMonthYear = string.Empty;
                string sYear = string.Empty;
                string sLeftMonth = string.Empty;
                string sRightMonth = string.Empty;
                // The four values are used only when exactly four parameters arrive; otherwise
                // every slot stays empty.
                if (xiParameters.Length == 4)
                {
                    sMonthYear = xiParameters[0];
                    sYear = xiParameters[1];
                    sLeftMonth = xiParameters[2];
                    sRightMonth = xiParameters[3];
                }

                // Both type ids come from the CItemType enum and fill {4} and {5}, which select
                // the PaidCredit and TicketAmount sums.
                int iCreditPackageId = (int)CItemType.ItemTypes.CREDITPACKAGE;
                int iTicketId = (int)CItemType.ItemTypes.TICKET;


                // The arguments are placed by position: xiParameters[0] fills {0} (start month),
                // [1] fills {1} (start year), [2] fills {2} (end month), and [3] fills {3} (end
                // year).
                string sSelectQuery = string.Format(QUERY_MONTHLYREPORT, sMonthYear,
                                                                         sYear,
                                                                         sLeftMonth,
                                                                         sRightMonth,
                                                                         iCreditPackageId,
                                                                         iTicketId);

                COleDbHelper objOleDbHelper = new COleDbHelper();
                xoMonthlyReport = objOleDbHelper.ExecuteDataTable(sSelectQuery);
            }
            catch (Exception ex)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            return psStatus;
        }


        /*********************************************************************************************************************
         * Function Name   : GetDataForCollectionReport
         * Parameters      : xoCollectionReport -- output collection report
         * Description     : Method to get the collection report
         * Return type     : CProcessingStatus
         * *******************************************************************************************************************/
        public static CProcessingStatus GetDataForCollectionReport(out DataTable xoCollectionReport, params string[] xiParameters)
        {
            xoCollectionReport = null; //to avoid compiler error
            CProcessingStatus psStatus = new CProcessingStatus();
            try
            {
                // A .NET long time pattern with "tt" is a 12-hour format, so the query gets "h:nn
                // AM/PM". Otherwise it gets the 24-hour "H:nn". In Format$, "nn" means minutes.
                string sShortTimeFormat = ZalrodexConstants.LongTimeFormat.Contains("tt") ? "h:nn AM/PM" : "H:nn";
                string sShortDateFormat = ZalrodexConstants.ShortDateFormat;

                string sFromDate = string.Empty;
                string sToDate = string.Empty;
                // The range is used only when exactly two parameters arrive; otherwise {7} and {8}
                // are empty.
                if (xiParameters.Length == 2)
                {
                    sFromDate = xiParameters[0];
                    sToDate = xiParameters[1];
                }

                int iCreditPackageId = (int)CItemType.ItemTypes.CREDITPACKAGE;
                int iTicketId = (int)CItemType.ItemTypes.TICKET;

                // The order of the arguments must match the placeholders: {0} time format, {1}
                // date format, {2} to {4} labels, {5} and {6} type ids, {7} and {8} range.
                string sSelectQuery = string.Format(QUERY_COLLECTIONREPORT, sShortTimeFormat,
                                                                            sShortDateFormat,
                                                                            "Registered User",
                                                                            "Member",
                                                                            "User",
                                                                            iCreditPackageId,
                                                                            iTicketId,
                                                                            sFromDate,
                                                                            sToDate);

                COleDbHelper objOleDbHelper = new COleDbHelper();
                xoCollectionReport = objOleDbHelper.ExecuteDataTable(sSelectQuery);
            }
            catch (Exception ex)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            return psStatus;
        }


        /*********************************************************************************************************************
         * Function Name   : GetDataForInvoiceListReport
         * Parameters      : xoInvoiceListReport -- output Invoice List report
         * Description     : Method to get the Invoice List report
         * Return type     : CProcessingStatus
         * *******************************************************************************************************************/
        public static CProcessingStatus GetDataForInvoiceListReport(out DataTable xoInvoiceListReport, params string[] xiParameters)
        {
            xoInvoiceListReport = null; //to avoid compiler error
            CProcessingStatus psStatus = new CProcessingStatus();
            try
            {
                string sShortDateFormat = ZalrodexConstants.ShortDateFormat;

                string sFromDate = string.Empty;
                string sToDate = string.Empty;
                // The range fills {5} and {6} only when exactly two parameters arrive.
                if (xiParameters.Length == 2)
                {
                    sFromDate = xiParameters[0];
                    sToDate = xiParameters[1];
                }

                int iCreditPackageId = (int)CItemType.ItemTypes.CREDITPACKAGE;

                // The arguments map as follows: {0} is the date format, {1} to {3} are the labels,
                // {4} is the credit package type, and {5} and {6} are the range ends.
                string sSelectQuery = string.Format(QUERY_INVOICELISTREPORT, sShortDateFormat,
                                                                             "Registered User",
                                                                             "Member",
                                                                             "User",
                                                                             iCreditPackageId,
                                                                             sFromDate,
                                                                             sToDate);

                COleDbHelper objOleDbHelper = new COleDbHelper();
                xoInvoiceListReport = objOleDbHelper.ExecuteDataTable(sSelectQuery);
            }
            catch (Exception ex)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            return psStatus;
        }

        /*********************************************************************************************************************
         * Function Name   : GetDataForInvoiceDetailReport
         * Parameters      : xoInvoiceDetailReport -- output invoice details report
         * Description     : Method to get the Invoice Detail report
         * Return type     : CProcessingStatus
         * *******************************************************************************************************************/
        public static CProcessingStatus GetDataForInvoiceDetailReport(out DataTable xoInvoiceDetailReport, params string[] xiParameters)
        {
            xoInvoiceDetailReport = null; //to avoid compiler error
            CProcessingStatus psStatus = new CProcessingStatus();
            try
            {
                // This makes the same 12-hour or 24-hour choice as the collection report, but
                // includes seconds.
                string sShortTimeFormat = ZalrodexConstants.LongTimeFormat.Contains("tt") ? "h:nn:ss AM/PM" : "H:nn:ss";

                string sInvoiceId = string.Empty;
                // Anything other than exactly one non-null parameter leaves the invoice number
                // empty, so the query matches InvoiceNumber against an empty literal.
                if (xiParameters.Length == 1 && xiParameters[0] != null)
                {
                    // Doubling each single quote keeps the value inside the '{1}' literal; for
                    // example, A'1 becomes A''1.
                    sInvoiceId = xiParameters[0].Replace("'", "''");
                }

                // The date and time patterns are joined with a space to form the single Format$
                // pattern used for InvoiceDate.
                string sDisplayDateTimeFormat = string.Format("{0} {1}", ZalrodexConstants.ShortDateFormat, sShortTimeFormat);

                // {0} receives the combined pattern and {1} receives the escaped invoice number.
                string sSelectQuery = string.Format(QUERY_INVOICEDETAILS, sDisplayDateTimeFormat, sInvoiceId);

                COleDbHelper objOleDbHelper = new COleDbHelper();
                xoInvoiceDetailReport = objOleDbHelper.ExecuteDataTable(sSelectQuery);
            }
            catch (Exception ex)
            {
                psStatus.ProcessingStatus = CProcessingStatus.Status.EXCEPTION;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            return psStatus;
        }
        #endregion

    }
}
