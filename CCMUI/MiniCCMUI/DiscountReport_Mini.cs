/*
 * Shows a discount report for one chosen day in a ReportViewer local report, with drillthrough
 * into customer details. On load, and on Show clicks that pass the date check, ShowDiscountReport
 * clears the shared dataset and the viewer's data sources, fetches the day's rows through
 * MInvoiceDetailBO and hands the viewer to LoadDailyUsageReport, or shows a no-records label
 * instead. A drillthrough fills the sub-report through CustomerDetails.ShowReport and disables
 * Show until either back path enables it again. objDataSet lives for the whole form, so every
 * fetch clears it first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using CCMEntities;
using CCMBusiness;
using GaldaRio.DataType;
using Zalrodex.Business.C2R;
using GaldaRio;
using System.Windows.Forms;
using CCMUI.MiniCCMDataSet;
using CCMUI.UILibrary;
using System.Data;

namespace CCMUI.MiniCCMUI
{
    /// <summary>
    /// Discount Report Class.
    /// </summary>
    public partial class DiscountReport_Mini : CCMUI.CCMForm
    {
        // Declaring the dataset to be used to populate the report.
        private MiniCCMDataSet.DiscountReportDataset_Mini objDataSet = new MiniCCMDataSet.DiscountReportDataset_Mini();

        /// <summary>
        /// Constructor for DiscountReport_Mini class.
        /// </summary>
        public DiscountReport_Mini()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On Button(Show) Click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowButton_Click(object sender, EventArgs e)
        {
            // DoUIValidations returns true when there is an error, so the report is rebuilt only
            // when the selected date is not later than today.
            bool validationFlag = DoUIValidations();
            if (!validationFlag) ShowDiscountReport();
        }

        /// <summary>
        /// On Form(DiscountReport_Mini) Load event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiscountReport_Mini_Load(object sender, EventArgs e)
        {
            // Making Show the accept button lets Enter run it; ShowDiscountReport clears this
            // after a successful load and DatePicker_ValueChanged sets it again.
            this.AcceptButton = this.ShowButton;
            CommonClass.SetDatePickerFormat(DatePicker);
            // The first load uses the picker's initial value and skips DoUIValidations.
            ShowDiscountReport();
            // Centres the label horizontally and puts its bottom edge at mid-height; for a form of
            // 800x600 and a label of 200x30 the point is (300, 270).
            this.lblNoData.Location = new System.Drawing.Point(this.Size.Width / 2 - this.lblNoData.Width / 2, this.Size.Height / 2 - this.lblNoData.Height);
            this.ccmTopLine.Size = new System.Drawing.Size((this.Size.Width - 25), 1);
 
        }

        /// <summary>
        /// On Date selectchange event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            // Restores Enter-to-Show after a successful load has set AcceptButton to null.
            this.AcceptButton = this.ShowButton;
        }

        /// <summary>
        /// Report drillthrough event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiscountReportViewer_Drillthrough(object sender, Microsoft.Reporting.WinForms.DrillthroughEventArgs e)
        {
            // Show stays disabled while a drilled-in report is on screen; BackccmButton_Click and
            // DiscountReportViewer_Back enable it again.
            ShowButton.Enabled = false;
            if (e.Report is Microsoft.Reporting.WinForms.ServerReport) return;

            //Get the customer id before show(report) button click for customer usage 
            int customerId = 0;
            // customerId keeps 0 when no parameters are passed; with several, the loop keeps the
            // first value of the last one.
            Microsoft.Reporting.WinForms.LocalReport localReport = (Microsoft.Reporting.WinForms.LocalReport)e.Report;
            localReport.DisplayName = "DiscountReport";
            IList<Microsoft.Reporting.WinForms.ReportParameter> param = localReport.OriginalParametersToDrillthrough;
            foreach (Microsoft.Reporting.WinForms.ReportParameter p in param)
            {
                customerId = Convert.ToInt32(p.Values[0].ToString());
            }
            try
            {
                // Any exception from here is logged through EWSBO.SaveError and does not reach the
                // user.
                this.lblNoData.Visible = false;
                CustomerDetails.ShowReport(customerId, localReport);
                localReport.Refresh();
                // Both the viewer's own back button and BackccmButton are offered to leave the
                // customer report.
                DiscountReportViewer.ShowBackButton = true;
                BackccmButton.Visible = true;
                BackccmButton.Enabled = true;
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "DiscountReportViewer_Drillthrough", "DiscountReport_Mini.cs");
            }
           
        }

        /// <summary>
        /// To do UI validations
        /// </summary>
        /// <remarks></remarks>
        private bool DoUIValidations()
        {
            bool errorFlag = false;

            // Both dates go through StringUtils.ObjectToDate before comparing; Compare above zero
            // means the picked date is later than now.
            DateTime CurrentDate = StringUtils.ObjectToDate(DateTime.Now);
            DateTime SelectedDate = StringUtils.ObjectToDate(DatePicker.Value);
            if (DateTime.Compare(SelectedDate, CurrentDate) > 0)
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("CurrentDateMessage"), "Discount Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DatePicker.Focus();
                errorFlag = true;
            }
            return errorFlag;
        }

        /// <summary>
        /// Load the report with the specific parameters and the report layout.
        /// </summary>
        /// <param name="report">Local report file.</param>
        private void LoadDailyUsageReport(Microsoft.Reporting.WinForms.LocalReport report)
        {
            try
            {

                // The data source name must match the dataset name used inside the rdlc layout, or
                // the report has no data.
                report.ReportPath = CCMUI.UILibrary.CCMReportPath.ReportPath + "DiscountReport_Mini.rdlc";
                Microsoft.Reporting.WinForms.ReportDataSource reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource("DiscountReportDataset_Mini_DiscountReport", objDataSet.Tables["DiscountReport"]);
                report.DataSources.Add(reportDataSource);

                var parameter = new List<Microsoft.Reporting.WinForms.ReportParameter>();
                // The third argument false hides the parameter in the viewer; CustomerID "0" marks
                // the top-level report rather than one customer.
                parameter.Add(new Microsoft.Reporting.WinForms.ReportParameter("SelectedDate", StringUtils.DateToString(DatePicker.Value, true), false));
                parameter.Add(new Microsoft.Reporting.WinForms.ReportParameter("CustomerID", "0", false));
                report.SetParameters(parameter);
                report.Refresh();
                // The top-level report has nothing to go back to, so the viewer's back button is
                // hidden.
                DiscountReportViewer.ShowBackButton = false;
                DiscountReportViewer.RefreshReport();
            }
            catch
            {
            }
        }

        /// <summary>
        /// To show discount report
        /// </summary>
        private void ShowDiscountReport()
        {
            lblNoData.Visible = false;
            this.DiscountReportViewer.Visible = true;
            // Clearing the data sources here keeps LoadDailyUsageReport's Add from stacking a
            // second source of the same name on repeated Show clicks.
            this.DiscountReportViewer.LocalReport.DataSources.Clear();
            // Without this, Merge would add the new day's rows on top of the previous day's.
            objDataSet.DiscountReport.Clear();
            CProcessingStatus status;
            System.Data.DataTable dataTable = new DataTable();
            string SelectedDate = StringUtils.DateToString(DatePicker.Value);
            // Create the Query criteria for filter based on parameter/search critearia
            StringBuilder queryCriteria = new StringBuilder();
            // Builds a filter that compares the date part of SubmitDt with the picked date written
            // as a #-delimited date literal.
            queryCriteria.Append(string.Format("{0} = {1}", "DateValue(tInvoiceDetail.SubmitDt)", "#"+SelectedDate+"#"));
            // Call business Method to get the report data based on query criteria 
            status = MInvoiceDetailBO.GetDataForDiscountReport(ref dataTable, queryCriteria.ToString());
            // A failed status, a null table and an empty table all end the same way: the
            // no-records label replaces the viewer.
            if (status.ProcessingStatus == CProcessingStatus.Status.OK)
            {
                if (dataTable != null)
                {
                    if (dataTable.Rows.Count > 0)
                    {
                        objDataSet.DiscountReport.Merge(dataTable);
                        LoadDailyUsageReport(DiscountReportViewer.LocalReport);
                        // After a successful load Enter no longer rebuilds the report until the
                        // date changes.
                        this.AcceptButton = null; 
                    }
                    else
                    {
                        lblNoData.Visible = true;
                        lblNoData.Text = CCMUI.UILibrary.ApplicationSettings.GetResourceString("NoRecordsFound");
                        DiscountReportViewer.Visible = false;
                    }
                }
                else
                {
                    lblNoData.Visible = true;
                    lblNoData.Text = CCMUI.UILibrary.ApplicationSettings.GetResourceString("NoRecordsFound");
                    DiscountReportViewer.Visible = false;
                }
            }
            else
            {
                lblNoData.Visible = true;
                lblNoData.Text = CCMUI.UILibrary.ApplicationSettings.GetResourceString("NoRecordsFound");
                DiscountReportViewer.Visible = false;
            }
        }

        private void BackccmButton_Click(object sender, EventArgs e)
        {
            // The button disables itself before PerformBack; the viewer's Back event then sets the
            // same state, so either order leaves Show enabled and Back disabled.
            this.BackccmButton.Enabled = false;
            DiscountReportViewer.PerformBack();
            ShowButton.Enabled = true;
        }

        /// <summary>
        /// Also runs when the viewer's own back button is used, keeping the form's buttons in step
        /// with it.
        /// </summary>
        private void DiscountReportViewer_Back(object sender, Microsoft.Reporting.WinForms.BackEventArgs e)
        {
            ShowButton.Enabled = true;
            this.BackccmButton.Enabled = false;
        }
    }

}
