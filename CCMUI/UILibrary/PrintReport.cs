/*
 * Renders an RDLC LocalReport into in-memory EMF page streams and prints them on a printer the
 * user picks in a print dialog. Export has the report call CreateStream once per rendered page,
 * filling m_streams in page order, and then rewinds every stream. Print checks for pages and a
 * valid printer, shows the dialog, resets m_currentPageIndex and starts the PrintDocument, whose
 * PrintPage handler draws one stream per call. PrintBill and PrintTicket build the typed datasets
 * and report parameters, then run Export followed by Print. One static lock keeps those entry
 * points from running at the same time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Microsoft.Reporting.WinForms;
using CCMBusiness;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using System.Windows.Forms;
using System.Drawing;

namespace CCMUI.UILibrary
{
    /// <summary>
    /// Print the Report for the supplied Report and its data src
    /// </summary>
    internal class PrintReport
    {
        /// <summary>
        /// Shared by every instance. PrintBill and PrintTicket already hold it when they reach
        /// Print, which takes it again; this works because a C# lock is reentrant on the same
        /// thread.
        /// </summary>
        static object lockObject = new object();

        /// <summary>
        /// Message of the exception Print throws when Export has not run or rendered no pages.
        /// </summary>
        private const String STREAMEXCEPTION = "Error: no stream to print.";
        /// <summary>
        /// Sets the render to EMF on a letter-size page (8.5 x 11 in) with the margins below.
        /// Together with the "Image" format, this makes Render produce one metafile stream per
        /// page.
        /// </summary>
        private const String DEVICEINFO = @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>8.5in</PageWidth>
                <PageHeight>11in</PageHeight>
                <MarginTop>0.5in</MarginTop>
                <MarginLeft>0.25in</MarginLeft>
                <MarginRight>0.25in</MarginRight>
                <MarginBottom>0.25in</MarginBottom>
            </DeviceInfo>";

        #region Field Names

        /// <summary>
        /// Render format name passed to LocalReport.Render. The other constants are report
        /// parameter names and have to match the parameters declared in the .rdlc files.
        /// </summary>
        private const String IMAGE = "Image";
        private const String CURRENCYCODE = "CurrencyCode";
        private const String RECEIPTTITLE = "ReceiptTitle";
        private const String USERNAME = "UserName";
        private const String PASSWORD = "Password";
        private const String THANKYOUTEXT = "ThankYouText";
        private const String DATETEXT = "DateText";
        private const String TIMEFORMAT = "TimeFormat";

        #endregion

        /// <summary>
        /// One MemoryStream per rendered page, in page order. It is null until the first Export and
        /// is replaced on each later Export.
        /// </summary>
        private IList<Stream> m_streams;
        /// <summary>
        /// Index into m_streams of the next page PrintPage will draw.
        /// </summary>
        private int m_currentPageIndex;

        /// <summary>
        /// Returns true only when the user confirms the dialog and printing starts. It returns
        /// false after showing a message when no valid printer is set, or when the dialog is
        /// cancelled.
        /// </summary>
        public Boolean Print()
        {
            lock (lockObject)
            {
                Boolean result = false;
                // Precondition: Export must have run and rendered at least one page.
                if (m_streams == null || m_streams.Count == 0)
                {
                    throw new Exception(STREAMEXCEPTION);
                }
                PrintDocument printDoc = new PrintDocument();
                // IsValid is false when the default printer settings name no usable printer, for
                // example when no printer is installed.
                if (!printDoc.PrinterSettings.IsValid)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_NO_DEFAULT_PRN"));
                }
                else
                {
                    // The handler must be attached before Print, since PrintDocument raises
                    // PrintPage once per page until HasMorePages is false.
                    printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                    // The dialog edits printDoc's PrinterSettings, so the printer and options the
                    // user picks are the ones Print uses.
                    PrintDialog printDialog = new PrintDialog() { Document = printDoc };

                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Resetting here lets the same rendered pages be printed again. Without
                        // it, a second Print would start past the end and indexing m_streams would
                        // throw.
                        m_currentPageIndex = 0;
                        result = true;
                        printDoc.Print();
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Render the supplied Report into page streams for printing
        /// </summary>
        /// <param name="report"></param>
        public void Export(LocalReport report)
        {
            // A fresh list drops the pages of any earlier render before CreateStream starts adding
            // new ones.
            m_streams = new List<Stream>();
            Warning[] result;
            // Render calls CreateStream for each page it writes. The warnings it returns are not
            // checked.
            report.Render(IMAGE, DEVICEINFO, CreateStream, out result);
            foreach (Stream stream in m_streams)
            {
                // Rewind each stream because Render leaves it at its end, and the Metafile built
                // in PrintPage reads from the current position.
                stream.Position = 0;
            }
        }

        /// <summary>
        /// Handler for PrintPageEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void PrintPage(Object sender, PrintPageEventArgs ev)
        {
            // Draws the page at m_currentPageIndex. The rectangle below subtracts the hard margins
            // because the Graphics origin sits at the printable area's corner. With
            // PageBounds.Left 0 and HardMarginX 12, x becomes -12, so the image lines up with the
            // physical page edge.
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
            // Adjust rectangular area with printer margins.
            Rectangle adjustedRect = new Rectangle(
                    ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                    ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                    ev.PageBounds.Width,
                    ev.PageBounds.Height);

            // Draw a white background for the report
            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            ev.Graphics.DrawImage(pageImage, adjustedRect);

            // Prepare for the next page. Make sure we haven't hit the end.
            m_currentPageIndex++;
            // With 3 pages, the third call raises the index from 2 to 3; 3 < 3 is false, so
            // printing ends.
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        //Method to save report as byte arrray
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            // Only the stream matters to this callback; the name, extension, encoding, MIME type
            // and seek flag are not used. A MemoryStream is seekable in any case.
            Stream stream = new MemoryStream();
            // Added in call order, so the list index equals the page number counted from 0.
            m_streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// This method is use to print bill if printing happened return true
        /// </summary>
        /// <param name="InvoiceNumber"></param>
        /// <returns></returns>
        public bool PrintBill(string InvoiceNumber)
        {
            lock (lockObject)
            {
                // Stays false unless invoice rows are found and Print returns true.
                Boolean returnValue = false;
                CProcessingStatus result;

                DataTable reportSrcTable = new DataTable();
                DataTable reportApplicationSettingSrc = new DataTable();
                DataTable ReportAdditionalSeting = new DataTable();

                CCMDataSet.InvoiceDetailReportDataSet reportDataSrc = new CCMDataSet.InvoiceDetailReportDataSet();

                reportDataSrc.InvoiceDetailReport.Clear();
                reportDataSrc.ApplicationSettings.Clear();

                // Fetches the report rows for the one invoice number passed in.
                result = InvoiceDetailBO.GetDataForInvoiceDetailReport(out reportSrcTable, new String[] { InvoiceNumber });

                // On a failed status or no rows, nothing is rendered and false is returned with no
                // message.
                if (result.ProcessingStatus == CProcessingStatus.Status.Success && reportSrcTable != null && reportSrcTable.Rows.Count > 0)
                {
                    reportSrcTable = CDBUtils.ConvertToHijriTable(reportSrcTable, new string[] { "InvoiceDate" }, false);
                    ApplicationSettingBO.GetCafeNameAddressForInvoiceDetailReport(out reportApplicationSettingSrc);

                    reportSrcTable = ApplicationSettings.MasterpopulateKeyValues("Item", "Item", reportSrcTable);
                    // The typed dataset's tables are what the data sources below hand to the
                    // report.
                    reportDataSrc.InvoiceDetailReport.Merge(reportSrcTable);
                    reportDataSrc.ApplicationSettings.Merge(reportApplicationSettingSrc);
                    reportDataSrc.AdditionalSettings.Merge(ReportAdditionalSeting);

                    // Define DataSource for report Body Items and Cafe Name Address
                    ReportDataSource ReportDataSourceHeaderFooter = new ReportDataSource("InvoiceDetailReportDataSet_InvoiceDetailReport", reportDataSrc.Tables["InvoiceDetailReport"]);
                    // The data source names must equal the dataset names defined in Bill.rdlc, or
                    // the report cannot bind them.
                    ReportDataSource ReportDataSourceSettings = new ReportDataSource("InvoiceDetailReportDataSet_ApplicationSettings", reportDataSrc.Tables["ApplicationSettings"]);
                    ReportDataSource ReportDataSourceAdditionalSettings = new ReportDataSource("InvoiceDetailReportDataSet_AdditionalSettings", reportDataSrc.Tables["AdditionalSettings"]);

                    List<ReportParameter> parameters = new List<ReportParameter>();

                    // try with try catch so if one adds error the rest will also show
                    try
                    {
                        // The third ReportParameter argument is the visible flag. The true ones
                        // carry settings values, and the false ones carry resource labels and
                        // formats.
                        parameters.Add(new ReportParameter(CURRENCYCODE, AdditionalSettingBO.CurrencyCode, true));
                        parameters.Add(new ReportParameter("ReceiptHeader", AdditionalSettingBO.ReceiptHeader, true));
                        parameters.Add(new ReportParameter("ReceiptFooter", AdditionalSettingBO.ReceiptFooter, true));
                        parameters.Add(new ReportParameter(RECEIPTTITLE, AdditionalSettingBO.ReceiptTitle, true));
                        parameters.Add(new ReportParameter(ApplicationSettingBO.CafeNameKey, ApplicationSettingBO.CafeName, true));
                        parameters.Add(new ReportParameter("CafeAddress", ApplicationSettingBO.CafeAddress, true));
                        parameters.Add(new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false));
                        parameters.Add(new ReportParameter("InvoiceNo", ApplicationSettings.GetResourceString("Re_InvoiceNo"), false));
                        parameters.Add(new ReportParameter("InvoiceDate", ApplicationSettings.GetResourceString("Re_InvoiceDate"), false));
                        parameters.Add(new ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name1"), false));
                        parameters.Add(new ReportParameter("ItemName", ApplicationSettings.GetResourceString("Re_ItemName"), false));
                        parameters.Add(new ReportParameter("Quantity", ApplicationSettings.GetResourceString("Re_Quantity"), false));
                        // The money column labels get the global currency symbol appended, e.g.
                        // the Rate label plus the bracketed symbol.
                        parameters.Add(new ReportParameter("Rate", ApplicationSettings.GetResourceString("Re_Rate") + ZalrodexConstants.GlobalCurrencySymbolBrackets, false));
                        parameters.Add(new ReportParameter("Total", ApplicationSettings.GetResourceString("Re_Total") + ZalrodexConstants.GlobalCurrencySymbolBrackets, false));
                        parameters.Add(new ReportParameter("PreviousBalance", ApplicationSettings.GetResourceString("Re_PreviousBalance") + ZalrodexConstants.GlobalCurrencySymbolBrackets, false));
                        parameters.Add(new ReportParameter("Discount", ApplicationSettings.GetResourceString("Re_Discount") + ZalrodexConstants.GlobalCurrencySymbolBrackets, false));
                        parameters.Add(new ReportParameter("Credit", ApplicationSettings.GetResourceString("Re_Credit") + ZalrodexConstants.GlobalCurrencySymbolBrackets, false));
                        parameters.Add(new ReportParameter("TotalFooter", ApplicationSettings.GetResourceString("Re_Total") + ZalrodexConstants.GlobalCurrencySymbolBrackets, false));
                        parameters.Add(new ReportParameter("NumberFormat", ZalrodexConstants.NumberFormat, false));
                    }
                    catch (Exception ex)
                    {
                        // The failure is logged, and the method goes on to render with the
                        // parameters added before the one that failed; later ones are not added.
                        Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                    }
                    LocalReport report = new LocalReport();
                    // Plain concatenation, so CCMReportPath.ReportPath has to end with a directory
                    // separator.
                    report.ReportPath = CCMReportPath.ReportPath + "Bill.rdlc";

                    ReportGenerator.GeneratReportAsArabic(report);

                    report.DataSources.Add(ReportDataSourceHeaderFooter);
                    report.DataSources.Add(ReportDataSourceSettings);
                    report.DataSources.Add(ReportDataSourceAdditionalSettings);
                    report.SetParameters(parameters);

                    // Fills this instance's m_streams, which the following Print on the same
                    // instance reads.
                    Export(report);

                    // Any exception from Print, such as the one for zero rendered pages, passes to
                    // the caller.
                    returnValue = this.Print();
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Prints login tickets split into two columns. Nothing prints for a null or empty table,
        /// and any failure is logged and thrown on to the caller.
        /// </summary>
        public void PrintTicket(DataTable xiTicketDetail, string ThankuNote, Boolean AddCafeName, Boolean AddCafeAddress)
        {
            lock (lockObject)
            {
                CCMDataSet.TicketDetailDataset reportDataSrc = new CCMDataSet.TicketDetailDataset();

                reportDataSrc.TicketDetail.Clear();
                reportDataSrc.TicketDetail1.Clear();

                try
                {
                    // For a null or empty table nothing is rendered or printed, and no error is
                    // raised.
                    if (xiTicketDetail != null && xiTicketDetail.Rows.Count > 0)
                    {
                        //Split table into two
                        int tid = StringUtils.ObjectToInteger(xiTicketDetail.Rows[0]["TicketDetailID"]);
                        // The first half of the rows, rounded up, goes to the left column. For 5
                        // rows whose first TicketDetailID is 100: (5+1)/2 = 3, so tidValFrom is
                        // 103; IDs 100 to 102 go to TicketDetail and 103 to 104 to TicketDetail1.
                        // An even split needs the IDs to be consecutive, counted up from the first
                        // row's value.
                        int tidValFrom = tid + ((xiTicketDetail.Rows.Count % 2 == 0) ? (xiTicketDetail.Rows.Count / 2) : ((xiTicketDetail.Rows.Count + 1) / 2));
                        string Filter = string.Format("{0} < {1}", "TicketDetailID", tidValFrom);
                        // The view keeps only current rows matching the filter, sorted by
                        // TicketDetailID, so each column lists tickets in ID order.
                        DataView dv = new DataView(xiTicketDetail, Filter, "TicketDetailID", DataViewRowState.CurrentRows);
                        reportDataSrc.TicketDetail.Merge(dv.ToTable());
                        Filter = string.Format("{0}>={1}", "TicketDetailID", tidValFrom);
                        dv = new DataView(xiTicketDetail, Filter, "TicketDetailID", DataViewRowState.CurrentRows);
                        // The second filter is the complement of the first, so every row lands in
                        // exactly one column.
                        reportDataSrc.TicketDetail1.Merge(dv.ToTable());

                        // Define DataSource for report Body Items and Cafe Name Address
                        ReportDataSource ReportDataSource = new ReportDataSource("TicketDetailDataset_TicketDetail", reportDataSrc.Tables["TicketDetail"]);
                        // The names must match the two dataset names in TicketDetail.rdlc.
                        ReportDataSource ReportDataSource1 = new ReportDataSource("TicketDetailDataset_TicketDetail1", reportDataSrc.Tables["TicketDetail1"]);

                        List<ReportParameter> parameters = new List<ReportParameter>();

                        // try with try catch so if one addds error the rest will also show
                        try
                        {
                            parameters.Add(new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false));

                            parameters.Add(new ReportParameter(USERNAME, ApplicationSettings.GetResourceString("Re_UserName"), false));
                            parameters.Add(new ReportParameter(PASSWORD, ApplicationSettings.GetResourceString("ML_Password"), false));
                            parameters.Add(new ReportParameter("GrantedMinutes", ApplicationSettings.GetResourceString("Re_MinutesWithColon"), false));
                            parameters.Add(new ReportParameter("Price", ApplicationSettings.GetResourceString("Re_PriceWithColon"), false));

                            // Cafe name and address are passed only when the caller asks for them.
                            if (AddCafeName)
                            { parameters.Add(new ReportParameter(ApplicationSettingBO.CafeNameKey, ApplicationSettingBO.CafeName, true)); }
                            if (AddCafeAddress)
                            { parameters.Add(new ReportParameter("CafeAddress", ApplicationSettingBO.CafeAddress, true)); }
                            parameters.Add(new ReportParameter("ExpiryDate", ApplicationSettings.GetResourceString("Re_ExpiresOnWithColon"), false));
                            parameters.Add(new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false));
                            // The caller's thank-you text is passed as given.
                            parameters.Add(new ReportParameter(THANKYOUTEXT, ThankuNote, false));
                            parameters.Add(new ReportParameter(DATETEXT, ApplicationSettings.GetResourceString("Re_Date"), false));
                            parameters.Add(new ReportParameter(TIMEFORMAT, ZalrodexConstants.ShortTimeFormat, false));
                            parameters.Add(new ReportParameter("NumberFormat", ZalrodexConstants.NumberFormat, false));
                        }
                        catch (Exception ex) { Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message); }

                        LocalReport report = new LocalReport();
                        report.ReportPath = CCMReportPath.ReportPath + "TicketDetail.rdlc";

                        ReportGenerator.GeneratReportAsArabic(report);
                        report.DataSources.Add(ReportDataSource);
                        report.DataSources.Add(ReportDataSource1);
                        report.SetParameters(parameters);

                        // A separate instance renders and prints the tickets, so this object's own
                        // m_streams is left untouched. Its Print takes the static lock again on
                        // this thread. The value Print returns is not used, so a cancelled dialog
                        // or missing printer raises nothing here.
                        PrintReport printReceipt = new PrintReport();
                        printReceipt.Export(report);
                        printReceipt.Print();
                    }
                }
                catch (Exception ex)
                {
                    // All failures from data splitting, rendering or printing end here, including
                    // the exception Print throws when no pages were rendered; they are logged and
                    // passed on to the caller.
                    Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message); ;
                    // A bare throw rethrows with the original stack trace intact.
                    throw;
                }
            }
        }
    }
}
