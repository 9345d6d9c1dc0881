/*
 * Shows one active customer's session history for a chosen date range in a local report viewer. On
 * load it fills the customer list and then renders a report at once for the default selection and
 * dates. Later renders come from the show button, or the Enter key, after the dates pass
 * validation. ShowReport fetches rows through the business layer, converts the Date column, merges
 * them into a typed dataset and passes that table with localized caption parameters to the viewer.
 * An empty result shows the no-data label instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GaldaRio.DataType;
using CCMEntities;
using Microsoft.Reporting.WinForms;
using CCMBusiness;
using GaldaRio.Data;
using GaldaRio;

namespace CCMUI
{
    public partial class CustomerHistoryReport : CCMForm
    {
        /// <summary>
        /// Passed to LoadReportViewer as the report's data source name, while DATATABLENAME picks
        /// the typed table out of the dataset and is also handed to the date validation.
        /// </summary>
        const string REPORTDATASOURCENAME = "CustomerHistoryReportDataSet_CustomerHistoryReport";
        const string DATATABLENAME = "CustomerHistoryReport";
        /// <summary>
        /// Read only in the Load handler, so it must be set before the form loads to control
        /// whether the back button appears.
        /// </summary>
        public Boolean isBackButtonEnable;

        public CustomerHistoryReport()
        {
            InitializeComponent();
        }

        private void CustomerHistoryReport_Load(object sender, EventArgs e)
        {
            this.AcceptButton = ShowCustomerHistoryReportButton;
            CustomerHistoryBackButton.Visible = isBackButtonEnable;
            FillCustomerListDropDown();
            // Must follow FillCustomerListDropDown, because ShowReport reads the combo's
            // SelectedValue.
            ShowReport();
            ccmTopLine.Visible = false;
            UILibrary.CommonClass.SetDatePickerFormat(new DateTimePicker[] { ToDatePicker, FromDatePicker });
        }

        private void ShowCustomerHistoryReportButton_Click(object sender, EventArgs e)
        {
            // The report is rebuilt only when the validation call returns false.
            if (!UILibrary.CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, DATATABLENAME))            
            {
                ShowReport();
            }
        }

        private void CustomerHistoryBackButton_Click(object sender, EventArgs e)
        {
            UILibrary.CommonClass.ShowAllReportsButtonForm();
        }        

        private void CustomerHistoryReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its bottom edge at the vertical midpoint;
            // for an 800x600 form and a 200x20 label this gives (400-100, 300-20) = (300, 280).
            lblNoData.Location = new System.Drawing.Point((this.Size.Width / 2) - (lblNoData.Width / 2), (this.Size.Height / 2) - (lblNoData.Height));
        }

        private void FillCustomerListDropDown()
        {
            DataTable dtCustomer = new DataTable();
            // Builds "tCustomer.Active = True ORDER BY CustomerName ASC ", since the bool formats
            // as True.
            string criteria = string.Format("{0}.{1} = {2} ORDER BY {3} ASC ", "tCustomer", "Active", true, "CustomerName");
            try
            {
                CustomerBO.GetCustomerListForDropDown(criteria, out dtCustomer);
                // With no rows the combo stays unbound and its SelectedValue stays null.
                if (dtCustomer != null && dtCustomer.Rows.Count > 0)
                {
                    UILibrary.CommonClass.BindDataSource(cmbCustomerName, dtCustomer, "CustomerName", "CustomerId");
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the form carries on with an empty customer list.
                Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void ShowReport()
        {
            CCMDataSet.CustomerHistoryReportDataSet ds = new CCMUI.CCMDataSet.CustomerHistoryReportDataSet();
            ds.CustomerHistoryReport.Clear();            
            DataTable dtCustomerHistoryReport = new DataTable();
            try
            {
                // If no active customers were bound, SelectedValue is null and ToString throws;
                // the catch below logs it and hides the viewer.
                string strCustomerId = cmbCustomerName.SelectedValue.ToString();
                CustomerSessionBO.GetDataForCustomerHistoryReport(out dtCustomerHistoryReport, strCustomerId, StringUtils.DateToString(FromDatePicker.Value), StringUtils.DateToString(ToDatePicker.Value));
                if (dtCustomerHistoryReport != null && dtCustomerHistoryReport.Rows.Count > 0)
                {
                    // The table is replaced by the result of ConvertToHijriTable on its Date
                    // column before the merge, so the report gets the converted values.
                    dtCustomerHistoryReport = CDBUtils.ConvertToHijriTable(dtCustomerHistoryReport, new string[] { "Date" },true);
                    lblNoData.Visible = false;
                    CustomerHistoryReportViewer.Visible = true;
                    // Merging into the typed CustomerHistoryReport table is what lets
                    // ds.Tables[DATATABLENAME] hand those rows to the viewer.
                    ds.CustomerHistoryReport.Merge(dtCustomerHistoryReport);
                    UILibrary.CommonClass.LoadReportViewer(CustomerHistoryReportViewer, string.Format("{0}{1}", UILibrary.CCMReportPath.ReportPath, "CustomerHistoryReport.rdlc"), REPORTDATASOURCENAME, ds.Tables[DATATABLENAME], GetParameterList(), "UserHistoryReport");
                }
                else
                {
                    // Used for a null or empty result; the helper is given both the label and the
                    // viewer.
                    UILibrary.CommonClass.ShowNoRecordLabel(lblNoData, CustomerHistoryReportViewer);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message);
                // Any exception, including a missing customer selection, hides the viewer;
                // lblNoData is left as it was.
                CustomerHistoryReportViewer.Visible = false;
            }
        }

        /// <summary>
        /// Builds ten hidden parameters: the current culture, the short date format and eight
        /// localized caption strings. Because each is hidden, the viewer never prompts the user for
        /// them.
        /// </summary>
        private List<ReportParameter> GetParameterList()
        {
            List<ReportParameter> lstParameter = new List<ReportParameter>() {
                    new ReportParameter() { Name = "Language", Values = { GaldaRio.ZalrodexConstants.culture.ToString() }, Visible = false },
                    new ReportParameter() { Name = "UserHistoryReport", Values = { UILibrary.ApplicationSettings.GetResourceString("Re_UserHistoryReport") }, Visible = false },
                    new ReportParameter() { Name = "Date", Values = { UILibrary.ApplicationSettings.GetResourceString("Re_Date") }, Visible = false },
                    new ReportParameter() { Name = "Name", Values = { UILibrary.ApplicationSettings.GetResourceString("Re_Name") }, Visible = false },
                    new ReportParameter() { Name = "TimeIn", Values = { UILibrary.ApplicationSettings.GetResourceString("Re_TimeIn") }, Visible = false },
                    new ReportParameter() { Name = "TimeOut", Values = { UILibrary.ApplicationSettings.GetResourceString("Re_TimeOut") }, Visible = false },
                    new ReportParameter() { Name = "Duration", Values = { UILibrary.ApplicationSettings.GetResourceString("Re_Duration") }, Visible = false },
                    new ReportParameter() { Name = "TerminalName", Values = { UILibrary.ApplicationSettings.GetResourceString("Re_TerminalName") }, Visible = false },
                    new ReportParameter() { Name = "DateFormat", Values = { GaldaRio.ZalrodexConstants.ShortDateFormat }, Visible = false },
                    new ReportParameter() { Name = "LoginType", Values = { UILibrary.ApplicationSettings.GetResourceString("Re_LoginType") }, Visible = false }
            };
            return lstParameter;
        }       
    }
}
