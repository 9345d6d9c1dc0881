/*
 * Builds a customer lookup report: the user types part of a customer name, and the form queries
 * active customers whose name contains that text and binds the rows to a local report in the
 * viewer. The click handler validates the input, then ShowReport fetches the rows through
 * fillViewCustomerList, which also switches between the viewer and the "no records" label. A
 * drillthrough from the list reads the chosen customer's ID into the static CustomerID and hands
 * the drillthrough report to CustomerDetails.ShowReport. The Back button and the viewer's own Back
 * event both return to the list and re-enable the show button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using CCMBusiness;
using CCMUI.UILibrary;
using Zalrodex.Business.C2R;
using System.Data;
using CCMUI.MiniCCMDataSet;
using CCMUI.Controls;
using System.Text;

namespace CCMUI
{
    public partial class NewViewCustomerDetailsReport_Mini : CCMForm
    {
        ViewCustomerDetailsReportDataset objDataSet = new ViewCustomerDetailsReportDataset();
        CustomerSessionDetailDataset_Mini objCustomerSessionDetail = new CustomerSessionDetailDataset_Mini();
        CustomerDataSet objCustDataSet = new CustomerDataSet();
        CustomerSessionDetailDataset_Mini objCustomerSessionDetailLogin = new CustomerSessionDetailDataset_Mini();
        private string photoPath = CCMConstant.CustomerPhotoPath;
         
        /// <summary>
        /// Static, so every instance of this form shares one value; it holds the ID from the most
        /// recent drillthrough.
        /// </summary>
        public static int CustomerID;
        public NewViewCustomerDetailsReport_Mini()
        {
            InitializeComponent();
        }

        private void NewViewCustomerDetailsReport_Load(object sender, EventArgs e)
        {
            try
            {
                this.ViewCustomerReportViewer.LocalReport.DisplayName = "CustomerListReport";
                ViewCustomerReportViewer.LocalReport.EnableHyperlinks = true;
                this.ViewCustomerReportViewer.Drillthrough += new DrillthroughEventHandler(this.ViewCustomerReportViewer_Drillthrough);
                ViewCustomerReportViewer.Visible = false;
                this.BackccmButton.Enabled = false;
                this.AcceptButton = btnShowViewCustomerReport;
                // Centres the label horizontally and places its bottom edge at mid-height; e.g. a
                // 800x600 form with a 200x20 label gives (300, 280).
                lblNoData.Location = new Point(this.Size.Width / 2 - lblNoData.Width / 2, this.Size.Height / 2 - lblNoData.Height);
                custrpt_CustNameTextBox.Focus();
                ccmTopLine.Size = new Size(this.Size.Width - 25, 1);
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex.Message, "NewViewCustomerDetailsReport_Load()", "ViewCustomerDetailsReport");
            }
        }

        private void btnShowViewCustomerReport_Click(object sender, EventArgs e)
        {
            // True means invalid. The dialog and focus change happen before the report code runs.
            bool bInvalid = DoUIValidations();
            try
            {
                if (!bInvalid)
                {                 
                    ShowReport();
                    // This runs the customer query a second time. Its table is discarded, but the
                    // viewer and label visibility are set again from this fresh result.
                    fillViewCustomerList();
                    ViewCustomerReportViewer.RefreshReport();
                    string custName = custrpt_CustNameTextBox.Text;
                }
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex.Message, "btnShowViewCustomerReport_Click", "ViewCustomerDetailsReport");
            }
        }

        protected void ViewCustomerReportViewer_Drillthrough(object sender, DrillthroughEventArgs e)
        {
            // Disabled while a detail report is shown. BackccmButton_Click and
            // ViewCustomerReportViewer_Back both enable it again.
            btnShowViewCustomerReport.Enabled = false;
            LocalReport localReport = (LocalReport)e.Report;
            localReport.DisplayName = "CustomerSessionDetailsReport";
            IList<ReportParameter> paramList = localReport.OriginalParametersToDrillthrough;

            // The loop overwrites CustomerID on each pass, so only the first value of the last
            // parameter is kept. If the list is empty, the previous static value is reused.
            foreach (ReportParameter param in paramList)
            {
                CustomerID = Convert.ToInt32(param.Values[0].ToString());
            }
            try
            {
                lblNoData.Visible = false;
                CustomerDetails.ShowReport(CustomerID, localReport);
                localReport.Refresh();
                ViewCustomerReportViewer.ShowBackButton = true;
                this.BackccmButton.Visible = true;
                BackccmButton.Enabled = true;

            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "ShowViewCustomerReport", "ViewCustomerDetailsReport.cs");
            }
        }

        private void custrpt_CustNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // ShowReport sets AcceptButton to null, so editing the name restores Enter as a
            // shortcut for running a new search.
            this.AcceptButton = btnShowViewCustomerReport;
        }

        private bool DoUIValidations()
        {
            bool bInvalid = false;
            // The empty check comes first, so blank or whitespace-only input gets only the
            // "EnterCustomer" message, not the length message as well.
            if (custrpt_CustNameTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("EnterCustomer"), "Customer Details", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                custrpt_CustNameTextBox.Focus();
                bInvalid = true;
            }

            
            if (bInvalid)
                return bInvalid;

            // The length is measured after trimming, so "  ab " counts as 2 characters and is
            // rejected.
            if (custrpt_CustNameTextBox.Text.Trim().Length < 3)
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("EnterThreeChar"), "Customer Details", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                custrpt_CustNameTextBox.Focus();
                bInvalid = true;
            }
            if (bInvalid)
                return bInvalid;

            return bInvalid;
        }

        public void ShowReport()
        {
            try
            {              

                // A new dataset on each call, so rows from an earlier search never carry over into
                // the new report.
                objCustDataSet = new CustomerDataSet();
                DataTable objDataTable;
                objDataTable = fillViewCustomerList();
                objCustDataSet.CustomerTable.Clear();
                objCustDataSet.CustomerTable.Merge(objDataTable);

                this.ViewCustomerReportViewer.RefreshReport();
                // Clearing the sources first keeps the report to one source under this name, even
                // after repeated searches.
                this.ViewCustomerReportViewer.LocalReport.DataSources.Clear();
                ReportDataSource DataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource("CustomerDataSet_CustomerTable", objCustDataSet.Tables["CustomerTable"]);
                ViewCustomerReportViewer.LocalReport.ReportPath = CCMReportPath.ReportPath + "CustomerReport_Mini.rdlc";
                this.ViewCustomerReportViewer.LocalReport.DataSources.Add(DataSource1);

                List<ReportParameter> objReportParameter = new List<ReportParameter>();

                // The list report always gets CustomerID 0. The third argument marks the parameter
                // as not visible in the viewer's parameter area.
                objReportParameter.Add(new ReportParameter("CustomerID", "0", false));

                ViewCustomerReportViewer.LocalReport.SetParameters(objReportParameter);
                ViewCustomerReportViewer.LocalReport.GetParameters();

                ViewCustomerReportViewer.ShowBackButton = false;
                ViewCustomerReportViewer.LocalReport.Refresh();
                ViewCustomerReportViewer.RefreshReport();
                this.AcceptButton = null;

            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "ShowReport()", "ViewCustomerDetailsReport.cs");
                ViewCustomerReportViewer.Visible = false;
            }
        }

        private DataTable fillViewCustomerList()
        {

            GaldaRio.CProcessingStatus objProcessingStatus;
            DataTable objListDataTable = new DataTable();
            StringBuilder objFilterConditions = new StringBuilder();

            // Doubling single quotes keeps names such as O'Neil from ending the SQL literal early
            // (it becomes O''Neil).
            String custName = custrpt_CustNameTextBox.Text.Replace("'", "''");
            objFilterConditions.Append(string.Format("{0} = {1}", CCMDataBaseConstants.TCUSTOMER + "." + CCMDataBaseConstants.TCUSTOMER_ACTIVE, CCMDataBaseConstants.TRUE));
            objFilterConditions.Append(" And " + string.Format("{0} Like '%{1}%'", CCMDataBaseConstants.TCUSTOMER + "." + CCMDataBaseConstants.TCUSTOMER_NAME, custName));
            objFilterConditions.Append(" order by CustomerName Asc");
            // The filter string is SQL text: active customers whose name contains the typed text
            // anywhere, ordered by name.
            objProcessingStatus = MCustomerBO.GetCustomerDetails(objFilterConditions.ToString(), out objListDataTable);
           
            // The viewer is shown only when the call succeeds and returns at least one row. A
            // failed status, a null table or zero rows all show the "NoRecordsFound" text instead.
            if (objProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.SUCCESS && objListDataTable != null && objListDataTable.Rows.Count > 0)
            {
                lblNoData.Visible = false;
                ViewCustomerReportViewer.Visible = true;
            }
            else
            {
                lblNoData.Visible = true;
                lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                ViewCustomerReportViewer.Visible = false;
            }



            // The table is returned whatever the status, and ShowReport merges it without checking
            // the status again.
            return objListDataTable;
        }



        private void BackccmButton_Click(object sender, EventArgs e)
        {
            this.BackccmButton.Enabled = false;
            // PerformBack returns the viewer to the list report. The viewer's Back event may then
            // run ViewCustomerReportViewer_Back, which sets the same button states.
            ViewCustomerReportViewer.PerformBack();
            btnShowViewCustomerReport.Enabled = true;

        }

        private void ViewCustomerReportViewer_Back(object sender, BackEventArgs e)
        {
            // Covers the viewer's own back button, which ShowReport hides on the list and the
            // drillthrough handler shows on the detail report.
            btnShowViewCustomerReport.Enabled = true;
            this.BackccmButton.Enabled = false;
        }

        private void ViewCustomerReportViewer_Load(object sender, EventArgs e)
        {

        }
    }
}
