/*
 * Shows a ticket summary report for a date range in a ReportViewer. The Load handler and each Show
 * click that passes validation call ShowTicketSummaryReport. That method asks TicketBO for a
 * DataTable covering the From and To picker values, copies it into a typed dataset and hands it,
 * together with the localized parameters from GetParameterList, to CommonClass.LoadReportViewer.
 * An empty or null result shows the no-data label instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Reflection;
using System.Collections.Generic;
using CCMBusiness;
using GaldaRio;
using CCMEntities;
using CCMUI.UILibrary;
using CCMUI.CCMDataSet;

namespace CCMUI
{
    public partial class TicketSummaryReport : CCMForm
    {
        #region Fields

        /// <summary>
        /// Passed to LoadReportViewer as the report data source name, together with the table that
        /// DATATABLENAME selects from the dataset.
        /// </summary>
        private const string REPORTDATASOURCENAME = "TicketSummaryReportDataset_TicketSummaryReport";
        private const string DATATABLENAME = "TicketSummaryReport";
        /// <summary>
        /// Report parameter names; GetParameterList pairs each of them with a localized resource
        /// string.
        /// </summary>
        const string SOLD = "Sold";
        const string INUSE = "InUse";
        const string USED = "Used";
        const string EXPIRED = "Expired";
        const string PRINTED = "Printed";
        const string AMOUNTSOLD = "AmountSold";
        const string AMOUNTUSED = "AmountUsed";
        const string AMOUNTBALANCE = "AmountBalance";
        const string TOTALMINS = "TotalMins";
        const string USEDMINS = "UsedMins";
        const string BALANCEMINS = "BalanceMins";
        const string BLOCKED = "Blocked";

        /// <summary>
        /// Read only by the Load handler, so it must be set before the form loads to control the
        /// back button.
        /// </summary>
        public bool isBackButtonEnable;

        #endregion Fields 

        #region Constructor

        public TicketSummaryReport()
        {
            InitializeComponent();
        }

        #endregion constructor

        #region Events

        #region Form Events

        void TicketSummaryReport_Load(object sender, EventArgs e)
        {
            // Pressing Enter on the form triggers ShowButton.
            this.AcceptButton = ShowButton;
            TicketSummaryBackButton.Visible = isBackButtonEnable;
            // The first report uses the pickers' initial values and skips the range validation
            // that ShowButton_Click applies.
            ShowTicketSummaryReport();
            //Hide the separator.
            ccmTopLine.Visible = false;

            // Runs after the first report, so the custom picker format is set only once that
            // report has been built.
            CommonClass.SetDatePickerFormat(new DateTimePicker[] { ToDatePicker, FromDatePicker });
        }

        #endregion Form Events

        #region Control Events

        private void ShowButton_Click(object sender, EventArgs e)
        {
            // A false result lets the report reload; on true nothing reloads and the previous
            // report stays on screen.
            if (!CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, "Re_TicketSummaryReport"))
            {
                ShowTicketSummaryReport();
            }
        }

        private void TicketSummaryBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }

        private void TicketSummaryReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its bottom edge at half the form height. For
            // a form of 800×600 and a label of 200×20, the label lands at (300, 280). Size
            // includes the form's borders.
            lblNoData.Location = new System.Drawing.Point((this.Size.Width / 2)-(this.lblNoData.Width/2), (this.Size.Height / 2)-lblNoData.Height);
        }

        #endregion control events

        #endregion Events

        #region Methods

        /// <summary>
        /// Every parameter is created with visible set to false, so none of them is shown as a
        /// prompt in the viewer. Currency captions add arARInCurrencySymbol after a space, except
        /// AmountBalance and Discount, which join it with no space.
        /// </summary>
        List<ReportParameter> GetParameterList()
        {
            List<Microsoft.Reporting.WinForms.ReportParameter> paramList = new List<ReportParameter>() 
                { 
                    new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false),
                    new ReportParameter(DATATABLENAME, ApplicationSettings.GetResourceString("Re_TicketSummaryReport"), false),
                    new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false),
                    new ReportParameter("GrantedMinutes", ApplicationSettings.GetResourceString("Re_DurationMins"), false),
                    new ReportParameter("Price", string.Format("{0} {1}",ApplicationSettings.GetResourceString("Re_PriceTicket"),ZalrodexConstants.arARInCurrencySymbol), false),
                    new ReportParameter("ExpiryDate", ApplicationSettings.GetResourceString("Re_ExpiryDate"), false),
                    new ReportParameter(SOLD,ApplicationSettings.GetResourceString("ML_Sold"), false),
                    new ReportParameter(INUSE,ApplicationSettings.GetResourceString("ML_InUse"), false),
                    new ReportParameter(USED, ApplicationSettings.GetResourceString("ML_Used"), false),
                    new ReportParameter(EXPIRED, ApplicationSettings.GetResourceString("ML_Expired"), false),
                    new ReportParameter(PRINTED, ApplicationSettings.GetResourceString("ML_Printed"), false),
                    new ReportParameter(AMOUNTSOLD, string.Format("{0} {1}", ApplicationSettings.GetResourceString("Re_AmountSold"), ZalrodexConstants.arARInCurrencySymbol), false),
                    new ReportParameter(AMOUNTUSED, string.Format("{0} {1}", ApplicationSettings.GetResourceString("Re_AmountUsed"), ZalrodexConstants.arARInCurrencySymbol), false),
                    new ReportParameter(AMOUNTBALANCE, string.Format("{0}{1}", ApplicationSettings.GetResourceString("Re_AmountBalance"),ZalrodexConstants.arARInCurrencySymbol), false),
                    new ReportParameter(TOTALMINS, ApplicationSettings.GetResourceString("Re_TotalMins"), false),
                    new ReportParameter(USEDMINS, ApplicationSettings.GetResourceString("Re_UsedMins"), false),
                    new ReportParameter(BALANCEMINS, ApplicationSettings.GetResourceString("Re_BalanceMins"), false),
                    new ReportParameter("Total", ApplicationSettings.GetResourceString("Re_Total"), false), //Total
                    new ReportParameter(BLOCKED, ApplicationSettings.GetResourceString("ML_Blocked"), false), //Blocked
                    new ReportParameter("Discount", string.Format("{0}{1}", ApplicationSettings.GetResourceString("Re_Discount"), ZalrodexConstants.arARInCurrencySymbol), false), //Re_Discount
                    new ReportParameter("NumberFormat", ZalrodexConstants.NumberFormat, false)
                };
            return paramList;
        }

        /// <summary>
        /// Fetches the ticket summary data and displays it.
        /// </summary>
        void ShowTicketSummaryReport()
        {
            try
            {
                // A fresh dataset on each call keeps rows from an earlier date range out of the
                // new report.
                TicketSummaryReportDataset ticketSummaryReportDataset = new TicketSummaryReportDataset();
                ticketSummaryReportDataset.Clear();
                DataTable dt = new DataTable();
                // The DataTable created above is replaced by whatever the out parameter returns,
                // which may be null.
                TicketBO.GetTicketSummaryDataReport(FromDatePicker.Value, ToDatePicker.Value, out dt);
                // Both a null table and a table with zero rows take the no-data path.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Merge copies the returned rows into the typed TicketSummaryReport table. The
                    // next line takes that table back by the name in DATATABLENAME.
                    ticketSummaryReportDataset.TicketSummaryReport.Merge(dt);
                    // The path is ReportPath joined directly to the file name, so ReportPath needs
                    // a trailing separator. DATATABLENAME is passed both as the table name and as
                    // the final argument.
                    CommonClass.LoadReportViewer(TicketSummaryReportViewer, string.Format("{0}{1}", CCMReportPath.ReportPath, "TicketSummaryReport.rdlc"), REPORTDATASOURCENAME, ticketSummaryReportDataset.Tables[DATATABLENAME], GetParameterList(), DATATABLENAME);
                    lblNoData.Visible = false;
                    // Resets the visibility left by an earlier empty result or by an exception.
                    TicketSummaryReportViewer.Visible = true;
                }
                else
                {
                    CommonClass.ShowNoRecordLabel(lblNoData, TicketSummaryReportViewer);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the viewer is hidden. The label keeps whatever state
                // it had before the failure.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
                TicketSummaryReportViewer.Visible = false;
            }
        }
       
        #endregion Methods
    }
}
