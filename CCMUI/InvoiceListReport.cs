/*
 * Shows an invoice list for a date range in a ReportViewer on a CCMForm. Both the Load event and
 * the show button call ShowInvoiceListReport, which fetches rows for the two picker dates through
 * InvoiceDetailBO and maps the Type column and the InvoiceDate column through library helpers. It
 * then merges the rows into a typed dataset table and passes that table, the rdlc path and
 * GetParameterList's labels to CommonClass.LoadReportViewer. An empty result swaps the viewer for
 * lblNoData, which Resize keeps centred, and the back button calls
 * CommonClass.ShowAllReportsButtonForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CCMBusiness;
using CCMUI.UILibrary;
using GaldaRio.DataType;
using GaldaRio;

namespace CCMUI
{
    public partial class InvoiceListReport : CCMForm
    {
        #region DataTable Names
        /// <summary>
        /// Passed to LoadReportViewer as the report data source name used with
        /// InvoiceListReport.rdlc.
        /// </summary>
        const string REPORTDATASOURCENAME = "InvoiceListReportDataSet_InvoiceListReport";
        /// <summary>
        /// Used both to pick the table out of the typed dataset and as the last argument of
        /// LoadReportViewer; for a name the dataset lacks, Tables[...] returns null.
        /// </summary>
        const string DATATABLENAME = "InvoiceListReport";
        #endregion

        #region Constructor
        public InvoiceListReport()
        {
            InitializeComponent();
        }
        #endregion

        #region Form events
        private void InvoiceListReport_Load(object sender, EventArgs e)
        {
            // Pressing Enter on the form then clicks the show button, so it goes through the same
            // validation as a click.
            AcceptButton = btnShowInvoiceListReport;
            // The first report is built before SetDatePickerFormat runs, using whatever dates the
            // pickers hold at load.
            ShowInvoiceListReport();
            UILibrary.CommonClass.SetDatePickerFormat(new DateTimePicker[] { FromDatePicker, ToDatePicker });
            ccmTopLine.Visible = false;
        }
        #endregion

        #region Button events
        private void btnShowInvoiceListReport_Click(object sender, EventArgs e)
        {
            // The report is rebuilt only when the validation call returns false. On true, nothing
            // is loaded and the viewer keeps its previous state.
            if (!UILibrary.CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, "InvoiceListReports"))
            {
                ShowInvoiceListReport();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// show invoice list report
        /// </summary>
        private void ShowInvoiceListReport()
        {
            CCMDataSet.InvoiceListReportDataSet dsCollector = new CCMDataSet.InvoiceListReportDataSet();
            dsCollector.InvoiceListReport.Clear();
            DataTable invoiceList = new DataTable();
            try
            {
                // Both dates are sent to the business layer as strings from
                // StringUtils.DateToString, from-date first, and the rows come back through the
                // out parameter invoiceList.
                InvoiceDetailBO.GetDataForInvoiceListReport(out invoiceList, new string[] { StringUtils.DateToString(FromDatePicker.Value), StringUtils.DateToString(ToDatePicker.Value)});
                // A null result and a zero-row result both end up in the no-record branch.
                if (invoiceList != null && invoiceList.Rows.Count > 0)
                {
                    // Each helper returns a table that replaces invoiceList for the next step:
                    // Type values are mapped first, then the InvoiceDate column goes through
                    // ConvertToHijriTable before the merge.
                    invoiceList = ApplicationSettings.MasterpopulateKeyValuesForTables(invoiceList, "Type");
                    invoiceList = GaldaRio.Data.CDBUtils.ConvertToHijriTable(invoiceList, new string[] { "InvoiceDate" }, true);
                    lblNoData.Visible = false;
                    InvoiceListReportViewer.Visible = true;
                    // Merge copies the rows into the dataset's InvoiceListReport table, which is
                    // the table handed to the viewer below.
                    dsCollector.InvoiceListReport.Merge(invoiceList);
                    // The rdlc file name is appended directly to CCMReportPath.ReportPath with no
                    // separator added, so that path has to end with one.
                    CommonClass.LoadReportViewer(InvoiceListReportViewer, string.Format("{0}{1}", CCMReportPath.ReportPath, @"InvoiceListReport.rdlc"), REPORTDATASOURCENAME, dsCollector.Tables[DATATABLENAME], GetParameterList(), DATATABLENAME);
                }
                else
                {
                    // Receives both the label and the viewer so that the no-record message can
                    // take the report's place.
                    CommonClass.ShowNoRecordLabel(lblNoData, InvoiceListReportViewer);
                }
            }
            catch (Exception exception)
            {
                // Failures are logged and the viewer is hidden. The user gets no prompt.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.ToString(), MethodInfo.GetCurrentMethod().Name, exception.Message);
                InvoiceListReportViewer.Visible = false;
            }
        }

        /// <summary>
        /// Getting parameter list
        /// </summary>
        /// <returns>Parameter list</returns>
        private List<Microsoft.Reporting.WinForms.ReportParameter> GetParameterList()
        {
            // Each parameter is built with visible set to false, so none appears in the viewer's
            // parameter area. The amount labels are resource strings with the currency symbol
            // appended: InternetUsage, ProductService, TotalAmount, Total and TicketAmount add a
            // space before it, while PrePaidRatePlan, PreviousBalance, Discount and Credit do not.
            // Language, DateFormat and NumberFormat carry culture and format strings instead.
            List<Microsoft.Reporting.WinForms.ReportParameter> paramList = new List<Microsoft.Reporting.WinForms.ReportParameter> 
            {
                new Microsoft.Reporting.WinForms.ReportParameter("Language",ZalrodexConstants.culture.ToString(),false),
                new Microsoft.Reporting.WinForms.ReportParameter("InvoiceListReport", ApplicationSettings.GetResourceString("Re_InvoiceListReport"),false),
                new Microsoft.Reporting.WinForms.ReportParameter("Date", ApplicationSettings.GetResourceString("Re_Date"),false),
                new Microsoft.Reporting.WinForms.ReportParameter("InvoiceNo", ApplicationSettings.GetResourceString("Re_InvoiceNo"),false),
                new Microsoft.Reporting.WinForms.ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name"),false),
                new Microsoft.Reporting.WinForms.ReportParameter("Type", ApplicationSettings.GetResourceString("Re_Type"),false),
                new Microsoft.Reporting.WinForms.ReportParameter("InternetUsage", ApplicationSettings.GetResourceString("Re_InternetUsage")+" "+ZalrodexConstants.arARInCurrencySymbol ,false),
                new Microsoft.Reporting.WinForms.ReportParameter("PrePaidRatePlan", ApplicationSettings.GetResourceString("Re_PrePaidRatePlan")+ZalrodexConstants.arARInCurrencySymbol,false),
                new Microsoft.Reporting.WinForms.ReportParameter("ProductService", ApplicationSettings.GetResourceString("Re_ProductService")+" "+ZalrodexConstants.arARInCurrencySymbol,false),
                new Microsoft.Reporting.WinForms.ReportParameter("PreviousBalance", ApplicationSettings.GetResourceString("Re_PreviousBalance")+ZalrodexConstants.arARInCurrencySymbol,false),
                new Microsoft.Reporting.WinForms.ReportParameter("Discount", ApplicationSettings.GetResourceString("Re_Discount")+ZalrodexConstants.arARInCurrencySymbol,false),
                new Microsoft.Reporting.WinForms.ReportParameter("Credit", ApplicationSettings.GetResourceString("Re_Credit")+ZalrodexConstants.arARInCurrencySymbol,false),
                new Microsoft.Reporting.WinForms.ReportParameter("TotalAmount", ApplicationSettings.GetResourceString("Re_TotalAmount")+" "+ZalrodexConstants.arARInCurrencySymbol,false),
                new Microsoft.Reporting.WinForms.ReportParameter("Total", ApplicationSettings.GetResourceString("Re_Total")+" "+ZalrodexConstants.arARInCurrencySymbol,false),
                new Microsoft.Reporting.WinForms.ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat,false),
                new Microsoft.Reporting.WinForms.ReportParameter("TicketAmount", ApplicationSettings.GetResourceString("Re_TicketAmount")+" "+ZalrodexConstants.arARInCurrencySymbol,false),
                new Microsoft.Reporting.WinForms.ReportParameter("NumberFormat", ZalrodexConstants.NumberFormat,false),
            };
            return paramList;
        }
        #endregion

        private void InvoiceListReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its bottom edge at mid-height; an 800 x 600
            // form with a 200 x 20 label places it at (300, 280).
            lblNoData.Location = new Point(this.Size.Width / 2 - lblNoData.Width / 2, this.Size.Height / 2 - lblNoData.Height);
        }

        private void InvoiceListBackButton_Click(object sender, EventArgs e)
        {
            // Leaves this report by way of CommonClass.ShowAllReportsButtonForm.
            CommonClass.ShowAllReportsButtonForm();
        }
    }
}
