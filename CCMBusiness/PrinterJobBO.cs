/*
 * Watches the printers chosen in tPrinterDetails, records the jobs they report in tPrinterJob,
 * bills printed jobs onto the customer's open invoice, and runs the print reports. StartWatcher
 * opens one Printer per selected row and keeps it in watchers, with its name in
 * SelectedPrinterList; these methods change both lists only under the lock on watchers.
 * GetObjectFromPrintingJob turns a reported Job into a PrinterJob, and insert stores it. The job
 * is later written through updateWithInvoice, which adds an invoice line once and then raises
 * InvoiceUpdated. The report methods run fixed SQL with the caller's condition and give null
 * tables on failure.
 */
using System;
using System.Collections;
using System.Data;

using GaldaRio;
using GaldaRio.DataType;
using CCMEntities;
using GarriVan;

namespace CCMBusiness
{
    /// <summary>
    /// Print jobs of the watched printers (tPrinterJob): the watchers of the printers selected in
    /// tPrinterDetails, the jobs they report, the billing of printed jobs on the customer's open
    /// invoice, and the print usage reports.
    /// </summary>
    public static class PrinterJobBO
    {
        public const string TableName = "tPrinterJob";
        public const string Column_PrinterJobId = "PrinterJobId";

        /// <summary>
        /// Parallel to Values by index; PrinterJobId is the identity and is left out.
        /// </summary>
        private static readonly string[] Columns = { "PrinterName", "DisplayPrinterName", "JobId", "JobStatus", "Active", "SubmitDt", "CustomerId", "CustomerSessionId",
            "TerminalName", "UId", "Copies", "NoOfPages", "NoOfPagesPrinted", "DocumentName", "Color", "Duplex", "BW", "UserName", "ErrorMessage", "InvoiceDetailId" };

        /// <summary>
        /// Price shows the linked invoice line's price only while that line is active, and 0
        /// otherwise. The query ends with WHERE, so a condition is required.
        /// </summary>
        private const string QUERY_JOBS = "SELECT tPrinterJob.*, tPrinterJob.NoOfPagesPrinted AS PagesPrinted, tCustomer.CustomerName, " +
            "IIF(tInvoiceDetail.Active = True, tInvoiceDetail.Price, 0) AS Price FROM (tPrinterJob LEFT JOIN tCustomer ON tPrinterJob.CustomerId = tCustomer.CustomerId) " +
            "LEFT JOIN tInvoiceDetail ON tPrinterJob.InvoiceDetailId = tInvoiceDetail.InvoiceDetailId WHERE ";
        /// <summary>
        /// Quanity is pages times copies only for jobs with an invoice line, and NULL otherwise: 3
        /// pages and 2 copies give 6.
        /// </summary>
        private const string QUERY_USAGE = "SELECT tPrinterJob.*, tCustomer.CustomerName, tUser.Name AS EmployeeName, tInvoiceDetail.Price, " +
            "IIF(tInvoiceDetail.InvoiceDetailId IS NULL, NULL, tPrinterJob.NoOfPages * tPrinterJob.Copies) AS Quanity " +
            "FROM ((tPrinterJob LEFT JOIN tCustomer ON tPrinterJob.CustomerId = tCustomer.CustomerId) LEFT JOIN tUser ON tPrinterJob.UId = tUser.UId) " +
            "LEFT JOIN tInvoiceDetail ON tPrinterJob.InvoiceDetailId = tInvoiceDetail.InvoiceDetailId WHERE ";
        // The printer summary's condition names the table tp.
        private const string QUERY_TERMINALUSAGE = "SELECT tp.TerminalName, tp.DisplayPrinterName, COUNT(tp.PrinterJobId) AS Jobs, " +
            "SUM(tp.NoOfPages * tp.Copies) AS Pages FROM tPrinterJob AS tp WHERE {0} GROUP BY tp.TerminalName, tp.DisplayPrinterName";
        /// <summary>
        /// Distinct display names that are not null, sorted and returned as column PrinterName.
        /// </summary>
        private const string QUERY_PRINTERSNAME = "SELECT DISTINCT DisplayPrinterName AS PrinterName FROM tPrinterJob WHERE DisplayPrinterName IS NOT NULL ORDER BY DisplayPrinterName";
        private const string QUERY_TERMINALSNAME = "SELECT DISTINCT TerminalName FROM tPrinterJob WHERE TerminalName IS NOT NULL ORDER BY TerminalName";
        /// <summary>
        /// Applied to tPrinterDetails, not tPrinterJob, by StartWatcher.
        /// </summary>
        private const string CONDITION_SELECTEDPRINTERS = "Selected = True AND Active = True";

        /// <summary>
        /// Receives the CustomerId whose bill gained a printed job.
        /// </summary>
        public delegate void InvoiceUpdateHandler(int xiCustomerId);

        /// <summary>
        /// A printed job was added to the bill of that customer.
        /// </summary>
        public static event InvoiceUpdateHandler InvoiceUpdated;

        /// <summary>
        /// Set when a job row changed, so the paused-jobs screen reloads.
        /// </summary>
        public static bool GetDataFromDatabase = false;

        /// <summary>
        /// Names of the printers being watched.
        /// </summary>
        public static ArrayList SelectedPrinterList = new ArrayList();

        /// <summary>
        /// The Printer objects now watching. It is also the lock object that guards
        /// SelectedPrinterList in these methods, so both lists change together.
        /// </summary>
        private static readonly ArrayList watchers = new ArrayList();

        #region Printers and watchers
        /// <summary>
        /// The printers the spooler knows (local and connected), or null when there is none.
        /// </summary>
        public static ArrayList GetPrinterList()
        {
            ArrayList printers = new ArrayList();
            try
            {
                foreach (PRINTER_INFO_2 info in SpoolerPrinters())
                {
                    // Null driver and server names are kept as empty strings.
                    printers.Add(new PrinterInfo { PrinterName = info.pPrinterName, DriverName = info.pDriverName ?? string.Empty, ServerName = info.pServerName ?? string.Empty });
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(typeof(PrinterJobBO).Name, "GetPrinterList", ex.Message);
            }
            // Gives null rather than an empty list when the spooler lists no printer or the
            // listing failed; the failure is logged.
            return printers.Count == 0 ? null : printers;
        }

        /// <summary>
        /// The spooler's attributes of the printer, int.MinValue when the spooler does not know it.
        /// </summary>
        public static int GetPrinterAttribute(string xiPrinterName)
        {
            try
            {
                foreach (PRINTER_INFO_2 info in SpoolerPrinters())
                {
                    // Case-insensitive match; the first printer with that name wins.
                    if (string.Compare(info.pPrinterName, xiPrinterName, true) == 0)
                    {
                        return (int)info.Attributes;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(typeof(PrinterJobBO).Name, "GetPrinterAttribute", ex.Message);
            }
            // Also returned after a logged enumeration failure.
            return int.MinValue;
        }

        private static PRINTER_INFO_2[] SpoolerPrinters()
        {
            // A null listing becomes an empty array, so the loops above need no null check.
            return PrintAPI.enumPrinters(PrinterEnumFlags.PRINTER_ENUM_LOCAL | PrinterEnumFlags.PRINTER_ENUM_CONNECTIONS) ?? new PRINTER_INFO_2[0];
        }

        /// <summary>
        /// Starts a watcher on every printer selected in tPrinterDetails that is not watched yet;
        /// false when one of them could not be opened.
        /// </summary>
        public static bool StartWatcher()
        {
            bool started = true;
            DataTable printers;
            PrinterDetailsBO.SelectEntities(CONDITION_SELECTEDPRINTERS, out printers);
            // A null table means the tPrinterDetails query failed.
            if (printers == null)
            {
                return false;
            }
            lock (watchers)
            {
                foreach (DataRow row in printers.Rows)
                {
                    string printerName = StringUtils.objectToString(row["PrinterName"]);
                    // ArrayList.Contains matches by string equality, so a name is skipped only
                    // when it matches the stored one in case as well.
                    if (SelectedPrinterList.Contains(printerName))
                    {
                        continue;
                    }
                    Printer printer = new Printer(printerName);
                    printer.DisplayPrinterName = StringUtils.objectToString(row["DisplayPrinterName"]);
                    // A printer that fails to open is not recorded, so a later StartWatcher call
                    // tries it again. One failure makes the result false while the other printers
                    // still start.
                    if (printer.InitializeWatchPrinter())
                    {
                        printer.StartWatchPrinter();
                        watchers.Add(printer);
                        SelectedPrinterList.Add(printerName);
                    }
                    else
                    {
                        started = false;
                    }
                }
            }
            return started;
        }

        public static void RemoveFromSelectedPrinterList(string xiPrinterName)
        {
            lock (watchers)
            {
                // Iterates over a copy because matching watchers are removed from the list inside
                // the loop.
                foreach (Printer printer in watchers.ToArray())
                {
                    if (string.Compare(printer.PrinterName, xiPrinterName, true) == 0)
                    {
                        printer.CloseWatchPrinter();
                        watchers.Remove(printer);
                    }
                }
                // Remove matches the name exactly, unlike the case-insensitive watcher match
                // above.
                SelectedPrinterList.Remove(xiPrinterName);
            }
        }

        public static void ClearSelectedPrinterList()
        {
            lock (watchers)
            {
                foreach (Printer printer in watchers)
                {
                    printer.CloseWatchPrinter();
                }
                watchers.Clear();
                SelectedPrinterList.Clear();
            }
        }
        #endregion

        #region Jobs
        /// <summary>
        /// The job as the spooler reported it; a job starts inactive (waiting) until it is printed.
        /// </summary>
        public static PrinterJob GetObjectFromPrintingJob(Job xiJob)
        {
            PrinterJob printerJob = new PrinterJob();
            // Ids at int.MinValue are stored as NULL. An InvoiceDetailId at int.MinValue marks the
            // job as not billed yet for updateWithInvoice.
            printerJob.PrinterJobId = int.MinValue;
            printerJob.CustomerId = int.MinValue;
            printerJob.CustomerSessionId = int.MinValue;
            printerJob.InvoiceDetailId = int.MinValue;
            printerJob.JobId = xiJob.JobId;
            printerJob.PrinterName = xiJob.PrinterName;
            printerJob.TerminalName = xiJob.TerminalName;
            printerJob.UserName = xiJob.UserName;
            printerJob.DocumentName = xiJob.DocumentName ?? string.Empty;
            printerJob.JobStatus = xiJob.JobStatus;
            // Falls back to the text of the status flags when the spooler gave none.
            printerJob.JobStatusString = string.IsNullOrEmpty(xiJob.JobStatusString) ? StatusString(xiJob.JobStatus) : xiJob.JobStatusString;
            printerJob.PrintStatus = printerJob.JobStatusString;
            printerJob.NoOfPages = xiJob.NoOfPages;
            printerJob.NoOfPagesPrinted = xiJob.NoOfPagesPrinted;
            printerJob.Copies = xiJob.Copies;
            printerJob.Color = xiJob.Color;
            printerJob.Duplex = xiJob.Duplex;
            printerJob.BW = xiJob.BW;
            printerJob.SubmittedDate = xiJob.SubmittedDate;
            printerJob.ErrorMessage = xiJob.ErrorMessage;
            // Active only when the status is positive and has the Printed bit; a status of 0, or
            // one without that bit, leaves it false.
            printerJob.Active = xiJob.JobStatus > 0 && (xiJob.JobStatus & (int)Printer.JOBSTATUS.Printed) == (int)Printer.JOBSTATUS.Printed;
            return printerJob;
        }

        private static object[] Values(PrinterJob xiJob)
        {
            // Order must match Columns exactly; SubmittedDate goes to SubmitDt.
            return new object[] { xiJob.PrinterName, xiJob.DisplayPrinterName, xiJob.JobId, xiJob.JobStatus, xiJob.Active, xiJob.SubmittedDate, xiJob.CustomerId, xiJob.CustomerSessionId,
                xiJob.TerminalName, xiJob.UId, xiJob.Copies, xiJob.NoOfPages, xiJob.NoOfPagesPrinted, xiJob.DocumentName, xiJob.Color, xiJob.Duplex, xiJob.BW, xiJob.UserName,
                xiJob.ErrorMessage, xiJob.InvoiceDetailId };
        }

        public static CProcessingStatus insert(PrinterJob xiJob)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // PrinterJobId comes from the identity read after the insert.
                xiJob.PrinterJobId = BOCommand.Insert(TableName, Columns, Values(xiJob));
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }

        public static CProcessingStatus update(PrinterJob xiJob, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // With no names in xiColumnsToUpdate, every column of Columns is written.
                BOCommand.Update(TableName, xiCondition, xiColumnsToUpdate, Columns, Values(xiJob));
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }

        /// <summary>
        /// Bills a printed job once: its pages, priced by the colour or black-and-white item of its
        /// printer (the settings screens set no duplex item), go onto that item's line of the
        /// customer's open invoice (the line and the invoice are made when there is none); then
        /// stores the job with that line.
        /// </summary>
        public static CProcessingStatus updateWithInvoice(PrinterJob xiJob, string xiCondition)
        {
            // Active is set on every call, whether or not the job is billed.
            xiJob.Active = true;
            // Only jobs of a known customer that have no invoice line yet are billed, so a second
            // call on the stored job adds nothing.
            if (xiJob.CustomerId > 0 && xiJob.InvoiceDetailId <= 0)
            {
                DataTable printer;
                // The printer name is quoted by convertTextToDBString, and only printers with
                // AddToBill set are billed.
                PrinterDetailsBO.SelectEntities(string.Format("PrinterName = {0}", GaldaRio.Data.CDBUtils.convertTextToDBString(xiJob.PrinterName)), out printer);
                if (printer != null && printer.Rows.Count > 0 && StringUtils.ObjectToBool(printer.Rows[0]["AddToBill"]))
                {
                    // Colour jobs use ColorItemId, and all other jobs use BWItemId.
                    int itemId = StringUtils.ObjectToInteger(printer.Rows[0][xiJob.Color ? "ColorItemId" : "BWItemId"]);
                    ProductServicesEntity item = new ProductServicesEntity();
                    ProductServicesBO.selectEntity(itemId, item);
                    int invoiceId = OpenInvoiceId(xiJob);
                    // Billing stops when the printer has no item or no invoice could be found or
                    // made.
                    if (itemId > 0 && invoiceId > 0)
                    {
                        InvoiceDetailEntity detail = new InvoiceDetailEntity();
                        detail.InvoiceId = invoiceId;
                        detail.ItemId = itemId;
                        detail.ItemTypeId = item.ItemTypeId;
                        // A line with a session is that session's usage line (the reports join the session on it); pages are sold as products.
                        detail.CustomerSessionId = int.MinValue;
                        detail.CustomerRatePlanId = int.MinValue;
                        detail.Price = (double)item.SalesPrice;
                        // Zero pages or copies count as 1: 5 pages and 3 copies give 15, and 0
                        // pages with 2 copies give 2.
                        detail.Quanity = Math.Max(1, xiJob.NoOfPages) * Math.Max(1, xiJob.Copies);
                        detail.InvoiceDetailDesc = string.IsNullOrEmpty(xiJob.DocumentName) ? item.ItemName : xiJob.DocumentName;
                        detail.SubmitDt = DateTime.Now;
                        detail.Active = true;
                        // The invoice keeps one active line per item (AddSale writes a quantity over all of them): the pages go onto it.
                        DataTable line = BOCommand.Select("SELECT InvoiceDetailId, Quanity FROM tInvoiceDetail WHERE Active = true AND ItemId = ? AND InvoiceId = ?", itemId, invoiceId);
                        if (line.Rows.Count > 0)
                        {
                            xiJob.InvoiceDetailId = StringUtils.ObjectToInteger(line.Rows[0]["InvoiceDetailId"]);
                            // The existing line's quantity grows by this job's: 10 plus 15 gives
                            // 25. The line's stored Price is not changed.
                            BOCommand.Execute("UPDATE tInvoiceDetail SET Quanity = ? WHERE InvoiceDetailId = ?", detail.Quanity + StringUtils.ObjectToInteger(line.Rows[0]["Quanity"]), xiJob.InvoiceDetailId);
                        }
                        else if (InvoiceDetailBO.insert(detail).ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            // On a failed insert InvoiceDetailId stays unset, so the total and the
                            // event below are skipped.
                            xiJob.InvoiceDetailId = detail.InvoiceDetailId;
                        }
                        // The open invoice's total holds its lines, as Add To Bill and the logout's usage line keep it.
                        if (xiJob.InvoiceDetailId > 0)
                        {
                            // Adds only this job's amount at the item's current price, counting a
                            // NULL or non-positive total as 0: price 0.5 and quantity 15 add 7.5.
                            BOCommand.Execute("UPDATE tInvoice SET TotalAmount = IIF(TotalAmount > 0, TotalAmount, 0) + ? WHERE InvoiceId = ?", detail.Price * detail.Quanity, invoiceId);
                        }
                    }
                }
            }
            // Writes all columns, including the new InvoiceDetailId, even when no billing
            // happened.
            CProcessingStatus status = update(xiJob, xiCondition);
            // Copied to a local so that a handler detached between the check and the call cannot
            // leave it null.
            InvoiceUpdateHandler handler = InvoiceUpdated;
            if (status.ProcessingStatus == CProcessingStatus.Status.Success && xiJob.InvoiceDetailId > 0 && handler != null)
            {
                handler(xiJob.CustomerId);
            }
            return status;
        }

        /// <summary>
        /// The customer's incomplete invoice, made when there is none.
        /// </summary>
        private static int OpenInvoiceId(PrinterJob xiJob)
        {
            // A result of 0 or less means the customer has no open invoice.
            int invoiceId = (int)InvoiceBO.GetInvoiceID(xiJob.CustomerId);
            if (invoiceId <= 0)
            {
                InvoiceEntity invoice = new InvoiceEntity();
                invoice.CustomerId = xiJob.CustomerId;
                invoice.InvoiceDate = DateTime.Now;
                invoice.InvoiceNumber = InvoiceBO.GetUniqueKey();
                invoice.SubmitDt = DateTime.Now;
                invoice.Active = true;
                invoice.InvoiceComplete = false;
                // The id is read back rather than taken from the insert. If the insert failed, it
                // stays at 0 or less and the caller skips billing.
                InvoiceBO.insert(invoice);
                invoiceId = (int)InvoiceBO.GetInvoiceID(xiJob.CustomerId);
            }
            return invoiceId;
        }

        public static void delete(string xiCondition)
        {
            try
            {
                // Errors are logged and not returned.
                BOCommand.Execute(string.Format("DELETE FROM {0} WHERE {1}", TableName, xiCondition));
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName);
            }
        }

        /// <summary>
        /// The newest job the condition selects, in the order given.
        /// </summary>
        public static void selectEntity(string xiCondition, string xiOrderBy, PrinterJob xoJob)
        {
            // Reset first so that int.MinValue shows no row; the other fields then keep their old
            // values.
            xoJob.PrinterJobId = int.MinValue;
            DataTable table;
            // The order text follows the condition, so the row taken is the one that order puts
            // first.
            BOStatus.Select(TableName, string.Format("{0} ORDER BY {1}", xiCondition, xiOrderBy), out table);
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }
            DataRow row = table.Rows[0];
            xoJob.PrinterJobId = StringUtils.ObjectToInteger(row[Column_PrinterJobId]);
            xoJob.PrinterName = StringUtils.objectToString(row["PrinterName"]);
            xoJob.DisplayPrinterName = StringUtils.objectToString(row["DisplayPrinterName"]);
            xoJob.JobId = StringUtils.ObjectToInteger(row["JobId"]);
            xoJob.JobStatus = StringUtils.ObjectToInteger(row["JobStatus"]);
            xoJob.Active = StringUtils.ObjectToBool(row["Active"]);
            xoJob.SubmittedDate = BOStatus.ToDate(row["SubmitDt"]);
            xoJob.CustomerId = StringUtils.ObjectToInteger(row["CustomerId"]);
            xoJob.CustomerSessionId = StringUtils.ObjectToInteger(row["CustomerSessionId"]);
            xoJob.TerminalName = StringUtils.objectToString(row["TerminalName"]);
            xoJob.UId = StringUtils.ObjectToInteger(row["UId"]);
            xoJob.Copies = StringUtils.ObjectToInteger(row["Copies"]);
            xoJob.NoOfPages = StringUtils.ObjectToInteger(row["NoOfPages"]);
            xoJob.NoOfPagesPrinted = StringUtils.ObjectToInteger(row["NoOfPagesPrinted"]);
            xoJob.DocumentName = StringUtils.objectToString(row["DocumentName"]);
            xoJob.Color = StringUtils.ObjectToBool(row["Color"]);
            xoJob.Duplex = StringUtils.ObjectToBool(row["Duplex"]);
            xoJob.BW = StringUtils.ObjectToBool(row["BW"]);
            xoJob.UserName = StringUtils.objectToString(row["UserName"]);
            // The status text is rebuilt from the stored flags, not read from a column.
            xoJob.JobStatusString = StatusString(xoJob.JobStatus);
            xoJob.PrintStatus = xoJob.JobStatusString;
            xoJob.ErrorMessage = StringUtils.objectToString(row["ErrorMessage"]);
            xoJob.InvoiceDetailId = StringUtils.ObjectToInteger(row["InvoiceDetailId"]);
        }

        /// <summary>
        /// The spooler status flags of a job as text (empty for none known).
        /// </summary>
        private static string StatusString(int xiJobStatus)
        {
            // Negative values give empty text; other values use the JOBSTATUS enum's own ToString.
            return xiJobStatus < 0 ? string.Empty : ((Printer.JOBSTATUS)xiJobStatus).ToString();
        }

        /// <summary>
        /// Jobs with their customer, billed price and status text, for the paused and printed job
        /// grids.
        /// </summary>
        public static DataTable GetPrinterJobs(string xiCondition)
        {
            try
            {
                DataTable jobs = BOCommand.Select(QUERY_JOBS + xiCondition);
                // StatusString is added to the DataTable after the fill and filled row by row; it
                // is not a table column.
                jobs.Columns.Add("StatusString", typeof(string));
                foreach (DataRow row in jobs.Rows)
                {
                    row["StatusString"] = StatusString(StringUtils.ObjectToInteger(row["JobStatus"]));
                }
                return jobs;
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName);
                // null on failure, after logging.
                return null;
            }
        }
        #endregion

        #region Reports
        public static CProcessingStatus GetPrinterUsageReport(string xiCondition, out DataTable xodtResult)
        {
            return Report(QUERY_USAGE + xiCondition, out xodtResult);
        }

        public static void GetTerminalPrinterUsageReport(string xiCondition, out DataTable xodtResult)
        {
            // The condition goes into the {0} slot before GROUP BY. Pages sums pages times copies,
            // so jobs of 3×2 and 1×1 give 7.
            Report(string.Format(QUERY_TERMINALUSAGE, xiCondition), out xodtResult);
        }

        public static DataTable GetAllPrintersName()
        {
            DataTable result;
            // result is null when the query fails, since the status is dropped.
            Report(QUERY_PRINTERSNAME, out result);
            return result;
        }

        public static DataTable GetAllTerminalsName()
        {
            DataTable result;
            Report(QUERY_TERMINALSNAME, out result);
            return result;
        }

        private static CProcessingStatus Report(string xiQuery, out DataTable xodtResult)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            // Left null on failure for every report method that uses this helper.
            xodtResult = null;
            try
            {
                xodtResult = BOCommand.Select(xiQuery);
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }
        #endregion

        /// <summary>
        /// Detaches every InvoiceUpdated handler (the sale screen closes).
        /// </summary>
        public static void ReleaseInvoiceUpdatedHandler()
        {
            // Assigning null inside the class drops every subscriber at once, not only the
            // caller's.
            InvoiceUpdated = null;
        }
    }
}
