/*
 * Shows a daily other-products report for the date in DatePicker inside a local ReportViewer, with
 * drillthrough to customer details. On load and on Show, after a future-date check,
 * ShowOtherProductsReport clears the shared objDataSet table and the viewer's data sources,
 * queries invoice details for that date and merges the rows into objDataSet. It then hands them to
 * LoadDailyUsageReport, which binds the rdlc file, data source and parameters. When no rows come
 * back, the viewer is hidden and lblNoData shows a message instead. Drilling through disables Show
 * and enables Back, and going back restores Show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CCMUI.MiniCCMDataSet;

using GaldaRio;
using GaldaRio.DataType;
using Zalrodex.Business.C2R;
using CCMBusiness;
using CCMUI.UILibrary;
using Microsoft.Reporting.WinForms;

namespace CCMUI.MiniCCMUI
{
    public partial class OtherProductsReport_Mini : CCMForm
    {
        /// <summary>
        /// Reused across refreshes; its OtherProductsReport table is cleared before each query so
        /// rows from an earlier date are not kept.
        /// </summary>
        private OtherProductsReportDataSet_Mini objDataSet = new OtherProductsReportDataSet_Mini();

        #region "Constructor"

        public OtherProductsReport_Mini()
        {
            InitializeComponent();
        }
        #endregion "Constructor"

        #region "Events"

        private void ShowButton_Click(object sender, EventArgs e)
        {
            bool blnIsFullScreen = false;
            // DoUIValidations returns true when the date is rejected, so the report is rebuilt
            // only on false.
            blnIsFullScreen = DoUIValidations();
            if (blnIsFullScreen == false)
            {
                ShowOtherProductsReport();
            }
        }

        private void OtherProductsReport_Mini_Load(object sender, EventArgs e)
        {
            AcceptButton = ShowButton;
            CommonClass.SetDatePickerFormat(DatePicker);
            // The report is built at once for the picker's initial date, before the user presses
            // Show.
            ShowOtherProductsReport();
            // Centres the label horizontally and sets it one label-height above the middle; for an
            // 800x600 form and a 200x20 label it lands at (300, 280).
            lblNoData.Location = new Point(Size.Width / 2 - lblNoData.Width / 2, Size.Height / 2 - lblNoData.Height);
            ccmTopLine.Size = new Size(this.Size.Width - 25, 1);
        }

        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            // Restores Enter-to-show, because a successful load sets AcceptButton to null.
            AcceptButton = ShowButton;
        }

        private void OtherProductsReportViewer_Drillthrough(object sender, DrillthroughEventArgs e)
        {
            // Show stays disabled while a child report is displayed; the Back handlers enable it
            // again.
            ShowButton.Enabled = false;
            if (e.Report is ServerReport)
            {
                return;
            }
            int customerId = 0;
            LocalReport localReport = (LocalReport)e.Report;
            localReport.DisplayName = "OtherProductsReport";
            IList<ReportParameter> reportParameters = localReport.OriginalParametersToDrillthrough;
            // Each parameter overwrites customerId, so only the first value of the last parameter
            // is used, and a non-numeric value throws here, outside the try.
            foreach (ReportParameter parameter in reportParameters)
            {
                customerId = Convert.ToInt32(parameter.Values[0].ToString());
            }
            try
            {
                lblNoData.Visible = false;
                CustomerDetails.ShowReport(customerId, localReport);
                localReport.Refresh();
                OtherProductsReportViewer.ShowBackButton = true;
                BackccmButton.Visible = true;
                BackccmButton.Enabled = true;
            }
            catch (Exception ex)
            {
                // Failures are logged rather than shown, leaving the viewer as it was.
                EWSBO.SaveError(ex, "OtherProductsReportViewer_Drillthrough", "OtherProductsReport_Mini.cs");
            }
        }
        #endregion "Events"

        #region "Methods"

        private bool DoUIValidations()
        {
            bool blnIsFullScreen = false;
            DateTime currenDateTime = StringUtils.ObjectToDate(System.DateTime.Now);
            DateTime curDate = StringUtils.ObjectToDate(DatePicker.Value);
            // A selected date later than today shows a message, refocuses the picker and blocks
            // the report.
            if (DateTime.Compare(curDate, currenDateTime) > 0)
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("CurrentDateMessage"), "Other Product Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DatePicker.Focus();
                blnIsFullScreen = true;
            }
            return blnIsFullScreen;
        }

        private void LoadDailyUsageReport(LocalReport report)
        {
            try
            {
                report.ReportPath = CCMReportPath.ReportPath + "OtherProductsReport_Mini.rdlc";
                ReportDataSource dsAllOtherProdRpt = new ReportDataSource("OtherProductsReportDataSet_Mini_OtherProductsReport", objDataSet.Tables["OtherProductsReport"]);
                // ShowOtherProductsReport clears DataSources beforehand, so this name is added
                // only once per load.
                report.DataSources.Add(dsAllOtherProdRpt);
                List<ReportParameter> parameters = new List<ReportParameter>();
                parameters.Add(new ReportParameter("SelectedDate", StringUtils.DateToString(DatePicker.Value, true), false));
                // The summary level always passes CustomerID 0; drillthrough supplies real
                // customer ids.
                parameters.Add(new ReportParameter("CustomerID", "0", false));
                report.SetParameters(parameters);
                report.GetParameters();
                report.Refresh();
                OtherProductsReportViewer.ShowBackButton = false;
                OtherProductsReportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "LoadDailyUsageReport", "OtherProductsReport_Mini.cs");
            }

        }

        private void ShowOtherProductsReport()
        {
            lblNoData.Visible = false;
            OtherProductsReportViewer.Visible = true;
            OtherProductsReportViewer.LocalReport.DataSources.Clear();
            objDataSet.OtherProductsReport.Clear();
            CProcessingStatus status;
            DataTable quotesTable = new DataTable();
            string selectedDate = StringUtils.DateToString(DatePicker.Value);
            StringBuilder sb = new StringBuilder();
            // Builds a criterion comparing the date part of SubmitDt to the selected date wrapped
            // in # delimiters, e.g. "DateValue(tInvoiceDetail.SubmitDt) = #date#".
            sb.Append(String.Format("{0} = {1}", "DateValue(tInvoiceDetail.SubmitDt)", "#" + selectedDate + "#"));
            status = MInvoiceDetailBO.GetDataForOtherProductsReport(ref quotesTable, sb.ToString());
            // The report is loaded only when the call succeeds and returns a non-null table with
            // at least one row.
            if (status.ProcessingStatus == CProcessingStatus.Status.Success && quotesTable != null && quotesTable.Rows.Count > 0)
            {
                objDataSet.OtherProductsReport.Merge(quotesTable);
                LoadDailyUsageReport(this.OtherProductsReportViewer.LocalReport);
                AcceptButton = null;
            }
            else
            {
                lblNoData.Visible = true;
                lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                OtherProductsReportViewer.Visible = false;
            }
        }

        private void BackccmButton_Click(object sender, EventArgs e)
        {
            BackccmButton.Enabled = false;
            // Both this button and the viewer's own Back event leave Show enabled and this button
            // disabled.
            OtherProductsReportViewer.PerformBack();
            ShowButton.Enabled = true;
        }

        private void OtherProductsReportViewer_Back(object sender, BackEventArgs e)
        {
            ShowButton.Enabled = true;
            BackccmButton.Enabled = false;
        }
        #endregion "Methods"
    }
}
