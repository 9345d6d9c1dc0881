/*
 * Shows a daily register report for one picked date in a local ReportViewer, and lets the user
 * drill through to per-session customer details. ShowDailyRegisterReport queries that day's
 * invoices, merges the rows into the shared typed dataset and calls LoadDailyUsageReport, which
 * binds the RDLC file and its parameters. An empty or failed query shows lblNoData instead of the
 * viewer. A drillthrough disables Show and enables Back, and both back paths re-enable Show.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CCMBusiness;
using CCMUI.UILibrary;
using Zalrodex.Business.C2R;
using GaldaRio;
using GaldaRio.DataType;
using Microsoft.Reporting.WinForms;
using System.Text;
using System.Drawing;
using CCMUI.MiniCCMDataSet;

namespace CCMUI
{
    public partial class DailyRegisterReport_Mini : CCMForm
    {
        /// <summary>
        /// Typed dataset reused across runs; its DailyRegisterReport table is cleared before each
        /// query and becomes the report's data source.
        /// </summary>
        DailyRegisterReportDataset objDataSet = new DailyRegisterReportDataset();

        CustomerSessionDetailDataset_Mini objCustomerSessionDetail = new CustomerSessionDetailDataset_Mini();

        public DailyRegisterReport_Mini()
        {
            InitializeComponent();
        }

        private void DailyRegisterReport_Load(object sender, EventArgs e)
        {
            // Enter triggers Show until a report has loaded; ShowDailyRegisterReport clears
            // AcceptButton on success, and a date change sets it again.
            AcceptButton = ShowButton;
            CommonClass.SetDatePickerFormat(DatePicker);
            // The report for the picker's initial value is shown at once, without going through
            // DoUIValidations.
            ShowDailyRegisterReport();
            lblNoData.Location = new Point((SystemInformation.PrimaryMonitorSize.Width - 170 - lblNoData.Width) / 2,
                (SystemInformation.PrimaryMonitorSize.Height - 80 - ReportPanelPCUsage.Height) / 2);
            // Stretches the divider to the form width minus 25 pixels; this happens only on load,
            // not in the Resize handler.
            ccmTopLine.Size = new Size(this.Size.Width - 25, 1);
        }

        private void ShowButton_Click(object sender, EventArgs e)
        {
            // DoUIValidations returns true when the input is invalid, so the report runs only on
            // false.
            bool isInvalid = DoUIValidations();
            if (!isInvalid)
                ShowDailyRegisterReport();
        }

        private void DailyRegisterReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and places its top one label height above the middle;
            // for an 800-pixel-wide form and a 100-pixel label, x = 400 - 50 = 350.
            int xAxis = Size.Width / 2 - lblNoData.Width / 2;
            int yAxis = Size.Height / 2 - (lblNoData.Height);
            lblNoData.Location = new Point(xAxis, yAxis);
        }

        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            AcceptButton = ShowButton;
        }

        private void DailyRegisterReportViewer_Drillthrough(object sender, DrillthroughEventArgs e)
        {
            // Show stays disabled while a drilled-through report is displayed, including for
            // server reports that return just below; BackccmButton_Click or
            // DailyRegisterReportViewer_Back turns it on again.
            ShowButton.Enabled = false;

            if (e.Report is ServerReport)
            {
                return;
            }
            int nSessionNo = 0;

            LocalReport localReport = (LocalReport)e.Report;
            localReport.DisplayName = "DailyRegisterReport";

            //Get the session number for fetching the data
            IList<ReportParameter> reportparameters = localReport.OriginalParametersToDrillthrough;

            foreach (ReportParameter param in reportparameters)
            {
                // Each pass overwrites nSessionNo, so the first value of the last parameter wins;
                // with no parameters it stays 0.
                nSessionNo = Convert.ToInt32(param.Values[0].ToString());
            }

            try
            {

                lblNoData.Visible = false;
                // CustomerDetails fills the drillthrough report for this session; any exception it
                // throws reaches the catch, which hides the viewer and shows the no-records text.
                CustomerDetails.ShowReport(nSessionNo, localReport);

                localReport.Refresh();
                DailyRegisterReportViewer.ShowBackButton = true;
                BackccmButton.Visible = true;
                BackccmButton.Enabled = true;
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "ShowViewCustomerReport", "ViewCustomerDetailsReport.cs");

                lblNoData.Visible = true;
                lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                this.DailyRegisterReportViewer.Visible = false;
            }
        }

        #region methods

        private bool DoUIValidations()
        {
            bool isInvalid = false;
            DateTime dtCurrent = StringUtils.ObjectToDate(System.DateTime.Now);

            DateTime selectedDate = StringUtils.ObjectToDate(DatePicker.Value);

            // Only a converted date later than the converted current time is rejected; other dates
            // pass.
            if (DateTime.Compare(selectedDate, dtCurrent) > 0)
            {

                MessageBox.Show(ApplicationSettings.GetResourceString("CurrentDateMessage"), ApplicationSettings.GetResourceString("DailyRegisterReports"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                DatePicker.Focus();
                isInvalid = true;

            }
            return isInvalid;
        }

        private void LoadDailyUsageReport(LocalReport report)
        {
            try
            {
                report.ReportPath = CCMReportPath.ReportPath + @"DailyRegisterReport_Mini.rdlc";

                // The data source name has to match the dataset name defined inside the RDLC file
                // for the report to find its rows.
                ReportDataSource reportdatasource = new ReportDataSource("DailyRegisterReportDataset_DailyRegisterReport", objDataSet.Tables["DailyRegisterReport"]);

                report.DataSources.Add(reportdatasource);

                List<ReportParameter> parameters = new List<ReportParameter>();

                parameters.Add(new ReportParameter("SelectedDate", StringUtils.DateToString(DatePicker.Value, true), false));
                // CustomerID is always sent as 0 for this top-level report.
                parameters.Add(new ReportParameter("CustomerID", "0", false));

                report.SetParameters(parameters);

                report.Refresh();
                DailyRegisterReportViewer.ShowBackButton = false;
                DailyRegisterReportViewer.RefreshReport();


            }
            catch (Exception e)
            {
                // Failures are only logged; no no-data message is shown for them.
                EWSBO.SaveError(e.Message, "LoadDailyUsageReport()", "DailyRegisterReport_Mini");
            }
        }

        private void ShowDailyRegisterReport()
        {
            lblNoData.Visible = false;
            this.DailyRegisterReportViewer.Visible = true;
            // Data sources are cleared because LoadDailyUsageReport adds a new one on every run;
            // without this they would accumulate.
            this.DailyRegisterReportViewer.LocalReport.DataSources.Clear();
            objDataSet.DailyRegisterReport.Clear();

            CProcessingStatus pStatus;
            DataTable objDataTable = new DataTable();

            string selectedstatus = StringUtils.DateToString(DatePicker.Value);
            StringBuilder fliterString = new StringBuilder();

            // Produces DateValue(tInvoice.InvoiceDate) = #date#, where DateValue drops the time
            // part so every invoice of that day matches the #-delimited date literal.
            fliterString.Append(string.Format("{0} = {1}", "DateValue(tInvoice.InvoiceDate)", "#" + selectedstatus + "#"));

            pStatus = MCustomerBO.GetDailyRegisteredUSerData(fliterString.ToString(), out objDataTable);

            // The report loads only for a successful status with at least one row; a failure, a
            // null table or an empty table all lead to the no-data message.
            if (pStatus.ProcessingStatus == CProcessingStatus.Status.Success && objDataTable != null && objDataTable.Rows.Count > 0)
            {

                objDataSet.DailyRegisterReport.Merge(objDataTable);
                LoadDailyUsageReport(this.DailyRegisterReportViewer.LocalReport);
                AcceptButton = null;
            }
            else 
            {
                lblNoData.Visible = true;
                lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                this.DailyRegisterReportViewer.Visible = false;
            }
        }

        #endregion

        #region


        private void BackccmButton_Click(object sender, System.EventArgs e)
        {
            BackccmButton.Enabled = false;

            // PerformBack returns the viewer to the parent report; the viewer's own back button
            // goes through DailyRegisterReportViewer_Back instead.
            this.DailyRegisterReportViewer.PerformBack();
            ShowButton.Enabled = true;
        }

        private void DailyRegisterReportViewer_Back(object sender, BackEventArgs e)
        {
            ShowButton.Enabled = true;
            BackccmButton.Enabled = false;
        }
        #endregion
    }
}
